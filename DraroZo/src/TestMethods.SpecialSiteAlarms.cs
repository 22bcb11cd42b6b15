/*
 * Builds simulated event and alarm records for testing a site and its module. Test_EventClasses
 * reads a bitmask of event classes from the test configuration and appends, in a fixed order, the
 * events from each selected class generator. Meter, stream and transmitter classes run once for
 * every meter that passes three enable checks. The alarm helpers pack an alarm identifier into a
 * 32-bit value, then lay it out with a timestamp, alarm-state words and values in a 12-word
 * register block, which Test_AlarmClass_Special wraps in AlarmFact objects. Event numbering
 * restarts through the static _eventNumber, and alarm numbers continue from the static
 * _alarmNumber.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using OBRITO;

namespace DraroZo
{
    public partial class TestMethods
    {
        /// <summary>
        /// Returns the events from all enabled classes in one list, in this order: special (bit 1),
        /// site (bit 2), prover (bit 16), meter (bit 4), stream (bit 8), transmitter calibration
        /// (bit 128). For example, EventClasses = 5 selects only the special and meter classes.
        /// </summary>
        public static List<EventFact> Test_EventClasses(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            List<EventFact> testEvents = new List<EventFact>();
            try
            {
                // The counter restarts before any generator runs, so every call numbers its events
                // from zero.
                _eventNumber = 0;
                if ((configuration.testConfiguration.EventClasses & 1u) > 0)
                {
                    foreach (EventFact eventFact in Test_EventClass_Special(newSite, moduleData, configuration))
                    {
                        testEvents.Add(eventFact);
                    }
                }
                if ((configuration.testConfiguration.EventClasses & 2u) > 0)
                {
                    foreach (EventFact eventFact in Test_EventClass_SiteDatumPoint(newSite, moduleData, configuration))
                    {
                        testEvents.Add(eventFact);
                    }
                }
                if ((configuration.testConfiguration.EventClasses & 16u) > 0)
                {
                    foreach (EventFact eventFact in Test_EventClass_ProverDatumPoint(newSite, moduleData, configuration))
                    {
                        testEvents.Add(eventFact);
                    }
                }

                // Each meter-based block below sets these counts again, so the blocks do not
                // depend on one another.
                byte nrmt;
                byte nrsm;
                if ((configuration.testConfiguration.EventClasses & 4u) > 0)
                {
                    // If the module reports no meter count, the code assumes 16 meters. The
                    // stream-module count defaults to 4 in the same way.
                    nrmt = (moduleData.MdVf.NrMt == null) ? (byte)16 : moduleData.MdVf.NrMt.Value;
                    nrsm = (moduleData.MdVf.NrSm == null) ? (byte)4 : moduleData.MdVf.NrSm.Value;
                    // Meters are numbered from 1, while McfgList and the enable bitmasks are
                    // zero-based. McfgList therefore needs at least nrmt entries, or the indexing
                    // throws and the exception handler below takes over.
                    for (byte iMeter = 1; iMeter <= nrmt; iMeter++)
                    {
                        // A meter is used only if its configuration flag is true and its bit is
                        // set in both the export mask and the test mask. For meter 3 the bit is 1
                        // << 2 = 4, so both masks need the value 4 set.
                        if ((moduleData.McfgList[iMeter - 1].MopC_Menb == true) &&
                            ((configuration.exportConfiguration.meterEnable & (1 << (iMeter - 1))) > 0) &&
                            ((configuration.testConfiguration.MeterEnable & (1 << (iMeter - 1))) > 0))
                        {
                            foreach (EventFact eventFact in Test_EventClass_MeterDatumPoint(newSite, moduleData, configuration, iMeter))
                            {
                                testEvents.Add(eventFact);
                            }
                        }
                    }
                }

                if ((configuration.testConfiguration.EventClasses & 8u) > 0)
                {
                    nrmt = (moduleData.MdVf.NrMt == null) ? (byte)16 : moduleData.MdVf.NrMt.Value;
                    nrsm = (moduleData.MdVf.NrSm == null) ? (byte)4 : moduleData.MdVf.NrSm.Value;
                    for (byte iMeter = 1; iMeter <= nrmt; iMeter++)
                    {
                        if ((moduleData.McfgList[iMeter - 1].MopC_Menb == true) &&
                            ((configuration.exportConfiguration.meterEnable & (1 << (iMeter - 1))) > 0) &&
                            ((configuration.testConfiguration.MeterEnable & (1 << (iMeter - 1))) > 0))
                        {
                            // The stream count is AcS0 plus one. For example, AcS0 = 2 gives 3
                            // streams for this meter.
                            byte nrstrms = (byte)(moduleData.McfgList[iMeter - 1].AcS0.Value + 1);
                            foreach (EventFact eventFact in Test_EventClass_StreamDatumPoint(newSite, moduleData, configuration, iMeter, nrstrms))
                            {
                                testEvents.Add(eventFact);
                            }
                        }
                    }
                }
                // Transmitter calibration events use the same meter selection as the meter and
                // stream classes.
                if ((configuration.testConfiguration.EventClasses & 128u) > 0)
                {
                    nrmt = (moduleData.MdVf.NrMt == null) ? (byte)16 : moduleData.MdVf.NrMt.Value;
                    nrsm = (moduleData.MdVf.NrSm == null) ? (byte)4 : moduleData.MdVf.NrSm.Value;
                    for (byte iMeter = 1; iMeter <= nrmt; iMeter++)
                    {
                        if ((moduleData.McfgList[iMeter - 1].MopC_Menb == true) &&
                            ((configuration.exportConfiguration.meterEnable & (1 << (iMeter - 1))) > 0) &&
                            ((configuration.testConfiguration.MeterEnable & (1 << (iMeter - 1))) > 0))
                        {
                            foreach (EventFact eventFact in Test_EventClass_TransmitterCalibration(newSite, moduleData, configuration, iMeter))
                            {
                                testEvents.Add(eventFact);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops collection at once. The user sees the method name and
                // message, and the events gathered so far are still returned.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return testEvents;
        }

        /// <summary>
        /// Packs a special-alarm identifier. The alarm class keeps 3 bits, the offline code keeps 1
        /// bit, and the meter and stream numbers are masked and shifted by their khAltg/kmAltg
        /// constants. The tag, masked by kmAltgSpcl, fills the lowest bits.
        /// </summary>
        private static uint TestAlarms_CreateAlarmID(AlarmFact.eAlarmClass alarmClass, eProcessorOfflineCode plcOffline,
            byte meterNumber, byte streamNumber, AlarmFact.eSpecial_AlarmTags alarmTag)
        {
            uint result = 0;
            try
            {
                // The fields are combined with addition. They only add up to the intended bit
                // fields when each masked value stays inside its own bit range.
                result = (((uint)alarmClass & 7) << khAltgAlcl);
                result += (((uint)plcOffline & 1) << khAltgOffl);
                result += ((meterNumber & kmAltgMtr1) << khAltgMtr1);
                result += ((streamNumber & kmAltgStm1) << khAltgStm1);
                result += ((uint)alarmTag & kmAltgSpcl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return result;
        }
        /// <summary>
        /// Packs a datum-point identifier. It shares the class, offline, meter and stream fields
        /// with the special form, adds a 4-bit datum type at khAltgDtyp, and fills the low 12 bits
        /// with three 4-bit codes.
        /// </summary>
        private static uint TestAlarms_CreateAlarmID(AlarmFact.eAlarmClass alarmClass, eProcessorOfflineCode plcOffline,
            byte meterNumber, byte streamNumber, AlarmFact.eDatumType datumtype, byte groupCode, byte subGroupCode, byte alarmOptions)
        {
            uint result = 0;
            try
            {
                result = (((uint)alarmClass & 7) << khAltgAlcl);
                result += (((uint)plcOffline & 1) << khAltgOffl);
                result += ((meterNumber & kmAltgMtr1) << khAltgMtr1);
                result += ((streamNumber & kmAltgStm1) << khAltgStm1);
                result += (((uint)datumtype & 15) << khAltgDtyp);
                // The group code goes in bits 8 to 11, the sub-group in bits 4 to 7 and the
                // options in bits 0 to 3. For example, group 3, sub-group 2 and options 1 give
                // 0x321, and values above 15 lose their upper bits.
                result += ((uint)(groupCode & 15) << 8);
                result += ((uint)(subGroupCode & 15) << 4);
                result += (uint)(alarmOptions & 15);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return result;
        }
        /// <summary>
        /// Produces the 12-word record in this order: identifier, timestamp, previous alarms, new
        /// alarms, raw value, sane value. Each field is a 32-bit value split into a high and a low
        /// word by Util, with both swap flags passed through to Util.
        /// </summary>
        private static ushort[] TestAlarms_CreateAlarm(bool bSwapWords, bool bSwapBytes,
            AlarmFact.eAlarmClass alarmClass, eProcessorOfflineCode plcOffline, byte meterNumber, byte streamNumber,
            AlarmFact.eSpecial_AlarmTags alarmTag,
            uint timestamp, AlarmFact.eDatumType datumtype,
            uint previousAlarms, uint newAlarms,
            object rawValue, object saneValue)
        {
            // The array starts at all zeros, which is why datum types without a case in the switch
            // leave the last four words zero.
            ushort[] result = new ushort[12];
            try
            {
                ushort ai = 0;
                uint alarmId = TestAlarms_CreateAlarmID(alarmClass, plcOffline, meterNumber, streamNumber, alarmTag);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, alarmId);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, alarmId);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, timestamp);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, timestamp);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, previousAlarms);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, previousAlarms);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, newAlarms);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, newAlarms);
                // Only 32-bit unsigned and float values are written. Any other datum
                // type leaves words 8-11 at zero.
                switch (datumtype)
                {
                    case AlarmFact.eDatumType.Ulng:
                        // Convert.ToUInt32 turns a null value into 0. A value that is negative or
                        // cannot be converted throws, and the exception handler below takes over.
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(rawValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(rawValue));
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(saneValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(saneValue));
                        break;
                    case AlarmFact.eDatumType.Flot:
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(rawValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(rawValue));
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(saneValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(saneValue));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs, the array is still returned, with the words filled
                // before the failure and zeros after it.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return result;
        }
        /// <summary>
        /// Builds the same 12-word layout as the special-alarm form, but with the datum-point
        /// identifier from the eight-argument TestAlarms_CreateAlarmID.
        /// </summary>
        private static ushort[] TestAlarms_CreateAlarm(bool bSwapWords, bool bSwapBytes,
            AlarmFact.eAlarmClass alarmClass, eProcessorOfflineCode plcOffline, byte meterNumber, byte streamNumber,
            AlarmFact.eDatumType datumtype, byte groupCode, byte subGroupCode, byte alarmOptions,
            uint timestamp,
            uint previousAlarms, uint newAlarms,
            object rawValue, object saneValue)
        {
            ushort[] result = new ushort[12];
            try
            {
                ushort ai = 0;
                uint alarmId = TestAlarms_CreateAlarmID(alarmClass, plcOffline, meterNumber, streamNumber,
                    datumtype, groupCode, subGroupCode, alarmOptions);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, alarmId);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, alarmId);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, timestamp);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, timestamp);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, previousAlarms);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, previousAlarms);
                result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, newAlarms);
                result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, newAlarms);
                // Applies the same value encoding as the special-alarm form: only Ulng and Flot
                // values fill words 8 to 11.
                switch (datumtype)
                {
                    case AlarmFact.eDatumType.Ulng:
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(rawValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(rawValue));
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(saneValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToUInt32(saneValue));
                        break;
                    case AlarmFact.eDatumType.Flot:
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(rawValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(rawValue));
                        result[ai++] = Util.GetHiWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(saneValue));
                        result[ai++] = Util.GetLoWord(bSwapWords, bSwapBytes, System.Convert.ToSingle(saneValue));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return result;
        }

        /// <summary>
        /// Emits two power-up (clock) special alarms. The first has both alarm-state words at zero. The
        /// second carries the current UTC time in seconds since the epoch as its previous-alarm
        /// value, and its timestamp field is zero.
        /// </summary>
        private static List<AlarmFact> Test_AlarmClass_Special(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            List<AlarmFact> testAlarms = new List<AlarmFact>();
            try
            {
                bool bSwapWords = moduleData.MdVf.bSwpW;
                bool bSwapBytes = moduleData.MdVf.bSwpB;
                // One offline state is read up front and used for both alarms, so the pair always
                // agrees on the offline bit.
                bool isProcessorOffline = moduleData.MdVf.Istt_Offl.Value;
                // Only the word-swap flag is passed to the AlarmFact constructor. Byte swapping is
                // applied only inside TestAlarms_CreateAlarm.
                AlarmFact alarmFact1 = new AlarmFact(newSite, moduleData.MdVf.bSwpW, 
                    TestAlarms_CreateAlarm(bSwapWords, bSwapBytes,
                    AlarmFact.eAlarmClass.Special, isProcessorOffline ? eProcessorOfflineCode.offline: eProcessorOfflineCode.online,
                    0, 0,
                    AlarmFact.eSpecial_AlarmTags.PowerUp,
                    0,
                    AlarmFact.eDatumType.Ulng,
                    0, 0,
                    0, 0));
                // Alarm numbers come from a shared static counter that is not reset here, so they
                // continue across calls and the two alarms get consecutive numbers.
                alarmFact1.alarmNumber = _alarmNumber++;
                alarmFact1.lostAlarmCount = 0;
                testAlarms.Add(alarmFact1);
                AlarmFact alarmFact2 = new AlarmFact(newSite, moduleData.MdVf.bSwpW,
                    TestAlarms_CreateAlarm(bSwapWords, bSwapBytes,
                    AlarmFact.eAlarmClass.Special, isProcessorOffline ? eProcessorOfflineCode.offline : eProcessorOfflineCode.online,
                    0, 0,
                    AlarmFact.eSpecial_AlarmTags.PowerUp,
                    0,
                    AlarmFact.eDatumType.Ulng,
                    0, 0,
                    Util.GetEpoch(System.DateTime.UtcNow), 0));
                alarmFact2.alarmNumber = _alarmNumber++;
                alarmFact2.lostAlarmCount = 0;
                testAlarms.Add(alarmFact2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return testAlarms;
        }
        private static List<AlarmFact> Test_AlarmClass_SiteDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            // A new list is created on every call, and it is returned even if reading the module's
            // swap flags throws.
            List<AlarmFact> testAlarms = new List<AlarmFact>();
            try
            {
                bool bSwapWords = moduleData.MdVf.bSwpW;
                bool bSwapBytes = moduleData.MdVf.bSwpB;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return testAlarms;
        }
    }
}
