/*
 * These tests drive the add-in's ribbon through Host on its UI thread: they browse to a
 * configuration file, choose a workflow, and type into the field and trigger lookups. They then
 * check the saved setting, the message label, the lookup items and the fields inserted into the
 * document. All ribbon tests share one ribbon, one settings store and one document, so each test
 * records the document's field count before it acts and checks only the fields after it. The last
 * two tests call ConfigurationFacade directly, without the host.
 */
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Word;
using RibbonAddIn.Configuration;
using RibbonAddIn.Properties;
using Xunit;

namespace RibbonAddIn.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void BrowseLoadsTheChosenFile()
        {
            Host.Run(() =>
            {
                var ribbon = Host.Ribbon;
                // The label is set to a made-up value first, so the empty label asserted below
                // shows that loading a good file cleared it.
                ribbon.FileMessage.Label = "stale";

                var path = Host.Browse(Host.Workflows);

                // Reload reads the persisted settings back, so the assertion sees what was saved
                // rather than only the value held in memory.
                Settings.Default.Reload();
                Assert.Equal(path, Settings.Default.FileDefinition);
                Assert.Equal(string.Empty, ribbon.FileMessage.Label);
                // In Host.Workflows, Quote is the first workflow and is selected. Client Name has
                // no Workflows limit, Quote Number's group is limited to Quote, and Renewal Date
                // is limited to Renewal. Nested-group entries and trigger entries are expected to
                // be absent from the field lookup.
                Assert.Equal(new[] { "Quote", "Renewal" }, Host.Labels(ribbon.WorkflowList.Items));
                Assert.Equal(0, ribbon.WorkflowList.SelectedItemIndex);
                Assert.Equal(new[] { "Client Name (Client)", "Quote Number (Quote)" }, Host.Labels(ribbon.FieldLookup.Items));
                Assert.Equal(new[] { "Quote Accepted (Document)" }, Host.Labels(ribbon.TriggerLookup.Items));
            });
        }

        [Fact]
        public void BrowseToAnEmptyFileShowsTheMessageAndLoadsTheDefaultConfiguration()
        {
            Host.Run(() =>
            {
                var ribbon = Host.Ribbon;

                Host.Browse(string.Empty);

                Settings.Default.Reload();
                Assert.Equal(string.Empty, Settings.Default.FileDefinition);
                Assert.Equal(Resources.Label_SelectWorkflowFile, ribbon.FileMessage.Label);
                // Policy and Claim are the default configuration's workflows, which take the place
                // of an empty file.
                Assert.Equal(new[] { "Policy", "Claim" }, Host.Labels(ribbon.WorkflowList.Items));
                Assert.Contains("Policy Number (Policy)", Host.Labels(ribbon.FieldLookup.Items));
            });
        }

        [Fact]
        public void ChoosingAWorkflowReloadsBothLookups()
        {
            Host.Run(() =>
            {
                var ribbon = Host.Ribbon;
                Host.Browse(Host.Workflows);

                // Index 1 is Renewal, so Renewal Date comes in and the Quote group drops out. The
                // Renewal-only Repeater Triggers group replaces the Quote-only Quote Accepted
                // trigger.
                ribbon.WorkflowList.PerformSelectionChanged(1);

                Assert.Equal(new[] { "Client Name (Client)", "Renewal Date (Client)" }, Host.Labels(ribbon.FieldLookup.Items));
                Assert.Equal(new[] { "Each Renewal (Repeater)" }, Host.Labels(ribbon.TriggerLookup.Items));
            });
        }

        [Fact]
        public void FieldLookupListsWhatTheTextNamesAndInsertsTheChosenField()
        {
            Host.Run(() =>
            {
                var lookup = Host.Ribbon.FieldLookup;
                Host.Browse(Host.Workflows);
                var before = Host.Document.Count;

                // A text that is not an item's label only filters: "NUMBER" matches "Quote Number"
                // regardless of case, and nothing is inserted.
                lookup.PerformTextChanged("NUMBER");
                lookup.PerformItemsLoading();

                Assert.Equal(before, Host.Document.Count);
                Assert.Equal(new[] { "Quote Number (Quote)" }, Host.Labels(lookup.Items));

                // Committing an exact label inserts one MERGEFIELD with the entry's Key, in the
                // default colour.
                lookup.PerformTextChanged("Quote Number (Quote)");

                var field = Host.Document.Skip(before).Single();
                Assert.Equal("MERGEFIELD QUOTE_NUMBER", field.Code);
                Assert.Equal(WdColorIndex.wdAuto, field.ColorIndex);
            });
        }

        [Fact]
        public void TriggerLookupInsertsTheTriggerBetweenRedMarkers()
        {
            Host.Run(() =>
            {
                Host.Browse(Host.Workflows);
                var before = Host.Document.Count;

                Host.Ribbon.TriggerLookup.PerformTextChanged("Quote Accepted (Document)");

                AssertTrigger(Host.Document.Skip(before), "QUOTE_ACCEPTED");
            });
        }

        /// <summary>
        /// A trigger is expected to be three fields: a red start marker, an IF field in the default
        /// colour, and a red end marker. The word stub formats AddIf's field name verbatim, so the
        /// quotes around the key in the expected code mean the add-in passes the key already
        /// quoted.
        /// </summary>
        internal static void AssertTrigger(System.Collections.Generic.IEnumerable<MailMergeField> fields, string key)
        {
            Assert.Equal(new[]
            {
                "MERGEFIELD OW_TRIGGER_START",
                "IF { MERGEFIELD \"" + key + "\" } = \"Invalid\" \"\" \"Please Insert Your Content Here\"",
                "MERGEFIELD OW_TRIGGER_END"
            }, fields.Select(x => x.Code));
            Assert.Equal(new[] { WdColorIndex.wdRed, WdColorIndex.wdAuto, WdColorIndex.wdRed }, fields.Select(x => x.ColorIndex).ToArray());
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("Renewal,Quote", true)]
        [InlineData("Renewal", false)]
        public void WorkflowListAppliesToItsWorkflowsOrAllWhenEmpty(string workflows, bool applies)
        {
            // An empty list applies to every workflow, and a comma-separated list applies only
            // when it names the workflow.
            Assert.Equal(applies, ConfigurationFacade.WorkflowListAppliesTo(workflows, "Quote"));
        }

        [Fact]
        public void AFileThatCannotBeReadGivesAnEmptyContentAndThatTheDefaultConfiguration()
        {
            var content = ConfigurationFacade.GetFileContent(Path.Combine(Path.GetTempPath(), "no-such-configuration.xml"));

            Assert.Equal(string.Empty, content);
            // A missing file gives empty content, and parsing empty content yields the same
            // workflows as the default configuration.
            Assert.Equal(ConfigurationFacade.GetConfiguration().Workflow, ConfigurationFacade.GetConfiguration(content).Workflow);
        }
    }
}
