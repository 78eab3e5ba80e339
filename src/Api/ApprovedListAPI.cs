/*
 * Downloads the approved items for the current user into Global.APPROVEDLIST, with a placeholder
 * "Seçiniz" entry at index 0. The request carries the token and subscriber from Global.USER. A
 * status of "0" leaves the list unchanged, and any exception is caught and ignored, so callers get
 * the previous list.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Net;
using ValdaVan.Helper;
using ValdaVan.Model;

namespace ValdaVan.Api
{
    class ApprovedListAPI
    {

        private string approvedListApiUrl = "/Approved";

        public void getApprovedList()
        {


             
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(GlobalAPI.BASEURL + approvedListApiUrl));

            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
           
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    string json = @"{""approved"":{""header"":{""tokenid"":""" + Global.USER.TOKEN + @""",""notification"":"" "",""subscriber"":""" +Global.USER.SUBSCRIBER+ @"""}}}";
                    streamWriter.Write(json);
                }
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();

                    JObject consumer = JObject.Parse(result);

                    // Unlike the other endpoints, this response is read from a top-level header
                    // rather than a wrapper object.
                    if (consumer["header"]["status"].ToString() != "0")
                    {


                        ApprovedItem ap = new ApprovedItem();
                        ap.MESSAGEURL = "Seçiniz";
                        ap.DESCRIPTION = "";
                        Global.APPROVEDLIST.Add(ap);

                        // The deserialized body.approved array replaces the whole list, and the
                        // placeholder is then inserted at index 0, so selection lists show it
                        // first.
                        Global.APPROVEDLIST = JsonConvert.DeserializeObject<List<ApprovedItem>>(consumer["body"]["approved"].ToString());
                        Global.APPROVEDLIST.Insert(0,ap);
                     
                       
                    }

                   


                }

            }
            catch (Exception)
            {

             
            }
           


        }
    }
}
