using System;

namespace RibbonAddIn.Logger
{
    internal class DiagnosticLogger : ILogger
    {
        private static readonly DiagnosticLogger addInLogger = new DiagnosticLogger();

        private static string msgInformationTitle = "Word Ribbon AddIn: Information: ";
        private static string msgErrorTitle = "Word Ribbon AddIn: Error: ";
        private static string msgExceptionTitle = "Word Ribbon AddIn: Exception: ";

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
        }

        public  void LogException(Exception e)
        {
        }

        public void LogErrorMessage(string errMsg)
        {
        }
    }
}
