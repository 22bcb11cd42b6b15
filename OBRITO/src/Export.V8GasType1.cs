/*
 * Builds the fixed-layout pieces of a version-8 FlowCal gas export: a header and one history
 * record per archive period. FlowCal_Header fills the header from the _dtExecute and _meterID
 * fields. FlowCal_FlowDataHistory fills each record field from the archive fact through
 * Archive_GetTagValue and Archive_GetAccumulations. It picks daily or hourly tags by archive type
 * and lets meter configuration flags, firmware version and group 8 of the export data map decide
 * which optional fields get real values. Fields with no source keep the FlowCal no-value markers
 * or NUL padding. Both methods catch any exception and return false instead of throwing.
 */
using System;
using WELBERIA;
using GallaTia;
using System.Reflection;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Writes the header into flowCal_v8 in place and returns true with nIndex 79. The header
        /// text is the execution time followed by the meter key, for example "_M07" for meter 7, so
        /// the text is at least 18 characters before padding.
        /// </summary>
        private bool FlowCal_Header(ref FlowCal_v8 flowCal_v8, out int nIndex)
        {
            bool bRet = false;
            try
            {
                // The format gives a 14-digit stamp running from year to second with no
                // separators.
                string sCollectionTime = _dtExecute.ToString("yyyyMMddHHmmss");
                // The "00" format pads to at least two digits: 7 becomes "_M07", while 123 stays
                // "_M123" and is not cut.
                string sMeterKeyCode = "_M" + _meterID.ToString("00");
                string sText = sCollectionTime + sMeterKeyCode;

                #region Padding-Header Text 77 Bytes
                // The header text must be exactly 77 characters. Shorter text is padded with NUL
                // characters, and only text longer than 77 is truncated.
                if (sText.Length >= 77)
                    sText = sText.Substring(0, 77);
                else
                    sText = sText.PadRight(77, '\0');
                #endregion

                flowCal_v8.Header.Text = sText;
                flowCal_v8.Header.CtrlZ = (char)0x1A;
                flowCal_v8.Header.Version = 8;

                // On success the caller receives 79 in nIndex. The catch path sets 0, so a nonzero
                // nIndex always comes with a true return.
                nIndex = 79;
                bRet = true;
            }
            catch (Exception ex)
            {
                string szMsg = MethodBase.GetCurrentMethod().Name + "," + ex.Message;                                
                // Any exception ends the method with false and nIndex 0 rather than propagating to
                // the caller.
                nIndex = 0;
                bRet = false;
            }
            return bRet;
        }       
        /// <summary>
        /// Fills one gas history record from a single archive fact. Each field gets a tag reading,
        /// an accumulator difference, a derived value or a no-value marker. bSwapW is only passed
        /// through to the archive readers. Individual failed reads do not make the method return
        /// false; only an exception does.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact,
                                     ExportDataMap exportDataMap, out FlowCal_v8_HistoryGasType1 newFlowCalHistoryGasType)
        {
            bool bRet = false;
            // The record is created before the try block, so the out parameter is assigned on
            // every path. After an exception the caller gets a partly filled record together with
            // false.
            newFlowCalHistoryGasType = new FlowCal_v8_HistoryGasType1();
            try
            {
                #region TimeStamp = Epoch(ArchiveFact.Hour|Day.ClosingTimestamp)
                // TimeStamp keeps nNoValue when ClosingTimestamp is null. Otherwise
                // _fn._Epoch_FlowCal converts ArchiveFactDateTime to an integer epoch value.
                int _TimeStamp = FlowCal.nNoValue;
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    _TimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryGasType.TimeStamp = _TimeStamp;
                #endregion

                #region Duration=MrkS.RkvS.Day|Hr.RkvI.Durn
                int nGasFlowDurn = FlowCal.nNoValue;
                // A daily archive reads the Dy tag. Every other archive type reads the Hr tag, and
                // the same split is used for flow time and pulses below.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out nGasFlowDurn);
                else
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out nGasFlowDurn);

                // If the read leaves the no-value marker, the nominal period length is used
                // instead: 86400 seconds for daily, 3600 for any other type.
                if (nGasFlowDurn == FlowCal.nNoValue)
                    nGasFlowDurn = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily) ? 86400 : 3600;
                #endregion
                newFlowCalHistoryGasType.Duration = nGasFlowDurn;

                #region FlowTime=MrkS.RkvS.Day|Hr.RkvI.Flsc
                // Unlike duration, flow time has no fallback. Whatever the read leaves is stored,
                // and the pulse calculation below also uses it.
                int nGasFlowTime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out nGasFlowTime);
                else
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out nGasFlowTime);
                #endregion
                newFlowCalHistoryGasType.FlowTime = nGasFlowTime;

                #region Differential Pressure        
                float fltEncodedGasDifferentialPressureX = FlowCal.fNoValue;
                float fltEncodedGasDifferentialPressureY = FlowCal.fNoValue;
                // The reading always lands in the Y variable, but it is copied to the stored X
                // value only when Mcls_Mtyp_Dvce is false. When the flag is true,
                // DifferentialPressure stays at fNoValue.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fltEncodedGasDifferentialPressureY))
                {
                    if (newMcfg.Mcls_Mtyp_Dvce == false)
                        fltEncodedGasDifferentialPressureX = fltEncodedGasDifferentialPressureY;
                }
                newFlowCalHistoryGasType.DifferentialPressure = fltEncodedGasDifferentialPressureX;
                #endregion

                #region Pulses
                float fltGasPulses = FlowCal.fNoValue;
                // Pulses are filled only when Mcls_Mtyp_Dvce is true, which is the reverse of the
                // differential pressure case above. Otherwise the field stays at fNoValue.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // When Mcls_Mtyp_PriI is false, an accumulated pulse tag for the period is
                    // read. When it is true, pulses are derived from the DifP reading multiplied
                    // by the flow time.
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        string szMacmPlsKTag = String.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                            szMacmPlsKTag = "Macm.PlsK.Dy";
                        else
                            szMacmPlsKTag = "Macm.PlsK.Hr";

                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szMacmPlsKTag, out fltGasPulses);
                    }
                    else
                    {
                        float fltMrslInscDifP = FlowCal.fNoValue;
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fltMrslInscDifP))
                        {
                            // nGasFlowTime is an int compared with a float constant, so this check
                            // passes unless the flow-time tag read left the -32000 marker. For
                            // example, 2.5 times 3600 seconds gives 9000.
                            if (nGasFlowTime != FlowCal.fNoValue)
                                fltGasPulses = fltMrslInscDifP * nGasFlowTime;
                        }
                    }
                }
                newFlowCalHistoryGasType.Pulses = fltGasPulses;
                #endregion

                #region Gas Pressure & Temperature
                float fltEncodedGasPressure = FlowCal.fNoValue;
                // Pressure, temperature and extension are stored exactly as read, with no unit
                // conversion.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fltEncodedGasPressure);
                newFlowCalHistoryGasType.Pressure = fltEncodedGasPressure;

                float fltEncodedGasTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fltEncodedGasTemperature);
                newFlowCalHistoryGasType.Temperature = fltEncodedGasTemperature;
                #endregion

                #region Extension Calculation
                float fltMrslIxtf = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fltMrslIxtf);
                newFlowCalHistoryGasType.Extension = fltMrslIxtf;
                #endregion

                #region Unused4/Unused5
                newFlowCalHistoryGasType.RawVolume = FlowCal.fNoValue;
                newFlowCalHistoryGasType.RawMass = FlowCal.fNoValue;
                #endregion

                #region CPrime = UNCF_CPRM/UNCF_CPWR/UNCF_CPHR
                System.Single fltMrslCprm = FlowCal.fNoValue;
                // C Prime is read only when the device version is Version1026 or later. Older
                // versions export fNoValue.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                {
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fltMrslCprm))
                    {
                        System.Single f;
                        // FlowCal_CPrime converts the raw reading using the archive type,
                        // measurement system, flow-rate unit and period unit. If it returns false,
                        // the unconverted reading is kept.
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, (int?)newMcfg.UnCf_Vl_Fr, (int?)newMcfg.UnCf_Vl_Pd, fltMrslCprm, out f))
                            fltMrslCprm = f;
                    }
                }
                newFlowCalHistoryGasType.CPrime = fltMrslCprm;
                #endregion

                #region Set FlowFactor
                newFlowCalHistoryGasType.FlowFactor = FlowCal.fNoValue;
                #endregion

                #region Volume & Volume Difference
                float fltGasVolume = FlowCal.fNoValue;
                float fltNetStart = FlowCal.fNoValue;
                float fltNetEnd = FlowCal.fNoValue;

                // Archive_GetAccumulations returns the start, end and difference of the net-volume
                // accumulator for the period. The unit scaling below runs only when that call
                // returns true.
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fltNetStart, out fltNetEnd, out fltGasVolume))
                {
                    //MMcf = 13
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // All three values are scaled together so the stored difference stays
                        // consistent with the indexes. For example, 1.25 becomes 1250.
                        fltGasVolume *= 1000;
                        fltNetStart *= 1000;
                        fltNetEnd *= 1000;
                    }
                }
                newFlowCalHistoryGasType.Volume = fltGasVolume;

                // Indexes are floored and then converted to Int32: 12345.9 becomes 12345 and -0.5
                // becomes -1. A value outside the Int32 range, or NaN, makes Convert.ToInt32 throw
                // OverflowException, and the method then returns false.
                newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32(Math.Floor(fltNetStart));
                newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32(Math.Floor(fltNetEnd));
                #endregion

                #region GasEnergy                            
                float fltGasEnergy = FlowCal.fNoValue;
                float fltEgrsStart = FlowCal.fNoValue;
                float fltEngrEnd = FlowCal.fNoValue;
                // For energy only the difference is stored. The start and end values are read but
                // discarded, and no unit scaling is applied.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fltEgrsStart, out fltEngrEnd, out fltGasEnergy);
                newFlowCalHistoryGasType.Energy = fltGasEnergy;
                #endregion

                #region Mass & Mass Difference
                float fltGasMass = FlowCal.fNoValue;
                float fltNetmStart = FlowCal.fNoValue;
                float fltNetmEnd = FlowCal.fNoValue;
                // Mass follows the same path as volume, including floored Int32 indexes, but
                // without the unit scaling.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fltNetmStart, out fltNetmEnd, out fltGasMass);
                newFlowCalHistoryGasType.Mass = fltGasMass;

                newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32(Math.Floor(fltNetmStart));
                newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32(Math.Floor(fltNetmEnd));
                #endregion

                #region K-Factor, M-Factor & Fpv
                float fltMrslKfac = FlowCal.fNoValue;
                // K-factor, M-factor and Fpv are stored as read.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fltMrslKfac);
                newFlowCalHistoryGasType.KFactor = fltMrslKfac;

                float fltMrslMfac = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fltMrslMfac);
                newFlowCalHistoryGasType.MFactor = fltMrslMfac;

                float fltMrslIfpv = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fltMrslIfpv);
                newFlowCalHistoryGasType.Fpv = fltMrslIfpv;
                #endregion

                // Pulse indexes and raw volume and mass indexes are always exported as nNoValue.
                newFlowCalHistoryGasType.PulseIndexStart = FlowCal.nNoValue;

                newFlowCalHistoryGasType.PulseIndexEnd = FlowCal.nNoValue;

                //UnUsed9-12
                newFlowCalHistoryGasType.RawVolumeIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawVolumeIndexEnd = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexEnd = FlowCal.nNoValue;

                #region User Defined Group 8/9/10 [UserField8-17]
                // Defaults are set before the map is consulted. Any user field that is not
                // overwritten below keeps fNoValue, or 11 NUL characters for the two text fields.
                newFlowCalHistoryGasType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined08 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined09 = String.Empty.PadRight(11, '\0');
                newFlowCalHistoryGasType.UserDefined10 = String.Empty.PadRight(11, '\0');

                #region User Defined Group 8/9/10
                string szOwner = String.Empty;
                string szAttribute = String.Empty;
                System.String szReadValue = String.Empty;
                System.Single fltReadValue = FlowCal.fNoValue;
                int nPos = 0;
                // Index 7 selects the eighth group of the export data map.
                int nIndexGroup = 7; // EXPORT_DATA_MAP_GROUP 8
                int nIndexItem = 0;
                bool bReadOK = false;

                // The map needs at least eight groups, and that group needs at least ten items.
                // Otherwise every user field keeps its default, and any items past the tenth are
                // ignored.
                if (exportDataMap.ExportDataGroups.Count >= (nIndexGroup + 1))
                {
                    if (exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem.Count >= 10)
                    {
                        //GROUP 8 用戶欄位( UserField 8-15 [UserDefined01-08])
                        //UserField 8 =UserDefined01
                        string szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        // A field is overwritten only when its read succeeds. Because fltReadValue
                        // is reused, a failed read leaves the field at its default and does not
                        // carry over the previous item's value.
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined01 = fltReadValue;

                        //UserField 9 =UserDefined02
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined02 = fltReadValue;

                        //UserField 10=UserDefined03
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined03 = fltReadValue;

                        //UserField 11=UserDefined04
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined04 = fltReadValue;

                        //UserField 12=UserDefined05
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined05 = fltReadValue;

                        //UserField 13=UserDefined06
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined06 = fltReadValue;

                        //UserField 14=UserDefined07
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined07 = fltReadValue;

                        //UserField 15=UserDefined08
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out fltReadValue);
                        if (bReadOK)
                            newFlowCalHistoryGasType.UserDefined08 = fltReadValue;

                        //GROUP 9 (Text[UserDefined09])
                        //UserField 16=UserDefined09
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        szOwner = String.Empty;
                        szAttribute = String.Empty;
                        // The key is split at its first dot and needs a dot that is not its last
                        // character. For example, "Archive.X" yields owner "Archive" and attribute
                        // "X", while "Abc" or "Abc." leaves the field as NULs. A null tag makes
                        // IndexOf throw, which ends the method with false.
                        nPos = szReadKey.IndexOf('.');
                        if ((nPos >= 0) && (nPos < (szReadKey.Length - 1)))
                        {
                            szOwner = szReadKey.Substring(0, nPos);
                            szAttribute = szReadKey.Substring(nPos + 1, szReadKey.Length - nPos - 1);
                            bReadOK = false;

                            // The owner "Archive" reads the attribute directly from the archive
                            // fact. Any other owner passes the whole key to the string overload of
                            // Archive_GetTagValue.
                            if (szOwner == "Archive")
                                bReadOK = newArchiveFact.GetValue(szAttribute, out szReadValue);
                            else
                                bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out szReadValue);

                            if (bReadOK)
                            {
                                // The text field is fixed at 11 characters. "ABC" gets eight
                                // trailing NULs, and longer text keeps only its first 11
                                // characters.
                                if (szReadValue.Length < 11)
                                    newFlowCalHistoryGasType.UserDefined09 = szReadValue.PadRight(11, (char)0x00);
                                else
                                    newFlowCalHistoryGasType.UserDefined09 = szReadValue.Substring(0, 11);
                            }
                        }

                        //GROUP 10 (Text[UserDefined10])
                        //UserField 17=UserDefined10
                        szReadKey = exportDataMap.ExportDataGroups[nIndexGroup].tExportDataGroupItem[nIndexItem++].tag;
                        // The tenth item fills UserDefined10 through the same split, read and
                        // 11-character rules as UserDefined09.
                        szOwner = String.Empty;
                        szAttribute = String.Empty;
                        nPos = szReadKey.IndexOf('.');
                        if ((nPos >= 0) && (nPos < (szReadKey.Length - 1)))
                        {
                            szOwner = szReadKey.Substring(0, nPos);
                            szAttribute = szReadKey.Substring(nPos + 1, szReadKey.Length - nPos - 1);
                            bReadOK = false;

                            if (szOwner == "Archive")
                                bReadOK = newArchiveFact.GetValue(szAttribute, out szReadValue);
                            else
                                bReadOK = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szReadKey, out szReadValue);

                            if (bReadOK)
                            {
                                if (szReadValue.Length < 11)
                                    newFlowCalHistoryGasType.UserDefined10 = szReadValue.PadRight(11, (char)0x00);
                                else
                                    newFlowCalHistoryGasType.UserDefined10 = szReadValue.Substring(0, 11);
                            }
                        }
                    }
                }
                #endregion

                #endregion

                #region Unused
                newFlowCalHistoryGasType.GasDifferentialPressureY = FlowCal.fNoValue;
                // The trailing unused block is 44 NUL characters.
                newFlowCalHistoryGasType.Unused138 = String.Empty.PadRight(44, '\0');
                #endregion

                // True means every step ran without an exception, even if some fields still hold
                // no-value markers from failed reads.
                bRet = true;
            }
            catch (Exception ex)
            {
                string szMsg = MethodBase.GetCurrentMethod().Name + "," + ex.Message;               
                // Any exception returns false. The out record keeps whatever fields were set
                // before the failure.
                bRet = false;
            }
            return bRet;
        }
        
    }//class
}
