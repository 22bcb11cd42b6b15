/*
 * Holds one gas history record in the FlowCal v7 layout: the same measured, index and user-defined
 * fields as FlowCal_v7_HistoryGasType1, followed by four gas property values and 24 gas component
 * values, all floats. XmlSerializer can write it as attributes of a HistoryGasType2 element, and a
 * property grid shows each property under its DisplayName label. The constructor sets every
 * numeric property to FlowCal.nNoValue or FlowCal.fNoValue according to its type and fills the two
 * text fields with NUL characters, so a fresh instance reads as empty. DisplayTimeStamp derives
 * readable text from TimeStamp on each read. The class declares no base type and shares no code
 * with FlowCal_v7_HistoryGasType1, so a change to one is not seen by the other.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;


namespace GallaTia
{
    #region FlowCal v7 - HistoryGasType2 Structure

    /// <summary>
    /// FlowCal v7 HistoryGasType2 Data Structure
    /// </summary>
    [System.Serializable()]
    [XmlRoot("HistoryGasType2")]
    public class FlowCal_v7_HistoryGasType2
    {

        #region Constructor

        /// <summary>
        /// Every settable property of the class is assigned here, so none is left at the default 0
        /// or null. A caller that fills only part of the record leaves the rest at the markers, and
        /// those markers are what gets serialized.
        /// </summary>
        public FlowCal_v7_HistoryGasType2()
        {


            // The three time-count fields are ints and use FlowCal.nNoValue; until a real value is
            // set, a TimeStamp left at that marker is what DisplayTimeStamp formats.
            TimeStamp = FlowCal.nNoValue;
            Duration = FlowCal.nNoValue;
            FlowTime = FlowCal.nNoValue;
            // DifferentialPressure through Fpv are fifteen float values; they are auto-properties
            // with no logic, so the order of these assignments carries no meaning.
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

            // The index pairs are ints, not floats, so they take the int form of the marker. Keep
            // the constants in step with the property types, or the constant is converted where a
            // different type was intended.
            PulseIndexStart = FlowCal.nNoValue;
            PulseIndexEnd = FlowCal.nNoValue;
            RawVolumeIndexStart = FlowCal.nNoValue;
            RawMassIndexStart = FlowCal.nNoValue;
            RawVolumeIndexEnd = FlowCal.nNoValue;
            RawMassIndexEnd = FlowCal.nNoValue;
            VolumeIndexStart = FlowCal.nNoValue;
            VolumeIndexEnd = FlowCal.nNoValue;
            MassIndexStart = FlowCal.nNoValue;
            // After construction, every start and end in the five index pairs holds the same int
            // marker, so on a fresh record, comparing a start with its end compares the marker
            // with itself.
            MassIndexEnd = FlowCal.nNoValue;

            // The eight numeric user-defined slots are floats, so they take the float marker,
            // unlike the int index pairs above.
            UserDefined01 = FlowCal.fNoValue;
            UserDefined02 = FlowCal.fNoValue;
            UserDefined03 = FlowCal.fNoValue;
            UserDefined04 = FlowCal.fNoValue;
            UserDefined05 = FlowCal.fNoValue;
            UserDefined06 = FlowCal.fNoValue;
            UserDefined07 = FlowCal.fNoValue;
            UserDefined08 = FlowCal.fNoValue;

            // Each text slot starts as UserDefined09_Size or UserDefined10_Size NUL characters, 11
            // with the current constants, not as an empty string or null. The setters do not
            // enforce this length, so a value assigned later keeps whatever length it has.
            UserDefined09 = string.Empty.PadRight(UserDefined09_Size, '\x00');
            UserDefined10 = string.Empty.PadRight(UserDefined10_Size, '\x00');


            // These four gas property values, which this class adds beyond the fields of
            // FlowCal_v7_HistoryGasType1, start empty like the rest.
            RatioOfSpecificHeats = FlowCal.fNoValue;
            Viscosity = FlowCal.fNoValue;
            // HeatingValue and RelativeDensity, like RatioOfSpecificHeats and Viscosity, are
            // single floats with no unit or range check anywhere in this class; the setters accept
            // any float, including the marker.
            HeatingValue = FlowCal.fNoValue;
            RelativeDensity = FlowCal.fNoValue;
            // The 24 component properties from CarbonDioxide to Helium start at FlowCal.fNoValue,
            // not 0. Code that adds them up, for a total say, gets the marker once for each
            // component left unset, so it must tell the marker apart from a real value first.
            CarbonDioxide = FlowCal.fNoValue;
            Nitrogen = FlowCal.fNoValue;
            // No property makes the components sum to any total or stay within a range such as 0
            // to 100; each setter stores its float unchanged.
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
            // Helium is the last assignment. A new component property needs its own line in this
            // block, or it starts at the float default of 0 instead of the marker.
            Helium = FlowCal.fNoValue;






        }

        #endregion


        /// <summary>
        /// 250 is 112 more than FlowCal_v7_HistoryGasType1.HistoryGasType1_Size (138), and 112 is
        /// 28 × 4: the 28 float properties this class adds after UserDefined10, at four bytes per
        /// float. The value is a literal, so adding or removing one of those properties does not
        /// change it.
        /// </summary>
        public const int HistoryGasType2_Size = 250;

        /// <summary>
        /// These are the same 11-character lengths as in FlowCal_v7_HistoryGasType1 but declared
        /// separately; only this class's constructor reads them.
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
            // There is no setter; the text is rebuilt from TimeStamp on every read.
            // Browsable(false) hides TimeStamp itself from the property grid, so this is the only
            // time field shown there, under the label Time Stamp.
            get
            {
                // Zero passes this test and is converted, while any negative count, for example
                // -1, returns "invalid (-1)" with no date at all.
                if (TimeStamp < 0)
                {
                    return ("invalid (" + TimeStamp.ToString() + ")");
                }
                else
                {
                    // Seconds are counted from 1969/12/31 18:00:00. For example, TimeStamp 3600
                    // gives 1969/12/31 19:00:00, and 21600, six hours, lands on 1970/01/01
                    // 00:00:00.
                    DateTime epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = epoch.Ticks;
                    // Widening to long before multiplying by TimeSpan.TicksPerSecond (10,000,000)
                    // keeps the product from overflowing, which in int would happen above about
                    // 214 seconds. The largest int, 2147483647, maps to 2038/01/18 21:14:07, well
                    // inside DateTime's range, so no non-negative TimeStamp makes the next line
                    // throw.
                    long ticks = ((long)TimeStamp * TimeSpan.TicksPerSecond) + epochTicks;
                    // Because the value is built from raw ticks, its Kind is Unspecified and the
                    // Utc kind of epoch is dropped, so formatting applies no time zone shift.
                    DateTime time = new DateTime(ticks);
                    // The output is culture-sensitive: / and : in this custom format become the
                    // current culture's date and time separators, and HH is a 24-hour clock. With
                    // the default separators, 86400 gives "1970/01/01 18:00:00 (86400)".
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


        #region cPrime properties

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


        #region ratio of specific heats properties

        /// <summary>
        /// Ratio Of Specific Heats
        /// </summary>
        [XmlAttribute("RatioOfSpecificHeats")]
        [DisplayName("Ratio Of Specific Heats")]
        public float RatioOfSpecificHeats { get; set; }

        #endregion


        #region viscosity properties

        /// <summary>
        /// Viscosity
        /// </summary>
        [XmlAttribute("Viscosity")]
        [DisplayName("Viscosity")]
        public float Viscosity { get; set; }

        #endregion


        #region heating value properties

        /// <summary>
        /// Heating Value
        /// </summary>
        [XmlAttribute("HeatingValue")]
        [DisplayName("Heating Value")]
        public float HeatingValue { get; set; }

        #endregion


        #region relative dnesity properties

        /// <summary>
        /// Relative Density
        /// </summary>
        [XmlAttribute("RelativeDensity")]
        [DisplayName("Relative Density")]
        public float RelativeDensity { get; set; }

        #endregion


        #region carbon dioxide properties

        /// <summary>
        /// Carbon Dioxide (CO2)
        /// </summary>
        [XmlAttribute("CarbonDioxide")]
        [DisplayName("Carbon Dioxide (CO2)")]
        public float CarbonDioxide { get; set; }

        #endregion


        #region nitrogen properties

        /// <summary>
        /// Nitrogen (N2)
        /// </summary>
        [XmlAttribute("Nitrogen")]
        [DisplayName("Nitrogen (N2)")]
        public float Nitrogen { get; set; }

        #endregion


        #region methane properties

        /// <summary>
        /// Methane (C1)
        /// </summary>
        [XmlAttribute("Methane")]
        [DisplayName("Methane (C1)")]
        public float Methane { get; set; }

        #endregion


        #region ethane properties

        /// <summary>
        /// Ethane (C2)
        /// </summary>
        [XmlAttribute("Ethane")]
        [DisplayName("Ethane (C2)")]
        public float Ethane { get; set; }

        #endregion


        #region propane properties

        /// <summary>
        /// Propane (C3)
        /// </summary>
        [XmlAttribute("Propane")]
        [DisplayName("Propane (C3)")]
        public float Propane { get; set; }

        #endregion


        #region isobutane properties

        /// <summary>
        /// IsoButane (IC4)
        /// </summary>
        [XmlAttribute("IsoButane")]
        [DisplayName("IsoButane (IC4)")]
        public float IsoButane { get; set; }

        #endregion


        #region nbutane properties

        /// <summary>
        /// n-Butane (NC4)
        /// </summary>
        [XmlAttribute("NButane")]
        [DisplayName("n-Butane (NC4)")]
        public float NButane { get; set; }

        #endregion


        #region isopentane properties 

        /// <summary>
        /// Isopentane (IC5)
        /// </summary>
        [XmlAttribute("IsoPentane")]
        [DisplayName("Isopentane (IC5)")]
        public float IsoPentane { get; set; }

        #endregion


        #region npentane properties

        /// <summary>
        /// n-Pentane (NC5)
        /// </summary>
        [XmlAttribute("NPentane")]
        [DisplayName("n-Pentane (NC5)")]
        public float NPentane { get; set; }

        #endregion


        #region neo pentane properties

        /// <summary>
        /// Neo Pentane (NEO)
        /// </summary>
        [XmlAttribute("NeoPentane")]
        [DisplayName("NeoPentane (NEO)")]
        public float NeoPentane { get; set; }

        #endregion


        #region hexane properties

        /// <summary>
        /// Hexane (C6)
        /// </summary>
        [XmlAttribute("Hexane")]
        [DisplayName("Hexane (C6)")]
        public float Hexane { get; set; }

        #endregion


        #region heptane properties

        /// <summary>
        /// Heptane (C7)
        /// </summary>
        [XmlAttribute("Heptane")]
        [DisplayName("Heptane (C7)")]
        public float Heptane { get; set; }

        #endregion


        #region octane properties

        /// <summary>
        /// Octane (C8)
        /// </summary>
        [XmlAttribute("Octane")]
        [DisplayName("Octane (C8)")]
        public float Octane { get; set; }

        #endregion


        #region nonane properties

        /// <summary>
        /// Nonane (C9)
        /// </summary>
        [XmlAttribute("Nonane")]
        [DisplayName("Nonane (C9)")]
        public float Nonane { get; set; }

        #endregion


        #region decane properties

        /// <summary>
        /// Decane (C10)
        /// </summary>
        [XmlAttribute("Decane")]
        [DisplayName("Decane (C10)")]
        public float Decane { get; set; }

        #endregion


        #region ethylene properties

        /// <summary>
        /// Ethylene (C2H4)
        /// </summary>
        [XmlAttribute("Ethylene")]
        [DisplayName("Ethylene (C2H4)")]
        public float Ethylene { get; set; }

        #endregion


        #region propylene properties

        /// <summary>
        /// Propylene (C3H6)
        /// </summary>
        [XmlAttribute("Propylene")]
        [DisplayName("Propylene (C3H6)")]
        public float Propylene { get; set; }

        #endregion


        #region hydrogen properties

        /// <summary>
        /// Hydrogen (H2)
        /// </summary>
        [XmlAttribute("Hydrogen")]
        [DisplayName("Hydrogen (H2)")]
        public float Hydrogen { get; set; }

        #endregion


        #region carbon monoxide properties

        /// <summary>
        /// Carbon Monoxide (CO)
        /// </summary>
        [XmlAttribute("CarbonMonoxide")]
        [DisplayName("Carbon Monoxide (CO)")]
        public float CarbonMonoxide { get; set; }

        #endregion


        #region argon properties

        /// <summary>
        /// Argon (Ar)
        /// </summary>
        [XmlAttribute("Argon")]
        [DisplayName("Argon (Ar)")]
        public float Argon { get; set; }

        #endregion


        #region oxygen properties

        /// <summary>
        /// Oxygen (O2)
        /// </summary>
        [XmlAttribute("Oxygen")]
        [DisplayName("Oxygen (O2)")]
        public float Oxygen { get; set; }

        #endregion


        #region water properties

        /// <summary>
        /// Water (H2O)
        /// </summary>
        [XmlAttribute("Water")]
        [DisplayName("Water (H2O)")]
        public float Water { get; set; }

        #endregion


        #region hydrogen sulfide properties

        /// <summary>
        /// Hydrogen Sulfide (H2S)
        /// </summary>
        [XmlAttribute("HydrogenSulfide")]
        [DisplayName("Hydrogen Sulfide (H2S)")]
        public float HydrogenSulfide { get; set; }

        #endregion


        #region helium properties

        /// <summary>
        /// Helium (He)
        /// </summary>
        [XmlAttribute("Helium")]
        [DisplayName("Helium (He)")]
        public float Helium { get; set; }

        #endregion

    }

    #endregion

}
