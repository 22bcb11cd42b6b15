/*
 * Builds one meter's export object from decoded module data, in a fixed order: header, then
 * configuration, events, alarms, hourly history, daily history, and finally the terminator. The
 * bits of the export mask choose which middle sections are filled. A single running byte offset
 * grows by each record's size, so the terminator can record where events, alarms and history
 * begin. That order must match the order in which the sections are later written out. One shared
 * earliest and latest timestamp is widened by every exported record of any kind. Per-meter data is
 * read from lists indexed by meter number minus one, and record building is handed to header,
 * event, alarm and history helpers on this partial class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WELBERIA;
using GallaTia;
using System.Reflection;
using System.IO;
using System.Data.SqlClient;
using System.IO.Compression;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Fills the FlowCal v5 export object for the meter `_meterID` from `moduleData`. Bits of
        /// `exportData` choose the sections: bit 0 configuration, bit 1 events, bit 2 alarms, bit 3
        /// hourly history and bit 4 daily history. `tRet` is a running byte offset. It is used to
        /// write where each section starts in the terminator. Returns false if the header fails or
        /// any exception is caught, and in the second case `errorMessage` is set.
        /// </summary>
        private bool FlowCal_Mapping(ref FlowCal_v5 _flowCal_v5, ExportConfiguration exportConfiguration, ModuleData moduleData, out string errorMessage)
        {
            // Serves twice: as the method's return value, and as the per-record success flag
            // inside the history loops. It becomes true for the whole method only at the very end,
            // after the terminator is filled. Any earlier exit leaves it false.
            bool bRet = false;
            errorMessage = string.Empty;
            // Running byte offset into the output. It starts at 0, the header size is added to it,
            // and then every exported configuration, event, alarm and history record adds its
            // size. Each section's start index is a snapshot of this value taken just before that
            // section's loop.
            int tRet = 0;

            // Only bits 0 to 4 of this 16-bit mask are tested below, so higher bits have no effect
            // on the output. For example, 0x0003 exports configuration and events only, and 0x0018
            // exports hourly and daily history but no configuration.
            ushort exportData = exportConfiguration.exportData;
            // The map is used twice: group 11 supplies the user-defined configuration fields, and
            // the whole map is passed to the history helper for every archive record.
            ExportDataMap tExportDataMap = exportConfiguration.exportDataMap;

            // A method must assign its out parameter before returning normally, so each history
            // call replaces these initial objects. They are never added to a list themselves, and
            // each added record is the object returned by that call.
            FlowCal_v5_HistoryType1 _flowCal_v5_HistoryType1 = new FlowCal_v5_HistoryType1();
            FlowCal_v5_HistoryType2 _flowCal_v5_HistoryType2 = new FlowCal_v5_HistoryType2();
            FlowCal_v5_HistoryType3 _flowCal_v5_HistoryType3 = new FlowCal_v5_HistoryType3();
            FlowCal_v5_HistoryType4 _flowCal_v5_HistoryType4 = new FlowCal_v5_HistoryType4();

            // Everything from the header to the terminator runs inside this try block. A bad list
            // index, a missing export group or a null reached through `.Value` becomes a false
            // return with a message, instead of propagating to the caller.
            try
            {
                // Receives the header's byte size from the helper. It is added to the offset only
                // when the helper succeeds.
                int iSum = 0;

                // A header failure returns false without setting `errorMessage`, unlike the
                // exception path.
                if (!this.FlowCal_Header(ref _flowCal_v5, out iSum))
                {
                    // Returns before any section is touched, so no configuration, events, alarms,
                    // history or terminator values are set by this call.
                    return (false);
                }
                else
                {
                    // `iSum` is the header size, so all later offsets are counted from the end of
                    // the header.
                    tRet += iSum;
                }
                // AcS0 is copied even when the configuration section is not exported, because the
                // hourly and daily history filters below compare each record's status against it.
                if (moduleData.McfgList[this._meterID - 1].AcS0 != null)
                    _flowCal_v5.Configuration.AcS0 = (int)moduleData.McfgList[this._meterID - 1].AcS0;

                // Configuration File Mapping to FlowCal_v5 Format Class Objects
                if (this._fn.BIT(exportData, 0))
                {
                    // Everything from here to the 646-byte addition runs only when bit 0 is set.
                    // Every field is written even when its source is null, using the format's
                    // invalid marker for its type, so the record always has a value in every
                    // position.
                    string tMerterNumber = string.Empty;

                    // Meter Number
                    tMerterNumber = this._meterID.ToString("00");
                    // The field is fixed at 17 characters, truncated or padded with null
                    // characters. For example, meter 3 becomes "03" followed by 15 nulls.
                    tMerterNumber = tMerterNumber.Length >= 17 ? tMerterNumber.Substring(0, 17) : tMerterNumber.PadRight(17, FlowCal.cNoValue);
                    _flowCal_v5.Configuration.MeterNumber = tMerterNumber;
                    // Each field below is followed by a _debugWriteLine call with a label and the
                    // value read back from the configuration object, not from the local. The
                    // output therefore lists exactly what was stored, in assignment order.
                    this._debugWriteLine(string.Format("{0} {1}", "MeterNumber:", _flowCal_v5.Configuration.MeterNumber));

                    // Meter Name
                    string tMeterName = string.Empty;
                    // A null or empty tag falls back to "M" plus the two-digit meter number. For
                    // example, meter 7 gets "M07". The result is then fixed to 49 characters.
                    if (moduleData.McfgList[this._meterID - 1].Mtag == null)
                        tMeterName = "M" + this._meterID.ToString("00");
                    else
                        tMeterName = (moduleData.McfgList[this._meterID - 1].Mtag == string.Empty) ? "M" + this._meterID.ToString("00") : moduleData.McfgList[this._meterID - 1].Mtag;
                    // A tag longer than 49 characters keeps only its first 49 characters. For
                    // example, a 60-character tag loses its last 11. A short tag such as "Inlet"
                    // becomes "Inlet" followed by 44 padding characters.
                    tMeterName = tMeterName.Length >= 49 ? tMeterName.Substring(0, 49) : tMeterName.PadRight(49, FlowCal.cNoValue);
                    _flowCal_v5.Configuration.MeterName = tMeterName;
                    this._debugWriteLine(string.Format("{0} {1}", "MeterName:", _flowCal_v5.Configuration.MeterName));

                    // Meter Serial Number
                    string tMeterSerialNumber = string.Empty;
                    // The serial number comes from the same McfgList entry as the tag. A serial
                    // longer than 11 characters keeps only its first 11. For example,
                    // "ABCDEFGHIJKLMN" becomes "ABCDEFGHIJK".
                    if (moduleData.McfgList[this._meterID - 1].DvId_SrlN != null)
                        tMeterSerialNumber = moduleData.McfgList[this._meterID - 1].DvId_SrlN;
                    // A null serial number stays empty and becomes 11 null characters.
                    _flowCal_v5.Configuration.MeterSerialNumber = tMeterSerialNumber.Length >= 11 ? tMeterSerialNumber.Substring(0, 11) : tMeterSerialNumber.PadRight(11, FlowCal.cNoValue);
                    this._debugWriteLine(string.Format("{0} {1}", "MeterSerialNumber:", _flowCal_v5.Configuration.MeterSerialNumber));

                    // Delivery Date
                    _flowCal_v5.Configuration.DeliveryDate = string.Empty.PadRight(11, FlowCal.cNoValue);
                    // The delivery date is never read from module data; it is always the
                    // 11-character padding string.
                    this._debugWriteLine(string.Format("{0} {1}", "DeliveryDate:", _flowCal_v5.Configuration.DeliveryDate));

                    // Meter Type
                    char cMonType = FlowCal.cNoValue;
                    // The meter type starts as the no-value character. It stays that way if
                    // Mcls_PrdG is null, if the group is neither s nor 1 to 9, if the version is
                    // null for a gas group, or if none of the flag or Phdv branches below matches.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_PrdG != null)
                    {
                        // Only the low byte of Mcls_PrdG selects the product group. Any high-byte
                        // content is ignored.
                        Mcfg.eMcls_PrdG tProductGroup = (Mcfg.eMcls_PrdG)this._fn.LOBYTE((ushort)moduleData.McfgList[this._meterID - 1].Mcls_PrdG);
                        // Product group s is the only case that sets Type to Gas, and 1 to 9 the
                        // only ones that set Liquid. Any other group leaves Type as it was, and
                        // several later fields test Type, so they stay empty for such meters.
                        switch (tProductGroup)
                        {
                            case Mcfg.eMcls_PrdG.s:
                                _flowCal_v5.Configuration.Type = FlowCal_v5_Configuration.eType.Gas;
                                // For a gas group with a null version, Type is already Gas but the
                                // meter type stays the no-value character, because neither version
                                // branch runs.
                                if (moduleData.MdVf.Vrsn != null)
                                {
                                    // Versions are compared as hex, so 0x0401 reads as 4.01. At or
                                    // below that version the meter type comes from the device and
                                    // primary-input flags. Above it, the type comes from the Phdv
                                    // code.
                                    if (moduleData.MdVf.Vrsn <= 0x0401) // Transmitter version <= 4.01
                                    {
                                        // All four flags must be non-null, or the type stays
                                        // empty. The tests are tried in order and the first match
                                        // wins. The V-cone test must stay before the plain orifice
                                        // test: the orifice test checks the same two false flags
                                        // without MopA_Vcon, so it would otherwise claim V-cone
                                        // meters as 'O'.
                                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null && moduleData.McfgList[this._meterID - 1].MopA_Vcon != null && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null)
                                        {
                                            // Orifice Meter V cone
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[this._meterID - 1].MopA_Vcon == true)
                                            {
                                                cMonType = 'V';
                                            }
                                            // Orifice Meter
                                            else if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                            {
                                                cMonType = 'O'; // Orifice Meter
                                            }
                                            // Orifice Meter (Plate)
                                            else if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                // Primary-input meters with the device flag false
                                                // are split by UnCf_Pi_Mq: 0 gives 'C' and 2 gives
                                                // 'U'. Any other value, such as 1, falls through to
                                                // the two device-flag tests below. Those need Dvce
                                                // true, so the type stays empty.
                                                cMonType = 'C'; // Orifice Meter Plate
                                            }
                                            // Orifice Meter (Meter Run)
                                            else if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                cMonType = 'U'; // Orifice Meter Meter Run
                                            }
                                            // Turbine meter
                                            else if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                // When the device flag is true, PriI and Vcon are
                                                // not tested. UnCf_Pi_Mq 2 gives 'T' and 0 gives
                                                // 'C', so a device meter with Mq 1 keeps no type.
                                                cMonType = 'T'; // Turbine Meter
                                            }
                                            else if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                cMonType = 'C'; // Orifice Meter Plate
                                            }
                                        }
                                    }
                                    else // Transmitter version > 4.01
                                    {
                                        // Phdv codes not listed in the switch leave the meter type
                                        // as the null character.
                                        if (moduleData.McfgList[this._meterID - 1].Phdv != null)
                                        {
                                            // The nullable code is matched against plain integer
                                            // constants. For example, Phdv 10 gives 'V' and Phdv
                                            // 14 gives 'T'. In this newer branch, MopA_Vcon and
                                            // the device flags play no part in the meter type.
                                            switch (moduleData.McfgList[this._meterID - 1].Phdv)
                                            {
                                                case 0:
                                                case 1:
                                                case 2:
                                                    cMonType = 'O'; // Orifice Meter
                                                    break;
                                                case 9:
                                                case 10:
                                                    cMonType = 'V'; // Orifice Meter V cone
                                                    break;
                                                case 14:
                                                    cMonType = 'T'; // Turbine Meter
                                                    break;
                                                case 16:
                                                    cMonType = 'C'; // Orifice Meter Plate
                                                    break;
                                                case 17:
                                                    cMonType = 'U'; // Orifice Meter (Meter Run)
                                                    break;
                                                case 15:
                                                    // 'P' can only come from this newer-version path.
                                                    // The flag-based path for versions at or below
                                                    // 0x0401 has no branch that yields it.
                                                    cMonType = 'P'; // Positive Displacement Meter
                                                    break;

                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                // Product groups 1 to 9 are liquids
                                if ((int)tProductGroup >= 1 && (int)tProductGroup <= 9)
                                {
                                    // A liquid gets 'L' without any version or flag check. Because
                                    // Type is Liquid, the FPV method below stays empty, and every
                                    // calculation-method case that requires Gas leaves the method
                                    // empty too.
                                    _flowCal_v5.Configuration.Type = FlowCal_v5_Configuration.eType.Liquid;
                                    cMonType = 'L';
                                }
                                break;
                        }
                    }
                    // The meter type is stored here, before the configuration section ends,
                    // because the V-cone size below reads it back from the configuration object,
                    // not from the local.
                    _flowCal_v5.Configuration.MeterType = cMonType;
                    this._debugWriteLine(string.Format("{0} {1}", "MeterType:", _flowCal_v5.Configuration.MeterType));

                    // Hourly Record Span
                    char tHourlyRecordSpan = FlowCal.cNoValue;
                    // The span is always 'T' (24 hours), whichever history resolution bit is set.
                    tHourlyRecordSpan = 'T'; // H - Hourly; T - 24 Hours
                    // The local's first value is overwritten at once, so no input changes this
                    // field.
                    _flowCal_v5.Configuration.HourlyRecordSpan = tHourlyRecordSpan;
                    this._debugWriteLine(string.Format("{0} {1}", "HourlyRecordSpan:", _flowCal_v5.Configuration.HourlyRecordSpan));

                    // Power Source
                    char tPowerSource = FlowCal.cNoValue;
                    // The power source is always 'A'; no module data is consulted.
                    tPowerSource = 'A';
                    _flowCal_v5.Configuration.PowerSource = tPowerSource;
                    this._debugWriteLine(string.Format("{0} {1}", "PowerSource:", _flowCal_v5.Configuration.PowerSource));

                    // Fitting Type
                    char tFittingType = FlowCal.cNoValue;
                    // The fitting type is never filled from data and always holds the no-value
                    // character.
                    _flowCal_v5.Configuration.FittingType = tFittingType;
                    this._debugWriteLine(string.Format("{0} {1}", "FittingType:", _flowCal_v5.Configuration.FittingType));

                    // Pressure Base
                    float tPressureBase = FlowCal.fNoValue;
                    // The number is copied without conversion. The unit letter that goes with it
                    // is chosen later from Mcls_Mtyp_Msys: 'Q' when it is true and 'K' when it is
                    // false.
                    if (moduleData.McfgList[this._meterID - 1].Mrfc_RefP != null)
                        tPressureBase = (float)moduleData.McfgList[this._meterID - 1].Mrfc_RefP;
                    _flowCal_v5.Configuration.PressureBase = tPressureBase;
                    this._debugWriteLine(string.Format("{0} {1}", "PressureBase:", _flowCal_v5.Configuration.PressureBase));

                    // Temperature Base
                    float tTemperatureBase = FlowCal.fNoValue;
                    // Copied unconverted like the pressure base. Its unit letter, 'F' or 'C', is
                    // also chosen later from Mcls_Mtyp_Msys.
                    if (moduleData.McfgList[this._meterID - 1].Mrfc_RefT != null)
                        tTemperatureBase = (float)moduleData.McfgList[this._meterID - 1].Mrfc_RefT;
                    _flowCal_v5.Configuration.TemperatureBase = tTemperatureBase;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureBase:", _flowCal_v5.Configuration.TemperatureBase));

                    // BTU Base
                    char tBTUBase = FlowCal.cNoValue;
                    // HvBs is read from ScfgList, not McfgList, with the same meter index. That
                    // list also needs an entry for every meter number, or the index throws and the
                    // method returns false.
                    if (moduleData.ScfgList[this._meterID - 1].HvBs != null)
                    {
                        if (moduleData.MdVf.Vrsn != null)
                        {
                            // The BTU base is written only from version 4.05. Older versions, or
                            // an HvBs outside 0 to 2, leave it null.
                            if (moduleData.MdVf.Vrsn.Value >= 0x0405)
                            {
                                // Maps 0, 1 and 2 to 'A', 'D' and 'W'. For example, HvBs 1 with
                                // version 0x0405 gives 'D', while the same HvBs with version
                                // 0x0404 leaves the BTU base empty.
                                switch (moduleData.ScfgList[this._meterID - 1].HvBs.Value)
                                {
                                    case (byte)0:
                                        tBTUBase = 'A';
                                        break;
                                    case (byte)1:
                                        tBTUBase = 'D';
                                        break;
                                    case (byte)2:
                                        tBTUBase = 'W';
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.BTUBase = tBTUBase;
                    this._debugWriteLine(string.Format("{0} {1}", "BTUBase:", _flowCal_v5.Configuration.BTUBase));

                    // Live Input
                    List<char> iLiveI = new List<char>();
                    // One 'N' is added per enum member, and the list is then indexed by the enum's
                    // integer value. This assumes the members run 0, 1, 2 and so on, with at least
                    // four of them, since index 3 is written below.
                    foreach (var type in Enum.GetValues(typeof(FlowCal_v5_Configuration.eLiveInput)))
                    {
                        FlowCal_v5_Configuration.eLiveInput _machines = (FlowCal_v5_Configuration.eLiveInput)type;
                        iLiveI.Add('N');
                    }

                    // Atmospheric pressure
                    if (moduleData.McfgList[this._meterID - 1].MopC_AzPI == true)
                        iLiveI[0] = 'Y';
                    // Static temperature
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != null && moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH != null)
                    {
                        // A temperature range whose low and high differ is treated as a live
                        // temperature input. When they are equal, the same test is used further
                        // down to report a fixed default temperature.
                        if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH)
                            iLiveI[3] = 'Y';
                    }
                    // The string is built in enum order, using each member's integer value as the
                    // list index. With four members, MopC_AzPI true and a temperature range of 0
                    // to 150 give "YNNY". With neither condition met, the result is "NNNN".
                    string tLiveInput = string.Empty;
                    foreach (FlowCal_v5_Configuration.eLiveInput _machines in Enum.GetValues(typeof(FlowCal_v5_Configuration.eLiveInput)))
                    {
                        tLiveInput = tLiveInput + iLiveI[(int)_machines];
                    }
                    // The result is padded to the 4-character field. If the enum has more than 4
                    // members, the string passes through longer than 4.
                    _flowCal_v5.Configuration.LiveInput = tLiveInput.PadRight(4, FlowCal.cNoValue);
                    this._debugWriteLine(string.Format("{0} {1}", "LiveInput:", _flowCal_v5.Configuration.LiveInput));

                    // Factors
                    List<char> _factorsval = new List<char>();
                    // Every factor is always 'N'. The list only sizes the string to the number of
                    // enum members.
                    foreach (var type in Enum.GetValues(typeof(FlowCal_v5_Configuration.eFactors)))
                    {
                        FlowCal_v5_Configuration.eFactors _machines = (FlowCal_v5_Configuration.eFactors)type;
                        _factorsval.Add('N');
                    }
                    string tFactors = string.Empty;
                    foreach (FlowCal_v5_Configuration.eFactors _machines in Enum.GetValues(typeof(FlowCal_v5_Configuration.eFactors)))
                    {
                        tFactors = tFactors + _factorsval[(int)_machines];
                    }
                    // With eight enum members the result is "NNNNNNNN". With fewer members,
                    // padding characters fill it to eight. No module data can change any position.
                    _flowCal_v5.Configuration.Factors = tFactors.PadRight(8, FlowCal.cNoValue);
                    this._debugWriteLine(string.Format("{0} {1}", "Factors:", _flowCal_v5.Configuration.Factors));

                    // Pipe Material
                    char tPipeMaterial = FlowCal.cNoValue;
                    // Both Msys and the coefficient must be non-null, or the material stays empty.
                    // For example, with Msys true a coefficient of 9.25e-06 falls in the second
                    // window and gives 'S'. With Msys false, 1.12e-05 falls in the first window
                    // and gives 'C'.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].PrmM_TubA != null)
                        {
                            // The expected ranges depend on the unit system. The Msys-false ranges
                            // are about 1.8 times the Msys-true ones, which is the per-degree-F to
                            // per-degree-C ratio. The three windows do not overlap, so at most one
                            // letter is set. A coefficient outside them leaves the material null.
                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)6.15e-06 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)6.25e-06)
                                {
                                    tPipeMaterial = 'C';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)9.2e-06 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)9.3e-06)
                                {
                                    tPipeMaterial = 'S';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)7.9e-06 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)8.0e-06)
                                {
                                    tPipeMaterial = 'M';
                                }
                            }
                            else
                            {
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)1.115e-05 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)1.125e-05)
                                {
                                    tPipeMaterial = 'C';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)1.665e-05 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)1.675e-05)
                                {
                                    tPipeMaterial = 'S';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_TubA >= (float)1.425e-05 && moduleData.McfgList[this._meterID - 1].PrmM_TubA <= (float)1.435e-05)
                                {
                                    tPipeMaterial = 'M';
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.PipeMaterial = tPipeMaterial;

                    // Plate Material
                    char tPlateMaterial = FlowCal.cNoValue;
                    // For example, with Msys false an orifice coefficient of 1.43e-05 gives 'M'.
                    // With Msys true, 6.2e-06 gives 'C'. A coefficient between windows, such as
                    // 7.0e-06, leaves the plate material empty.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA != null)
                        {

                            // The same windows and letters as the pipe material are applied to the
                            // orifice coefficient.
                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)6.15e-06 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)6.25e-06)
                                {
                                    tPlateMaterial = 'C';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)9.2e-06 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)9.3e-06)
                                {
                                    tPlateMaterial = 'S';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)7.9e-06 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)8.0e-06)
                                {
                                    tPlateMaterial = 'M';
                                }
                            }
                            else
                            {
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)1.115e-05 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)1.125e-05)
                                {
                                    tPlateMaterial = 'C';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)1.665e-05 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)1.675e-05)
                                {
                                    tPlateMaterial = 'S';
                                }
                                if (moduleData.McfgList[this._meterID - 1].PrmM_OrfA >= (float)1.425e-05 && moduleData.McfgList[this._meterID - 1].PrmM_OrfA <= (float)1.435e-05)
                                {
                                    tPlateMaterial = 'M';
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.PlateMaterial = tPlateMaterial;
                    this._debugWriteLine(string.Format("{0} {1}", "PlateMaterial:", _flowCal_v5.Configuration.PlateMaterial));

                    // Latitude
                    float tLatitude = FlowCal.fNoValue;
                    // Latitude and altitude are never filled from data and always carry the
                    // invalid-float marker.
                    _flowCal_v5.Configuration.Latitude = tLatitude;
                    this._debugWriteLine(string.Format("{0} {1}", "Latitude:", _flowCal_v5.Configuration.Latitude));

                    // Altitude
                    float tAltitude = FlowCal.fNoValue;
                    _flowCal_v5.Configuration.Altitude = tAltitude;
                    this._debugWriteLine(string.Format("{0} {1}", "Altitude:", _flowCal_v5.Configuration.Altitude));

                    // Calculation Method
                    char tCalculationMethod = FlowCal.cNoValue;
                    // A null version leaves the method empty; neither branch runs.
                    if (moduleData.MdVf.Vrsn != null)
                    {
                        // Calculation method uses the same version split as meter type. It also
                        // checks `Type`, which is set only in the meter type block above, so that
                        // block must run first.
                        if (moduleData.MdVf.Vrsn <= 0x0401) // Transmitter version <= 4.01
                        {
                            // All five values must be non-null. MopA_IsoC is part of this guard
                            // but is not read anywhere else in the method, so a null MopA_IsoC
                            // alone blanks the calculation method on older versions.
                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null && moduleData.McfgList[this._meterID - 1].MopA_Vcon != null && moduleData.McfgList[this._meterID - 1].MopA_IsoC != null && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null)
                            {
                                // At or below version 4.01, only a V-cone orifice or a turbine
                                // with UnCf_Pi_Mq of 0 or 2 gets a method. Every other combination
                                // stays null.
                                if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false)
                                {
                                    // Orifice Meter V cone
                                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[this._meterID - 1].MopA_Vcon == true)
                                    {
                                        // For example, a V-cone meter in a liquid product group
                                        // has Type Liquid, so it still gets no method here.
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                            tCalculationMethod = 'V';
                                    }
                                }
                                // Turbine Meter
                                else
                                {
                                    // On this device-flag branch, PriI is required to be non-null
                                    // by the guard but is not tested for its value.
                                    if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                    {
                                        if (moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            tCalculationMethod = '7';
                                    }
                                    if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                    {
                                        if (moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            tCalculationMethod = '7';
                                    }
                                }
                            }
                        }
                        else // Transmitter version > 4.01
                        {
                            // Unlike the older path, MopA_Vcon is not consulted. The Phdv code
                            // together with the two flags and UnCf_Pi_Mq decides the method.
                            if (moduleData.McfgList[this._meterID - 1].Phdv != null && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null)
                            {
                                // Phdv codes 0, 2 and 17 without the turbine flag, and any code
                                // not listed, leave the method null. Code 1 is the only one that
                                // does not also require the FLOW type.
                                switch (moduleData.McfgList[this._meterID - 1].Phdv)
                                {
                                    // For example, Phdv 1 with both flags false and UnCf_Pi_Mq 0
                                    // gives '1'. With UnCf_Pi_Mq 2 the method stays empty, even
                                    // though the meter type for Phdv 1 is 'O'.
                                    case 1:
                                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                        {
                                            tCalculationMethod = '1';
                                        }
                                        break;
                                    // The meter type for codes 9 and 10 is 'V' from Phdv alone.
                                    // The method also needs Gas, both flags false and UnCf_Pi_Mq
                                    // 0. A 'V' meter with UnCf_Pi_Mq 2 therefore gets a V-cone
                                    // type with an empty method.
                                    case 9:
                                    case 10:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                                tCalculationMethod = 'V';
                                        }
                                        break;
                                    // Code 15 gives meter type 'P' above but shares this case with
                                    // 14. A gas meter with either code, the device flag true and
                                    // UnCf_Pi_Mq 0 or 2 gets '7'.
                                    case 14:
                                    case 15:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                    // Code 17 accepts only UnCf_Pi_Mq 2. For example, Dvce true
                                    // with Mq 0 leaves the method empty here, while the same
                                    // values under code 16 would give '7'.
                                    case 17:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                    // Code 16 is the mirror of 17: it accepts only UnCf_Pi_Mq 0.
                                    case 16:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                    // Codes 18, 19 and 20 have no case in the meter type switch
                                    // above. A meter with one of these codes can therefore get
                                    // method '7' while its meter type stays empty.
                                    case 18:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                    case 19:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                    case 20:
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 0)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                                        {
                                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq != null && (int)moduleData.McfgList[this._meterID - 1].UnCf_Pi_Mq == 2)
                                            {
                                                tCalculationMethod = '7';
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    // Stored only after both version paths have run. Each path reads Type from the
                    // configuration object, so it depends on the meter type block having set Type
                    // earlier in this section.
                    _flowCal_v5.Configuration.CalculationMethod = tCalculationMethod;
                    this._debugWriteLine(string.Format("{0} {1}", "CalculationMethod:", _flowCal_v5.Configuration.CalculationMethod));


                    // PD Meter Number Of Dials
                    Int16 tPDMeterNumberOfDials = FlowCal.sNoValue;
                    // The dial count is the number of characters in the value's string form, minus
                    // one. For example, a value that prints as "100000" gives 6 - 1 = 5 dials. A
                    // null value keeps the invalid-short marker.
                    if (moduleData.McfgList[this._meterID - 1].Arvr_Vl != null)
                        tPDMeterNumberOfDials = (Int16)(moduleData.McfgList[this._meterID - 1].Arvr_Vl.ToString().Length - 1);
                    _flowCal_v5.Configuration.PDMeterNumberOfDials = tPDMeterNumberOfDials;
                    this._debugWriteLine(string.Format("{0} {1}", "PDMeterNumberOfDials:", _flowCal_v5.Configuration.PDMeterNumberOfDials));

                    // Pressure Compensated
                    char tPressureCompensated = FlowCal.cNoValue;
                    // A three-state field: true gives 'Y', false gives 'N', and a missing value
                    // keeps the no-value character. Temperature compensation below follows the
                    // same rule.
                    if (moduleData.McfgList[this._meterID - 1].MopA_PrsC != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].MopA_PrsC == true)
                            tPressureCompensated = 'Y';
                        else
                            tPressureCompensated = 'N';
                    }
                    _flowCal_v5.Configuration.PressureCompensated = tPressureCompensated;
                    this._debugWriteLine(string.Format("{0} {1}", "PressureCompensated:", _flowCal_v5.Configuration.PressureCompensated));

                    // Temperature Compensated
                    char tTemperatureCompensated = FlowCal.cNoValue;
                    if (moduleData.McfgList[this._meterID - 1].MopA_TmpC != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].MopA_TmpC == true)
                            tTemperatureCompensated = 'Y';
                        else
                            tTemperatureCompensated = 'N';
                    }
                    _flowCal_v5.Configuration.TemperatureCompensated = tTemperatureCompensated;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureCompensated:", _flowCal_v5.Configuration.TemperatureCompensated));

                    // Unused22
                    _flowCal_v5.Configuration.Unused22 = string.Empty.PadRight(4, FlowCal.cNoValue);
                    // The unused block is written as four padding characters so that later fields
                    // keep their positions.
                    this._debugWriteLine(string.Format("{0} {1}", "Unused22:", _flowCal_v5.Configuration.Unused22));

                    // FPV Method
                    char tFpvMethod = FlowCal.cNoValue;
                    // Only FLOW meters get an FPV method. Liquids and unknown groups get the null
                    // character.
                    if (_flowCal_v5.Configuration.Type == FlowCal_v5_Configuration.eType.Gas)
                    {
                        tFpvMethod = 'D';
                    }
                    _flowCal_v5.Configuration.FpvMethod = tFpvMethod;
                    this._debugWriteLine(string.Format("{0} {1}", "FpvMethod:", _flowCal_v5.Configuration.FpvMethod));

                    // Unused24
                    _flowCal_v5.Configuration.Unused24 = string.Empty.PadRight(6, FlowCal.cNoValue);
                    this._debugWriteLine(string.Format("{0} {1}", "Unused24:", _flowCal_v5.Configuration.Unused24));

                    // Has Default Temperature
                    char tHasDefaultTemperature = FlowCal.cNoValue;
                    // A null low or high value leaves both this flag and the default temperature
                    // unset. Equal values give 'Y' and use that value as the default.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != null && moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH != null)
                    {
                        // This uses the same comparison as live input position 3, so the two
                        // always agree. For example, low 0 and high 150 give 'N' here and 'Y' in
                        // live input, while low 60 and high 60 give 'Y' here, 'N' there, and a
                        // default temperature of 60.
                        if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH)
                            tHasDefaultTemperature = 'N';
                        else
                            tHasDefaultTemperature = 'Y';
                    }
                    _flowCal_v5.Configuration.HasDefaultTemperature = tHasDefaultTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "HasDefaultTemperature:", _flowCal_v5.Configuration.HasDefaultTemperature));

                    // Default Temperature
                    float tDefaultTemperature = FlowCal.fNoValue;
                    // The guard repeats the equality test instead of reading the flag above. A
                    // change to either condition must be made in both places to keep them
                    // consistent.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != null && moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH != null && moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL == moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH)
                        tDefaultTemperature = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL;
                    _flowCal_v5.Configuration.DefaultTemperature = tDefaultTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "DefaultTemperature:", _flowCal_v5.Configuration.DefaultTemperature));

                    // Contract Hour
                    Int16 tContractHour = FlowCal.sNoValue;
                    // All three sources must be non-null, or the hour keeps the invalid-short
                    // marker, even though only one of the two end-of-day values is used.
                    if (moduleData.McfgList[this._meterID - 1].MopC != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Eopd_Dy != null)
                        {
                            if (moduleData.Icfg.Eopd_Dy != null)
                            {
                                // Bit 12 of MopC chooses between the meter's own end-of-day value
                                // and the shared Icfg value. Both must be non-null even though
                                // only one is used. The value is in minutes, so 480 gives contract
                                // hour 8.
                                if (this._fn.BIT((ushort)moduleData.McfgList[this._meterID - 1].MopC, (byte)12))
                                {
                                    tContractHour = (Int16)(moduleData.McfgList[this._meterID - 1].Eopd_Dy / 60);
                                }
                                else
                                {
                                    tContractHour = (Int16)(moduleData.Icfg.Eopd_Dy / 60);
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.ContractHour = tContractHour;
                    this._debugWriteLine(string.Format("{0} {1}", "ContractHour:", _flowCal_v5.Configuration.ContractHour));

                    // Contract Day
                    Int16 tContractDay = FlowCal.sNoValue;
                    // The contract day is never filled and always carries the invalid-short
                    // marker.
                    _flowCal_v5.Configuration.ContractDay = tContractDay;
                    this._debugWriteLine(string.Format("{0} {1}", "ContractDay:", _flowCal_v5.Configuration.ContractDay));

                    // Pipe Diameter
                    float tPipeDiameter = FlowCal.fNoValue;
                    // The diameter is copied without conversion. Its unit letter is set later to
                    // 'I' when Msys is true and to 'M' when it is false. The orifice diameter
                    // follows the same rule.
                    if (moduleData.McfgList[this._meterID - 1].PrmM_TubD != null)
                        tPipeDiameter = (float)moduleData.McfgList[this._meterID - 1].PrmM_TubD;
                    _flowCal_v5.Configuration.PipeDiameter = tPipeDiameter;
                    this._debugWriteLine(string.Format("{0} {1}", "PipeDiameter:", _flowCal_v5.Configuration.PipeDiameter));

                    // Pipe Reference Temperature
                    float tPipeReferenceTemperature = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].PrmM_TubT != null)
                        tPipeReferenceTemperature = (float)moduleData.McfgList[this._meterID - 1].PrmM_TubT;
                    _flowCal_v5.Configuration.PipeReferenceTemperature = tPipeReferenceTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "PipeReferenceTemperature:", _flowCal_v5.Configuration.PipeReferenceTemperature));

                    // Meter Taps
                    char mTaps = FlowCal.cNoValue;
                    // Meter taps are never filled from data.
                    _flowCal_v5.Configuration.MeterTaps = mTaps;
                    this._debugWriteLine(string.Format("{0} {1}", "MeterTaps:", _flowCal_v5.Configuration.MeterTaps));

                    // Static Pressure Tap
                    char sPressureTap = FlowCal.cNoValue;
                    // True gives 'D' and false gives 'U'. A missing value keeps the no-value
                    // character.
                    if (moduleData.McfgList[this._meterID - 1].MopA_DsSp != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].MopA_DsSp == true)
                        {
                            sPressureTap = 'D';
                        }
                        else
                        {
                            sPressureTap = 'U';
                        }
                    }
                    _flowCal_v5.Configuration.StaticPressureTap = sPressureTap;
                    this._debugWriteLine(string.Format("{0} {1}", "StaticPressureTap:", _flowCal_v5.Configuration.StaticPressureTap));

                    // Static Pressure Type
                    char sPressureType = FlowCal.cNoValue;
                    // True gives 'A' and false gives 'G'. A missing value keeps the no-value
                    // character.
                    if (moduleData.McfgList[this._meterID - 1].MopA_PrsA != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].MopA_PrsA == true)
                        {
                            sPressureType = 'A';
                        }
                        else
                        {
                            sPressureType = 'G';
                        }
                    }
                    _flowCal_v5.Configuration.StaticPressureType = sPressureType;
                    this._debugWriteLine(string.Format("{0} {1}", "StaticPressureType:", _flowCal_v5.Configuration.StaticPressureType));

                    // Orifice Plate Size
                    float oOrificePlateSize = FlowCal.fNoValue;
                    // The same orifice diameter also feeds the V-cone size below, but only when
                    // the meter type stored above is 'V'.
                    if (moduleData.McfgList[this._meterID - 1].PrmM_OrfD != null)
                        oOrificePlateSize = (float)moduleData.McfgList[this._meterID - 1].PrmM_OrfD;
                    _flowCal_v5.Configuration.OrificePlateSize = oOrificePlateSize;
                    this._debugWriteLine(string.Format("{0} {1}", "OrificePlateSize:", _flowCal_v5.Configuration.OrificePlateSize));
                    // Writes the same value a second time, with no effect on the result.
                    _flowCal_v5.Configuration.OrificePlateSize = oOrificePlateSize;
                    this._debugWriteLine(string.Format("{0} {1}", "OrificePlateSize:", _flowCal_v5.Configuration.OrificePlateSize));

                    // V-Cone Size
                    float vVConeSize = FlowCal.fNoValue;
                    // The V-cone size reuses the orifice diameter, and only when the meter type
                    // came out as 'V'.
                    if (moduleData.McfgList[this._meterID - 1].PrmM_OrfD != null && _flowCal_v5.Configuration.MeterType == 'V')
                        vVConeSize = (float)moduleData.McfgList[this._meterID - 1].PrmM_OrfD;
                    _flowCal_v5.Configuration.VConeSize = vVConeSize;
                    this._debugWriteLine(string.Format("{0} {1}", "VConeSize:", _flowCal_v5.Configuration.VConeSize));

                    // Orifice Reference Temperature
                    float oOrificeReferenceTemperature = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].PrmM_OrfT != null)
                        oOrificeReferenceTemperature = (float)moduleData.McfgList[this._meterID - 1].PrmM_OrfT;
                    _flowCal_v5.Configuration.OrificeReferenceTemperature = oOrificeReferenceTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "OrificeReferenceTemperature:", _flowCal_v5.Configuration.OrificeReferenceTemperature));

                    // Calibration Meter Factor
                    float cCalibrationMeterFactor = FlowCal.fNoValue;
                    // The calibration meter factor is never filled and always carries the
                    // invalid-float marker.
                    _flowCal_v5.Configuration.CalibrationMeterFactor = cCalibrationMeterFactor;
                    this._debugWriteLine(string.Format("{0} {1}", "CalibrationMeterFactor:", _flowCal_v5.Configuration.CalibrationMeterFactor));

                    // Differential Pressure Calibration Range High
                    float dDPCalibrationRangeHigh = FlowCal.fNoValue;
                    // If either flag is null, the range stays invalid even when the meter would
                    // otherwise count as an orifice meter.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].IscM_DifP_XmtH != null)
                            {
                                // The DP ranges, DP alarms and viscosity are filled only for a
                                // non-turbine, non-primary-input meter, which is the orifice case.
                                // Otherwise the invalid-float marker stays.
                                if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                {
                                    dDPCalibrationRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_DifP_XmtH;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.DPCalibrationRangeHigh = dDPCalibrationRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "DPCalibrationRangeHigh:", _flowCal_v5.Configuration.DPCalibrationRangeHigh));

                    // DP Low Flow Cutoff
                    float dDPLowFlowCutoff = FlowCal.fNoValue;
                    // Unlike the DP ranges and alarms, the low-flow cutoff is copied for any meter
                    // type whenever PrmM_Pift is present.
                    if (moduleData.McfgList[this._meterID - 1].PrmM_Pift != null)
                    {
                        dDPLowFlowCutoff = (float)moduleData.McfgList[this._meterID - 1].PrmM_Pift;
                    }
                    _flowCal_v5.Configuration.DPLowFlowCutoff = dDPLowFlowCutoff;
                    this._debugWriteLine(string.Format("{0} {1}", "DPLowFlowCutoff:", _flowCal_v5.Configuration.DPLowFlowCutoff));


                    // Differential Pressure Transducer Range High
                    float dDPTransducerRangeHigh = FlowCal.fNoValue;
                    // Follows the same orifice-only rule as the calibration range high: both flags
                    // must be present and false.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].IscM_DifP_RngH != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                {
                                    dDPTransducerRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_DifP_RngH;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.DPTransducerRangeHigh = dDPTransducerRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "DPTransducerRangeHigh:", _flowCal_v5.Configuration.DPTransducerRangeHigh));

                    // SP Calibration Range High
                    float sPCalibrationRangeHigh = FlowCal.fNoValue;
                    // The static pressure ranges have no meter type condition and are copied
                    // whenever present.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Pres_XmtH != null)
                        sPCalibrationRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_Pres_XmtH;
                    _flowCal_v5.Configuration.SPCalibrationRangeHigh = sPCalibrationRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "SPCalibrationRangeHigh:", _flowCal_v5.Configuration.SPCalibrationRangeHigh));

                    // SP Calibration Range Low
                    float sPCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Pres_XmtL != null)
                        sPCalibrationRangeLow = (float)moduleData.McfgList[this._meterID - 1].IscM_Pres_XmtL;
                    _flowCal_v5.Configuration.SPCalibrationRangeLow = sPCalibrationRangeLow;
                    this._debugWriteLine(string.Format("{0} {1}", "SPCalibrationRangeLow:", _flowCal_v5.Configuration.SPCalibrationRangeLow));

                    // SP Transducer Range High
                    float sPTransducerRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Pres_RngH != null)
                        sPTransducerRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_Pres_RngH;
                    _flowCal_v5.Configuration.SPTransducerRangeHigh = sPTransducerRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "SPTransducerRangeHigh:", _flowCal_v5.Configuration.SPTransducerRangeHigh));

                    // Temperature Calibration Range High
                    float tTemperatureCalibrationRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_XmtH != null)
                        tTemperatureCalibrationRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_XmtH;
                    _flowCal_v5.Configuration.TemperatureCalibrationRangeHigh = tTemperatureCalibrationRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureCalibrationRangeHigh:", _flowCal_v5.Configuration.TemperatureCalibrationRangeHigh));

                    // Temperature Calibration Range Low
                    float tTemperatureCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_XmtL != null)
                        tTemperatureCalibrationRangeLow = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_XmtL;
                    _flowCal_v5.Configuration.TemperatureCalibrationRangeLow = tTemperatureCalibrationRangeLow;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureCalibrationRangeLow:", _flowCal_v5.Configuration.TemperatureCalibrationRangeLow));

                    // Temperature Transducer Range High
                    float tTemperatureTransducerRangeHigh = FlowCal.fNoValue;
                    // These transducer range values are the same ones compared for live input
                    // position 3, the default-temperature flag and the default temperature itself.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH != null)
                        tTemperatureTransducerRangeHigh = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_RngH;
                    _flowCal_v5.Configuration.TemperatureTransducerRangeHigh = tTemperatureTransducerRangeHigh;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureTransducerRangeHigh:", _flowCal_v5.Configuration.TemperatureTransducerRangeHigh));

                    // Temperature Transducer Range Low
                    float tTemperatureTransducerRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL != null)
                        tTemperatureTransducerRangeLow = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_RngL;
                    _flowCal_v5.Configuration.TemperatureTransducerRangeLow = tTemperatureTransducerRangeLow;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureTransducerRangeLow:", _flowCal_v5.Configuration.TemperatureTransducerRangeLow));

                    // DP Low Alarm
                    float dDPLowAlarm = FlowCal.fNoValue;
                    // Five conditions must all hold before the low alarm is copied: both flags
                    // non-null, the option and threshold non-null, the meter an orifice meter, and
                    // the option true.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].IscM_DifP_Opts_ThrL != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].IscM_DifP_ThrL != null)
                                {
                                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                    {
                                        // The DP low threshold is exported only when its enable
                                        // option is on. A configured but disabled threshold still
                                        // reads as invalid.
                                        if (moduleData.McfgList[this._meterID - 1].IscM_DifP_Opts_ThrL == true)
                                        {
                                            dDPLowAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_DifP_ThrL;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.DPLowAlarm = dDPLowAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "DPLowAlarm:", _flowCal_v5.Configuration.DPLowAlarm));

                    // DP Backflow Alarm
                    float dDPBackflowAlarm = FlowCal.fNoValue;
                    // The backflow alarm is never filled and always carries the invalid-float
                    // marker.
                    _flowCal_v5.Configuration.DPBackflowAlarm = dDPBackflowAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "DPBackflowAlarm:", _flowCal_v5.Configuration.DPBackflowAlarm));

                    // DP High Alarm
                    float dDPHighAlarm = FlowCal.fNoValue;
                    // Mirrors the low alarm but uses the high option and threshold.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].IscM_DifP_Opts_ThrH != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].IscM_DifP_ThrH != null)
                                {
                                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                    {
                                        if (moduleData.McfgList[this._meterID - 1].IscM_DifP_Opts_ThrH == true)
                                        {
                                            dDPHighAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_DifP_ThrH;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.DPHighAlarm = dDPHighAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "DPHighAlarm:", _flowCal_v5.Configuration.DPHighAlarm));

                    // SP Low Alarm
                    float sPLowAlarm = FlowCal.fNoValue;
                    // The options word is tested bit by bit. For example, options 0x0002 leave the
                    // low alarm invalid and export only the high threshold, while 0x0003 export
                    // both thresholds.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Pres_Opts != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].IscM_Pres_ThrL != null)
                        {
                            // Bit 0 of the options enables the low alarm and bit 1 the high alarm.
                            // The same layout is used for temperature below.
                            if (this._fn.BIT((ushort)moduleData.McfgList[this._meterID - 1].IscM_Pres_Opts, (byte)0))
                            {
                                sPLowAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_Pres_ThrL;
                            }
                        }
                    }
                    _flowCal_v5.Configuration.SPLowAlarm = sPLowAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "SPLowAlarm:", _flowCal_v5.Configuration.SPLowAlarm));

                    // SP High Alarm
                    float sPHighAlarm = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Pres_Opts != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].IscM_Pres_ThrH != null)
                        {
                            if (this._fn.BIT((ushort)moduleData.McfgList[this._meterID - 1].IscM_Pres_Opts, (byte)1))
                            {
                                sPHighAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_Pres_ThrH;
                            }
                        }
                    }
                    _flowCal_v5.Configuration.SPHighAlarm = sPHighAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "SPHighAlarm:", _flowCal_v5.Configuration.SPHighAlarm));

                    // Temperature Low Alarm
                    float tTemperatureLowAlarm = FlowCal.fNoValue;
                    // The temperature alarms follow the static pressure rule, using
                    // IscM_Temp_Opts: bit 0 enables the low alarm and bit 1 the high alarm.
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_Opts != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].IscM_Temp_ThrL != null)
                        {
                            if (this._fn.BIT((ushort)moduleData.McfgList[this._meterID - 1].IscM_Temp_Opts, (byte)0))
                            {
                                tTemperatureLowAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_ThrL;
                            }
                        }
                    }
                    _flowCal_v5.Configuration.TemperatureLowAlarm = tTemperatureLowAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureLowAlarm:", _flowCal_v5.Configuration.TemperatureLowAlarm));

                    // Temperature High Alarm

                    float tTemperatureHighAlarm = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].IscM_Temp_Opts != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].IscM_Temp_ThrH != null)
                        {
                            if (this._fn.BIT((ushort)moduleData.McfgList[this._meterID - 1].IscM_Temp_Opts, (byte)1))
                            {
                                tTemperatureHighAlarm = (float)moduleData.McfgList[this._meterID - 1].IscM_Temp_ThrH;
                            }
                        }
                    }
                    _flowCal_v5.Configuration.TemperatureHighAlarm = tTemperatureHighAlarm;
                    this._debugWriteLine(string.Format("{0} {1}", "TemperatureHighAlarm:", _flowCal_v5.Configuration.TemperatureHighAlarm));

                    // Fixed Factor
                    float fFixedFactor = FlowCal.fNoValue;
                    // The fixed factor and the V-cone flowmeter coefficient below are never filled
                    // from data.
                    _flowCal_v5.Configuration.FixedFactor = fFixedFactor;
                    this._debugWriteLine(string.Format("{0} {1}", "FixedFactor:", _flowCal_v5.Configuration.FixedFactor));


                    // V-Cone Flowmeter Coefficient
                    float vVConeFlowmeterCoefficient = FlowCal.fNoValue;
                    _flowCal_v5.Configuration.VConeFlowmeterCoefficient = vVConeFlowmeterCoefficient;
                    this._debugWriteLine(string.Format("{0} {1}", "VConeFlowmeterCoefficient:", _flowCal_v5.Configuration.VConeFlowmeterCoefficient));



                    // Atmospheric Pressure
                    float tAtmosphericPressure = FlowCal.fNoValue;
                    // The atmospheric pressure comes from the instrument-wide Icfg, so every meter
                    // exported from the same module data gets the same value.
                    if (moduleData.Icfg.PrmI_Brps != null)
                        tAtmosphericPressure = (float)moduleData.Icfg.PrmI_Brps;
                    _flowCal_v5.Configuration.AtmosphericPressure = tAtmosphericPressure;
                    this._debugWriteLine(string.Format("{0} {1}", "AtmosphericPressure:", _flowCal_v5.Configuration.AtmosphericPressure));

                    // Meter Access Date Time
                    int tMeterAccessDateTime = FlowCal.nNoValue;
                    // The configuration timestamp is converted to the export's epoch and then
                    // stored as unsigned.
                    tMeterAccessDateTime = (int)this._fn._Epoch_FlowCal(moduleData.McfgList[this._meterID - 1].McfgDateTime);
                    _flowCal_v5.Configuration.MeterAccessDateTime = (uint)tMeterAccessDateTime;
                    this._debugWriteLine(string.Format("{0} {1}", "MeterAccessDateTime:", _flowCal_v5.Configuration.MeterAccessDateTime));

                    // User-Defined Fields
                    string tPath = string.Empty;
                    string tCollection = string.Empty;
                    string tTag = string.Empty;
                    string tValue = string.Empty;

                    int j = 0;
                    int k = 0;
                    // Group 11 of the export map lists the user-defined fields. Each tag has the
                    // form "Path.Collection".
                    int l = 11;
                    // Export group index 11 must exist in the map, or the indexer throws and the
                    // method returns false. Items are visited in list order, and that order fixes
                    // which slot each item fills.
                    foreach (ExportDataGroupItem tExportDataGroupItem in tExportDataMap.ExportDataGroups[l].tExportDataGroupItem)
                    {
                        tTag = tExportDataGroupItem.tag;
                        // IndexOf finds the first dot. For example, "Abc.Def.Ghi" splits into path
                        // "Abc" and collection "Def.Ghi".
                        j = tTag.IndexOf('.');
                        // A tag with no dot, or with a dot as its last character, is skipped.
                        if (j >= 0 && j < tTag.Length - 1)
                        {
                            tPath = tTag.Substring(0, j);
                            tCollection = tTag.Substring(j + 1, tTag.Length - j - 1);
                            tValue = string.Empty;
                            // The lookup gets the meter number as well as the path and collection.
                            // When GetValue returns false, the slot keeps whatever the
                            // configuration object already held.
                            if (moduleData.GetValue(tPath, tCollection, this._meterID, out tValue))
                            {
                                // Values are fixed to 10 characters, truncated or padded with
                                // nulls.
                                tValue = tValue.Length >= 10 ? tValue.Substring(0, 10) : tValue.PadRight(10, FlowCal.cNoValue);
                                // For example, a 12-character value keeps its first 10 characters,
                                // and "42" becomes "42" followed by eight padding characters.
                                _flowCal_v5.Configuration.UserDefinedFields[k] = tValue;
                                this._debugWriteLine(string.Format("{0} {1} {2}", "UserDefinedFields:", k, _flowCal_v5.Configuration.UserDefinedFields[k]));
                            }
                        }
                        // `k` advances even for skipped or unreadable tags, so slot `k` always
                        // matches the item's position in the group. The slot array must be at
                        // least as long as the group.
                        k++;
                    }

                    // Ratio Of Specific Heats 
                    float rRatioOfSpecificHeats = FlowCal.fNoValue;
                    // The ratio of specific heats, like the specific gravity and viscosity further
                    // down, is read from ScfgList rather than McfgList.
                    if (moduleData.ScfgList[this._meterID - 1].PrmS_IsXp != null)
                        rRatioOfSpecificHeats = (float)moduleData.ScfgList[this._meterID - 1].PrmS_IsXp;
                    _flowCal_v5.Configuration.RatioOfSpecificHeats = rRatioOfSpecificHeats;
                    this._debugWriteLine(string.Format("{0} {1}", "RatioOfSpecificHeats:", _flowCal_v5.Configuration.RatioOfSpecificHeats));

                    // Cold Start Date Time
                    UInt32 cColdStartDateTime = 0;
                    if (moduleData.Icfg.TsCs != null)
                    {
                        // 6 hours, or 21600 seconds, is added to the device timestamp before
                        // export. The same offset is used for the warm start. A missing value
                        // exports as 0.
                        cColdStartDateTime = (UInt32)(moduleData.Icfg.TsCs + 6 * 60 * 60);
                    }
                    _flowCal_v5.Configuration.ColdStartDateTime = cColdStartDateTime;
                    this._debugWriteLine(string.Format("{0} {1}", "ColdStartDateTime:", _flowCal_v5.Configuration.ColdStartDateTime));

                    // Warm Start Date Time
                    UInt32 wWarmStartDateTime = 0;
                    // The warm start time comes from Iopr, while the cold start time comes from
                    // Icfg, but both get the same offset. For example, a device value of 1000
                    // exports as 22600.
                    if (moduleData.Iopr.TsWs != null)
                    {
                        wWarmStartDateTime = (UInt32)(moduleData.Iopr.TsWs + 6 * 60 * 60);
                    }
                    _flowCal_v5.Configuration.WarmStartDateTime = wWarmStartDateTime;
                    this._debugWriteLine(string.Format("{0} {1}", "WarmStartDateTime:", _flowCal_v5.Configuration.WarmStartDateTime));

                    // Sample Date
                    UInt32 tSampleDate = 0;
                    // The sample date is always 0, and the sample type below is always the
                    // no-value character.
                    _flowCal_v5.Configuration.SampleDate = tSampleDate;
                    this._debugWriteLine(string.Format("{0} {1}", "SampleDate:", _flowCal_v5.Configuration.SampleDate));

                    // Sample Type
                    char tSampleType = FlowCal.cNoValue;
                    _flowCal_v5.Configuration.SampleType = tSampleType;
                    this._debugWriteLine(string.Format("{0} {1}", "SampleType:", _flowCal_v5.Configuration.SampleType));

                    // Heating Value
                    float hHeatingValue = FlowCal.fNoValue;
                    // Both HtgV and Msys must be non-null, or the heating value stays invalid.
                    // With Msys false the value is copied unscaled, whatever the version.
                    if (moduleData.MrslList[this._meterID - 1].HtgV != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys != null)
                        {
                            hHeatingValue = (float)moduleData.MrslList[this._meterID - 1].HtgV;
                            if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                // With Msys true and a version below 4.05, the heating value is
                                // multiplied by 1000. For example, 1.02 becomes 1020. A null
                                // version makes the comparison false, so no scaling happens.
                                if (moduleData.MdVf.Vrsn < 0x0405)
                                {
                                    hHeatingValue = hHeatingValue * 1000;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.HeatingValue = hHeatingValue;
                    this._debugWriteLine(string.Format("{0} {1}", "HeatingValue:", _flowCal_v5.Configuration.HeatingValue));

                    // Specific Gravity
                    float sSpecificGravity = FlowCal.fNoValue;
                    // The specific gravity is copied whenever PrmS_DfRd is present, with no meter
                    // type condition.
                    if (moduleData.ScfgList[this._meterID - 1].PrmS_DfRd != null)
                        sSpecificGravity = (float)moduleData.ScfgList[this._meterID - 1].PrmS_DfRd;
                    _flowCal_v5.Configuration.SpecificGravity = sSpecificGravity;
                    this._debugWriteLine(string.Format("{0} {1}", "SpecificGravity:", _flowCal_v5.Configuration.SpecificGravity));

                    // Viscosity
                    float vViscosity = FlowCal.fNoValue;

                    // Viscosity uses the same orifice-only rule as the DP ranges and alarms, but
                    // takes its value from ScfgList.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.ScfgList[this._meterID - 1].PrmS_Visc != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                {
                                    vViscosity = (float)moduleData.ScfgList[this._meterID - 1].PrmS_Visc;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.Viscosity = vViscosity;
                    this._debugWriteLine(string.Format("{0} {1}", "Viscosity:", _flowCal_v5.Configuration.Viscosity));

                    // Carbon Dioxide
                    float cCarbonDioxide = FlowCal.fNoValue;
                    // Molf returns a mole fraction, and multiplying by 100 gives percent. For
                    // example, 0.015 gives 1.5. A null component keeps the invalid-float marker.
                    // The Molf indexes are not in field order, so each component must keep its own
                    // index.
                    if (moduleData.ScazList[this._meterID - 1].Molf(2) is float TmpAcSz_MolFrac_CarbDio)
                    {
                        cCarbonDioxide = TmpAcSz_MolFrac_CarbDio;
                        cCarbonDioxide = cCarbonDioxide * 100;
                    }
                    _flowCal_v5.Configuration.CarbonDioxide = cCarbonDioxide;
                    this._debugWriteLine(string.Format("{0} {1}", "CarbonDioxide:", _flowCal_v5.Configuration.CarbonDioxide));

                    // Nitrogen
                    float nNitrogen = FlowCal.fNoValue;
                    // For example, a nitrogen fraction of 0.02 is stored as 2. Each component
                    // independently keeps the invalid-float marker when its Molf call yields no
                    // float.
                    if (moduleData.ScazList[this._meterID - 1].Molf(1) is float TmpAcSz_MolFrac_Ni)
                    {
                        nNitrogen = TmpAcSz_MolFrac_Ni;
                        nNitrogen = nNitrogen * 100;
                    }
                    _flowCal_v5.Configuration.Nitrogen = nNitrogen;
                    this._debugWriteLine(string.Format("{0} {1}", "Nitrogen:", _flowCal_v5.Configuration.Nitrogen));

                    // Methane
                    float mMethane = FlowCal.fNoValue;
                    // Methane is read from index 0 even though it is written after carbon dioxide
                    // (index 2) and nitrogen (index 1).
                    if (moduleData.ScazList[this._meterID - 1].Molf(0) is float TmpAcSz_MolFrac_Me)
                    {
                        mMethane = TmpAcSz_MolFrac_Me;
                        mMethane = mMethane * 100;
                    }
                    _flowCal_v5.Configuration.Methane = mMethane;
                    this._debugWriteLine(string.Format("{0} {1}", "Methane:", _flowCal_v5.Configuration.Methane));

                    // Ethane
                    float eEthane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(3) is float TmpAcSz_MolFrac_Et)
                    {
                        eEthane = TmpAcSz_MolFrac_Et;
                        eEthane = eEthane * 100;
                    }
                    _flowCal_v5.Configuration.Ethane = eEthane;
                    this._debugWriteLine(string.Format("{0} {1}", "Ethane:", _flowCal_v5.Configuration.Ethane));

                    // Propane
                    float pPropane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(4) is float TmpAcSz_MolFrac_Pr)
                    {
                        pPropane = TmpAcSz_MolFrac_Pr;
                        pPropane = pPropane * 100;
                    }
                    _flowCal_v5.Configuration.Propane = pPropane;
                    this._debugWriteLine(string.Format("{0} {1}", "Propane:", _flowCal_v5.Configuration.Propane));

                    // IsoButane
                    float iIsoButane = FlowCal.fNoValue;
                    // The butanes and pentanes read indexes 10 to 13 in a row, and neopentane
                    // reads 21.
                    if (moduleData.ScazList[this._meterID - 1].Molf(10) is float TmpAcSz_MolFrac_Ius)
                    {
                        iIsoButane = TmpAcSz_MolFrac_Ius;
                        iIsoButane = iIsoButane * 100;
                    }
                    _flowCal_v5.Configuration.IsoButane = iIsoButane;
                    this._debugWriteLine(string.Format("{0} {1}", "IsoButane:", _flowCal_v5.Configuration.IsoButane));

                    // Butane
                    float bButane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(11) is float TmpAcSz_MolFrac_Bu)
                    {
                        bButane = TmpAcSz_MolFrac_Bu;
                        bButane = bButane * 100;
                    }
                    _flowCal_v5.Configuration.Butane = bButane;
                    this._debugWriteLine(string.Format("{0} {1}", "Butane:", _flowCal_v5.Configuration.Butane));

                    // IsoPentane
                    float iIsoPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(12) is float TmpAcSz_MolFrac_Ips)
                    {
                        iIsoPentane = TmpAcSz_MolFrac_Ips;
                        iIsoPentane = iIsoPentane * 100;
                    }
                    _flowCal_v5.Configuration.IsoPentane = iIsoPentane;
                    this._debugWriteLine(string.Format("{0} {1}", "IsoPentane:", _flowCal_v5.Configuration.IsoPentane));

                    // Pentane
                    float pPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(13) is float TmpAcSz_MolFrac_Pnt)
                    {
                        pPentane = TmpAcSz_MolFrac_Pnt;
                        pPentane = pPentane * 100;
                    }
                    _flowCal_v5.Configuration.Pentane = pPentane;
                    this._debugWriteLine(string.Format("{0} {1}", "Pentane:", _flowCal_v5.Configuration.Pentane));

                    // NeoPentane
                    float nNeoPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(21) is float TmpAcSz_MolFrac_Cg)
                    {
                        nNeoPentane = TmpAcSz_MolFrac_Cg;
                        nNeoPentane = nNeoPentane * 100;
                    }

                    _flowCal_v5.Configuration.NeoPentane = nNeoPentane;
                    this._debugWriteLine(string.Format("{0} {1}", "NeoPentane:", _flowCal_v5.Configuration.NeoPentane));

                    // Defaults to false, so the individual heavy components are exported unless
                    // every condition below holds.
                    bool bHexanePlus = false;
                    // From version 4.05, Cmap31 set means Molf(31) holds a combined hexane-plus
                    // value. It goes into Hexane and the heavier fields are marked invalid. A null
                    // version compares false, which selects the individual components.
                    if (moduleData.MdVf.Vrsn >= 0x0405)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Cmap31 != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].Cmap31 == true)
                            {
                                bHexanePlus = true;
                            }
                        }
                    }
                    if (bHexanePlus)
                    {
                        // For example, Molf(31) returning 0.004 stores 0.4 in Hexane. Heptane to
                        // decane then get the invalid-float marker, whatever values indexes 15 to
                        // 18 hold.
                        float hHexane = FlowCal.fNoValue;
                        if (moduleData.ScazList[this._meterID - 1].Molf(31) is float TmpAcSz_MolFrac_Xhx)
                        {
                            hHexane = TmpAcSz_MolFrac_Xhx;
                            hHexane = hHexane * 100;
                        }
                        _flowCal_v5.Configuration.Hexane = hHexane;
                        // The heavier components are marked invalid rather than zero, so they read
                        // as absent, not as 0 percent.
                        _flowCal_v5.Configuration.Heptane = FlowCal.fNoValue;
                        _flowCal_v5.Configuration.Octane = FlowCal.fNoValue;
                        _flowCal_v5.Configuration.Nonane = FlowCal.fNoValue;
                        _flowCal_v5.Configuration.Decane = FlowCal.fNoValue;
                    }
                    else
                    {
                        // Hexane
                        float hHexane = FlowCal.fNoValue;
                        // The individual path reads indexes 14 to 18 in order for hexane through
                        // decane.
                        if (moduleData.ScazList[this._meterID - 1].Molf(14) is float TmpAcSz_MolFrac_Hx)
                        {
                            hHexane = TmpAcSz_MolFrac_Hx;
                            hHexane = hHexane * 100;
                        }
                        _flowCal_v5.Configuration.Hexane = hHexane;
                        this._debugWriteLine(string.Format("{0} {1}", "Hexane:", _flowCal_v5.Configuration.Hexane));

                        // Heptane
                        float hHeptane = FlowCal.fNoValue;
                        if (moduleData.ScazList[this._meterID - 1].Molf(15) is float TmpAcSz_MolFrac_Hp)
                        {
                            hHeptane = TmpAcSz_MolFrac_Hp;
                            hHeptane = hHeptane * 100;
                        }
                        _flowCal_v5.Configuration.Heptane = hHeptane;
                        this._debugWriteLine(string.Format("{0} {1}", "Heptane:", _flowCal_v5.Configuration.Heptane));

                        // Octane
                        float oOctane = FlowCal.fNoValue;
                        if (moduleData.ScazList[this._meterID - 1].Molf(16) is float TmpAcSz_MolFrac_Oct)
                        {
                            oOctane = TmpAcSz_MolFrac_Oct;
                            oOctane = oOctane * 100;
                        }
                        _flowCal_v5.Configuration.Octane = oOctane;
                        this._debugWriteLine(string.Format("{0} {1}", "Octane:", _flowCal_v5.Configuration.Octane));

                        // Nonane
                        float nNonane = FlowCal.fNoValue;
                        if (moduleData.ScazList[this._meterID - 1].Molf(17) is float TmpAcSz_MolFrac_Nan)
                        {
                            nNonane = TmpAcSz_MolFrac_Nan;
                            nNonane = nNonane * 100;
                        }
                        _flowCal_v5.Configuration.Nonane = nNonane;
                        this._debugWriteLine(string.Format("{0} {1}", "Nonane:", _flowCal_v5.Configuration.Nonane));

                        // Decane
                        float dDecane = FlowCal.fNoValue;
                        if (moduleData.ScazList[this._meterID - 1].Molf(18) is float TmpAcSz_MolFrac_Dda)
                        {
                            dDecane = TmpAcSz_MolFrac_Dda;
                            dDecane = dDecane * 100;
                        }
                        _flowCal_v5.Configuration.Decane = dDecane;
                        this._debugWriteLine(string.Format("{0} {1}", "Decane:", _flowCal_v5.Configuration.Decane));
                    }

                    // Oxygen
                    float oOxygen = FlowCal.fNoValue;
                    // Oxygen and the components after it are read the same way whichever hexane
                    // path ran.
                    if (moduleData.ScazList[this._meterID - 1].Molf(9) is float TmpAcSz_MolFrac_Ox)
                    {
                        oOxygen = TmpAcSz_MolFrac_Ox;
                        oOxygen = oOxygen * 100;
                    }
                    _flowCal_v5.Configuration.Oxygen = oOxygen;
                    this._debugWriteLine(string.Format("{0} {1}", "Oxygen:", _flowCal_v5.Configuration.Oxygen));

                    // Water
                    float wWater = FlowCal.fNoValue;
                    // Water uses index 5 and hydrogen sulfide index 6.
                    if (moduleData.ScazList[this._meterID - 1].Molf(5) is float TmpAcSz_MolFrac_Wt)
                    {
                        wWater = TmpAcSz_MolFrac_Wt;
                        wWater = wWater * 100;
                    }
                    _flowCal_v5.Configuration.Water = wWater;
                    this._debugWriteLine(string.Format("{0} {1}", "Water:", _flowCal_v5.Configuration.Water));

                    // Hydrogen Sulfide
                    float hHydrogenSulfide = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(6) is float TmpAcSz_MolFrac_HS)
                    {
                        hHydrogenSulfide = TmpAcSz_MolFrac_HS;
                        hHydrogenSulfide = hHydrogenSulfide * 100;
                    }
                    _flowCal_v5.Configuration.HydrogenSulfide = hHydrogenSulfide;
                    this._debugWriteLine(string.Format("{0} {1}", "HydrogenSulfide:", _flowCal_v5.Configuration.HydrogenSulfide));


                    // Helium
                    float hHelium = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(19) is float TmpAcSz_MolFrac_He)
                    {
                        hHelium = TmpAcSz_MolFrac_He;
                        hHelium = hHelium * 100;
                    }
                    _flowCal_v5.Configuration.Helium = hHelium;
                    this._debugWriteLine(string.Format("{0} {1}", "Helium:", _flowCal_v5.Configuration.Helium));

                    // Hydrogen
                    float hHydrogen = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(7) is float TmpAcSz_MolFrac_Hydrogen)
                    {
                        hHydrogen = TmpAcSz_MolFrac_Hydrogen;
                        hHydrogen = hHydrogen * 100;
                    }
                    _flowCal_v5.Configuration.Hydrogen = hHydrogen;
                    this._debugWriteLine(string.Format("{0} {1}", "Hydrogen:", _flowCal_v5.Configuration.Hydrogen));

                    // Carbon Monoxide
                    float cCarbonMonoxide = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(8) is float TmpAcSz_MolFrac_CarbMon)
                    {
                        cCarbonMonoxide = TmpAcSz_MolFrac_CarbMon;
                        cCarbonMonoxide = cCarbonMonoxide * 100;
                    }
                    _flowCal_v5.Configuration.CarbonMonoxide = cCarbonMonoxide;
                    this._debugWriteLine(string.Format("{0} {1}", "CarbonMonoxide:", _flowCal_v5.Configuration.CarbonMonoxide));

                    //Argon
                    float aArgon = FlowCal.fNoValue;
                    if (moduleData.ScazList[this._meterID - 1].Molf(20) is float TmpAcSz_MolFrac_Arg)
                    {
                        aArgon = TmpAcSz_MolFrac_Arg;
                        aArgon = aArgon * 100;
                    }
                    _flowCal_v5.Configuration.Argon = aArgon;
                    this._debugWriteLine(string.Format("{0} {1}", "Argon:", _flowCal_v5.Configuration.Argon));

                    // Accumulated Volume
                    float aAccumulatedVolume = FlowCal.fNoValue;
                    _flowCal_v5.Configuration.AccumulatedVolume = aAccumulatedVolume;
                    this._debugWriteLine(string.Format("{0} {1}", "AccumulatedVolume:", _flowCal_v5.Configuration.AccumulatedVolume));


                    // Extensions Used
                    Int16 eExtensionsUsed = FlowCal.sNoValue;
                    // The invalid-short marker is overwritten at once, so extensions used is
                    // always stored as 0.
                    eExtensionsUsed = 0;
                    _flowCal_v5.Configuration.ExtensionsUsed = eExtensionsUsed;
                    this._debugWriteLine(string.Format("{0} {1}", "ExtensionsUsed:", _flowCal_v5.Configuration.ExtensionsUsed));

                    // Pipe Length
                    float pPipeLength = FlowCal.fNoValue;
                    _flowCal_v5.Configuration.PipeLength = pPipeLength;
                    this._debugWriteLine(string.Format("{0} {1}", "PipeLength:", _flowCal_v5.Configuration.PipeLength));

                    // Differential Pressure Calibration Range Low
                    float dDPCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].IscM_DifP_XmtL != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_PriI == false)
                                {
                                    dDPCalibrationRangeLow = (float)moduleData.McfgList[this._meterID - 1].IscM_DifP_XmtL;
                                }
                            }
                        }
                    }
                    _flowCal_v5.Configuration.DPCalibrationRangeLow = dDPCalibrationRangeLow;
                    this._debugWriteLine(string.Format("{0} {1}", "DPCalibrationRangeLow:", _flowCal_v5.Configuration.DPCalibrationRangeLow));

                    // Flowing Pressure Effect
                    float fFlowingPressureEffect = FlowCal.fNoValue;
                    // These five flowing-pressure and curve fields are never filled from data. The
                    // floats carry the invalid-float marker and the chars the no-value character.
                    float cCalibrationPressure = FlowCal.fNoValue;
                    char fFlowingPressureCorrectionEnabled = FlowCal.cNoValue;
                    char nMeterFactorCurveType = FlowCal.cNoValue;
                    char kKFactorCurveType = FlowCal.cNoValue;

                    _flowCal_v5.Configuration.FlowingPressureEffect = fFlowingPressureEffect;
                    this._debugWriteLine(string.Format("{0} {1}", "FlowingPressureEffect:", _flowCal_v5.Configuration.FlowingPressureEffect));

                    _flowCal_v5.Configuration.CalibrationPressure = cCalibrationPressure;
                    this._debugWriteLine(string.Format("{0} {1}", "CalibrationPressure:", _flowCal_v5.Configuration.CalibrationPressure));

                    _flowCal_v5.Configuration.FlowingPressureCorrectionEnabled = fFlowingPressureCorrectionEnabled;
                    this._debugWriteLine(string.Format("{0} {1}", "FlowingPressureCorrectionEnabled:", _flowCal_v5.Configuration.FlowingPressureCorrectionEnabled));

                    _flowCal_v5.Configuration.MeterFactorCurveType = nMeterFactorCurveType;
                    this._debugWriteLine(string.Format("{0} {1}", "MeterFactorCurveType:", _flowCal_v5.Configuration.MeterFactorCurveType));

                    _flowCal_v5.Configuration.KFactorCurveType = kKFactorCurveType;
                    this._debugWriteLine(string.Format("{0} {1}", "KFactorCurveType:", _flowCal_v5.Configuration.KFactorCurveType));

                    // HasRTD
                    char hHasRTD = FlowCal.cNoValue;
                    // The RTD flags and the full well stream factor below are never filled from
                    // data.
                    _flowCal_v5.Configuration.HasRTD = hHasRTD;
                    this._debugWriteLine(string.Format("{0} {1}", "HasRTD:", _flowCal_v5.Configuration.HasRTD));

                    // Use RTD
                    char uUseRTD = FlowCal.cNoValue;
                    _flowCal_v5.Configuration.UseRTD = uUseRTD;
                    this._debugWriteLine(string.Format("{0} {1}", "UseRTD:", _flowCal_v5.Configuration.UseRTD));

                    // Full Well Stream Factor
                    float fFullWellStreamFactor = FlowCal.fNoValue;
                    _flowCal_v5.Configuration.FullWellStreamFactor = fFullWellStreamFactor;
                    this._debugWriteLine(string.Format("{0} {1}", "FullWellStreamFactor:", _flowCal_v5.Configuration.FullWellStreamFactor));

                    // Data Resolution
                    int dDataResolution = FlowCal.nNoValue;
                    // The resolution is stored as the character's integer code: 'H' is 72 and 'D'
                    // is 68. With neither history bit set, it keeps the invalid-int marker.
                    if (this._fn.BIT(exportData, 3))
                        dDataResolution = (int)'H'; // Hourly
                    // Daily is checked second, so it wins when both bits are set.
                    if (this._fn.BIT(exportData, 4))
                        dDataResolution = (int)'D'; // Daily
                    _flowCal_v5.Configuration.DataResolution = dDataResolution;
                    this._debugWriteLine(string.Format("{0} {1}", "DataResolution:", _flowCal_v5.Configuration.DataResolution));

                    // Rotation - For Positive Displacement Meter
                    int rRotation = FlowCal.nNoValue;
                    // Rotation is never filled and keeps the invalid-int marker.
                    _flowCal_v5.Configuration.Rotation = rRotation;
                    this._debugWriteLine(string.Format("{0} {1}", "Rotation:", _flowCal_v5.Configuration.Rotation));

                    // ChartEFM Indicator
                    char cChartEFMIndicator = FlowCal.cNoValue;
                    // Always 'E' (electronic flow meter).
                    cChartEFMIndicator = 'E'; // Electronic flow meter
                    _flowCal_v5.Configuration.ChartEFMIndicator = cChartEFMIndicator;
                    this._debugWriteLine(string.Format("{0} {1}", "ChartEFMIndicator:", _flowCal_v5.Configuration.ChartEFMIndicator));

                    // Unused101
                    string uUnused101 = string.Empty.PadRight(15, FlowCal.cNoValue);
                    _flowCal_v5.Configuration.Unused101 = uUnused101;
                    this._debugWriteLine(string.Format("{0} {1}", "Unused101:", _flowCal_v5.Configuration.Unused101));

                    // Units
                    char uUnitForTemperatureBase = FlowCal.cNoValue;

                    char uUnitForDifferentialPressure = FlowCal.cNoValue;

                    char uUnitForStaticPressure = FlowCal.cNoValue;

                    char uUnitForTemperature = FlowCal.cNoValue;

                    // Every unit letter starts as the no-value character. If any of the five guard
                    // values below is null, all of them are stored empty.
                    char uUnitForExtension = FlowCal.cNoValue;
                    char uUnitForCPrime = FlowCal.cNoValue;
                    char uUnitForUncorrectedVolume = FlowCal.cNoValue;
                    char uUnitForCorrectedVolume = FlowCal.cNoValue;
                    char uUnitForEnergy = FlowCal.cNoValue;
                    char uUnitForPressureBase = FlowCal.cNoValue;
                    char uUnitForAtmosphericPressure = FlowCal.cNoValue;
                    char uUnitForKFactor = FlowCal.cNoValue;
                    char uUnitForOrificeReferenceTemperature = FlowCal.cNoValue;
                    char uUnitForPipeReferenceTemperature = FlowCal.cNoValue;
                    char uUnitForOrificeDiameter = FlowCal.cNoValue;
                    char uUnitForPipeDiameter = FlowCal.cNoValue;
                    char uUnitForHeatingValue = FlowCal.cNoValue;
                    char uUnitForViscosity = FlowCal.cNoValue;
                    char uUnitForMassKFactor = FlowCal.cNoValue;
                    char uUnitForMassHeatingValue = FlowCal.cNoValue;
                    char uUnitForPipeLength = FlowCal.cNoValue;

                    // All unit letters stay null unless Msys, UnCf_Vl_Ac, UnCf_Pi_Un, UnCf_Ms_Fr
                    // and Iopt_BrpU are all non-null. UnCf_Ms_Fr is only checked, never read.
                    if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys != null)
                    {
                        if (moduleData.McfgList[this._meterID - 1].UnCf_Vl_Ac != null)
                        {
                            if (moduleData.McfgList[this._meterID - 1].UnCf_Pi_Un != null)
                            {
                                if (moduleData.McfgList[this._meterID - 1].UnCf_Ms_Fr != null)
                                {
                                    if (moduleData.Icfg.Iopt_BrpU != null)
                                    {
                                        // The atmospheric pressure unit follows the instrument
                                        // option, not the meter's unit system.
                                        uUnitForAtmosphericPressure = moduleData.Icfg.Iopt_BrpU == true ? 'Q' : 'K';
                                        // Msys true selects the first letter set: 'W' for DP, 'Q'
                                        // for static pressure, 'F' for temperatures and 'I' for
                                        // diameters. Msys false selects 'K', 'K', 'C' and 'M'.
                                        if (moduleData.McfgList[this._meterID - 1].Mcls_Mtyp_Msys == true)
                                        {
                                            uUnitForDifferentialPressure = 'W';
                                            uUnitForStaticPressure = 'Q';
                                            uUnitForTemperature = 'F';
                                            uUnitForExtension = 'b';
                                            // CPrime and pipe length are assigned '\0' explicitly
                                            // in both unit systems, rather than the no-value
                                            // constant.
                                            uUnitForCPrime = '\0';
                                            // Volume codes not listed leave both volume units
                                            // null. 0xA and 0xD share 's'.
                                            switch (moduleData.McfgList[this._meterID - 1].UnCf_Vl_Ac)
                                            {
                                                case (byte)0x06:
                                                    uUnitForUncorrectedVolume = 'T';
                                                    uUnitForCorrectedVolume = 'T';
                                                    break;
                                                case (byte)0x5:
                                                    uUnitForUncorrectedVolume = 'h';
                                                    uUnitForCorrectedVolume = 'h';
                                                    break;
                                                case (byte)0x3:
                                                    uUnitForUncorrectedVolume = 'q';
                                                    uUnitForCorrectedVolume = 'q';
                                                    break;
                                                case (byte)0xA:
                                                case (byte)0xD:
                                                    uUnitForUncorrectedVolume = 's';
                                                    uUnitForCorrectedVolume = 's';
                                                    break;
                                                case (byte)0x9:
                                                    uUnitForUncorrectedVolume = 't';
                                                    uUnitForCorrectedVolume = 't';
                                                    break;
                                                case (byte)0x7:
                                                    uUnitForUncorrectedVolume = 'c';
                                                    uUnitForCorrectedVolume = 'c';
                                                    break;
                                            }


                                            // Energy is 'D' in this system and 'G' in the other.
                                            // The temperature and pressure base letters match the
                                            // temperature and static pressure letters chosen
                                            // above.
                                            uUnitForEnergy = 'D';
                                            uUnitForTemperatureBase = 'F';
                                            uUnitForPressureBase = 'Q';
                                            // The K-factor table uses the same letters as the
                                            // volume table for codes 3, 5, 6, 7, 9 and 10. Code 13
                                            // gives uppercase 'S' here, while the volume code 0xD
                                            // (13) gives lowercase 's'.
                                            switch (moduleData.McfgList[this._meterID - 1].UnCf_Pi_Un)
                                            {
                                                case 7:
                                                    uUnitForKFactor = 'c';
                                                    break;
                                                case 9:
                                                    uUnitForKFactor = 't';
                                                    break;
                                                case 10:
                                                    uUnitForKFactor = 's';
                                                    break;
                                                case 13:
                                                    uUnitForKFactor = 'S';
                                                    break;
                                                case 3:
                                                    uUnitForKFactor = 'q';
                                                    break;
                                                case 5:
                                                    uUnitForKFactor = 'h';
                                                    break;
                                                case 6:
                                                    uUnitForKFactor = 'T';
                                                    break;
                                            }
                                            uUnitForOrificeReferenceTemperature = 'F';
                                            uUnitForPipeReferenceTemperature = 'F';
                                            uUnitForOrificeDiameter = 'I';
                                            uUnitForPipeDiameter = 'I';
                                            // A null version compares false and is treated as
                                            // older than 4.02.
                                            if (moduleData.MdVf.Vrsn >= 0x0402) // v4.02
                                            {
                                                // The heating value unit is set only when
                                                // energy-based values are on. When they are off, the
                                                // mass heating value unit is set instead. Before
                                                // version 4.02, only the mass unit is set.
                                                if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl != null)
                                                {
                                                    // For example, version 0x0405 with Sopt_EgVl true
                                                    // gives 'u' here, and the mass heating value unit
                                                    // below stays empty.
                                                    if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl == true)
                                                    {
                                                        uUnitForHeatingValue = 'u';
                                                    }
                                                }
                                            }
                                            // Viscosity is 'Y' in both unit systems.
                                            uUnitForViscosity = 'Y';

                                            // 'l' is used here and 'k' in the other unit system,
                                            // as the trailing note shows.
                                            uUnitForMassKFactor = 'l'; // k = Lb, l = Klb
                                            // For example, version 0x0405 with Sopt_EgVl false
                                            // gives mass unit '2' and an empty heating value unit.
                                            // Sopt_EgVl null leaves both empty. Version 0x0401
                                            // always gives '2', whatever Sopt_EgVl holds.
                                            if (moduleData.MdVf.Vrsn >= 0x0402) // v4.02
                                            {
                                                if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl != null)
                                                {
                                                    if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl == false)
                                                    {
                                                        uUnitForMassHeatingValue = '2';
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                uUnitForMassHeatingValue = '2';
                                            }
                                            uUnitForPipeLength = '\0';
                                        }


                                        else
                                        {
                                            // This branch mirrors the one above with the other
                                            // unit letters. The volume and K-factor tables are
                                            // identical in both branches.
                                            uUnitForDifferentialPressure = 'K';
                                            uUnitForStaticPressure = 'K';
                                            uUnitForTemperature = 'C';
                                            uUnitForExtension = 'a';
                                            uUnitForCPrime = '\0';
                                            switch (moduleData.McfgList[this._meterID - 1].UnCf_Vl_Ac)
                                            {
                                                case (byte)0x06:
                                                    uUnitForUncorrectedVolume = 'T';
                                                    uUnitForCorrectedVolume = 'T';
                                                    break;
                                                case (byte)0x5:
                                                    uUnitForUncorrectedVolume = 'h';
                                                    uUnitForCorrectedVolume = 'h';
                                                    break;
                                                case (byte)0x3:
                                                    uUnitForUncorrectedVolume = 'q';
                                                    uUnitForCorrectedVolume = 'q';
                                                    break;
                                                case (byte)0xA:
                                                case (byte)0xD:
                                                    uUnitForUncorrectedVolume = 's';
                                                    uUnitForCorrectedVolume = 's';
                                                    break;
                                                case (byte)0x9:
                                                    uUnitForUncorrectedVolume = 't';
                                                    uUnitForCorrectedVolume = 't';
                                                    break;
                                                case (byte)0x7:
                                                    uUnitForUncorrectedVolume = 'c';
                                                    uUnitForCorrectedVolume = 'c';
                                                    break;
                                            }

                                            uUnitForEnergy = 'G';
                                            uUnitForTemperatureBase = 'C';
                                            uUnitForPressureBase = 'K';
                                            switch (moduleData.McfgList[this._meterID - 1].UnCf_Pi_Un)
                                            {
                                                case 7:
                                                    uUnitForKFactor = 'c';
                                                    break;
                                                case 9:
                                                    uUnitForKFactor = 't';
                                                    break;
                                                case 10:
                                                    uUnitForKFactor = 's';
                                                    break;
                                                case 13:
                                                    uUnitForKFactor = 'S';
                                                    break;
                                                case 3:
                                                    uUnitForKFactor = 'q';
                                                    break;
                                                case 5:
                                                    uUnitForKFactor = 'h';
                                                    break;
                                                case 6:
                                                    uUnitForKFactor = 'T';
                                                    break;
                                            }
                                            uUnitForOrificeReferenceTemperature = 'C';
                                            uUnitForPipeReferenceTemperature = 'C';
                                            uUnitForOrificeDiameter = 'M';
                                            uUnitForPipeDiameter = 'M';
                                            // The same version and Sopt_EgVl rule as above, with
                                            // 'm' as the heating value letter.
                                            if (moduleData.MdVf.Vrsn >= 0x0402) // v4.02
                                            {
                                                if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl != null)
                                                {
                                                    if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl == true)
                                                    {
                                                        uUnitForHeatingValue = 'm';
                                                    }
                                                }
                                            }
                                            uUnitForViscosity = 'Y';

                                            // The mass heating value follows the same rule as
                                            // above, with '1' in place of '2'.
                                            uUnitForMassKFactor = 'k';
                                            if (moduleData.MdVf.Vrsn >= 0x0402) // v4.02
                                            {
                                                if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl != null)
                                                {
                                                    if (moduleData.ScfgList[this._meterID - 1].Sopt_EgVl == false)
                                                    {
                                                        uUnitForMassHeatingValue = '1';
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                uUnitForMassHeatingValue = '1';
                                            }
                                            uUnitForPipeLength = '\0';
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The unit letters are stored whether or not the guard passed, so a meter with
                    // a missing guard value still gets every unit field, all empty.
                    _flowCal_v5.Configuration.UnitForTemperatureBase = uUnitForTemperatureBase;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForTemperatureBase:", _flowCal_v5.Configuration.UnitForTemperatureBase));

                    _flowCal_v5.Configuration.UnitForDifferentialPressure = uUnitForDifferentialPressure;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForDifferentialPressure:", _flowCal_v5.Configuration.UnitForDifferentialPressure));

                    _flowCal_v5.Configuration.UnitForStaticPressure = uUnitForStaticPressure;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForStaticPressure:", _flowCal_v5.Configuration.UnitForStaticPressure));

                    _flowCal_v5.Configuration.UnitForTemperature = uUnitForTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForTemperature:", _flowCal_v5.Configuration.UnitForTemperature));

                    _flowCal_v5.Configuration.UnitForExtension = uUnitForExtension;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForExtension:", _flowCal_v5.Configuration.UnitForExtension));

                    _flowCal_v5.Configuration.UnitForCPrime = uUnitForCPrime;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForCPrime:", _flowCal_v5.Configuration.UnitForCPrime));

                    _flowCal_v5.Configuration.UnitForUncorrectedVolume = uUnitForUncorrectedVolume;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForUncorrectedVolume:", _flowCal_v5.Configuration.UnitForUncorrectedVolume));

                    _flowCal_v5.Configuration.UnitForCorrectedVolume = uUnitForCorrectedVolume;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForCorrectedVolume:", _flowCal_v5.Configuration.UnitForCorrectedVolume));

                    _flowCal_v5.Configuration.UnitForEnergy = uUnitForEnergy;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForEnergy:", _flowCal_v5.Configuration.UnitForEnergy));

                    // Writes the same value as the first unit assignment again, with no effect.
                    _flowCal_v5.Configuration.UnitForTemperatureBase = uUnitForTemperatureBase;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForTemperatureBase:", _flowCal_v5.Configuration.UnitForTemperatureBase));

                    _flowCal_v5.Configuration.UnitForPressureBase = uUnitForPressureBase;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForPressureBase:", _flowCal_v5.Configuration.UnitForPressureBase));

                    _flowCal_v5.Configuration.UnitForAtmosphericPressure = uUnitForAtmosphericPressure;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForAtmosphericPressure:", _flowCal_v5.Configuration.UnitForAtmosphericPressure));

                    _flowCal_v5.Configuration.UnitForKFactor = uUnitForKFactor;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForKFactor:", _flowCal_v5.Configuration.UnitForKFactor));

                    _flowCal_v5.Configuration.UnitForOrificeReferenceTemperature = uUnitForOrificeReferenceTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForOrificeReferenceTemperature:", _flowCal_v5.Configuration.UnitForOrificeReferenceTemperature));

                    _flowCal_v5.Configuration.UnitForPipeReferenceTemperature = uUnitForPipeReferenceTemperature;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForPipeReferenceTemperature:", _flowCal_v5.Configuration.UnitForPipeReferenceTemperature));

                    _flowCal_v5.Configuration.UnitForOrificeDiameter = uUnitForOrificeDiameter;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForOrificeDiameter:", _flowCal_v5.Configuration.UnitForOrificeDiameter));

                    _flowCal_v5.Configuration.UnitForPipeDiameter = uUnitForPipeDiameter;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForPipeDiameter:", _flowCal_v5.Configuration.UnitForPipeDiameter));

                    _flowCal_v5.Configuration.UnitForHeatingValue = uUnitForHeatingValue;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForHeatingValue:", _flowCal_v5.Configuration.UnitForHeatingValue));

                    _flowCal_v5.Configuration.UnitForViscosity = uUnitForViscosity;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForViscosity:", _flowCal_v5.Configuration.UnitForViscosity));

                    _flowCal_v5.Configuration.UnitForMassKFactor = uUnitForMassKFactor;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForMassKFactor:", _flowCal_v5.Configuration.UnitForMassKFactor));

                    _flowCal_v5.Configuration.UnitForMassHeatingValue = uUnitForMassHeatingValue;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForMassHeatingValue:", _flowCal_v5.Configuration.UnitForMassHeatingValue));

                    _flowCal_v5.Configuration.UnitForPipeLength = uUnitForPipeLength;
                    this._debugWriteLine(string.Format("{0} {1}", "UnitForPipeLength:", _flowCal_v5.Configuration.UnitForPipeLength));

                    // Unused124
                    string uUnused124 = string.Empty.PadRight(105, FlowCal.cNoValue);
                    // The 105-character padding block is the last large filler before the final
                    // configuration field.
                    _flowCal_v5.Configuration.Unused124 = uUnused124;
                    this._debugWriteLine(string.Format("{0} {1}", "Unused124:", _flowCal_v5.Configuration.Unused124));

                    // Factor Fws
                    char fFactorFws = FlowCal.cNoValue;
                    // Factor Fws is never filled and is the last configuration field set before
                    // the record's size is counted.
                    _flowCal_v5.Configuration.FactorFws = fFactorFws;
                    this._debugWriteLine(string.Format("{0} {1}", "FactorFws:", _flowCal_v5.Configuration.FactorFws));

                    // The configuration record is counted as 646 bytes only when it is exported.
                    // Without it, events start directly after the header, and every later start
                    // index shifts by the same amount.
                    tRet += 646; // Configuration record size
                }

                // Events
                int tRecordStartIndex = tRet;
                // These two values stay at the invalid-int marker until the first exported record
                // of any kind sets them. For example, if the header is 100 bytes and configuration
                // is exported, events start at offset 746.
                int tStartTime = FlowCal.nNoValue;
                int tEndTime = FlowCal.nNoValue;

                // The events are only collected here; their bytes are written elsewhere, and this
                // code adds only their sizes to the offset.
                if (this._fn.BIT(exportData, (byte)1))
                {
                    // Each event fact is converted by the event helper for version 5, with the
                    // meter number and the export's event detail setting. A fact the helper
                    // rejects adds nothing and is skipped without an error.
                    foreach (EventFact tEventFact in moduleData.EventFactList)
                    {
                        List<FlowCal_Event> tEvents;
                        if (this.FlowCal_Event_Records(FlowCal.eSupportedVersions.Version_5, moduleData, tEventFact, exportConfiguration.ExportEventDetails, this._meterID, out tEvents))
                        {
                            foreach (FlowCal_Event tEvent in tEvents)
                            {
                                // tStartTime is an int and the timestamp a uint, so C# compares
                                // them by widening both to long. The result is then cast back to
                                // int for storage.
                                uint tEventTimeStamp = tEvent.TimeStamp;
                                // The earliest and latest timestamps are shared across events,
                                // alarms and history records, so the terminator's time range
                                // covers every exported record of any kind. The invalid-int marker
                                // means "not yet set".
                                if (FlowCal.nNoValue == tStartTime)
                                {
                                    tStartTime = (int)tEventTimeStamp;
                                }
                                else if (tStartTime > tEventTimeStamp)
                                {
                                    tStartTime = (int)tEventTimeStamp;
                                }
                                if (FlowCal.nNoValue == tEndTime)
                                {
                                    tEndTime = (int)tEventTimeStamp;
                                }
                                else if (tEndTime < tEventTimeStamp)
                                {
                                    tEndTime = (int)tEventTimeStamp;
                                }
                                _flowCal_v5.Events.Add(tEvent);
                                // For example, two analog events and one string event with a
                                // length of 5 advance the offset by 25 + 25 + 16 = 66 bytes.
                                switch (tEvent.DataType)
                                {
                                    case 'A':
                                    case 'N':
                                        // Analog and numeric events take 25 bytes each, and string
                                        // events take 11 bytes plus their text length. An event of
                                        // any other data type is still added to the list but
                                        // advances no offset, so later start indexes would no
                                        // longer match the bytes written.
                                        tRet += 25;
                                        break;
                                    case 'S':
                                        tRet += 11 + tEvent.Length;
                                        break;
                                }
                            }
                        }
                    }
                }
                // The start offset is only meaningful when at least one event was added. Otherwise
                // the invalid-int marker is written, even though `tRet` did not move.
                int iWhichEventStart = _flowCal_v5.Events.Count > 0 ? tRecordStartIndex : FlowCal.nNoValue;

                // Alarms
                int tAlarmRecordStartIndex = tRet;
                // Alarms start right after the last event byte. If no events were added, this
                // equals the event start index.
                if (this._fn.BIT(exportData, (byte)2))
                {
                    foreach (AlarmFact tAlarmFact in moduleData.AlarmFactList)
                    {
                        List<FlowCal_Alarm> tAlarms;
                        // Alarm facts go through the alarm helper with the alarm detail setting. A
                        // rejected fact is skipped, as with events.
                        if (this.FlowCal_Alarm_Records(FlowCal.eSupportedVersions.Version_5, moduleData, tAlarmFact, exportConfiguration.ExportAlarmDetails, this._meterID, out tAlarms))
                        {
                            foreach (FlowCal_Alarm tAlarm in tAlarms)
                            {
                                uint tAlarmTimeStamp = tAlarm.TimeStamp;
                                if (FlowCal.nNoValue == tStartTime)
                                {
                                    tStartTime = (int)tAlarmTimeStamp;
                                }
                                else if (tStartTime > tAlarmTimeStamp)
                                {
                                    tStartTime = (int)tAlarmTimeStamp;
                                }
                                if (FlowCal.nNoValue == tEndTime)
                                {
                                    tEndTime = (int)tAlarmTimeStamp;
                                }
                                else if (tEndTime < tAlarmTimeStamp)
                                {
                                    tEndTime = (int)tAlarmTimeStamp;
                                }
                                _flowCal_v5.Alarms.Add(tAlarm);
                                // For example, three fixed alarms and one type 99 alarm with a
                                // length of 20 add 36 + 28 = 64 bytes.
                                if (tAlarm.AlarmType == 99)
                                {
                                    // Alarm type 99 carries variable text and takes 8 bytes plus
                                    // its length. Every other alarm is a fixed 12 bytes.
                                    tRet += 8 + tAlarm.Length;
                                }
                                else
                                {
                                    tRet += 12;
                                }
                            }
                        }
                    }
                }
                // As with events, an empty alarm list gets the invalid-int marker instead of an
                // offset.
                int iWhichAlarmStart = _flowCal_v5.Alarms.Count > 0 ? tAlarmRecordStartIndex : FlowCal.nNoValue;

                // History
                int tFlowRecordStartIndex = tRet;
                // Counts the history records actually added from both the hourly and daily loops.
                // Only whether it is greater than zero is used, to decide whether the history
                // start offset is written.
                int tUnsent = 0;
                // The history type is fixed at 4, so only the `case 0x4` branches below ever run.
                // Each record they add takes 216 bytes. The other cases stay reachable only if
                // this value changes.
                Int16 iType = 4;
                // Holds the timestamp of the record just added, so the time range update after the
                // switch can use it for any history type.
                uint tTimeStamp = 0;

                // Hourly history runs before daily history, so hourly records always come first in
                // the shared list and byte count.
                if (this._fn.BIT(exportData, (byte)3))
                {
                    foreach (ArchiveFact tLogTime in moduleData.HourlyArchiveFactList)
                    {
                        bRet = false;
                        // Archive facts for other meters share the same list and are skipped here.
                        if (tLogTime.meterID == this._meterID)
                        {
                            int Arc_FlowTimeInt = -1;
                            int Arc_RecordStatusInt = -1;
                            // The status is read with the module's byte-swap setting and the
                            // hourly archive layout for this meter. If the tag cannot be read, the
                            // status stays -1.
                            if (this.Archive_GetTagValue(moduleData.MdVf.bSwpW, moduleData.HourlyRkCfList[(int)(this._meterID - 1)], tLogTime, "MrkS.RkvS.Hr.RkvI.StSm", out Arc_FlowTimeInt))
                            {
                                // Only the low 8 bits of the StSm tag are the record status that
                                // is compared with AcS0. For example, 0x1203 gives 0x03.
                                Arc_RecordStatusInt = Arc_FlowTimeInt & 255;
                            }

                            // Only archive records whose status low byte equals the
                            // configuration's AcS0 are exported. If AcS0 was null in the meter
                            // configuration, the field keeps whatever value the header step left
                            // there. Records that cannot be read get -1 and so never match unless
                            // AcS0 is -1.
                            if (Arc_RecordStatusInt == _flowCal_v5.Configuration.AcS0)
                            {
                                // Each history type appends to its own record list and adds its
                                // own size: 112, 128, 192 or 216 bytes for types 1 to 4.
                                switch (iType)
                                {
                                    case 0x1:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.HourlyRkCfList[this._meterID - 1], tLogTime, tExportDataMap, out _flowCal_v5_HistoryType1);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType1Records.Add(_flowCal_v5_HistoryType1);

                                            tTimeStamp = _flowCal_v5_HistoryType1.TimeStamp;
                                            tRet += 112;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x2:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.HourlyRkCfList[this._meterID - 1], tLogTime, tExportDataMap, out _flowCal_v5_HistoryType2);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType2Records.Add(_flowCal_v5_HistoryType2);

                                            tTimeStamp = _flowCal_v5_HistoryType2.TimeStamp;
                                            tRet += 128;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x3:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.HourlyRkCfList[this._meterID - 1], tLogTime, tExportDataMap, out _flowCal_v5_HistoryType3);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType3Records.Add(_flowCal_v5_HistoryType3);

                                            tTimeStamp = _flowCal_v5_HistoryType3.TimeStamp;
                                            tRet += 192;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x4:
                                        // The helper receives the module version data, this
                                        // meter's configuration and the hourly archive layout. On
                                        // failure nothing is added and the offset does not move.
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.HourlyRkCfList[this._meterID - 1], tLogTime, tExportDataMap, out _flowCal_v5_HistoryType4);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType4Records.Add(_flowCal_v5_HistoryType4);

                                            tTimeStamp = _flowCal_v5_HistoryType4.TimeStamp;
                                            tRet += 216;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    default:
                                        bRet = false;
                                        break;
                                }
                            }
                            // `bRet` is reset to false for each archive record. The time range
                            // therefore widens only from a record that was actually added, and
                            // `tTimeStamp` is never reused from an earlier record.
                            if (true == bRet)
                            {
                                if (FlowCal.nNoValue == tStartTime)
                                {
                                    tStartTime = (int)tTimeStamp;
                                }
                                else if (tStartTime > tTimeStamp)
                                {
                                    tStartTime = (int)tTimeStamp;
                                }
                                if (FlowCal.nNoValue == tEndTime)
                                {
                                    tEndTime = (int)tTimeStamp;
                                }
                                else if (tEndTime < tTimeStamp)
                                {
                                    tEndTime = (int)tTimeStamp;
                                }
                            }
                        }
                    }
                }

                // Daily records are appended after any hourly ones into the same HistoryType4 list
                // and byte count. With both bits 3 and 4 set, the history holds both kinds.
                if (this._fn.BIT(exportData, (byte)4))
                {
                    // The daily loop repeats the hourly logic, but with the daily archive list,
                    // the daily layout and the daily status tag.
                    foreach (ArchiveFact tLogTimeDay in moduleData.DailyArchiveFactList)
                    {
                        bRet = false;
                        if (tLogTimeDay.meterID == this._meterID)
                        {
                            int Arc_FlowTimeInt = -1;
                            int Arc_RecordStatusInt = -1;
                            // The daily status tag differs from the hourly one only in its Dy
                            // segment. The same low-byte comparison with AcS0 follows.
                            if (this.Archive_GetTagValue(moduleData.MdVf.bSwpW, moduleData.DailyRkCfList[(int)(this._meterID - 1)], tLogTimeDay, "MrkS.RkvS.Dy.RkvI.StSm", out Arc_FlowTimeInt))
                            {
                                Arc_RecordStatusInt = Arc_FlowTimeInt & 255;
                            }

                            // The status is compared with the same AcS0 as the hourly records, so
                            // both kinds are filtered by one configuration value.
                            if (Arc_RecordStatusInt == _flowCal_v5.Configuration.AcS0)
                            {
                                switch (iType)
                                {
                                    case 0x1:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.DailyRkCfList[this._meterID - 1], tLogTimeDay, tExportDataMap, out _flowCal_v5_HistoryType1);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType1Records.Add(_flowCal_v5_HistoryType1);

                                            tTimeStamp = _flowCal_v5_HistoryType1.TimeStamp;
                                            tRet += 112;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x2:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.DailyRkCfList[this._meterID - 1], tLogTimeDay, tExportDataMap, out _flowCal_v5_HistoryType2);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType2Records.Add(_flowCal_v5_HistoryType2);

                                            tTimeStamp = _flowCal_v5_HistoryType2.TimeStamp;
                                            tRet += 128;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x3:
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.DailyRkCfList[this._meterID - 1], tLogTimeDay, tExportDataMap, out _flowCal_v5_HistoryType3);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType3Records.Add(_flowCal_v5_HistoryType3);

                                            tTimeStamp = _flowCal_v5_HistoryType3.TimeStamp;
                                            tRet += 192;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    case 0x4:
                                        // The daily layout list replaces the hourly one here. The
                                        // record still goes into the same HistoryType4 list.
                                        bRet = this.FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[this._meterID - 1], moduleData.ScfgList[this._meterID - 1], moduleData.DailyRkCfList[this._meterID - 1], tLogTimeDay, tExportDataMap, out _flowCal_v5_HistoryType4);
                                        if (true == bRet)
                                        {
                                            _flowCal_v5.History.HistoryType = iType;
                                            _flowCal_v5.History.HistoryType4Records.Add(_flowCal_v5_HistoryType4);

                                            tTimeStamp = _flowCal_v5_HistoryType4.TimeStamp;
                                            tRet += 216;
                                            tUnsent += 0x1;
                                        }
                                        break;
                                    default:
                                        bRet = false;
                                        break;
                                }
                            }

                            if (true == bRet)
                            {
                                if (FlowCal.nNoValue == tStartTime)
                                {
                                    tStartTime = (int)tTimeStamp;
                                }
                                else if (tStartTime > tTimeStamp)
                                {
                                    tStartTime = (int)tTimeStamp;
                                }
                                if (FlowCal.nNoValue == tEndTime)
                                {
                                    tEndTime = (int)tTimeStamp;
                                }
                                else if (tEndTime < tTimeStamp)
                                {
                                    tEndTime = (int)tTimeStamp;
                                }
                            }
                        }
                    }
                }
                // The history offset stays invalid when nothing was exported, even if bit 3 or 4
                // was set.
                int tHistoryStart = FlowCal.nNoValue;
                // The history start offset is written only when at least one record was added.
                // Otherwise the invalid-int marker is used.
                if ((int)tUnsent > 0)
                {
                    // The start index was taken before the hourly loop, so it points at the first
                    // hourly record when there is one, and otherwise at the first daily record.
                    tHistoryStart = tFlowRecordStartIndex;
                }

                // The verifier is the fixed text "FLOWCAL" padded to 8 characters.
                string tVerifier = "FLOWCAL";
                // "FLOWCAL" has 7 characters, so it is padded with one null character to fill the
                // 8-character verifier.
                tVerifier = tVerifier.Length >= 8 ? tVerifier.Substring(0, 8) : tVerifier.PadRight(8, FlowCal.cNoValue);
                _flowCal_v5.Terminator.Verifier = tVerifier;

                int tEventCount = FlowCal.nNoValue;
                // Count() here is the LINQ extension, which returns the list's element count. An
                // empty list gives 0, never the invalid-int marker.
                tEventCount = _flowCal_v5.Events.Count();
                _flowCal_v5.Terminator.EventCount = tEventCount;

                int tEventStart = FlowCal.nNoValue;
                // This is the start index computed after the event loop: the marker when no events
                // were added.
                tEventStart = iWhichEventStart;
                _flowCal_v5.Terminator.EventStart = tEventStart;

                int tAlarmCount = FlowCal.nNoValue;
                // The alarm count and alarm start follow the same pattern as the events.
                tAlarmCount = _flowCal_v5.Alarms.Count();
                _flowCal_v5.Terminator.AlarmCount = tAlarmCount;

                int tAlarmStart = FlowCal.nNoValue;
                tAlarmStart = iWhichAlarmStart;
                _flowCal_v5.Terminator.AlarmStart = tAlarmStart;

                // With no history exported, the count is 0 while the history start keeps the
                // invalid-int marker.
                int tHistoryCount = FlowCal.nNoValue;
                // The count is taken from the type 4 list, which is the only list filled while
                // `iType` is 4.
                tHistoryCount = _flowCal_v5.History.HistoryType4Records.Count();
                _flowCal_v5.Terminator.HistoryCount = tHistoryCount;

                _flowCal_v5.Terminator.HistoryStart = tHistoryStart;

                // If no event, alarm or history record was added, both the start and end times
                // keep the invalid-int marker.
                int tStartTine = FlowCal.nNoValue;
                tStartTine = tStartTime;
                _flowCal_v5.Terminator.StartTime = tStartTine;

                int tEndTone = FlowCal.nNoValue;
                tEndTone = tEndTime;
                _flowCal_v5.Terminator.EndTime = tEndTone;




                // The eight flags start as spaces, not as the no-value character. For example, a
                // mask with bit 0 clear gives five spaces, 'Y', then two spaces, and a mask with
                // bit 0 set gives eight spaces.
                List<char> tFlags = new List<char>();
                for (int iFlags = 0; iFlags < 8; iFlags++)
                {
                    tFlags.Add(' ');
                }
                // Flag position 5 is set to 'Y' only when the configuration section was left out.
                // The other seven positions stay as spaces.
                if (!this._fn.BIT(exportData, (byte)0))
                {
                    tFlags[5] = 'Y';
                }
                string tFlag = string.Empty;
                for (int iFlags = 0; iFlags < 8; iFlags++)
                {
                    tFlag = tFlag + tFlags[iFlags];
                }
                // The string already has eight characters, so the padding never adds anything
                // here.
                _flowCal_v5.Terminator.Flags = tFlag.PadRight(8, FlowCal.cNoValue);


                _flowCal_v5.Terminator.Timezone = FlowCal.sNoValue;
                _flowCal_v5.Terminator.BaseDate = FlowCal.sNoValue;
                // The history size and mask are written as 0, and the timezone and base date as
                // the invalid-short marker, whatever the data is.
                _flowCal_v5.Terminator.HistorySize = 0;
                // The terminator's history type is the same fixed value that chose the record list
                // above, so the two always agree.
                _flowCal_v5.Terminator.HistoryType = iType;
                _flowCal_v5.Terminator.HistoryMask = 0;
                // 511 is 0x1FF, which sets the low nine bits of the snapshot mask.
                _flowCal_v5.Terminator.SnapshotMask = 511;



                // Both reserved terminator integers get the invalid-int marker.
                for (int iUnused12 = 0; iUnused12 < 2; iUnused12++)
                {
                    // The loop writes indexes 0 and 1, so Unused12 must have at least two elements
                    // or the method throws and returns false.
                    _flowCal_v5.Terminator.Unused12[iUnused12] = FlowCal.nNoValue;
                }

                // Reached only when every section and the terminator were filled without an
                // exception. The value left over from the last history record is replaced here.
                bRet = true;
            }
            catch (Exception ex)
            {
                // The message is the method name, a comma and the exception text. A null index, a
                // missing list entry or a nullable `.Value` on a null value all end up here as a
                // false return.
                errorMessage = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                // Fields set before the exception stay in the object, so a partly filled export
                // can remain in the caller's reference after a false return.
                bRet = false;
            }

            // Returns true only on the full path. The early header exit returned earlier, and the
            // exception path set false.
            return (bRet);

        }

    }
}
