/*
 * Generates a fixed, revision-dependent run of stream-datum test events for one meter and stream
 * and returns them as a list. Nothing comes in besides the site, the module data and the two
 * numbers. The swap flags, the offline state and the revision are read once from moduleData.MdVf.
 * TestEvents_CreateEvent makes each event, an EventFact wraps it with the site and the word-swap
 * flag, and the static _eventNumber then numbers it. Because of that counter, the order in which
 * callers request meters and streams fixes every number handed out. Configured values come from
 * ScfgList and ScazList at the 1-based meter number.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using OBRITO;

namespace DraroZo
{
     public partial class TestMethods
		    {
			    /// <summary>
			    /// Builds the fake stream-datum events for one meter and stream, in a fixed order:
			    /// pulse settings, analog group 1, analog group 2, then the 32 points of analog
			    /// group 3. Which pulse events appear, and how datums 9 and 10 are built, depends
			    /// only on the revision read below. If nothing throws, a call returns 63 events
			    /// below revision 1026, 69 at 1026, 73 at 1027 or 1028, and 96 from 1029 up. Each
			    /// event takes one value from _eventNumber, so the counter moves on by the same
			    /// amount.
			    /// </summary>
			    private static List<EventFact> Test_EventClass_StreamDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration, byte meterNumber, byte streamNumber)
			    {
				    // The list is created outside the try so that the return at the end always
				    // hands back a non-null list, even when the first read throws.
				    List<EventFact> eventList = new List<EventFact>();

				    // Each event stamps its own time from DateTime.UtcNow when it is created.
				    // Events from one call can therefore carry different timestamps if the clock
				    // moves on partway through.
				    try
				    {
					    // Both flags are read once and passed to every event. The second
					    // constructor argument below reads bSwpW again, which is the same field
					    // bSwapWords comes from.
					    bool bSwapWords = moduleData.MdVf.bSwpW;
					    // bSwapBytes reaches only TestEvents_CreateEvent. The EventFact wrapper
					    // around each event is given the word flag alone, so the byte flag changes
					    // the inner event and nothing passed to the wrapper.
					    bool bSwapBytes = moduleData.MdVf.bSwpB;

					    // Read once; each event maps it to processor offline code 1 when true and
					    // 0 when false. The revision on the next line is also read once, and every
					    // revision gate compares against that single value.
					    var eventIsOffline = moduleData.MdVf.Istt_Offl.Value;
					    // Worked example for the top band: at revision 1029 the list begins with 3
					    // gated register-604 events, then 8 ungated ones, 24 on register 605 and 6
					    // on register 606. The 55 analog events of groups 1, 2 and 3 follow. Below
					    // 1026 only the 8 ungated pulse events come before those 55.
					    var eventRevisionLevel = moduleData.MdVf.Vrsn.Value;

					    // The first four pulse events use register 604 with datum index 0 and
					    // exist only at revisions 1027 and 1028. The value pairs here and through
					    // the unconditional block are 0 paired with a single power of two (1, 2,
					    // 4, 8, 32, 128, 256, 512, 32768), in both directions.
					    if(eventRevisionLevel >= 1027 && eventRevisionLevel < 1029)
					    {
						    // The arguments after the datum type keep one layout through the whole
						    // method. They are a group number (0 for every pulse event), a datum
						    // index, a third index that pulse events leave at 0, the epoch time,
						    // the first value, the second value, the register, and a trailing 3
						    // shared by every event. With _eventNumber at N on entry, this event
						    // is number N at revisions 1027 and 1028.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 1, 604, 3)));
						    // Each event takes the counter's current value, and the post-increment
						    // then moves _eventNumber on by one. Numbers therefore run on across
						    // calls, not from zero per call, and follow the order of the Add
						    // calls. Reordering blocks renumbers every event after the change.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    // Every event is marked with no lost events, so nothing built here
						    // ever reports a gap.
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Same range as the block above, so at 1027 and 1028 all four of these
					    // events appear and elsewhere none do. Changing just one of the four gates
					    // would shift the number of every event after it.
					    if(eventRevisionLevel >= 1027 && eventRevisionLevel < 1029)
					    {
						    // Mirror of the first event, 1 then 0 on register 604. Starting from N
						    // at revision 1027 or 1028, it takes number N+1.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 0, 604, 3)));
						    // The assignment has to follow the Add. Only once the event has been
						    // appended does eventList.Count - 1 point at it, and an extra Add
						    // slipped in between would put this number on the wrong event.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    // Because this is assigned after construction, consumers see 0 no
						    // matter what the EventFact constructor stores in lostEventCount.
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Third 1027/1028-only event. It holds the third slot because of its place
					    // in the sequence, not because of its values.
					    if(eventRevisionLevel >= 1027 && eventRevisionLevel < 1029)
					    {
						    // Values 0 then 2 on register 604. At revision 1027 or 1028, starting
						    // from N, this takes N+2.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 2, 604, 3)));
						    // If TestEvents_CreateEvent or the EventFact constructor throws,
						    // control goes to the catch before the Add runs. The failed event then
						    // never enters the list and never uses up a number.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Last of the four events limited to 1027 and 1028. At revision 1026 the
					    // list starts with the (0,4) event further down.
					    if(eventRevisionLevel >= 1027 && eventRevisionLevel < 1029)
					    {
						    // Values 2 then 0, number N+3 at revisions 1027 and 1028.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 0, 604, 3)));
						    // By the end of this block _eventNumber has moved on by 4 at revisions
						    // 1027 and 1028, and not at all at other revisions.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // From here the lower bound is 1026, so revision 1026 gets these six pulse
					    // events but not the four above. The pairs (0,4), (4,0) and (8,0) stop at
					    // 1029, while (0,8), (0,32) and (32,0) below have no upper bound.
					    if(eventRevisionLevel >= 1026 && eventRevisionLevel < 1029)
					    {
						    // The (0,4) pair on register 604 is event N+4 at revisions 1027 and
						    // 1028 and event N at 1026. It does not appear below 1026 or from 1029
						    // up.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 4, 604, 3)));
						    // This assignment compiles only because EventFact is a reference type.
						    // A struct read through the List indexer would be a copy, and its
						    // field could not be set in place.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Same 1026 to 1028 window as (0,4), so the two always appear together.
					    if(eventRevisionLevel >= 1026 && eventRevisionLevel < 1029)
					    {
						    // The (4,0) pair is N+5 at revisions 1027 and 1028 and N+1 at 1026.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    4, 0, 604, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // No upper bound: this event also appears from 1029 up, unlike its mirror
					    // (8,0) further down.
					    if(eventRevisionLevel >= 1026)
					    {
						    // The (0,8) pair is N+6 at 1027 and 1028 and N+2 at 1026. From 1029 up
						    // it is the first event in the list, number N, because every earlier
						    // block is skipped there.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 8, 604, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Bounded like (0,4) and (4,0), so revision 1029 keeps (0,8) but drops
					    // this mirror pair.
					    if(eventRevisionLevel >= 1026 && eventRevisionLevel < 1029)
					    {
						    // The (8,0) pair takes N+7 at 1027 and 1028 and N+3 at 1026.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    8, 0, 604, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Open-ended like (0,8), so from 1029 up this event follows (0,8)
					    // directly.
					    if(eventRevisionLevel >= 1026)
					    {
						    // The (0,32) pair is N+8 at 1027 and 1028, N+4 at 1026 and N+1 from
						    // 1029 up.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 32, 604, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Last gated register-604 event. The three open-ended ones, (0,8), (0,32)
					    // and (32,0), are the ones that survive from 1029 up.
					    if(eventRevisionLevel >= 1026)
					    {
						    // The (32,0) pair takes N+9, N+5 or N+2 for revision 1027 or 1028,
						    // 1026, and 1029 or above.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
						    32, 0, 604, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // These eight register-604 events carry no revision gate and appear at
					    // every revision, including those below 1026. They are the only pulse
					    // events there.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    0, 128, 604, 3)));
					    // The first ungated event, (0,128), is number N below 1026, N+6 at 1026,
					    // N+10 at 1027 and 1028, and N+3 from 1029 up. Each later event keeps the
					    // same offset from these starting points for its revision.
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mirror pair (128,0). Below 1026 it is N+1, one after (0,128), because
					    // nothing gated comes before it there.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    128, 0, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // At 256 the value no longer fits in a byte. The UInt16 datum type still
					    // holds it.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    0, 256, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // The (256,0) pair is N+3 below 1026 and N+6 from 1029 up.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    256, 0, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // The (0,512) pair is N+4 below 1026 and N+7 from 1029 up.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    0, 512, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;


					    // The (512,0) pair is N+5 below 1026 and N+8 from 1029 up.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    512, 0, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;


					    // 32768 is 2 to the 15th, the largest power of two a UInt16 can hold, so
					    // this pair reaches the top bit the datum type allows.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    0, 32768, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;


					    // The (32768,0) pair is the last register-604 event. Below 1026 it takes
					    // N+7, so the first analog event takes N+8.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.UInt16, 0, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    32768, 0, 604, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    // At this point the list holds 8 events below revision 1026, 14 at 1026,
					    // 18 at 1027 and 1028, and 11 from 1029 up.
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // From revision 1029 up, pulse datum index 1 (register 605) is added. It
					    // contains every ordered pair of two different values from {0, 1, 2, 3},
					    // 12 events, then every ordered pair of two different values from {0,
					    // khAltgStm1, 32, 48}, another 12. With the 11 register-604 events still
					    // valid at 1029, this gives 41 pulse events.
					    if(eventRevisionLevel >= 1029)
					    {
						    // Datum index 1 goes with register 605, and datum index 2 below goes
						    // with 606, so the register here is 604 plus the datum index. From
						    // revision 1029 up this first 605 event takes N+11.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 1, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Second event of the first 605 set, values 0 then 2, number N+12.
					    if(eventRevisionLevel >= 1029)
					    {
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 2, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Values 0 then 3, number N+13, which ends the pairs that start with 0.
					    if(eventRevisionLevel >= 1029)
					    {
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 3, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // The set runs in order of first value, and within each first value by
					    // rising second value, skipping the equal value. Here 1 then 0 takes N+14.
					    if(eventRevisionLevel >= 1029)
					    {
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 1 then 2, number N+15.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 2, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 1 then 3, number N+16.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 3, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 2 then 0 open the pairs starting with 2, number N+17.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 2 then 1, number N+18.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 1, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 2 then 3, number N+19.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 3, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 3 then 0 open the last three pairs of the first set, number
						    // N+20.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    3, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 3 then 1, number N+21.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    3, 1, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // The (3,2) pair closes the first set. Four first values with three
						    // second values each give 12 events, N+11 through N+22 from revision
						    // 1029 up.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    3, 2, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // The second 605 set starts here at N+23 and runs to N+34. Its first
					    // values go in the order 0, khAltgStm1, 32, 48, and its second values keep
					    // that same order.
					    if(eventRevisionLevel >= 1029)
					    {
						    // khAltgStm1 is used as it stands. It takes the place of a fourth
						    // value in the second set of ordered pairs for register 605.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, khAltgStm1, 605, 3)));
						    // This second-set event takes N+23.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 0 then 32, number N+24.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 32, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 0 then 48, number N+25, which ends the pairs that start with
						    // 0.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 48, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // khAltgStm1 as the first value comes next, matching its second place
						    // in the order. This event takes N+26.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    khAltgStm1, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values khAltgStm1 then 32, number N+27.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    khAltgStm1, 32, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values khAltgStm1 then 48, number N+28.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    khAltgStm1, 48, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Pairs starting with 32 begin here, number N+29.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    32, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 32 then khAltgStm1, number N+30.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    32, khAltgStm1, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 32 then 48, number N+31.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    32, 48, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Pairs starting with 48 begin here, number N+32.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    48, 0, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 48 then khAltgStm1, number N+33.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    48, khAltgStm1, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // The (48,32) pair ends the second set at N+34, so register 605 holds
						    // 24 events in all.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 1, 0, Util.GetEpoch(DateTime.UtcNow),
						    48, 32, 605, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Pulse datum index 2 (register 606) is also limited to revision 1029 up.
					    // It holds every ordered pair of two different values from {0, 1, 2},
					    // which is 6 events.
					    if(eventRevisionLevel >= 1029)
					    {
						    // The first register-606 event takes N+35 from revision 1029 up. The
						    // six pairs take N+35 through N+40.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 1, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 0 then 2, number N+36.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    0, 2, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 1 then 0, number N+37.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 0, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 1 then 2, number N+38.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    1, 2, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // Values 2 then 0, number N+39.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 0, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    if(eventRevisionLevel >= 1029)
					    {
						    // The (2,1) pair is the last pulse event, N+40. The next number goes
						    // to analog datum 0.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.UInt16, 0, 2, 0, Util.GetEpoch(DateTime.UtcNow),
						    2, 1, 606, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    // From revision 1029 up, _eventNumber now sits 41 above its value on
						    // entry.
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    //================= Analog Configuration Data ==================================================================================
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfRd.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfRd.Value,
					    620, 3)));
					    // Datum 0 of group 1 reads PrmS_DfRd. It uses the eEvtProc_Ch_1_Real type
					    // in place of UInt16, and its values come from the configuration rather
					    // than fixed pairs. It takes N+8 below 1026 and N+41 from 1029 up.
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Analog group 1 (first argument 1) uses register 620 plus twice the datum
					    // index: datum 0 gives 620, datum 11 gives 642. Each event carries the
					    // configured value shifted by 0.5, then the value itself. For the first
					    // two datums the shift is down, so a value of 10 gives 9.5 and 10. From
					    // datum 2 on it is up, so 10 gives 10.5 and 10. The cast applies to the
					    // value alone, so the 0.5 is added in double.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 1, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_Visc.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_Visc.Value,
					    622, 3)));
					    // ScfgList[meterNumber - 1] is evaluated twice per event, once for each
					    // value. A meter number outside the list therefore throws before either
					    // value reaches TestEvents_CreateEvent.
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // From PrmS_IsXp on, the first value is shifted up. A stored 2.0 gives 2.5
					    // then 2.0 on register 624, which is 620 plus twice datum 2.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 2, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_IsXp.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_IsXp.Value,
					    624, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datum 3 reads PrmS_DfFv on register 626, which is 620 plus 6.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 3, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfFv.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfFv.Value,
					    626, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datum 4 reads PrmS_KMfc on register 628.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 4, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_KMfc.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_KMfc.Value,
					    628, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;


					    // Datum 5 reads PrmS_DfEg on register 630. From 1029 up it is event N+46.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 5, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfEg.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfEg.Value,
					    630, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datum 6 reads PrmS_DfDn on register 632.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 6, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfDn.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfDn.Value,
					    632, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datum 7 reads PrmS_DfVp on register 634.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 7, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfVp.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfVp.Value,
					    634, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datum 8 reads PrmS_Saln on register 636. It is the last group 1 datum
					    // that takes the same shape at every revision before datum 11.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 8, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_Saln.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_Saln.Value,
					    636, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Datums 9 and 10 keep registers 638 and 640 in both branches. Only their
					    // event class, stream and values change with the revision.
					    if(eventRevisionLevel < 1030)
					    {
						    // Revision 1029 also lands in this branch. It therefore combines the
						    // full 1029 pulse set with configured values for datums 9 and 10.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 9, 0, Util.GetEpoch(DateTime.UtcNow),
						    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfCt.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfCt.Value,
						    638, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;

						    // Datum 10 reads PrmS_DfCp on register 640 and keeps the shift of 0.5
						    // up.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 10, 0, Util.GetEpoch(DateTime.UtcNow),
						    (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfCp.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_DfCp.Value,
						    640, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }
					    else
					    {
						    // From revision 1030 up, these two are stream events with stream 0
						    // instead of the stream passed in. They carry fixed values that differ
						    // by 10: 100.15 and 110.15 for datum 9, 105.25 and 115.25 for datum
						    // 10. They do not read ScfgList at all.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, 0,
						    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 9, 0, Util.GetEpoch(DateTime.UtcNow),
						    (float)(100.15), (float)(100.15 + 10),
						    638, 3)));
						    // Both branches add exactly two events. The count and the numbering of
						    // everything after this point do not depend on which branch ran.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;

						    // Each sum is worked out in double before the cast to float. 115.25 is
						    // a multiple of a quarter and comes through exactly, while 100.15 and
						    // 110.15 become the nearest float values.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, 0,
						    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 10, 0, Util.GetEpoch(DateTime.UtcNow),
						    (float)(105.25), (float)(105.25 + 10),
						    640, 3)));
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }

					    // Datum 11 reads PrmS_Shrk on register 642. It is N+19 below 1026 and N+52
					    // from 1029 up.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 11, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_Shrk.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_Shrk.Value,
					    642, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // This event takes its datum index from khAltgDtyp through a byte cast and
					    // uses the next register, 644. It carries the same PrmS_Shrk pair as datum
					    // 11. As the thirteenth event it makes group 1 thirteen events long at
					    // every revision.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, (byte)khAltgDtyp, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].PrmS_Shrk.Value + 0.5, (float)moduleData.ScfgList[meterNumber - 1].PrmS_Shrk.Value,
					    644, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Analog group 2 keeps the second argument at 0 and counts the third from
					    // 0 to 9, alternating a factor and a rate for Mfip0 through Mfip4. The
					    // register is 660 plus twice the third argument: 660 for the first, 678
					    // for the last. Every value here is shifted down by 0.5.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 0, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip0_Fctr.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip0_Fctr.Value,
					    660, 3)));
					    // Group 2 begins at register 660. Below 1026 this event takes N+21, and
					    // from 1029 up it takes N+54.
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // The third argument is 1, so the register is 662. Here, unlike groups 1
					    // and 3, the third argument rather than the second picks the register.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 1, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip0_Rate.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip0_Rate.Value,
					    662, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip1 factor: third argument 2, register 664.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 2, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip1_Fctr.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip1_Fctr.Value,
					    664, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip1 rate: third argument 3, register 666.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 3, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip1_Rate.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip1_Rate.Value,
					    666, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip2 factor: third argument 4, register 668. From 1029 up it is event
					    // N+58.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 4, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip2_Fctr.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip2_Fctr.Value,
					    668, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip2 rate: third argument 5, register 670.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 5, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip2_Rate.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip2_Rate.Value,
					    670, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip3 factor: third argument 6, register 672.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 6, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip3_Fctr.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip3_Fctr.Value,
					    672, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip3 rate: third argument 7, register 674.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 7, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip3_Rate.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip3_Rate.Value,
					    674, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip4 factor: third argument 8, register 676.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 8, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip4_Fctr.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip4_Fctr.Value,
					    676, 3)));
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;

					    // Mfip4 rate: third argument 9, register 678. A stored 3.0 gives 2.5 then
					    // 3.0.
					    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
					    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
					    EventFact.eDatumType.eEvtProc_Ch_1_Real, 2, 0, 9, Util.GetEpoch(DateTime.UtcNow),
					    (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip4_Rate.Value - 0.5, (float)moduleData.ScfgList[meterNumber - 1].Mfia_Mfip4_Rate.Value,
					    678, 3)));
					    // This is the tenth and last group 2 event, N+30 below 1026 and N+63 from
					    // 1029 up. Group 3 numbering starts right after it.
					    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
					    eventList[eventList.Count - 1].lostEventCount = 0;


					    // Analog group 3 adds 32 events, one per index 0 to 31, from ScazList for
					    // the same 1-based meter. A byte index is enough because the bound is 32.
					    for(byte index = 0; index < 32; index++)
					    {
						    // The register is 700 plus twice the index, so index 0 gives 700 and
						    // index 31 gives 762. That fits in the ushort cast. Molf(index) is
						    // called twice, once for the value shifted down by 0.5 and once for
						    // the value itself.
						    eventList.Add(new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwapWords, bSwapBytes,
						    EventFact.eEventClass.StreamDatumPoint, (eProcessorOfflineCode)(eventIsOffline ? 1 : 0), meterNumber, streamNumber,
						    EventFact.eDatumType.eEvtProc_Ch_1_Real, 3, 0, index, Util.GetEpoch(DateTime.UtcNow),
						    (float)moduleData.ScazList[meterNumber - 1].Molf(index).Value - 0.5, (float)moduleData.ScazList[meterNumber - 1].Molf(index).Value,
						    (ushort)(700 + (index * 2)), 3)));
						    // Numbering follows the loop order, so group 3 events take consecutive
						    // numbers after the last group 2 event.
						    eventList[eventList.Count - 1].eventNumber = _eventNumber++;
						    // Group 3 index i takes N+31+i below 1026, N+37+i at 1026, N+41+i at
						    // 1027 and 1028, and N+64+i from 1029 up. Index 31 is therefore the
						    // last event, and _eventNumber leaves the call one past its number.
						    eventList[eventList.Count - 1].lostEventCount = 0;
					    }
				    }
				    catch(Exception ex)
				    {
					    // Any exception ends the build early and only shows the method name and
					    // message. Events added before the failure stay in the list and keep the
					    // numbers they already took from _eventNumber, so the caller gets a
					    // shorter list and the counter keeps its gap. One way to get here is a
					    // meterNumber of 0 or one past the end of ScfgList or ScazList.
					    MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
				    }

				    // The list keeps insertion order, which matches the event numbers assigned
				    // above.
				    return eventList;
			    }
    }
}
