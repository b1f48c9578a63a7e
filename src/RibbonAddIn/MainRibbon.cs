/*
 * Drives the Workflow ribbon tab in Word. A chosen configuration file fills the workflow
 * drop-down, and its groups are split into field and trigger entries for the two lookup combo
 * boxes. Changing the workflow rebuilds both lookups and reopens any explorer window. Opening a
 * lookup filters its entries by the typed text, and picking an entry inserts mail merge fields.
 * The handlers share the file content and the sorted entry lists held in fields, so lookups stay
 * empty until LoadRibbon has run.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using RibbonAddIn.Configuration;
using RibbonAddIn.Logger;
using RibbonAddIn.Properties;

namespace RibbonAddIn
{
    public partial class MainRibbon : RibbonBase
    {
        #region Fields

        /// <summary>
        /// Raw XML text of the chosen file, parsed again on every LoadWorkflowList and LoadLookUps
        /// call.
        /// </summary>
        private string itsFileContent = string.Empty;
        private string itsFileName = string.Empty;
        /// <summary>
        /// At most one explorer window; its FormClosed handler resets this to null.
        /// </summary>
        private WorkflowExplorer workflowExplorer;
        /// <summary>
        /// Sorted entries for the current workflow; null until LoadLookUps first runs, and the base
        /// for each text filter.
        /// </summary>
        private IOrderedEnumerable<Entry> FieldsEntryList;
        private IOrderedEnumerable<Entry> TriggersEntryList;

        /// <summary>
        /// Substrings of a group name that send its entries to the trigger lookup instead of the
        /// field lookup.
        /// </summary>
        private const string DocumentTriggers = "Document Triggers";
        private const string RepeaterTriggers = "Repeater Triggers";

        #endregion

        #region Public Properties

        public static ILogger Logger
        {
            get { return DiagnosticLogger.Instance; }
        }

        #endregion


        #region Events

        /// <summary>
        /// ItemsLoading is wired here rather than in the designer code, so each drop-down is
        /// rebuilt before it opens.
        /// </summary>
        private void MainRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            FieldLookup.ItemsLoading += FieldLookup_ItemsLoading;
            TriggerLookup.ItemsLoading += TriggerLookup_ItemsLoading;
        }

        private void LaunchSelectConfigFile_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // The dialog opens on the last saved path, and the path is read back from FileName
                // however the dialog is closed.
                itsFileName = Settings.Default.FileDefinition;
                FieldConfigurationFileDialog.FileName = itsFileName;
                FieldConfigurationFileDialog.ShowDialog();

                itsFileName = FieldConfigurationFileDialog.FileName;

                Logger.LogTraceMessage(string.Format("Going to open the {0} configuration file.", itsFileName));

                itsFileContent = ConfigurationFacade.GetFileContent(itsFileName);

                // Empty content shows a prompt and clears the name, so an empty path is saved as
                // the setting.
                if (!string.IsNullOrEmpty(itsFileContent))
                {
                    FileMessage.Label = string.Empty;
                }
                else
                {
                    FileMessage.Label = Resources.Label_SelectWorkflowFile;
                    itsFileName = string.Empty;
                }

                Settings.Default.FileDefinition = itsFileName;
                Settings.Default.Save();

                LoadRibbon();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void LoadRibbon()
        {
            LoadWorkflowList();
            LoadLookUps();
        }

        private void LoadWorkflowList()
        {
            WorkflowList.Items.Clear();

            foreach (var workflow in ConfigurationFacade.GetConfiguration(itsFileContent).Workflow)
            {
                var item = Factory.CreateRibbonDropDownItem();
                item.Label = workflow;

                WorkflowList.Items.Add(item);
            }

            // Selecting the first workflow gives GetCurrentWorkflow a selection for the
            // LoadLookUps call that follows.
            if (WorkflowList.Items.Any())
            {
                WorkflowList.SelectedItemIndex = 0;
            }
        }

        private void LoadLookUps()
        {
            FieldLookup.Items.Clear();
            TriggerLookup.Items.Clear();

            var fieldList = new List<Entry>();
            var triggerList = new List<Entry>();

            var currentWorkflow = GetCurrentWorkflow();

            // With no Group elements the array is null, which is treated here as empty.
            foreach (var group in ConfigurationFacade.GetConfiguration(itsFileContent).Group ?? new Group[0])
            {
                // Groups that don't apply or have no entries are skipped; each entry is then
                // checked on its own.
                if (!group.IsValidFor(currentWorkflow) || group.Entry == null) continue;

                // Matching is by substring, so a group named "Main Document Triggers" also counts
                // as triggers.
                if (group.Name.Contains(DocumentTriggers) || group.Name.Contains(RepeaterTriggers))
                {
                    foreach (var item in group.Entry)
                    {
                        if (!item.IsValidFor(currentWorkflow)) continue;

                        // For example, "Repeater Triggers" becomes "Repeater", so entry "Start" is
                        // labelled "Start (Repeater)".
                        var triggerName = group.Name.Replace("Triggers", string.Empty).TrimEnd();

                        item.Name = string.Format("{0} ({1})", item.Name, triggerName);

                        triggerList.Add(item);
                    }
                }
                else
                {
                    foreach (var item in group.Entry)
                    {
                        if (!item.IsValidFor(currentWorkflow)) continue;

                        // Field labels keep the whole group name: "Amount" in group "Invoice"
                        // becomes "Amount (Invoice)".
                        item.Name = string.Format("{0} ({1})", item.Name, group.Name);

                        fieldList.Add(item);
                    }
                }
            }

            // OrderBy is deferred, so this stored sequence sorts the local list again on every
            // enumeration, including each later filter.
            TriggersEntryList = triggerList.OrderBy(x => x.Name);

            foreach (var value in TriggersEntryList)
            {
                var item = Factory.CreateRibbonDropDownItem();

                item.Label = value.Name;

                item.Tag = value;

                TriggerLookup.Items.Add(item);
            }

            FieldsEntryList = fieldList.OrderBy(x => x.Name);

            foreach (var value in FieldsEntryList)
            {
                var item = Factory.CreateRibbonDropDownItem();

                item.Label = value.Name;

                item.Tag = value;

                FieldLookup.Items.Add(item);
            }
        }

        /// <summary>
        /// Closing first lets the FormClosed handler clear the field, so a new window opens for the
        /// newly selected workflow.
        /// </summary>
        private void WorkflowList_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            if (workflowExplorer != null)
            {
                workflowExplorer.Close();
                LoadWorkflowExplorer();
            }

            LoadLookUps();
        }

        private void FieldLookup_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            Lookup_ItemsLoading(sender, FieldLookup, FieldsEntryList);
        }

        private void TriggerLookup_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            Lookup_ItemsLoading(sender, TriggerLookup, TriggersEntryList);
        }

        /// <summary>
        /// Keeps the stored entries whose label contains the typed text, ignoring case: "app" keeps
        /// "Approval (Document)". Empty text keeps every entry.
        /// </summary>
        private void Lookup_ItemsLoading(object sender, RibbonComboBox lookup, IOrderedEnumerable<Entry> entryList)
        {
            lookup.Items.Clear();

            if (entryList != null)
            {
                var selectedText = ((RibbonComboBox)sender).Text.ToLower();
                IOrderedEnumerable<Entry> allItems = entryList;

                if (!string.IsNullOrEmpty(selectedText))
                {
                    allItems = entryList.Where(x => x.Name.ToLower().Contains(selectedText))
                            .OrderBy(x => x.Name);
                }

                foreach (var value in allItems)
                {
                    var item = Factory.CreateRibbonDropDownItem();

                    item.Label = value.Name;
                    item.Tag = value;

                    lookup.Items.Add(item);
                }
            }

            // More than 1000 matches leave the list empty, so the user must type more before items
            // appear.
            if (lookup.Items.Count > 1000)
            {
                lookup.Items.Clear();
            }
        }

        private void FieldLookup_TextChanged(object sender, RibbonControlEventArgs e)
        {
            Lookup_TextChanged(sender);
        }

        private void TriggerLookup_TextChanged(object sender, RibbonControlEventArgs e)
        {
            Lookup_TextChanged(sender);
        }

        /// <summary>
        /// Looks for an exact label match among the items last loaded; if several labels match, the
        /// first is used, and no match does nothing. Plain entries insert one field with the key.
        /// Document trigger markers insert a red start marker, an IF field on the key and a red end
        /// marker, in that order.
        /// </summary>
        private static void Lookup_TextChanged(object sender)
        {
            var selectedText = ((RibbonComboBox)sender).Text;
            var allItems = ((RibbonComboBox)sender).Items.Select(x => x.Tag).Cast<Entry>().ToList();
            var item = allItems.FirstOrDefault(x => x.Name == selectedText);

            if (item == null) return;

            if (item.IsDocumentTriggerMarker == false)
            {
                RibbonHelper.AddMailMergeField(item.Key, WdColorIndex.wdAuto);
            }
            else
            {
                RibbonHelper.AddMailMergeField(RibbonHelper.OW_TRIGGER_START, WdColorIndex.wdRed);

                RibbonHelper.AddMailMergeIfField(item.Key);

                RibbonHelper.AddMailMergeField(RibbonHelper.OW_TRIGGER_END, WdColorIndex.wdRed);
            }
        }

        private void FieldsButton_Click(object sender, RibbonControlEventArgs e)
        {
            LoadWorkflowExplorer();
        }

        /// <summary>
        /// Does nothing without a workflow; an open window is only brought forward, so it keeps the
        /// workflow it was opened with.
        /// </summary>
        private void LoadWorkflowExplorer()
        {
            var currentWorkflow = GetCurrentWorkflow();

            if (currentWorkflow != null)
            {
                if (workflowExplorer == null)
                {
                    workflowExplorer = new WorkflowExplorer();
                    workflowExplorer.LoadFieldTree(currentWorkflow);
                    workflowExplorer.FormClosed += (sender, e) => workflowExplorer = null;

                    workflowExplorer.Show();
                }
                else
                {
                    workflowExplorer.BringToFront();
                }
            }
        }

        /// <summary>
        /// Returns null when the drop-down is empty, and LoadLookUps passes that null to the
        /// IsValidFor checks.
        /// </summary>
        private string GetCurrentWorkflow()
        {
            if (WorkflowList.Items.Any())
            {
                return WorkflowList.SelectedItem.Label;
            }

            return null;
        }

        #endregion
    }
}
