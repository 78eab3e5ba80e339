/*
 * Fetches the subscriber's sender names, keeps only entries with status "1", and returns their
 * display names in server order. It rebuilds Global.SENDERNAMELISTWITHID with id-name pairs for
 * the same entries. When an entry's id equals Global.USER.DEFAULTSENDERNAME, it overwrites that
 * field with the display name. It returns null after showing the server message on status "0", and
 * null on any network or parse error.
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
    class SenderNameListAPI
    {
        private string senderNameListApiUrl = @"/SenderName";

        public List<string> getSenderNameList()
        {
            List<string> senderNameList = new List<string>();

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + senderNameListApiUrl);
            requestSmsMasterUrl.ContentType = "application/json";
            requestSmsMasterUrl.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    string json = "{\"sendernamelist\":" +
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

                    if (jsonFormat["sendernameresp"]["header"]["status"].ToString() == "0")
                    {
                        MessageBox.Show(jsonFormat["sendernameresp"]["header"]["message"].ToString());
                        return null;
                    }


                    // Replaced only after a successful status, so a rejected request keeps the
                    // previous list; an error inside the loop leaves it partly filled.
                    ValdaVan.Helper.Global.SENDERNAMELISTWITHID = new List<Global.SenderName>(); //ID ile Gönderici Adı eşleşmesi yapılıyor
                    for (int item = 0; item < jsonFormat["sendernameresp"]["body"]["sendernames"].ToArray().Length; item++)
                    {
                        // Entries with other statuses appear in neither list, so whenever a list
                        // is returned it matches SENDERNAMELISTWITHID in order and length.
                        if (jsonFormat["sendernameresp"]["body"]["sendernames"][item]["status"].ToString() == "1") // 1-active 2-passive 3-Waiting For Action //sadece Aktifler gösterilsin
                        {
                            senderNameList.Add(jsonFormat["sendernameresp"]["body"]["sendernames"][item]["sendername"].ToString());

                            // Compared with the entry's id, so this matches only while the field
                            // still holds an id; after the overwrite it holds the display name.
                            if (jsonFormat["sendernameresp"]["body"]["sendernames"][item]["sendernameid"].ToString() == ValdaVan.Helper.Global.USER.DEFAULTSENDERNAME)
                            {
                                ValdaVan.Helper.Global.USER.DEFAULTSENDERNAME = jsonFormat["sendernameresp"]["body"]["sendernames"][item]["sendername"].ToString();
                            }

                            ValdaVan.Helper.Global.SENDERNAMELISTWITHID.Add(new Global.SenderName(jsonFormat["sendernameresp"]["body"]["sendernames"][item]["sendernameid"].ToString(), 
                                jsonFormat["sendernameresp"]["body"]["sendernames"][item]["sendername"].ToString()));
                        }
                    }
                }

                // Empty, not null, when the server returns no active names.
                return senderNameList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
