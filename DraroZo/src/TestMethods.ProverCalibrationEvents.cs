/*
 * Builds lists of synthetic EventFact records for test runs, one list per call, for a given site,
 * module and meter. The prover datum point builder only reads the module's swap flags and hands
 * back an empty list. The transmitter calibration builder checks the module version and the
 * meter's enable flags. It then walks every value of the scaling code enum and filters them by
 * product group. For each code it keeps, it appends a fixed run of calibration events, numbering
 * each one from the class-wide _eventNumber counter. In both builders any exception is shown in a
 * message box, and whatever list exists at that point is still returned, so callers never see the
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using OBRITO;

namespace DraroZo
{
    public partial class TestMethods
    {
        #region Test Events

        //=======================================================================
        // Test_EventClass_ProverDatumPoint - reads the swap flags and
        //                                    returns no test events
        //=======================================================================
        static private List<EventFact> Test_EventClass_ProverDatumPoint( Site newSite, ModuleData moduleData, Configuration configuration )
        {
            // This method never adds events, so the returned list is always empty; the try/catch
            // only reports a failure while reading the swap flags.
            List<EventFact> eventList = new List<EventFact>();

            try
            {
                // This property read is the only work inside the try, so a null moduleData or MdVf
                // would throw here and end up in the catch below, which still returns the empty
                // list.
                Boolean bSwapWords = moduleData.MdVf.bSwpW;                                // save current swap flags
                Boolean bSwapBytes = moduleData.MdVf.bSwpB;
            }
            catch( Exception err )
            {
                // The caption is the application's product name and the text starts with this
                // method's name from reflection, for example "Test_EventClass_ProverDatumPoint
                // Exception:" followed by the error message. Execution then falls through to the
                // return, so callers get a list instead of an exception.
                MessageBox.Show( MethodInfo.GetCurrentMethod().Name + " Exception: \n" + err.Message, Application.ProductName );
            }

            // With no events added, callers always receive a new, empty list from this method,
            // never null.
            return eventList;
        }
        #endregion

        //=======================================================================
        // Test_EventClass_TransmitterCalibration - add test events for meter
        //=======================================================================
        private static List<EventFact> Test_EventClass_TransmitterCalibration( Site newSite, ModuleData moduleData, Configuration configuration, byte meterID )
        {
            // Events are appended in the exact order they are built below. The caller receives
            // this list either fully built, empty when the gates below fail, or partly built when
            // an exception interrupts the loop.
            List<EventFact> eventList = new List<EventFact>();

            // The single try covers all event construction. If one EventFact constructor or helper
            // throws midway, the events already added stay in the list and _eventNumber keeps the
            // values it has already handed out.
            try
            {
                Boolean bSwapWords = moduleData.MdVf.bSwpW;                                    // save current swap flags
                Boolean bSwapBytes = moduleData.MdVf.bSwpB;

                // The offline flag is read once here, so every event built in this call carries
                // the same offline code (1 when set, 0 when clear), even if the flag changes while
                // the loop runs.
                Boolean currentState = moduleData.MdVf.Istt_Offl.Value;
                
                // Modules below this version get no events at all. Past the version check, the
                // meter also has to pass two checks: its own MopC_Menb flag, and bit (meterID - 1)
                // of MeterEnable. For example, meterID 3 tests mask 1 << 2 = 4, and MeterEnable
                // 0x05 gives 5 & 4 = 4, so the meter is enabled. meterID is 1-based. A value of 0
                // indexes McfgList at -1 and throws, which the catch reports. The shift is done on
                // an int, so C# uses only the low five bits of the shift count.
                if( moduleData.MdVf.Vrsn.Value >= 1028 )
                {
                    // add transmitter calibration test events
                    if( (moduleData.McfgList[meterID - 1].MopC_Menb == true) && 
                            (configuration.testConfiguration.MeterEnable & ( 1 << ( meterID - 1 ) )) > 0 )
                    {

                        // Only the first three sub-group events pass this sessionID of 1 as their
                        // last helper argument. The later ones pass their own fixed codes instead.
                        Byte sessionID = 1;
                        // The product group is read once per call. It decides below whether the
                        // PrimaryInput and WaterContent codes produce events.
                        Byte productGroup = moduleData.McfgList[meterID - 1].Mcls_PrdG.Value;
                        // Two meter-type flags are packed into a value from 0 to 3: Mcls_Mtyp_Dvce
                        // adds 2 and Mcls_Mtyp_PriI adds 1. For example, Dvce true and PriI false
                        // gives 2. That value is stored in primaryInput on every event built in
                        // this call.
                        Byte primaryInputScalingConfiguration = (Byte)((moduleData.McfgList[meterID - 1].Mcls_Mtyp_Dvce.Value ? 2 : 0) + (moduleData.McfgList[meterID - 1].Mcls_Mtyp_PriI.Value ? 1 : 0));

                        // Enum.GetValues returns the members sorted by their underlying value, so
                        // scaling codes are processed in ascending order. Each kept code yields
                        // the same 20 events. With all five handled codes present, that is 100
                        // events. Product group 0 keeps only the three unconditional codes, giving
                        // 60. Group 9 keeps four codes, giving 80.
                        foreach( EventFact.eTransmitterCalibration_MeterInputScalingCodes codeRef in Enum.GetValues( typeof( EventFact.eTransmitterCalibration_MeterInputScalingCodes ) ).Cast<EventFact.eTransmitterCalibration_MeterInputScalingCodes>() )
                        {
                            // The enum value is narrowed to a byte and matched against byte-cast
                            // case labels. The same byte is passed to every event as its scaling
                            // code.
                            Byte primaryInputScalingCode = (Byte)codeRef;

                            // This switch decides which scaling codes get events. The three codes
                            // listed first always get events, PrimaryInput and WaterContent
                            // depend on the product group, and any other enum member is skipped by
                            // the default case. A new enum member therefore produces no events
                            // until it is given a case here.
                            switch( primaryInputScalingCode )
                            {
                                // These three codes break out of the switch with no condition, so
                                // they always reach the event construction below.
                                case (Byte)EventFact.eTransmitterCalibration_MeterInputScalingCodes.FlowingDensity:
                                case (Byte)EventFact.eTransmitterCalibration_MeterInputScalingCodes.Temperature:
                                case (Byte)EventFact.eTransmitterCalibration_MeterInputScalingCodes.Pressure:
                                    break;

                                case (Byte)EventFact.eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput:
                                    if( productGroup == 0 )
                                    {
                                        // Inside the switch, continue skips to the next scaling
                                        // code in the foreach. Here it means product group 0 gets
                                        // no PrimaryInput events.
                                        continue;
                                    }
                                    break;

                                case (Byte)EventFact.eTransmitterCalibration_MeterInputScalingCodes.WaterContent:
                                    if( (productGroup == 0) || (productGroup == 9) )
                                    {
                                        // Product groups 0 and 9 get no WaterContent events.
                                        continue;
                                    }
                                    break;

                                default:
                                    continue;
                            }

                            // altID is declared inside the loop, so it restarts at 0 for each
                            // scaling code. The 14 sub-group events post-increment it and receive
                            // 0 through 13, in build order.
                            Byte altID = 0;
                            // Every event gets a lost event count of 0. Nothing in this method
                            // changes the value.
                            UInt16 lostEvents = 0;

                            // Every event reads the swap flags and the offline flag at the
                            // moment it is built, rather than using the copies saved above. The
                            // two float values in each sub-group event are nearly equal, for
                            // example 100.0 and 100.00001, which gives a small nonzero difference
                            // between them.
                            EventFact temp1 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, true, sessionID ), Util.GetEpoch( DateTime.UtcNow ),
                                                            100.0f, 100.00001f, 65100, 3 );

                            // The post-increment hands the current counter value to this event and
                            // then advances the shared static counter. For example, a counter at
                            // 500 gives temp1 number 500 and leaves 501 for temp2. The counter is
                            // never reset here, so numbers continue across calls and meters. Float
                            // spacing near 100 is about 7.6e-6, so 100.00001f is stored as roughly
                            // 100.0000076, keeping a nonzero gap from 100.0f.
                            temp1.eventNumber = _eventNumber++; temp1.lostEventCount = lostEvents; temp1.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp1 );

                            //=== transmitter calibration under temperature event
                            EventFact temp2 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, true, true, sessionID ), Util.GetEpoch( DateTime.UtcNow ),
                                                            200.0f, 200.00002f, 65100, 3 );

                            // This is the only sub-group event that passes true for both boolean
                            // helper arguments. It uses altID 1 and sessionID 1, and its value
                            // pair is 200.0f and about 200.0000153 once rounded to a float.
                            temp2.eventNumber = _eventNumber++; temp2.lostEventCount = lostEvents; temp2.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp2 );

                            //=== transmitter calibration over temperature event
                            EventFact temp3 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, true, false, sessionID ), Util.GetEpoch( DateTime.UtcNow ),
                                                            300.0f, 300.0f, 65100, 3 );

                            // Here the two booleans are true then false and the two values are
                            // equal, so this event's difference is exactly zero. It is the last
                            // event that passes sessionID.
                            temp3.eventNumber = _eventNumber++; temp3.lostEventCount = lostEvents; temp3.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp3 );

                            //=== transmitter calibration start event
                            EventFact temp30 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 2 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // From this event on, both booleans are false, and the helper's last
                            // argument is a fixed code rather than sessionID. Here that code is 2,
                            // with altID 3.
                            temp30.eventNumber = _eventNumber++; temp30.lostEventCount = lostEvents; temp30.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp30 );

                            //=== transmitter calibration as found test point error event
                            EventFact temp4 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 3 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            1000.0f, 1000.0f, 65100, 3 );

                            // Equal values again, 1000.0f twice, so this event also has a zero
                            // difference. It uses altID 4 and code 3.
                            temp4.eventNumber = _eventNumber++; temp4.lostEventCount = lostEvents; temp4.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp4 );

                            //=== transmitter calibration as found average
                            EventFact temp5 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 4 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            10.0f, 10.00001f, 65100, 3 );

                            // Near 10 the float spacing is about 9.5e-7, so 10.00001f is stored as
                            // roughly 10.0000095. It uses altID 5 and code 4.
                            temp5.eventNumber = _eventNumber++; temp5.lostEventCount = lostEvents; temp5.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp5 );

                            //=== transmitter calibration as left test point error event
                            EventFact temp6 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 5 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            500.0f, 500.0f, 65100, 3 );

                            // It uses altID 6 and code 5, with both values 500.0f.
                            temp6.eventNumber = _eventNumber++; temp6.lostEventCount = lostEvents; temp6.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp6 );

                            //=== transmitter calibration as left average
                            EventFact temp7 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 6 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            250.0f, 250.00002f, 65100, 3 );

                            // It uses altID 7 and code 6. 250.00002f rounds to about 250.0000153,
                            // since the spacing between 128 and 256 is about 1.5e-5.
                            temp7.eventNumber = _eventNumber++; temp7.lostEventCount = lostEvents; temp7.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp7 );

                            //=== transmitter calibration as left adjusted test point error event
                            EventFact temp8 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 7 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            750.0f, 750.0f, 65100, 3 );

                            // It uses altID 8 and code 7, with equal values of 750.0f.
                            temp8.eventNumber = _eventNumber++; temp8.lostEventCount = lostEvents; temp8.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp8 );

                            //=== transmitter calibration as adjusted found test point error event
                            EventFact temp9 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 10 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // The codes jump from 7 to 10 here, and this event uses altID 9. This
                            // event and the five sub-group events after it all pass 0.0f and
                            // 0.00001f as their values.
                            temp9.eventNumber = _eventNumber++; temp9.lostEventCount = lostEvents; temp9.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp9 );

                            //=== transmitter calibration as adjusted found average
                            EventFact temp10 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 11 ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // It uses altID 10 and code 11. After this line altID stands at 11.
                            temp10.eventNumber = _eventNumber++; temp10.lostEventCount = lostEvents; temp10.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp10 );

                            EventFact temp16 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, khAltgDtyp ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // This event is built before temp11, so it takes altID 11, and temp11
                            // and temp12 get 12 and 13. Its last helper argument is the class
                            // constant khAltgDtyp instead of a literal code.
                            temp16.eventNumber = _eventNumber++; temp16.lostEventCount = lostEvents; temp16.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp16 );

                            //=== transmitter calibration as adjusted left test point error event
                            EventFact temp11 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 0x0D ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // It uses altID 12 and code 0x0D, which is 13.
                            temp11.eventNumber = _eventNumber++; temp11.lostEventCount = lostEvents; temp11.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp11 );

                            //=== transmitter calibration as adjusted left average
                            EventFact temp12 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 0,
                                                            TestEvents_CreateTransmitterCalibrationEventSubGroup( altID++, false, false, 0x0E ), Util.GetEpoch( DateTime.UtcNow ),
                                                            0.0f, 0.00001f, 65100, 3 );

                            // This is the last sub-group event: altID 13 and code 0x0E, which is
                            // 14. altID ends at 14 and is discarded when the loop moves to the
                            // next scaling code.
                            temp12.eventNumber = _eventNumber++; temp12.lostEventCount = lostEvents; temp12.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp12 );

                            //=== transmitter calibration session state change event - down branch 0 - 3
                            EventFact temp13 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x03 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x04 ), 65100, 3 );

                            // The remaining six events pass 1 instead of 0 in the argument after
                            // the scaling code, and 0 where the sub-group went. Their two value
                            // slots are filled by the session state helper, each call with a first
                            // argument of 0. This one pairs codes 3 and 4.
                            temp13.eventNumber = _eventNumber++; temp13.lostEventCount = lostEvents; temp13.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp13 );

                            //=== transmitter calibration session state change event - right to left 0 - 2
                            EventFact temp14 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x02 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x01 ), 65100, 3 );

                            // The two value slots pair codes 2 and 1.
                            temp14.eventNumber = _eventNumber++; temp14.lostEventCount = lostEvents; temp14.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp14 );

                            //=== transmitter calibration session state change event - up 0 - 4
                            EventFact temp15 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x04 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x03 ), 65100, 3 );

                            // This event pairs codes 4 and 3. temp18 passes the same pair, so the
                            // two differ only in event number and possibly timestamp.
                            temp15.eventNumber = _eventNumber++; temp15.lostEventCount = lostEvents; temp15.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp15 );

                            //=== transmitter calibration session state change event - 0 to 4
                            EventFact temp17 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x00 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x04 ), 65100, 3 );

                            // This event pairs codes 0 and 4.
                            temp17.eventNumber = _eventNumber++; temp17.lostEventCount = lostEvents; temp17.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp17 );

                            //=== transmitter calibration session state change event - 4 to 3
                            EventFact temp18 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x04 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x03 ), 65100, 3 );

                            // This event pairs codes 4 and 3, the same values as temp15.
                            temp18.eventNumber = _eventNumber++; temp18.lostEventCount = lostEvents; temp18.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp18 );

                            //=== transmitter calibration session state change event - 4 to 2
                            EventFact temp19 = new EventFact( newSite, moduleData.MdVf.bSwpW, moduleData.MdVf.bSwpB,
                                                            EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, (eProcessorOfflineCode)( currentState ? 1 : 0 ), meterID, 
                                                            EventFact.eDatumType.UInt16, primaryInputScalingCode, 1,
                                                            0, Util.GetEpoch( DateTime.UtcNow ),
                                                            TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x04 ), TestEvents_CreateTransmitterCalibrationSessionStateValue( 0, 0x02 ), 65100, 3 );

                            // This event pairs codes 4 and 2. It closes the run of 20 events for
                            // this scaling code: 14 sub-group events, then 6 state change events.
                            temp19.eventNumber = _eventNumber++; temp19.lostEventCount = lostEvents; temp19.primaryInput = primaryInputScalingConfiguration; eventList.Add( temp19 );
                        }
                    }
                }
            }
            catch( Exception err )
            {
                // Any exception from the version, enable or list reads, or from event
                // construction, lands here. It shows this method's name and the error message,
                // then falls through so the events added so far are still returned.
                MessageBox.Show( MethodInfo.GetCurrentMethod().Name + " Exception: \n" + err.Message, Application.ProductName );
            }

            // The list is empty when the version check, the enable checks or an early exception
            // stops the loop before any event is added. Otherwise it holds 20 events for each
            // scaling code that was kept.
            return eventList;
        }
    }
}
