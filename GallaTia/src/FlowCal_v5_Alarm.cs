/*
 * Models one alarm entry, which is either numeric or text, chosen by AlarmType. A numeric alarm
 * carries a code, a new state and a float value. A text alarm carries a fixed-width string of
 * S_Size characters plus a Length. The raw numeric fields are hidden from property grids.
 * Read-only display properties turn them into readable text, using the enums for names and a fixed
 * base time for timestamps.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;


namespace GallaTia
{
    [Serializable]
    [XmlRoot("Alarm")]
    public class FlowCal_v5_Alarm
    {
        #region Constants
        public const int AlarmFlowCal_Size = 12;
        public const int AlarmS_Size = 8;
        /// <summary>
        /// Width that strValue is truncated or NUL-padded to by the constructors.
        /// </summary>
        public const int S_Size = 63;
        #endregion

        #region enum(s)
        public enum eAlarmType
        {
            FlowCal = 0,
            String = 99
        }

        public enum eAlarmCode
        {
            DifferentialPressure    = 0,
            StaticPressure          = 1,
            Temperature             = 2,
            LowFlowCutOff           = 3,
            BackFlow                = 4,
            LowBattery              = 5,
            All                     = 98,
            String = 99
        }

        public enum eAlarmState
        {
            Off     = 0,
            On      = 1,
            High    = 2,
            Low     = 3
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to a text alarm whose strValue is 63 NUL characters and whose Length is 0, with
        /// fValue set to the FlowCal.fNoValue marker.
        /// </summary>
        public FlowCal_v5_Alarm()
        {
            TimeStamp = 0;
            AlarmType = (short)eAlarmType.String;
            AlarmCode = 0;
            NewState = 0;
            fValue = FlowCal.fNoValue;
            Length = 0;
            strValue = string.Empty.PadRight(FlowCal_v5_Alarm.S_Size, '\0');
        }

        /// <summary>
        /// A numeric alarm built here leaves Length at 0 and strValue null, since only the text
        /// fields are unset.
        /// </summary>
        public FlowCal_v5_Alarm(uint lTimeStamp, short nAlarmCode, short nNewState, float Value)
        {
            TimeStamp = lTimeStamp;
            AlarmType = (short)eAlarmType.FlowCal;
            AlarmCode = nAlarmCode;
            NewState = nNewState;
            fValue = Value;
        }

        public FlowCal_v5_Alarm(uint lTimeStamp, string sValue)
        {
            TimeStamp = lTimeStamp;
            AlarmType = (short)eAlarmType.String;
            // Longer text is cut to 63 characters, and shorter text is padded with NULs to 63. For
            // example, "LOW" becomes "LOW" followed by 60 NULs. A null sValue throws on the Length
            // access.
            strValue = sValue.Length > FlowCal_v5_Alarm.S_Size ? sValue.Substring(0, FlowCal_v5_Alarm.S_Size) : sValue.PadRight(FlowCal_v5_Alarm.S_Size, '\0');
            // After the line above, strValue is always exactly S_Size long, so Length comes out as
            // 63 for any input: "LOW" gives 63, not 3.
            Length = (short)(strValue.Length > FlowCal_v5_Alarm.S_Size ? FlowCal_v5_Alarm.S_Size : strValue.Length);
        }
       

        #endregion

        #region Properties
        #region TimeStamp
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public UInt32 TimeStamp
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only, so XmlSerializer does not write it despite the attribute; it exists for
        /// display in property grids.
        /// </summary>
        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("When")]
        public string DisplayTimeStamp
        {
            get
            {
                string sDateTime;

                if (TimeStamp >= 0)
                {
                    // Seconds in TimeStamp are counted from 1969-12-31 18:00 UTC. For example,
                    // TimeStamp 86400 shows as "1970/01/01 18:00:00 (86400)".
                    DateTime tempDateTime = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    // date: starts on december 31st, 1969 at 6PM
                    long lTicks = tempDateTime.Ticks;
                    // TimeStamp times a long constant is computed as long, so the full uint range
                    // fits without overflow.
                    long lTSTicks = lTicks + (TimeStamp * TimeSpan.TicksPerSecond);
                    DateTime tsDateTime = new DateTime(lTSTicks);
                    // In a custom format, "/" and ":" are replaced by the current culture's date
                    // and time separators, so the text can differ between machines.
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

        [XmlAttribute("AlarmType")]
        [Browsable(false)]
        public short AlarmType
        {
            get;
            set;
        }

        #region AlarmTableIndex
        [XmlAttribute("AlarmCode")]
        [Browsable(false)]
        public short AlarmCode
        {
            get;
            set;
        }

        [XmlAttribute("DisplayAlarmCode")]
        [DisplayName("Alarm Code")]
        public string DisplayAlarmCode
        {
            get
            {
                // Enum.GetName yields null for a code with no enum member, and null concatenates
                // as empty. For example, code 7 displays as " (7)".
                return  Enum.GetName(typeof(eAlarmCode), AlarmCode) + " (" + AlarmCode.ToString() + ")";
            }
        }
        #endregion

        #region Value (State)
        [XmlAttribute("NewState")]
        [Browsable(false)]
        public short NewState
        {
            get;
            set;
        }

        [XmlAttribute("DisplayState")]
        [DisplayName("State")]
        public string DisplayState
        {
            get
            {
                // Same pattern as the code display: state 2 shows "High (2)", and an undefined
                // state such as 9 shows " (9)".
                return Enum.GetName(typeof(eAlarmState), NewState) + " (" + NewState.ToString() + ")";
            }
        }
        #endregion

        #region Value (Numeric)
        [XmlAttribute("fValue")]
        [DisplayName("Value")]
        public float fValue
        {
            get;
            set;
        }
        #endregion

        #region Value (String)
        [XmlAttribute("Length")]
        [DisplayName("Length")]
        public short Length
        {
            get;
            set;
        }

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
