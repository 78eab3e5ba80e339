/*
 * Loads messaging rules into Global: the allowed character set, the Turkish characters and their
 * replacements, and the message-length table. Nothing is returned. A status "0" reply shows the
 * server message and changes nothing. Every exception is swallowed, so fields assigned before a
 * failing step keep their new values and the rest keep their old ones.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValdaVan.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ValdaVan.Api
{
    class SmsInformationAPI
    {

        private string smsInformationApiUrl = @"/SmsInformation";

        public void getSMSInformation()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + smsInformationApiUrl);
            requestSmsMasterUrl.ContentType = "application/json";
            requestSmsMasterUrl.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    string json = "{\"smsinformation\":" +
                                     "{\"header\":" +
                                     "{\"tokenid\":\"" + ValdaVan.Helper.Global.USER.TOKEN + "\"," +
                                     "\"notification\":\" \"," +
                                     "\"subscriber\":\"" + ValdaVan.Helper.Global.USER.SUBSCRIBER + "\"}}}";
                    streamWriter.Write(json);
                }

                HttpWebResponse httpResponse = (HttpWebResponse)requestSmsMasterUrl.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {

                    string result = streamReader.ReadToEnd();
                    var jsonFormat = JObject.Parse(result);
                    if (jsonFormat["smsinformationresp"]["header"]["status"].ToString() == "0")
                    {
                        MessageBox.Show(jsonFormat["smsinformationresp"]["header"]["message"].ToString());
                    }
                    else
                    {
                        // Needs at least two allowedcharacters entries: the allowed set is entry
                        // 0's characters followed by entry 1's, and entry 1 alone supplies the
                        // Turkish characters and replacements. A missing entry throws before this
                        // assignment, so none of the three fields change.
                        ValdaVan.Helper.Global.ALLOWEDCHARACTERS = jsonFormat["smsinformationresp"]["body"]["allowedcharacters"][0]["character"].ToString() + jsonFormat["smsinformationresp"]["body"]["allowedcharacters"][1]["character"].ToString();
                        ValdaVan.Helper.Global.TURKISHCHARACTERS = jsonFormat["smsinformationresp"]["body"]["allowedcharacters"][1]["character"].ToString();
                        ValdaVan.Helper.Global.TURKISHCHARACTERSREPLACE = jsonFormat["smsinformationresp"]["body"]["allowedcharacters"][1]["characterreplace"].ToString();
                        
                        // Re-serializes the messagelength token and deserializes it into
                        // MessageLengthItem objects; a failure here keeps the character fields
                        // just set.
                        ValdaVan.Helper.Global.MESSAGELENGTH = JsonConvert.DeserializeObject<List<MessageLengthItem>>(jsonFormat["smsinformationresp"]["body"]["messagelength"].ToString());
                    }
                        
                }
            }
            catch (Exception ex)
            {
               
            }

        }
    }
}
