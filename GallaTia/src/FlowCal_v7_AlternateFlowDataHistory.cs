/*
 * Holds the alternate flow-data history as two record lists, gas type 2 and liquid type 13, plus a
 * HistoryType tag that defaults to 2. Both lists start empty, and nothing in the class ties the
 * tag to the list that holds records, so HistoryType has to be set to match whichever list is
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("AlternateFlowDataHistory")]
    public class FlowCal_v7_AlternateFlowDataHistory
    {
        #region Constructor
        public FlowCal_v7_AlternateFlowDataHistory()
        {
            this.HistoryType = (int)FlowCal_v7_AlternateFlowDataHistory.eHistoryType.HistoryGasType2;
            this.HistoryGasType2Records = new List<FlowCal_v7_HistoryGasType2>();
            this.HistoryLiquidType13Records = new List<FlowCal_v7_HistoryLiquidType13>();
        }
        #endregion

        #region Properties
        [XmlAttribute("HistoryType")]
        public short HistoryType { get; set; }

        [XmlElement("HistoryGasType2Records")]
        public List<FlowCal_v7_HistoryGasType2> HistoryGasType2Records { get; set; }

        [XmlElement("HistoryLiquidType13Records")]
        public List<FlowCal_v7_HistoryLiquidType13> HistoryLiquidType13Records { get; set; }
        #endregion

        #region Types
        /// <summary>
        /// HistoryType stores these values as short through a cast.
        /// </summary>
        public enum eHistoryType : int
        {
            HistoryGasType2 = 2,
            HistoryLiquidType13 = 13
        }
        #endregion
    }
}
