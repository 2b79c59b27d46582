/*
 * XML root matching the LogRoot files; each Log child element maps directly into Logs, with no
 * wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvriVio.FontInstaller.Utils
{
    [XmlRoot("LogRoot")]
    public class LogRoot
    {
        /// <summary>
        /// 对象属性
        /// </summary>
        [XmlElement("Log")]
        public List<Log> Logs { get; set; }
    }
}
