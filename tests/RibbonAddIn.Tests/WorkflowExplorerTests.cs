/*
 * Tests the WorkflowExplorer form opened by the Fields button: the tree it shows for the selected
 * workflow, insertion on double-click, and a rebuild when the workflow changes. It also covers a
 * file with no groups. Forms are found through Application.OpenForms and closed in finally, so a
 * failing test leaves no explorer behind for the next test's Tree().Single().
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RibbonAddIn.Tests
{
    public class WorkflowExplorerTests
    {
        [Fact]
        public void FieldsButtonShowsTheWorkflowsTreeWhereADoubleClickInsertsTheEntry()
        {
            Host.Run(() =>
            {
                var ribbon = Host.Ribbon;
                Host.Browse(Host.Workflows);
                try
                {
                    ribbon.FieldsButton.PerformClick();
                    // A second click is expected not to open another explorer, since Tree()
                    // requires exactly one.
                    ribbon.FieldsButton.PerformClick();
                    var tree = Tree();

                    // For Quote, the Renewal-only Repeater Triggers group and Address nested group
                    // are left out, while Contact keeps Phone.
                    Assert.Equal(new[] { "Client", "Quote", "Document Triggers" }, Names(tree.Nodes));
                    Assert.Equal(new[] { "Client Name", "Contact" }, Names(tree.Nodes[0].Nodes));
                    Assert.Equal(new[] { "Phone" }, Names(tree.Nodes[0].Nodes[1].Nodes));

                    var before = Host.Document.Count;
                    // Double-clicking a group node is expected to insert nothing, so only Quote
                    // Number follows before.
                    DoubleClick(tree, tree.Nodes[0]);
                    DoubleClick(tree, tree.Nodes[1].Nodes[0]);
                    Assert.Equal("MERGEFIELD QUOTE_NUMBER", Host.Document.Skip(before).Single().Code);

                    DoubleClick(tree, tree.Nodes[2].Nodes[0]);
                    // The trigger's three fields come after the one Quote Number field, hence
                    // before + 1.
                    ConfigurationTests.AssertTrigger(Host.Document.Skip(before + 1), "QUOTE_ACCEPTED");

                    ribbon.WorkflowList.PerformSelectionChanged(1);

                    // Changing the workflow replaces the tree. Nodes[0].Nodes[2] is Contact and
                    // its Nodes[1] is Address, and Document Triggers stays with no nodes because
                    // Quote Accepted is limited to Quote.
                    Assert.NotSame(tree, Tree());
                    Assert.Equal(new[] { "Client", "Document Triggers", "Repeater Triggers" }, Names(Tree().Nodes));
                    Assert.Equal(new[] { "Client Name", "Renewal Date", "Contact" }, Names(Tree().Nodes[0].Nodes));
                    Assert.Equal(new[] { "Street" }, Names(Tree().Nodes[0].Nodes[2].Nodes[1].Nodes));
                    Assert.Empty(Tree().Nodes[1].Nodes);
                }
                finally
                {
                    CloseExplorers();
                }
            });
        }

        [Fact]
        public void AFileWithNoGroupsEmptiesTheLookupsAndOpensAnEmptyTree()
        {
            Host.Run(() =>
            {
                Host.Browse(Host.Workflows);
                // Loading Host.Workflows first gives the lookups items, so the group-less file is
                // seen to clear them.
                Host.Browse("<RibbonConfiguration><Workflow>Quote</Workflow></RibbonConfiguration>");
                try
                {
                    Host.Ribbon.FieldLookup.PerformItemsLoading();
                    Assert.Empty(Host.Ribbon.FieldLookup.Items);
                    Host.Ribbon.FieldsButton.PerformClick();
                    Assert.Empty(Tree().Nodes);
                }
                finally
                {
                    CloseExplorers();
                }
            });
        }

        private static void CloseExplorers()
        {
            foreach (var explorer in Application.OpenForms.OfType<WorkflowExplorer>().ToList())
                explorer.Close();
        }

        private static TreeView Tree()
        {
            return Application.OpenForms.OfType<WorkflowExplorer>().Single().Controls.OfType<TreeView>().Single();
        }

        private static string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(x => x.Text).ToArray();
        }

        private static void DoubleClick(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = node;
            // OnNodeMouseDoubleClick is protected, so reflection raises NodeMouseDoubleClick as a
            // real double-click would. The node is selected first, as a click selects it.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
        }
    }
}
