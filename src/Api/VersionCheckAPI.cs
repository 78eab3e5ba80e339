/*
 * Asks the version service whether this build must be updated, sending the program code and the
 * given version code. It returns the version the server names only when the header status is "200"
 * and isRequire is "Require". In every other case it returns null, network and parse errors
 * included.
 */
using Newtonsoft.Json.Linq;
using ValdaVan.Helper;
using System;
using System.IO;
using System.Net;

namespace ValdaVan.Api
{
    class VersionCheckAPI
    {
        /// <summary>
        /// Absolute URL from application settings rather than a path under GlobalAPI.BASEURL.
        /// </summary>
        private string versionCheckApiUrl = Properties.Settings.Default.VersionCheckUrl;

        public string versionCheck(int versionCode)
        {

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(versionCheckApiUrl);
            requestSmsMasterUrl.ContentType = "application/json";
            requestSmsMasterUrl.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    // ProgramCode is inserted without quotes, so GlobalAPI.PROGRAMCODE must render
                    // as a JSON number; VersionCode is sent as a quoted string.
                    string json = "{\"header\":" +
                                     "{\"product\":\"" + "ValdaVan" + "\"," +
                                     "\"appkey\":\"" + "YOUR_APP_KEY" + "\"," +
                                     "\"secretkey\":\"" + "YOUR_SECRET_KEY" + "\"}," +
                                     "\"body\"" + ":" +
                                     "{\"ProgramCode\":"+ GlobalAPI.PROGRAMCODE + ",\"VersionCode\":\"" + versionCode.ToString() + "\" }}";
                    streamWriter.Write(json);
                }

                HttpWebResponse httpResponse = (HttpWebResponse)requestSmsMasterUrl.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    string result = streamReader.ReadToEnd();
                    var jsonFormat = JObject.Parse(result);
                    // JValue.ToString gives "200" whether the server sends a number or a string.
                    if (jsonFormat["header"]["status"].ToString() == "200")
                    {
                        if (jsonFormat["body"]["isRequire"].ToString() == "Require")
                        {
                            return jsonFormat["body"]["version"].ToString();
                        }
                        return null;
                    }
                    return null;
                }

            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
