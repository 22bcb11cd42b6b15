/*
 * Holds one event-log record that describes a changed setting, and shows it both as XML attributes
 * and as text for a property grid. The raw fields (TimeStamp, Table, DataType and the value
 * fields) are hidden with Browsable(false), and each has a read-only Display property that turns a
 * code into an enum name or formatted text. Each constructor sets DataType and fills only the
 * fields of its own layout. The default constructor instead fills every payload field with a
 * no-value marker or NUL padding. The nested enums name the tables and the items inside each
 * table, but Item itself is shown here only as a raw number.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    /// <summary>
    /// One event-log record that records a changed setting. DataType chooses the payload: 'N' uses
    /// the dbl values, 'A' uses the str values (8 characters each), and 'S' uses strValue (63
    /// characters).
    /// </summary>
    [Serializable]
    [XmlRoot("Event")]
    public class FlowCal_v5_Event
    {
        #region Constant
        public const int EventN_Size = 25;
        public const int EventA_Size = 25;
        public const int EventS_Size = 11;
        /// <summary>
        /// A_Size is the width that strOldValue and strNewValue are padded to, and S_Size is the
        /// width of strValue. The constructors and the default instance use these two constants
        /// directly.
        /// </summary>
        public const int A_Size = 8;
        public const int S_Size = 63;
        #endregion 

        #region enum(s)
        /// <summary>
        /// These are the values Table holds, and DisplayTable uses them to turn Table into a name.
        /// 99 marks a free-text event, and the string constructor writes it to both Table and Item.
        /// </summary>
        public enum eEventTable
        {
            Characteristics = 0,
            Analysis        = 1,
            Station         = 2,
            String = 99
        }

        public enum eEventDataType
        {
            /// <summary>
            /// The values are the ASCII codes of the type letters, so a char DataType can be
            /// compared to them after a cast.
            /// </summary>
            Numeric = (byte)'N',
            /// <summary>
            /// As character codes, 'N' is 78, 'A' is 65 and 'S' is 83. The switch statements below
            /// cast these members back to char to match the DataType letters the constructors
            /// assign.
            /// </summary>
            Alpha = (byte)'A',
            String = (byte)'S',
        }

        /// <summary>
        /// Item numbers in the Characteristics table. Some items share a number: 8 is both plate
        /// size and K factor, and 9 is both reference temperature and meter factor. Enum.GetName
        /// gives only one of the two names for a shared value.
        /// </summary>
        public enum eEventTable_Characterics
        {
            [Description("meter access datetime")]
            MeterAccessDateTime             = 4,
            [Description("orifice plate size")]
            OrificePlateSize                = 8,
            /// <summary>
            /// Because KFactor and OrificePlateSize share the value 8, comparing either one with
            /// (eEventTable_Characterics)8 gives true. A switch over this enum cannot list both as
            /// separate case labels, because C# rejects duplicate case values.
            /// </summary>
            [Description("kfactor")]
            KFactor                         = 8,
            [Description("orifice reference temperature")]
            OrificeReferenceTemperature     = 9,
            [Description("meter factor")]
            MeterFactor                 = 9,
            [Description("pipe diameter")]
            PipeDiameter                    = 10,
            [Description("pipe reference temp")]
            PipeReferenceTemp               = 11,
            [Description("fixed factor")]
            FixedFactor                     = 12,
            [Description("atmospheric pressure")]
            AtmosphericPressure             = 13,
            [Description("meter taps")]
            MeterTaps                       = 14,
            [Description("static pressure tap")]
            StaticPressureTap               = 15,
            [Description("static pressure type")]
            StaticPressureType              = 16,
            [Description("fitting type")]
            FittingType                     = 17,
            [Description("live analyses")]
            LiveAnalyses                    = 18,
            [Description("live btu")]
            LiveBTU                         = 19,
            [Description("live gravity")]
            LiveGravity                     = 20,
            [Description("live temperature")]
            LiveTemperature                 = 21,
            [Description("plate material")]
            PlateMaterial                   = 22,
            [Description("pipe material")]
            PipeMaterial                    = 23,
            [Description("backflow alarm")]
            BackflowAlarm                   = 24,
            [Description("dp alarm hi")]
            DPAlarmHigh                  = 25,
            [Description("dp alarm low")]
            DPAlarmLow                   = 26,
            /// <summary>
            /// SPAlarmHigh and SPAlarmLow carry the same description text as the DP alarms above.
            /// </summary>
            [Description("dp alarm hi")]
            SPAlarmHigh                  = 27,
            [Description("dp alarm low")]
            SPAlarmLow                   = 28,
            [Description("t alarm hi")]
            TAlarmHigh                      = 29,
            [Description("t alarm low")]
            TAlarmLow                       = 30,
            [Description("noflow alarm")]
            NoFlowAlarm                     = 31,
            [Description("dp calibration hi")]
            DPCalibrationHi              = 32,
            [Description("dp transducer hi")]
            DPTransducerHi               = 33,
            [Description("sp calibration hi")]
            SPCalibrationHi              = 34,
            [Description("sp calibration low")]
            SPCalibrationLow             = 35,
            [Description("sp transducer hi")]
            SPTransducerHi                  = 36,
            [Description("temperature calibration hi")]
            TemperatureCalibrationHigh   = 37,
            [Description("temperature calibration low")]
            TemperatureCalibrationLow    = 38,
            [Description("temperature transducer hi")]
            TemperatureTransducerHigh    = 39,
            [Description("temperature transducer low")]
            TemperatureTransducerLow     = 40,
            [Description("cold start datetime")]
            ColdStartDate                   = 41,
            [Description("warm start datetime")]
            WarmStartDate                   = 42,
            [Description("dp calibration low")]
            DPCalibrationLow             = 43,
            /// <summary>
            /// From here on the descriptions are longer, mixed-case phrases instead of the short
            /// lowercase ones above.
            /// </summary>
            [Description("Coriolis Flowing Pressure Effect, Peffect")]
            Peffect                         = 44,

            [Description("Coriolis Calibration Pressure, Pcal")]
            Pcal                            = 45,

            [Description("K Factor, Meter Factor Curve Type")]
            KFactorMFactorCurveType         = 46,

            /// <summary>
            /// After 46 the numbers jump to 75 and 86, and then to the range 101 to 106. Each
            /// member's value is the item number that Item holds, so renumbering a member would
            /// change which events it matches.
            /// </summary>
            [Description("Calculation method")]
            CalculationMethod               = 75,
            [Description("Meter type")]
            MeterType                       = 86,
            [Description("Differential Pressure Verification Found/Left Value")]
            DifferentialPressureVerificationFoundLeftValue      = 101,
            [Description("Differential Pressure Calibration - Midpoint")]
            DifferentialPressureCalibrationMidpoint             = 102,
            [Description("Static Pressure Verification Found/Left Value")]
            StaticPressureVerificationFoundLeftValue            = 103,
            [Description("Static Pressure Calibration - Midpoint")]
            StaticPressureCalibrationMidpoint                   = 104,
            [Description("Temperature Verification Found/Left Value")]
            TemperatureVerificationFoundLeftValue               = 105,
            [Description("Temperature Calibration - Midpoint")]
            TemperatureCalibrationMidpoint                      = 106
        }

        /// <summary>
        /// Item numbers in the Analysis table. The numbers jump from 4 to 6, so 5 has no name.
        /// </summary>
        public enum eEventTable_Analysis
        {
            [Description("sample datetime")]
            SampleDate = 4,
            /// <summary>
            /// SampleType continues at 6 after SampleDate at 4, so a cast of 5 to this enum gives a
            /// value with no name.
            /// </summary>
            [Description("sample type")]
            SampleType = 6,
            [Description("btu")]
            BTU = 7,
            [Description("specific gravity")]
            SecificGravity = 8,
            [Description("viscosity")]
            Viscosity = 9,
            [Description("sp heat ratio")]
            SPHeatRatio = 10,
            [Description("carbon dioxide (CO2)")]
            CarbonDioxide = 11,
            [Description("nitrogen (N2)")]
            Nitrogen = 12,
            [Description("methane (C1)")]
            Methane = 13,
            [Description("ethane (C2)")]
            Ethane = 14,
            [Description("propane (C3)")]
            Propane = 15,
            [Description("isobutane (IC4)")]
            Isobutane = 16,
            [Description("n-butane (NC4)")]
            nButane = 17,
            [Description("isopentane (IC5)")]
            Isopentane = 18,
            [Description("n-pentane (NC5)")]
            nPentane = 19,
            [Description("neopentane (NEO)")]
            Neopentane = 20,
            [Description("hexane (C6)")]
            Hexane = 21,
            [Description("heptane (C7)")]
            Heptane = 22,
            [Description("oxygen (O2)")]
            Oxygen = 23,
            [Description("water (H2O)")]
            Water = 24,
            [Description("hydrogen sulfide (H2S)")]
            HydrogenSulfide = 25,
            [Description("helium (He)")]
            Helium = 26,
            [Description("octane (C8)")]
            Octane = 27,
            [Description("nonane (C9)")]
            Nonane = 28,
            [Description("decane (C10)")]
            Decane = 29,
            [Description("hydrogen (H2)")]
            Hydrogen = 30,
            [Description("carbon monoxide (CO)")]
            CarbonMonoxide = 31,
            [Description("argon (Ar)")]
            Argon = 32
        }

        /// <summary>
        /// Item numbers in the Station table. The numbers are not continuous, and 38 is followed by
        /// 48.
        /// </summary>
        public enum eEventTable_Station
        {
            /// <summary>
            /// Numbering starts at 3. Items 1, 2, 6 and 7 have no member here.
            /// </summary>
            [Description("station name")]
            StationName                     = 3,
            [Description("company station")]
            CompanyStation                  = 4,
            [Description("division")]
            Division                        = 5,
            [Description("meter serial number")]
            MeterSerialNumber               = 8,
            [Description("state")]
            State                           = 9,
            [Description("altitude")]
            Altitude                        = 10,
            [Description("latitude")]
            Latitude                        = 11,
            [Description("longitude")]
            Longitude                       = 12,
            [Description("btu base")]
            BTUBase                         = 13,
            [Description("calc method")]
            CalcMethod                      = 14,
            [Description("contract day")]
            ContractDay                     = 15,
            [Description("contract hour")]
            ContractHour                    = 16,
            [Description("delivery date")]
            DeliveryDate                    = 17,
            [Description("Factors_Fa")]
            Factors_Fa                      = 18,
            [Description("Factors_Fb")]
            Factors_Fb                      = 19,
            [Description("Factors_Fg")]
            Factors_Fg                      = 20,
            [Description("Factors_Fpv")]
            Factors_Fpv                     = 21,
            [Description("Factors_Fr")]
            Factors_Fr                      = 22,
            [Description("Factors_Ft")]
            Factors_Ft                      = 23,
            [Description("Factors_Fwv")]
            Factors_Fwv                     = 24,
            [Description("Factors_Fy")]
            Factors_Fy                      = 25,
            [Description("fpv method")]
            FpvMethod                       = 26,
            [Description("pressure base")]
            PressureBase                    = 27,
            [Description("temperature base")]
            TemperatureBase                 = 28,
            [Description("info route code")]
            InfoRouteCode                   = 29,
            [Description("meter phone")]
            MeterPhone                      = 30,
            [Description("old station name")]
            OldStationName                  = 31,
            [Description("poll code")]
            PollCode                        = 32,
            [Description("power source")]
            PowerSource                     = 33,
            [Description("system balance")]
            SystemBalance                   = 34,
            [Description("well on date")]
            WellOnDate                      = 35,
            [Description("last collection")]
            LastCollection                  = 36,
            [Description("first collection")]
            FirstCollection                 = 37,
            [Description("default import file")]
            DefaultImportFile               = 38,
            [Description("default temperature")]
            DefaultTemperature              = 48
        }
        #endregion

        #region Constructor(s)
        /// <summary>
        /// The default instance has DataType 'N', so DisplayOldValue and DisplayNewValue show the
        /// FlowCal.dblNoValue marker formatted as a number, not as empty text.
        /// </summary>
        public FlowCal_v5_Event()
        {
            TimeStamp = 0;
            Table = 0;
            Item = 0;
            DataType = 'N';     // Numeric Type;

            dblNewValue = FlowCal.dblNoValue;
            dblOldValue = FlowCal.dblNoValue;
            // The alpha fields start as A_Size (8) NUL characters, so they are non-null and have
            // the fixed width even before any value is assigned.
            strNewValue = string.Empty.PadRight(FlowCal_v5_Event.A_Size, '\0');
            strOldValue = string.Empty.PadRight(FlowCal_v5_Event.A_Size, '\0');
            // Length stays 0 here even though strValue is 63 NULs. Only the string constructor
            // sets Length to a non-zero value.
            Length = 0;
            strValue = string.Empty.PadRight(FlowCal_v5_Event.S_Size, '\0');
        }

        /// <summary>
        /// Numeric event. The string fields stay null.
        /// </summary>
        public FlowCal_v5_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, double newEventOldValue, double newEventNewValue)
        {
            // Fields this constructor does not assign keep their type defaults: Length is 0, and
            // the string fields are null.
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'N';     // Numeric Type;

            // The old value is the fourth argument and the new value the fifth. Both are doubles,
            // so a call that swaps them still compiles and records the change backwards.
            dblOldValue = newEventOldValue;
            dblNewValue = newEventNewValue;
        }

        /// <summary>
        /// Alpha event. Values are padded with NULs to A_Size, but they are not truncated, so
        /// longer input stays longer than 8 characters.
        /// </summary>
        public FlowCal_v5_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, string newEventOldValue, string newEventNewValue)
        {
            // dblOldValue and dblNewValue keep the double default of 0, not FlowCal.dblNoValue.
            // strValue stays null and Length stays 0.
            TimeStamp = newEventTimeStamp;
            Table = newEventTable;
            Item = newEventItem;
            DataType = 'A';     // Alpha Type;

            // A null argument throws NullReferenceException at PadRight. For example, "ABC"
            // becomes "ABC" followed by five NULs, 8 characters in all, while a 10-character value
            // is kept at 10.
            strOldValue = newEventOldValue.PadRight(FlowCal_v5_Event.A_Size, '\0');
            strNewValue = newEventNewValue.PadRight(FlowCal_v5_Event.A_Size, '\0');
        }

        /// <summary>
        /// String event. Table and Item are both set to 99, the same marker used in
        /// eEventTable.String.
        /// </summary>
        public FlowCal_v5_Event(uint newEventTimeStamp, string newEventValue)
        {
            // The numeric and alpha fields keep their defaults here: the dbl values are 0 and
            // strOldValue and strNewValue are null.
            TimeStamp = newEventTimeStamp;
            Table = (short)eEventTable.String;
            Item = (short)eEventTable.String;
            DataType = 'S';     // String Type;
            // The text is truncated or padded to exactly S_Size (63) characters.
            strValue = newEventValue.Length > FlowCal_v5_Event.S_Size ? newEventValue.Substring(0, FlowCal_v5_Event.S_Size) : newEventValue.PadRight(FlowCal_v5_Event.S_Size, '\0');
            // As in the alarm record, this always works out to 63.
            Length = (short)(strValue.Length > FlowCal_v5_Event.S_Size ? FlowCal_v5_Event.S_Size : strValue.Length);
        }
        #endregion

        #region Properties
        #region TimeStamp
        /// <summary>
        /// Counts seconds from the base time used in DisplayTimeStamp. It is unsigned, so it cannot
        /// hold negative offsets.
        /// </summary>
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public UInt32 TimeStamp
        {
            get;
            set;
        }

        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("When")]
        public string DisplayTimeStamp
        {
            get
            {
                string sDateTime;

                if (TimeStamp >= 0)
                { 
                    // The base time is 18:00 on 31 December 1969, which is six hours before
                    // midnight on 1 January 1970. For example, a TimeStamp of 21600 (six hours)
                    // shows as 1970/01/01 00:00:00.
                    DateTime tempDateTime = new DateTime( 1969, 12, 31, 18, 0, 0, DateTimeKind.Utc );
                    // date: starts on december 31st, 1969 at 6PM
                    long lTicks = tempDateTime.Ticks;
                    // The offset is in seconds from the same base time as the alarm records:
                    // 10,000,000 ticks per second.
                    long lTSTicks = lTicks + ( TimeStamp * TimeSpan.TicksPerSecond );
                    // TimeStamp is a uint multiplied by a long constant, so the product is
                    // computed as a long. Even the largest uint, about 136 years in seconds, fits
                    // without overflow.
                    DateTime tsDateTime = new DateTime( lTSTicks );           
                    // In a .NET custom format, "/" and ":" are replaced by the current culture's
                    // date and time separators. Under a culture that uses "/" and ":", a TimeStamp
                    // of 21600 gives "1970/01/01 00:00:00 (21600)".
                    sDateTime = tsDateTime.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
                }
                else
                {
                    sDateTime = "invalid (" + TimeStamp.ToString() + ")";
                }

                return sDateTime;
            }
        }
        #endregion

        #region Table
        [XmlAttribute("Table")]
        [Browsable(false)]
        public short Table
        {
            get;
            set;
        }

        [XmlAttribute("DisplayTable")]
        [DisplayName("Table")]
        public string DisplayTable
        {
            get
            {
                // Enum.GetName accepts the short and looks it up among the eEventTable values. For
                // example, Table 2 gives "Station (2)", and an undefined Table of 7 gives " (7)".
                return Enum.GetName(typeof(eEventTable), Table) + " (" + Table.ToString() + ")";

            }
        }
        #endregion

        #region Item
        /// <summary>
        /// What the number means depends on Table. For example, Item 12 is Nitrogen in
        /// eEventTable_Analysis (Table 1) but Longitude in eEventTable_Station (Table 2).
        /// </summary>
        [XmlAttribute("Item")]
        [DisplayName("Item")]
        public short Item
        {
            get;
            set;
        }
        #endregion

        #region DataType
        /// <summary>
        /// This letter decides which payload fields are meaningful and which branch the Display
        /// value properties take. The constructors set it to 'N', 'A' or 'S'.
        /// </summary>
        [XmlAttribute("DataType")]
        [Browsable(false)]
        public char DataType
        {
            get;
            set;
        }

        [XmlAttribute("DisplayDataType")]
        [DisplayName("DataType")]
        public string DisplayDataType
        {
            get
            {
                // DataType is converted to its character code, so 'N' finds the Numeric member.
                // Any other letter shows only the character in brackets.
                return Enum.GetName(typeof(eEventDataType), DataType) + " (" + DataType.ToString() + ")";
            }
        }
        #endregion

        #region OldValue
        /// <summary>
        /// This is the value before the change, used for 'N' events. The alpha and string
        /// constructors leave it at 0.
        /// </summary>
        [XmlAttribute("dblOldValue")]
        [Browsable(false)]
        public double dblOldValue
        {
            get;
            set;
        }

        /// <summary>
        /// This is the value before the change for 'A' events, padded to at least A_Size
        /// characters. The numeric and string constructors leave it null.
        /// </summary>
        [XmlAttribute("strOldValue")]
        [Browsable(false)]
        public string strOldValue
        {
            get;
            set;
        }
        #endregion

        #region NewValue
        [XmlAttribute("dblNewValue")]
        [Browsable(false)]
        public double dblNewValue
        {
            get;
            set;
        }

        /// <summary>
        /// This is the value after the change for 'A' events. It is padded with NULs, so
        /// DisplayNewValue returns the NUL characters too.
        /// </summary>
        [XmlAttribute("strNewValue")]
        [Browsable(false)]
        public string strNewValue
        {
            get;
            set;
        }
        #endregion

        #region OldValue (Dispaly)
        [XmlAttribute("DisplayOldValue")]
        [DisplayName("Old Value")]
        public string DisplayOldValue
        {
            get
            {
                // Starting from an empty string means any DataType other than 'A' or 'N' yields
                // empty text, not null.
                string sValue = string.Empty;

                // Events of type 'S' fall through the switch and show an empty string. Their text
                // is in strValue.
                switch (DataType)
                {
                    case (char)eEventDataType.Alpha: // Display on String
                        sValue = strOldValue;
                        break;
                    case (char)eEventDataType.Numeric:
                        // double.ToString uses the current culture, so the decimal separator can
                        // differ. For example, 1.5 may show as "1,5".
                        sValue = dblOldValue.ToString();
                        break;
                }
                return sValue;
            }
        }
        #endregion

        #region NewValue (Dispaly)
        [XmlAttribute("DisplayNewValue")]
        [DisplayName("New Value")]
        public string DisplayNewValue
        {
            get
            {
                // This works the same way as DisplayOldValue, but reads the new-value fields. An
                // 'S' event again yields empty text.
                string sValue = string.Empty;

                switch (DataType)
                {
                    case (char)eEventDataType.Alpha: // Display on String
                        sValue = strNewValue;
                        break;
                    case (char)eEventDataType.Numeric:
                        sValue = dblNewValue.ToString();
                        break;
                }

                return sValue;
            }
        }
        #endregion

        #region Value
        /// <summary>
        /// Length is 63 after the string constructor and 0 after the others. It counts the padded
        /// width, not the characters of the text passed in.
        /// </summary>
        [XmlAttribute("Length")]
        [DisplayName("Length")]
        public short Length
        {
            get;
            set;
        }

        /// <summary>
        /// This holds the text of 'S' events at exactly S_Size characters. It is null after the
        /// numeric and alpha constructors, and 63 NULs after the default constructor.
        /// </summary>
        [XmlAttribute("strValue")]
        [DisplayName("String")]
        public string strValue
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
