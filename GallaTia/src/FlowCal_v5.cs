/*
 * Holds one FlowCal v5 record as an object graph for XmlSerializer, with a header, configuration,
 * event list, alarm list, history and terminator, each written as a child element of the root. The
 * constructor builds all six parts, so a new instance can be filled in field by field or
 * serialized right away without null checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GallaTia
{
    [System.Serializable()]
	[XmlRoot("FlowCal_v5")]
	public class FlowCal_v5 {

        /// <summary>
        /// Every part starts as a fresh empty object or list, so a record that nothing has loaded
        /// into still carries the defaults each part's own constructor sets.
        /// </summary>
        public FlowCal_v5()
		{
            #region Initialize
            Header = new FlowCal_v5_Header();
			Configuration = new FlowCal_v5_Configuration();
            Events = new List<FlowCal_Event>();
            Alarms = new List<FlowCal_Alarm>();
            History = new FlowCal_v5_History();
			Terminator = new FlowCal_v5_Terminator();
            #endregion
		}

        #region Properties
        [XmlElement("Header")]
        public FlowCal_v5_Header Header
        {
            get;
            set;
        }
        [XmlElement("Configuration")]
        public FlowCal_v5_Configuration Configuration
        {
            get;
            set;
        }
        [XmlElement("Events")]
        public List<FlowCal_Event> Events
        {
            get;
            set;
        }
        [XmlElement("Alarms")]
        public List<FlowCal_Alarm> Alarms
        {
            get;
            set;
        }

        [XmlElement("History")]
        public FlowCal_v5_History History
        {
            get;
            set;
        }
        [XmlElement("Terminator")]
        public FlowCal_v5_Terminator Terminator
        {
            get;
            set;
        }
        #endregion

	}
}
