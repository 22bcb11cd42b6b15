/*
 * Turns one special event's raw old and new values into readable change records for the event log.
 * Only class 0 events are handled. The event tag decides how the two values are unpacked: as
 * version fields, timestamps, alarm bit flags, log pointers with lost-record counts, or status
 * codes. Each change worth reporting becomes an EventFactDetail holding the meter number, before
 * and after text, and a description that starts with the event number padded to four digits. Some
 * tags yield several records, others one or none, and any exception is logged with the event ID
 * while the records built so far are still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBRITO
{
    public partial class EventFact
    {
        #region Methods
        #region Special Event Details
        /// <summary>
        /// Builds the detail list from the event's fields eventClass, eventTag, eventNumber,
        /// oldValue, newValue, meterNumber and streamNumber, plus the texts eventDescription and
        /// eventTagDescription. A tag not listed in the switch, or any class other than 0, gives an
        /// empty list, never null.
        /// </summary>
        private List<EventFactDetail> GetSpecialEventFactDetails()
        {
            // Created before the try so the catch path can still return what was added before a
            // conversion failed, which means a caller may receive a partial list.
            List<EventFactDetail> lsEventDetailChanges = new List<EventFactDetail>();
            try
            {
                // Every tag below is read only for class 0; events of other classes fall straight
                // through to the empty list.
                if (eventClass == 0)
                {
                    // Shared by all cases; each case assigns them before reading them, so nothing
                    // carries over from one case to another.
                    string beforeValue, afterValue, description;
                    switch (eventTag)
                    {
                        case 1: // Firmware re-Initialized -or- firmware version changed
                            // The 32-bit old value is split with the Util word and byte helpers:
                            // the two bytes of its high word become major and minor, and its low
                            // word becomes the build number. The new value is split the same way
                            // below.
                            byte oldMajor = Util.GetHiByte(Util.GetHiWord(Convert.ToUInt32(oldValue)));
                            byte oldMinor = Util.GetLoByte(Util.GetHiWord(Convert.ToUInt32(oldValue)));
                            ushort oldBuild = Util.GetLoWord(Convert.ToUInt32(oldValue));
                            byte newMajor = Util.GetHiByte(Util.GetHiWord(Convert.ToUInt32(newValue)));
                            byte newMinor = Util.GetLoByte(Util.GetHiWord(Convert.ToUInt32(newValue)));
                            ushort newBuild = Util.GetLoWord(Convert.ToUInt32(newValue));
                            // Minor is padded to two digits and build to three, so major 1, minor
                            // 2 and build 10 become "1.02.010".
                            afterValue = newMajor.ToString() + "." + newMinor.ToString().PadLeft(2, '0') + "." +
                                        newBuild.ToString().PadLeft(3, '0');
                            // A zero old value means there is no previous version, so the record
                            // shows "Cold start" as its before text instead of a formatted
                            // "0.00.000".
                            if (Convert.ToUInt32(oldValue) == 0)
                            {
                                beforeValue = "Cold start";
                                // The event number padded to four digits (7 becomes "0007")
                                // prefixes every description built in this method.
                                description = eventNumber.ToString().PadLeft(4, '0') + " Firmware reinitialized to version";
                                description += " to " + afterValue;
                                // meterNumber is passed on as a nullable long: null stays null,
                                // any other value is cast.
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            else
                            {
                                // With a real previous version, both versions are formatted the
                                // same way and the description reads from the old version to the
                                // new one.
                                beforeValue = oldMajor.ToString() + "." + oldMinor.ToString().PadLeft(2, '0') + "." +
                                        oldBuild.ToString().PadLeft(3, '0');
                                description = eventNumber.ToString().PadLeft(4, '0') + " Firmware version changed";
                                description += " from " + beforeValue;
                                description += " to " + afterValue;
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            break;

                        case 2: // Power-Down -or- Power-Up
                            // The old value is a timestamp converted by Util.GetDateTime and
                            // printed as yyyy-MM-dd HH:mm:ss; zero means the clock had not been
                            // set and is shown as a placeholder.
                            string beforeValueDate = (Convert.ToUInt32(oldValue) != 0) ? 
                                Util.GetDateTime(Convert.ToUInt32(oldValue)).ToString("yyyy-MM-dd HH:mm:ss") :
                                "<clock not set>";
                            beforeValue = beforeValueDate;
                            afterValue = "";
                            // A Power-Down record is added only when a timestamp exists; with a
                            // zero old value only the record below is produced, so this tag yields
                            // one or two entries.
                            if (Convert.ToUInt32(oldValue) > 0)
                            {
                                description = eventNumber.ToString().PadLeft(4, '0') + " Power-Down occurred";
                                description += " " + ((Convert.ToUInt32(oldValue) == 0) ? 
                                    "while clock not set" : "at " + beforeValueDate);
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            // Always added, using the event's own description text and the same
                            // before text, with an empty after value.
                            description = eventNumber.ToString().PadLeft(4, '0') + " " + eventDescription;
                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                beforeValueDate, afterValue, description));
                            break;

                        case 5: // Checksum Alarm
                            // The flag set is chosen by meter and stream: both zero selects site
                            // flags, meter above zero with stream zero selects meter flags, and
                            // meter zero with stream above zero selects stream flags. A null meter
                            // or stream makes these lifted comparisons false, and a meter and
                            // stream both above zero match no block, so such events add nothing.
                            if ((((meterNumber == null) ? (int?)null : (int)meterNumber) == 0) && 
                                (((streamNumber == null) ? (int?)null : (int)streamNumber) == 0))
                            {
                                // Each enum value serves as a bit index into both values; only
                                // bits whose state differs produce a record, so one flipped bit
                                // yields one entry.
                                foreach (eSpecial_ChecksumAlarms_Site item in Enum.GetValues(typeof(eSpecial_ChecksumAlarms_Site)).Cast<eSpecial_ChecksumAlarms_Site>())
                                {
                                    byte bit = (byte)item;
                                    // The bit states are compared as strings; "True" in the after
                                    // value marks the flag as raised and appends "set", anything
                                    // else appends "clr".
                                    beforeValue = Util.GetBIT(Convert.ToUInt32(oldValue), bit).ToString();
                                    afterValue = Util.GetBIT(Convert.ToUInt32(newValue), bit).ToString();
                                    if (beforeValue != afterValue)
                                    {
                                        description = eventNumber.ToString().PadLeft(4, '0') + " " + eventTagDescription;
                                        // The enum's description text names the flag that changed.
                                        description += " " + Util.GetEnumDescription((eSpecial_ChecksumAlarms_Site)bit, String.Empty);
                                        description += (afterValue == "True") ? " set" : " clr";
                                        lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                            beforeValue, afterValue, description));
                                    }
                                }
                            }
                            // Meter-level flags apply only when a positive meter number is present
                            // and the stream is zero.
                            if (((meterNumber == null) ? (int?)null : (int)meterNumber) > 0)
                            {
                                if (((streamNumber == null) ? (int?)null : (int)streamNumber) == 0)
                                {
                                    foreach (eSpecial_ChecksumAlarms_Meter item in Enum.GetValues(typeof(eSpecial_ChecksumAlarms_Meter)).Cast<eSpecial_ChecksumAlarms_Meter>())
                                    {
                                        byte bit = (byte)item;
                                        beforeValue = Util.GetBIT(Convert.ToUInt32(oldValue), bit).ToString();
                                        afterValue = Util.GetBIT(Convert.ToUInt32(newValue), bit).ToString();
                                        if (beforeValue != afterValue)
                                        {
                                            description = eventNumber.ToString().PadLeft(4, '0') + " " + eventTagDescription;
                                            // Adds " meter N" so that entries for different meters
                                            // can be told apart.
                                            description += ((((meterNumber == null) ? (int?)null : (int)meterNumber) > 0) ? 
                                                " meter " + meterNumber.ToString() : ""); // for specific meter.
                                            description += " " + Util.GetEnumDescription((eSpecial_ChecksumAlarms_Meter)bit, String.Empty);
                                            description += (afterValue == "True") ? " set" : " clr";
                                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                                beforeValue, afterValue, description));
                                        }
                                    }
                                }
                            }
                            // Stream-level flags apply to events with meter zero and a positive
                            // stream number.
                            if (((meterNumber == null) ? (int?)null : (int)meterNumber) == 0)
                            {
                                if (((streamNumber == null) ? (int?)null : (int)streamNumber) > 0)
                                {
                                    foreach (eSpecial_ChecksumAlarms_Stream item in Enum.GetValues(typeof(eSpecial_ChecksumAlarms_Stream)).Cast<eSpecial_ChecksumAlarms_Stream>())
                                    {
                                        byte bit = (byte)item;
                                        beforeValue = Util.GetBIT(Convert.ToUInt32(oldValue), bit).ToString();
                                        afterValue = Util.GetBIT(Convert.ToUInt32(newValue), bit).ToString();
                                        if (beforeValue != afterValue)
                                        {
                                            // The description names the global stream number
                                            // rather than a meter.
                                            description = eventNumber.ToString().PadLeft(4, '0') + " " + eventTagDescription;
                                            // for specific stream of meter.
                                            description += ((((streamNumber == null) ? (int?)null : (int)streamNumber) > 0) ? 
                                                " global stream " + streamNumber.ToString() : "");
                                            description += " " + Util.GetEnumDescription((eSpecial_ChecksumAlarms_Stream)bit, String.Empty);
                                            description += (afterValue == "True") ? " set" : " clr";
                                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                                beforeValue, afterValue, description));
                                        }
                                    }
                                }
                            }
                            break;

                        case 20: // Event Log Pointer changed
                            // The low word of each value holds the log pointer. A record is added
                            // only when the pointer moved, and both numbers are padded to four
                            // digits, so 5 to 12 reads "from 0005 to 0012".
                            beforeValue = Util.GetLoWord(Convert.ToUInt32(oldValue)).ToString();
                            afterValue = Util.GetLoWord(Convert.ToUInt32(newValue)).ToString();
                            if (beforeValue != afterValue)
                            {
                                description = eventNumber.ToString().PadLeft(4, '0') + " Event log pointer changed";
                                description += " from " + beforeValue.PadLeft(4, '0');
                                description += " to " + afterValue.PadLeft(4, '0');
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            // The high word is a count of lost records. Only the old value's count
                            // decides whether a record is added and is shown in its description;
                            // the new value's high word appears only in the after text.
                            beforeValue = Util.GetHiWord(Convert.ToUInt32(oldValue)).ToString();
                            afterValue = Util.GetHiWord(Convert.ToUInt32(newValue)).ToString();
                            if (Util.GetHiWord(Convert.ToUInt32(oldValue)) > 0)
                            {
                                description = eventNumber.ToString().PadLeft(4, '0') + " Event log records lost:";
                                description += " " + beforeValue.PadLeft(4, '0');
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            break;

                        case 21: // Alarm Log Pointer changed
                            // Same layout as the event log pointer case, applied to the alarm log:
                            // low word pointer, high word lost-record count.
                            beforeValue = Util.GetLoWord(Convert.ToUInt32(oldValue)).ToString();
                            afterValue = Util.GetLoWord(Convert.ToUInt32(newValue)).ToString();
                            if (beforeValue != afterValue)
                            {
                                description = eventNumber.ToString().PadLeft(4, '0') + " Alarm log pointer changed";
                                description += " from " + beforeValue.PadLeft(4, '0');
                                description += " to " + afterValue.PadLeft(4, '0');
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            beforeValue = Util.GetHiWord(Convert.ToUInt32(oldValue)).ToString();
                            afterValue = Util.GetHiWord(Convert.ToUInt32(newValue)).ToString();
                            if (Util.GetHiWord(Convert.ToUInt32(oldValue)) > 0)
                            {
                                description = eventNumber.ToString().PadLeft(4, '0') + " Alarm log records lost:";
                                description += " " + beforeValue.PadLeft(4, '0');
                                lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                    beforeValue, afterValue, description));
                            }
                            break;

                        case 10: // Meter Offline or Online
                            // A value of 1 means offline and any other value means online. A
                            // numeric value outside the UInt16 range makes Convert throw, which
                            // ends processing in the catch below.
                            beforeValue = (Convert.ToUInt16(oldValue) == 1) ? "offline" : "online";
                            afterValue = (Convert.ToUInt16(newValue) == 1) ? "offline" : "online";
                            description = eventNumber.ToString().PadLeft(4, '0') + " " + eventTagDescription;
                            description += " from " + beforeValue;
                            description += " to " + afterValue;
                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber), 
                                beforeValue, afterValue, description));
                            break;

                        case 11: // Meter Wallclock Adjusted
                            // Both values are timestamps; zero is shown as "<clock not set>".
                            beforeValue = (Convert.ToUInt32(oldValue) != 0) ?
                                Util.GetDateTime(Convert.ToUInt32(oldValue)).ToString("yyyy-MM-dd HH:mm:ss") :
                                "<clock not set>";
                            afterValue = (Convert.ToUInt32(newValue) != 0) ?
                                Util.GetDateTime(Convert.ToUInt32(newValue)).ToString("yyyy-MM-dd HH:mm:ss") :
                                "<clock not set>";
                            description = eventNumber.ToString().PadLeft(4, '0') + " Wallclock";
                            // When the old clock was unset, the description reads "Wallclock set
                            // to" followed by the new time instead of naming an old time.
                            description += " " + ((Convert.ToUInt32(oldValue) == 0) ? "set" : beforeValue);
                            description += " to " + afterValue;
                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber), 
                                beforeValue, afterValue, description));
                            break;

                        case 12: // Daily Flow Task Locked/Unlocked
                            // The values are read as signed integers because -1 is its own code: 0
                            // is unlocked, -1 is unknown, and any other value is locked.
                            beforeValue = (Convert.ToInt32(oldValue) == 0) ? "unlocked" : 
                                (Convert.ToInt32(oldValue) == -1) ? "unknown" : "locked";
                            afterValue = (Convert.ToInt32(newValue) == 0) ? "unlocked" :
                                (Convert.ToInt32(newValue) == -1) ? "unknown" : "locked";
                            description = eventNumber.ToString().PadLeft(4, '0') + " " + eventTagDescription;
                            description += " from " + beforeValue;
                            description += " to " + afterValue;
                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber), 
                                beforeValue, afterValue, description));
                            break;

                        case 100:
                            // The values are shown as plain unsigned 16-bit numbers, and the
                            // description names the meter before the tag text.
                            beforeValue = Convert.ToUInt16(oldValue).ToString();
                            afterValue = Convert.ToUInt16(newValue).ToString();
                            description = eventNumber.ToString().PadLeft(4, '0') + " Meter " + meterNumber.ToString();
                            description += " " + eventTagDescription;
                            description += " from " + beforeValue;
                            description += " to " + afterValue;
                            lsEventDetailChanges.Add(new EventFactDetail(((meterNumber == null) ? (long?)null : (long)meterNumber),
                                beforeValue, afterValue, description));
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The log entry is tagged with the method's qualified name and the event ID so the
                // failing event can be traced.
                String tmpParam = "OBRITO.EventFact.GetSpecialEventFactDetails(" + eventID.ToString() + ")";
                // The exception is recorded and not rethrown, so callers never see it; they only
                // get a shorter list.
                WELBERIA.ExceptionLog.AddExceptionLog(e, tmpParam);
            }
            // Returns the collected records, which may be empty, or partial after an exception.
            return lsEventDetailChanges;
        }
        #endregion
        #endregion
    }
}
