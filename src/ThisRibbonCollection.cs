/*
 * Exposes the add-in's MainRibbon through the Ribbon1 property, which asks the base
 * RibbonCollectionBase for the instance of that type; the constructor passes its factory straight
 * to the base.
 */
namespace ValdaVan
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        
        internal MainRibbon Ribbon1
        {
            get
            {
                return this.GetRibbon<MainRibbon>();
            }
        }

        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }
}
