using System;
using System.Reflection;

using GallaTia;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Builds one liquid history entry from an archived hourly or daily record. It returns true
        /// only when every field has been set. Any exception makes it return false. The out
        /// parameter is never null, but after a failure it may be only partly filled.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW,
                                     MdVf newMdVf,
                                     Mcfg newMcfg,
                                     Scfg newScfg,
                                     RkCf newArchiveConfiguration,
                                     ArchiveFact newArchiveFact,
                                     ExportDataMap exportDataMap,
                                     out GallaTia.FlowCal_v7_HistoryLiquidType13 newFlowCalHistoryLiquidType)
        {
            bool bFinished = false;

            // The entry is created before the try block so the caller always gets an object, even
            // when a later read throws.
            newFlowCalHistoryLiquidType = new GallaTia.FlowCal_v7_HistoryLiquidType13();

            try
            {
                // timestamp
                Int32 iTimestamp = -32000;
                // The timestamp is taken from ArchiveFactDateTime, but only when the record has a
                // closing timestamp. Without one the entry keeps -32000, the value this method
                // writes for anything missing.
                if (newArchiveFact.ClosingTimestamp.HasValue)
                {
                    iTimestamp = (Int32)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iTimestamp;

                Int32 iDuration = -32000;
                // The duration tag depends on the archive period: daily records read the Dy tag
                // and all other types read the Hr tag.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // When the duration read yields -32000, the nominal period length is used instead.
                // Daily records get 86400 seconds (24 × 3600) and all other types get 3600
                // seconds.
                if (iDuration == -32000)
                {
                    if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                    {
                        iDuration = 86400;
                    }
                    else
                    {
                        iDuration = 3600;
                    }
                }
                newFlowCalHistoryLiquidType.Duration = iDuration;

                Int32 intFlowTime = -32000;
                // Flow time follows the same daily or hourly tag choice but has no fallback.
                // Pulses are derived from this value further down.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out intFlowTime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out intFlowTime);
                }
                newFlowCalHistoryLiquidType.FlowTime = intFlowTime;

                float fObs = -32000f;
                float fCor = -32000f;
                float fUnc = -32000f;
                // When MopA_DnsC is null, all three densities stay at -32000. When it is true, one
                // density reading is written as both observed and corrected density. When it is
                // false, the same reading goes only to uncorrected density.
                if (newMcfg.MopA_DnsC != null)
                {
                    float fDns = -32000f;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fDns);
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fObs = fDns;
                        fCor = fDns;
                    }
                    else
                    {
                        fUnc = fDns;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fObs;
                newFlowCalHistoryLiquidType.CorrectedDensity = fCor;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fUnc;

                float fTemp = -32000f;
                // Density temperature and meter temperature both read the same tag, so the two
                // fields always carry the same value.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemp);
                newFlowCalHistoryLiquidType.DensityTemperature = fTemp;


                float fDensityPressure = -32000f;
                // Density pressure and meter pressure likewise both come from Mrsl.InSc.Pres.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fDensityPressure);
                newFlowCalHistoryLiquidType.DensityPressure = fDensityPressure;

                float fFlowingDensity = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fFlowingDensity);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fFlowingDensity;

                float fMeterTemperature = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature);
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;

                float fMeterPressure = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure);
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;

                float fIndToFind = -32000f;
                float fIndStartToFind = -32000f;
                float fIndEndToFind = -32000f;
                float fInd = -32000f;
                float fIndStart = -32000f;
                float fIndEnd = -32000f;
                bool bastmV = false;
                bool bastmInd = false;
                // The gross-volume accumulation is sent to one of two field sets. When MopA_NdcV
                // is true, it goes to the indicated-volume fields and the gross-volume fields stay
                // at -32000. When MopA_NdcV is false or null, it goes to the gross-volume fields
                // and the indicated fields stay at -32000.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        bastmInd = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                            out fIndStartToFind, out fIndEndToFind, out fIndToFind);
                    }
                    else
                    {
                        bastmV = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                            out fIndStart, out fIndEnd, out fInd);
                    }
                }
                else
                {
                    bastmV = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                        out fIndStart, out fIndEnd, out fInd);
                }

                // Volumes are scaled by 1000 only when the matching accumulation read reported
                // success. This keeps -32000 from turning into -32000000. For example, an
                // accumulation of 1.5 becomes 1500.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    // MCF (I), RK (M)
                    if (bastmInd)
                    {
                        fIndToFind *= 1000; fIndStartToFind *= 1000; fIndEndToFind *= 1000;
                    }
                    if (bastmV)
                    {
                        fInd *= 1000; fIndStart *= 1000; fIndEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.IndicatedVolume = (double)fIndToFind;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = (double)fIndStartToFind;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = (double)fIndEndToFind;
                newFlowCalHistoryLiquidType.GrossVolume = (double)fInd;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = (double)fIndStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = (double)fIndEnd;

                float f2Ind = -32000f;
                float f2IndStart = -32000f;
                float f2IndEnd = -32000f;
                // The same success-guarded ×1000 scaling applies to gross standard volume, net
                // volume and water volume.
                bastmV = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out f2IndStart, out f2IndEnd, out f2Ind);
                if (bastmV)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        f2Ind *= 1000; f2IndStart *= 1000; f2IndEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.GrossStandardVolume = (double)f2Ind;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = (double)f2IndStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = (double)f2IndEnd;

                float f3Ind = -32000f;
                float f3IndStart = -32000f;
                float f3IndEnd = -32000f;
                // Mass is never rescaled, and its success flag is not checked.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out f3IndStart, out f3IndEnd, out f3Ind);

                newFlowCalHistoryLiquidType.Mass = (double)f3Ind;
                newFlowCalHistoryLiquidType.MassIndexStart = (double)f3IndStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = (double)f3IndEnd;

                newFlowCalHistoryLiquidType.UserDefined01 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined02 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined03 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined04 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined05 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined06 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined07 = -32000f;
                newFlowCalHistoryLiquidType.UserDefined08 = -32000f;
                // The two string user fields have a fixed width of 11 characters. Their default is
                // 11 NUL characters.
                newFlowCalHistoryLiquidType.UserDefined09 = String.Empty.PadRight(11, '\0');
                newFlowCalHistoryLiquidType.UserDefined10 = String.Empty.PadRight(11, '\0');
                String s1 = String.Empty;
                String s2 = String.Empty;
                String sTag = String.Empty;
                String sOut = String.Empty;
                float fGet = -32000f;
                int iSubString = 0;
                int iStage = 0;
                bool b = false;

                // i need tag, and convert to user tag 1..8 

                if (exportDataMap.ExportDataGroups.Count > 8)
                {
                    // Group 8 must hold at least 10 items. Items 0 to 7 feed the float fields
                    // UserDefined01 to UserDefined08, and items 8 and 9 feed the string fields
                    // UserDefined09 and UserDefined10.
                    if (exportDataMap.ExportDataGroups[8].tExportDataGroupItem.Count >= 10)
                    {
                        // iStage advances once per item, so the order of the blocks below fixes
                        // which configured tag lands in which user field.
                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        // A user field is overwritten only when its read succeeds. Otherwise it
                        // keeps the -32000 default set above.
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined01 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined02 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined03 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined04 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined05 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined06 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined07 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fGet);
                        if (b == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined08 = fGet;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        // A string tag must contain a dot with at least one character after it, or
                        // the field keeps its NUL-filled default.
                        iSubString = sTag.IndexOf('.');
                        if (iSubString >= 0 && iSubString < (sTag.Length - 1))
                        {
                            s1 = sTag.Substring(0, iSubString);
                            s2 = sTag.Substring(iSubString + 1, sTag.Length - iSubString - 1);
                            // A prefix of "Archive" reads a field of the archive record itself by
                            // the name after the dot. For example, "Archive.Name" gives s1 =
                            // "Archive" and s2 = "Name". Any other prefix passes the whole tag to
                            // the tag lookup.
                            if (s1 == "Archive")
                            {
                                b = newArchiveFact.GetValue(s2, out sOut);
                            }
                            else
                            {
                                b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sOut);
                            }
                            if (b == true)
                            {
                                // The output is forced to exactly 11 characters. "ABC" becomes
                                // "ABC" followed by 8 NUL characters, and longer text is cut to
                                // its first 11 characters.
                                if (sOut.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sOut.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sOut.Substring(0, 11);
                                }
                            }
                        }

                        // This block is the same as the one above, with the tenth item going to
                        // UserDefined10.
                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iStage++].tag;
                        iSubString = sTag.IndexOf('.');
                        if (iSubString >= 0 && iSubString < (sTag.Length - 1))
                        {
                            s1 = sTag.Substring(0, iSubString);
                            s2 = sTag.Substring(iSubString + 1, sTag.Length - iSubString - 1);
                            if (s1 == "Archive")
                            {
                                b = newArchiveFact.GetValue(s2, out sOut);
                            }
                            else
                            {
                                b = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sOut);
                            }
                            if (b == true)
                            {
                                if (sOut.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sOut.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sOut.Substring(0, 11);
                                }
                            }
                        }
                    }
                }

                float f4Ind = -32000f;
                float f4IndStart = -32000f;
                float f4IndEnd = -32000f;
                bastmV = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out f4IndStart, out f4IndEnd, out f4Ind);
                if (bastmV)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        f4Ind *= 1000; f4IndStart *= 1000; f4IndEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.NetStandardVolume = (double)f4Ind;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexStart = (double)f4IndStart;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexEnd = (double)f4IndEnd;

                float f5Ind = -32000f;
                float f5IndStart = -32000f;
                float f5IndEnd = -32000f;
                bastmV = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.WaterVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out f5IndStart, out f5IndEnd, out f5Ind);
                if (bastmV)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        f5Ind *= 1000; f5IndStart *= 1000; f5IndEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.SWVolume = (double)f5Ind;
                newFlowCalHistoryLiquidType.SWIndexStart = (double)f5IndStart;
                newFlowCalHistoryLiquidType.SWIndexEnd = (double)f5IndEnd;

                float f6 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Wtrc", out f6);
                newFlowCalHistoryLiquidType.SWPercent = (float)f6;

                float f7 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CswF", out f7);
                newFlowCalHistoryLiquidType.SWCorrection = (float)f7;

                // pulses
                float f8 = -32000f;
                // Pulses are filled only when Mcls_Mtyp_Dvce is true; in every other case they
                // stay at -32000.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // When PriI is false, the accumulated pulse count is read from the tag for the
                    // record's period (daily or hourly).
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        String sGet = String.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            sGet = "Macm.PlsK.Dy";
                        }
                        else
                        {
                            sGet = "Macm.PlsK.Hr";
                        }
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sGet, out f8);
                    }
                    else
                    {
                        float fPulseFactor = -32000f;
                        // When PriI is true, pulses are the DifP reading multiplied by flow time.
                        // For example, 2.5 × 3600 gives 9000.
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fPulseFactor) == true)
                        {
                            // The product is skipped when flow time is -32000, so the
                            // missing-value marker is never multiplied.
                            if (intFlowTime != -32000f)
                            {
                                f8 = fPulseFactor * intFlowTime;
                            }
                        }
                    }
                }

                newFlowCalHistoryLiquidType.Pulses = (double)f8;

                // orificeDifferential
                float f9 = -32000f;
                // The orifice differential reads the same DifP tag used as the pulse factor above.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out f9);
                newFlowCalHistoryLiquidType.OrificeDifferential = (double)f9;

                // pulseIndexStart
                newFlowCalHistoryLiquidType.PulseIndexStart = -32000d;

                // pulseIndexEnd
                Int32 iEnd = -32000;
                newFlowCalHistoryLiquidType.PulseIndexEnd = (double)iEnd;

                // orificeExtension
                float fExtension = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryLiquidType.OrificeExtension = (float)fExtension;

                // orificeCPrime
                float fPrmC = -32000f;
                // C prime is read only from devices with Vrsn at least 1026. If FlowCal_CPrime
                // succeeds, its converted value replaces the raw reading. Otherwise the raw
                // reading is written unchanged.
                if (newMdVf.Vrsn >= (ushort)1026 && 
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fPrmC) == true)
                {
                    float fCPrime;
                    if (FlowCal_CPrime(newArchiveFact.ArchiveType,
                                       newMcfg.Mcls_Mtyp_Msys,
                                       newMcfg.UnCf_Vl_Fr,
                                       newMcfg.UnCf_Vl_Pd,
                                       fPrmC,
                                       out fCPrime))
                    {
                        fPrmC = fCPrime;
                    }
                }
                newFlowCalHistoryLiquidType.OrificeCPrime = (float)fPrmC;

                // gasEquvivalentVolume
                newFlowCalHistoryLiquidType.GasEquivalentVolume = -32000f;

                // gasEquvivalentEnergy
                newFlowCalHistoryLiquidType.GasEquivalentEnergy = -32000f;

                // densitometerFactor
                newFlowCalHistoryLiquidType.DensitometerFactor = -32000f;

                // meterFactor
                float f10 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out f10);
                newFlowCalHistoryLiquidType.MeterFactor = (float)f10;

                // kfactor
                float f11 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out f11);
                newFlowCalHistoryLiquidType.KFactor = (float)f11;

                // eqVaporPressure
                float fPressure = -32000f;
                // 14.7 is added only to a value that was read successfully, so -32000 stays as it
                // is. For example, a reading of 10 becomes 24.7.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.VpsA", out fPressure))
                {
                    fPressure += 14.7f;
                }
                newFlowCalHistoryLiquidType.EquilibriumVaporPressure = fPressure;

                // ctl
                float f12 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtlC", out f12);
                newFlowCalHistoryLiquidType.CTL = (float)f12;

                // cpl
                float f13 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CplC", out f13);
                newFlowCalHistoryLiquidType.CPL = (float)f13;

                // ctpl
                float f14 = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtpC", out f14);
                newFlowCalHistoryLiquidType.CTPL = (float)f14;

                // ccf
                newFlowCalHistoryLiquidType.CCF = -32000f;

                // viscosity
                float fViscosity = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fViscosity);
                newFlowCalHistoryLiquidType.Viscosity = fViscosity;

                // The specific heat ratio comes from the station configuration, not from the
                // archive record.
                float f15 = -32000f;
                if (newScfg.PrmS_IsXp != null)
                {
                    f15 = (float)newScfg.PrmS_IsXp;
                }
                newFlowCalHistoryLiquidType.SpecificHeatRatio = (float)f15;

                // carbonDioxide
                float f16 = -32000f;
                // Mole fractions are converted to percent only when the read succeeds. For
                // example, 0.0125 becomes 1.25. The index inside Molf[] chooses the component, so
                // each field must keep its own index.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out f16))
                {
                    f16 *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonDioxide = (float)f16;

                // nitrogen
                float f17 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out f17))
                {
                    f17 *= 100;
                }
                newFlowCalHistoryLiquidType.Nitrogen = (float)f17;

                // methane
                float f18 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out f18))
                {
                    f18 *= 100;
                }
                newFlowCalHistoryLiquidType.Methane = (float)f18;

                // ethane
                float f19 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out f19))
                {
                    f19 *= 100;
                }
                newFlowCalHistoryLiquidType.Ethane = (float)f19;

                // propane
                float f20 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out f20))
                {
                    f20 *= 100;
                }
                newFlowCalHistoryLiquidType.Propane = (float)f20;

                // isobutane
                float f21 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out f21))
                {
                    f21 *= 100;
                }
                newFlowCalHistoryLiquidType.IsoButane = (float)f21;

                // nButane
                float f22 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out f22))
                {
                    f22 *= 100;
                }
                newFlowCalHistoryLiquidType.NButane = (float)f22;

                // isoPentane
                float f23 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out f23))
                {
                    f23 *= 100;
                }
                newFlowCalHistoryLiquidType.IsoPentane = (float)f23;

                // nPentane
                float f24 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out f24))
                {
                    f24 *= 100;
                }
                newFlowCalHistoryLiquidType.NPentane = (float)f24;

                // neoPentane
                float f25 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out f25))
                {
                    f25 *= 100;
                }
                newFlowCalHistoryLiquidType.NeoPentane = (float)f25;

                bool bHXP = false;
                // The alternate component map applies only when Vrsn is at least 1029 and Cmap31
                // is true.
                if (newMdVf.Vrsn >= (ushort)1029)
                {
                    if (newMcfg.Cmap31 != null && newMcfg.Cmap31 == true)
                    {
                        bHXP = true;
                    }
                }

                // With the alternate map, hexane is read from index 31 and heptane through decane
                // are written as -32000. Otherwise hexane through decane are read from indices 14
                // to 18.
                if (bHXP == true)
                {
                    // hexane
                    float f26 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out f26))
                    {
                        f26 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = (float)f26;
                    // heptane
                    newFlowCalHistoryLiquidType.Heptane = -32000f;
                    // octane
                    newFlowCalHistoryLiquidType.Octane = -32000f;
                    // nonane
                    newFlowCalHistoryLiquidType.Nonane = -32000f;
                    // decane
                    newFlowCalHistoryLiquidType.Decane = -32000f;
                }
                else
                {
                    // hexane
                    float f26 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out f26))
                    {
                        f26 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = (float)f26;
                    // heptane
                    float f27 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out f27))
                    {
                        f27 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Heptane = (float)f27;
                    // octane
                    float f28 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out f28))
                    {
                        f28 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Octane = (float)f28;
                    // nonane
                    float f29 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out f29))
                    {
                        f29 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Nonane = (float)f29;
                    // decane
                    float f30 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out f30))
                    {
                        f30 *= 100;
                    }
                    newFlowCalHistoryLiquidType.Decane = (float)f30; 
                }

                // ethylene
                float f31 = -32000f;
                // Ethylene and propylene are always written as -32000.
                newFlowCalHistoryLiquidType.Ethylene = (float)f31;

                // propylene
                float f32 = -32000f;
                newFlowCalHistoryLiquidType.Propylene = (float)f32;

                // hydrogen
                float f33 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out f33))
                {
                    f33 *= 100;
                }
                newFlowCalHistoryLiquidType.Hydrogen = (float)f33;

                // carbonMonoxide
                float f34 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out f34))
                {
                    f34 *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonMonoxide = (float)f34;

                // argon
                float f35 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out f35))
                {
                    f35 *= 100;
                }
                newFlowCalHistoryLiquidType.Argon = (float)f35;

                // oxygen
                float f36 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out f36))
                {
                    f36 *= 100;
                }
                newFlowCalHistoryLiquidType.Oxygen = (float)f36;

                // water
                float f37 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out f37))
                {
                    f37 *= 100;
                }
                newFlowCalHistoryLiquidType.Water = (float)f37;

                // hydrogenSulfide
                float f38 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out f38))
                {
                    f38 *= 100;
                }
                newFlowCalHistoryLiquidType.HydrogenSulfide = (float)f38;

                // helium
                float f39 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out f39))
                {
                    f39 *= 100;
                }
                newFlowCalHistoryLiquidType.Helium = (float)f39;

                // This point is reached only after every field has been set.
                bFinished = true;
            }
            catch (Exception ex)
            {
                // On any exception the method returns false, and the entry keeps whatever fields
                // were set before the failure.
                String s = System.Reflection.MethodInfo.GetCurrentMethod().Name + "," + ex.Message;
                bFinished = false;
            }

            return (bFinished);
        }
    }
}
