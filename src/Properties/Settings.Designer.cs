namespace ValdaVan.Properties
{
    /// <summary>
    /// The gateway's addresses. The host's configuration may point them elsewhere, such as the
    /// gateway stand-in on 127.0.0.1.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://app.sms-gateway.example/ExcelApi")]
        public string BaseUrl
        {
            get { return ((string)(this["BaseUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.sms-gateway.example/sms/send/xml")]
        public string SendSmsUrl
        {
            get { return ((string)(this["SendSmsUrl"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://app.sms-gateway.example/AppCheck/VersiyonCheck")]
        public string VersionCheckUrl
        {
            get { return ((string)(this["VersionCheckUrl"])); }
        }
    }
}
