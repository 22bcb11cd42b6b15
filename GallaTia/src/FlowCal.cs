/*
 * Defines the serializable record types for FLOWCAL data: a version and constants holder, an alarm
 * record and an event record, each tagged for XmlSerializer and for a property grid. FlowCal
 * supplies the sentinel values that the other two classes use to mark fields with no data, and its
 * eSupportedVersions enum also holds the material-type codes. FlowCal_Alarm and FlowCal_Event each
 * keep raw numeric fields hidden from the grid, plus read-only Display* properties that turn those
 * numbers into text. Each uses the same timestamp conversion and pads its strings with NUL
 * characters. Which constructor builds an event sets its DataType code, and that code decides
 * which value fields are filled and which display branch runs.
 */
namespace GallaTia
{using System;
using System.Xml.Serialization;
    /// <summary>
    /// Holds no data of its own: its constructor is empty and its members are constants and enums
    /// that the alarm and event classes, and callers, read through the type name.
    /// </summary>
    [XmlRoot("FlowCal")]
    [System.Serializable]
    public class FlowCal
    {
		public FlowCal()
		{
		}
		
		/* Constants */
		public const double dblNoValue = -32000d;
		public const float fNoValue = -32000f;
        public const int nNoValue = -32000;
		/// <summary>
		/// A timestamp has no negative range, so 0, the first second of the timestamp scale, marks
		/// a missing unsigned time.
		/// </summary>
		public const uint dtNoValue= 0;     
        public const short sNoValue = -32000;
        /// <summary>
        /// The NUL character, the same character the string fields use for padding.
        /// </summary>
        public const char cNoValue = (char) 0;

        /// <summary>
        /// Each version member's underlying value equals its major version number, so an int such
        /// as 7 casts straight to Version_7. The Description text is read by reflection through
        /// System.ComponentModel and is not part of the enum's value.
        /// </summary>
        public enum eSupportedVersions
        {
            [System.ComponentModel.Description("FLOWCAL version 5.1.0")]Version_5 = 5,
            [System.ComponentModel.Description("FLOWCAL version 7.0.6")]Version_7 = 7,
            [System.ComponentModel.Description("FLOWCAL version 8.2.1")]Version_8 = 8,
            // Material-type tables of the exporter (Export.FlowCal_MaterialType), not file versions:
            // HC maps C, S and M; FX adds 4 and 6; PT adds 1. Kept below 5 so they never meet a version.
            HC = 1,
            FX = 2,
            PT = 3,
        }

        /// <summary>
        /// The members are character codes stored as ints, so (char)eYesNo.Yes gives 'Y'. NoValue
        /// is 0 and matches FlowCal.cNoValue.
        /// </summary>
        public enum eYesNo
        {
            Yes = 'Y',
            No = 'N',
            NoValue = 0,
        }
    }

	/// <summary>
	/// One alarm entry, in one of two forms chosen by AlarmType: a numeric alarm (code, new state
	/// and a float value) or a free-text alarm (strValue and its Length). The constructor used
	/// decides which of these fields carry data.
	/// </summary>
	[XmlRoot("Alarm")]
    [System.Serializable]
	public class FlowCal_Alarm
	{
		/// <summary>
		/// Builds an empty text-type alarm: AlarmType 99 is eAlarmType.String, the value is the
		/// float sentinel, and the text is S_Size NULs while Length stays 0.
		/// </summary>
		public FlowCal_Alarm()
		{
            this.TimeStamp = 0;
            this.AlarmType = 99;
            this.AlarmCode = 0;
            this.NewState = 0;
            this.fValue = FlowCal.fNoValue;
            this.Length = 0;
            // Padding an empty string gives exactly 63 NUL characters, which is one more than the
            // 62-character cap that the text constructor applies.
            this.strValue = string.Empty.PadRight(S_Size, '\x00');
		}

		/// <summary>
		/// Numeric alarm, with AlarmType 0 (eAlarmType.FlowCal). strValue and Length are not
		/// assigned, so they keep their defaults of null and 0.
		/// </summary>
		public FlowCal_Alarm(uint lTimeStamp, short nAlarmCode, short nNewState, float Value)
		{
			this.TimeStamp = lTimeStamp;
            this.AlarmType = 0;
            this.AlarmCode = nAlarmCode;
            this.NewState = nNewState;
            this.fValue = Value;
		}

		/// <summary>
		/// Text alarm. sValue must not be null, because its Length is read first. Length ends up
		/// between 1 and 62.
		/// </summary>
		public FlowCal_Alarm(uint lTimeStamp, string sValue)
		{
			this.TimeStamp = lTimeStamp;
			this.AlarmType = 99;
			// Caps the text at 62 characters. For example, a 70-character message keeps only its
			// first 62, and shorter text is left as it is.
			this.strValue = sValue.Length>62 ? sValue.Substring(0,62) : sValue;
			// PadRight(1) changes only an empty string, turning "" into a single NUL. Any
			// non-empty text already has a length of 1 or more and comes back unchanged.
			this.strValue = this.strValue.PadRight(1, '\x00');
			// Records the stored length after the cap and the padding. For example, "" gives 1 and
			// "Low battery" gives 11.
			this.Length = (short)this.strValue.Length;
		}

