/*
 * Builds EventFact objects from blocks of 16-bit register values and turns transmitter calibration
 * events into readable detail lines. The register constructor checks the block length. It then
 * splits the 32-bit event ID into an event class and either a datum type or a calibration group.
 * Finally it decodes the two datum words into typed old and new values, plus an operator ID and a
 * Modbus address, and each stage runs only while _valid is still true. The eventFactDetailList
 * property later reads these decoded fields and dispatches on the event class to a per-class
 * builder, which returns EventFactDetail entries holding the meter number, old and new value text
 * and a formatted event line. The parameterless constructor gives an invalid, empty event with a
 * new Site.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace OBRITO
{
    public partial class EventFact
    {
        /// <summary>
        /// Always returns a new empty list, so prover-class events add no detail lines through
        /// eventFactDetailList.
        /// </summary>
        List<EventFactDetail> GetProverEventFactDetails()
        {
            List<EventFactDetail> lstEventFactDetail = new System.Collections.Generic.List<EventFactDetail>();
            return (lstEventFactDetail);
        }
        /// <summary>
        /// Builds zero, one or two detail lines for a transmitter calibration event, and none for
        /// any other event class. A SessionActionRecorded event with a defined entry action yields
        /// a value line and then a second line naming the operator, while an undefined action
        /// yields nothing. A SessionStateChange event yields a single from/to line. Any exception
        /// goes to the exception log with the event ID in the location string, and lines added
        /// before it are still returned.
        /// </summary>
        List<EventFactDetail> GetTransmitterCalibrationEventFactDetails()
        {
            List<EventFactDetail> lstEventFactDetail = new System.Collections.Generic.List<EventFactDetail>();
            try
            {
                if (eventClass == (byte)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration)
                {
                    string sOldValue;
                    string sNewValue;
                    string psEvent;

                    // A null group means no lines; this check also keeps the byte cast below from
                    // running on an empty nullable.
                    if (transmitterCalibrationEventGroup != null)
                    {
                        byte bTransmitterCalibrationEventGroup = (byte)transmitterCalibrationEventGroup;
                        switch (bTransmitterCalibrationEventGroup)
                        {
                            case (byte)eTransmitterCalibration_EventGroups.SessionActionRecorded:
                                {
                                    // An action outside the enum reaches the else branch, whose
                                    // break leaves the switch case before either line is added.
                                    if (Enum.IsDefined(typeof(eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions), (Int32)transmitterCalibrationEntryAction))
                                    {
                                        // For the Verify action, each value is shown only when
                                        // its as-found or as-left flag is true, and is otherwise
                                        // an empty string.
                                        if (transmitterCalibrationEntryAction == (byte)eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions.Verify)
                                        {
                                            // Convert.ToSingle on the boxed value accepts both
                                            // integer and float datums; an old value of 4.5 with
                                            // as-found set gives the text "4.5".
                                            sOldValue = (transmitterVerificationAsFound == true) ? Convert.ToSingle(oldValue).ToString() : string.Empty;
                                            sNewValue = (transmitterVerificationAsLeft == true) ? Convert.ToSingle(newValue).ToString() : string.Empty;
                                            // The event number is zero-padded to four digits, so 7
                                            // becomes "0007", while a five-digit number such as
                                            // 12345 is left as it is. _eventNumber is the same
                                            // field the eventNumber property reads.
                                            psEvent = _eventNumber.ToString().PadLeft(4, '0');
                                            // A nonzero meter number labels the line with the
                                            // meter scaling code, or with the primary input when
                                            // the code is PrimaryInput. Meter number zero uses the
                                            // prover scaling codes instead.
                                            if (meterNumber > 0)
                                            {
                                                psEvent += " " + eventClassDescription;
                                                if (transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
                                                {
                                                    psEvent += " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)primaryInput);
                                                }
                                                else
                                                {
                                                    psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)transmitterInputScalingCode);
                                                }
                                            }
                                            if (meterNumber == 0)
                                            {
                                                psEvent += " " + eventClassDescription;
                                                psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)transmitterInputScalingCode);
                                            }
                                            psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions)transmitterCalibrationEntryAction);
                                            // Only the flagged parts are appended. With as-found
                                            // true and as-left false, the line ends with the
                                            // action description, " as-found " and the old value,
                                            // and the stored detail gets an empty new-value text.
                                            if (transmitterVerificationAsFound == true)
                                            {
                                                psEvent += " as-found " + sOldValue;
                                            }
                                            if (transmitterVerificationAsLeft == true)
                                            {
                                                psEvent += " as-left " + sNewValue;
                                            }
                                        }
                                        else
                                        {
                                            // Other actions always show both values. A null boxed
                                            // value becomes 0 through Convert.ToSingle(object),
                                            // giving the text "0".
                                            sOldValue = Convert.ToString(Convert.ToSingle(_oldValue));
                                            sNewValue = Convert.ToString(Convert.ToSingle(_newValue));
                                            psEvent = eventNumber.ToString().PadLeft(4, '0');
                                            if (meterNumber > 0)
                                            {
                                                psEvent += " " + eventClassDescription;
                                                if (transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
                                                {
                                                    psEvent += " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)primaryInput);
                                                }
                                                else
                                                {
                                                    psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)transmitterInputScalingCode);
                                                }
                                            }
                                            if (meterNumber == 0)
                                            {
                                                psEvent += " " + eventClassDescription;
                                                psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)transmitterInputScalingCode);
                                            }
                                            psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions)transmitterCalibrationEntryAction);
                                            // For example, old 1.5 and new 2 give a line ending in
                                            // " from 1.5 to 2".
                                            psEvent += " from " + sOldValue;
                                            psEvent += " to " + sNewValue;
                                        }
                                        // The first detail keeps the value text built above; for
                                        // Verify, either text may be empty.
                                        lstEventFactDetail.Add(new EventFactDetail(meterNumber, sOldValue, sNewValue, psEvent));
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    // The second line repeats the prefix and the action
                                    // description but ends with the operator tag instead of
                                    // values. It reuses sOldValue and sNewValue from the first
                                    // line, so it must stay after the if/else and is reached only
                                    // for a defined action.
                                    psEvent = eventNumber.ToString().PadLeft(4, '0');
                                    if (meterNumber > 0)
                                    {
                                        psEvent += " " + eventClassDescription;
                                        if (transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
                                        {
                                            psEvent += " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)primaryInput);
                                        }
                                        else
                                        {
                                            psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)transmitterInputScalingCode);
                                        }
                                    }
                                    if (meterNumber == 0)
                                    {
                                        psEvent += " " + eventClassDescription;
                                        psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)transmitterInputScalingCode);
                                    }
                                    psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions)transmitterCalibrationEntryAction);
                                    psEvent += " by " + operatorTag;
                                    lstEventFactDetail.Add(new EventFactDetail(meterNumber, sOldValue, sNewValue, psEvent));
                                    break;
                                }
                            case (byte)eTransmitterCalibration_EventGroups.SessionStateChange:
                                {
                                    // The state is taken from the low byte of the stored value
                                    // read as a 16-bit number, and that byte's decimal text is
                                    // passed as a second argument to GetEnumDescription. For
                                    // example, a stored 0x0102 gives low byte 2, so the
                                    // description of state 2 is used. The constructor decodes this
                                    // group as UInt16, so Convert.ToUInt16 gets a value within
                                    // range.
                                    sOldValue = Util.GetEnumDescription((eTransmitterCalibration_SessionStateChange_CalibrationSessionState)Util.GetLoByte(Convert.ToUInt16(oldValue)), Util.GetLoByte(Convert.ToUInt16(oldValue)).ToString());
                                    sNewValue = Util.GetEnumDescription((eTransmitterCalibration_SessionStateChange_CalibrationSessionState)Util.GetLoByte(Convert.ToUInt16(newValue)), Util.GetLoByte(Convert.ToUInt16(newValue)).ToString());
                                    psEvent = eventNumber.ToString().PadLeft(4, '0');
                                    if (meterNumber > 0)
                                    {
                                        psEvent += " " + eventClassDescription;
                                        if (transmitterInputScalingCode == (byte)eTransmitterCalibration_MeterInputScalingCodes.PrimaryInput)
                                        {
                                            psEvent += " " + Util.GetEnumDescription((eMeterInputScalingCode_PrimaryInputs)primaryInput);
                                        }
                                        else
                                        {
                                            psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_MeterInputScalingCodes)transmitterInputScalingCode);
                                        }
                                    }
                                    if (meterNumber == 0)
                                    {
                                        psEvent += " " + eventClassDescription;
                                        psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_ProverInputScalingCodes)transmitterInputScalingCode);
                                    }
                                    // Unlike the action case, this line names the event group
                                    // rather than an entry action.
                                    psEvent += " " + Util.GetEnumDescription((eTransmitterCalibration_EventGroups)transmitterCalibrationEventGroup);
                                    psEvent += " from " + sOldValue;
                                    psEvent += " to " + sNewValue;
                                    lstEventFactDetail.Add(new EventFactDetail(meterNumber, sOldValue, sNewValue, psEvent));
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The location includes the event ID so a logged failure can be tied to one event.
                // The exception is not rethrown, so callers only see a shorter list.
                string sLocation = "OBRITO.EventFact.GetTransmitterCalibrationEventFactDetails(" + eventID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sLocation);
            }
            return (lstEventFactDetail);
        }
        /// <summary>
        /// Stores nothing: each read calls the builder for the current event class and returns its
        /// list. Any class without a case gets a new empty list built here.
        /// </summary>
        public List<EventFactDetail> eventFactDetailList
        {
            get
            {
                List<EventFactDetail> lstEventFactDetail;
                switch (eventClass)
                {
                    case ((byte)eEventClass.Special):
                        lstEventFactDetail = GetSpecialEventFactDetails();
                        break;
                    case ((byte)eEventClass.SiteDatumPoint):
                        lstEventFactDetail = GetSiteEventFactDetails();
                        break;
                    case ((byte)eEventClass.MeterDatumPoint):
                        lstEventFactDetail = GetMeterEventFactDetails();
                        break;
                    case ((byte)eEventClass.StreamDatumPoint):
                        lstEventFactDetail = GetStreamEventFactDetails();
                        break;
                    case ((byte)eEventClass.ProverDatumPoint):
                        lstEventFactDetail = GetProverEventFactDetails();
                        break;
                    case ((byte)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration):
                        lstEventFactDetail = GetTransmitterCalibrationEventFactDetails();
                        break;
                    default:
                        lstEventFactDetail = new List<EventFactDetail>();
                        break;
                }
                return (lstEventFactDetail);
            }
        }
        /// <summary>
        /// Converts the stored event time through Util.GetDateTime on each read. The register
        /// constructor fills that value from registers 3 and 2, and the parameterless constructor
        /// leaves it at 0.
        /// </summary>
        public DateTime dtEvent
        {
            get
            {
                DateTime dt = Util.GetDateTime(_epochEvent);
                return (dt);
            }
        }
        public ushort lostEventCount
        {
            get
            {
                return (_lostEventCount);
            }
            set
            {
                _lostEventCount = value;
            }
        }
        public ushort eventNumber
        {
            get
            {
                return (_eventNumber);
            }
            set
            {
                _eventNumber = value;
            }
        }
        /// <summary>
        /// Read-only. Holds the Site given to the register constructor, or a fresh Site from the
        /// parameterless one.
        /// </summary>
        public Site newSite
        {
            get
            {
                return (_newSite);
            }
        }
        /// <summary>
        /// Nullable. The calibration line builder casts it to the primary-input enum when the
        /// scaling code is PrimaryInput.
        /// </summary>
        public System.Nullable<byte> primaryInput
        {
            get
            {
                return (_primaryInput);
            }
            set
            {
                _primaryInput = value;
            }
        }
        /// <summary>
        /// Neither constructor here assigns this value; only the setter does.
        /// </summary>
        public DateTime dtTransaction
        {
            get
            {
                return (_dtTransaction);
            }
            set
            {
                _dtTransaction = value;
            }
        }

        /// <summary>
        /// Creates an event with _valid false, no values and a new Site, so nothing built from it
        /// carries decoded data. _Vrsn takes the fixed value 1024 here, whereas the register
        /// constructor copies it from the Site.
        /// </summary>
        public EventFact()
        {
            _valid = false;
            _Vrsn = 1024;
            _eventID = 0;
            _epochEvent = 0;
            _oldValue = null;
            _newValue = null;
            _operatorID = 0;
            _modbusAddress = 0;
            _lostEventCount = 0;
            _eventNumber = 0;
            _newSite = new Site();
        }
        /// <summary>
        /// Decodes one event record of 16-bit registers. nEvtRegValues and newSite must be
        /// non-null, the array must have exactly event_length entries, and indexes 0 to 9 are read
        /// in pairs: event ID, event time, first datum, second datum and operator word. bSwapW is
        /// passed to every Util word-combining call. Decoding stops at the first failed check,
        /// leaving _valid false and later fields at their zero or null defaults, while _Vrsn and
        /// _newSite are set regardless.
        /// </summary>
        public EventFact(Site newSite, bool bSwapW, ushort[] nEvtRegValues)
        {
            _valid = true;
            _Vrsn = newSite.nVrsn;
            _eventID = 0;
            _epochEvent = 0;
            _oldValue = null;
            _newValue = null;
            _operatorID = 0;
            _modbusAddress = 0;
            _lostEventCount = 0;
            _eventNumber = 0;
            _newSite = newSite;

            // UInt32 is the fallback datum type for any Special tag or calibration group that no
            // case below reassigns.
            byte bEvtgDtyp = (byte)eDatumType.UInt32;
            // A wrong length marks the record invalid before any index is read, so a short array
            // never reaches the indexing below.
            if (nEvtRegValues.Length != event_length)
            {
                _valid = false;
            }
            if (_valid)
            {
                // Registers 1 and 0 are combined into the 32-bit event ID, and registers 3 and 2
                // into the event time, in that argument order.
                _eventID = Util.GetUInt32(bSwapW, nEvtRegValues[1], nEvtRegValues[0]);
                _epochEvent = Util.GetUInt32(bSwapW, nEvtRegValues[3], nEvtRegValues[2]);
                // The class is three bits starting at khEvtgEvcl, so it ranges from 0 to 7. For
                // example, if the shifted ID ends in binary 1011, masking with 0x07 keeps 011,
                // which is class 3. Only values defined in eEventClass keep the record valid.
                byte bEvtgEvcl = (byte)((_eventID >> khEvtgEvcl) & 0x07);
                _valid = Enum.IsDefined(typeof(eEventClass), (Int32)bEvtgEvcl);
                if (_valid)
                {
                    switch (bEvtgEvcl)
                    {
                        case (byte)eEventClass.Special:
                            {
                                // Special events are identified by the low 16 bits of the event
                                // ID. An undefined tag invalidates the record, and a defined tag
                                // only chooses how the two datum words are typed.
                                ushort wEvtTag = Util.GetLoWord(_eventID);
                                _valid = Enum.IsDefined(typeof(eSpecial_EventTags), (Int32)wEvtTag);
                                if (_valid)
                                {
                                    switch (wEvtTag)
                                    {
                                        case (ushort)eSpecial_EventTags.NeverUsed:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt16;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.LargeWallclockChange:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.ChecksumAlarm:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.EventLogDownload:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.PowerUp:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.StreamSelect:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt16;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.WMLkSwitchChange:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.Int32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.FirmwareVersionChange:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.PLCModeChanged:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt16;
                                                break;
                                            }
                                        case (ushort)eSpecial_EventTags.AlarmLogDownload:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt32;
                                                break;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                        case (byte)eEventClass.SiteDatumPoint:
                        case (byte)eEventClass.MeterDatumPoint:
                        case (byte)eEventClass.StreamDatumPoint:
                        case (byte)eEventClass.ProverDatumPoint:
                            {
                                // Datum-point classes carry their own datum type in four bits at
                                // khEvtgDtyp, giving 0 to 15. A value not in eDatumType
                                // invalidates the record.
                                bEvtgDtyp = (byte)((_eventID >> khEvtgDtyp) & 0x0f);
                                _valid = Enum.IsDefined(typeof(eDatumType), (Int32)bEvtgDtyp);
                                break;
                            }
                        case (byte)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration:
                            {
                                // Calibration events use the four bits starting at bit 16 as the
                                // event group; for example, an ID of 0x00030005 gives (0x00030005
                                // >> 16) & 0x0f = 3.
                                byte bEvtgCalEvtGrp = (byte)((_eventID >> 16) & 0x0f);
                                _valid = Enum.IsDefined(typeof(eTransmitterCalibration_EventGroups), (Int32)bEvtgCalEvtGrp);
                                if (_valid)
                                {
                                    switch (bEvtgCalEvtGrp)
                                    {
                                        case (byte)eTransmitterCalibration_EventGroups.SessionStateChange:
                                            {
                                                bEvtgDtyp = (byte)eDatumType.UInt16;
                                                break;
                                            }
                                        case (byte)eTransmitterCalibration_EventGroups.SessionActionRecorded:
                                            {
                                                // Here the datum type comes from the khEvtgXfSb
                                                // constant rather than from bits of the event ID.
                                                bEvtgDtyp = khEvtgXfSb;
                                                break;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                if (_valid)
                {
                    // Registers 5 and 4 form the first (old) datum and registers 7 and 6 form the
                    // second (new) datum, again with bSwapW.
                    uint uFirstDatum = Util.GetUInt32(bSwapW, nEvtRegValues[5], nEvtRegValues[4]);
                    uint uSecondDatum = Util.GetUInt32(bSwapW, nEvtRegValues[7], nEvtRegValues[6]);
                    // The datum type decides the boxed runtime type of _oldValue and _newValue,
                    // which the detail builders later read through Convert calls. A type with no
                    // case here leaves both values null while the record stays valid.
                    switch (bEvtgDtyp)
                    {
                        case (byte)eDatumType.UInt8:
                            {
                                // Convert.ToByte throws OverflowException above 255, and
                                // Convert.ToUInt16 throws above 65535. Nothing in this constructor
                                // catches it, so such a datum makes construction throw.
                                _oldValue = Convert.ToByte(uFirstDatum);
                                _newValue = Convert.ToByte(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.UInt16:
                            {
                                _oldValue = Convert.ToUInt16(uFirstDatum);
                                _newValue = Convert.ToUInt16(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.UInt32:
                            {
                                _oldValue = uFirstDatum;
                                _newValue = uSecondDatum;
                                break;
                            }
                        case (byte)eDatumType.Latin1:
                            {
                                // These plain casts run unchecked by default and keep only the low
                                // bits: (char)0x00010041 is 'A', (short)0x0001FFFF is -1 and
                                // (int)0xFFFFFFFF is -1.
                                _oldValue = (char)uFirstDatum;
                                _newValue = (char)uSecondDatum;
                                break;
                            }
                        case (byte)eDatumType.Int16:
                            {
                                _oldValue = (short)uFirstDatum;
                                _newValue = (short)uSecondDatum;
                                break;
                            }
                        case (byte)eDatumType.Int32:
                            {
                                _oldValue = (int)uFirstDatum;
                                _newValue = (int)uSecondDatum;
                                break;
                            }
                        case (byte)eDatumType.eEvtProc_Ch_1_UInt8:
                            {
                                _oldValue = Convert.ToByte(uFirstDatum);
                                _newValue = Convert.ToByte(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.eEvtProc_Ch_1_UInt16:
                            {
                                _oldValue = Convert.ToUInt16(uFirstDatum);
                                _newValue = Convert.ToUInt16(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.eEvtProc_Ch_1_UInt12:
                            {
                                // Only the low 12 bits are kept, so 0x1234 becomes 0x234, which is
                                // 564.
                                _oldValue = Convert.ToUInt32(uFirstDatum & 0x00000fff);
                                _newValue = Convert.ToUInt32(uSecondDatum & 0x00000fff);
                                break;
                            }
                        case (byte)eDatumType.eEvtProc_Ch_1_UInt32:
                            {
                                _oldValue = Convert.ToUInt32(uFirstDatum);
                                _newValue = Convert.ToUInt32(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.UInt16_B12:
                            {
                                _oldValue = Convert.ToUInt16(uFirstDatum);
                                _newValue = Convert.ToUInt16(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.UInt16_B16:
                            {
                                _oldValue = Convert.ToUInt16(uFirstDatum);
                                _newValue = Convert.ToUInt16(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.Boolean:
                            {
                                // Any nonzero datum becomes true, and zero becomes false.
                                _oldValue = Convert.ToBoolean(uFirstDatum);
                                _newValue = Convert.ToBoolean(uSecondDatum);
                                break;
                            }
                        case (byte)eDatumType.eEvtProc_Ch_1_Real:
                            {
                                // Real values are read from the raw register pair rather than
                                // converted from the combined integer. The registers are passed in
                                // ascending order here, 4 then 5 and 6 then 7, unlike the
                                // GetUInt32 calls above.
                                _oldValue = Util.GetSingle(bSwapW, nEvtRegValues[4], nEvtRegValues[5]);
                                _newValue = Util.GetSingle(bSwapW, nEvtRegValues[6], nEvtRegValues[7]);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                if (_valid)
                {
                    // Registers 9 and 8 form one 32-bit word. Its low 16 bits become the operator
                    // ID and its high 16 bits the Modbus address, so 0x00110002 gives operator 2
                    // and address 17.
                    uint uOperator = Util.GetUInt32(bSwapW, nEvtRegValues[9], nEvtRegValues[8]);
                    _operatorID = Util.GetLoWord(uOperator);
                    _modbusAddress = Util.GetHiWord(uOperator);
                }
            }
        }
    }
}
