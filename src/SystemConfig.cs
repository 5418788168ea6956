using System.Xml;
using System.Xml.Serialization;

namespace CommonLibrary.FileDefinitions
{
    public class SystemConfig
    {
        public Documentation Documentation { get; set; } = new Documentation();

        /// <summary>
        /// Every other element of a config file, kept as it was read.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Settings { get; set; }
    }

    public class Documentation
    {
        public string Hash { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public int Version { get; set; }
        public string Id { get; set; }
        public int Compatibility { get; set; }
    }
}
