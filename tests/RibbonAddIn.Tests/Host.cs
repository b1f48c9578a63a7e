/*
 * Starts the example host once, on its own STA thread with a message loop. The tests get a way to
 * run code on that thread, to reach the add-in's ribbon and document, and to answer the
 * configuration file dialog. The static constructor waits until the window is shown, or startup
 * throws, and keeps a control created on that thread whose handle Invoke marshals through.
 * Parallel test runs are turned off because every test shares this window, its settings and its
 * document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RibbonAddIn.Tests
{
    /// <summary>
    /// The add-in loaded once, as the example host loads it, in a Word window on one UI thread,
    /// where every test that acts on the ribbon runs.
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// The tests rely on this configuration's order and contents: two workflows, groups and
        /// entries limited by Workflows, nested groups, and trigger entries in two groups.
        /// </summary>
        internal const string Workflows = @"<RibbonConfiguration>
  <Workflow>Quote</Workflow>
  <Workflow>Renewal</Workflow>
  <Group Name=""Client"">
    <Entry Name=""Client Name"" Key=""CLIENT_NAME"" />
    <Entry Name=""Renewal Date"" Key=""RENEWAL_DATE"" Workflows=""Renewal"" />
    <NestedGroup Name=""Contact"">
      <Entry Name=""Phone"" Key=""CLIENT_PHONE"" />
      <NestedGroup Name=""Address"" Workflows=""Renewal"">
        <Entry Name=""Street"" Key=""CLIENT_STREET"" />
      </NestedGroup>
    </NestedGroup>
  </Group>
  <Group Name=""Quote"" Workflows=""Quote"">
    <Entry Name=""Quote Number"" Key=""QUOTE_NUMBER"" />
  </Group>
  <Group Name=""Document Triggers"">
    <Entry Name=""Quote Accepted"" Key=""QUOTE_ACCEPTED"" IsDocumentTriggerMarker=""true"" Workflows=""Quote"" />
  </Group>
  <Group Name=""Repeater Triggers"" Workflows=""Renewal"">
    <Entry Name=""Each Renewal"" Key=""EACH_RENEWAL"" IsDocumentTriggerMarker=""true"" />
  </Group>
</RibbonConfiguration>";

        private static Control ui;

        internal static WordWindow Window;

        static Host()
        {
            var ready = new ManualResetEventSlim();
            Control control = null;
            WordWindow window = null;
            var thread = new Thread(() =>
            {
                try
                {
                    control = new Control();
                    // CreateControl forces the handle to be made on the UI thread, since
                    // Control.Invoke throws on a control without a handle.
                    control.CreateControl();
                    window = WordHost.Program.Start();
                    window.Show();
                }
                finally
                {
                    // Set in finally, so the waiting static constructor is released even when
                    // starting the host throws.
                    ready.Set();
                }
                // The loop keeps the window alive and runs calls sent by Invoke. Because the
                // thread is a background thread, it does not keep the test process running.
                System.Windows.Forms.Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            ui = control;
            Window = window;
        }

        internal static MainRibbon Ribbon
        {
            get { return Globals.Ribbons.MainRibbon; }
        }

        internal static MailMergeFields Document
        {
            get { return ThisAddIn.Instance.Application.Selection.Document.MailMerge.Fields; }
        }

        internal static void Run(Action test)
        {
            // Invoke blocks until the test has run on the UI thread and rethrows its exception on
            // the caller, so assertion failures reach xUnit.
            ui.Invoke(test);
        }

        internal static IEnumerable<string> Labels(IEnumerable<RibbonDropDownItem> items)
        {
            return items.Select(x => x.Label);
        }

        /// <summary>
        /// Writes the content to a new file, clicks Browse, and in the file dialog types the file's
        /// path into the focused file name box and presses Enter (the dialog's accept button), as a
        /// person does. A dialog still open a moment later is closed.
        /// </summary>
        internal static string Browse(string content)
        {
            // Each call makes a new temp file, so the path always differs from the one saved
            // before.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            var ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // The WinForms timer ticks on the UI thread, inside the dialog's own modal loop.
                // Ticks with no modal form return before counting. On the first tick with a dialog
                // open, ticks goes 0 to 1, and the path is typed and accepted. If a dialog is
                // still open 300 ms later, ticks is above 0 and the dialog is closed.
                timer.Tick += (s, e) =>
                {
                    var dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                    if (dialog == null) return;
                    if (ticks++ > 0)
                    {
                        dialog.Close();
                        return;
                    }
                    dialog.ActiveControl.Text = path;
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                // The click does not return while a modal dialog is open, so the timer must
                // already be running to answer that dialog.
                Ribbon.SelectConfigurationFileButton.PerformClick();
            }
            return path;
        }
    }
}
