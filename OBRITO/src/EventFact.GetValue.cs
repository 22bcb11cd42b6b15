/*
 * Adds two things to EventFact: building a transmitter calibration event from separate fields, and
 * the tag-based lookups used to export events. The constructor packs the fields into an event ID
 * and an operator word. GetEventRegisters lays these and the two values out as register words for
 * the constructor it chains to. GetValue answers one tag at a time. GetDescription and
 * GetExportDataGroupItemList both use the list from GetEventExportDataGroupItems, so that list and
 * GetValue's cases must name the same tags. GetMeterEventFactDetails turns a meter datum-point
 * event into two text lines.
 */
using System;
using System.Collections.Generic;

namespace OBRITO
{
    public partial class EventFact
    {
        /// <summary>
        /// Builds a transmitter calibration record as the module sends it and decodes it like
        /// device data. ID: class in bits 31-29, offline bit 28, meter 27-23, scaling code 22-20,
        /// calibration group 19-16 and the group's sub-group word in 15-0. The operator word
        /// holds the Modbus address in its high word and the operator ID in its low word.
        /// </summary>
        public EventFact(Site newSite, bool bSwapW, bool bSwapB, eEventClass eventClass, Enum plcOffline, byte meterNumber,
            eDatumType datumType, byte transmitterInputScalingCode, byte transmitterCalibrationEventGroup,
            ushort transmitterCalibrationEventSubGroup, uint timestamp, object oldItemValue, object newItemValue,
            ushort modbusAddress, ushort operatorID)
            : this(newSite, bSwapW, GetEventRegisters(bSwapW, bSwapB,
                (((uint)eventClass & kmEvtgEvcl) << khEvtgEvcl) +
                (((uint)Convert.ToInt32(plcOffline) & kmEvtgOffl) << khEvtgOffl) +
                (((uint)meterNumber & kmEvtgMtr1) << khEvtgMtr1) +
                (((uint)transmitterInputScalingCode & kmEvtgXIsc) << khEvtgXIsc) +
                (((uint)transmitterCalibrationEventGroup & 0x0f) << 16) +
                ((uint)transmitterCalibrationEventSubGroup & kmEvtgSpcl),
                timestamp, datumType, oldItemValue, newItemValue, ((uint)modbusAddress << 16) + operatorID))
        {
        }

        /// <summary>
        /// The ten registers of one event, each 32-bit field written high word first through
        /// Util.GetHiWord / GetLoWord, which the constructor reads back with the same word order.
        /// Real data and float values are written as floats, signed values as their two's
        /// complement.
        /// </summary>
        private static ushort[] GetEventRegisters(bool bSwapW, bool bSwapB, uint eventID, uint timestamp,
            eDatumType datumType, object oldItemValue, object newItemValue, uint operatorWord)
        {
            // The array is sized by event_length, and the loops below write ten entries.
            // event_length must be at least ten or the writes throw IndexOutOfRangeException; any
            // extra entries stay zero.
            ushort[] regs = new ushort[event_length];
            // Five 32-bit words map to the register pairs 0-1, 2-3, 4-5, 6-7 and 8-9. The two
            // zeros hold pairs 4-5 and 6-7 until the value loop overwrites them. The final layout
            // is ID, timestamp, old value, new value, operator word.
            uint[] words = { eventID, timestamp, 0, 0, operatorWord };
            // Word i goes to registers 2i and 2i+1, so the operator word (i = 4) lands in 8 and 9.
            // Example: modbusAddress 0x0012 and operatorID 0x0005 give the word 0x00120005, and
            // its high word 0x0012 is written first, before any swap Util applies.
            for (int i = 0; i < words.Length; i++)
            {
                regs[2 * i] = Util.GetHiWord(bSwapW, bSwapB, words[i]);
                regs[2 * i + 1] = Util.GetLoWord(bSwapW, bSwapB, words[i]);
            }
            object[] values = { oldItemValue, newItemValue };
            for (int i = 0; i < values.Length; i++)
            {
                // index is 4 for the old value and 6 for the new value.
                int index = 4 + 2 * i;
                // The Real datum type forces float encoding even for an integer value, so an old
                // value of 5 is written as 5.0f. Doubles are narrowed to the nearest float, so
                // digits beyond float precision are rounded away.
                if (datumType == eDatumType.eEvtProc_Ch_1_Real || values[i] is float || values[i] is double)
                {
                    // Convert.ToSingle returns 0 for null, so a missing value is written as 0.0. A
                    // string is parsed with the current culture, and an unparsable one throws
                    // FormatException, which nothing here catches.
                    regs[index] = Util.GetHiWord(bSwapW, bSwapB, Convert.ToSingle(values[i]));
                    regs[index + 1] = Util.GetLoWord(bSwapW, bSwapB, Convert.ToSingle(values[i]));
                }
                else
                {
                    // Signed values pass through Int32 so that negatives keep their bit pattern:
                    // -1 becomes 0xFFFFFFFF. A long outside the Int32 range throws
                    // OverflowException. Every other type uses Convert.ToUInt32, which returns 0
                    // for null, parses strings and throws OverflowException for negatives. Nothing
                    // here catches these exceptions.
                    uint datum = (values[i] is sbyte || values[i] is short || values[i] is int || values[i] is long) ?
                        (uint)Convert.ToInt32(values[i]) : Convert.ToUInt32(values[i]);
                    regs[index] = Util.GetHiWord(bSwapW, bSwapB, datum);
                    regs[index + 1] = Util.GetLoWord(bSwapW, bSwapB, datum);
                }
            }
            return regs;
        }

