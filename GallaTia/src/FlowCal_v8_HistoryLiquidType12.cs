/*
 * Holds one liquid history record of type 12 as a flat set of measurement, volume, index and
 * factor properties that XmlSerializer writes as attributes of a single HistoryLiquidType12
 * element. The constructor starts every property at a FlowCal no-value sentinel, or at a
 * NUL-filled string for the text fields. DisplayName attributes label the properties for a
 * property grid. TimeStamp holds raw seconds and is hidden from that grid, while DisplayTimeStamp
 * turns it into readable date text each time it is read. Nothing in the class computes or checks
 * one value against another; it only stores them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// The XmlRoot name fixes the element name for a serialized instance, so renaming the class
    /// leaves existing XML readable.
    /// </summary>
    [Serializable()]
    [XmlRoot("HistoryLiquidType12")]
    public class FlowCal_v8_HistoryLiquidType12
    {
        public const int HistoryLiquidType12_Size = 518;
        /// <summary>
        /// These are the character counts the constructor pads the text fields to; the setters do
        /// not enforce them, so a longer or shorter string assigned later is kept as given.
        /// </summary>
        public const int UserDefined09_Size = 11;
        public const int UserDefined10_Size = 11;
        public const int Unused_Size = 186;

        /// <summary>
        /// Each property gets the sentinel that matches its type: nNoValue for Int32, fNoValue for
        /// float, dblNoValue for double and sNoValue for the one Int16. A fresh instance therefore
        /// carries no-value markers rather than zeros, and the assignments follow the same order as
        /// the property declarations below.
        /// </summary>
        public FlowCal_v8_HistoryLiquidType12()
        {
            TimeStamp = FlowCal.nNoValue;
            Duration = FlowCal.nNoValue;
            FlowTime = FlowCal.nNoValue;
            ObservedDensity = FlowCal.fNoValue;
            CorrectedDensity = FlowCal.fNoValue;
            DensityTemperature = FlowCal.fNoValue;
            DensityPressure = FlowCal.fNoValue;
            UncorrectedDensity = FlowCal.fNoValue;
            MeterFlowingDensity = FlowCal.fNoValue;
            MeterTemperature = FlowCal.fNoValue;
            MeterPressure = FlowCal.fNoValue;
            IndicatedVolume = FlowCal.dblNoValue;
            IndicatedVolumeIndexStart = FlowCal.dblNoValue;
            IndicatedVolumeIndexEnd = FlowCal.dblNoValue;
            GrossVolume = FlowCal.dblNoValue;
            GrossVolumeIndexStart = FlowCal.dblNoValue;
            GrossVolumeIndexEnd = FlowCal.dblNoValue;
            GrossStandardVolume = FlowCal.dblNoValue;
            GrossStandardVolumeIndexStart = FlowCal.dblNoValue;
            GrossStandardVolumeIndexEnd = FlowCal.dblNoValue;
            Mass = FlowCal.dblNoValue;
            MassIndexStart = FlowCal.dblNoValue;
            MassIndexEnd = FlowCal.dblNoValue;
            UserDefined01 = FlowCal.fNoValue;
            UserDefined02 = FlowCal.fNoValue;
            UserDefined03 = FlowCal.fNoValue;
            UserDefined04 = FlowCal.fNoValue;
            UserDefined05 = FlowCal.fNoValue;
            UserDefined06 = FlowCal.fNoValue;
            UserDefined07 = FlowCal.fNoValue;
            UserDefined08 = FlowCal.fNoValue;
            // string.Empty.PadRight(11, '\0') yields a string of exactly 11 NUL characters, so the
            // default has the fixed length named by UserDefined09_Size rather than being empty.
            UserDefined09 = string.Empty.PadRight(UserDefined09_Size, '\0');
            UserDefined10 = string.Empty.PadRight(UserDefined10_Size, '\0');
            ObservedDensityInRelativeDensity = FlowCal.fNoValue;
            ObservedDensityInAPIDegrees = FlowCal.fNoValue;
            ProductIndex = FlowCal.sNoValue;
            CoriolisDriveGain = FlowCal.fNoValue;
            // The filler starts as 186 NUL characters and, like every other property, is public
            // and carries an XmlAttribute.
            Unused = string.Empty.PadRight(Unused_Size, '\0');
            NetStandardVolume = FlowCal.dblNoValue;
            NetStandardVolumeIndexStart = FlowCal.dblNoValue;
            NetStandardVolumeIndexEnd = FlowCal.dblNoValue;
            SWVolume = FlowCal.dblNoValue;
            SWIndexStart = FlowCal.dblNoValue;
            SWIndexEnd = FlowCal.dblNoValue;
            SWPercent = FlowCal.fNoValue;
            SWCorrection = FlowCal.fNoValue;
            Pulses = FlowCal.dblNoValue;
            OrificeDifferential = FlowCal.dblNoValue;
            PulseIndexStart = FlowCal.dblNoValue;
            OrificeExtension = FlowCal.dblNoValue;
            PulseIndexEnd = FlowCal.dblNoValue;
            OrificeCPrime = FlowCal.dblNoValue;
            GasEquivalentVolume = FlowCal.fNoValue;
            GasEquivalentEnergy = FlowCal.fNoValue;
            DensitometerFactor = FlowCal.fNoValue;
            MeterFactor = FlowCal.fNoValue;
            KFactor = FlowCal.fNoValue;
            EquilibriumVaporPressure = FlowCal.fNoValue;
            CTL = FlowCal.fNoValue;
            CPL = FlowCal.fNoValue;
            CTPL = FlowCal.fNoValue;
            CCF = FlowCal.fNoValue;
            Viscosity = FlowCal.fNoValue;
            SpecificHeatRatio = FlowCal.fNoValue;
        }
        /// <summary>
        /// Browsable(false) keeps the raw seconds out of the property grid; DisplayTimeStamp shows
        /// the same value as date text.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public Int32 TimeStamp { get; set; }
        /// <summary>
        /// Having only a getter, this property is rebuilt from TimeStamp on every read and is never
        /// set from XML, since XmlSerializer handles only public properties with both get and set.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string DateText;
                // Zero counts as a valid stamp and maps to the seed instant itself; any negative
                // value skips the date math and gives text such as "invalid (-5)".
                if (TimeStamp >= 0)
                {
                    // The seed is 1969-12-31 18:00:00 UTC, six hours before 1970-01-01 00:00:00
                    // UTC, and TimeStamp counts whole seconds from that instant.
                    DateTime timeSeed = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = timeSeed.Ticks;
                    // Seconds become ticks at 10,000,000 each, and the product is computed in 64
                    // bits. For example, TimeStamp 86400 adds 864,000,000,000 ticks to the seed,
                    // giving 1970-01-01 18:00:00. Int32.MaxValue seconds is about 68 years, which
                    // stays well inside the DateTime range.
                    long timeLong = ((long)TimeStamp) * TimeSpan.TicksPerSecond + epochTicks;
                    // A DateTime built from ticks alone has Kind Unspecified, and no time-zone
                    // conversion happens, so the text shows the seed-based clock exactly as
                    // computed.
                    DateTime timeValue = new DateTime(timeLong);
                    // In a custom format string, "/" and ":" stand for the current culture's date
                    // and time separators. Under the invariant culture, TimeStamp 86400 prints as
                    // "1970/01/01 18:00:00 (86400)", with the raw seconds kept in parentheses.
                    DateText = timeValue.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
                }
                else
                {
                    DateText = "invalid (" + TimeStamp.ToString() + ")";
                }
                return DateText;
            }
        }
        [XmlAttribute("Duration")]
        [DisplayName("Duration")]
        public Int32 Duration { get; set; }
        [XmlAttribute("FlowTime")]
        [DisplayName("Flow Time")]
        public Int32 FlowTime { get; set; }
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
        /// Indicated, gross, gross standard and mass quantities each come as a value plus start and
        /// end index doubles; the class stores the three side by side and derives none of them from
        /// the others.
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
        [XmlAttribute("Mass")]
        [DisplayName("Mass")]
        public double Mass { get; set; }
        [XmlAttribute("MassIndexStart")]
        [DisplayName("Mass Index Start")]
        public double MassIndexStart { get; set; }
        [XmlAttribute("MassIndexEnd")]
        [DisplayName("Mass Index End")]
        public double MassIndexEnd { get; set; }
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
        /// The first eight user-defined fields are floats, while 09 and 10 are strings that default
        /// to 11 NUL characters each.
        /// </summary>
        [XmlAttribute("UserDefined09")]
        [DisplayName("User Defined 09")]
        public string UserDefined09 { get; set; }
        [XmlAttribute("UserDefined10")]
        [DisplayName("User Defined 10")]
        public string UserDefined10 { get; set; }
        [XmlAttribute("ObservedDensityInRelativeDensity")]
        [DisplayName("Observed Density In Relative Density")]
        public float ObservedDensityInRelativeDensity { get; set; }
        [XmlAttribute("ObservedDensityInAPIDegrees")]
        [DisplayName("Observed Density In API Degrees")]
        public float ObservedDensityInAPIDegrees { get; set; }
        /// <summary>
        /// ProductIndex is the only Int16 here, so it alone defaults to sNoValue.
        /// </summary>
        [XmlAttribute("ProductIndex")]
        [DisplayName("Product Index")]
        public Int16 ProductIndex { get; set; }
        [XmlAttribute("CoriolisDriveGain")]
        [DisplayName("Coriolis Drive Gain")]
        public float CoriolisDriveGain { get; set; }
        [XmlAttribute("Unused")]
        [DisplayName("Unused")]
        public string Unused { get; set; }
        /// <summary>
        /// The net standard and S&amp;W volume groups repeat the value-plus-start/end-index
        /// pattern, and the S&amp;W percent and correction are floats beside them.
        /// </summary>
        [XmlAttribute("NetStandardVolume")]
        [DisplayName("Net Std Volume (NSV)")]
        public double NetStandardVolume { get; set; }
        [XmlAttribute("NetStandardVolumeIndexStart")]
        [DisplayName("NSV Index Start")]
        public double NetStandardVolumeIndexStart { get; set; }
        [XmlAttribute("NetStandardVolumeIndexEnd")]
        [DisplayName("NSV Index End")]
        public double NetStandardVolumeIndexEnd { get; set; }
        [XmlAttribute("SWVolume")]
        [DisplayName("S&W Volume")]
        public double SWVolume { get; set; }
        [XmlAttribute("SWIndexStart")]
        [DisplayName("S&W Index Start")]
        public double SWIndexStart { get; set; }
        [XmlAttribute("SWIndexEnd")]
        [DisplayName("S&W Index End")]
        public double SWIndexEnd { get; set; }
        [XmlAttribute("SWPercent")]
        [DisplayName("S&W Percent")]
        public float SWPercent { get; set; }
        [XmlAttribute("SWCorrection")]
        [DisplayName("S&W Correction (CSW)")]
        public float SWCorrection { get; set; }
        /// <summary>
        /// The pulse and orifice properties alternate in declaration order, and the constructor
        /// assigns them in that same alternating order.
        /// </summary>
        [XmlAttribute("Pulses")]
        [DisplayName("Pulses")]
        public double Pulses { get; set; }
        [XmlAttribute("OrificeDifferential")]
        [DisplayName("Orifice Differential")]
        public double OrificeDifferential { get; set; }
        [XmlAttribute("PulseIndexStart")]
        [DisplayName("Pulse Index Start")]
        public double PulseIndexStart { get; set; }
        [XmlAttribute("OrificeExtension")]
        [DisplayName("Orifice Extension")]
        public double OrificeExtension { get; set; }
        [XmlAttribute("PulseIndexEnd")]
        [DisplayName("Pulse Index End")]
        public double PulseIndexEnd { get; set; }
        [XmlAttribute("OrificeCPrime")]
        [DisplayName("Orifice C Prime")]
        public double OrificeCPrime { get; set; }
        [XmlAttribute("GasEquivalentVolume")]
        [DisplayName("Gas Equivalent Volume")]
        public float GasEquivalentVolume { get; set; }
        [XmlAttribute("GasEquivalentEnergy")]
        [DisplayName("Gas Equivalent Energy")]
        public float GasEquivalentEnergy { get; set; }
        [XmlAttribute("DensitometerFactor")]
        [DisplayName("Density Meter Factor")]
        public float DensitometerFactor { get; set; }
        [XmlAttribute("MeterFactor")]
        [DisplayName("Meter Factor")]
        public float MeterFactor { get; set; }
        [XmlAttribute("KFactor")]
        [DisplayName("K Factor")]
        public float KFactor { get; set; }
        [XmlAttribute("EquilibriumVaporPressure")]
        [DisplayName("Equilibrium Vapor Pressure")]
        public float EquilibriumVaporPressure { get; set; }
        /// <summary>
        /// CTL, CPL, CTPL and CCF are plain stored floats with fNoValue defaults; the class applies
        /// no formula linking them.
        /// </summary>
        [XmlAttribute("CTL")]
        [DisplayName("CTL")]
        public float CTL { get; set; }
        [XmlAttribute("CPL")]
        [DisplayName("CPL")]
        public float CPL { get; set; }
        [XmlAttribute("CTPL")]
        [DisplayName("CTPL")]
        public float CTPL { get; set; }
        [XmlAttribute("CCF")]
        [DisplayName("CCF")]
        public float CCF { get; set; }
        [XmlAttribute("Viscosity")]
        [DisplayName("Viscosity")]
        public float Viscosity { get; set; }
        /// <summary>
        /// This is the last property; anything added after it also needs a sentinel assignment in
        /// the constructor, or it will start at the type's zero instead of a no-value marker.
        /// </summary>
        [XmlAttribute("SpecificHeatRatio")]
        [DisplayName("Specific Heat Ratio")]
        public float SpecificHeatRatio { get; set; }
    }
}
