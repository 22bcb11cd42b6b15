/*
 * Fills one meter's export record, passed in by reference, in the order its bytes will sit in the
 * file. The sections run header, meter configuration, events, alarms, hourly history, daily
 * history (stored as alternate history), one liquid product, and a closing terminator. A running
 * byte counter grows by each section's fixed size or per-record size, so the terminator can report
 * where each section starts and how many rows it holds. Bits of the export mask decide which
 * sections are filled. The 1-based _meterID member picks the entry in every per-meter list of
 * moduleData, and header, event, alarm and history rows come from helper methods of the same
 * class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using WELBERIA;
using AFCEmail;

namespace OBRITO
{
    public partial class Export
    {
        #region FlowCal File Mapping

        /// <summary>
        /// Method to populate source(ref) GallaTia object from input params
        /// </summary>
        private bool FlowCal_Mapping(
            ref GallaTia.FlowCal_v7 _flowCal_v7,
            ExportConfiguration exportConfiguration, ModuleData moduleData,
            out string errorMessage)
        {
            // The result stays false until the very last step of the try block, so any early
            // return or caught exception reports failure.
            bool FlowCal_Mapping_result = false;
            // errorMessage is an out parameter, so it must be assigned before the early return
            // after the header step. Setting it here also means a header failure returns an empty
            // message.
            errorMessage = string.Empty;

            // The mask is copied once and tested bit by bit further down. Bits 0 to 4 gate
            // configuration, events, alarms, hourly history and daily history, and the daily bit
            // also chooses the configuration's data resolution.
            ushort _exportData = exportConfiguration.exportData;
            // The data map is not read here. It is only handed on to every history-record helper
            // call.
            ExportDataMap exportDataMap = exportConfiguration.exportDataMap;

            // Every step is wrapped so that a bad list index, a cast of a null nullable value, or
            // a helper exception ends the method with false instead of propagating to the caller.
            try
            {
                // This is the running byte offset into the export file. Each section records this
                // value as its start and then adds its records' fixed sizes, so sections must be
                // filled in this order.
                int _moduleFileSize = 0;
                #region FlowCal v7 Header
                // FlowCal v7 Header
                int _headerSize = 0;
                // If the header fails, the method returns false with errorMessage still empty.
                // Only exceptions fill errorMessage.
                if (!FlowCal_Header(ref _flowCal_v7, out _headerSize)) { return false; }
                // The configuration block starts right after the header. For example, a header of
                // 120 bytes puts the configuration start at 120, and with the configuration bit
                // set the events begin at 120 + 646 = 766.
                _moduleFileSize += _headerSize;
                #endregion

                // The meter index is 1-based and every per-meter list is read at _meterID - 1.
                // Meter 1 reads element 0. A meter outside the list size throws, and the catch
                // below turns that into a false result.
                if (moduleData.McfgList[_meterID - 1].AcS0 != null)
                    _flowCal_v7.Configuration.AcS0 = (int)moduleData.McfgList[_meterID - 1].AcS0;

                // Meter Configuration Start Position
                int _mConfigurationPos = _moduleFileSize;

                #region FlowCal v4/ v7 Configuration
                // Bits of exportData pick what is exported: 0 configuration, 1 events, 2 alarms, 3
                // hourly history, 4 daily history.
                if (_fn.BIT(_exportData, 0))  // Meter Configurations
                {
                    // FlowCal v4/ v7 Meter_Config
                    _flowCal_v7.Configuration.MeterNumber = _meterID.ToString("00");                // Meter_Config -> MeterNum
                    // Text fields are fixed width. Longer values are cut and shorter values are
                    // padded with NUL characters. A two-digit meter number such as "07" becomes 17
                    // characters.
                    _flowCal_v7.Configuration.MeterNumber = _flowCal_v7.Configuration.MeterNumber.Length >= 17 ? _flowCal_v7.Configuration.MeterNumber.Substring(0, 17) : _flowCal_v7.Configuration.MeterNumber.PadRight(17, char.MinValue);
                    // Unused spans are filled with NULs of the exact width so that the 646-byte
                    // configuration size stays correct.
                    _flowCal_v7.Configuration.Unused17 = string.Empty.PadRight(34, char.MinValue);         // Unused



                    // This name is built only for the configuration's MeterName. The terminator
                    // derives its own meter tag from Mtag separately, with different rules.
                    string sTempMTag = string.Empty;
                    // A null or empty tag falls back to "M" plus the two-digit meter number, so
                    // meter 3 is named "M03".
                    if (moduleData.McfgList[_meterID - 1].Mtag == default(string))
                    {
                        // default(string) is null, so this branch handles a missing tag. The
                        // branch below handles an empty tag and produces the same fallback name.
                        sTempMTag = "M" + _meterID.ToString("00");                                             // Meter_Config.MeterName
                    }
                    else if (moduleData.McfgList[_meterID - 1].Mtag == string.Empty)
                    {
                        // An empty tag gets the same "M" plus two-digit fallback as a null tag, so
                        // the exported meter name is never blank.
                        sTempMTag = "M" + _meterID.ToString("00");                                             // Meter_Config.MeterName
                    }
                    else
                    {
                        // Any other tag is used as is, including one made only of spaces, because
                        // only null and the empty string are tested.
                        sTempMTag = moduleData.McfgList[_meterID - 1].Mtag;                                    // Meter_Config.MeterName
                    }
                    // The meter name is 49 characters wide. Longer tags are cut, not rejected.
                    sTempMTag = sTempMTag.Length >= 49 ? sTempMTag.Substring(0, 49) : sTempMTag.PadRight(49, char.MinValue);
                    // The value stored is already cut or padded, so MeterName always holds exactly
                    // 49 characters whatever the source tag length.
                    _flowCal_v7.Configuration.MeterName = sTempMTag;

                    // v4 & v7
                    char _flowCal_v7_Configuration_MeterType = char.MinValue;
                    // Only the low byte of Mcls_PrdG selects the product group: 0 is gas and 1 to
                    // 9 are liquid. Any other value leaves Type at its default and MeterType as
                    // NUL. A null Mcls_PrdG makes the int cast throw.
                    switch (Convert.ToByte(_fn.LOBYTE((int)moduleData.McfgList[_meterID - 1].Mcls_PrdG)))     // -> eMcls_PrdG
                    {
                        case 0:     // Gas
                            // Type is set before meter type is worked out. The calculation method,
                            // base pressure and temperature, density, the unit fields, history
                            // type and the liquid product section all read this value back later.
                            _flowCal_v7.Configuration.Type = GallaTia.FlowCal_v7_Configuration.eType.Gas;

                            // Firmware up to version 1025 derives meter type from the meter-class
                            // flags. Later firmware uses the Phdv device code, and a null Phdv
                            // leaves the type as NUL.
                            if (moduleData.MdVf.Vrsn <= 1025) // v4 & V7
                            {
                                // The checks run in order and the first match wins. MopA_Vcon is
                                // tested first, so a volume-converter meter gets 'V' before the
                                // more general 'O' check can match.
                                if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&     // Mcls_Mtyp_Dvce = 0
                                    (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) &&     // Mcls_Mtyp_PriI = 0
                                    (moduleData.McfgList[_meterID - 1].MopA_Vcon == true))             // MopA_Vcon = 1
                                {
                                    // Example: Dvce false, PriI false and MopA_Vcon true gives
                                    // 'V'. Comparisons such as == false on a nullable flag are
                                    // false when the flag is null, so a null flag fails every
                                    // branch and leaves NUL.
                                    _flowCal_v7_Configuration_MeterType = 'V';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false))   // Mcls_Mtyp_PriI = 0
                                {
                                    // Reached when both meter-class flags are false but MopA_Vcon
                                    // is false or null, so a meter with no volume-converter flag
                                    // becomes 'O'.
                                    _flowCal_v7_Configuration_MeterType = 'O';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             //  UnCf_Pi_Mq = 0
                                {
                                    // PriI true with UnCf_Pi_Mq 0 gives 'C'. PriI true with any
                                    // UnCf_Pi_Mq other than 0 or 2 matches no branch and leaves
                                    // meter type NUL.
                                    _flowCal_v7_Configuration_MeterType = 'C';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&    // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)             //  UnCf_Pi_Mq = 2
                                {
                                    // PriI true with UnCf_Pi_Mq 2 gives 'U'. This is the only flag
                                    // combination on this path that produces 'U'.
                                    _flowCal_v7_Configuration_MeterType = 'U';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&     // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)             //  UnCf_Pi_Mq = 2
                                {
                                    // PriI is not tested once Dvce is true, so a meter with both
                                    // flags true still gets 'T' when UnCf_Pi_Mq is 2.
                                    _flowCal_v7_Configuration_MeterType = 'T';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&     // Mcls_Mtyp_Dvce = 1
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            //  UnCf_Pi_Mq = 0 
                                {
                                    // A device meter with UnCf_Pi_Mq 0 gets 'C', the same letter
                                    // as the PriI case above. A device meter with any other
                                    // UnCf_Pi_Mq value keeps NUL.
                                    _flowCal_v7_Configuration_MeterType = 'C';
                                }
                            }
                            else if (moduleData.McfgList[_meterID - 1].Phdv != null) // v7
                            {
                                // Phdv codes not listed leave the meter type as NUL.
                                switch (Convert.ToByte(moduleData.McfgList[_meterID - 1].Phdv))
                                {
                                    // Convert.ToByte on the boxed Phdv value throws
                                    // OverflowException for a number outside 0 to 255. The catch
                                    // at the end turns that into a false result.
                                    case (byte)Mcfg.ePhdv.Vcn3:                    // 0x09
                                    case (byte)Mcfg.ePhdv.Vcn2:                    // 0x0A
                                        // Both volume-converter codes collapse to the single
                                        // letter 'V', so the exported type cannot tell them apart.
                                        _flowCal_v7_Configuration_MeterType = 'V';
                                        break;
                                    // The turbine code gives 'T' on this path. On the older flag
                                    // path, 'T' needs a device meter with UnCf_Pi_Mq 2.
                                    case (byte)Mcfg.ePhdv.Trbn:                     // 0x0e
                                        _flowCal_v7_Configuration_MeterType = 'T';
                                        break;

                                    // The Coriolis code gives 'C' here no matter what the
                                    // meter-class flags or UnCf_Pi_Mq hold.
                                    case (byte)Mcfg.ePhdv.Crls:                    // 0x10
                                        _flowCal_v7_Configuration_MeterType = 'C';
                                        break;

                                    // The ultrasonic code gives 'U'. Unlike the flag path, this
                                    // does not depend on the PriI flag.
                                    case (byte)Mcfg.ePhdv.Usnc:                    // 0x11
                                        _flowCal_v7_Configuration_MeterType = 'U';
                                        break;


                                    // 'P' comes only from this device-code path. The older
                                    // flag-based path never produces 'P', so only newer firmware
                                    // can export a positive-displacement type.
                                    case (byte)Mcfg.ePhdv.PosD:                  // 0x0F
                                        _flowCal_v7_Configuration_MeterType = 'P';
                                        break;

                                    // Three distinct device codes all map to 'O'. The
                                    // calculation-method step below still tells them apart by
                                    // reading Phdv again.
                                    case (byte)Mcfg.ePhdv.OfcA:             // 0x00
                                    case (byte)Mcfg.ePhdv.Ofc9:                // 1
                                    case (byte)Mcfg.ePhdv.OfcI:                          // 2
                                        _flowCal_v7_Configuration_MeterType = 'O';
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Leaving the gas case here keeps the liquid assignments below from
                            // running. The local meter type is written to the configuration only
                            // after the whole switch.
                            break;
                        // Any low byte from 1 to 9 is treated as liquid, whichever product group
                        // it names. The product group is read again in the liquid-product section
                        // to choose the product table.
                        case 1:     // Liquid product groups
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            // Type is set to Liquid before meter type is derived, which also
                            // steers the later unit and product sections to their liquid branches.
                            _flowCal_v7.Configuration.Type = GallaTia.FlowCal_v7_Configuration.eType.Liquid;

                            if (moduleData.MdVf.Vrsn <= 1025) // v4 & V7
                            {
                                // Unlike gas, there is no MopA_Vcon test here, so a liquid meter
                                // with the volume-converter flag set still gets 'O' when both
                                // class flags are false.
                                if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&     // Mcls_Mtyp_Dvce = 0
                                    (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false))       // Mcls_Mtyp_PriI = 0
                                {
                                    // Non-device, non-PriI liquid meters are always 'O' on this
                                    // path, whatever UnCf_Pi_Mq holds.
                                    _flowCal_v7_Configuration_MeterType = 'O';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             //  UnCf_Pi_Mq = 0
                                {
                                    _flowCal_v7_Configuration_MeterType = 'C';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)             //  UnCf_Pi_Mq = 2
                                {
                                    _flowCal_v7_Configuration_MeterType = 'U';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&     // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)             //  UnCf_Pi_Mq = 2
                                {
                                    _flowCal_v7_Configuration_MeterType = 'T';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&     // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             //  UnCf_Pi_Mq = 0 
                                {
                                    _flowCal_v7_Configuration_MeterType = 'C';
                                }
                            }
                            else if (moduleData.McfgList[_meterID - 1].Phdv != null) // v7
                            {
                                // The liquid switch has no entries for the two volume-converter
                                // codes, so a liquid meter reporting either code keeps a NUL meter
                                // type.
                                switch (Convert.ToByte(moduleData.McfgList[_meterID - 1].Phdv))
                                {
                                    // The three codes that give 'O' for gas also give 'O' for
                                    // liquid.
                                    case (byte)Mcfg.ePhdv.OfcA:         // 0x00
                                    case (byte)Mcfg.ePhdv.Ofc9:            // 1
                                    case (byte)Mcfg.ePhdv.OfcI:                      // 2
                                        _flowCal_v7_Configuration_MeterType = 'O';
                                        break;
                                    // Turbine, Coriolis, ultrasonic and positive-displacement
                                    // codes map to the same letters as for gas meters.
                                    case (byte)Mcfg.ePhdv.Trbn:                 // 0x0e
                                        _flowCal_v7_Configuration_MeterType = 'T';
                                        break;
                                    case (byte)Mcfg.ePhdv.Crls:                // 0x10
                                        _flowCal_v7_Configuration_MeterType = 'C';
                                        break;
                                    case (byte)Mcfg.ePhdv.Usnc:                // 0x11
                                        _flowCal_v7_Configuration_MeterType = 'U';
                                        break;
                                    case (byte)Mcfg.ePhdv.PosD:              // 0x0F
                                        _flowCal_v7_Configuration_MeterType = 'P';
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // An unmatched Phdv or flag combination leaves the local meter type at
                            // NUL, and that NUL is what the later pipe-length and curve switches
                            // see.
                            break;
                        default:
                            break;
                    }
                    // Meter type is stored before the calculation-method step. The pipe-length and
                    // curve switches further down read it back from the configuration.
                    _flowCal_v7.Configuration.MeterType = _flowCal_v7_Configuration_MeterType;

                    // v4
                    char _flowCal_v7_Configuration_CalculationMethod = char.MinValue;

                    // The calculation method follows the same version split as meter type. Flag
                    // combinations that match no branch leave the method as NUL.
                    if (moduleData.MdVf.Vrsn <= 1025) // v4 & V7
                    {
                        // The calculation method switches on the Type just stored. A product group
                        // above 9 leaves Type at its previous value, which may match neither case,
                        // and then no method is set.
                        switch (_flowCal_v7.Configuration.Type)
                        {
                            // For gas, the first three checks split non-device, non-PriI meters by
                            // MopA_Vcon and MopA_IsoC, so these two option flags alone pick 'V',
                            // 'S' or 'Y'.
                            case GallaTia.FlowCal_v7_Configuration.eType.Gas: // Gas

                                if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&     // Mcls_Mtyp_Dvce = 0
                                    (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) &&     // Mcls_Mtyp_PriI = 0
                                    (moduleData.McfgList[_meterID - 1].MopA_Vcon == true))             // MopA_Vcon = 1
                                {
                                    // 'V' needs exactly the flags that give meter type 'V' above,
                                    // so a gas volume-converter meter has matching type and method
                                    // letters.
                                    _flowCal_v7_Configuration_CalculationMethod = 'V';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_Vcon == false) &&      // MopA_Vcon = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_IsoC == true))         // MopA_IsoC = 1
                                {
                                    // 'S' needs MopA_Vcon explicitly false. A null MopA_Vcon fails
                                    // == false here, so such a meter falls through to the later
                                    // checks.
                                    _flowCal_v7_Configuration_CalculationMethod = 'S';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_Vcon == false) &&      // MopA_Vcon = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_IsoC == false))        // MopA_IsoC = 0
                                {
                                    // 'Y' is chosen only when both option flags are explicitly
                                    // false. Example: Vcon false and IsoC false gives 'Y', while
                                    // Vcon false and IsoC null gives no letter.
                                    _flowCal_v7_Configuration_CalculationMethod = 'Y';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&// Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false))   // Mcls_Mtyp_PriI = 0
                                {
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)             //  UnCf_Pi_Mq = 2
                                {
                                    // A gas device meter gets '7' only with UnCf_Pi_Mq 2. A gas
                                    // device meter with UnCf_Pi_Mq 0 matches no branch and keeps
                                    // NUL.
                                    _flowCal_v7_Configuration_CalculationMethod = '7';
                                }
                                break;
                            // For liquid, device meters are tested first: UnCf_Pi_Mq 2 gives 'A'
                            // and UnCf_Pi_Mq 0 gives 'D'.
                            case GallaTia.FlowCal_v7_Configuration.eType.Liquid: // Liquid
                                // Example: Dvce true and UnCf_Pi_Mq 2 gives 'A'. This is the same
                                // flag pair that produces meter type 'T' above.
                                if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                    moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)            // UnCf_Pi_Mq = 2
                                {
                                    _flowCal_v7_Configuration_CalculationMethod = 'A';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&// Mcls_Mtyp_Dvce = 1
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)           // UnCf_Pi_Mq = 0
                                {
                                    // Dvce true and UnCf_Pi_Mq 0 gives 'D'. For liquid the PriI
                                    // flag is not consulted in either device branch.
                                    _flowCal_v7_Configuration_CalculationMethod = 'D';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_Vcon == false) &&      // MopA_Vcon = 0
                                        (moduleData.McfgList[_meterID - 1].MopA_IsoC == false) &&      // MopA_IsoC = 0 
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            // UnCf_Pi_Mq = 0
                                {
                                    // '3' needs all four flags false and UnCf_Pi_Mq 0. If any one
                                    // is null, none of the == false tests pass and no method is
                                    // set.
                                    _flowCal_v7_Configuration_CalculationMethod = '3';
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                {
                                }
                                else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                    (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&       // Mcls_Mtyp_PriI = 1
                                    moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)                  //  UnCf_Pi_Mq = 2
                                {
                                }
                                break;
                        }
                    }
                    else if (moduleData.McfgList[_meterID - 1].Phdv != null) // v7
                    {
                        // For newer firmware the method depends on both the Phdv code and the gas
                        // or liquid type, and each result also requires a specific flag
                        // combination.
                        switch (Convert.ToByte(moduleData.McfgList[_meterID - 1].Phdv))
                        {
                            // On the newer-firmware path each device code is checked against Type
                            // first, then against the flags. The same code can therefore give a
                            // gas letter, a liquid letter, or nothing.
                            case (byte)Mcfg.ePhdv.OfcA:             // 0
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) &&  // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&  // Mcls_Mtyp_Dvce = 0
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                    {
                                        // The first orifice code gives 'Y' for gas only when both
                                        // class flags are false and UnCf_Pi_Mq is 0.
                                        _flowCal_v7_Configuration_CalculationMethod = 'Y';
                                    }
                                }
                                else if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                    {
                                        // All three orifice codes give '3' for liquid under
                                        // identical flag conditions, so the liquid method does not
                                        // tell them apart.
                                        _flowCal_v7_Configuration_CalculationMethod = '3';
                                    }
                                }
                                break;
                            // The second orifice code differs from the first only in the gas
                            // letter, '1' instead of 'Y'.
                            case (byte)Mcfg.ePhdv.Ofc9:                // 1
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) &&  // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) &&  // Mcls_Mtyp_Dvce = 0
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                    {
                                        // Example: gas type, PriI false, Dvce false, UnCf_Pi_Mq 0
                                        // with this code gives '1'. A non-zero UnCf_Pi_Mq leaves
                                        // NUL.
                                        _flowCal_v7_Configuration_CalculationMethod = '1';
                                    }
                                }
                                else if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = '3';
                                    }
                                }
                                break;
                            // The third orifice code gives 'S' for gas. For liquid it gives '3'
                            // like the other two.
                            case (byte)Mcfg.ePhdv.OfcI:                          // 2
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            //  UnCf_Pi_Mq = 0
                                    {
                                        // The same flag test guards all three gas orifice letters,
                                        // so only the device code decides between 'Y', '1' and
                                        // 'S'.
                                        _flowCal_v7_Configuration_CalculationMethod = 'S';
                                    }
                                }
                                else if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            //  UnCf_Pi_Mq = 0
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = '3';
                                    }
                                }
                                break;
                            // Volume-converter codes set a method only for gas. A liquid meter
                            // with these codes keeps a NUL method, just as its meter type stays
                            // NUL.
                            case (byte)Mcfg.ePhdv.Vcn3:                    // 0x09
                            case (byte)Mcfg.ePhdv.Vcn2:                    // 0x0A
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false) && // Mcls_Mtyp_PriI = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                         moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            // UnCf_Pi_Mq = 0
                                    {
                                        // 'V' needs both class flags false and UnCf_Pi_Mq 0, even
                                        // though the device code already names a volume converter.
                                        _flowCal_v7_Configuration_CalculationMethod = 'V';
                                    }
                                }
                                break;
                            // Turbine, positive-displacement and ultrasonic codes share one rule
                            // set. Only the Type and the device flag with UnCf_Pi_Mq decide the
                            // letter.
                            case (byte)Mcfg.ePhdv.Trbn:                     // 0x0e
                            case (byte)Mcfg.ePhdv.PosD:                  // 0x0F
                            case (byte)Mcfg.ePhdv.Usnc:                    // 0x11
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    // For gas both UnCf_Pi_Mq 0 and 2 give '7', so the exported
                                    // method does not show which of the two was set.
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) &&  // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             // UnCf_Pi_Mq = 0
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = '7';
                                    }
                                    else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)                 // UnCf_Pi_Mq = 2
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = '7';
                                    }
                                }
                                else if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                                {
                                    // For liquid, UnCf_Pi_Mq 0 gives 'B' and 2 gives 'A'. Both
                                    // need the device flag true.
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)            // UnCf_Pi_Mq = 0
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = 'B';
                                    }
                                    else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 2)                 // UnCf_Pi_Mq = 2
                                    {
                                        _flowCal_v7_Configuration_CalculationMethod = 'A';
                                    }
                                }
                                break;
                            // For the Coriolis code, only a liquid device meter with UnCf_Pi_Mq 0
                            // yields a letter; every other combination leaves NUL.
                            case (byte)Mcfg.ePhdv.Crls:                    // 0x10
                                if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Gas)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             //  UnCf_Pi_Mq = 0
                                    {

                                    }
                                    else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)                 //  UnCf_Pi_Mq = 0
                                    {

                                    }
                                }
                                else if (_flowCal_v7.Configuration.Type ==
                                    GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                                {
                                    if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false) && // Mcls_Mtyp_Dvce = 0
                                        (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == true) &&  // Mcls_Mtyp_PriI = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)             //  UnCf_Pi_Mq = 0
                                    {

                                    }
                                    else if ((moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) && // Mcls_Mtyp_Dvce = 1
                                        moduleData.McfgList[_meterID - 1].UnCf_Pi_Mq == 0)                 //  UnCf_Pi_Mq = 0
                                    {
                                        // Example: liquid type, Dvce true, UnCf_Pi_Mq 0 gives 'D',
                                        // the same letter the older flag path gives a liquid
                                        // device meter with UnCf_Pi_Mq 0.
                                        _flowCal_v7_Configuration_CalculationMethod = 'D';
                                    }
                                }
                                break;
                        }
                    }
                    // The method letter is stored whether or not a branch set it, so the field is
                    // NUL when no rule matched.
                    _flowCal_v7.Configuration.CalculationMethod = _flowCal_v7_Configuration_CalculationMethod;


                    // v4 & v7
                    int _flowCal_v7_Configuration_DataResolution = GallaTia.FlowCal.nNoValue;
                    // When both hourly and daily history are requested, hourly wins and the
                    // resolution is 72. With neither requested, the field keeps -32000.
                    if (_fn.BIT(_exportData, 3))  // Hourly History
                    {
                        _flowCal_v7_Configuration_DataResolution = 72;
                    }
                    else if (_fn.BIT(_exportData, 4)) // Daily History
                    {
                        _flowCal_v7_Configuration_DataResolution = 68;
                    }
                    // Resolution depends only on the export bits, not on whether any history rows
                    // are found later.
                    _flowCal_v7.Configuration.DataResolution = _flowCal_v7_Configuration_DataResolution;


                    // v4 & v7
                    char _flowCal_v7_Configuration_DataSpan = 'T';
                    // The data span is always 'T', independent of the meter or the export bits.
                    _flowCal_v7.Configuration.DataSpan = _flowCal_v7_Configuration_DataSpan;


                    // v4 & v7
                    char _flowCal_v7_Configuration_StaticPressureMeasurement = char.MinValue;
                    // A null pressure flag leaves this field as NUL. true maps to 'A' and false to
                    // 'G'.
                    if (moduleData.McfgList[_meterID - 1].MopA_PrsA != null)  // MopA_PrsA = 1
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_PrsA == true)
                        {
                            _flowCal_v7_Configuration_StaticPressureMeasurement = 'A';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_StaticPressureMeasurement = 'G';
                        }
                    }
                    // Only the non-null check decides whether a letter is written. A present flag
                    // always gives 'A' or 'G'.
                    _flowCal_v7.Configuration.StaticPressureMeasurement = _flowCal_v7_Configuration_StaticPressureMeasurement;


                    // v4 & v7
                    float _flowCal_v7_Configuration_GasPressureBase = GallaTia.FlowCal.fNoValue;
                    // The base pressure and base temperature are written only for gas meters.
                    // Liquid meters keep -32000 and use the liquid-product temperature base
                    // instead.
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    { 
                        // Even for a gas meter, a null Mrfc_RefP keeps the no-value marker.
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefP != null)
                            _flowCal_v7_Configuration_GasPressureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefP;
                    }
                    // The base pressure is assigned for every meter so that the fixed-size record
                    // has no slot left unset.
                    _flowCal_v7.Configuration.GasPressureBase = _flowCal_v7_Configuration_GasPressureBase;



                    // Gas
                    float _flowCal_v7_Configuration_GasTemperatureBase = GallaTia.FlowCal.fNoValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefT != null)
                            _flowCal_v7_Configuration_GasTemperatureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefT;
                    }
                    // The base temperature follows the same gas-only, non-null rule as the base
                    // pressure just above.
                    _flowCal_v7.Configuration.GasTemperatureBase = _flowCal_v7_Configuration_GasTemperatureBase;



                    // v4 & v7
                    float _flowCal_v7_Configuration_AtmosphericPressure = GallaTia.FlowCal.fNoValue;
                    // The atmospheric pressure comes from the instrument configuration, not the
                    // meter, so every meter on the device exports the same value.
                    if (moduleData.Icfg.PrmI_Brps != null)
                        _flowCal_v7_Configuration_AtmosphericPressure = (float)moduleData.Icfg.PrmI_Brps;
                    _flowCal_v7.Configuration.AtmosphericPressure = _flowCal_v7_Configuration_AtmosphericPressure;


                    // v4 & v7
                    _flowCal_v7.Configuration.Altitude = GallaTia.FlowCal.fNoValue;                          // Not Applicable
                    // Altitude and latitude are always the no-value marker. No source value is
                    // read for them.
                    _flowCal_v7.Configuration.Latitude = GallaTia.FlowCal.fNoValue;                          // Not Applicable
                    // The liquid product index links this configuration to the product record
                    // built after the history sections.
                    short _flowCal_v7_Configuration_LiquidProductIndex = GallaTia.FlowCal.sNoValue;
                    // A liquid meter points at product index 0, which is the single liquid product
                    // added further down. A gas meter keeps -32000.
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                    {
                        _flowCal_v7_Configuration_LiquidProductIndex = 0;
                    }
                    _flowCal_v7.Configuration.LiquidProductIndex = _flowCal_v7_Configuration_LiquidProductIndex;
                    _flowCal_v7.Configuration.Unused130 = string.Empty.PadRight(8, char.MinValue);// Unused
                    // The liquid density meter factor is always the no-value marker.
                    _flowCal_v7.Configuration.LiquidDensityMeterFactor = GallaTia.FlowCal.fNoValue;          // Not Applicable

                    // Gas
                    char _flowCal_v7_Configuration_FpvMethod = char.MinValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // 'D' is written for every gas meter. Liquid meters and meters of unset
                        // type keep NUL.
                        _flowCal_v7_Configuration_FpvMethod = 'D';
                    }
                    // NUL for non-gas meters fills the char slot, keeping the configuration at its
                    // fixed size.
                    _flowCal_v7.Configuration.FpvMethod = _flowCal_v7_Configuration_FpvMethod;



                    _flowCal_v7.Configuration.Unused143 = char.MinValue;

                    // v4
                    char _flowCal_v7_Configuration_GasFactorFwvInUse = char.MinValue;
                    switch (_flowCal_v7.Configuration.Type)
                    {
                        case GallaTia.FlowCal_v7_Configuration.eType.Gas:
                            break;
                        case GallaTia.FlowCal_v7_Configuration.eType.Liquid:
                            break;
                    }
                    _flowCal_v7.Configuration.GasFactorFwvInUse = _flowCal_v7_Configuration_GasFactorFwvInUse;

                    // v4
                    char _flowCal_v7_Configuration_GasFactorFwsInUse = char.MinValue;
                    switch (_flowCal_v7.Configuration.Type)
                    {
                        case GallaTia.FlowCal_v7_Configuration.eType.Gas:
                            break;
                        case GallaTia.FlowCal_v7_Configuration.eType.Liquid:
                            break;
                    }
                    _flowCal_v7.Configuration.GasFactorFwsInUse = _flowCal_v7_Configuration_GasFactorFwsInUse;

                    // v4 & V7
                    float _flowCal_v7_Configuration_GasFullWellStreamFactor = GallaTia.FlowCal.fNoValue;
                    switch (_flowCal_v7.Configuration.Type)
                    {
                        case GallaTia.FlowCal_v7_Configuration.eType.Gas:
                            break;
                        case GallaTia.FlowCal_v7_Configuration.eType.Liquid:
                            break;
                    }
                    _flowCal_v7.Configuration.GasFullWellStreamFactor = _flowCal_v7_Configuration_GasFullWellStreamFactor;


                    // v4 & V7
                    float _flowCal_v7_Configuration_FixedFactor = GallaTia.FlowCal.fNoValue;
                    _flowCal_v7.Configuration.FixedFactor = _flowCal_v7_Configuration_FixedFactor;


                    // v4
                    char _flowCal_v7_Configuration_GasEFMRelativeDensitySaturationCondition = char.MinValue;
                    switch (_flowCal_v7.Configuration.Type)
                    {
                        case GallaTia.FlowCal_v7_Configuration.eType.Gas:
                            break;
                        case GallaTia.FlowCal_v7_Configuration.eType.Liquid:
                            break;
                    }
                    _flowCal_v7.Configuration.GasEFMRelativeDensitySaturationCondition = _flowCal_v7_Configuration_GasEFMRelativeDensitySaturationCondition;



                    // v4
                    char _flowCal_v7_Configuration_GasEFMHeatingValueSaturationCondition = char.MinValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // The heating-value basis is read only from firmware 1029 onward. Earlier
                        // firmware and unknown HvBs codes leave it as NUL.
                        if (moduleData.MdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                        {
                            // ScfgList is indexed by the same 1-based meter number as McfgList, so
                            // it must have at least _meterID entries or the access throws.
                            switch ((byte)moduleData.ScfgList[_meterID - 1].HvBs)                  // HvBs
                            {
                                // Each basis code is mapped to an enum member and cast to char, so
                                // the field holds that member's underlying value as a character.
                                case 0:             // AGA 5
                                    _flowCal_v7_Configuration_GasEFMHeatingValueSaturationCondition =
                                            (char)GallaTia.FlowCal_v7_Configuration.eGasEFMHeatingValueSaturationCondition.AsDelivered;
                                    break;
                                case 1:             // Dry
                                    _flowCal_v7_Configuration_GasEFMHeatingValueSaturationCondition =
                                            (char)GallaTia.FlowCal_v7_Configuration.eGasEFMHeatingValueSaturationCondition.Dry;
                                    break;
                                case 2:             // Wet
                                    _flowCal_v7_Configuration_GasEFMHeatingValueSaturationCondition =
                                            (char)GallaTia.FlowCal_v7_Configuration.eGasEFMHeatingValueSaturationCondition.Wet;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // The field is NUL for liquid meters, for firmware below 1029, and for HvBs
                    // codes other than 0 to 2.
                    _flowCal_v7.Configuration.GasEFMHeatingValueSaturationCondition = _flowCal_v7_Configuration_GasEFMHeatingValueSaturationCondition;



                    // v4 & v7
                    char _flowCal_v7_Configuration_AlternateDataSpan = char.MinValue;
                    // The alternate data span is always 'T', matching the main data span.
                    _flowCal_v7_Configuration_AlternateDataSpan = 'T';
                    _flowCal_v7.Configuration.AlternateDataSpan = _flowCal_v7_Configuration_AlternateDataSpan;




                    // v4 & v7
                    char _flowCal_v7_Configuration_HasDefaultTemperature = char.MinValue;
                    // The temperature is treated as fixed when the transducer low and high range
                    // are equal. Equal ranges give 'Y' here, DefaultTemperature takes that value,
                    // and LiveTemperature becomes 'N'. A null on either bound leaves all three
                    // unset.
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null &&
                        moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                    {
                        // Two non-null nullable values compare by value. Example: RngL -40 and
                        // RngH 150 differ, giving 'N'. RngL 60 and RngH 60 match, giving 'Y'.
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)
                        {
                            _flowCal_v7_Configuration_HasDefaultTemperature = 'N';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_HasDefaultTemperature = 'Y';
                        }
                    }
                    _flowCal_v7.Configuration.HasDefaultTemperature = _flowCal_v7_Configuration_HasDefaultTemperature;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DefaultTemperature = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null &&
                        moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL == moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)
                        {
                            // With equal bounds the shared value is the fixed temperature.
                            // Example: both bounds 60 give a default temperature of 60.
                            _flowCal_v7_Configuration_DefaultTemperature = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngL;
                        }
                    }
                    // Unequal or missing bounds keep the no-value marker, so the default
                    // temperature is set exactly when HasDefaultTemperature is 'Y'.
                    _flowCal_v7.Configuration.DefaultTemperature = _flowCal_v7_Configuration_DefaultTemperature;


                    // v4 & V7
                    float _flowCal_v7_Configuration_ShrinkFactor = GallaTia.FlowCal.fNoValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                    {
                        // The shrink factor is exported only for liquid meters that have PrmS_Shrk
                        // set. Gas meters always keep the no-value marker.
                        if (moduleData.ScfgList[_meterID - 1].PrmS_Shrk != null)
                            _flowCal_v7_Configuration_ShrinkFactor = (float)moduleData.ScfgList[_meterID - 1].PrmS_Shrk;
                    }
                    // Stock-tank density and water percentage below are always the no-value
                    // marker.
                    _flowCal_v7.Configuration.ShrinkFactor = _flowCal_v7_Configuration_ShrinkFactor;



                    // v4
                    float _flowCal_v7_Configuration_StockTankDensity = GallaTia.FlowCal.fNoValue;
                    _flowCal_v7.Configuration.StockTankDensity = _flowCal_v7_Configuration_StockTankDensity;


                    // v4
                    float _flowCal_v7_Configuration_StockTankSWPercentage = GallaTia.FlowCal.fNoValue;
                    _flowCal_v7.Configuration.StockTankSWPercentage = _flowCal_v7_Configuration_StockTankSWPercentage;

                    _flowCal_v7.Configuration.Unused174 = string.Empty.PadRight(8, char.MinValue);             // Unused

                    // v4 & v7
                    short _flowCal_v7_Configuration_GasNumberOfDials = GallaTia.FlowCal.sNoValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // The count is the number of characters in Arvr_Vl minus one. For example,
                        // 99999 gives 5 - 1 = 4. A negative value or a fractional format would
                        // also count its sign or decimal point.
                        if (moduleData.McfgList[_meterID - 1].Arvr_Vl != null)
                            _flowCal_v7_Configuration_GasNumberOfDials = (short)(moduleData.McfgList[_meterID - 1].Arvr_Vl.ToString().Length - 1);
                    }
                    _flowCal_v7.Configuration.GasNumberOfDials = _flowCal_v7_Configuration_GasNumberOfDials;



                    // v4 & v7
                    short _flowCal_v7_Configuration_LiquidTotalizerDigits = GallaTia.FlowCal.sNoValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                    {
                        // Liquid meters use the same digit count rule as gas dials. Example:
                        // 9999999 has 7 characters and gives 6.
                        if (moduleData.McfgList[_meterID - 1].Arvr_Vl != null)
                            _flowCal_v7_Configuration_LiquidTotalizerDigits = (short)(moduleData.McfgList[_meterID - 1].Arvr_Vl.ToString().Length - 1);
                    }
                    _flowCal_v7.Configuration.LiquidTotalizerDigits = _flowCal_v7_Configuration_LiquidTotalizerDigits;



                    // v4 & v7
                    char _flowCal_v7_Configuration_PressureCompensated = char.MinValue;
                    // Only null MopA leaves this field as NUL. Otherwise the flag gives 'Y' or
                    // 'N'.
                    if (moduleData.McfgList[_meterID - 1].MopA != null)  // -> MopA
                    {
                        // Only MopA itself is checked for null. A non-null MopA with a null
                        // MopA_PrsC fails == true and exports 'N'.
                        if (moduleData.McfgList[_meterID - 1].MopA_PrsC == true)  // -> MopA_PrsC
                        {
                            _flowCal_v7_Configuration_PressureCompensated = 'Y';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_PressureCompensated = 'N';
                        }
                    }
                    _flowCal_v7.Configuration.PressureCompensated = _flowCal_v7_Configuration_PressureCompensated;



                    // v4 & v7
                    char _flowCal_v7_Configuration_TemperatureCompensated = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].MopA != null)  // ->MopA
                    {
                        // Temperature compensation follows the same rule: a present MopA with a
                        // null or false MopA_TmpC gives 'N'.
                        if (moduleData.McfgList[_meterID - 1].MopA_TmpC == true)  // -> MopA_TmpC
                        {
                            _flowCal_v7_Configuration_TemperatureCompensated = 'Y';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_TemperatureCompensated = 'N';
                        }
                    }
                    _flowCal_v7.Configuration.TemperatureCompensated = _flowCal_v7_Configuration_TemperatureCompensated;



                    _flowCal_v7.Configuration.Unused186 = char.MinValue;  // Unused



                    // v4 & v7
                    char _flowCal_v7_Configuration_MeterFactorUsage = char.MinValue;
                    // The meter-factor usage is set to '2' only for device meters. All other
                    // meters keep NUL.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)
                    {
                        // A non-null Mcls_Mtyp with a null Mcls_Mtyp_Dvce fails == true, so the
                        // usage stays NUL.
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true)// -> Mcls_Mtyp_Dvce
                        {
                            _flowCal_v7_Configuration_MeterFactorUsage = '2';
                        }
                    }
                    _flowCal_v7.Configuration.MeterFactorUsage = _flowCal_v7_Configuration_MeterFactorUsage;


                    // v4 & v7
                    float _flowCal_v7_Configuration_MeterFactor = GallaTia.FlowCal.fNoValue;
                    // MrslList is also indexed per meter. The meter factor is exported for every
                    // meter type whenever Mfac is present, unlike the K-factor below.
                    if (moduleData.MrslList[_meterID - 1].Mfac != null)
                        _flowCal_v7_Configuration_MeterFactor = (float)moduleData.MrslList[_meterID - 1].Mfac;
                    // The liquid product later exports this Mfac only when Kfac is also present,
                    // so the two meter-factor fields can disagree.
                    _flowCal_v7.Configuration.MeterFactor = _flowCal_v7_Configuration_MeterFactor;



                    // v4 & v7
                    float _flowCal_v7_Configuration_KFactor = GallaTia.FlowCal.fNoValue;
                    // The K-factor is exported only for device meters that have both a class and a
                    // Kfac value.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // ->Mcls_Mtyp
                    {
                        if (moduleData.MrslList[_meterID - 1].Kfac != null)  // ->Kfac
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true) // ->Mcls_Mtyp_Dvce
                            {
                                _flowCal_v7_Configuration_KFactor = (float)moduleData.MrslList[_meterID - 1].Kfac;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.KFactor = _flowCal_v7_Configuration_KFactor;



                    // v4
                    float _flowCal_v7_Configuration_PipeLength = GallaTia.FlowCal.fNoValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.PipeLength = _flowCal_v7_Configuration_PipeLength;


                    // v4
                    char _flowCal_v7_Configuration_MeterFactorCurveType = char.MinValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.MeterFactorCurveType = _flowCal_v7_Configuration_MeterFactorCurveType;


                    // v4
                    char _flowCal_v7_Configuration_KFactorCurveType = char.MinValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.KFactorCurveType = _flowCal_v7_Configuration_KFactorCurveType;


                    // v4
                    char _flowCal_v7_Configuration_FlowingPressureEnabled = char.MinValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.FlowingPressureEnabled = _flowCal_v7_Configuration_FlowingPressureEnabled;


                    // v4
                    float _flowCal_v7_Configuration_FlowingPressureEffect = GallaTia.FlowCal.fNoValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.FlowingPressureEffect = _flowCal_v7_Configuration_FlowingPressureEffect;


                    // v4
                    float _flowCal_v7_Configuration_CalibrationPressure = GallaTia.FlowCal.fNoValue;
                    switch (_flowCal_v7.Configuration.MeterType)
                    {
                        case 'T':// Turbine
                        case 'P':// Postive Displacement
                            break;
                    }
                    _flowCal_v7.Configuration.CalibrationPressure = _flowCal_v7_Configuration_CalibrationPressure;



                    _flowCal_v7.Configuration.Unused210 = string.Empty.PadRight(20, char.MinValue); // Unused


                    // v4 & v7
                    // Pipe - Parameters
                    float _flowCal_v7_Configuration_PipeDiameter = GallaTia.FlowCal.fNoValue;
                    // Pipe diameter and reference temperature are copied for every meter type
                    // whenever the source value exists.
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubD != null)             // -> PrmM_TubD
                        _flowCal_v7_Configuration_PipeDiameter = (float)moduleData.McfgList[_meterID - 1].PrmM_TubD;
                    _flowCal_v7.Configuration.PipeDiameter = _flowCal_v7_Configuration_PipeDiameter;



                    // v4 & v7
                    // Pipe - Parameters
                    float _flowCal_v7_Configuration_PipeReferenceTemperature = GallaTia.FlowCal.fNoValue;
                    // The pipe reference temperature has no gas or liquid gate.
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubT != null)     // -> PrmM_TubT
                        _flowCal_v7_Configuration_PipeReferenceTemperature = (float)moduleData.McfgList[_meterID - 1].PrmM_TubT;
                    _flowCal_v7.Configuration.PipeReferenceTemperature = _flowCal_v7_Configuration_PipeReferenceTemperature;



                    // v4 & v7
                    // Pipe - Parameters
                    char _flowCal_v7_Configuration_PipeMaterial = char.MinValue;
                    // The material needs the coefficient, the meter class, and then a band match.
                    // A miss at any step leaves NUL.
                    if (moduleData.McfgList[_meterID - 1].PrmM_TubA != null)     // ->PrmM_TubA
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // ->Mcls_Mtyp
                        {
                            // Mcls_Mtyp_Msys == true is false when Msys is null, so a null
                            // measurement-system flag sends the coefficient to the second set of
                            // bands.
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true) // ->Mcls_Mtyp_Msys
                            {
                                // The expansion coefficient is sorted into bands that differ
                                // between the two measurement systems. A value outside every band
                                // leaves the material as NUL. The bands do not overlap, so at most
                                // one of these checks assigns a value.
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 6.15E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 6.25E-06f)
                                {
                                    // Example: a coefficient of 6.2E-06 falls in the first band
                                    // and gives 'C'.
                                    _flowCal_v7_Configuration_PipeMaterial = 'C';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 9.2E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 9.3E-06f)
                                {
                                    _flowCal_v7_Configuration_PipeMaterial = 'S';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 7.9E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 8.0E-06f)
                                {
                                    _flowCal_v7_Configuration_PipeMaterial = 'M';
                                }
                            }
                            else
                            {
                                // Example: on this branch, 16.7E-06 falls in the middle band and
                                // gives 'S', while 6.2E-06 matches no band here and leaves NUL.
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 11.15E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 11.25E-06f)
                                {
                                    _flowCal_v7_Configuration_PipeMaterial = 'C';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 16.65E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 16.75E-06f)
                                {
                                    _flowCal_v7_Configuration_PipeMaterial = 'S';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_TubA >= 14.25E-06f && moduleData.McfgList[_meterID - 1].PrmM_TubA <= 14.35E-06f)
                                {
                                    _flowCal_v7_Configuration_PipeMaterial = 'M';
                                }
                            }
                        }
                    }
                    // The stored material is NUL whenever the coefficient is missing, the class is
                    // missing, or the value lies between bands.
                    _flowCal_v7.Configuration.PipeMaterial = _flowCal_v7_Configuration_PipeMaterial;

                    _flowCal_v7.Configuration.Unused239 = char.MinValue;  // Unused




                    // v4 & v7
                    // Plate/Cone - Parameters
                    float _flowCal_v7_Configuration_PlateConeDiameter = GallaTia.FlowCal.fNoValue;
                    // Plate or cone diameter and reference temperature are copied whenever
                    // present, with no meter-type gate.
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfD != null)    // -> PrmM_OrfD
                        _flowCal_v7_Configuration_PlateConeDiameter = (float)moduleData.McfgList[_meterID - 1].PrmM_OrfD;
                    _flowCal_v7.Configuration.PlateConeDiameter = _flowCal_v7_Configuration_PlateConeDiameter;



                    // v4 & v7
                    // Plate/Cone - Parameters
                    float _flowCal_v7_Configuration_PlateConeReferenceTemperature = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfT != null)   // -> PrmM_OrfT
                        _flowCal_v7_Configuration_PlateConeReferenceTemperature = (float)moduleData.McfgList[_meterID - 1].PrmM_OrfT;
                    _flowCal_v7.Configuration.PlateConeReferenceTemperature = _flowCal_v7_Configuration_PlateConeReferenceTemperature;



                    // v4 & v7
                    // Plate/Cone - Parameters
                    char _flowCal_v7_Configuration_PlateConeMaterial = char.MinValue;
                    // The plate or cone material needs the same three conditions as the pipe
                    // material, applied to PrmM_OrfA.
                    if (moduleData.McfgList[_meterID - 1].PrmM_OrfA != null)     // ->PrmM_OrfA
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // ->Mcls_Mtyp
                        {
                            // A null Msys again falls through to the second set of bands.
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true) // ->Mcls_Mtyp_Msys
                            {
                                // These are the same bands as the pipe material, applied to the
                                // plate or cone coefficient.
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 6.15E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 6.25E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'C';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 9.2E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 9.3E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'S';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 7.9E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 8.0E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'M';
                                }
                            }
                            else
                            {
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 11.15E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 11.25E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'C';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 16.65E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 16.75E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'S';
                                }
                                if (moduleData.McfgList[_meterID - 1].PrmM_OrfA >= 14.25E-06f && moduleData.McfgList[_meterID - 1].PrmM_OrfA <= 14.35E-06f)
                                {
                                    _flowCal_v7_Configuration_PlateConeMaterial = 'M';
                                }
                            }
                        }
                    }
                    // Pipe and plate materials are worked out independently, so they may differ
                    // when the two coefficients fall in different bands.
                    _flowCal_v7.Configuration.PlateConeMaterial = _flowCal_v7_Configuration_PlateConeMaterial;


                    // v4
                    char _flowCal_v7_Configuration_MeterTapType = char.MinValue;
                    // The meter tap type is always NUL.
                    _flowCal_v7.Configuration.MeterTapType = _flowCal_v7_Configuration_MeterTapType;


                    // v4 & v7
                    char _flowCal_v7_Configuration_StaticPressureTapLocation = char.MinValue;
                    // StaticPressureTapLocation and StaticPressureAverage both come from
                    // MopA_DsSp, so they always hold the same letter.
                    if (moduleData.McfgList[_meterID - 1].MopA != null)  // -> MopA
                    {
                        // A present MopA with a null or false MopA_DsSp gives 'U'. Only MopA_DsSp
                        // true gives 'D'.
                        if (moduleData.McfgList[_meterID - 1].MopA_DsSp == true) // -> MopA_DsSp
                        {
                            _flowCal_v7_Configuration_StaticPressureTapLocation = 'D'; // Downstream
                        }
                        else
                        {
                            _flowCal_v7_Configuration_StaticPressureTapLocation = 'U'; // Upstream
                        }
                    }
                    _flowCal_v7.Configuration.StaticPressureTapLocation = _flowCal_v7_Configuration_StaticPressureTapLocation;



                    // v4 & v7
                    char _flowCal_v7_Configuration_StaticPressureAverage = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].MopA != null)  // -> MopA
                    {
                        if (moduleData.McfgList[_meterID - 1].MopA_DsSp == true)  // -> MopA_DsSp
                        {
                            _flowCal_v7_Configuration_StaticPressureAverage = 'D'; // Downstream
                        }
                        else
                        {
                            _flowCal_v7_Configuration_StaticPressureAverage = 'U'; // Upstream
                        }
                    }
                    // This is written separately from the tap location but from the same source,
                    // so changing one rule without the other makes them disagree.
                    _flowCal_v7.Configuration.StaticPressureAverage = _flowCal_v7_Configuration_StaticPressureAverage;


                    // Flow Calculation Algorithms
                    char _flowCal_v7_Configuration_ExtensionDefinition = char.MinValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // Only gas meters get '1'. Liquid meters keep NUL.
                        _flowCal_v7_Configuration_ExtensionDefinition = '1';
                    }
                    _flowCal_v7.Configuration.ExtensionDefinition = _flowCal_v7_Configuration_ExtensionDefinition;



                    // v4
                    char _flowCal_v7_Configuration_ExpansionFactorMethod = char.MinValue;
                    _flowCal_v7.Configuration.ExpansionFactorMethod = _flowCal_v7_Configuration_ExpansionFactorMethod;



                    _flowCal_v7.Configuration.Unused254 = string.Empty.PadRight(21, char.MinValue); // Unused

                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFaUsed = char.MinValue;
                    // The seven factor-used flags that follow are all left NUL.
                    _flowCal_v7.Configuration.FactorFaUsed = _flowCal_v7_Configuration_FactorFaUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFbUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorFbUsed = _flowCal_v7_Configuration_FactorFbUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFgUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorFgUsed = _flowCal_v7_Configuration_FactorFgUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFpvUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorFpvUsed = _flowCal_v7_Configuration_FactorFpvUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFrUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorFrUsed = _flowCal_v7_Configuration_FactorFrUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorFtUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorFtUsed = _flowCal_v7_Configuration_FactorFtUsed;


                    // v4 & v7
                    char _flowCal_v7_Configuration_FactorYUsed = char.MinValue;
                    _flowCal_v7.Configuration.FactorYUsed = _flowCal_v7_Configuration_FactorYUsed;


                    // v4 & v7
                    float _flowCal_v7_Configuration_LowFlowCutoffSetpoint = GallaTia.FlowCal.fNoValue;
                    // The low-flow cutoff is copied for every meter type whenever PrmM_Pift is
                    // present.
                    if (moduleData.McfgList[_meterID - 1].PrmM_Pift != null)  // -> PrmM_Pift
                        _flowCal_v7_Configuration_LowFlowCutoffSetpoint = (float)moduleData.McfgList[_meterID - 1].PrmM_Pift;
                    _flowCal_v7.Configuration.LowFlowCutoffSetpoint = _flowCal_v7_Configuration_LowFlowCutoffSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_BackflowAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    // The backflow alarm setpoint is always the no-value marker.
                    _flowCal_v7.Configuration.BackflowAlarmSetpoint = _flowCal_v7_Configuration_BackflowAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DPLowAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    // The differential-pressure alarms apply only when both device flags are
                    // false. The setpoint is used only when its enable bit in IscM_DifP_Opts is
                    // true.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_ThrL != null) // -> IscM_DifP_ThrL
                        {
                            if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts != null) // -> IscM_DifP_Opts
                            {
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                    moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                                {
                                    // Even with the options value present, a false or null ThrL
                                    // enable flag keeps the no-value marker.
                                    if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts_ThrL == true) // -> IscM_DifP_Opts_ThrL
                                    {
                                        _flowCal_v7_Configuration_DPLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_ThrL;
                                    }
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPLowAlarmSetpoint = _flowCal_v7_Configuration_DPLowAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DPHighAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    // The high DP alarm has the same four gates as the low alarm, using ThrH and
                    // its own enable flag.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_ThrH != null) // -> IscM_DifP_ThrH
                        {
                            if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts != null) // -> IscM_DifP_Opts
                            {
                                if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                    moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                                {
                                    if (moduleData.McfgList[_meterID - 1].IscM_DifP_Opts_ThrH == true) // -> IscM_DifP_Opts_ThrH
                                    {
                                        _flowCal_v7_Configuration_DPHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_ThrH;
                                    }
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPHighAlarmSetpoint = _flowCal_v7_Configuration_DPHighAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DPCalibrationRangeLow = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_XmtL != null) // -> IscM_DifP_XmtL
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                            {
                                // Calibration ranges have no enable flag. Only the meter class and
                                // the two class flags gate them.
                                _flowCal_v7_Configuration_DPCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_XmtL;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPCalibrationRangeLow = _flowCal_v7_Configuration_DPCalibrationRangeLow;



                    // v4 & v7
                    float _flowCal_v7_Configuration_DPCalibrationRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_XmtH != null) // -> IscM_DifP_XmtH
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                            {
                                _flowCal_v7_Configuration_DPCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_XmtH;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPCalibrationRangeHigh = _flowCal_v7_Configuration_DPCalibrationRangeHigh;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DPTransducerRangeLow = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_RngL != null) // -> IscM_DifP_RngL
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                            {
                                // The DP transducer ranges use the same class gate as the
                                // calibration ranges, so device or PriI meters export the no-value
                                // marker for all DP values.
                                _flowCal_v7_Configuration_DPTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_RngL;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPTransducerRangeLow = _flowCal_v7_Configuration_DPTransducerRangeLow;


                    // v4 & v7
                    float _flowCal_v7_Configuration_DPTransducerRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // -> Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_DifP_RngH != null) // -> IscM_DifP_RngH
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                            {
                                _flowCal_v7_Configuration_DPTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_DifP_RngH;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.DPTransducerRangeHigh = _flowCal_v7_Configuration_DPTransducerRangeHigh;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPLowAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    // Static-pressure values are not gated by meter class, unlike the DP values
                    // above, so device meters still export them.
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_ThrL != null) // -> IscM_Pres_ThrL
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Pres_Opts != null) // -> IscM_Pres_Opts
                        {
                            // In IscM_Pres_Opts, bit 0 enables the low setpoint and bit 1 the high
                            // setpoint. A disabled alarm exports -32000 even when a threshold
                            // value is stored.
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Pres_Opts, 0)) // BIT
                            {
                                // Example: IscM_Pres_Opts 2 has bit 0 clear, so the low setpoint
                                // stays at the no-value marker. A value of 1 or 3 enables it.
                                _flowCal_v7_Configuration_SPLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_ThrL;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.SPLowAlarmSetpoint = _flowCal_v7_Configuration_SPLowAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPHighAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_ThrH != null) // -> IscM_Pres_ThrH
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Pres_Opts != null) // -> IscM_Pres_Opts
                        {
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Pres_Opts, 1)) // BIT
                            {
                                // Example: IscM_Pres_Opts 3 sets bits 0 and 1, so both low and
                                // high setpoints are exported.
                                _flowCal_v7_Configuration_SPHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_ThrH;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.SPHighAlarmSetpoint = _flowCal_v7_Configuration_SPHighAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPCalibrationRangeLow = GallaTia.FlowCal.fNoValue;
                    // Static-pressure calibration and transducer ranges are copied whenever
                    // present, with no enable bit.
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_XmtL != null) // -> IscM_Pres_XmtL
                        _flowCal_v7_Configuration_SPCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_XmtL;
                    _flowCal_v7.Configuration.SPCalibrationRangeLow = _flowCal_v7_Configuration_SPCalibrationRangeLow;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPCalibrationRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_XmtH != null) // -> IscM_Pres_XmtH
                        _flowCal_v7_Configuration_SPCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_XmtH;
                    _flowCal_v7.Configuration.SPCalibrationRangeHigh = _flowCal_v7_Configuration_SPCalibrationRangeHigh;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPTransducerRangeLow = GallaTia.FlowCal.fNoValue;
                    // These transducer values need no meter-class gate.
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_RngL != null) // -> IscM_Pres_RngL
                        _flowCal_v7_Configuration_SPTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_RngL;
                    _flowCal_v7.Configuration.SPTransducerRangeLow = _flowCal_v7_Configuration_SPTransducerRangeLow;


                    // v4 & v7
                    float _flowCal_v7_Configuration_SPTransducerRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Pres_RngH != null) // -> IscM_Pres_RngH
                        _flowCal_v7_Configuration_SPTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Pres_RngH;
                    _flowCal_v7.Configuration.SPTransducerRangeHigh = _flowCal_v7_Configuration_SPTransducerRangeHigh;


                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureLowAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_ThrL != null)  // -> IscM_Temp_ThrL
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_Opts != null) // -> IscM_Temp_Opts
                        {
                            // IscM_Temp_Opts uses the same bit layout as the pressure options: bit
                            // 0 for low and bit 1 for high.
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Temp_Opts, 0)) // BIT
                            {
                                // Temperature alarms need their threshold and the options value
                                // present, then the matching bit. A missing options value disables
                                // both.
                                _flowCal_v7_Configuration_TemperatureLowAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_ThrL;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.TemperatureLowAlarmSetpoint = _flowCal_v7_Configuration_TemperatureLowAlarmSetpoint;



                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureHighAlarmSetpoint = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_ThrH != null)   // -> IscM_Temp_ThrH
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_Opts != null) // ->IscM_Temp_Opts
                        {
                            if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].IscM_Temp_Opts, 1)) // BIT
                            {
                                // Example: IscM_Temp_Opts 2 exports only the high setpoint.
                                _flowCal_v7_Configuration_TemperatureHighAlarmSetpoint = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_ThrH;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.TemperatureHighAlarmSetpoint = _flowCal_v7_Configuration_TemperatureHighAlarmSetpoint;


                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureCalibrationRangeLow = GallaTia.FlowCal.fNoValue;
                    // Temperature calibration ranges are copied whenever present.
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_XmtL != null) // -> IscM_Temp_XmtL
                        _flowCal_v7_Configuration_TemperatureCalibrationRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_XmtL;
                    _flowCal_v7.Configuration.TemperatureCalibrationRangeLow = _flowCal_v7_Configuration_TemperatureCalibrationRangeLow;


                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureCalibrationRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_XmtH != null) // -> IscM_Temp_XmtH
                        _flowCal_v7_Configuration_TemperatureCalibrationRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_XmtH;
                    _flowCal_v7.Configuration.TemperatureCalibrationRangeHigh = _flowCal_v7_Configuration_TemperatureCalibrationRangeHigh;


                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureTransducerRangeLow = GallaTia.FlowCal.fNoValue;
                    // These are the same bounds that drove HasDefaultTemperature above, so equal
                    // values here go with a 'Y' there.
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null) // -> IscM_Temp_RngL
                        _flowCal_v7_Configuration_TemperatureTransducerRangeLow = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngL;
                    _flowCal_v7.Configuration.TemperatureTransducerRangeLow = _flowCal_v7_Configuration_TemperatureTransducerRangeLow;


                    // v4 & v7
                    float _flowCal_v7_Configuration_TemperatureTransducerRangeHigh = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null) // -> IscM_Temp_RngH
                        _flowCal_v7_Configuration_TemperatureTransducerRangeHigh = (float)moduleData.McfgList[_meterID - 1].IscM_Temp_RngH;
                    _flowCal_v7.Configuration.TemperatureTransducerRangeHigh = _flowCal_v7_Configuration_TemperatureTransducerRangeHigh;

                    _flowCal_v7.Configuration.Unused362 = string.Empty.PadRight(3, char.MinValue);  // Unused




                    // v4 & v7
                    // Other
                    string _flowCal_v7_Configuration_FlowComputerID = string.Empty;
                    // Srnr is formatted as eight upper-case hex digits after a fixed prefix.
                    // Example: 4660 gives "00001234". The prefix plus digits is 16 characters,
                    // padded with one NUL to 17.
                    if (moduleData.MdVf.Srnr != null)                                           // Srnr
                        _flowCal_v7_Configuration_FlowComputerID = "AFC SN: " + ((uint)moduleData.MdVf.Srnr).ToString("X8");
                    // A null Srnr leaves the empty string, so the field becomes 17 NULs.
                    _flowCal_v7.Configuration.FlowComputerID = _flowCal_v7_Configuration_FlowComputerID.Length >= 17 ? _flowCal_v7_Configuration_FlowComputerID.Substring(0, 17) : _flowCal_v7_Configuration_FlowComputerID.PadRight(17, char.MinValue);



                    // v4 & v7
                    // Other
                    string _flowCal_v7_Configuration_MeterSerialNumber = string.Empty;
                    // A null DvId_SrlN leaves the serial number as 11 NULs.
                    if (moduleData.McfgList[_meterID - 1].DvId_SrlN != null)                    // DvID
                        _flowCal_v7_Configuration_MeterSerialNumber = moduleData.McfgList[_meterID - 1].DvId_SrlN;
                    // The serial number is cut to 11 characters.
                    _flowCal_v7.Configuration.MeterSerialNumber = _flowCal_v7_Configuration_MeterSerialNumber.Length >= 11 ? _flowCal_v7_Configuration_MeterSerialNumber.Substring(0, 11) : _flowCal_v7_Configuration_MeterSerialNumber.PadRight(11, char.MinValue);



                    // v4 & v7
                    // Other
                    _flowCal_v7.Configuration.FirstDeliveryDate = string.Empty.PadRight(11, char.MinValue);



                    // v4 & v7
                    // Other
                    _flowCal_v7.Configuration.PowerSource = 'A';


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_LiveAnalysis = char.MinValue;
                    // The null test is on MopC as a whole. A present MopC with a null MopC_AzPI
                    // exports 'N'.
                    if (moduleData.McfgList[_meterID - 1].MopC != null)                         // MopC
                    {
                        // Live analysis is the only live flag read from the meter. Live heating
                        // value and live gravity are fixed 'N'.
                        if (moduleData.McfgList[_meterID - 1].MopC_AzPI == true)                // MopC_AzPI
                        {
                            _flowCal_v7_Configuration_LiveAnalysis = 'Y';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_LiveAnalysis = 'N';
                        }
                    }
                    _flowCal_v7.Configuration.LiveAnalysis = _flowCal_v7_Configuration_LiveAnalysis;


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_LiveHeatingValue = char.MinValue;
                    // Live heating value is always 'N', even when a heating value is exported
                    // below.
                    _flowCal_v7_Configuration_LiveHeatingValue = 'N';
                    _flowCal_v7.Configuration.LiveHeatingValue = _flowCal_v7_Configuration_LiveHeatingValue;


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_LiveGravity = char.MinValue;
                    _flowCal_v7_Configuration_LiveGravity = 'N';
                    _flowCal_v7.Configuration.LiveGravity = _flowCal_v7_Configuration_LiveGravity;


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_LiveTemperature = char.MinValue;
                    // This uses the same bound check as HasDefaultTemperature with the letters
                    // swapped, so the two fields always hold opposite letters or both NUL.
                    if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL != null && // IscM_Temp_RngL
                        moduleData.McfgList[_meterID - 1].IscM_Temp_RngH != null)   // IscM_Temp_RngH
                    {
                        if (moduleData.McfgList[_meterID - 1].IscM_Temp_RngL !=     // IscM_Temp_RngL
                            moduleData.McfgList[_meterID - 1].IscM_Temp_RngH)       // IscM_Temp_RngH
                        {
                            _flowCal_v7_Configuration_LiveTemperature = 'Y';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_LiveTemperature = 'N';
                        }
                    }
                    _flowCal_v7.Configuration.LiveTemperature = _flowCal_v7_Configuration_LiveTemperature;


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_FittingType = char.MinValue;
                    _flowCal_v7.Configuration.FittingType = _flowCal_v7_Configuration_FittingType;


                    short _flowCal_v7_Configuration_ContractHour =  GallaTia.FlowCal.sNoValue;

                    // v4 & v7
                    // Other
                    if (moduleData.McfgList[_meterID - 1].Eopd_Dy != null)
                    {
                        // All three values must be present before a contract hour is exported.
                        // MopC bit 12 selects the meter's own end-of-day setting over the
                        // instrument-wide one.
                        if (moduleData.McfgList[_meterID - 1].MopC != null)
                        {
                            if (moduleData.Icfg.Eopd_Dy != null)
                            {
                                // The ushort cast runs only after the MopC null check, so it
                                // cannot fail on a null value.
                                if (_fn.BIT((ushort)moduleData.McfgList[_meterID - 1].MopC, 12))
                                {
                                    // Eopd_Dy is in minutes and integer division floors it to
                                    // whole hours. For example, 420 gives 7 and 450 also gives 7.
                                    _flowCal_v7_Configuration_ContractHour = (short)(moduleData.McfgList[_meterID - 1].Eopd_Dy / 60);
                                }
                                else
                                {
                                    // The instrument-wide value is used when bit 12 is clear, but
                                    // the meter's own Eopd_Dy must still be non-null for either
                                    // branch to run.
                                    _flowCal_v7_Configuration_ContractHour = (short)(moduleData.Icfg.Eopd_Dy / 60);
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.ContractHour = _flowCal_v7_Configuration_ContractHour;


                    // v4 &  v7
                    // Other
                    short _flowCal_v7_Configuration_ContractDay = GallaTia.FlowCal.sNoValue;          
                    // The contract day is always the no-value marker.
                    _flowCal_v7.Configuration.ContractDay = _flowCal_v7_Configuration_ContractDay;

                    // v4 & v7
                    // Other
                    int _flowCal_v7_Configuration_MeterAccessDate = GallaTia.FlowCal.nNoValue;
                    // This field is always overwritten, so the -32000 default never reaches the
                    // file.
                    _flowCal_v7_Configuration_MeterAccessDate = (int)_fn._Epoch_FlowCal(moduleData.McfgList[_meterID - 1].McfgDateTime);   // McfgDateTime
                    // The helper's converted configuration timestamp is cast to int and stored
                    // with no null check, so the meter access date is always set.
                    _flowCal_v7.Configuration.MeterAccessDate = _flowCal_v7_Configuration_MeterAccessDate;


                    // v4 & v7
                    // Other
                    int _flowCal_v7_Configuration_ColdStartDate = GallaTia.FlowCal.nNoValue;             // AppTime
                    // A null TsCs keeps the no-value marker. Otherwise the fixed 21600 is added
                    // before the int cast.
                    if (moduleData.Icfg.TsCs != null)                                 // TsCs 
                        _flowCal_v7_Configuration_ColdStartDate = (int)(moduleData.Icfg.TsCs + 21600);
                    _flowCal_v7.Configuration.ColdStartDate = _flowCal_v7_Configuration_ColdStartDate;



                    // v4 & v7
                    // Other
                    int _flowCal_v7_Configuration_WarmStartDate = GallaTia.FlowCal.nNoValue;
                    // The warm start time comes from Iopr, not Icfg, but gets the same fixed 21600
                    // addition.
                    if (moduleData.Iopr.TsWs != null)                                 // TsWs
                        _flowCal_v7_Configuration_WarmStartDate = (int)(moduleData.Iopr.TsWs + 21600);
                    _flowCal_v7.Configuration.WarmStartDate = _flowCal_v7_Configuration_WarmStartDate;



                    // v4 & v7
                    // Other
                    char _flowCal_v7_Configuration_HasRTD = char.MinValue;
                    // HasRTD, UseRTD and Rotation are always left at NUL or the no-value marker.
                    _flowCal_v7.Configuration.HasRTD = _flowCal_v7_Configuration_HasRTD;


                    // v4 
                    // Other
                    char _flowCal_v7_Configuration_UseRTD = char.MinValue;
                    _flowCal_v7.Configuration.UseRTD = _flowCal_v7_Configuration_UseRTD;



                    // v4
                    int _flowCal_v7_Configuration_Rotation = GallaTia.FlowCal.nNoValue;
                    _flowCal_v7.Configuration.Rotation = _flowCal_v7_Configuration_Rotation;



                    char _flowCal_v7_Configuration_ChartIndicator = char.MinValue;
                    // The chart indicator is always 'E'.
                    _flowCal_v7_Configuration_ChartIndicator = 'E';
                    _flowCal_v7.Configuration.ChartIndicator = _flowCal_v7_Configuration_ChartIndicator;



                    _flowCal_v7.Configuration.Unused433 = string.Empty.PadRight(21, char.MinValue);       // Unused
                    // The sample date is written as 0, not the no-value marker that other missing
                    // dates use.
                    int _flowCal_v7_Configuration_SampleDate = 0;
                    _flowCal_v7.Configuration.SampleDate = _flowCal_v7_Configuration_SampleDate;


                    char _flowCal_v7_Configuration_SampleType = char.MinValue;
                    // The sample type and the following unused char are always NUL.
                    _flowCal_v7.Configuration.SampleType = _flowCal_v7_Configuration_SampleType;


                    _flowCal_v7.Configuration.Unused459 = char.MinValue;
                    // The heating value starts at the no-value marker and is replaced only when
                    // both HtgV and the measurement-system flag exist.
                    float _flowCal_v7_Configuration_HeatingValue = GallaTia.FlowCal.fNoValue;

                    // v4 & v7
                    if (moduleData.MrslList[_meterID - 1].HtgV != null) // HtgV
                    {
                        // The heating value is exported only when the measurement-system flag is
                        // known. When Msys is true on firmware below 1029, the value is scaled by
                        // 1000. For example, 1.02 becomes 1020.
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null) // ->Mcls_Mtyp_Msys
                        {
                            _flowCal_v7_Configuration_HeatingValue = (float)moduleData.MrslList[_meterID - 1].HtgV;
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)
                            {
                                // Example: Msys false on any firmware exports HtgV as read. Msys
                                // true on firmware 1029 or later also exports it unscaled.
                                if (moduleData.MdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)
                                {
                                    _flowCal_v7_Configuration_HeatingValue *= 1000f;
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.HeatingValue = _flowCal_v7_Configuration_HeatingValue;


                    // v4 & v7
                    float _flowCal_v7_Configuration_RelativeDensity = GallaTia.FlowCal.fNoValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // Relative density is written only for gas meters. Liquid meters keep the
                        // no-value marker even when PrmS_DfRd exists.
                        if (moduleData.ScfgList[_meterID - 1].PrmS_DfRd != null)
                            _flowCal_v7_Configuration_RelativeDensity = (float)moduleData.ScfgList[_meterID - 1].PrmS_DfRd;
                    }
                    _flowCal_v7.Configuration.RelativeDensity = _flowCal_v7_Configuration_RelativeDensity;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Viscosity = GallaTia.FlowCal.fNoValue;
                    // Viscosity uses the same non-device, non-PriI gate as the DP values, so
                    // device meters never export it.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null) // Mcls_Mtyp
                    {
                        if (moduleData.ScfgList[_meterID - 1].PrmS_Visc != null) // PrmS_Visc
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == false && // -> Mcls_Mtyp_Dvce
                                moduleData.McfgList[_meterID - 1].Mcls_Mtyp_PriI == false)   // -> Mcls_Mtyp_PriI
                            {
                                _flowCal_v7_Configuration_Viscosity = (float)moduleData.ScfgList[_meterID - 1].PrmS_Visc;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.Viscosity = _flowCal_v7_Configuration_Viscosity;



                    // v4 & v7
                    float _flowCal_v7_Configuration_RatioOfSpecificHeats = GallaTia.FlowCal.fNoValue;
                    // The ratio of specific heats is copied for any meter type whenever present.
                    if (moduleData.ScfgList[_meterID - 1].PrmS_IsXp != null)   // PrmS_Isxp
                        _flowCal_v7_Configuration_RatioOfSpecificHeats = (float)moduleData.ScfgList[_meterID - 1].PrmS_IsXp;
                    _flowCal_v7.Configuration.RatioOfSpecificHeats = _flowCal_v7_Configuration_RatioOfSpecificHeats;



                    // v4 & v7
                    float _flowCal_v7_Configuration_CarbonDioxide = GallaTia.FlowCal.fNoValue;
                    // Mole fractions are turned into percentages by multiplying by 100. For
                    // example, 0.0215 becomes 2.15. A missing component keeps -32000.
                    if (moduleData.ScazList[_meterID - 1].Molf(2) != null) // CO2
                    {
                        _flowCal_v7_Configuration_CarbonDioxide = (float)moduleData.ScazList[_meterID - 1].Molf(2);
                        _flowCal_v7_Configuration_CarbonDioxide *= 100;
                    }
                    _flowCal_v7.Configuration.CarbonDioxide = _flowCal_v7_Configuration_CarbonDioxide;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Nitrogen = GallaTia.FlowCal.fNoValue;
                    // Component indices do not follow field order. Nitrogen reads index 1 while
                    // carbon dioxide read index 2.
                    if (moduleData.ScazList[_meterID - 1].Molf(1) != null)  // N2 
                    {
                        _flowCal_v7_Configuration_Nitrogen = (float)moduleData.ScazList[_meterID - 1].Molf(1);
                        _flowCal_v7_Configuration_Nitrogen *= 100;
                    }
                    _flowCal_v7.Configuration.Nitrogen = _flowCal_v7_Configuration_Nitrogen;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Methane = GallaTia.FlowCal.fNoValue;
                    // Methane reads index 0. ScazList is indexed per meter like the other lists.
                    if (moduleData.ScazList[_meterID - 1].Molf(0) != null)  // C1
                    {
                        _flowCal_v7_Configuration_Methane = (float)moduleData.ScazList[_meterID - 1].Molf(0);
                        _flowCal_v7_Configuration_Methane *= 100;
                    }
                    _flowCal_v7.Configuration.Methane = _flowCal_v7_Configuration_Methane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Ethane = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(3) != null)  // C2
                    {
                        _flowCal_v7_Configuration_Ethane = (float)moduleData.ScazList[_meterID - 1].Molf(3);
                        _flowCal_v7_Configuration_Ethane *= 100;
                    }
                    _flowCal_v7.Configuration.Ethane = _flowCal_v7_Configuration_Ethane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Propane = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(4) != null)  // C3 
                    {
                        _flowCal_v7_Configuration_Propane = (float)moduleData.ScazList[_meterID - 1].Molf(4);
                        _flowCal_v7_Configuration_Propane *= 100;
                    }
                    _flowCal_v7.Configuration.Propane = _flowCal_v7_Configuration_Propane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_IsoButane = GallaTia.FlowCal.fNoValue;
                    // The butanes and pentanes read indices 10 to 13, and neopentane reads index
                    // 21.
                    if (moduleData.ScazList[_meterID - 1].Molf(10) != null)  // iC4 
                    {
                        _flowCal_v7_Configuration_IsoButane = (float)moduleData.ScazList[_meterID - 1].Molf(10);
                        _flowCal_v7_Configuration_IsoButane *= 100;
                    }
                    _flowCal_v7.Configuration.IsoButane = _flowCal_v7_Configuration_IsoButane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_NButane = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(11) != null)  // nC4 
                    {
                        _flowCal_v7_Configuration_NButane = (float)moduleData.ScazList[_meterID - 1].Molf(11);
                        _flowCal_v7_Configuration_NButane *= 100;
                    }
                    _flowCal_v7.Configuration.NButane = _flowCal_v7_Configuration_NButane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_IsoPentane = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(12) != null)  // iC5 
                    {
                        _flowCal_v7_Configuration_IsoPentane = (float)moduleData.ScazList[_meterID - 1].Molf(12);
                        _flowCal_v7_Configuration_IsoPentane *= 100;
                    }
                    _flowCal_v7.Configuration.IsoPentane = _flowCal_v7_Configuration_IsoPentane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_NPentane = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(13) != null)  // nC5 
                    {
                        _flowCal_v7_Configuration_NPentane = (float)moduleData.ScazList[_meterID - 1].Molf(13);
                        _flowCal_v7_Configuration_NPentane *= 100;
                    }
                    _flowCal_v7.Configuration.NPentane = _flowCal_v7_Configuration_NPentane;


                    // v4 & v7
                    float _flowCal_v7_Configuration_NeoPentane = GallaTia.FlowCal.fNoValue;
                    // Each component is scaled by 100 separately, so the exported percentages add
                    // up to whatever the stored fractions add up to.
                    if (moduleData.ScazList[_meterID - 1].Molf(21) != null)  // neoC5 
                    {
                        _flowCal_v7_Configuration_NeoPentane = (float)moduleData.ScazList[_meterID - 1].Molf(21);
                        _flowCal_v7_Configuration_NeoPentane *= 100;
                    }
                    _flowCal_v7.Configuration.NeoPentane = _flowCal_v7_Configuration_NeoPentane;



                    // The C6+ choice is made once and decides which component indices feed hexane
                    // through decane.
                    bool _UseC6plus = false;
                    // The C6+ lumping applies only from firmware 1029 when Cmap31 is true. Hexane
                    // then carries component 31, and heptane through decane are marked -32000.
                    if (moduleData.MdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                    {
                        if (moduleData.McfgList[_meterID - 1].Cmap31 != null) // Cmap31/ C6+
                        {
                            // A present but false Cmap31 keeps the one-to-one mapping, the same as
                            // a null Cmap31.
                            if (moduleData.McfgList[_meterID - 1].Cmap31 == true)
                            {
                                _UseC6plus = true;
                            }
                        }
                    }

                    if (_UseC6plus)
                    {
                        // v4 & v7
                        float _flowCal_v7_Configuration_Hexane = GallaTia.FlowCal.fNoValue;
                        // Under C6+ lumping, hexane comes from index 31 instead of index 14.
                        if (moduleData.ScazList[_meterID - 1].Molf(31) != null)
                        {
                            _flowCal_v7_Configuration_Hexane = (float)moduleData.ScazList[_meterID - 1].Molf(31);
                            _flowCal_v7_Configuration_Hexane *= 100;
                        }
                        _flowCal_v7.Configuration.Hexane = _flowCal_v7_Configuration_Hexane;
                        // The heavier fields are set explicitly so that none of them keeps a value
                        // from before this call.
                        _flowCal_v7.Configuration.Heptane = GallaTia.FlowCal.fNoValue;
                        _flowCal_v7.Configuration.Octane = GallaTia.FlowCal.fNoValue;
                        _flowCal_v7.Configuration.Nonane = GallaTia.FlowCal.fNoValue;
                        _flowCal_v7.Configuration.Decane = GallaTia.FlowCal.fNoValue;
                    }
                    else
                    {
                        // v4 & v7
                        float _flowCal_v7_Configuration_Hexane = GallaTia.FlowCal.fNoValue;
                        // Without C6+ lumping, components 14 to 18 map one to one onto hexane
                        // through decane.
                        if (moduleData.ScazList[_meterID - 1].Molf(14) != null)
                        {
                            // Example: a fraction of 0.004 at index 14 exports hexane as 0.4.
                            _flowCal_v7_Configuration_Hexane = (float)moduleData.ScazList[_meterID - 1].Molf(14);
                            _flowCal_v7_Configuration_Hexane *= 100;
                        }
                        _flowCal_v7.Configuration.Hexane = _flowCal_v7_Configuration_Hexane;


                        // v4 & v7
                        float _flowCal_v7_Configuration_Heptane = GallaTia.FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(15) != null)
                        {
                            _flowCal_v7_Configuration_Heptane = (float)moduleData.ScazList[_meterID - 1].Molf(15);
                            _flowCal_v7_Configuration_Heptane *= 100;
                        }
                        _flowCal_v7.Configuration.Heptane = _flowCal_v7_Configuration_Heptane;


                        // v4 & v7
                        float _flowCal_v7_Configuration_Octane = GallaTia.FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(16) != null)
                        {
                            _flowCal_v7_Configuration_Octane = (float)moduleData.ScazList[_meterID - 1].Molf(16);
                            _flowCal_v7_Configuration_Octane *= 100;
                        }
                        _flowCal_v7.Configuration.Octane = _flowCal_v7_Configuration_Octane;


                        // v4 & v7
                        float _flowCal_v7_Configuration_Nonane = GallaTia.FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(17) != null)
                        {
                            _flowCal_v7_Configuration_Nonane = (float)moduleData.ScazList[_meterID - 1].Molf(17);
                            _flowCal_v7_Configuration_Nonane *= 100;
                        }
                        _flowCal_v7.Configuration.Nonane = _flowCal_v7_Configuration_Nonane;


                        // v4 & v7
                        float _flowCal_v7_Configuration_Decane = GallaTia.FlowCal.fNoValue;
                        if (moduleData.ScazList[_meterID - 1].Molf(18) != null)
                        {
                            _flowCal_v7_Configuration_Decane = (float)moduleData.ScazList[_meterID - 1].Molf(18);
                            _flowCal_v7_Configuration_Decane *= 100;
                        }
                        _flowCal_v7.Configuration.Decane = _flowCal_v7_Configuration_Decane;
                    }


                    // v4 & v7
                    float _flowCal_v7_Configuration_Oxygen = GallaTia.FlowCal.fNoValue;
                    // The remaining components read indices 9, 5, 6, 19, 7, 8 and 20, each scaled
                    // by 100.
                    if (moduleData.ScazList[_meterID - 1].Molf(9) != null)
                    {
                        _flowCal_v7_Configuration_Oxygen = (float)moduleData.ScazList[_meterID - 1].Molf(9);
                        _flowCal_v7_Configuration_Oxygen *= 100;
                    }
                    _flowCal_v7.Configuration.Oxygen = _flowCal_v7_Configuration_Oxygen;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Water = GallaTia.FlowCal.fNoValue;
                    // Water reads index 5 here. The separate water-content field below comes from
                    // PrmS_BrnD instead.
                    if (moduleData.ScazList[_meterID - 1].Molf(5) != null)
                    {
                        _flowCal_v7_Configuration_Water = (float)moduleData.ScazList[_meterID - 1].Molf(5);
                        _flowCal_v7_Configuration_Water *= 100;
                    }
                    _flowCal_v7.Configuration.Water = _flowCal_v7_Configuration_Water;


                    // v4 & v7
                    float _flowCal_v7_Configuration_HydrogenSulfide = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(6) != null)
                    {
                        _flowCal_v7_Configuration_HydrogenSulfide = (float)moduleData.ScazList[_meterID - 1].Molf(6);
                        _flowCal_v7_Configuration_HydrogenSulfide *= 100;
                    }
                    _flowCal_v7.Configuration.HydrogenSulfide = _flowCal_v7_Configuration_HydrogenSulfide;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Helium = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(19) != null)
                    {
                        _flowCal_v7_Configuration_Helium = (float)moduleData.ScazList[_meterID - 1].Molf(19);
                        _flowCal_v7_Configuration_Helium *= 100;
                    }
                    _flowCal_v7.Configuration.Helium = _flowCal_v7_Configuration_Helium;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Hydrogen = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(7) != null)
                    {
                        _flowCal_v7_Configuration_Hydrogen = (float)moduleData.ScazList[_meterID - 1].Molf(7);
                        _flowCal_v7_Configuration_Hydrogen *= 100;
                    }
                    _flowCal_v7.Configuration.Hydrogen = _flowCal_v7_Configuration_Hydrogen;


                    // v4 & v7
                    float _flowCal_v7_Configuration_CarbonMonoxide = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(8) != null)
                    {
                        _flowCal_v7_Configuration_CarbonMonoxide = (float)moduleData.ScazList[_meterID - 1].Molf(8);
                        _flowCal_v7_Configuration_CarbonMonoxide *= 100;
                    }
                    _flowCal_v7.Configuration.CarbonMonoxide = _flowCal_v7_Configuration_CarbonMonoxide;


                    // v4 & v7
                    float _flowCal_v7_Configuration_Argon = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScazList[_meterID - 1].Molf(20) != null)
                    {
                        _flowCal_v7_Configuration_Argon = (float)moduleData.ScazList[_meterID - 1].Molf(20);
                        _flowCal_v7_Configuration_Argon *= 100;
                    }
                    _flowCal_v7.Configuration.Argon = _flowCal_v7_Configuration_Argon;




                    // v4 & v7
                    float _flowCal_v7_Configuration_Ethylene = GallaTia.FlowCal.fNoValue;
                    // Ethylene and propylene have no source index and are always the no-value
                    // marker.
                    _flowCal_v7.Configuration.Ethylene = _flowCal_v7_Configuration_Ethylene;




                    // v4 & v7
                    float _flowCal_v7_Configuration_Propylene = GallaTia.FlowCal.fNoValue;
                    _flowCal_v7.Configuration.Propylene = _flowCal_v7_Configuration_Propylene;




                    // v7
                    float _flowCal_v7_Configuration_WaterContent = GallaTia.FlowCal.fNoValue;
                    // Water content is copied from PrmS_BrnD without scaling, unlike the
                    // mole-fraction water above.
                    if (moduleData.ScfgList[_meterID - 1].PrmS_BrnD != null)
                        _flowCal_v7_Configuration_WaterContent = (float)moduleData.ScfgList[_meterID - 1].PrmS_BrnD;
                    _flowCal_v7.Configuration.WaterContent = _flowCal_v7_Configuration_WaterContent;



                    // v7
                    float _flowCal_v7_Configuration_HydrogenSulfideContent = GallaTia.FlowCal.fNoValue;
                    // Hydrogen-sulfide content is always the no-value marker, separate from the
                    // scaled hydrogen-sulfide fraction above.
                    _flowCal_v7.Configuration.HydrogenSulfideContent = _flowCal_v7_Configuration_HydrogenSulfideContent;




                    _flowCal_v7.Configuration.Unused580 = string.Empty.PadRight(20, char.MinValue); // Unused



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForDifferentialPressure = char.MinValue;
                    // Every Msys-based unit field needs a non-null Mcls_Mtyp. A missing class
                    // leaves the unit NUL.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                        // Mcls_Mtyp  
                    {
                        // With Mcls_Mtyp present but Msys null, == true is false, so the second
                        // letter is chosen. Example: DP unit 'P'.
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)               // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForDifferentialPressure = 'W';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForDifferentialPressure = 'P';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForDifferentialPressure = _flowCal_v7_Configuration_UnitForDifferentialPressure;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForStaticPressure = char.MinValue;
                    // The static-pressure unit uses the same test, giving 'Q' or 'P'.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                        // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)               // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForStaticPressure = 'Q';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForStaticPressure = 'P';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForStaticPressure = _flowCal_v7_Configuration_UnitForStaticPressure;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForTemperature = char.MinValue;
                    // The temperature unit gives 'F' for Msys true and 'C' otherwise. The same
                    // pair is used for temperature base and both reference temperatures.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                        // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)               // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForTemperature = 'F';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForTemperature = 'C';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForTemperature = _flowCal_v7_Configuration_UnitForTemperature;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForUncorrectedVolume = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].UnCf_Vl != null)                            // UnCf_Vl     
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)                     // UnCf_Vl_Ac     
                        {
                            // The unit codes 13 and 10 both map to 's'. Codes that are not listed
                            // leave the unit as NUL.
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                            {
                                // UnCf_Vl_Ac is nullable but was just checked, so the switch
                                // compares its value. Example: 13 gives 's', and 4 matches nothing
                                // and stays NUL.
                                case 6:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 'T';
                                    break;
                                case 5:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 'h';
                                    break;

                                case 3:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 'q';
                                    break;

                                // Codes 13 and 10 give the same letter, so the export cannot tell
                                // them apart.
                                case 13:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 's';
                                    break;

                                case 10:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 's';
                                    break;

                                case 9:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 't';
                                    break;

                                case 7:
                                    _flowCal_v7_Configuration_UnitForUncorrectedVolume = 'c';
                                    break;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForUncorrectedVolume = _flowCal_v7_Configuration_UnitForUncorrectedVolume;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForCorrectedVolume = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].UnCf_Vl != null)                              // UnCf_Vl     
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)                     // UnCf_Vl_Ac     
                        {
                            // Corrected volume reads the same source and the same code table as
                            // uncorrected volume, so the two letters are always identical.
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                            {
                                case 6:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 'T';
                                    break;

                                case 5:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 'h';
                                    break;

                                case 3:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 'q';
                                    break;

                                case 13:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 's';
                                    break;

                                case 10:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 's';
                                    break;

                                case 9:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 't';
                                    break;

                                case 7:
                                    _flowCal_v7_Configuration_UnitForCorrectedVolume = 'c';
                                    break;
                            }
                        }
                    }
                    // Gas-equivalent volume is assigned from the same local, so all three volume
                    // unit fields match.
                    _flowCal_v7.Configuration.UnitForCorrectedVolume = _flowCal_v7_Configuration_UnitForCorrectedVolume;
                    // The gas-equivalent volume reuses the corrected-volume unit.
                    _flowCal_v7.Configuration.UnitForGasEquivalentVolume = _flowCal_v7_Configuration_UnitForCorrectedVolume;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForEnergy = char.MinValue;
                    // The energy unit needs both UnCf_Eg and UnCf_Eg_Ac non-null.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Eg != null)                              // UnCf_Eg     
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Eg_Ac != null)                     // UnCf_Eg_Ac   
                        {
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Eg_Ac)
                            {
                                // Only codes 6, 13 and 7 are mapped for energy. Example: 13 gives
                                // 'D'.
                                case 6:
                                    _flowCal_v7_Configuration_UnitForEnergy = 'G';
                                    break;
                                case 13:
                                    _flowCal_v7_Configuration_UnitForEnergy = 'D';
                                    break;
                                case 7:
                                    _flowCal_v7_Configuration_UnitForEnergy = 'T';
                                    break;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForEnergy = _flowCal_v7_Configuration_UnitForEnergy;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForGasEquivalentEnergy = char.MinValue;
                    // The gas-equivalent energy unit is always NUL.
                    _flowCal_v7.Configuration.UnitForGasEquivalentEnergy = _flowCal_v7_Configuration_UnitForGasEquivalentEnergy;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForTemperatureBase = char.MinValue;
                    // Temperature base and pressure base units follow the Msys rule even for
                    // liquid meters.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForTemperatureBase = 'F';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForTemperatureBase = 'C';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForTemperatureBase = _flowCal_v7_Configuration_UnitForTemperatureBase;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForPressureBase = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForPressureBase = 'Q';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForPressureBase = 'P';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForPressureBase = _flowCal_v7_Configuration_UnitForPressureBase;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForAtmosphericPressure = char.MinValue;
                    // The atmospheric unit needs Iopt from the instrument configuration, so all
                    // meters on the device share it.
                    if (moduleData.Icfg.Iopt != null)                                                   // Iopt
                    {
                        // Bit 2 of the instrument options picks the atmospheric pressure unit,
                        // independent of the meter's measurement system.
                        if (_fn.BIT((ushort)moduleData.Icfg.Iopt, 2))
                        {
                            _flowCal_v7_Configuration_UnitForAtmosphericPressure = 'Q';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForAtmosphericPressure = 'P';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForAtmosphericPressure = _flowCal_v7_Configuration_UnitForAtmosphericPressure;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForGasKFactor = char.MinValue;
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        // Gas K-factor unit codes are looked up from the same code set as volume
                        // units. The code 13 maps to 'S' here, whereas the volume-unit lookup maps
                        // 13 to 's'.
                        if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)                        // UnCf_Pi_Un
                        {
                            if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)                    // UnCf_Pi_Un
                            {
                                switch (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un)
                                {
                                    // The gas K-factor table uses UnCf_Pi_Un, while the volume
                                    // units use UnCf_Vl_Ac, so a meter's volume and K-factor
                                    // letters can differ.
                                    case 7:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 'c';
                                        break;

                                    case 9:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 't';
                                        break;

                                    case 10:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 's';
                                        break;

                                    // Example: UnCf_Pi_Un 13 gives 'S' here. Code 10 gives 's'.
                                    case 13:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 'S';
                                        break;

                                    case 3:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 'q';
                                        break;

                                    case 5:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 'h';
                                        break;

                                    case 6:
                                        _flowCal_v7_Configuration_UnitForGasKFactor = 'T';
                                        break;
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForGasKFactor = _flowCal_v7_Configuration_UnitForGasKFactor;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForLiquidKFactor = char.MinValue;
                    // Only liquid meters look up the liquid K-factor unit, so gas meters keep NUL.
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)                        // UnCf_Pi_Un
                        {
                            if (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un != null)                    // UnCf_Pi_Un
                            {
                                switch (moduleData.McfgList[_meterID - 1].UnCf_Pi_Un)
                                {
                                    // Codes 17, 24, 0 and 3 are mapped. Example: 24 gives 'b'. Any
                                    // other code stays NUL.
                                    case 17:
                                        _flowCal_v7_Configuration_UnitForLiquidKFactor = 'g';
                                        break;

                                    case 24:
                                        _flowCal_v7_Configuration_UnitForLiquidKFactor = 'b';
                                        break;

                                    case 0:
                                        _flowCal_v7_Configuration_UnitForLiquidKFactor = 'l';
                                        break;

                                    case 3:
                                        _flowCal_v7_Configuration_UnitForLiquidKFactor = 'q';
                                        break;
                                }
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForLiquidKFactor = _flowCal_v7_Configuration_UnitForLiquidKFactor;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForMassKFactor = char.MinValue;
                    // The mass K-factor unit needs UnCf_Ms and then reads UnCf_Ms_Fr.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Ms != null)                              // UnCf_Ms
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Ms_Fr != null)                       // UnCf_Ms_Fr
                        {
                            // The K-factor reads UnCf_Ms_Fr while the mass unit below reads
                            // UnCf_Ms_Ac, so the two can differ even with the same code number.
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Ms_Fr)
                            {
                                // Example: code 6 gives '4' for the mass K-factor, but 'l' for the
                                // mass unit.
                                case 6:
                                    _flowCal_v7_Configuration_UnitForMassKFactor = '4';
                                    break;

                                case 3:
                                    _flowCal_v7_Configuration_UnitForMassKFactor = '3';
                                    break;

                                case 13:
                                    _flowCal_v7_Configuration_UnitForMassKFactor = 'm';
                                    break;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForMassKFactor = _flowCal_v7_Configuration_UnitForMassKFactor;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForOrificeReferenceTemperature = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForOrificeReferenceTemperature = 'F';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForOrificeReferenceTemperature = 'C';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForOrificeReferenceTemperature = _flowCal_v7_Configuration_UnitForOrificeReferenceTemperature;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForPipeReferenceTemperature = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp  
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForPipeReferenceTemperature = 'F';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForPipeReferenceTemperature = 'C';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForPipeReferenceTemperature = _flowCal_v7_Configuration_UnitForPipeReferenceTemperature;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForOrificeDiameter = char.MinValue;
                    // Orifice and pipe diameter units are 'I' for Msys true and 'M' otherwise.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForOrificeDiameter = 'I';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForOrificeDiameter = 'M';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForOrificeDiameter = _flowCal_v7_Configuration_UnitForOrificeDiameter;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForPipeDiameter = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForPipeDiameter = 'I';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForPipeDiameter = 'M';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForPipeDiameter = _flowCal_v7_Configuration_UnitForPipeDiameter;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForHeatingValue = char.MinValue;
                    // The heating-value unit is 'u' for Msys true and 'm' otherwise. The mass
                    // heating-value unit below uses '2' and '1'.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForHeatingValue = 'u';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForHeatingValue = 'm';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForHeatingValue = _flowCal_v7_Configuration_UnitForHeatingValue;



                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForViscosity = 'Y';
                    // The viscosity unit is always 'Y', even when viscosity itself is the no-value
                    // marker.
                    _flowCal_v7.Configuration.UnitForViscosity = _flowCal_v7_Configuration_UnitForViscosity;


                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForMassHeatingValue = char.MinValue;
                    // The mass heating-value unit needs Mcls_Mtyp present, like the other
                    // Msys-based units.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys == true)                   // Mcls_Mtyp_Msys 
                        {
                            _flowCal_v7_Configuration_UnitForMassHeatingValue = '2';
                        }
                        else
                        {
                            _flowCal_v7_Configuration_UnitForMassHeatingValue = '1';
                        }
                    }
                    _flowCal_v7.Configuration.UnitForMassHeatingValue = _flowCal_v7_Configuration_UnitForMassHeatingValue;

                    // v4 
                    char _flowCal_v7_Configuration_UnitForPipeLength = char.MinValue;
                    _flowCal_v7.Configuration.UnitForPipeLength = _flowCal_v7_Configuration_UnitForPipeLength;

                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForMass = char.MinValue;
                    // The mass unit needs UnCf_Ms and UnCf_Ms_Ac. Codes other than 6, 3 and 13
                    // stay NUL.
                    if (moduleData.McfgList[_meterID - 1].UnCf_Ms != null)                              // UnCf_Ms
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Ms_Ac != null)                       // UnCf_Ms_Ac
                        {
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Ms_Ac)
                            {
                                // Example: code 3 gives 'k'.
                                case 6:
                                    _flowCal_v7_Configuration_UnitForMass = 'l';
                                    break;
                                case 3:
                                    _flowCal_v7_Configuration_UnitForMass = 'k';
                                    break;
                                case 13:
                                    _flowCal_v7_Configuration_UnitForMass = 'm';
                                    break;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForMass = _flowCal_v7_Configuration_UnitForMass;

                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForObservedDensity = char.MinValue;

                    // The density unit letters here match the ones used for the liquid product's
                    // density unit below.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp != null)                            // Mcls_Mtyp
                    {
                        if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU != null)                   // Mcls_Mtyp_DnsU
                        {
                            // A DnsU value outside the four listed members leaves NUL.
                            switch (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU)
                            {
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Kgm3:
                                    _flowCal_v7_Configuration_UnitForObservedDensity = 'K';
                                    break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Rd60:
                                    _flowCal_v7_Configuration_UnitForObservedDensity = 'R';
                                    break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Grav:
                                    _flowCal_v7_Configuration_UnitForObservedDensity = 'A';
                                    break;
                                case (byte)Mcfg.eMcls_Mtyp_DnsU.Gpcc:
                                    _flowCal_v7_Configuration_UnitForObservedDensity = 'C';
                                    break;
                            }
                        }
                    }
                    _flowCal_v7.Configuration.UnitForObservedDensity = _flowCal_v7_Configuration_UnitForObservedDensity;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForLiquidIndicatedVolume = char.MinValue;
                    // The liquid indicated-volume unit is always NUL.
                    _flowCal_v7.Configuration.UnitForLiquidIndicatedVolume = _flowCal_v7_Configuration_UnitForLiquidIndicatedVolume;




                    // v4 & v7
                    char _flowCal_v7_Configuration_UnitForLiquidGrossVolume = char.MinValue;
                    // Only liquid meters get a gross-volume unit.
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                    {
                        if (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac != null)                   // UnCf_Vl_Ac
                        {
                            // This reads UnCf_Vl_Ac without the UnCf_Vl check used by the volume
                            // units above, and with a different code table. Example: 17 gives 'g'
                            // here but NUL for uncorrected volume.
                            switch (moduleData.McfgList[_meterID - 1].UnCf_Vl_Ac)
                            {
                                case 17:
                                    _flowCal_v7_Configuration_UnitForLiquidGrossVolume = 'g';
                                    break;

                                case 20:
                                    _flowCal_v7_Configuration_UnitForLiquidGrossVolume = 'n';
                                    break;

                                case 24:
                                    _flowCal_v7_Configuration_UnitForLiquidGrossVolume = 'b';
                                    break;
                                case 3:
                                    _flowCal_v7_Configuration_UnitForLiquidGrossVolume = 'q';
                                    break;

                                case 0:
                                    _flowCal_v7_Configuration_UnitForLiquidGrossVolume = 'l';
                                    break;
                            }
                        }
                    }
                    // A code outside 17, 20, 24, 3 and 0 leaves NUL, and all three liquid volume
                    // unit fields take that value.
                    _flowCal_v7.Configuration.UnitForLiquidGrossVolume = _flowCal_v7_Configuration_UnitForLiquidGrossVolume;
                    // The gross standard and net standard volumes share the gross volume unit. Gas
                    // meters leave all three as NUL.
                    _flowCal_v7.Configuration.UnitForLiquidGrossStandardVolume = _flowCal_v7_Configuration_UnitForLiquidGrossVolume;
                    _flowCal_v7.Configuration.UnitForLiquidNetStandardVolume = _flowCal_v7_Configuration_UnitForLiquidGrossVolume;
                    _flowCal_v7.Configuration.Unused626 = string.Empty.PadRight(20, char.MinValue);        // Unused

                    // Meter Configuration Size
                    _moduleFileSize += 646;
                }
                #endregion

                #region Records
                // The configuration offset is reported only when bit 0 asked for the block;
                // otherwise -32000 marks it as absent, even though the header was still counted.
                int _mConfigurationStart = _fn.BIT(_exportData, 0) ? _mConfigurationPos : GallaTia.FlowCal.nNoValue;

                // Meter Events
                int _meterEventsPos = _moduleFileSize;
                // -32000 means no timestamp has been seen yet. Every event, alarm, hourly and
                // daily record widens this span.
                int _epochEarliestRecord = GallaTia.FlowCal.nNoValue;
                // Both span bounds start at the no-value marker. The first row of any kind seeds
                // both.
                int _epochLatestRecord = GallaTia.FlowCal.nNoValue;

                // Events are gathered only when bit 1 is set. Otherwise no event bytes are counted
                // and the start is reported absent.
                if (_fn.BIT(_exportData, 1))    // Meter Events
                {
                    // Each fact is handed to the event helper with the meter number and the
                    // event-details option. Only rows it returns are added.
                    foreach (EventFact eventFact in moduleData.EventFactList)
                    {
                        List<GallaTia.FlowCal_Event> flowCalEvents = new List<GallaTia.FlowCal_Event>();

                        // A false result skips this fact's rows entirely. Nothing is counted and
                        // no size is added.
                        if (FlowCal_Event_Records(
                                            GallaTia.FlowCal.eSupportedVersions.Version_7,
                                            moduleData, eventFact, exportConfiguration.ExportEventDetails,
                                            _meterID, out flowCalEvents))
                        {
                            // Rows are appended in fact order and then row order. Nothing here
                            // sorts them by time.
                            foreach (GallaTia.FlowCal_Event flowCalEvent in flowCalEvents)
                            {
                                uint rowEventTimeStamp = flowCalEvent.TimeStamp;
                                if (flowCalEvent.TimeStamp < 0)
                                {
                                    rowEventTimeStamp = flowCalEvent.TimeStamp;
                                }

                                // The first row seeds both bounds, and later rows only widen them.
                                if (_epochEarliestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochEarliestRecord = (int)rowEventTimeStamp;
                                else
                                {
                                    // An int compared with a uint is widened to long in C#, so
                                    // neither side wraps. Example: earliest 1000 and row 900 gives
                                    // 900.
                                    if (_epochEarliestRecord > rowEventTimeStamp)
                                        _epochEarliestRecord = (int)rowEventTimeStamp;
                                }

                                if (_epochLatestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochLatestRecord = (int)rowEventTimeStamp;
                                else
                                {
                                    // Example: latest 1000 and row 1200 gives 1200. A row equal to
                                    // the current bound changes nothing.
                                    if (_epochLatestRecord < rowEventTimeStamp)
                                        _epochLatestRecord = (int)rowEventTimeStamp;
                                }

                                // Rows go into the caller's Events list. Any rows it held before
                                // the call count toward the events start and the terminator count.
                                _flowCal_v7.Events.Add(flowCalEvent);
                                // Event - 
                                switch (flowCalEvent.DataType)
                                {
                                    // 'A', 'D' and 'N' rows each add a fixed 25 bytes.
                                    case 'A':   // 0x41
                                    case 'D':   // 0x44
                                    case 'N':   // 0x4E
                                        _moduleFileSize += 25;
                                        break;
                                    case 'S':   // 0x53
                                        // Example: an 'S' row with Length 14 adds 11 + 14 = 25
                                        // bytes.
                                        _moduleFileSize += (11 + flowCalEvent.Length);
                                        break;
                                    case 'B':   // 0x42
                                        // 'B' rows add a fixed 35 bytes.
                                        _moduleFileSize += 35;
                                        break;
                                    // 'C' rows and any unlisted type add no bytes but stay in the
                                    // list.
                                    case 'C':   // 0x43
                                        break;
                                }
                            }
                        }
                    }
                }
                // A section start is its recorded offset only if at least one record landed in it;
                // an empty section reports -32000, not the offset where it would have begun.
                int _meterEventsStart = _flowCal_v7.Events.Count > 0 ? _meterEventsPos : GallaTia.FlowCal.nNoValue;


                // Meter Alarms
                int _meterAlarmsPos = _moduleFileSize;
                // Alarms follow the event section and use the same span and offset rules.
                if (_fn.BIT(_exportData, 2))   // Alarm Events
                {
                    foreach (AlarmFact alarmFact in moduleData.AlarmFactList)
                    {
                        List<GallaTia.FlowCal_Alarm> flowCalAlarms = new List<GallaTia.FlowCal_Alarm>();

                        // The alarm helper gets the alarm-details option and the meter number, and
                        // a false result skips that fact's rows.
                        if (FlowCal_Alarm_Records(
                                            GallaTia.FlowCal.eSupportedVersions.Version_7,
                                            moduleData, alarmFact, exportConfiguration.ExportAlarmDetails,
                                            _meterID, out flowCalAlarms))
                        {
                            // Each returned alarm widens the shared span, so events and alarms
                            // together set the history start and end times.
                            foreach (GallaTia.FlowCal_Alarm flowCalAlarm in flowCalAlarms)
                            {
                                uint rowAlarmTimeStamp = flowCalAlarm.TimeStamp;
                                if (flowCalAlarm.TimeStamp < 0)
                                {
                                    rowAlarmTimeStamp = flowCalAlarm.TimeStamp;
                                }

                                if (_epochEarliestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochEarliestRecord = (int)rowAlarmTimeStamp;
                                else
                                {
                                    if (_epochEarliestRecord > rowAlarmTimeStamp)
                                        _epochEarliestRecord = (int)rowAlarmTimeStamp;
                                }

                                if (_epochLatestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochLatestRecord = (int)rowAlarmTimeStamp;
                                else
                                {
                                    if (_epochLatestRecord < rowAlarmTimeStamp)
                                        _epochLatestRecord = (int)rowAlarmTimeStamp;
                                }

                                // Alarms go into the caller's Alarms list, whose count sets the
                                // alarm start and the terminator count.
                                _flowCal_v7.Alarms.Add(flowCalAlarm);
                                // Alarm - 
                                short flowCalAlarmCodeV7 = flowCalAlarm.AlarmType;
                                // Alarm type 99 carries variable text and takes 8 plus its length.
                                // For example, a length of 20 gives 28 bytes. Every other alarm
                                // type takes 12.
                                if (flowCalAlarmCodeV7 == 99)
                                {
                                    _moduleFileSize += (8 + flowCalAlarm.Length);
                                }
                                else
                                {
                                    // Example: five ordinary alarms add 5 × 12 = 60 bytes.
                                    _moduleFileSize += 12;
                                }
                            }
                        }
                    }
                }
                // This uses the same rule as events: with no alarm rows, the start is -32000 even
                // if alarm export was requested.
                int _meterAlarmsStart = _flowCal_v7.Alarms.Count > 0 ? _meterAlarmsPos : GallaTia.FlowCal.nNoValue;


                // Peroidic History
                int _flowDataHourlyPos = _moduleFileSize;
                // This counts only records that were actually added, and it becomes both the
                // hourly count and the test for the hourly start.
                int _flowDataHourlyV7Archive = 0;
                // The type is overwritten just below and is always reported in the terminator,
                // even when no hourly rows are added.
                short _flowDataHourlyHistoryType = GallaTia.FlowCal.sNoValue;

                // The hourly history type is chosen only from gas or liquid. Gas uses type 2 and
                // anything else uses type 13, so a meter with an unknown type exports as liquid.
                if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                {
                    // Type is assigned only inside the configuration block, so with bit 0 clear
                    // this test reads whatever Type held before the call.
                    _flowDataHourlyHistoryType = 2;
                }
                else
                {
                    _flowDataHourlyHistoryType = 13;
                }

                // Only bit 3 gates the hourly loop. The history type is chosen even when the bit
                // is clear.
                if (_fn.BIT(_exportData, 3))  // Hourly History
                {
                    // This holds the timestamp of the last record added and is read only when the
                    // added flag is true.
                    uint epochPeriodicFlowData = 0;
                    // HourlyArchiveFactList is used with no null check, so a null list throws and
                    // the method returns false.
                    foreach (ArchiveFact hourlyArchiveFact in moduleData.HourlyArchiveFactList)
                    {
                        // The flag resets for each fact, so a failed fact never reuses the
                        // timestamp of an earlier one.
                        bool ifFlowHistoryRecordAdded = false;

                        // The hourly archive holds all meters, so rows belonging to other meters
                        // are skipped here.
                        if (hourlyArchiveFact.meterID == _meterID)
                        {
                            // -1 is the value when the tag read fails, and the low-byte mask is
                            // applied only on success.
                            int _inRangeV123Index = -1;
                            int _rangeV7 = -1;
                            // The tag is read through the meter's hourly rack configuration, with
                            // MdVf's bSwpW value passed along.
                            if (
                                Archive_GetTagValue(moduleData.MdVf.bSwpW,
                                                    moduleData.HourlyRkCfList[_meterID - 1],
                                                    hourlyArchiveFact,
                                                    "MrkS.RkvS.Hr.RkvI.StSm",
                                                    out _inRangeV123Index))
                            {
                                // Only the low byte of the StSm tag is compared with AcS0. If the
                                // tag cannot be read, the value stays -1 and the row is skipped
                                // for any non-negative AcS0.
                                _rangeV7 = _inRangeV123Index & 0xFF;
                            }

                            // Example: a tag value of 0x0102 has low byte 2 and matches when AcS0
                            // is 2. AcS0 is copied before the configuration block, so this filter
                            // works whatever bit 0 holds.
                            if (_rangeV7 == _flowCal_v7.Configuration.AcS0)
                            {
                                // Each case builds its own record type, calls the history helper,
                                // and on success adds the record, its fixed size and one to the
                                // count.
                                switch (_flowDataHourlyHistoryType)
                                {
                                    case 1: // Gas Type 1
                                        // GasType1 Record
                                        GallaTia.FlowCal_v7_HistoryGasType1 gasType1ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryGasType1();
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.HourlyRkCfList[_meterID - 1],
                                                hourlyArchiveFact,
                                                exportDataMap,
                                                out gasType1ArchiveRecord)
                                            )
                                        {
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryType =
                                                _flowDataHourlyHistoryType;
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryGasType1Records.Add(gasType1ArchiveRecord);
                                            // The epoch is taken only from a record that was
                                            // successfully added, and the span is updated only
                                            // when the add flag is set.
                                            epochPeriodicFlowData = (uint)gasType1ArchiveRecord.TimeStamp;
                                            // These byte counts are fixed per record type: 138 for
                                            // gas type 1, 250 for gas type 2, 190 for liquid type
                                            // 11, 318 for liquid type 12 and 414 for liquid type
                                            // 13.
                                            _moduleFileSize += 138;
                                            _flowDataHourlyV7Archive++;
                                            ifFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    // Gas meters use type 2 records. Each case passes a different
                                    // out type, so the compiler picks the helper overload that
                                    // fills that record type.
                                    case 2: // Gas Type 2
                                        // GasType2 Record
                                        GallaTia.FlowCal_v7_HistoryGasType2 gasType2ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryGasType2();
                                        // The helper gets the meter's configuration entries and
                                        // hourly rack entry, all indexed with _meterID - 1.
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.HourlyRkCfList[_meterID - 1],
                                                hourlyArchiveFact,
                                                exportDataMap,
                                                out gasType2ArchiveRecord)
                                            )
                                        {
                                            // HistoryType is written on each successful add. If no
                                            // record is added, the section keeps its earlier type
                                            // while the terminator still reports the local one.
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryType =
                                                _flowDataHourlyHistoryType;
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryGasType2Records.Add(gasType2ArchiveRecord);
                                            epochPeriodicFlowData = (uint)gasType2ArchiveRecord.TimeStamp;
                                            // Example: 24 hourly gas records add 24 × 250 = 6000
                                            // bytes.
                                            _moduleFileSize += 250;
                                            // The count and the byte total rise together, so the
                                            // hourly start is reported only when bytes were
                                            // actually added.
                                            _flowDataHourlyV7Archive++;
                                            ifFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    case 11: // Liquid Type 11
                                        // LiquidType11 V7 Record
                                        GallaTia.FlowCal_v7_HistoryLiquidType11 liquidType11V7ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryLiquidType11();
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.HourlyRkCfList[_meterID - 1],
                                                hourlyArchiveFact,
                                                exportDataMap,
                                                out liquidType11V7ArchiveRecord)
                                            )
                                        {
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryType =
                                                _flowDataHourlyHistoryType;
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryLiquidType11Records.
                                                                                    Add(liquidType11V7ArchiveRecord);
                                            epochPeriodicFlowData = (uint)liquidType11V7ArchiveRecord.TimeStamp;
                                            _moduleFileSize += 190;
                                            _flowDataHourlyV7Archive++;
                                            ifFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    case 12: // Liquid Type 12
                                        // LiquidType12 V7 Record
                                        GallaTia.FlowCal_v7_HistoryLiquidType12 liquidType12V7ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryLiquidType12();
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.HourlyRkCfList[_meterID - 1],
                                                hourlyArchiveFact,
                                                exportDataMap,
                                                out liquidType12V7ArchiveRecord)
                                            )
                                        {
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryType =
                                                _flowDataHourlyHistoryType;
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryLiquidType12Records.
                                                                                    Add(liquidType12V7ArchiveRecord);
                                            epochPeriodicFlowData = (uint)liquidType12V7ArchiveRecord.TimeStamp;
                                            _moduleFileSize += 318;
                                            _flowDataHourlyV7Archive++;
                                            ifFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    // Non-gas meters use type 13 records, which are the largest
                                    // fixed record here.
                                    case 13: // Liquid Type 13
                                        // LiquidType13 V7 Record
                                        GallaTia.FlowCal_v7_HistoryLiquidType13 liquidType13V7ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryLiquidType13();
                                        // The liquid helper overload is chosen by the type 13 out
                                        // parameter and reads the same per-meter configuration as
                                        // the gas case.
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.HourlyRkCfList[_meterID - 1],
                                                hourlyArchiveFact,
                                                exportDataMap,
                                                out liquidType13V7ArchiveRecord)
                                            )
                                        {
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryType =
                                                _flowDataHourlyHistoryType;
                                            _flowCal_v7.PeriodicFlowDataHistory.HistoryLiquidType13Records.
                                                                                    Add(liquidType13V7ArchiveRecord);
                                            epochPeriodicFlowData = (uint)liquidType13V7ArchiveRecord.TimeStamp;
                                            // Example: 24 liquid records add 24 × 414 = 9936
                                            // bytes.
                                            _moduleFileSize += 414;
                                            _flowDataHourlyV7Archive++;
                                            ifFlowHistoryRecordAdded = true;
                                        }
                                        break;

                                    default:
                                        ifFlowHistoryRecordAdded = false;
                                        break;
                                }
                            }


                            // Only added records widen the span. A fact that fails the meter,
                            // range or helper check leaves it unchanged.
                            if (ifFlowHistoryRecordAdded)
                            {
                                // The hourly path does not clamp at zero, so a negative cast value
                                // can become the earliest time here.
                                if (_epochEarliestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochEarliestRecord = (int)epochPeriodicFlowData;
                                else
                                {
                                    if (_epochEarliestRecord > epochPeriodicFlowData)
                                        _epochEarliestRecord = (int)epochPeriodicFlowData;
                                }

                                if (_epochLatestRecord == GallaTia.FlowCal.nNoValue)
                                    _epochLatestRecord = (int)epochPeriodicFlowData;
                                else
                                {
                                    if (_epochLatestRecord < epochPeriodicFlowData)
                                        _epochLatestRecord = (int)epochPeriodicFlowData;
                                }
                            }
                        }
                    }
                }
                // The hourly start depends on the count of records actually added, not on bit 3.
                // An export with hourly history enabled but no matching rows reports -32000.
                int _flowDataHourlyStart = _flowDataHourlyV7Archive > 0 ? _flowDataHourlyPos : GallaTia.FlowCal.nNoValue;

                // Alternate History
                int _alternateHistoryPos = _moduleFileSize;
                // This counts daily records added and feeds the alternate-history count and start.
                int _alternateHistoryV4Daily = 0;
                // Zero is kept when bit 4 is clear. The switch below is not reached then.
                short _alternateHistoryHistoryType = 0;

                // The daily type uses the same gas-or-else rule as hourly, but is chosen only when
                // bit 4 is set.
                if (_fn.BIT(_exportData, 4))   // Daily History
                {
                    if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Gas)
                    {
                        _alternateHistoryHistoryType = 2;
                    }
                    else
                    {
                        _alternateHistoryHistoryType = 13;
                    }

                    // A null daily list is treated as no daily rows, whereas the hourly loop above
                    // has no such check.
                    if (moduleData.DailyArchiveFactList != null)
                    {
                        uint epochAlternateFlowData = 0;
                        // Daily rows are matched only on meter number. There is no range check
                        // against AcS0 like the hourly one.
                        foreach (ArchiveFact dailyArchiveFact in moduleData.DailyArchiveFactList)
                        {
                            // The flag resets for each fact so that only this fact's success
                            // updates the span.
                            bool ifAlternateFlowHistoryRecordAdded = false;

                            // Rows for other meters in the shared daily list are skipped.
                            if (dailyArchiveFact.meterID == _meterID)
                            {
                                switch (_alternateHistoryHistoryType)
                                {
                                    case 2:
                                        // GasType2 Record
                                        GallaTia.FlowCal_v7_HistoryGasType2 gasType2ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryGasType2();
                                        // Daily records are built from the meter's daily rack
                                        // entry instead of the hourly one.
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.DailyRkCfList[_meterID - 1],
                                                dailyArchiveFact,
                                                exportDataMap,
                                                out gasType2ArchiveRecord)
                                            )
                                        {
                                            // Daily rows fill the alternate-history section, and
                                            // its HistoryType is set on each add.
                                            _flowCal_v7.AlternateFlowDataHistory.HistoryType =
                                                                                _alternateHistoryHistoryType;
                                            _flowCal_v7.AlternateFlowDataHistory.HistoryGasType2Records.
                                                                                       Add(gasType2ArchiveRecord);
                                            epochAlternateFlowData = (uint)gasType2ArchiveRecord.TimeStamp;
                                            // Example: 31 daily gas records add 31 × 250 = 7750
                                            // bytes.
                                            _moduleFileSize += 250;
                                            _alternateHistoryV4Daily++;
                                            ifAlternateFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    // Non-gas meters store daily rows as type 13, the same record
                                    // type as hourly liquid rows.
                                    case 13:
                                        // LiquidType13 V7 Record
                                        GallaTia.FlowCal_v7_HistoryLiquidType13 liquidType13V7ArchiveRecord =
                                            new GallaTia.FlowCal_v7_HistoryLiquidType13();
                                        if (
                                            FlowCal_FlowDataHistory(
                                                moduleData.MdVf.bSwpW,
                                                moduleData.MdVf,
                                                moduleData.McfgList[_meterID - 1],
                                                moduleData.ScfgList[_meterID - 1],
                                                moduleData.DailyRkCfList[_meterID - 1],
                                                dailyArchiveFact,
                                                exportDataMap,
                                                out liquidType13V7ArchiveRecord)
                                            )
                                        {
                                            _flowCal_v7.AlternateFlowDataHistory.HistoryType =
                                                                                _alternateHistoryHistoryType;
                                            _flowCal_v7.AlternateFlowDataHistory.HistoryLiquidType13Records.
                                                                                        Add(liquidType13V7ArchiveRecord);
                                            epochAlternateFlowData = (uint)liquidType13V7ArchiveRecord.TimeStamp;
                                            // Example: 31 daily liquid records add 31 × 414 =
                                            // 12834 bytes.
                                            _moduleFileSize += 414;
                                            _alternateHistoryV4Daily++;
                                            ifAlternateFlowHistoryRecordAdded = true;
                                        }
                                        break;
                                    default:
                                        ifAlternateFlowHistoryRecordAdded = false;
                                        break;
                                }


                                // A daily record updates the span and then clamps both bounds,
                                // which can also raise a negative bound left by an earlier
                                // section.
                                if (ifAlternateFlowHistoryRecordAdded)
                                {
                                    if (_epochEarliestRecord == GallaTia.FlowCal.nNoValue)
                                        _epochEarliestRecord = (int)epochAlternateFlowData;
                                    else
                                    {
                                        if (_epochEarliestRecord > epochAlternateFlowData)
                                            _epochEarliestRecord = (int)epochAlternateFlowData;
                                    }

                                    // Only the daily path clamps the span bounds to a minimum of
                                    // 0. Events, alarms and hourly rows are not clamped.
                                    if (_epochEarliestRecord < 0)
                                        _epochEarliestRecord = 0;

                                    if (_epochLatestRecord == GallaTia.FlowCal.nNoValue)
                                        _epochLatestRecord = (int)epochAlternateFlowData;
                                    else
                                    {
                                        if (_epochLatestRecord < epochAlternateFlowData)
                                            _epochLatestRecord = (int)epochAlternateFlowData;
                                    }

                                    if (_epochLatestRecord < 0)
                                        _epochLatestRecord = 0;
                                }
                            }
                        }
                    }
                }
                // The daily start also depends on rows added. Daily records are written to the
                // alternate-history section, and the terminator reports them there.
                int _alternateHistoryStart = _alternateHistoryV4Daily > 0 ? _alternateHistoryPos : GallaTia.FlowCal.nNoValue;


                // Liquid Product
                int _liquidProductsPos = _moduleFileSize;
                // The product count is 0 or 1 and decides whether the liquid product start is
                // reported.
                int _liquidProductsCount = 0;
                // The liquid product is built for any liquid meter whatever the export bits, but
                // relies on Type being set in the configuration block.
                if (_flowCal_v7.Configuration.Type == GallaTia.FlowCal_v7_Configuration.eType.Liquid)
                {
                    GallaTia.FlowCal_v7_LiquidProduct flowCal_v7_LiquidProduct =
                        new GallaTia.FlowCal_v7_LiquidProduct();
                    // Index 0 matches the LiquidProductIndex given to liquid meters in the
                    // configuration.
                    flowCal_v7_LiquidProduct.ProductIndex = 0;
                    string productName = string.Empty;
                    // -32000 here stays for the table only when Mcls_PrdG is null. Any non-null
                    // group sets a table number.
                    int productTable = GallaTia.FlowCal.nNoValue;
                    // The product type is never changed, so it is always the no-value marker.
                    int productType = GallaTia.FlowCal.nNoValue;
                    // A null product group skips the lookup and leaves an empty name, which is
                    // padded to 51 NULs.
                    if (moduleData.McfgList[_meterID - 1].Mcls_PrdG != null)
                    {
                        // Each product group's low byte selects the product name and table number.
                        // A null group leaves the name empty and the table at -32000, while an
                        // unlisted group gives "Unknown Product" with table 0.
                        switch ((Mcfg.eMcls_PrdG)_fn.LOBYTE((ushort)moduleData.McfgList[_meterID - 1].Mcls_PrdG))
                        {
                            // Lq and Ng give the same name and table 2, and Wo and Wn give the
                            // same name and table 37.
                            case Mcfg.eMcls_PrdG.Lq:    // flowCalV1027 & flowCalV7
                                productName = "Table A: Crude Oil (2004)";
                                productTable = 2;
                                break;
                            case Mcfg.eMcls_PrdG.Rf:    // flowCalV1027 & flowCalV7
                                productName = "Table B: Refined Products (2004)";
                                productTable = 7;
                                break;
                            case Mcfg.eMcls_PrdG.Wo:    // flowCalV1027 & flowCalV7
                                productName = "Water (2003)";
                                productTable = 37;
                                break;
                            case Mcfg.eMcls_PrdG.Ng:    // flowCalV7
                                productName = "Table A: Crude Oil (2004)";
                                productTable = 2;
                                break;
                            // Several groups share a name, so the exported product cannot always
                            // show which group was configured.
                            case Mcfg.eMcls_PrdG.Wn:    // flowCalV7
                                productName = "Water (2003)";
                                productTable = 37;
                                break;
                            // Table 17 is used only by Lb, and table 12 only by Af.
                            case Mcfg.eMcls_PrdG.Lb:    // flowCalV7
                                productName = "Table D: Lubricating Oils (2004)";
                                productTable = 17;
                                break;
                            case Mcfg.eMcls_PrdG.Af:    // flowCalV7
                                productName = "Table C: Special Applications (2004)";
                                productTable = 12;
                                break;
                            // Any other low byte, including group values whose liquid type came
                            // from 1 to 9 but are not listed here, gives "Unknown Product" and
                            // table 0.
                            default:
                                productName = "Unknown Product";
                                productTable = 0;
                                break;
                        }
                    }
                    // The product name is 51 characters wide and padded with NULs.
                    productName = productName.Length >= 51 ? productName.Substring(0, 51) :
                                    productName.PadRight(51, char.MinValue);
                    // The name was cut or padded first, so ProductName always holds exactly 51
                    // characters.
                    flowCal_v7_LiquidProduct.ProductName = productName;
                    flowCal_v7_LiquidProduct.LiquidProductTable = productTable;
                    flowCal_v7_LiquidProduct.LiquidProductType = productType;

                    // The temperature-base unit uses 'F' or 'C' from Msys. The bool cast runs only
                    // after the null check.
                    char tempBaseUnit = char.MinValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        tempBaseUnit = (bool)moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys ? 'F' : 'C';
                    flowCal_v7_LiquidProduct.TempBaseUnit = tempBaseUnit;

                    // The temperature base reuses Mrfc_RefT, which the configuration exports only
                    // for gas meters.
                    float temperatureBase = GallaTia.FlowCal.fNoValue;
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                    {
                        // Mrfc_RefT is copied only when Msys is also present, even though Msys's
                        // value is not used here.
                        if (moduleData.McfgList[_meterID - 1].Mrfc_RefT != null)
                            temperatureBase = (float)moduleData.McfgList[_meterID - 1].Mrfc_RefT;
                    }
                    flowCal_v7_LiquidProduct.TemperatureBase = temperatureBase;

                    // The compressibility option, factor and unit are left at NUL or the no-value
                    // marker.
                    flowCal_v7_LiquidProduct.CompressibilityOption = char.MinValue;


                    // The compressibility factor is always the no-value marker.
                    flowCal_v7_LiquidProduct.CompressibilityFactor = GallaTia.FlowCal.fNoValue;

                    char compressibilityFactorUnit = char.MinValue;
                    flowCal_v7_LiquidProduct.CompressibilityFactorUnit = compressibilityFactorUnit;

                    // The base density override is always the no-value marker.
                    flowCal_v7_LiquidProduct.BaseDensityOverride = GallaTia.FlowCal.fNoValue;                    // Not Applicable


                    // flowCal_v7_LiquidProduct.DensityUnit -
                    char densityUnit = char.MinValue;


                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)                       // Mcls_Mtyp_Msys
                    {
                        // The density unit is read only when Msys is present. A null DnsU at this
                        // point makes the cast throw.
                        switch ((int)moduleData.McfgList[_meterID - 1].Mcls_Mtyp_DnsU)                  // Mcls_Mtyp_DnsU
                        {
                            // These letters match the configuration's observed-density unit, so
                            // the two fields agree when DnsU is one of the four members.
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Kgm3:
                                densityUnit = 'K';
                                break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Rd60:
                                densityUnit = 'R';
                                break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Grav:
                                densityUnit = 'A';
                                break;
                            case (int)Mcfg.eMcls_Mtyp_DnsU.Gpcc:
                                densityUnit = 'C';
                                break;
                        }
                    }
                    flowCal_v7_LiquidProduct.DensityUnit = densityUnit;



                    // Alpha is copied from PrmS_Alfa whenever present and has no Msys gate.
                    float alpha = GallaTia.FlowCal.fNoValue;
                    if (moduleData.ScfgList[_meterID - 1].PrmS_Alfa != null)
                    {
                        alpha = (float)moduleData.ScfgList[_meterID - 1].PrmS_Alfa;
                    }
                    flowCal_v7_LiquidProduct.Alpha = alpha;


                    // flowCal_v7_LiquidProduct.AlphaUnit -
                    char alphaUnit = char.MinValue;
                    // The alpha unit follows Msys like the temperature units: 'F' for true, 'C'
                    // for false, NUL for null.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        alphaUnit = (bool)moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys ? 'F' : 'C';
                    flowCal_v7_LiquidProduct.AlphaUnit = alphaUnit;


                    // flowCal_v7_LiquidProduct.EVP -
                    float evp = GallaTia.FlowCal.fNoValue;
                    // EVP is copied from PrmS_DfVp whenever present.
                    if (moduleData.ScfgList[_meterID - 1].PrmS_DfVp != null)
                { evp = (float)moduleData.ScfgList[_meterID - 1].PrmS_DfVp; }
                    flowCal_v7_LiquidProduct.EVP = evp;


                    // flowCal_v7_LiquidProduct.EVPUnit -
                    char evpUnit = char.MinValue;
                    // The EVP unit uses 'Q' for Msys true and 'P' for false, the same pair as the
                    // pressure units.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys != null)
                        evpUnit = (bool)moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Msys ? 'Q' : 'P';
                    flowCal_v7_LiquidProduct.EVPUnit = evpUnit;

                    // flowCal_v7_LiquidProduct.Unused87 -
                    flowCal_v7_LiquidProduct.Unused87 = string.Empty.PadRight(1, char.MinValue);                       // Unused

                    // flowCal_v7_LiquidProduct.KFactor -
                    float kFactor = GallaTia.FlowCal.fNoValue;
                    // Checking Dvce for null here, instead of Mcls_Mtyp, still needs Dvce true and
                    // Kfac present, as the configuration's K-factor does.
                    if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce != null)
                    {
                        if (moduleData.MrslList[_meterID - 1].Kfac != null)
                        {
                            if (moduleData.McfgList[_meterID - 1].Mcls_Mtyp_Dvce == true)
                            {
                                // Example: a device meter with Kfac 1000 exports 1000. A
                                // non-device meter keeps the no-value marker.
                                kFactor = (float)moduleData.MrslList[_meterID - 1].Kfac;
                            }
                        }
                    }
                    flowCal_v7_LiquidProduct.KFactor = kFactor;


                    // flowCal_v7_LiquidProduct.MeterFactor -
                    float meterFactor = GallaTia.FlowCal.fNoValue;
                    // The meter factor here requires Kfac to be present as well as Mfac, unlike
                    // the configuration's MeterFactor.
                    if (moduleData.MrslList[_meterID - 1].Kfac != null)
                    {
                        if (moduleData.MrslList[_meterID - 1].Mfac != null)
                        {
                            meterFactor = (float)moduleData.MrslList[_meterID - 1].Mfac;
                        }
                    }
                    // A meter with Mfac but no Kfac exports the no-value marker here while its
                    // configuration still carries Mfac.
                    flowCal_v7_LiquidProduct.MeterFactor = meterFactor;


                    // flowCal_v7_LiquidProduct.DensityMeterFactor -
                    float densityMeterFactor = GallaTia.FlowCal.fNoValue;               // Not Applicable
                    // The density meter factor, prove date and pyc date are always the no-value
                    // marker.
                    flowCal_v7_LiquidProduct.DensityMeterFactor = densityMeterFactor;


                    // flowCal_v7_LiquidProduct.ProveDate -
                    int proveDate = GallaTia.FlowCal.nNoValue;          // AppTime - Not Applicable
                    // The prove date is never filled from the module data.
                    flowCal_v7_LiquidProduct.ProveDate = proveDate;

                    // flowCal_v7_LiquidProduct.PycDate -
                    int pycDate = GallaTia.FlowCal.nNoValue;            // AppTime - Not Applicable
                    flowCal_v7_LiquidProduct.PycDate = pycDate;

                    // flowCal_v7_LiquidProduct.Unused108 -
                    flowCal_v7_LiquidProduct.Unused108 = string.Empty.PadRight(20, char.MinValue); // Unused

                    // The product is added to the caller's LiquidProducts list, but its count and
                    // start come from the local counter, not from the list.
                    _flowCal_v7.LiquidProducts.Add(flowCal_v7_LiquidProduct);

                    // The counter rises only here, so a liquid meter always reports one product.
                    _liquidProductsCount++;
                }
                // At most one liquid product is ever added, so the count here is 0 or 1.
                int _liquidProductsStart = _liquidProductsCount > 0 ? _liquidProductsPos : GallaTia.FlowCal.nNoValue;
                #endregion

                #region Terminator
                // The verifier is padded like the other fixed-width text fields, keeping the
                // terminator layout intact.
                string _terminatorVerifier = "FLOWCAL";
                // "FLOWCAL" has 7 characters and is padded with one NUL to fill the 8-byte
                // verifier.
                _terminatorVerifier = _terminatorVerifier.Length >= 8 ?
                                        _terminatorVerifier.Substring(0, 8) :
                                        _terminatorVerifier.PadRight(8, char.MinValue);
                _flowCal_v7.Terminator.Verifier = _terminatorVerifier;

                // The host ID is whatever machine runs the export, so the same data exported on
                // two machines differs here.
                string _terminatorHostID = Environment.MachineName;
                // The host ID is the name of the machine running the export, cut or padded to 17
                // characters.
                _terminatorHostID = _terminatorHostID.Length >= 17 ?
                                        _terminatorHostID.Substring(0, 17) :
                                        _terminatorHostID.PadRight(17, char.MinValue);
                _flowCal_v7.Terminator.HostID = _terminatorHostID;

                // Unlike the meter name, this starts empty and gets no "M" fallback.
                string _terminatorMeterHostTag = string.Empty;
                // Unlike the meter name, a null tag here becomes NULs, with no "M" fallback, and
                // an empty tag also stays blank.
                if (moduleData.McfgList[_meterID - 1].Mtag != default(string))                  // MeterTagId
                {
                    _terminatorMeterHostTag = moduleData.McfgList[_meterID - 1].Mtag;
                }
                // Example: a 20-character tag is cut to its first 17 characters, while the
                // configuration's meter name kept up to 49.
                _terminatorMeterHostTag = _terminatorMeterHostTag.Length >= 17 ?
                                            _terminatorMeterHostTag.Substring(0, 17) :
                                            _terminatorMeterHostTag.PadRight(17, char.MinValue);
                _flowCal_v7.Terminator.MeterHostTag = _terminatorMeterHostTag;

                // The configuration start is the no-value marker only when bit 0 is clear, so 'Y'
                // always means the 646-byte block was filled.
                char _terminatorMeterConfigurationPresent = (_mConfigurationStart == GallaTia.FlowCal.nNoValue) ? 'N' : 'Y';
                _flowCal_v7.Terminator.MeterConfigurationPresent = _terminatorMeterConfigurationPresent;
                // This offset is where the configuration begins, which equals the header size.
                _flowCal_v7.Terminator.MeterConfigurationStart = _mConfigurationStart;

                // User-defined attribute and characteristic sections are always reported absent.
                char _terminatorUserDefinedAttributesPresent = 'N';
                _flowCal_v7.Terminator.UserDefinedAttributesPresent = _terminatorUserDefinedAttributesPresent;
                int _terminatorUserDefinedAttributesStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.UserDefinedAttributesStart = _terminatorUserDefinedAttributesStart;

                // These two sections never hold data, so their starts are always the no-value
                // marker.
                char _terminatorUserDefinedCharacteristicsPresent = 'N';
                _flowCal_v7.Terminator.UserDefinedCharacteristicsPresent = _terminatorUserDefinedCharacteristicsPresent;
                int _terminatorUserDefinedCharacteristicsStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.UserDefinedCharacteristicsStart = _terminatorUserDefinedCharacteristicsStart;

                // The counts are taken from the stored lists, so they include 'C' events that
                // added no bytes.
                int _terminatorMeterEventCount = _flowCal_v7.Events.Count();
                // The event count is the full list size, which also includes zero-byte rows.
                _flowCal_v7.Terminator.MeterEventCount = _terminatorMeterEventCount;
                // The event start is the no-value marker when no event rows exist, even if bit 1
                // was set.
                _flowCal_v7.Terminator.MeterEventStart = _meterEventsStart;

                // The alarm count and start follow the same list-based rules as events.
                int _terminatorMeterAlarmCount = _flowCal_v7.Alarms.Count();
                _flowCal_v7.Terminator.MeterAlarmCount = _terminatorMeterAlarmCount;
                _flowCal_v7.Terminator.MeterAlarmStart = _meterAlarmsStart;

                // The periodic count is the number of hourly records added, so filtered or failed
                // rows are left out.
                _flowCal_v7.Terminator.MeterPeriodicHistoryCount = _flowDataHourlyV7Archive;
                _flowCal_v7.Terminator.MeterPeriodicHistoryStart = _flowDataHourlyStart;
                // The periodic type is always 2 or 13, even when the count is 0.
                _flowCal_v7.Terminator.MeterPeriodicHistoryType = _flowDataHourlyHistoryType;

                // Both times stay at the no-value marker when no event, alarm, hourly or daily row
                // was added.
                _flowCal_v7.Terminator.HistoryStartTime = _epochEarliestRecord;
                _flowCal_v7.Terminator.HistoryEndTime = _epochLatestRecord;

                // The daily-history slots are always empty, because daily rows are reported as
                // alternate history below.
                int _terminatorDailyHistoryCount = 0;
                // The daily history count is always 0 because daily rows are counted as alternate
                // history.
                _flowCal_v7.Terminator.DailyHistoryCount = _terminatorDailyHistoryCount;
                int _terminatorDailyHistoryStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.DailyHistoryStart = _terminatorDailyHistoryStart;

                // Ultrasonic History
                int _terminatorUltrasonicHistoryCount = 0;
                // Ultrasonic history is always reported empty.
                _flowCal_v7.Terminator.UltrasonicHistoryCount = _terminatorUltrasonicHistoryCount;
                int _terminatorUltrasonicHistoryStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.UltrasonicHistoryStart = _terminatorUltrasonicHistoryStart;

                // The liquid product count and start come from the single product built above.
                int _terminatorLiquidProductsCount = _liquidProductsCount;
                _flowCal_v7.Terminator.LiquidProductCount = _terminatorLiquidProductsCount;
                int _terminatorLiquidProductsStart = _liquidProductsStart;
                _flowCal_v7.Terminator.LiquidProductStart = _terminatorLiquidProductsStart;

                // Batch reports and batch custom data are always reported empty.
                int _terminatorBatchReportCount = 0;
                _flowCal_v7.Terminator.BatchReportCount = _terminatorBatchReportCount;
                int _terminatorBatchReportStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.BatchReportStart = _terminatorBatchReportStart;

                // The batch custom-data start is always the no-value marker.
                int _terminatorBatchCustomDataCount = 0;
                _flowCal_v7.Terminator.BatchCustomDataCount = _terminatorBatchCustomDataCount;
                int _terminatorBatchCustomDataStart = GallaTia.FlowCal.nNoValue;
                _flowCal_v7.Terminator.BatchCustomDataStart = _terminatorBatchCustomDataStart;
                // Alternate history carries the daily rows, so its count is the daily record total
                // and its start follows the liquid-product rule of being set only when rows exist.
                _flowCal_v7.Terminator.AlternateHistoryCount = _alternateHistoryV4Daily;
                _flowCal_v7.Terminator.AlternateHistoryStart = _alternateHistoryStart;
                #endregion

                // The result becomes true only after every section is filled. If an exception
                // occurs, _flowCal_v7 may already be partly filled even though false is returned.
                FlowCal_Mapping_result = true;
            }
            catch (Exception Ex)
            {
                // The message is the method name, a comma, and the exception text.
                errorMessage = System.Reflection.MethodBase.GetCurrentMethod().Name + "," + Ex.Message;
                // Any exception, including an index error from a short per-meter list, ends with
                // false and the message built above.
                FlowCal_Mapping_result = false;
            }

            // True means every section was filled. False means either the header step failed with
            // no message, or an exception left a message and possibly a partly filled object.
            return FlowCal_Mapping_result;
        }
        #endregion
    }
}
