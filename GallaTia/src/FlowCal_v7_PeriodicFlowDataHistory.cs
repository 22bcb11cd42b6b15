/*
 * Collects periodic flow history records for XML serialization, with one list for each record type
 * and HistoryType holding an eHistoryType code. The constructor sets HistoryType to 1
 * (HistoryGasType1) and creates all five lists empty, so callers can add records without checking
 * for null. Nothing in the class keeps HistoryType in step with which list holds records.
 */
using System;
using System.Collections.Generic; //for List<>
using System.Text; //for Encoding
using System.Xml.Serialization;

using System.IO;   //for TextWriter


namespace GallaTia
{
	//========================================
	// typedef
	//----------------------------------------
	[Serializable]
	[XmlRoot ("PeriodicFlowDataHistory")] 
	public class FlowCal_v7_PeriodicFlowDataHistory
	{
		#region enum{}s

		/// <summary>
		/// The gas codes are 1 and 2 and the liquid codes 11 to 13; all of them fit the Int16
		/// HistoryType after a cast.
		/// </summary>
		public enum eHistoryType
		{ 
			HistoryGasType1 = 1,
			HistoryGasType2 = 2,
			HistoryLiquidType11 = 11,
			HistoryLiquidType12 = 12,
			HistoryLiquidType13 = 13,
		}
		
		#endregion //enum{}s


		//--------------------------------------------------
		public FlowCal_v7_PeriodicFlowDataHistory() 
		{
			this.HistoryType = 1;
			// Because XmlElement is applied to a list, XmlSerializer writes each record as its own
			// repeated element under this name, with no wrapping element. An empty list writes
			// nothing.
			this.HistoryGasType1Records = new List<FlowCal_v7_HistoryGasType1>();
			this.HistoryGasType2Records = new List<FlowCal_v7_HistoryGasType2>();
			this.HistoryLiquidType11Records = new List<FlowCal_v7_HistoryLiquidType11>();
			this.HistoryLiquidType12Records = new List<FlowCal_v7_HistoryLiquidType12>();
			this.HistoryLiquidType13Records = new List<FlowCal_v7_HistoryLiquidType13>();
		}
		
		
		#region property {get/set}s

		[XmlAttribute("HistoryType")]
		public Int16 HistoryType { get; set; }


		//Extended Elements in .XML only 
		[XmlElement("HistoryGasType1Records")] 
		public List<FlowCal_v7_HistoryGasType1> HistoryGasType1Records { get; set; }


		//Extended Elements in .XML only 
		[XmlElement("HistoryGasType2Records")] 
		public List<FlowCal_v7_HistoryGasType2> HistoryGasType2Records { get; set; }


		//Extended Elements in .XML only 
		[XmlElement("HistoryLiquidType11Records")] 
		public List<FlowCal_v7_HistoryLiquidType11> HistoryLiquidType11Records { get; set; }


		//Extended Elements in .XML only 
		[XmlElement("HistoryLiquidType12Records")] 
		public List<FlowCal_v7_HistoryLiquidType12> HistoryLiquidType12Records { get; set; }


		//Extended Elements in .XML only 
		[XmlElement("HistoryLiquidType13Records")] 
		public List<FlowCal_v7_HistoryLiquidType13> HistoryLiquidType13Records { get; set; }


		#endregion //property {get/set}s


	}
}
