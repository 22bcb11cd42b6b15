/*
 * Holds one gas history record in the FlowCal v7 layout as a property bag that XmlSerializer can
 * write as attributes of a HistoryGasType1 element and that a property grid shows under the
 * DisplayName labels. The constructor marks every numeric property as empty, using
 * FlowCal.nNoValue for int properties and FlowCal.fNoValue for float properties, and fills the two
 * text fields with NUL characters. No member reads the size constants except the constructor,
 * which uses the two UserDefined sizes. DisplayTimeStamp is the only computed member and turns the
 * integer TimeStamp into readable text.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;


namespace GallaTia
{
    #region FlowCal v7 - HistoryGasType1 Structure

    /// <summary>
    /// FlowCal v7 HistoryGasType1 Data Structure
    /// </summary>
    [System.Serializable()]
    [XmlRoot("HistoryGasType1")]
    public class FlowCal_v7_HistoryGasType1
    {

        #region Constructor

        /// <summary>
        /// Leaves the record in an all-empty state so that a caller sets only the fields it has;
        /// any property never assigned keeps its marker and is serialized as that marker, not as 0.
        /// </summary>
        public FlowCal_v7_HistoryGasType1()
        {


            // TimeStamp, Duration and FlowTime are ints and take the int marker, while the
            // measured values from DifferentialPressure to Fpv are floats and take the float one.
            TimeStamp = FlowCal.nNoValue;
            Duration = FlowCal.nNoValue;
            FlowTime = FlowCal.nNoValue;
            // These fifteen float measurements are independent auto-properties, so the order of
            // the assignments has no effect.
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

            // The index pairs are ints and take the int form of the marker. Keep each constant matched
            // to its property's type.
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

            // UserDefined01 to UserDefined08 are floats and start at the float marker, like the
            // measured values.
            UserDefined01 = FlowCal.fNoValue;
            UserDefined02 = FlowCal.fNoValue;
            UserDefined03 = FlowCal.fNoValue;
            UserDefined04 = FlowCal.fNoValue;
            UserDefined05 = FlowCal.fNoValue;
            UserDefined06 = FlowCal.fNoValue;
            UserDefined07 = FlowCal.fNoValue;
            UserDefined08 = FlowCal.fNoValue;

            // Each text slot starts as exactly UserDefined09_Size or UserDefined10_Size NUL
            // characters, 11 with the current constants, rather than as an empty string or null.
            // Only this constructor applies those lengths; the setters store a later value at
            // whatever length it has.
            UserDefined09 = string.Empty.PadRight(UserDefined09_Size, '\x00');
            UserDefined10 = string.Empty.PadRight(UserDefined10_Size, '\x00');

        }

         #endregion


        /// <summary>
        /// This size is a fixed literal. No code in this class derives it from the property list or
        /// checks it, so it must be edited by hand whenever the record layout changes.
        /// </summary>
        public const int HistoryGasType1_Size = 138;

        /// <summary>
        /// These lengths are used only by the constructor to pad UserDefined09 and UserDefined10,
        /// so changing either one changes the length of the initial NUL string.
        /// </summary>
        public const int UserDefined09_Size = 11;
        public const int UserDefined10_Size = 11;




        #region timestamp properties


        /// <summary>
        /// Time Stamp
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public int TimeStamp { get; set; }


        /// <summary>
        /// Display Time Stamp
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            // The text is computed from TimeStamp on each read and has no setter, so it always
            // reflects the current TimeStamp. Browsable(false) hides the raw TimeStamp from the
            // property grid, and this text is shown in its place under the label Time Stamp.
            get
            {
                // A negative TimeStamp is reported as text instead of being converted; for
                // example, -5 gives "invalid (-5)". On a newly built record, what this shows
                // depends on the sign of FlowCal.nNoValue.
                if (TimeStamp < 0)
                {
                    return ("invalid (" + TimeStamp.ToString() + ")");
                }
                else
                {
                    // Seconds are counted from 1969/12/31 18:00:00, six hours before 1970/01/01
                    // 00:00:00. So TimeStamp 0 prints "1969/12/31 18:00:00 (0)", and 86400 prints
                    // "1970/01/01 18:00:00 (86400)".
                    DateTime epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = epoch.Ticks;
                    // The cast to long comes before the multiply, because seconds times
                    // TimeSpan.TicksPerSecond (10,000,000) would overflow an int after about 214
                    // seconds. With the cast, even int.MaxValue, 2147483647, stays in range and
                    // yields 2038/01/18 21:14:07.
                    long ticks = ((long)TimeStamp * TimeSpan.TicksPerSecond) + epochTicks;
                    // A DateTime built from raw ticks has DateTimeKind.Unspecified, so the Utc
                    // kind of epoch is not carried over and formatting applies no time zone shift.
                    DateTime time = new DateTime(ticks);
                    // In a .NET custom format, / and : are replaced by the current culture's date
                    // and time separators, so the output can differ between cultures; the raw
                    // count is appended in parentheses.
                    return (time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")");
                }
            }

        }

        #endregion


        #region duration properties

        /// <summary>
        /// Duration Time
        /// </summary>
        [XmlAttribute("Duration")]
        [DisplayName("Duration")]
        public int Duration { get; set; }

        #endregion


        #region flow time properties

        /// <summary>
        /// Flow Time
        /// </summary>
        [XmlAttribute("FlowTime")]
        [DisplayName("Flow Time")]
        public int FlowTime { get; set; }

        #endregion


        #region diff pressure properties

        /// <summary>
        /// Diff Pressure
        /// </summary>
        [XmlAttribute("DifferentialPressure")]
        [DisplayName("Differential Pressure")]
        public float DifferentialPressure { get; set; }

        #endregion


        #region pulses properties

        /// <summary>
        /// Pulses
        /// </summary>
        [XmlAttribute("Pulses")]
        [DisplayName("Pulses")]
        public float Pulses { get; set; }

        #endregion


        #region pressure properties

        /// <summary>
        /// Pressure
        /// </summary>
        [XmlAttribute("Pressure")]
        [DisplayName("Pressure")]
        public float Pressure { get; set; }

        #endregion


        #region temperature properties

        /// <summary>
        /// Temperature
        /// </summary>
        [XmlAttribute("Temperature")]
        [DisplayName("Temperature")]
        public float Temperature { get; set; }

        #endregion


        #region extension properties

        /// <summary>
        /// Extension
        /// </summary>
        [XmlAttribute("Extension")]
        [DisplayName("Extension")]
        public float Extension { get; set; }

        #endregion


        #region raw volume properties

        /// <summary>
        /// Raw Volume
        /// </summary>
        [XmlAttribute("RawVolume")]
        [DisplayName("Raw Volume")]
        public float RawVolume { get; set; }

        #endregion


        #region raw mass properties

        /// <summary>
        /// Raw Mass
        /// </summary>
        [XmlAttribute("RawMass")]
        [DisplayName("Raw Mass")]
        public float RawMass { get; set; }

        #endregion


        #region CPrime properties

        /// <summary>
        /// CPrime
        /// </summary>
        [XmlAttribute("CPrime")]
        [DisplayName("C-Prime")]
        public float CPrime { get; set; }

        #endregion


        #region flow factor properties

        /// <summary>
        /// Flow Factor
        /// </summary>
        [XmlAttribute("FlowFactor")]
        [DisplayName("Flow Factor")]
        public float FlowFactor { get; set; }

        #endregion


        #region volume properties

        /// <summary>
        /// Volume
        /// </summary>
        [XmlAttribute("Volume")]
        [DisplayName("Volume")]
        public float Volume { get; set; }

        #endregion


        #region energy properties

        /// <summary>
        /// Energy
        /// </summary>
        [XmlAttribute("Energy")]
        [DisplayName("Energy")]
        public float Energy { get; set; }

        #endregion


        #region mass properties

        /// <summary>
        /// Mass
        /// </summary>
        [XmlAttribute("Mass")]
        [DisplayName("Mass")]
        public float Mass { get; set; }

        #endregion


        #region kfactor properties

        /// <summary>
        /// K-Factor
        /// </summary>
        [XmlAttribute("KFactor")]
        [DisplayName("K Factor")]
        public float KFactor { get; set; }

        #endregion


        #region mfactor properties

        /// <summary>
        /// M-Factor
        /// </summary>
        [XmlAttribute("MFactor")]
        [DisplayName("Meter Factor")]
        public float MFactor { get; set; }

        #endregion


        #region fpv properties

        /// <summary>
        /// Fpv
        /// </summary>
        [XmlAttribute("Fpv")]
        [DisplayName("Fpv")]
        public float Fpv { get; set; }

        #endregion


        #region pulse start end properties

        /// <summary>
        /// Pulse Index Start
        /// </summary>
        [XmlAttribute("PulseIndexStart")]
        [DisplayName("Pulse Index Start")]
        public int PulseIndexStart { get; set; }


        /// <summary>
        /// Pulse Index End
        /// </summary>
        [XmlAttribute("PulseIndexEnd")]
        [DisplayName("Pulse Index End")]
        public int PulseIndexEnd { get; set; }

        #endregion


        #region raw volume start end properties

        /// <summary>
        /// Raw Volume Index Start
        /// </summary>
        [XmlAttribute("RawVolumeIndexStart")]
        [DisplayName("Raw Volume Index Start")]
        public int RawVolumeIndexStart { get; set; }


        /// <summary>
        /// Raw Mass Index Start
        /// </summary>
        [XmlAttribute("RawMassIndexStart")]
        [DisplayName("Raw Mass Index Start")]
        public int RawMassIndexStart { get; set; }


        /// <summary>
        /// Raw Volume Index End
        /// </summary>
        [XmlAttribute("RawVolumeIndexEnd")]
        [DisplayName("Raw Volume Index End")]
        public int RawVolumeIndexEnd { get; set; }


        /// <summary>
        /// Raw Mass Index End
        /// </summary>
        [XmlAttribute("RawMassIndexEnd")]
        [DisplayName("Raw Mass Index End")]
        public int RawMassIndexEnd { get; set; }


        /// <summary>
        /// Volume Index Start
        /// </summary>
        [XmlAttribute("VolumeIndexStart")]
        [DisplayName("Volume Index Start")]
        public int VolumeIndexStart { get; set; }


        /// <summary>
        /// Volume Index End
        /// </summary>
        [XmlAttribute("VolumeIndexEnd")]
        [DisplayName("Volume Index End")]
        public int VolumeIndexEnd { get; set; }


        /// <summary>
        /// Mass Index Start
        /// </summary>
        [XmlAttribute("MassIndexStart")]
        [DisplayName("Mass Index Start")]
        public int MassIndexStart { get; set; }


        /// <summary>
        /// Mass Index End
        /// </summary>
        [XmlAttribute("MassIndexEnd")]
        [DisplayName("Mass Index End")]
        public int MassIndexEnd { get; set; }

        #endregion


        #region user defined 01 - 08 properties

        /// <summary>
        /// User Defined 01
        /// </summary>
        [XmlAttribute("UserDefined01")]
        [DisplayName("User Defined 01")]
        public float UserDefined01 { get; set; }


        /// <summary>
        /// User Defined 02
        /// </summary>
        [XmlAttribute("UserDefined02")]
        [DisplayName("User Defined 02")]
        public float UserDefined02 { get; set; }


        /// <summary>
        /// User Defined 03
        /// </summary>
        [XmlAttribute("UserDefined03")]
        [DisplayName("User Defined 03")]
        public float UserDefined03 { get; set; }

        /// <summary>
        /// User Defined 04
        /// </summary>
        [XmlAttribute("UserDefined04")]
        [DisplayName("User Defined 04")]
        public float UserDefined04 { get; set; }


        /// <summary>
        /// User Defined 05
        /// </summary>
        [XmlAttribute("UserDefined05")]
        [DisplayName("User Defined 05")]
        public float UserDefined05 { get; set; }


        /// <summary>
        /// User Defined 06
        /// </summary>
        [XmlAttribute("UserDefined06")]
        [DisplayName("User Defined 06")]
        public float UserDefined06 { get; set; }


        /// <summary>
        /// User Defined 07
        /// </summary>
        [XmlAttribute("UserDefined07")]
        [DisplayName("User Defined 07")]
        public float UserDefined07 { get; set; }


        /// <summary>
        /// User Defined 08
        /// </summary>
        [XmlAttribute("UserDefined08")]
        [DisplayName("User Defined 08")]
        public float UserDefined08 { get; set; }

        #endregion


        #region user defined 09 - 10 properties

        /// <summary>
        /// User Defined 09
        /// </summary>
        [XmlAttribute("UserDefined09")]
        [DisplayName("User Defined 09")]
        public String UserDefined09 { get; set; }


        /// <summary>
        /// User Defined 10
        /// </summary>
        [XmlAttribute("UserDefined10")]
        [DisplayName("User Defined 10")]
        public String UserDefined10 { get; set; }

        #endregion
    }

    #endregion

}
