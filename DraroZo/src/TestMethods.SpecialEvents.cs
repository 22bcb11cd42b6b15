/*
 * Builds the list of expected Special-class event facts for one test run against a module. Each
 * fact comes from TestEvents_CreateEvent, is wrapped in an EventFact for the given site, and is
 * stamped with the next value of the shared _eventNumber counter as it is appended. List order
 * therefore matches numbering order, and every call moves the counter on for whatever runs later.
 * A fixed module-level series comes first, then per-meter series for meters enabled both in their
 * own configuration and in the test's MeterEnable mask, then more fixed facts and a last per-meter
 * series. Any exception stops the building, shows a message box, and hands back the facts gathered
 * so far.
 */
using System;
using System.Collections.Generic;
using OBRITO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Reflection;
using System.IO.Ports;
using System.Net.Sockets;
using System.Xml.Serialization;
using Telerik.WinControls.UI.Data;


namespace DraroZo
{
    public partial class TestMethods
    {
        /// <summary>
        /// Reads the swap flags, offline flag, version, revision, meter count and per-meter
        /// configuration from moduleData, and only the MeterEnable mask from configuration; newSite
        /// is passed unchanged into every EventFact. The facts are built in a fixed order, so the
        /// list length depends only on how many meters pass the enable test. For example, with two
        /// enabled meters it holds 26 fixed facts, then 12 and 8 per meter, then 12 fixed facts,
        /// then 2 per meter: 26 + 24 + 16 + 12 + 4 = 82 facts.
        /// </summary>
        private static List<OBRITO.EventFact> Test_EventClass_Special(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            // Created before the try block so that both the normal path and the catch path return
            // the same list, which may be partly filled.
            List<EventFact> returnValue = new List<EventFact>();
            // Everything that can fail, including the per-meter configuration lookups and the
            // SmAlXX calls, sits inside this block, so a failure at any step ends the building at
            // that point.
            try
            {
                // Both swap flags go into every TestEvents_CreateEvent call. Each EventFact
                // constructor reads bSwpW again from moduleData rather than from this local, but
                // the two hold the same value.
                bool bSwpW = moduleData.MdVf.bSwpW;
                bool bSwpB = moduleData.MdVf.bSwpB;
                // usesDST picks the offline code for every fact below: offline when true,
                // online when false.
                bool usesDST = moduleData.MdVf.Istt_Offl.Value;

                // First fact: event id 1, zero timestamp, datum type 3, first value 0. The second
                // value packs the version and revision by shifting Vrsn left by khAltgStm1 bits
                // and adding Rvsn. Because Rvsn is added rather than ORed, the result equals the
                // two parts side by side only while Rvsn stays below the shifted bits. This fact
                // and the next 25 are built whatever the meter count is.
                EventFact new_eventFact0 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 1, 0, (EventFact.eDatumType)0x03, 0u, (uint)((moduleData.MdVf.Vrsn.Value << khAltgStm1) + moduleData.MdVf.Rvsn.Value), 10, 1));
                // _eventNumber is read and then incremented, and it is static because the method
                // is static. The number a fact gets therefore depends on how many facts earlier
                // calls have already produced, not just on its position in this list.
                new_eventFact0.eventNumber = _eventNumber++;
                // lostEventCount is set to 0 explicitly for every fact except two later ones that
                // carry a nonzero count.
                new_eventFact0.lostEventCount = 0;
                returnValue.Add(new_eventFact0);
                // Same event id as the first fact. The first value packs the previous version
                // (Vrsn - 1) with the current Rvsn, and the second value packs the current pair.
                // In the default unchecked context, a Vrsn of 0 makes Vrsn - 1 wrap, so the ushort
                // cast yields 65535 before the shift.
                EventFact new_eventFact1 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 1, 0, (EventFact.eDatumType)0x03, (uint)(((ushort)(moduleData.MdVf.Vrsn.Value - 1) << khAltgStm1) + moduleData.MdVf.Rvsn.Value), (uint)((moduleData.MdVf.Vrsn.Value << khAltgStm1) + moduleData.MdVf.Rvsn.Value), 10, 1));
                new_eventFact1.eventNumber = _eventNumber++;
                new_eventFact1.lostEventCount = 0;

                returnValue.Add(new_eventFact1);

                // Event id 2 with a zero timestamp, both values 0, and trailing arguments 318 and
                // 2, which differ from the 10 and 1 used by the two version facts.
                EventFact new_eventFact2 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 2, 0, (EventFact.eDatumType)0x03, 0, 0, 318, 2));
                new_eventFact2.eventNumber = _eventNumber++;
                new_eventFact2.lostEventCount = 0;

                returnValue.Add(new_eventFact2);

                // Same event id and trailing arguments as the previous fact, but the first value
                // is the current epoch from Util.GetEpoch rather than 0.
                EventFact new_eventFact3 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 2, 0, (EventFact.eDatumType)0x03, Util.GetEpoch(System.DateTime.UtcNow), 0, 318, 2));
                new_eventFact3.eventNumber = _eventNumber++;
                new_eventFact3.lostEventCount = 0;

                returnValue.Add(new_eventFact3);

                // This begins a run of 22 facts with event id 5, datum type 1 and the current
                // epoch as timestamp. Each of the values 1, 4, 8, khAltgStm1, 32, 128, 256, 512,
                // 4096, 8192 and 65535 appears twice: first as the second value with the first
                // value 0, then swapped into the first value with the second value 0.
                EventFact new_eventFact4 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 1, 211, 3));
                new_eventFact4.eventNumber = _eventNumber++;
                new_eventFact4.lostEventCount = 0;

                returnValue.Add(new_eventFact4);

                // This is the swapped twin of the previous fact: 1 moves to the first value and
                // the second value becomes 0, a pattern that repeats for every value in the run.
                EventFact new_eventFact5 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 1, 0, 211, 3));
                new_eventFact5.eventNumber = _eventNumber++;
                new_eventFact5.lostEventCount = 0;

                returnValue.Add(new_eventFact5);

                EventFact new_eventFact6 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 4, 211, 3));
                new_eventFact6.eventNumber = _eventNumber++;
                new_eventFact6.lostEventCount = 0;

                returnValue.Add(new_eventFact6);

                EventFact new_eventFact7 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 4, 0, 211, 3));
                new_eventFact7.eventNumber = _eventNumber++;
                new_eventFact7.lostEventCount = 0;

                returnValue.Add(new_eventFact7);

                EventFact new_eventFact8 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 8, 211, 3));
                new_eventFact8.eventNumber = _eventNumber++;
                new_eventFact8.lostEventCount = 0;

                returnValue.Add(new_eventFact8);

                EventFact new_eventFact9 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 8, 0, 211, 3));
                new_eventFact9.eventNumber = _eventNumber++;
                new_eventFact9.lostEventCount = 0;

                returnValue.Add(new_eventFact9);

                // khAltgStm1 is passed here as a plain value, the same constant that serves as the
                // shift count in the version packing at the top.
                EventFact new_eventFact10 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, khAltgStm1, 211, 3));
                new_eventFact10.eventNumber = _eventNumber++;
                new_eventFact10.lostEventCount = 0;

                returnValue.Add(new_eventFact10);

                EventFact new_eventFact11 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, khAltgStm1, 0, 211, 3));
                new_eventFact11.eventNumber = _eventNumber++;
                new_eventFact11.lostEventCount = 0;

                returnValue.Add(new_eventFact11);

                EventFact new_eventFact12 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 32, 211, 3));
                new_eventFact12.eventNumber = _eventNumber++;
                new_eventFact12.lostEventCount = 0;

                returnValue.Add(new_eventFact12);

                EventFact new_eventFact13 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 32, 0, 211, 3));
                new_eventFact13.eventNumber = _eventNumber++;
                new_eventFact13.lostEventCount = 0;

                returnValue.Add(new_eventFact13);

                EventFact new_eventFact14 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 128, 211, 3));
                new_eventFact14.eventNumber = _eventNumber++;
                new_eventFact14.lostEventCount = 0;

                returnValue.Add(new_eventFact14);

                EventFact new_eventFact15 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 128, 0, 211, 3));
                new_eventFact15.eventNumber = _eventNumber++;
                new_eventFact15.lostEventCount = 0;

                returnValue.Add(new_eventFact15);

                EventFact new_eventFact16 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 256, 211, 3));
                new_eventFact16.eventNumber = _eventNumber++;
                new_eventFact16.lostEventCount = 0;

                returnValue.Add(new_eventFact16);

                EventFact new_eventFact17 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 256, 0, 211, 3));
                new_eventFact17.eventNumber = _eventNumber++;
                new_eventFact17.lostEventCount = 0;

                returnValue.Add(new_eventFact17);

                EventFact new_eventFact18 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 512, 211, 3));
                new_eventFact18.eventNumber = _eventNumber++;
                new_eventFact18.lostEventCount = 0;

                returnValue.Add(new_eventFact18);

                EventFact new_eventFact19 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 512, 0, 211, 3));
                new_eventFact19.eventNumber = _eventNumber++;
                new_eventFact19.lostEventCount = 0;

                returnValue.Add(new_eventFact19);

                EventFact new_eventFact20 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 4096, 211, 3));
                new_eventFact20.eventNumber = _eventNumber++;
                new_eventFact20.lostEventCount = 0;

                returnValue.Add(new_eventFact20);

                EventFact new_eventFact21 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 4096, 0, 211, 3));
                new_eventFact21.eventNumber = _eventNumber++;
                new_eventFact21.lostEventCount = 0;

                returnValue.Add(new_eventFact21);

                EventFact new_eventFact22 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 8192, 211, 3));
                new_eventFact22.eventNumber = _eventNumber++;
                new_eventFact22.lostEventCount = 0;

                returnValue.Add(new_eventFact22);

                EventFact new_eventFact23 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 8192, 0, 211, 3));
                new_eventFact23.eventNumber = _eventNumber++;
                new_eventFact23.lostEventCount = 0;

                returnValue.Add(new_eventFact23);

                // 65535 is the largest ushort value, and this pair with its swapped twin closes
                // the module-level run of event id 5.
                EventFact new_eventFact24 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 65535, 211, 3));
                new_eventFact24.eventNumber = _eventNumber++;
                new_eventFact24.lostEventCount = 0;

                returnValue.Add(new_eventFact24);

                EventFact new_eventFact25 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 65535, 0, 211, 3));
                new_eventFact25.eventNumber = _eventNumber++;
                new_eventFact25.lostEventCount = 0;

                returnValue.Add(new_eventFact25);

                // First per-meter loop. meterNumber is a byte running from 1 to NrMt, so a NrMt of
                // 0 adds nothing here. McfgList is indexed with meterNumber - 1 and must hold at
                // least NrMt entries; a shorter list throws here, and the catch ends the building
                // early.
                for (byte meterNumber = 1; meterNumber <= moduleData.MdVf.NrMt; meterNumber++)
                {
                    // A meter counts only when its MopC_Menb flag is true and bit meterNumber - 1
                    // of MeterEnable is set. For example, a mask of 5 (binary 101) selects meters
                    // 1 and 3 if their configurations also enable them. The shift operand 1 is an
                    // int, so the shift count uses its low five bits and meter 33 would test the
                    // same bit as meter 1. The two later per-meter loops repeat this exact test.
                    if (moduleData.McfgList[meterNumber - 1].MopC_Menb == true && (configuration.testConfiguration.MeterEnable & (1 << (meterNumber - 1))) > 0)
                    {
                        // These facts carry meterNumber in the meter field and pgr 0. The ushort
                        // argument is 8000 + (meterNumber - 1) * 1000 + 9, so meter 1 gives 8009
                        // and meter 2 gives 9009. From meter 59 on, the sum passes 65535 and the
                        // cast wraps; 66009 becomes 473. The values 1, 4, 128, 256, 4096 and 65535
                        // each appear in both slots, making 12 facts per enabled meter.
                        EventFact new_eventFact26 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 1, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact26.eventNumber = _eventNumber++;
                        new_eventFact26.lostEventCount = 0;

                        returnValue.Add(new_eventFact26);


                        // Swapped twin of the previous fact with the same meter and ushort
                        // argument, following the same 0/value then value/0 order as the
                        // module-level run.
                        EventFact new_eventFact27 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 1, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact27.eventNumber = _eventNumber++;
                        new_eventFact27.lostEventCount = 0;

                        returnValue.Add(new_eventFact27);


                        EventFact new_eventFact28 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 4, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact28.eventNumber = _eventNumber++;
                        new_eventFact28.lostEventCount = 0;

                        returnValue.Add(new_eventFact28);


                        EventFact new_eventFact29 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 4, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact29.eventNumber = _eventNumber++;
                        new_eventFact29.lostEventCount = 0;

                        returnValue.Add(new_eventFact29);


                        EventFact new_eventFact30 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 128, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact30.eventNumber = _eventNumber++;
                        new_eventFact30.lostEventCount = 0;

                        returnValue.Add(new_eventFact30);


                        EventFact new_eventFact31 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 128, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact31.eventNumber = _eventNumber++;
                        new_eventFact31.lostEventCount = 0;

                        returnValue.Add(new_eventFact31);


                        EventFact new_eventFact32 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 256, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact32.eventNumber = _eventNumber++;
                        new_eventFact32.lostEventCount = 0;

                        returnValue.Add(new_eventFact32);


                        EventFact new_eventFact33 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 256, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact33.eventNumber = _eventNumber++;
                        new_eventFact33.lostEventCount = 0;

                        returnValue.Add(new_eventFact33);


                        EventFact new_eventFact34 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 4096, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact34.eventNumber = _eventNumber++;
                        new_eventFact34.lostEventCount = 0;

                        returnValue.Add(new_eventFact34);


                        EventFact new_eventFact35 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 4096, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact35.eventNumber = _eventNumber++;
                        new_eventFact35.lostEventCount = 0;

                        returnValue.Add(new_eventFact35);


                        EventFact new_eventFact36 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 65535, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact36.eventNumber = _eventNumber++;
                        new_eventFact36.lostEventCount = 0;

                        returnValue.Add(new_eventFact36);


                        EventFact new_eventFact37 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 65535, 0, (ushort)(8000 + (meterNumber - 1) * 1000 + 9), 3));
                        new_eventFact37.eventNumber = _eventNumber++;
                        new_eventFact37.lostEventCount = 0;

                        returnValue.Add(new_eventFact37);

                    }
                }
                // Second per-meter loop. It runs after the first loop has finished for every
                // meter, so all 12-fact meter series come before any of the 8-fact series in the
                // list and in event numbering.
                for (byte meterNumber = 1; meterNumber <= moduleData.MdVf.NrMt; meterNumber++)
                {
                    // pgr is computed for every meter from 1 to NrMt before the enable check, so
                    // SmAlXX runs and AcS0 is read even for meters that are then skipped. An
                    // exception there aborts the rest of the list through the catch.
                    byte pgr = moduleData.McfgList[meterNumber - 1].SmAlXX(moduleData.McfgList[meterNumber - 1].AcS0.Value).Value;
                    if (moduleData.McfgList[meterNumber - 1].MopC_Menb == true && (configuration.testConfiguration.MeterEnable & (1 << (meterNumber - 1))) > 0)
                    {
                        // These facts put 0 in the meter field and the computed pgr byte in the
                        // next field. The meter shows up only in the ushort argument 8600 +
                        // (meterNumber - 1) * 1000 + 3, so meter 1 gives 8603 and meter 2 gives
                        // 9603. The values 1, 2, 4 and 65535 each appear in both slots, making 8
                        // facts per enabled meter.
                        EventFact new_eventFact38 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 1, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact38.eventNumber = _eventNumber++;
                        new_eventFact38.lostEventCount = 0;

                        returnValue.Add(new_eventFact38);


                        EventFact new_eventFact39 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 1, 0, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact39.eventNumber = _eventNumber++;
                        new_eventFact39.lostEventCount = 0;

                        returnValue.Add(new_eventFact39);


                        EventFact new_eventFact40 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 2, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact40.eventNumber = _eventNumber++;
                        new_eventFact40.lostEventCount = 0;

                        returnValue.Add(new_eventFact40);


                        EventFact new_eventFact41 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 2, 0, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact41.eventNumber = _eventNumber++;
                        new_eventFact41.lostEventCount = 0;

                        returnValue.Add(new_eventFact41);


                        EventFact new_eventFact42 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 4, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact42.eventNumber = _eventNumber++;
                        new_eventFact42.lostEventCount = 0;

                        returnValue.Add(new_eventFact42);


                        // The name ends in 42a, but the fact follows the same pattern as the rest:
                        // it is the swapped twin carrying value 4, and it is numbered in sequence
                        // by _eventNumber like every other fact.
                        EventFact new_eventFact42a = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 4, 0, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact42a.eventNumber = _eventNumber++;
                        new_eventFact42a.lostEventCount = 0;

                        returnValue.Add(new_eventFact42a);


                        EventFact new_eventFact43 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 65535, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact43.eventNumber = _eventNumber++;
                        new_eventFact43.lostEventCount = 0;

                        returnValue.Add(new_eventFact43);


                        EventFact new_eventFact44 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, pgr, 5, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 65535, 0, (ushort)(8600 + (meterNumber - 1) * 1000 + 3), 3));
                        new_eventFact44.eventNumber = _eventNumber++;
                        new_eventFact44.lostEventCount = 0;

                        returnValue.Add(new_eventFact44);

                    }
                }
                // Module-level again. This pair has event id 10 with values (1, 0) and then (0,
                // 1), and a ushort argument of 6.
                EventFact new_eventFact45 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 10, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 1, 0, 6, 3));
                new_eventFact45.eventNumber = _eventNumber++;
                new_eventFact45.lostEventCount = 0;

                returnValue.Add(new_eventFact45);

                EventFact new_eventFact46 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 10, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, 1, 6, 3));
                new_eventFact46.eventNumber = _eventNumber++;
                new_eventFact46.lostEventCount = 0;

                returnValue.Add(new_eventFact46);

                // Event id 11 with first value 0 and second value the current epoch. That epoch
                // comes from its own GetEpoch call, separate from the timestamp, so the two can
                // differ by one if a second boundary passes between the calls.
                EventFact new_eventFact47 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 11, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 0, Util.GetEpoch(System.DateTime.UtcNow), 10, 3));
                new_eventFact47.eventNumber = _eventNumber++;
                new_eventFact47.lostEventCount = 0;

                returnValue.Add(new_eventFact47);

                // These locals name each argument of the call below and match the other facts,
                // except for the offline code. Here it is passed as the raw value 1 or 0 cast to
                // eProcessorOfflineCode, not through offline or online.
                Site _newSite = newSite;
                // Read from moduleData, this equals the bSwpW local used by the other facts, so
                // this fact gets the same swap flags as the rest.
                bool _bSwpW = moduleData.MdVf.bSwpW;
                bool _bSwpB = bSwpB;
                EventFact.eEventClass _eventClass = EventFact.eEventClass.Special;
                // true maps to 1 and false maps to 0. The result reaches TestEvents_CreateEvent
                // only through the cast to eProcessorOfflineCode in the call below.
                int _usesDST = usesDST ? 1 : 0;
                int _meter = 0;
                int _pgr = 0;
                int _eventId = 11;
                // The timestamp is taken once here, before the call. The two values below come
                // from their own GetEpoch calls: one 300 seconds before now and one at now. With
                // now at epoch 1000000, they would be 999700 and 1000000, so their difference
                // stays 300 unless a second boundary falls between the calls.
                uint _timeStamp = Util.GetEpoch(System.DateTime.UtcNow);
                EventFact.eDatumType _datumType = (EventFact.eDatumType)0x01;
                EventFact new_eventFact48 = new EventFact(_newSite, _bSwpW, TestEvents_CreateEvent(_bSwpW, _bSwpB, _eventClass, (eProcessorOfflineCode)_usesDST, (byte)_meter, (byte)_pgr, (ushort)_eventId, _timeStamp, _datumType, Util.GetEpoch(DateTime.UtcNow.AddSeconds(-300)), Util.GetEpoch(System.DateTime.UtcNow), 10, 3));
                new_eventFact48.eventNumber = _eventNumber++;
                new_eventFact48.lostEventCount = 0;

                returnValue.Add(new_eventFact48);

                // Four facts use event id khAltgDtyp cast to ushort and datum type 7, with value
                // pairs (-1, 0), (-1, 1), (0, 1) and (1, 0) in that order. Here the first value is
                // negative, unlike in the other facts.
                EventFact new_eventFact49 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, (ushort)khAltgDtyp, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x07, -1, 0, 6, 3));
                new_eventFact49.eventNumber = _eventNumber++;
                new_eventFact49.lostEventCount = 0;

                returnValue.Add(new_eventFact49);

                EventFact new_eventFact50 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, (ushort)khAltgDtyp, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x07, -1, 1, 6, 3));
                new_eventFact50.eventNumber = _eventNumber++;
                new_eventFact50.lostEventCount = 0;

                returnValue.Add(new_eventFact50);

                EventFact new_eventFact51 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, (ushort)khAltgDtyp, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x07, 0, 1, 6, 3));
                new_eventFact51.eventNumber = _eventNumber++;
                new_eventFact51.lostEventCount = 0;

                returnValue.Add(new_eventFact51);

                EventFact new_eventFact52 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, (ushort)khAltgDtyp, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x07, 1, 0, 6, 3));
                new_eventFact52.eventNumber = _eventNumber++;
                new_eventFact52.lostEventCount = 0;

                returnValue.Add(new_eventFact52);

                // Four facts with event ids 20 and 21 use datum type 3. _eventNumber is read in
                // the arguments before the increment on the next line, so the second value equals
                // the number this fact receives. The low part of the first value is _eventNumber -
                // 10 when the counter is 10 or more (120 gives 110), and (1990 - _eventNumber) %
                // 2000 below 10 (4 gives 1986; the modulo leaves 1981 to 1990 unchanged). ORing
                // with 0 leaves both values as they are.
                EventFact new_eventFact53 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 20, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x03, 0 | ((_eventNumber < 10) ? ((1990 - _eventNumber) % 2000) : (_eventNumber - 10)), 0 | _eventNumber, 65400, 3));
                new_eventFact53.eventNumber = _eventNumber++;
                new_eventFact53.lostEventCount = 0;

                returnValue.Add(new_eventFact53);

                // 131072 is 2 << 16, which matches the lostEventCount of 2 set below; the last
                // fact of this group uses 196608, which is 3 << 16, with a count of 3. The low
                // part is ORed in, so a counter-derived value of 65536 or more would overlap those
                // upper bits.
                EventFact new_eventFact54 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 20, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x03, 131072 | ((_eventNumber < 10) ? ((1990 - _eventNumber) % 2000) : (_eventNumber - 10)), 0 | _eventNumber, 65400, 3));
                new_eventFact54.eventNumber = _eventNumber++;
                // This fact and the event id 21 fact carrying 196608 are the only ones in the list
                // with a nonzero lostEventCount.
                new_eventFact54.lostEventCount = 2;

                returnValue.Add(new_eventFact54);

                // Event id 21 with the same value scheme as event id 20, but the ushort argument
                // is 65280 instead of 65400.
                EventFact new_eventFact55 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 21, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x03, 0 | ((_eventNumber < 10) ? ((1990 - _eventNumber) % 2000) : (_eventNumber - 10)), 0 | _eventNumber, 65280, 3));
                new_eventFact55.eventNumber = _eventNumber++;
                new_eventFact55.lostEventCount = 0;

                returnValue.Add(new_eventFact55);

                EventFact new_eventFact56 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, 0, 0, 21, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x03, 196608 | ((_eventNumber < 10) ? ((1990 - _eventNumber) % 2000) : (_eventNumber - 10)), 0 | _eventNumber, 65280, 3));
                new_eventFact56.eventNumber = _eventNumber++;
                new_eventFact56.lostEventCount = 3;

                returnValue.Add(new_eventFact56);

                // Last per-meter loop, using the same enable test as the earlier two. Its facts
                // follow all module-level facts in the list.
                for (byte meterNumber = 1; meterNumber <= moduleData.MdVf.NrMt; meterNumber++)
                {
                    if (moduleData.McfgList[meterNumber - 1].MopC_Menb == true && (configuration.testConfiguration.MeterEnable & (1 << (meterNumber - 1))) > 0)
                    {
                        // Event id 0x64 (100) with meterNumber in the meter field and values (1,
                        // 2), then (2, 1) in the next fact. The ushort argument is 8000 *
                        // (meterNumber - 1) + 1, a product rather than the sums used above. Meter
                        // 1 gives 1, meter 2 gives 8001 and meter 9 gives 64001, while meter 10
                        // gives 72001, which the cast wraps to 6465.
                        EventFact new_eventFact57 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 0x64, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 1, 2, (ushort)(8000 * (meterNumber - 1) + 1), 3));
                        new_eventFact57.eventNumber = _eventNumber++;
                        new_eventFact57.lostEventCount = 0;

                        returnValue.Add(new_eventFact57);

                        EventFact new_eventFact58 = new EventFact(newSite, moduleData.MdVf.bSwpW, TestEvents_CreateEvent(bSwpW, bSwpB, EventFact.eEventClass.Special, usesDST ? TestMethods.eProcessorOfflineCode.offline : TestMethods.eProcessorOfflineCode.online, meterNumber, 0, 0x64, Util.GetEpoch(System.DateTime.UtcNow), (EventFact.eDatumType)0x01, 2, 1, (ushort)(8000 * (meterNumber - 1) + 1), 3));
                        new_eventFact58.eventNumber = _eventNumber++;
                        new_eventFact58.lostEventCount = 0;

                        returnValue.Add(new_eventFact58);
                    }
                }

            }
            catch (Exception Ex2)
            {
                // The caption is the application's product name, and the text is the name of the
                // current method, found by reflection, followed by the exception message.
                // MessageBox.Show waits for the user to close the box. Nothing is rethrown, so the
                // caller cannot tell a partial list from a full one. _eventNumber has already
                // advanced for every fact added before the failure; a fact whose construction
                // threw is neither counted nor added.
                System.Windows.Forms.MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + Ex2.Message, System.Windows.Forms.Application.ProductName);
            }

            // This is the only exit. It returns the full list on success and the prefix built so
            // far after an exception.
            return returnValue;
        }
    }
}
