/*
 * Inserts Word mail-merge fields at the current selection of the add-in's application: either a
 * plain field, optionally coloured, or an IF field that tests a named field.
 */
using Microsoft.Office.Interop.Word;

namespace RibbonAddIn
{
    internal class RibbonHelper
    {
        /// <summary>
        /// WorkflowExplorer inserts fields with these names, in red, before and after the IF field
        /// for trigger entries.
        /// </summary>
        public const string OW_TRIGGER_START = "OW_TRIGGER_START";
        public const string OW_TRIGGER_END = "OW_TRIGGER_END";
        public static void AddMailMergeField(string fieldName, WdColorIndex colorIndex = WdColorIndex.wdAuto)
        {
            if (string.IsNullOrEmpty(fieldName)) return;

            var application = ThisAddIn.Instance.Application;
            var selection = application.Selection;
            // The colour is set before the insert so the new field takes it, then reset to
            // automatic afterwards.
            selection.Font.ColorIndex = colorIndex;

            var mailmergeFields = selection.Document.MailMerge.Fields;

            mailmergeFields.Add(selection.Range, fieldName);
            selection.Font.ColorIndex = WdColorIndex.wdAuto;
        }
        public static void AddMailMergeIfField(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return;
            // Embedded quotes are escaped and the whole name quoted; for example, a"b becomes
            // "a\"b".
            fieldName = fieldName.Replace("\"", "\\\"");
            fieldName = "\"" + fieldName + "\"";
            var application = ThisAddIn.Instance.Application;
            var selection = application.Selection;
            var mailmergeFields = selection.Document.MailMerge.Fields;
            object trueAutoText = System.Type.Missing;
            object falseAutoText = System.Type.Missing;
            // When the field equals Invalid, the IF field shows empty text; otherwise it shows the
            // placeholder prompt, and both AutoText arguments stay Missing.
            object compareTo = "Invalid";
            object trueText = string.Empty;
            object falseText = "Please Insert Your Content Here";
            mailmergeFields.AddIf(selection.Range, fieldName, WdMailMergeComparison.wdMergeIfEqual, ref compareTo, ref trueAutoText, ref trueText, ref falseAutoText, ref falseText);
        }
    }
}
