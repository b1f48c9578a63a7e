/*
 * Checks that the example host shows the add-in's tab, its five groups and known controls in the
 * window, and that a field inserted through RibbonHelper is drawn in the document pane.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RibbonAddIn.Tests
{
    public class StartTests
    {
        [Fact]
        public void HostLoadsTheAddInAndShowsItsRibbonAndDocument()
        {
            Host.Run(() =>
            {
                var shown = Shown(Host.Window).Select(x => x.Text).ToList();
                var tab = Globals.Ribbons.MainRibbon.WorkflowTab;

                Assert.Contains(tab.Label, shown);
                Assert.Equal(5, tab.Groups.Count);
                Assert.All(tab.Groups, x => Assert.Contains(x.Label, shown));
                Assert.Contains("Browse...", shown);
                Assert.Contains("Fields", shown);

                RibbonHelper.AddMailMergeField("START_CHECK");
                // EndsWith, because earlier tests may already have inserted fields into the shared
                // document.
                Assert.EndsWith("{ MERGEFIELD START_CHECK }", Shown(Host.Window).OfType<RichTextBox>().Single().Text);
            });
        }

        private static IEnumerable<Control> Shown(Control control)
        {
            // Depth-first: each control comes before its children, so controls nested in ribbon
            // group panels are found too.
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Shown(x)));
        }
    }
}
