/*
 * Decodes a packed 32-bit event identifier into its bit fields and into readable descriptions of
 * them. Each public getter shifts and masks _eventID on every read, so nothing is cached and each
 * result follows the current _eventID. Most getters first read eventClass. That read also clears
 * _valid when the class bits name no eEventClass value. The class then decides which of the meter,
 * stream, datum type, group, sub-group and item fields are present. The description getters turn
 * the numbers into text through Util.GetEnumDescription, with the enum type chosen by the event
 * class and then by the group code.
 */
namespace OBRITO
{
    using System;

    public partial class EventFact
    {
        /// <summary>
        /// Reported by valid. In these getters it is only ever cleared, by eventClass when the
        /// class bits fall outside eEventClass, and nothing here sets it back to true.
        /// </summary>
        private bool _valid;
        /// <summary>
        /// Compared against 1030 in subGroupCodeDescription to choose the text for stream parameter
        /// sub-group codes 9 and 10.
        /// </summary>
        private int _Vrsn;
        /// <summary>
        /// The packed identifier that every decoding getter below reads; its bit layout follows
        /// from the shift and mask constants.
        /// </summary>
        private uint _eventID;
        private UInt32 _epochEvent;
        private object _oldValue;
        private object _newValue;
        private System.UInt16 _operatorID;
        private System.UInt16 _modbusAddress;
        private System.UInt16 _eventNumber;
        private System.UInt16 _lostEventCount;
        private byte? _primaryInput;
        private Site _newSite;
        private System.DateTime _dtTransaction;

        /// <summary>
        /// Each kh constant used below is a right-shift count, and the km constant with the same
        /// suffix is the mask applied after the shift. Together they split _eventID into class bits
        /// 29-31, offline bit 28, meter bits 23-27, stream bits 16-22, datum type bits 12-15, group
        /// bits 8-11, sub-group bits 4-7 and item bits 0-3.
        /// </summary>
        private const int khEvtgEvcl = 29;
        private const int khEvtgOffl = 28;
        private const int khEvtgSpcl = 0;
        private const int khEvtgMtr1 = 23;
        private const int khEvtgStm1 = 16;
        private const int khEvtgDtyp = 12;
        private const int khEvtgGrup = 8;
        private const int khEvtgSbgp = 4;
        private const int khEvtgItem = 0;
        private const int khEvtgXIsc = 20;
        private const int khEvtgXcGp = 16;
        private const int khEvtgXcSg = 0;
        private const int khEvtgXcei = 8;
        private const int khEvtgXcal = 7;
        private const int khEvtgXcaf = 6;
        private const int khEvtgXcea = 0;
        private const int khEvtgXcff = 8;
        private const int khEvtgXcss = 0;
        private const int khEvtgXfSb = 15;
        private const int khEvtgXfcf = 14;
        private const int khEvtgXfCs = 8;

        /// <summary>
        /// Each keIscM value is an index counted from 0, and knIscM_N, 5, equals how many keIscM
        /// values are listed. In the same way knIscV_N, 6, equals the count of keIscV values.
        /// </summary>
        private const int keIscMPi = 0;
        private const int keIscMTp = 1;
        private const int keIscMPs = 2;
        private const int keIscMDn = 3;
        private const int keIscMWs = 4;
        private const int knIscM_N = 5;

        private const int keIscVTI = 0;
        private const int keIscVTO = 1;
        private const int keIscVTB = 2;
        private const int keIscVPI = 3;
        private const int keIscVPO = 4;
        private const int keIscVDv = 5;
        private const int knIscV_N = 6;

        /// <summary>
        /// The width of each mask bounds its field after the shift: 0x07 limits the class to 0-7,
        /// 0x1f the meter to 0-31 and 0x7f the stream to 0-127. Each 0x0f mask limits datum type,
        /// group, sub-group and item to 0-15.
        /// </summary>
        private const UInt32 kmEvtgSpcl = 0xFFFF;
        private const UInt32 kmEvtgEvcl = 0x07;
        private const UInt32 kmEvtgOffl = 0x01;
        private const UInt32 kmEvtgMtr1 = 0x1f;
        private const UInt32 kmEvtgStm1 = 0x7f;
        private const UInt32 kmEvtgDtyp = 0x0f;
        private const UInt32 kmEvtgGrup = 0x0f;
        private const UInt32 kmEvtgSbgp = 0x0f;
        private const UInt32 kmEvtgItem = 0x0f;
        private const UInt32 kmEvtgXIsc = 0x07;
        private const UInt32 kmEvtgXcGp = 0x0f;
        private const UInt32 kmEvtgXcSg = 0xff;
        private const UInt32 kmEvtgXcei = 0xff;
        private const UInt32 kmEvtgXcal = 0x01;
        private const UInt32 kmEvtgXcaf = 0x01;
        private const UInt32 kmEvtgXcea = 0x3f;
        private const UInt32 kmEvtgXcff = 0xff;
        private const UInt32 kmEvtgXcss = 0xff;
        private const UInt32 kmEvtgXfSb = 0x01;
        private const UInt32 kmEvtgXfcf = 0x01;
        private const UInt32 kmEvtgXfCs = 0x01;

