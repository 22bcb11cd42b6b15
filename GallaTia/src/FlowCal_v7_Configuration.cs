/*
 * Holds one meter's configuration record as a flat set of public properties, each tagged with
 * XmlAttribute so that XmlSerializer writes the record as attributes of a single element and reads
 * them back by the same names. Coded settings are stored as single char values whose character
 * codes match the nested enums. Numbers are stored as Int16, Int32 or float, and text as strings
 * sized by the _Size constants. The public parameterless constructor, which XmlSerializer
 * requires, fills the properties with empty markers: '\0' for chars, '\0'-padded strings of fixed
 * length, and the FlowCal no-value constant matching each numeric type. The constructor is the
 * only code in the class, so callers must check and decode values themselves.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia
{
	/// <summary>
	/// Mutable data holder with no validation, so any range or code checks fall to the code that
	/// fills or reads an instance.
	/// </summary>
	public class FlowCal_v7_Configuration
	{
		public const int Configuration_Size = 646;
		/// <summary>
		/// Character counts for the string properties. The constructor pads each matching string to
		/// exactly this many '\0' characters. The setters do not check length, so a string assigned
		/// later can differ from its size here.
		/// </summary>
		public const int MeterNumber_Size = 17;
		public const int Unused17_Size = 34;
		public const int MeterName_Size = 49;
		public const int Unused130_Size = 8;
		public const int Unused174_Size = 8;
		public const int Unused210_Size = 20;
		public const int Unused254_Size = 21;
		public const int Unused362_Size = 3;
		public const int FlowComputerID_Size = 17;
		public const int MeterSerialNumber_Size = 11;
		public const int FirstDeliveryDate_Size = 11;
		public const int Unused433_Size = 21;
		public const int Unused580_Size = 20;
		public const int Unused626_Size = 20;

		/// <summary>
		/// Type is the only coded setting declared as a real enum rather than a char, so
		/// XmlSerializer writes its member name, Gas or Liquid, instead of a character code. The
		/// constructor defaults it to Gas.
		/// </summary>
		public enum eType
		{
			Gas = 0,
			Liquid = 1,
		};
		[XmlAttribute("Type")]
		public eType Type { get; set; }

		/// <summary>
		/// AcS0 is serialized under the attribute name Stream, so XML files use that name and
		/// renaming the property leaves the XML unchanged. The constructor sets it to 0 rather than
		/// to a FlowCal no-value constant.
		/// </summary>
		[XmlAttribute("Stream")]
		public Int32 AcS0 { get; set; }

		/// <summary>
		/// MeterNumber starts as MeterNumber_Size '\0' characters, so an untouched instance holds a
		/// 17-character string, not an empty one. Trimming the trailing '\0' characters leaves the
		/// visible text.
		/// </summary>
		[XmlAttribute("MeterNumber")]
		public String MeterNumber { get; set; }

		[XmlAttribute("Unused17")]
		public String Unused17 { get; set; }

		[XmlAttribute("MeterName")]
		public String MeterName { get; set; }

		/// <summary>
		/// Each member's value is a letter's character code widened to the enum's int type, so the
		/// char in MeterType converts with a cast. For example, (eMeterType)'O' is Orifice because
		/// 'O' and Orifice both equal 79. There is no zero member, so the constructor's '\0'
		/// default casts to an undefined value for which Enum.IsDefined returns false.
		/// </summary>
		public enum eMeterType
		{
			Orifice = (byte)'O',
			Positive = (byte)'P',
			Turbine = (byte)'T',
			Ultrasonic = (byte)'U',
			Liquids = (byte)'L',
			VCone = (byte)'V',
			Coriolis = (byte)'C',
			LinePack = (byte)'I',
		};
		/// <summary>
		/// MeterType is a char, not eMeterType, so the setter accepts any character. Only a cast to
		/// the enum and a defined-value check show whether the code is known.
		/// </summary>
		[XmlAttribute("MeterType")]
		public char MeterType { get; set; }

		/// <summary>
		/// Codes mix digits and letters. The digits '0' and '1' are characters with codes 48 and
		/// 49, not the numbers 0 and 1, so the constructor's '\0' default does not map to
		/// AGA3_1985. LinePack and VCone reuse the letters 'I' and 'V' from eMeterType, but each
		/// enum should be used only with its own property.
		/// </summary>
		public enum eCalculationMethod
		{
			AGA3_1985 = (byte)'0',
			AGA3_1992 = (byte)'1',
			AGA7 = (byte)'7',
			AGA11 = (byte)'C',
			LinePack = (byte)'I',
			VCone = (byte)'V',
			ISO5167 = (byte)'S',
			AGA3_2013 = (byte)'Y',
			OrificeMass_API_14_3 = (byte)'3',
			OrificeVolumetric_API_14_3 = (byte)'4',
			InferredVolume = (byte)'8',
			LinearVolumetric_API_12_2 = (byte)'A',
			LinearInferredMass_API_14_7 = (byte)'B',
			LinearDirectMass = (byte)'D',
			Data_Only = (byte)'E',
		};
		[XmlAttribute("CalculationMethod")]
		public char CalculationMethod { get; set; }

		/// <summary>
		/// DataResolution is Int32, so its empty marker is FlowCal.nNoValue rather than 0.
		/// </summary>
		[XmlAttribute("DataResolution")]
		public Int32 DataResolution { get; set; }

		[XmlAttribute("DataSpan")]
		public char DataSpan { get; set; }

		/// <summary>
		/// NoValue is 0, the same code as '\0', so the constructor's default for
		/// StaticPressureMeasurement casts to NoValue. The same holds for every enum here that
		/// declares NoValue = 0.
		/// </summary>
		public enum eStaticPressureMeasurement
		{
			NoValue = 0,
			Gauge = (byte)'G',
			Absolute = (byte)'A',
		};
		[XmlAttribute("StaticPressureMeasurement")]
		public char StaticPressureMeasurement { get; set; }

		/// <summary>
		/// Float properties start at FlowCal.fNoValue rather than at the C# default, so a test for
		/// an unset value should compare against that constant.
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
		/// Int16 properties take FlowCal.sNoValue as their empty marker, and Int32 properties take
		/// nNoValue, so each numeric type has its own constant to compare against.
		/// </summary>
		[XmlAttribute("LiquidProductIndex")]
		public Int16 LiquidProductIndex { get; set; }

		/// <summary>
		/// Unused130 is still a serialized attribute and is padded to Unused130_Size by the
		/// constructor, just like the named strings.
		/// </summary>
		[XmlAttribute("Unused130")]
		public String Unused130 { get; set; }

		[XmlAttribute("LiquidDensityMeterFactor")]
		public float LiquidDensityMeterFactor { get; set; }

		/// <summary>
		/// NoValue is listed last but is still 0, because declaration order does not affect
		/// explicit values, so '\0' maps to NoValue. The members '1' and '2' are character codes 49
		/// and 50.
		/// </summary>
		public enum eFPVMethod
		{
			NX_19 = (byte)'N',
			AGA8_Detail = (byte)'D',
			AGA8_Gross1 = (byte)'1',
			AGA8_Gross2 = (byte)'2',
			NoValue = 0,
		};
		[XmlAttribute("FpvMethod")]
		public char FpvMethod { get; set; }

		[XmlAttribute("Unused143")]
		public char Unused143 { get; set; }

		[XmlAttribute("GasFactorFwvInUse")]
		public char GasFactorFwvInUse { get; set; }

		[XmlAttribute("GasFactorFwsInUse")]
		public char GasFactorFwsInUse { get; set; }

		[XmlAttribute("GasFullWellStreamFactor")]
		public float GasFullWellStreamFactor { get; set; }

		[XmlAttribute("FixedFactor")]
		public float FixedFactor { get; set; }

		/// <summary>
		/// This enum has the same members and codes as eGasEFMHeatingValueSaturationCondition, but
		/// the two are separate types and need a cast to convert between them. There is no zero
		/// member, so the '\0' default is undefined here.
		/// </summary>
		public enum eGasEFMRelativeDensitySaturationCondition
		{
			/// <summary>
			/// The Description text "As Delivered" differs from the member name AsDelivered, so
			/// display code must read the attribute through reflection rather than calling
			/// ToString(). Nothing in this class reads it.
			/// </summary>
			[Description("Wet")]Wet = (byte)'W',
			[Description("Dry")]Dry = (byte)'D',
			[Description("As Delivered")]AsDelivered = (byte)'A',
		};
		/// <summary>
		/// Stored as a char, so decoding it requires a cast to
		/// eGasEFMRelativeDensitySaturationCondition.
		/// </summary>
		[XmlAttribute("GasEFMRelativeDensitySaturationCondition")]
		public char GasEFMRelativeDensitySaturationCondition { get; set; }

		/// <summary>
		/// Same codes as the relative-density enum above. Use this one for
		/// GasEFMHeatingValueSaturationCondition so the two settings stay independent.
		/// </summary>
		public enum eGasEFMHeatingValueSaturationCondition
		{
			[Description("Wet")]Wet = (byte)'W',
			[Description("Dry")]Dry = (byte)'D',
			[Description("As Delivered")]AsDelivered = (byte)'A',
		};
		[XmlAttribute("GasEFMHeatingValueSaturationCondition")]
		public char GasEFMHeatingValueSaturationCondition { get; set; }

		[XmlAttribute("AlternateDataSpan")]
		public char AlternateDataSpan { get; set; }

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
		public String Unused174 { get; set; }

		/// <summary>
		/// GasNumberOfDials and LiquidTotalizerDigits are Int16 with no range check and start at
		/// FlowCal.sNoValue.
		/// </summary>
		[XmlAttribute("GasNumberOfDials")]
		public Int16 GasNumberOfDials { get; set; }

		[XmlAttribute("LiquidTotalizerDigits")]
		public Int16 LiquidTotalizerDigits { get; set; }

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
		public String Unused210 { get; set; }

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

		/// <summary>
		/// Flange 'F' and Pipe 'P' are the only defined taps. '\0' maps to NoValue.
		/// </summary>
		public enum eMeterTapTypes
		{
			NoValue = 0,
			Flange = (byte)'F',
			Pipe = (byte)'P',
		};
		[XmlAttribute("MeterTapType")]
		public char MeterTapType { get; set; }

		/// <summary>
		/// 'U' and 'D' are upper-case codes. A lower-case letter casts to an undefined value.
		/// </summary>
		public enum eStaticPressTapLocation
		{
			NoValue = 0,
			Up = (byte)'U',
			Down = (byte)'D',
		};
		[XmlAttribute("StaticPressureTapLocation")]
		public char StaticPressureTapLocation { get; set; }

		[XmlAttribute("StaticPressureAverage")]
		public char StaticPressureAverage { get; set; }

		[XmlAttribute("ExtensionDefinition")]
		public char ExtensionDefinition { get; set; }

		[XmlAttribute("ExpansionFactorMethod")]
		public char ExpansionFactorMethod { get; set; }

		[XmlAttribute("Unused254")]
		public String Unused254 { get; set; }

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
		/// Setpoints and range ends are independent floats. Nothing here requires a low value to be
		/// below its matching high value.
		/// </summary>
		[XmlAttribute("LowFlowCutoffSetpoint")]
		public float LowFlowCutoffSetpoint { get; set; }

		[XmlAttribute("BackflowAlarmSetpoint")]
		public float BackflowAlarmSetpoint { get; set; }

		[XmlAttribute("DPLowAlarmSetpoint")]
		public float DPLowAlarmSetpoint { get; set; }

		[XmlAttribute("DPHighAlarmSetpoint")]
		public float DPHighAlarmSetpoint { get; set; }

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

		[XmlAttribute("Unused362")]
		public String Unused362 { get; set; }

		/// <summary>
		/// FlowComputerID defaults to FlowComputerID_Size '\0' characters, 17 in all.
		/// </summary>
		[XmlAttribute("FlowComputerID")]
		public String FlowComputerID { get; set; }

		[XmlAttribute("MeterSerialNumber")]
		public String MeterSerialNumber { get; set; }

		/// <summary>
		/// FirstDeliveryDate is stored as text, 11 '\0' characters by default. MeterAccessDate and
		/// the other date properties are Int32 and start at FlowCal.nNoValue.
		/// </summary>
		[XmlAttribute("FirstDeliveryDate")]
		public String FirstDeliveryDate { get; set; }

		[XmlAttribute("PowerSource")]
		public char PowerSource { get; set; }

		[XmlAttribute("LiveAnalysis")]
		public char LiveAnalysis { get; set; }

		[XmlAttribute("LiveHeatingValue")]
		public char LiveHeatingValue { get; set; }

		[XmlAttribute("LiveGravity")]
		public char LiveGravity { get; set; }

		[XmlAttribute("LiveTemperature")]
		public char LiveTemperature { get; set; }

		/// <summary>
		/// Simplex uses 'X', not 'S', because 'S' is already taken by Senior. '\0' maps to NoValue.
		/// </summary>
		public enum eFittingType
		{
			NoValue = 0,
			Senior = (byte)'S',
			Junior = (byte)'J',
			Simplex = (byte)'X',
		};
		[XmlAttribute("FittingType")]
		public char FittingType { get; set; }

		/// <summary>
		/// ContractHour and ContractDay are Int16 with no range checks and begin at
		/// FlowCal.sNoValue.
		/// </summary>
		[XmlAttribute("ContractHour")]
		public Int16 ContractHour { get; set; }

		[XmlAttribute("ContractDay")]
		public Int16 ContractDay { get; set; }

		[XmlAttribute("MeterAccessDate")]
		public Int32 MeterAccessDate { get; set; }

		[XmlAttribute("ColdStartDate")]
		public Int32 ColdStartDate { get; set; }

		[XmlAttribute("WarmStartDate")]
		public Int32 WarmStartDate { get; set; }

		[XmlAttribute("HasRTD")]
		public char HasRTD { get; set; }

		[XmlAttribute("UseRTD")]
		public char UseRTD { get; set; }

		/// <summary>
		/// Rotation is Int32 and defaults to FlowCal.nNoValue, not 0.
		/// </summary>
		[XmlAttribute("Rotation")]
		public Int32 Rotation { get; set; }

		[XmlAttribute("ChartIndicator")]
		public char ChartIndicator { get; set; }

		[XmlAttribute("Unused433")]
		public String Unused433 { get; set; }

		[XmlAttribute("SampleDate")]
		public Int32 SampleDate { get; set; }

		[XmlAttribute("SampleType")]
		public char SampleType { get; set; }

		[XmlAttribute("Unused459")]
		public char Unused459 { get; set; }

		/// <summary>
		/// Heating value, density and component fractions are separate floats. Nothing here checks
		/// their range or requires the components to sum to any total.
		/// </summary>
		[XmlAttribute("HeatingValue")]
		public float HeatingValue { get; set; }

		[XmlAttribute("RelativeDensity")]
		public float RelativeDensity { get; set; }

		[XmlAttribute("Viscosity")]
		public float Viscosity { get; set; }

		[XmlAttribute("RatioOfSpecificHeats")]
		public float RatioOfSpecificHeats { get; set; }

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
		/// Unused580 is padded to Unused580_Size '\0' characters, 20, and is serialized like the
		/// other strings.
		/// </summary>
		[XmlAttribute("Unused580")]
		public String Unused580 { get; set; }

		/// <summary>
		/// 'P' means Kilopascals both here and in ePressureUnit, but the other letters differ, for
		/// example 'W' here versus 'Q' there. A unit char can only be decoded with the enum for its
		/// own property. The lower-case 'm' for mmWC is distinct from any upper-case 'M'.
		/// </summary>
		public enum eDifferentialPressureUnit
		{
			[Description("no value")] NoValue = 0,
			[Description("kPa")] Kilopascals = (byte)'P',
			[Description("inWC")] InchesOfWater = (byte)'W',
			[Description("mbar")] Millibars = (byte)'H',
			[Description("mmWC")] MillimetersOfWater = (byte)'m',
		};

		public enum ePressureUnit
		{
			[Description("no value")] NoValue = 0,
			[Description("kPa")] Kilopascals = (byte)'P',
			[Description("psi")] PoundsPerSquareInch = (byte)'Q',
			[Description("bar")] Bar = (byte)'E',
			[Description("kg/cm^2")] KilogramPerSquareCentimeter = (byte)'N',
		};
		/// <summary>
		/// Cast to eDifferentialPressureUnit to decode. '\0' from the constructor gives NoValue.
		/// </summary>
		[XmlAttribute("UnitForDifferentialPressure")]
		public char UnitForDifferentialPressure { get; set; }

		[XmlAttribute("UnitForStaticPressure")]
		public char UnitForStaticPressure { get; set; }

		/// <summary>
		/// Only 'C' and 'F' are defined. The same 'C' means Grams_per_cubic_centimeter in
		/// eDensityUnit, so the enum must match the property.
		/// </summary>
		public enum eTemperatureUnit
		{
			[Description("no value")] NoValue = 0,
			[Description("degrees celcius")] Celcius = (byte)'C',
			[Description("degrees fahrenheit")] Fahrenheit = (byte)'F',
		};
		[XmlAttribute("UnitForTemperature")]
		public char UnitForTemperature { get; set; }

		/// <summary>
		/// Case matters. 's' (code 115) is Mcf while 'S' (code 83) is MMcf, and 'd' is E6M3 while
		/// 'T' is E3M3, so comparisons must not ignore case.
		/// </summary>
		public enum eVolumeUnit
		{
			[Description("no value")]NoValue = 0,
			[Description("Million cubic meters, 106 m3, E6M3")]E6M3 = (byte)'d',
			[Description("Thousand cubic meters, 103 m3, E3M3")]E3M3 = (byte)'T',
			[Description("Hundred cubic meters, 100 m3, E2M3")]E2M3 = (byte)'h',
			[Description("cubic meters, m3, E1M3")]M3 = (byte)'q',
			[Description("Million cubic feet, MMcf, MMscf")]MMcf = (byte)'S',
			[Description("Thousand cubic feet, Mcf, Mscf")]Mcf = (byte)'s',
			[Description("Hundred cubic feet, Ccf, Cscf")]Ccf = (byte)'t',
			[Description("cubic feet, cf, scf")]cf = (byte)'c',
			[Description("Gallons, gal")]gal = (byte)'g',
			[Description("Gallons * 1000, Mgal")]Mgal = (byte)'n',
			[Description("Barrels, bbl")]bbl = (byte)'b',
			[Description("Liter, L")]L = (byte)'l',
		};
		/// <summary>
		/// UnitForUncorrectedVolume, UnitForCorrectedVolume and UnitForGasEquivalentVolume each
		/// hold one eVolumeUnit-style code and default to '\0', which is NoValue.
		/// </summary>
		[XmlAttribute("UnitForUncorrectedVolume")]
		public char UnitForUncorrectedVolume { get; set; }

		[XmlAttribute("UnitForCorrectedVolume")]
		public char UnitForCorrectedVolume { get; set; }

		[XmlAttribute("UnitForGasEquivalentVolume")]
		public char UnitForGasEquivalentVolume { get; set; }

		/// <summary>
		/// 'D' and 'T' here mean Dekatherms and Therms, while 'T' in eVolumeUnit means E3M3. A code
		/// has meaning only within its own enum.
		/// </summary>
		public enum eEnergyUnit
		{
			[Description("no value")]NoValue = 0,
			[Description("Gigajoules, GJ")]Gigajoules = (byte)'G',
			[Description("Dekatherms, Dth, MMBtu")]Dekatherms = (byte)'D',
			[Description("Therms, th")]Therms = (byte)'T',
		};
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
		/// Pulses-per-volume members reuse eVolumeUnit letters for the same volume ('c', 'q', 't',
		/// 'h', 's', 'T', 'S', 'd'). However, 'n' is Mgal in eVolumeUnit and
		/// ActualCubicFeetPerPulse here, so codes must not be mapped across these enums.
		/// </summary>
		public enum eGasVolumeKFactorUnit
		{
			[Description("no value")]NoValue = 0,
			[Description("Pulses per actual cubic foot, pulses/acf")]PulsesPerActualCubicFoot = (byte)'c',
			[Description("Pulses per actual cubic meter, pulses/m3")]PulsesPerActualCubicMeter = (byte)'q',
			[Description("Pulses per hundred cubic feet, pulses/Cacf")]PulsesPerHundredCubicFeet = (byte)'t',
			[Description("Pulses per hundred cubic meters, pulses/102m3")]PulsesPerHundredCubicMeters = (byte)'h',
			[Description("Pulses per thousand cubic feet, pulses/Macf")]PulsesPerThousandCubicFeet = (byte)'s',
			[Description("Pulses per thousand cubic meters, pulses/103m3, pulses/E3M3")]PulsesPerThousandCubicMeters = (byte)'T',
			[Description("Pulses per million cubic feet, pulses/MMacf")]PulsesPerMillionCubicFeet = (byte)'S',
			[Description("Pulses per million cubic meters, pulses/106m3, pulses/E6M3")]PulsesPerMillionCubicMeters = (byte)'d',
			[Description("Actual cubic feet per pulse, acf/pulse")]ActualCubicFeetPerPulse = (byte)'n',
			[Description("Actual cubic meters per pulse, m3/pulse")]ActualCubicMetersPerPulse = (byte)'x',
			[Description("Hundred cubic feet per pulse, Cacf/pulse")]HundredCubicFeetPerPulse = (byte)'z',
			[Description("Hundred cubic meters per pulse, 102m3/pulse")]HundredCubicMetersPerPulse = (byte)'w',
			[Description("Thousand cubic feet per pulse, Macf/pulse")]ThousandCubicFeetPerPulse = (byte)'y',
			[Description("Thousand cubic meters per pulse, 103m3/pulse, E3M3/pulse")]ThousandCubicMetersPerPulse = (byte)'v',
		};
		[XmlAttribute("UnitForGasKFactor")]
		public char UnitForGasKFactor { get; set; }

		/// <summary>
		/// There is no zero member, so the '\0' default is undefined. The codes 'm' and 'o' equal
		/// eMassUnit.klbs and eMassUnit.t.
		/// </summary>
		public enum eMassKFactorUnit
		{
			[Description("Pulses per kilograms, pulses/kg")]ppkg = (byte)'3',
			[Description("Pulses per pound-mass, pulses/lbm")]pplbm = (byte)'4',
			[Description("Pulses per 1000 pound, pulses/klbs")]ppklbs = (byte)'m',
			[Description("Pulses per tonne, pulses/t")]ppt = (byte)'o',
		};
		[XmlAttribute("UnitForLiquidKFactor")]
		public char UnitForLiquidKFactor { get; set; }

		[XmlAttribute("UnitForMassKFactor")]
		public char UnitForMassKFactor { get; set; }

		[XmlAttribute("UnitForOrificeReferenceTemperature")]
		public char UnitForOrificeReferenceTemperature { get; set; }

		[XmlAttribute("UnitForPipeReferenceTemperature")]
		public char UnitForPipeReferenceTemperature { get; set; }

		/// <summary>
		/// Upper-case 'M' and 'I' only. '\0' maps to NoValue.
		/// </summary>
		public enum eDiameterUnit
		{
			[Description("no value")]NoValue = 0,
			[Description("Millimeters, mm")]Millimeters = (byte)'M',
			[Description("Inches, in")]Inches = (byte)'I',
		};
		[XmlAttribute("UnitForOrificeDiameter")]
		public char UnitForOrificeDiameter { get; set; }

		[XmlAttribute("UnitForPipeDiameter")]
		public char UnitForPipeDiameter { get; set; }

		/// <summary>
		/// There is no zero member, so a freshly built instance's UnitForHeatingValue casts to an
		/// undefined value.
		/// </summary>
		public enum eVolumetricHeatingValueUnit
		{
			[Description("Megajoules per cubic meter, MJ/m3")]MJpm3 = (byte)'m',
			[Description("BTU per standard cubic foot, Btu/scf")]BTUpscf = (byte)'u',
		};
		[XmlAttribute("UnitForHeatingValue")]
		public char UnitForHeatingValue { get; set; }

		[XmlAttribute("UnitForViscosity")]
		public char UnitForViscosity { get; set; }

		/// <summary>
		/// The code 'l' here is MJpkg, while the same character is lbs in eMassUnit and L in
		/// eVolumeUnit, so one char has three meanings depending on the enum used.
		/// </summary>
		public enum eMassHeatingValueUnit
		{
			[Description("Megajoules per kilogram, MJ/kg")]MJpkg = (byte)'l',
			[Description("BTU per pound, Btu/lbm")]BTUplbm = (byte)'2',
		};
		[XmlAttribute("UnitForMassHeatingValue")]
		public char UnitForMassHeatingValue { get; set; }

		[XmlAttribute("UnitForPipeLength")]
		public char UnitForPipeLength { get; set; }

		/// <summary>
		/// There is no NoValue member. 'l', 'k', 'm' and 'o' are the only defined codes.
		/// </summary>
		public enum eMassUnit
		{
			[Description("Pounds, lb, lbs, lbm")]lbs = (byte)'l',
			[Description("Kilograms, kg")]kg = (byte)'k',
			[Description("Pounds * 1000, k-lbs")]klbs = (byte)'m',
			[Description("Tonnes, t")]t = (byte)'o',
		};
		[XmlAttribute("UnitForMass")]
		public char UnitForMass { get; set; }

		/// <summary>
		/// NoValue is 0, so the '\0' default for UnitForObservedDensity maps to it. 'R' and 'A'
		/// name ratio and degree scales rather than mass per volume.
		/// </summary>
		public enum eDensityUnit
		{
			NoValue = 0,
			Kilograms_per_cubic_meter = (byte)'K',
			Grams_per_cubic_centimeter = (byte)'C',
			Pounds_per_barrel = (byte)'B',
			Pounds_per_gallon = (byte)'G',
			Pounds_per_cubic_foot = (byte)'F',
			Relative_to_water = (byte)'R',
			API_degrees = (byte)'A',
		};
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

		[XmlAttribute("Unused626")]
		public String Unused626 { get; set; }

		/// <summary>
		/// XmlSerializer calls this constructor before applying attributes, so any attribute
		/// missing from the XML keeps the default set here rather than the C# type default.
		/// </summary>
		public FlowCal_v7_Configuration()
		{
			Type = eType.Gas;
			AcS0 = 0;
			// PadRight on an empty string yields exactly MeterNumber_Size '\0' characters. With a
			// size of 17, the resulting string has Length 17.
			MeterNumber = String.Empty.PadRight(MeterNumber_Size, '\0');
			Unused17 = String.Empty.PadRight(Unused17_Size, '\0');
			MeterName = String.Empty.PadRight(MeterName_Size, '\0');
			MeterType = '\0';
			CalculationMethod = '\0';
			// Each numeric default below uses the FlowCal constant for its own type: nNoValue for
			// Int32, fNoValue for float and sNoValue for Int16.
			DataResolution = FlowCal.nNoValue;
			DataSpan = '\0';
			StaticPressureMeasurement = '\0';
			GasPressureBase = FlowCal.fNoValue;
			GasTemperatureBase = FlowCal.fNoValue;
			AtmosphericPressure = FlowCal.fNoValue;
			Altitude = FlowCal.fNoValue;
			Latitude = FlowCal.fNoValue;
			// LiquidProductIndex is Int16, so it takes sNoValue, not the float or Int32 marker.
			LiquidProductIndex = FlowCal.sNoValue;
			Unused130 = String.Empty.PadRight(Unused130_Size, '\0');
			LiquidDensityMeterFactor = FlowCal.fNoValue;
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
			Unused174 = String.Empty.PadRight(Unused174_Size, '\0');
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
			Unused210 = String.Empty.PadRight(Unused210_Size, '\0');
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
			Unused254 = String.Empty.PadRight(Unused254_Size, '\0');
			FactorFaUsed = '\0';
			FactorFbUsed = '\0';
			FactorFgUsed = '\0';
			FactorFpvUsed = '\0';
			FactorFrUsed = '\0';
			FactorFtUsed = '\0';
			FactorYUsed = '\0';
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
			Unused362 = String.Empty.PadRight(Unused362_Size, '\0');
			FlowComputerID = String.Empty.PadRight(FlowComputerID_Size, '\0');
			MeterSerialNumber = String.Empty.PadRight(MeterSerialNumber_Size, '\0');
			FirstDeliveryDate = String.Empty.PadRight(FirstDeliveryDate_Size, '\0');
			PowerSource = '\0';
			LiveAnalysis = '\0';
			LiveHeatingValue = '\0';
			LiveGravity = '\0';
			LiveTemperature = '\0';
			FittingType = '\0';
			ContractHour = FlowCal.sNoValue;
			ContractDay = FlowCal.sNoValue;
			MeterAccessDate = FlowCal.nNoValue;
			ColdStartDate = FlowCal.nNoValue;
			WarmStartDate = FlowCal.nNoValue;
			HasRTD = '\0';
			UseRTD = '\0';
			Rotation = FlowCal.nNoValue;
			ChartIndicator = '\0';
			Unused433 = String.Empty.PadRight(Unused433_Size, '\0');
			SampleDate = FlowCal.nNoValue;
			SampleType = '\0';
			Unused459 = '\0';
			HeatingValue = FlowCal.fNoValue;
			RelativeDensity = FlowCal.fNoValue;
			Viscosity = FlowCal.fNoValue;
			RatioOfSpecificHeats = FlowCal.fNoValue;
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
			Unused580 = String.Empty.PadRight(Unused580_Size, '\0');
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
			// Unused626 is the last property set. A property added to the class needs its own line
			// here, or it keeps the C# default (null for strings, '\0' for chars, 0 for numbers)
			// instead of the markers used above.
			Unused626 = String.Empty.PadRight(Unused626_Size, '\0');
		}
	}
}
