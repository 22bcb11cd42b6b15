/*
 * Builds one FlowCal v7 liquid history record (type 13) from a single archive record. Each field
 * is read through Archive_GetTagValue or Archive_GetAccumulations, passing the same bSwapW,
 * archive configuration and archive fact every time. Fields with no reading, or that this code
 * does not supply, are set to the FlowCal no-value markers. Flags in Mcfg decide which density and
 * volume fields are filled and whether volumes are multiplied by 1000, while the MdVf version
 * gates C prime and selects the hexane-plus composition layout. Ten configured tags in group 8 of
 * the export data map feed the user-defined fields, and the method reports success only when every
 * step runs without an exception.
 */
using System;
using System.Reflection;

using GallaTia;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Fills newFlowCalHistoryLiquidType in a fixed order: time and duration, flow time,
        /// densities, temperatures and pressures, accumulations, user-defined fields, water,
        /// pulses, orifice and factor readings, then composition. Each field is assigned before the
        /// next step starts, so an exception partway through leaves the earlier fields set and the
        /// later ones as the new object holds them. newMdVf, newMcfg, newScfg, newArchiveFact and
        /// exportDataMap are dereferenced without null checks, so a null there ends in the catch
        /// and a false return.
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
            // Stays false until the last statement of the try block runs, so any exception leads
            // to a false return.
            bool bFinished = false;

            // Created before the try so the out parameter is assigned on every path, including the
            // exception path; the caller gets a record object even when the method returns false.
            newFlowCalHistoryLiquidType = new GallaTia.FlowCal_v7_HistoryLiquidType13();

            try
            {
                // timestamp
                Int32 iTimestamp = FlowCal.nNoValue;
                // The timestamp is filled only when the archive record has a closing timestamp;
                // otherwise it keeps nNoValue. The condition checks ClosingTimestamp, while the
                // value converted is ArchiveFactDateTime.
                if (newArchiveFact.ClosingTimestamp.HasValue)
                {
                    // _fn._Epoch_FlowCal turns the record's date into a number, which is cast to
                    // Int32 to fit the record's timestamp field.
                    iTimestamp = (Int32)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iTimestamp;

                Int32 iDuration = FlowCal.nNoValue;
                // Daily archive records read the daily duration tag, and every other archive type
                // reads the hourly one, because the else branch covers any type that is not daily.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // When the lookup yields nNoValue, the duration falls back to the full period
                // length in seconds: 86400 (24 × 3600) for a daily record and 3600 for any other
                // type. For example, an hourly record with no duration tag is written with
                // Duration = 3600.
                if (iDuration == FlowCal.nNoValue)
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

                Int32 intFlowTime = FlowCal.nNoValue;
                // Flow time uses the same daily-versus-hourly tag choice as duration but has no
                // fallback, so the lookup's result goes straight to FlowTime. intFlowTime is also
                // reused later as the multiplier for derived pulses.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out intFlowTime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out intFlowTime);
                }
                newFlowCalHistoryLiquidType.FlowTime = intFlowTime;

                float fObs = FlowCal.fNoValue;
                float fCor = FlowCal.fNoValue;
                float fUnc = FlowCal.fNoValue;
                // MopA_DnsC is a nullable flag with three outcomes. Null leaves all three
                // densities at fNoValue and skips the read. True copies the single Mrsl.DnsR
                // reading into both observed and corrected density. False puts it into uncorrected
                // density only.
                if (newMcfg.MopA_DnsC != null)
                {
                    float fDns = FlowCal.fNoValue;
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

                // DensityTemperature and the later MeterTemperature are both read from
                // Mrsl.InSc.Temp, and DensityPressure and MeterPressure both from Mrsl.InSc.Pres,
                // so each pair carries the same reading.
                float fTemp = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemp);
                newFlowCalHistoryLiquidType.DensityTemperature = fTemp;


                float fDensityPressure = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fDensityPressure);
                newFlowCalHistoryLiquidType.DensityPressure = fDensityPressure;

                // Flowing density comes from its own tag, Mrsl.InSc.DnsF, separate from the
                // Mrsl.DnsR reading used for the three density fields above.
                float fFlowingDensity = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fFlowingDensity);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fFlowingDensity;

                float fMeterTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature);
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;

                float fMeterPressure = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure);
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;

                float fIndicatedVolume = FlowCal.fNoValue;
                float fIndicatedVolumeStart = FlowCal.fNoValue;
                float fIndicatedVolumeEnd = FlowCal.fNoValue;
                float fGrossVolume = FlowCal.fNoValue;
                float fGrossVolumeStart = FlowCal.fNoValue;
                float fGrossVolumeEnd = FlowCal.fNoValue;
                // These flags record whether an accumulation read succeeded. Only successful reads
                // are scaled below, so a failed read's values are never multiplied.
                bool bVolumeAvailable = false;
                bool bIndicatedVolumeAvailable = false;
                // Both branches request the GrossVolume accumulation; MopA_NdcV only decides where
                // it lands. True sends it to the three indicated-volume fields and leaves the
                // gross fields at fNoValue. False or null sends it to the gross fields and leaves
                // the indicated ones at fNoValue.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        bIndicatedVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                            out fIndicatedVolumeStart, out fIndicatedVolumeEnd, out fIndicatedVolume);
                    }
                    else
                    {
                        bVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                            out fGrossVolumeStart, out fGrossVolumeEnd, out fGrossVolume);
                    }
                }
                else
                {
                    bVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, 
                        out fGrossVolumeStart, out fGrossVolumeEnd, out fGrossVolume);
                }

                // When the accumulation unit code is MMCF, each successfully read total and its
                // start and end indices are multiplied by 1000. For example, a total of 2.5 with
                // indices 10.0 and 12.5 becomes 2500, 10000 and 12500. Any other unit code passes
                // the values through unchanged.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    // MCF (I), RK (M)
                    if (bIndicatedVolumeAvailable)
                    {
                        fIndicatedVolume *= 1000; fIndicatedVolumeStart *= 1000; fIndicatedVolumeEnd *= 1000;
                    }
                    if (bVolumeAvailable)
                    {
                        fGrossVolume *= 1000; fGrossVolumeStart *= 1000; fGrossVolumeEnd *= 1000;
                    }
                }

                // All six volume fields are written whether or not a read happened. The set that
                // MopA_NdcV did not select keeps fNoValue.
                newFlowCalHistoryLiquidType.IndicatedVolume = fIndicatedVolume;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = fIndicatedVolumeStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = fIndicatedVolumeEnd;
                newFlowCalHistoryLiquidType.GrossVolume = fGrossVolume;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = fGrossVolumeStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = fGrossVolumeEnd;

                float fGrossStandardVolume = FlowCal.fNoValue;
                float fGrossStandardVolumeStart = FlowCal.fNoValue;
                float fGrossStandardVolumeEnd = FlowCal.fNoValue;
                // bVolumeAvailable is reused for each later accumulation, so when the scaling
                // check runs it reflects only the most recent read.
                bVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out fGrossStandardVolumeStart, out fGrossStandardVolumeEnd, out fGrossStandardVolume);
                if (bVolumeAvailable)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        fGrossStandardVolume *= 1000; fGrossStandardVolumeStart *= 1000; fGrossStandardVolumeEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.GrossStandardVolume = fGrossStandardVolume;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = fGrossStandardVolumeStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = fGrossStandardVolumeEnd;

                float fMass = FlowCal.fNoValue;
                float fMassStart = FlowCal.fNoValue;
                float fMassEnd = FlowCal.fNoValue;
                // The mass call's success result is not checked, and mass is never multiplied by
                // 1000, unlike the volume totals; the three out values go to the record exactly as
                // the call writes them.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out fMassStart, out fMassEnd, out fMass);

                newFlowCalHistoryLiquidType.Mass = fMass;
                newFlowCalHistoryLiquidType.MassIndexStart = fMassStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = fMassEnd;

                // All ten user-defined fields start at no-value and keep it unless group 8 of the
                // export map supplies a tag that reads successfully. The two text fields start as
                // 11 null characters, which is the fixed width used for every text value written
                // below.
                newFlowCalHistoryLiquidType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined08 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined09 = String.Empty.PadRight(11, '\0');
                newFlowCalHistoryLiquidType.UserDefined10 = String.Empty.PadRight(11, '\0');
                // Scratch values shared by the ten user-defined reads that follow; each read
                // overwrites them before they are used.
                String sTableName = String.Empty;
                String sColumnName = String.Empty;
                String sTag = String.Empty;
                String sTagValue = String.Empty;
                float fTagValue = FlowCal.fNoValue;
                int iDotIndex = 0;
                int iIndex = 0;
                bool bTagValueAvailable = false;

                // i need tag, and convert to user tag 1..8 

                if (exportDataMap.ExportDataGroups.Count > 8)
                {
                    if (exportDataMap.ExportDataGroups[8].tExportDataGroupItem.Count >= 10)
                    {
                        // iIndex advances once per item, so the order of the blocks below fixes
                        // which configured tag lands in which user field.
                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        // Only a true result copies fTagValue into UserDefined01, so a failed read
                        // leaves the field at fNoValue. Items 1 through 7 follow the same rule for
                        // UserDefined02 to UserDefined08.
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined01 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined02 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined03 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined04 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined05 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined06 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined07 = fTagValue;
                        }

                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined08 = fTagValue;
                        }

                        // Items 8 and 9 are text tags in the form prefix.name. A tag with no dot,
                        // or whose first dot is its last character, is skipped entirely, and
                        // UserDefined09 keeps its 11 null characters. The split uses the first
                        // dot, so "A.B.C" gives prefix "A" and name "B.C".
                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        iDotIndex = sTag.IndexOf('.');
                        if (iDotIndex >= 0 && iDotIndex < (sTag.Length - 1))
                        {
                            sTableName = sTag.Substring(0, iDotIndex);
                            sColumnName = sTag.Substring(iDotIndex + 1, sTag.Length - iDotIndex - 1);
                            // A prefix of "Archive" reads a field of the archive record itself by
                            // the name after the dot. For example, "Archive.Name" gives sTableName =
                            // "Archive" and sColumnName = "Name". Any other prefix passes the whole tag to
                            // the tag lookup.
                            if (sTableName == "Archive")
                            {
                                bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                            }
                            else
                            {
                                bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sTagValue);
                            }
                            if (bTagValueAvailable == true)
                            {
                                // Text is fixed at 11 characters: shorter values are padded with
                                // null characters and longer ones are cut. For example, "ABC"
                                // becomes "ABC" plus 8 null characters, and "ABCDEFGHIJKLM"
                                // becomes "ABCDEFGHIJK".
                                if (sTagValue.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sTagValue.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sTagValue.Substring(0, 11);
                                }
                            }
                        }

                        // Item 9 uses the same dot split, Archive-prefix lookup and 11-character
                        // rule as item 8, and fills UserDefined10.
                        sTag = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                        iDotIndex = sTag.IndexOf('.');
                        if (iDotIndex >= 0 && iDotIndex < (sTag.Length - 1))
                        {
                            sTableName = sTag.Substring(0, iDotIndex);
                            sColumnName = sTag.Substring(iDotIndex + 1, sTag.Length - iDotIndex - 1);
                            if (sTableName == "Archive")
                            {
                                bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                            }
                            else
                            {
                                bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sTagValue);
                            }
                            if (bTagValueAvailable == true)
                            {
                                if (sTagValue.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sTagValue.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sTagValue.Substring(0, 11);
                                }
                            }
                        }
                    }
                }

                float fNetStandardVolume = FlowCal.fNoValue;
                float fNetStandardVolumeStart = FlowCal.fNoValue;
                float fNetStandardVolumeEnd = FlowCal.fNoValue;
                // Net standard volume, and the water volume after it, follow the same
                // read-then-scale pattern as gross standard volume, including the factor of 1000
                // for MMCF.
                bVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out fNetStandardVolumeStart, out fNetStandardVolumeEnd, out fNetStandardVolume);
                if (bVolumeAvailable)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        fNetStandardVolume *= 1000; fNetStandardVolumeStart *= 1000; fNetStandardVolumeEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.NetStandardVolume = fNetStandardVolume;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexStart = fNetStandardVolumeStart;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexEnd = fNetStandardVolumeEnd;

                float fSWVolume = FlowCal.fNoValue;
                float fSWVolumeStart = FlowCal.fNoValue;
                float fSWVolumeEnd = FlowCal.fNoValue;
                bVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.WaterVolume, newMcfg, newArchiveConfiguration, newArchiveFact,
                    out fSWVolumeStart, out fSWVolumeEnd, out fSWVolume);
                if (bVolumeAvailable)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        // MCF (I), RK (M)
                        fSWVolume *= 1000; fSWVolumeStart *= 1000; fSWVolumeEnd *= 1000;
                    }
                }

                newFlowCalHistoryLiquidType.SWVolume = fSWVolume;
                newFlowCalHistoryLiquidType.SWIndexStart = fSWVolumeStart;
                newFlowCalHistoryLiquidType.SWIndexEnd = fSWVolumeEnd;

                float fSWPercent = FlowCal.fNoValue;
                // Water percent and its correction factor are plain readings with no scaling and
                // no unit check.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Wtrc", out fSWPercent);
                newFlowCalHistoryLiquidType.SWPercent = fSWPercent;

                float fSWCorrection = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CswF", out fSWCorrection);
                newFlowCalHistoryLiquidType.SWCorrection = fSWCorrection;

                // pulses
                float fPulses = FlowCal.fNoValue;
                // Pulses are filled only when Mcls_Mtyp_Dvce is true. With Mcls_Mtyp_PriI false,
                // the count is read from the daily or hourly pulse tag; otherwise it is derived
                // from the Mrsl.InSc.DifP reading times flow time. In every other case Pulses
                // stays at fNoValue.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        String sGet = String.Empty;
                        // The pulse tag is chosen the same way as the duration and flow-time tags:
                        // the daily tag for daily records and the hourly tag for every other type.
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            sGet = "Macm.PlsK.Dy";
                        }
                        else
                        {
                            sGet = "Macm.PlsK.Hr";
                        }
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sGet, out fPulses);
                    }
                    else
                    {
                        float fPulseFactor = FlowCal.fNoValue;
                        // The derived count is computed only when the Mrsl.InSc.DifP read
                        // succeeds; a failed read leaves Pulses at fNoValue.
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fPulseFactor) == true)
                        {
                            // Skipped when flow time equals the no-value marker. For example, a
                            // reading of 2.5 over a flow time of 3600 gives 2.5 × 3600 = 9000
                            // pulses.
                            if (intFlowTime != FlowCal.fNoValue)
                            {
                                fPulses = fPulseFactor * intFlowTime;
                            }
                        }
                    }
                }

                newFlowCalHistoryLiquidType.Pulses = fPulses;

                // orificeDifferential
                float fOrificeDifferential = FlowCal.fNoValue;
                // The same Mrsl.InSc.DifP tag that can feed the derived pulse count is written
                // here, unscaled, as the orifice differential.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fOrificeDifferential);
                newFlowCalHistoryLiquidType.OrificeDifferential = fOrificeDifferential;

                // pulseIndexStart
                newFlowCalHistoryLiquidType.PulseIndexStart = FlowCal.dblNoValue;

                // pulseIndexEnd
                newFlowCalHistoryLiquidType.PulseIndexEnd = FlowCal.dblNoValue;

                // orificeExtension
                float fExtension = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryLiquidType.OrificeExtension = fExtension;

                // orificeCPrime
                float fPrmC = FlowCal.fNoValue;
                // C prime is read only when the MdVf version is at least Version1026. The &&
                // short-circuits, so on older versions the tag is never read and fPrmC stays
                // fNoValue. After a successful read, FlowCal_CPrime converts the value using the
                // archive type and the meter's unit settings.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026 && 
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
                        // The converted value replaces the reading only when FlowCal_CPrime
                        // returns true; otherwise the raw Mrsl.Cprm reading is stored.
                        fPrmC = fCPrime;
                    }
                }
                newFlowCalHistoryLiquidType.OrificeCPrime = fPrmC;

                // gasEquvivalentVolume
                newFlowCalHistoryLiquidType.GasEquivalentVolume = FlowCal.fNoValue;

                // gasEquvivalentEnergy
                newFlowCalHistoryLiquidType.GasEquivalentEnergy = FlowCal.fNoValue;

                // densitometerFactor
                newFlowCalHistoryLiquidType.DensitometerFactor = FlowCal.fNoValue;

                // meterFactor
                float fMeterFactor = FlowCal.fNoValue;
                // Meter factor and the K factor below it are stored exactly as read.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMeterFactor);
                newFlowCalHistoryLiquidType.MeterFactor = fMeterFactor;

                // kfactor
                float fKFactor = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKFactor);
                newFlowCalHistoryLiquidType.KFactor = fKFactor;

                // eqVaporPressure
                float fPressure = FlowCal.fNoValue;
                // A successful vapour-pressure reading has 14.7 added before it is stored, so 50.0
                // becomes 64.7. A failed read is stored without the addition.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.VpsA", out fPressure))
                {
                    fPressure += 14.7f;
                }
                newFlowCalHistoryLiquidType.EquilibriumVaporPressure = fPressure;

                // ctl
                float fCTL = FlowCal.fNoValue;
                // CTL, CPL and CTPL are stored as read, with no scaling; CCF is always written as
                // no-value.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtlC", out fCTL);
                newFlowCalHistoryLiquidType.CTL = fCTL;

                // cpl
                float fCPL = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CplC", out fCPL);
                newFlowCalHistoryLiquidType.CPL = fCPL;

                // ctpl
                float fCTPL = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtpC", out fCTPL);
                newFlowCalHistoryLiquidType.CTPL = fCTPL;

                // ccf
                newFlowCalHistoryLiquidType.CCF = FlowCal.fNoValue;

                // viscosity
                float fViscosity = FlowCal.fNoValue;
                // Viscosity is a plain reading stored unchanged.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fViscosity);
                newFlowCalHistoryLiquidType.Viscosity = fViscosity;

                float fSpecificHeatRatio = FlowCal.fNoValue;
                // The specific heat ratio comes from the Scfg configuration, not from the archive
                // record. A null PrmS_IsXp leaves fNoValue.
                if (newScfg.PrmS_IsXp != null)
                {
                    fSpecificHeatRatio = (float)newScfg.PrmS_IsXp;
                }
                newFlowCalHistoryLiquidType.SpecificHeatRatio = fSpecificHeatRatio;

                // carbonDioxide
                float fCarbonDioxide = FlowCal.fNoValue;
                // Each composition value is multiplied by 100 only when its read succeeds, so
                // 0.0125 is stored as 1.25. The Molf index inside each tag decides which component
                // a field receives, so changing an index moves that reading to a different field.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out fCarbonDioxide))
                {
                    fCarbonDioxide *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonDioxide = fCarbonDioxide;

                // nitrogen
                float fNitrogen = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out fNitrogen))
                {
                    fNitrogen *= 100;
                }
                newFlowCalHistoryLiquidType.Nitrogen = fNitrogen;

                // methane
                float fMethane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out fMethane))
                {
                    fMethane *= 100;
                }
                newFlowCalHistoryLiquidType.Methane = fMethane;

                // ethane
                float fEthane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out fEthane))
                {
                    fEthane *= 100;
                }
                newFlowCalHistoryLiquidType.Ethane = fEthane;

                // propane
                float fPropane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out fPropane))
                {
                    fPropane *= 100;
                }
                newFlowCalHistoryLiquidType.Propane = fPropane;

                // isobutane
                float fIsoButane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out fIsoButane))
                {
                    fIsoButane *= 100;
                }
                newFlowCalHistoryLiquidType.IsoButane = fIsoButane;

                // nButane
                float fNButane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out fNButane))
                {
                    fNButane *= 100;
                }
                newFlowCalHistoryLiquidType.NButane = fNButane;

                // isoPentane
                float fIsoPentane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out fIsoPentane))
                {
                    fIsoPentane *= 100;
                }
                newFlowCalHistoryLiquidType.IsoPentane = fIsoPentane;

                // nPentane
                float fNPentane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out fNPentane))
                {
                    fNPentane *= 100;
                }
                newFlowCalHistoryLiquidType.NPentane = fNPentane;

                // neoPentane
                float fNeoPentane = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out fNeoPentane))
                {
                    fNeoPentane *= 100;
                }
                newFlowCalHistoryLiquidType.NeoPentane = fNeoPentane;

                bool bUsesC6Plus = false;
                // The hexane-plus layout needs both an MdVf version of at least Version1029 and
                // Cmap31 equal to true. A null or false Cmap31, or an older version, uses the
                // separate hexane-through-decane layout.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                {
                    if (newMcfg.Cmap31 != null && newMcfg.Cmap31 == true)
                    {
                        bUsesC6Plus = true;
                    }
                }

                // In the hexane-plus layout, hexane comes from index 31 and heptane through decane
                // are written as fNoValue. Otherwise the five fields come from indices 14 to 18,
                // one per field.
                if (bUsesC6Plus == true)
                {
                    // hexane
                    float fHexane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out fHexane))
                    {
                        fHexane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = fHexane;
                    // heptane
                    newFlowCalHistoryLiquidType.Heptane = FlowCal.fNoValue;
                    // octane
                    newFlowCalHistoryLiquidType.Octane = FlowCal.fNoValue;
                    // nonane
                    newFlowCalHistoryLiquidType.Nonane = FlowCal.fNoValue;
                    // decane
                    newFlowCalHistoryLiquidType.Decane = FlowCal.fNoValue;
                }
                else
                {
                    // hexane
                    float fHexane = FlowCal.fNoValue;
                    // Each of the five heavy components here is read and multiplied by 100
                    // independently, so one failed read does not affect the others.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out fHexane))
                    {
                        fHexane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = fHexane;
                    // heptane
                    float fHeptane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out fHeptane))
                    {
                        fHeptane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Heptane = fHeptane;
                    // octane
                    float fOctane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out fOctane))
                    {
                        fOctane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Octane = fOctane;
                    // nonane
                    float fNonane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out fNonane))
                    {
                        fNonane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Nonane = fNonane;
                    // decane
                    float fDecane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out fDecane))
                    {
                        fDecane *= 100;
                    }
                    newFlowCalHistoryLiquidType.Decane = fDecane; 
                }

                // ethylene
                // Ethylene and propylene are always written as -32000.
                newFlowCalHistoryLiquidType.Ethylene = FlowCal.fNoValue;

                // propylene
                newFlowCalHistoryLiquidType.Propylene = FlowCal.fNoValue;

                // hydrogen
                float fHydrogen = FlowCal.fNoValue;
                // Hydrogen through helium follow the same read-and-multiply-by-100 pattern as the
                // components above, each from its own Molf index.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out fHydrogen))
                {
                    fHydrogen *= 100;
                }
                newFlowCalHistoryLiquidType.Hydrogen = fHydrogen;

                // carbonMonoxide
                float fCarbonMonoxide = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out fCarbonMonoxide))
                {
                    fCarbonMonoxide *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonMonoxide = fCarbonMonoxide;

                // argon
                float fArgon = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out fArgon))
                {
                    fArgon *= 100;
                }
                newFlowCalHistoryLiquidType.Argon = fArgon;

                // oxygen
                float fOxygen = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out fOxygen))
                {
                    fOxygen *= 100;
                }
                newFlowCalHistoryLiquidType.Oxygen = fOxygen;

                // water
                float fWater = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out fWater))
                {
                    fWater *= 100;
                }
                newFlowCalHistoryLiquidType.Water = fWater;

                // hydrogenSulfide
                float fHydrogenSulfide = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out fHydrogenSulfide))
                {
                    fHydrogenSulfide *= 100;
                }
                newFlowCalHistoryLiquidType.HydrogenSulfide = fHydrogenSulfide;

                // helium
                float fHelium = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out fHelium))
                {
                    fHelium *= 100;
                }
                newFlowCalHistoryLiquidType.Helium = fHelium;

                // Reached only when no step threw, which makes this the single place where a true
                // result is set.
                bFinished = true;
            }
            catch (Exception ex)
            {
                String s = System.Reflection.MethodInfo.GetCurrentMethod().Name + "," + ex.Message;
                // An exception from any lookup, conversion or export-map index ends the fill here,
                // and the method returns false with the record only partly filled.
                bFinished = false;
            }

            return (bFinished);
        }
    }
}
