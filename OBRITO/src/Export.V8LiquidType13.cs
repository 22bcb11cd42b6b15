/*
 * Builds one liquid history record of the FlowCal v8 type-13 layout from a single archive fact. It
 * combines tag reads from the archive, flags and units from the meter configuration, one value
 * from the station configuration, and user-chosen tags from the export data map. The method fills
 * the record in a fixed order: time fields, densities and conditions, volume and mass
 * accumulations scaled by the volume unit, ten user-defined slots, then further volumes, pulses,
 * orifice data, correction factors and gas composition. Any field that cannot be read keeps a
 * FlowCal no-value sentinel. The method returns true when the whole sequence finishes and false if
 * anything throws.
 */
using WELBERIA;
using GallaTia;
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Returns true once every field has been set; the record comes back through the out
        /// parameter even on failure. bSwapW, the archive configuration and the fact are passed
        /// unchanged to every Archive_GetTagValue and Archive_GetAccumulations call. newMcfg
        /// supplies the flags that choose branches and the volume unit, newMdVf gates two features
        /// by version, and exportDataMap supplies the user-defined tags.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v8_HistoryLiquidType13 newFlowCalHistoryLiquidType)
        {
            bool retVal = false;
            // The record is created before the try block so the out parameter is assigned on every
            // path; after an exception the caller still gets an object, with only the fields set
            // before the failure.
            newFlowCalHistoryLiquidType = new FlowCal_v8_HistoryLiquidType13();

            // Any exception from a read, a cast or the export-map indexing below is caught at the
            // end and turns into a false return.
            try
            {
                int iEpoch = FlowCal.nNoValue;
                // The epoch is computed only when the fact has a closing timestamp, but the value
                // converted is ArchiveFactDateTime, cast to int. Without a closing timestamp
                // TimeStamp stays FlowCal.nNoValue.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iEpoch = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iEpoch;

                int iDuration = FlowCal.nNoValue;
                // Daily facts read the Dy duration tag; every other archive type falls through to
                // the Hr tag. The flow-time read below uses the same split.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // If the read yields the nNoValue sentinel, a default period length in seconds is
                // used: a daily fact gets 86400 (24 × 3600) and any other type gets 3600.
                if (iDuration == FlowCal.nNoValue)
                {
                    iDuration = ArchiveFact.eArchiveType.daily == newArchiveFact.ArchiveType ? 86400 : 3600;
                }
                newFlowCalHistoryLiquidType.Duration = iDuration;

                int iFlowtime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowtime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowtime);
                }
                // FlowTime gets no fallback. This same iFlowtime is used again later to turn a
                // differential reading into the Pulses value.
                newFlowCalHistoryLiquidType.FlowTime = iFlowtime;

                float fTagValueSingle = FlowCal.fNoValue;
                float fTagValueSingleObserved = FlowCal.fNoValue;
                float fTagValueSingleCorrected = FlowCal.fNoValue;
                float fTagValueSingleUncorrected = FlowCal.fNoValue;
                // MopA_DnsC decides where the Mrsl.DnsR reading goes. true sends it to both the
                // observed and the corrected density, false sends it only to the uncorrected
                // density, and null skips the read so all three stay at fNoValue. In each case the
                // fields not chosen keep the sentinel.
                if (newMcfg.MopA_DnsC != null)
                {
                    fTagValueSingle = FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fTagValueSingle);
                    // Comparing a nullable flag with true is false for both false and null, but
                    // null has already been ruled out by the outer check.
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fTagValueSingleObserved = fTagValueSingle;
                        fTagValueSingleCorrected = fTagValueSingle;
                    }
                    else
                    {
                        fTagValueSingleUncorrected = fTagValueSingle;
                    }
                }
                else
                {
                    fTagValueSingleObserved = FlowCal.fNoValue;
                    fTagValueSingleCorrected = FlowCal.fNoValue;
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fTagValueSingleObserved;
                newFlowCalHistoryLiquidType.CorrectedDensity = fTagValueSingleCorrected;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fTagValueSingleUncorrected;

                // Density temperature, density pressure and meter flowing density come straight
                // from the Mrsl.InSc tags, with no unit conversion.
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTagValueSingle);
                newFlowCalHistoryLiquidType.DensityTemperature = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fTagValueSingle);
                newFlowCalHistoryLiquidType.DensityPressure = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fTagValueSingle);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fTagValueSingle;

                // MeterTemperature and MeterPressure read the same Mrsl.InSc.Temp and
                // Mrsl.InSc.Pres tags as DensityTemperature and DensityPressure, so each pair
                // carries the same value.
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTagValueSingle);
                newFlowCalHistoryLiquidType.MeterTemperature = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fTagValueSingle);
                newFlowCalHistoryLiquidType.MeterPressure = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                float fIndexStart = FlowCal.fNoValue;
                float fIndexEnd = FlowCal.fNoValue;
                float fIndicatedVolume = FlowCal.fNoValue;
                float fGrossVolumeStart = FlowCal.fNoValue;
                float fGrossVolumeEnd = FlowCal.fNoValue;
                float fGrossVolume = FlowCal.fNoValue;
                bool bVolumeAvailable = false;
                bool bGrossVolumeAvailable = false;
                // Both branches read the GrossVolume accumulation, and MopA_NdcV decides which
                // field set receives it. true fills the indicated-volume fields, while false or
                // null fills the gross-volume fields. Only one set is filled per record; the other
                // keeps fNoValue and its availability flag stays false.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        bVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.GrossVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fIndexStart
                                                , out fIndexEnd
                                                , out fIndicatedVolume);
                    }
                    else
                    {
                        bGrossVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.GrossVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fGrossVolumeStart
                                                , out fGrossVolumeEnd
                                                , out fGrossVolume);
                    }
                }
                else
                {
                    bGrossVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.GrossVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fGrossVolumeStart
                                                , out fGrossVolumeEnd
                                                , out fGrossVolume);
                }

                // When the accumulated-volume unit is the MMCF enumeration value, each value and
                // both of its indexes are multiplied by 1000; for example, 2.5 becomes 2500.
                // Scaling happens only when the matching read reported success, so a fNoValue
                // sentinel is never multiplied.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    if (bVolumeAvailable == true)
                    {
                        fIndicatedVolume *= 1000;
                        fIndexStart *= 1000;
                        fIndexEnd *= 1000;
                    }
                    if (bGrossVolumeAvailable == true)
                    {
                        fGrossVolume *= 1000;
                        fGrossVolumeStart *= 1000;
                        fGrossVolumeEnd *= 1000;
                    }
                }
                // All six fields are assigned on every path. The set that was not read passes its
                // fNoValue defaults through.
                newFlowCalHistoryLiquidType.IndicatedVolume = fIndicatedVolume;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = fIndexStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = fIndexEnd;
                newFlowCalHistoryLiquidType.GrossVolume = fGrossVolume;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = fGrossVolumeStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = fGrossVolumeEnd;

                float fGrossStandardVolumeStart = FlowCal.fNoValue;
                float fGrossStandardVolumeEnd = FlowCal.fNoValue;
                float fGrossStandardVolume = FlowCal.fNoValue;
                // bGrossVolumeAvailable is reused here, so from this point it reflects only the
                // GrossStandardVolume read; the gross-volume result above has already been
                // applied.
                bGrossVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.GrossStandardVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fGrossStandardVolumeStart
                                                , out fGrossStandardVolumeEnd
                                                , out fGrossStandardVolume);

                // The same MMCF rule applies: the values are scaled by 1000 only after a
                // successful read.
                if (bGrossVolumeAvailable == true)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fGrossStandardVolume *= 1000;
                        fGrossStandardVolumeStart *= 1000;
                        fGrossStandardVolumeEnd *= 1000;
                    }
                }
                newFlowCalHistoryLiquidType.GrossStandardVolume = fGrossStandardVolume;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = fGrossStandardVolumeStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = fGrossStandardVolumeEnd;

                fTagValueSingle = FlowCal.fNoValue;
                float fMassStart = FlowCal.fNoValue;
                float fMassEnd = FlowCal.fNoValue;
                // The success flag of the mass accumulation is not captured. Mass and its indexes
                // are stored as read, with no MMCF scaling, unlike the volume accumulations.
                Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.Mass
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fMassStart
                                                , out fMassEnd
                                                , out fTagValueSingle);
                newFlowCalHistoryLiquidType.Mass = fTagValueSingle;
                newFlowCalHistoryLiquidType.MassIndexStart = fMassStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = fMassEnd;

                // The eight numeric user slots start at fNoValue, and each keeps it unless the
                // matching export item is read below.
                newFlowCalHistoryLiquidType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined08 = FlowCal.fNoValue;
                // The two text user slots are fixed at 11 characters. They start as 11 NUL
                // characters so that an unread slot still has full width.
                newFlowCalHistoryLiquidType.UserDefined09 = string.Empty.PadRight(11, (char)0);
                newFlowCalHistoryLiquidType.UserDefined10 = string.Empty.PadRight(11, (char)0);

                // Items 0-7: user historical data 1-8 (numeric)
                // Items 8-9: user historical data 9-10 (text)
                string sTableName = string.Empty;
                string sColumnName = string.Empty;
                string sPath = string.Empty;
                string sData = string.Empty;
                float fTag = FlowCal.fNoValue;
                int indx = 0;
                int iExportGroup = 8;
                bool bTagValueAvailable = false;
                // User values come only from export group index 8. Count >= 9 guarantees that
                // index exists. The item check then needs at least ten items, because items 0
                // through 9 are indexed without further bounds checks. With fewer groups or items,
                // all ten user slots keep their defaults.
                if (exportDataMap.ExportDataGroups.Count >= iExportGroup + 1)
                {
                    if (exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem.Count >= 10)
                    {
                        // indx++ walks the items in order, so items 0 to 7 map to UserDefined01 to
                        // UserDefined08. sPath is assigned inline, but only the read result is
                        // used. A failed read leaves that slot at fNoValue.
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined01 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined02 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined03 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined04 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined05 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined06 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined07 = fTag;
                        }
                        bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag, out fTag);
                        if (bTagValueAvailable == true)
                        {
                            newFlowCalHistoryLiquidType.UserDefined08 = fTag;
                        }
                        // Item 8 is a text value, and its tag is split at the first dot into a
                        // table name and a column name. For "Archive.Note" the dot is at index 7,
                        // giving table "Archive" and column "Note" (length 12 − 7 − 1 = 4).
                        sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag;
                        int iDotIndx = sPath.IndexOf('.');
                        // A path with no dot, or with the dot as its last character, is skipped,
                        // and UserDefined09 keeps its NUL padding.
                        if (iDotIndx >= 0 && iDotIndx < sPath.Length - 1)
                        {
                            sTableName = sPath.Substring(0, iDotIndx);
                            sColumnName = sPath.Substring(iDotIndx + 1, sPath.Length - iDotIndx - 1);
                            // The table name "Archive" reads the column directly from the fact
                            // through GetValue. Any other prefix is read as an archive tag through
                            // the string overload of Archive_GetTagValue, using the full path.
                            if (sTableName == "Archive")
                            {
                                bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sData);
                            }
                            else
                            {
                                bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath, out sData);
                            }

                            if (bTagValueAvailable == true)
                            {
                                // The text is made exactly 11 characters long. "ABC" gets 8 NULs
                                // appended, while a 15-character value keeps only its first 11
                                // characters.
                                if (sData.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sData.PadRight(11, (char)0);
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined09 = sData.Substring(0, 11);
                                }
                            }
                        }
                        // indx is now 9, so the last item goes through the same split, lookup and
                        // 11-character fitting into UserDefined10.
                        sPath = exportDataMap.ExportDataGroups[iExportGroup].tExportDataGroupItem[indx++].tag;
                        iDotIndx = sPath.IndexOf('.');
                        if (iDotIndx >= 0 && iDotIndx < sPath.Length - 1)
                        {
                            sTableName = sPath.Substring(0, iDotIndx);
                            sColumnName = sPath.Substring(iDotIndx + 1, sPath.Length - iDotIndx - 1);
                            if (sTableName == "Archive")
                            {
                                bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sData);
                            }
                            else
                            {
                                bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPath, out sData);
                            }

                            if (bTagValueAvailable == true)
                            {
                                if (sData.Length < 11)
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sData.PadRight(11, (char)0);
                                }
                                else
                                {
                                    newFlowCalHistoryLiquidType.UserDefined10 = sData.Substring(0, 11);
                                }
                            }
                        }
                    }
                }

                // Observed Density
                float fTagValueObservedDensityRd = FlowCal.fNoValue;
                float fTagValueObservedDensityAt = FlowCal.fNoValue;
                // The null check is on Mcls_Mtyp, but Mcls_Mtyp_DnsU.Value is what gets read. That
                // is safe: DnsU is derived from Mcls_Mtyp, so it is null only when Mcls_Mtyp is.
                if (newMcfg.Mcls_Mtyp != null)
                {
                    // Both cases read the same Mrsl.DnAT tag, and the density unit decides the
                    // target. Rd60 fills the relative-density field, Grav fills the API-degrees
                    // field, and any other unit leaves both at fNoValue.
                    switch (newMcfg.Mcls_Mtyp_DnsU.Value)
                    {
                        case (byte)Mcfg.eMcls_Mtyp_DnsU.Rd60:
                            Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fTagValueObservedDensityRd);
                            break;
                        case (byte)Mcfg.eMcls_Mtyp_DnsU.Grav:
                            Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fTagValueObservedDensityAt);
                            break;
                        default:
                            break;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensityInRelativeDensity = fTagValueObservedDensityRd;
                newFlowCalHistoryLiquidType.ObservedDensityInAPIDegrees = fTagValueObservedDensityAt;
                // ProductIndex is fixed at 0 and CoriolisDriveGain at the sentinel. Unused is 186
                // NUL characters, keeping the reserved area at full width.
                newFlowCalHistoryLiquidType.ProductIndex = 0;
                newFlowCalHistoryLiquidType.CoriolisDriveGain = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.Unused = string.Empty.PadRight(186, (char)0);

                float fNetStandardVolume = FlowCal.fNoValue;
                float fNetStandardVolumeStart = FlowCal.fNoValue;
                float fNetStandardVolumeEnd = FlowCal.fNoValue;
                // Net standard volume comes from the NetVolume accumulation. bVolumeAvailable is
                // reused and now reflects only this read, and the same MMCF scaling rule applies.
                bVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.NetVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fNetStandardVolumeStart
                                                , out fNetStandardVolumeEnd
                                                , out fNetStandardVolume);
                if (bVolumeAvailable == true)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fNetStandardVolume *= 1000;
                        fNetStandardVolumeStart *= 1000;
                        fNetStandardVolumeEnd *= 1000;
                    }
                }
                newFlowCalHistoryLiquidType.NetStandardVolume = fNetStandardVolume;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexStart = fNetStandardVolumeStart;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexEnd = fNetStandardVolumeEnd;

                fTagValueSingle = FlowCal.fNoValue;
                fIndexStart = FlowCal.fNoValue;
                fIndexEnd = FlowCal.fNoValue;
                // The water accumulation fills the SW volume fields and is scaled the same way
                // only when the read succeeds.
                bVolumeAvailable = Archive_GetAccumulations(bSwapW
                                                , RkCf.eAcmK.WaterVolume
                                                , newMcfg
                                                , newArchiveConfiguration
                                                , newArchiveFact
                                                , out fIndexStart
                                                , out fIndexEnd
                                                , out fTagValueSingle);
                // WaterVolume reuses fIndexStart and fIndexEnd. They were reset just before the read so that
                // no indicated-volume values from the earlier read can leak into the SW fields.
                if (bVolumeAvailable == true)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fTagValueSingle *= 1000;
                        fIndexStart *= 1000;
                        fIndexEnd *= 1000;
                    }
                }
                newFlowCalHistoryLiquidType.SWVolume = fTagValueSingle;
                newFlowCalHistoryLiquidType.SWIndexStart = fIndexStart;
                newFlowCalHistoryLiquidType.SWIndexEnd = fIndexEnd;

                fTagValueSingle = FlowCal.fNoValue;
                // SWPercent and SWCorrection are stored as read, with no scaling.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Wtrc", out fTagValueSingle);
                newFlowCalHistoryLiquidType.SWPercent = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CswF", out fTagValueSingle);
                newFlowCalHistoryLiquidType.SWCorrection = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                // Pulses is filled only when Mcls_Mtyp_Dvce is true; otherwise it stays fNoValue.
                // If Mcls_Mtyp_PriI is false, the pulse tag matching the archive type (Dy or Hr)
                // is read. Otherwise Pulses is derived from the differential reading.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        string sTag = string.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            sTag = "Macm.PlsK.Dy";
                        }
                        else
                        {
                            sTag = "Macm.PlsK.Hr";
                        }
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValueSingle);
                    }
                    else
                    {
                        float fTagValueSingleP = FlowCal.fNoValue;
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTagValueSingleP) == true)
                        {
                            // The differential is multiplied by the flow time read earlier. For
                            // example, 2.5 × 3600 = 9000. If the differential read fails, Pulses
                            // stays fNoValue.
                            if (iFlowtime != FlowCal.fNoValue)
                            {
                                fTagValueSingle = fTagValueSingleP * iFlowtime;
                            }
                        }
                    }
                }
                newFlowCalHistoryLiquidType.Pulses = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                // OrificeDifferential is read independently of the pulses branch, so it is filled
                // whatever the meter flags are.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fTagValueSingle);
                newFlowCalHistoryLiquidType.OrificeDifferential = fTagValueSingle;
                // The pulse indexes are always the double sentinel dblNoValue; no pulse index is
                // read.
                newFlowCalHistoryLiquidType.PulseIndexStart = FlowCal.dblNoValue;
                newFlowCalHistoryLiquidType.PulseIndexEnd = FlowCal.dblNoValue;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fTagValueSingle);
                newFlowCalHistoryLiquidType.OrificeExtension = fTagValueSingle;
                float fTagValueSingleCprm = FlowCal.fNoValue;

                // C-prime is read only when the configuration version is at least Version1026.
                // Older versions export fNoValue.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                {
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fTagValueSingleCprm) == true)
                    {
                        float tmpValue;
                        // FlowCal_CPrime converts the raw value using the archive type, the
                        // measurement system and the flow-rate and differential-pressure units.
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType
                            , newMcfg.Mcls_Mtyp_Msys
                            , newMcfg.UnCf_Vl_Fr
                            , newMcfg.UnCf_Vl_Pd
                            , fTagValueSingleCprm
                            , out tmpValue
                            ))
                        {
                            // The converted value replaces the raw one only when the conversion
                            // returns true. If it returns false, the raw Mrsl.Cprm reading is
                            // exported unchanged.
                            fTagValueSingleCprm = tmpValue;
                        }
                    }
                }
                newFlowCalHistoryLiquidType.OrificeCPrime = fTagValueSingleCprm;

                // Gas-equivalent volume, gas-equivalent energy and densitometer factor are never
                // read and are always the sentinel.
                newFlowCalHistoryLiquidType.GasEquivalentVolume = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.GasEquivalentEnergy = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.DensitometerFactor = FlowCal.fNoValue;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fTagValueSingle);
                newFlowCalHistoryLiquidType.MeterFactor = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fTagValueSingle);
                newFlowCalHistoryLiquidType.KFactor = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                // 14.7 is added only when the Mrsl.VpsA read succeeds, so a reading of 10.3 is
                // stored as 25.0 and a failed read keeps fNoValue unshifted.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.VpsA", out fTagValueSingle) == true)
                {
                    fTagValueSingle += 14.7F;
                }
                newFlowCalHistoryLiquidType.EquilibriumVaporPressure = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                // CTL, CPL and CTPL are copied as read. CCF is always the sentinel.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtlC", out fTagValueSingle);
                newFlowCalHistoryLiquidType.CTL = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CplC", out fTagValueSingle);
                newFlowCalHistoryLiquidType.CPL = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtpC", out fTagValueSingle);
                newFlowCalHistoryLiquidType.CTPL = fTagValueSingle;
                newFlowCalHistoryLiquidType.CCF = FlowCal.fNoValue;
                fTagValueSingle = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fTagValueSingle);
                newFlowCalHistoryLiquidType.Viscosity = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                // The specific heat ratio comes from the station configuration, not the archive; a
                // null PrmS_IsXp leaves fNoValue.
                if (newScfg.PrmS_IsXp != null)
                { 
                    fTagValueSingle = newScfg.PrmS_IsXp.Value;
                }
                newFlowCalHistoryLiquidType.SpecificHeatRatio = fTagValueSingle;

                // Every composition field follows the same pattern: reset, read one indexed
                // Scaz.Molf element, and multiply by 100 only on success. For example, 0.0123
                // becomes 1.23, and a failed read keeps fNoValue without scaling.
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 2) contains CO2 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonDioxide = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 1) contains N2 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Nitrogen = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 0) contains C1 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Methane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 3) contains C2 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Ethane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 4) contains C3 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Propane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 10) contains IC4 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.IsoButane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 11) contains NC4 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.NButane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 12) contains IC5 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.IsoPentane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 13) contains NC5 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.NPentane = fTagValueSingle;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 21) contains Neo-C5 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.NeoPentane = fTagValueSingle;

                // The lumped heavy-component mode needs two things: a version of at least
                // Version1029 and Cmap31 explicitly true. A null Cmap31 or an older version
                // selects the per-component mode.
                bool bHeavyComps = false;
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                {
                    if (newMcfg.Cmap31 != null)
                    {
                        if (newMcfg.Cmap31 == true)
                        {
                            bHeavyComps = true;
                        }
                    }
                }

                fTagValueSingle = FlowCal.fNoValue;
                // In lumped mode, element 31 goes into Hexane and Heptane through Decane stay at
                // the sentinel. In per-component mode, elements 14 to 18 fill Hexane through
                // Decane one by one.
                if (bHeavyComps == true)
                {
                    //Tag 18434 (index 31) contains C6+ in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = fTagValueSingle;
                    newFlowCalHistoryLiquidType.Heptane = FlowCal.fNoValue;
                    newFlowCalHistoryLiquidType.Octane = FlowCal.fNoValue;
                    newFlowCalHistoryLiquidType.Nonane = FlowCal.fNoValue;
                    newFlowCalHistoryLiquidType.Decane = FlowCal.fNoValue;
                }
                else
                {
                    //Tag 18434 (index 14) contains NC6 in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Hexane = fTagValueSingle;

                    fTagValueSingle = FlowCal.fNoValue;
                    //Tag 18434 (index 15) contains NC7 in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Heptane = fTagValueSingle;

                    fTagValueSingle = FlowCal.fNoValue;
                    //Tag 18434 (index 16) contains NC8 in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Octane = fTagValueSingle;

                    fTagValueSingle = FlowCal.fNoValue;
                    //Tag 18434 (index 17) contains NC9 in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Nonane = fTagValueSingle;

                    fTagValueSingle = FlowCal.fNoValue;
                    //Tag 18434 (index 18) contains NC10 in mol%
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out fTagValueSingle))
                    {
                        fTagValueSingle *= 100;
                    }
                    newFlowCalHistoryLiquidType.Decane = fTagValueSingle;
                }

                // Ethylene and Propylene have no source tag and are always the sentinel, as is
                // Butylene at the end.
                newFlowCalHistoryLiquidType.Ethylene = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.Propylene = FlowCal.fNoValue;

                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 7) contains H2 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Hydrogen = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 8) contains CO in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.CarbonMonoxide = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 20) contains Argon in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Argon = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 9) contains O2 in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Oxygen = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 5) contains Water in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Water = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 6) contains H2S in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.HydrogenSulfide = fTagValueSingle;
                fTagValueSingle = FlowCal.fNoValue;
                //Tag 18434 (index 19) contains Helium in mol%
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out fTagValueSingle))
                {
                    fTagValueSingle *= 100;
                }
                newFlowCalHistoryLiquidType.Helium = fTagValueSingle;
                newFlowCalHistoryLiquidType.Butylene = FlowCal.fNoValue;
                // True is returned only when every step above finished without throwing. Failed
                // tag reads do not affect the result; they only leave sentinels in the record.
                retVal = true;
            }
            catch (Exception ex)
            {
                // On an exception the method returns false and the partly filled record stays in
                // the out parameter.
                string sEx = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                retVal = false;
            }
            return retVal;
        }
    }
}
