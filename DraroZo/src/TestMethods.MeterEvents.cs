using System;
using System.Collections.Generic;
using System.Linq;
using OBRITO;

namespace DraroZo
{
    public partial class TestMethods
    {
        /// <summary>
        /// Builds the MeterDatumPoint configuration-change events for one meter and returns them in
        /// order. meterNumber is 1-based, because it indexes McfgList at meterNumber - 1. A value
        /// of 0 makes that index -1, which throws, so the result is an empty list after the message
        /// box. Each event takes the next number from the shared static _eventNumber, so numbering
        /// continues across calls.
        /// </summary>
        private static List<EventFact> Test_EventClass_MeterDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration, byte meterNumber)
        {
            // The list grows in the order the events are built. If an exception occurs, the events
            // added before it are still returned.
            List<EventFact> newEventFactList = new List<EventFact>();

            // One try covers the whole build, so the first failure stops every later event from
            // being added.
            try
            {
                // The swap flags are read once, so every event in this list is built with the same
                // values.
                bool tempSwpW = moduleData.MdVf.bSwpW;
                // tempSwpB is passed only to TestEvents_CreateEvent. The EventFact constructor
                // instead receives moduleData.MdVf.bSwpW, read again for every event. The flag
                // given to the constructor and the snapshot tempSwpW given to
                // TestEvents_CreateEvent therefore agree only while bSwpW does not change during
                // the build.
                bool tempSwpB = moduleData.MdVf.bSwpB;

                // The offline flag is read once. Every event therefore carries the same
                // ProcessorOffline or ProcessorOnline code, even if the flag changes while the
                // list is being built.
                bool istt_Offl = (bool)moduleData.MdVf.Istt_Offl;
                // vrsn gates the version-dependent events. Those with khAltgDtyp in group 1 need
                // vrsn of 1029 or more, and item 14 of group 11 is tested against 1027.
                var vrsn = (ushort)moduleData.MdVf.Vrsn;

                // prdG is the period setting of this meter, and it decides which group 0 items
                // appear. Item 3 appears only when prdG is non-zero, and item 4 appears only when
                // prdG is neither 0 nor 9. The same conditions limit the scaling subgroups further
                // down.
                byte prdG = moduleData.McfgList[meterNumber - 1].Mcls_PrdG.Value;

                // This packs two meter-type flags into a value from 0 to 3. Mcls_Mtyp_Dvce adds 2
                // and Mcls_Mtyp_PriI adds 1. For example, Dvce true and PriI false gives 2, and
                // both true gives 3. Only some events carry this as primaryInput: the first two
                // events, the scaling events, and the subgroup 0 unit events.
                byte mClass = (byte)((moduleData.McfgList[meterNumber - 1].Mcls_Mtyp_Dvce.Value ? 2 : 0) + (moduleData.McfgList[meterNumber - 1].Mcls_Mtyp_PriI.Value ? 1 : 0));

                // The first two events toggle bit value 1 for item 0 of group 0, from 0 to 1 and
                // then from 1 to 0. The number after the values is 4 for the setting event and 5
                // for the clearing one. That holds for every item of this group.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1, 4, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                // This clear event reads DateTime.UtcNow again for its own timestamp. Two events
                // built in quick succession can read the same clock value, so the events before
                // the busy wait further down are not guaranteed distinct timestamps. The
                // post-increment gives this event the counter's current value and then advances
                // the counter: if the event above took 10, this one takes 11 and the counter is
                // left at 12.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1, 0, 5, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                // From here on primaryInput is not set, except for the scaling and subgroup 0 unit
                // events further down.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 1, Util.GetEpoch(DateTime.UtcNow), 0, 2, 4, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Object initializers run only after the constructor returns. If
                // TestEvents_CreateEvent or the EventFact constructor throws, _eventNumber is not
                // advanced for that event and the catch returns the list without it. Item 1 is set
                // to 2 and cleared at once, so the before value of this clear event is exactly the
                // after value of the event above.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 1, Util.GetEpoch(DateTime.UtcNow), 2, 0, 5, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This item toggles bit value 4. Items 0 to 3 use the single bits 1, 2, 4 and 8.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 2, Util.GetEpoch(DateTime.UtcNow), 0, 4, 4, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Items 0, 1 and 2 are added for every prdG. Group 0 therefore has six events when
                // prdG is 0, eight when it is 9, and ten for any other value.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 2, Util.GetEpoch(DateTime.UtcNow), 4, 0, 5, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 3 of group 0 is set here. It and the clear event below are each guarded by
                // prdG != 0, so they are added or dropped as a pair.
                if (prdG != 0)
                {
                    // When prdG is 0 this block is skipped and no event number is used. Each
                    // skipped event leaves one number unused, so with prdG = 0 the two item 3 and
                    // two item 4 events are missing, and every later event gets a number four
                    // lower than with prdG = 5.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 3, Util.GetEpoch(DateTime.UtcNow), 0, 8, 4, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // This is the clear counterpart of the item 3 event above, under the same
                // condition.
                if (prdG != 0)
                {
                    // The test is repeated rather than merged with the one above. prdG is a local
                    // copy taken before any event was built, so both tests see the same value and
                    // the set and clear events cannot be split.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 3, Util.GetEpoch(DateTime.UtcNow), 8, 0, 5, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // Item 4 is left out both when prdG is 0 and when it is 9. With prdG = 9, item 3
                // is still added but item 4 is not.
                switch (prdG)
                {
                    // Stacked labels with no statements between them share one section, so 0 and 9
                    // both reach the same break and add nothing.
                    case 0:
                    case 9:
                        // Leaving here adds no item 4 event and uses no event number for it.
                        break;
                    // Every other byte value comes here, including values that no enum lists. For
                    // example, prdG = 5 and prdG = 200 both add the item 4 event.
                    default:
                        // Item 4 is set from 0 to khAltgStm1 rather than to one of the literals 1,
                        // 2, 4 or 8 that items 0 to 3 use.
                        newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 4, Util.GetEpoch(DateTime.UtcNow), 0, khAltgStm1, 4, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        // C# requires every switch section, the last one included, to end in a
                        // jump, so this break cannot be removed.
                        break;
                }

                // This is the clear counterpart of the item 4 event above. Its case list must
                // match the switch above, so that set and clear stay paired.
                switch (prdG)
                {
                    // prdG = 0 ends here, matching the if tests for item 3, so a meter with period
                    // 0 has no item 3 or item 4 events at all.
                    case 0:
                    case 9:
                        break;
                    // For a kept period, this clear is added directly after the set built by the
                    // first switch. The pair therefore sits side by side in the list with
                    // consecutive event numbers.
                    default:
                        // The before value is khAltgStm1 and the after value is 0. This returns
                        // item 4 to 0 and is the last event of group 0.
                        newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 0, 0, 4, Util.GetEpoch(DateTime.UtcNow), khAltgStm1, 0, 5, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        break;
                }

                // Group 1 toggles single-bit values for subgroup 0, item 0. Each appears both as
                // set and as clear, and all share the code khAltgOffl, cast to ushort.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This clears bit value 1 right after it was set, as in group 0, so the item
                // starts from 0 before the next bit value is tried.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 2 is set here, but its clear is not the next event. The busy wait runs
                // first, so the 2 → 0 event is stamped at least one second after this one.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 2, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This waits by polling the clock until just over one second has passed: 1 *
                // TimeSpan.TicksPerSecond = 10,000,000 ticks. Every timestamp taken after the loop
                // is therefore later than those taken before it. The calling thread is blocked for
                // that second. The product is computed as long, so a larger delaySeconds would not
                // overflow here.
                bool delayElapsed = false;
                // Ticks counts 100-nanosecond units, the same unit as TimeSpan.TicksPerSecond, so
                // the difference tested below compares like with like. Both the start and every
                // check use DateTime.UtcNow, so a change of the system clock during the wait makes
                // it longer or shorter.
                long delayStartTicks = DateTime.UtcNow.Ticks;
                // A value of 0 would end the loop at the first clock reading later than the start.
                // That keeps the timestamps in order but no longer gives a full second between
                // them.
                int delaySeconds = 1;

                // Nothing in the loop sleeps or yields. The thread keeps re-reading the clock
                // until the condition holds, so the calling thread does no other work for that
                // time.
                while (!delayElapsed)
                {
                    // The test is strictly greater than, so the loop ends only once the full delay
                    // has been exceeded, never exactly at it.
                    if (DateTime.UtcNow.Ticks - delayStartTicks > delaySeconds * TimeSpan.TicksPerSecond)
                    {
                        // Setting the flag makes the while test fail at its next check. No events
                        // are added inside the loop.
                        delayElapsed = true;
                    }
                }

                // This clears the bit value 2 that was set before the wait. It is therefore the
                // only set and clear pair in the method whose two halves are sure to be more than
                // a second apart.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 2, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // From here on, the events cover every ordered pair of distinct values among 0, 4,
                // 8 and khAltgDtyp, grouped by before value: three moves start from 0, three from
                // 4, three from 8 and three from khAltgDtyp. This event is 0 → 4.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 4, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This is 0 → 8. The gated event next completes the three moves that start from 0.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 8, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This event is added only when vrsn is 1029 or more. Below that, six group 1
                // events are dropped: every one that uses khAltgDtyp as a value.
                if (vrsn >= 1029)
                {
                    // At vrsn 1028 this event is skipped and uses no event number; at 1029 it is
                    // added. The test reads the ushort snapshot, so a change of Vrsn during the
                    // build has no effect on it.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, khAltgDtyp, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // This starts the events that move from one bit value straight to another, such as
                // 4 to 8, without passing through zero.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 4, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 4 → 8 and the later 8 → 4 are the direct moves between two set values that
                // appear for every vrsn.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 4, 8, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This is version-gated like the event at vrsn 1029 above.
                if (vrsn >= 1029)
                {
                    // 4 → khAltgDtyp is the last of the three moves whose before value is 4.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 4, khAltgDtyp, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // 8 → 0 opens the three moves whose before value is 8.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 8, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 8 → 4 is the reverse of the 4 → 8 event above, so both directions of that move
                // are present for every vrsn.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 8, 4, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This is version-gated like the event at vrsn 1029 above.
                if (vrsn >= 1029)
                {
                    // 8 → khAltgDtyp ends the moves that start from 8.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 8, khAltgDtyp, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // From 143 to 155 the before value is khAltgDtyp. All three events are gated on
                // vrsn 1029.
                if (vrsn >= 1029)
                {
                    // khAltgDtyp → 0 is the only group 1 event that returns the item to 0 from
                    // khAltgDtyp.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), khAltgDtyp, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // This repeats the test on the same snapshot, so its result always matches the one
                // above.
                if (vrsn >= 1029)
                {
                    // This is khAltgDtyp → 4. When vrsn is below 1029, the pair list keeps only
                    // the six moves among 0, 4 and 8.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), khAltgDtyp, 4, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                if (vrsn >= 1029)
                {
                    // khAltgDtyp → 8 is the twelfth and last of the ordered pairs.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), khAltgDtyp, 8, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // These two events toggle khAltgStm1 and are added for every vrsn.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, khAltgStm1, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // khAltgStm1 → 0 is the last group 1 item 0 event. Counting from 0 → 1, item 0 has
                // 18 events when vrsn is 1029 or more: four for bit values 1 and 2, twelve pair
                // moves, and these two. With vrsn below 1029 the six khAltgDtyp moves drop out,
                // and 12 remain.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow), khAltgStm1, 0, (ushort)khAltgOffl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // The nested loops add one event for every ordered pair of distinct eMcls_PrdG
                // values. For example, four distinct values give 4 * 3 = 12 events. If two enum
                // names share a number, both appear in Enum.GetValues, but the inequality test
                // still drops any pair whose numbers are equal. The casts to byte keep only the
                // low 8 bits of each value.
                foreach (Mcfg.eMcls_PrdG value1 in Enum.GetValues(typeof(Mcfg.eMcls_PrdG)))
                {
                    // The cast is done once per outer value, before the inner loop, so every inner
                    // comparison uses the same before value.
                    byte valueA = (byte)value1;

                    // Enum.GetValues is called again for each outer value. It returns the values
                    // sorted by unsigned magnitude, so the events are grouped by ascending before
                    // value and, within each group, by ascending after value.
                    foreach (Mcfg.eMcls_PrdG value2 in Enum.GetValues(typeof(Mcfg.eMcls_PrdG)))
                    {
                        // valueB becomes the after value of the event.
                        byte valueB = (byte)value2;

                        // Equality is the only filter here, so a zero period value can be a before
                        // or after value. The eDmtT pairs of group 11 below exclude zero.
                        if (valueA != valueB)
                        {
                            // Group 1, subgroup 0, item 1 carries the period changes, with code
                            // khAltgAlcl. Unlike the single-bit events above, both values here are
                            // enum values.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 1, 0, 1, Util.GetEpoch(DateTime.UtcNow), valueA, valueB, (ushort)khAltgAlcl, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The before value is the meter's current reference value minus 0.5, and the after
                // value is the current value itself. For example, 15.0 gives 14.5 then 15.0. The
                // two events differ only in subgroup (0 and 1) and in the code that follows the
                // values (210 and 212).
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 0, Util.GetEpoch(DateTime.UtcNow), moduleData.McfgList[meterNumber - 1].Mrfc_RefT.Value - 0.5, moduleData.McfgList[meterNumber - 1].Mrfc_RefT.Value, 210, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Each event indexes McfgList[meterNumber - 1] afresh for both values. This event
                // therefore uses the reference value as it is when the event is built, not a copy
                // taken with the event above.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 1, 0, Util.GetEpoch(DateTime.UtcNow), moduleData.McfgList[meterNumber - 1].Mrfc_RefT.Value - 0.5, moduleData.McfgList[meterNumber - 1].Mrfc_RefT.Value, 212, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Group 3, subgroup 0 toggles single bits as UInt32 with code 41, each set
                // and then cleared. The bit positions shown are 0 to 3, 5, 7 to 14, 19, 20 and 28,
                // plus khAltgStm1. For example, 268435456 is 2^28.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Group 3, subgroup 0 uses UInt32 because its values reach 268435456, far past the
                // 65535 that a UInt16 can hold.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Code 41 is shared by every bit of this subgroup, so only the before and after
                // values tell these events apart.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 2, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Each set is followed at once by its clear. The item is back at 0 before the next
                // bit is tried, so no event ever shows two bits set together.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 2, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 4 is bit 2.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 4, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 4, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 8 is bit 3, the last of the four lowest bits.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 8, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // After this clear, the next set uses khAltgStm1 instead of a literal. It is
                // passed uncast, although the datum type here is UInt32.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 8, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // khAltgStm1 is the same value that groups 0 and 1 toggle.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, khAltgStm1, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), khAltgStm1, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 32 is bit 5. Bit 6, value 64, is never toggled in this subgroup.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 32, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 32, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 128 is bit 7. From here, bits 7 to 14 follow one after another.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 128, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 128, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 256 is bit 8, the first value in this subgroup that does not fit in a byte.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 256, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 256, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 512 is bit 9.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 512, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 512, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 1024 is bit 10.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1024, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1024, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 2048 is bit 11.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 2048, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 2048, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 4096 is bit 12.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 4096, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 4096, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 8192 is bit 13.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 8192, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 8192, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 16384 is bit 14, the last of the run that began with 128.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 16384, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 16384, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 524288 is 2^19. Bits 15 to 18 are skipped, so the values jump from 16384
                // straight to this one.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 524288, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 524288, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 1048576 is 2^20, the bit directly above the one before it.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1048576, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1048576, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit 28 is the highest bit toggled in this subgroup. Bits 21 to 27 and 29 to 31
                // appear only in the group 5 loop below.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 268435456, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Clearing bit 28 ends subgroup 0 of group 3 with the item at 0. Counting
                // khAltgStm1 as one of them, the subgroup has 17 set and clear pairs, 34 events.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 3, 0, 0, Util.GetEpoch(DateTime.UtcNow), 268435456, 0, 41, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Group 3, subgroup 1 toggles single bits with code 43. The bit positions shown
                // are 0 to 3, 5, 10, 12, 13 and 15, so the largest value is 32768 (2^15).
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Subgroup 1 returns to UInt16, because its largest value, 32768, still fits in
                // the range 0 to 65535.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 1, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 2 is bit 1.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 2, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 2, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 4 is bit 2.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 4, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 4, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Bit value 8 is bit 3. Unlike subgroup 0, no khAltgStm1 event follows.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 8, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 8, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 32 is bit 5.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 32, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 32, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 1024 is bit 10. Bits 6 to 9 are skipped in this subgroup.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1024, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 1024, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 4096 is bit 12. Bit 11 is skipped.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 4096, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 4096, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 8192 is bit 13.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 8192, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 8192, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 32768 is bit 15, the top bit of a 16-bit value. Bit 14 is skipped.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 32768, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // This clear ends subgroup 1 after nine set and clear pairs, 18 events, all with
                // code 43.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 3, 1, 0, Util.GetEpoch(DateTime.UtcNow), 32768, 0, 43, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Every kept subgroup is paired with every item code. Within each subgroup, the
                // code after the values steps by khAltgStm1, computed as 44 + valueA * khAltgStm1
                // or 57 + valueA * khAltgStm1 and cast to ushort.
                foreach (EventFact.eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes value1 in Enum.GetValues(typeof(EventFact.eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes)))
                {
                    // valueA serves both as the subgroup number passed to TestEvents_CreateEvent
                    // and as the multiplier in the code below.
                    byte valueA = (byte)value1;

                    // The item enum is enumerated again for each subgroup, so every kept subgroup
                    // gets the same items in the same ascending order.
                    foreach (EventFact.eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes value2 in Enum.GetValues(typeof(EventFact.eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)))
                    {
                        // valueB becomes the item number, and item 6 is recognised below by this
                        // byte value alone.
                        byte valueB = (byte)value2;

                        // Subgroups 0 to 2 are always kept. Subgroup 3 is kept only when prdG is
                        // non-zero. Subgroup 4 is kept only when prdG is neither 0 nor 9. Every
                        // subgroup above 4 is always skipped. For example, prdG = 0 keeps 0..2,
                        // prdG = 9 keeps 0..3, and prdG = 5 keeps 0..4. These are the same prdG
                        // conditions that gate items 3 and 4 of the first group above, so change
                        // them together.
                        if (valueA > 2 && !(prdG != 0 && valueA == 3) && !(prdG != 0 && prdG != 9 && valueA == 4))
                        {
                            // continue skips only this item. The inner loop still runs through
                            // every item of a dropped subgroup, testing and skipping each one
                            // without adding an event or using an event number.
                            continue;
                        }

                        // Every item except 6 gets one real event from 123.456 to 654.321. Item 6
                        // instead gets eight UInt16 events that set and clear bits 0, 1, 2
                        // and 6 (values 1, 2, 4 and 64).
                        if (valueB != 6)
                        {
                            // For subgroup 0 the code is 44 for every item, and each higher
                            // subgroup adds khAltgStm1 once more. All items of one subgroup
                            // therefore share a code and differ only in item number. Each event
                            // carries primaryInput = mClass.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 123.456, 654.321, (ushort)(44 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                        else
                        {
                            // Item 6 uses the base 57 instead of 44, so subgroup 0 gives code 57.
                            // Its eight events run in set and clear pairs: 0 → 1, 1 → 0, 0 → 2, 2
                            // → 0, 0 → 4, 4 → 0, 0 → 64 and 64 → 0.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 0, 1, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 1, 0, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            // Bit value 2 comes only after bit value 1 has been cleared, so each
                            // event changes a single bit.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 0, 2, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 2, 0, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            // Bit value 4 is the last of the three lowest bits toggled here.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 0, 4, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 4, 0, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            // 64 is bit 6. Bits 3 to 5 are not toggled for item 6.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 0, 64, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });

                            // Clearing 64 returns item 6 to 0 before the inner loop moves on to
                            // the next item.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 4, valueA, valueB, Util.GetEpoch(DateTime.UtcNow), 64, 0, (ushort)(57 + valueA * khAltgStm1), 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The shifted value is unsigned, so bit 31 gives 2147483648 rather than a negative
                // number. indexB runs 0 to 31, so this adds 64 events, one set and one clear per
                // bit, from 1 up to 2147483648. The byte counter cannot wrap because it stops at
                // 32.
                for (byte indexB = 0; indexB < 32; indexB++)
                {
                    // 1u << indexB is a uint shift. indexB is converted to int for the count,
                    // which stays below 32, so the count is used as it is; for example, indexB = 5
                    // gives 32. Group 5 uses UInt32 and code 158, and sets no primaryInput.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 5, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0u, 1u << indexB, 158, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                    // The clear follows its set in the same pass. The list therefore alternates 0
                    // → 1, 1 → 0, 0 → 2, 2 → 0 and so on, up to 2147483648 → 0.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 5, 0, 0, Util.GetEpoch(DateTime.UtcNow), 1u << indexB, 0u, 158, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // The unit quantity codes of subgroup 0 use code 30. There is one event for each
                // ordered pair of distinct eUnCf_Pi_Mq values, and each event carries mClass.
                foreach (Mcfg.eUnCf_Pi_Mq value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Pi_Mq)))
                {
                    // The cast is done once per outer quantity value.
                    byte valueA = (byte)value1;

                    // Enum.GetValues returns the values in ascending order, so the events are
                    // grouped by before quantity.
                    foreach (Mcfg.eUnCf_Pi_Mq value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Pi_Mq)))
                    {
                        byte valueB = (byte)value2;

                        // Skipping equal values means each event records a real change of
                        // quantity. With n values there are n·(n − 1) events.
                        if (valueA != valueB)
                        {
                            // This is group 7, subgroup 0, item 0 with code 30. The quantity
                            // values are passed unshifted, while the unit values that follow under
                            // the same code are shifted left.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA, valueB, 30, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Obtain the value of the present Mcfg.UnCf_Pi_Mq value being held.
                byte valueMqP = (byte)moduleData.McfgList[meterNumber - 1].UnCf_Pi_Mq;

                // Only a present quantity of Mass, Energy or GrossVolume adds events here. Any other
                // value falls through the switch and adds nothing. Each branch shifts its unit
                // codes left by 6 and keeps the code 30 used above. For example, unit value 2
                // becomes 128 and 3 becomes 192.
                switch (valueMqP)
                {
                    // Under Mass, pairs the eUnCf_Ms values. Each distinct ordered pair gives one
                    // event.
                    case (byte)Mcfg.eUnCf_Pi_Mq.Mass:
                        // Under Mass, the eUnCf_Ms pairs are shifted left by 6. For example, the
                        // move from 1 to 2 is sent as 64 → 128.
                        foreach (Mcfg.eUnCf_Ms value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                        {
                            // The cast to byte comes before the shift, so only the low 8 bits of
                            // the enum value are shifted.
                            byte valueA = (byte)value1;

                            foreach (Mcfg.eUnCf_Ms value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                            {
                                byte valueB = (byte)value2;

                                // Equal units are skipped, as for the quantity pairs.
                                if (valueA != valueB)
                                {
                                    // A byte is promoted to int before the shift, so the result is
                                    // not cut back to 8 bits. For example, a unit value of 5 is
                                    // sent as 320.
                                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                                    meterNumber, 0, EventFact.eDatumType.UInt16, 7, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 30, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                                }
                            }
                        }
                        // This break keeps the Energy and GrossVolume pairings out, so for any one
                        // meter at most one of the three cases adds events.
                        break;
                    // Under Energy, the eUnCf_Eg values are paired the same way, also as UInt16.
                    case (byte)Mcfg.eUnCf_Pi_Mq.Energy:
                        // The Energy case uses eUnCf_Eg instead of eUnCf_Ms, with the same shift
                        // by 6.
                        foreach (Mcfg.eUnCf_Eg value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                        {
                            byte valueA = (byte)value1;

                            foreach (Mcfg.eUnCf_Eg value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                            {
                                byte valueB = (byte)value2;

                                if (valueA != valueB)
                                {
                                    // primaryInput is mClass, as in the Mass case, so every
                                    // subgroup 0 unit event carries the meter-type value.
                                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                                    meterNumber, 0, EventFact.eDatumType.UInt16, 7, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 30, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                                }
                            }
                        }
                        break;
                    // Under GrossVolume, the eUnCf_Vl values are paired the same way, also as
                    // UInt16.
                    case (byte)Mcfg.eUnCf_Pi_Mq.GrossVolume:
                        // GrossVolume pairs the eUnCf_Vl values with the same shift and the same
                        // code.
                        foreach (Mcfg.eUnCf_Vl value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                        {
                            byte valueA = (byte)value1;

                            foreach (Mcfg.eUnCf_Vl value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                            {
                                byte valueB = (byte)value2;

                                if (valueA != valueB)
                                {
                                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                                    meterNumber, 0, EventFact.eDatumType.UInt16, 7, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 30, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                                }
                            }
                        }
                        // A quantity value not listed among these cases adds no unit events from
                        // this switch, but the eUnCf_Pd pairs below are still added.
                        break;
                }

                // This is added whatever the present quantity is. The eUnCf_Pd values are shifted
                // left by khAltgDtyp and still use code 30.
                foreach (Mcfg.eUnCf_Pd value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                {
                    // The eUnCf_Pd value is cast to byte first and then shifted as an int, like
                    // the shift by 6 above. C# uses only the low five bits of an int shift count.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Pd value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                    {
                        byte valueB = (byte)value2;

                        // As in every pairing here, equal values are skipped.
                        if (valueA != valueB)
                        {
                            // Code 30 and primaryInput = mClass place these events with the
                            // quantity and unit events of subgroup 0.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA << khAltgDtyp, valueB << khAltgDtyp, 30, 3)) { primaryInput = mClass, eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Subgroup 1 uses code 31 and repeats the unit pairings without primaryInput.
                // First come the eUnCf_Ms values unshifted, then shifted left by 6, then the
                // eUnCf_Pd values shifted by khAltgDtyp. None of this depends on the present
                // quantity.
                foreach (Mcfg.eUnCf_Ms value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                {
                    // Subgroup 1 starts with the plain eUnCf_Ms numbers.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Ms value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // The (int) casts pass the same numbers as valueA and valueB, widened
                            // to int. No subgroup 1 event sets primaryInput.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 1, 0, Util.GetEpoch(DateTime.UtcNow), (int)valueA, (int)valueB, 31, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // These are the same eUnCf_Ms pairs as above, shifted left by 6. For example,
                // value 1 becomes 64.
                foreach (Mcfg.eUnCf_Ms value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                {
                    // The second eUnCf_Ms pass repeats the same pairs in the same order.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Ms value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Ms)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // These are the same pairs shifted left by 6. For an enum with three
                            // values, this pass adds six more events under code 31.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 1, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 31, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The third pass of subgroup 1 uses eUnCf_Pd, shifted by khAltgDtyp as in subgroup
                // 0.
                foreach (Mcfg.eUnCf_Pd value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                {
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Pd value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // These match the subgroup 0 eUnCf_Pd events, except for subgroup 1,
                            // code 31 and the absence of primaryInput.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 1, 0, Util.GetEpoch(DateTime.UtcNow), valueA << khAltgDtyp, valueB << khAltgDtyp, 31, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Subgroup 2 uses code 32 and follows the same three-step pattern with eUnCf_Eg,
                // then eUnCf_Pd.
                foreach (Mcfg.eUnCf_Eg value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                {
                    // Subgroup 2 takes the eUnCf_Eg values.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Eg value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // The plain numbers go under code 32, as subgroup 1 does for eUnCf_Ms.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 2, 0, Util.GetEpoch(DateTime.UtcNow), (int)valueA, (int)valueB, 32, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The second eUnCf_Eg pass applies the shift by 6.
                foreach (Mcfg.eUnCf_Eg value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                {
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Eg value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Eg)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // A unit value of 3 is sent as 192, and a value of 4 as 256.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 2, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 32, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The third pass uses eUnCf_Pd again.
                foreach (Mcfg.eUnCf_Pd value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                {
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Pd value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // These are the same eUnCf_Pd pairs as in subgroups 0 and 1, now with
                            // code 32.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 2, 0, Util.GetEpoch(DateTime.UtcNow), valueA << khAltgDtyp, valueB << khAltgDtyp, 32, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Subgroup 3 uses code 33 and follows the same three-step pattern with eUnCf_Vl,
                // then eUnCf_Pd.
                foreach (Mcfg.eUnCf_Vl value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                {
                    // Subgroup 3 takes the eUnCf_Vl values.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Vl value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // The plain numbers go under code 33.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 3, 0, Util.GetEpoch(DateTime.UtcNow), (int)valueA, (int)valueB, 33, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // The second eUnCf_Vl pass is shifted by 6.
                foreach (Mcfg.eUnCf_Vl value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                {
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Vl value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Vl)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // With a shift of 6, values 0 and 1 become 0 and 64.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 3, 0, Util.GetEpoch(DateTime.UtcNow), valueA << 6, valueB << 6, 33, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // In this third pass the eUnCf_Pd pairs appear once more, so they appear in each
                // of subgroups 0 to 3.
                foreach (Mcfg.eUnCf_Pd value1 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                {
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eUnCf_Pd value2 in Enum.GetValues(typeof(Mcfg.eUnCf_Pd)))
                    {
                        byte valueB = (byte)value2;

                        if (valueA != valueB)
                        {
                            // The eUnCf_Pd pairs are the same in all four subgroups. Only the
                            // subgroup number, the code and primaryInput differ.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 7, 3, 0, Util.GetEpoch(DateTime.UtcNow), valueA << khAltgDtyp, valueB << khAltgDtyp, 33, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // In group 8, subgroups 0 to 4 move from 10000·k to 100000·k for k = 1 to 5. The
                // code is 190 + 2·(k − 1), for example subgroup 2 gives 30000 → 300000 with code
                // 194.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 8, 0, 0, Util.GetEpoch(DateTime.UtcNow), 10000u, 100000u, 190, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Every after value in subgroups 0 to 4 is at least 100000, above the UInt16 limit
                // of 65535. These events therefore use UInt32, and the u suffix makes the literals
                // uint.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 8, 1, 0, Util.GetEpoch(DateTime.UtcNow), 20000u, 200000u, 192, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 8, 2, 0, Util.GetEpoch(DateTime.UtcNow), 30000u, 300000u, 194, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // k = 4 gives the code 190 + 2·3 = 196.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 8, 3, 0, Util.GetEpoch(DateTime.UtcNow), 40000u, 400000u, 196, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // k = 5 gives 50000 → 500000 with code 198. This is the last event before subgroup
                // 5 switches to UInt16 and code 200.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt32, 8, 4, 0, Util.GetEpoch(DateTime.UtcNow), 50000u, 500000u, 198, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Subgroup 5 sends its values cast to ushort under UInt16. Item 0 goes from
                // 100 to 1000 and item 1 from 100 to 10, so both an increase and a decrease are
                // covered.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 8, 5, 0, Util.GetEpoch(DateTime.UtcNow), (ushort)100, (ushort)1000, 200, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 1 takes code 201, one more than item 0, whereas subgroups 0 to 5 step the
                // code by 2.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 8, 5, 1, Util.GetEpoch(DateTime.UtcNow), (ushort)100, (ushort)10, 201, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Group 9 has one real event per subgroup from 0 to 10. The code is 214 +
                // 2·subgroup, running up to 234 for subgroup 10.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 0, 0, Util.GetEpoch(DateTime.UtcNow), 20.0f, 15.0f, 214, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 1.25f and 2.5f are exact in binary floating point, unlike 14.3f or 0.1f further
                // down.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 1, 0, Util.GetEpoch(DateTime.UtcNow), 1.25f, 2.5f, 216, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 14.3f is the nearest float to 14.3, about 14.300000190734863 when widened to
                // double.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 2, 0, Util.GetEpoch(DateTime.UtcNow), 14.3f, 16.7f, 218, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Subgroups 3 to 5 repeat the values of subgroups 0 to 2 (20 → 15, 1.25 → 2.5 and
                // 14.3 → 16.7), each under its own code.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 3, 0, Util.GetEpoch(DateTime.UtcNow), 20.0f, 15.0f, 220, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 4, 0, Util.GetEpoch(DateTime.UtcNow), 1.25f, 2.5f, 222, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 5, 0, Util.GetEpoch(DateTime.UtcNow), 14.3f, 16.7f, 224, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0.0f → 0.25f starts from zero, and both values are exact in float.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 6, 0, Util.GetEpoch(DateTime.UtcNow), 0.0f, 0.25f, 226, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0.1234f and 0.3456f are each stored as the nearest float.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 7, 0, Util.GetEpoch(DateTime.UtcNow), 0.1234f, 0.3456f, 228, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0.1f is not exact in float. Widened to double, it is about 0.10000000149011612.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 8, 0, Util.GetEpoch(DateTime.UtcNow), 0.1f, 0.2f, 230, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0.05f → 0.15f is a rise of about 0.1 between two small values, neither of them
                // exact in float.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 9, 0, Util.GetEpoch(DateTime.UtcNow), 0.05f, 0.15f, 232, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Subgroup 10 with code 234 is the last group 9 event. Each subgroup from 0 to 10
                // has exactly one event.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 9, 10, 0, Util.GetEpoch(DateTime.UtcNow), 5.5f, 15.1f, 234, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Pairs where either side is 0 are excluded. With n distinct non-zero eDmtT
                // values, this adds n·(n − 1) events with code 161.
                foreach (Mcfg.eDmtT value1 in Enum.GetValues(typeof(Mcfg.eDmtT)))
                {
                    // Each outer eDmtT value is cast once, and the zero test below runs on that
                    // byte.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.eDmtT value2 in Enum.GetValues(typeof(Mcfg.eDmtT)))
                    {
                        byte valueB = (byte)value2;

                        // The zero tests keep a zero eDmtT value off both sides. For an enum with
                        // values 0, 1, 2 and 3, this gives the six moves among 1, 2 and 3.
                        if (valueA != valueB && valueA != 0 && valueB != 0)
                        {
                            // This is group 11, subgroup 0, item 0, as UInt16 with code 161. The
                            // real-valued items 1 to 14 of the same subgroup follow.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 11, 0, 0, Util.GetEpoch(DateTime.UtcNow), valueA, valueB, 161, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Group 11, subgroup 0 has items 1 to 14, all moving from 12.34 to 43.21. Item 12
                // is passed as khAltgDtyp cast to byte rather than as a literal.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 1, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 162, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Items 1 to 3 step the code by 2 from 162.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 2, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 164, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 3 takes code 166, which item 4 uses again.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 3, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 166, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Items 3 and 4 both use code 166. After item 4, the codes continue from 168.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 4, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 166, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 5 takes code 168.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 5, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 168, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 6 takes code 172, so no item here uses 170.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 6, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 172, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // From item 6 to item 14 the code rises by 2 each time, from 172 up to 188.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 7, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 174, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 8, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 176, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 9 takes code 178.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 9, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 178, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 10, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 180, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 11 takes code 182.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 11, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 182, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 12 is passed as (byte)khAltgDtyp. Its code 184 still follows the sequence,
                // between 182 for item 11 and 186 for item 13.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, (byte)khAltgDtyp, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 184, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Item 13 takes code 186.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 13, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 186, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Together with the branch below, this adds exactly one item 14 event whatever the
                // value of vrsn. Both branches build the same event.
                if (vrsn >= 1027)
                {
                    // For vrsn 1027 or more, this branch builds item 14 and the one below is
                    // skipped.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 14, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 188, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // This is the counterpart of the branch above, with the same arguments.
                if (vrsn < 1027)
                {
                    // For vrsn 1026 or lower, the event is built here instead, at the same place
                    // in the list.
                    newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                        meterNumber, 0, EventFact.eDatumType.eEvtProc_Ch_1_Real, 11, 0, 14, Util.GetEpoch(DateTime.UtcNow), 12.34f, 43.21f, 188, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                }

                // Group 14 moves item values from 0 to 480 (subgroup 0, code 36) and from 0 to 30
                // (subgroup 1, code 37).
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 14, 0, 0, Util.GetEpoch(DateTime.UtcNow), 0, 480, 36, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Both group 14 events start from 0.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 14, 1, 0, Util.GetEpoch(DateTime.UtcNow), 0, 30, 37, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // The group 15 events follow: subgroup 0 from 5 to 10, then ePhdv pairs, then
                // subgroups 3 and 4.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 0, 0, Util.GetEpoch(DateTime.UtcNow), 5, 10, 39, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // There is one event for each ordered pair of distinct ePhdv values, using group
                // 15, subgroup 1 and code 209.
                foreach (Mcfg.ePhdv value1 in Enum.GetValues(typeof(Mcfg.ePhdv)))
                {
                    // The ePhdv value is cast once per outer value.
                    byte valueA = (byte)value1;

                    foreach (Mcfg.ePhdv value2 in Enum.GetValues(typeof(Mcfg.ePhdv)))
                    {
                        byte valueB = (byte)value2;

                        // Only equal pairs are skipped, so a zero ePhdv value, if the enum has
                        // one, still takes part, unlike in the eDmtT pairs.
                        if (valueA != valueB)
                        {
                            // These come after the single subgroup 0 event of group 15 and before
                            // the events of subgroups 3 and 4.
                            newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                            meterNumber, 0, EventFact.eDatumType.UInt16, 15, 1, 0, Util.GetEpoch(DateTime.UtcNow), valueA, valueB, 209, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
                        }
                    }
                }

                // Subgroup 3 uses code 160. It moves from 0 to 1, from 0 to khAltgStm1, and from
                // 256 to 512.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 3, 0, Util.GetEpoch(DateTime.UtcNow), 0, 1, 160, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0 → khAltgStm1 uses the same value that the earlier bit events toggle.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 3, 0, Util.GetEpoch(DateTime.UtcNow), 0, khAltgStm1, 160, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 256 → 512 moves between two non-zero values without passing through 0.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 3, 0, Util.GetEpoch(DateTime.UtcNow), 256, 512, 160, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // Subgroup 4 uses code 10. It moves from 0 to 42, from 64 to 65 and from 0 to 63,
                // which covers both a one-step increase and a jump from zero.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 4, 0, Util.GetEpoch(DateTime.UtcNow), 0, 42, 10, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 64 → 65 is a rise of one from a non-zero value.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 4, 0, Util.GetEpoch(DateTime.UtcNow), 64, 65, 10, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });

                // 0 → 63 is the last event. After it the try block ends and the list is returned
                // with every event added.
                newEventFactList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(tempSwpW, tempSwpB, EventFact.eEventClass.MeterDatumPoint, istt_Offl ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online,
                    meterNumber, 0, EventFact.eDatumType.UInt16, 15, 4, 0, Util.GetEpoch(DateTime.UtcNow), 0, 63, 10, 3)) { eventNumber = _eventNumber++, lostEventCount = 0 });
            }
            catch (Exception exceptionObj)
            {
                // The method shows the method name and exception message in a blocking message box
                // instead of rethrowing. Callers therefore receive a partial list. For every event
                // already in that list, _eventNumber has already been advanced.
                System.Windows.Forms.MessageBox.Show(String.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, " Exception: \n", exceptionObj.Message), System.Windows.Forms.Application.ProductName);
            }

            // The result is never null. It can be empty, or shorter than usual when an exception
            // was caught.
            return newEventFactList;
        }
    }
}
