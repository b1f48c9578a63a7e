/*
 * Contract for logging trace messages, exceptions and error text.
 */
using System;

namespace RibbonAddIn.Logger
{
    public interface ILogger
    {
        void LogTraceMessage(string msg);

        void LogException(Exception e);

        void LogErrorMessage(string errMsg);
    }
}
