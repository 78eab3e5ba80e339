/*
 * Signs the user in through the gateway's /Login endpoint and turns the reply into a User held in
 * shared Global state. tryLogin posts the credentials as JSON and reads the reply. It then either
 * finishes the login at once through logIn, or parks the user in Global.USERNOTVERIFICATION with
 * Global.REFERENCECODE set, so that VerificationForm can call logIn after the phone code is
 * accepted. Both paths end in the same static logIn.
 */
using Newtonsoft.Json.Linq;
using ValdaVan.Helper;
using ValdaVan.Model;
using System;
using System.IO;
using System.Net;

namespace ValdaVan.Api
{
    class LoginAPI
    {
        /// <summary>
        /// Joined directly to GlobalAPI.BASEURL; with the default setting this gives
        /// .../ExcelApi/Login.
        /// </summary>
        private string loginApiUrl = @"/Login";

        /// <summary>
        /// Returns "success" or the message to show. On success the user waits in
        /// USERNOTVERIFICATION when the gateway sends a reference code for a second step, else it
        /// becomes USER.
        /// </summary>
        public string tryLogin(string username, string password, bool rememberMe)
        {
            // SecurityProtocol is static on ServicePointManager, so this also applies to later
            // requests in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + loginApiUrl);
            requestSmsMasterUrl.ContentType = "application/json";
            requestSmsMasterUrl.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    // The body is {"login":{"header":{"username","password","notification":" "}}}.
                    JObject header = new JObject(new JProperty("username", username), new JProperty("password", password), new JProperty("notification", " "));
                    streamWriter.Write(new JObject(new JProperty("login", new JObject(new JProperty("header", header)))).ToString());
                }

                // A non-success HTTP status throws here and ends in the catch below.
                HttpWebResponse httpResponse = (HttpWebResponse)requestSmsMasterUrl.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var jsonFormat = JObject.Parse(streamReader.ReadToEnd());
                    // Status "0" is a refusal; the gateway's own message is returned for display,
                    // and no Global state changes.
                    if (jsonFormat["loginresp"]["header"]["status"].ToString() == "0")
                    {
                        return jsonFormat["loginresp"]["header"]["message"].ToString();
                    }

                    JToken body = jsonFormat["loginresp"]["body"];
                    User user = new User();
                    user.TOKEN = body["tokenid"].ToString();
                    user.SUBSCRIBER = body["subscriber"].ToString();
                    // Only the Codify-encrypted form of the password goes into the User.
                    user.PASSWORD = Codify.EncryptString(password);
                    user.DEFAULTSENDERNAME = body["defaultsendername"].ToString();
                    user.IYSMODE = body["iysmode"].ToString();
                    user.IYSACCOUNT = body["iysaccount"].ToString();

                    // With a second step the credentials are kept only once VerificationForm
                    // accepts the code.
                    Global.REFERENCECODE = body["referencecode"].ToString();
                    // An empty reference code means no second step. Every successful reply
                    // overwrites REFERENCECODE, so a code from an earlier attempt does not
                    // survive.
                    if (Global.REFERENCECODE != "")
                    {
                        Global.USERNOTVERIFICATION = user;
                    }
                    else
                    {
                        logIn(user, username, password, rememberMe);
                    }
                    return "success";
                }
            }
            catch (Exception)
            {
                // Network errors, HTTP error statuses and missing JSON fields (a null token
                // indexed further) all end here, so the caller sees the same message for each of
                // them.
                return "Sunucuya bağlanılamadı. Lütfen internet bağlantınızı kontrol ediniz.";
            }
        }

        /// <summary>
        /// Makes the user the logged-in one, keeps the credentials when asked and shows the user
        /// on the ribbon.
        /// </summary>
        public static void logIn(User user, string username, string password, bool rememberMe)
        {
            Global.USER = user;
            if (rememberMe)
            {
                // Without rememberMe these fields are left as they were, not cleared.
                Global.SAVEDPERSONUSERNAME = Codify.EncryptString(username);
                Global.SAVEDPERSONPASSWORD = Codify.EncryptString(password);
            }
            MainRibbon.setLoginIcon(true);
        }
    }
}
