/*
 * Holds one configuration-change record: when it happened (a seconds TimeStamp), which table and
 * item changed, and the old and new values. Those values are stored as doubles, short strings or
 * one long string, depending on DataType. Each constructor picks DataType ('N', 'A', 'D' or 'S')
 * from the values it is given. The DisplayOldValue and DisplayNewValue getters then read back only
 * the fields that match that character. Nested enums name the tables, the items within the
 * characteristics and analysis tables, and the data types. Raw fields are hidden from property
 * browsers, and read-only display strings are shown in their place.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia {
    /// <summary>
    /// Represents a change event from FlowCal v8.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("Event")]
    public class FlowCal_v8_Event {
        /// <summary>
        /// Values for Table. 99 marks a free-text event, and the text-only constructor also writes
        /// it to Item.
        /// </summary>
        public enum eEventTable : int {
            Characteristics = 0,
            Analysis = 1,
            String = 99
        };

        /// <summary>
        /// Names for Item when Table is Characteristics (0), with a readable label in each
        /// Description attribute. The numbers are item identifiers, not positions, so they skip
        /// values; for example, nothing lies between 4 and 8.
        /// </summary>
        public enum eEventTable_Characterics : int {
            [Description("Meter Access Date")]
            MeterAccessDate = 4,
            [Description("Plate/Cone Diameter")]
            PlateConeDiameter = 8,
            [Description("Plate/Cone Ref Temp")]
            PlateConeRefTemp = 9,
            [Description("Pipe Diameter")]
            PipeDiameter = 10,
            [Description("Pipe Ref Temp")]
            PipeRefTemp = 11,
            [Description("Gas: Fixed Factor")]
            Gas_FixedFactor = 12,
            [Description("Atmospheric Pressure")]
            AtmosphericPressure = 13,
            [Description("Meter Tap Type")]
            MeterTapType = 14,
            [Description("Static Press Tap Location")]
            StaticPressTapLocation = 15,
            [Description("Static Pressure Measurement")]
            StaticPressureMeasurement = 16,
            [Description("Fitting Type")]
            FittingType = 17,
            [Description("Live Analysis")]
            LiveAnalysis = 18,
            [Description("Live Heating Value")]
            LiveHeatingValue = 19,
            [Description("Live Gravity")]
            LiveGravity = 20,
            [Description("Live Temperature")]
            LiveTemperature = 21,
            [Description("Plate/Cone Material")]
            PlateConeMaterial = 22,
            [Description("Pipe Material")]
            PipeMaterial = 23,
            [Description("Backflow Alarm Set Point")]
            BackflowAlarmSetPoint = 24,
            [Description("DP High Alarm Set Point")]
            DPHighAlarmSetPoint = 25,
            [Description("DP Low Alarm Set Point")]
            DPLowAlarmSetPoint = 26,
            [Description("SP High Alarm Set Point")]
            SPHighAlarmSetPoint = 27,
            [Description("SP Low Alarm Set Point")]
            SPLowAlarmSetPoint = 28,
            [Description("Tmp High Alarm Set Point")]
            TmpHighAlarmSetPoint = 29,
            [Description("Tmp Low Alarm Set Point")]
            TmpLowAlarmSetPoint = 30,
            [Description("Low Flow Cutoff Set Point")]
            LowFlowCutoffSetPoint = 31,
            [Description("DP Calibrated Range High")]
            DPCalibratedRangeHigh = 32,
            [Description("DP Transducer Range High")]
            DPTransducerRangeHigh = 33,
            [Description("SP Calibrated Range High")]
            SPCalibratedRangeHigh = 34,
            [Description("SP Calibrated Range Low")]
            SPCalibratedRangeLow = 35,
            [Description("SP Transducer Range High")]
            SPTransducerRangeHigh = 36,
            [Description("Tmp Calibrated Range High")]
            TmpCalibratedRangeHigh = 37,
            [Description("Tmp Calibrated Range Low")]
            TmpCalibratedRangeLow = 38,
            [Description("Tmp Transducer Range High")]
            TmpTransducerRangeHigh = 39,
            [Description("Tmp Transducer Range Low")]
            TmpTransducerRangeLow = 40,
            [Description("Cold Start Date")]
            ColdStartDate = 41,
            [Description("Warm Start Date")]
            WarmStartDate = 42,
            [Description("DP Calibrated Range Low")]
            DPCalibratedRangeLow = 43,
            [Description("DP Transducer Range Low")]
            DPTransducerRangeLow = 44,
            [Description("SP Transducer Range Low")]
            SPTransducerRangeLow = 45,
            [Description("K Factor")]
            KFactor = 48,
            [Description("Meter Factor")]
            MeterFactor = 49,
            [Description("Altitude")]
            Altitude = 50,
            [Description("Latitude")]
            Latitude = 51,
            [Description("Liq: Density Meter Factor, DMF")]
            Liq_DensityMeterFactor = 54,
            [Description("Contract Day")]
            ContractDay = 55,
            [Description("Contract Hour")]
            ContractHour = 56,
            /// <summary>
            /// The AGA-3(85) factors occupy 58 to 63 and 65, with the Fwv gas factor placed at 64
            /// between them.
            /// </summary>
            [Description("Factor Fa used in AGA-3(85)")]
            FactorFaUsedInAGA3_1985 = 58,
            [Description("Factor Fb used in AGA-3(85)")]
            FactorFbUsedInAGA3_1985 = 59,
            [Description("Factor Fg used in AGA-3(85)")]
            FactorFgUsedInAGA3_1985 = 60,
            [Description("Factor Fpv used in AGA-3(85)")]
            FactorFpvUsedInAGA3_1985 = 61,
            [Description("Factor Fr used in AGA-3(85)")]
            FactorFrUsedInAGA3_1985 = 62,
            [Description("Factor Ft used in AGA-3(85)")]
            FactorFtUsedInAGA3_1985 = 63,
            [Description("Gas: Factor Fwv in use")]
            Gas_FactorFwvInUse = 64,
            [Description("Factor Y used in AGA-3(85)")]
            FactorYUsedInAGA3_1985 = 65,
            [Description("Gas Pressure Base")]
            GasPressureBase = 67,
            [Description("Gas Temperature Base")]
            GasTemperatureBase = 68,
            [Description("Calculation Method")]
            CalculationMethod = 75,
            [Description("Gas: Z Method")]
            Gas_ZMethod = 76,
            [Description("Gas: Default Temperature")]
            Gas_DefaultTemperature = 77,
            [Description("Meter Type")]
            MeterType = 86,
            [Description("Liq: Product Index")]
            Liq_ProductIndex = 89,
            [Description("Rotation")]
            Rotation = 96,
            [Description("Chart/EFM Indicator")]
            ChartEFMIndicator = 97,
            /// <summary>
            /// These verification and calibration entries are listed out of numeric order (101,
            /// 103, 105 before 102, 104, 106). Lookup by number is unaffected, since each member
            /// carries its own explicit value.
            /// </summary>
            [Description("Differential Pressure Verification Found/Left Value")]
            DifferentialPressureVerificationFoundLeftValue = 101,
            [Description("Static Pressure Verification Found/Left Value")]
            StaticPressureVerificationFoundLeftValue = 103,
            [Description("Temperature Verification Found/Left Value")]
            TemperatureVerificationFoundLeftValue = 105,
            [Description("Differential Pressure Calibration - Midpoint")]
            DifferentialPressureCalibrationMidpoint = 102,
            [Description("Static Pressure Calibration - Midpoint")]
            StaticPressureCalibrationMidpoint = 104,
            [Description("Temperature Pressure Calibration - Midpoint")]
            TemperatureCalibrationMidpoint = 106,
            [Description("Flowing Pressure Effect, Peffect")]
            FlowingPressureEffect = 189,
            [Description("Calibration Pressure, Pcal")]
            CalibrationPressure = 190,
            [Description("Flowing Pressure Enabled")]
            FlowingPressureEnabled = 191,
            /// <summary>
            /// MFCurveType and KFCurveType both equal 192, so they are aliases. Enum.GetName for
            /// 192 returns one of the two names, but it does not promise which one.
            /// </summary>
            [Description("MF Curve Type")]
            MFCurveType = 192,
            [Description("KF Curve Type")]
            KFCurveType = 192,
            [Description("Extension Definition")]
            ExtensionDefinition = 196,
            /// <summary>
            /// Gas and liquid meanings share 201 here. The same holds for 210, 224 and 600 further
            /// down, so the Gas_ or Liq_ prefix separates them only by name, never by number.
            /// </summary>
            [Description("Gas: Measured Volume Unit aka Corrected Volume aka Standard Volume")]
            Gas_MeasuredVolumeUnit = 201,
            [Description("Liq: Gas Equivalent Volume Unit")]
            Liq_GasEquivalentVolumeUnit = 201,
            [Description("Temperature Base Unit")]
            TemperatureBaseUnit = 204,
            [Description("Gas Pressure Base Unit")]
            GasPressureBaseUnit = 205,
            [Description("Temperature Unit")]
            TemperatureUnit = 206,
            [Description("Static Pressure Unit")]
            StaticPressureUnit = 207,
            [Description("Differential Pressure Unit")]
            DifferentialPressureUnit = 208,
            [Description("Atmospheric Pressure Unit")]
            AtmosphericPressureUnit = 209,
            [Description("Gas: Energy Unit")]
            Gas_EnergyUnit = 210,
            [Description("Liq: Gas Equivalent Energy Unit")]
            Liq_GasEquivalentEnergyUnit = 210,
            [Description("Orifice/Cone Reference Temperature Unit")]
            OrificeConeReferenceTemperatureUnit = 211,
            [Description("Pipe Reference Temperature Unit")]
            PipeReferenceTemperatureUnit = 212,
            [Description("Orifice/Cone Diameter Unit")]
            OrificeConeDiameterUnit = 213,
            [Description("Pipe Diameter Unit")]
            PipeDiameterUnit = 214,
            [Description("Viscosity Unit")]
            ViscosityUnit = 215,
            [Description("Gas: Volume K Factor Unit")]
            Gas_VolumeKFactorUnit = 216,
            [Description("Gas: Raw Volume Unit aka Uncorrected Volume aka Actual Volume")]
            Gas_RawVolumeUnit = 217,
            [Description("Mass Unit")]
            MassUnit = 218,
            [Description("Mass Heating Value Unit")]
            MassHeatingValueUnit = 219,
            [Description("Heating Value Unit")]
            HeatingValueUnit = 220,
            [Description("Mass K Factor Unit")]
            MassKFactorUnit = 221,
            [Description("Pipe Length Unit")]
            PipeLengthUnit = 222,
            [Description("Liq: Unit for Gross Standard Volume")]
            Liq_UnitForGrossStandardVolume = 224,
            [Description("Liq: Unit for SW Volume")]
            Liq_UnitForSWVolume = 224,
            [Description("Liq: Net Standard Volume Unit")]
            Liq_NetStandardVolumeUnit = 225,
            [Description("Liq: Volume K Factor Unit")]
            Liq_VolumeKFactorUnit = 226,
            [Description("Observed Density Unit")]
            ObservedDensityUnit = 229,
            [Description("Liq: Gross Volume Unit")]
            Liq_GrossVolumeUnit = 343,
            [Description("Liq: Indicated Volume Unit")]
            Liq_IndicatedVolumeUnit = 350,
            [Description("Pipe Length")]
            PipeLength = 590,
            [Description("Gas: Factor Fws in use")]
            Gas_FactorFwsInUse = 591,
            /// <summary>
            /// Another gas/liquid pair sharing one number, 600. A numeric lookup cannot tell the
            /// dials count from the totalizer digits.
            /// </summary>
            [Description("Gas: Number of Dials")]
            Gas_NumberOfDials = 600,
            [Description("Liq: Totalizer Digits")]
            Liq_TotalizerDigits = 600,
            [Description("Pressure Compensated")]
            PressureCompensated = 601,
            [Description("Temperature Compensated")]
            TemperatureCompensated = 602,
            [Description("Static Pressure Average")]
            StaticPressureAverage = 660,
        }

        /// <summary>
        /// Names for Item when Table is Analysis (1). The gas components run consecutively from 11
        /// to 32, while the later entries jump to 46, 54, 62, 76, 431 and 432.
        /// </summary>
        public enum eEventTable_Analysis : int {
            [Description("Sample Date")]
            SampleDate = 4,
            [Description("Gas: EFM Heating Value Saturation Condition")]
            Gas_EFMHeatingValueSaturationCondition = 5,
            [Description("Sample Type")]
            SampleType = 6,
            [Description("Heating Value")]
            HeatingValue = 7,
            [Description("Gas Relative Density")]
            GasRelativeDensity = 8,
            [Description("Viscosity")]
            Viscosity = 9,
            [Description("Ratio of Specific Heats")]
            RatioOfSpecificHeats = 10,
            [Description("Carbon Dioxide (CO2)")]
            CarbonDioxide = 11,
            [Description("Nitrogen (N2)")]
            Nitrogen = 12,
            [Description("Methane (C1)")]
            Methane = 13,
            [Description("Ethane (C2)")]
            Ethane = 14,
            [Description("Propane (C3)")]
            Propane = 15,
            [Description("Isobutane (IC4)")]
            Isobutane = 16,
            [Description("n-Butane (NC4)")]
            nButane = 17,
            [Description("Isopentane (IC5)")]
            Isopentane = 18,
            [Description("n-Pentane (NC5)")]
            nPentane = 19,
            [Description("Neopentane (NEO)")]
            Neopentane = 20,
            [Description("Hexane (C6)")]
            Hexane = 21,
            [Description("Heptane (C7)")]
            Heptane = 22,
            [Description("Oxygen (O2)")]
            Oxygen = 23,
            [Description("Water (H2O)")]
            Water = 24,
            [Description("Hydrogen Sulfide (H2S)")]
            HydrogenSulfide = 25,
            [Description("Helium (He)")]
            Helium = 26,
            [Description("Octane (C8)")]
            Octane = 27,
            [Description("Nonane (C9)")]
            Nonane = 28,
            [Description("Decane (C10)")]
            Decane = 29,
            [Description("Hydrogen (H2)")]
            Hydrogen = 30,
            [Description("Carbon Monoxide (CO)")]
            CarbonMonoxide = 31,
            [Description("Argon (Ar)")]
            Argon = 32,
            [Description("Hydrogen Sulfide Content")]
            HydrogenSulfideContent = 46,
            [Description("Water Content")]
            WaterContent = 54,
            [Description("Gas: Full Well Stream Factor")]
            Gas_FullWellStreamFactor = 62,
            [Description("Gas: EFM Relative Density Saturation Condition")]
            Gas_EFMRelativeDensitySaturationCondition = 76,
            [Description("Propylene (C3H6)")]
            Propylene = 431,
            [Description("Ethylene (C2H4)")]
            Ethylene = 432
        }

        /// <summary>
        /// Each value is the character code of the letter DataType holds: 78 'N', 65 'A', 68 'D',
        /// 83 'S'. Because of this, DisplayDataType can hand the Char straight to Enum.GetName; for
        /// example, 'A' gives "Alpha (A)".
        /// </summary>
        public enum eEventDataType : int {
            Numeric = 78,
            Alpha = 65,
            Date = 68,
            String = 83
        };

        public const int EventN_Size = 25;
        public const int EventA_Size = 25;
        public const int EventD_Size = 25;
        public const int EventS_Size = 11;
        /// <summary>
        /// Minimum width of the 'A' old and new strings. Shorter text is padded with '\0' to 8, and
        /// longer text is kept whole.
        /// </summary>
        public const int A_Size = 8;
        /// <summary>
        /// Exact width of strValue for 'S' events: text is cut or padded to 63.
        /// </summary>
        public const int S_Size = 63;

        [XmlAttribute("TimeStamp"), Browsable(false)]
        public UInt32 TimeStamp { get; set; }

        [XmlAttribute("DisplayTimeStamp"), DisplayName("Time Stamp")]
        public String DisplayTimeStamp {
            get {
                String time;

                // Same conversion as the alarm record: seconds are added to a base of 1969-12-31
                // 18:00 UTC. For example, 3600 gives "1969/12/31 19:00:00 (3600)".
                if (TimeStamp >= 0) {
                    DateTime dtStartDate = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long lngTicksAtStartDate = dtStartDate.Ticks;
                    // The cast to long comes before multiplying by the 10,000,000 ticks per
                    // second. That way the largest UInt32, about 4.29e9 seconds, yields about
                    // 4.29e16 ticks with no overflow.
                    long lngCurrentTimeInTicks = (long)TimeStamp * TimeSpan.TicksPerSecond + lngTicksAtStartDate;
                    DateTime dtCurrentTime = new DateTime(lngCurrentTimeInTicks);

                    time = dtCurrentTime.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
                }
                else {
                    time = "invalid" + " (" + TimeStamp.ToString() + ")";
                }

                return time;
            }
        }

        [XmlAttribute("Table"), Browsable(false)]
        public Int16 Table { get; set; }

        [XmlAttribute("DisplayTable"), DisplayName("Table")]
        public String DisplayTable {
            get {
                // The table name plus the raw number, e.g. 1 gives "Analysis (1)". Unknown tables
                // yield only " (n)", because GetName returns null.
                return Enum.GetName(typeof(eEventTable), Table) + " (" + Table.ToString() + ")";
            }
        }

        /// <summary>
        /// Item code within Table. It is shown as a bare number; neither item enum is applied to it
        /// here.
        /// </summary>
        [XmlAttribute("Item"), DisplayName("Item")]
        public Int16 Item { get; set; }

        /// <summary>
        /// Holds one of 'N', 'A', 'D' or 'S', set by the constructors. It decides which value
        /// fields are meaningful and which branch the old and new display getters take.
        /// </summary>
        [XmlAttribute("DataType"), Browsable(false)]
        public Char DataType { get; set; }

        [XmlAttribute("DisplayDataType"), DisplayName("DataType")]
        public String DisplayDataType {
            get {
                return Enum.GetName(typeof(eEventDataType), DataType) + " (" + DataType.ToString() + ")";
            }
        }

        /// <summary>
        /// Old and new values for 'N' events. Other constructors besides the parameterless one
        /// leave these at 0.
        /// </summary>
        [XmlAttribute("dblOldValue"), Browsable(false)]
        public Double dblOldValue { get; set; }

        [XmlAttribute("dblNewValue"), Browsable(false)]
        public Double dblNewValue { get; set; }

        /// <summary>
        /// Old and new values for 'A' events, padded with '\0' to at least A_Size characters.
        /// </summary>
        [XmlAttribute("strOldValue"), Browsable(false)]
        public String strOldValue { get; set; }

        [XmlAttribute("strNewValue"), Browsable(false)]
        public String strNewValue { get; set; }

        [XmlAttribute("DisplayOldValue"), DisplayName("Old Value")]
        public String DisplayOldValue {
            get {
                String s = String.Empty;

                // Picks the field by DataType. 'A' returns strOldValue with its '\0' padding kept.
                // 'D' returns FlowCal.fNoValue as text, because the 'D' constructor stores no
                // values. 'N' formats dblOldValue using the current culture. 'S' and any other
                // character fall through to an empty string; an 'S' event keeps its text in
                // strValue instead.
                switch (DataType) {
                    case 'A':
                        s = strOldValue;
                        break;

                    case 'D':
                        s = FlowCal.fNoValue.ToString();
                        break;

                    case 'N':
                        s = dblOldValue.ToString();
                        break;
                }

                return s;
            }
        }

        [XmlAttribute("DisplayNewValue"), DisplayName("New Value")]
        public String DisplayNewValue {
            get {
                String s = String.Empty;

                // Mirrors the old-value switch for the new value, so the two switches need the
                // same cases whenever a data type is added.
                switch (DataType) {
                    case 'A':
                        s = strNewValue;
                        break;

                    case 'D':
                        s = FlowCal.fNoValue.ToString();
                        break;

                    case 'N':
                        s = dblNewValue.ToString();
                        break;
                }

                return s;
            }
        }

        /// <summary>
        /// Character count of strValue. Only the two 'S' constructors set it; every other
        /// constructor leaves it at 0.
        /// </summary>
        [XmlAttribute("Length"), DisplayName("Length")]
        public Int16 Length { get; set; }

        [XmlAttribute("strValue"), DisplayName("String")]
        public String strValue { get; set; }

        /// <summary>
        /// Placeholder record: a numeric event in table 0, item 0, with FlowCal's no-value marker
        /// in both doubles. Every string is filled with '\0' to its width, so no field is null.
        /// </summary>
        public FlowCal_v8_Event() {
            TimeStamp = 0;
            Table = 0;
            Item = 0;
            DataType = 'N';
            dblNewValue = FlowCal.dblNoValue;
            dblOldValue = FlowCal.dblNoValue;
            // The two short strings get A_Size (8) characters and strValue gets S_Size (63),
            // matching the widths the constructors below produce.
            strNewValue = String.Empty.PadRight(A_Size, '\0');
            strOldValue = String.Empty.PadRight(A_Size, '\0');
            Length = 0;
            strValue = String.Empty.PadRight(FlowCal_v8_Event.S_Size, '\0');
        }

        /// <summary>
        /// Numeric change ('N') that sets both doubles. The string fields stay null, since this
        /// does not chain to the parameterless constructor.
        /// </summary>
        public FlowCal_v8_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem,
                                     Double newEventOldValue, Double newEventNewValue) {
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'N';
            dblOldValue = newEventOldValue;
            dblNewValue = newEventNewValue;
        }

        /// <summary>
        /// Short alphanumeric change ('A'). Both strings must be non-null, and the doubles stay 0.
        /// </summary>
        public FlowCal_v8_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem,
                                     String newEventOldValue, String newEventNewValue) {
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'A';
            // PadRight only lengthens. "ON" becomes ON plus six '\0', while a 12-character value
            // stays 12 long, so the two strings may end up with different lengths.
            strOldValue = newEventOldValue.PadRight(A_Size, '\0');
            strNewValue = newEventNewValue.PadRight(A_Size, '\0');
        }

        /// <summary>
        /// Date change ('D') that only identifies the table and item. The doubles stay 0 and the
        /// strings stay null; the display getters show FlowCal.fNoValue instead of reading them.
        /// </summary>
        public FlowCal_v8_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem) {
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'D';
        }

        /// <summary>
        /// Free-text change ('S') tied to a given table and item. The doubles stay 0 and the short
        /// strings stay null.
        /// </summary>
        public FlowCal_v8_Event(UInt32 newEventTimeStamp, Int16 newEventTable, Int16 newEventItem,
                           String newEventValue) {
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'S';
            // The text is cut to 63 or padded with '\0' to 63, so strValue is always exactly 63
            // long and Length is always 63. For example, a 70-character value loses its last 7
            // characters. A null value throws.
            strValue = ((newEventValue.Length > S_Size) ? newEventValue.Substring(0, S_Size) : newEventValue.PadRight(S_Size, '\0'));
            Length = (Int16)((strValue.Length > S_Size) ? S_Size : strValue.Length);
        }

        /// <summary>
        /// Free-text entry not tied to any item: both Table and Item receive 99. Item takes the
        /// table enum's value here, not an entry from either item enum.
        /// </summary>
        public FlowCal_v8_Event(UInt32 newEventTimeStamp, String newEventValue) {
            TimeStamp = newEventTimeStamp;
            Table = (Int16)eEventTable.String;
            Item = (Int16)eEventTable.String;
            DataType = 'S'; // String
            // Same 63-character cut-or-pad as the other 'S' constructor, so Length again comes out
            // 63.
            strValue = ((newEventValue.Length > S_Size) ? newEventValue.Substring(0, S_Size) : newEventValue.PadRight(S_Size, '\0'));
            Length = (Int16)((strValue.Length > S_Size) ? S_Size : strValue.Length);
        }
    }
}
