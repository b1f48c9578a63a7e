/*
 * Gives internal code the add-in that Globals holds, as Instance.
 */
namespace RibbonAddIn
{
    public partial class ThisAddIn
    {
        internal static ThisAddIn Instance
        {
            get { return Globals.ThisAddIn; }
        }
    }
}
