/*
 * Holds one liquid flow history record, exposed both as XML attributes and as labelled rows in a
 * property grid. The constructor puts the no-value marker of the matching type into every numeric
 * field (nNoValue for int, fNoValue for float, dblNoValue for double, sNoValue for short) and
 * fills the three strings with NUL characters to their fixed widths, so an unset value stays
 * distinct from a real zero. DisplayTimeStamp is the only computed member; it turns the raw second
 * count, hidden from the grid, into a date string.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("HistoryLiquidType11")]
    public class FlowCal_v8_HistoryLiquidType11
    {
        #region Constants
        public const int HistoryLiquidType11_Size = 390;
        /// <summary>
        /// Widths for the NUL-filled strings; only the constructor applies them, the setters accept
        /// any length.
        /// </summary>
        public const int UserDefined09_Size = 11;
        public const int UserDefined10_Size = 11;
        public const int Unused_Size = 186;
        #endregion

        #region Constructor
        public FlowCal_v8_HistoryLiquidType11()
        {
            // TimeStamp, Duration and FlowTime are ints and take the int marker.
            this.TimeStamp                          = FlowCal.nNoValue;
            this.Duration                           = FlowCal.nNoValue;
            this.FlowTime                           = FlowCal.nNoValue;
            this.ObservedDensity                    = FlowCal.fNoValue;
            this.CorrectedDensity                   = FlowCal.fNoValue;
            this.DensityTemperature                 = FlowCal.fNoValue;
            this.DensityPressure                    = FlowCal.fNoValue;
            this.UncorrectedDensity                 = FlowCal.fNoValue;
            this.MeterFlowingDensity                = FlowCal.fNoValue;
            this.MeterTemperature                   = FlowCal.fNoValue;
            this.MeterPressure                      = FlowCal.fNoValue;
            // Volumes, their start and end indexes, and mass are doubles and take dblNoValue.
            this.IndicatedVolume                    = FlowCal.dblNoValue;
            this.IndicatedVolumeIndexStart          = FlowCal.dblNoValue;
            this.IndicatedVolumeIndexEnd            = FlowCal.dblNoValue;
            this.GrossVolume                        = FlowCal.dblNoValue;
            this.GrossVolumeIndexStart              = FlowCal.dblNoValue;
            this.GrossVolumeIndexEnd                = FlowCal.dblNoValue;
            this.GrossStandardVolume                = FlowCal.dblNoValue;
            this.GrossStandardVolumeIndexStart      = FlowCal.dblNoValue;
            this.GrossStandardVolumeIndexEnd        = FlowCal.dblNoValue;
            this.Mass                               = FlowCal.dblNoValue;
            this.MassIndexStart                     = FlowCal.dblNoValue;
            this.MassIndexEnd                       = FlowCal.dblNoValue;
            this.UserDefined01                      = FlowCal.fNoValue;
            this.UserDefined02                      = FlowCal.fNoValue;
            this.UserDefined03                      = FlowCal.fNoValue;
            this.UserDefined04                      = FlowCal.fNoValue;
            this.UserDefined05                      = FlowCal.fNoValue;
            this.UserDefined06                      = FlowCal.fNoValue;
            this.UserDefined07                      = FlowCal.fNoValue;
            this.UserDefined08                      = FlowCal.fNoValue;
            // 11 NUL characters mark an empty text field where numeric fields use a no-value
            // constant.
            this.UserDefined09                      = string.Empty.PadRight(
                FlowCal_v8_HistoryLiquidType11.UserDefined09_Size, (char)0);
            this.UserDefined10                      = string.Empty.PadRight(
                FlowCal_v8_HistoryLiquidType11.UserDefined10_Size, (char)0);
            // The two alternate density forms start unset like ObservedDensity itself.
            this.ObservedDensityInRelativeDensity   = FlowCal.fNoValue;
            this.ObservedDensityInAPIDegrees        = FlowCal.fNoValue;
            // ProductIndex is a short, so it takes the short marker. The value -32000 fits in
            // that range without loss.
            this.ProductIndex                       = FlowCal.sNoValue;
            this.CoriolisDriveGain                  = FlowCal.fNoValue;

            // The reserved field starts at its full width of 186 NUL characters.
            this.Unused                             = string.Empty.PadRight(
                FlowCal_v8_HistoryLiquidType11.Unused_Size, (char)0);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Seconds from the 1969-12-31 18:00 reference used by DisplayTimeStamp; hidden from the
        /// grid.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public int TimeStamp { get; set; }

        /// <summary>
        /// Read-only, so XmlSerializer skips it and XML holds only the raw TimeStamp.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string sReturnValue;

                // TimeStamp is an int here, so negative values reach the else branch: -5 shows
                // "invalid (-5)".
                if (this.TimeStamp >= 0)
                {
                    // Counting starts at 1969-12-31 18:00, so 86400 shows "1970/01/01 18:00:00
                    // (86400)".
                    DateTime dtTimeStampEpoch        = new DateTime(1969, 12, 31, 18, 00, 00, 
                        DateTimeKind.Utc);

                    long     lTimeStampEpochInTicks  = dtTimeStampEpoch.Ticks;
                    // Multiplying the int by a long constant promotes the product to long. Even
                    // int.MaxValue seconds times 10,000,000 ticks cannot overflow.
                    long     lTimeStampActualInTicks = (this.TimeStamp * TimeSpan.TicksPerSecond) +
                                                       lTimeStampEpochInTicks;
                    // Kind is Unspecified, so the shifted clock is formatted as is with no
                    // local-time conversion; int.MaxValue lands in 2038, inside DateTime range.
                    DateTime dtTimeStamp             = new DateTime(lTimeStampActualInTicks);
                    // In a custom format, "/" and ":" are replaced by the current culture's
                    // separators, so output can differ by machine; the raw seconds follow in
                    // parentheses.
                    sReturnValue = dtTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") +
                                   " (" + this.TimeStamp.ToString() + ")";
                }
                else
                {
                    sReturnValue = "invalid (" + this.TimeStamp.ToString() + ")";
                }

                return sReturnValue;
            }
        }

        /// <summary>
        /// Duration and FlowTime are shown as raw ints, with none of the formatting TimeStamp gets.
        /// </summary>
        [XmlAttribute("Duration")]
        [DisplayName("Duration")]
        public int Duration { get; set; }

        [XmlAttribute("FlowTime")]
        [DisplayName("Flow Time")]
        public int FlowTime { get; set; }

        /// <summary>
        /// Densities and sensor readings are float, while the volumes and mass below are double.
        /// </summary>
        [XmlAttribute("ObservedDensity")]
        [DisplayName("Observed Density")]
        public float ObservedDensity { get; set; }

        [XmlAttribute("CorrectedDensity")]
        [DisplayName("Corrected Density")]
        public float CorrectedDensity { get; set; }

        [XmlAttribute("DensityTemperature")]
        [DisplayName("Density Temperature")]
        public float DensityTemperature { get; set; }

        [XmlAttribute("DensityPressure")]
        [DisplayName("Density Pressure")]
        public float DensityPressure { get; set; }

        [XmlAttribute("UncorrectedDensity")]
        [DisplayName("Uncorrected Density")]
        public float UncorrectedDensity { get; set; }

        [XmlAttribute("MeterFlowingDensity")]
        [DisplayName("Meter Flowing Density")]
        public float MeterFlowingDensity { get; set; }

        [XmlAttribute("MeterTemperature")]
        [DisplayName("Meter Temperature")]
        public float MeterTemperature { get; set; }

        [XmlAttribute("MeterPressure")]
        [DisplayName("Meter Pressure")]
        public float MeterPressure { get; set; }

        /// <summary>
        /// Each volume comes with a start and end index; the class stores all three as given and
        /// computes none from the others.
        /// </summary>
        [XmlAttribute("IndicatedVolume")]
        [DisplayName("Indicated Volume (IV)")]
        public double IndicatedVolume { get; set; }

        [XmlAttribute("IndicatedVolumeIndexStart")]
        [DisplayName("IV Index Start")]
        public double IndicatedVolumeIndexStart { get; set; }

        [XmlAttribute("IndicatedVolumeIndexEnd")]
        [DisplayName("IV Index End")]
        public double IndicatedVolumeIndexEnd { get; set; }

        [XmlAttribute("GrossVolume")]
        [DisplayName("Gross Volume (GV)")]
        public double GrossVolume { get; set; }

        [XmlAttribute("GrossVolumeIndexStart")]
        [DisplayName("GV Index Start")]
        public double GrossVolumeIndexStart { get; set; }

        [XmlAttribute("GrossVolumeIndexEnd")]
        [DisplayName("GV Index End")]
        public double GrossVolumeIndexEnd { get; set; }

        [XmlAttribute("GrossStandardVolume")]
        [DisplayName("Gross Std Volume (GSV)")]
        public double GrossStandardVolume { get; set; }

        [XmlAttribute("GrossStandardVolumeIndexStart")]
        [DisplayName("GSV Index Start")]
        public double GrossStandardVolumeIndexStart { get; set; }

        [XmlAttribute("GrossStandardVolumeIndexEnd")]
        [DisplayName("GSV Index End")]
        public double GrossStandardVolumeIndexEnd { get; set; }

        /// <summary>
        /// Mass follows the same value, start index and end index pattern as the volumes.
        /// </summary>
        [XmlAttribute("Mass")]
        [DisplayName("Mass")]
        public double Mass { get; set; }

        [XmlAttribute("MassIndexStart")]
        [DisplayName("Mass Index Start")]
        public double MassIndexStart { get; set; }

        [XmlAttribute("MassIndexEnd")]
        [DisplayName("Mass Index End")]
        public double MassIndexEnd { get; set; }

        /// <summary>
        /// The eight numeric user slots start at fNoValue; slots 09 and 10 are strings instead.
        /// </summary>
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
        /// The constructor fills it to UserDefined09_Size; a value of another length assigned later
        /// is kept unchanged.
        /// </summary>
        [XmlAttribute("UserDefined09")]
        [DisplayName("User Defined 09")]
        public string UserDefined09 { get; set; }

        [XmlAttribute("UserDefined10")]
        [DisplayName("User Defined 10")]
        public string UserDefined10 { get; set; }

        /// <summary>
        /// Stored apart from ObservedDensity; no conversion between the three density forms happens
        /// here.
        /// </summary>
        [XmlAttribute("ObservedDensityInRelativeDensity")]
        [DisplayName("Observed Density In Relative Density")]
        public float ObservedDensityInRelativeDensity { get; set; }

        [XmlAttribute("ObservedDensityInAPIDegrees")]
        [DisplayName("Observed Density In API Degrees")]
        public float ObservedDensityInAPIDegrees { get; set; }

        [XmlAttribute("ProductIndex")]
        [DisplayName("Product Index")]
        public short ProductIndex { get; set; }

        /// <summary>
        /// Like every other field, it starts at its type's no-value marker.
        /// </summary>
        [XmlAttribute("CoriolisDriveGain")]
        [DisplayName("Coriolis Drive Gain")]
        public float CoriolisDriveGain { get; set; }

        /// <summary>
        /// Set to 186 NUL characters by the constructor and serialized as an attribute like any
        /// other string.
        /// </summary>
        [XmlAttribute("Unused")]
        [DisplayName("Unused")]
        public string Unused { get; set; }
        #endregion
    }
}
