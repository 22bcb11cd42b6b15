/*
 * Converts alarm, event and archive facts into FlowCal version 5 records. Alarm facts become coded
 * channel alarms and free-text lines, and event facts become free-text events. The header is
 * filled with a timestamped name, and each hourly or daily archive record is mapped tag by tag
 * onto a history record. Each method builds its output in a new object or list passed back through
 * an out parameter and returns true. Any exception makes it return false, with the out value
 * holding whatever was filled before the failure. In the alarm and event methods, bit N of
 * exportDetails adds the detail lines of class N, each cut to 63 characters.
 */
using System;
using System.Collections.Generic;

using GallaTia;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Turns one alarm fact into zero or more FlowCal alarms for the meter meterID. A meter
        /// datum-point alarm for this meter can produce up to three coded records for channel 0, 1
        /// or 2, chosen by group and subgroup code. The same fact also reaches the free-text block
        /// further down, because that block accepts any fact whose meterNumber equals meterID. A
        /// Special-class fact yields only the text line and details.
        /// </summary>
        private bool FlowCal_Alarm_Records(FlowCal.eSupportedVersions FlowCal_Version, ModuleData moduleData, AlarmFact newAlarmFact, ushort exportDetails, byte meterID, out List<FlowCal_Alarm> newFlowCalAlarmList)
        {
            bool bRetVal = false;
            // The list is created before the try, so on failure the caller still receives the
            // records added up to that point.
            newFlowCalAlarmList = new List<FlowCal_Alarm>();
            FlowCal_Alarm newFlowCalAlarm;

            try
            {
                // Every record built from this fact shares this one timestamp, detail lines
                // included.
                uint epochFlowCal = Util.GetEpoch_FlowCal(newAlarmFact.dtAlarm);

                float saneValue = FlowCal.fNoValue; if (newAlarmFact.rawValue != null) { float rawValue = (float)newAlarmFact.rawValue; }
                // saneValue stays at FlowCal.fNoValue when the fact carries no value; this is the
                // value passed into every coded record below.
                if (newAlarmFact.saneValue != null) { saneValue = (float)newAlarmFact.saneValue; }

                //
                // Main Meter - Channel Only Alarms
                //
                if (newAlarmFact.meterNumber == meterID && newAlarmFact.alarmClass == (byte)AlarmFact.eAlarmClass.MeterDatumPoint)
                {
                    // Channel 0 is used only for group 0, subgroup 0 and only when the meter
                    // configuration has neither Mcls_Mtyp_Dvce nor Mcls_Mtyp_PriI set. McfgList is
                    // indexed with meterID - 1, so meter IDs are one-based here.
                    if (newAlarmFact.groupCode == 0 && newAlarmFact.subGroupCode == 0 && moduleData.McfgList[meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[meterID - 1].Mcls_Mtyp_PriI == false)
                    {
                        //
                        // Meter A0
                        //   Alarm1 - No Flow Alarm
                        //   Alarm2 - Corrected Volume Alarm
                        //   Alarm3 - Active Acc Error Alarm
                        //

                        bool previousAlarm = false;
                        bool newAlarm = false;
                        uint alarmMask = 0;

                        // Any set bit within the mask counts as active; for example previousAlarms
                        // 0x01 and newAlarms 0x00 give previousAlarm true and newAlarm false.
                        alarmMask = 0x000000DF; //No Flow Alarm

                        if ((newAlarmFact.previousAlarms & alarmMask) > 0) { previousAlarm = true; }
                        if ((newAlarmFact.newAlarms & alarmMask) > 0) { newAlarm = true; }

                        // Only a change of state produces a record: code 0 when the mask goes from
                        // set to clear, code 1 when it goes from clear to set. When the state is
                        // unchanged, no record is written.
                        if (previousAlarm == true && newAlarm == false)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 0, 0, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                        else if (previousAlarm == false && newAlarm == true)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 0, 1, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000800; //Corrected Volume Alarm
                        // Unlike the first mask, this one and the next report only the
                        // clear-to-set edge, with codes 2 and 3; clearing them writes nothing.
                        previousAlarm = false; if ((newAlarmFact.previousAlarms & alarmMask) > 0) { previousAlarm = true; }
                        newAlarm = false; if ((newAlarmFact.newAlarms & alarmMask) > 0) { newAlarm = true; }
                        if (previousAlarm == false && newAlarm == true)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 0, 2, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000400; //Active Acc Error Alarm
                        previousAlarm = false; if ((newAlarmFact.previousAlarms & alarmMask) > 0) { previousAlarm = true; }
                        newAlarm = false; if ((newAlarmFact.newAlarms & alarmMask) > 0) { newAlarm = true; }
                        if (previousAlarm == false && newAlarm == true)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 0, 3, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                    }
                }
                // Subgroup 2 writes its records with 1 as the second constructor argument; the
                // codes in the third argument follow the same rules as the block above. This block
                // has no meter-type condition.
                if (newAlarmFact.meterNumber == meterID && newAlarmFact.alarmClass == (byte)AlarmFact.eAlarmClass.MeterDatumPoint)
                {
                    if (newAlarmFact.groupCode == 0 && newAlarmFact.subGroupCode == 2)
                    {
                        //
                        // Meter A0
                        //   Alarm1 - No Flow Alarm
                        //   Alarm2 - Corrected Volume Alarm
                        //   Alarm3 - Active Acc Error Alarm
                        //

                        bool previousAlarm = false;
                        bool newAlarm = false;
                        uint alarmMask = 0;

                        alarmMask = 0x000000DF; //No Flow Alarm

                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == true && newAlarm == false)
                        {
                            // Set-to-clear for the first mask gives code 0 on this channel, as in
                            // the block above.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 1, 0, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                        else if (previousAlarm == false && newAlarm == true)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 1, 1, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000800; //Corrected Volume Alarm

                        previousAlarm = false;
                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        newAlarm = false;
                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == false && newAlarm == true)
                        {
                            // Only the clear-to-set edge of 0x800 is recorded, as code 2.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 1, 2, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000400; //Active Acc Error Alarm

                        previousAlarm = false;
                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        newAlarm = false;
                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == false && newAlarm == true)
                        {
                            // Only the clear-to-set edge of 0x400 is recorded, as code 3.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 1, 3, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                    }
                }
                // Subgroup 1 writes its records with 2 as the second constructor argument, so
                // subgroup and channel numbers are not the same here. The conditions match the
                // subgroup 2 block.
                if (newAlarmFact.meterNumber == meterID && newAlarmFact.alarmClass == (byte)AlarmFact.eAlarmClass.MeterDatumPoint)
                {
                    if (newAlarmFact.groupCode == 0 && newAlarmFact.subGroupCode == 1)
                    {
                        //
                        // Meter A0
                        //   Alarm1 - No Flow Alarm
                        //   Alarm2 - Corrected Volume Alarm
                        //   Alarm3 - Active Acc Error Alarm
                        //

                        bool previousAlarm = false;
                        bool newAlarm = false;
                        uint alarmMask = 0;

                        alarmMask = 0x000000DF; //No Flow Alarm

                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == true && newAlarm == false)
                        {
                            // Set-to-clear for the first mask gives code 0 on this channel.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 2, 0, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                        else if (previousAlarm == false && newAlarm == true)
                        {
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 2, 1, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000800; //Corrected Volume Alarm

                        previousAlarm = false;
                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        newAlarm = false;
                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == false && newAlarm == true)
                        {
                            // Only the clear-to-set edge of 0x800 is recorded, as code 2.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 2, 2, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }

                        alarmMask = 0x00000400; //Active Acc Error Alarm

                        previousAlarm = false;
                        if ((newAlarmFact.previousAlarms & alarmMask) > 0)
                        {
                            previousAlarm = true;
                        }

                        newAlarm = false;
                        if ((newAlarmFact.newAlarms & alarmMask) > 0)
                        {
                            newAlarm = true;
                        }

                        if (previousAlarm == false && newAlarm == true)
                        {
                            // Only the clear-to-set edge of 0x400 is recorded, as code 3.
                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, 2, 3, saneValue);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                    }
                }

                //
                // Others such as diagnostic, configuration, etc
                //
                if (newAlarmFact.alarmClass == (byte)AlarmFact.eAlarmClass.Special || newAlarmFact.meterNumber == meterID)
                {
                    // A Special alarm with alarmTag 2 gets no summary line, but its detail lines
                    // are still added if its class bit is set.
                    bool ecl2Alarm = false;
                    if (newAlarmFact.alarmClass == (byte)AlarmFact.eAlarmClass.Special && newAlarmFact.alarmTag == 2) { ecl2Alarm = true; }
                    if (!ecl2Alarm)
                    {
                        // Builds the number padded to 4 digits, the description, both alarm words
                        // as 8 hex digits and the value if present. For example, alarm 7, "Low
                        // battery", previous 0x10, new 0 and no value gives "0007 Low battery
                        // 0x00000010 0x00000000".
                        string alarmString = newAlarmFact.alarmNumber.ToString().PadLeft(4, '0');
                        alarmString += " " + newAlarmFact.alarmDescription;
                        alarmString += " 0x" + newAlarmFact.previousAlarms.ToString("X8");
                        alarmString += " 0x" + newAlarmFact.newAlarms.ToString("X8");
                        if (newAlarmFact.saneValue != null)
                        {
                            alarmString += " " + newAlarmFact.saneValue.ToString();
                        }
                        newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, alarmString);
                        newFlowCalAlarmList.Add(newFlowCalAlarm);
                    }

                    // The class selects one bit of the 16-bit exportDetails mask; for example
                    // class 3 tests 0x0008.
                    if ((exportDetails & (ushort)(1 << newAlarmFact.alarmClass)) > 0)
                    {
                        foreach (AlarmFactDetail newAlarmFactDetail in newAlarmFact.alarmFactDetailList)
                        {
                            string alarmDetail = newAlarmFactDetail.alarmDescription;
                            // Detail text is limited to its first 63 characters before it becomes
                            // a free-text record.
                            if (alarmDetail.Length > 63)
                            {
                                alarmDetail = alarmDetail.Substring(0, 63);
                            }

                            newFlowCalAlarm = new FlowCal_Alarm(epochFlowCal, alarmDetail);
                            newFlowCalAlarmList.Add(newFlowCalAlarm);
                        }
                    }
                }

                //
                bRetVal = true;
            }
            catch (Exception ex)
            {
                string sLogEntry = String.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
                // The log text is built but nothing else is done with it; the false return is the
                // only signal of failure.
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Event twin of FlowCal_Alarm_Records: site events (no meter) and the selected meter's
        /// events become free-text events. The summary text is the event number padded to 4
        /// digits, the description and the old and new values if they exist, for example
        /// "0042 Configuration changed 10 20". Bit N of exportDetails adds the detail lines of
        /// event class N.
        /// </summary>
        private bool FlowCal_Event_Records(FlowCal.eSupportedVersions FlowCal_Version, ModuleData moduleData, EventFact newEventFact, ushort exportDetails, byte meterID, out List<FlowCal_Event> newFlowCalEventList)
        {
            bool bRetVal = false;
            newFlowCalEventList = new List<FlowCal_Event>();
            FlowCal_Event newFlowCalEvent;

            try
            {
                // All event records from this fact, details included, share this timestamp.
                uint epochFlowCal = Util.GetEpoch_FlowCal(newEventFact.dtEvent);

                // A null or zero meter number marks a site-wide event, which is exported for every
                // meter; any other meter number must equal meterID.
                if (newEventFact.meterNumber == null || newEventFact.meterNumber == 0 || newEventFact.meterNumber == meterID)
                {
                    string eventString = newEventFact.eventNumber.ToString().PadLeft(4, '0');
                    eventString += " " + newEventFact.eventDescription;
                    // Each value is appended only when present, so an event with only a new value
                    // gets one trailing field and cannot be told apart by position from one with
                    // only an old value.
                    if (newEventFact.oldValue != null)
                    {
                        eventString += " " + newEventFact.oldValue.ToString();
                    }
                    if (newEventFact.newValue != null)
                    {
                        eventString += " " + newEventFact.newValue.ToString();
                    }
                    newFlowCalEvent = new FlowCal_Event(epochFlowCal, eventString);
                    newFlowCalEventList.Add(newFlowCalEvent);

                    // The event class selects one bit of the 16-bit exportDetails mask, as for
                    // alarms; for example class 0 tests 0x0001.
                    if ((exportDetails & (ushort)(1 << newEventFact.eventClass)) > 0)
                    {
                        foreach (EventFactDetail newEventFactDetail in newEventFact.eventFactDetailList)
                        {
                            string eventDetail = newEventFactDetail.eventDescription;
                            // Detail text is limited to its first 63 characters.
                            if (eventDetail.Length > 63)
                            {
                                eventDetail = eventDetail.Substring(0, 63);
                            }

                            newFlowCalEvent = new FlowCal_Event(epochFlowCal, eventDetail);
                            newFlowCalEventList.Add(newFlowCalEvent);
                        }
                    }
                }

                //
                bRetVal = true;
            }
            catch (Exception ex)
            {
                string sLogEntry = String.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
                // Any exception returns false; the list keeps the records added before the
                // failure.
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Fills the header of the v5 file object passed by reference and reports through nIndex
        /// the fixed value 79, or 0 on failure.
        /// </summary>
        private bool FlowCal_Header(ref FlowCal_v5 flowCal_v5, out int nIndex)
        {
            bool bRetVal = false;

            try
            {
                // The name is the execution time plus the meter number in two digits, for example
                // "20240101120000_M02" for meter 2, 18 characters in all.
                string headerText = _dtExecute.ToString("yyyyMMddHHmmss") + "_M" + _meterID.ToString("00");
                // The text field is held at exactly 77 characters: longer text is cut and shorter
                // text is filled with NUL characters.
                if (headerText.Length >= 77)
                {
                    headerText = headerText.Substring(0, 77); //Truncate
                }
                else
                {
                    headerText = headerText.PadRight(77, Convert.ToChar(0)); //Pad with null
                }
                flowCal_v5.Header.Text = headerText;

                // Character 26 and version 5 are written after the text, and nIndex does not
                // depend on the header content.
                flowCal_v5.Header.CtrlZ = Convert.ToChar(26);
                flowCal_v5.Header.Version = 5;

                nIndex = 79;

                bRetVal = true;
            }
            catch (Exception ex)
            {
                string sLogEntry = String.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
                nIndex = 0;
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Builds one FlowCal history record from one archive record by reading named tags through
        /// Archive_GetTagValue and Archive_GetAccumulations. The bSwapW flag is passed to every
        /// read. Tag names switch between daily and hourly forms where the archive type matters.
        /// Values from out reads are whatever the read produced, even when it reports failure,
        /// because the out parameter overwrites the initial fNoValue.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v5_HistoryType1 newFlowCalHistoryType)
        {
            bool bRetVal = false;
            newFlowCalHistoryType = new FlowCal_v5_HistoryType1();

            try
            {
                int timestamp = FlowCal.nNoValue;
                // The timestamp is taken from ArchiveFactDateTime, but only when ClosingTimestamp
                // is present; otherwise FlowCal.nNoValue is stored, cast to uint.
                if (newArchiveFact.ClosingTimestamp != null) { timestamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime); }
                newFlowCalHistoryType.TimeStamp = (uint)timestamp;

                float flowTime = FlowCal.fNoValue;
                bool bSuccess = false;
                // Every archive type other than daily uses the hourly flow-time tag.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out flowTime);
                }
                else
                {
                    bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out flowTime);
                }

                // The division applies only when the read succeeded, so a failed read's value is
                // passed on unscaled; for example 3600 read in becomes 60.
                if (bSuccess == true)
                {
                    flowTime = flowTime / 60; //Convert to minutes
                }
                newFlowCalHistoryType.FlowTime = flowTime;

                float averageDifferentialPressure = FlowCal.fNoValue;
                // Differential pressure is read for every meter but kept only when Mcls_Mtyp_Dvce
                // is false; otherwise the field stays fNoValue.
                float dif_pres = FlowCal.fNoValue; if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out dif_pres))
                {
                    if (newMcfg.Mcls_Mtyp_Dvce == false) { averageDifferentialPressure = dif_pres; }
                }

                newFlowCalHistoryType.AverageDifferentialPressure = averageDifferentialPressure;

                float pulses = FlowCal.fNoValue;
                // Pulses are filled only for meters with Mcls_Mtyp_Dvce set; other meters keep
                // fNoValue.
                if(newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        string pulsesTag = string.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily) { pulsesTag = "Macm.PlsK.Dy"; }
                        else { pulsesTag = "Macm.PlsK.Hr"; }

                        // For meters without Mcls_Mtyp_PriI, the pulse count is read directly from
                        // the daily or hourly pulse tag, and the read result is not checked.
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, pulsesTag, out pulses);
                    }
                    else
                    {
                        float calculated_IntegratedPulses = FlowCal.fNoValue;
                        // With Mcls_Mtyp_PriI set, pulses are derived from the DifP tag times flow
                        // time in minutes; for example 2.5 with 60 minutes gives 150. If the read
                        // fails or flowTime is fNoValue, pulses stays fNoValue.
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out calculated_IntegratedPulses))
                        {
                            if (flowTime != FlowCal.fNoValue)
                            {
                                pulses = calculated_IntegratedPulses * flowTime;
                            }
                        }
                    }
                }

                newFlowCalHistoryType.Pulses = pulses;

                // Fields with no source in the archive are always written as fNoValue.
                newFlowCalHistoryType.LiquidMass = FlowCal.fNoValue;

                // Pressure, temperature and extension reads ignore the success flag and store
                // whatever the out value holds.
                float averagePressure = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out averagePressure);
                newFlowCalHistoryType.AveragePressure = averagePressure;

                float averageTemperature = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out averageTemperature);
                newFlowCalHistoryType.AverageTemperature = averageTemperature;

                float averageExtension = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out averageExtension);
                newFlowCalHistoryType.AverageExtension = averageExtension;

                newFlowCalHistoryType.RawVolume = FlowCal.fNoValue;

                newFlowCalHistoryType.LiquidVolume = FlowCal.fNoValue;
                newFlowCalHistoryType.RawMass = FlowCal.fNoValue;
                float cPrime_Extracted = FlowCal.fNoValue;

                // C-prime is read only for module data version 1026 or later; older versions leave
                // it at fNoValue.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                {
                    //CPrime (DataMap Extract C-Prime)
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out cPrime_Extracted))
                    {
                        float cPrime_Converted;
                        // If the conversion fails, the unconverted extracted value is kept; if the
                        // read itself fails, the out value from the read is stored.
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, cPrime_Extracted, out cPrime_Converted))
                        {
                            cPrime_Extracted = cPrime_Converted;
                        }
                    }
                }

                newFlowCalHistoryType.CPrime = cPrime_Extracted;

                newFlowCalHistoryType.FlowingConditionFactor = FlowCal.fNoValue;

                newFlowCalHistoryType.LiquidEnergy = FlowCal.fNoValue;
                newFlowCalHistoryType.CorrectedMass = FlowCal.fNoValue;

                float totalVolume = FlowCal.fNoValue;
                float volumeIndexStart = FlowCal.fNoValue;
                float volumeIndexEnd = FlowCal.fNoValue;
                // Start index, end index and total come back together; the unit scaling below runs
                // only when the accumulation read succeeded.
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out volumeIndexStart, out volumeIndexEnd, out totalVolume))
                {
                    // Accumulation unit code 13 is MMcf, and the file expects those values
                    // scaled by 1000. Other units pass through unchanged.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // For example, a total of 1.234 in the MMcf unit is written as 1234.
                        totalVolume *= 1000;

                        volumeIndexStart *= 1000;
                        volumeIndexEnd *= 1000;
                    }
                }

                newFlowCalHistoryType.TotalVolume = totalVolume;

                // The index values are floored to whole numbers. Convert.ToInt64 throws if a value
                // exceeds the Int64 range, and that failure makes the whole record return false.
                newFlowCalHistoryType.VolumeIndexStart = (float)Convert.ToInt64(Math.Floor(volumeIndexStart));

                // Floor moves negative fractions downward, so -0.5 becomes -1 while 1234.7 becomes
                // 1234.
                newFlowCalHistoryType.VolumeIndexEnd = (float)Convert.ToInt64(Math.Floor(volumeIndexEnd));

                float totalEnergy = FlowCal.fNoValue;
                float energyEnergyStart = FlowCal.fNoValue;
                float energyEnergyEnd = FlowCal.fNoValue;
                // The energy read's success flag is not checked; only the total is written, and
                // the start and end energy values are not used.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out energyEnergyStart, out energyEnergyEnd, out totalEnergy);
                newFlowCalHistoryType.TotalEnergy = totalEnergy;

                newFlowCalHistoryType.CumulativeVolume = FlowCal.fNoValue;

                // K factor, meter factor and Fpv are single averaged tags whose read results are
                // not checked.
                float kFactor = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out kFactor);
                newFlowCalHistoryType.AverageKFactor = kFactor;

                float meterFactor = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out meterFactor);
                newFlowCalHistoryType.AverageMeterFactor = meterFactor;

                float averageFpv = FlowCal.fNoValue; Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out averageFpv);
                newFlowCalHistoryType.AverageFpv = averageFpv;

                newFlowCalHistoryType.RawVolumeIndexStart = FlowCal.fNoValue;
                newFlowCalHistoryType.RawVolumeIndexEnd = FlowCal.fNoValue;

                // Defaults of eight fNoValue floats and two 10-character NUL strings are appended
                // here so the data-map loop below can overwrite them by index.
                for (int j = 0; j < 8; j++) { newFlowCalHistoryType.UserDefinedField1.Add(FlowCal.fNoValue); }
                for (int j = 0; j < 2; j++) { newFlowCalHistoryType.UserDefinedField2.Add(string.Empty.PadRight(10, Convert.ToChar(0))); }

                //
                //From data map...  use location 8,9 to get tags for user defined...
                //
                string sectionName = string.Empty;
                string fieldName = string.Empty;

                string tag = string.Empty;
                string value = string.Empty;

                float fValue = FlowCal.fNoValue;

                int nSeperatorPosition = 0;
                // Group index 7 is the eighth export data group; its first eight items name float
                // tags and items 8 and 9 name text tags.
                int nGroupIndex = 7;

                bool bResult = false;

                // The map is used only when that group exists and has at least 10 items; otherwise
                // all user-defined fields keep their defaults.
                if (exportDataMap.ExportDataGroups.Count > nGroupIndex && exportDataMap.ExportDataGroups[nGroupIndex].tExportDataGroupItem.Count >= 10)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        tag = exportDataMap.ExportDataGroups[nGroupIndex].tExportDataGroupItem[i].tag;

                        bResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fValue);

                        // A failed read leaves the fNoValue default in that slot.
                        if (bResult == true)
                        {
                            newFlowCalHistoryType.UserDefinedField1[i] = fValue;
                        }
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        tag = exportDataMap.ExportDataGroups[nGroupIndex].tExportDataGroupItem[i + 8].tag;

                        // The tag must contain a dot that is not its last character; tags without
                        // one are skipped and keep the NUL default.
                        nSeperatorPosition = tag.IndexOf('.');
                        if (nSeperatorPosition >= 0 && nSeperatorPosition < tag.Length - 1)
                        {
                            sectionName = tag.Substring(0, nSeperatorPosition);
                            // For example "Archive.Foo" splits into section "Archive" and field
                            // "Foo"; the split is at the first dot.
                            fieldName = tag.Substring((nSeperatorPosition + 1), (tag.Length - nSeperatorPosition - 1));

                            // The "Archive" section is read from the archive fact itself by field
                            // name; any other tag is passed whole to the string form of
                            // Archive_GetTagValue.
                            if (sectionName == "Archive")
                            {
                                bResult = newArchiveFact.GetValue(fieldName, out value);
                            }
                            else
                            {
                                bResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out value);
                            }

                            if (bResult == true)
                            {
                                // Text is held at exactly 10 characters; for example "ABC" gains
                                // seven NULs and "ABCDEFGHIJKL" becomes "ABCDEFGHIJ".
                                if (value.Length < 10)
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = value.PadRight(10, Convert.ToChar(0)); //Pad with null
                                }
                                else
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = value.Substring(0, 10); //Truncate
                                }
                            }
                        }
                    }
                }
                //
                bRetVal = true;
            }
            catch (Exception ex)
            {
                string sLogEntry = String.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
                // Any exception returns false; the out record keeps the fields set before the
                // failure.
                bRetVal = false;
            }

            return bRetVal;
        }
    }
}
