/*
 * Static helpers for the SMS client. Phone input goes through stringToNumber, which strips
 * formatting, and then numberControl, which checks the length and removes a leading 90, 090 or
 * 0090 prefix. Message text goes through messageFilter, which drops disallowed characters and
 * replaces Turkish ones, and messageCalcCharSize, which counts characters. messageCalcLength and
 * maxLength then look up the result in Global.MESSAGELENGTH. The class also prepares the registry
 * key behind the saved credentials, signs the user out, pumps UI messages while waiting, and turns
 * send result codes into a popup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ValdaVan.Helper
{
    class HELPER
    {
        /// <summary>
        /// A leading '+' becomes "00", then dashes, parentheses and spaces are removed; any other
        /// non-digit makes the result "-1". For example, "+90 (532) 123-45-67" becomes
        /// "00905321234567". A null or empty input throws on mValue[0] and returns "-1", while
        /// input made only of removed characters, such as "()", returns "".
        /// </summary>
        public static string stringToNumber(string mValue)
        {
            try
            {

                if (mValue[0].Equals('+')) mValue = ("00" + mValue.Substring(1));
                mValue = mValue.Replace("-", "");
                mValue = Regex.Replace(mValue, "[() ]", "");
                if (!mValue.All(Char.IsDigit)) mValue = "-1";
                return mValue;

            }
            catch (Exception ) { 
            
                return "-1";
            
            }
           
        }

        /// <summary>
        /// Waits without blocking the UI by calling Application.DoEvents until the Forms timer's
        /// first Tick disables it. Tick is delivered through the message queue, so this must run on
        /// a thread with a message loop. Zero or negative values return at once. Attaching the
        /// handler after Start is fine because no Tick can arrive before DoEvents pumps.
        /// </summary>
        public static void wait(int milliseconds)
        {
            var timer1 = new System.Windows.Forms.Timer();
            if (milliseconds == 0 || milliseconds < 0) return;

            timer1.Interval = milliseconds;
            timer1.Enabled = true;
            timer1.Start();

            timer1.Tick += (s, e) =>
            {
                timer1.Enabled = false;
                timer1.Stop();
            };
            while (timer1.Enabled)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Opens the per-user key for writing, creating it if absent. When no username value
        /// exists, it writes empty username and password values so the Global getters read "". An
        /// existing password is left as it is whenever a username is already present.
        /// </summary>
        public static void createIfExistRegedit()
        {

            Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
            Microsoft.Win32.RegistryKey rk = baseRegistryKey.OpenSubKey("Software\\ValdaVan", true);
            if (rk == null)
            {
                rk = baseRegistryKey.CreateSubKey("Software\\ValdaVan");
            }
            if (rk.GetValue("username") == null)
            {
                rk.SetValue("username", "");
                rk.SetValue("password", "");
            }
            rk.Close();

        }

        /// <summary>
        /// Clears the user, then updates the ribbon icon. With forgetMe, it blanks the saved
        /// credentials through the Global setters, which also writes the registry. Each form is
        /// closed in its own try, so a null or disposed form does not stop the others from closing.
        /// </summary>
        public static void quitNow(bool forgetMe)
        {

            Global.USER = null;
            MainRibbon.setLoginIcon(false);
            if (forgetMe)
            {
                Global.SAVEDPERSONUSERNAME = "";
                Global.SAVEDPERSONPASSWORD = "";
            }

            try
            {

                MainRibbon.outgoingDataGrid.Close();

            }
            catch (Exception) { }
            try
            {
                Global.SENDSMSFIRSTSCREEN.Close();
            }
            catch (Exception) { }

            try
            {
                MainRibbon.stock.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Aborts the SMS loading thread and shows a non-modal popup for a send result code. "00",
        /// "1000", "01" and "02" count as success, and the text for "00" depends on whether WHEN is
        /// "now". Unknown codes are shown with the code appended. Because Abort runs before the
        /// switch, an exception there skips the popup entirely.
        /// </summary>
        public static void messageResponse(string resultValue)
        {
            try
            {

                Global.MESSAGERESPONSEPOPUP = new MessageResponsePopup();
                SendSMSFirstScreen.SMSLOADINGTHREAD.Abort();
                switch (resultValue)
                {
                    case "00":
                        if (Global.WHEN == "now") { Global.MESSAGERESPONSEPOPUP.setDesign(true, "Mesaj gönderme işleminiz başlamıştır."); }
                        else { Global.MESSAGERESPONSEPOPUP.setDesign(true, "Mesajınız belirlediğiniz tarihte gönderilecektir."); }

                        break;
                    case "1000":
                        Global.MESSAGERESPONSEPOPUP.setDesign(true, "Mesaj gönderme işleminiz başlamıştır.");
                        break;
                    case "01":
                        Global.MESSAGERESPONSEPOPUP.setDesign(true, "Mesaj başlangıç saatiniz geçtiğinden dolayı SMS gönderiminiz şimdi başlamıştır.");
                        break;
                    case "02":
                        Global.MESSAGERESPONSEPOPUP.setDesign(true, "Mesaj başlangıç saatiniz geçtiğinden dolayı SMS gönderiminiz şimdi başlamıştır.");
                        break;
                    case "20":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Mesaj veya standart maksimum mesaj karakter sayısını geçtiğinizden dolayı gönderilememiştir.");
                        break;
                    case "30":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Geçersiz kullanıcı adı, şifre veya kullanıcınızın API erişim izninin olmadığından dolayı gönderilmemiştir.");
                        break;
                    case "40":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Mesaj başlığınız sistemde tanımlı olmadığından dolayı gönderilememiştir.");
                        break;
                    case "50":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Ticari içerik gönderiminiz kapalı olduğundan dolayı mesajınız gönderilememiştir.");
                        break;
                    case "51":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Ticari içerikli gönderimlerde; SMS başlığı ya da abone numarası ile İYS marka kodu eşleştirilmesi yapılmalıdır. Eşleştirme işlemini NetİYS modülünü kullanarak yapabilirsiniz.");
                        break;
                    case "70":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Gönderdiğiniz parametrelerden birisi hatalı veya zorunlu alanlardan birinin eksik olduğunu ifade eder.");
                        break;
                    case "80":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Gönderim sınır aşımı");
                        break;
                    case "100":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Sistem hatası. Lütfen tekrar deneyiniz.");
                        break;
                    case "101":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "Sistem hatası. Lütfen tekrar deneyiniz.");
                        break;
                    case "404":
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "İşlem Başarısız.Lütfen internet bağlantınızı kontrol ediliniz.");
                        break;
                    default:
                        Global.MESSAGERESPONSEPOPUP.setDesign(false, "İşlem Başarısız. Lütfen tekrar deneyiniz . ( Hata Kodu :" + resultValue + " )");
                        break;
                }

                Global.MESSAGERESPONSEPOPUP.StartPosition = FormStartPosition.CenterParent;
                Global.MESSAGERESPONSEPOPUP.Show();

               

            }
            catch (Exception) { 
           
            
            }
           
        }

        /// <summary>
        /// The input is trimmed and cleaned by stringToNumber. Any result shorter than 10 or longer
        /// than 18 gives "-1", which also covers a "-1" from cleaning. A 10-digit value strictly
        /// between 1000000000 and 9999999999 is returned as it is. A 90, 090 or 0090 prefix before
        /// exactly ten digits is stripped, e.g. "0090 532 123 45 67" gives "5321234567". Every
        /// other value of 10 to 18 digits is returned unchanged.
        /// </summary>
        public static string numberControl(string mValue)
        {

            if ((mValue.Trim() != null) && (mValue != null))
            {
                mValue = stringToNumber(mValue.Trim());
            }
            else
            {
                return "-1";
            }


            if ((mValue.Length < 10) || mValue.Length > 18)
            {
                return "-1";
            }
            else if (mValue.Length == 10 && (long.Parse(mValue) > 1000000000 && long.Parse(mValue) < 9999999999))
            {
                return mValue;
            }
            else if (mValue.Substring(0, 2) == "90" && mValue.Length == 12)
            {
                mValue = mValue.Substring(2, 10);
                return mValue;
            }
            else if (mValue.Substring(0, 3) == "090" && mValue.Length == 13)
            {
                mValue = mValue.Substring(3, 10);
                return mValue;
            }
            else if (mValue.Substring(0, 4) == "0090" && mValue.Length == 14)
            {
                mValue = mValue.Substring(4, 10);
                return mValue;
            }
            else if (mValue.Substring(0, 2) == "90" && mValue.Length == 12)
            {
                mValue = mValue.Substring(2, 10);
                return mValue;
            }
            else if (mValue.Substring(0, 2) == "00")
            {
                return mValue;
            }
            else
            {
                return mValue;
            }

        }

        /// <summary>
        /// Collects start positions of non-overlapping matches by resuming the search just past
        /// each hit; "aaaa" with "aa" gives [0, 2].
        /// </summary>
        public static System.Collections.Generic.List<int> AllIndexesOf(string str, string value)
        {
            System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();

            int index = 0;
            while (true)
            {
                index = str.IndexOf(value, index);
                if (index == -1)
                {
                    return indexes;
                }

                indexes.Add(index);

                index += value.Length;
            }
        }

        /// <summary>
        /// Drops any character not in ALLOWEDCHARACTERS. For language 0, it then swaps characters
        /// found in TURKISHCHARACTERS for the one at the same index in TURKISHCHARACTERSREPLACE. A
        /// Turkish character missing from ALLOWEDCHARACTERS is dropped before it can be replaced.
        /// </summary>
        public static string messageFilter(string message, int language)
        {
            string messageResult = "";
            for (int i = 0; i < message.Length; i++)
            {
                if (Global.ALLOWEDCHARACTERS.IndexOf(message[i]) < 0)
                {
                    continue;
                }

                if (language == 0 && (Global.TURKISHCHARACTERS.IndexOf(message[i]) >= 0))
                {
                    messageResult += Global.TURKISHCHARACTERSREPLACE[Global.TURKISHCHARACTERS.IndexOf(message[i])].ToString();
                    continue;

                }

                messageResult += message[i].ToString();

            }

            return messageResult;

        }

        /// <summary>
        /// With language 11, each character found in TURKISHCHARACTERS counts as 2 and any other as
        /// 1; every other language counts each character as 1. A 3-character message with one such
        /// character gives 4.
        /// </summary>
        public static int messageCalcCharSize(string message, int language) //11 turkce 0 normal
        {
            int messageSize = 0;
            for (int i = 0; i < message.Length; i++)
            {
                if (language == 11)
                {
                    if (Global.TURKISHCHARACTERS.IndexOf(message[i]) >= 0)
                    {
                        messageSize += 2;
                    }
                    else
                    {
                        messageSize += 1;
                    }

                }
                else
                {
                    messageSize += 1;
                }
            }

            return messageSize;
        }

        /// <summary>
        /// Returns MESSAGEORDER from the first row whose channel and language match and whose
        /// inclusive STARTCHARACTER..STOPCHARACTER range holds the size, or 0 if none matches, so
        /// row order decides overlapping ranges.
        /// </summary>
        public static int messageCalcLength(int messageSize, int language, int channel)
        {
            int orderExport = 0;
            for (int i = 0; i < Global.MESSAGELENGTH.Count; i++)
            {
                if (messageSize <= Global.MESSAGELENGTH[i].STOPCHARACTER && messageSize >= Global.MESSAGELENGTH[i].STARTCHARACTER && channel == Global.MESSAGELENGTH[i].CHANNEL && language == Global.MESSAGELENGTH[i].LANGUAGE)
                {
                    orderExport = Global.MESSAGELENGTH[i].MESSAGEORDER;
                    break;
                }

            }

            return orderExport;
        }

        /// <summary>
        /// No break here, so this returns STOPCHARACTER from the last matching row in list order,
        /// or 0 if none matches; it is the largest limit only when rows are in ascending order.
        /// </summary>
        public static int maxLength(int language, int channel)
        {
            int stopCharacter = 0;
            for (int i = 0; i < Global.MESSAGELENGTH.Count; i++)
            {
                if (channel == Global.MESSAGELENGTH[i].CHANNEL && language == Global.MESSAGELENGTH[i].LANGUAGE)
                {
                    stopCharacter = Global.MESSAGELENGTH[i].STOPCHARACTER;
                }

            }

            return stopCharacter;
        }
    }
}
