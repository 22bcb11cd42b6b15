/*
 * Holds one gas-flow history record so that it can be shown in a property grid and mapped to XML
 * by attribute name. The constructor sets TimeStamp to 0, sets most of the float measurements to
 * FlowCal.fNoValue, and fills both user-defined lists to their full length. The read-only Display
 * properties then read from those lists and from TimeStamp, so they depend on the lists still
 * holding at least eight floats and two strings when the grid asks for them. Raw storage members
 * are marked Browsable(false), and the grid shows the DisplayName-labelled wrappers in their
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// Serializable and XmlRoot give the element name HistoryGasType3 to a record written as XML,
    /// and each property's XmlAttribute supplies the attribute name it maps to.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("HistoryGasType3")]
    public class FlowCal_v5_HistoryType3
    {

        /// <summary>
        /// Size constant for this history type; nothing in this class reads it, so changing it does
        /// not alter how the properties below behave.
        /// </summary>
        public const int HistoryType_Size = 192;
        /// <summary>
        /// Length of UserDefinedField1 as the constructor builds it; the eight float Display
        /// getters read indexes 0 through 7, so a value below 8 would make the later getters throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public const int UserDefinedField1_Count = 8;
        /// <summary>
        /// Number of strings placed in UserDefinedField2; DisplayUserDefinedField9 and
        /// DisplayUserDefinedField10 read indexes 0 and 1, so this must stay at 2 or more.
        /// </summary>
        public const int UserDefinedField2_Count = 2;
        /// <summary>
        /// Length that each UserDefinedField2 string is padded to with NUL characters; with 10,
        /// each slot starts as ten '\0' characters rather than as an empty string.
        /// </summary>
        public const int UserDefinedField2_Size = 10;

        /// <summary>
        /// Puts each initialised member into a known state before use: TimeStamp at 0, the floats
        /// listed at FlowCal.fNoValue, and both lists already at full length so the index-based
        /// Display getters work right away.
        /// </summary>
        public FlowCal_v5_HistoryType3()
        {
            // do this to init the elements
            TimeStamp = 0;
            // FlowCal.fNoValue is used instead of the float default of 0, so a freshly built
            // record holds that value in each float assigned here.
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
            // The list is filled, not just created, because the Display getters index it directly;
            // an empty list would make DisplayUserDefinedField1 throw on the first read.
            UserDefinedField1 = new List<float>();
            // Runs UserDefinedField1_Count times, so with 8 the list ends up holding entries at
            // indexes 0 to 7.
            for (int index = 0; index < UserDefinedField1_Count; index++)
            {
                UserDefinedField1.Add(FlowCal.fNoValue);
            }
            // Built the same way as the float list so that DisplayUserDefinedField9 and
            // DisplayUserDefinedField10 find indexes 0 and 1 present.
            UserDefinedField2 = new List<string>();
            for (int index = 0; index < UserDefinedField2_Count; index++)
            {
                // Padding an empty string gives exactly UserDefinedField2_Size NUL characters, so
                // each slot has its fixed length of 10 from the start.
                UserDefinedField2.Add(String.Empty.PadRight(UserDefinedField2_Size, (char)0));
            }
            // The averaged gas properties and composition values also start at FlowCal.fNoValue.
            AverageHeatingValue = FlowCal.fNoValue;
            AverageSpecificGravity = FlowCal.fNoValue;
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
            Oxygen = FlowCal.fNoValue;
            Water = FlowCal.fNoValue;
            HydrogenSulfide = FlowCal.fNoValue;
            Helium = FlowCal.fNoValue;
            SpecificHeatRatio = FlowCal.fNoValue;
            Viscosity = FlowCal.fNoValue;
        }

        /// <summary>
        /// Raw count of seconds kept as UInt32 and hidden from the grid; DisplayTimeStamp turns it
        /// into readable text.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public UInt32 TimeStamp { get; set; } //issue: unsigned long is not CLS compliant

        /// <summary>
        /// Derived text recomputed from TimeStamp on every get; with no setter, nothing is stored
        /// here and the value always follows TimeStamp.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("when")]
        public string DisplayTimeStamp
        {
            get
            {
                string retstr;

                if (TimeStamp >= 0) //UInt32 is always >=0
                {
                    // Base instant the seconds are counted from: 1969-12-31 18:00:00, so a
                    // TimeStamp of 0 shows as that moment.
                    DateTime jan1970 = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = jan1970.Ticks;
                    // TimeStamp is widened to long before being multiplied by TicksPerSecond
                    // (10,000,000), so even UInt32.MaxValue (4,294,967,295) gives about 4.29e16
                    // ticks, well inside DateTime's range; for example, 3600 adds 36,000,000,000
                    // ticks, which is one hour.
                    long unixTimeInTicks = TimeStamp * TimeSpan.TicksPerSecond + epochTicks;

                    // Built from ticks alone, so Kind is Unspecified and the Utc kind of the base
                    // is not carried over; ToString formats the value without any zone shift.
                    DateTime dt = new DateTime(unixTimeInTicks);

                    // For example, TimeStamp 86400 gives "1970/01/01 18:00:00 (86400)": the
                    // formatted time and then the raw count in parentheses. The '/' in the format
                    // string is the current culture's date separator, so it can appear as a
                    // different character.
                    retstr = dt.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
                }
                else
                {
                    retstr = "invalid (" + TimeStamp.ToString() + ")";
                }

                return retstr;
            }
        }

        /// <summary>
        /// Each measurement below is a plain float auto-property whose DisplayName sets the grid
        /// label and whose XmlAttribute name matches the property name.
        /// </summary>
        [XmlAttribute("FlowTime")]
        [DisplayName("flow time")]
        public float FlowTime { get; set; }

        [XmlAttribute("AverageDifferentialPressure")]
        [DisplayName("avg differential pressure")]
        public float AverageDifferentialPressure { get; set; }

        [XmlAttribute("Pulses")]
        [DisplayName("pulses")]
        public float Pulses { get; set; }

        [XmlAttribute("LiquidMass")]
        [DisplayName("liquid mass")]
        public float LiquidMass { get; set; }

        [XmlAttribute("AveragePressure")]
        [DisplayName("avg pressure")]
        public float AveragePressure { get; set; }

        [XmlAttribute("AverageTemperature")]
        [DisplayName("avg temperature")]
        public float AverageTemperature { get; set; }

        [XmlAttribute("AverageExtension")]
        [DisplayName("avg extension")]
        public float AverageExtension { get; set; }

        [XmlAttribute("RawVolume")]
        [DisplayName("raw volume")]
        public float RawVolume { get; set; }

        [XmlAttribute("LiquidVolume")]
        [DisplayName("liquid volume")]
        public float LiquidVolume { get; set; }

        [XmlAttribute("RawMass")]
        [DisplayName("Coriolis: raw mass")]
        public float RawMass { get; set; }

        [XmlAttribute("CPrime")]
        [DisplayName("C Prime")]
        public float CPrime { get; set; }

        [XmlAttribute("FlowingConditionFactor")]
        [DisplayName("flowing condition factor")]
        public float FlowingConditionFactor { get; set; }

        [XmlAttribute("LiquidEnergy")]
        [DisplayName("liquid energy")]
        public float LiquidEnergy { get; set; }

        // Coriolis: corrected mass
        [XmlAttribute("CorrectedMass")]
        [DisplayName("Coriolis: corrected mass")]
        public float CorrectedMass { get; set; }

        [XmlAttribute("TotalVolume")]
        [DisplayName("total volume")]
        public float TotalVolume { get; set; }

        [XmlAttribute("TotalEnergy")]
        [DisplayName("total energy")]
        public float TotalEnergy { get; set; }

        [XmlAttribute("CumulativeVolume")]
        [DisplayName("cumulative volume")]
        public float CumulativeVolume { get; set; }

        //Coriolis: avg KF
        [XmlAttribute("AverageKFactor")]
        [DisplayName("Coriolis: avg KF")]
        public float AverageKFactor { get; set; }

        //Coriolis: avg MF
        [XmlAttribute("AverageMeterFactor")]
        [DisplayName("Coriolis: avg MF")]
        public float AverageMeterFactor { get; set; }

        [XmlAttribute("AverageFpv")]
        [DisplayName("fpv")]
        public float AverageFpv { get; set; }

        /// <summary>
        /// The start and end index readings are stored as separate floats; this class computes no
        /// difference between them.
        /// </summary>
        [XmlAttribute("RawVolumeIndexStart")]
        [DisplayName("Index/Raw Volume - beginning")]
        public float RawVolumeIndexStart { get; set; }

        [XmlAttribute("RawVolumeIndexEnd")]
        [DisplayName("Index/Raw Volume - ending")]
        public float RawVolumeIndexEnd { get; set; }

        [XmlAttribute("VolumeIndexStart")]
        [DisplayName("Index volume - beginning")]
        public float VolumeIndexStart { get; set; }

        [XmlAttribute("VolumeIndexEnd")]
        [DisplayName("Index volume - ending")]
        public float VolumeIndexEnd { get; set; }

        /// <summary>
        /// Raw float list hidden from the grid; the grid shows its first eight entries through
        /// DisplayUserDefinedField1 to DisplayUserDefinedField8.
        /// </summary>
        [XmlAttribute("UserDefinedField1")]
        [Browsable(false)]
        public List<float> UserDefinedField1 { get; set; }

        /// <summary>
        /// Read-only view of entry 0; if the setter has replaced the list with an empty list or
        /// null, this get throws instead of returning a value.
        /// </summary>
        [XmlAttribute("DisplayUserDefinedField1")]
        [DisplayName("user field 01")]
        public float DisplayUserDefinedField1
        {
            get
            {
                return UserDefinedField1[0];
            }
        }

        /// <summary>
        /// Reads index 1, so "user field 02" in the grid is the second float in the list.
        /// </summary>
        [XmlAttribute("DisplayUserDefinedField2")]
        [DisplayName("user field 02")]
        public float DisplayUserDefinedField2
        {
            get
            {
                return UserDefinedField1[1];
            }
        }

        [XmlAttribute("DisplayUserDefinedField3")]
        [DisplayName("user field 03")]
        public float DisplayUserDefinedField3
        {
            get
            {
                return UserDefinedField1[2];
            }
        }

        [XmlAttribute("DisplayUserDefinedField4")]
        [DisplayName("user field 04")]
        public float DisplayUserDefinedField4
        {
            get
            {
                return UserDefinedField1[3];
            }
        }

        [XmlAttribute("DisplayUserDefinedField5")]
        [DisplayName("user field 05")]
        public float DisplayUserDefinedField5
        {
            get
            {
                return UserDefinedField1[4];
            }
        }

        [XmlAttribute("DisplayUserDefinedField6")]
        [DisplayName("user field 06")]
        public float DisplayUserDefinedField6
        {
            get
            {
                return UserDefinedField1[5];
            }
        }

        [XmlAttribute("DisplayUserDefinedField7")]
        [DisplayName("user field 07")]
        public float DisplayUserDefinedField7
        {
            get
            {
                return UserDefinedField1[6];
            }
        }

        /// <summary>
        /// Last of the float views, at index 7, which is the highest index the eight-entry list
        /// holds.
        /// </summary>
        [XmlAttribute("DisplayUserDefinedField8")]
        [DisplayName("user field 08")]
        public float DisplayUserDefinedField8
        {
            get
            {
                return UserDefinedField1[7];
            }
        }

        /// <summary>
        /// String list hidden from the grid; "user field 09" and "user field 10" read from it,
        /// continuing the numbering after the eight float fields.
        /// </summary>
        [XmlAttribute("UserDefinedField2")]
        [Browsable(false)]
        public List<string> UserDefinedField2 { get; set; }

        /// <summary>
        /// Returns the stored string unchanged, so a slot the constructor left alone comes back as
        /// ten NUL characters, not as an empty string.
        /// </summary>
        [XmlAttribute("DisplayUserDefinedField9")]
        [DisplayName("user field 09")]
        public string DisplayUserDefinedField9
        {
            get
            {
                return UserDefinedField2[0];
            }
        }

        /// <summary>
        /// Reads index 1, the second and last string that the constructor creates.
        /// </summary>
        [XmlAttribute("DisplayUserDefinedField10")]
        [DisplayName("user field 10")]
        public string DisplayUserDefinedField10
        {
            get
            {
                return UserDefinedField2[1];
            }
        }

        /// <summary>
        /// The averaged heating value, specific gravity and gas composition values follow, each a
        /// plain float labelled for the grid.
        /// </summary>
        [XmlAttribute("AverageHeatingValue")]
        [DisplayName("avg heating value")]
        public float AverageHeatingValue { get; set; }

        [XmlAttribute("AverageSpecificGravity")]
        [DisplayName("avg specific gravity")]
        public float AverageSpecificGravity { get; set; }

        [XmlAttribute("CarbonDioxide")]
        [DisplayName("avg CO2")]
        public float CarbonDioxide { get; set; }

        [XmlAttribute("Nitrogen")]
        [DisplayName("avg N2")]
        public float Nitrogen { get; set; }

        [XmlAttribute("Methane")]
        [DisplayName("avg C1")]
        public float Methane { get; set; }

        [XmlAttribute("Ethane")]
        [DisplayName("avg C2")]
        public float Ethane { get; set; }

        [XmlAttribute("Propane")]
        [DisplayName("avg C3")]
        public float Propane { get; set; }

        [XmlAttribute("IsoButane")]
        [DisplayName("avg iso-C4")]
        public float IsoButane { get; set; }

        [XmlAttribute("NButane")]
        [DisplayName("avg n-C4")]
        public float NButane { get; set; }

        [XmlAttribute("IsoPentane")]
        [DisplayName("avg iso-C5")]
        public float IsoPentane { get; set; }

        [XmlAttribute("NPentane")]
        [DisplayName("avg n-C5")]
        public float NPentane { get; set; }

        [XmlAttribute("NeoPentane")]
        [DisplayName("avg neo-C5")]
        public float NeoPentane { get; set; }

        [XmlAttribute("Hexane")]
        [DisplayName("avg C6")]
        public float Hexane { get; set; }

        [XmlAttribute("Heptane")]
        [DisplayName("avg C7")]
        public float Heptane { get; set; }

        [XmlAttribute("Oxygen")]
        [DisplayName("avg O2")]
        public float Oxygen { get; set; }

        [XmlAttribute("Water")]
        [DisplayName("avg H2O")]
        public float Water { get; set; }

        [XmlAttribute("HydrogenSulfide")]
        [DisplayName("avg H2S")]
        public float HydrogenSulfide { get; set; }

        [XmlAttribute("Helium")]
        [DisplayName("avg He")]
        public float Helium { get; set; }

        [XmlAttribute("SpecificHeatRatio")]
        [DisplayName("specific heat ratio")]
        public float SpecificHeatRatio { get; set; }

        /// <summary>
        /// Last member of this record; FlowCal_v5_HistoryType4 declares the same members and adds
        /// six more composition floats after this one.
        /// </summary>
        [XmlAttribute("Viscosity")]
        [DisplayName("viscosity")]
        public float Viscosity { get; set; }
    }
}