        //////////////////////////
        // Alarms Keys and Values
        //////////////////////////
		[XmlAttribute("TimeStamp")]
        [System.ComponentModel.Browsable(false)]
		public uint TimeStamp  { get;  set; }

        /// <summary>
        /// Shows the timestamp as a date followed by the raw seconds in parentheses. For example,
        /// 21600 gives "1970/01/01 00:00:00 (21600)".
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [System.ComponentModel.DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string ret;
                if (this.TimeStamp >= 0)
                {
                    // The base is the Unix epoch moved back six hours. TimeStamp counts seconds
                    // from that moment, so 0 shows as 1969/12/31 18:00:00.
                    DateTime startDate = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long utcBase = startDate.Ticks;
                    // Converts seconds to ticks, at 10,000,000 per second, and adds the base
                    // ticks. The cast to long comes first so the multiplication does not overflow
                    // the 32-bit range.
                    long currentDate = ((long)this.TimeStamp) * TimeSpan.TicksPerSecond + utcBase;
                    // A DateTime built from ticks alone has Kind Unspecified, so the time is
                    // formatted as computed, with no time-zone conversion.
                    DateTime d = new DateTime(currentDate);
                    ret = d.ToString("yyyy/MM/dd HH:mm:ss")+" (" + this.TimeStamp.ToString() + ")";
                }
                else
                {
                    ret = "invalid ("+this.TimeStamp.ToString()+")";
                }
                return ret;
            }
        }

		/// <summary>
		/// The raw form selector, holding one of the eAlarmType values: 0 for a numeric alarm and
		/// 99 for a text alarm.
		/// </summary>
		[XmlAttribute("AlarmType")]
        [System.ComponentModel.Browsable(false)]
        public short AlarmType { get;  set; }
        public enum eAlarmType
        {
            FlowCal = 0,
            String = 99,
        }

		[XmlAttribute("AlarmCode")]
        [System.ComponentModel.Browsable(false)]
        public short AlarmCode { get;  set; }

        /// <summary>
        /// Enum.GetName returns null for a code that is not defined, and concatenation treats null
        /// as empty. So code 3 gives "LowFlowCutOff (3)", while an unknown code 9 gives " (9)".
        /// </summary>
        [XmlAttribute("DisplayAlarmCode")]
        [System.ComponentModel.DisplayName("Alarm Code")]
        public string DisplayAlarmCode
        {
            get
            {
                return Enum.GetName(typeof(eAlarmCode),this.AlarmCode) + " ("+this.AlarmCode.ToString()+")";
            }
        }

        public enum eAlarmCode
        {
            DifferentialPressure    = 0,
            StaticPressure          = 1,
            Temperature             = 2,
            LowFlowCutOff           = 3,
            BackFlow                = 4,
            LowBattery              = 5,
        }

		[XmlAttribute("NewState")]
        [System.ComponentModel.Browsable(false)]
        public short NewState { get;  set; }

        /// <summary>
        /// Works like DisplayAlarmCode but against eAlarmState. For example, NewState 2 shows as
        /// "High (2)".
        /// </summary>
        [XmlAttribute("DisplayState")]
        [System.ComponentModel.DisplayName("State")]
        public string DisplayState
        {
            get
            {
                return Enum.GetName(typeof(eAlarmState), this.NewState) + " (" + this.NewState.ToString() + ")";
            }
        }
        public enum eAlarmState
        {
            Off                     = 0,
            On                      = 1,
            High                    = 2,
            Low                     = 3,
        }


		/// <summary>
		/// Holds the measured value for a numeric alarm. The default constructor sets it to
		/// FlowCal.fNoValue when nothing is supplied.
		/// </summary>
		[XmlAttribute("fValue")]
        [System.ComponentModel.DisplayName("Value")]
        public float fValue { get; set; }

		[XmlAttribute("Length")]
        [System.ComponentModel.DisplayName("Length")]
        public short Length { get; set; }

		[XmlAttribute("strValue")]
        [System.ComponentModel.DisplayName("String")]
        public string strValue { get; set; }

