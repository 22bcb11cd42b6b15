/*
 * Holds a fixed-layout summary record for XML serialization. It contains three identity strings,
 * 'N'/'Y'-style Present flags for optional sections, a count and start pair for each repeated
 * section, a history time range and NUL padding. The constructor marks every section absent or
 * empty: flags are 'N', counts are 0 and start fields are FlowCal.nNoValue. HistoryStartTime and
 * HistoryEndTime hold signed seconds. The read-only HistoryStartTimeStamp and HistoryEndTimeStamp
 * properties turn those seconds into DateTime values by adding them to a fixed base moment.
 */
using System;
using System.Collections.Generic; //for KeyValuePair<>
using System.Text; //for Encoding
using System.Xml.Serialization;

using System.IO;   //for TextWriter

namespace GallaTia
{
	//========================================
	// typedef
	//----------------------------------------
	[Serializable]
	[XmlRoot("Terminator")]
	public class FlowCal_v7_Terminator
	{
		//--------------------------------------------------
		//Length of Verifier
		public const int Verifier_Size = 8;
		//Length of HostID; //16 characters + 0x00 = 17
		public const int HostID_Size = 17;
		//Length of MeterHostTag; //16 characters + 0x00 = 17
		public const int MeterHostTag_Size = 17;
		//Length of Unused140
		public const int Unused140_Size = 24;
		//Length of Reserved164; //pad structure - 25 bytes
		public const int Reserved164_Size = 25;


		/// <summary>
		/// Every string starts as NUL characters at exactly its declared width, so a 17-wide HostID
		/// is seventeen '\0' characters and never an empty string.
		/// </summary>
		public FlowCal_v7_Terminator()
		{
			this.Verifier = String.Empty.PadRight(Verifier_Size, '\0');
			this.HostID = String.Empty.PadRight(HostID_Size, '\0');
			this.MeterHostTag = String.Empty.PadRight(MeterHostTag_Size, '\0');
			this.MeterConfigurationPresent = 'N';
			this.MeterConfigurationStart = FlowCal.nNoValue;
			this.UserDefinedAttributesPresent = 'N';
			this.UserDefinedAttributesStart = FlowCal.nNoValue;
			this.Unused52 = '\0';
			this.UserDefinedCharacteristicsPresent = 'N';
			this.UserDefinedCharacteristicsStart = FlowCal.nNoValue;
			this.MeterEventCount = 0;
			this.MeterEventStart = FlowCal.nNoValue;
			this.MeterAlarmCount = 0;
			this.MeterAlarmStart = FlowCal.nNoValue;
			this.MeterPeriodicHistoryCount = 0;
			this.MeterPeriodicHistoryStart = FlowCal.nNoValue;
			// MeterPeriodicHistoryType starts at 0, which is not an eHistoryType code. Because
			// each start field holds a sentinel while its count is 0, a reader should check the
			// count or Present flag before using a start value.
			this.MeterPeriodicHistoryType = 0;
			// Both times start at 0 rather than a sentinel, so the timestamp properties read as
			// the base moment itself until these are set.
			this.HistoryStartTime = 0;
			this.HistoryEndTime = 0;
			this.DailyHistoryCount = 0;
			this.DailyHistoryStart = FlowCal.nNoValue;
			this.UltrasonicHistoryCount = 0;
			this.UltrasonicHistoryStart = FlowCal.nNoValue;
			this.LiquidProductCount = 0;
			this.LiquidProductStart = FlowCal.nNoValue;
			this.BatchReportCount = 0;
			this.BatchReportStart = FlowCal.nNoValue;
			this.BatchCustomDataCount = 0;
			this.BatchCustomDataStart = FlowCal.nNoValue;
			this.AlternateHistoryCount = 0;
			this.AlternateHistoryStart = FlowCal.nNoValue;
			// Counting each char field as one byte and MeterPeriodicHistoryType as two, the fields
			// before Unused52 take 52 bytes and those before Unused140 take 140. Unused140 (24)
			// and Reserved164 (25) then end the record at 189 bytes.
			this.Unused140 = String.Empty.PadRight(Unused140_Size, '\0');
			this.Reserved164 = String.Empty.PadRight(Reserved164_Size, '\0');
		}


		#region property {get/set}s
		
		[XmlAttribute("Verifier")]
		public String Verifier {get; set;}


		[XmlAttribute("HostID")]
		public String HostID {get; set;}
		
		
		[XmlAttribute("MeterHostTag")]
		public String MeterHostTag {get; set;}
		
		
		[XmlAttribute("MeterConfigurationPresent")]
		public char MeterConfigurationPresent {get; set;}

		
		[XmlAttribute("MeterConfigurationStart")]
		public Int32 MeterConfigurationStart {get; set;}

		
		[XmlAttribute("UserDefinedAttributesPresent")]
		public char UserDefinedAttributesPresent {get; set;}


		[XmlAttribute("UserDefinedAttributesStart")]
		public Int32 UserDefinedAttributesStart {get; set;}


