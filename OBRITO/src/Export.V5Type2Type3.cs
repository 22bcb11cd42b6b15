/*
 * Fills FlowCal v5 history records of two layouts, FlowCal_v5_HistoryType2 and
 * FlowCal_v5_HistoryType3, from one archived record, through two overloads of
 * FlowCal_FlowDataHistory that differ only in the type of their out parameter. Each field starts
 * at the FlowCal.fNoValue or nNoValue sentinel. It is then filled from a named tag read through
 * Archive_GetTagValue, or from totals read through Archive_GetAccumulations, with unit changes
 * where the code applies them. The archive type picks the flow-time and pulse tags, and the
 * version in MdVf.Vrsn gates C prime, heating-value scaling and the C6+ composition choice. Item
 * group 7 of the ExportDataMap supplies the tags for the user-defined fields. Both overloads
 * return false on any exception, yet still hand back the partly filled record.
 */
using System;
using System.Data;
using System.Reflection;

using WELBERIA;
using AFCEmail;
using GallaTia;
using System.IO.Compression;
using System.DirectoryServices;

namespace OBRITO
{
	public partial class Export
	{
        // New Unified protocol
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v5_HistoryType2 newFlowCalHistoryType)
        {
            // Builds a Type2 record and returns true only when every step ran. bSwapW,
            // newArchiveConfiguration and newArchiveFact are passed unchanged to every tag read.
            bool bReturn = false;

            // The record is created before the try block, so the out parameter is assigned on
            // every path, including the catch.
            newFlowCalHistoryType = new FlowCal_v5_HistoryType2();

            try
            {
                int iTimeStamp = FlowCal.nNoValue;

                // The timestamp is computed only when ClosingTimestamp is set, but the value
                // converted is ArchiveFactDateTime; otherwise the nNoValue sentinel is stored,
                // cast to uint.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryType.TimeStamp = (uint)iTimeStamp;

                float fTagValue = FlowCal.fNoValue;
                bool bTagResult = false;

                // Daily archives read the daily flow-seconds tag; every other archive type falls
                // to the hourly tag in the else branch.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    bTagResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out fTagValue);
                }
                else
                {
                    bTagResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out fTagValue);
                }
                // Only a successful read is divided, e.g. 1800 seconds becomes 30. On failure
                // fTagValue keeps whatever the failed call wrote to its out argument.
                if (bTagResult)
                {
                    fTagValue = fTagValue / 60.0f; // From seconds to minutes
                }

                newFlowCalHistoryType.FlowTime = fTagValue;

                float fTmp = FlowCal.fNoValue;
                float fAverageDp = FlowCal.fNoValue;
                // Differential pressure reaches AverageDifferentialPressure only when
                // Mcls_Mtyp_Dvce is false; when it is true this field stays fNoValue.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTmp))
                {
                    if (newMcfg.Mcls_Mtyp_Dvce == false)
                    {
                        fAverageDp = fTmp;
                    }
                }

                newFlowCalHistoryType.AverageDifferentialPressure = fAverageDp;

                // Pulses
                float fPulses = FlowCal.fNoValue;

