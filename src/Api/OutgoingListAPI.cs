/*
 * Wraps the job-list endpoints. getOutgoingList posts a hand-built JSON request for one page of
 * sent jobs. It turns each returned job into a display row (Outgoing) and a companion record
 * (OutgoingOther), and stores both in Global.OUTGOINGLIST and Global.OUTGOINGLISTOTHER; a page-1
 * request clears those lists first. getJobDetail and cancelJob post a jobid through postJob and
 * report failure as a message string. The formatting helpers turn Unix-second timestamps and
 * numeric status codes into display text, and every request reads the token and subscriber from
 * Global.USER.
 */
using Newtonsoft.Json.Linq;
using ValdaVan.Helper;
using ValdaVan.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ValdaVan.Api
{
    class OutgoingListAPI
    {
        /// <summary>
        /// Relative path appended to GlobalAPI.BASEURL when the request is created.
        /// </summary>
        private string outgoingListApiUrl = @"/Joblist";

        /// <summary>
        /// Returns this page's jobs, or null in three cases: the server reports status "0" (after
        /// showing its message), any field is missing or malformed, or a network error occurs.
        /// jsonBody is pasted right after the page number inside the body object, so it must be
        /// empty or start with a comma; for example ",\"x\":1" with page 1 gives
        /// "\"page\":1,\"x\":1".
        /// </summary>
        public List<Outgoing> getOutgoingList(int page, string jsonBody)
        {
            List<Outgoing> outgoingList = new List<Outgoing>();

            // This is a process-wide setting, so it also applies to every later WebRequest in the
            // application, including the postJob calls.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + outgoingListApiUrl);
            requestSmsMasterUrl.ContentType = "application/json";
            requestSmsMasterUrl.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    string json = "{\"outgoingsms\":" +
                                     "{\"header\":" +
                                     "{\"tokenid\":\"" + ValdaVan.Helper.Global.USER.TOKEN + "\"," +
                                     "\"notification\":\" \"," +
                                     "\"subscriber\":\"" + ValdaVan.Helper.Global.USER.SUBSCRIBER + "\"}," +
                                     "\"body\"" + ":" +
                                     "{" + "\"page\"" + ":" + page.ToString()+ jsonBody + "}}}";
                    streamWriter.Write(json);
                }

                // GetResponse throws WebException on a non-success HTTP status, and the outer
                // catch turns that into null.
                HttpWebResponse httpResponse = (HttpWebResponse)requestSmsMasterUrl.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {

                    string result = streamReader.ReadToEnd();
                    var jsonFormat = JObject.Parse(result);
                    // The clear runs before the status check, so a page-1 request that the server
                    // rejects still leaves both Global lists empty.
                    if (page == 1)
                    {
                        Helper.Global.OUTGOINGLISTOTHER.Clear();
                        Helper.Global.OUTGOINGLIST.Clear();
                    }
                        

                    if (jsonFormat["outgoingsmsresp"]["header"]["status"].ToString() == "0")
                    {
                        MessageBox.Show(jsonFormat["outgoingsmsresp"]["header"]["message"].ToString());
                        return null;
                    }


                    try
                    {
                        // A missing field makes the indexer return null and ToString throw, which
                        // the catch below turns into null; jobs added in earlier iterations stay
                        // in the Global lists.
                        for (int item = 0; item < jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"].ToArray().Length; item++)
                        {
                            Outgoing obj = new Outgoing();

                            // Replaces the two-character sequence backslash-n in the server text
                            // with a real line break.
                            obj.Message = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["message"].ToString().Replace("\\n", Environment.NewLine);
                            obj.Sendername = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["sendername"].ToString();
                            obj.DetailButtonText = buttonDetail(jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["status"].ToString());
                            obj.Date = unixtimeToTime(jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["startdate"].ToString(),
                                jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["expiresdate"].ToString());
                            // Status "0" yields the padded sent count and other statuses a fixed
                            // label; iystype 11 or 12 then appends a second line naming the
                            // content type.
                            obj.Getsmscount = situation(jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["status"].ToString(),
                           jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["getsmscount"].ToString());
                            if (jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["iystype"].ToString() == "11")
                            {
                                obj.Getsmscount += "\n(Bireysel Ticari İçerik)";
                            }
                            else if (jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["iystype"].ToString() == "12")
                            {
                                obj.Getsmscount += "\n(Tacir Ticari İçerik)";
                            }

                            // Added in the same iteration as obj, so index i of OUTGOINGLISTOTHER
                            // holds the jobid, IP, menu, start time and group for the row at index
                            // i of OUTGOINGLIST.
                            OutgoingOther objOther = new OutgoingOther();
                            objOther.Jobid = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["jobid"].ToString();
                            objOther.IPadres = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["ipadres"].ToString();
                            objOther.Menu = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["menu"].ToString();
                            objOther.JobDate = unixtimeToTimeOnlyOne(jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["startdate"].ToString());
                            objOther.Group = jsonFormat["outgoingsmsresp"]["body"]["outgoingsms"][item]["group"].ToString();
                            Helper.Global.OUTGOINGLISTOTHER.Add(objOther);
                            Helper.Global.OUTGOINGLIST.Add(obj);
                            outgoingList.Add(obj);

                           
                        }

                        // The count equals this page's job count because the list was cleared
                        // above, and only a page-1 call can trigger this, so at most one extra
                        // page is fetched. The page-2 call does not clear, appends its jobs only
                        // to the Global lists, and its return value is discarded. Callers
                        // therefore see page-2 jobs through Global.OUTGOINGLIST, not through the
                        // returned list.
                        if (page == 1 && ValdaVan.Helper.Global.OUTGOINGLIST.Count == 10) //10 kayıt geliyorsa next page gelme ihtimali var yoksa tüm kayıtları görmüştür sayfalı olması gerekmez.
                        {
                            OutgoingListAPI outgoingListAPI = new OutgoingListAPI();
                            outgoingListAPI.getOutgoingList(2, jsonBody);
                        }
                        return outgoingList;

                    }
                    catch (Exception ex) { return null; }

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads a job's numbers and their counts by delivery state into OUTGOINGSMSDETAILLIST,
        /// OUTGOINGSMSNUMBERLIST and MAXDETAILNUMBERS. Returns null on success, else the message
        /// to show.
        /// </summary>
        public string getJobDetail(string jobid)
        {
            try
            {
                // postJob returns the "jobdetailresp" member; network errors and missing fields
                // throw and become the generic message below.
                JToken reply = postJob("/JobDetail", "jobdetail", jobid);
                if (reply["header"]["status"].ToString() == "0")
                {
                    return reply["header"]["message"].ToString();
                }
                ValdaVan.Helper.Global.OUTGOINGSMSDETAILLIST = reply["body"]["detail"].ToObject<List<OutgoingSMSDetail>>();
                ValdaVan.Helper.Global.OUTGOINGSMSNUMBERLIST = reply["body"]["numbers"].ToObject<List<NumberDetail>>();
                // The int cast throws if total is missing or not numeric, which also lands in the
                // catch; by then the two lists may already have been replaced.
                ValdaVan.Helper.Global.MAXDETAILNUMBERS = (int)reply["body"]["total"];
                return null;
            }
            catch (Exception)
            {
                return "İşlem Başarısız.Lütfen internet bağlantınızı kontrol ediliniz.";
            }
        }

        /// <summary>
        /// Cancels a scheduled job. Returns null on success, else the message to show.
        /// </summary>
        public string cancelJob(string jobid)
        {
            try
            {
                JToken reply = postJob("/CancelJob", "canceljob", jobid);
                // Status "0" returns the server's message; any other status counts as success.
                return reply["header"]["status"].ToString() == "0" ? reply["header"]["message"].ToString() : null;
            }
            catch (Exception)
            {
                return "İşlem Başarısız.Lütfen internet bağlantınızı kontrol ediliniz.";
            }
        }

        /// <summary>
        /// Builds {name:{header:{tokenid,notification:" ",subscriber},body:{jobid}}} with JObject,
        /// so the values are JSON-escaped. Returns the "&lt;name&gt;resp" member of the reply, or
        /// null when the reply lacks it. It sets no TLS protocol itself, and every exception
        /// propagates to the caller.
        /// </summary>
        private JToken postJob(string path, string name, string jobid)
        {
            var request = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + path);
            request.ContentType = "application/json";
            request.Method = "POST";
            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                JObject header = new JObject(new JProperty("tokenid", ValdaVan.Helper.Global.USER.TOKEN),
                    new JProperty("notification", " "), new JProperty("subscriber", ValdaVan.Helper.Global.USER.SUBSCRIBER));
                JObject call = new JObject(new JProperty("header", header), new JProperty("body", new JObject(new JProperty("jobid", jobid))));
                streamWriter.Write(new JObject(new JProperty(name, call)).ToString());
            }
            using (var streamReader = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                return JObject.Parse(streamReader.ReadToEnd())[name + "resp"];
            }
        }

        public string unixtimeToTime(string Startdate, string Expiresdate) {

            var nL = Environment.NewLine;

            DateTime StartdateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            StartdateTime = StartdateTime.AddSeconds(Convert.ToDouble(Startdate));
            var Start = StartdateTime.ToLocalTime();

            DateTime ExpiresdateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            ExpiresdateTime = ExpiresdateTime.AddSeconds(Convert.ToDouble(Expiresdate));
            var Expires = ExpiresdateTime.ToLocalTime();

            return Start.ToString("dd.MM.yyyy HH:mm:ss")+nL+Expires.ToString("dd.MM.yyyy HH:mm:ss");
        }
       
        /// <summary>
        /// Same conversion as unixtimeToTime for a single timestamp, used for
        /// OutgoingOther.JobDate.
        /// </summary>
        public string unixtimeToTimeOnlyOne(string Startdate)
        {
              DateTime StartdateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            StartdateTime = StartdateTime.AddSeconds(Convert.ToDouble(Startdate));
            var Start = StartdateTime.ToLocalTime();

            return Start.ToString("dd.MM.yyyy HH:mm:ss");
        }
        /// <summary>
        /// Maps a job status to summary text. "60" or "70" give the scheduled label, and "7" the
        /// cancelled label. "0" gives the sent count after 14 spaces, so ("0","25") yields fourteen
        /// spaces then "25". Any other value, null included, gives the failure label.
        /// </summary>
        public string situation(string status,string getsmscount) {
            //70 - 60 BEKLEMEDE
            //0 - NORMAL
            //7 - İPTAL
            if (status == "60" || status == "70")
            {
                return "İleri Tarihli";
            }
            else if (status == "0")
            {
                return "              " + getsmscount;
            }
            else if (status == "7")
            {
                return "İptal Edildi";
            }

            return "Başarısız";

        }
        /// <summary>
        /// Chooses the row button's text from the same codes: "60"/"70" offer cancelling, "0"
        /// offers the detail view, and every other value gets the no-detail label.
        /// </summary>
        public string buttonDetail(string status)
        {
            //70 - 60 BEKLEMEDE
            //0 - NORMAL
            //7 - İPTAL
            if (status == "60" || status == "70")
            {
                return "İptal Et";
            }
            else if (status == "0")
            {
                return "Detay";
            }
            else if (status == "7")
            {
                return "Detay Yok";
            }

            return "Detay Yok";

        }
    }
}
