using RibbonAddIn.Logger;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RibbonAddIn.Configuration
{
    public static class ConfigurationFacade
    {
        public static ILogger Logger
        {
            get { return DiagnosticLogger.Instance; }
        }

        /// <summary>
        /// Deserializes the embedded Fieldconfiguration resource; this is the default used when no
        /// file content is available.
        /// </summary>
        public static RibbonConfiguration GetConfiguration()
        {
            var resourceValue = Properties.Resources.Fieldconfiguration;


            using (var stringReader = new StringReader(resourceValue))
            {
                var serializer = new XmlSerializer(typeof(RibbonConfiguration));

                return serializer.Deserialize(stringReader) as RibbonConfiguration;
            }
        }

        public static RibbonConfiguration GetConfiguration(string fileContent)
        {
            // Null or empty content is logged as an error and replaced by the embedded default
            // rather than passed to the serializer.
            if (string.IsNullOrEmpty(fileContent))
            {
                Logger.LogErrorMessage("The file content of configuration file is empty. A Default file content loaded instead!");
                return GetConfiguration();
            }

            Logger.LogTraceMessage("The file content successfully loaded.");

            using (var stringReader = new StringReader(fileContent))
            {
                Logger.LogTraceMessage("Going to deserialize the file content of configuration file.");
                var serializer = new XmlSerializer(typeof(RibbonConfiguration));

                var result = serializer.Deserialize(stringReader) as RibbonConfiguration;

                Logger.LogTraceMessage("The content of configuration file successfully deserialized");
                return result;
            }
        }

        internal static bool WorkflowListAppliesTo(string workflows, string aWorkflow)
        {
            // A null, empty or commas-only list applies to every workflow. Matching is exact and
            // case-sensitive, and entries are not trimmed: "A, B" yields "A" and " B".
            var workflowNames = (workflows ?? "")
                .Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
            return (workflowNames.Length == 0) || (workflowNames.Contains(aWorkflow));
        }


        public static string GetFileContent(string path)
        {
            string result;

            try
            {
                Logger.LogTraceMessage(string.Format("Going to read the file: {0}", path));
                result = File.ReadAllText(path);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                // An empty result makes GetConfiguration(string) fall back to the embedded
                // default.
                result = string.Empty;
                GetConfiguration();
            }

            return result;
        }
    }
}
