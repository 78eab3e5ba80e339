/*
 * Loads debt records from the service and totals them into Global.ACTUALBILL and Global.TOTALDEPT.
 * It posts the token and subscriber from Global.USER. On any status other than "0", both totals
 * are reset to zero and rebuilt from each entry of bringdebtresp.body.deger whose userid is not
 * "0". A status of "0" or any exception leaves the previous totals in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ValdaVan.Helper;
using Newtonsoft.Json.Linq;

namespace ValdaVan.Api
{
    class BringDeptAPI
    {

        private string bringDeptApiUrl = "/BringDebt";

        public void getDept()
        {

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(GlobalAPI.BASEURL + bringDeptApiUrl));

            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "POST";
            try
            {

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    string json = @"{""bringdebt"":{""header"":{""tokenid"":""" + Global.USER.TOKEN + @""",""notification"":"" "",""subscriber"":""" + Global.USER.SUBSCRIBER + @"""}}}";
                
                   streamWriter.Write(json);
                }
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();

                    JObject consumer = JObject.Parse(result);

                    if (consumer["bringdebtresp"]["header"]["status"].ToString() != "0")
                    {

                        // Totals restart from zero only once the response is known to be a
                        // success, so a failed call never clears them.
                        Global.ACTUALBILL = 0;
                        Global.TOTALDEPT = 0;


                        for (int i = 0; i < consumer["bringdebtresp"]["body"]["deger"].ToArray().Length; i++)
                        {

                            // "Genel" entries add their tutar amount to the current bill.
                            if (consumer["bringdebtresp"]["body"]["deger"][i]["userid"].ToString() != "0" && consumer["bringdebtresp"]["body"]["deger"][i]["kullanim_yeri"].ToString() == "Genel")
                            {
                                try
                                {
                                    // The dot is swapped for a comma because float.Parse uses the
                                    // current culture; with a comma-decimal culture "12.50"
                                    // becomes "12,50" and parses as 12.5. An entry that fails to
                                    // parse is skipped.
                                    Global.ACTUALBILL += float.Parse(consumer["bringdebtresp"]["body"]["deger"][i]["tutar"].ToString().Replace(".",","));
                                }
                                catch (Exception) { }
                            }

                            // "Borç" entries add both borc and hizmetborcu to the total debt.
                            if (consumer["bringdebtresp"]["body"]["deger"][i]["userid"].ToString() != "0" && consumer["bringdebtresp"]["body"]["deger"][i]["kullanim_yeri"].ToString() == "Borç")
                            {
                                try
                                {
                                    // If borc parses but hizmetborcu then fails, the borc amount
                                    // has already been added and stays in the total.
                                    Global.TOTALDEPT += float.Parse(consumer["bringdebtresp"]["body"]["deger"][i]["borc"].ToString().Replace(".", ","));
                                    Global.TOTALDEPT += float.Parse(consumer["bringdebtresp"]["body"]["deger"][i]["hizmetborcu"].ToString().Replace(".", ","));
                                }
                                catch (Exception) { }
                            }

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
