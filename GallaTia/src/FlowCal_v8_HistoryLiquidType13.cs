/*
 * Holds one liquid flow history record, and a container that groups such records with gas history
 * records and with liquid volume and mass analysis records for XML serialization. The record's
 * constructor sets every numeric property to the FlowCal no-value constant that matches its type.
 * It also fills the three text fields with NUL characters to fixed widths, so an unfilled record
 * can be told apart from one that holds zeros. The record's scalar properties map to XML
 * attributes and carry display names for a property grid, and DisplayTimeStamp builds readable
 * text from TimeStamp on each read. The container holds a history type code and four lists, which
 * its constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// With XmlRoot, when this class is the root object its XML element is named
    /// HistoryLiquidType13 instead of the class name, and the properties below become attributes of
    /// that single element rather than child elements.
    /// </summary>
    [Serializable]
    [XmlRoot("HistoryLiquidType13")]
    public class FlowCal_v8_HistoryLiquidType13
    {
        public const int HistoryLiquidType13_Size = 618;
        /// <summary>
        /// These are the character widths of the two user-defined text fields and of the filler
        /// field, and the constructor pads each one to exactly its width; for example,
        /// UserDefined09 starts as 11 NUL characters.
        /// </summary>
        public const int UserDefined09_Size = 11;
        public const int UserDefined10_Size = 11;
        public const int Unused_Size = 186;

        /// <summary>
        /// Each int property gets nNoValue, each float gets fNoValue, each double gets dblNoValue,
        /// and the Int16 ProductIndex gets sNoValue, so every value starts at a no-value marker
        /// rather than at zero.
        /// </summary>
        public FlowCal_v8_HistoryLiquidType13()
        {
            // TimeStamp starts at nNoValue, and DisplayTimeStamp shows the "invalid" text for it
            // only if that constant is negative.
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

            // string.Empty.PadRight(11, '\0') gives a string of length 11 made only of NUL
            // characters; the setter enforces no width, so a later assignment can change the
            // length.
            UserDefined09 = string.Empty.PadRight(UserDefined09_Size, '\0');
            UserDefined10 = string.Empty.PadRight(UserDefined10_Size, '\0');

            ObservedDensityInRelativeDensity = FlowCal.fNoValue;
            ObservedDensityInAPIDegrees = FlowCal.fNoValue;
            CoriolisDriveGain = FlowCal.fNoValue;
            // ProductIndex is Int16, so it takes the short sNoValue marker rather than nNoValue.
            ProductIndex = FlowCal.sNoValue;
            // The filler field starts as 186 NUL characters, sized by Unused_Size.
            Unused = string.Empty.PadRight(Unused_Size, '\0');
            NetStandardVolume = FlowCal.dblNoValue;
            NetStandardVolumeIndexStart = FlowCal.dblNoValue;
            NetStandardVolumeIndexEnd = FlowCal.dblNoValue;
            SWVolume = FlowCal.dblNoValue;
            SWIndexStart = FlowCal.dblNoValue;
            SWIndexEnd = FlowCal.dblNoValue;
            SWPercent = FlowCal.fNoValue;
            SWCorrection = FlowCal.fNoValue;
            // The pulse and orifice values alternate here, just as in the declarations below, and
            // each one is a separate double with its own no-value default.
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
            // The composition fields all start at fNoValue, and nothing here checks that the
            // values set later add up to any total.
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
            Butylene = FlowCal.fNoValue;
        }

        /// <summary>
        /// Time of record creation, in seconds since 12:00 AM 1/1/1970
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public int TimeStamp { get; set; }

        /// <summary>
        /// This is a read-only text form of TimeStamp, computed on each get; it has no setter, so
        /// it only mirrors TimeStamp, and changing what it shows means changing TimeStamp.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string ret;
                // Zero and positive stamps are converted; a negative value such as -5 returns
                // "invalid (-5)" with no date.
                if (TimeStamp >= 0)
                {
                    //timestamp is integer seconds per the C-API documentation
                    DateTime Zero = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    // The base instant is six hours before the Unix epoch, so the shown clock time
                    // is the raw epoch seconds shifted back six hours; only its Ticks are used, so
                    // the UTC kind does not carry into the result.
                    long ticks = Zero.Ticks;

                    // TicksPerSecond is a long (10,000,000), so the int TimeStamp is widened
                    // before the multiply and the product cannot overflow; for example, 3600 adds
                    // 36,000,000,000 ticks, giving one hour after the base.
                    ticks = (TimeStamp * TimeSpan.TicksPerSecond) + ticks;
                    // new DateTime(long) has Kind Unspecified, and no time-zone conversion happens
                    // before formatting.
                    DateTime dt = new DateTime(ticks);

                    // In this custom format '/' and ':' stand for the current culture's date and
                    // time separators, so the output can vary by culture, and HH is the 24-hour
                    // clock; the raw seconds are appended in parentheses, such as "(3600)".
                    ret = dt.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
                }
                else
                {
                    // Negative values keep the raw number visible so the bad input can still be
                    // inspected.
                    ret = "invalid (" + TimeStamp.ToString() + ")";
                }

                return ret;
            }
        }

        /// <summary>
        /// Duration and FlowTime are plain ints with no unit conversion here, and both default to
        /// nNoValue.
        /// </summary>
        [XmlAttribute("Duration")]
        [DisplayName("Duration")]
        public int Duration {get; set;}

        [XmlAttribute("FlowTime")]
        [DisplayName("Flow Time")]
        public int FlowTime { get; set; }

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
        /// Each total volume or mass below is paired with start and end index properties; the three
        /// are stored on their own, and the class never derives one from the others.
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

        /// <summary>
        /// UserDefined01 to 08 are floats, while 09 and 10 below are fixed-width strings.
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
        /// The expected width is UserDefined09_Size (11), but the property itself accepts any
        /// length or null.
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
        /// This is Int16 so that it holds the short sNoValue default, and a value above 32767
        /// cannot be stored.
        /// </summary>
        [XmlAttribute("ProductIndex")]
        [DisplayName("Product Index")]
        public System.Int16 ProductIndex { get; set; }

        /// <summary>
        /// It is declared after ProductIndex although the constructor sets it first; the order of
        /// assignment has no effect, since each property stands alone.
        /// </summary>
        [XmlAttribute("CoriolisDriveGain")]
        [DisplayName("Coriolis Drive Gain")]
        public float CoriolisDriveGain { get; set; }

        /// <summary>
        /// This is filler text, 186 NUL characters by default, and the class reads no meaning from
        /// it.
        /// </summary>
        [XmlAttribute("Unused")]
        [DisplayName("Unused")]
        public string Unused { get; set; }


        //expanded data
        [XmlAttribute("NetStandardVolume")]
        [DisplayName("Net Std Volume (NSV)")]
        public double NetStandardVolume { get; set; }

        /// <summary>
        /// The NSV properties open the expanded block, which runs to the end of the class with the
        /// same XML attribute and display-name pattern.
        /// </summary>
        [XmlAttribute("NetStandardVolumeIndexStart")]
        [DisplayName("NSV Index Start")]
        public double NetStandardVolumeIndexStart { get; set; }

        [XmlAttribute("NetStandardVolumeIndexEnd")]
        [DisplayName("NSV Index End")]
        public double NetStandardVolumeIndexEnd { get; set; }

        /// <summary>
        /// The S&amp;W values are kept apart from the gross and net volumes, and nothing here
        /// computes SWVolume from SWPercent or the reverse.
        /// </summary>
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
        /// The pulse and orifice properties alternate in declaration, but each has its own
        /// attribute name, so their order does not affect reading the values back by name.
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
        /// CTL, CPL, CTPL and CCF are stored as given and independently, and none of them is
        /// derived from the others here.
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

        [XmlAttribute("SpecificHeatRatio")]
        [DisplayName("Specific Heat Ratio")]
        public float SpecificHeatRatio { get; set; }

        /// <summary>
        /// The composition properties run from CarbonDioxide through Butylene; each is a float that
        /// defaults to fNoValue, and none is checked or normalised.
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
        [DisplayName("Isobutane (IC4)")]
        public float IsoButane { get; set; }

        [XmlAttribute("NButane")]
        [DisplayName("n-Butane (NC4)")]
        public float NButane { get; set; }

        [XmlAttribute("IsoPentane")]
        [DisplayName("Isopentane (IC5)")]
        public float IsoPentane { get; set; }

        [XmlAttribute("NPentane")]
        [DisplayName("n-Pentane")]
        public float NPentane { get; set; }

        [XmlAttribute("NeoPentane")]
        [DisplayName("Neopentane (NEO)")]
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
        [DisplayName("Water (H20)")]
        public float Water { get; set; }

        [XmlAttribute("HydrogenSulfide")]
        [DisplayName("Hydrogen Sulfide (H2S)")]
        public float HydrogenSulfide { get; set; }

        [XmlAttribute("Helium")]
        [DisplayName("Helium (He)")]
        public float Helium { get; set; }

        [XmlAttribute("Butylene")]
        [DisplayName("Butylene (C4H8)")]
        public float Butylene { get; set; }
    }



    //the listing of the packet
    [Serializable]
    [XmlRoot("AlternateFlowDataHistory")]
    public class FlowCal_v8_AlternateFlowDataHistory
    {
        /// <summary>
        /// The values match the two record lists, and HistoryType stores one of them as a short.
        /// </summary>
        public enum eHistoryType
        {
            HistoryGasType2 = 2,
            HistoryLiquidType13 = 13,
        }

        //default CTOR
        public FlowCal_v8_AlternateFlowDataHistory()
        {
            // The default is gas type 2; the enum is cast to short because HistoryType is Int16,
            // so the XML carries the number 2 rather than an enum name.
            HistoryType = (short)eHistoryType.HistoryGasType2;
            // All four lists are created empty, so callers can add records at once without
            // checking for null.
            HistoryGasType2Records = new List<FlowCal_v8_HistoryGasType2>();
            HistoryLiquidType13Records = new List<FlowCal_v8_HistoryLiquidType13>();

            // The present flags start false and are not tied to the lists, so adding analysis
            // records does not set them.
            LiquidVolumePresent = false;
            LiquidVolumeAnalysisRecords = new List<FlowCal_v8_LiquidVolumeAnalysis>();

            LiquidMassPresent = false;
            LiquidMassAnalysisRecords = new List<FlowCal_v8_LiquidMassAnalysis>();
        }


        /// <summary>
        /// Any Int16 is accepted here, including values outside eHistoryType, and nothing in this
        /// class links it to which list holds the records.
        /// </summary>
        [XmlAttribute("HistoryType")]
        public System.Int16 HistoryType { get; set; }

        /// <summary>
        /// XmlElement on a list writes each item as its own element with this name, placed directly
        /// under the root with no wrapping element.
        /// </summary>
        [XmlElement("HistoryGasType2Records")]
        public List<FlowCal_v8_HistoryGasType2> HistoryGasType2Records { get; set; }

        [XmlElement("HistoryLiquidType13Records")]
        public List<FlowCal_v8_HistoryLiquidType13> HistoryLiquidType13Records { get; set; }


        /// <summary>
        /// This boolean attribute is kept apart from LiquidVolumeAnalysisRecords, so callers must
        /// keep the flag and the list consistent.
        /// </summary>
        [XmlAttribute("LiquidVolumePresent")]
        public bool LiquidVolumePresent { get; set; }
        [XmlElement("LiquidVolumeAnalysisRecords")]
        public List<FlowCal_v8_LiquidVolumeAnalysis> LiquidVolumeAnalysisRecords { get; set; }

        /// <summary>
        /// The mass analysis records follow the same pattern, with the flag and the list kept apart
        /// and set independently.
        /// </summary>
        [XmlAttribute("LiquidMassPresent")]
        public bool LiquidMassPresent { get; set; }
        [XmlElement("LiquidMassAnalysisRecords")]
        public List<FlowCal_v8_LiquidMassAnalysis> LiquidMassAnalysisRecords { get; set; }
    }
}
