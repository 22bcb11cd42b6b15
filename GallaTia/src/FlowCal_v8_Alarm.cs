/*
 * Holds one alarm record as raw numeric fields, plus read-only display strings that decode those
 * fields, with XML attribute names on each property. Two constructors build either a coded alarm
 * (type 0 with a code, state and float value) or a free-text alarm (type 99) whose text is fixed
 * at 63 characters. The parameterless constructor fills placeholders. The display getters turn the
 * seconds count into a date and look the codes up in the nested enums.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GallaTia {
    /// <summary>
    /// Represents an alarm event from FlowCal v8.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("Alarm")]
    public class FlowCal_v8_Alarm {
        /// <summary>
        /// Names for AlarmCode values; DisplayAlarmCode looks the stored short up here by number.
        /// </summary>
        public enum eAlarmCode : int {
            DifferentialPressure = 0,
            StaticPressure = 1,
            Temperature = 2,
            LowFlowCutOff = 3,
            BackFlow = 4,
            LowBattery = 5
        };

        public enum eAlarmState : int {
            Off = 0,
            On = 1,
            High = 2,
            Low = 3
        };


        /// <summary>
        /// Values written to AlarmType: 0 by the coded constructor, and 99 by both the text
        /// constructor and the parameterless one.
        /// </summary>
        public enum eAlarmType : int {
            FlowCal = 0,
            String = 99
        };

        public const int AlarmFlowCal_Size = 12;
        public const int AlarmS_Size = 8;
        /// <summary>
        /// Exact character count of strValue: text is cut, or padded with '\0', to this width.
        /// </summary>
        public const int S_Size = 63;

        [XmlAttribute("TimeStamp"), Browsable(false)]
        public UInt32 TimeStamp { get; set; }

        [XmlAttribute("DisplayTimeStamp"), DisplayName("Time Stamp")]
        public String DisplayTimeStamp {
            // Adds TimeStamp seconds to a base of 1969-12-31 18:00 UTC and appends the raw count.
            // For example, 86400 gives "1970/01/01 18:00:00 (86400)".
            get {
                String time;

                if (TimeStamp >= 0) {
                    DateTime dtStartDate = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long lngTicksAtStartDate = dtStartDate.Ticks;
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

        [XmlAttribute("AlarmType"), Browsable(false)]
        public Int16 AlarmType { get; set; }

        [XmlAttribute("AlarmCode"), Browsable(false)]
        public Int16 AlarmCode { get; set; }

        [XmlAttribute("DisplayAlarmCode"), DisplayName("Alarm Code")]
        public String DisplayAlarmCode {
            get {
                // Gives the enum name and then the raw number, e.g. 4 gives "BackFlow (4)". A
                // number with no member gives only " (n)", because GetName returns null.
                return Enum.GetName(typeof(eAlarmCode), AlarmCode) + " (" + AlarmCode.ToString() + ")";
            }
        }

        [XmlAttribute("NewState"), Browsable(false)]
        public Int16 NewState { get; set; }

        [XmlAttribute("DisplayState"), DisplayName("State")]
        public String DisplayState {
            get {
                return Enum.GetName(typeof(eAlarmState), NewState) + " (" + NewState.ToString() + ")";
            }
        }

        [XmlAttribute("fValue"), DisplayName("Value")]
        public float fValue { get; set; }

        [XmlAttribute("Length"), DisplayName("Length")]
        public Int16 Length { get; set; }   // /< string length

        [XmlAttribute("strValue"), DisplayName("String")]
        public String strValue { get; set; }

        public FlowCal_v8_Alarm() {
            TimeStamp = 0;
            // 99 matches eAlarmType.String. strValue below is filled with 63 '\0' characters so it
            // already has the fixed width.
            AlarmType = 99;
            AlarmCode = 0;
            NewState = 0;
            fValue = FlowCal.fNoValue;
            Length = 0;
            strValue = String.Empty.PadRight(FlowCal_v8_Alarm.S_Size, '\0');

        }

        /// <summary>
        /// Coded alarm. It does not chain to the parameterless constructor, so strValue stays null
        /// and Length stays 0.
        /// </summary>
        public FlowCal_v8_Alarm(UInt32 lTimeStamp, Int16 nAlarmCode, Int16 nNewState, float Value) {
            TimeStamp = lTimeStamp;
            AlarmType = 0;
            AlarmCode = nAlarmCode;
            NewState = nNewState;
            fValue = Value;
        }

        public FlowCal_v8_Alarm(UInt32 lTimeStamp, String sValue) {
            TimeStamp = lTimeStamp;
            AlarmType = 99;
            // Longer text is cut and shorter text is padded with '\0', so strValue is always 63
            // long and Length always comes out 63. For example, "abc" becomes abc plus 60 nulls. A
            // null sValue throws, and fValue is left at 0.
            strValue = ((sValue.Length > S_Size) ? sValue.Substring(0, S_Size) : sValue.PadRight(S_Size, '\0'));
            Length = (Int16)((strValue.Length > S_Size) ? S_Size : strValue.Length);
        }
    }
}
