/*
 * Holds the fields of a version 8 terminator record as XML-serializable properties: fixed-width
 * text fields, one-character presence flags, and a count and start position for each kind of
 * section. The constructor builds an empty record, with strings padded with '\0', flags set to
 * 'N', counts set to zero and start positions set to FlowCal.nNoValue. Two read-only properties
 * turn the integer HistoryStartTime and HistoryEndTime values, taken as seconds, into DateTime
 * values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
  [Serializable, XmlRoot("Terminator")]
  public class FlowCal_v8_Terminator
  {
    /// <summary>
    /// Fixed widths for the string fields. The constructor pads each string to its width with '\0',
    /// so a new instance already has every text field at full length.
    /// </summary>
    public const int Verifier_Size = 8;
    public const int HostID_Size = 17;
    public const int MeterHostTag_Size = 17;
    /// <summary>
    /// The numbers in the names agree with these widths: 140 plus 24 gives 164, and 164 plus 25
    /// gives 189. Adding the six one-character liquid flags then gives 195.
    /// </summary>
    public const int Unused140_Size = 24;
    public const int Reserved164_Size = 25;
    public const int Unused195_Size = 200;

    /// <summary>
    /// Each count is set to zero beside a start of FlowCal.nNoValue, so an empty section also has
    /// no position. HistoryStartTime and HistoryEndTime start at 0, so both timestamps first read
    /// 1969-12-31 18:00.
    /// </summary>
    public FlowCal_v8_Terminator()
    {
      Verifier = String.Empty.PadRight(Verifier_Size, '\0');
      HostID = String.Empty.PadRight(HostID_Size, '\0');
      MeterHostTag = String.Empty.PadRight(MeterHostTag_Size, '\0');
      MeterConfigurationPresent = 'N';
      MeterConfigurationStart = FlowCal.nNoValue;
      UserDefinedAttributesPresent = 'N';
      UserDefinedAttributesStart = FlowCal.nNoValue;
      Unused52 = '\0';
      UserDefinedCharacteristicsPresent = 'N';
      UserDefinedCharacteristicsStart = FlowCal.nNoValue;
      MeterEventCount = 0;
      MeterEventStart = FlowCal.nNoValue;
      MeterAlarmCount = 0;
      MeterAlarmStart = FlowCal.nNoValue;
      MeterPeriodicHistoryCount = 0;
      MeterPeriodicHistoryStart = FlowCal.nNoValue;
      MeterPeriodicHistoryType = 0;
      HistoryStartTime = 0;
      HistoryEndTime = 0;
      DailyHistoryCount = 0;
      DailyHistoryStart = FlowCal.nNoValue;
      UltrasonicHistoryCount = 0;
      UltrasonicHistoryStart = FlowCal.nNoValue;
      LiquidProductCount = 0;
      LiquidProductStart = FlowCal.nNoValue;
      BatchReportCount = 0;
      BatchReportStart = FlowCal.nNoValue;
      BatchCustomDataCount = 0;
      BatchCustomDataStart = FlowCal.nNoValue;
      AlternateHistoryCount = 0;
      AlternateHistoryStart = FlowCal.nNoValue;
      Unused140 = String.Empty.PadRight(Unused140_Size, '\0');
      Reserved164 = String.Empty.PadRight(Reserved164_Size, '\0');
      PeriodicHistoryLiquidVolumePresent = 'N';
      PeriodicHistoryLiquidMassPresent = 'N';
      AlternateHistoryLiquidVolumePresent = 'N';
      AlternateHistoryLiquidMassPresent = 'N';
      BatchReportLiquidVolumePresent = 'N';
      BatchReportLiquidMassPresent = 'N';
      Unused195 = String.Empty.PadRight(Unused195_Size, '\0');
    }

    [XmlAttribute("Verifier")] public string Verifier { get; set; }
    [XmlAttribute("HostID")] public string HostID { get; set; }
    [XmlAttribute("MeterHostTag")] public string MeterHostTag { get; set; }
    [XmlAttribute("MeterConfigurationPresent")] public char MeterConfigurationPresent { get; set; }
    [XmlAttribute("MeterConfigurationStart")] public int MeterConfigurationStart { get; set; }
    [XmlAttribute("UserDefinedAttributesPresent")] public char UserDefinedAttributesPresent { get; set; }
    [XmlAttribute("UserDefinedAttributesStart")] public int UserDefinedAttributesStart { get; set; }
    [XmlAttribute("Unused52")] public char Unused52 { get; set; }
    [XmlAttribute("UserDefinedCharacteristicsPresent")] public char UserDefinedCharacteristicsPresent { get; set; }
    [XmlAttribute("UserDefinedCharacteristicsStart")] public int UserDefinedCharacteristicsStart { get; set; }
    [XmlAttribute("MeterEventCount")] public int MeterEventCount { get; set; }
    [XmlAttribute("MeterEventStart")] public int MeterEventStart { get; set; }
    [XmlAttribute("MeterAlarmCount")] public int MeterAlarmCount { get; set; }
    [XmlAttribute("MeterAlarmStart")] public int MeterAlarmStart { get; set; }
    [XmlAttribute("MeterPeriodicHistoryCount")] public int MeterPeriodicHistoryCount { get; set; }
    [XmlAttribute("MeterPeriodicHistoryStart")] public int MeterPeriodicHistoryStart { get; set; }
    [XmlAttribute("MeterPeriodicHistoryType")] public short MeterPeriodicHistoryType { get; set; }
    [XmlAttribute("HistoryStartTime")] public int HistoryStartTime { get; set; }

    /// <summary>
    /// This property has only a getter, so XmlSerializer skips it despite its XmlAttribute.
    /// Browsable(false) also hides it from property grids.
    /// </summary>
    [XmlAttribute("HistoryStartTimeStamp")]
    [Browsable(false)]
    public DateTime HistoryStartTimeStamp
    {
      get
      {
        // The base instant is 1969-12-31 18:00 UTC, and the seconds in HistoryStartTime are added
        // to it. A negative value skips the addition and returns the base itself, so -5 and 0 give
        // the same timestamp.
        DateTime result = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
        if (HistoryStartTime >= 0)
        {
          long epochTicks = result.Ticks;
          // Seconds become ticks at 10,000,000 per second, with the long TicksPerSecond forcing long
          // arithmetic so large values cannot overflow int. Example: 3600 gives 36,000,000,000
          // ticks, which is 1969-12-31 19:00.
          long ticks = (HistoryStartTime * TimeSpan.TicksPerSecond) + epochTicks;
          // Built from ticks alone, this result has DateTimeKind.Unspecified, while a base
          // returned unchanged keeps DateTimeKind.Utc.
          result = new DateTime(ticks);
        }
        return result;
      }
    }

    [XmlAttribute("HistoryEndTime")] public int HistoryEndTime { get; set; }

    [XmlAttribute("HistoryEndTimeStamp")]
    [Browsable(false)]
    public DateTime HistoryEndTimeStamp
    {
      get
      {
        // Same conversion as HistoryStartTimeStamp. For example, a HistoryEndTime of 86400 gives
        // 1970-01-01 18:00, and -1 returns the 1969-12-31 18:00 base.
        DateTime result = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
        if (HistoryEndTime >= 0)
        {
          long epochTicks = result.Ticks;
          // The int is multiplied by the long TicksPerSecond, so the product is computed as a
          // long.
          long ticks = (HistoryEndTime * TimeSpan.TicksPerSecond) + epochTicks;
          result = new DateTime(ticks);
        }
        return result;
      }
    }

    [XmlAttribute("DailyHistoryCount")] public int DailyHistoryCount { get; set; }
    [XmlAttribute("DailyHistoryStart")] public int DailyHistoryStart { get; set; }
    [XmlAttribute("UltrasonicHistoryCount")] public int UltrasonicHistoryCount { get; set; }
    [XmlAttribute("UltrasonicHistoryStart")] public int UltrasonicHistoryStart { get; set; }
    [XmlAttribute("LiquidProductCount")] public int LiquidProductCount { get; set; }
    [XmlAttribute("LiquidProductStart")] public int LiquidProductStart { get; set; }
    [XmlAttribute("BatchReportCount")] public int BatchReportCount { get; set; }
    [XmlAttribute("BatchReportStart")] public int BatchReportStart { get; set; }
    [XmlAttribute("BatchCustomDataCount")] public int BatchCustomDataCount { get; set; }
    [XmlAttribute("BatchCustomDataStart")] public int BatchCustomDataStart { get; set; }
    [XmlAttribute("AlternateHistoryCount")] public int AlternateHistoryCount { get; set; }
    [XmlAttribute("AlternateHistoryStart")] public int AlternateHistoryStart { get; set; }
    [XmlAttribute("Unused140")] public string Unused140 { get; set; }
    [XmlAttribute("Reserved164")] public string Reserved164 { get; set; }
    /// <summary>
    /// Six one-character flags, each 'N' in a new instance, sit between Reserved164 and Unused195.
    /// </summary>
    [XmlAttribute("PeriodicHistoryLiquidVolumePresent")] public char PeriodicHistoryLiquidVolumePresent { get; set; }
    [XmlAttribute("PeriodicHistoryLiquidMassPresent")] public char PeriodicHistoryLiquidMassPresent { get; set; }
    [XmlAttribute("AlternateHistoryLiquidVolumePresent")] public char AlternateHistoryLiquidVolumePresent { get; set; }
    [XmlAttribute("AlternateHistoryLiquidMassPresent")] public char AlternateHistoryLiquidMassPresent { get; set; }
    [XmlAttribute("BatchReportLiquidVolumePresent")] public char BatchReportLiquidVolumePresent { get; set; }
    [XmlAttribute("BatchReportLiquidMassPresent")] public char BatchReportLiquidMassPresent { get; set; }
    /// <summary>
    /// Unused195 is the widest field, holding 200 '\0' characters in a new instance.
    /// </summary>
    [XmlAttribute("Unused195")] public string Unused195 { get; set; }
  }
}
