// Stand-in for Word's object model (Microsoft.Office.Interop.Word), which no registry serves:
// one document whose mail merge fields are kept in order, each with the colour it was inserted in.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Office.Interop.Word
{
    public enum WdColorIndex
    {
        wdAuto = 0,
        wdRed = 6
    }

    public enum WdMailMergeComparison
    {
        wdMergeIfEqual = 0
    }

    public class Application
    {
        public Selection Selection { get; } = new Selection(new Document());
    }

    public class Document
    {
        public MailMerge MailMerge { get; } = new MailMerge();
    }

    public class MailMerge
    {
        public MailMergeFields Fields { get; } = new MailMergeFields();
    }

    public class Font
    {
        public WdColorIndex ColorIndex { get; set; }
    }

    /// <summary>The cursor: where the next field goes, and the font it takes.</summary>
    public class Selection
    {
        internal Selection(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Font Font { get; } = new Font();

        public Range Range
        {
            // Always starts after the last field, so each insert appends; in Word a range is where
            // the selection is.
            get { return new Range(this, Document.MailMerge.Fields.Count); }
        }
    }

    public class Range
    {
        internal Range(Selection selection, int start)
        {
            Selection = selection;
            Start = start;
        }

        internal Selection Selection { get; }

        public int Start { get; }
    }

    public class MailMergeField
    {
        public MailMergeField(string code, WdColorIndex colorIndex)
        {
            Code = code;
            ColorIndex = colorIndex;
        }

        public string Code { get; }

        public WdColorIndex ColorIndex { get; }
    }

    public class MailMergeFields : Collection<MailMergeField>
    {
        /// <summary>Raised after a field is inserted, for the window that shows the document.</summary>
        public event EventHandler Changed;

        public MailMergeField Add(Range Range, string Name)
        {
            return Insert(Range, "MERGEFIELD " + Name);
        }

        public MailMergeField AddIf(Range Range, string MergeField, WdMailMergeComparison Comparison, ref object CompareTo,
            ref object TrueAutoText, ref object TrueText, ref object FalseAutoText, ref object FalseText)
        {
            // Comparison is ignored here and "=" always written.
            return Insert(Range, string.Format("IF {{ MERGEFIELD {0} }} = \"{1}\" \"{2}\" \"{3}\"", MergeField, CompareTo, TrueText, FalseText));
        }

        private MailMergeField Insert(Range range, string code)
        {
            var field = new MailMergeField(code, range.Selection.Font.ColorIndex);
            InsertItem(range.Start, field);
            Changed?.Invoke(this, EventArgs.Empty);
            return field;
        }
    }
}
