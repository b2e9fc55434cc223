/*
 * Wraps Power records, serialized as repeated Power children directly under a Powers root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenleNex
{
    [XmlRoot("Powers")]
    public class Powers
    {
        public Powers()
        {
        }

        [XmlElement("Power")]
        public List<Power> Data { get; set; } = new List<Power>();
    }
}