        /// <summary>
        /// Meter events give the same pair of lines as the site events: the change "from old to
        /// new", then "changed by" the operator. The heading is the class, group, sub-group and
        /// item descriptions.
        /// </summary>
        private List<EventFactDetail> GetMeterEventFactDetails()
        {
            // Events of any other class get this empty list, never null.
            List<EventFactDetail> list = new List<EventFactDetail>();
            try
            {
                // Only MeterDatumPoint events produce lines; eventClass is compared with that
                // member cast to byte.
                if (this.eventClass == (byte)eEventClass.MeterDatumPoint)
                {
                    // Convert.ToString returns an empty string for null, so a missing value leaves
                    // the text reading "from  to " with nothing between the words.
                    string oldValue = Convert.ToString(this.oldValue);
                    string newValue = Convert.ToString(this.newValue);
                    // Event number 7 becomes "0007". Numbers of four or more digits stay whole, so
                    // 12345 stays "12345".
                    string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                    // Each piece is added after a space and the result is trimmed, so an empty
                    // description adds nothing: "0007" + " " + "" trims back to "0007" and no
                    // double spaces build up. Trim only strips the ends, so spaces inside a
                    // description are kept.
                    evtLogString = (evtLogString + " " + this.eventClassDescription).Trim();
                    evtLogString = (evtLogString + " " + this.groupCodeDescription).Trim();
                    evtLogString = (evtLogString + " " + this.subGroupCodeDescription).Trim();
                    evtLogString = (evtLogString + " " + this.subGroupItemCodeDescription).Trim();
                    // Both lines carry the meter number and both value strings, so either line can
                    // be exported on its own.
                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString + " from " + oldValue + " to " + newValue));
                    // This line differs from the first only in its tail, which is the operator
                    // tag.
                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString + " changed by " + this.operatorTag));
                }
            }
            catch (Exception ex)
            {
                // If building fails part way, the list keeps whatever was added before the
                // exception. A failure while reading a description happens before the first Add,
                // so the list is then empty.
                string moduleName = "OBRITO.EventFact.GetMeterEventFactDetails(" + this.eventID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, moduleName);
            }
            return list;
        }

        /// <summary>
        /// Export values by tag, the tags the event export map stores after "Event." (ExportDataMap)
        /// and the operator tags Export asks for.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            // retVal starts true and is set false only by the default case or the catch. value
            // starts empty, so an unknown tag leaves it empty.
            bool retVal = true;
            value = string.Empty;

            try
            {
                // Tags are matched exactly and case-sensitively. A null tag matches no case and
                // goes to default, returning false without an exception.
                switch (tag)
                {
                    case AssetFact.keyTags.DateTime:
                        // In a custom format ':' stands for the current culture's time separator,
                        // while '-' is copied literally. dtEvent is formatted as stored, with no
                        // time-zone conversion.
                        value = this.dtEvent.ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case AssetFact.keyTags.DateTimeISO8601:
                        // T and Z are written as literal characters. Nothing converts dtEvent, so
                        // the text ends in Z whatever its Kind.
                        value = this.dtEvent.ToString("yyyy-MM-ddTHH:mm:ssZ");
                        break;
                    case AssetFact.keyTags.Date:
                        value = this.dtEvent.ToString("yyyy-MM-dd");
                        break;
                    case AssetFact.keyTags.Time:
                        value = this.dtEvent.ToString("HH:mm:ss");
                        break;
                    case AssetFact.keyTags.IDTag:
                        // X8 gives eight uppercase hex digits, zero-padded, so an ID of 0x1A is
                        // written as "0x0000001A".
                        value = "0x" + this._eventID.ToString("X8");
                        break;
                    case "Meter":
                        value = this.meterNumber.ToString();
                        break;
                    case "EventNumber":
                        value = this.eventNumber.ToString();
                        break;
                    case "EventDescription":
                        value = this.eventDescription;
                        break;
                    case "OldValue":
                        // Convert.ToString returns an empty string for null. Otherwise it formats
                        // with the current culture, so a float can show a comma as its decimal
                        // separator.
                        value = Convert.ToString(this.oldValue);
                        break;
                    case "NewValue":
                        value = Convert.ToString(this.newValue);
                        break;
                    case "OperatorName":
                        value = this.operatorName;
                        break;
                    case "OperatorTag":
                        value = this.operatorTag;
                        break;
                    case "LostEventCount":
                        value = this.lostEventCount.ToString();
                        break;
                    default:
                        // An unknown tag returns false with an empty value, which lets a caller
                        // tell a missing tag apart from an empty value.
                        retVal = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The tag is added to the log text. Returning false makes a tag that failed look
                // the same to callers as an unknown one.
                string methodName = "OBRITO.EventFact.GetValue(" + tag + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The column header text for each tag GetValue answers; kept in step with
        /// GetExportDataGroupItemList.
        /// </summary>
        public bool GetDescription(string tag, out string description)
        {
            // The list is rebuilt on every call. Tags are compared exactly, and the first match
            // wins.
            description = string.Empty;
            foreach (ExportDataGroupItem item in GetEventExportDataGroupItems())
            {
                if (item.tag == tag)
                {
                    description = item.description;
                    return true;
                }
            }
            // No item has this tag, so the description stays empty.
            return false;
        }

        public bool GetExportDataGroupItemList(out List<ExportDataGroupItem> newExportDataGroupItemList)
        {
            // Always returns true. Each call hands out a new list, so a caller that changes it
            // affects no one else.
            newExportDataGroupItemList = GetEventExportDataGroupItems();
            return true;
        }

        private static List<ExportDataGroupItem> GetEventExportDataGroupItems()
        {
            // Each item passes the tag as both of its first two arguments and the header text as
            // its third. Each tag must match a GetValue case string character for character;
            // otherwise the column gets a header but GetValue returns false for it.
            List<ExportDataGroupItem> items = new List<ExportDataGroupItem>();
            items.Add(new ExportDataGroupItem(AssetFact.keyTags.DateTime, AssetFact.keyTags.DateTime, "Event record UTC date and time stamp"));
            items.Add(new ExportDataGroupItem(AssetFact.keyTags.DateTimeISO8601, AssetFact.keyTags.DateTimeISO8601, "Event record ISO-8601 date and time stamp"));
            items.Add(new ExportDataGroupItem(AssetFact.keyTags.Date, AssetFact.keyTags.Date, "Event record UTC date"));
            items.Add(new ExportDataGroupItem(AssetFact.keyTags.Time, AssetFact.keyTags.Time, "Event record UTC time"));
            items.Add(new ExportDataGroupItem(AssetFact.keyTags.IDTag, AssetFact.keyTags.IDTag, "Event ID"));
            items.Add(new ExportDataGroupItem("Meter", "Meter", "Meter number"));
            items.Add(new ExportDataGroupItem("EventNumber", "EventNumber", "Event number"));
            items.Add(new ExportDataGroupItem("EventDescription", "EventDescription", "Event description"));
            items.Add(new ExportDataGroupItem("OldValue", "OldValue", "Previous value"));
            items.Add(new ExportDataGroupItem("NewValue", "NewValue", "New value"));
            items.Add(new ExportDataGroupItem("OperatorName", "OperatorName", "Operator name"));
            items.Add(new ExportDataGroupItem("OperatorTag", "OperatorTag", "Operator tag"));
            // LostEventCount is added last. Callers receive the items in the order they are added
            // here.
            items.Add(new ExportDataGroupItem("LostEventCount", "LostEventCount", "Lost event count"));
            return items;
        }
    }
}
