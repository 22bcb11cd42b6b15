/*
 * Holds one alarm record in one of two forms, chosen by the constructor used: a coded alarm with a
 * code, a new state and a float value, or a text alarm with a string fixed at 63 characters.
 * AlarmType records the form. Raw timestamp, code and state are hidden from the property grid, and
 * read-only Display properties turn them into labelled text, which XmlSerializer skips because
 * they have no setter.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("Alarm")]
    public class FlowCal_v7_Alarm
    {
        #region Constants
        public const int AlarmFlowCal_Size = 12;
        public const int AlarmS_Size = 8;
        /// <summary>
        /// Width that text alarms are cut or NUL-padded to.
        /// </summary>
        public const int S_Size = 63;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds an empty text-form alarm: strValue is 63 NUL characters while Length stays 0.
        /// </summary>
        public FlowCal_v7_Alarm() 
        {
            this.TimeStamp = 0;
            this.AlarmType = (int)FlowCal_v7_Alarm.eAlarmType.String;
            this.AlarmCode = 0;
            this.NewState = 0;
            this.fValue = FlowCal.fNoValue;
            this.Length = 0;
            this.strValue = string.Empty.PadRight(FlowCal_v7_Alarm.S_Size, (char)0);
        }
        /// <summary>
        /// Builds a coded alarm; Length and strValue are not assigned, so they keep their defaults
        /// of 0 and null.
        /// </summary>
        public FlowCal_v7_Alarm(uint lTimeStamp, 
                                short  nAlarmCode,
                                short  nNewState,
                                float  Value)
        {
            this.TimeStamp = lTimeStamp;
            this.AlarmType = (int)FlowCal_v7_Alarm.eAlarmType.FlowCal;
            this.AlarmCode = nAlarmCode;
            this.NewState = nNewState;
            this.fValue = Value;
        }
        public FlowCal_v7_Alarm(uint lTimeStamp, 
                                string sValue)
        {
            this.TimeStamp = lTimeStamp;
            this.AlarmType = (int)FlowCal_v7_Alarm.eAlarmType.String;
            // Forces the text to exactly 63 characters: longer input is cut, shorter input is
            // NUL-padded, so "LOW" becomes 3 letters plus 60 NULs. A null sValue throws
            // NullReferenceException at sValue.Length.
            this.strValue = ((sValue.Length > FlowCal_v7_Alarm.S_Size) ? 
                sValue.Substring(0, FlowCal_v7_Alarm.S_Size) : 
                    sValue.PadRight(FlowCal_v7_Alarm.S_Size, (char)0));
            // Measured after padding, strValue is always 63 long here, so Length becomes 63
            // whatever the length of sValue was.
            this.Length = (short)((this.strValue.Length > FlowCal_v7_Alarm.S_Size) ? 
                FlowCal_v7_Alarm.S_Size : this.strValue.Length);
        }
        #endregion

        #region Properties
        [XmlAttribute("TimeStamp")]
        [Browsable(false)]
        public uint TimeStamp { get; set; }

        [XmlAttribute("DisplayTimeStamp")]
        [DisplayName("Time Stamp")]
        public string DisplayTimeStamp
        {
            get
            {
                string sReturnValue;

                if (this.TimeStamp >= 0)
                {
                    // Seconds count from 1969-12-31 18:00, six hours before 1970-01-01 00:00; a
                    // TimeStamp of 3600 displays as "1969/12/31 19:00:00 (3600)".
                    DateTime dtTimeStampEpoch        = new DateTime(1969, 12, 31, 18, 00, 00, DateTimeKind.Utc);
                    long     lTimeStampEpochInTicks  = dtTimeStampEpoch.Ticks;
                    // Even uint.MaxValue seconds gives about 4.3e16 ticks, well inside long and
                    // DateTime range.
                    long     lTimeStampActualInTicks = ((long)this.TimeStamp * TimeSpan.TicksPerSecond) + 
                                                       lTimeStampEpochInTicks;
                    // The tick constructor gives DateTimeKind.Unspecified, so the shifted clock is
                    // shown with no time-zone conversion.
                    DateTime dtTimeStamp             = new DateTime(lTimeStampActualInTicks);

                    // In a custom format, "/" and ":" become the current culture's separators, so
                    // the text can differ by machine.
                    sReturnValue = dtTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") +
                                   " (" + this.TimeStamp.ToString() + ")";
                }
                else
                {
                    sReturnValue = "invalid (" + this.TimeStamp.ToString() + ")";
                }

                return sReturnValue;
            }
        }

        [XmlAttribute("AlarmType")]
        [Browsable(false)]
        public short AlarmType { get; set; }

        [XmlAttribute("AlarmCode")]
        [Browsable(false)]
        public short AlarmCode { get; set; }

        [XmlAttribute("DisplayAlarmCode")]
        [DisplayName("Alarm Code")]
        public string DisplayAlarmCode
        {
            get
            {
                // Enum.GetName returns null for a number with no eAlarmCode member, and
                // concatenation turns null into empty text, so code 2 shows "Temperature (2)" and
                // code 9 shows " (9)".
                return FlowCal_v7_Alarm.eAlarmCode.GetName(typeof(FlowCal_v7_Alarm.eAlarmCode),
                    this.AlarmCode) +
                    " (" + this.AlarmCode.ToString() + ")";
            }
        }

        [XmlAttribute("NewState")]
        [Browsable(false)]
        public short NewState { get; set; }

        [XmlAttribute("DisplayState")]
        [DisplayName("State")]
        public string DisplayState
        {
            get
            {
                // Same lookup against eAlarmState: 2 shows "High (2)".
                return FlowCal_v7_Alarm.eAlarmState.GetName(typeof(FlowCal_v7_Alarm.eAlarmState),
                    this.NewState) +
                    " (" + this.NewState.ToString() + ")";
            }
        }

        [XmlAttribute("fValue")]
        [DisplayName("Value")]
        public float fValue { get; set; }

        /// <summary>
        /// Set by the text constructor only; assigning strValue directly does not recompute it.
        /// </summary>
        [XmlAttribute("Length")]
        [DisplayName("Length")]
        public short Length { get; set; }

        [XmlAttribute("strValue")]
        [DisplayName("String")]
        public string strValue { get; set; }
        #endregion

        #region Types
        public enum eAlarmCode : int
        { 
            DifferentialPressure = 0, 
            StaticPressure       = 1, 
            Temperature          = 2, 
            LowFlowCutOff        = 3, 
            BackFlow             = 4, 
            LowBattery           = 5
        }
        public enum eAlarmState : int 
        { 
            Off         = 0, 
            On          = 1, 
            High        = 2, 
            Low         = 3
        }
        public enum eAlarmType : int
        { 
            FlowCal     = 0, 
            String      = 99
        }
        #endregion
    }
}
