// Stand-in for Microsoft.Office.Core (Office's shared enums) and the VSTO runtime's add-in types
// (Microsoft.Office.Tools.AddInBase, Microsoft.Office.Tools.Excel.ApplicationFactory), with only
// the members that the add-in uses.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1 }

    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// The add-in's base. The host starts its subclass with (ApplicationFactory, Application)
    /// before it creates any ribbon.
    /// </summary>
    public abstract class AddInBase
    {
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public class ApplicationFactory
    {
        private readonly Ribbon.RibbonFactory _ribbonFactory = new Ribbon.RibbonFactory();

        public Ribbon.RibbonFactory GetRibbonFactory()
        {
            return _ribbonFactory;
        }
    }
}
