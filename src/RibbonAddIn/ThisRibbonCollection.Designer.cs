namespace RibbonAddIn
{
    using Microsoft.Office.Tools.Ribbon;
    using System.Diagnostics;
    
    
    [DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal MainRibbon MainRibbon
        {
            get { return this.GetRibbon<MainRibbon>();  }
        }
    }
}
