namespace ValdaVan.Properties
{
    /// <summary>
    /// The add-in's images. The art is a blank placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ValdaVan.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap enter
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("enter", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Message
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Message", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Report
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Report", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icons8_downloading_updates_100
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_downloading_updates_100", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icons8_doodle_96
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_doodle_96", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icons8_shutdown_801
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_shutdown_801", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap success
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("success", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap error
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("error", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icons8_info_48
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_info_48", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icons8_info_48_red
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icons8_info_48_red", resourceCulture))); }
        }
    }
}
