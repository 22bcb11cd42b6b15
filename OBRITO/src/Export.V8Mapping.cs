/*
 * Fills one meter's FlowCal_v8 record from the module's configuration lists, its event, alarm and
 * archive facts, and an ExportConfiguration whose exportData bits choose the sections. Per-meter
 * values come from moduleData lists indexed by _meterID - 1. Events, alarms and history rows are
 * built by FlowCal_Event_Records, FlowCal_Alarm_Records and FlowCal_FlowDataHistory and appended
 * here. A single running byte offset and a single pair of earliest and latest timestamps are
 * shared by every section and end up in the terminator. Configuration.Type and
 * Configuration.Stream are set near the top and steer the later history and product sections, so
 * the configuration steps have to run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WELBERIA;
using GallaTia;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Builds one meter's export record in place: header, then the optional configuration,
        /// events, alarms, hourly history, daily history and liquid product sections in that order,
        /// then a terminator that records each section's count and starting byte offset. Returns
        /// false, with errorMessage set only on an exception, if the header fails or anything
        /// throws. _meterID is one-based and indexes every per-meter list as _meterID - 1.
        /// </summary>
        private bool FlowCal_Mapping(ref FlowCal_v8 _flowCal_v8, ExportConfiguration exportConfiguration, ModuleData moduleData, out string errorMessage)
        {
            // Starts false and is set true only after the terminator has been filled, so every
            // path that leaves early, whether through the header check or the catch, reports
            // failure.
            bool bResult = false;
            // Assigned first because it is an out parameter. It stays empty on success and on a
            // header failure; only the catch puts text in it.
            errorMessage = string.Empty;

            try
            {
                // Running byte offset into the record. Each section's start is read from it before
                // the section adds its own size, so the order of the blocks below fixes the
                // offsets written to the terminator.
                int iMappedBytes = 0;

                // Receives the header's byte size from FlowCal_Header. The header always comes
                // first, so its size is the offset at which the configuration section begins.
                int iMappedHeader = 0;
                // A header failure returns false at once with errorMessage left empty, so callers
                // cannot tell it apart from other failures by the message.
                if (!FlowCal_Header(ref _flowCal_v8, out iMappedHeader))
                    return false;
                // Example: if the header reports 100 bytes, the configuration start is 100. With
                // bit 0 set the events then start at 1124; with bit 0 clear they start at 100.
                iMappedBytes += iMappedHeader;

                // AcS0 is copied before the configuration block because the hourly history filter
                // compares against it even when the configuration section is not exported. If it
                // is null the field keeps whatever value it already held.
                if (moduleData.McfgList[_meterID - 1].AcS0 != null)
                {
                    // The cast keeps the whole value, but the hourly filter compares Stream with a
                    // value masked to its low byte, 0 to 255. A Stream outside that range
                    // therefore matches no hourly record, and the periodic history stays empty.
                    _flowCal_v8.Configuration.Stream = (int)moduleData.McfgList[_meterID - 1].AcS0;
                }

                // Configuration
                int iConfigurationRecordOffset = iMappedBytes;

                // Bit 0 of exportData selects the configuration section. When it is clear no
                // configuration fields are set and the 1024 bytes are not counted.
                if (_fn.BIT(exportConfiguration.exportData, 0))
                {
                    // The "00" format pads to at least two digits: meter 3 gives "03", and meter
                    // 123 stays "123".
                    string sMeterNumber = _meterID.ToString("00");
                    // Fixed 17-character field: longer text is cut and shorter text is padded with
                    // NUL characters. For example, meter 3 becomes "03" followed by 15 NULs.
                    sMeterNumber = sMeterNumber.Length >= 17 ? sMeterNumber.Substring(0, 17) : sMeterNumber.PadRight(17, '\0');
                    _flowCal_v8.Configuration.MeterNumber = sMeterNumber;
                    // Reserved fields receive NUL strings of an exact width, here 34, in the same
                    // way as every other fixed-width text field in this method.
                    _flowCal_v8.Configuration.Unused17 = String.Empty.PadRight(34, '\0');

                    string sMeterName = string.Empty;
                    // A null or empty tag falls back to "M" plus the two-digit meter number, so
                    // meter 7 is named "M07".
                    if (moduleData.McfgList[_meterID - 1].Mtag == null)
                        sMeterName = "M" + _meterID.ToString("00");
                    else
                        sMeterName = moduleData.McfgList[_meterID - 1].Mtag == string.Empty ? "M" + _meterID.ToString("00") : moduleData.McfgList[_meterID - 1].Mtag;
                    // A tag longer than 49 characters keeps only its first 49, and a tag of
                    // exactly 49 passes through Substring unchanged. The fallback "M07" is
                    // followed by 46 NULs.
                    sMeterName = sMeterName.Length >= 49 ? sMeterName.Substring(0, 49) : sMeterName.PadRight(49, '\0');
                    _flowCal_v8.Configuration.MeterName = sMeterName;

                    // Starts as NUL and is replaced only inside the gas or liquid branches below,
                    // so a product group whose low byte is above 9 exports a NUL meter type.
                    char cMeterType = '\0';
                    // The low byte of the product group selects gas (0) or liquid (1 to 9). Any
                    // other value leaves Type unset, so later gas or liquid checks match neither.
                    switch (_fn.LOBYTE((byte)moduleData.McfgList[_meterID - 1].Mcls_PrdG))
                    {
                        case 0:
                            // The rest of the method keys on this value. Base conditions,
                            // calculation method, unit choices, the history record type and the
                            // liquid product all read Type back from the record.
                            _flowCal_v8.Configuration.Type = FlowCal_v8_Configuration.eType.Gas;

                            // Firmware at or below 1025 derives the meter type from the device,
                            // primary-input and venturi flags. Newer firmware uses the Phdv code
                            // instead, and a null Phdv leaves the type as NUL.
                            if (moduleData.MdVf.Vrsn <= 1025)
                            {
                                // The branches are tested in order and the first match wins.
                                // Venturi must be tested before orifice because both have both
                                // flags false.
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == true)
                                    cMeterType = 'V'; // venturi
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                    cMeterType = 'O'; // orifice
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterType = 'C'; // cone
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterType = 'U'; // ultrasonic
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterType = 'T'; // turbine
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterType = 'C'; // coriolis
                            }
                            else if (moduleData.McfgList[_meterID - 1].Phdv != null)
                            {
                                // Phdv codes not listed here leave the meter type as NUL.
                                switch ((byte)moduleData.McfgList[_meterID - 1].Phdv)
                                {
                                    // Codes 0, 1 and 2 all give orifice, and 9 and 10 both give
                                    // venturi. Only the calculation method switch further down
                                    // tells these codes apart. For example, Phdv 1 and Phdv 2 both
                                    // export 'O' here.
                                    case 0: cMeterType = 'O'; break;
                                    case 1: cMeterType = 'O'; break;
                                    case 2: cMeterType = 'O'; break;
                                    case 9: cMeterType = 'V'; break;
                                    case 10: cMeterType = 'V'; break;
                                    case 14: cMeterType = 'T'; break;
                                    // 'P' is produced only by Phdv 15. The flag-based path for
                                    // older firmware never yields it.
                                    case 15: cMeterType = 'P'; break;
                                    case 16: cMeterType = 'C'; break;
                                    case 17: cMeterType = 'U'; break;
                                    default: break;
                                }
                            }
                            break;

                        // Nine product-group values fall into this branch and are treated
                        // identically in this switch. For example, low bytes 3 and 9 both give
                        // Liquid.
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            // Liquid meters use the same type derivation as gas; only the record
                            // Type differs.
                            _flowCal_v8.Configuration.Type = FlowCal_v8_Configuration.eType.Liquid;

                            // Vrsn comes from MdVf, which every meter of the module shares, so all
                            // meters take the same path. For example, Vrsn 1025 uses the flags and
                            // 1026 uses Phdv.
                            if (moduleData.MdVf.Vrsn <= 1025)
                            {
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == true)
                                    cMeterType = 'V'; // venturi
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                    cMeterType = 'O'; // orifice
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterType = 'C'; // cone
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterType = 'U'; // ultrasonic
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterType = 'T'; // turbine
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterType = 'C'; // coriolis
                            }
                            else if (moduleData.McfgList[_meterID - 1].Phdv != null)
                            {
                                // A null Phdv skips this switch and leaves the meter type NUL, the
                                // same as in the gas case.
                                switch ((byte)moduleData.McfgList[_meterID - 1].Phdv)
                                {
                                    case 0: cMeterType = 'O'; break;
                                    case 1: cMeterType = 'O'; break;
                                    case 2: cMeterType = 'O'; break;
                                    case 9: cMeterType = 'V'; break;
                                    case 10: cMeterType = 'V'; break;
                                    case 14: cMeterType = 'T'; break;
                                    case 15: cMeterType = 'P'; break;
                                    case 16: cMeterType = 'C'; break;
                                    case 17: cMeterType = 'U'; break;
                                    default: break;
                                }
                            }
                            break;

                        // Reached for a low byte of 10 or more. Nothing is assigned, so
                        // Configuration.Type keeps whatever value it held when the record was
                        // passed in, and MeterType stays NUL.
                        default: break;
                    }
                    // Written even when it is still NUL, so exporting the configuration section
                    // always overwrites any earlier meter type in the record.
                    _flowCal_v8.Configuration.MeterType = cMeterType;

                    char cMeterCalculationMethod = '\0';
                    // The calculation method depends on Type, so it must be computed after the
                    // switch above. Combinations that no branch matches leave it as NUL.
                    if (moduleData.MdVf.Vrsn <= 1025)
                    {
                        switch (_flowCal_v8.Configuration.Type)
                        {
                            // Worked example for old firmware: Dvce false, PriI false, Vcon false
                            // and IsoC true gives 'S', and the same flags with IsoC false give
                            // 'Y'. Gas meters with PriI true and Dvce false, or with Dvce true and
                            // Mq 0, match no branch and keep NUL. The empty branch is reached only
                            // when Dvce and PriI are false but Vcon and IsoC fit none of the three
                            // combinations above. It ends the chain with the method still NUL.
                            case FlowCal_v8_Configuration.eType.Gas:
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == true)
                                    cMeterCalculationMethod = 'V'; // ISO5167 Venturi
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == false && moduleData.McfgList[_meterID - 1].MopA_IsoC == true)
                                    cMeterCalculationMethod = 'S'; // ISO5167 Standard Orifice
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == false && moduleData.McfgList[_meterID - 1].MopA_IsoC == false)
                                    cMeterCalculationMethod = 'Y'; // Other Orifice
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                { } // Invalid
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterCalculationMethod = '7'; // ISO2715 07 Turbine
                                break;

                            case FlowCal_v8_Configuration.eType.Liquid:
                                // On old firmware, a liquid meter with Dvce true and Mq 2 gives
                                // 'A'. An orifice-style meter with all four flags false and Mq 0
                                // gives '3', and one with Vcon true and Mq 0 gives 'F'. Any other
                                // Mq, such as 1, leaves the method NUL.
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterCalculationMethod = 'A';
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == false && moduleData.McfgList[_meterID - 1].MopA_IsoC == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '3';
                                else if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].MopA_Vcon == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'F';
                                break;

                            // Reached when Type holds any value other than Gas or Liquid; the
                            // method then stays NUL.
                            default: break;
                        }
                    }
                    else if (moduleData.McfgList[_meterID - 1].Phdv != null)
                    {
                        // For newer firmware the method comes from the Phdv code together with the
                        // gas or liquid type and the flags. Gas cone meters (16) receive no
                        // method.
                        switch ((byte)moduleData.McfgList[_meterID - 1].Phdv)
                        {
                            // Codes 0, 1 and 2 test the same flags but give the gas methods 'Y',
                            // '1' and 'S' respectively, while for liquid all three give '3'. For
                            // example, a gas meter with Phdv 1, PriI false, Dvce false and Mq 0
                            // gets '1', but Mq 2 leaves NUL.
                            case 0:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'Y';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '3';
                                break;
                            case 1:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '1';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '3';
                                break;
                            case 2:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'S';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '3';
                                break;
                            // Codes 9 and 10 both map to 'V' for gas and 'F' for liquid under the
                            // same flag test, so the exported method does not separate them.
                            case 9:
                            case 10:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'V';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'F';
                                break;
                            // Codes 14, 15 and 17 require Dvce true. Gas accepts Mq 0 or 2 and
                            // gives '7' either way; liquid gives 'B' for Mq 0 and 'A' for Mq 2.
                            // For example, a liquid meter with Phdv 17, Dvce true and Mq 2 gets
                            // 'A', while Mq 1 leaves NUL.
                            case 14:
                            case 15:
                            case 17:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = '7';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterCalculationMethod = '7';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'B';
                                else if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)
                                    cMeterCalculationMethod = 'A';
                                break;
                            // The single test here needs Type Liquid, Dvce true and Mq 0. For
                            // example, the same liquid meter with Mq 2 gets no method.
                            case 16:
                                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true && moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)
                                    cMeterCalculationMethod = 'D';
                                break;
                            // Codes without a case, for example 3 through 8 or 11 through 13,
                            // leave the method NUL, just as they left the meter type NUL above.
                            default:
                                break;
                        }
                    }
                    // Written unconditionally, so NUL replaces any calculation method the record
                    // held before.
                    _flowCal_v8.Configuration.CalculationMethod = cMeterCalculationMethod;

                    // Resolution follows the history kind being exported: 72 when hourly (bit 3)
                    // is set, which takes precedence, and 68 when only daily (bit 4) is set.
                    // Otherwise -32000, which this record uses throughout as "no value".
                    int iDataResolution = FlowCal.nNoValue;
                    // Example: exportData with bits 3 and 4 both set reports 72, and bit 4 alone
                    // reports 68. With neither bit set the result is -32000, even though the
                    // configuration itself is exported.
                    if (_fn.BIT(exportConfiguration.exportData, 3))
                        iDataResolution = 72;
                    else if (_fn.BIT(exportConfiguration.exportData, 4))
                        iDataResolution = 68;
                    _flowCal_v8.Configuration.DataResolution = iDataResolution;

                    // The data span is fixed at 'T' for every meter, and the alternate data span
                    // further down gets the same constant.
                    char cDataSpan = 'T';
                    _flowCal_v8.Configuration.DataSpan = cDataSpan;

                    char cStaticPressureMeasurement = '\0';
                    // A null setting leaves the field as NUL; otherwise true maps to absolute
                    // ('A') and false to gauge ('G').
                    if (moduleData.McfgList[_meterID - 1].MopA_PrsA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_PrsA == true)
                            cStaticPressureMeasurement = 'A';
                        else
                            cStaticPressureMeasurement = 'G';
                    }
                    _flowCal_v8.Configuration.StaticPressureMeasurement = cStaticPressureMeasurement;

                    float fGasPressureBase = FlowCal.fNoValue;
                    // Base pressure and base temperature are filled only for gas meters. Liquid
                    // meters get -32000.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    {
                        // A gas meter with a null Mrfc_RefP also keeps -32000, so this field alone
                        // cannot tell a liquid meter from a gas meter that has no reference
                        // pressure.
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefP != null)
                            fGasPressureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefP;
                    }
                    _flowCal_v8.Configuration.GasPressureBase = fGasPressureBase;

                    float fGasTemperatureBase = FlowCal.fNoValue;
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefT != null)
                            fGasTemperatureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefT;
                    }
                    _flowCal_v8.Configuration.GasTemperatureBase = fGasTemperatureBase;

                    // Atmospheric pressure comes from the instrument-wide Icfg rather than from
                    // the per-meter list, so every meter in the module exports the same value.
                    float fAtmosphericPressure = FlowCal.fNoValue;
                    if (moduleData.Icfg.PrmI_Brps != null)
                        fAtmosphericPressure = (float)moduleData.Icfg.PrmI_Brps;
                    _flowCal_v8.Configuration.AtmosphericPressure = fAtmosphericPressure;

                    // Altitude and latitude are never read from the module and are always -32000.
                    _flowCal_v8.Configuration.Altitude = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.Latitude = FlowCal.fNoValue;

                    short _iLiquidProductIndex = FlowCal.sNoValue;
                    // Liquid meters point at product index 0, which is the single product written
                    // in the products section below.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                        _iLiquidProductIndex = 0;
                    _flowCal_v8.Configuration.LiquidProductIndex = _iLiquidProductIndex;
                    _flowCal_v8.Configuration.Unused130 = String.Empty.PadRight(8, '\0');
                    // Always -32000 here, for gas and liquid alike. The liquid product record
                    // below also leaves its density meter factor at -32000.
                    _flowCal_v8.Configuration.LiquidDensityMeterFactor = FlowCal.fNoValue;

                    // 'D' for gas and NUL otherwise, so it follows Type exactly, including a Type
                    // carried over from the incoming record.
                    char cFpvMethod = '\0';
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                        cFpvMethod = 'D';
                    _flowCal_v8.Configuration.FpvMethod = cFpvMethod;

                    _flowCal_v8.Configuration.Unused143 = '\0';
                    // The full-well-stream flags are always NUL, and the factors after them are
                    // always -32000. Nothing in moduleData is read for any of them.
                    char cGasFactorFwvInUse = '\0';
                    _flowCal_v8.Configuration.GasFactorFwvInUse = cGasFactorFwvInUse;
                    char cGasFactorFwsInUse = '\0';
                    _flowCal_v8.Configuration.GasFactorFwsInUse = cGasFactorFwsInUse;

                    float fGasFullWellStreamFactor = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.GasFullWellStreamFactor = fGasFullWellStreamFactor;

                    float fFixedFactor = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.FixedFactor = fFixedFactor;

                    char cGasEFMRelativeDensitySaturationCondition = '\0';
                    _flowCal_v8.Configuration.GasEFMRelativeDensitySaturationCondition = cGasEFMRelativeDensitySaturationCondition;

                    char cGasEFMHeatingValueSaturationCondition = '\0';
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    {
                        // Heating-value saturation comes from the stream configuration only for
                        // firmware 1029 and later. HvBs.Value throws if HvBs is null, and the
                        // catch then fails the whole record.
                        if (moduleData.MdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                        {
                            // Example: HvBs 1 gives 'D', and values above 2 leave NUL. Firmware
                            // below 1029 never reaches this switch, so HvBs is not read for those
                            // meters.
                            switch (moduleData.ScfgList[_meterID - 1].HvBs.Value)
                            {
                                case 0: cGasEFMHeatingValueSaturationCondition = 'A'; break;
                                case 1: cGasEFMHeatingValueSaturationCondition = 'D'; break;
                                case 2: cGasEFMHeatingValueSaturationCondition = 'W'; break;
                                default: break;
                            }
                        }
                    }
                    _flowCal_v8.Configuration.GasEFMHeatingValueSaturationCondition = cGasEFMHeatingValueSaturationCondition;

                    char cAlternateDataSpan = '\0';
                    cAlternateDataSpan = 'T';
                    _flowCal_v8.Configuration.AlternateDataSpan = cAlternateDataSpan;

                    char cHasDefaultTemperature = '\0';
                    // A temperature transducer whose low and high range are equal is treated as a
                    // fixed default temperature: 'Y' with that value, and LiveTemperature below
                    // becomes 'N'. Unequal ranges mean live temperature.
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)
                                cHasDefaultTemperature = 'N';
                            else
                                cHasDefaultTemperature = 'Y';
                        }
                    }
                    _flowCal_v8.Configuration.HasDefaultTemperature = cHasDefaultTemperature;
                    // Worked examples: ranges 60 and 60 give HasDefaultTemperature 'Y',
                    // DefaultTemperature 60 and LiveTemperature 'N'. Ranges 0 and 150 give 'N',
                    // -32000 and 'Y'. If either range is null, all three stay NUL or -32000.
                    float fDefaultTemperature = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL == moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)
                                fDefaultTemperature = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngL;
                        }
                    }
                    _flowCal_v8.Configuration.DefaultTemperature = fDefaultTemperature;

                    // The shrink factor comes from the stream list ScfgList, not the meter list,
                    // and only liquid meters receive it.
                    float fShrinkFactor = FlowCal.fNoValue;
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                    {
                        if (moduleData.ScfgList[_meterID - 1].PrmS_Shrk != null)
                            fShrinkFactor = (float)moduleData.ScfgList[_meterID - 1].PrmS_Shrk;
                    }
                    _flowCal_v8.Configuration.ShrinkFactor = fShrinkFactor;

                    // Stock tank density and the stock tank water percentage are always -32000.
                    float fStockTankDensity = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.StockTankDensity = fStockTankDensity;

                    float fStockTankSWPercentage = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.StockTankSWPercentage = fStockTankSWPercentage;

                    _flowCal_v8.Configuration.Unused174 = String.Empty.PadRight(8, '\0');

                    // The dial count is the number of characters in Arvr_Vl's text form, minus
                    // one. For example, 100000 prints as "100000", six characters, giving 5, and a
                    // value of 10 gives 1.
                    short _iGasNumberOfDials = FlowCal.sNoValue;
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    {
                        if (moduleData.McfgList[_meterID - 1].Arvr_Vl != null)
                            _iGasNumberOfDials = (short)(moduleData.McfgList[_meterID - 1].Arvr_Vl.ToString().Length - 1);
                    }
                    _flowCal_v8.Configuration.GasNumberOfDials = _iGasNumberOfDials;

                    // Uses the same digit count as the gas dials but is stored only for liquid
                    // meters. At most one of the two fields carries a value; the other stays
                    // -32000.
                    short _iLiquidTotalizerDigits = FlowCal.sNoValue;
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                    {
                        if (moduleData.McfgList[_meterID - 1].Arvr_Vl != null)
                            _iLiquidTotalizerDigits = (short)(moduleData.McfgList[_meterID - 1].Arvr_Vl.ToString().Length - 1);
                    }
                    _flowCal_v8.Configuration.LiquidTotalizerDigits = _iLiquidTotalizerDigits;

                    char cPressureCompensated = '\0';
                    // The compensation flags are reported only when the MopA option word is
                    // present. A null word leaves them NUL rather than 'N'.
                    if (moduleData.McfgList[_meterID - 1].MopA != null)
                    {
                        // A present MopA with PrsC null or false gives 'N', because only an
                        // explicit true yields 'Y'.
                        if (moduleData.McfgList[_meterID - 1].MopA_PrsC == true)
                            cPressureCompensated = 'Y';
                        else
                            cPressureCompensated = 'N';
                    }
                    _flowCal_v8.Configuration.PressureCompensated = cPressureCompensated;

                    char cTemperatureCompensated = '\0';
                    // Temperature compensation follows the same rule using TmpC: only an explicit
                    // true gives 'Y'.
                    if (moduleData.McfgList[_meterID - 1].MopA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_TmpC == true)
                            cTemperatureCompensated = 'Y';
                        else
                            cTemperatureCompensated = 'N';
                    }
                    _flowCal_v8.Configuration.TemperatureCompensated = cTemperatureCompensated;
                    _flowCal_v8.Configuration.Unused186 = '\0';

                    char cMeterFactorUsage = '\0';
                    // Mcls_Mtyp must be present before Dvce is consulted at all.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        // Only device-type meters set usage to '2'. All other meters leave it NUL.
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true)
                            cMeterFactorUsage = '2'; // Always off
                    }
                    _flowCal_v8.Configuration.MeterFactorUsage = cMeterFactorUsage;

                    // The meter factor is taken from the results list MrslList whenever it is
                    // present, for every meter type. Unlike the K-factor, it has no device check.
                    float fMeterFactor = FlowCal.fNoValue;
                    if (moduleData.MrslList[_meterID - 1].Mfac != null)
                        fMeterFactor = (float)moduleData.MrslList[_meterID - 1].Mfac;
                    _flowCal_v8.Configuration.MeterFactor = fMeterFactor;

                    float fKFactor = FlowCal.fNoValue;
                    // A K-factor is exported only for device-type meters. Other meters keep -32000
                    // even when Kfac is present.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.MrslList[_meterID - 1].Kfac != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true)
                                fKFactor = (float)moduleData.MrslList[_meterID - 1].Kfac;
                    _flowCal_v8.Configuration.KFactor = fKFactor;

                    // Pipe length, both curve types, the flowing-pressure settings and calibration
                    // pressure are not sourced from the module and always carry NUL or -32000.
                    float fPipeLength = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.PipeLength = fPipeLength;

                    char cMeterFactorCurveType = '\0';
                    _flowCal_v8.Configuration.MeterFactorCurveType = cMeterFactorCurveType;

                    char cKFactorCurveType = '\0';
                    _flowCal_v8.Configuration.KFactorCurveType = cKFactorCurveType;

                    char cFlowingPressureEnabled = '\0';
                    _flowCal_v8.Configuration.FlowingPressureEnabled = cFlowingPressureEnabled;

                    float fFlowingPressureEffect = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.FlowingPressureEffect = fFlowingPressureEffect;

                    float fCalibrationPressure = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.CalibrationPressure = fCalibrationPressure;
                    _flowCal_v8.Configuration.Unused210 = String.Empty.PadRight(20, '\0');

                    // Pipe and plate diameters and their reference temperatures are copied from
                    // the meter parameters when present, with no meter-type check.
                    float fPipeDiameter = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubD != null)
                        fPipeDiameter = (float)moduleData.McfgList[_meterID - 1].PrmM_TubD;
                    _flowCal_v8.Configuration.PipeDiameter = fPipeDiameter;

                    float fPipeReferenceTemperature = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubT != null)
                        fPipeReferenceTemperature = (float)moduleData.McfgList[_meterID - 1].PrmM_TubT;
                    _flowCal_v8.Configuration.PipeReferenceTemperature = fPipeReferenceTemperature;

                    char cPipeMaterial = '\0';
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                // Material is identified by the thermal expansion coefficient
                                // falling inside a narrow band. The first three bands apply when
                                // Msys is set and the others are the same coefficients in the
                                // other unit system. For example, 0.0000062 maps to carbon steel
                                // in the first set and 0.0000112 maps to carbon steel in the
                                // second. A value outside every band leaves NUL.
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.00000615 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.00000625)
                                    cPipeMaterial = 'C'; // Carbon Steel
                                // The three tests are separate ifs rather than an else chain, but
                                // their bands do not overlap, so at most one of them assigns. For
                                // example, 0.00000925 lands only in the second band and gives 'S'.
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.0000092 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.0000093)
                                    cPipeMaterial = 'S'; // 304 Stainless Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.0000079 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.0000080)
                                    cPipeMaterial = 'M'; // 316 Stainless Steel
                            }
                            else
                            {
                                // With Msys false, 0.0000143 lies between 0.00001425 and
                                // 0.00001435 and gives 'M', while 0.0000150 fits no band and stays
                                // NUL. A null Mcls_Mtyp skips both sets entirely, even when a
                                // coefficient is present.
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.00001115 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.00001125)
                                    cPipeMaterial = 'C'; // Carbon Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.00001665 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.00001675)
                                    cPipeMaterial = 'S'; // 304 Stainless Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= (float)0.00001425 && moduleData.McfgList[_meterID - 1].PrmM_TubA <= (float)0.00001435)
                                    cPipeMaterial = 'M'; // 316 Stainless Steel
                            }
                    }
                    _flowCal_v8.Configuration.PipeMaterial = cPipeMaterial;
                    _flowCal_v8.Configuration.Unused239 = '\0';

                    float fPlateConeDiameter = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfD != null)
                        fPlateConeDiameter = (float)moduleData.McfgList[_meterID - 1].PrmM_OrfD;
                    _flowCal_v8.Configuration.PlateConeDiameter = fPlateConeDiameter;

                    float fPlateConeReferenceTemperature = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfT != null)
                        fPlateConeReferenceTemperature = (float)moduleData.McfgList[_meterID - 1].PrmM_OrfT;
                    _flowCal_v8.Configuration.PlateConeReferenceTemperature = fPlateConeReferenceTemperature;

                    char cPlateConeMaterial = '\0';
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                // Same coefficient bands as the pipe material, applied to the
                                // plate or cone coefficient.
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.00000615 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.00000625)
                                    cPlateConeMaterial = 'C'; // Carbon Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.0000092 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.0000093)
                                    cPlateConeMaterial = 'S'; // 304 Stainless Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.0000079 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.0000080)
                                    cPlateConeMaterial = 'M'; // 316 Stainless Steel
                            }
                            else
                            {
                                // Example with Msys false: a plate coefficient of 0.0000112 gives
                                // 'C', independently of the material derived for the pipe.
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.00001115 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.00001125)
                                    cPlateConeMaterial = 'C'; // Carbon Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.00001665 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.00001675)
                                    cPlateConeMaterial = 'S'; // 304 Stainless Steel
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= (float)0.00001425 && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= (float)0.00001435)
                                    cPlateConeMaterial = 'M'; // 316 Stainless Steel
                            }
                    }
                    _flowCal_v8.Configuration.PlateConeMaterial = cPlateConeMaterial;

                    // The tap type is always NUL.
                    char cMeterTapType = '\0';
                    _flowCal_v8.Configuration.MeterTapType = cMeterTapType;

                    // Only DsSp true gives 'D'. A present MopA with DsSp false or null gives 'U',
                    // and a null MopA leaves NUL.
                    char cStaticPressureTapLocation = '\0';
                    if (moduleData.McfgList[_meterID - 1].MopA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_DsSp == true)
                            cStaticPressureTapLocation = 'D';
                        else
                            cStaticPressureTapLocation = 'U';
                    }
                    _flowCal_v8.Configuration.StaticPressureTapLocation = cStaticPressureTapLocation;

                    char cStaticPressureAverage = '\0';
                    // The average location uses the same DsSp flag as the tap location, so the two
                    // fields always match.
                    if (moduleData.McfgList[_meterID - 1].MopA != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_DsSp == true)
                            cStaticPressureAverage = 'D';
                        else
                            cStaticPressureAverage = 'U';
                    }
                    _flowCal_v8.Configuration.StaticPressureAverage = cStaticPressureAverage;

                    // '1' for gas only; liquid meters keep NUL.
                    char cExtensionDefinition = '\0';
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                        cExtensionDefinition = '1'; // Upstream
                    _flowCal_v8.Configuration.ExtensionDefinition = cExtensionDefinition;

                    char cExpansionFactorMethod = '\0';
                    _flowCal_v8.Configuration.ExpansionFactorMethod = cExpansionFactorMethod;
                    _flowCal_v8.Configuration.Unused254 = String.Empty.PadRight(21, '\0');

                    // The seven factor-usage flags, from Fa through Y, are all constant NUL; none
                    // is derived from the module data.
                    char cFactorFaUsed = '\0';
                    _flowCal_v8.Configuration.FactorFaUsed = cFactorFaUsed;

                    char cFactorFbUsed = '\0';
                    _flowCal_v8.Configuration.FactorFbUsed = cFactorFbUsed;

                    char cFactorFgUsed = '\0';
                    _flowCal_v8.Configuration.FactorFgUsed = cFactorFgUsed;

                    char cFactorFpvUsed = '\0';
                    _flowCal_v8.Configuration.FactorFpvUsed = cFactorFpvUsed;

                    char cFactorFrUsed = '\0';
                    _flowCal_v8.Configuration.FactorFrUsed = cFactorFrUsed;

                    char cFactorFtUsed = '\0';
                    _flowCal_v8.Configuration.FactorFtUsed = cFactorFtUsed;

                    char cFactorYUsed = '\0';
                    _flowCal_v8.Configuration.FactorYUsed = cFactorYUsed;

                    // The low-flow cutoff is copied from Pift for every meter type whenever it is
                    // present.
                    float fLowFlowCutoffSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_Pift != null)
                        fLowFlowCutoffSetpoint = (float)moduleData.McfgList[_meterID - 1].PrmM_Pift;
                    _flowCal_v8.Configuration.LowFlowCutoffSetpoint = fLowFlowCutoffSetpoint;

                    // No backflow setpoint is read, so this field is always -32000.
                    float fBackflowAlarmSetpoint = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.BackflowAlarmSetpoint = fBackflowAlarmSetpoint;

                    float fDPLowAlarmSetpoint = FlowCal.fNoValue;
                    // DP alarm setpoints are exported only for differential meters (device and
                    // primary-input both false) and only when the matching option bit enables that
                    // threshold.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_ThrL != null)
                            if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts != null)
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                    if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts_ThrL == true)
                                        fDPLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_ThrL;
                    _flowCal_v8.Configuration.DPLowAlarmSetpoint = fDPLowAlarmSetpoint;

                    float fDPHighAlarmSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_ThrH != null)
                            if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts != null)
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                    if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts_ThrH == true)
                                        fDPHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_ThrH;
                    _flowCal_v8.Configuration.DPHighAlarmSetpoint = fDPHighAlarmSetpoint;

                    // The DP calibration and transducer ranges need only Mcls_Mtyp, the value
                    // itself and a differential meter. No option bit gates them, unlike the alarm
                    // setpoints above. For example, a turbine with Dvce true keeps -32000 in all
                    // four.
                    float fDPCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_XmtL != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                fDPCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_XmtL;
                    _flowCal_v8.Configuration.DPCalibrationRangeLow = fDPCalibrationRangeLow;

                    float fDPCalibrationRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_XmtH != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                fDPCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_XmtH;
                    _flowCal_v8.Configuration.DPCalibrationRangeHigh = fDPCalibrationRangeHigh;

                    float fDPTransducerRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_RngL != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                fDPTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_RngL;
                    _flowCal_v8.Configuration.DPTransducerRangeLow = fDPTransducerRangeLow;

                    float fDPTransducerRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_RngH != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                fDPTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_RngH;
                    _flowCal_v8.Configuration.DPTransducerRangeHigh = fDPTransducerRangeHigh;

                    // Static-pressure alarms use bit 0 of IscM_Pres_Opts for low and bit 1 for
                    // high, and apply no meter-type test. For example, Opts 2 exports only the
                    // high setpoint, and Opts 3 exports both.
                    float fSPLowAlarmSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_ThrL != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_Pres_Opts != null)
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Pres_Opts, 0) == true)
                                fSPLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_ThrL;
                    _flowCal_v8.Configuration.SPLowAlarmSetpoint = fSPLowAlarmSetpoint;

                    float fSPHighAlarmSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_ThrH != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_Pres_Opts != null)
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Pres_Opts, 1) == true)
                                fSPHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_ThrH;
                    _flowCal_v8.Configuration.SPHighAlarmSetpoint = fSPHighAlarmSetpoint;

                    // Static-pressure calibration and transducer ranges are copied whenever
                    // present, with neither an option bit nor a meter-type check.
                    float fSPCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_XmtL != null)
                        fSPCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_XmtL;
                    _flowCal_v8.Configuration.SPCalibrationRangeLow = fSPCalibrationRangeLow;

                    float fSPCalibrationRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_XmtH != null)
                        fSPCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_XmtH;
                    _flowCal_v8.Configuration.SPCalibrationRangeHigh = fSPCalibrationRangeHigh;

                    float fSPTransducerRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_RngL != null)
                        fSPTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_RngL;
                    _flowCal_v8.Configuration.SPTransducerRangeLow = fSPTransducerRangeLow;

                    float fSPTransducerRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_RngH != null)
                        fSPTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_RngH;
                    _flowCal_v8.Configuration.SPTransducerRangeHigh = fSPTransducerRangeHigh;

                    // Temperature alarms follow the static-pressure rule using IscM_Temp_Opts: bit
                    // 0 enables low and bit 1 enables high.
                    float fTemperatureLowAlarmSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_ThrL != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_Opts != null)
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Temp_Opts, 0) == true)
                                fTemperatureLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_ThrL;
                    _flowCal_v8.Configuration.TemperatureLowAlarmSetpoint = fTemperatureLowAlarmSetpoint;

                    float fTemperatureHighAlarmSetpoint = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_ThrH != null)
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_Opts != null)
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Temp_Opts, 1) == true)
                                fTemperatureHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_ThrH;
                    _flowCal_v8.Configuration.TemperatureHighAlarmSetpoint = fTemperatureHighAlarmSetpoint;

                    float fTemperatureCalibrationRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_XmtL != null)
                        fTemperatureCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_XmtL;
                    _flowCal_v8.Configuration.TemperatureCalibrationRangeLow = fTemperatureCalibrationRangeLow;

                    float fTemperatureCalibrationRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_XmtH != null)
                        fTemperatureCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_XmtH;
                    _flowCal_v8.Configuration.TemperatureCalibrationRangeHigh = fTemperatureCalibrationRangeHigh;

                    // The same RngL and RngH values also decide HasDefaultTemperature,
                    // DefaultTemperature and LiveTemperature, so changing how they are read
                    // changes all of those fields together.
                    float fTemperatureTransducerRangeLow = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null)
                        fTemperatureTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngL;
                    _flowCal_v8.Configuration.TemperatureTransducerRangeLow = fTemperatureTransducerRangeLow;
                    float fTemperatureTransducerRangeHigh = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                        fTemperatureTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngH;
                    _flowCal_v8.Configuration.TemperatureTransducerRangeHigh = fTemperatureTransducerRangeHigh;

                    _flowCal_v8.Configuration.Unused362 = String.Empty.PadRight(3, '\0');

                    string sFlowComputerId = string.Empty;
                    if (moduleData.MdVf.Srnr != null)
                    {
                        int iFlowComputerId = (int)moduleData.MdVf.Srnr;
                        // The serial number is shown as eight uppercase hex digits. For example,
                        // 305419896 becomes "AFC SN: 12345678", which is 16 characters and fits
                        // the 17-character field.
                        sFlowComputerId = "AFC SN: " + iFlowComputerId.ToString("X8");
                    }
                    // A null Srnr leaves an empty string, which becomes 17 NULs. The value is cast
                    // to int before formatting, and "X8" pads to at least eight digits; for
                    // example, 255 gives "AFC SN: 000000FF".
                    _flowCal_v8.Configuration.FlowComputerID = sFlowComputerId.Length >= 17 ? sFlowComputerId.Substring(0, 17) : sFlowComputerId.PadRight(17, '\0');

                    string sMeterSerialNumber = string.Empty;
                    if (moduleData.McfgList[_meterID - 1].DvId_SrlN != null)
                        sMeterSerialNumber = moduleData.McfgList[_meterID - 1].DvId_SrlN;
                    // Serial numbers longer than 11 characters keep their first 11, and a null
                    // serial becomes 11 NULs.
                    _flowCal_v8.Configuration.MeterSerialNumber = sMeterSerialNumber.Length >= 11 ? sMeterSerialNumber.Substring(0, 11) : sMeterSerialNumber.PadRight(11, '\0');

                    // The first delivery date is always 11 NULs, and the power source is always
                    // 'A'.
                    _flowCal_v8.Configuration.FirstDeliveryDate = String.Empty.PadRight(11, '\0');
                    _flowCal_v8.Configuration.PowerSource = 'A';

                    char cLiveAnalysis = '\0';
                    // A present MopC with AzPI null or false gives 'N'; only a null MopC leaves
                    // NUL.
                    if (moduleData.McfgList[_meterID - 1].MopC != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].MopC_AzPI == true)
                            cLiveAnalysis = 'Y';
                        else
                            cLiveAnalysis = 'N';
                    }
                    _flowCal_v8.Configuration.LiveAnalysis = cLiveAnalysis;

                    // Live heating value and live gravity are always 'N', whatever the meter's
                    // configuration.
                    char cLiveHeatingValue = '\0';
                    cLiveHeatingValue = 'N';
                    _flowCal_v8.Configuration.LiveHeatingValue = cLiveHeatingValue;

                    char cLiveGravity = '\0';
                    cLiveGravity = 'N';
                    _flowCal_v8.Configuration.LiveGravity = cLiveGravity;

                    char cLiveTemperature = '\0';
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                        {
                            // When both ranges are known, LiveTemperature is always the opposite
                            // of HasDefaultTemperature, so exactly one of the two is 'Y'.
                            if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)
                                cLiveTemperature = 'Y';
                            else
                                cLiveTemperature = 'N';
                        }
                    }
                    _flowCal_v8.Configuration.LiveTemperature = cLiveTemperature;

                    // The fitting type is always NUL.
                    char cFittingType = '\0';
                    _flowCal_v8.Configuration.FittingType = cFittingType;

                    // The contract hour is minutes divided by 60, with integer division. For
                    // example, 420 minutes gives hour 7. MopC bit 12 selects the meter's own
                    // end-of-day, but both branches also require the instrument Eopd_Dy to be
                    // non-null.
                    short iContractHour = FlowCal.sNoValue;
                    // The meter's own Eopd_Dy and MopC must be present even when bit 12 is clear
                    // and the instrument value is used; if either is null, the contract hour stays
                    // -32000. Example: with bit 12 clear and an instrument Eopd_Dy of 90, the hour
                    // is 1, because 90 / 60 truncates.
                    if (moduleData.McfgList[_meterID - 1].Eopd_Dy != null)
                        if (moduleData.McfgList[_meterID - 1].MopC != null)
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].MopC, 12) == true)
                            {
                                if (moduleData.Icfg.Eopd_Dy != null)
                                    iContractHour = (short)(moduleData.McfgList[_meterID - 1].Eopd_Dy / 60);
                            }
                            else
                            {
                                if (moduleData.Icfg.Eopd_Dy != null)
                                    iContractHour = (short)(moduleData.Icfg.Eopd_Dy / 60);
                            }
                    _flowCal_v8.Configuration.ContractHour = iContractHour;

                    // The contract day is always -32000.
                    short iContractDay = FlowCal.sNoValue;
                    _flowCal_v8.Configuration.ContractDay = iContractDay;

                    int iMeterAccessDate = FlowCal.nNoValue;
                    // This assignment replaces the -32000 default unconditionally. McfgDateTime is
                    // always passed to _Epoch_FlowCal, with no null test, and the result is cast
                    // to int.
                    iMeterAccessDate = (int)_fn._Epoch_FlowCal(moduleData.McfgList[_meterID - 1].McfgDateTime);
                    _flowCal_v8.Configuration.MeterAccessDate = iMeterAccessDate;

                    int iColdStartDate = FlowCal.nNoValue;
                    // The cold start time is the raw TsCs plus 21600, cast to int. For example,
                    // TsCs 1000 gives 22600, and a null TsCs keeps -32000.
                    if (moduleData.Icfg.TsCs != null)
                        iColdStartDate = (int)(moduleData.Icfg.TsCs + 21600u);
                    _flowCal_v8.Configuration.ColdStartDate = iColdStartDate;

                    int iWarmStartDate = FlowCal.nNoValue;
                    // The warm start follows the same rule but reads TsWs from Iopr instead of
                    // Icfg. For example, TsWs 500 gives 22100.
                    if (moduleData.Iopr.TsWs != null)
                        iWarmStartDate = (int)(moduleData.Iopr.TsWs + 21600u);
                    _flowCal_v8.Configuration.WarmStartDate = iWarmStartDate;

                    // Both RTD flags are NUL, rotation is -32000, and the chart indicator is fixed
                    // at 'E'.
                    char cHasRTD = '\0';
                    _flowCal_v8.Configuration.HasRTD = cHasRTD;

                    char cUseRTD = '\0';
                    _flowCal_v8.Configuration.UseRTD = cUseRTD;

                    int iRotation = FlowCal.nNoValue;
                    _flowCal_v8.Configuration.Rotation = iRotation;
                    char cChartIndicator = '\0';
                    cChartIndicator = 'E';
                    _flowCal_v8.Configuration.ChartIndicator = cChartIndicator;

                    _flowCal_v8.Configuration.Unused433 = String.Empty.PadRight(21, '\0');
                    int iSampleDate = 0;
                    // The sample date is 0 rather than -32000, unlike the other absent integer
                    // fields in this section. The sample type stays NUL.
                    _flowCal_v8.Configuration.SampleDate = iSampleDate;
                    char cSampleType = '\0';
                    _flowCal_v8.Configuration.SampleType = cSampleType;
                    _flowCal_v8.Configuration.Unused459 = '\0';

                    float fHeatingValue = FlowCal.fNoValue;
                    // Both HtgV and Msys must be present, so a null Msys keeps -32000 even when a
                    // heating value exists. With Msys false the value is copied unscaled on any
                    // firmware.
                    if (moduleData.MrslList[_meterID - 1].HtgV != null)
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        {
                            fHeatingValue = (float)moduleData.MrslList[_meterID - 1].HtgV;
                            // Older firmware (below 1029) with Msys set stores the heating value
                            // 1000 times smaller, so it is scaled up here. For example, 1.035
                            // becomes 1035.
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                                if (moduleData.MdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)
                                    fHeatingValue *= 1000.0f;
                        }
                    _flowCal_v8.Configuration.HeatingValue = fHeatingValue;
                    float fRelativeDensity = FlowCal.fNoValue;
                    // Relative density is filled only for gas meters, from the stream's PrmS_DfRd.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    {
                        if (moduleData.ScfgList[_meterID - 1].PrmS_DfRd != null)
                            fRelativeDensity = (float)moduleData.ScfgList[_meterID - 1].PrmS_DfRd;
                    }
                    _flowCal_v8.Configuration.RelativeDensity = fRelativeDensity;

                    float fViscosity = FlowCal.fNoValue;
                    // Viscosity needs Mcls_Mtyp and a differential meter, with Dvce and PriI both
                    // false, but has no Type test, so a liquid orifice meter also exports it.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.ScfgList[_meterID - 1].PrmS_Visc != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)
                                fViscosity = (float)moduleData.ScfgList[_meterID - 1].PrmS_Visc;
                    _flowCal_v8.Configuration.Viscosity = fViscosity;

                    float fRatioOfSpecificHeats = FlowCal.fNoValue;
                    // The ratio of specific heats is copied for any meter whenever PrmS_IsXp is
                    // present.
                    if (moduleData.ScfgList[_meterID - 1].PrmS_IsXp != null)
                        fRatioOfSpecificHeats = (float)moduleData.ScfgList[_meterID - 1].PrmS_IsXp;
                    _flowCal_v8.Configuration.RatioOfSpecificHeats = fRatioOfSpecificHeats;

                    float fCarbonDioxide = FlowCal.fNoValue;
                    // Composition entries are mole fractions and the record holds percentages. For
                    // example, 0.0125 CO2 becomes 1.25. The Molf indices are the flow computer's
                    // component slots, not the order of the fields written here.
                    if (moduleData.ScazList[_meterID - 1].Molf(2) != null)
                    {
                        fCarbonDioxide = (float)moduleData.ScazList[_meterID - 1].Molf(2);
                        fCarbonDioxide *= 100.0f;
                    }
                    _flowCal_v8.Configuration.CarbonDioxide = fCarbonDioxide;

                    float fNitrogen = FlowCal.fNoValue;
                    // A null slot keeps -32000 for that one component only. The other components
                    // are still filled, so a partial analysis is exported as a partial
                    // composition.
                    if (moduleData.ScazList[_meterID - 1].Molf(1) != null)
                    {
                        fNitrogen = (float)moduleData.ScazList[_meterID - 1].Molf(1);
                        fNitrogen *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Nitrogen = fNitrogen;

                    float fMethane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(0) != null)
                    {
                        fMethane = (float)moduleData.ScazList[_meterID - 1].Molf(0);
                        fMethane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Methane = fMethane;

                    float fEthane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(3) != null)
                    {
                        fEthane = (float)moduleData.ScazList[_meterID - 1].Molf(3);
                        fEthane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Ethane = fEthane;

                    float fPropane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(4) != null)
                    {
                        fPropane = (float)moduleData.ScazList[_meterID - 1].Molf(4);
                        fPropane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Propane = fPropane;

                    float fIsoButane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(10) != null)
                    {
                        fIsoButane = (float)moduleData.ScazList[_meterID - 1].Molf(10);
                        fIsoButane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.IsoButane = fIsoButane;

                    float fNButane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(11) != null)
                    {
                        fNButane = (float)moduleData.ScazList[_meterID - 1].Molf(11);
                        fNButane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.NButane = fNButane;

                    float fIsoPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(12) != null)
                    {
                        fIsoPentane = (float)moduleData.ScazList[_meterID - 1].Molf(12);
                        fIsoPentane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.IsoPentane = fIsoPentane;

                    float fNPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(13) != null)
                    {
                        fNPentane = (float)moduleData.ScazList[_meterID - 1].Molf(13);
                        fNPentane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.NPentane = fNPentane;

                    float fNeoPentane = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(21) != null)
                    {
                        fNeoPentane = (float)moduleData.ScazList[_meterID - 1].Molf(21);
                        fNeoPentane *= 100.0f;
                    }
                    _flowCal_v8.Configuration.NeoPentane = fNeoPentane;

                    bool bHasExtendedComposition = false;
                    // On firmware 1029 and later with Cmap31 set, slot 31 carries a lumped
                    // hexane-plus value. Heptane through decane are then written as -32000 so the
                    // heavy fraction is not counted twice.
                    if (moduleData.MdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                    {
                        if (moduleData.McfgList[_meterID - 1].Cmap31 != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].Cmap31 == true)
                                bHasExtendedComposition = true;
                        }
                    }
                    // Example: on firmware 1029 with Cmap31 true and slot 31 holding 0.015, Hexane
                    // is exported as 1.5 and slot 14 is ignored. With Cmap31 false or null, or on
                    // firmware below 1029, Hexane comes from slot 14 and heptane through decane
                    // come from slots 15 to 18.
                    if (bHasExtendedComposition)
                    {
                        float fHexane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(31) != null)
                        {
                            fHexane = (float)moduleData.ScazList[_meterID - 1].Molf(31);
                            fHexane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Hexane = fHexane;
                        _flowCal_v8.Configuration.Heptane = FlowCal.fNoValue;
                        _flowCal_v8.Configuration.Octane = FlowCal.fNoValue;
                        _flowCal_v8.Configuration.Nonane = FlowCal.fNoValue;
                        _flowCal_v8.Configuration.Decane = FlowCal.fNoValue;
                    }
                    else
                    {
                        float fHexane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(14) != null)
                        {
                            fHexane = (float)moduleData.ScazList[_meterID - 1].Molf(14);
                            fHexane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Hexane = fHexane;

                        float fHeptane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(15) != null)
                        {
                            fHeptane = (float)moduleData.ScazList[_meterID - 1].Molf(15);
                            fHeptane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Heptane = fHeptane;

                        float fOctane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(16) != null)
                        {
                            fOctane = (float)moduleData.ScazList[_meterID - 1].Molf(16);
                            fOctane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Octane = fOctane;

                        float fNonane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(17) != null)
                        {
                            fNonane = (float)moduleData.ScazList[_meterID - 1].Molf(17);
                            fNonane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Nonane = fNonane;

                        float fDecane = FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(18) != null)
                        {
                            fDecane = (float)moduleData.ScazList[_meterID - 1].Molf(18);
                            fDecane *= 100.0f;
                        }
                        _flowCal_v8.Configuration.Decane = fDecane;
                    }

                    // Oxygen and the remaining components are read the same way whether or not the
                    // extended composition is in use.
                    float fOxygen = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(9) != null)
                    {
                        fOxygen = (float)moduleData.ScazList[_meterID - 1].Molf(9);
                        fOxygen *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Oxygen = fOxygen;

                    float fWater = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(5) != null)
                    {
                        fWater = (float)moduleData.ScazList[_meterID - 1].Molf(5);
                        fWater *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Water = fWater;

                    float fHydrogenSulfide = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(6) != null)
                    {
                        fHydrogenSulfide = (float)moduleData.ScazList[_meterID - 1].Molf(6);
                        fHydrogenSulfide *= 100.0f;
                    }
                    _flowCal_v8.Configuration.HydrogenSulfide = fHydrogenSulfide;

                    float fHelium = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(19) != null)
                    {
                        fHelium = (float)moduleData.ScazList[_meterID - 1].Molf(19);
                        fHelium *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Helium = fHelium;

                    float fHydrogen = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(7) != null)
                    {
                        fHydrogen = (float)moduleData.ScazList[_meterID - 1].Molf(7);
                        fHydrogen *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Hydrogen = fHydrogen;

                    float fCarbonMonoxide = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(8) != null)
                    {
                        fCarbonMonoxide = (float)moduleData.ScazList[_meterID - 1].Molf(8);
                        fCarbonMonoxide *= 100.0f;
                    }
                    _flowCal_v8.Configuration.CarbonMonoxide = fCarbonMonoxide;

                    float fArgon = FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(20) != null)
                    {
                        fArgon = (float)moduleData.ScazList[_meterID - 1].Molf(20);
                        fArgon *= 100.0f;
                    }
                    _flowCal_v8.Configuration.Argon = fArgon;

                    // Ethylene and propylene are never read and stay -32000.
                    float fEthylene = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.Ethylene = fEthylene;

                    float fPropylene = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.Propylene = fPropylene;

                    float fWaterContent = FlowCal.fNoValue;
                    // Water content is copied from the stream's PrmS_BrnD, separately from the
                    // Water mole fraction taken from slot 5 above.
                    if (moduleData.ScfgList[_meterID - 1].PrmS_BrnD != null)
                        fWaterContent = (float)moduleData.ScfgList[_meterID - 1].PrmS_BrnD;
                    _flowCal_v8.Configuration.WaterContent = fWaterContent;

                    // The hydrogen sulfide content is always -32000, independent of the
                    // HydrogenSulfide mole fraction above.
                    float fHydrogenSulfideContent = FlowCal.fNoValue;
                    _flowCal_v8.Configuration.HydrogenSulfideContent = fHydrogenSulfideContent;

                    _flowCal_v8.Configuration.Unused580 = String.Empty.PadRight(20, '\0');

                    char cUnitForDifferentialPressure = '\0';
                    // These unit codes follow Msys alone. When Msys is true, differential pressure
                    // gets 'W', static pressure 'Q' and temperature 'F'; when false, they get 'P',
                    // 'P' and 'C'. A null Mcls_Mtyp leaves every unit gated this way as NUL.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForDifferentialPressure = 'W';
                        else
                            cUnitForDifferentialPressure = 'P';
                    }
                    _flowCal_v8.Configuration.UnitForDifferentialPressure = cUnitForDifferentialPressure;

                    char cUnitForStaticPressure = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForStaticPressure = 'Q';
                        else
                            cUnitForStaticPressure = 'P';
                    }
                    _flowCal_v8.Configuration.UnitForStaticPressure = cUnitForStaticPressure;

                    char cUnitForTemperature = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForTemperature = 'F';
                        else
                            cUnitForTemperature = 'C';
                    }
                    _flowCal_v8.Configuration.UnitForTemperature = cUnitForTemperature;

                    char cUnitForUncorrectedVolume = '\0';
                    // Codes 13 and 10 both give 's'. For example, UnCf_Vl_Ac 7 gives 'c', and an
                    // unlisted code such as 4 gives NUL. UnCf_Vl and UnCf_Vl_Ac must both be
                    // present.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Vl != null)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                            {
                                case 6: cUnitForUncorrectedVolume = 'T'; break;
                                case 5: cUnitForUncorrectedVolume = 'h'; break;
                                case 3: cUnitForUncorrectedVolume = 'q'; break;
                                case 13: cUnitForUncorrectedVolume = 's'; break;
                                case 10: cUnitForUncorrectedVolume = 's'; break;
                                case 9: cUnitForUncorrectedVolume = 't'; break;
                                case 7: cUnitForUncorrectedVolume = 'c'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForUncorrectedVolume = cUnitForUncorrectedVolume;

                    char cUnitForCorrectedVolume = '\0';
                    // Corrected volume uses the same unit code as uncorrected volume, and the
                    // gas-equivalent volume unit copies it as well.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Vl != null)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                            {
                                case 6: cUnitForCorrectedVolume = 'T'; break;
                                case 5: cUnitForCorrectedVolume = 'h'; break;
                                case 3: cUnitForCorrectedVolume = 'q'; break;
                                case 13: cUnitForCorrectedVolume = 's'; break;
                                case 10: cUnitForCorrectedVolume = 's'; break;
                                case 9: cUnitForCorrectedVolume = 't'; break;
                                case 7: cUnitForCorrectedVolume = 'c'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForCorrectedVolume = cUnitForCorrectedVolume;
                    _flowCal_v8.Configuration.UnitForGasEquivalentVolume = cUnitForCorrectedVolume;

                    char cUnitForEnergy = '\0';
                    // Energy uses its own small table: 6 gives 'G', 13 gives 'D' and 7 gives 'T'.
                    // Other codes and nulls stay NUL, and the gas-equivalent energy unit is always
                    // NUL.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Eg != null)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Eg_Ac != null)
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Eg_Ac)
                            {
                                case 6: cUnitForEnergy = 'G'; break;
                                case 13: cUnitForEnergy = 'D'; break;
                                case 7: cUnitForEnergy = 'T'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForEnergy = cUnitForEnergy;
                    _flowCal_v8.Configuration.UnitForGasEquivalentEnergy = '\0';

                    char cUnitForTemperatureBase = '\0';
                    // Base temperature and base pressure units follow Msys exactly like the
                    // measured units, so they always match the temperature and static-pressure
                    // units above.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForTemperatureBase = 'F';
                        else
                            cUnitForTemperatureBase = 'C';
                    }
                    _flowCal_v8.Configuration.UnitForTemperatureBase = cUnitForTemperatureBase;

                    char cUnitForPressureBase = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForPressureBase = 'Q';
                        else
                            cUnitForPressureBase = 'P';
                    }
                    _flowCal_v8.Configuration.UnitForPressureBase = cUnitForPressureBase;

                    char cUnitForAtmosphericPressure = '\0';
                    // The atmospheric pressure unit comes from bit 2 of the instrument's Iopt, not
                    // from the meter's Msys, so it can differ from the static-pressure unit.
                    if (moduleData.Icfg.Iopt != null)
                    {
                        if (_fn.BIT((ushort)moduleData.Icfg.Iopt, 2) == true)
                            cUnitForAtmosphericPressure = 'Q';
                        else
                            cUnitForAtmosphericPressure = 'P';
                    }
                    _flowCal_v8.Configuration.UnitForAtmosphericPressure = cUnitForAtmosphericPressure;

                    char cUnitForGasKFactor = '\0';
                    // The gas K-factor table differs from the volume table in one code: 13 gives
                    // uppercase 'S' here but lowercase 's' for volume. Code 10 gives 's' in both
                    // tables.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)
                        {
                            // This repeats the null check on the line above, so it never changes
                            // the outcome.
                            if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)
                                switch (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un)
                                {
                                    case 7: cUnitForGasKFactor = 'c'; break;
                                    case 9: cUnitForGasKFactor = 't'; break;
                                    case 10: cUnitForGasKFactor = 's'; break;
                                    case 13: cUnitForGasKFactor = 'S'; break;
                                    case 3: cUnitForGasKFactor = 'q'; break;
                                    case 5: cUnitForGasKFactor = 'h'; break;
                                    case 6: cUnitForGasKFactor = 'T'; break;
                                    default: break;
                                }
                        }
                    _flowCal_v8.Configuration.UnitForGasKFactor = cUnitForGasKFactor;
                    char cUnitForLiquidKFactor = '\0';
                    // Liquid K-factor codes are 17 for 'g', 24 for 'b', 0 for 'l' and 3 for 'q'.
                    // Only one of the gas and liquid K-factor units can be set, because each one
                    // tests a different Type.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)
                                switch (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un)
                                {
                                    case 17: cUnitForLiquidKFactor = 'g'; break;
                                    case 24: cUnitForLiquidKFactor = 'b'; break;
                                    case 0: cUnitForLiquidKFactor = 'l'; break;
                                    case 3: cUnitForLiquidKFactor = 'q'; break;
                                    default: break;
                                }
                        }
                    _flowCal_v8.Configuration.UnitForLiquidKFactor = cUnitForLiquidKFactor;
                    char cUnitForMassKFactor = '\0';
                    // The mass K-factor unit reads UnCf_Ms_Fr, while the mass unit further down
                    // reads UnCf_Ms_Ac; both require UnCf_Ms. For example, Fr 13 gives 'm'.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Ms != null)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Ms_Fr != null)
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Ms_Fr)
                            {
                                case 6: cUnitForMassKFactor = '4'; break;
                                case 3: cUnitForMassKFactor = '3'; break;
                                case 13: cUnitForMassKFactor = 'm'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForMassKFactor = cUnitForMassKFactor;
                    char cUnitForOrificeReferenceTemperature = '\0';
                    // Orifice and pipe reference temperature units follow Msys with 'F' or 'C',
                    // the same pair used for the temperature unit.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForOrificeReferenceTemperature = 'F';
                        else
                            cUnitForOrificeReferenceTemperature = 'C';
                    }
                    _flowCal_v8.Configuration.UnitForOrificeReferenceTemperature = cUnitForOrificeReferenceTemperature;

                    char cUnitForPipeReferenceTemperature = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForPipeReferenceTemperature = 'F';
                        else
                            cUnitForPipeReferenceTemperature = 'C';
                    }
                    _flowCal_v8.Configuration.UnitForPipeReferenceTemperature = cUnitForPipeReferenceTemperature;

                    char cUnitForOrificeDiameter = '\0';
                    // Diameters use 'I' when Msys is true and 'M' otherwise, for both the orifice
                    // and the pipe.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForOrificeDiameter = 'I';
                        else
                            cUnitForOrificeDiameter = 'M';
                    }
                    _flowCal_v8.Configuration.UnitForOrificeDiameter = cUnitForOrificeDiameter;

                    char cUnitForPipeDiameter = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForPipeDiameter = 'I';
                        else
                            cUnitForPipeDiameter = 'M';
                    }
                    _flowCal_v8.Configuration.UnitForPipeDiameter = cUnitForPipeDiameter;

                    char cUnitForHeatingValue = '\0';
                    // Heating value units use 'u' or 'm', and mass heating value units use '2' or
                    // '1', each chosen by Msys.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForHeatingValue = 'u';
                        else
                            cUnitForHeatingValue = 'm';
                    }
                    _flowCal_v8.Configuration.UnitForHeatingValue = cUnitForHeatingValue;

                    // The viscosity unit is fixed at 'Y' for every meter.
                    char cUnitForViscosity = 'Y';
                    _flowCal_v8.Configuration.UnitForViscosity = cUnitForViscosity;

                    char cUnitForMassHeatingValue = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            cUnitForMassHeatingValue = '2';
                        else
                            cUnitForMassHeatingValue = '1';
                    }
                    _flowCal_v8.Configuration.UnitForMassHeatingValue = cUnitForMassHeatingValue;

                    char cUnitForPipeLength = '\0';
                    _flowCal_v8.Configuration.UnitForPipeLength = cUnitForPipeLength;

                    char cUnitForMass = '\0';
                    // Mass unit codes: 6 gives 'l', 3 gives 'k' and 13 gives 'm'. Code 13 also
                    // gives 'm' in the mass K-factor table above.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Ms != null)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Ms_Ac != null)
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Ms_Ac)
                            {
                                case 6: cUnitForMass = 'l'; break;
                                case 3: cUnitForMass = 'k'; break;
                                case 13: cUnitForMass = 'm'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForMass = cUnitForMass;
                    char cUnitForObservedDensity = '\0';
                    // Observed density needs both Mcls_Mtyp and DnsU to be present and maps the
                    // four eMcls_Mtyp_DnsU members to 'K', 'R', 'A' and 'C'. Any other value stays
                    // NUL.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU != null)
                            switch (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU)
                            {
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Kgm3: cUnitForObservedDensity = 'K'; break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Rd60: cUnitForObservedDensity = 'R'; break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Grav: cUnitForObservedDensity = 'A'; break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Gpcc: cUnitForObservedDensity = 'C'; break;
                                default: break;
                            }
                    _flowCal_v8.Configuration.UnitForObservedDensity = cUnitForObservedDensity;

                    char cUnitForLiquidIndicatedVolume = '\0';
                    _flowCal_v8.Configuration.UnitForLiquidIndicatedVolume = cUnitForLiquidIndicatedVolume;

                    char cUnitForLiquidGrossVolume = '\0';
                    // Liquid gross volume uses a different table from the uncorrected volume unit.
                    // Code 3 gives 'q' in both, but 24 gives 'b' only here, and 6 gives NUL here.
                    // Gas meters skip this entirely.
                    if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)
                                switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                                {
                                    case 17: cUnitForLiquidGrossVolume = 'g'; break;
                                    case 20: cUnitForLiquidGrossVolume = 'n'; break;
                                    case 24: cUnitForLiquidGrossVolume = 'b'; break;
                                    case 3: cUnitForLiquidGrossVolume = 'q'; break;
                                    case 0: cUnitForLiquidGrossVolume = 'l'; break;
                                    default: break;
                                }
                        }
                    _flowCal_v8.Configuration.UnitForLiquidGrossVolume = cUnitForLiquidGrossVolume;
                    // Gross standard and net standard volume units copy the gross volume unit. All
                    // three stay NUL for gas meters.
                    _flowCal_v8.Configuration.UnitForLiquidGrossStandardVolume = cUnitForLiquidGrossVolume;
                    _flowCal_v8.Configuration.UnitForLiquidNetStandardVolume = cUnitForLiquidGrossVolume;

                    // The final reserved run is 398 NULs; after it, the section is counted as 1024
                    // bytes.
                    _flowCal_v8.Configuration.Unused626 = String.Empty.PadRight(398, '\0');

                    // The configuration section always counts as exactly 1024 bytes, whatever
                    // values were filled in.
                    iMappedBytes += 1024;
                }
                // A start of -32000 tells the terminator that no configuration section was
                // written.
                int iMeterConfigurationStart = _fn.BIT(exportConfiguration.exportData, 0) ? iConfigurationRecordOffset : FlowCal.nNoValue;

                // Events
                int iEventStart = iMappedBytes;
                // These two values are shared by the event, alarm, hourly and daily loops and
                // start at -32000. If none of those loops adds a record, both stay -32000 in the
                // terminator.
                int iTimesstampStart = FlowCal.nNoValue;
                int iTimesstampEnd = FlowCal.nNoValue;

                // With bit 1 clear, no event facts are read, and the event start becomes -32000
                // unless the record already held events when it was passed in.
                if (_fn.BIT(exportConfiguration.exportData, 1))
                {
                    foreach (EventFact eventFact in moduleData.EventFactList)
                    {
                        List<FlowCal_Event> retFlowCal_EventRecords;
                        // A fact for which FlowCal_Event_Records returns false is skipped without
                        // any error, so one fact that yields nothing does not stop the others.
                        if (FlowCal_Event_Records(FlowCal.eSupportedVersions.Version_8, moduleData, eventFact, exportConfiguration.ExportEventDetails, _meterID, out retFlowCal_EventRecords))
                        {
                            foreach (FlowCal_Event flowCal_Event in retFlowCal_EventRecords)
                            {
                                // The timestamp is unsigned, so the min and max comparisons below
                                // mix int and uint, which C# evaluates as long. The -32000
                                // sentinel is handled by the equality test before any comparison.
                                uint iEventTimeStamp = flowCal_Event.TimeStamp;
                                // The start and end times span every event, alarm and history
                                // record, beginning from the -32000 sentinel. Timestamps are
                                // unsigned and are cast to int; a value that wraps negative is
                                // clamped to 0.
                                if (iTimesstampStart == FlowCal.nNoValue)
                                    iTimesstampStart = (int)iEventTimeStamp;
                                else
                                    if (iTimesstampStart > iEventTimeStamp)
                                        iTimesstampStart = (int)iEventTimeStamp;
                                if (iTimesstampStart < 0)
                                    iTimesstampStart = 0;
                                if (iTimesstampEnd == FlowCal.nNoValue)
                                    iTimesstampEnd = (int)iEventTimeStamp;
                                else
                                    if (iTimesstampEnd < iEventTimeStamp)
                                        iTimesstampEnd = (int)iEventTimeStamp;
                                if (iTimesstampEnd < 0)
                                    iTimesstampEnd = 0;
                                // The event is added before its size is counted. The size only
                                // moves the running offset, which becomes the start of the alarm
                                // section.
                                _flowCal_v8.Events.Add(flowCal_Event);
                                // Event byte sizes: numeric events are a fixed 25 bytes
                                // (8+4+4+4+4+1), and string events are 11 bytes plus their length.
                                // Events of any other data type are still added to the list but
                                // count no bytes.
                                switch (flowCal_Event.DataType)
                                {
                                    // Example: three numeric events plus one string event of
                                    // length 20 add 3 × 25 + 31 = 106 bytes, so the alarms start
                                    // 106 bytes after the event start.
                                    case (char)FlowCal_Event.eEventDataType.Alpha:
                                    case (char)FlowCal_Event.eEventDataType.Date:
                                    case (char)FlowCal_Event.eEventDataType.Numeric:
                                        iMappedBytes += 8 + 4 + 4 + 4 + 4 + 1; break;
                                    case (char)FlowCal_Event.eEventDataType.String:
                                        iMappedBytes += 11 + flowCal_Event.Length; break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                // The event start is the offset before the first event, or -32000 when no events
                // were added. Despite its name, this variable holds an offset, not a count.
                int iEventCount = _flowCal_v8.Events.Count > 0 ? iEventStart : FlowCal.nNoValue;

                // Alarms
                int iAlarmStart = iMappedBytes;
                // Bit 2 selects alarms. Each alarm fact is passed to FlowCal_Alarm_Records, and
                // facts for which it returns false are skipped, as with events.
                if (_fn.BIT(exportConfiguration.exportData, 2))
                {
                    foreach (AlarmFact alarmFact in moduleData.AlarmFactList)
                    {
                        List<FlowCal_Alarm> retFlowCal_AlarmRecords;
                        if (FlowCal_Alarm_Records(FlowCal.eSupportedVersions.Version_8, moduleData, alarmFact, exportConfiguration.ExportAlarmDetails, _meterID, out retFlowCal_AlarmRecords))
                        {
                            foreach (FlowCal_Alarm flowCal_Alarm in retFlowCal_AlarmRecords)
                            {
                                // Alarm timestamps fold into the same shared start and end as the
                                // event timestamps.
                                uint iAlarmTimeStamp = flowCal_Alarm.TimeStamp;
                                if (iTimesstampStart == FlowCal.nNoValue)
                                    iTimesstampStart = (int)iAlarmTimeStamp;
                                else
                                    if (iTimesstampStart > iAlarmTimeStamp)
                                        iTimesstampStart = (int)iAlarmTimeStamp;
                                if (iTimesstampStart < 0)
                                    iTimesstampStart = 0;
                                if (iTimesstampEnd == FlowCal.nNoValue)
                                    iTimesstampEnd = (int)iAlarmTimeStamp;
                                else
                                    if (iTimesstampEnd < iAlarmTimeStamp)
                                        iTimesstampEnd = (int)iAlarmTimeStamp;
                                if (iTimesstampEnd < 0)
                                    iTimesstampEnd = 0;
                                _flowCal_v8.Alarms.Add(flowCal_Alarm);
                                // Alarm type 99 takes 8 bytes plus its length. Every other alarm
                                // is a fixed 12 bytes.
                                switch (flowCal_Alarm.AlarmType)
                                {
                                    // Example: two ordinary alarms and one type-99 alarm of length
                                    // 10 add 12 + 12 + 18 = 42 bytes.
                                    case 99:
                                        iMappedBytes += 8 + flowCal_Alarm.Length; break;
                                    default:
                                        iMappedBytes += 8 + 2 + 2; break;
                                }
                            }
                        }
                    }
                }
                // Holds the alarm start offset, or -32000 when the alarm list is empty, mirroring
                // the event start.
                int iAlarmCount = _flowCal_v8.Alarms.Count > 0 ? iAlarmStart : FlowCal.nNoValue;

                // History
                int iHistoryStart = iMappedBytes;
                // Counts only records whose mapping succeeded, so the terminator count and the
                // byte total stay in step with the records actually added.
                int iHistoryCount = 0;
                short iHistoryType = FlowCal.sNoValue;
                // Gas meters use history type 2 and everything else uses type 13. Only those two
                // cases can be reached in the switch below.
                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    iHistoryType = (short)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryGasType2;
                else
                    iHistoryType = (short)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType13;
                // Bit 3 selects hourly history. Without it, the count stays 0 and the start
                // becomes -32000, but the history type is still reported in the terminator.
                if (_fn.BIT(exportConfiguration.exportData, 3))
                {
                    // Holds the timestamp of the most recently added hourly record. It is declared
                    // outside the loop and overwritten on each success.
                    UInt32 _tsSwpH = 0;
                    foreach (ArchiveFact archiveFact in moduleData.HourlyArchiveFactList)
                    {
                        bool bResultA = false;
                        // Facts belonging to other meters are skipped. The hourly archive list is
                        // walked in full for every meter.
                        if (archiveFact.meterID == _meterID)
                        {
                            int iMcfgV = 0;
                            int iMcfgS0 = 0;
                            // Only hourly records whose low byte of StSm equals the
                            // configuration's AcS0 are exported. If the tag cannot be read,
                            // iMcfgS0 stays 0, so the record is included only when AcS0 is 0.
                            if (Archive_GetTagValue(moduleData.MdVf.bSwpW, moduleData.HourlyRkCfList[_meterID - 1], archiveFact, "MrkS.RkvS.Hr.RkvI.StSm", out iMcfgV))
                            {
                                // Example: a StSm of 0x0102 masks to 2, so that record is kept
                                // only when Stream is 2.
                                iMcfgS0 = iMcfgV & 0x00ff;
                            }
                            if (iMcfgS0 == _flowCal_v8.Configuration.Stream)
                            {
                                switch (iHistoryType)
                                {
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryGasType1:
                                        FlowCal_v8_HistoryGasType1 _flowCal_v8GasType1 = new FlowCal_v8_HistoryGasType1();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.HourlyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8GasType1);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryType = iHistoryType;
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryGasType1Records.Add(_flowCal_v8GasType1);
                                            _tsSwpH = (uint)_flowCal_v8GasType1.TimeStamp;
                                            iMappedBytes += 186;
                                            iHistoryCount++;
                                        }
                                        break;
                                    // Each gas type 2 record adds 298 bytes. For example, 24
                                    // hourly records add 7152 bytes, and the daily section then
                                    // starts 7152 bytes after the hourly start.
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryGasType2:
                                        FlowCal_v8_HistoryGasType2 _flowCal_v8GasType2 = new FlowCal_v8_HistoryGasType2();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.HourlyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8GasType2);
                                        if (bResultA)
                                        {
                                            // HistoryType is set only when a record is added, so
                                            // with no records the periodic history object keeps
                                            // whatever type it already had.
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryType = iHistoryType;
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryGasType2Records.Add(_flowCal_v8GasType2);
                                            _tsSwpH = (uint)_flowCal_v8GasType2.TimeStamp;
                                            iMappedBytes += 298;
                                            iHistoryCount++;
                                        }
                                        break;
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType11:
                                        FlowCal_v8_HistoryLiquidType11 _flowCal_v8LiquidType11 = new FlowCal_v8_HistoryLiquidType11();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.HourlyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8LiquidType11);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryType = iHistoryType;
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryLiquidType11Records.Add(_flowCal_v8LiquidType11);
                                            _tsSwpH = (uint)_flowCal_v8LiquidType11.TimeStamp;
                                            iMappedBytes += 390;
                                            // Liquid records grow by 120 bytes for each of the
                                            // mass and volume blocks. The flags are read after the
                                            // record is added, so they reflect the history
                                            // object's state at that moment.
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidMassPresent)
                                                iMappedBytes += 120;
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidVolumePresent)
                                                iMappedBytes += 120;
                                            iHistoryCount++;
                                        }
                                        break;
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType12:
                                        FlowCal_v8_HistoryLiquidType12 _flowCal_v8LiquidType12 = new FlowCal_v8_HistoryLiquidType12();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.HourlyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8LiquidType12);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryType = iHistoryType;
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryLiquidType12Records.Add(_flowCal_v8LiquidType12);
                                            _tsSwpH = (uint)_flowCal_v8LiquidType12.TimeStamp;
                                            iMappedBytes += 518;
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidMassPresent)
                                                iMappedBytes += 120;
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidVolumePresent)
                                                iMappedBytes += 120;
                                            iHistoryCount++;
                                        }
                                        break;
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType13:
                                        FlowCal_v8_HistoryLiquidType13 _flowCal_v8LiquidType13 = new FlowCal_v8_HistoryLiquidType13();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.HourlyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8LiquidType13);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryType = iHistoryType;
                                            _flowCal_v8.PeriodicFlowDataHistory.HistoryLiquidType13Records.Add(_flowCal_v8LiquidType13);
                                            _tsSwpH = (uint)_flowCal_v8LiquidType13.TimeStamp;
                                            // Example: a liquid type 13 record with both mass and
                                            // volume present takes 618 + 120 + 120 = 858 bytes;
                                            // with neither present it takes 618.
                                            iMappedBytes += 618;
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidMassPresent)
                                                iMappedBytes += 120;
                                            if (_flowCal_v8.PeriodicFlowDataHistory.LiquidVolumePresent)
                                                iMappedBytes += 120;
                                            iHistoryCount++;
                                        }
                                        break;
                                    default:
                                        bResultA = false;
                                        break;
                                }
                            }

                            // _tsSwpH holds the timestamp of the record that was just added. It is
                            // used only when bResultA is true, so a stale value from an earlier
                            // record is never applied.
                            if (bResultA)
                            {
                                // Folds the added record's timestamp into the shared start and
                                // end, in the same way as for events and alarms.
                                if (iTimesstampStart == FlowCal.nNoValue)
                                    iTimesstampStart = (int)_tsSwpH;
                                else
                                    if (iTimesstampStart > _tsSwpH)
                                    iTimesstampStart = (int)_tsSwpH;
                                if (iTimesstampStart < 0)
                                    iTimesstampStart = 0;
                                if (iTimesstampEnd == FlowCal.nNoValue)
                                    iTimesstampEnd = (int)_tsSwpH;
                                else
                                    if (iTimesstampEnd < _tsSwpH)
                                    iTimesstampEnd = (int)_tsSwpH;
                                if (iTimesstampEnd < 0)
                                    iTimesstampEnd = 0;
                            }
                        }

                    }
                }
                // The hourly start is reported only when at least one record was added; otherwise
                // it is -32000.
                int iHistoryPresent = iHistoryCount > 0 ? iHistoryStart : FlowCal.nNoValue;

                // Daily history
                int iDailyHistoryStart = iMappedBytes;
                int iDailyHistoryCount = 0;
                // Daily history uses the same Type rule as hourly history, so both sections always
                // share one history type.
                short iDailyHistoryType = FlowCal.sNoValue;
                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Gas)
                    iDailyHistoryType = (short)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryGasType2;
                else
                    iDailyHistoryType = (short)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType13;
                if (_fn.BIT(exportConfiguration.exportData, 4))
                {
                    // Unlike the hourly list, a null daily list is tolerated. Daily records are
                    // also not filtered by AcS0.
                    if (moduleData.DailyArchiveFactList != null)
                    {
                        // Plays the same role for daily records that _tsSwpH plays for hourly
                        // ones.
                        UInt32 _tsSwpD = 0;
                        foreach (ArchiveFact archiveFact in moduleData.DailyArchiveFactList)
                        {
                            bool bResultA = false;
                            if (archiveFact.meterID == _meterID)
                            {
                                switch (iDailyHistoryType)
                                {
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryGasType2:
                                        FlowCal_v8_HistoryGasType2 _flowCal_v8GasType2 = new FlowCal_v8_HistoryGasType2();
                                        // Daily records are mapped with DailyRkCfList and stored
                                        // in AlternateFlowDataHistory, not in the periodic history
                                        // that holds the hourly records.
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.DailyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8GasType2);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.AlternateFlowDataHistory.HistoryType = iDailyHistoryType;
                                            _flowCal_v8.AlternateFlowDataHistory.HistoryGasType2Records.Add(_flowCal_v8GasType2);
                                            _tsSwpD = (uint)_flowCal_v8GasType2.TimeStamp;
                                            // A daily gas record adds 298 bytes, the same size as
                                            // an hourly gas record.
                                            iMappedBytes += 298;
                                            iDailyHistoryCount++;
                                        }
                                        break;
                                    case (int)FlowCal_v8_PeriodicFlowDataHistory.eHistoryType.HistoryLiquidType13:
                                        FlowCal_v8_HistoryLiquidType13 _flowCal_v8LiquidType13 = new FlowCal_v8_HistoryLiquidType13();
                                        bResultA = FlowCal_FlowDataHistory(moduleData.MdVf.bSwpW, moduleData.MdVf, moduleData.McfgList[_meterID - 1], moduleData.ScfgList[_meterID - 1], moduleData.DailyRkCfList[_meterID - 1], archiveFact, exportConfiguration.exportDataMap, out _flowCal_v8LiquidType13);
                                        if (bResultA)
                                        {
                                            _flowCal_v8.AlternateFlowDataHistory.HistoryType = iDailyHistoryType;
                                            _flowCal_v8.AlternateFlowDataHistory.HistoryLiquidType13Records.Add(_flowCal_v8LiquidType13);
                                            _tsSwpD = (uint)_flowCal_v8LiquidType13.TimeStamp;
                                            iMappedBytes += 618;
                                            // The mass and volume flags are read from
                                            // AlternateFlowDataHistory, so the daily sizes can
                                            // differ from the hourly sizes for the same record
                                            // type.
                                            if (_flowCal_v8.AlternateFlowDataHistory.LiquidMassPresent)
                                                iMappedBytes += 120;
                                            if (_flowCal_v8.AlternateFlowDataHistory.LiquidVolumePresent)
                                                iMappedBytes += 120;
                                            iDailyHistoryCount++;
                                        }
                                        break;
                                    default:
                                        bResultA = false;
                                        break;
                                }

                                if (bResultA)
                                {
                                    if (iTimesstampStart == FlowCal.nNoValue)
                                        iTimesstampStart = (int)_tsSwpD;
                                    else
                                        if (iTimesstampStart > _tsSwpD)
                                        iTimesstampStart = (int)_tsSwpD;
                                    if (iTimesstampStart < 0)
                                        iTimesstampStart = 0;
                                    if (iTimesstampEnd == FlowCal.nNoValue)
                                        iTimesstampEnd = (int)_tsSwpD;
                                    else
                                        if (iTimesstampEnd < _tsSwpD)
                                        iTimesstampEnd = (int)_tsSwpD;
                                    if (iTimesstampEnd < 0)
                                        iTimesstampEnd = 0;
                                }
                            }

                        }
                    }
                }
                // The daily start is -32000 when no daily record was added, including when
                // DailyArchiveFactList is null.
                int iDailyHistoryPresent = iDailyHistoryCount > 0 ? iDailyHistoryStart : FlowCal.nNoValue;

                // Products
                int iLiquidProductCount = 0;
                // The product section starts immediately after the daily history, so its offset
                // includes every byte counted above.
                int iLiquidProductStart = iMappedBytes;
                // Only liquid meters get a product, and always exactly one, at index 0, to match
                // LiquidProductIndex in the configuration.
                if (_flowCal_v8.Configuration.Type == FlowCal_v8_Configuration.eType.Liquid)
                {
                    // Whether a product is written depends on Configuration.Type. When the
                    // configuration block is not exported, this uses the Type the record already
                    // carried.
                    FlowCal_v8_LiquidProduct _flowCal_v8LiquidProduct = new FlowCal_v8_LiquidProduct();
                    // Product 1
                    _flowCal_v8LiquidProduct.ProductIndex = 0;

                    string sProductName = string.Empty;
                    // The product type is never assigned and is always exported as -32000.
                    int iLiquidProductTable = FlowCal.nNoValue;
                    int iLiquidProductType = FlowCal.nNoValue;
                    // If Mcls_PrdG is null, the name stays empty and the table stays -32000. An
                    // unrecognized group gets "Unknown Product" and table 0.
                    if (moduleData.McfgList[_meterID - 1].Mcls_PrdG != null)
                        switch ((Mcfg.eMcls_PrdG)_fn.LOBYTE((byte)moduleData.McfgList[_meterID - 1].Mcls_PrdG))
                        {
                            // Two pairs of groups share an entry: Lq and Ng both give table 2 with
                            // the same name, and Wo and Wn both give table 37. For example, Rf
                            // gives table 7.
                            case Mcfg.eMcls_PrdG.Lq:
                                sProductName = "Table A: Crude Oil (2004)";
                                iLiquidProductTable = 2;
                                break;
                            case Mcfg.eMcls_PrdG.Rf:
                                sProductName = "Table B: Refined Products (2004)";
                                iLiquidProductTable = 7;
                                break;
                            case Mcfg.eMcls_PrdG.Wo:
                                sProductName = "Water (2003)";
                                iLiquidProductTable = 37;
                                break;
                            case Mcfg.eMcls_PrdG.Ng:
                                sProductName = "Table A: Crude Oil (2004)";
                                iLiquidProductTable = 2;
                                break;
                            case Mcfg.eMcls_PrdG.Wn:
                                sProductName = "Water (2003)";
                                iLiquidProductTable = 37;
                                break;
                            case Mcfg.eMcls_PrdG.Lb:
                                sProductName = "Table D: Lubricating Oils (2004)";
                                iLiquidProductTable = 17;
                                break;
                            case Mcfg.eMcls_PrdG.Af:
                                sProductName = "Table C: Special Applications (2004)";
                                iLiquidProductTable = 12;
                                break;
                            default:
                                sProductName = "Unknown Product";
                                iLiquidProductTable = 0;
                                break;
                        }
                    // The product name is cut or NUL-padded to 51 characters, so a null product
                    // group exports 51 NULs.
                    _flowCal_v8LiquidProduct.ProductName = sProductName.Length >= 51 ? sProductName.Substring(0, 51) : sProductName.PadRight(51, '\0');
                    _flowCal_v8LiquidProduct.LiquidProductTable = iLiquidProductTable;
                    _flowCal_v8LiquidProduct.LiquidProductType = iLiquidProductType;

                    char cTempBaseUnit = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        cTempBaseUnit = moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true ? 'F' : 'C';
                    _flowCal_v8LiquidProduct.TempBaseUnit = cTempBaseUnit;
                    // The base temperature needs Msys to be present as well as Mrfc_RefT, so a
                    // null Msys keeps -32000 even when a reference temperature exists.
                    float fTemperatureBase = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefT != null)
                            fTemperatureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefT;
                    _flowCal_v8LiquidProduct.TemperatureBase = fTemperatureBase;

                    char _cCompressibilityOption = '\0';
                    _flowCal_v8LiquidProduct.CompressibilityOption = _cCompressibilityOption;
                    float _fCompressibilityFactor = FlowCal.fNoValue;
                    _flowCal_v8LiquidProduct.CompressibilityFactor = _fCompressibilityFactor;
                    char _cCompressibilityFactorUnit = '\0';
                    _flowCal_v8LiquidProduct.CompressibilityFactorUnit = _cCompressibilityFactorUnit;

                    float _fBaseDensityOverride = FlowCal.fNoValue;
                    _flowCal_v8LiquidProduct.BaseDensityOverride = _fBaseDensityOverride;
                    // Uses the same density mapping as the observed density unit, but is gated on
                    // Msys being present rather than on Mcls_Mtyp and DnsU.
                    char _cDensityUnit = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        switch ((int)moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU)
                        {
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Kgm3: _cDensityUnit = 'K'; break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Rd60: _cDensityUnit = 'R'; break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Grav: _cDensityUnit = 'A'; break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Gpcc: _cDensityUnit = 'C'; break;
                            default: break;
                        }
                    _flowCal_v8LiquidProduct.DensityUnit = _cDensityUnit;
                    // Alpha comes from the stream's PrmS_Alfa, and its unit comes from Msys: 'F'
                    // when true and 'C' otherwise.
                    float _fAlpha = FlowCal.fNoValue;
                    if (moduleData.ScfgList[_meterID - 1].PrmS_Alfa != null)
                        _fAlpha = (float)moduleData.ScfgList[_meterID - 1].PrmS_Alfa;
                    _flowCal_v8LiquidProduct.Alpha = _fAlpha;
                    char _cAlphaUnit = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        _cAlphaUnit = (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true) ? 'F' : 'C';
                    _flowCal_v8LiquidProduct.AlphaUnit = _cAlphaUnit;
                    // EVP comes from PrmS_DfVp. Its unit is 'Q' or 'P' under the same Msys rule
                    // that the static pressure uses.
                    float _fEVP = FlowCal.fNoValue;
                    if (moduleData.ScfgList[_meterID - 1].PrmS_DfVp != null)
                        _fEVP = (float)moduleData.ScfgList[_meterID - 1].PrmS_DfVp;
                    _flowCal_v8LiquidProduct.EVP = _fEVP;
                    char _cEVPUnit = '\0';
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        _cEVPUnit = (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true) ? 'Q' : 'P';
                    _flowCal_v8LiquidProduct.EVPUnit = _cEVPUnit;
                    _flowCal_v8LiquidProduct.Unused87 = String.Empty.PadRight(1, '\0');
                    // Here the K-factor checks Dvce for null directly, while the configuration
                    // section checks Mcls_Mtyp. When Mcls_Mtyp is present and Dvce is true, both
                    // take Kfac.
                    float _fKFactor = FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce != null)
                        if (moduleData.MrslList[_meterID - 1].Kfac != null)
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true)
                                _fKFactor = (float)moduleData.MrslList[_meterID - 1].Kfac;
                    _flowCal_v8LiquidProduct.KFactor = _fKFactor;
                    float _fMeterFactor = FlowCal.fNoValue;
                    if (moduleData.MrslList[_meterID - 1].Mfac != null)
                        _fMeterFactor = (float)moduleData.MrslList[_meterID - 1].Mfac;
                    _flowCal_v8LiquidProduct.MeterFactor = _fMeterFactor;
                    float _fDensityMeterFactor = FlowCal.fNoValue;
                    _flowCal_v8LiquidProduct.DensityMeterFactor = _fDensityMeterFactor;
                    // ProveDate and PycDate are not sourced and stay -32000.
                    int _iProveDate = FlowCal.nNoValue;
                    _flowCal_v8LiquidProduct.ProveDate = _iProveDate;
                    int _iPycDate = FlowCal.nNoValue;
                    _flowCal_v8LiquidProduct.PycDate = _iPycDate;
                    _flowCal_v8LiquidProduct.Unused108 = String.Empty.PadRight(20, '\0');
                    // Exactly one product is added, so the product count reported is 1 for a
                    // liquid meter and 0 otherwise.
                    _flowCal_v8.LiquidProducts.Add(_flowCal_v8LiquidProduct);
                    iLiquidProductCount++;
                }
                int iLiquidProductPresent = iLiquidProductCount > 0 ? iLiquidProductStart : FlowCal.nNoValue;

                // Terminator
                string Verifier = "FLOWCAL";
                // The seven-character verifier is padded with one NUL to fill its 8-character
                // field.
                Verifier = Verifier.Length >= 8 ? Verifier.Substring(0, 8) : Verifier.PadRight(8, '\0');
                _flowCal_v8.Terminator.Verifier = Verifier;

                string _hostId = Environment.MachineName;
                // The host ID is the name of the machine running the export, cut or padded to 17
                // characters, so the same data exported on different machines differs here.
                _hostId = _hostId.Length >= 17 ? _hostId.Substring(0, 17) : _hostId.PadRight(17, '\0');
                _flowCal_v8.Terminator.HostID = _hostId;

                string _meterHostTag = string.Empty;
                // The host tag takes Mtag as it is, without the "M" plus meter number fallback
                // used for MeterName, so a null or empty tag exports 17 NULs.
                if (moduleData.McfgList[_meterID - 1].Mtag != null)
                    _meterHostTag = moduleData.McfgList[_meterID - 1].Mtag;
                _meterHostTag = _meterHostTag.Length >= 17 ? _meterHostTag.Substring(0, 17) : _meterHostTag.PadRight(17, '\0');
                _flowCal_v8.Terminator.MeterHostTag = _meterHostTag;

                // Each Present flag is derived from its start offset, so the -32000 sentinel must
                // be kept for any section that was not written.
                char cMeterConfigurationPresent = iMeterConfigurationStart == FlowCal.nNoValue ? 'N' : 'Y';
                // 'N' exactly when bit 0 of exportData was clear, since only then is the start
                // -32000.
                _flowCal_v8.Terminator.MeterConfigurationPresent = cMeterConfigurationPresent;
                _flowCal_v8.Terminator.MeterConfigurationStart = iMeterConfigurationStart;

                char cUserDefinedAttributesPresent = 'N';
                // User-defined attributes and characteristics are always reported absent, with
                // start -32000.
                _flowCal_v8.Terminator.UserDefinedAttributesPresent = cUserDefinedAttributesPresent;
                int iUserDefinedAttributesStart = FlowCal.nNoValue;
                _flowCal_v8.Terminator.UserDefinedAttributesStart = iUserDefinedAttributesStart;

                char cUserDefinedCharacteristicsPresent = 'N';
                _flowCal_v8.Terminator.UserDefinedCharacteristicsPresent = cUserDefinedCharacteristicsPresent;
                int iUserDefinedCharacteristicsStart = FlowCal.nNoValue;
                _flowCal_v8.Terminator.UserDefinedCharacteristicsStart = iUserDefinedCharacteristicsStart;

                // The counts come from the lists themselves, so they include any events or alarms
                // the record held when it was passed in. The starts come from the offsets computed
                // above.
                int _meterEventCount = _flowCal_v8.Events.Count();
                _flowCal_v8.Terminator.MeterEventCount = _meterEventCount;
                _flowCal_v8.Terminator.MeterEventStart = iEventCount;

                int _meterAlarmCount = _flowCal_v8.Alarms.Count();
                _flowCal_v8.Terminator.MeterAlarmCount = _meterAlarmCount;
                _flowCal_v8.Terminator.MeterAlarmStart = iAlarmCount;

                _flowCal_v8.Terminator.MeterPeriodicHistoryCount = iHistoryCount;
                _flowCal_v8.Terminator.MeterPeriodicHistoryStart = iHistoryPresent;
                // The history type is reported even when no record was written. For example, a
                // liquid meter with no hourly data reports type 13 with count 0 and start -32000.
                _flowCal_v8.Terminator.MeterPeriodicHistoryType = iHistoryType;

                // Written exactly as accumulated, so a record with no events, alarms or history
                // reports -32000 for both times.
                _flowCal_v8.Terminator.HistoryStartTime = iTimesstampStart;
                _flowCal_v8.Terminator.HistoryEndTime = iTimesstampEnd;

                // The terminator always reports daily history as absent. Daily records are
                // reported through the alternate-history fields below instead.
                _flowCal_v8.Terminator.DailyHistoryCount = 0;
                // Count 0 and start -32000 are written directly, independent of the daily loop's
                // results.
                _flowCal_v8.Terminator.DailyHistoryStart = FlowCal.nNoValue;

                int iUltrasonicHistoryCount = 0;
                // Ultrasonic history, batch reports and batch custom data are never produced here
                // and are reported with count 0 and start -32000.
                _flowCal_v8.Terminator.UltrasonicHistoryCount = iUltrasonicHistoryCount;
                int iUltrasonicHistoryStart = FlowCal.nNoValue;
                _flowCal_v8.Terminator.UltrasonicHistoryStart = iUltrasonicHistoryStart;

                // For a liquid meter this is count 1 with the product offset; otherwise it is 0
                // and -32000.
                _flowCal_v8.Terminator.LiquidProductCount = iLiquidProductCount;
                _flowCal_v8.Terminator.LiquidProductStart = iLiquidProductPresent;

                int iBatchReportCount = 0;
                _flowCal_v8.Terminator.BatchReportCount = iBatchReportCount;
                int iBatchReportStart = FlowCal.nNoValue;
                _flowCal_v8.Terminator.BatchReportStart = iBatchReportStart;
                int iBatchCustomDataCount = 0;
                _flowCal_v8.Terminator.BatchCustomDataCount = iBatchCustomDataCount;
                int iBatchCustomDataStart = FlowCal.nNoValue;
                _flowCal_v8.Terminator.BatchCustomDataStart = iBatchCustomDataStart;

                // Daily history is reported as alternate history, using the count and start from
                // the daily loop.
                _flowCal_v8.Terminator.AlternateHistoryCount = iDailyHistoryCount;
                _flowCal_v8.Terminator.AlternateHistoryStart = iDailyHistoryPresent;

                // The four liquid presence flags are read from the history objects and turned into
                // 'Y' or 'N'. They are written for gas meters too, reflecting whatever state those
                // objects hold.
                char cPeriodicHistoryLiquidVolumePresent = _flowCal_v8.PeriodicFlowDataHistory.LiquidVolumePresent == true ? 'Y' : 'N';
                _flowCal_v8.Terminator.PeriodicHistoryLiquidVolumePresent = cPeriodicHistoryLiquidVolumePresent;
                char cPeriodicHistoryLiquidMassPresent = _flowCal_v8.PeriodicFlowDataHistory.LiquidMassPresent == true ? 'Y' : 'N';
                _flowCal_v8.Terminator.PeriodicHistoryLiquidMassPresent = cPeriodicHistoryLiquidMassPresent;
                char cAlternateHistoryLiquidVolumePresent = _flowCal_v8.AlternateFlowDataHistory.LiquidVolumePresent == true ? 'Y' : 'N';
                _flowCal_v8.Terminator.AlternateHistoryLiquidVolumePresent = cAlternateHistoryLiquidVolumePresent;
                char cAlternateHistoryLiquidMassPresent = _flowCal_v8.AlternateFlowDataHistory.LiquidMassPresent == true ? 'Y' : 'N';
                _flowCal_v8.Terminator.AlternateHistoryLiquidMassPresent = cAlternateHistoryLiquidMassPresent;
                char cBatchReportLiquidVolumePresent = 'N';
                _flowCal_v8.Terminator.BatchReportLiquidVolumePresent = cBatchReportLiquidVolumePresent;
                char cBatchReportLiquidMassPresent = 'N';
                _flowCal_v8.Terminator.BatchReportLiquidMassPresent = cBatchReportLiquidMassPresent;

                // Reached only after every section and the terminator have been filled.
                bResult = true;

            }
            catch (Exception ex)
            {
                // On an exception the method name and the message are returned. Any sections
                // already filled into _flowCal_v8 are left in place.
                errorMessage = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                // An exception from any single field, including indexing a per-meter list with
                // _meterID - 1, fails the whole record rather than only that field.
                bResult = false;
            }

            // True only when the try block ran to its end.
            return bResult;
        }
    }
}
