// Stand-in for Office core (Microsoft.Office.Core), which no registry serves: the two ribbon
// extensibility interfaces the add-in's Ribbon class names.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
    }
}
