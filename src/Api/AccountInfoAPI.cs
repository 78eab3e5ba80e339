/*
 * Fetches the signed-in user's account details from the service and applies them to the client.
 * getAccountInfo posts the session token from Global.USER. A status of "0" shows the server's
 * message. Any other status stores the default sender name, writes a shortened display name and
 * the subscriber into ribbon labels, loads the sender-name list and SMS information, then closes
 * the login form. Every exception from the network, JSON or UI steps is caught, so later steps are
 * skipped and earlier changes stay.
 */
using System;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;
using System.Net;
using ValdaVan.Helper;


namespace ValdaVan.Api
{
    class AccountInfoAPI
    {
        private string accountInfoApiUrl = "/AccountInfo";
        /// <summary>
        /// Splits on whitespace and keeps at most the first three parts, each followed by a space,
        /// then upper-cases with the current culture, e.g. "ali veli can deniz" gives "ALI VELI CAN
        /// " with a trailing space; runs of spaces produce empty parts that still count toward the
        /// three.
        /// </summary>
        public string setName(string nameAndSurname)
        {
            string[] nameArray = nameAndSurname.Split();
            string setNameandSurname = "";
            for (int i = 0; i < nameArray.Length; i++)
            {
                setNameandSurname += nameArray[i] + " ";
                // Stops after index 2, which caps the result at three parts.
                if (i == 2) { break; }
            }

            return setNameandSurname.ToUpper();
        }

        public void getAccountInfo()
        {

         

            // This assignment is process-wide, so it also affects every other ServicePointManager
            // request made later.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(GlobalAPI.BASEURL + accountInfoApiUrl));

            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {


                   

                    // The token is concatenated in as it stands, so it must contain no quote or
                    // backslash for the body to stay valid JSON.
                    string json = @"{""accountinfo"":{""header"":{""tokenid"":""" + Global.USER.TOKEN + @"""}}}";
                    streamWriter.Write(json);
                }
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();

                    JObject consumer = JObject.Parse(result);
                    // Only the exact string "0" counts as failure; any other status is taken as
                    // success, and a missing accountinforesp or header throws and lands in the
                    // outer catch.
                    if (consumer["accountinforesp"]["header"]["status"].ToString() == "0")
                    {
                        MessageBox.Show(consumer["accountinforesp"]["header"]["message"].ToString());

                    }
                    else
                    {

                        // The stored sender name is replaced only when the field exists and is not
                        // "0"; otherwise the previous value is kept.
                        if ((consumer["accountinforesp"]["body"]["userinformation"]["defaultsendername"]!=null) && (consumer["accountinforesp"]["body"]["userinformation"]["defaultsendername"].ToString() != "0"))
                        {
                            Global.USER.DEFAULTSENDERNAME = consumer["accountinforesp"]["body"]["userinformation"]["defaultsendername"].ToString();
                        }

                       
                        


                        try
                        {

                            // The null-conditional reads turn a missing name or surname into an
                            // empty piece before setName trims the result to three words.
                            MainRibbon.LABELACCOUNTNAME.Label = setName(consumer["accountinforesp"]["body"]["userinformation"]["name"]?.ToString() + " " + consumer["accountinforesp"]["body"]["userinformation"]["surname"]?.ToString());
                            MainRibbon.BTNSIGNOUT.Label = "Çıkış yap (" + consumer["accountinforesp"]["body"]["userinformation"]["subscriber"]?.ToString() + ")";
                            // If any step from here on throws, the remaining steps, including
                            // closing the login screen, are skipped.
                            SenderNameListAPI senderNameListAPI = new SenderNameListAPI();
                            Global.SENDERNAMELIST = senderNameListAPI.getSenderNameList();

                            SmsInformationAPI smsInformationAPI = new SmsInformationAPI();

                            smsInformationAPI.getSMSInformation();



                            try
                            {
                                // The login form may be null or already disposed; that failure is
                                // ignored on its own so the steps above still count.
                                Global.LOGINSCREEN.Close();
                            }
                            catch (Exception) {

                            }

                        }
                        catch (Exception) {

                        }

                    }



                }

            }
            catch (Exception)
            {

               
              

            }


        }



    }

}
