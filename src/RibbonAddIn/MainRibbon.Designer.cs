namespace RibbonAddIn
{
    partial class MainRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup WorkflowGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown WorkflowList;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SelectConfigurationFileButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup ConfigurationGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel FileMessage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButtonGroup OpenDialogButtonGroup;
        internal System.Windows.Forms.OpenFileDialog FieldConfigurationFileDialog;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup FieldsLookupGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox FieldLookup;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup FieldsSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FieldsButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup TriggerLookupGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox TriggerLookup;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public MainRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            this.InitializeComponent();
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
    }

    partial class ThisRibbonCollection
    {
        internal MainRibbon MainRibbon
        {
            get { return this.GetRibbon<MainRibbon>(); }
        }
    }
}