                // Pulses have a source only when Mcls_Mtyp_Dvce is true, and stay fNoValue when it
                // is false.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    if (newMcfg.Mcls_Mtyp_PriI == false) // Pulse, not V-Sonic
                    {
                        string szPulseSelector = string.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            szPulseSelector = "Macm.PlsK.Dy";
                        }else{
                            szPulseSelector = "Macm.PlsK.Hr";
                        }
                        // The return value is ignored here, so Pulses takes whatever the call
                        // writes to fPulses, even on a failed read.
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szPulseSelector, out fPulses);
                    }
                    else
                    {
                        float fTagValueDp = FlowCal.fNoValue; // DP

                        // In this branch the pulse figure is the DP tag times the flow time in
                        // minutes computed above, e.g. 2.5 × 30 = 75. It stays fNoValue if the DP
                        // read fails or fTagValue equals the sentinel.
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTagValueDp))
                        {
                            if (fTagValue != FlowCal.fNoValue)
                            {
                                fPulses = fTagValueDp * fTagValue;
                            }
                        }
                    }
                }

                newFlowCalHistoryType.Pulses = fPulses;

                // LiquidMass has no source tag and always goes out as the sentinel.
                newFlowCalHistoryType.LiquidMass = FlowCal.fNoValue;

                // Pressures
                float fPressure = FlowCal.fNoValue;
                // Pressure, temperature and extension take the out value of each read directly,
                // with no check of the return value and no unit change.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
                newFlowCalHistoryType.AveragePressure = fPressure;

                // Temperatures
                float fTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature);
                newFlowCalHistoryType.AverageTemperature = fTemperature;

                // Extension
                float fExtension = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryType.AverageExtension = fExtension;

                // Averages
                newFlowCalHistoryType.RawVolume = FlowCal.fNoValue;
                // Like RawVolume above, LiquidVolume and RawMass have no source here and always
                // carry the sentinel.
                newFlowCalHistoryType.LiquidVolume = FlowCal.fNoValue;
                newFlowCalHistoryType.RawMass = FlowCal.fNoValue;

                // C Prime
                float fCPrime = FlowCal.fNoValue;
                // C prime is read only when Vrsn is at or above Version1026. Because of the
                // short-circuit &&, older devices never read the tag and CPrime stays fNoValue. A
                // successful read goes to FlowCal_CPrime along with the archive type and the
                // settings Mcls_Mtyp_Msys, UnCf_Vl_Fr and UnCf_Vl_Pd.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026 && 
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fCPrime)) 
                {
                    // Applicable also when unit is DP a V-Cone, so no need to check it
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys,
                                                          newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd,
                                                          fCPrime,
                                                          out float fTmp2))
                        {
                            // If FlowCal_CPrime returns false, the raw tag value read above is
                            // kept rather than the sentinel.
                            fCPrime = fTmp2;
                        } 
                }
                newFlowCalHistoryType.CPrime = fCPrime;

                // Flow Factor 
                float fFlowFactor = FlowCal.fNoValue;

                // FlowingConditionFactor, LiquidEnergy and CorrectedMass have no source in this
                // method, so each goes out as fNoValue.
                newFlowCalHistoryType.FlowingConditionFactor = fFlowFactor;

                // Liquid Energy
                float fLiquidEnergy = FlowCal.fNoValue;
                newFlowCalHistoryType.LiquidEnergy = fLiquidEnergy;

                // Calculated Mass = Volume * Density (Corrected)
                float fCalculatedMass = FlowCal.fNoValue;
                newFlowCalHistoryType.CorrectedMass = fCalculatedMass;

                // Volume Indexes
                float fStartTotVolume = FlowCal.fNoValue;
                float fEndTotVolume = FlowCal.fNoValue;
                float fTotalVolume = FlowCal.fNoValue;

                // Archive_GetAccumulations yields the start and end readings plus the total for
                // the NetVolume kind. The scaling below runs only when that call succeeds.
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fStartTotVolume, out fEndTotVolume, out fTotalVolume))
                {

                    // When UnCf_Vl_Ac equals Mcfg.eUnCf_Vl.MMCF, all three values are multiplied
                    // by 1000, e.g. a total of 1.25 becomes 1250 and a start of 4321.5 becomes
                    // 4321500.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fTotalVolume *= 1000;
                        fStartTotVolume *= 1000;
                        fEndTotVolume *= 1000;
                    }
                }

                newFlowCalHistoryType.TotalVolume = fTotalVolume;
                // Indexes are floored, not rounded: 12345.7 becomes 12345, and -32000 stays
                // -32000.
                newFlowCalHistoryType.VolumeIndexStart = Convert.ToInt64(Math.Floor(fStartTotVolume));
                // Math.Floor on a float yields a double, which Convert.ToInt64 turns into a long.
                // A NaN or out-of-range value makes Convert.ToInt64 throw OverflowException, which
                // sends the method to the catch.
                newFlowCalHistoryType.VolumeIndexEnd = Convert.ToInt64(Math.Floor(fEndTotVolume));

                // Energy totals
                float fStartTotEnergy = FlowCal.fNoValue;
                float fEndTotEnergy = FlowCal.fNoValue;
                float fTotalEnergy = FlowCal.fNoValue;
                // Only the energy total reaches the record. The start and end energy readings come
                // back with it but are not exported, and the call's result is not checked.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fStartTotEnergy, out fEndTotEnergy, out fTotalEnergy);
                newFlowCalHistoryType.TotalEnergy = fTotalEnergy;
                
                float fCumulativeVolume = FlowCal.fNoValue;
                // CumulativeVolume has no source and always carries the sentinel.
                newFlowCalHistoryType.CumulativeVolume = fCumulativeVolume;

                float fKfactor = FlowCal.fNoValue;
                // K factor, meter factor and Fpv are passed through as read, with each return
                // value ignored.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKfactor);
                newFlowCalHistoryType.AverageKFactor = fKfactor;

                float fMFactor = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMFactor);
                newFlowCalHistoryType.AverageMeterFactor = fMFactor;
                float fAverageFpv = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fAverageFpv);
                newFlowCalHistoryType.AverageFpv = fAverageFpv;

                // Raw volume index
                newFlowCalHistoryType.RawVolumeIndexStart = FlowCal.fNoValue;
                // Both raw volume indexes are set to fNoValue directly, not floored like
                // VolumeIndexStart and VolumeIndexEnd.
                newFlowCalHistoryType.RawVolumeIndexEnd = FlowCal.fNoValue;

                // Now, 8-Float UserDefinedField1, 2-char UserDefinedField2
                for (int i = 0; i < 8; i++)
                {
                    // Every user-defined slot first gets a default: eight fNoValue floats and two
                    // strings of ten '\0' characters. The writes below then replace entries by
                    // position, and any slot whose tag fails keeps its default.
                    newFlowCalHistoryType.UserDefinedField1.Add(FlowCal.fNoValue);
                }
                for (int i = 0; i < 2; i++)
                {
                    newFlowCalHistoryType.UserDefinedField2.Add(string.Empty.PadRight(10, '\0'));
                }

                string szOb01 = string.Empty, szOb02 = string.Empty, szMem = string.Empty, szTag = string.Empty;
                float fTagV = FlowCal.fNoValue;
                int iPointPos = 0;
                int iSelector = 7; // Selector about user defined custom tags
                bool bSuccess = false;
                // Custom tags are used only when the map has a group at index 7 holding at least
                // 10 items. Items 0 to 7 feed UserDefinedField1 and items 8 and 9 feed
                // UserDefinedField2; with fewer items every user field keeps its default.
                if (exportDataMap.ExportDataGroups.Count > iSelector &&
                    exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem.Count >= 10)
                {
                    // Access exportDataMap.ExportDataGroups...
                    for (int i = 0; i < 8; i++)
                    {
                        szMem = exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem[i].tag;
                        // This uses the float overload of Archive_GetTagValue; only a successful
                        // result is written into slot i.
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szMem, out fTagV);
                        if (bSuccess)
                        {
                            newFlowCalHistoryType.UserDefinedField1[i] = fTagV;
                        }
                    }

                    // Now, UserDefinedField2, 10-char members...
                    for (int i = 0; i < 2; i++)
                    {
                        szMem = exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem[i + 8].tag; // Selector about user defined custom tags
                        // The tag is split at its first dot, and only when that dot exists and is
                        // not the last character. "Archive.Xyz" gives "Archive" and "Xyz", and
                        // "A.B.C" gives "A" and "B.C". A tag with no dot, or one ending in a dot,
                        // is skipped and its slot keeps ten '\0' characters.
                        iPointPos = szMem.IndexOf(".");
                        if (iPointPos >= 0 && iPointPos < szMem.Length - 1)
                        {
                            szOb01 = szMem.Substring(0, iPointPos);
                            szOb02 = szMem.Substring(iPointPos + 1, szMem.Length - iPointPos - 1);

                            // An "Archive" prefix reads the member after the dot through
                            // newArchiveFact.GetValue; any other prefix passes the whole tag to
                            // the string overload of Archive_GetTagValue.
                            if (szOb01 == "Archive")//Tags related to archive object
                            {
                                // Not all members are object values :)
                                bSuccess = newArchiveFact.GetValue(szOb02, out szTag);
                            }
                            else
                            {
                                bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szMem, out szTag);
                            }

                            if (bSuccess)
                            {
                                // The value is fitted to exactly ten characters. "ABC" gets seven
                                // '\0' characters appended, a 12-character value keeps its first
                                // 10, and a value of exactly 10 passes through Substring(0, 10)
                                // unchanged.
                                if (szTag.Length < 10)
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = szTag.PadRight(10, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = szTag.Substring(0, 10);
                                }
                            }
                        }
                    }
                }
                float fBtuSV = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out fBtuSV);
                // In this layout the heating value goes to AverageBTU exactly as read; only the
                // Type3 overload scales it.
                newFlowCalHistoryType.AverageBTU = fBtuSV;
                float fGRef = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out fGRef);
                // The Mrsl.Gref value is passed through with no unit change and no check of the
                // read's result.
                newFlowCalHistoryType.AverageSpecificGravity = fGRef;

                // CO2
                float fGasComposition02 = FlowCal.fNoValue;
                // Mole fractions are multiplied by 100 only on a successful read, e.g. 0.0185
                // becomes 1.85. This layout exports just index 02 as CarbonDioxide and index 01 as
                // Nitrogen.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out fGasComposition02))
                {
                    fGasComposition02 = fGasComposition02 * 100.0f;  // From 0..1 to 0..100;
                }

                newFlowCalHistoryType.CarbonDioxide = fGasComposition02;

                // N2
                float fGasComposition01 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out fGasComposition01))
                {
                    fGasComposition01 = fGasComposition01 * 100.0f; // From 0..1 to 0..100
                }

                newFlowCalHistoryType.Nitrogen = fGasComposition01;

                // This assignment is reached only when no step above threw, and it is the only
                // path to true.
                bReturn = true;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including an index error on the user-defined lists or
                // an OverflowException from the index conversion. The message text is built into a
                // local and the method returns false.
                string m = MethodBase.GetCurrentMethod().Name + "," + ex.Message;

                bReturn = false;
            }

            return bReturn;
        }


        // New unified FlowCal protocol
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v5_HistoryType3 newFlowCalHistoryType)
        {
            // Builds a Type3 record. Up to the user-defined fields it follows the same steps as
            // the Type2 overload. After them, this layout adds heating-value scaling, a wider gas
            // composition, the C6+ choice, specific heat ratio from newScfg, and viscosity.
            bool bReturn = false;

            // The record is assigned before the try, so a caller receiving false still gets it,
            // holding the fields set so far.
            newFlowCalHistoryType = new FlowCal_v5_HistoryType3();

            try
            {
                int iTimeStamp = FlowCal.nNoValue;

                // As in Type2, nNoValue is stored unless ClosingTimestamp is set, and the epoch
                // value comes from ArchiveFactDateTime.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                   iTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryType.TimeStamp = (uint)iTimeStamp;

                float fTagValue = FlowCal.fNoValue;
                bool bTagResult = false;

                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    bTagResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out fTagValue);
                }
                else
                {
                    bTagResult = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out fTagValue);
                }
                // Only a successful read is converted, e.g. 5400 becomes 90; the daily tag serves
                // daily archives and the hourly tag every other type.
                if (bTagResult)
                {
                    fTagValue = fTagValue / 60.0f; // From seconds to minutes
                }

                newFlowCalHistoryType.FlowTime = fTagValue;

                float fTmp = FlowCal.fNoValue;
                float fAverageDp = FlowCal.fNoValue;
                // Differential pressure goes to AverageDifferentialPressure only when
                // Mcls_Mtyp_Dvce is false.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTmp))
                {
                    if (newMcfg.Mcls_Mtyp_Dvce == false)
                    {
                        fAverageDp = fTmp;
                    }
                }

                newFlowCalHistoryType.AverageDifferentialPressure = fAverageDp;

                // Pulses
                float fPulses = FlowCal.fNoValue;

                // With Mcls_Mtyp_Dvce true, a false Mcls_Mtyp_PriI reads the daily or hourly pulse
                // tag. A true Mcls_Mtyp_PriI multiplies the DP tag by the flow-time minutes, e.g.
                // 0.8 × 90 = 72. With Mcls_Mtyp_Dvce false, Pulses stays fNoValue.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    if (newMcfg.Mcls_Mtyp_PriI == false) // Pulse, not V-Sonic
                    {
                        string szPulseSelector = string.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            szPulseSelector = "Macm.PlsK.Dy";
                        }else{
                            szPulseSelector = "Macm.PlsK.Hr";
                        }
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szPulseSelector, out fPulses);
                    }
                    else
                    {
                        float fTagValueDp = FlowCal.fNoValue; // DP

                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTagValueDp))
                        {
                            if (fTagValue != FlowCal.fNoValue)
                            {
                                fPulses = fTagValueDp * fTagValue;
                            }
                        }
                    }
                }

                newFlowCalHistoryType.Pulses = fPulses;

                newFlowCalHistoryType.LiquidMass = FlowCal.fNoValue;

                // Pressures
                float fPressure = FlowCal.fNoValue;
                // Pressure, temperature and extension take each out value as written by the read,
                // whether or not it succeeded.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
                newFlowCalHistoryType.AveragePressure = fPressure;

                // Temperatures
                float fTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature);
                newFlowCalHistoryType.AverageTemperature = fTemperature;

                // Extension
                float fExtension = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryType.AverageExtension = fExtension;

                // Averages
                newFlowCalHistoryType.RawVolume = FlowCal.fNoValue;
                newFlowCalHistoryType.LiquidVolume = FlowCal.fNoValue;
                newFlowCalHistoryType.RawMass = FlowCal.fNoValue;

                // C Prime
                float fCPrime = FlowCal.fNoValue;
                // This uses the same gate as Type2: Vrsn at least Version1026 and a successful
                // Mrsl.Cprm read. After that, FlowCal_CPrime may replace the raw value, which
                // stays when the conversion fails.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026 && 
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fCPrime)) 
                {
                    // Applicable also when unit is DP a V-Cone, so no need to check it

                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys,
                                                          newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd,
                                                          fCPrime,
                                                          out float fTmp2))
                        {
                            fCPrime = fTmp2;
                        } 
                }
                newFlowCalHistoryType.CPrime = fCPrime;

                // Flow Factor 
                float fFlowFactor = FlowCal.fNoValue;

                // Flowing condition factor, liquid energy and corrected mass have no source and go
                // out as fNoValue.
                newFlowCalHistoryType.FlowingConditionFactor = fFlowFactor;

                // Liquid Energy
                float fLiquidEnergy = FlowCal.fNoValue;
                newFlowCalHistoryType.LiquidEnergy = fLiquidEnergy;

                // Calculated Mass = Volume * Density (Corrected)
                float fCalculatedMass = FlowCal.fNoValue;
                newFlowCalHistoryType.CorrectedMass = fCalculatedMass;

                // Volume Indexes
                float fStartTotVolume = FlowCal.fNoValue;
                float fEndTotVolume = FlowCal.fNoValue;
                float fTotalVolume = FlowCal.fNoValue;

                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fStartTotVolume, out fEndTotVolume, out fTotalVolume))
                {

                    // The factor of 1000 for MMCF applies to total, start and end alike, and only
                    // after a successful NetVolume read.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fTotalVolume *= 1000;
                        fStartTotVolume *= 1000;
                        fEndTotVolume *= 1000;
                    }
                }

                newFlowCalHistoryType.TotalVolume = fTotalVolume;
                // Indexes are floored, not rounded: 12345.7 becomes 12345, and -32000 stays
                // -32000.
                newFlowCalHistoryType.VolumeIndexStart = Convert.ToInt64(Math.Floor(fStartTotVolume));
                // This uses the same floor-then-convert as Type2. A NaN or out-of-range value
                // throws inside Convert.ToInt64 and ends in the catch with false.
                newFlowCalHistoryType.VolumeIndexEnd = Convert.ToInt64(Math.Floor(fEndTotVolume));

                // Energy totals
                float fStartTotEnergy = FlowCal.fNoValue;
                float fEndTotEnergy = FlowCal.fNoValue;
                float fTotalEnergy = FlowCal.fNoValue;
                // Only the energy total is exported, and the call's result is not checked.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fStartTotEnergy, out fEndTotEnergy, out fTotalEnergy);
                newFlowCalHistoryType.TotalEnergy = fTotalEnergy;
                
                float fCumulativeVolume = FlowCal.fNoValue;
                newFlowCalHistoryType.CumulativeVolume = fCumulativeVolume;

                float fKfactor = FlowCal.fNoValue;
                // K factor, meter factor and Fpv pass through as read, without checking the
                // result.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKfactor);
                newFlowCalHistoryType.AverageKFactor = fKfactor;

                float fMFactor = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMFactor);
                newFlowCalHistoryType.AverageMeterFactor = fMFactor;
                float fAverageFpv = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fAverageFpv);
                newFlowCalHistoryType.AverageFpv = fAverageFpv;

                // Raw volume index
                newFlowCalHistoryType.RawVolumeIndexStart = FlowCal.fNoValue;
                newFlowCalHistoryType.RawVolumeIndexEnd = FlowCal.fNoValue;

                // Now, 8-Float UserDefinedField1, 2-char UserDefinedField2
                for (int i = 0; i < 8; i++)
                {
                    // These are the same defaults as Type2: eight fNoValue floats and two
                    // ten-character '\0' strings. The indexed writes below overwrite them only on
                    // success.
                    newFlowCalHistoryType.UserDefinedField1.Add(FlowCal.fNoValue);
                }
                for (int i = 0; i < 2; i++)
                {
                    newFlowCalHistoryType.UserDefinedField2.Add(string.Empty.PadRight(10, '\0'));
                }

                string szOb01 = string.Empty, szOb02 = string.Empty, szMem = string.Empty, szTag = string.Empty;
                float fTagV = FlowCal.fNoValue;
                int iPointPos = 0;
                int iSelector = 7; // Selector about user defined custom tags
                bool bSuccess = false;
                // Group 7 must exist and hold at least 10 items, or all ten user-defined slots
                // keep their defaults.
                if (exportDataMap.ExportDataGroups.Count > iSelector &&
                    exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem.Count >= 10)
                {
                    // Access exportDataMap.ExportDataGroups...
                    for (int i = 0; i < 8; i++)
                    {
                        szMem = exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem[i].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szMem, out fTagV);
                        if (bSuccess)
                        {
                            newFlowCalHistoryType.UserDefinedField1[i] = fTagV;
                        }
                    }

                    // Now, UserDefinedField2, 10-char members...
                    for (int i = 0; i < 2; i++)
                    {
                        szMem = exportDataMap.ExportDataGroups[iSelector].tExportDataGroupItem[i + 8].tag; // Selector about user defined custom tags
                        iPointPos = szMem.IndexOf(".");
                        // The tag is split at the first dot, as in Type2. An "Archive" prefix goes
                        // to newArchiveFact.GetValue, and anything else goes to the string tag
                        // read.
                        if (iPointPos >= 0 && iPointPos < szMem.Length - 1)
                        {
                            szOb01 = szMem.Substring(0, iPointPos);
                            szOb02 = szMem.Substring(iPointPos + 1, szMem.Length - iPointPos - 1);

                            if (szOb01 == "Archive")//Tags related to archive object
                            {
                                // Not all members are object values :)
                                bSuccess = newArchiveFact.GetValue(szOb02, out szTag);
                            }
                            else
                            {
                                bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, szMem, out szTag);
                            }

                            if (bSuccess)
                            {
                                // The value is padded or truncated to exactly ten characters, e.g.
                                // "Run7" becomes "Run7" followed by six '\0' characters.
                                if (szTag.Length < 10)
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = szTag.PadRight(10, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryType.UserDefinedField2[i] = szTag.Substring(0, 10);
                                }
                            }
                        }
                    }
                }
                // Special for new protocol
                float fbtua = FlowCal.fNoValue;
                // Unlike Type2, which writes AverageBTU, this layout writes AverageHeatingValue
                // and may scale it. The factor of 1000 applies only when the read succeeds,
                // Mcls_Mtyp_Msys is true and Vrsn is below Version1029, e.g. 1.05 becomes 1050.
                // From Version1029 on, or when Mcls_Mtyp_Msys is false, the value passes through.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out fbtua))  // Display can be either kWh/m3 or kWh/ft3
                {
                    if (newMcfg.Mcls_Mtyp_Msys == true) //Heat rate is already kWh/ft3 in Metric...
                    {
                        if (newMdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)
                        {
                            fbtua = fbtua * 1000.0f;  // From kWh/ft3 to BTU/ft3 (expected in .dB), FlowCal_v5 works changing it to energy/m3 if necessary...
                        }
                    }
                }
                newFlowCalHistoryType.AverageHeatingValue = fbtua;
                float fGRef = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out fGRef);
                newFlowCalHistoryType.AverageSpecificGravity = fGRef;

                // CO2
                float fGasComposition02 = FlowCal.fNoValue;
                // Each component below follows one rule: a successful read of its Scaz.Molf[nn]
                // tag is scaled from a fraction to a percent before being stored. A failed read
                // stores the out value unscaled.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out fGasComposition02))
                {
                    fGasComposition02 = fGasComposition02 * 100.0f;  // From 0..1 to 0..100;
                }

                newFlowCalHistoryType.CarbonDioxide = fGasComposition02;

                // N2
                float fGasComposition01 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out fGasComposition01))
                {
                    fGasComposition01 = fGasComposition01 * 100.0f; // From 0..1 to 0..100
                }
                newFlowCalHistoryType.Nitrogen = fGasComposition01;

                // Methane
                float fGasComposition00 = FlowCal.fNoValue;
                // Methane comes from index 00; a fraction of 0.9012 becomes 90.12.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out fGasComposition00))
                {
                    fGasComposition00 = fGasComposition00 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Methane = fGasComposition00;

                // Ethane
                float fGasComposition03 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out fGasComposition03))
                {
                    fGasComposition03 = fGasComposition03 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Ethane = fGasComposition03;

                // Propane
                float fGasComposition04 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out fGasComposition04))
                {
                    fGasComposition04 = fGasComposition04 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Propane = fGasComposition04;

                // Iso-Butane
                float fGasComposition10 = FlowCal.fNoValue;
                // Indexes jump from 04 to 10 here, with butanes at 10 and 11, pentanes at 12 and
                // 13, and neo-pentane at 21. Each field is tied only to its own tag string.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out fGasComposition10))
                {
                    fGasComposition10 = fGasComposition10 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.IsoButane = fGasComposition10;

                // Normal-Butane
                float fGasComposition11 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out fGasComposition11))
                {
                    fGasComposition11 = fGasComposition11 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.NButane = fGasComposition11;

                // Iso-Pentane
                float fGasComposition12 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out fGasComposition12))
                {
                    fGasComposition12 = fGasComposition12 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.IsoPentane = fGasComposition12;

                // Normal-Pentane
                float fGasComposition13 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out fGasComposition13))
                {
                    fGasComposition13 = fGasComposition13 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.NPentane = fGasComposition13;

                // Neo-Pentane
                float fGasComposition21 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out fGasComposition21))
                {
                    fGasComposition21 = fGasComposition21 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.NeoPentane = fGasComposition21;

                // bUsesC6Plus is true only when Vrsn is at or above Version1029 and Cmap31 is set
                // and equal to true. A null Cmap31, or an older device, falls back to separate
                // hexane and heptane.
                bool bUsesC6Plus = false;
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                {
                    if (newMcfg.Cmap31 != null)
                    {
                        if (newMcfg.Cmap31 == true)
                        {
                            bUsesC6Plus = true;
                        }
                    }
                }

                // In C6+ mode Hexane takes the value from index 31, and Heptane is set to the
                // sentinel rather than read.
                if (bUsesC6Plus == true)
                {   // Hexane
                    float fGasComposition31 = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out fGasComposition31))
                    {
                        fGasComposition31 = fGasComposition31 * 100.0f;  // From 0..1 to 0..100;
                    }
                    newFlowCalHistoryType.Hexane = fGasComposition31;

                    newFlowCalHistoryType.Heptane = FlowCal.fNoValue;
                }
                else
                {
                    // Hexane
                    float fGasComposition14 = FlowCal.fNoValue;
                    // Without C6+, Hexane and Heptane read indexes 14 and 15 separately.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out fGasComposition14))
                    {
                        fGasComposition14 = fGasComposition14 * 100.0f;  // From 0..1 to 0..100;
                    }
                    newFlowCalHistoryType.Hexane = fGasComposition14;

                    // Heptane
                    float fGasComposition15 = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out fGasComposition15))
                    {
                        fGasComposition15 = fGasComposition15 * 100.0f;  // From 0..1 to 0..100;
                    }
                    newFlowCalHistoryType.Heptane = fGasComposition15;
                }
                // Oxygen
                float fGasComposition09 = FlowCal.fNoValue;
                // Oxygen, water, H2S and helium use indexes 09, 05, 06 and 19, with the same
                // percent scaling.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out fGasComposition09))
                {
                    fGasComposition09 = fGasComposition09 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Oxygen = fGasComposition09;

                // Water
                float fGasComposition05 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out fGasComposition05))
                {
                    fGasComposition05 = fGasComposition05 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Water = fGasComposition05;

                // H2S
                float fGasComposition06 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out fGasComposition06))
                {
                    fGasComposition06 = fGasComposition06 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.HydrogenSulfide = fGasComposition06;

                // Helium
                float fGasComposition19 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out fGasComposition19))
                {
                    fGasComposition19 = fGasComposition19 * 100.0f;  // From 0..1 to 0..100;
                }
                newFlowCalHistoryType.Helium = fGasComposition19;

                // SpecificHeatRatio
                float fSpecHeatRatio = FlowCal.fNoValue;
                // SpecificHeatRatio is the one field taken from newScfg rather than from the
                // archive. A null PrmS_IsXp leaves fNoValue; otherwise the nullable value is cast
                // to float.
                if (newScfg.PrmS_IsXp != null)
                {
                    fSpecHeatRatio = (float)newScfg.PrmS_IsXp;
                }
                newFlowCalHistoryType.SpecificHeatRatio = fSpecHeatRatio;

                // Viscosity
                float fViscosity = FlowCal.fNoValue;
                // Viscosity is passed through as read, with the return value ignored.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fViscosity);
                newFlowCalHistoryType.Viscosity = fViscosity;



                // True is set only when every step above ran without throwing.
                bReturn = true;
            }
            catch (Exception ex)
            {
                // Any exception ends here with false. The record already handed out through the
                // out parameter keeps the fields set before the throw.
                string m = MethodBase.GetCurrentMethod().Name + "," + ex.Message;

                bReturn = false;
            }

            return bReturn;
        }
    }
}
