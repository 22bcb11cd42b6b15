/*
 * Holds the trailer of a FlowCal v5 record. It carries a verifier string, the counts and start
 * positions of events, alarms and history, start and end times in seconds, flags, and history and
 * snapshot settings. The constructor sets counts to 0 and positions, times and the spare slots to
 * the FlowCal.nNoValue marker. The two timestamp getters turn the second counts into DateTime
 * values from a fixed 1969-12-31 18:00 UTC base. They fall back to that base when the count is
 * negative.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
    [Serializable]
    [XmlRoot("Terminator")]
    public class FlowCal_v5_Terminator
    {
        #region Constants
        public const int Terminator_Size = 68;
        public const int Verifier_Size = 8;
        public const int Flags_Size = 8;
        public const int Unused12_Size = 2;
        #endregion 

        #region Constructor

        public FlowCal_v5_Terminator()
        {
            Verifier    = string.Empty.PadRight( FlowCal_v5_Terminator.Verifier_Size, '\0'  );
            EventCount  = 0;
            // Each start position holds the marker while its matching count is 0; the same holds
            // for alarms and history below.
            EventStart  = FlowCal.nNoValue;
            AlarmCount  = 0;
            AlarmStart  = FlowCal.nNoValue;
            HistoryCount= 0;
            HistoryStart= FlowCal.nNoValue;
            StartTime   = FlowCal.nNoValue;
            EndTime     = FlowCal.nNoValue;
            Flags       = " ";
            // Flags ends up as a single space followed by 7 NULs, 8 characters in total.
            Flags       = Flags.PadRight(FlowCal_v5_Terminator.Flags_Size, '\0');
            Timezone    = 0;
            BaseDate    = 0;
            HistorySize = 0;
            // HistoryType is a short but takes the FlowCal.sNoValue marker, not 0 like the other
            // short fields.
            HistoryType = FlowCal.sNoValue;
            HistoryMask = 0;
            // 511 is 0x1FF, so the low nine bits of the mask are set.
            SnapshotMask= 511;
            Unused12    = new List<int>();
            // Fills Unused12 with Unused12_Size (2) copies of the marker, so the list always
            // starts with two entries.
            for(int index = 0; index < FlowCal_v5_Terminator.Unused12_Size; index++)
            {
                Unused12.Add(FlowCal.nNoValue);
            }
        }
        #endregion

        #region Properties
        #region Verifier
        [XmlAttribute("Verifier")]
        public string Verifier
        {
            get;
            set;
        }
        #endregion

        #region EventCount
        [XmlAttribute("EventCount")]
        public int EventCount
        {
            get;
            set;
        }
        #endregion

        #region EventStart
        [XmlAttribute("EventStart")]
        public int EventStart
        {
            get;
            set;
        }
        #endregion

        #region AlarmCount
        [XmlAttribute("AlarmCount")]
        public int AlarmCount
        {
            get;
            set;
        }
        #endregion

        #region AlarmStart
        [XmlAttribute("AlarmStart")]
        public int AlarmStart
        {
            get;
            set;
        }
        #endregion

        #region HistoryCount
        [XmlAttribute("HistoryCount")]
        public int HistoryCount
        {
            get;
            set;
        }
        #endregion

        #region HistoryStart
        [XmlAttribute("HistoryStart")]
        public int HistoryStart
        {
            get;
            set;
        }
        #endregion

        #region StartTimeStamp
        [XmlAttribute("StartTime")]
        public int StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only, so XmlSerializer does not emit it; it derives a DateTime from StartTime on
        /// each read.
        /// </summary>
        [XmlAttribute("StartTimeStamp")]
        [Browsable(false)]
        public DateTime StartTimeStamp
        {
            get
            {
                DateTime tempDateTime = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                // A negative StartTime skips the addition and returns the base time itself. For
                // example, 3600 gives 1969-12-31 19:00, while -1 gives 18:00. The computed branch
                // produces a DateTime with Kind Unspecified, and the fallback keeps Kind Utc.
                if (StartTime >= 0)
                {
                    // date: starts on december 31st, 1969 at 6PM
                    long lTicks = tempDateTime.Ticks;
                    // StartTime is an int, and it is multiplied by a long constant, so the product
                    // is computed in long and does not overflow.
                    long lTSTicks = lTicks + (StartTime * TimeSpan.TicksPerSecond);
                    tempDateTime = new DateTime(lTSTicks);
                }
                return tempDateTime;
            }
        }
        #endregion

        #region EndTime
        [XmlAttribute("EndTime")]
        public int EndTime
        {
            get;
            set;
        }
        
        /// <summary>
        /// Mirrors StartTimeStamp for EndTime, with the same negative-value fallback and the same
        /// Kind difference between the two branches.
        /// </summary>
        [XmlAttribute("StartTimeStamp")]
        [Browsable(false)]
        public DateTime EndTimeStamp
        {
            get
            {
                DateTime tempDateTime = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                if (EndTime >= 0)
                {
                    // date: starts on december 31st, 1969 at 6PM
                    long lTicks = tempDateTime.Ticks;
                    // EndTime is promoted to long before multiplying, so any int second count fits
                    // in the tick total.
                    long lTSTicks = lTicks + (EndTime * TimeSpan.TicksPerSecond);
                    tempDateTime = new DateTime(lTSTicks);
                }
                return tempDateTime;
            }
        }
        #endregion

        #region Flags
        [XmlAttribute("Flags")]
        public string Flags
        {
            get;
            set;
        }
        #endregion

        #region Timezone
        /// <summary>
        /// The two timestamp getters here use their fixed base and do not read Timezone or
        /// BaseDate.
        /// </summary>
        [XmlAttribute("Timezone")]
        public short Timezone
        {
            get;
            set;
        }
        #endregion

        #region BaseDate
        [XmlAttribute("BaseDate")]
        public short BaseDate
        {
            get;
            set;
        }
        #endregion

        #region HistorySize
        [XmlAttribute("HistorySize")]
        public short HistorySize
        {
            get;
            set;
        }
        #endregion

        #region HistoryType
        [XmlAttribute("HistoryType")]
        public short HistoryType
        {
            get;
            set;
        }
        #endregion

        #region HistoryMask
        [XmlAttribute("HistoryMask")]
        public short HistoryMask
        {
            get;
            set;
        }
        #endregion

        #region SnapshotMask
        [XmlAttribute("SnapshotMask")]
        public short SnapshotMask
        {
            get;
            set;
        }
        #endregion

        #region Unused12
        [XmlAttribute("Unused12")]
        public List<Int32> Unused12
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
