/*
 * Builds one FlowCal v7 liquid history record (type 12) from a single archive record, as one part
 * of the partial Export class. FlowCal_FlowDataHistory fills the record field by field. It reads
 * single tags through Archive_GetTagValue and accumulator kinds through Archive_GetAccumulations,
 * choosing daily or hourly tags from the archive type. Each value starts from one of the FlowCal
 * no-value constants. The meter configuration decides which density and volume fields are filled
 * and whether volumes are multiplied by 1000. The station configuration supplies the specific heat
 * ratio, the device version gates C-prime, and group 8 of the export data map names the
 * user-defined tags.
 */
using System;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Data.SqlClient;
using GallaTia;
using WELBERIA;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Fills newFlowCalHistoryLiquidType from one archive record and returns true only if every
        /// step runs without an exception. bSwapW is passed unchanged to every tag and accumulation
        /// read. newMdVf, newMcfg and newScfg are only read, for version, meter flags, units and
        /// the specific heat ratio. The out record is created before the try block, so on failure
        /// the caller still gets an object, holding whatever fields were set before the exception.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW,
            MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact,
            ExportDataMap exportDataMap,
            out FlowCal_v7_HistoryLiquidType12 newFlowCalHistoryLiquidType)
        {
            // Stays false unless the final assignment at the end of the try block is reached.
            bool breturn = false;

            // Created outside the try so the out parameter is assigned on every path, including
            // the exception path.
            newFlowCalHistoryLiquidType = new FlowCal_v7_HistoryLiquidType12();

            try
            {
                // TimeStamp

                int iTimeRecorded = FlowCal.nNoValue;
                // The null check is on ClosingTimestamp, but the converted value comes from
                // ArchiveFactDateTime. With no closing timestamp, TimeStamp stays
                // FlowCal.nNoValue.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    // _fn._Epoch_FlowCal converts the archive date and time to a number, which is
                    // cast to int for the record.
                    iTimeRecorded = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iTimeRecorded;

                // Duration

                int iDuration = FlowCal.nNoValue;
                // Daily archives read the daily duration tag and every other archive type reads
                // the hourly one. The same split is used for flow time and pulse count below.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // If the read leaves the duration at the no-value marker, the nominal period
                // length is used instead.
                if (iDuration == FlowCal.nNoValue)
                {
                    // A daily record falls back to 86400 seconds (24 × 3600) and any other record
                    // to 3600 seconds.
                    iDuration = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily) ? 86400 : 3600;
                }
                newFlowCalHistoryLiquidType.Duration = iDuration;

                // FlowTime

                int iFlowTime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    // Flow time has no fallback, so an unreadable tag leaves FlowCal's no-value
                    // marker in the record. The Pulses step below reuses iFlowTime.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowTime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowTime);
                }
                // iFlowTime is kept in scope because the differential-pressure pulse estimate
                // further down multiplies by it.
                newFlowCalHistoryLiquidType.FlowTime = iFlowTime;

                // Densities

                float fDensityObserved = FlowCal.fNoValue;
                float fDensityCorrected = FlowCal.fNoValue;
                float fDensityUncorrected = FlowCal.fNoValue;
                // MopA_DnsC is a nullable flag. Null leaves all three densities at fNoValue. True
                // copies the "Mrsl.DnsR" reading into both observed and corrected density. False
                // puts it into uncorrected density only.
                if (newMcfg.MopA_DnsC != null)
                {
                    float fDensityAny = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fDensityAny);
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fDensityObserved = fDensityAny;
                        fDensityCorrected = fDensityAny;
                    }
                    else
                    {
                        fDensityUncorrected = fDensityAny;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fDensityObserved;
                newFlowCalHistoryLiquidType.CorrectedDensity = fDensityCorrected;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fDensityUncorrected;

                float fDensityTemperature = FlowCal.fNoValue;
                // DensityTemperature and MeterTemperature below both read "Mrsl.InSc.Temp", so the
                // two fields always carry the same value. Likewise, DensityPressure and
                // MeterPressure both read "Mrsl.InSc.Pres".
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fDensityTemperature);
                newFlowCalHistoryLiquidType.DensityTemperature = fDensityTemperature;

                float fDensityPressure = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fDensityPressure);
                newFlowCalHistoryLiquidType.DensityPressure = fDensityPressure;

                float fMeterFlowingDensity = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fMeterFlowingDensity);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fMeterFlowingDensity;

                float fMeterTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature);
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;

                float fMeterPressure = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure);
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;

                // Volumes

                float volume_accumulation = FlowCal.fNoValue;
                float volume_indexStart = FlowCal.fNoValue;
                float volume_indexEnd = FlowCal.fNoValue;

                float volume_accumulationGross = FlowCal.fNoValue;
                float volume_indexStartGross = FlowCal.fNoValue;
                float volume_indexEndGross = FlowCal.fNoValue;

                // bFoundVolume_Any marks that the indicated-volume set was read, and
                // bFoundVolume_Gross marks the gross set. Only a set that was found is scaled by
                // the unit check below.
                bool bFoundVolume_Any = false;
                bool bFoundVolume_Gross = false;

                // Every branch requests the GrossVolume accumulation. When MopA_NdcV is true, the
                // results go into the indicated-volume locals. When it is false or null, they go
                // into the gross locals. The other set stays at fNoValue.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        #region Net
                        bFoundVolume_Any = Archive_GetAccumulations(bSwapW,
                            RkCf.eAcmK.GrossVolume,
                            newMcfg,
                            newArchiveConfiguration,
                            newArchiveFact,
                            out volume_indexStart,
                            out volume_indexEnd,
                            out volume_accumulation);
                        #endregion
                    }
                    else
                    {
                        #region Gross
                        // Reached when MopA_NdcV is false. The outcome is the same as in the null
                        // branch below.
                        bFoundVolume_Gross = Archive_GetAccumulations(bSwapW,
                            RkCf.eAcmK.GrossVolume,
                            newMcfg,
                            newArchiveConfiguration,
                            newArchiveFact,
                            out volume_indexStartGross,
                            out volume_indexEndGross,
                            out volume_accumulationGross);
                        #endregion
                    }
                }
                else
                {
                    // A null MopA_NdcV is handled like false: gross fields are filled and
                    // indicated fields stay at fNoValue.
                    bFoundVolume_Gross = Archive_GetAccumulations(bSwapW,
                        RkCf.eAcmK.GrossVolume,
                        newMcfg,
                        newArchiveConfiguration,
                        newArchiveFact,
                        out volume_indexStartGross,
                        out volume_indexEndGross,
                        out volume_accumulationGross);
                }


                // When the volume unit setting equals the MMCF enum value, the accumulation and
                // both indexes are multiplied by 1000. For example, an accumulation of 2.5 becomes
                // 2500. Sets that were not found are left as fNoValue and are not scaled.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    if (bFoundVolume_Any)
                    {
                        volume_accumulation *= 1000.0f;
                        volume_indexStart *= 1000.0f;
                        volume_indexEnd *= 1000.0f;
                    }
                    if (bFoundVolume_Gross)
                    {
                        volume_accumulationGross *= 1000.0f;
                        volume_indexStartGross *= 1000.0f;
                        volume_indexEndGross *= 1000.0f;
                    }
                }
                
                newFlowCalHistoryLiquidType.IndicatedVolume = volume_accumulation;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = volume_indexStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = volume_indexEnd;
                newFlowCalHistoryLiquidType.GrossVolume = volume_accumulationGross;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = volume_indexStartGross;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = volume_indexEndGross;

                // GrossStandardVolume

                float volume_accumulationStd = FlowCal.fNoValue;
                float volume_indexStartStd = FlowCal.fNoValue;
                float volume_indexEndStd = FlowCal.fNoValue;

                // bFoundVolume_Any is reused here for the gross standard volume read. Its earlier
                // value has already been used by the scaling step above.
                bFoundVolume_Any = Archive_GetAccumulations(bSwapW,
                    RkCf.eAcmK.GrossStandardVolume,
                    newMcfg,
                    newArchiveConfiguration,
                    newArchiveFact,
                    out volume_indexStartStd,
                    out volume_indexEndStd,
                    out volume_accumulationStd);
                if (bFoundVolume_Any)
                {
                    // Same MMCF × 1000 scaling as the other volume sets, applied only when the
                    // accumulation was found.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        volume_accumulationStd *= 1000.0f;
                        volume_indexStartStd *= 1000.0f;
                        volume_indexEndStd *= 1000.0f;
                    }
                }

                newFlowCalHistoryLiquidType.GrossStandardVolume = volume_accumulationStd;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = volume_indexStartStd;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = volume_indexEndStd;

                // Mass
                float mass_accumulation = FlowCal.fNoValue;
                float mass_indexStart = FlowCal.fNoValue;
                float mass_indexEnd = FlowCal.fNoValue;
                // The success flag is ignored and no unit scaling is applied to mass, so the three
                // mass values go into the record exactly as returned.
                Archive_GetAccumulations(bSwapW,
                    RkCf.eAcmK.Mass,
                    newMcfg,
                    newArchiveConfiguration,
                    newArchiveFact,
                    out mass_indexStart,
                    out mass_indexEnd,
                    out mass_accumulation);
                newFlowCalHistoryLiquidType.Mass = mass_accumulation;
                newFlowCalHistoryLiquidType.MassIndexStart = mass_indexStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = mass_indexEnd;

                // User Defined

                newFlowCalHistoryLiquidType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined08 = FlowCal.fNoValue;
                // The two text user fields are fixed at 11 characters. Their default is 11 NUL
                // characters, which stays in place when a tag is missing or unreadable.
                newFlowCalHistoryLiquidType.UserDefined09 = String.Empty.PadRight(11, '\0');
                newFlowCalHistoryLiquidType.UserDefined10 = String.Empty.PadRight(11, '\0');

                string tagPrefix = String.Empty;
                string tagSuffix = String.Empty;

                string tag = string.Empty;
                // The user-defined tags come from export data group 8 of the map. That group must
                // have at least 10 items. Items 0 to 7 feed the numeric fields and items 8 and 9
                // feed the text fields, taken in order by iIndex.
                int i_UDx = 8;

                float fDataValue = FlowCal.fNoValue;
                int iIndex = 0;

                string sDataValue = string.Empty;
                bool bSuccess = false;

                // Group index 8 exists only when there are at least 9 groups. If it is missing, or
                // has fewer than 10 items, every user-defined field keeps its default.
                if (exportDataMap.ExportDataGroups.Count > i_UDx)
                {
                    if (exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem.Count >= 10)
                    {
                        // UDF 1 thru 8

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        // iIndex++ advances through items 0 to 7 in order, so item n feeds
                        // UserDefined0(n+1). Reordering these blocks would shift tags onto the
                        // wrong fields.
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined01 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined02 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined03 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined04 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined05 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined06 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined07 = fDataValue;
                        }

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out fDataValue);
                        if (bSuccess)
                        {
                            newFlowCalHistoryLiquidType.UserDefined08 = fDataValue;
                        }

                        // UDF 9 thru 10

                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        // The text fields need a tag with a dot that is not the last character.
                        // For example, "Archive.X" splits into prefix "Archive" and suffix "X".
                        // "Abc." and a tag with no dot skip the read and keep the NUL default.
                        int iDelimiter = tag.IndexOf('.');
                        if ((iDelimiter >= 0) && (iDelimiter < (tag.Length - 1)))
                        {
                            tagPrefix = tag.Substring(0, iDelimiter);
                            tagSuffix = tag.Substring(iDelimiter + 1, (tag.Length - iDelimiter - 1));
                            // The prefix "Archive" reads a property of the archive record itself
                            // through GetValue with the suffix only. Any other prefix reads the
                            // full tag through the string overload of Archive_GetTagValue.
                            if (tagPrefix == "Archive")
                            {
                                bSuccess = newArchiveFact.GetValue(tagSuffix, out sDataValue);
                            }
                            else
                            {
                                bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out sDataValue);
                            }
                            if (bSuccess)
                            {
                                // Values are forced to exactly 11 characters. For example, "ABC"
                                // is padded with 8 NULs, and a 15-character value keeps only its
                                // first 11 characters.
                                if (sDataValue.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sDataValue.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sDataValue.Substring(0, 11);
                                }
                            }
                        }

                        // The tenth item (index 9) goes through the same split, read and
                        // 11-character handling to fill UserDefined10.
                        tag = exportDataMap.ExportDataGroups[i_UDx].tExportDataGroupItem[iIndex++].tag;
                        iDelimiter = tag.IndexOf('.');
                        if ((iDelimiter >= 0) && (iDelimiter < (tag.Length - 1)))
                        {
                            tagPrefix = tag.Substring(0, iDelimiter);
                            tagSuffix = tag.Substring(iDelimiter + 1, (tag.Length - iDelimiter - 1));
                            if (tagPrefix == "Archive")
                            {
                                bSuccess = newArchiveFact.GetValue(tagSuffix, out sDataValue);
                            }
                            else
                            {
                                bSuccess = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, tag, out sDataValue);
                            }
                            if (bSuccess)
                            {
                                if (sDataValue.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sDataValue.PadRight(11, '\0');
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sDataValue.Substring(0, 11);
                                }
                            }
                        }
                    }
                }

                // NetStandardVolume
                {
                    float netstdvol_accumulation = FlowCal.fNoValue;
                    float netstdvol_indexStart = FlowCal.fNoValue;
                    float netstdvol_indexEnd = FlowCal.fNoValue;

                    // Net standard volume uses the NetVolume accumulator. It is scaled by 1000
                    // only when the read succeeds and the unit is MMCF.
                    bSuccess = Archive_GetAccumulations(bSwapW,
                        RkCf.eAcmK.NetVolume,
                        newMcfg,
                        newArchiveConfiguration,
                        newArchiveFact,
                        out netstdvol_indexStart,
                        out netstdvol_indexEnd,
                        out netstdvol_accumulation);
                    if (bSuccess)
                    {
                        if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                        {
                            netstdvol_accumulation *= 1000.0f;
                            netstdvol_indexStart *= 1000.0f;
                            netstdvol_indexEnd *= 1000.0f;
                        }
                    }
                    newFlowCalHistoryLiquidType.NetStandardVolume = netstdvol_accumulation;
                    newFlowCalHistoryLiquidType.NetStandardVolumeIndexStart = netstdvol_indexStart;
                    newFlowCalHistoryLiquidType.NetStandardVolumeIndexEnd = netstdvol_indexEnd;
                }

                // SWVolume
                {
                    float sw_accumulation = FlowCal.fNoValue;
                    float sw_indexStart = FlowCal.fNoValue;
                    float sw_indexEnd = FlowCal.fNoValue;

                    // Water volume follows the same pattern as net standard volume, using the
                    // WaterVolume accumulator and the same MMCF × 1000 rule.
                    bSuccess = Archive_GetAccumulations(bSwapW,
                        RkCf.eAcmK.WaterVolume,
                        newMcfg,
                        newArchiveConfiguration,
                        newArchiveFact,
                        out sw_indexStart,
                        out sw_indexEnd,
                        out sw_accumulation);
                    if (bSuccess)
                    {
                        if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                        {
                            sw_accumulation *= 1000.0f;
                            sw_indexStart *= 1000.0f;
                            sw_indexEnd *= 1000.0f;
                        }
                    }
                    newFlowCalHistoryLiquidType.SWVolume = sw_accumulation;
                    newFlowCalHistoryLiquidType.SWIndexStart = sw_indexStart;
                    newFlowCalHistoryLiquidType.SWIndexEnd = sw_indexEnd;
                }

                // SWPercent
                float fWTRC = FlowCal.fNoValue;
                // SWPercent and SWCorrection are copied as read, with no unit conversion.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Wtrc", out fWTRC);
                newFlowCalHistoryLiquidType.SWPercent = fWTRC;

                // SWCorrection
                float fSWCorrection = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CswF", out fSWCorrection);
                newFlowCalHistoryLiquidType.SWCorrection = fSWCorrection;

                // Pulses
                {
                    float fPulses = FlowCal.fNoValue;
                    // Pulses are filled only when Mcls_Mtyp_Dvce is true, and any other value
                    // leaves them at fNoValue. The source then depends on Mcls_Mtyp_PriI.
                    if (newMcfg.Mcls_Mtyp_Dvce == true)
                    {
                        // When Mcls_Mtyp_PriI is false, the pulse count comes directly from the
                        // daily or hourly "Macm.PlsK" tag.
                        if (newMcfg.Mcls_Mtyp_PriI == false)
                        {
                            string strTagPulseCount = string.Empty;
                            if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                            {
                                strTagPulseCount = "Macm.PlsK.Dy";
                            }
                            else
                            {
                                strTagPulseCount = "Macm.PlsK.Hr";
                            }
                            Archive_GetTagValue(
                              bSwapW, newArchiveConfiguration, newArchiveFact, strTagPulseCount,
                              out fPulses);
                        }
                        else
                        {
                            float fDifferentialPressure = FlowCal.fNoValue;
                            // Otherwise pulses are estimated as differential pressure times flow
                            // time. For example, 50 × 3600 s gives 180000. If the differential
                            // pressure read fails or flow time is the no-value marker, fPulses
                            // stays unset.
                            if (Archive_GetTagValue(
                                bSwapW,
                                newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP",
                                out fDifferentialPressure))
                            {
                                if (iFlowTime != FlowCal.fNoValue)
                                {
                                    fPulses = fDifferentialPressure * iFlowTime;
                                }
                            }
                        }
                    }
                    newFlowCalHistoryLiquidType.Pulses = fPulses;
                }

                // OrificeDifferential
                {
                    // OrificeDifferential reads the same "Mrsl.InSc.DifP" tag as the pulse
                    // estimate, but it is stored raw and without any meter-type condition.
                    float fOrificeDifferential = FlowCal.fNoValue;
                    Archive_GetTagValue(
                       bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP",
                       out fOrificeDifferential);
                    newFlowCalHistoryLiquidType.OrificeDifferential = fOrificeDifferential;
                }

                // PulseIndexStart
                newFlowCalHistoryLiquidType.PulseIndexStart = FlowCal.dblNoValue;

                // PuslseIndexEnd
                {
                    // No pulse index is read from the archive, so both pulse index fields are
                    // always the double no-value marker.
                    newFlowCalHistoryLiquidType.PulseIndexEnd = FlowCal.dblNoValue;
                }

                // OrificeExtension
                {
                    float fOrificeExtension = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fOrificeExtension);
                    newFlowCalHistoryLiquidType.OrificeExtension = fOrificeExtension;
                }

                // OrificeCPrime
                {
                    float fOrificeCPrime = FlowCal.fNoValue;
                    // C-prime is read only for device versions at or above Version1026. Older
                    // devices keep fNoValue.
                    if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                    {
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fOrificeCPrime))
                        {
                            float fCPrime;
                            // The raw reading is converted by FlowCal_CPrime using the archive
                            // type and three meter configuration fields. If the conversion fails,
                            // the unconverted reading is stored.
                            if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fOrificeCPrime, out fCPrime))
                            {
                                fOrificeCPrime = fCPrime;
                            }
                        }
                    }
                    newFlowCalHistoryLiquidType.OrificeCPrime = fOrificeCPrime;
                }

                // GasEquivalentVolume
                newFlowCalHistoryLiquidType.GasEquivalentVolume = FlowCal.fNoValue;

                // GasEquivalentEnergy
                newFlowCalHistoryLiquidType.GasEquivalentEnergy = FlowCal.fNoValue;

                // DensitometerFactor
                newFlowCalHistoryLiquidType.DensitometerFactor = FlowCal.fNoValue;

                // MeterFactor
                {
                    float fMeterFactor = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMeterFactor);
                    newFlowCalHistoryLiquidType.MeterFactor = fMeterFactor;
                }

                // KFactor
                {
                    float fKFactor = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKFactor);
                    newFlowCalHistoryLiquidType.KFactor = fKFactor;
                }

                // EquilibriumVaporPressure
                {
                    float fEVP = FlowCal.fNoValue;
                    // The offset is added only when the read succeeds. For example, a reading of
                    // 10.0 is stored as 24.7, while a failed read keeps the no-value marker
                    // unshifted.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.VpsA", out fEVP))
                    {
                        // Add 14.7 to make it consistent on the FlowCal side.
                        fEVP += 14.7f;
                    }
                    newFlowCalHistoryLiquidType.EquilibriumVaporPressure = fEVP;
                }

                // CTL
                {
                    // CTL, CPL and CTPL are each copied straight from their tags, with no
                    // cross-check between them.
                    float fCTL = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtlC", out fCTL);
                    newFlowCalHistoryLiquidType.CTL = fCTL;
                }

                // CPL
                {
                    float fCPL = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CplC", out fCPL);
                    newFlowCalHistoryLiquidType.CPL = fCPL;
                }

                // CTPL
                {
                    float fCTPL = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtpC", out fCTPL);
                    newFlowCalHistoryLiquidType.CTPL = fCTPL;
                }

                // CCF
                newFlowCalHistoryLiquidType.CCF = FlowCal.fNoValue;

                // Viscosity
                {
                    float fViscosity = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fViscosity);
                    newFlowCalHistoryLiquidType.Viscosity = fViscosity;
                }

                // SpecificHeatRatio
                float fSpecificHeatRatio = FlowCal.fNoValue;
                // Unlike the other fields, the specific heat ratio comes from the station
                // configuration rather than the archive record. A null configuration value leaves
                // fNoValue.
                if (newScfg.PrmS_IsXp != null)
                {
                    fSpecificHeatRatio = (float)newScfg.PrmS_IsXp;
                }
                newFlowCalHistoryLiquidType.SpecificHeatRatio = fSpecificHeatRatio;

                // Reached only when no step above threw an exception, so true means every field
                // has been assigned.
                breturn = true;
            }
            catch (Exception emsg)
            {
                // The method name and exception message are combined into a local string. The
                // method returns false, and the partly filled record stays in the out parameter.
                string sMethodName = string.Concat(MethodBase.GetCurrentMethod().Name, ",", emsg.Message);
                breturn = false;
            }

            return breturn;
        }
    }
}
