/*
 * Turns one site-class event into the detail rows shown in the event viewer. The event's group,
 * subgroup and item codes pick a case, and the old and new values are converted to text. Each case
 * adds EventFactDetail rows carrying the meter number, both value texts and a log line that starts
 * with the event number padded to four digits and the enum description of the changed item. Most
 * cases add one row reading "from <old> to <new>" and a second reading "changed by <operator>".
 * Events of another class, or with codes no case handles, give an empty list, and any exception is
 * logged under the event ID while the rows built so far are still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBRITO
{
    public partial class EventFact
    {

        /// <summary>
        /// Rxd from Flow Cal, return a List Of event details formatted to display
        /// in the event viewer.
        /// </summary>
        /// <returns></returns>
        private List<EventFactDetail> GetSiteEventFactDetails()
        {
            // Created before the try so the catch can fall through to returning whatever rows were
            // added before a failure.
            List<EventFactDetail> list = new List<EventFactDetail>();

            // A failing conversion, such as Convert.ToUInt16 on a value above 65535, lands in the
            // catch below instead of reaching the caller.
            try
            {
                // flow cal events
                if (this.eventClass == (byte)eEventClass.SiteDatumPoint)
                {
                    // Only the group codes listed here produce rows; any other group leaves the
                    // list empty.
                    switch (this.groupCode)
                    {
                        case (byte)eSiteDatumPoint_GroupCodes.SiteOptions:
                            {
                                // The SiteOptions group packs several options as bits of one value, so
                                // each option bit is compared separately and only changed bits
                                // yield entries.
                                if (this.subGroupCode == 0 && this.subGroupItemCode == 0)
                                {
                                    // bit enum
                                    byte bitNum = 0;
                                    // Only the EventLogLockable and BarometricPressureInUSUnits bits are
                                    // checked; changes to other bits of the same value produce nothing.
                                    bitNum = (byte)eSiteDataPoint_SiteOptions_Events.EventLogLockable;
                                    // GetBIT shifts the 16-bit value right by bitNum and tests bit
                                    // 0, so rows appear only when old and new differ in that bit;
                                    // for bit 3, old 0x0008 and new 0x0000 differ, but old 0x0009
                                    // and new 0x0008 do not.
                                    if (Util.GetBIT(Convert.ToUInt16(this.oldValue), bitNum) != Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum))
                                    {
                                        string oldValue = Util.GetBIT(Convert.ToUInt16(this.oldValue), bitNum) ? "lockable" : "not lockable";
                                        string newValue = Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum) ? "lockable" : "not lockable";
                                        // PadLeft adds zeros up to four digits, so event 7 becomes
                                        // 0007; longer numbers are left as they are.
                                        string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                        evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteOptions_Events)bitNum, string.Empty);
                                        // Trim drops the trailing space left when the enum value
                                        // has no Description, so an empty description gives "0007
                                        // set" rather than a double space.
                                        evtLogString = evtLogString.Trim();
                                        // The single row for this bit reads, for example, "0007
                                        // <description> set changed by <operator>", with set or
                                        // clr giving the new bit state.
                                        evtLogString = evtLogString + " " + (Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum) ? "set" : "clr");
                                        evtLogString = evtLogString.Trim();
                                        evtLogString = evtLogString + " changed by " + this.operatorTag;
                                        list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                    }

                                    // bitNum is reused for the second option bit, which is judged
                                    // on its own, so both bits changing in one event yields rows
                                    // for each.
                                    bitNum = (byte)eSiteDataPoint_SiteOptions_Events.BarometricPressureInUSUnits;
                                    if (Util.GetBIT(Convert.ToUInt16(this.oldValue), bitNum) != Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum))
                                    {
                                        // A set bit shows as psia and a clear bit as kPaa, for
                                        // both the old and the new value text.
                                        string oldValue = Util.GetBIT(Convert.ToUInt16(this.oldValue), bitNum) ? "psia" : "kPaa";
                                        string newValue = Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum) ? "psia" : "kPaa";
                                        string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                        evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteOptions_Events)bitNum, string.Empty);
                                        evtLogString = evtLogString.Trim();
                                        evtLogString = evtLogString + " " + (Util.GetBIT(Convert.ToUInt16(this.newValue), bitNum) ? "set" : "clr");
                                        evtLogString = evtLogString.Trim();
                                        // This bit gets two rows with the same value texts: first
                                        // the set/clr line, then a line rebuilt from the event
                                        // number with the operator.
                                        list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                        evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                        evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteOptions_Events)bitNum, string.Empty);
                                        evtLogString = evtLogString.Trim();
                                        evtLogString = evtLogString + " changed by " + this.operatorTag;
                                        list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                    }
                                }
                                break;
                            }
                        case (byte)eSiteDatumPoint_GroupCodes.SiteParameterValue:
                            {
                                // Only subgroup 0, item 0 is handled, so the description below is
                                // always looked up for subgroup 0.
                                if (this.subGroupCode == 0 && this.subGroupItemCode == 0)
                                {
                                    // float.ToString() formats with the current culture, so the
                                    // decimal separator in both value texts and the log line
                                    // follows the machine's settings.
                                    string oldValue = Convert.ToSingle(this.oldValue).ToString();
                                    string newValue = Convert.ToSingle(this.newValue).ToString();
                                    string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    // With string.Empty as the default, a subgroup member without
                                    // a Description contributes no text.
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " from " + oldValue;
                                    evtLogString = evtLogString + " to " + newValue;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                    evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " changed by " + this.operatorTag;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                }
                                break;
                            }
                        case (byte)eSiteDatumPoint_GroupCodes.ArbitraryEventUInt16:
                            {
                                // Here any subGroupCode is accepted and only selects the
                                // description; a code that is not a member of the enum gives an
                                // empty description, since GetEnumDescription finds no field for
                                // it.
                                if (this.subGroupItemCode == 0)
                                {
                                    // Convert.ToUInt16 throws for values outside 0 to 65535, which
                                    // ends the method through the catch with no rows from this
                                    // case.
                                    string oldValue = Convert.ToUInt16(this.oldValue).ToString();
                                    string newValue = Convert.ToUInt16(this.newValue).ToString();
                                    string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt16_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " from " + oldValue;
                                    evtLogString = evtLogString + " to " + newValue;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                    evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt16_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " changed by " + this.operatorTag;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                }
                                break;
                            }
                        case (byte)eSiteDatumPoint_GroupCodes.ArbitraryEventUInt32:
                            {
                                if (this.subGroupItemCode == 0)
                                {
                                    // Same as the 16-bit case, but values range up to 4294967295
                                    // before Convert.ToUInt32 throws.
                                    string oldValue = Convert.ToUInt32(this.oldValue).ToString();
                                    string newValue = Convert.ToUInt32(this.newValue).ToString();
                                    string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt32_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " from " + oldValue;
                                    evtLogString = evtLogString + " to " + newValue;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                    evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                    evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt32_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                    evtLogString = evtLogString + " changed by " + this.operatorTag;
                                    list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                }
                                break;
                            }
                        // EFM33
                        case (byte)eSiteDatumPoint_GroupCodes.SiteEndOfPeriodSettings:
                            {
                                // The inner switch picks the handled subgroups; any other subgroup
                                // of this group gives no rows.
                                switch (this.subGroupCode)
                                {
                                    // Both history-size subgroups share one body; the description
                                    // still comes from the subgroup code, so the two read
                                    // differently in the log.
                                    case (byte)eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes.AlarmHistSize:
                                    case (byte)eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes.EventHistSize:
                                        {
                                            if (this.subGroupItemCode == 0)
                                            {
                                                string oldValue = Convert.ToUInt16(this.oldValue).ToString();
                                                string newValue = Convert.ToUInt16(this.newValue).ToString();
                                                string evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                                evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                                evtLogString = evtLogString + " from " + oldValue;
                                                evtLogString = evtLogString + " to " + newValue;
                                                list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                                evtLogString = this.eventNumber.ToString().PadLeft(4, '0');
                                                evtLogString = evtLogString + " " + Util.GetEnumDescription((eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                                evtLogString = evtLogString + " changed by " + this.operatorTag;
                                                list.Add(new EventFactDetail(this.meterNumber, oldValue, newValue, evtLogString));
                                            }
                                            // This break only leaves the inner switch; the break
                                            // after it ends the group's case.
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // The module name carries the event ID so a logged failure can be matched to its
                // event.
                string moduleName = "OBRITO.EventFact.GetSiteEventFactDetails(" + this.eventID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, moduleName);
            }
            // Empty for non-site events and unhandled codes, and partial after a logged exception.
            return list;
        }
    }
}
