/*
 * Form that shows the configured fields as a tree filtered by workflow and inserts the chosen one
 * into the Word document on double-click. LoadFieldTree reads the definition file named in user
 * settings, parses it and appends the nodes built by GetGroupNodes to any already in the tree.
 * Double-clicking an entry node inserts either its key as a merge field or, for trigger markers, a
 * red start marker, an IF field on the key and a red end marker through RibbonHelper.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RibbonAddIn.Configuration;
using Group = RibbonAddIn.Configuration.Group;

namespace RibbonAddIn
{
    public class WorkflowExplorer : Form
    {
        private System.ComponentModel.IContainer components = null;

        private TreeView FieldTreeView;

        public WorkflowExplorer()
        {
            InitializeComponent();


            FieldTreeView.NodeMouseDoubleClick += FieldTreeView_NodeMouseDoubleClick;
        }

        public void LoadFieldTree(string currentWorkflow)
        {
            var fileContent = ConfigurationFacade.GetFileContent(Properties.Settings.Default.FileDefinition);

            var groups = ConfigurationFacade.GetConfiguration(fileContent).Group;

            FieldTreeView.Nodes.AddRange(GetGroupNodes(groups, currentWorkflow).ToArray());
        }

        private static List<TreeNode> GetGroupNodes(Group[] groups, string currentWorkflow)
        {
            var nodesToAdd = new List<TreeNode>();

            // A null array, such as a group with no nested groups, yields an empty list and so
            // ends the recursion.
            foreach (var group in groups ?? new Group[0])
                if (group.IsValidFor(currentWorkflow))
                {
                // Children are the group's applicable entries first, then its applicable nested
                // groups, filtered recursively; a group is kept even when none of its children
                // apply.
                var nodes = new List<TreeNode>();

                if (group.Entry != null)
                    foreach (var entry in group.Entry)
                        if (entry.IsValidFor(currentWorkflow))
                            nodes.Add(new TreeNode(entry.Name) {Tag = entry});

                nodes.AddRange(GetGroupNodes(group.NestedGroup, currentWorkflow));

                nodesToAdd.Add(new TreeNode(group.Name, nodes.ToArray()));
                }

            return nodesToAdd;
        }

        private void FieldTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var node = ((TreeView) sender).SelectedNode;

            // Group nodes have no Entry tag, so double-clicking them does nothing.
            var entry = node.Tag as Entry;

            if (entry != null)
            {
                if (!entry.IsDocumentTriggerMarker)
                {
                    RibbonHelper.AddMailMergeField(entry.Key, Microsoft.Office.Interop.Word.WdColorIndex.wdAuto);
                    return;
                }

                RibbonHelper.AddMailMergeField(RibbonHelper.OW_TRIGGER_START,
                    Microsoft.Office.Interop.Word.WdColorIndex.wdRed);
                RibbonHelper.AddMailMergeIfField(entry.Key);
                RibbonHelper.AddMailMergeField(RibbonHelper.OW_TRIGGER_END,
                    Microsoft.Office.Interop.Word.WdColorIndex.wdRed);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FieldTreeView = new TreeView();
            this.SuspendLayout();
            // 
            // FieldTreeView
            // 
            this.FieldTreeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.FieldTreeView.Location = new System.Drawing.Point(0, 0);
            this.FieldTreeView.Name = "FieldTreeView";
            this.FieldTreeView.Size = new System.Drawing.Size(310, 385);
            this.FieldTreeView.TabIndex = 0;
            // 
            // WorkflowExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(309, 385);
            this.Controls.Add(this.FieldTreeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkflowExplorer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Workflow Explorer";
            this.ResumeLayout(false);
        }
    }
}
