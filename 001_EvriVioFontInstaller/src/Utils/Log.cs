/*
 * One log record for XML serialization: the three Parameter values become attributes of the Log
 * element, and the other properties become child elements.
 */
using System;
using System.Xml.Serialization;

namespace EvriVio.FontInstaller.Utils
{
    public class Log
    {
        public string Message { get; set; }

        [XmlAttribute("Parameter1")]
        public string Parameter1 { get; set; }

        [XmlAttribute("Parameter2")]
        public string Parameter2 { get; set; }

        [XmlAttribute("Parameter3")]
        public string Parameter3 { get; set; }

        public InfoBehavior Behavior { get; set; }

        /// <summary>
        /// Stamped with local time when the object is created, not when it is saved.
        /// </summary>
        public string Time { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
