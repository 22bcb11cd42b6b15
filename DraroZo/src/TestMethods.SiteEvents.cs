/*
 * Builds a fixed list of SiteDatumPoint test events for one site from the module's swap flags,
 * version and offline flag. Each event is encoded by TestEvents_CreateEvent, wrapped in an
 * EventFact with the site and word-swap flag, stamped with the next value of the shared
 * _eventNumber counter and a zero lost count, and then appended in build order. The module version
 * decides which optional groups are added. Every call advances _eventNumber, so numbering carries
 * on across calls. An exception stops the build, shows a message box and returns whatever was
 * built before it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using OBRITO;

namespace DraroZo
{
    public partial class TestMethods
    {
        /// <summary>
        /// Returns the events in the order they were built, so event numbers rise along the list.
        /// The count depends on ModuleVersion. Version 768 gives 4 + 1 + 10 + 3 = 18 events.
        /// Version 800 adds the two khAltgStm1 events, for 20. Version 1025 drops those two and
        /// adds the five UInt8 events, for 4 + 1 + 10 + 5 + 3 = 23.
        /// </summary>
        private static List<EventFact> Test_EventClass_SiteDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            // The list is created outside the try so that the return after the catch still has a
            // list to hand back, holding any events added before a failure.
            List<EventFact> selectedObjects = new List<EventFact>();

            try
            {
                // The swap flags and the commissioning state are read once and reused for every
                // event below. ProcessorOffline selects eProcessorNotCommissioned over
                // eCommissioned for all events built in this call.
                bool bSwapWords = moduleData.MdVf.bSwpW;
                bool bSwapBytes = moduleData.MdVf.bSwpB;
                // Compared below against 768, 1025 and 1024 to choose which event groups are
                // emitted.
                UInt16 ModuleVersion = moduleData.MdVf.Vrsn.Value;
                Boolean ProcessorOffline = moduleData.MdVf.Istt_Offl.Value;

                // The first four events are identical except for the value pair passed after the
                // timestamp: (0,2), (2,0), (0,4) and (4,0). Each call to Util.GetEpoch reads the
                // clock again, so timestamps within one list can differ.
                var splitAlarmsEvent = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline: eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        0, 2,
                        (UInt16)119,
                        (UInt16)3));

                // Post-increment gives this event the counter's current value and advances the
                // shared counter. If _eventNumber is 5 on entry, these four events get 5, 6, 7 and
                // 8.
                splitAlarmsEvent.eventNumber = _eventNumber++;
                // Each event built here is given a lost count of zero.
                splitAlarmsEvent.lostEventCount = 0;
                selectedObjects.Add(splitAlarmsEvent);

                var splitAlarmsEvent1 = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        2, 0,
                        (UInt16)119,
                        (UInt16)3));

                splitAlarmsEvent1.eventNumber = _eventNumber++;
                splitAlarmsEvent1.lostEventCount = 0;
                selectedObjects.Add(splitAlarmsEvent1);

                var splitAlarmsEvent2 = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        0, 4,
                        (UInt16)119,
                        (UInt16)3));

                splitAlarmsEvent2.eventNumber = _eventNumber++;
                splitAlarmsEvent2.lostEventCount = 0;
                selectedObjects.Add(splitAlarmsEvent2);

                var splitAlarmsEvent3 = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        4, 0,
                        (UInt16)119,
                        (UInt16)3));

                splitAlarmsEvent3.eventNumber = _eventNumber++;
                splitAlarmsEvent3.lostEventCount = 0;
                selectedObjects.Add(splitAlarmsEvent3);

                // True only for versions 769 through 1024 inclusive.
                if (ModuleVersion > 768 && ModuleVersion < 1025)
                {
                    // Uses the same value-pair pattern as the first four events, with khAltgStm1
                    // in the second position here and in the first position in the next block.
                    var audioPlaySplitter = new EventFact(newSite, moduleData.MdVf.bSwpW,
                        TestEvents_CreateEvent(
                            bSwapWords, bSwapBytes,
                            EventFact.eEventClass.SiteDatumPoint,
                            ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                            0, 0,
                            EventFact.eDatumType.UInt16,
                            0, 0, 0,
                            Util.GetEpoch(DateTime.UtcNow),
                            0, khAltgStm1,
                            (UInt16)119,
                            (UInt16)3));

                    audioPlaySplitter.eventNumber = _eventNumber++;
                    audioPlaySplitter.lostEventCount = 0;
                    selectedObjects.Add(audioPlaySplitter);
                }
                // Has the same range test as the block above, so these two events are added
                // together or not at all.
                if (ModuleVersion > 768 && ModuleVersion < 1025)
                {
                    // The variable name is reused legally, because each if block has its own
                    // scope.
                    var audioPlaySplitter = new EventFact(newSite, moduleData.MdVf.bSwpW,
                        TestEvents_CreateEvent(
                            bSwapWords, bSwapBytes,
                            EventFact.eEventClass.SiteDatumPoint,
                            ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                            0, 0,
                            EventFact.eDatumType.UInt16,
                            0, 0, 0,
                            Util.GetEpoch(DateTime.UtcNow),
                            khAltgStm1, 0,
                            (UInt16)119,
                            (UInt16)3));

                    audioPlaySplitter.eventNumber = _eventNumber++;
                    audioPlaySplitter.lostEventCount = 0;
                    selectedObjects.Add(audioPlaySplitter);
                }
                // Datum type eEvtProc_Ch_1_Real is passed with the 0x01 address and the float pair 13.8f and
                // 14.696f. The other events pass UInt16 values.
                var measuredVoltageEvent = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.eEvtProc_Ch_1_Real,
                        0x01, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        13.8f, 14.696f,
                        (UInt16)119,
                        (UInt16)3));

                // The 0x01 real-valued event sits after the optional khAltgStm1 pair and before
                // the loops, so its event number shifts by two between versions inside and outside
                // 769–1024.
                measuredVoltageEvent.eventNumber = _eventNumber++;
                measuredVoltageEvent.lostEventCount = 0;
                selectedObjects.Add(measuredVoltageEvent);

                // This test and the >= 1025 test below are complementary, so exactly one of the
                // two ten-event loops runs for any version.
                if (ModuleVersion < 1025)
                {
                    // The byte counter runs 0 to 9, giving ten events with group value 8 and index
                    // i. The value pair is (i, i+1) and the third UInt16 is 90 + i. For example, i
                    // = 0 gives 90 and i = 9 gives 99.
                    for (byte i = 0; i <= 9; i++)
                    {
                        var bridgeStatus = new EventFact(newSite, moduleData.MdVf.bSwpW,
                            TestEvents_CreateEvent(
                                bSwapWords, bSwapBytes,
                                EventFact.eEventClass.SiteDatumPoint,
                                ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                                0, 0,
                                EventFact.eDatumType.UInt16,
                                8, i, 0,
                                Util.GetEpoch(DateTime.UtcNow),
                                (UInt16)i, (UInt16)(i + 1),
                                (UInt16)(90 + i),
                                (UInt16)3));

                        bridgeStatus.eventNumber = _eventNumber++;
                        bridgeStatus.lostEventCount = 0;
                        selectedObjects.Add(bridgeStatus);
                    }
                }
                if (ModuleVersion >= 1025)
                {
                    // Matches the earlier loop except for the third UInt16.
                    for (byte i = 0; i <= 9; i++)
                    {
                        // The loop computes 65516 + i as an int before the cast. i = 0 gives 65516
                        // and i = 9 gives 65525, both below 65535, so the UInt16 cast does not
                        // wrap.
                        var bridgeStatus = new EventFact(newSite, moduleData.MdVf.bSwpW,
                            TestEvents_CreateEvent(
                                bSwapWords, bSwapBytes,
                                EventFact.eEventClass.SiteDatumPoint,
                                ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                                0, 0,
                                EventFact.eDatumType.UInt16,
                                8, i, 0,
                                Util.GetEpoch(DateTime.UtcNow),
                                (UInt16)i, (UInt16)(i + 1),
                                (UInt16)(65516 + i),
                                (UInt16)3));

                        bridgeStatus.eventNumber = _eventNumber++;
                        bridgeStatus.lostEventCount = 0;
                        selectedObjects.Add(bridgeStatus);
                    }
                }
                // This block runs under the same version condition as the loop above, so these
                // five events follow the ten from that loop.
                if (ModuleVersion >= 1025)
                {
                    // The loop builds five events, i = 0 to 4, with group value 9 and datum type
                    // UInt8. The value pair is still passed as UInt16 casts, and the third value
                    // runs from 65516 to 65520.
                    for (byte i = 0; i <= 4; i++)
                    {
                        var horn = new EventFact(newSite, moduleData.MdVf.bSwpW,
                            TestEvents_CreateEvent(
                                bSwapWords, bSwapBytes,
                                EventFact.eEventClass.SiteDatumPoint,
                                ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                                0, 0,
                                EventFact.eDatumType.UInt8,
                                9, i, 0,
                                Util.GetEpoch(DateTime.UtcNow),
                                (UInt16)i, (UInt16)(i + 1),
                                (UInt16)(65516 + i),
                                (UInt16)3));

                        horn.eventNumber = _eventNumber++;
                        horn.lostEventCount = 0;
                        selectedObjects.Add(horn);
                    }
                }

                // The last three events are added for every version. They use group 0x0e and 120
                // instead of 119.
                var channelAvailable = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,                        
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0x0e, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        (UInt16)0, (UInt16)480,
                        (UInt16)120,
                        (UInt16)3));

                channelAvailable.eventNumber = _eventNumber++;
                channelAvailable.lostEventCount = 0;
                selectedObjects.Add(channelAvailable);

                // Uses the same group and index as the previous event and differs only in the
                // second value, 31 instead of 480.
                var ovsChannelSelected = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0x0e, 0, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        (UInt16)0, (UInt16)31,
                        (UInt16)120,
                        (UInt16)3));

                ovsChannelSelected.eventNumber = _eventNumber++;
                ovsChannelSelected.lostEventCount = 0;
                selectedObjects.Add(ovsChannelSelected);

                // Moves to index 1 under group 0x0e and reverses the pattern, putting 15 first and
                // 0 second.
                var testStatus = new EventFact(newSite, moduleData.MdVf.bSwpW,
                    TestEvents_CreateEvent(
                        bSwapWords, bSwapBytes,
                        EventFact.eEventClass.SiteDatumPoint,
                        ProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                        0, 0,
                        EventFact.eDatumType.UInt16,
                        0x0e, 1, 0,
                        Util.GetEpoch(DateTime.UtcNow),
                        (UInt16)15, (UInt16)0,
                        (UInt16)120,
                        (UInt16)3));

                testStatus.eventNumber = _eventNumber++;
                testStatus.lostEventCount = 0;
                selectedObjects.Add(testStatus);
            }
            catch (Exception x)
            {
                // The exception is not rethrown. Any event numbers already taken by built events
                // stay consumed, and the caller receives the partial list without any sign of the
                // failure beyond the dialog.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + x.Message, Application.ProductName);
            }

            // Returns the complete list on success, or the events built before the exception.
            return selectedObjects;
        }
    }
}
