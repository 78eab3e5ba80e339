namespace ValdaVan.Api
{
    class GlobalAPI
    {
        public static string BASEURL { get { return Properties.Settings.Default.BaseUrl; } }

        /// <summary>
        /// The running add-in's product version; versionCheck writes it.
        /// </summary>
        public static string VERSION = "";

        /// <summary>
        /// This add-in's code at the version server.
        /// </summary>
        public static int PROGRAMCODE = 1;
    }
}
