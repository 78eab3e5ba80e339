/*
 * Sends one SMS job to the SMS service as an XML document built by string concatenation. Header
 * fields come from Global.USER and the Message. The body is either one direct text followed by
 * extra fragments (type 1:n), or only the Message's XML fragments (type n:n). The first
 * space-separated token of the reply goes to HELPER.messageResponse; a "01" for a job starting
 * within about five minutes is reported as "00".
 */
using ValdaVan.Helper;
using ValdaVan.Model;
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace ValdaVan.Api
{
    class SendSMSAPI
    {
        /// <summary>
        /// Absolute URL from application settings, not a path under GlobalAPI.BASEURL.
        /// </summary>
        private string sendSMSApiUrl = Properties.Settings.Default.SendSmsUrl;

        /// <summary>
        /// Builds the XML send request and shows the provider's result code to the user. A failure
        /// while writing the request shows "404" and ends the send; a network error while reading
        /// the response throws to the caller.
        /// </summary>
        public void sendSMS(Message mMessage)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            var requestSmsMasterUrl = (HttpWebRequest)WebRequest.Create(sendSMSApiUrl);
            requestSmsMasterUrl.ContentType = "text/xml";
            requestSmsMasterUrl.Method = "POST";

            try
            {
                using (var streamWriter = new StreamWriter(requestSmsMasterUrl.GetRequestStream()))
                {
                    string xml = "";
                    string filter = "";
                    string lang = "";
                    // Only IYSTYPE 11 or 12 adds a filter element to the header; other values send
                    // none.
                    if(mMessage.IYSTYPE == 11 || mMessage.IYSTYPE == 12){
                        filter = "<filter>" + mMessage.IYSTYPE + "</filter>";
                    }

                    // SELECTEDLANGUAGE 11 adds dil='TR' to the company element; every other value
                    // omits the attribute.
                    if(mMessage.SELECTEDLANGUAGE != 11)
                        lang = "<company exceladd='1'>Evbenex</company>";
                    else
                    {
                        lang = "<company  dil='TR'  exceladd='1'>Evbenex</company>";
                    }
                        

                    string timing = "<startdate>"+mMessage.STARTTIME +"</startdate><stopdate>"+mMessage.ENDTIME+"</stopdate>";
                    xml =  "<?xml version=\"1.0\" encoding =\"UTF-8\" ?><mainbody><header>" + lang +"<usercode>" + ValdaVan.Helper.Global.USER.SUBSCRIBER + "</usercode>" +
                                                        "<password>" + ValdaVan.Helper.Codify.DecryptString(ValdaVan.Helper.Global.USER.PASSWORD) + "</password>"+ timing;

                    var nl = "";

                    // A non-empty DIRECTMESSAGE selects 1:n and joins the XML fragments now, so
                    // they follow the single msg element in the body.
                    if (mMessage.DIRECTMESSAGE.Length > 0)
                    {
                        xml += "<type>1:n</type>";
                        nl = ConvertStringArrayToStringJoing(mMessage.XML.ToArray());
                    }
                    else
                    {
                        xml += "<type>n:n</type>";
                    }

                    xml+= "<msgheader>" + mMessage.SENDERNAME + "</msgheader>"+ filter+ "</header><body>";




                    // The direct text is wrapped in CDATA, while the fragments from XML are
                    // inserted unescaped and must carry their own markup.
                    if (mMessage.DIRECTMESSAGE.Length > 0)
                    {
                        xml += "  <msg><![CDATA[" + mMessage.DIRECTMESSAGE + "]]></msg>" + nl;
                    }
                    else
                    {
                        xml += ConvertStringArrayToStringJoing(mMessage.XML.ToArray());
                    }



                    xml+= "</body></mainbody> ";



                    streamWriter.Write(xml);
                }

            }
            catch (Exception ex)
            {
                HELPER.messageResponse("404");
                return;
            }


            HttpWebResponse httpResponse = (HttpWebResponse)requestSmsMasterUrl.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {

                string result = streamReader.ReadToEnd();
                // STARTTIME is read as DDMMYYYYhhmm: characters 0-1 day, 2-3 month, 4-7 year, 8-9
                // hour, 10-11 minute. A shorter or non-numeric value throws here, outside any try,
                // so the exception reaches the caller after the request was already sent.
                DateTime dt = new DateTime(int.Parse(mMessage.STARTTIME.Substring(4, 4)),//year
                                             int.Parse(mMessage.STARTTIME.Substring(2, 2)),//month
                                             int.Parse(mMessage.STARTTIME.Substring(0, 2)),//day
                                             int.Parse(mMessage.STARTTIME.Substring(8, 2)),//hour
                                             int.Parse(mMessage.STARTTIME.Substring(10, 2)),//minute
                                             0);//Second
                // The int cast truncates, so a start 5.9 minutes ago counts as 5 and passes. A
                // future start gives a negative difference and also passes.
                if ((int)(DateTime.Now - dt).TotalMinutes <= 5 && result.Split(' ')[0] == "01") //networktime 01 çıkıyor hata verdiğinde
                {
                    HELPER.messageResponse("00");
                }
                else
                {
                    HELPER.messageResponse(result.Split(' ')[0]);
                }
            }
        }
        /// <summary>
        /// Concatenates the fragments with no separator.
        /// </summary>
        private string ConvertStringArrayToStringJoing(string[] v)
        {
            return string.Join("", v);
        }
    }
}
