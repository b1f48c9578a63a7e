/*
 * Holds one field or trigger entry read from the configuration XML and checks whether its workflow
 * list covers a given workflow.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace RibbonAddIn.Configuration
{
    public class Entry
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Workflows { get; set; }

        /// <summary>
        /// When false, the serializer leaves this attribute out on write.
        /// </summary>
        [DefaultValue(false)]
        [XmlAttribute]
        public bool IsDocumentTriggerMarker { get; set; }

        public string XPath { get; set; }

        public bool IsValidFor(string workflow)
        {
            return ConfigurationFacade.WorkflowListAppliesTo(Workflows, workflow);
        }
    }    
}
