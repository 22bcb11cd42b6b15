/*
 * Models one event record as typed fields that XmlSerializer writes as attributes of an Event
 * element, paired with read-only text properties that a property grid shows in their place. A
 * one-letter DataType code chooses which value fields are meaningful: the two doubles for 'N', the
 * two padded alpha strings for 'A', strValue with Length for 'S', and none for 'D'. Each
 * constructor other than the parameterless one sets that code together with only the fields its
 * type uses, padding strings with '\0' to fixed widths. Nested enums give names for the Table and
 * Item numbers and for the type letters.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    /// <summary>
    /// Marked for runtime serialization, and for XML output under an element named Event rather
    /// than the class name.
    /// </summary>
    [Serializable]
    [XmlRoot("Event")]
    public class FlowCal_v7_Event
    {
        /// <summary>
        /// Each member's value is the character code of its letter, so Numeric is 'N', which is 78.
        /// This lets the switches below compare the DataType char directly against (char)member.
        /// </summary>
        public enum eEventDataType
        {
            Numeric = 'N',
            Alpha = 'A',
            Date = 'D',
            String = 'S',
            LiquidBatch = 'B'
        }
        #region Properties

        /// <summary>
        /// Raw seconds counted from the epoch constant used in DisplayTimeStamp, hidden from
        /// property browsers so only the formatted form shows. Being unsigned, it spans 0 to
        /// 4,294,967,295.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public UInt32 TimeStamp { get; set; }
        /// <summary>
        /// Read-only text form of TimeStamp, rebuilt from the current TimeStamp on every read.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp { 
			get {
				string result;
				if (this.TimeStamp >= 0)
				{
                    //Copy the start of the epoch time into a DateTime structure.
                    DateTime epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    //Convert Unix time in ticks using the epoch and 10 000 000 Ticks Per Second.
                    Int64 ticksFromEpoch = this.TimeStamp * TimeSpan.TicksPerSecond + epoch.Ticks;
                    //Save the above as a DateTime struct.
                    DateTime d = new DateTime(ticksFromEpoch);
                    // Multiplying the UInt32 by TicksPerSecond, a long, is done in 64-bit
                    // arithmetic, so even the largest stamp cannot overflow. For example, a stamp
                    // of 90 adds 900,000,000 ticks, which is 1 minute 30 seconds past the epoch
                    // constant, and no time zone conversion is applied to the result. The '/' and
                    // ':' in the custom format become the current culture's date and time
                    // separators, and the raw seconds are appended in parentheses.
                    result = d.ToString("yyyy/MM/dd HH:mm:ss") + " (" + this.TimeStamp.ToString() + ")";
				}
				else
				{
					result = "invalid (" + this.TimeStamp.ToString() + ")";
				}
				return result;
			}
		}
        /// <summary>
        /// Table number of the event. eEventTable names 0, 1 and 99, and the constructor without a
        /// table argument sets 99.
        /// </summary>
        [XmlAttribute("Table")]
        [Browsable(false)]
        public Int16 Table { get; set; }
		[XmlAttribute("DisplayTable")]
		[DisplayName("Table")]
		public string DisplayTable {
			get {
				// Enum.GetName returns null for a number with no member, and null concatenates as
				// empty text. So Table 1 reads "Analysis (1)" but Table 5 reads " (5)".
				return Enum.GetName(typeof(eEventTable), this.Table) + " (" + this.Table.ToString() + ")";
			}
		}
		/// <summary>
		/// Item number within the table, shown raw with no name lookup. The nested enums named
		/// after the Characteristics and Analysis tables list item numbers with Description labels.
		/// </summary>
		[XmlAttribute("Item")]
        [DisplayName("Item")]
        public Int16 Item { get; set; }
        /// <summary>
        /// Single-letter type code that selects which fields DisplayOldValue and DisplayNewValue
        /// read. The setter accepts any char.
        /// </summary>
        [XmlAttribute("DataType")]
        [Browsable(false)]
        public char DataType { get; set; }
        [XmlAttribute("DisplayDataType")]
        [DisplayName("DataType")]
        public string DisplayDataType { 
			get {
				// Looks up the eEventDataType member whose code equals the letter and appends the
				// raw letter, so 'A' gives "Alpha (A)". When no member matches, only the
				// parenthesised letter shows.
				return Enum.GetName(typeof(eEventDataType), this.DataType) + " (" + this.DataType.ToString() + ")";
			}
		}
        /// <summary>
        /// Numeric before and after values, used when DataType is 'N'. The parameterless
        /// constructor starts both at FlowCal.dblNoValue, while the alpha, date and string
        /// constructors leave them at 0.
        /// </summary>
        [XmlAttribute("dblOldValue")]
        [Browsable(false)]
        public double dblOldValue { get; set; }
        [XmlAttribute("dblNewValue")]
        [Browsable(false)]
        public double dblNewValue { get; set; }
        /// <summary>
        /// Alpha before and after values, used when DataType is 'A' and stored padded with '\0' to
        /// at least A_Size characters. The numeric, date and string constructors leave them null.
        /// </summary>
        [XmlAttribute("strOldValue")]
        [Browsable(false)]
        public string strOldValue { get; set; }
        [XmlAttribute("strNewValue")]
        [Browsable(false)]
        public string strNewValue { get; set; }
        [XmlAttribute("DisplayOldValue")]
        [DisplayName("Old Value")]
        public string DisplayOldValue { 
			get {
				string result = string.Empty;
				// Picks a source by DataType, and 'D' shows FlowCal.fNoValue because a date event
				// stores no value. Any other code, including 'S', falls to default and gives an
				// empty string, since string events keep their text in strValue.
				switch (this.DataType)
				{
					case (char)eEventDataType.Numeric:
						// double.ToString uses the current culture, so the decimal separator
						// follows the machine's settings.
						result = this.dblOldValue.ToString();
						break;
					case (char)eEventDataType.Alpha:
						// Returned as stored, so '\0' padding from the constructors is part of the
						// text, and a null field gives null.
						result = this.strOldValue;
						break;
					case (char)eEventDataType.Date:
						result = FlowCal.fNoValue.ToString();
						break;
					default:
						break;
				}
				return result;
			}
		}
        /// <summary>
        /// Same selection as DisplayOldValue, applied to the new-value fields. The two switches
        /// must list the same cases to stay consistent.
        /// </summary>
        [XmlAttribute("DisplayNewValue")]
        [DisplayName("New Value")]
        public string DisplayNewValue { 
			get {
				string result = string.Empty;
				switch (this.DataType)
				{
					case (char)eEventDataType.Numeric:
						result = this.dblNewValue.ToString();
						break;
					case (char)eEventDataType.Alpha:
						result = this.strNewValue;
						break;
					case (char)eEventDataType.Date:
						result = FlowCal.fNoValue.ToString();
						break;
					default:
						break;
				}
				return result;
			}
		}
        /// <summary>
        /// Character count paired with strValue for 'S' events. The parameterless constructor sets
        /// it to 0.
        /// </summary>
        [XmlAttribute("Length")]
        [DisplayName("Length")]
        public Int16 Length { get; set; }
        /// <summary>
        /// Text of an 'S' event, which the string constructors hold at exactly S_Size characters by
        /// cutting or '\0' padding.
        /// </summary>
        [XmlAttribute("strValue")]
        [DisplayName("String")]
        public string strValue { get; set; }

        /// <summary>
        /// Names for Table numbers, used by DisplayTable.
        /// </summary>
        public enum eEventTable : int
        {
            Characteristics = 0,
            Analysis = 1,
            String = 99
        }

        /// <summary>
        /// Maps Characteristics item numbers to names, with Description text as readable labels.
        /// Members are not in numeric order. Some numbers repeat: gas and liquid pairs share 201,
        /// 210, 224 and 600, and the MF and KF curve types share 192. Enum.GetName or ToString on
        /// such a number returns only one of the names, with no rule for which.
        /// </summary>
        public enum eEventTable_Characterics : int
        {
            [System.ComponentModel.Description("Meter Access Date")]
            MeterAccessDate = 4,
            [System.ComponentModel.Description("Plate/Cone Diameter")]
            PlateConeDiameter = 8,
            [System.ComponentModel.Description("Plate/Cone Ref Temp")]
            PlateConeRefTemp = 9, 
            [System.ComponentModel.Description("Pipe Diameter")]
            PipeDiameter = 10,
            [System.ComponentModel.Description("Pipe Ref Temp")]
            PipeRefTemp = 11,
            [System.ComponentModel.Description("Fixed Factor")]
            FixedFactor = 12,
            [System.ComponentModel.Description("Atmospheric Pressure")]
            AtmosphericPressure = 13,
            [System.ComponentModel.Description("Meter Tap Type")]
            MeterTapType = 14,
            [System.ComponentModel.Description("Static Press Tap Location")]
            StaticPressTapLocation = 15,
            [System.ComponentModel.Description("Static Pressure Measurement")]
            StaticPressureMeasurement = 16,
            [System.ComponentModel.Description("Fitting Type")]
            FittingType = 17,
            [System.ComponentModel.Description("Live Analysis")]
            LiveAnalysis = 18,
            [System.ComponentModel.Description("Live Heating Value")]
            LiveHeatingValue = 19,
            [System.ComponentModel.Description("Live Gravity")]
            LiveGravity = 20,
            [System.ComponentModel.Description("Live Temperature")]
            LiveTemperature = 21,
            [System.ComponentModel.Description("Plate/Cone Material")]
            PlateConeMaterial = 22,
            [System.ComponentModel.Description("Pipe Material")]
            PipeMaterial = 23,
            [System.ComponentModel.Description("Backflow Alarm Set Point")]
            BackflowAlarmSetPoint = 24,
            [System.ComponentModel.Description("DP High Alarm Set Point")]
            DPHighAlarmSetPoint = 25,
            [System.ComponentModel.Description("DP Low Alarm Set Point")]
            DPLowAlarmSetPoint = 26,
            [System.ComponentModel.Description("SP High Alarm Set Point")]
            SPHighAlarmSetPoint = 27,
            [System.ComponentModel.Description("SP Low Alarm Set Point")]
            SPLowAlarmSetPoint = 28,
            [System.ComponentModel.Description("Tmp High Alarm Set Point")]
            TmpHighAlarmSetPoint = 29,
            [System.ComponentModel.Description("Tmp Low Alarm Set Point")]
            TmpLowAlarmSetPoint = 30,
            [System.ComponentModel.Description("Low Flow Cutoff Set Point")]
            LowFlowCutoffSetPoint = 31,
            [System.ComponentModel.Description("DP Calibrated Range High")]
            DPCalibratedRangeHigh = 32,
            [System.ComponentModel.Description("DP Transducer Range High")]
            DPTransducerRangeHigh = 33,
            [System.ComponentModel.Description("SP Calibrated Range High")]
            SPCalibratedRangeHigh = 34,
            [System.ComponentModel.Description("SP Calibrated Range Low")]
            SPCalibratedRangeLow = 35,
            [System.ComponentModel.Description("SP Transducer Range High")]
            SPTransducerRangeHigh = 36,
            [System.ComponentModel.Description("Tmp Calibrated Range High")]
            TmpCalibratedRangeHigh = 37,
            [System.ComponentModel.Description("Tmp Calibrated Range Low")]
            TmpCalibratedRangeLow = 38,
            [System.ComponentModel.Description("Tmp Transducer Range High")]
            TmpTransducerRangeHigh = 39,
            [System.ComponentModel.Description("Tmp Transducer Range Low")]
            TmpTransducerRangeLow = 40,
            [System.ComponentModel.Description("Cold Start Date")]
            ColdStartDate = 41,
            [System.ComponentModel.Description("Warm Start Date")]
            WarmStartDate = 42,
            [System.ComponentModel.Description("DP Calibrated Range Low")]
            DPCalibratedRangeLow = 43,
            [System.ComponentModel.Description("DP Transducer Range Low")]
            DPTransducerRangeLow = 44,
            [System.ComponentModel.Description("SP Transducer Range Low")]
            SPTransducerRangeLow = 45,
            [System.ComponentModel.Description("K Factor")]
            KFactor = 48,
            [System.ComponentModel.Description("Meter Factor")]
            MeterFactor = 49,
            [System.ComponentModel.Description("Altitude")]
            Altitude = 50,
            [System.ComponentModel.Description("Latitude")]
            Latitude = 51,
            [System.ComponentModel.Description("Liq: Density Meter Factor, DMF")]
            Liq_DensityMeterFactor = 54,
            [System.ComponentModel.Description("Contract Day")]
            ContractDay = 55,
            [System.ComponentModel.Description("Contract Hour")]
            ContractHour = 56,
            [System.ComponentModel.Description("Factor Fa used in AGA-3(85)")]
            FactorFaUsedInAGA3_1985 = 58,
            [System.ComponentModel.Description("Factor Fb used in AGA-3(85)")]
            FactorFbUsedInAGA3_1985 = 59,
            [System.ComponentModel.Description("Factor Fg used in AGA-3(85)")]
            FactorFgUsedInAGA3_1985 = 60,
            [System.ComponentModel.Description("Factor Fpv used in AGA-3(85)")]
            FactorFpvUsedInAGA3_1985 = 61,
            [System.ComponentModel.Description("Factor Fr used in AGA-3(85)")]
            FactorFrUsedInAGA3_1985 = 62,
            [System.ComponentModel.Description("Factor Ft used in AGA-3(85)")]
            FactorFtUsedInAGA3_1985 = 63,
            [System.ComponentModel.Description("Gas: Factor Fwv in use")]
            Gas_FactorFwvInUse = 64,
            [System.ComponentModel.Description("Factor Y used in AGA-3(85)")]
            FactorYUsedInAGA3_1985 = 65,
            [System.ComponentModel.Description("Gas Pressure Base")]
            GasPressureBase = 67,
            [System.ComponentModel.Description("Gas Temperature Base")]
            GasTemperatureBase = 68,
            [System.ComponentModel.Description("Calculation Method")]
            CalculationMethod = 75,
            [System.ComponentModel.Description("Gas: Fpv Method")]
            Gas_FpvMethod = 76,
            [System.ComponentModel.Description("Gas: Default Temperature")]
            Gas_DefaultTemperature = 77,
            [System.ComponentModel.Description("Meter Type")]
            MeterType = 86,
            [System.ComponentModel.Description("Liq: Product Index")]
            Liq_ProductIndex = 89,
            [System.ComponentModel.Description("Rotation")]
            Rotation = 96,
            [System.ComponentModel.Description("Chart/EFM Indicator")]
            ChartEFMIndicator = 97,
            /// <summary>
            /// The odd codes 101, 103 and 105 are the found/left values, and the even codes 102,
            /// 104 and 106, listed after them, are the calibration midpoints.
            /// </summary>
            [System.ComponentModel.Description("Differential Pressure Verification Found/Left Value")]
            DifferentialPressureVerificationFoundLeftValue = 101,
            [System.ComponentModel.Description("Static Pressure Verification Found/Left Value")]
            StaticPressureVerificationFoundLeftValue = 103,
            [System.ComponentModel.Description("Temperature Verification Found/Left Value")]
            TemperatureVerificationFoundLeftValue = 105,
            [System.ComponentModel.Description("Differential Pressure Calibration - Midpoint")]
            DifferentialPressureCalibrationMidpoint = 102,
            [System.ComponentModel.Description("Static Pressure Calibration - Midpoint")]
            StaticPressureCalibrationMidpoint = 104,
            [System.ComponentModel.Description("Temperature Pressure Calibration - Midpoint")]
            TemperatureCalibrationMidpoint = 106,
            [System.ComponentModel.Description("Flowing Pressure Effect, Peffect")]
            FlowingPressureEffect = 189,
            [System.ComponentModel.Description("Calibration Pressure, Pcal")]
            CalibrationPressure = 190,
            [System.ComponentModel.Description("Flowing Pressure Enabled")]
            FlowingPressureEnabled = 191,
            [System.ComponentModel.Description("MF Curve Type")]
            MFCurveType = 192,
            [System.ComponentModel.Description("KF Curve Type")]
            KFCurveType = 192,
            [System.ComponentModel.Description("Extension Definition")]
            ExtensionDefinition = 196,
            [System.ComponentModel.Description("Gas: Measured Volume Unit aka Corrected Volume aka Standard Volume")]
            Gas_MeasuredVolumeUnit = 201,
            [System.ComponentModel.Description("Liq: Gas Equivalent Volume Unit")]
            Liq_GasEquivalentVolumeUnit = 201,
            [System.ComponentModel.Description("Temperature Base Unit")]
            TemperatureBaseUnit = 204,
            [System.ComponentModel.Description("Pressure Base Unit")]
            PressureBaseUnit = 205,
            [System.ComponentModel.Description("Temperature Unit")]
            TemperatureUnit = 206,
            [System.ComponentModel.Description("Static Pressure Unit")]
            StaticPressureUnit = 207, 
            [System.ComponentModel.Description("Differential Pressure Unit")]
            DifferentialPressureUnit = 208,
            [System.ComponentModel.Description("Atmospheric Pressure Unit")]
            AtmosphericPressureUnit = 209,
            [System.ComponentModel.Description("Gas: Energy Unit")]
            Gas_EnergyUnit = 210,
            [System.ComponentModel.Description("Liq: Gas Equivalent Energy Unit")]
            Liq_GasEquivalentEnergyUnit = 210,
            [System.ComponentModel.Description("Orifice/Cone Reference Temperature Unit")]
            OrificeConeReferenceTemperatureUnit = 211,
            [System.ComponentModel.Description("Pipe Reference Temperature Unit")]
            PipeReferenceTemperatureUnit = 212,
            [System.ComponentModel.Description("Orifice/Cone Diameter Unit")]
            OrificeConeDiameterUnit = 213,
            [System.ComponentModel.Description("Pipe Diameter Unit")]
            PipeDiameterUnit = 214,
            [System.ComponentModel.Description("Viscosity Unit")]
            ViscosityUnit = 215,
            [System.ComponentModel.Description("Gas: Volume K Factor Unit")]
            Gas_VolumeKFactorUnit = 216,
            [System.ComponentModel.Description("Gas: Raw Volume Unit aka Uncorrected Volume aka Actual Volume")]
            Gas_RawVolumeUnit = 217,
            [System.ComponentModel.Description("Mass Unit")]
            MassUnit = 340,
            [System.ComponentModel.Description("Mass Heating Value Unit")]
            MassHeatingValueUnit = 219,
            [System.ComponentModel.Description("Heating Value Unit")]
            HeatingValueUnit = 220,
            [System.ComponentModel.Description("Mass K Factor Unit")]
            MassKFactorUnit = 221,
            [System.ComponentModel.Description("Pipe Length Unit")]
            PipeLengthUnit = 222, 
            [System.ComponentModel.Description("Liq: Unit for Gross Standard Volume")]
            Liq_UnitForGrossStandardVolume = 224,
            [System.ComponentModel.Description("Liq: Unit for SW Volume")]
            Liq_UnitForSWVolume = 224,
            [System.ComponentModel.Description("Liq: Net Standard Volume Unit")]
            Liq_NetStandardVolumeUnit = 225,
            [System.ComponentModel.Description("Liq: Volume K Factor Unit")]
            Liq_VolumeKFactorUnit = 226, 
            [System.ComponentModel.Description("Observed Density Unit")]
            ObservedDensityUnit = 229, 
            [System.ComponentModel.Description("Liq: Gross Volume Unit")]
            Liq_GrossVolumeUnit = 343, 
            [System.ComponentModel.Description("Liq: Indicated Volume Unit")]
            Liq_IndicatedVolumeUnit = 350, 
            [System.ComponentModel.Description("Pipe Length")]
            PipeLength = 590, 
            [System.ComponentModel.Description("Gas: Factor Fws in use")]
            Gas_FactorFwsInUse = 591, 
            [System.ComponentModel.Description("Gas: Number of Dials")]
            Gas_NumberOfDials = 600, 
            [System.ComponentModel.Description("Liq: Totalizer Digits")]
            Liq_TotalizerDigits = 600, 
            [System.ComponentModel.Description("Pressure Compensated")]
            PressureCompensated = 601, 
            [System.ComponentModel.Description("Temperature Compensated")]
            TemperatureCompensated = 602, 
            [System.ComponentModel.Description("Static Pressure Average")]
            StaticPressureAverage = 660, 
        }

        /// <summary>
        /// Maps Analysis item numbers to names with Description labels. Codes 4 to 10 are sample
        /// details and gas properties, 11 to 32 are individual components, and then come scattered
        /// codes for content values and two more components at 431 and 432. Every number here is
        /// distinct, so a lookup by number yields one name.
        /// </summary>
        public enum eEventTable_Analysis : int
        {
            [System.ComponentModel.Description("Sample Date")]
            SampleDate = 4, 
            [System.ComponentModel.Description("Gas: EFM Heating Value Saturation Condition")]
            Gas_EFMHeatingValueSaturationCondition = 5, 
            [System.ComponentModel.Description("Sample Type")]
            SampleType = 6, 
            [System.ComponentModel.Description("Heating Value")]
            HeatingValue = 7,
            [System.ComponentModel.Description("Gas Relative Density")]
            RelativeDensity = 8,
            [System.ComponentModel.Description("Viscosity")]
            Viscosity = 9,
            [System.ComponentModel.Description("Ratio of Specific Heats")]
            RatioOfSpecificHeats = 10,
            [System.ComponentModel.Description("Carbon Dioxide (CO2)")]
            CarbonDioxide = 11,
            [System.ComponentModel.Description("Nitrogen (N2)")]
            Nitrogen = 12,
            [System.ComponentModel.Description("Methane (C1)")]
            Methane = 13,
            [System.ComponentModel.Description("Ethane (C2)")]
            Ethane = 14,
            [System.ComponentModel.Description("Propane (C3)")]
            Propane = 15,
            [System.ComponentModel.Description("Isobutane (IC4)")]
            Isobutane = 16,
            [System.ComponentModel.Description("n-Butane (NC4)")]
            nButane = 17,
            [System.ComponentModel.Description("Isopentane (IC5)")]
            Isopentane = 18,
            [System.ComponentModel.Description("n-Pentane (NC5)")]
            nPentane = 19,
            [System.ComponentModel.Description("Neopentane (NEO)")]
            Neopentane = 20,
            [System.ComponentModel.Description("Hexane (C6)")]
            Hexane = 21,
            [System.ComponentModel.Description("Heptane (C7)")]
            Heptane = 22,
            [System.ComponentModel.Description("Oxygen (O2)")]
            Oxygen = 23,
            [System.ComponentModel.Description("Water (H2O)")]
            Water = 24,
            [System.ComponentModel.Description("Hydrogen Sulfide (H2S)")]
            HydrogenSulfide = 25,
            [System.ComponentModel.Description("Helium (He)")]
            Helium = 26,
            [System.ComponentModel.Description("Octane (C8)")]
            Octane = 27,
            [System.ComponentModel.Description("Nonane (C9)")]
            Nonane = 28,
            [System.ComponentModel.Description("Decane (C10)")]
            Decane = 29,
            [System.ComponentModel.Description("Hydrogen (H2)")]
            Hydrogen = 30,
            [System.ComponentModel.Description("Carbon Monoxide (CO)")]
            CarbonMonoxide = 31,
            [System.ComponentModel.Description("Argon (Ar)")]
            Argon = 32,
            [System.ComponentModel.Description("Hydrogen Sulfide Content")]
            HydrogenSulfideContent = 46, 
            [System.ComponentModel.Description("Water Content")]
            WaterContent = 54, 
            [System.ComponentModel.Description("Gas: Full Well Stream Factor")]
            Gas_FullWellStreamFactor = 62, 
            [System.ComponentModel.Description("Gas: EFM Relative Density Saturation Condition")]
            Gas_EFMRelativeDensitySaturationCondition = 76, 
            [System.ComponentModel.Description("Propylene (C3H6)")]
            Propylene = 431,
            [System.ComponentModel.Description("Ethylene (C2H4)")]
            Ethylene = 432
        }

        public const int EventN_Size = 25;
        public const int EventA_Size = 25;
        public const int EventD_Size = 25;
        public const int EventS_Size = 11;
        /// <summary>
        /// Width to which alpha old and new values are padded with '\0'. PadRight never shortens,
        /// so longer input keeps its full length.
        /// </summary>
        public const int A_Size = 8;
        /// <summary>
        /// Fixed width of strValue: the string constructors cut longer text to this many characters
        /// and pad shorter text with '\0' up to it.
        /// </summary>
        public const int S_Size = 63;
        #endregion
        #region Constructors
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances before
        /// filling in attributes. It starts as a numeric event with both doubles at
        /// FlowCal.dblNoValue and every string field filled with '\0' at its width (8 for alpha, 63
        /// for strValue), so no field is null.
        /// </summary>
        public FlowCal_v7_Event()
        {
            this.TimeStamp = 0;
            this.Table = 0;
            this.Item = 0;
            this.DataType = 'N';
            this.dblNewValue = FlowCal.dblNoValue;
            this.dblOldValue = FlowCal.dblNoValue;
            this.strNewValue = string.Empty.PadRight(A_Size, '\0');
            this.strOldValue = string.Empty.PadRight(A_Size, '\0');
            this.Length = 0;
            this.strValue = string.Empty.PadRight(S_Size, '\0');
        }

        /// <summary>
        /// Numeric event: stores type 'N' and both doubles. The string fields stay null and Length
        /// stays 0, and the 'N' display path reads none of them.
        /// </summary>
        public FlowCal_v7_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem, double newEventOldValue, double newEventNewValue)
        {
            this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'N';
            this.dblOldValue = newEventOldValue;
            this.dblNewValue = newEventNewValue;
        }
        /// <summary>
        /// Alpha event: each value is padded with '\0' to A_Size, so "AB" becomes "AB" followed by
        /// six '\0'. A null argument throws NullReferenceException at PadRight, and the doubles
        /// stay 0.
        /// </summary>
        public FlowCal_v7_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem, string newEventOldValue, string newEventNewValue)
        {
            this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'A';
            this.strOldValue = newEventOldValue.PadRight(A_Size, '\0');
            this.strNewValue = newEventNewValue.PadRight(A_Size, '\0');
        }
        /// <summary>
        /// Date event: records only the time, table and item with type 'D'. No value is stored, and
        /// both display properties show FlowCal.fNoValue.
        /// </summary>
        public FlowCal_v7_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem)
        {
            this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'D';
        }
        /// <summary>
        /// String event with a table and item given by the caller.
        /// </summary>
        public FlowCal_v7_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem, string newEventValue)
        {
            this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'S';
            // A 70-character value keeps its first 63, and a 10-character value gains 53 '\0', so
            // strValue always ends exactly S_Size long. A null value throws at the Length check.
            this.strValue = (newEventValue.Length > S_Size ?
                newEventValue.Substring(0, S_Size) : 
                newEventValue.PadRight(S_Size, '\0'));
            this.Length = (Int16)(this.strValue.Length > S_Size ? S_Size : this.strValue.Length);
        }
        /// <summary>
        /// String event filed under table 99 and item 99, which DisplayTable shows as "String
        /// (99)". The text is fitted to S_Size the same way as in the constructor above.
        /// </summary>
        public FlowCal_v7_Event(UInt32 newEventTimeStamp, string newEventValue)
        {
            this.TimeStamp = newEventTimeStamp;
            this.Table = 99;
            this.Item = 99;
            this.DataType = 'S';
            this.strValue = (newEventValue.Length > S_Size ?
                newEventValue.Substring(0, S_Size) : 
                newEventValue.PadRight(S_Size, '\0'));
            this.Length = (Int16)(this.strValue.Length > S_Size ? S_Size : this.strValue.Length);
        }
        #endregion
    }
}
