/*
 * Maps an XML configuration group, with its attributes and repeated nested-group and entry
 * elements, onto objects; IsValidFor leaves the workflow check to ConfigurationFacade.
 */
using System.Xml.Serialization;

namespace RibbonAddIn.Configuration
{
    public class Group
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Image { get; set; }

        [XmlAttribute]
        public string Workflows { get; set; }

        [XmlElement]
        public Group[] NestedGroup { get; set; }

        [XmlElement]
        public Entry[] Entry { get; set; }

        public bool IsValidFor(string workflow)
        {
            return ConfigurationFacade.WorkflowListAppliesTo(Workflows, workflow);
        }
    }
}
