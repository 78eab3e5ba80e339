// Stand-in for the SMS gateway and the version server: a small working replacement on
// loopback that serves every call the add-in makes (see shared/PROTOCOL.md) from the state in
// gateway-data.json. Sent messages are kept as jobs in memory; nothing reaches a phone, and the
// second-step code is printed on the console in place of the SMS to the user.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    public class GatewayServer
    {
        class Job
        {
            public int Id;
            public JObject Account;
            public string Message, SenderName, IpAddress;
            public DateTime Start, Expires;
            public List<string> Numbers;
            public int Parts, IysType;
            public bool Cancelled;

            public string Status { get { return Cancelled ? "7" : Start > DateTime.Now ? "60" : "0"; } }
        }

        class Pending { public JObject Account; public string Token, Code; }

        readonly JObject data;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        readonly Dictionary<string, Pending> pending = new Dictionary<string, Pending>();
        readonly List<Job> jobs = new List<Job>();
        readonly Random random = new Random();
        readonly object sync = new object();
        int nextJobId = 1000;

        public GatewayServer(string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
        }

        /// <summary>Milliseconds each reply waits, as over a network; 0 unless a caller sets it.</summary>
        public int Latency;

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop() { listener.Close(); }

        void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); listener.BeginGetContext(OnContext, null); }
            catch (Exception) { return; }
            string reply;
            try
            {
                string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (sync) reply = Answer(context.Request.Url.AbsolutePath, request, context.Request.RemoteEndPoint.Address.ToString());
            }
            catch (Exception ex) { reply = "101 " + ex.Message; }
            if (Latency > 0) System.Threading.Thread.Sleep(Latency);
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = reply.StartsWith("{") ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        string Answer(string path, string request, string ip)
        {
            switch (path)
            {
                case "/sms/send/xml": return Send(request, ip);
                case "/AppCheck/VersiyonCheck": return VersionCheck(JObject.Parse(request));
            }
            JObject json = JObject.Parse(request);
            var call = (JProperty)json.First;
            var header = (JObject)call.Value["header"];
            switch (path)
            {
                case "/Login": return Login(header);
                case "/Verification": return Verification(header);
            }
            JObject account;
            if (header["tokenid"] == null || !tokens.TryGetValue((string)header["tokenid"], out account))
                return Fail(RespName(path), "Oturumunuz geçersiz. Lütfen tekrar giriş yapınız.");
            var body = call.Value["body"];
            switch (path)
            {
                case "/AccountInfo":
                    return Ok("accountinforesp", new JObject(new JProperty("userinformation", new JObject(
                        new JProperty("name", account["name"]), new JProperty("surname", account["surname"]),
                        new JProperty("subscriber", account["subscriber"]), new JProperty("defaultsendername", account["defaultsendername"])))));
                case "/SenderName":
                    return Ok("sendernameresp", new JObject(new JProperty("sendernames",
                        new JArray(SenderNames(account).Select(s => new JObject(s.Properties().Where(p => p.Name != "subscriber")))))));
                case "/SmsInformation":
                    return Ok("smsinformationresp", new JObject(new JProperty("allowedcharacters", data["allowedcharacters"]),
                        new JProperty("messagelength", data["messagelength"])));
                case "/Approved":
                    return new JObject(new JProperty("header", new JObject(new JProperty("status", "1"))),
                        new JProperty("body", new JObject(new JProperty("approved", data["approved"])))).ToString();
                case "/BringDebt":
                    return Ok("bringdebtresp", new JObject(new JProperty("deger",
                        new JArray(data["debts"].Where(d => (string)d["subscriber"] == (string)account["subscriber"])))));
                case "/Joblist":
                    int page = (int)body["page"];
                    return Ok("outgoingsmsresp", new JObject(new JProperty("outgoingsms", new JArray(
                        AccountJobs(account).OrderByDescending(j => j.Id).Skip((page - 1) * 10).Take(10).Select(JobJson)))));
                case "/JobDetail":
                {
                    Job job = AccountJobs(account).FirstOrDefault(j => j.Id.ToString() == (string)body["jobid"]);
                    if (job == null) return Fail("jobdetailresp", "Gönderim bulunamadı.");
                    string state = job.Status == "0" ? "İletildi" : job.Status == "7" ? "İptal Edildi" : "Beklemede";
                    return Ok("jobdetailresp", new JObject(
                        new JProperty("detail", new JArray(new JObject(new JProperty("status", state), new JProperty("count", job.Numbers.Count)))),
                        new JProperty("numbers", new JArray(job.Numbers.Select(n => new JObject(new JProperty("number", n), new JProperty("status", state))))),
                        new JProperty("total", job.Numbers.Count)));
                }
                case "/CancelJob":
                {
                    Job job = AccountJobs(account).FirstOrDefault(j => j.Id.ToString() == (string)body["jobid"]);
                    if (job == null) return Fail("canceljobresp", "Gönderim bulunamadı.");
                    if (job.Status != "60") return Fail("canceljobresp", "Yalnızca ileri tarihli gönderimler iptal edilebilir.");
                    job.Cancelled = true;
                    return Ok("canceljobresp", null);
                }
            }
            return Fail(RespName(path), "Bilinmeyen işlem.");
        }

        static string RespName(string path) { return path.TrimStart('/').ToLowerInvariant() + "resp"; }

        static string Ok(string name, JObject body)
        {
            var resp = new JObject(new JProperty("header", new JObject(new JProperty("status", "1"), new JProperty("message", ""))));
            if (body != null) resp.Add("body", body);
            return new JObject(new JProperty(name, resp)).ToString();
        }

        static string Fail(string name, string message)
        {
            return new JObject(new JProperty(name, new JObject(new JProperty("header",
                new JObject(new JProperty("status", "0"), new JProperty("message", message)))))).ToString();
        }

        JObject FindAccount(string user, string password)
        {
            return data["accounts"].Cast<JObject>().FirstOrDefault(a =>
                ((string)a["username"] == user || (string)a["subscriber"] == user) && (string)a["password"] == password);
        }

        IEnumerable<JObject> SenderNames(JObject account)
        {
            return data["sendernames"].Cast<JObject>().Where(s => (string)s["subscriber"] == (string)account["subscriber"]);
        }

        IEnumerable<Job> AccountJobs(JObject account) { return jobs.Where(j => j.Account == account); }

        string Login(JObject header)
        {
            JObject account = FindAccount((string)header["username"], (string)header["password"]);
            if (account == null) return Fail("loginresp", "Kullanıcı adı veya şifre hatalı.");
            string token = Guid.NewGuid().ToString("N"), reference = "";
            if ((bool)account["secondstep"])
            {
                reference = random.Next(100000, 1000000).ToString();
                var step = new Pending { Account = account, Token = token, Code = random.Next(100000, 1000000).ToString() };
                pending[reference] = step;
                Console.WriteLine("Doğrulama kodu " + account["subscriber"] + " (referans " + reference + "): " + step.Code);
            }
            else tokens[token] = account;
            return Ok("loginresp", new JObject(new JProperty("tokenid", token), new JProperty("subscriber", account["subscriber"]),
                new JProperty("defaultsendername", account["defaultsendername"]), new JProperty("iysmode", account["iysmode"]),
                new JProperty("iysaccount", account["iysaccount"]), new JProperty("referencecode", reference)));
        }

        string Verification(JObject header)
        {
            Pending step;
            if (!pending.TryGetValue((string)header["referencecode"] ?? "", out step) || step.Code != (string)header["code"])
                return Fail("verificationresp", "Doğrulama kodu hatalı.");
            pending.Remove((string)header["referencecode"]);
            tokens[step.Token] = step.Account;
            return Ok("verificationresp", null);
        }

        /// <summary>Length of a text as the rules count it: Turkish letters count 2 in language 11.</summary>
        int Parts(string text, int language, int channel)
        {
            string turkish = (string)data["allowedcharacters"][1]["character"];
            int size = text.Sum(c => language == 11 && turkish.IndexOf(c) >= 0 ? 2 : 1);
            var rule = data["messagelength"].FirstOrDefault(r => (int)r["channel"] == channel && (int)r["language"] == language
                && (int)r["startcharacter"] <= size && size <= (int)r["stopcharacter"]);
            return rule == null ? 0 : (int)rule["messageorder"];
        }

        static bool TryTime(string value, out DateTime time)
        {
            return DateTime.TryParseExact(value ?? "", "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        string Send(string request, string ip)
        {
            XElement root = XElement.Parse(request.Trim());
            XElement header = root.Element("header"), body = root.Element("body");
            if (header == null || body == null) return "70";
            var account = data["accounts"].Cast<JObject>().FirstOrDefault(a =>
                (string)a["subscriber"] == (string)header.Element("usercode") && (string)a["password"] == (string)header.Element("password"));
            if (account == null) return "30";
            string sender = (string)header.Element("msgheader") ?? "";
            if (!SenderNames(account).Any(s => (string)s["sendername"] == sender && (string)s["status"] == "1")) return "40";

            DateTime start, stop;
            string type = (string)header.Element("type");
            var texts = new List<Tuple<string, string>>();
            if (type == "1:n")
                texts.AddRange(body.Elements("no").Select(n => Tuple.Create((string)body.Element("msg"), (string)n)));
            else if (type == "n:n")
                texts.AddRange(body.Elements("mp").Select(mp => Tuple.Create((string)mp.Element("msg"), (string)mp.Element("no"))));
            if (!TryTime((string)header.Element("startdate"), out start) || !TryTime((string)header.Element("stopdate"), out stop)
                || texts.Count == 0 || texts.Any(t => string.IsNullOrEmpty(t.Item1) || string.IsNullOrEmpty(t.Item2)))
                return "70";

            XElement company = header.Element("company");
            int language = company != null && (string)company.Attribute("dil") == "TR" ? 11 : 0;
            int channel = sender == (string)account["subscriber"] ? 70 : 60;
            int parts = 0;
            foreach (var text in texts)
            {
                int p = Parts(text.Item1, language, channel);
                if (p == 0) return "20";
                parts += p;
            }
            var job = new Job
            {
                Id = nextJobId++, Account = account, Message = texts[0].Item1, SenderName = sender, IpAddress = ip,
                Start = start, Expires = stop, Numbers = texts.Select(t => t.Item2).ToList(), Parts = parts,
                IysType = (int?)header.Element("filter") ?? 0
            };
            jobs.Add(job);
            return "00 " + job.Id;
        }

        static JObject JobJson(Job job)
        {
            Func<DateTime, long> unix = t => (long)(t.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            return new JObject(new JProperty("jobid", job.Id.ToString()), new JProperty("message", job.Message),
                new JProperty("sendername", job.SenderName), new JProperty("status", job.Status),
                new JProperty("startdate", unix(job.Start).ToString()), new JProperty("expiresdate", unix(job.Expires).ToString()),
                new JProperty("getsmscount", job.Parts.ToString()), new JProperty("iystype", job.IysType.ToString()),
                new JProperty("ipadres", job.IpAddress), new JProperty("menu", "Excel"), new JProperty("group", ""));
        }

        string VersionCheck(JObject request)
        {
            int program = (int)request["body"]["ProgramCode"], current = int.Parse((string)request["body"]["VersionCode"]);
            var newest = data["versions"].Where(v => (int)v["programcode"] == program).OrderByDescending(v => (int)v["versioncode"]).FirstOrDefault();
            bool require = newest != null && current < (int)newest["versioncode"];
            return new JObject(new JProperty("header", new JObject(new JProperty("status", "200"))),
                new JProperty("body", new JObject(new JProperty("isRequire", require ? "Require" : "NotRequire"),
                    new JProperty("version", newest == null ? "" : (string)newest["version"])))).ToString();
        }
    }
}
