/*
 * Holds flow-history records as XML-serializable objects that a property grid can also show,
 * through DisplayName and Browsable attributes. Type 2 records have every common measurement of
 * Type 1 records plus four gas-quality averages. FlowCal_v5_History groups lists of records for
 * four history types under one HistoryType selector. Constructors prefill each measurement with
 * FlowCal.fNoValue and size the user-field lists. The read-only Display* properties then index
 * into those lists, so the lists must keep their constructed lengths.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace GallaTia
{
	/// <summary>
	/// Record with the common fields plus AverageBTU, AverageSpecificGravity, CarbonDioxide and
	/// Nitrogen. When serialized on its own, its root element is HistoryGasType2.
	/// </summary>
	[Serializable()]
	[XmlRoot("HistoryGasType2")]
	public class FlowCal_v5_HistoryType2
	{
		public const int HistoryType_Size = 128;
		/// <summary>
		/// The constructor adds this many floats to UserDefinedField1. DisplayUserDefinedField1 to
		/// 8 read indexes 0 to 7, so a smaller count makes those getters throw.
		/// </summary>
		public const int UserDefinedField1_Count = 8;
		/// <summary>
		/// The constructor adds this many strings to UserDefinedField2, which
		/// DisplayUserDefinedField9 and 10 read at indexes 0 and 1.
		/// </summary>
		public const int UserDefinedField2_Count = 2;
		/// <summary>
		/// Width of each blank string in UserDefinedField2. PadRight fills it with that many NUL
		/// characters.
		/// </summary>
		public const int UserDefinedField2_Size = 10;

		/// <summary>
		/// Sets TimeStamp to 0 and nearly every Single to FlowCal.fNoValue, so a field never read
		/// from data can be told apart from a real zero. LiquidEnergy and CorrectedMass are not
		/// assigned here, so they start at the Single default of 0.
		/// </summary>
		public FlowCal_v5_HistoryType2()
		{
			TimeStamp = 0;
			FlowTime = FlowCal.fNoValue;
			AverageDifferentialPressure = FlowCal.fNoValue;
			Pulses = FlowCal.fNoValue;
			LiquidMass = FlowCal.fNoValue;
			AveragePressure = FlowCal.fNoValue;
			AverageTemperature = FlowCal.fNoValue;
			AverageExtension = FlowCal.fNoValue;
			RawVolume = FlowCal.fNoValue;
			LiquidVolume = FlowCal.fNoValue;
			RawMass = FlowCal.fNoValue;
			CPrime = FlowCal.fNoValue;
			FlowingConditionFactor = FlowCal.fNoValue;
			TotalVolume = FlowCal.fNoValue;
			TotalEnergy = FlowCal.fNoValue;
			CumulativeVolume = FlowCal.fNoValue;
			AverageKFactor = FlowCal.fNoValue;
			AverageMeterFactor = FlowCal.fNoValue;
			AverageFpv = FlowCal.fNoValue;
			RawVolumeIndexStart = FlowCal.fNoValue;
			RawVolumeIndexEnd = FlowCal.fNoValue;
			VolumeIndexStart = FlowCal.fNoValue;
			VolumeIndexEnd = FlowCal.fNoValue;
			// The list is built to the full count up front because the display getters index it
			// directly and never check its length.
			UserDefinedField1 = new List<Single>();
			for (int field = 0; field < UserDefinedField1_Count; field++)
			{
				UserDefinedField1.Add(FlowCal.fNoValue);
			}
			UserDefinedField2 = new List<String>();
			for (int field = 0; field < UserDefinedField2_Count; field++)
			{
				// String.Empty.PadRight(10, '\0') gives a ten-character string of NUL characters,
				// not an empty string, so each slot already has its fixed width.
				UserDefinedField2.Add(String.Empty.PadRight(UserDefinedField2_Size, '\0'));
			}
			AverageBTU = FlowCal.fNoValue;
			AverageSpecificGravity = FlowCal.fNoValue;
			CarbonDioxide = FlowCal.fNoValue;
			Nitrogen = FlowCal.fNoValue;
		}

		#region common to History Type 1 and Type 2

		/// <summary>
		/// Raw count of seconds. DisplayTimeStamp turns it into a date, counting from 1969-12-31
		/// 18:00.
		/// </summary>
		[XmlAttribute("TimeStamp")]
		[Browsable(false)]
		public UInt32 TimeStamp { get; set; }
		/// <summary>
		/// Shown in the grid as "when" instead of the raw TimeStamp, which is hidden by
		/// Browsable(false).
		/// </summary>
		[XmlAttribute("DisplayTimeStamp")]
		[DisplayName("when")]
		public String DisplayTimeStamp
		{
			get
			{
				String str;
				if (TimeStamp >= 0)
				{
					// Base instant the seconds are added to: six hours before 1970-01-01 00:00.
					// For example, TimeStamp 0 shows as 1969/12/31 18:00:00 (0).
					DateTime start = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
					Int64 timestampTicks = start.Ticks;

					// The cast to Int64 comes before the multiply so that the seconds times
					// 10,000,000 ticks per second cannot overflow 32 bits. For example, 86400
					// seconds gives 864,000,000,000 ticks added to the base, which is 1970/01/01
					// 18:00:00. The largest UInt32 still fits in Int64.
					Int64 timestampLong = (Int64)TimeStamp * TimeSpan.TicksPerSecond + timestampTicks;
					DateTime timestamp = new DateTime(timestampLong);

					// Output looks like "1970/01/01 18:00:00 (86400)". In a custom format string,
					// '/' and ':' are replaced by the current culture's date and time separators,
					// so the punctuation can differ between machines.
					str = timestamp.ToString("yyyy/MM/dd HH:mm:ss") + " (" + this.TimeStamp.ToString() + ")";
				}
				else
				{
					str = "invalid (" + this.TimeStamp.ToString() + ")";
				}
				return str;
			}
		}
		[XmlAttribute("FlowTime")]
		[DisplayName("flow time")]
		public Single FlowTime { get; set; }
		[XmlAttribute("AverageDifferentialPressure")]
		[DisplayName("avg differential pressure")]
		public Single AverageDifferentialPressure { get; set; }
		[XmlAttribute("Pulses")]
		[DisplayName("pulses")]
		public Single Pulses { get; set; }
		[XmlAttribute("LiquidMass")]
		[DisplayName("liquid mass")]
		public Single LiquidMass { get; set; }
		[XmlAttribute("AveragePressure")]
		[DisplayName("avg pressure")]
		public Single AveragePressure { get; set; }
		[XmlAttribute("AverageTemperature")]
		[DisplayName("avg temperature")]
		public Single AverageTemperature { get; set; }
		[XmlAttribute("AverageExtension")]
		[DisplayName("avg extension")]
		public Single AverageExtension { get; set; }
		[XmlAttribute("RawVolume")]
		[DisplayName("raw volume")]
		public Single RawVolume { get; set; }
		[XmlAttribute("LiquidVolume")]
		[DisplayName("liquid volume")]
		public Single LiquidVolume { get; set; }
		[XmlAttribute("RawMass")]
		[DisplayName("Coriolis: raw mass")]
		public Single RawMass { get; set; }
		[XmlAttribute("CPrime")]
		[DisplayName("C Prime")]
		public Single CPrime { get; set; }
		[XmlAttribute("FlowingConditionFactor")]
		[DisplayName("flowing condition factor")]
		public Single FlowingConditionFactor { get; set; }
		[XmlAttribute("LiquidEnergy")]
		[DisplayName("liquid energy")]
		public Single LiquidEnergy { get; set; }
		[XmlAttribute("CorrectedMass")]
		[DisplayName("Coriolis: corrected mass")]
		public Single CorrectedMass { get; set; }
		[XmlAttribute("TotalVolume")]
		[DisplayName("total volume")]
		public Single TotalVolume { get; set; }
		[XmlAttribute("TotalEnergy")]
		[DisplayName("total energy")]
		public Single TotalEnergy { get; set; }
		[XmlAttribute("CumulativeVolume")]
		[DisplayName("cumulative volume")]
		public Single CumulativeVolume { get; set; }
		[XmlAttribute("AverageKFactor")]
		[DisplayName("Coriolis: avg KF")]
		public Single AverageKFactor { get; set; }
		[XmlAttribute("AverageMeterFactor")]
		[DisplayName("Coriolis: avg MF")]
		public Single AverageMeterFactor { get; set; }
		[XmlAttribute("AverageFpv")]
		[DisplayName("fpv")]
		public Single AverageFpv { get; set; }
		[XmlAttribute("RawVolumeIndexStart")]
		[DisplayName("Index/Raw Volume - beginning")]
		public Single RawVolumeIndexStart { get; set; }
		[XmlAttribute("RawVolumeIndexEnd")]
		[DisplayName("Index/Raw Volume - ending")]
		public Single RawVolumeIndexEnd { get; set; }
		[XmlAttribute("VolumeIndexStart")]
		[DisplayName("Index volume - beginning")]
		public Single VolumeIndexStart { get; set; }
		[XmlAttribute("VolumeIndexEnd")]
		[DisplayName("Index volume - ending")]
		public Single VolumeIndexEnd { get; set; }
		/// <summary>
		/// Backing store for user fields 1 to 8. If it is replaced with a shorter list or null, the
		/// Display getters below throw ArgumentOutOfRangeException or NullReferenceException.
		/// </summary>
		[XmlAttribute("UserDefinedField1")]
		[Browsable(false)]
		public List<Single> UserDefinedField1 { get; set; }
		/// <summary>
		/// Each of these eight getters returns one fixed slot of UserDefinedField1: field 01 is
		/// index 0 and field 08 is index 7. They have no setter, so changes go through the list.
		/// </summary>
		[XmlAttribute("DisplayUserDefinedField1")]
		[DisplayName("user field 01")]
		public Single DisplayUserDefinedField1
		{
			get { return UserDefinedField1[0]; }
		}
		[XmlAttribute("DisplayUserDefinedField2")]
		[DisplayName("user field 02")]
		public Single DisplayUserDefinedField2
		{
			get { return UserDefinedField1[1]; }
		}
		[XmlAttribute("DisplayUserDefinedField3")]
		[DisplayName("user field 03")]
		public Single DisplayUserDefinedField3
		{
			get { return UserDefinedField1[2]; }
		}
		[XmlAttribute("DisplayUserDefinedField4")]
		[DisplayName("user field 04")]
		public Single DisplayUserDefinedField4
		{
			get { return UserDefinedField1[3]; }
		}
		[XmlAttribute("DisplayUserDefinedField5")]
		[DisplayName("user field 05")]
		public Single DisplayUserDefinedField5
		{
			get { return UserDefinedField1[4]; }
		}
		[XmlAttribute("DisplayUserDefinedField6")]
		[DisplayName("user field 06")]
		public Single DisplayUserDefinedField6
		{
			get { return UserDefinedField1[5]; }
		}
		[XmlAttribute("DisplayUserDefinedField7")]
		[DisplayName("user field 07")]
		public Single DisplayUserDefinedField7
		{
			get { return UserDefinedField1[6]; }
		}
		[XmlAttribute("DisplayUserDefinedField8")]
		[DisplayName("user field 08")]
		public Single DisplayUserDefinedField8
		{
			get { return UserDefinedField1[7]; }
		}
		/// <summary>
		/// Backing store for user fields 9 and 10. Each entry starts as a ten-character NUL-filled
		/// string.
		/// </summary>
		[XmlAttribute("UserDefinedField2")]
		[Browsable(false)]
		public List<String> UserDefinedField2 { get; set; }
		/// <summary>
		/// Returns the raw string, with any trailing NUL padding still in place.
		/// </summary>
		[XmlAttribute("DisplayUserDefinedField9")]
		[DisplayName("user field 09")]
		public String DisplayUserDefinedField9
		{
			get { return UserDefinedField2[0]; }
		}
		[XmlAttribute("DisplayUserDefinedField10")]
		[DisplayName("user field 10")]
		public String DisplayUserDefinedField10
		{
			get { return UserDefinedField2[1]; }
		}

		#endregion

		#region Type 2 alone

		/// <summary>
		/// The four fields from here down exist only in Type 2 records. The constructor also sets
		/// them to FlowCal.fNoValue.
		/// </summary>
		[XmlAttribute("AverageBTU")]
		[DisplayName("avg BTU")]
		public Single AverageBTU { get; set; }
		[XmlAttribute("AverageSpecificGravity")]
		[DisplayName("avg specific gravity")]
		public Single AverageSpecificGravity { get; set; }
		[XmlAttribute("CarbonDioxide")]
		[DisplayName("avg CO2")]
		public Single CarbonDioxide { get; set; }
		[XmlAttribute("Nitrogen")]
		[DisplayName("avg N2")]
		public Single Nitrogen { get; set; }

		#endregion
	}

	/// <summary>
	/// Record with exactly the common fields of FlowCal_v5_HistoryType2, without the four
	/// gas-quality averages. It serializes under the root element HistoryGasType1.
	/// </summary>
	[Serializable()]
	[XmlRoot("HistoryGasType1")]
	public class FlowCal_v5_HistoryType1
	{
		public const int HistoryType1_Size = 112;
		public const int UserDefinedField1_Count = 8;
		public const int UserDefinedField2_Count = 2;
		public const int UserDefinedField2_Size = 10;

		/// <summary>
		/// Sets the same defaults as the Type 2 constructor, and leaves LiquidEnergy and
		/// CorrectedMass at 0 in the same way. A change to one constructor should be made in the
		/// other as well, or the two record kinds will start with different values.
		/// </summary>
		public FlowCal_v5_HistoryType1()
		{
			TimeStamp = 0;
			FlowTime = FlowCal.fNoValue;
			AverageDifferentialPressure = FlowCal.fNoValue;
			Pulses = FlowCal.fNoValue;
			LiquidMass = FlowCal.fNoValue;
			AveragePressure = FlowCal.fNoValue;
			AverageTemperature = FlowCal.fNoValue;
			AverageExtension = FlowCal.fNoValue;
			RawVolume = FlowCal.fNoValue;
			LiquidVolume = FlowCal.fNoValue;
			RawMass = FlowCal.fNoValue;
			CPrime = FlowCal.fNoValue;
			FlowingConditionFactor = FlowCal.fNoValue;
			TotalVolume = FlowCal.fNoValue;
			TotalEnergy = FlowCal.fNoValue;
			CumulativeVolume = FlowCal.fNoValue;
			AverageKFactor = FlowCal.fNoValue;
			AverageMeterFactor = FlowCal.fNoValue;
			AverageFpv = FlowCal.fNoValue;
			RawVolumeIndexStart = FlowCal.fNoValue;
			RawVolumeIndexEnd = FlowCal.fNoValue;
			VolumeIndexStart = FlowCal.fNoValue;
			VolumeIndexEnd = FlowCal.fNoValue;
			UserDefinedField1 = new List<Single>();
			for (int field = 0; field < UserDefinedField1_Count; field++)
			{
				UserDefinedField1.Add(FlowCal.fNoValue);
			}
			UserDefinedField2 = new List<String>();
			for (int field = 0; field < UserDefinedField2_Count; field++)
			{
				UserDefinedField2.Add(String.Empty.PadRight(UserDefinedField2_Size, '\0'));
			}
		}

		#region common to History Type 1 and Type 2

		[XmlAttribute("TimeStamp")]
		[Browsable(false)]
		public UInt32 TimeStamp { get; set; }
		/// <summary>
		/// Same conversion as the Type 2 property, counting from 1969-12-31 18:00. For example,
		/// TimeStamp 3600 shows as 1969/12/31 19:00:00 (3600).
		/// </summary>
		[XmlAttribute("DisplayTimeStamp")]
		[DisplayName("when")]
		public String DisplayTimeStamp
		{
			get
			{
				String str;
				if (TimeStamp >= 0)
				{
					DateTime start = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
					Int64 timestampTicks = start.Ticks;

					Int64 timestampLong = (Int64)TimeStamp * TimeSpan.TicksPerSecond + timestampTicks;
					DateTime timestamp = new DateTime(timestampLong);

					str = timestamp.ToString("yyyy/MM/dd HH:mm:ss") + " (" + this.TimeStamp.ToString() + ")";
				}
				else
				{
					str = "invalid (" + this.TimeStamp.ToString() + ")";
				}
				return str;
			}
		}
		[XmlAttribute("FlowTime")]
		[DisplayName("flow time")]
		public Single FlowTime { get; set; }
		[XmlAttribute("AverageDifferentialPressure")]
		[DisplayName("avg differential pressure")]
		public Single AverageDifferentialPressure { get; set; }
		[XmlAttribute("Pulses")]
		[DisplayName("pulses")]
		public Single Pulses { get; set; }
		[XmlAttribute("LiquidMass")]
		[DisplayName("liquid mass")]
		public Single LiquidMass { get; set; }
		[XmlAttribute("AveragePressure")]
		[DisplayName("avg pressure")]
		public Single AveragePressure { get; set; }
		[XmlAttribute("AverageTemperature")]
		[DisplayName("avg temperature")]
		public Single AverageTemperature { get; set; }
		[XmlAttribute("AverageExtension")]
		[DisplayName("avg extension")]
		public Single AverageExtension { get; set; }
		[XmlAttribute("RawVolume")]
		[DisplayName("raw volume")]
		public Single RawVolume { get; set; }
		[XmlAttribute("LiquidVolume")]
		[DisplayName("liquid volume")]
		public Single LiquidVolume { get; set; }
		[XmlAttribute("RawMass")]
		[DisplayName("Coriolis: raw mass")]
		public Single RawMass { get; set; }
		[XmlAttribute("CPrime")]
		[DisplayName("C Prime")]
		public Single CPrime { get; set; }
		[XmlAttribute("FlowingConditionFactor")]
		[DisplayName("flowing condition factor")]
		public Single FlowingConditionFactor { get; set; }
		[XmlAttribute("LiquidEnergy")]
		[DisplayName("liquid energy")]
		public Single LiquidEnergy { get; set; }
		[XmlAttribute("CorrectedMass")]
		[DisplayName("Coriolis: corrected mass")]
		public Single CorrectedMass { get; set; }
		[XmlAttribute("TotalVolume")]
		[DisplayName("total volume")]
		public Single TotalVolume { get; set; }
		[XmlAttribute("TotalEnergy")]
		[DisplayName("total energy")]
		public Single TotalEnergy { get; set; }
		[XmlAttribute("CumulativeVolume")]
		[DisplayName("cumulative volume")]
		public Single CumulativeVolume { get; set; }
		[XmlAttribute("AverageKFactor")]
		[DisplayName("Coriolis: avg KF")]
		public Single AverageKFactor { get; set; }
		[XmlAttribute("AverageMeterFactor")]
		[DisplayName("Coriolis: avg MF")]
		public Single AverageMeterFactor { get; set; }
		[XmlAttribute("AverageFpv")]
		[DisplayName("fpv")]
		public Single AverageFpv { get; set; }
		[XmlAttribute("RawVolumeIndexStart")]
		[DisplayName("Index/Raw Volume - beginning")]
		public Single RawVolumeIndexStart { get; set; }
		[XmlAttribute("RawVolumeIndexEnd")]
		[DisplayName("Index/Raw Volume - ending")]
		public Single RawVolumeIndexEnd { get; set; }
		[XmlAttribute("VolumeIndexStart")]
		[DisplayName("Index volume - beginning")]
		public Single VolumeIndexStart { get; set; }
		[XmlAttribute("VolumeIndexEnd")]
		[DisplayName("Index volume - ending")]
		public Single VolumeIndexEnd { get; set; }
		/// <summary>
		/// Eight-entry float list that DisplayUserDefinedField1 to 8 index directly. The
		/// constructor fills it to UserDefinedField1_Count.
		/// </summary>
		[XmlAttribute("UserDefinedField1")]
		[Browsable(false)]
		public List<Single> UserDefinedField1 { get; set; }
		[XmlAttribute("DisplayUserDefinedField1")]
		[DisplayName("user field 01")]
		public Single DisplayUserDefinedField1
		{
			get { return UserDefinedField1[0]; }
		}
		[XmlAttribute("DisplayUserDefinedField2")]
		[DisplayName("user field 02")]
		public Single DisplayUserDefinedField2
		{
			get { return UserDefinedField1[1]; }
		}
		[XmlAttribute("DisplayUserDefinedField3")]
		[DisplayName("user field 03")]
		public Single DisplayUserDefinedField3
		{
			get { return UserDefinedField1[2]; }
		}
		[XmlAttribute("DisplayUserDefinedField4")]
		[DisplayName("user field 04")]
		public Single DisplayUserDefinedField4
		{
			get { return UserDefinedField1[3]; }
		}
		[XmlAttribute("DisplayUserDefinedField5")]
		[DisplayName("user field 05")]
		public Single DisplayUserDefinedField5
		{
			get { return UserDefinedField1[4]; }
		}
		[XmlAttribute("DisplayUserDefinedField6")]
		[DisplayName("user field 06")]
		public Single DisplayUserDefinedField6
		{
			get { return UserDefinedField1[5]; }
		}
		[XmlAttribute("DisplayUserDefinedField7")]
		[DisplayName("user field 07")]
		public Single DisplayUserDefinedField7
		{
			get { return UserDefinedField1[6]; }
		}
		[XmlAttribute("DisplayUserDefinedField8")]
		[DisplayName("user field 08")]
		public Single DisplayUserDefinedField8
		{
			get { return UserDefinedField1[7]; }
		}
		/// <summary>
		/// Two-entry string list read by DisplayUserDefinedField9 and 10.
		/// </summary>
		[XmlAttribute("UserDefinedField2")]
		[Browsable(false)]
		public List<String> UserDefinedField2 { get; set; }
		[XmlAttribute("DisplayUserDefinedField9")]
		[DisplayName("user field 09")]
		public String DisplayUserDefinedField9
		{
			get { return UserDefinedField2[0]; }
		}
		[XmlAttribute("DisplayUserDefinedField10")]
		[DisplayName("user field 10")]
		public String DisplayUserDefinedField10
		{
			get { return UserDefinedField2[1]; }
		}

		#endregion
	}

	/// <summary>
	/// Container whose root element is History. It holds one list per record type, and HistoryType
	/// marks which kind of record the history uses.
	/// </summary>
	[Serializable()]
	[XmlRoot("History")]
	public class FlowCal_v5_History
	{
		/// <summary>
		/// Starts as type 1, with all four lists empty rather than null, so callers can Add at once
		/// without null checks.
		/// </summary>
		public FlowCal_v5_History()
		{
			this.HistoryType = 1;
			this.HistoryType1Records = new List<FlowCal_v5_HistoryType1>();
			this.HistoryType2Records = new List<FlowCal_v5_HistoryType2>();
			this.HistoryType3Records = new List<FlowCal_v5_HistoryType3>();
			this.HistoryType4Records = new List<FlowCal_v5_HistoryType4>();
		}

		/// <summary>
		/// Numbers match the suffixes of the four record lists. HistoryType is stored as Int16, so
		/// comparing it with these values needs a cast.
		/// </summary>
		public enum eHistoryType : int
		{
			HistoryType1 = 1,
			HistoryType2 = 2,
			HistoryType3 = 3,
			HistoryType4 = 4,
		}

		/// <summary>
		/// Written as an XML attribute on the root. It is not checked against eHistoryType, so any
		/// Int16 value is kept as is.
		/// </summary>
		[XmlAttribute("HistoryType")]
		public Int16 HistoryType { get; set; }
		/// <summary>
		/// Because XmlElement is on a list, XmlSerializer writes each record as its own repeated
		/// HistoryType1Records element directly under the root, with no wrapper element around the
		/// list. The other three lists are written the same way.
		/// </summary>
		[XmlElement("HistoryType1Records")]
		public List<FlowCal_v5_HistoryType1> HistoryType1Records { get; set; }
		[XmlElement("HistoryType2Records")]
		public List<FlowCal_v5_HistoryType2> HistoryType2Records { get; set; }
		[XmlElement("HistoryType3Records")]
		public List<FlowCal_v5_HistoryType3> HistoryType3Records { get; set; }
		[XmlElement("HistoryType4Records")]
		public List<FlowCal_v5_HistoryType4> HistoryType4Records { get; set; }
	}
}