        public const int event_length = 10; // fact length in bytes: used to parse binary data for single event fact

        public bool valid
        {
            get
            {
                return this._valid;
            }
        }

        public UInt32 eventID
        {
            get
            {
                return this._eventID;
            }
        }

        /// <summary>
        /// Takes the top three bits of _eventID. Example: for 0x2A8B4321 bits 31-29 are 001, so the
        /// result is 1. An undefined value is still returned, but it clears _valid. Because most
        /// other getters read eventClass, reading any of them can clear _valid as well.
        /// </summary>
        public byte eventClass
        {
            get
            {
                byte eClass = 0;

                eClass = (Byte)((this._eventID >> khEvtgEvcl) & kmEvtgEvcl);
                if (!Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass),(int)eClass))
                    { this._valid = false; }

                return eClass;
            }
        }

        /// <summary>
        /// Builds a label from the class description plus two-digit, zero-padded numbers. For a
        /// StreamDatumPoint with meter 21 and stream 11, it gives the MeterDatumPoint text, " 21",
        /// a space, the StreamDatumPoint text and " 11". A meter 7 becomes "07".
        /// </summary>
        public string eventClassDescription
        {
            get
            {
                string sClass = string.Empty;

                // eventClass is decoded again at each use here, and each read can clear _valid.
                switch (eventClass)
                {
                    case (byte)eEventClass.MeterDatumPoint:
                        // meterNumber is always set for MeterDatumPoint, so for this class the
                        // number is always appended.
                        sClass = Util.GetEnumDescription((Enum)(OBRITO.EventFact.eEventClass)eventClass) + ((meterNumber != null) ? " " + meterNumber.ToString().PadLeft(2, '0') : string.Empty);
                        break;
                    case (byte)eEventClass.StreamDatumPoint:
                        // Stream events also carry meter bits, so the label starts with the meter
                        // part before adding the stream part.
                        sClass = Util.GetEnumDescription(eEventClass.MeterDatumPoint) + ((meterNumber != null) ? " " + meterNumber.ToString().PadLeft(2, '0') : string.Empty);
                        sClass = sClass + " " + Util.GetEnumDescription(eEventClass.StreamDatumPoint) + ((streamNumber != null) ? " " + streamNumber.ToString().PadLeft(2, '0') : string.Empty);
                        break;
                    // The crude calibration class gets only the MeterDatumPoint text and meter
                    // number, because streamNumber returns null for it.
                    case (byte)eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration:
                        sClass = Util.GetEnumDescription(eEventClass.MeterDatumPoint) + ((meterNumber != null) ? " " + meterNumber.ToString().PadLeft(2, '0') : string.Empty);
                        break;
                    // Any other class value, defined or not, goes straight to
                    // Util.GetEnumDescription with no number added.
                    default:
                        sClass = Util.GetEnumDescription((OBRITO.EventFact.eEventClass)eventClass);
                        break;
                }

                return sClass;
            }
        }

        /// <summary>
        /// Reads bit 28 alone and does not touch eventClass or _valid. For example, 0x10000000
        /// reads as offline, while 0x2A8B4321 has bit 28 clear and reads as online.
        /// </summary>
        public bool plcOffline
        {
            get
            {
                if (((_eventID >> khEvtgOffl) & kmEvtgOffl) > 0)
                    return true;
                else
                    return false;
            }
        }

        public string plcOfflineDescription
        {
            get
            {
                if (plcOffline)
                    return "offline";
                else
                    return "online";
            }
        }

        /// <summary>
        /// Returns bits 23-27 (0-31) for the five datum-point classes in every case, and for
        /// Special only when eventTag is 5 or 100. Other classes and undefined classes give null.
        /// Example: 0x2A8B4321 &gt;&gt; 23 is 0x55 (85), and 85 &amp; 0x1f is 21.
        /// </summary>
        public byte? meterNumber
        {
            get
            {
                byte? mtrNum = null;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.Special:
                            {
                                // If eventTag is null, the meter number stays null.
                                if (this.eventTag != null && (this.eventTag == 5 || this.eventTag == 100))
                                {
                                    mtrNum = (byte)((_eventID >> khEvtgMtr1) & kmEvtgMtr1);
                                }
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration:
                            {
                                mtrNum = (byte)((_eventID >> khEvtgMtr1) & kmEvtgMtr1);
                                break;
                            }
                    }
                }

                return mtrNum;
            }
        }

        /// <summary>
        /// Returns bits 16-22 (0-127) for SiteDatumPoint, MeterDatumPoint, StreamDatumPoint and
        /// ProverDatumPoint. For Special it does so only when eventTag is 5; unlike meterNumber, a
        /// tag of 100 gives null. Example: 0x2A8B4321 &gt;&gt; 16 is 0x2A8B, and 0x2A8B &amp; 0x7f
        /// is 11.
        /// </summary>
        public byte? streamNumber
        {
            get
            {
                byte? skNum = null;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        // This class returns null at once, so its stream bits are never read even
                        // though meterNumber decodes its meter bits.
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration:
                            {
                                return null;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.Special:
                            {
                                if (this.eventTag != null && this.eventTag == 5)
                                {
                                    skNum = (byte)((_eventID >> khEvtgStm1) & kmEvtgStm1);
                                }
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                skNum = (byte)((_eventID >> khEvtgStm1) & kmEvtgStm1);
                                break;
                            }
                    }
                }

                return skNum;
            }
        }

        /// <summary>
        /// For the four datum-point classes, returns bits 12-15. Example: 0x2A8B4321 &gt;&gt; 12 is
        /// 0x2A8B4, and masking with 0x0f gives 4. The crude calibration class takes its value from
        /// transmitterCalibrationEventGroup instead: SessionActionRecorded gives 15,
        /// SessionStateChange gives 1 and any other group gives 3. Special, other classes and
        /// undefined classes keep 3.
        /// </summary>
        public byte datumType
        {
            get
            {
                byte dType = 3; // eDatumTypeUndefined

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                dType = (Byte)((_eventID >> khEvtgDtyp) & kmEvtgDtyp);
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration:
                            {
                                // For this class the result does not depend on bits 12-15.
                                switch (this.transmitterCalibrationEventGroup)
                                {
                                    case (byte)OBRITO.EventFact.eTransmitterCalibration_EventGroups.SessionActionRecorded:
                                        {
                                            dType = 15;
                                            break;
                                        }
                                    case (byte)OBRITO.EventFact.eTransmitterCalibration_EventGroups.SessionStateChange:
                                        {
                                            dType = 1;
                                            break;
                                        }
                                    default:
                                        {
                                            dType = 3;
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }

                return dType;
            }
        }

        /// <summary>
        /// Returns bits 8-11 (0-15) for the four datum-point classes and null for every other
        /// class. Example: 0x2A8B4321 &gt;&gt; 8 is 0x2A8B43, and masking with 0x0f gives 3.
        /// </summary>
        public byte? groupCode
        {
            get
            {
                byte? gCode = null;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                gCode = (Byte)((_eventID >> khEvtgGrup) & kmEvtgGrup);
                                break;
                            }
                    }
                }

                return gCode;
            }
        }

        /// <summary>
        /// Casts the group code into the enum of its own class, so the same number, such as 3,
        /// reads differently for a site, meter, stream or prover event. Other classes give an empty
        /// string.
        /// </summary>
        public string groupCodeDescription
        {
            get
            {
                string sGroupCode = string.Empty;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                            {
                                // groupCode is non-null for exactly these four classes, so ?? 0
                                // never takes effect in these branches.
                                sGroupCode = Util.GetEnumDescription((eSiteDatumPoint_GroupCodes)(groupCode ?? 0));
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                            {
                                sGroupCode = Util.GetEnumDescription((eMeterDatumPoint_GroupCodes)(groupCode ?? 0));
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                            {
                                sGroupCode = Util.GetEnumDescription((eStreamDatumPoint_GroupCodes)(groupCode ?? 0));
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                sGroupCode = Util.GetEnumDescription((eProverDatumPoint_GroupCodes)(groupCode ?? 0));
                                break;
                            }
                    }
                }

                return sGroupCode;
            }
        }

        /// <summary>
        /// Returns bits 4-7 (0-15) for the four datum-point classes and null otherwise. Example:
        /// 0x2A8B4321 &gt;&gt; 4 is 0x2A8B432, and masking with 0x0f gives 2.
        /// </summary>
        public byte? subGroupCode
        {
            get
            {
                byte? sgCode = null;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                sgCode = (Byte)((_eventID >> khEvtgSbgp) & kmEvtgSbgp);
                                break;
                            }
                    }
                }

                return sgCode;
            }
        }

        /// <summary>
        /// Chooses the sub-group enum in two steps: the event class picks the group-code enum, and
        /// the group code picks the sub-group enum that subGroupCode is cast into. The result is an
        /// empty string for ProverDatumPoint and every non-datum class. It is also empty for a
        /// group code the class's group enum does not define, and for any defined group that has no
        /// case below.
        /// </summary>
        public string subGroupCodeDescription
        {
            get
            {
                string sSubGroupCode = string.Empty;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        // groupCode is non-null for this class, so the .Value read in the check
                        // below cannot hit a null.
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                            {
                                // The group-code enum both checks the group and chooses the
                                // sub-group enum.
                                if (Enum.IsDefined(typeof(eSiteDatumPoint_GroupCodes), (int)groupCode.Value))
                                {
                                    switch ((eSiteDatumPoint_GroupCodes)(groupCode ?? 0))
                                    {
                                        case eSiteDatumPoint_GroupCodes.SiteParameterValue:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eSiteDatumPoint_GroupCodes.ArbitraryEventUInt16:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt16_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eSiteDatumPoint_GroupCodes.ArbitraryEventUInt32:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eSiteDataPoint_ArbitraryEventUInt32_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eSiteDatumPoint_GroupCodes.SiteEndOfPeriodSettings:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                            {
                                // The same applies here with eMeterDatumPoint_GroupCodes.
                                if (Enum.IsDefined(typeof(eMeterDatumPoint_GroupCodes), (int)groupCode.Value))
                                {
                                    // Each meter group has its own sub-group enum. subGroupCode is
                                    // non-null for this class, so ?? 0 never takes effect and the
                                    // cast receives the decoded 0-15 value.
                                    switch ((eMeterDatumPoint_GroupCodes)(groupCode ?? 0))
                                    {
                                        case eMeterDatumPoint_GroupCodes.ProcessInputCalibrationMode:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterClassification:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterClassification_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterReferenceConditions:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterOptions:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterOptions_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterProcessInputScaling:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.AnalysisComponentSelectionMap:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.Units:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_Units_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.RolloversPulseThreshold:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterParameterValue:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.Densitometer:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.MeterEndOfPeriodSettings:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_MeterEndOfPeriodSettings_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eMeterDatumPoint_GroupCodes.Miscellaneous:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eMeterDatumPoint_Miscellaneous_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                            {
                                // The same applies here with eStreamDatumPoint_GroupCodes.
                                if (Enum.IsDefined(typeof(eStreamDatumPoint_GroupCodes), (int)groupCode.Value))
                                {
                                    // Only these four stream groups produce sub-group text; any
                                    // other defined stream group leaves the string empty.
                                    switch ((eStreamDatumPoint_GroupCodes)(groupCode ?? 0))
                                    {
                                        case eStreamDatumPoint_GroupCodes.StreamOptions:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eStreamDatumPoint_StreamOptions_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eStreamDatumPoint_GroupCodes.StreamParameterValue:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_SubGroupCodes)(subGroupCode ?? 0));
                                                // From _Vrsn 1030 codes 9 and 10 are the oil density parameters, as for their items.
                                                if (_Vrsn >= 1030 && (subGroupCode == 9 || subGroupCode == 10))
                                                {
                                                    // Looks up the enum field by name through reflection
                                                    // and returns the Description of its first
                                                    // DescriptionAttribute, so the [0] index needs the
                                                    // named field to carry one. Example: _Vrsn 1030 with
                                                    // code 10 gives the OilDensityLabFlash description,
                                                    // while _Vrsn 1029 keeps the text from casting 10.
                                                    sSubGroupCode = ((System.ComponentModel.DescriptionAttribute)typeof(eStreamDatumPoint_StreamParameterValue_SubGroupCodes).GetField(subGroupCode == 9 ? "OilDensitySample" : "OilDensityLabFlash").GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)[0]).Description;
                                                }
                                                break;
                                            }
                                        case eStreamDatumPoint_GroupCodes.MeterFactorCurve:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                        case eStreamDatumPoint_GroupCodes.AnalysisMoleFraction:
                                            {
                                                sSubGroupCode = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroupCodes)(subGroupCode ?? 0));
                                                break;
                                            }
                                    }
                                }
                                break;
                            }
                    }
                }

                return sSubGroupCode;
            }
        }

        /// <summary>
        /// Returns the lowest four bits (0-15) for the four datum-point classes and null otherwise.
        /// Example: 0x2A8B4321 &amp; 0x0f gives 1. Together with groupCode and subGroupCode, this
        /// finishes splitting the low 12 bits into three 4-bit codes.
        /// </summary>
        public byte? subGroupItemCode
        {
            get
            {
                byte? sgiCode = null;

                if (Enum.IsDefined(typeof(OBRITO.EventFact.eEventClass), (int)eventClass))
                {
                    switch (eventClass)
                    {
                        case (Byte)OBRITO.EventFact.eEventClass.SiteDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.MeterDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.StreamDatumPoint:
                        case (Byte)OBRITO.EventFact.eEventClass.ProverDatumPoint:
                            {
                                sgiCode = (Byte)((_eventID >> khEvtgItem) & kmEvtgItem);
                                break;
                            }
                    }
                }

                return sgiCode;
            }
        }
    }
}
