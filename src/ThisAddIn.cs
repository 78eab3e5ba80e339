using Excel = Microsoft.Office.Interop.Excel;

namespace ValdaVan
{
    /// <summary>
    /// The class the host calls: it hands in its Excel application and factory at start-up, then
    /// takes the add-in's ribbon.
    /// </summary>
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Excel.Application Application;

        public override void Initialize(Microsoft.Office.Tools.Excel.ApplicationFactory factory, Excel.Application application)
        {
            this.Application = application;
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Globals.Ribbons = new ThisRibbonCollection(factory.GetRibbonFactory());
        }

        public override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new MainRibbon() };
        }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory { get; set; }
        internal static ThisRibbonCollection Ribbons { get; set; }
    }
}
