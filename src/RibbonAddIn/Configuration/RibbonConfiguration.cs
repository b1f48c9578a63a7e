/*
 * Root of the configuration XML: repeated Group and Workflow elements deserialize into these
 * arrays.
 */
using System.Xml.Serialization;
namespace RibbonAddIn.Configuration
{
    [XmlRoot]
    public class RibbonConfiguration
    {
        [XmlElement]
        public Group[] Group { get; set; }

        [XmlElement]
        public string[] Workflow { get; set; }
    }
}
