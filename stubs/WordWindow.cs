// Stand-in for Word's own window: shows a loaded ribbon's tab, groups and controls above the
// document, raises a control's event when a person uses it, and shows each field as it is inserted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Word
{
    public class WordWindow : Form
    {
        private readonly RibbonBase ribbon;
        private readonly MailMergeFields fields;
        private readonly RichTextBox page = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
        private Action sync = delegate { };
        private bool syncing;

        public WordWindow(Microsoft.Office.Interop.Word.Application application, RibbonBase ribbon)
        {
            this.ribbon = ribbon;
            fields = application.Selection.Document.MailMerge.Fields;
            fields.Changed += (s, e) => ShowDocument();
            Text = "Document1 - Word";
            Size = new Size(1100, 600);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (var tab in ribbon.Tabs)
            {
                bar.Controls.Add(new Label { Text = tab.Label, AutoSize = true, Font = new System.Drawing.Font(Font, FontStyle.Bold) });
                bar.Controls.AddRange(tab.Groups.Select(View).ToArray());
            }
            Controls.Add(page);
            Controls.Add(bar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Act(ribbon.PerformLoad);
        }

        /// <summary>Raises a ribbon event, then shows what the add-in made of it.</summary>
        private void Act(Action perform)
        {
            perform();
            syncing = true;
            sync();
            syncing = false;
        }

        private Control View(RibbonComponent component)
        {
            var group = component as RibbonGroup;
            if (group != null)
            {
                var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                if (!(group is RibbonButtonGroup)) panel.BorderStyle = BorderStyle.FixedSingle;
                panel.Controls.AddRange(group.Items.Select(View).ToArray());
                panel.Controls.Add(new Label { Text = group.Label, AutoSize = true, ForeColor = Color.Gray });
                return panel;
            }
            var button = component as RibbonButton;
            if (button != null)
            {
                var view = new Button { Text = button.Label, AutoSize = true };
                view.Click += (s, e) => Act(button.PerformClick);
                return view;
            }
            var label = component as RibbonLabel;
            if (label != null)
            {
                var view = new Label { AutoSize = true, MaximumSize = new Size(320, 0) };
                sync += () => view.Text = label.Label;
                return view;
            }
            var dropDown = component as RibbonDropDown;
            if (dropDown != null)
            {
                var view = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                view.SelectedIndexChanged += (s, e) =>
                {
                    if (!syncing) Act(() => dropDown.PerformSelectionChanged(view.SelectedIndex));
                };
                sync += () =>
                {
                    Fill(view, dropDown.Items);
                    view.SelectedIndex = dropDown.Items.Any() ? dropDown.SelectedItemIndex : -1;
                };
                return view;
            }
            var comboBox = (RibbonComboBox)component;
            var combo = new ComboBox { Width = 260 };
            combo.DropDown += (s, e) => Act(comboBox.PerformItemsLoading);
            combo.SelectionChangeCommitted += (s, e) => Act(() => comboBox.PerformTextChanged((string)combo.SelectedItem));
            combo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Act(() => comboBox.PerformTextChanged(combo.Text));
            };
            sync += () =>
            {
                Fill(combo, comboBox.Items);
                combo.Text = comboBox.Text;
            };
            return combo;
        }

        private static void Fill(ComboBox view, IEnumerable<RibbonDropDownItem> items)
        {
            view.Items.Clear();
            view.Items.AddRange(items.Select(x => (object)x.Label).ToArray());
        }

        private void ShowDocument()
        {
            page.Clear();
            foreach (var field in fields)
            {
                page.SelectionStart = page.TextLength;
                // Only wdRed is drawn in red here, and any other colour index takes the page's
                // text colour, whereas Word shows each field in its own font colour.
                page.SelectionColor = field.ColorIndex == WdColorIndex.wdRed ? Color.Red : page.ForeColor;
                page.AppendText("{ " + field.Code + " }");
            }
        }
    }
}
