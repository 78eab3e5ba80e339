/*
 * Static store for client-wide state shared by the API classes, forms and helpers: the current
 * user, open forms, lists loaded from the service, message-length rules, character tables and debt
 * totals. Most values are a public static field paired with a property that reads and writes that
 * field, so both names reach the same state. The saved username and password are kept in a
 * per-user registry key, with the password protected by Windows DPAPI for the current user and
 * stored as Base64. It also maps version strings to codes and runs a loading form on its own
 * thread for closeLoading to stop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ValdaVan.Model;
using System.Configuration.Install;
using System.Security.Cryptography;
using System.Text;

namespace ValdaVan.Helper
{
    class Global
    {
        /// <summary>
        /// Pairs a version string with its integer code; used only for the lookup table in
        /// getProgramCode.
        /// </summary>
        private class mProgram
        {
            public mProgram(string _Version, int _VersionCode)
            {
                this.Version = _Version;
                this.VersionCode = _VersionCode;
            }

            public string Version { get; set; }
            public int VersionCode { get; set; }
        }

        /// <summary>
        /// Linear search of a fixed table by exact string match; "2.1.3" returns 5, and any string
        /// not in the table, including null, returns 0. Codes rise by one per listed version.
        /// </summary>
        public static int getProgramCode(string whichVersion) {
            List<mProgram> allVersions = new List<mProgram>();
            allVersions.Add(new mProgram("2.1.0", 2));
            allVersions.Add(new mProgram("2.1.1", 3));
            allVersions.Add(new mProgram("2.1.2", 4));
            allVersions.Add(new mProgram("2.1.3", 5));
            allVersions.Add(new mProgram("2.1.4", 6));
            allVersions.Add(new mProgram("2.1.5", 7));
            allVersions.Add(new mProgram("2.1.6", 8));
            allVersions.Add(new mProgram("2.1.7", 9));

            for (int i = 0; i < allVersions.Count; i++) {
                if (whichVersion == allVersions[i].Version) {
                    return allVersions[i].VersionCode;
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs a new Loading form in its own message loop on a separate thread so it keeps
        /// painting while the calling thread is busy. The thread and form are stored in
        /// LOADINGTHREAD and _MLOADING before the thread starts, so closeLoading can reach them.
        /// </summary>
        public static void showLoading(int x, int y, string loadingMessage)
        {
            try
            {
                Loading LOADING = new Loading();
                Thread thread = new System.Threading.Thread(() => {
                    try
                    {
                        Application.Run(LOADING);
                    }
                    catch (Exception) { }
                });

                LOADINGTHREAD = thread;
                // A null message falls back to a default text.
                if (loadingMessage == null) { loadingMessage = "İşleminiz Gerçekleştiriliyor"; }
                LOADING.setTitle(loadingMessage);


                // The pair (0, 0) means centre on screen, so the form can never be placed exactly
                // at the screen origin.
                if (x == 0 && y == 0)
                {
                    LOADING.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                }
                else
                {
                    LOADING.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    LOADING.Location = new System.Drawing.Point(x, y);
                }


                // Windows Forms needs a single-threaded apartment, and SetApartmentState has to
                // run before Start, which is why it comes here.
                LOADINGTHREAD.SetApartmentState(System.Threading.ApartmentState.STA);

                Global._MLOADING = LOADING;

                thread.Start();
               
            }
            catch (Exception)
            {

                
            }
           
        }

        public static bool _X64  = false;
        public static bool X64 
        {
            get { return Global._X64; }
            set { Global._X64 = value; }
        }

        /// <summary>
        /// Public backing fields; code may use either a field or its property, and both change the
        /// same value.
        /// </summary>
        public static List<Outgoing> _OUTGOINGLIST = new List<Outgoing>();
        public static List<OutgoingOther> _OUTGOINGLISTOTHER = new List<OutgoingOther>();
        public static List<String> _SENDERNAMELIST = new List<string>();
        public static List<SenderName> _SENDERNAMELISTWITHID = new List<SenderName>();
        public static string _ALLOWEDCHARACTERS = "";
        public static string _TURKISHCHARACTERS = "";
        public static string _TURKISHCHARACTERSREPLACE = "";
        public static List<MessageLengthItem> _MESSAGELENGTH = new List<MessageLengthItem>();
        public static List<ApprovedItem> _APPROVEDLIST = new List<ApprovedItem>();
        public static List<OutgoingSMSDetail> _OUTGOINGSMSDETAILLIST = new List<OutgoingSMSDetail>();
        public static List<NumberDetail> _OUTGOINGSMSNUMBERLIST = new List<NumberDetail>();
        /// <summary>
        /// Read and written through MAXDETAILNUMBERS.
        /// </summary>
        public static int _MAXDETAILNUMBERS = 0;
        public static List<String> _CREDITLIST = new List<string>();
        public static int _SENDSMSCHOICE = 0;
        public static List<string> _COLUMNNAMES = new List<string>();
        public static List<string> COLUMNNAMES 
        {

            get { return Global._COLUMNNAMES; }
            set { Global._COLUMNNAMES = value; }
        }
        public static int _countTry = 0;
        public static string _SAVEDPERSONUSERNAME = "";
        /// <summary>
        /// The getter reads the registry on every call instead of the backing field, using the
        /// 64-bit view of HKEY_CURRENT_USER. A missing key or value throws inside the try and
        /// yields "".
        /// </summary>
        public static string SAVEDPERSONUSERNAME
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
                    using (Microsoft.Win32.RegistryKey rk = baseRegistryKey.OpenSubKey("Software\\ValdaVan"))
                        return rk.GetValue("username").ToString();
                }
                catch (Exception) { return ""; }

            }
            // Opens the key for writing; if it does not exist the write is silently skipped, but
            // the backing field is still updated. HELPER.createIfExistRegedit creates the key.
            set
            {
                try
                {
                    Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
                    Microsoft.Win32.RegistryKey rk = baseRegistryKey.OpenSubKey("Software\\ValdaVan", true);
                    rk.SetValue("username", value);
                    rk.Close();
                }
                catch (Exception) { }


                _SAVEDPERSONUSERNAME = value;
            }
        }

        public static string _SAVEDPERSONPASSWORD = "";
        /// <summary>
        /// Same pattern as the username, but the stored value goes through protectPassword on write
        /// and unprotectPassword on read.
        /// </summary>
        public static string SAVEDPERSONPASSWORD
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
                    using (Microsoft.Win32.RegistryKey rk = baseRegistryKey.OpenSubKey("Software\\ValdaVan"))
                        return unprotectPassword(rk.GetValue("password").ToString());
                }
                catch (Exception) { return ""; }
            }
            set
            {
                try
                {
                    Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
                    Microsoft.Win32.RegistryKey rk = baseRegistryKey.OpenSubKey("Software\\ValdaVan", true);
                    rk.SetValue("password", protectPassword(value));
                    rk.Close();
                }
                catch (Exception) { }
                _SAVEDPERSONPASSWORD = value;
            }
        }

        /// <summary>
        /// Returns "" for an empty password so a cleared value stays empty in the registry.
        /// Otherwise it encrypts the UTF-8 bytes with DPAPI at CurrentUser scope and Base64-encodes
        /// them, so only the same Windows user can read them back. A null input throws, which the
        /// setter's catch absorbs, so nothing is written.
        /// </summary>
        private static string protectPassword(string plain)
        {
            if (plain == null) throw new ArgumentNullException("plain");
            if (plain.Length == 0) return "";
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// An empty value gives "". If Base64 decoding or decryption fails, the stored text is
        /// returned unchanged, so a value that was never protected still reads back as written.
        /// </summary>
        private static string unprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored)) return "";
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception)
            {
                return stored;
            }
        }

        public static string _REFERENCECODE = "";
        public static int SENDSMSCHOICE
        {
            get { return Global._SENDSMSCHOICE; }
            set { Global._SENDSMSCHOICE = value; }
        }
        /// <summary>
        /// Filled by BringDeptAPI.getDept: the debt total and the current bill.
        /// </summary>
        public static float _TOTALDEPT;
        public static float _ACTUALBILL;
        public static float TOTALDEPT {
            get { return Global._TOTALDEPT; }
            set { Global._TOTALDEPT = value; }
        }

        public static float ACTUALBILL
        {
            get { return Global._ACTUALBILL; }
            set { Global._ACTUALBILL = value; }
        }

        public static int MAXDETAILNUMBERS
        {
            get { return Global._MAXDETAILNUMBERS; }
            set { Global._MAXDETAILNUMBERS = value; }
        }

               
        public static List<NumberDetail> OUTGOINGSMSNUMBERLIST
        {
            get { return Global._OUTGOINGSMSNUMBERLIST; }
            set { Global._OUTGOINGSMSNUMBERLIST = value; }
        }

        /// <summary>
        /// Exposed through the SELECTEDCOLUMNVALUES property; it starts out null.
        /// </summary>
        public static string[] _SELECTEDCOLUMNVALUES;
        public static string[] SELECTEDCOLUMNVALUES { get { return Global._SELECTEDCOLUMNVALUES; } set { Global._SELECTEDCOLUMNVALUES = value; } }

        /// <summary>
        /// Pairs a sender-name id with its display text.
        /// </summary>
        public class SenderName
        {
            public SenderName(string senderNameid, string senderName)
            {


                this.sendernameid = senderNameid;
                this.sendername = senderName;
            }

            /** ID */
            public string sendernameid { get; set; }
            public string sendername { get; set; }


        }

        public static List<SenderName> SENDERNAMELISTWITHID
        {
            get { return Global._SENDERNAMELISTWITHID; }
            set { Global._SENDERNAMELISTWITHID = value; }
        }

        public static List<String> CREDITLIST
        {
            get { return Global._CREDITLIST; }
            set { Global._CREDITLIST = value; }
        }

        public static List<OutgoingSMSDetail> OUTGOINGSMSDETAILLIST { get { return Global._OUTGOINGSMSDETAILLIST; } set { Global._OUTGOINGSMSDETAILLIST = value; } }

        public static List<OutgoingOther> OUTGOINGLISTOTHER
        {
            get { return Global._OUTGOINGLISTOTHER; }
            set { Global._OUTGOINGLISTOTHER = value; }
        }
        public static int COUNTTRY
        {
            get { return Global._countTry; }
            set { Global._countTry = value; }
        }

        public static Model.Message _mMESSAGE;
        public static Model.Message mMESSAGE { get { return Global._mMESSAGE; } set { Global._mMESSAGE = value; } }

        /// <summary>
        /// Interrupts and then aborts the thread started by showLoading. If showLoading was never
        /// called, LOADINGTHREAD is null and the exception is swallowed.
        /// </summary>
        public static void closeLoading() {
            try {
            
                LOADINGTHREAD.Interrupt();
                LOADINGTHREAD.Abort();
            
            }
            catch (Exception ) { 
            
            }
        }
        /// <summary>
        /// AccountInfoAPI closes this form after a successful account load.
        /// </summary>
        public static LoginForm _LOGINSCREEN;
        public static LoginForm LOGINSCREEN
        {
            get { return Global._LOGINSCREEN; }
            set { Global._LOGINSCREEN = value; }
        }
        public static SendSMSFirstScreen _SENDSMSFIRSTSCREEN;
        public static SendSMSFirstScreen SENDSMSFIRSTSCREEN
        {
            get { return Global._SENDSMSFIRSTSCREEN; }
            set { Global._SENDSMSFIRSTSCREEN = value; }
        }
        /// <summary>
        /// HELPER.messageResponse replaces this with a new popup each time it runs.
        /// </summary>
        public static MessageResponsePopup _MESSAGERESPONSEPOPUP;
        public static MessageResponsePopup MESSAGERESPONSEPOPUP
        {
            get { return Global._MESSAGERESPONSEPOPUP; }
            set {Global._MESSAGERESPONSEPOPUP = value; }
        }
        /// <summary>
        /// Set by showLoading and stopped by closeLoading.
        /// </summary>
        public static Thread LOADINGTHREAD;

        public static string _ACTIVESHEETNAME;
        public static string ACTIVESHEETNAME { get { return Global._ACTIVESHEETNAME; } set { Global._ACTIVESHEETNAME = value; } }
        public static string _DEVICEID = "";
        public static string DEVICEID { get { return Global._DEVICEID; } set { Global._DEVICEID = value; }  }
        public static string _WHEN;
        public static string WHEN { get { return Global._WHEN; } set { Global._WHEN = value; } }
        public static string REFERENCECODE { get { return Global._REFERENCECODE; } set { Global._REFERENCECODE = value; } }
        public static string _NEWVERSION;
        public static string NEWVERSION { get { return Global._NEWVERSION; } set { Global._NEWVERSION = value; } }
        public static List<string> SENDERNAMELIST { get { return Global._SENDERNAMELIST; } set { Global._SENDERNAMELIST = value; } }

        public static List<Outgoing> OUTGOINGLIST { get { return Global._OUTGOINGLIST; } set { Global._OUTGOINGLIST = value; } }
        /// <summary>
        /// The API classes read TOKEN and SUBSCRIBER from this; HELPER.quitNow sets it to null,
        /// after which their requests throw inside their own try blocks.
        /// </summary>
        public static User _USER;
        public static User USER { get { return Global._USER; }  set { Global._USER = value;  } }
        public static User _USERNOTVERIFICATION;
        public static User USERNOTVERIFICATION { get { return Global._USERNOTVERIFICATION; } set { Global._USERNOTVERIFICATION = value; } }
        /// <summary>
        /// Used by HELPER.messageFilter and messageCalcCharSize. TURKISHCHARACTERSREPLACE is
        /// indexed by position in TURKISHCHARACTERS, so it must be at least as long.
        /// </summary>
        public static string ALLOWEDCHARACTERS { get { return Global._ALLOWEDCHARACTERS; } set { Global._ALLOWEDCHARACTERS = value; } }
        public static string TURKISHCHARACTERS { get { return Global._TURKISHCHARACTERS; } set { Global._TURKISHCHARACTERS = value; } }
        public static string TURKISHCHARACTERSREPLACE { get { return Global._TURKISHCHARACTERSREPLACE; } set { Global._TURKISHCHARACTERSREPLACE = value; } }
        /// <summary>
        /// Rows consumed by HELPER.messageCalcLength and maxLength.
        /// </summary>
        public static List<MessageLengthItem> MESSAGELENGTH { get { return Global._MESSAGELENGTH; } set { Global._MESSAGELENGTH = value; } }
        public static List<ApprovedItem> APPROVEDLIST { get { return Global._APPROVEDLIST; } set { Global._APPROVEDLIST = value; } }
        /// <summary>
        /// The Loading form most recently created by showLoading.
        /// </summary>
        public static Loading _MLOADING;

    }
}
