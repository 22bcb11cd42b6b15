/*
 * Holds one meter configuration record as a flat set of public properties, each mapped by
 * XmlAttribute to an XML attribute, so XmlSerializer can write and read it. Coded settings are
 * stored as single char properties. The nested enums name the allowed characters and use each
 * character's code as the member value, so a stored char converts by cast, e.g.
 * (eMeterType)MeterType. The _Size constants set the length of the string properties. The
 * constructor pads those strings with '\0' and gives every other property an unset value, so a new
 * instance reads as empty until a caller or the serializer fills it.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    public class FlowCal_v8_Configuration
    {
        public const int Configuration_Size = 1024;

        /// <summary>
        /// Each _Size constant is the character count the constructor passes to PadRight for the
        /// string property of the same name. MeterNumber starts as 17 '\0' characters, so its
        /// Length is 17 and string.IsNullOrEmpty returns false for it; a blank check has to look
        /// for the nulls instead.
        /// </summary>
        public const int MeterNumber_Size                   = 17;
        /// <summary>
        /// The Unused sizes pad the Unused string properties in the same way. Those properties are
        /// public and carry XmlAttribute like the rest, so whatever text they hold is written and
        /// read back with the record.
        /// </summary>
        public const int Unused17_Size                      = 34;
        public const int MeterName_Size                     = 49;
        public const int Unused130_Size                     = 8;
        public const int Unused174_Size                     = 8;
        public const int Unused210_Size                     = 20;
        public const int Unused254_Size                     = 21;
        public const int Unused362_Size                     = 3;

        /// <summary>
        /// These three sizes apply the same padding rule to identifier and date text.
        /// FirstDeliveryDate is kept as an 11-character string, while MeterAccessDate and the other
        /// date properties further down are int.
        /// </summary>
        public const int FlowComputerID_Size = 17;
        public const int MeterSerialNumber_Size = 11;
        public const int FirstDeliveryDate_Size = 11;

        public const int Unused433_Size = 21;

        public const int Unused580_Size = 20;

        /// <summary>
        /// The constructor builds a 398-character run of '\0' for Unused626, the largest pad in the
        /// class.
        /// </summary>
        public const int Unused626_Size = 398;

        /// <summary>
        /// Values are the plain ints 0 and 1, unlike the char-coded enums below. Type is declared
        /// as this enum rather than as char, so XmlSerializer writes it by member name ("Gas" or
        /// "Liquid") instead of a number.
        /// </summary>
        public enum eType
        {
            Gas = 0,
            Liquid = 1
        }

        //FlowCalConfiguration Type
        [XmlAttribute("Type")]
        public FlowCal_v8_Configuration.eType Type { get; set; }

        //FlowCalConfiguration Stream

        [XmlAttribute("Stream")]
        public int Stream { get; set; }

        //FlowCalConfiguration MeterNumber
        [XmlAttribute("MeterNumber")]
        public string MeterNumber { get; set; }

        /// <summary>
        /// After construction this holds Unused17_Size (34) '\0' characters. Like every public
        /// string here, it is serialized as an attribute and round-trips whatever text it is given.
        /// </summary>
        [XmlAttribute("Unused17")]
        public string Unused17 { get; set; }

        /// <summary>
        /// Starts as MeterName_Size (49) '\0' characters. The auto-property neither truncates nor
        /// re-pads a later assignment, so keeping the value at 49 characters is up to the caller.
        /// </summary>
        [XmlAttribute("MeterName")]
        public string MeterName { get; set; }

        /// <summary>
        /// Each member's value is its letter's character code, so Orifice equals 79 and
        /// (eMeterType)MeterType turns the stored char into a member. No member equals 0, so a
        /// MeterType still at its '\0' default casts to an unnamed value and Enum.IsDefined returns
        /// false for it.
        /// </summary>
        public enum eMeterType
        {
            Orifice = 'O',
            Positive = 'P',
            Turbine = 'T',
            Ultrasonic = 'U',
            Liquids = 'L',
            VCone = 'V',
            Coriolis = 'C',
            /// <summary>
            /// eCalculationMethod uses the same 'I' for LinePack and the same 'V' for VCone, so
            /// these two letters carry matching names in both enums.
            /// </summary>
            LinePack = 'I'
        }
        /// <summary>
        /// Stored as char rather than as eMeterType, so any character can be assigned without a
        /// check. XmlSerializer writes a char as its numeric code, so 'O' appears in the attribute
        /// as 79.
        /// </summary>
        [XmlAttribute("MeterType")]
        public char MeterType { get; set; }

        /// <summary>
        /// Several codes are digit characters, and each value is the character's code, not the
        /// digit itself. AGA3_1985 is '0', which is 48, so the constructor's '\0' (0) does not
        /// select it, and no member equals 0.
        /// </summary>
        public enum eCalculationMethod
        {
            AGA3_1985 = '0',
            AGA3_1992 = '1',
            AGA7 = '7',
            AGA11 = 'C',
            LinePack = 'I',
            VCone = 'V',
            ISO5167 = 'S',
            AGA3_2013 = 'Y',

            /// <summary>
            /// None of the characters in this second block repeats one from the block above, so
            /// each stored char maps to exactly one member of this enum.
            /// </summary>
            OrificeMass_API_14_3 = '3',
            OrificeVolumetric_API_14_3 = '4',
            InferredVolume = '8',
            LinearVolumetric_API_12_2 = 'A',
            LinearInferredMass_API_14_7 = 'B',
            LinearDirectMass = 'D',
            Data_Only = 'E',
            LiquidVCone = 'F'
        }
        /// <summary>
        /// To read it, cast with (eCalculationMethod)CalculationMethod; to set it, write
        /// CalculationMethod = (char)eCalculationMethod.AGA7, which stores '7'.
        /// </summary>
        [XmlAttribute("CalculationMethod")]
        public char CalculationMethod { get; set; }

        //FlowCalConfiguration DataResolution
        [XmlAttribute("DataResolution")]
        public int DataResolution { get; set; }

        /// <summary>
        /// Codes are case sensitive: 'S' is MMcf while 's' is Mcf, and 'T' is E3M3 while 't' is
        /// Ccf, so a stored unit char must never be upper- or lower-cased. NoValue is 0, which is
        /// what the constructor's '\0' unit chars cast to.
        /// </summary>
        public enum eVolumeUnit
        {
            /// <summary>
            /// Description text is reached only through reflection on the enum field, e.g.
            /// typeof(eVolumeUnit).GetField("E6M3").GetCustomAttribute&lt;DescriptionAttribute&gt;().
            /// It changes neither the stored char nor the XML.
            /// </summary>
            [Description("Million cubic meters, 106 m3, E6M3")]
            E6M3 = 'd',
            [Description("Thousand cubic meters, 103 m3, E3M3")]
            E3M3 = 'T',
            [Description("Hundred cubic meters, 100 m3, E2M3")]
            E2M3 = 'h',
            [Description("cubic meters, m3, E1M3")]
            M3 = 'q',
            [Description("Million cubic feet, MMcf, MMscf")]
            MMcf = 'S',
            [Description("Thousand cubic feet, Mcf, Mscf")]
            Mcf = 's',
            [Description("Hundred cubic feet, Ccf, Cscf")]
            Ccf = 't',
            [Description("cubic feet, cf, scf")]
            cf = 'c',
            [Description("Gallons, gal")]
            gal = 'g',
            /// <summary>
            /// 'n' means Mgal here but ActualCubicFeetPerPulse in eGasVolumeKFactorUnit. A code
            /// only has meaning together with the property it was read from.
            /// </summary>
            [Description("Gallons * 1000, Mgal")]
            Mgal = 'n',
            [Description("Barrels, bbl")]
            bbl = 'b',
            [Description("Liter, L")]
            L = 'l',
            [Description("no value")]
            NoValue = 0
        }
        /// <summary>
        /// 'T' is Therms here but E3M3 in eVolumeUnit. All these enums draw on one space of
        /// characters, so the property a code came from decides which enum to cast it to.
        /// </summary>
        public enum eEnergyUnit
        {
            [Description("Gigajoules, GJ")]
            Gigajoules = 'G',
            [Description("Dekatherms, Dth, MMBtu")]
            Dekatherms = 'D',
            [Description("Therms, th")]
            Therms = 'T',
            [Description("no value")]
            NoValue = 0
        }
        /// <summary>
        /// Unlike the volume and energy enums, this one has no NoValue member, so a heating-value
        /// unit left at '\0' casts to an undefined value.
        /// </summary>
        public enum eVolumetricHeatingValueUnit
        {
            [Description("Megajoules per cubic meter, MJ/m3")]
            MJpm3 = 'm',
            [Description("BTU per standard cubic foot, Btu/scf")]
            BTUpscf = 'u'
        }
        /// <summary>
        /// 'C' and 'F' also appear in eDensityUnit, as Grams_per_cubic_centimeter and
        /// Pounds_per_cubic_foot, so a temperature char cast with the wrong enum still lands on a
        /// named member.
        /// </summary>
        public enum eTemperatureUnit
        {
            [Description("degrees celcius")]
            Celcius = 'C',
            [Description("degrees fahrenheit")]
            Fahrenheit = 'F',
            [Description("no value")]
            NoValue = 0
        }
        /// <summary>
        /// Only 'P' has the same meaning in eDifferentialPressureUnit. 'Q' and 'E' exist only here,
        /// and 'W' and 'H' exist only there, so casting a pressure char with the other enum gives
        /// an undefined value for those letters.
        /// </summary>
        public enum ePressureUnit
        {
            [Description("kPa")]
            Kilopascals = 'P',
            [Description("psi")]
            PoundsPerSquareInch = 'Q',
            [Description("bar")]
            Bar = 'E',
            [Description("no value")]
            NoValue = 0
        }
        public enum eDifferentialPressureUnit
        {
            [Description("kPa")]
            Kilopascals = 'P',
            [Description("inWC")]
            InchesOfWater = 'W',
            [Description("mbar")]
            Millibars = 'H',
            [Description("no value")]
            NoValue = 0
        }

        /// <summary>
        /// Each pulses-per-volume member reuses the eVolumeUnit letter for the same volume. For
        /// example, PulsesPerThousandCubicFeet is 's' like Mcf, and PulsesPerMillionCubicMeters is
        /// 'd' like E6M3. The volume-per-pulse members use other letters: 'n', 'x', 'z', 'w', 'y'
        /// and 'v'.
        /// </summary>
        public enum eGasVolumeKFactorUnit
        {
            [Description("Pulses per actual cubic foot, pulses/acf")]
            PulsesPerActualCubicFoot = 'c',
            [Description("Pulses per actual cubic meter, pulses/m3")]
            PulsesPerActualCubicMeter = 'q',
            [Description("Pulses per hundred cubic feet, pulses/Cacf")]
            PulsesPerHundredCubicFeet = 't',
            [Description("Pulses per hundred cubic meters, pulses/102m3")]
            PulsesPerHundredCubicMeters = 'h',
            [Description("Pulses per thousand cubic feet, pulses/Macf")]
            PulsesPerThousandCubicFeet = 's',
            [Description("Pulses per thousand cubic meters, pulses/103m3, pulses/E3M3")]
            PulsesPerThousandCubicMeters = 'T',
            [Description("Pulses per million cubic feet, pulses/MMacf")]
            PulsesPerMillionCubicFeet = 'S',
            [Description("Pulses per million cubic meters, pulses/106m3, pulses/E6M3")]
            PulsesPerMillionCubicMeters = 'd',
            [Description("Actual cubic feet per pulse, acf/pulse")]
            ActualCubicFeetPerPulse = 'n',
            [Description("Actual cubic meters per pulse, m3/pulse")]
            ActualCubicMetersPerPulse = 'x',
            [Description("Hundred cubic feet per pulse, Cacf/pulse")]
            HundredCubicFeetPerPulse = 'z',
            [Description("Hundred cubic meters per pulse, 102m3/pulse")]
            HundredCubicMetersPerPulse = 'w',
            [Description("Thousand cubic feet per pulse, Macf/pulse")]
            ThousandCubicFeetPerPulse = 'y',
            [Description("Thousand cubic meters per pulse, 103m3/pulse, E3M3/pulse")]
            ThousandCubicMetersPerPulse = 'v',
            [Description("no value")]
            NoValue = 0
        }

        /// <summary>
        /// Values are the digit characters '3' and '4', which are 51 and 52. There is no NoValue
        /// member, so a '\0' mass K-factor unit matches no name.
        /// </summary>
        public enum eMassKFactorUnit
        {
            [Description("Pulses per kilograms, pulses/kg")]
            ppkg = '3',
            [Description("Pulses per pound-mass, pulses/lbm")]
            pplbm = '4'
        }

        /// <summary>
        /// 'M' and 'I' are upper case. NoValue is 0, which matches a diameter unit char still at
        /// its '\0' default.
        /// </summary>
        public enum eDiameterUnit
        {
            [Description("Millimeters, mm")]
            Millimeters = 'M',
            [Description("Inches, in")]
            Inches = 'I',
            [Description("no value")]
            NoValue = 0
        }

        /// <summary>
        /// 'l' is MJpkg here but lbs in eMassUnit: another letter whose meaning depends on the
        /// property that stores it.
        /// </summary>
        public enum eMassHeatingValueUnit
        {
            [Description("Megajoules per kilogram, MJ/kg")]
            MJpkg = 'l',
            [Description("BTU per pound, Btu/lbm")]
            BTUplbm = '2'
        }

        /// <summary>
        /// No NoValue member, so a mass unit char left at '\0' casts to an undefined value.
        /// </summary>
        public enum eMassUnit
        {
            [Description("Pounds, lb, lbs, lbm")]
            lbs = 'l',
            [Description("Kilograms, kg")]
            kg = 'k',
            [Description("Pounds * 1000, k-lbs")]
            klbs = 'm',
            [Description("Tonnes, t")]
            t = 'o'
        }

        /// <summary>
        /// Unlike the unit enums above, these members carry no Description attribute, so a
        /// GetCustomAttribute&lt;DescriptionAttribute&gt; lookup on them returns null.
        /// </summary>
        public enum eDensityUnit
        {
            Kilograms_per_cubic_meter = 'K',
            Grams_per_cubic_centimeter = 'C',
            Pounds_per_barrel = 'B',
            Pounds_per_gallon = 'G',
            Pounds_per_cubic_foot = 'F',
            Relative_to_water = 'R',
            API_degrees = 'A',
            NoValue = 0
        }

        //FlowCalConfiguration DataSpan
        [XmlAttribute("DataSpan")]
        public char DataSpan { get; set; }

        /// <summary>
        /// The two codes are 'G' and 'A', and NoValue is 0 for the unset default.
        /// </summary>
        public enum eStaticPressureMeasurement
        {
            Gauge = 'G',
            Absolute = 'A',
            NoValue = 0
        }
        /// <summary>
        /// Starts as '\0', which casts to eStaticPressureMeasurement.NoValue.
        /// </summary>
        [XmlAttribute("StaticPressureMeasurement")]
        public char StaticPressureMeasurement { get; set; }

        /// <summary>
        /// Float properties start at FlowCal.fNoValue. Compare against that constant before using
        /// the number, because the marker is an ordinary float and would otherwise pass as data.
        /// </summary>
        [XmlAttribute("GasPressureBase")]
        public float GasPressureBase { get; set; }

        [XmlAttribute("GasTemperatureBase")]
        public float GasTemperatureBase { get; set; }

        [XmlAttribute("AtmosphericPressure")]
        public float AtmosphericPressure { get; set; }

        [XmlAttribute("Altitude")]
        public float Altitude { get; set; }

        [XmlAttribute("Latitude")]
        public float Latitude { get; set; }

        /// <summary>
        /// Short properties start at FlowCal.sNoValue, int properties at FlowCal.nNoValue and float
        /// properties at fNoValue, so each marker has the property's own type.
        /// </summary>
        [XmlAttribute("LiquidProductIndex")]
        public short LiquidProductIndex { get; set; }

        /// <summary>
        /// Padded by the constructor to Unused130_Size, which is 8 characters.
        /// </summary>
        [XmlAttribute("Unused130")]
        public string Unused130 { get; set; }

        [XmlAttribute("LiquidDensityMeterFactor")]
        public float LiquidDensityMeterFactor { get; set; }

        //FlowCalConfiguration FpvMethod
        public enum eZMethod
        {
            /// <summary>
            /// Digit and letter codes are separate members: '1' and '2' differ from 'B' and 'C'.
            /// NoValue is 0, which covers a FpvMethod left at the constructor's '\0'.
            /// </summary>
            NX_19 = 'N',
            AGA8_Detail_1992 = 'D',
            AGA8_Gross1_1992 = '1',
            AGA8_Gross2_1992 = '2',
            Fpv_1 = 'Z',
            AGA8_Detail_2017 = 'A',
            AGA8_Gross1_2017 = 'B',
            AGA8_Gross2_2017 = 'C',
            AGA8_GERG_2017 = 'E',
            NoValue = 0
        }
        /// <summary>
        /// Read with (eZMethod)FpvMethod. A fresh instance yields eZMethod.NoValue.
        /// </summary>
        [XmlAttribute("FpvMethod")]
        public char FpvMethod { get; set; }

        [XmlAttribute("Unused143")]
        public char Unused143 { get; set; }

        /// <summary>
        /// These flags are held as char, not bool, and start at '\0'. No enum in the class lists
        /// the letters they accept.
        /// </summary>
        [XmlAttribute("GasFactorFwvInUse")]
        public char GasFactorFwvInUse { get; set; }

        [XmlAttribute("GasFactorFwsInUse")]
        public char GasFactorFwsInUse { get; set; }

        [XmlAttribute("GasFullWellStreamFactor")]
        public float GasFullWellStreamFactor { get; set; }

        [XmlAttribute("FixedFactor")]
        public float FixedFactor { get; set; }

        /// <summary>
        /// Has no NoValue member, so the '\0' default casts to no named condition.
        /// </summary>
        public enum eGasEFMRelativeDensitySaturationCondition
        {
            [Description("Wet")]
            Wet = 'W',
            [Description("Dry")]
            Dry = 'D',
            [Description("As Delivered")]
            AsDelivered = 'A'
        }
        [XmlAttribute("GasEFMRelativeDensitySaturationCondition")]
        public char GasEFMRelativeDensitySaturationCondition { get; set; }

        /// <summary>
        /// Uses the same letters 'W', 'D' and 'A' as the relative-density enum, so a char holds the
        /// same value whichever of the two it is cast to.
        /// </summary>
        public enum eGasEFMHeatingValueSaturationCondition
        {
            [Description("Wet")]
            Wet   = 'W',
            [Description("Dry")]
            Dry   = 'D',
            [Description("As Delivered")]
            AsDelivered = 'A'
        }
        [XmlAttribute("GasEFMHeatingValueSaturationCondition")]
        public char GasEFMHeatingValueSaturationCondition { get; set; }

        /// <summary>
        /// A char like DataSpan, with no enum in the class that defines its codes.
        /// </summary>
        [XmlAttribute("AlternateDataSpan")]
        public char AlternateDataSpan { get; set; }

        /// <summary>
        /// A char flag that starts at '\0'. DefaultTemperature starts at fNoValue, so on a new
        /// instance both say nothing is set.
        /// </summary>
        [XmlAttribute("HasDefaultTemperature")]
        public char HasDefaultTemperature { get; set; }

        [XmlAttribute("DefaultTemperature")]
        public float DefaultTemperature { get; set; }

        [XmlAttribute("ShrinkFactor")]
        public float ShrinkFactor { get; set; }

        [XmlAttribute("StockTankDensity")]
        public float StockTankDensity { get; set; }

        [XmlAttribute("StockTankSWPercentage")]
        public float StockTankSWPercentage { get; set; }

        [XmlAttribute("Unused174")]
        public string Unused174 { get; set; }

        /// <summary>
        /// Declared as short, so only -32768 to 32767 fits; the constructor assigns sNoValue.
        /// </summary>
        [XmlAttribute("GasNumberOfDials")]
        public short GasNumberOfDials { get; set; }

        [XmlAttribute("LiquidTotalizerDigits")]
        public short LiquidTotalizerDigits { get; set; }

        [XmlAttribute("PressureCompensated")]
        public char PressureCompensated { get; set; }

        [XmlAttribute("TemperatureCompensated")]
        public char TemperatureCompensated { get; set; }

        [XmlAttribute("Unused186")]
        public char Unused186 { get; set; }

        [XmlAttribute("MeterFactorUsage")]
        public char MeterFactorUsage { get; set; }

        [XmlAttribute("MeterFactor")]
        public float MeterFactor { get; set; }

        /// <summary>
        /// The float carries no unit of its own. The unit chars UnitForGasKFactor,
        /// UnitForLiquidKFactor and UnitForMassKFactor are separate properties, and nothing here
        /// ties them to this value.
        /// </summary>
        [XmlAttribute("KFactor")]
        public float KFactor { get; set; }

        [XmlAttribute("PipeLength")]
        public float PipeLength { get; set; }

        [XmlAttribute("MeterFactorCurveType")]
        public char MeterFactorCurveType { get; set; }

        [XmlAttribute("KFactorCurveType")]
        public char KFactorCurveType { get; set; }

        [XmlAttribute("FlowingPressureEnabled")]
        public char FlowingPressureEnabled { get; set; }

        [XmlAttribute("FlowingPressureEffect")]
        public float FlowingPressureEffect { get; set; }

        [XmlAttribute("CalibrationPressure")]
        public float CalibrationPressure { get; set; }

        [XmlAttribute("Unused210")]
        public string Unused210 { get; set; }

        /// <summary>
        /// Stored as a bare float starting at fNoValue. The class converts no units;
        /// UnitForPipeDiameter is a separate char that starts at '\0'.
        /// </summary>
        [XmlAttribute("PipeDiameter")]
        public float PipeDiameter { get; set; }

        [XmlAttribute("PipeReferenceTemperature")]
        public float PipeReferenceTemperature { get; set; }

        [XmlAttribute("PipeMaterial")]
        public char PipeMaterial { get; set; }

        [XmlAttribute("Unused239")]
        public char Unused239 { get; set; }

        [XmlAttribute("PlateConeDiameter")]
        public float PlateConeDiameter { get; set; }

        [XmlAttribute("PlateConeReferenceTemperature")]
        public float PlateConeReferenceTemperature { get; set; }

        [XmlAttribute("PlateConeMaterial")]
        public char PlateConeMaterial { get; set; }

        [XmlAttribute("MeterTapType")]
        public char MeterTapType { get; set; }

        /// <summary>
        /// The codes are 'U' and 'D', and NoValue is 0.
        /// </summary>
        public enum eStaticPressTapLocation
        {
            Up = 'U',
            Down = 'D',
            NoValue = 0
        }
        /// <summary>
        /// Starts at '\0', so a cast to eStaticPressTapLocation gives NoValue.
        /// </summary>
        [XmlAttribute("StaticPressureTapLocation")]
        public char StaticPressureTapLocation { get; set; }

        [XmlAttribute("StaticPressureAverage")]
        public char StaticPressureAverage { get; set; }

        [XmlAttribute("ExtensionDefinition")]
        public char ExtensionDefinition { get; set; }

        [XmlAttribute("ExpansionFactorMethod")]
        public char ExpansionFactorMethod { get; set; }

        /// <summary>
        /// Padded to Unused254_Size, which is 21 characters.
        /// </summary>
        [XmlAttribute("Unused254")]
        public string Unused254 { get; set; }

        /// <summary>
        /// The seven Factor...Used properties are independent char flags starting at '\0'. No enum
        /// defines their set values.
        /// </summary>
        [XmlAttribute("FactorFaUsed")]
        public char FactorFaUsed { get; set; }

        [XmlAttribute("FactorFbUsed")]
        public char FactorFbUsed { get; set; }

        [XmlAttribute("FactorFgUsed")]
        public char FactorFgUsed { get; set; }

        [XmlAttribute("FactorFpvUsed")]
        public char FactorFpvUsed { get; set; }

        [XmlAttribute("FactorFrUsed")]
        public char FactorFrUsed { get; set; }

        [XmlAttribute("FactorFtUsed")]
        public char FactorFtUsed { get; set; }

        [XmlAttribute("FactorYUsed")]
        public char FactorYUsed { get; set; }

        /// <summary>
        /// Every setpoint and range float from here to TemperatureTransducerRangeHigh starts at
        /// fNoValue. A Low/High pair that was never assigned therefore compares equal.
        /// </summary>
        [XmlAttribute("LowFlowCutoffSetpoint")]
        public float LowFlowCutoffSetpoint { get; set; }

        [XmlAttribute("BackflowAlarmSetpoint")]
        public float BackflowAlarmSetpoint { get; set; }

        [XmlAttribute("DPLowAlarmSetpoint")]
        public float DPLowAlarmSetpoint { get; set; }

        [XmlAttribute("DPHighAlarmSetpoint")]
        public float DPHighAlarmSetpoint { get; set; }

        /// <summary>
        /// No check compares Low with High or with the transducer range; each value is stored
        /// exactly as assigned.
        /// </summary>
        [XmlAttribute("DPCalibrationRangeLow")]
        public float DPCalibrationRangeLow { get; set; }

        [XmlAttribute("DPCalibrationRangeHigh")]
        public float DPCalibrationRangeHigh { get; set; }

        [XmlAttribute("DPTransducerRangeLow")]
        public float DPTransducerRangeLow { get; set; }

        [XmlAttribute("DPTransducerRangeHigh")]
        public float DPTransducerRangeHigh { get; set; }

        [XmlAttribute("SPLowAlarmSetpoint")]
        public float SPLowAlarmSetpoint { get; set; }

        [XmlAttribute("SPHighAlarmSetpoint")]
        public float SPHighAlarmSetpoint { get; set; }

        [XmlAttribute("SPCalibrationRangeLow")]
        public float SPCalibrationRangeLow { get; set; }

        [XmlAttribute("SPCalibrationRangeHigh")]
        public float SPCalibrationRangeHigh { get; set; }

        [XmlAttribute("SPTransducerRangeLow")]
        public float SPTransducerRangeLow { get; set; }

        [XmlAttribute("SPTransducerRangeHigh")]
        public float SPTransducerRangeHigh { get; set; }

        [XmlAttribute("TemperatureLowAlarmSetpoint")]
        public float TemperatureLowAlarmSetpoint { get; set; }

        [XmlAttribute("TemperatureHighAlarmSetpoint")]
        public float TemperatureHighAlarmSetpoint { get; set; }

        [XmlAttribute("TemperatureCalibrationRangeLow")]
        public float TemperatureCalibrationRangeLow { get; set; }

        [XmlAttribute("TemperatureCalibrationRangeHigh")]
        public float TemperatureCalibrationRangeHigh { get; set; }

        [XmlAttribute("TemperatureTransducerRangeLow")]
        public float TemperatureTransducerRangeLow { get; set; }

        [XmlAttribute("TemperatureTransducerRangeHigh")]
        public float TemperatureTransducerRangeHigh { get; set; }

        /// <summary>
        /// Padded to Unused362_Size, which is 3 characters.
        /// </summary>
        [XmlAttribute("Unused362")]
        public string Unused362 { get; set; }

        /// <summary>
        /// Starts as FlowComputerID_Size (17) '\0' characters. To compare it with a shorter ID,
        /// trim the padding first, e.g. FlowComputerID.TrimEnd('\0').
        /// </summary>
        [XmlAttribute("FlowComputerID")]
        public string FlowComputerID { get; set; }

        [XmlAttribute("MeterSerialNumber")]
        public string MeterSerialNumber { get; set; }

        /// <summary>
        /// Text padded to FirstDeliveryDate_Size (11). No format is checked when it is assigned.
        /// </summary>
        [XmlAttribute("FirstDeliveryDate")]
        public string FirstDeliveryDate { get; set; }

        [XmlAttribute("PowerSource")]
        public char PowerSource { get; set; }

        /// <summary>
        /// The Live... flags are chars that start at '\0'. No enum here lists their codes.
        /// </summary>
        [XmlAttribute("LiveAnalysis")]
        public char LiveAnalysis { get; set; }

        [XmlAttribute("LiveHeatingValue")]
        public char LiveHeatingValue { get; set; }

        [XmlAttribute("LiveGravity")]
        public char LiveGravity { get; set; }

        [XmlAttribute("LiveTemperature")]
        public char LiveTemperature { get; set; }

        /// <summary>
        /// The codes are 'S', 'J' and 'X', and NoValue is 0, which matches the unset default.
        /// </summary>
        public enum eFittingType
        {
            Senior = 'S',
            Junior = 'J',
            Simplex = 'X',
            NoValue = 0
        }
        [XmlAttribute("FittingType")]
        public char FittingType { get; set; }

        /// <summary>
        /// ContractHour and ContractDay are short and start at sNoValue, not at 0, so a stored 0 is
        /// a real setting.
        /// </summary>
        [XmlAttribute("ContractHour")]
        public short ContractHour { get; set; }

        [XmlAttribute("ContractDay")]
        public short ContractDay { get; set; }

        /// <summary>
        /// The date properties are int and start at FlowCal.nNoValue. The class never turns them
        /// into DateTime, so their numeric encoding is up to the code that sets them.
        /// </summary>
        [XmlAttribute("MeterAccessDate")]
        public int MeterAccessDate { get; set; }

        [XmlAttribute("ColdStartDate")]
        public int ColdStartDate { get; set; }

        [XmlAttribute("WarmStartDate")]
        public int WarmStartDate { get; set; }

        [XmlAttribute("HasRTD")]
        public char HasRTD { get; set; }

        [XmlAttribute("UseRTD")]
        public char UseRTD { get; set; }

        /// <summary>
        /// Int, starting at nNoValue like the date fields.
        /// </summary>
        [XmlAttribute("Rotation")]
        public int Rotation { get; set; }

        [XmlAttribute("ChartIndicator")]
        public char ChartIndicator { get; set; }

        /// <summary>
        /// Padded to Unused433_Size, which is 21 characters.
        /// </summary>
        [XmlAttribute("Unused433")]
        public string Unused433 { get; set; }

        [XmlAttribute("SampleDate")]
        public int SampleDate { get; set; }

        [XmlAttribute("SampleType")]
        public char SampleType { get; set; }

        [XmlAttribute("Unused459")]
        public char Unused459 { get; set; }

        /// <summary>
        /// A bare float with its unit held in a separate char. Nothing in this class converts
        /// between units.
        /// </summary>
        [XmlAttribute("HeatingValue")]
        public float HeatingValue { get; set; }

        [XmlAttribute("RelativeDensity")]
        public float RelativeDensity { get; set; }

        [XmlAttribute("Viscosity")]
        public float Viscosity { get; set; }

        [XmlAttribute("RatioOfSpecificHeats")]
        public float RatioOfSpecificHeats { get; set; }

        /// <summary>
        /// Each component is its own float starting at fNoValue. Nothing here sums or normalizes
        /// them, so an unset component holds the marker rather than zero and must be skipped before
        /// totalling.
        /// </summary>
        [XmlAttribute("CarbonDioxide")]
        public float CarbonDioxide { get; set; }

        [XmlAttribute("Nitrogen")]
        public float Nitrogen { get; set; }

        [XmlAttribute("Methane")]
        public float Methane { get; set; }

        [XmlAttribute("Ethane")]
        public float Ethane { get; set; }

        [XmlAttribute("Propane")]
        public float Propane { get; set; }

        [XmlAttribute("IsoButane")]
        public float IsoButane { get; set; }

        [XmlAttribute("NButane")]
        public float NButane { get; set; }

        [XmlAttribute("IsoPentane")]
        public float IsoPentane { get; set; }

        [XmlAttribute("NPentane")]
        public float NPentane { get; set; }

        [XmlAttribute("NeoPentane")]
        public float NeoPentane { get; set; }

        [XmlAttribute("Hexane")]
        public float Hexane { get; set; }

        [XmlAttribute("Heptane")]
        public float Heptane { get; set; }

        [XmlAttribute("Octane")]
        public float Octane { get; set; }

        [XmlAttribute("Nonane")]
        public float Nonane { get; set; }

        [XmlAttribute("Decane")]
        public float Decane { get; set; }

        [XmlAttribute("Oxygen")]
        public float Oxygen { get; set; }

        [XmlAttribute("Water")]
        public float Water { get; set; }

        [XmlAttribute("HydrogenSulfide")]
        public float HydrogenSulfide { get; set; }

        [XmlAttribute("Helium")]
        public float Helium { get; set; }

        [XmlAttribute("Hydrogen")]
        public float Hydrogen { get; set; }

        [XmlAttribute("CarbonMonoxide")]
        public float CarbonMonoxide { get; set; }

        [XmlAttribute("Argon")]
        public float Argon { get; set; }

        [XmlAttribute("Ethylene")]
        public float Ethylene { get; set; }

        [XmlAttribute("Propylene")]
        public float Propylene { get; set; }

        [XmlAttribute("WaterContent")]
        public float WaterContent { get; set; }

        [XmlAttribute("HydrogenSulfideContent")]
        public float HydrogenSulfideContent { get; set; }

        /// <summary>
        /// Padded to Unused580_Size, which is 20 characters.
        /// </summary>
        [XmlAttribute("Unused580")]
        public string Unused580 { get; set; }

        /// <summary>
        /// Every UnitFor char starts at '\0'. For enums with a NoValue member, such as
        /// ePressureUnit, eVolumeUnit or eDensityUnit, that casts to NoValue. For eMassUnit,
        /// eMassKFactorUnit and the heating-value enums it casts to an undefined value.
        /// </summary>
        [XmlAttribute("UnitForDifferentialPressure")]
        public char UnitForDifferentialPressure { get; set; }

        [XmlAttribute("UnitForStaticPressure")]
        public char UnitForStaticPressure { get; set; }

        [XmlAttribute("UnitForTemperature")]
        public char UnitForTemperature { get; set; }

        /// <summary>
        /// Interpreted with eVolumeUnit, where case matters: 's' is Mcf and 'S' is MMcf.
        /// </summary>
        [XmlAttribute("UnitForUncorrectedVolume")]
        public char UnitForUncorrectedVolume { get; set; }

        [XmlAttribute("UnitForCorrectedVolume")]
        public char UnitForCorrectedVolume { get; set; }

        [XmlAttribute("UnitForGasEquivalentVolume")]
        public char UnitForGasEquivalentVolume { get; set; }

        [XmlAttribute("UnitForEnergy")]
        public char UnitForEnergy { get; set; }

        [XmlAttribute("UnitForGasEquivalentEnergy")]
        public char UnitForGasEquivalentEnergy { get; set; }

        [XmlAttribute("UnitForTemperatureBase")]
        public char UnitForTemperatureBase { get; set; }

        [XmlAttribute("UnitForPressureBase")]
        public char UnitForPressureBase { get; set; }

        [XmlAttribute("UnitForAtmosphericPressure")]
        public char UnitForAtmosphericPressure { get; set; }

        /// <summary>
        /// The pulses-per-volume codes of eGasVolumeKFactorUnit repeat the volume letters, so 's'
        /// here means pulses per thousand cubic feet, not Mcf.
        /// </summary>
        [XmlAttribute("UnitForGasKFactor")]
        public char UnitForGasKFactor { get; set; }

        [XmlAttribute("UnitForLiquidKFactor")]
        public char UnitForLiquidKFactor { get; set; }

        /// <summary>
        /// eMassKFactorUnit accepts only '3' or '4', and '\0' matches neither.
        /// </summary>
        [XmlAttribute("UnitForMassKFactor")]
        public char UnitForMassKFactor { get; set; }

        [XmlAttribute("UnitForOrificeReferenceTemperature")]
        public char UnitForOrificeReferenceTemperature { get; set; }

        [XmlAttribute("UnitForPipeReferenceTemperature")]
        public char UnitForPipeReferenceTemperature { get; set; }

        [XmlAttribute("UnitForOrificeDiameter")]
        public char UnitForOrificeDiameter { get; set; }

        [XmlAttribute("UnitForPipeDiameter")]
        public char UnitForPipeDiameter { get; set; }

        [XmlAttribute("UnitForHeatingValue")]
        public char UnitForHeatingValue { get; set; }

        [XmlAttribute("UnitForViscosity")]
        public char UnitForViscosity { get; set; }

        [XmlAttribute("UnitForMassHeatingValue")]
        public char UnitForMassHeatingValue { get; set; }

        [XmlAttribute("UnitForPipeLength")]
        public char UnitForPipeLength { get; set; }

        /// <summary>
        /// 'l' here is lbs in eMassUnit, while the same letter in UnitForMassHeatingValue is MJpkg.
        /// </summary>
        [XmlAttribute("UnitForMass")]
        public char UnitForMass { get; set; }

        /// <summary>
        /// eDensityUnit covers this code; '\0' casts to its NoValue.
        /// </summary>
        [XmlAttribute("UnitForObservedDensity")]
        public char UnitForObservedDensity { get; set; }

        [XmlAttribute("UnitForLiquidIndicatedVolume")]
        public char UnitForLiquidIndicatedVolume { get; set; }

        [XmlAttribute("UnitForLiquidGrossVolume")]
        public char UnitForLiquidGrossVolume { get; set; }

        [XmlAttribute("UnitForLiquidGrossStandardVolume")]
        public char UnitForLiquidGrossStandardVolume { get; set; }

        [XmlAttribute("UnitForLiquidNetStandardVolume")]
        public char UnitForLiquidNetStandardVolume { get; set; }

        /// <summary>
        /// The last string property, padded to Unused626_Size (398) characters.
        /// </summary>
        [XmlAttribute("Unused626")]
        public string Unused626 { get; set; }

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor and runs it before applying
        /// attributes. Any attribute missing from the XML therefore keeps the value set here, not
        /// the type's zero value.
        /// </summary>
        public FlowCal_v8_Configuration()
        {
            // eType.Gas is 0, the same value an uninitialized eType already has.
            Type = FlowCal_v8_Configuration.eType.Gas;

            // Stream starts at 0 rather than nNoValue, so unlike the other ints, a fresh Stream
            // looks like a real value.
            Stream = 0;

            // string.Empty.PadRight(17, '\0') returns 17 null characters. After construction, none
            // of the string properties is null.
            MeterNumber = string.Empty.PadRight(MeterNumber_Size, '\0');
            Unused17 = string.Empty.PadRight(Unused17_Size, '\0');
            MeterName = string.Empty.PadRight(MeterName_Size, '\0');
            // '\0' is code 0, which matches no eMeterType member.
            MeterType = '\0';
            // '\0' (0) is not '0' (48), so this does not select AGA3_1985.
            CalculationMethod = '\0';
            // -32000 is the "unset" marker for every numeric field. It fits short (minimum -32768)
            // and is exact as a float, so a value read back compares equal to the marker. Code
            // that checks for "unset" must compare against this same value.
            DataResolution = FlowCal.nNoValue;
            // DataSpan and AlternateDataSpan both start at '\0', with no enum in the class
            // defining other codes.
            DataSpan = '\0';
            StaticPressureMeasurement = '\0';
            GasPressureBase = FlowCal.fNoValue;
            GasTemperatureBase = FlowCal.fNoValue;
            AtmosphericPressure = FlowCal.fNoValue;
            Altitude = FlowCal.fNoValue;
            Latitude = FlowCal.fNoValue;
            // Short fields take sNoValue, so no narrowing cast from the float or int marker is
            // needed.
            LiquidProductIndex = FlowCal.sNoValue;
            Unused130 = string.Empty.PadRight(Unused130_Size, '\0');
            LiquidDensityMeterFactor = FlowCal.fNoValue;
            // '\0' equals eZMethod.NoValue.
            FpvMethod = '\0';
            Unused143 = '\0';
            GasFactorFwvInUse = '\0';
            GasFactorFwsInUse = '\0';
            GasFullWellStreamFactor = FlowCal.fNoValue;
            FixedFactor = FlowCal.fNoValue;
            GasEFMRelativeDensitySaturationCondition = '\0';
            GasEFMHeatingValueSaturationCondition = '\0';
            AlternateDataSpan = '\0';
            HasDefaultTemperature = '\0';
            DefaultTemperature = FlowCal.fNoValue;
            ShrinkFactor = FlowCal.fNoValue;
            StockTankDensity = FlowCal.fNoValue;
            StockTankSWPercentage = FlowCal.fNoValue;
            Unused174 = string.Empty.PadRight(Unused174_Size, '\0');
            // Both counts are short and start at sNoValue.
            GasNumberOfDials = FlowCal.sNoValue;
            LiquidTotalizerDigits = FlowCal.sNoValue;
            PressureCompensated = '\0';
            TemperatureCompensated = '\0';
            Unused186 = '\0';
            MeterFactorUsage = '\0';
            MeterFactor = FlowCal.fNoValue;
            KFactor = FlowCal.fNoValue;
            PipeLength = FlowCal.fNoValue;
            MeterFactorCurveType = '\0';
            KFactorCurveType = '\0';
            FlowingPressureEnabled = '\0';
            FlowingPressureEffect = FlowCal.fNoValue;
            CalibrationPressure = FlowCal.fNoValue;
            Unused210 = string.Empty.PadRight(Unused210_Size, '\0');
            PipeDiameter = FlowCal.fNoValue;
            PipeReferenceTemperature = FlowCal.fNoValue;
            PipeMaterial = '\0';
            Unused239 = '\0';
            PlateConeDiameter = FlowCal.fNoValue;
            PlateConeReferenceTemperature = FlowCal.fNoValue;
            PlateConeMaterial = '\0';
            MeterTapType = '\0';
            StaticPressureTapLocation = '\0';
            StaticPressureAverage = '\0';
            ExtensionDefinition = '\0';
            ExpansionFactorMethod = '\0';
            Unused254 = string.Empty.PadRight(Unused254_Size, '\0');
            FactorFaUsed = '\0';
            FactorFbUsed = '\0';
            FactorFgUsed = '\0';
            FactorFpvUsed = '\0';
            FactorFrUsed = '\0';
            FactorFtUsed = '\0';
            FactorYUsed = '\0';
            // The whole alarm and range block starts at the float marker.
            LowFlowCutoffSetpoint = FlowCal.fNoValue;
            BackflowAlarmSetpoint = FlowCal.fNoValue;
            DPLowAlarmSetpoint = FlowCal.fNoValue;
            DPHighAlarmSetpoint = FlowCal.fNoValue;
            DPCalibrationRangeLow = FlowCal.fNoValue;
            DPCalibrationRangeHigh = FlowCal.fNoValue;
            DPTransducerRangeLow = FlowCal.fNoValue;
            DPTransducerRangeHigh = FlowCal.fNoValue;
            SPLowAlarmSetpoint = FlowCal.fNoValue;
            SPHighAlarmSetpoint = FlowCal.fNoValue;
            SPCalibrationRangeLow = FlowCal.fNoValue;
            SPCalibrationRangeHigh = FlowCal.fNoValue;
            SPTransducerRangeLow = FlowCal.fNoValue;
            SPTransducerRangeHigh = FlowCal.fNoValue;
            TemperatureLowAlarmSetpoint = FlowCal.fNoValue;
            TemperatureHighAlarmSetpoint = FlowCal.fNoValue;
            TemperatureCalibrationRangeLow = FlowCal.fNoValue;
            TemperatureCalibrationRangeHigh = FlowCal.fNoValue;
            TemperatureTransducerRangeLow = FlowCal.fNoValue;
            TemperatureTransducerRangeHigh = FlowCal.fNoValue;
            Unused362 = string.Empty.PadRight(Unused362_Size, '\0');
            // The three identifier and date strings are padded to their own _Size constants.
            FlowComputerID = string.Empty.PadRight(FlowComputerID_Size, '\0');
            MeterSerialNumber = string.Empty.PadRight(MeterSerialNumber_Size, '\0');
            FirstDeliveryDate = string.Empty.PadRight(FirstDeliveryDate_Size, '\0');
            PowerSource = '\0';
            LiveAnalysis = '\0';
            LiveHeatingValue = '\0';
            LiveGravity = '\0';
            LiveTemperature = '\0';
            // '\0' equals eFittingType.NoValue.
            FittingType = '\0';
            ContractHour = FlowCal.sNoValue;
            ContractDay = FlowCal.sNoValue;
            // Int dates start at nNoValue, not at zero.
            MeterAccessDate = FlowCal.nNoValue;
            ColdStartDate = FlowCal.nNoValue;
            WarmStartDate = FlowCal.nNoValue;
            HasRTD = '\0';
            UseRTD = '\0';
            Rotation = FlowCal.nNoValue;
            ChartIndicator = '\0';
            Unused433 = string.Empty.PadRight(Unused433_Size, '\0');
            SampleDate = FlowCal.nNoValue;
            SampleType = '\0';
            Unused459 = '\0';
            HeatingValue = FlowCal.fNoValue;
            RelativeDensity = FlowCal.fNoValue;
            Viscosity = FlowCal.fNoValue;
            RatioOfSpecificHeats = FlowCal.fNoValue;
            // The gas components start at the marker, not at 0.0, so an untouched composition does
            // not sum to zero.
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
            Oxygen = FlowCal.fNoValue;
            Water = FlowCal.fNoValue;
            HydrogenSulfide = FlowCal.fNoValue;
            Helium = FlowCal.fNoValue;
            Hydrogen = FlowCal.fNoValue;
            CarbonMonoxide = FlowCal.fNoValue;
            Argon = FlowCal.fNoValue;
            Ethylene = FlowCal.fNoValue;
            Propylene = FlowCal.fNoValue;
            WaterContent = FlowCal.fNoValue;
            HydrogenSulfideContent = FlowCal.fNoValue;
            Unused580 = string.Empty.PadRight(Unused580_Size, '\0');
            // All the unit chars start at '\0'.
            UnitForDifferentialPressure = '\0';
            UnitForStaticPressure = '\0';
            UnitForTemperature = '\0';
            UnitForUncorrectedVolume = '\0';
            UnitForCorrectedVolume = '\0';
            UnitForGasEquivalentVolume = '\0';
            UnitForEnergy = '\0';
            UnitForGasEquivalentEnergy = '\0';
            UnitForTemperatureBase = '\0';
            UnitForPressureBase = '\0';
            UnitForAtmosphericPressure = '\0';
            UnitForGasKFactor = '\0';
            UnitForLiquidKFactor = '\0';
            UnitForMassKFactor = '\0';
            UnitForOrificeReferenceTemperature = '\0';
            UnitForPipeReferenceTemperature = '\0';
            UnitForOrificeDiameter = '\0';
            UnitForPipeDiameter = '\0';
            UnitForHeatingValue = '\0';
            UnitForViscosity = '\0';
            UnitForMassHeatingValue = '\0';
            UnitForPipeLength = '\0';
            UnitForMass = '\0';
            UnitForObservedDensity = '\0';
            UnitForLiquidIndicatedVolume = '\0';
            UnitForLiquidGrossVolume = '\0';
            UnitForLiquidGrossStandardVolume = '\0';
            UnitForLiquidNetStandardVolume = '\0';
            // The final pad, like the other Unused strings, is filled with '\0' up to its size
            // constant.
            Unused626 = string.Empty.PadRight(Unused626_Size, '\0');
        }
    }
}
