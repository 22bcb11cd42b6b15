/*
 * Models a whole v7 document as one XML-serialized object graph: a header, a configuration, event
 * and alarm lists, a periodic and an alternate flow-data history, a list of liquid products and a
 * terminator. The constructor gives each member an empty instance or list, so a new object can be
 * filled in place and serialized without null checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("FlowCal_v7")]
    public class FlowCal_v7
    {
        #region Constructor
        public FlowCal_v7() 
        {
            this.Header = new FlowCal_v7_Header();
            this.Configuration = new FlowCal_v7_Configuration();
            this.Events = new List<FlowCal_Event>();
            this.Alarms = new List<FlowCal_Alarm>();
            this.PeriodicFlowDataHistory = new FlowCal_v7_PeriodicFlowDataHistory();
            this.AlternateFlowDataHistory = new FlowCal_v7_AlternateFlowDataHistory();
            this.LiquidProducts = new List<FlowCal_v7_LiquidProduct>();
            this.Terminator = new FlowCal_v7_Terminator();
        }
        #endregion

        #region Properties
        [XmlElement("Header")]
        public FlowCal_v7_Header Header { get; set; }

        [XmlElement("Configuration")]
        public FlowCal_v7_Configuration Configuration { get; set; }

        /// <summary>
        /// Because XmlElement sits on a list, XmlSerializer writes each item as its own sibling
        /// "Events" element with no wrapper around the group; the same holds for Alarms and
        /// LiquidProducts.
        /// </summary>
        [XmlElement("Events")]
        public List<FlowCal_Event> Events { get; set; }

        [XmlElement("Alarms")]
        public List<FlowCal_Alarm> Alarms { get; set; }

        [XmlElement("PeriodicFlowDataHistory")]
        public FlowCal_v7_PeriodicFlowDataHistory PeriodicFlowDataHistory { get; set; }

        [XmlElement("AlternateFlowDataHistory")]
        public FlowCal_v7_AlternateFlowDataHistory AlternateFlowDataHistory { get; set; }

        [XmlElement("LiquidProducts")]
        public List<FlowCal_v7_LiquidProduct> LiquidProducts { get; set; }

        [XmlElement("Terminator")]
        public FlowCal_v7_Terminator Terminator { get; set; }
        #endregion
    }
}
