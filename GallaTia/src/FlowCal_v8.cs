/*
 * Maps an XML document with root element FlowCal_v8 for XmlSerializer, giving one public property
 * per top-level section; the constructor creates every section, so no section starts out null.
 */
using System;
using System.Collections.Generic;

namespace GallaTia
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("FlowCal_v8")]
    public class FlowCal_v8
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor: it builds the object here,
        /// then sets only the sections found in the input, so any missing section stays empty
        /// rather than null.
        /// </summary>
        public FlowCal_v8()
        {
            this.Header                    = new FlowCal_v8_Header();
            this.Configuration             = new FlowCal_v8_Configuration();
            this.Events                    = new List<FlowCal_Event>();
            this.Alarms                    = new List<FlowCal_Alarm>();
            this.PeriodicFlowDataHistory   = new FlowCal_v8_PeriodicFlowDataHistory();
            this.AlternateFlowDataHistory  = new FlowCal_v8_AlternateFlowDataHistory();
            this.LiquidProducts            = new List<FlowCal_v8_LiquidProduct>();
            this.Terminator                = new FlowCal_v8_Terminator();
        }
        [System.Xml.Serialization.XmlElement("Header")]
        public FlowCal_v8_Header Header { get; set; }
        [System.Xml.Serialization.XmlElement("Configuration")]
        public FlowCal_v8_Configuration Configuration { get; set; }
        /// <summary>
        /// Because XmlElement is on a list, each event is written as its own Events element
        /// directly under the root, with no wrapping container; Alarms and LiquidProducts work the
        /// same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Events")]
        public List<FlowCal_Event> Events { get; set; }
        [System.Xml.Serialization.XmlElement("Alarms")]
        public List<FlowCal_Alarm> Alarms { get; set; }
        [System.Xml.Serialization.XmlElement("PeriodicFlowDataHistory")]
        public FlowCal_v8_PeriodicFlowDataHistory PeriodicFlowDataHistory { get; set; }
        [System.Xml.Serialization.XmlElement("AlternateFlowDataHistory")]
        public FlowCal_v8_AlternateFlowDataHistory AlternateFlowDataHistory { get; set; }
        [System.Xml.Serialization.XmlElement("LiquidProducts")]
        public List<FlowCal_v8_LiquidProduct> LiquidProducts { get; set; }
        [System.Xml.Serialization.XmlElement("Terminator")]
        public FlowCal_v8_Terminator Terminator { get; set; }
    }
}
