/*
 * Checks the ribbon markup returned for a Word document, and that each DiagnosticLogger call
 * reaches its trace source. A TextWriter listener is attached to the source, and the test matches
 * each line's event id, kind and text.
 */
using System;
using System.Diagnostics;
using System.IO;
using RibbonAddIn.Logger;
using Xunit;

namespace RibbonAddIn.Tests
{
    public class RibbonXmlAndLogTests
    {
        [Fact]
        public void GetCustomUIReturnsTheRibbonMarkup()
        {
            Assert.Contains("onLoad=\"Ribbon_Load\"", new Ribbon().GetCustomUI("Microsoft.Word.Document"));
        }

        [Fact]
        public void EachKindOfMessageReachesTheTraceWithItsTitleAndEventId()
        {
            var sink = new StringWriter();
            var listener = new TextWriterTraceListener(sink);
            DiagnosticLogger.Source.Listeners.Add(listener);
            try
            {
                DiagnosticLogger.Instance.LogTraceMessage("traced");
                DiagnosticLogger.Instance.LogErrorMessage("failed");
                DiagnosticLogger.Instance.LogException(new InvalidOperationException("thrown"));
            }
            finally
            {
                // Removed in finally, so logging in later tests does not reach this writer.
                DiagnosticLogger.Source.Listeners.Remove(listener);
            }

            var log = sink.ToString();
            // Traces carry id 236, while errors and exceptions carry 234. An exception is written
            // as its type name followed by its message.
            Assert.Contains("236 : Word Ribbon AddIn: Information: traced", log);
            Assert.Contains("234 : Word Ribbon AddIn: Error: failed", log);
            Assert.Contains("234 : Word Ribbon AddIn: Exception: System.InvalidOperationException: thrown", log);
        }
    }
}