		[XmlAttribute("Unused52")]
		public char Unused52 {get; set;}


		[XmlAttribute("UserDefinedCharacteristicsPresent")]
		public char UserDefinedCharacteristicsPresent {get; set;}

		
		[XmlAttribute("UserDefinedCharacteristicsStart")]
		public Int32 UserDefinedCharacteristicsStart {get; set;}

		
		[XmlAttribute("MeterEventCount")]
		public Int32 MeterEventCount {get; set;}


		[XmlAttribute("MeterEventStart")]
		public Int32 MeterEventStart {get; set;}


		[XmlAttribute("MeterAlarmCount")]
		public Int32 MeterAlarmCount {get; set;}


		[XmlAttribute("MeterAlarmStart")]
		public Int32 MeterAlarmStart {get; set;}


		[XmlAttribute("MeterPeriodicHistoryCount")]
		public Int32 MeterPeriodicHistoryCount {get; set;}


		[XmlAttribute("MeterPeriodicHistoryStart")]
		public Int32 MeterPeriodicHistoryStart {get; set;}


		[XmlAttribute("MeterPeriodicHistoryType")]
		public Int16 MeterPeriodicHistoryType {get; set;}
		
		
		[XmlAttribute("HistoryStartTime")]
		public Int32 HistoryStartTime {get; set;}

		//Extended Elements in .XML only
		[XmlAttribute("HistoryStartTimeStamp")]
		[System.ComponentModel.Browsable(false)]
		public DateTime HistoryStartTimeStamp
		{
			// There is no setter and no stored value; the result is computed on every read, so it
			// always follows HistoryStartTime.
			get
			{
				// The Int32 seconds are multiplied by the long TicksPerSecond, so the product is
				// computed as a long and cannot overflow. For example, 3600 gives 36,000,000,000
				// ticks added to the base of 1969-12-31 18:00, which yields 1969-12-31 19:00.
				DateTime epochTime = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc); //Dec 31, 1969 18:00:00
				if (HistoryStartTime >= 0)
				{
					long epochTicks = epochTime.Ticks;
					long ticks = (HistoryStartTime * TimeSpan.TicksPerSecond) + epochTicks;
					// new DateTime(ticks) has Kind Unspecified, so the result does not keep the
					// Utc kind of the base.
					DateTime dt = new DateTime(ticks);

					return dt;
				}
				else
				{
					// Negative seconds are not converted but return the base moment, so -1 and 0
					// both give 1969-12-31 18:00 (the latter with Kind Unspecified, the former
					// Utc).
					return epochTime;
				}
			}
		}


		[XmlAttribute("HistoryEndTime")]
		public Int32 HistoryEndTime {get; set;}

		//Extended Elements in .XML only
		[XmlAttribute("HistoryEndTimeStamp")]
		[System.ComponentModel.Browsable(false)]
		public DateTime HistoryEndTimeStamp
		{
			get
			{
				// This is the same conversion as HistoryStartTimeStamp, applied to HistoryEndTime.
				// Neither getter checks that the end falls on or after the start.
				DateTime epochTime = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc); //Dec 31, 1969 18:00:00
				if (HistoryEndTime >= 0)
				{
					long epochTicks = epochTime.Ticks;
					long ticks = (HistoryEndTime * TimeSpan.TicksPerSecond) + epochTicks;
					DateTime dt = new DateTime(ticks);

					return dt;
				}
				else
				{
					return epochTime;
				}
			}
		}


		[XmlAttribute("DailyHistoryCount")]
		public Int32 DailyHistoryCount {get; set;}


		[XmlAttribute("DailyHistoryStart")]
		public Int32 DailyHistoryStart {get; set;}


		[XmlAttribute("UltrasonicHistoryCount")]
		public Int32 UltrasonicHistoryCount {get; set;}


		[XmlAttribute("UltrasonicHistoryStart")]
		public Int32 UltrasonicHistoryStart {get; set;}


		[XmlAttribute("LiquidProductCount")]
		public Int32 LiquidProductCount {get; set;}


		[XmlAttribute("LiquidProductStart")]
		public Int32 LiquidProductStart {get; set;}


		[XmlAttribute("BatchReportCount")]
		public Int32 BatchReportCount {get; set;}


		[XmlAttribute("BatchReportStart")]
		public Int32 BatchReportStart {get; set;}


		[XmlAttribute("BatchCustomDataCount")]
		public Int32 BatchCustomDataCount {get; set;}


		[XmlAttribute("BatchCustomDataStart")]
		public Int32 BatchCustomDataStart {get; set;}


		[XmlAttribute("AlternateHistoryCount")]
		public Int32 AlternateHistoryCount {get; set;}


		[XmlAttribute("AlternateHistoryStart")]
		public Int32 AlternateHistoryStart {get; set;}


		[XmlAttribute("Unused140")]
		public String Unused140 {get; set;}

		
		[XmlAttribute("Reserved164")]
		public String Reserved164 {get; set;}

	
		#endregion //property {get/set}s


	}
}
