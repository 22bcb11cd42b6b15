/*
 * Holds one meter configuration record as a flat set of public properties, each mapped to an XML
 * attribute for XmlSerializer. Text fields have fixed lengths given by paired _Size constants, and
 * the constructor fills them with NUL characters to those lengths. Single-letter code fields are
 * stored as char, and the nested enums list their allowed codes, so callers compare a property
 * such as MeterType with a cast like (char)eMeterType.Orifice. The constructor starts numeric
 * fields at FlowCal sentinel values, time stamps at zero and code fields at '\0'. No method in the
 * class checks values against the sizes or enums.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, and this class provides one. A fresh
    /// instance therefore starts in the no-value state set up below, and deserialization overwrites
    /// only the attributes found in the XML.
    /// </summary>
    public class FlowCal_v5_Configuration
    {
        /// <summary>
        /// Total record length of 646, kept beside the per-field _Size constants. Nothing in this
        /// class adds up the field sizes or compares them with it.
        /// </summary>
        public const int Configuration_Size = 646;
        /// <summary>
        /// Unlike most enums here, eType is the declared type of its property. XmlSerializer writes
        /// it as the member name, Gas or Liquid, and not as a character code.
        /// </summary>
        public enum eType { Gas, Liquid };
        [XmlAttribute("Type")]
        public eType Type { get; set; }
        /// <summary>
        /// The XML attribute is named Stream, not AcS0. Renaming the property leaves the XML
        /// unchanged. Changing the attribute string stops XML written under the old name from
        /// loading into this property.
        /// </summary>
        [XmlAttribute("Stream")]
        public int AcS0 { get; set; }

        /// <summary>
        /// Each _Size constant only sets the padded length the constructor gives its string. The
        /// setters do not enforce it, so a longer or shorter value can be assigned and will be
        /// serialized as is.
        /// </summary>
        public const int MeterNumber_Size = 17;
        [XmlAttribute("MeterNumber")]
        public string MeterNumber { get; set; }

        public const int MeterName_Size = 49;
        [XmlAttribute("MeterName")]
        public string MeterName { get; set; }

        public const int MeterSerialNumber_Size = 11;
        [XmlAttribute("MeterSerialNumber")]
        public string MeterSerialNumber { get; set; }

        public const int DeliveryDate_Size = 11;
        [XmlAttribute("DeliveryDate")]
        public string DeliveryDate { get; set; }

        /// <summary>
        /// The enum values are character codes. For example (int)'T' is 84, so
        /// (char)eMeterType.Turbine gives 'T' for comparison with the MeterType char. NoValue = 0
        /// matches the '\0' the constructor assigns.
        /// </summary>
        public enum eMeterType { Orifice = (int)'O', Positive = (int)'P', Turbine = (int)'T', Ultrasonic = (int)'U', Liquids = (int)'L', VCone = (int)'V', Coriolis = (int)'C', LinePack = (int)'I', NoValue = 0 };
        [XmlAttribute("MeterType")]
        public char MeterType { get; set; }

        /// <summary>
        /// The same pattern holds here: Leading is 'L' (76) and Trailing is 'T' (84). A char
        /// property still equal to '\0' maps to NoValue.
        /// </summary>
        public enum eHourlyRecordSpan { Leading = (int)'L', Trailing = (int)'T', NoValue = 0 };
        [XmlAttribute("HourlyRecordSpan")]
        public char HourlyRecordSpan { get; set; }

        public enum ePowerSource { AC = (int)'A', Battery = (int)'B', Solar = (int)'S', NoValue = 0 };
        [XmlAttribute("PowerSource")]
        public char PowerSource { get; set; }

        public enum eFittingType { Senior = (int)'S', Junior = (int)'J', Simplex = (int)'X', NoValue = 0 };
        [XmlAttribute("FittingType")]
        public char FittingType { get; set; }

        [XmlAttribute("PressureBase")]
        public float PressureBase { get; set; }

        [XmlAttribute("TemperatureBase")]
        public float TemperatureBase { get; set; }

        /// <summary>
        /// The BTUBase codes are upper-case letters, and the comparison is case-sensitive: 'w'
        /// (119) does not match Wet, which is 'W' (87).
        /// </summary>
        public enum eBTUBase { Wet = (int)'W', Dry = (int)'D', AsDelivered = (int)'A', NoValue = 0 };
        [XmlAttribute("BTUBase")]
        public char BTUBase { get; set; }

        public const int LiveInput_Size = 4;
        [XmlAttribute("LiveInput")]
        public string LiveInput { get; set; }
        /// <summary>
        /// The four members have values 0 to 3, matching LiveInput_Size of 4. Each can therefore
        /// index one character of LiveInput, so Gravity selects LiveInput[2].
        /// </summary>
        public enum eLiveInput { Analysis = 0, Energy = 1, Gravity = 2, Temperature = 3 };

        public const int Factors_Size = 8;
        [XmlAttribute("Factors")]
        public string Factors { get; set; }
        /// <summary>
        /// Only FA is given a value. The rest count up from it: FB=1, FG=2, FPV=3, FR=4, FT=5,
        /// FWV=6 and Y=7. That makes eight positions, matching Factors_Size of 8.
        /// </summary>
        public enum eFactors { FA = 0, FB, FG, FPV, FR, FT, FWV, Y };

        public enum ePipeMaterial { StainlessSteel = (int)'S', CarbonSteel = (int)'C', Monel = (int)'M', NoValue = 0 };
        [XmlAttribute("PipeMaterial")]
        public char PipeMaterial { get; set; }

        public enum ePlateMaterial { StainlessSteel = (int)'S', CarbonSteel = (int)'C', Monel = (int)'M', NoValue = 0 };
        [XmlAttribute("PlateMaterial")]
        public char PlateMaterial { get; set; }

        [XmlAttribute("Latitude")]
        public float Latitude { get; set; }

        [XmlAttribute("Altitude")]
        public float Altitude { get; set; }

        /// <summary>
        /// Several codes here are digit characters. AGA3_1985 is '0' (48), AGA3_1992 is '1' (49)
        /// and AGA5 is '5' (53). NoValue is the NUL character 0, so '\0' and '0' mean different
        /// things and must not be confused.
        /// </summary>
        public enum eCalculationMethod { NoValue = 0, AGA3_1985 = (int)'0', AGA3_1992 = (int)'1', AGA5 = (int)'5', AGA7 = (int)'7', VCone = (int)'V', AGA11 = (int)'C', LinePack = (int)'I' };
        [XmlAttribute("CalculationMethod")]
        public char CalculationMethod { get; set; }


        [XmlAttribute("PDMeterNumberOfDials")]
        public Int16 PDMeterNumberOfDials { get; set; }

        [XmlAttribute("PressureCompensated")]
        public char PressureCompensated { get; set; }

        [XmlAttribute("TemperatureCompensated")]
        public char TemperatureCompensated { get; set; }

        public const int Unused22_Size = 4;
        [XmlAttribute("Unused22")]
        public string Unused22 { get; set; }

        /// <summary>
        /// UserDefinedFields_Count sets how many list entries the constructor creates.
        /// UserDefinedFields_Size below sets each entry's padded length, giving 10 entries of 10
        /// NULs.
        /// </summary>
        public const int UserDefinedFields_Count = 10;

        public const int UserDefinedFields_Size = 10;
        [XmlAttribute("UserDefinedFields")]
        public List<string> UserDefinedFields { get; set; }

        /// <summary>
        /// AGA8_Gross1 and AGA8_Gross2 are the digits '1' (49) and '2' (50), while NX_19 and
        /// AGA8_Detail are the letters 'N' and 'D'.
        /// </summary>
        public enum eFPVMethod { NoValue = 0, NX_19 = (int)'N', AGA8_Detail = (int)'D', AGA8_Gross1 = (int)'1', AGA8_Gross2 = (int)'2' };
        [XmlAttribute("FpvMethod")]
        public char FpvMethod { get; set; }

        public const int Unused24_Size = 6;
        [XmlAttribute("Unused24")]
        public string Unused24 { get; set; }

        [XmlAttribute("HasDefaultTemperature")]
        public char HasDefaultTemperature { get; set; }

        [XmlAttribute("DefaultTemperature")]
        public float DefaultTemperature { get; set; }

        [XmlAttribute("ContractHour")]
        public Int16 ContractHour { get; set; }

        [XmlAttribute("ContractDay")]
        public Int16 ContractDay { get; set; }

        /// <summary>
        /// No property in this class has either of these two enum types. Like the other enums,
        /// their values are character codes, such as 'F' (70) for Fahrenheit and 'Q' (81) for Psi.
        /// </summary>
        public enum eTemperatureUnit { Celcius = (int)'C', Fahrenheit = (int)'F', NoValue = 0 };
        public enum ePressureUnit { KiloPascal = (int)'K', Psi = (int)'Q', Bar = (int)'E', NoValue = 0 };

        [XmlAttribute("PipeDiameter")]
        public float PipeDiameter { get; set; }

        [XmlAttribute("PipeReferenceTemperature")]
        public float PipeReferenceTemperature { get; set; }

        public enum eMeterTaps { Flange = (int)'F', Pipe = (int)'P', NoValue = 0 };
        [XmlAttribute("MeterTaps")]
        public char MeterTaps { get; set; }

        public enum eStaticPressureTap { Up = (int)'U', Down = (int)'D', NoValue = 0 };
        [XmlAttribute("StaticPressureTap")]
        public char StaticPressureTap { get; set; }

        public enum eStaticPressureType { Gauge = (int)'G', Absolute = (int)'A', NoValue = 0 };
        [XmlAttribute("StaticPressureType")]
        public char StaticPressureType { get; set; }

        [XmlAttribute("OrificePlateSize")]
        public float OrificePlateSize { get; set; }

        [XmlAttribute("KFactorNominal")]
        public float KFactorNominal { get; set; }

        [XmlAttribute("VConeSize")]
        public float VConeSize { get; set; }

        [XmlAttribute("OrificeReferenceTemperature")]
        public float OrificeReferenceTemperature { get; set; }

        [XmlAttribute("CalibrationMeterFactor")]
        public float CalibrationMeterFactor { get; set; }

        [XmlAttribute("DPCalibrationRangeHigh")]
        public float DPCalibrationRangeHigh { get; set; }

        [XmlAttribute("DPLowFlowCutoff")]
        public float DPLowFlowCutoff { get; set; }

        [XmlAttribute("DPTransducerRangeHigh")]
        public float DPTransducerRangeHigh { get; set; }

        [XmlAttribute("SPCalibrationRangeHigh")]
        public float SPCalibrationRangeHigh { get; set; }

        [XmlAttribute("SPCalibrationRangeLow")]
        public float SPCalibrationRangeLow { get; set; }

        [XmlAttribute("SPTransducerRangeHigh")]
        public float SPTransducerRangeHigh { get; set; }

        [XmlAttribute("TemperatureCalibrationRangeHigh")]
        public float TemperatureCalibrationRangeHigh { get; set; }

        [XmlAttribute("TemperatureCalibrationRangeLow")]
        public float TemperatureCalibrationRangeLow { get; set; }

        [XmlAttribute("TemperatureTransducerRangeHigh")]
        public float TemperatureTransducerRangeHigh { get; set; }

        [XmlAttribute("TemperatureTransducerRangeLow")]
        public float TemperatureTransducerRangeLow { get; set; }

        [XmlAttribute("DPLowAlarm")]
        public float DPLowAlarm { get; set; }

        [XmlAttribute("DPBackflowAlarm")]
        public float DPBackflowAlarm { get; set; }

        [XmlAttribute("DPHighAlarm")]
        public float DPHighAlarm { get; set; }

        [XmlAttribute("SPLowAlarm")]
        public float SPLowAlarm { get; set; }

        [XmlAttribute("SPHighAlarm")]
        public float SPHighAlarm { get; set; }

        [XmlAttribute("TemperatureLowAlarm")]
        public float TemperatureLowAlarm { get; set; }

        [XmlAttribute("TemperatureHighAlarm")]
        public float TemperatureHighAlarm { get; set; }

        [XmlAttribute("FixedFactor")]
        public float FixedFactor { get; set; }

        [XmlAttribute("VConeFlowmeterCoefficient")]
        public float VConeFlowmeterCoefficient { get; set; }

        [XmlAttribute("AtmosphericPressure")]
        public float AtmosphericPressure { get; set; }

        [XmlAttribute("MeterAccessDateTime")]
        public UInt32 MeterAccessDateTime { get; set; }

        [XmlAttribute("RatioOfSpecificHeats")]
        public float RatioOfSpecificHeats { get; set; }

        [XmlAttribute("ColdStartDateTime")]
        public UInt32 ColdStartDateTime { get; set; }

        [XmlAttribute("WarmStartDateTime")]
        public UInt32 WarmStartDateTime { get; set; }

        [XmlAttribute("SampleDate")]
        public UInt32 SampleDate { get; set; }

        public enum eSampleType { Spot = (int)'S', Online = (int)'O', Composite = (int)'C', NoValue = 0 };
        [XmlAttribute("SampleType")]
        public char SampleType { get; set; }

        [XmlAttribute("HeatingValue")]
        public float HeatingValue { get; set; }

        [XmlAttribute("SpecificGravity")]
        public float SpecificGravity { get; set; }

        [XmlAttribute("Viscosity")]
        public float Viscosity { get; set; }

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

        [XmlAttribute("Butane")]
        public float Butane { get; set; }

        [XmlAttribute("IsoPentane")]
        public float IsoPentane { get; set; }

        [XmlAttribute("Pentane")]
        public float Pentane { get; set; }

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

        [XmlAttribute("AccumulatedVolume")]
        public float AccumulatedVolume { get; set; }

        [XmlAttribute("ExtensionsUsed")]
        public Int16 ExtensionsUsed { get; set; }

        [XmlAttribute("PipeLength")]
        public float PipeLength { get; set; }

        [XmlAttribute("DPCalibrationRangeLow")]
        public float DPCalibrationRangeLow { get; set; }

        [XmlAttribute("FlowingPressureEffect")]
        public float FlowingPressureEffect { get; set; }

        [XmlAttribute("CalibrationPressure")]
        public float CalibrationPressure { get; set; }

        [XmlAttribute("FlowingPressureCorrectionEnabled")]
        public char FlowingPressureCorrectionEnabled { get; set; }

        /// <summary>
        /// Only ConstantK_ConstantMF is given a value, '0' (48). The next two members count up from
        /// it, so AveragedK_ConstantMF is 49 ('1') and ConstantK_AveragedMF is 50 ('2').
        /// </summary>
        public enum eCurveType { NoValue = 0, ConstantK_ConstantMF = (int)'0', AveragedK_ConstantMF, ConstantK_AveragedMF };

        [XmlAttribute("MeterFactorCurveType")]
        public char MeterFactorCurveType { get; set; }

        [XmlAttribute("KFactorCurveType")]
        public char KFactorCurveType { get; set; }

        [XmlAttribute("HasRTD")]
        public char HasRTD { get; set; }

        [XmlAttribute("UseRTD")]
        public char UseRTD { get; set; }

        [XmlAttribute("FullWellStreamFactor")]
        public float FullWellStreamFactor { get; set; }

        /// <summary>
        /// NoValue here is FlowCal.nNoValue rather than 0, because DataResolution is an Int32 and
        /// not a char. The constructor starts it at the same sentinel, so a fresh instance maps to
        /// NoValue.
        /// </summary>
        public enum eDataResolution { NoValue = FlowCal.nNoValue, FifteenMinuteRecords = (int)'F', HourlyRecords = (int)'H', DailyRecords = (int)'D', WeeklyRecords = (int)'W', MonthlyRecords = (int)'M' };

        [XmlAttribute("DataResolution")]
        public Int32 DataResolution { get; set; }

        [XmlAttribute("Rotation")]
        public Int32 Rotation { get; set; }

        public enum eChartIndicator { NoValue = 0, Chart = (int)'C', EFM = (int)'E' };

        [XmlAttribute("ChartEFMIndicator")]
        public char ChartEFMIndicator { get; set; }

        public const int Unused101_Size = 15;
        [XmlAttribute("Unused101")]
        public string Unused101 { get; set; }

        public enum eDifferentialPressureUnit { NoValue = 0, KiloPascal = (int)'K', InchesOfWater = (int)'W', Millibar = (int)'H' };
        [XmlAttribute("UnitForDifferentialPressure")]
        public char UnitForDifferentialPressure { get; set; }

        [XmlAttribute("UnitForStaticPressure")]
        public char UnitForStaticPressure { get; set; }

        [XmlAttribute("UnitForTemperature")]
        public char UnitForTemperature { get; set; }

        /// <summary>
        /// These codes are lower-case. 'a' is 97 and 'A' is 65, so an upper-case letter matches no
        /// member.
        /// </summary>
        public enum eExtensionUnit { NoValue = 0, Metric = (int)'a', US = (int)'b' };
        [XmlAttribute("UnitForExtension")]
        public char UnitForExtension { get; set; }

        /// <summary>
        /// NoValue is the only member, so the only named value is 0, which matches the '\0' the
        /// constructor gives UnitForCPrime.
        /// </summary>
        public enum eCPrimeUnit { NoValue = 0 }
        [XmlAttribute("UnitForCPrime")]
        public char UnitForCPrime { get; set; }

        /// <summary>
        /// Kilograms is set straight from the char 'k', which converts implicitly to 107, with no
        /// (int) cast. Pounds follows it as 108, the code of 'l'.
        /// </summary>
        public enum eLiquidMassUnit { NoValue = 0, Kilograms = 'k', Pounds }
        /// <summary>
        /// The constructor does not assign this property. It keeps the char default '\0', which is
        /// the same value as NoValue.
        /// </summary>
        [XmlAttribute("UnitForLiquidMass")]
        public char UnitForLiquidMass { get; set; }

        /// <summary>
        /// Codes differ by letter case. 'S' (83) is MillionCubicFeet but 's' (115) is
        /// ThousandCubicFeet, and 'T' is ThousandCubicMeters but 't' is HundredCubicFeet.
        /// Comparisons must keep case exactly.
        /// </summary>
        public enum eVolumeUnit { NoValue = 0, MillionCubicMeters = (int)'d', ThousandCubicMeters = (int)'T', HundredCubicMeters = (int)'h', CubicMeters = (int)'q', MillionCubicFeet = (int)'S', ThousandCubicFeet = (int)'s', HundredCubicFeet = (int)'t', CubicFeet = (int)'c' };
        /// <summary>
        /// Uncorrected and corrected volume each have their own char, so they can hold different
        /// eVolumeUnit codes.
        /// </summary>
        [XmlAttribute("UnitForUncorrectedVolume")]
        public char UnitForUncorrectedVolume { get; set; }

        [XmlAttribute("UnitForCorrectedVolume")]
        public char UnitForCorrectedVolume { get; set; }

        public enum eEnergyUnit { NoValue = 0, Gigajoule = (int)'G', Dekatherm = (int)'D' };
        [XmlAttribute("UnitForEnergy")]
        public char UnitForEnergy { get; set; }

        [XmlAttribute("UnitForTemperatureBase")]
        public char UnitForTemperatureBase { get; set; }

        [XmlAttribute("UnitForPressureBase")]
        public char UnitForPressureBase { get; set; }

        [XmlAttribute("UnitForAtmosphericPressure")]
        public char UnitForAtmosphericPressure { get; set; }

        /// <summary>
        /// Each member uses the same letter as the matching eVolumeUnit member. For example, 'q'
        /// means CubicMeters in eVolumeUnit and CountsPerCubicMeters here. A code is read correctly
        /// only with the enum for the property it came from.
        /// </summary>
        public enum eKFactorUnit { NoValue = 0, CountsPerMillionCubicMeters = (int)'d', CountsPerThousandCubicMeters = (int)'T', CountsPerHundredCubicMeters = (int)'h', CountsPerCubicMeters = (int)'q', CountsPerMillionCubicFeet = (int)'S', CountsPerThousandCubicFeet = (int)'s', CountsPerHundredCubicFeet = (int)'t', CountsPerCubicFeet = (int)'c' };
        [XmlAttribute("UnitForKFactor")]
        public char UnitForKFactor { get; set; }

        [XmlAttribute("UnitForOrificeReferenceTemperature")]
        public char UnitForOrificeReferenceTemperature { get; set; }

        [XmlAttribute("UnitForPipeReferenceTemperature")]
        public char UnitForPipeReferenceTemperature { get; set; }

        public enum eDiameterUnit { NoValue = 0, Millimeter = (int)'M', Inches = (int)'I' };
        [XmlAttribute("UnitForOrificeDiameter")]
        public char UnitForOrificeDiameter { get; set; }

        [XmlAttribute("UnitForPipeDiameter")]
        public char UnitForPipeDiameter { get; set; }

        public enum eHeatingValueUnit { NoValue = 0, MJ_per_cubic_meter = (int)'m', BTU_per_scfc = (int)'u' };
        [XmlAttribute("UnitForHeatingValue")]
        public char UnitForHeatingValue { get; set; }

        public enum eViscosityUnit { NoValue = 0, Centipoises = (int)'Y', lb_per_ftsec = (int)'Z' };
        [XmlAttribute("UnitForViscosity")]
        public char UnitForViscosity { get; set; }

        public enum eMassKFactorUnit { NoValue = 0, counts_per_kg = (int)'k', counts_per_lbm = (int)'l' };
        [XmlAttribute("UnitForMassKFactor")]
        public char UnitForMassKFactor { get; set; }

        /// <summary>
        /// These are the digits '1' (49) and '2' (50), distinct from NoValue 0.
        /// </summary>
        public enum eMassHeatingValueUnit { NoValue = 0, MJ_per_kg = (int)'1', BTU_per_lbm = (int)'2' };
        [XmlAttribute("UnitForMassHeatingValue")]
        public char UnitForMassHeatingValue { get; set; }

        /// <summary>
        /// These are lower-case codes: 'i' (105) for miles, 'f' for feet, 'o' for kilometers and
        /// 'e' for meters.
        /// </summary>
        public enum ePipeLengthUnit { NoValue = 0, miles = (int)'i', feet = (int)'f', kilometers = (int)'o', meters = (int)'e' };
        [XmlAttribute("UnitForPipeLength")]
        public char UnitForPipeLength { get; set; }

        /// <summary>
        /// The constructor does not assign this property. It keeps the char default '\0'.
        /// </summary>
        [XmlAttribute("UnitForMass")]
        public char UnitForMass { get; set; }

        public const int Unused124_Size = 105;
        [XmlAttribute("Unused124")]
        public string Unused124 { get; set; }

        [XmlAttribute("FactorFws")]
        public char FactorFws { get; set; }

        /// <summary>
        /// Resets the instance to a no-value state. Strings become NUL runs of their _Size, code
        /// chars become '\0', floats and shorts become FlowCal sentinels, and time stamps become 0.
        /// Type is the exception: it starts as Gas, a real member with no NoValue option.
        /// </summary>
        public FlowCal_v5_Configuration()
        {
            Type = eType.Gas;
            AcS0 = 0;
            // PadRight on an empty string makes MeterNumber a run of 17 NUL characters, not an
            // empty string. string.IsNullOrEmpty is therefore false on a fresh instance, and its
            // Length is 17.
            MeterNumber = string.Empty.PadRight(MeterNumber_Size, '\0');


            MeterName = string.Empty.PadRight(MeterName_Size, '\0');
            MeterSerialNumber = string.Empty.PadRight(MeterSerialNumber_Size, '\0');
            DeliveryDate = string.Empty.PadRight(DeliveryDate_Size, '\0');

            MeterType = '\0';
            HourlyRecordSpan = '\0';
            PowerSource = '\0';
            FittingType = '\0';

            // Float fields start at FlowCal.fNoValue. Code that reads them must compare against
            // that same sentinel to tell an unset value from a set one.
            PressureBase = FlowCal.fNoValue;
            TemperatureBase = FlowCal.fNoValue;



            BTUBase = '\0';
            // LiveInput starts as 4 NULs and Factors as 8 NULs, so each position indexed by
            // eLiveInput or eFactors holds '\0' until it is set.
            LiveInput = string.Empty.PadRight(LiveInput_Size, '\0');
            Factors = string.Empty.PadRight(Factors_Size, '\0');
            PipeMaterial = '\0';
            PlateMaterial = '\0';



            Latitude = FlowCal.fNoValue;
            Altitude = FlowCal.fNoValue;



            CalculationMethod = '\0';
            // Int16 fields use the short sentinel FlowCal.sNoValue rather than the float one. That
            // keeps each sentinel within its field's type.
            PDMeterNumberOfDials = FlowCal.sNoValue;
            PressureCompensated = '\0';
            TemperatureCompensated = '\0';
            // The Unused fields are still padded to their sizes, so the strings keep their fixed
            // widths like the named text fields.
            Unused22 = string.Empty.PadRight(Unused22_Size, '\0');
            FpvMethod = '\0';
            Unused24 = string.Empty.PadRight(Unused24_Size, '\0');
            HasDefaultTemperature = '\0';
            DefaultTemperature = FlowCal.fNoValue;
            // ContractHour and ContractDay start at sNoValue, not 0. A stored 0 is therefore a set
            // value, not an unset one.
            ContractHour = FlowCal.sNoValue;
            ContractDay = FlowCal.sNoValue;



            PipeDiameter = FlowCal.fNoValue;
            PipeReferenceTemperature = FlowCal.fNoValue;
            MeterTaps = '\0';
            StaticPressureTap = '\0';
            StaticPressureType = '\0';


            OrificePlateSize = FlowCal.fNoValue;
            KFactorNominal = FlowCal.fNoValue;
            VConeSize = FlowCal.fNoValue;


            OrificeReferenceTemperature = FlowCal.fNoValue;
            CalibrationMeterFactor = FlowCal.fNoValue;
            DPCalibrationRangeHigh = FlowCal.fNoValue;
            DPLowFlowCutoff = FlowCal.fNoValue;
            DPTransducerRangeHigh = FlowCal.fNoValue;
            SPCalibrationRangeHigh = FlowCal.fNoValue;
            SPCalibrationRangeLow = FlowCal.fNoValue;
            SPTransducerRangeHigh = FlowCal.fNoValue;
            TemperatureCalibrationRangeHigh = FlowCal.fNoValue;
            TemperatureCalibrationRangeLow = FlowCal.fNoValue;
            TemperatureTransducerRangeHigh = FlowCal.fNoValue;
            TemperatureTransducerRangeLow = FlowCal.fNoValue;
            DPLowAlarm = FlowCal.fNoValue;
            DPBackflowAlarm = FlowCal.fNoValue;
            DPHighAlarm = FlowCal.fNoValue;
            SPLowAlarm = FlowCal.fNoValue;
            SPHighAlarm = FlowCal.fNoValue;
            TemperatureLowAlarm = FlowCal.fNoValue;
            TemperatureHighAlarm = FlowCal.fNoValue;
            FixedFactor = FlowCal.fNoValue;
            VConeFlowmeterCoefficient = FlowCal.fNoValue;
            AtmosphericPressure = FlowCal.fNoValue;
            // The UInt32 time stamps start at 0 rather than at a sentinel, so for these fields
            // zero is the only unset marker.
            MeterAccessDateTime = 0;
            // A new list is created for each instance, so two configurations never share one list.
            // The loop adds UserDefinedFields_Count entries, giving 10 strings of 10 NULs each.
            UserDefinedFields = new List<string>();
            for (int i = 0; i < UserDefinedFields_Count; i++)
                UserDefinedFields.Add(string.Empty.PadRight(UserDefinedFields_Size, '\0'));
            RatioOfSpecificHeats = FlowCal.fNoValue;
            ColdStartDateTime = 0;
            WarmStartDateTime = 0;
            SampleDate = 0;
            SampleType = '\0';
            HeatingValue = FlowCal.fNoValue;
            SpecificGravity = FlowCal.fNoValue;
            Viscosity = FlowCal.fNoValue;
            CarbonDioxide = FlowCal.fNoValue;
            Nitrogen = FlowCal.fNoValue;
            Methane = FlowCal.fNoValue;
            Ethane = FlowCal.fNoValue;
            Propane = FlowCal.fNoValue;
            IsoButane = FlowCal.fNoValue;
            Butane = FlowCal.fNoValue;
            IsoPentane = FlowCal.fNoValue;
            Pentane = FlowCal.fNoValue;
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
            AccumulatedVolume = FlowCal.fNoValue;
            ExtensionsUsed = FlowCal.sNoValue;
            PipeLength = FlowCal.fNoValue;
            DPCalibrationRangeLow = FlowCal.fNoValue;
            FlowingPressureEffect = FlowCal.fNoValue;
            CalibrationPressure = FlowCal.fNoValue;
            FlowingPressureCorrectionEnabled = '\0';
            MeterFactorCurveType = '\0';
            KFactorCurveType = '\0';
            HasRTD = '\0';
            UseRTD = '\0';
            FullWellStreamFactor = FlowCal.fNoValue;
            // DataResolution and Rotation are Int32 fields and take FlowCal.nNoValue. For
            // DataResolution this equals eDataResolution.NoValue, so the enum comparison works on
            // a fresh instance.
            DataResolution = FlowCal.nNoValue;
            Rotation = FlowCal.nNoValue;
            ChartEFMIndicator = '\0';
            // Unused101 becomes 15 NUL characters, the length given by Unused101_Size.
            Unused101 = string.Empty.PadRight(Unused101_Size, '\0');
            // The unit codes start at '\0', which equals NoValue in each unit enum. No unit is
            // assumed until one is assigned.
            UnitForDifferentialPressure = '\0';
            UnitForStaticPressure = '\0';
            UnitForTemperature = '\0';
            UnitForExtension = '\0';
            UnitForCPrime = '\0';
            UnitForUncorrectedVolume= '\0';
            UnitForCorrectedVolume = '\0';
            UnitForEnergy = '\0';
            UnitForTemperatureBase = '\0';
            UnitForPressureBase = '\0';
            UnitForAtmosphericPressure = '\0';
            UnitForKFactor = '\0';
            UnitForOrificeReferenceTemperature = '\0';
            UnitForPipeReferenceTemperature = '\0';
            UnitForOrificeDiameter = '\0';
            UnitForPipeDiameter = '\0';
            UnitForHeatingValue = '\0';
            UnitForViscosity = '\0';
            UnitForMassKFactor = '\0';
            UnitForMassHeatingValue = '\0';
            UnitForPipeLength = '\0';
            // Unused124 is the longest padded field, at 105 NUL characters.
            Unused124 = string.Empty.PadRight(Unused124_Size, '\0');
            // FactorFws is a plain char with no enum of its own in this class. Its starting value
            // is '\0'.
            FactorFws = '\0';
        }
    }
}
