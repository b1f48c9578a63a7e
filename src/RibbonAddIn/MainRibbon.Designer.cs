namespace RibbonAddIn
{
    partial class MainRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab WorkflowTab;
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
        
        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WorkflowTab = this.Factory.CreateRibbonTab();
            this.WorkflowGroup = this.Factory.CreateRibbonGroup();
            this.WorkflowList = this.Factory.CreateRibbonDropDown();
            this.ConfigurationGroup = this.Factory.CreateRibbonGroup();
            this.OpenDialogButtonGroup = this.Factory.CreateRibbonButtonGroup();
            this.SelectConfigurationFileButton = this.Factory.CreateRibbonButton();
            this.FileMessage = this.Factory.CreateRibbonLabel();
            this.FieldsLookupGroup = this.Factory.CreateRibbonGroup();
            this.FieldLookup = this.Factory.CreateRibbonComboBox();
            this.FieldsSearch = this.Factory.CreateRibbonGroup();
            this.FieldsButton = this.Factory.CreateRibbonButton();
            this.TriggerLookupGroup = this.Factory.CreateRibbonGroup();
            this.TriggerLookup = this.Factory.CreateRibbonComboBox();
            this.FieldConfigurationFileDialog = new System.Windows.Forms.OpenFileDialog();
            // 
            // WorkflowTab
            // 
            this.WorkflowTab.Groups.Add(this.WorkflowGroup);
            this.WorkflowTab.Groups.Add(this.ConfigurationGroup);
            this.WorkflowTab.Groups.Add(this.FieldsLookupGroup);
            this.WorkflowTab.Groups.Add(this.FieldsSearch);
            this.WorkflowTab.Groups.Add(this.TriggerLookupGroup);
            this.WorkflowTab.Label = "Workflow";
            this.WorkflowTab.Name = "WorkflowTab";
            // 
            // WorkflowGroup
            // 
            this.WorkflowGroup.Items.Add(this.WorkflowList);
            this.WorkflowGroup.Label = "Workflow";
            this.WorkflowGroup.Name = "WorkflowGroup";
            // 
            // WorkflowList
            // 
            this.WorkflowList.Label = "Workflow";
            this.WorkflowList.Name = "WorkflowList";
            this.WorkflowList.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.WorkflowList_SelectionChanged);
            // 
            // ConfigurationGroup
            // 
            this.ConfigurationGroup.Items.Add(this.OpenDialogButtonGroup);
            this.ConfigurationGroup.Items.Add(this.FileMessage);
            this.ConfigurationGroup.Label = "Configuration";
            this.ConfigurationGroup.Name = "ConfigurationGroup";
            // 
            // OpenDialogButtonGroup
            // 
            this.OpenDialogButtonGroup.Items.Add(this.SelectConfigurationFileButton);
            this.OpenDialogButtonGroup.Name = "OpenDialogButtonGroup";
            // 
            // SelectConfigurationFileButton
            // 
            this.SelectConfigurationFileButton.Label = "Browse...";
            this.SelectConfigurationFileButton.Name = "SelectConfigurationFileButton";
            this.SelectConfigurationFileButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.LaunchSelectConfigFile_Click);
            // 
            // FileMessage
            // 
            this.FileMessage.Name = "FileMessage";
            // 
            // FieldsLookupGroup
            // 
            this.FieldsLookupGroup.Items.Add(this.FieldLookup);
            this.FieldsLookupGroup.Label = "Fields Lookup";
            this.FieldsLookupGroup.Name = "FieldsLookupGroup";
            // 
            // FieldLookup
            // 
            this.FieldLookup.Label = "Field";
            this.FieldLookup.Name = "FieldLookup";
            this.FieldLookup.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FieldLookup_TextChanged);
            // 
            // FieldsSearch
            // 
            this.FieldsSearch.Items.Add(this.FieldsButton);
            this.FieldsSearch.Label = "Workflow Explorer";
            this.FieldsSearch.Name = "FieldsSearch";
            // 
            // FieldsButton
            // 
            this.FieldsButton.Label = "Fields";
            this.FieldsButton.Name = "FieldsButton";
            this.FieldsButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.FieldsButton_Click);
            // 
            // TriggerLookupGroup
            // 
            this.TriggerLookupGroup.Items.Add(this.TriggerLookup);
            this.TriggerLookupGroup.Label = "Trigger Lookup";
            this.TriggerLookupGroup.Name = "TriggerLookupGroup";
            // 
            // TriggerLookup
            // 
            this.TriggerLookup.Label = "Trigger";
            this.TriggerLookup.Name = "TriggerLookup";
            this.TriggerLookup.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TriggerLookup_TextChanged);
            // 
            // FieldConfigurationFileDialog
            // 
            this.FieldConfigurationFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            this.FieldConfigurationFileDialog.Title = "Select a Configuration File";
            // 
            // MainRibbon
            // 
            this.Name = "MainRibbon";
            this.Tabs.Add(this.WorkflowTab);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.MainRibbon_Load);
        }
        
        #endregion
    }
}
