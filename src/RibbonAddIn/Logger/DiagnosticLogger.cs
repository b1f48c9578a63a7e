/*
 * Sends add-in log messages through one shared TraceSource, prefixing each with a title for its
 * kind; callers reach the single static instance through the ILogger-typed Instance property.
 */
using System;
using System.Diagnostics;

namespace RibbonAddIn.Logger
{
    internal class DiagnosticLogger : ILogger
    {
        private static readonly DiagnosticLogger addInLogger = new DiagnosticLogger();

        /// <summary>
        /// SourceLevels.All lets every event type pass the source's own filter, so the attached
        /// listeners decide what is written.
        /// </summary>
        internal static readonly TraceSource Source = new TraceSource("RibbonAddIn", SourceLevels.All);

        private static string msgInformationTitle = "Word Ribbon AddIn: Information: ";
        private static string msgErrorTitle = "Word Ribbon AddIn: Error: ";
        private static string msgExceptionTitle = "Word Ribbon AddIn: Exception: ";

        /// <summary>
        /// These IDs are passed to TraceEvent, and exceptions and error messages share the Error
        /// ID.
        /// </summary>
        private enum EventIdentifier
        {
            Error = 234,
            Warning = 235,
            Information = 236
        }

        public static ILogger Instance
        {
            get { return addInLogger; }
        }

        public  void LogTraceMessage(string msg)
        {
            Source.TraceEvent(TraceEventType.Information, (int)EventIdentifier.Information, msgInformationTitle + msg);
        }

        public  void LogException(Exception e)
        {
            // Concatenating the exception calls its ToString, so the logged text includes its
            // type, message and stack trace.
            Source.TraceEvent(TraceEventType.Error, (int)EventIdentifier.Error, msgExceptionTitle + e);
        }

        public void LogErrorMessage(string errMsg)
        {
            Source.TraceEvent(TraceEventType.Error, (int)EventIdentifier.Error, msgErrorTitle + errMsg);
        }
    }
}
