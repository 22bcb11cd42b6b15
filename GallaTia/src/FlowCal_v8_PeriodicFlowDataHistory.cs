/*
 * Defines XML-serializable containers for periodic flow history: a top-level history object and
 * two gas record classes. The history object holds one list per record kind plus optional liquid
 * volume and liquid mass analysis lists. Each record constructor fills its numeric fields with
 * FlowCal's no-value markers and its fixed-width strings with NUL padding, so a freshly built
 * record reads as empty rather than as zeros. The short HistoryType selects which record kind
 * applies and defaults to gas type 1, but nothing in these classes keeps the lists consistent with
 * it. Gas type 2 repeats every gas type 1 field in the same order, then appends fluid properties
 * and a component breakdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
  /// <summary>
  /// Root object for one history set, with one list per record kind. In practice a caller fills
  /// only the list that matches HistoryType, but the class itself accepts entries in any list.
  /// </summary>
  [Serializable()]
  [XmlRoot("PeriodicFlowDataHistory")]
  public class FlowCal_v8_PeriodicFlowDataHistory
  {
    /// <summary>
    /// Record kinds, backed by int so the numbers match the codes stored in HistoryType. Gas kinds
    /// use 1–2 and liquid kinds use 11–13, so the values are not contiguous; don't iterate over
    /// them as a range.
    /// </summary>
    public enum eHistoryType : int
    {
      HistoryGasType1 = 1,
      HistoryGasType2 = 2,
      HistoryLiquidType11 = 11,
      HistoryLiquidType12 = 12,
      HistoryLiquidType13 = 13,
    }

    /// <summary>
    /// Every list is created here, so code that reads a new or default-built instance can enumerate
    /// or Add without a null check. The XmlSerializer also runs this constructor before filling
    /// properties from XML.
    /// </summary>
    public FlowCal_v8_PeriodicFlowDataHistory()
    {
      // The enum is int-based but the property is short, so an explicit cast is needed. All five
      // enum values fit in a short, so the cast loses nothing.
      HistoryType = (short) eHistoryType.HistoryGasType1;
      HistoryGasType1Records = new List<FlowCal_v8_HistoryGasType1>();
      HistoryGasType2Records = new List<FlowCal_v8_HistoryGasType2>();

      HistoryLiquidType11Records = new List<FlowCal_v8_HistoryLiquidType11>();
      HistoryLiquidType12Records = new List<FlowCal_v8_HistoryLiquidType12>();
      HistoryLiquidType13Records = new List<FlowCal_v8_HistoryLiquidType13>();

      // The flag and its list start out matching each other: false and empty. When a caller sets
      // one, it should set the other to match, because nothing here ties them together.
      LiquidVolumePresent = false;
      LiquidVolumeAnalysisRecords = new List<FlowCal_v8_LiquidVolumeAnalysis>();

      // Same pairing as the volume flag above: false, with an empty mass analysis list.
      LiquidMassPresent = false;
      LiquidMassAnalysisRecords = new List<FlowCal_v8_LiquidMassAnalysis>();
    }

    /// <summary>
    /// Stored as a raw short rather than as eHistoryType, so XML containing an undefined code still
    /// loads. To compare, cast it with (eHistoryType)HistoryType; a code such as 5 gives an enum
    /// value that matches no named member.
    /// </summary>
    [XmlAttribute("HistoryType")]
    public short HistoryType { get; set; }

    /// <summary>
    /// XmlElement on a List writes each entry as a repeated sibling element with this name, with no
    /// wrapping container element. An empty list writes nothing.
    /// </summary>
    [XmlElement("HistoryGasType1Records")]
    public List<FlowCal_v8_HistoryGasType1> HistoryGasType1Records { get; set; }

    [XmlElement("HistoryGasType2Records")]
    public List<FlowCal_v8_HistoryGasType2> HistoryGasType2Records { get; set; }

    [XmlElement("HistoryLiquidType11Records")]
    public List<FlowCal_v8_HistoryLiquidType11> HistoryLiquidType11Records { get; set; }

    [XmlElement("HistoryLiquidType12Records")]
    public List<FlowCal_v8_HistoryLiquidType12> HistoryLiquidType12Records { get; set; }

    [XmlElement("HistoryLiquidType13Records")]
    public List<FlowCal_v8_HistoryLiquidType13> HistoryLiquidType13Records { get; set; }

    /// <summary>
    /// Serialized as an attribute on the root element, so it travels in the XML alongside the
    /// LiquidVolumeAnalysisRecords elements.
    /// </summary>
    [XmlAttribute("LiquidVolumePresent")]
    public bool LiquidVolumePresent { get; set; }

    [XmlElement("LiquidVolumeAnalysisRecords")]
    public List<FlowCal_v8_LiquidVolumeAnalysis> LiquidVolumeAnalysisRecords { get; set; }

    /// <summary>
    /// Written as an attribute like LiquidVolumePresent, and paired with LiquidMassAnalysisRecords
    /// in the same way.
    /// </summary>
    [XmlAttribute("LiquidMassPresent")]
    public bool LiquidMassPresent { get; set; }

    [XmlElement("LiquidMassAnalysisRecords")]
    public List<FlowCal_v8_LiquidMassAnalysis> LiquidMassAnalysisRecords { get; set; }
  };

  /// <summary>
  /// One gas history record. Most fields are numeric readings or counters, shown in a property grid
  /// under their DisplayName labels and written as XML attributes.
  /// </summary>
  [Serializable()]
  [XmlRoot("HistoryGasType1")]
  public class FlowCal_v8_HistoryGasType1
  {
    /// <summary>
    /// The record size is kept as a named constant next to the widths of the fixed-length string
    /// fields. The three width constants below are what the constructor uses to size its padded
    /// strings.
    /// </summary>
    public const int HistoryGasType1_Size = 186; /* version 8 */
    public const int UserDefined09_Size = 11;
    public const int UserDefined10_Size = 11;
    public const int Unused138_Size = 44;

    /// <summary>
    /// Starts every field at a no-value marker instead of 0. A reading that really was zero can
    /// then be told apart from one that was never filled.
    /// </summary>
    public FlowCal_v8_HistoryGasType1()
    {
      // Integer fields such as the timestamp, durations and index counters use the int marker; the
      // float readings below use the float marker.
      TimeStamp = FlowCal.nNoValue;
      Duration = FlowCal.nNoValue;
      FlowTime = FlowCal.nNoValue;
      DifferentialPressure = FlowCal.fNoValue;
      Pulses = FlowCal.fNoValue;
      Pressure = FlowCal.fNoValue;
      Temperature = FlowCal.fNoValue;
      Extension = FlowCal.fNoValue;
      RawVolume = FlowCal.fNoValue;
      RawMass = FlowCal.fNoValue;
      CPrime = FlowCal.fNoValue;
      FlowFactor = FlowCal.fNoValue;
      Volume = FlowCal.fNoValue;
      Energy = FlowCal.fNoValue;
      Mass = FlowCal.fNoValue;
      KFactor = FlowCal.fNoValue;
      MFactor = FlowCal.fNoValue;
      Fpv = FlowCal.fNoValue;
      PulseIndexStart = FlowCal.nNoValue;
      PulseIndexEnd = FlowCal.nNoValue;
      RawVolumeIndexStart = FlowCal.nNoValue;
      RawMassIndexStart = FlowCal.nNoValue;
      RawVolumeIndexEnd = FlowCal.nNoValue;
      RawMassIndexEnd = FlowCal.nNoValue;
      VolumeIndexStart = FlowCal.nNoValue;
      VolumeIndexEnd = FlowCal.nNoValue;
      MassIndexStart = FlowCal.nNoValue;
      MassIndexEnd = FlowCal.nNoValue;
      UserDefined01 = FlowCal.fNoValue;
      UserDefined02 = FlowCal.fNoValue;
      UserDefined03 = FlowCal.fNoValue;
      UserDefined04 = FlowCal.fNoValue;
      UserDefined05 = FlowCal.fNoValue;
      UserDefined06 = FlowCal.fNoValue;
      UserDefined07 = FlowCal.fNoValue;
      UserDefined08 = FlowCal.fNoValue;
      // PadRight on an empty string with a count of 11 gives a string of exactly 11 NUL
      // characters. The field therefore starts at its full fixed width with no visible text.
      UserDefined09 = string.Empty.PadRight(UserDefined09_Size, (char)0);
      UserDefined10 = string.Empty.PadRight(UserDefined10_Size, (char)0);
      GasDifferentialPressureY = FlowCal.fNoValue;
      // Padded to the 44-character width constant in the same way as the user-defined strings.
      Unused138 = string.Empty.PadRight(Unused138_Size, (char)0); /* placeholder */
    }

    /// <summary>
    /// The raw stored seconds value. Browsable(false) hides it in property grids, and
    /// DisplayTimeStamp shows it instead.
    /// </summary>
    [XmlAttribute("TimeStamp")]
    [Browsable(false)]
    public int TimeStamp { get; set; }

    /// <summary>
    /// Read-only and computed on each access from TimeStamp; it has no setter and keeps no state of
    /// its own.
    /// </summary>
    [XmlAttribute("DisplayTimeStamp")]
    [DisplayName("Time Stamp")]
    public string DisplayTimeStamp
    {
      get
      {
        string szResult;
        // Zero counts as valid and converts to the epoch itself. Any negative value takes the
        // invalid branch.
        if (TimeStamp >= 0)
        {
          // The fixed epoch that TimeStamp counts seconds from. It is built on every call and used
          // only for its tick count.
          var epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
          var epochTicks = epoch.Ticks;
          // TimeStamp is widened to long before the multiply, because seconds times 10,000,000
          // ticks overflows an int beyond about 214 seconds. For example, 3600 gives
          // 36,000,000,000 ticks, which lands one hour after the epoch.
          var ticks = (((long)TimeStamp) * TimeSpan.TicksPerSecond) + epochTicks;
          // The result has DateTimeKind.Unspecified, and no local-time conversion happens. The
          // text shows the epoch-relative clock time exactly as calculated.
          var time = new DateTime(ticks);
          // Output is the formatted date and time followed by the raw seconds in parentheses, for
          // example "… 01:00:00 (3600)" for the one-hour case above. Keeping the raw value visible
          // lets it be checked against the source data.
          szResult = time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
        }
        else
        {
          // A negative stamp still shows its raw value, for example -5 gives "invalid (-5)". The
          // same happens if a no-value marker is negative and the record was never filled.
          szResult = "invalid (" + Convert.ToString(TimeStamp) + ")";
        }
        return szResult;
      }
    }

    /// <summary>
    /// Duration and FlowTime are plain ints with no conversion. Their units come from the source
    /// data and are not interpreted here.
    /// </summary>
    [XmlAttribute("Duration")]
    [DisplayName("Duration")]
    public int Duration { get; set; }

    [XmlAttribute("FlowTime")]
    [DisplayName("Flow Time")]
    public int FlowTime { get; set; }

    [XmlAttribute("DifferentialPressure")]
    [DisplayName("Differential Pressure")]
    public float DifferentialPressure { get; set; }

    [XmlAttribute("Pulses")]
    [DisplayName("Pulses")]
    public float Pulses { get; set; }

    [XmlAttribute("Pressure")]
    [DisplayName("Pressure")]
    public float Pressure { get; set; }

    [XmlAttribute("Temperature")]
    [DisplayName("Temperature")]
    public float Temperature { get; set; }

    [XmlAttribute("Extension")]
    [DisplayName("Extension")]
    public float Extension { get; set; }

    [XmlAttribute("RawVolume")]
    [DisplayName("Raw Volume")]
    public float RawVolume { get; set; }

    [XmlAttribute("RawMass")]
    [DisplayName("Raw Mass")]
    public float RawMass { get; set; }

    [XmlAttribute("CPrime")]
    [DisplayName("C-Prime")]
    public float CPrime { get; set; }

    [XmlAttribute("FlowFactor")]
    [DisplayName("Flow Factor")]
    public float FlowFactor { get; set; }

    [XmlAttribute("Volume")]
    [DisplayName("Volume")]
    public float Volume { get; set; }

    [XmlAttribute("Energy")]
    [DisplayName("Energy")]
    public float Energy { get; set; }

    [XmlAttribute("Mass")]
    [DisplayName("Mass")]
    public float Mass { get; set; }

    [XmlAttribute("KFactor")]
    [DisplayName("K Factor")]
    public float KFactor { get; set; }

    [XmlAttribute("MFactor")]
    [DisplayName("Meter Factor")]
    public float MFactor { get; set; }

    [XmlAttribute("Fpv")]
    [DisplayName("Fpv")]
    public float Fpv { get; set; }

    /// <summary>
    /// The start/end pairs are kept as ints and defaulted separately. These classes never check
    /// that an end value is greater than or equal to its start.
    /// </summary>
    [XmlAttribute("PulseIndexStart")]
    [DisplayName("Pulse Index Start")]
    public int PulseIndexStart { get; set; }

    [XmlAttribute("PulseIndexEnd")]
    [DisplayName("Pulse Index End")]
    public int PulseIndexEnd { get; set; }

    [XmlAttribute("RawVolumeIndexStart")]
    [DisplayName("Raw Volume Index Start")]
    public int RawVolumeIndexStart { get; set; }

    [XmlAttribute("RawMassIndexStart")]
    [DisplayName("Raw Mass Index Start")]
    public int RawMassIndexStart { get; set; }

    [XmlAttribute("RawVolumeIndexEnd")]
    [DisplayName("Raw Volume Index End")]
    public int RawVolumeIndexEnd { get; set; }

    [XmlAttribute("RawMassIndexEnd")]
    [DisplayName("Raw Mass Index End")]
    public int RawMassIndexEnd { get; set; }

    [XmlAttribute("VolumeIndexStart")]
    [DisplayName("Volume Index Start")]
    public int VolumeIndexStart { get; set; }

    [XmlAttribute("VolumeIndexEnd")]
    [DisplayName("Volume Index End")]
    public int VolumeIndexEnd { get; set; }

    [XmlAttribute("MassIndexStart")]
    [DisplayName("Mass Index Start")]
    public int MassIndexStart { get; set; }

    [XmlAttribute("MassIndexEnd")]
    [DisplayName("Mass Index End")]
    public int MassIndexEnd { get; set; }

    [XmlAttribute("UserDefined01")]
    [DisplayName("User Defined 01")]
    public float UserDefined01 { get; set; }

    [XmlAttribute("UserDefined02")]
    [DisplayName("User Defined 02")]
    public float UserDefined02 { get; set; }

    [XmlAttribute("UserDefined03")]
    [DisplayName("User Defined 03")]
    public float UserDefined03 { get; set; }

    [XmlAttribute("UserDefined04")]
    [DisplayName("User Defined 04")]
    public float UserDefined04 { get; set; }

    [XmlAttribute("UserDefined05")]
    [DisplayName("User Defined 05")]
    public float UserDefined05 { get; set; }

    [XmlAttribute("UserDefined06")]
    [DisplayName("User Defined 06")]
    public float UserDefined06 { get; set; }

    [XmlAttribute("UserDefined07")]
    [DisplayName("User Defined 07")]
    public float UserDefined07 { get; set; }

    [XmlAttribute("UserDefined08")]
    [DisplayName("User Defined 08")]
    public float UserDefined08 { get; set; }

    /// <summary>
    /// The two string user fields are fixed-width slots, unlike the eight float user fields before
    /// them. If a caller assigns a new value, it should keep the value at UserDefined09_Size
    /// characters so the width the constructor set up is preserved.
    /// </summary>
    [XmlAttribute("UserDefined09")]
    [DisplayName("User Defined 09")]
    public string UserDefined09 { get; set; }

    [XmlAttribute("UserDefined10")]
    [DisplayName("User Defined 10")]
    public string UserDefined10 { get; set; }

    [XmlAttribute("GasDifferentialPressureY")]
    [DisplayName("Gas: Differential Pressure Y")]
    public float GasDifferentialPressureY { get; set; }

    /// <summary>
    /// A reserved slot kept only so the record shape stays complete. Its label and width come from
    /// the constants and attributes as written.
    /// </summary>
    [XmlAttribute("Unused138")]
    [DisplayName("Unused (142)")]
    public string Unused138 { get; set; }
  };

  /// <summary>
  /// A gas history record with extra data. It holds every gas type 1 field, with the same names,
  /// order, defaults and timestamp display, followed by fluid properties and a gas composition. The
  /// two classes are separate types with no shared base, so a change to a shared field must be made
  /// in both.
  /// </summary>
  [Serializable()]
  [XmlRoot("HistoryGasType2")]
  public class FlowCal_v8_HistoryGasType2
  {
    /// <summary>
    /// The record size is larger than gas type 1's because of the appended fields. The string width
    /// constants are the same as in gas type 1.
    /// </summary>
    public const int HistoryGasType2_Size = 298; /* version 8 */
    public const int UserDefined09_Size = 11;
    public const int UserDefined10_Size = 11;
    public const int Unused138_Size = 44;

    /// <summary>
    /// The first block repeats the gas type 1 defaults field for field. The block that starts at
    /// RatioOfSpecificHeats sets the type 2 additions to the float no-value marker.
    /// </summary>
    public FlowCal_v8_HistoryGasType2()
    {
      TimeStamp = FlowCal.nNoValue;
      Duration = FlowCal.nNoValue;
      FlowTime = FlowCal.nNoValue;
      DifferentialPressure = FlowCal.fNoValue;
      Pulses = FlowCal.fNoValue;
      Pressure = FlowCal.fNoValue;
      Temperature = FlowCal.fNoValue;
      Extension = FlowCal.fNoValue;
      RawVolume = FlowCal.fNoValue;
      RawMass = FlowCal.fNoValue;
      CPrime = FlowCal.fNoValue;
      FlowFactor = FlowCal.fNoValue;
      Volume = FlowCal.fNoValue;
      Energy = FlowCal.fNoValue;
      Mass = FlowCal.fNoValue;
      KFactor = FlowCal.fNoValue;
      MFactor = FlowCal.fNoValue;
      Fpv = FlowCal.fNoValue;
      PulseIndexStart = FlowCal.nNoValue;
      PulseIndexEnd = FlowCal.nNoValue;
      RawVolumeIndexStart = FlowCal.nNoValue;
      RawMassIndexStart = FlowCal.nNoValue;
      RawVolumeIndexEnd = FlowCal.nNoValue;
      RawMassIndexEnd = FlowCal.nNoValue;
      VolumeIndexStart = FlowCal.nNoValue;
      VolumeIndexEnd = FlowCal.nNoValue;
      MassIndexStart = FlowCal.nNoValue;
      MassIndexEnd = FlowCal.nNoValue;
      UserDefined01 = FlowCal.fNoValue;
      UserDefined02 = FlowCal.fNoValue;
      UserDefined03 = FlowCal.fNoValue;
      UserDefined04 = FlowCal.fNoValue;
      UserDefined05 = FlowCal.fNoValue;
      UserDefined06 = FlowCal.fNoValue;
      UserDefined07 = FlowCal.fNoValue;
      UserDefined08 = FlowCal.fNoValue;
      UserDefined09 = string.Empty.PadRight(UserDefined09_Size, (char)0);
      UserDefined10 = string.Empty.PadRight(UserDefined10_Size, (char)0);
      GasDifferentialPressureY = FlowCal.fNoValue;
      Unused138 = string.Empty.PadRight(Unused138_Size, (char)0); /* placeholder */
      // From here on, all fields are floats that exist only in type 2. Each starts at the float
      // marker, so a composition that was never filled is not mistaken for all components at zero.
      RatioOfSpecificHeats = FlowCal.fNoValue;
      Viscosity = FlowCal.fNoValue;
      HeatingValue = FlowCal.fNoValue;
      RelativeDensity = FlowCal.fNoValue;
      CarbonDioxide = FlowCal.fNoValue;
      Nitrogen = FlowCal.fNoValue;
      Methane = FlowCal.fNoValue;
      Ethane = FlowCal.fNoValue;
      Propane = FlowCal.fNoValue;
      IsoButane = FlowCal.fNoValue;
      NButane = FlowCal.fNoValue;
      IsoPentane = FlowCal.fNoValue;
      NPentane = FlowCal.fNoValue;
      NeoPentane = FlowCal.fNoValue;
      Hexane = FlowCal.fNoValue;
      Heptane = FlowCal.fNoValue;
      Octane = FlowCal.fNoValue;
      Nonane = FlowCal.fNoValue;
      Decane = FlowCal.fNoValue;
      Ethylene = FlowCal.fNoValue;
      Propylene = FlowCal.fNoValue;
      Hydrogen = FlowCal.fNoValue;
      CarbonMonoxide = FlowCal.fNoValue;
      Argon = FlowCal.fNoValue;
      Oxygen = FlowCal.fNoValue;
      Water = FlowCal.fNoValue;
      HydrogenSulfide = FlowCal.fNoValue;
      Helium = FlowCal.fNoValue;
    }

    [XmlAttribute("TimeStamp")]
    [Browsable(false)]
    public int TimeStamp { get; set; }

    /// <summary>
    /// Same conversion as gas type 1: the same epoch, the same long widening and the same invalid
    /// branch for negative stamps. Any change to the display format must be made in both classes to
    /// keep their output matching.
    /// </summary>
    [XmlAttribute("DisplayTimeStamp")]
    [DisplayName("Time Stamp")]
    public string DisplayTimeStamp
    {
      get
      {
        string szResult;
        // Zero and above convert to a date; a negative value such as -1 shows as "invalid (-1)".
        if (TimeStamp >= 0)
        {
          var epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
          var epochTicks = epoch.Ticks;
          // The long cast prevents int overflow in the seconds-to-ticks multiply, exactly as in
          // gas type 1.
          var ticks = (((long)TimeStamp) * TimeSpan.TicksPerSecond) + epochTicks;
          var time = new DateTime(ticks);
          szResult = time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
        }
        else
        {
          szResult = "invalid (" + Convert.ToString(TimeStamp) + ")";
        }
        return szResult;
      }
    }

    [XmlAttribute("Duration")]
    [DisplayName("Duration")]
    public int Duration { get; set; }

    [XmlAttribute("FlowTime")]
    [DisplayName("Flow Time")]
    public int FlowTime { get; set; }

    [XmlAttribute("DifferentialPressure")]
    [DisplayName("Differential Pressure")]
    public float DifferentialPressure { get; set; }

    [XmlAttribute("Pulses")]
    [DisplayName("Pulses")]
    public float Pulses { get; set; }

    [XmlAttribute("Pressure")]
    [DisplayName("Pressure")]
    public float Pressure { get; set; }

    [XmlAttribute("Temperature")]
    [DisplayName("Temperature")]
    public float Temperature { get; set; }

    [XmlAttribute("Extension")]
    [DisplayName("Extension")]
    public float Extension { get; set; }

    [XmlAttribute("RawVolume")]
    [DisplayName("Raw Volume")]
    public float RawVolume { get; set; }

    [XmlAttribute("RawMass")]
    [DisplayName("Raw Mass")]
    public float RawMass { get; set; }

    [XmlAttribute("CPrime")]
    [DisplayName("C-Prime")]
    public float CPrime { get; set; }

    [XmlAttribute("FlowFactor")]
    [DisplayName("Flow Factor")]
    public float FlowFactor { get; set; }

    [XmlAttribute("Volume")]
    [DisplayName("Volume")]
    public float Volume { get; set; }

    [XmlAttribute("Energy")]
    [DisplayName("Energy")]
    public float Energy { get; set; }

    [XmlAttribute("Mass")]
    [DisplayName("Mass")]
    public float Mass { get; set; }

    [XmlAttribute("KFactor")]
    [DisplayName("K Factor")]
    public float KFactor { get; set; }

    [XmlAttribute("MFactor")]
    [DisplayName("Meter Factor")]
    public float MFactor { get; set; }

    [XmlAttribute("Fpv")]
    [DisplayName("Fpv")]
    public float Fpv { get; set; }

    [XmlAttribute("PulseIndexStart")]
    [DisplayName("Pulse Index Start")]
    public int PulseIndexStart { get; set; }

    [XmlAttribute("PulseIndexEnd")]
    [DisplayName("Pulse Index End")]
    public int PulseIndexEnd { get; set; }

    [XmlAttribute("RawVolumeIndexStart")]
    [DisplayName("Raw Volume Index Start")]
    public int RawVolumeIndexStart { get; set; }

    [XmlAttribute("RawMassIndexStart")]
    [DisplayName("Raw Mass Index Start")]
    public int RawMassIndexStart { get; set; }

    [XmlAttribute("RawVolumeIndexEnd")]
    [DisplayName("Raw Volume Index End")]
    public int RawVolumeIndexEnd { get; set; }

    [XmlAttribute("RawMassIndexEnd")]
    [DisplayName("Raw Mass Index End")]
    public int RawMassIndexEnd { get; set; }

    [XmlAttribute("VolumeIndexStart")]
    [DisplayName("Volume Index Start")]
    public int VolumeIndexStart { get; set; }

    [XmlAttribute("VolumeIndexEnd")]
    [DisplayName("Volume Index End")]
    public int VolumeIndexEnd { get; set; }

    [XmlAttribute("MassIndexStart")]
    [DisplayName("Mass Index Start")]
    public int MassIndexStart { get; set; }

    [XmlAttribute("MassIndexEnd")]
    [DisplayName("Mass Index End")]
    public int MassIndexEnd { get; set; }

    [XmlAttribute("UserDefined01")]
    [DisplayName("User Defined 01")]
    public float UserDefined01 { get; set; }

    [XmlAttribute("UserDefined02")]
    [DisplayName("User Defined 02")]
    public float UserDefined02 { get; set; }

    [XmlAttribute("UserDefined03")]
    [DisplayName("User Defined 03")]
    public float UserDefined03 { get; set; }

    [XmlAttribute("UserDefined04")]
    [DisplayName("User Defined 04")]
    public float UserDefined04 { get; set; }

    [XmlAttribute("UserDefined05")]
    [DisplayName("User Defined 05")]
    public float UserDefined05 { get; set; }

    [XmlAttribute("UserDefined06")]
    [DisplayName("User Defined 06")]
    public float UserDefined06 { get; set; }

    [XmlAttribute("UserDefined07")]
    [DisplayName("User Defined 07")]
    public float UserDefined07 { get; set; }

    [XmlAttribute("UserDefined08")]
    [DisplayName("User Defined 08")]
    public float UserDefined08 { get; set; }

    [XmlAttribute("UserDefined09")]
    [DisplayName("User Defined 09")]
    public string UserDefined09 { get; set; }

    [XmlAttribute("UserDefined10")]
    [DisplayName("User Defined 10")]
    public string UserDefined10 { get; set; }

    [XmlAttribute("GasDifferentialPressureY")]
    [DisplayName("Gas: Differential Pressure Y")]
    public float GasDifferentialPressureY { get; set; }

    [XmlAttribute("Unused138")]
    [DisplayName("Unused (142)")]
    public string Unused138 { get; set; }

    /// <summary>
    /// The first of the fluid property fields that exist only in type 2. Like the composition that
    /// follows, it is a plain float with no unit conversion applied.
    /// </summary>
    [XmlAttribute("RatioOfSpecificHeats")]
    [DisplayName("Ratio Of Specific Heats")]
    public float RatioOfSpecificHeats { get; set; }

    [XmlAttribute("Viscosity")]
    [DisplayName("Viscosity")]
    public float Viscosity { get; set; }

    [XmlAttribute("HeatingValue")]
    [DisplayName("Heating Value")]
    public float HeatingValue { get; set; }

    [XmlAttribute("RelativeDensity")]
    [DisplayName("Relative Density")]
    public float RelativeDensity { get; set; }

    /// <summary>
    /// The gas composition starts here, one float per component, with the chemical shorthand shown
    /// in each DisplayName. The values are stored as given: nothing here checks that they add up to
    /// any total.
    /// </summary>
    [XmlAttribute("CarbonDioxide")]
    [DisplayName("Carbon Dioxide (CO2)")]
    public float CarbonDioxide { get; set; }

    [XmlAttribute("Nitrogen")]
    [DisplayName("Nitrogen (N2)")]
    public float Nitrogen { get; set; }

    [XmlAttribute("Methane")]
    [DisplayName("Methane (C1)")]
    public float Methane { get; set; }

    [XmlAttribute("Ethane")]
    [DisplayName("Ethane (C2)")]
    public float Ethane { get; set; }

    [XmlAttribute("Propane")]
    [DisplayName("Propane (C3)")]
    public float Propane { get; set; }

    [XmlAttribute("IsoButane")]
    [DisplayName("IsoButane (IC4)")]
    public float IsoButane { get; set; }

    [XmlAttribute("NButane")]
    [DisplayName("n-Butane (NC4)")]
    public float NButane { get; set; }

    [XmlAttribute("IsoPentane")]
    [DisplayName("Isopentane (IC5)")]
    public float IsoPentane { get; set; }

    [XmlAttribute("NPentane")]
    [DisplayName("n-Pentane (NC5)")]
    public float NPentane { get; set; }

    [XmlAttribute("NeoPentane")]
    [DisplayName("NeoPentane (NEO)")]
    public float NeoPentane { get; set; }

    [XmlAttribute("Hexane")]
    [DisplayName("Hexane (C6)")]
    public float Hexane { get; set; }

    [XmlAttribute("Heptane")]
    [DisplayName("Heptane (C7)")]
    public float Heptane { get; set; }

    [XmlAttribute("Octane")]
    [DisplayName("Octane (C8)")]
    public float Octane { get; set; }

    [XmlAttribute("Nonane")]
    [DisplayName("Nonane (C9)")]
    public float Nonane { get; set; }

    [XmlAttribute("Decane")]
    [DisplayName("Decane (C10)")]
    public float Decane { get; set; }

    [XmlAttribute("Ethylene")]
    [DisplayName("Ethylene (C2H4)")]
    public float Ethylene { get; set; }

    [XmlAttribute("Propylene")]
    [DisplayName("Propylene (C3H6)")]
    public float Propylene { get; set; }

    [XmlAttribute("Hydrogen")]
    [DisplayName("Hydrogen (H2)")]
    public float Hydrogen { get; set; }

    [XmlAttribute("CarbonMonoxide")]
    [DisplayName("Carbon Monoxide (CO)")]
    public float CarbonMonoxide { get; set; }

    [XmlAttribute("Argon")]
    [DisplayName("Argon (Ar)")]
    public float Argon { get; set; }

    [XmlAttribute("Oxygen")]
    [DisplayName("Oxygen (O2)")]
    public float Oxygen { get; set; }

    [XmlAttribute("Water")]
    [DisplayName("Water (H2O)")]
    public float Water { get; set; }

    [XmlAttribute("HydrogenSulfide")]
    [DisplayName("Hydrogen Sulfide (H2S)")]
    public float HydrogenSulfide { get; set; }

    /// <summary>
    /// The last component field. A new component added to the list also needs a default line in the
    /// constructor, or it starts at 0 instead of the no-value marker.
    /// </summary>
    [XmlAttribute("Helium")]
    [DisplayName("Helium (He)")]
    public float Helium { get; set; }
  };
};