		/// <summary>
		/// S_Size is the length of the NUL-filled text that the default constructor sets.
		/// </summary>
		public const int AlarmFlowCal_Size = 12;
		public const int AlarmS_Size = 8;
		public const int S_Size = 63;
	}


	/// <summary>
	/// One audit event, shaped by the DataType code: 'N' keeps old and new doubles, 'A' keeps old
	/// and new strings padded to A_Size, 'D' keeps only the key fields, and 'S' keeps a free-text
	/// string and its Length. Table and Item identify which setting changed.
	/// </summary>
	[XmlRoot("Event")]
    [System.Serializable]
	public class FlowCal_Event
	{
		/// <summary>
		/// Fills every value field with its no-value form, so a serializer or a display sees
		/// sentinels rather than nulls. DataType 'N' means the numeric display branch is the one
		/// taken.
		/// </summary>
		public FlowCal_Event()
		{
            this.TimeStamp = 0;
            this.Table = 0;
            this.Item = 0;
            this.DataType = 'N';
            this.dblNewValue = FlowCal.dblNoValue;
            this.dblOldValue = FlowCal.dblNoValue;
            // Each alpha slot starts as 8 NULs, and the text slot starts as 63 NULs.
            this.strNewValue = string.Empty.PadRight(A_Size, '\x00');
            this.strOldValue = string.Empty.PadRight(A_Size, '\x00');
            this.Length = 0;
            this.strValue = string.Empty.PadRight(S_Size, '\x00');
		}

        /// <summary>
        /// Numeric change event. Only the two doubles are assigned, so the string fields stay null
        /// and Length stays 0.
        /// </summary>
        public FlowCal_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, double newEventOldValue, double newEventNewValue)
		{
			this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'N';
            this.dblOldValue = newEventOldValue;
            this.dblNewValue = newEventNewValue;
		}

        /// <summary>
        /// Alpha change event. PadRight only lengthens, so "ABC" becomes "ABC" followed by five
        /// NULs, while text longer than 8 characters is kept whole. Neither argument may be null.
        /// </summary>
        public FlowCal_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, string newEventOldValue, string newEventNewValue)
		{
			this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'A';
            this.strOldValue = newEventOldValue.PadRight(A_Size, '\x00');
            this.strNewValue = newEventNewValue.PadRight(A_Size, '\x00');
		}

        /// <summary>
        /// Same as the string overload, but for a single character. For example, 'X' becomes "X"
        /// followed by seven NULs.
        /// </summary>
        public FlowCal_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, char newEventOldValue, char newEventNewValue)
		{
			this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'A';
            this.strOldValue = newEventOldValue.ToString().PadRight(A_Size, '\x00');
            this.strNewValue = newEventNewValue.ToString().PadRight(A_Size, '\x00');
		}

		/// <summary>
		/// Date event. Only the key fields and DataType 'D' are set, with no old or new value, so
		/// both display properties show the float sentinel for it.
		/// </summary>
		public FlowCal_Event(uint newEventTimeStamp, short newEventTable, short newEventItem)
		{
			this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
            this.DataType = 'D';
		}

		/// <summary>
		/// Text event tied to a given table and item. It uses the same 62-character cap, the same
		/// one-NUL padding of an empty string and the same Length rule as the alarm text
		/// constructor.
		/// </summary>
		public FlowCal_Event(uint newEventTimeStamp, short newEventTable, short newEventItem, string newEventValue)
		{
			this.TimeStamp = newEventTimeStamp;
            this.Table = newEventTable;
            this.Item = newEventItem;
			this.DataType = 'S';
			this.strValue = newEventValue.Length>62 ? newEventValue.Substring(0,62) : newEventValue;
			this.strValue = this.strValue.PadRight(1, '\x00');
			this.Length = (short)this.strValue.Length;
		}

		/// <summary>
		/// Free-text event that has no real table or item. Both are set to 99, which matches
		/// eEventTable.String.
		/// </summary>
		public FlowCal_Event(uint newEventTimeStamp, string newEventValue)
		{
			this.TimeStamp = newEventTimeStamp;
			this.Table = 99;
			this.Item = 99;
			this.DataType = 'S';
			this.strValue = newEventValue.Length>62 ? newEventValue.Substring(0,62) : newEventValue;
			this.strValue = this.strValue.PadRight(1, '\x00');
			this.Length = (short)this.strValue.Length;
		}

        //////////////////////////
        // Event Keys and Values
        //////////////////////////
		[XmlAttribute("TimeStamp")]
        [System.ComponentModel.Browsable(false)]
        public uint TimeStamp { get; set; }

        /// <summary>
        /// Uses the same base time and conversion as FlowCal_Alarm.DisplayTimeStamp. For example,
        /// 21600 shows as "1970/01/01 00:00:00 (21600)".
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [System.ComponentModel.DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string ret;
                if (this.TimeStamp >= 0)
                {
                    DateTime startDate = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long utcBase = startDate.Ticks;
                    long currentDate = ((long)this.TimeStamp) * TimeSpan.TicksPerSecond + utcBase;
                    DateTime d = new DateTime(currentDate);
                    ret = d.ToString("yyyy/MM/dd HH:mm:ss")+" (" + this.TimeStamp.ToString() + ")";
                }
                else
                {
                    ret = "invalid ("+this.TimeStamp.ToString()+")";
                }
                return ret;
            }
        }

		[XmlAttribute("Table")]
        [System.ComponentModel.Browsable(false)]
        public short Table { get;  set; }
        /// <summary>
        /// Looks the table name up in FlowCal_v8_Event.eEventTable, not in this class's own
        /// eEventTable. A number with no name in that enum shows only as " (n)".
        /// </summary>
        [XmlAttribute("DisplayTable")]
        [System.ComponentModel.DisplayName("Table")]
        public string DisplayTable
        {
            get
            {
                return Enum.GetName(typeof(FlowCal_v8_Event.eEventTable), this.Table) + " (" + this.Table.ToString() + ")";
            }
        }

		[XmlAttribute("Item")]
        [System.ComponentModel.DisplayName("Item")]
        public short Item { get;  set; }

		[XmlAttribute("DataType")]
        [System.ComponentModel.Browsable(false)]
        public char DataType { get;  set; }

        /// <summary>
        /// Labels the DataType character with its name in FlowCal_v8_Event.eEventDataType, followed
        /// by the character itself in parentheses.
        /// </summary>
        [XmlAttribute("DisplayDataType")]
        [System.ComponentModel.DisplayName("DataType")]
        public string DisplayDataType
        {
            get
            {
                return Enum.GetName(typeof(FlowCal_v8_Event.eEventDataType), this.DataType) + " (" + this.DataType.ToString() + ")";
            }
        }

		[XmlAttribute("dblOldValue")]
        [System.ComponentModel.Browsable(false)]
        public double dblOldValue { get; set; }

		[XmlAttribute("dblNewValue")]
        [System.ComponentModel.Browsable(false)]
        public double dblNewValue { get; set; }

		[XmlAttribute("strOldValue")]
        [System.ComponentModel.Browsable(false)]
        public string strOldValue { get; set; }

		[XmlAttribute("strNewValue")]
        [System.ComponentModel.Browsable(false)]
        public string strNewValue { get; set; }

        /// <summary>
        /// Picks the old value that matches DataType. Alpha returns the padded string, NULs
        /// included. Date returns the float sentinel's text. Numeric returns the double formatted
        /// with the current culture. 'S', 'B' or any other code falls through to an empty string.
        /// </summary>
        [XmlAttribute("DisplayOldValue")]
        [System.ComponentModel.DisplayName("Old Value")]
        public string DisplayOldValue
        {
            get
            {   string val = string.Empty;
                switch (this.DataType)
                {
                    case (char)eEventDataType.Alpha:
                        val = this.strOldValue;
                        break;
                    // No date value is stored, so the float sentinel FlowCal.fNoValue is shown as
                    // its text, "-32000".
                    case (char)eEventDataType.Date:
                        val = FlowCal.fNoValue.ToString();
                        break;
                    case (char)eEventDataType.Numeric:
                        val = this.dblOldValue.ToString();
                        break;
                }
                return val;
            }
        }

        /// <summary>
        /// Mirrors DisplayOldValue for the new value, with the same branches: the padded string for
        /// 'A', the sentinel for 'D', the culture-formatted double for 'N' and an empty string for
        /// anything else.
        /// </summary>
        [XmlAttribute("DisplayNewValue")]
        [System.ComponentModel.DisplayName("New Value")]
        public string DisplayNewValue
        {
            get
            {
                string val = string.Empty;
                switch (this.DataType)
                {
                    case (char)eEventDataType.Alpha:
                        val = this.strNewValue;
                        break;
                    case (char)eEventDataType.Date:
                        val = FlowCal.fNoValue.ToString();
                        break;
                    case (char)eEventDataType.Numeric:
                        val = this.dblNewValue.ToString();
                        break;
                }
                return val;
            }
        }

		[XmlAttribute("Length")]
        [System.ComponentModel.DisplayName("Length")]
        public short Length { get; set; }

		[XmlAttribute("strValue")]
        [System.ComponentModel.DisplayName("String")]
        public string strValue { get; set; }
    
		/// <summary>
		/// Size constants kept next to each event form. The three value forms share one size, and
		/// A_Size and S_Size are the widths used when padding the alpha and text fields.
		/// </summary>
		public const int EventN_Size = 25;
		public const int EventA_Size = 25;
		public const int EventD_Size = 25;
		public const int EventS_Size = 11;
		public const int A_Size = 8;
		public const int S_Size = 63;

        /// <summary>
        /// The members are character codes, so (char)eEventDataType.Alpha is 'A'. The display
        /// switches depend on this to compare them with the char DataType. LiquidBatch has no
        /// constructor or display branch here.
        /// </summary>
        public enum eEventDataType
        {
            Numeric = 'N',
            Alpha = 'A',
            Date = 'D',
            String = 'S',
            LiquidBatch = 'B',
        }

        /// <summary>
        /// The Table numbers. String (99) is the value that the free-text event constructor sets.
        /// </summary>
        public enum eEventTable
        {
            Characteristics = 0,
            Analysis = 1,
            Station = 2,
            String = 99,
        }

        /// <summary>
        /// Item numbers within the analysis table. The values are not contiguous, for example 32
        /// jumps to 46 and 76 jumps to 431, so a number that falls in a gap has no name.
        /// </summary>
        public enum eEventTable_Analysis
        {
            [System.ComponentModel.Description("Sample Date")]
	        SampleDate                                  =4              ,
            [System.ComponentModel.Description("Gas: EFM Heating Value Saturation Condition")]
	        Gas_EFMHeatingValueSaturationCondition      =5              ,
            [System.ComponentModel.Description("Sample Type")]
	        SampleType                                  =6              ,
            [System.ComponentModel.Description("Heating Value")]		
	        HeatingValue                                =7              ,
            [System.ComponentModel.Description("Gas Relative Density")]	
	        GasRelativeDensity                          =8              ,
            [System.ComponentModel.Description("Viscosity")]			
	        Viscosity                                   =9              ,
            [System.ComponentModel.Description("Ratio of Specific Heats")]	
	        RatioOfSpecificHeats                        =10             ,
            [System.ComponentModel.Description("Carbon Dioxide (CO2)")]
	        CarbonDioxide                               =11             ,
            [System.ComponentModel.Description("Nitrogen (N2)")]		
	        Nitrogen                                    =12             ,
            [System.ComponentModel.Description("Methane (C1)")]		
	        Methane                                     =13             ,
            [System.ComponentModel.Description("Ethane (C2)")]			
	        Ethane                                      =14             ,
            [System.ComponentModel.Description("Propane (C3)")]		
	        Propane                                     =15             ,
            [System.ComponentModel.Description("Isobutane (IC4)")]		
	        Isobutane                                   =16             ,
            [System.ComponentModel.Description("n-Butane (NC4)")]
	        nButane                                     =17             ,
            [System.ComponentModel.Description("Isopentane (IC5)")]		
	        Isopentane                                  =18             ,
            [System.ComponentModel.Description("n-Pentane (NC5)")]
	        nPentane                                    =19             ,
            [System.ComponentModel.Description("Neopentane (NEO)")]		
	        Neopentane                                  =20             ,
            [System.ComponentModel.Description("Hexane (C6)")]	
	        Hexane                                      =21             ,
            [System.ComponentModel.Description("Heptane (C7)")]		
	        Heptane                                     =22             ,
            [System.ComponentModel.Description("Oxygen (O2)")]	
	        Oxygen                                      =23             ,
            [System.ComponentModel.Description("Water (H2O)")]		
	        Water                                       =24             ,
            [System.ComponentModel.Description("Hydrogen Sulfide (H2S)")]
	        HydrogenSulfide                             =25             ,
            [System.ComponentModel.Description("Helium (He)")]		
	        Helium                                      =26             ,
            [System.ComponentModel.Description("Octane (C8)")]			
	        Octane                                      =27             ,
            [System.ComponentModel.Description("Nonane (C9)")]			
	        Nonane                                      =28             ,
            [System.ComponentModel.Description("Decane (C10)")]		
	        Decane                                      =29             ,
            [System.ComponentModel.Description("Hydrogen (H2)")]		
	        Hydrogen                                    =30             ,
            [System.ComponentModel.Description("Carbon Monoxide (CO)")]
	        CarbonMonoxide                              =31             ,
            [System.ComponentModel.Description("Argon (Ar)")]	
	        Argon                                       =32             ,
            [System.ComponentModel.Description("Hydrogen Sulfide Content")]
	        HydrogenSulfideContent                      =46             ,
            [System.ComponentModel.Description("Water Content")]
	        WaterContent                                =54             ,
            [System.ComponentModel.Description("Gas: Full Well Stream Factor")]    
	        Gas_FullWellStreamFactor                    =62             ,
            [System.ComponentModel.Description("Gas: EFM Relative Density Saturation Condition")]
	        Gas_EFMRelativeDensitySaturationCondition   =76             ,
            [System.ComponentModel.Description("Propylene (C3H6)")]
	        Propylene                                   =431            ,
            [System.ComponentModel.Description("Ethylene (C2H4)")]	
	        Ethylene                                    =432            ,
        }

        /// <summary>
        /// Item numbers within the characteristics table. Several members share a number, such as
        /// 8, 9, 22, 192, 201, 210, 211, 213, 224 and 600. Enum.GetName for a shared value returns
        /// only one of its names, and which one is not specified, so a lookup by number cannot
        /// tell, for example, a plate from a cone.
        /// </summary>
        public enum eEventTable_Characterics
        {
            [System.ComponentModel.Description("Meter Access Date")]
	        MeterAccessDate                         =4, 
            [System.ComponentModel.Description("Plate Diameter")]
	        PlateDiameter                           =8, 
            /// <summary>
            /// This shares the number 8 with PlateDiameter, so both are stored in Item as 8.
            /// </summary>
            [System.ComponentModel.Description("Cone Diameter")]
	        ConeDiameter                            =8, 
            [System.ComponentModel.Description("Plate Ref Temp")]
	        PlateRefTemp                            =9, 
            [System.ComponentModel.Description("Cone Ref Temp")]
	        ConeRefTemp                             =9, 
            [System.ComponentModel.Description("Pipe Diameter")]
	        PipeDiameter                            =10, 
            [System.ComponentModel.Description("Pipe Ref Temp")]
	        PipeRefTemp                             =11, 
            [System.ComponentModel.Description("Gas: Fixed Factor")]
	        Gas_FixedFactor                         =12, 
            [System.ComponentModel.Description("Atmospheric Pressure")]
	        AtmosphericPressure                     =13, 
            [System.ComponentModel.Description("Meter Tap Type")]
	        MeterTapType                            =14, 
            [System.ComponentModel.Description("Static Press Tap Location")]
	        StaticPressTapLocation                  =15, 
            [System.ComponentModel.Description("Static Pressure Measurement")]
	        StaticPressureMeasurement               =16, 
            [System.ComponentModel.Description("Fitting Type")]
	        FittingType                             =17, 
            [System.ComponentModel.Description("Live Analysis")]
	        LiveAnalysis                            =18, 
            [System.ComponentModel.Description("Live Heating Value")]
	        LiveHeatingValue                        =19, 
            [System.ComponentModel.Description("Live Gravity")]
	        LiveGravity                             =20, 
            [System.ComponentModel.Description("Live Temperature")]
	        LiveTemperature                         =21, 
            [System.ComponentModel.Description("Plate Material")]
	        PlateMaterial                           =22, 
            /// <summary>
            /// This shares 22 with PlateMaterial, as the cone and plate rows above also share 8 and
            /// 9.
            /// </summary>
            [System.ComponentModel.Description("Cone Material")]
	        ConeMaterial                            =22, 
            [System.ComponentModel.Description("Pipe Material")]
	        PipeMaterial                            =23, 
            [System.ComponentModel.Description("Backflow Alarm Set Point")]
	        BackflowAlarmSetPoint                   =24, 
            [System.ComponentModel.Description("DP High Alarm Set Point")]
	        DPHighAlarmSetPoint                     =25, 
            [System.ComponentModel.Description("DP Low Alarm Set Point")]
	        DPLowAlarmSetPoint                      =26, 
            [System.ComponentModel.Description("SP High Alarm Set Point")]
	        SPHighAlarmSetPoint                     =27, 
            [System.ComponentModel.Description("SP Low Alarm Set Point")]
	        SPLowAlarmSetPoint                      =28, 
            [System.ComponentModel.Description("Tmp High Alarm Set Point")]
	        TmpHighAlarmSetPoint                    =29, 
            [System.ComponentModel.Description("Tmp Low Alarm Set Point")]
	        TmpLowAlarmSetPoint                     =30, 
            [System.ComponentModel.Description("Low Flow Cutoff Set Point")]
	        LowFlowCutoffSetPoint                   =31, 
            [System.ComponentModel.Description("DP Calibrated Range High")]
	        DPCalibratedRangeHigh                   =32, 
            [System.ComponentModel.Description("DP Transducer Range High")]
	        DPTransducerRangeHigh                   =33, 
            [System.ComponentModel.Description("SP Calibrated Range High")]
	        SPCalibratedRangeHigh                   =34, 
            [System.ComponentModel.Description("SP Calibrated Range Low")]
	        SPCalibratedRangeLow                    =35, 
            [System.ComponentModel.Description("SP Transducer Range High")]
	        SPTransducerRangeHigh                   =36, 
            [System.ComponentModel.Description("Tmp Calibrated Range High")]
	        TmpCalibratedRangeHigh                  =37, 
            [System.ComponentModel.Description("Tmp Calibrated Range Low")]
	        TmpCalibratedRangeLow                   =38, 
            [System.ComponentModel.Description("Tmp Transducer Range High")]
	        TmpTransducerRangeHigh                  =39, 
            [System.ComponentModel.Description("Tmp Transducer Range Low")]
	        TmpTransducerRangeLow                   =40, 
            [System.ComponentModel.Description("Cold Start Date")]
	        ColdStartDate                           =41, 
            [System.ComponentModel.Description("Warm Start Date")]
	        WarmStartDate                           =42, 
            [System.ComponentModel.Description("DP Calibrated Range Low")]
	        DPCalibratedRangeLow                    =43, 
            [System.ComponentModel.Description("DP Transducer Range Low")]
	        DPTransducerRangeLow                    =44, 
            [System.ComponentModel.Description("SP Transducer Range Low")]
	        SPTransducerRangeLow                    =45, 
            [System.ComponentModel.Description("K Factor")]
	        KFactor                                 =48, 
            [System.ComponentModel.Description("Meter Factor")]
	        MeterFactor                             =49, 
            [System.ComponentModel.Description("Altitude")]
	        Altitude                                =50, 
            [System.ComponentModel.Description("Latitude")]
	        Latitude		                        =51, 
            [System.ComponentModel.Description("Liq: Density Meter Factor, DMF")]
            Liq_DensityMeterFactor                  =54, 
            [System.ComponentModel.Description("Contract Day")]
	        ContractDay                             =55, 
            [System.ComponentModel.Description("Contract Hour")]
	        ContractHour                            =56, 
            [System.ComponentModel.Description("Factor Fa used in AGA-3(85)")]
	        FactorFaUsedInAGA3_1985                 =58, 
            [System.ComponentModel.Description("Factor Fb used in AGA-3(85)")]
	        FactorFbUsedInAGA3_1985                 =59, 
            [System.ComponentModel.Description("Factor Fg used in AGA-3(85)")]
	        FactorFgUsedInAGA3_1985                 =60, 
            [System.ComponentModel.Description("Factor Fpv used in AGA-3(85)")]
	        FactorFpvUsedInAGA3_1985                =61, 
            [System.ComponentModel.Description("Factor Fr used in AGA-3(85)")]
	        FactorFrUsedInAGA3_1985                 =62, 
            [System.ComponentModel.Description("Factor Ft used in AGA-3(85)")]
	        FactorFtUsedInAGA3_1985                 =63, 
            [System.ComponentModel.Description("Gas: Factor Fwv in use")]
	        Gas_FactorFwvInUse                      =64, 
            [System.ComponentModel.Description("Factor Y used in AGA-3(85)")]
	        FactorYUsedInAGA3_1985                  =65, 
            [System.ComponentModel.Description("Gas Pressure Base")]
	        GasPressureBase                         =67, 
            [System.ComponentModel.Description("Gas Temperature Base")]
	        GasTemperatureBase                      =68, 
            [System.ComponentModel.Description("Calculation Method")]
	        CalculationMethod                       =75, 
            [System.ComponentModel.Description("Gas: Z Method")]
	        Gas_ZMethod                             =76, 
            [System.ComponentModel.Description("Gas: Default Temperature")]
	        Gas_DefaultTemperature                  =77, 
            [System.ComponentModel.Description("Meter Type")]
	        MeterType                               =86, 
            [System.ComponentModel.Description("Liq: Product Index")]
	        Liq_ProductIndex                        =89, 
            [System.ComponentModel.Description("Rotation")]
	        Rotation                                =96, 
            [System.ComponentModel.Description("Chart/EFM Indicator")]
	        ChartEFMIndicator                       =97, 
            [System.ComponentModel.Description("Flowing Pressure Effect, Peffect")]
	        FlowingPressureEffect                   =189, 
            [System.ComponentModel.Description("Calibration Pressure, Pcal")]
	        CalibrationPressure                     =190, 
            [System.ComponentModel.Description("Flowing Pressure Enabled")]
	        FlowingPressureEnabled                  =191, 
            [System.ComponentModel.Description("MF Curve Type")]
	        MFCurveType                             =192, 
            [System.ComponentModel.Description("KF Curve Type")]
            KFCurveType                             =192, 
            [System.ComponentModel.Description("Extension Definition")]
	        ExtensionDefinition                     =196, 

            /// <summary>
            /// These values, 101 to 106, are listed after 196. Enum order in source does not affect
            /// the values, but reflection returns the members sorted by value, not in source order.
            /// </summary>
            [System.ComponentModel.Description("Differential Pressure Verification Found/Left Value")]
	        DifferentialPressureVerificationFoundLeftValue=101, 
            [System.ComponentModel.Description("Differential Pressure Calibration - Midpoint")]
	        DifferentialPressureCalibrationMidpoint =102, 
            [System.ComponentModel.Description("Static Pressure Verification Found/Left Value")]
	        StaticPressureVerificationFoundLeftValue=103, 
            [System.ComponentModel.Description("Static Pressure Calibration - Midpoint")]
	        StaticPressureCalibrationMidpoint       =104, 
            [System.ComponentModel.Description("Temperature Verification Found/Left Value")]
	        TemperatureVerificationFoundLeftValue   =105, 
            [System.ComponentModel.Description("Temperature Calibration - Midpoint")]
	        TemperatureCalibrationMidpoint          =106, 

            /// <summary>
            /// Gas and liquid units share a number here and further on (201, 210, 224, 600). The
            /// same Item number names a different quantity depending on the product measured.
            /// </summary>
            [System.ComponentModel.Description("Gas: Measured Volume Unit aka Corrected Volume aka Standard Volume")]
	        Gas_MeasuredVolumeUnit                  =201, 
            [System.ComponentModel.Description("Liq: Gas Equivalent Volume Unit")]
            Liq_GasEquivalentVolumeUnit             =201, 
            [System.ComponentModel.Description("Temperature Base Unit")]
	        TemperatureBaseUnit                     =204, 
            [System.ComponentModel.Description("Gas Pressure Base Unit")]
	        GasPressureBaseUnit                     =205, 
            [System.ComponentModel.Description("Temperature Unit")]
	        TemperatureUnit                         =206, 
            [System.ComponentModel.Description("Static Pressure Unit")]
	        StaticPressureUnit                      =207, 
            [System.ComponentModel.Description("Differential Pressure Unit")]
	        DifferentialPressureUnit                =208, 
            [System.ComponentModel.Description("Atmospheric Pressure Unit")]
	        AtmosphericPressureUnit                 =209, 
            [System.ComponentModel.Description("Gas: Energy Unit")]
	        Gas_EnergyUnit                          =210, 
            [System.ComponentModel.Description("Liq: Gas Equivalent Energy Unit")]
            Liq_GasEquivalentEnergyUnit             =210, 
            [System.ComponentModel.Description("Orifice Reference Temperature Unit")]
	        OrificeReferenceTemperatureUnit         =211, 
            [System.ComponentModel.Description("Cone Reference Temperature Unit")]
            ConeReferenceTemperatureUnit            =211, 
            [System.ComponentModel.Description("Pipe Reference Temperature Unit")]
	        PipeReferenceTemperatureUnit            =212, 
            [System.ComponentModel.Description("Orifice Diameter Unit")]
	        OrificeDiameterUnit                     =213, 
            [System.ComponentModel.Description("Cone Diameter Unit")]
	        ConeDiameterUnit                        =213, 
            [System.ComponentModel.Description("Pipe Diameter Unit")]
	        PipeDiameterUnit                        =214, 
            [System.ComponentModel.Description("Viscosity Unit")]
	        ViscosityUnit                           =215, 
            [System.ComponentModel.Description("Gas: Volume K Factor Unit")]
	        Gas_VolumeKFactorUnit                   =216, 
            [System.ComponentModel.Description("Gas: Raw Volume Unit aka Uncorrected Volume aka Actual Volume")]
	        Gas_RawVolumeUnit                       =217, 
            [System.ComponentModel.Description("Mass Unit")]
	        MassUnit                                =218, 
            [System.ComponentModel.Description("Mass Heating Value Unit")]
	        MassHeatingValueUnit                    =219, 
            [System.ComponentModel.Description("Heating Value Unit")]
	        HeatingValueUnit                        =220, 
            [System.ComponentModel.Description("Mass K Factor Unit")]
	        MassKFactorUnit                         =221, 
            [System.ComponentModel.Description("Pipe Length Unit")]
	        PipeLengthUnit                          =222, 
            [System.ComponentModel.Description("Liq: Unit for Gross Standard Volume")]
            Liq_UnitForGrossStandardVolume          =224, 
            [System.ComponentModel.Description("Liq: Unit for SW Volume")]
            Liq_UnitForSWVolume                     =224, 
            [System.ComponentModel.Description("Liq: Net Standard Volume Unit")]
            Liq_NetStandardVolumeUnit               =225, 
            [System.ComponentModel.Description("Liq: Volume K Factor Unit")]
            Liq_VolumeKFactorUnit                   =226, 
            [System.ComponentModel.Description("Observed Density Unit")]
	        ObservedDensityUnit                     =229, 
            [System.ComponentModel.Description("Liq: Gross Volume Unit")]
            Liq_GrossVolumeUnit                     =343, 
            [System.ComponentModel.Description("Liq: Indicated Volume Unit")]
	        Liq_IndicatedVolumeUnit                 =350, 
            [System.ComponentModel.Description("Pipe Length")]
	        PipeLength                              =590, 
            [System.ComponentModel.Description("Gas: Factor Fws in use")]
	        Gas_FactorFwsInUse                      =591, 
            /// <summary>
            /// This shares 600 with Liq_TotalizerDigits, which is another pair split between gas
            /// and liquid.
            /// </summary>
            [System.ComponentModel.Description("Gas: Number of Dials")]
	        Gas_NumberOfDials                       =600, 
            [System.ComponentModel.Description("Liq: Totalizer Digits")]
	        Liq_TotalizerDigits                     =600, 
            [System.ComponentModel.Description("Pressure Compensated")]
	        PressureCompensated                     =601, 
            [System.ComponentModel.Description("Temperature Compensated")]
	        TemperatureCompensated                  =602, 
            /// <summary>
            /// This is the highest item number in the enum. Its value, 660, is well above the 590
            /// to 602 group that comes before it.
            /// </summary>
            [System.ComponentModel.Description("Static Pressure Average")]
	        StaticPressureAverage                   =660, 
        }
    }
}
