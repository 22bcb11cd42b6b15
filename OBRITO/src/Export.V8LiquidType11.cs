/*
 * Fills one FlowCal liquid history record from a single archive fact: fixed tag paths, chosen by
 * whether the fact is daily, supply the time and density fields, and accumulation reads supply the
 * volume and mass fields. Ten user-defined fields come from tag names listed in export data group
 * 8. Every field starts at the FlowCal no-value placeholder, so a read that yields nothing leaves
 * that marker in place. The method belongs to the partial Export class and depends on its
 * Archive_GetTagValue and Archive_GetAccumulations overloads and the _fn epoch helper. It returns
 * true only after the whole record is built; an exception returns false and leaves a partly filled
 * record in the out parameter.
 */
using System;
using System.Data;
using System.Reflection;
using GallaTia;
using WELBERIA;

namespace OBRITO {
	public partial class Export {
        /// <summary>
        /// bSwapW is passed unchanged to every archive read. The meter configuration (newMcfg)
        /// decides how density and volume values are routed into fields, and exportDataMap names
        /// the user-defined tags. newMdVf and newScfg are not read in this method.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v8_HistoryLiquidType11 newFlowCalHistoryLiquidType)
        {
            bool bReturn = false;
            // The record is created before the try block, so the out parameter is assigned on
            // every path, including the exception path.
            newFlowCalHistoryLiquidType = new FlowCal_v8_HistoryLiquidType11();
            try
            {
                int iTimeStamp = FlowCal.nNoValue;
                // The timestamp is computed only when ClosingTimestamp is present, but it is
                // ArchiveFactDateTime that gets converted to FlowCal epoch seconds and cast to
                // int; otherwise TimeStamp stays nNoValue.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iTimeStamp = (int)this._fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iTimeStamp;
                int iDuration = FlowCal.nNoValue;
                // Only daily facts read the day duration tag; every other archive type falls to
                // the hour tag.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // This is a fallback when the duration read yields nNoValue: a daily fact gets
                // 86400 seconds and any other fact gets 3600, so an hourly fact with a missing tag
                // records 3600.
                if (iDuration == FlowCal.nNoValue)
                {
                    iDuration = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily) ? 86400 : 3600;
                }
                newFlowCalHistoryLiquidType.Duration = iDuration;
                int iFlowTime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowTime);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowTime);
                }
                // FlowTime has no fallback, so it keeps whatever the read produced, including
                // nNoValue.
                newFlowCalHistoryLiquidType.FlowTime = iFlowTime;
                float fObservedDensity = FlowCal.fNoValue;
                float fCorrectedDensity = FlowCal.fNoValue;
                float fUncorrectedDensity = FlowCal.fNoValue;
                // MopA_DnsC acts as a three-way switch. When it is null, all three density fields
                // stay no-value. When it is true, the single Mrsl.DnsR reading goes to both
                // observed and corrected density. When it is false, the reading goes only to
                // uncorrected density.
                if (newMcfg.MopA_DnsC != null)
                {
                    float fDensity = FlowCal.fNoValue;
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fDensity);
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fObservedDensity = fDensity;
                        fCorrectedDensity = fDensity;
                    }
                    else
                    {
                        fUncorrectedDensity = fDensity;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fObservedDensity;
                newFlowCalHistoryLiquidType.CorrectedDensity = fCorrectedDensity;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fUncorrectedDensity;
                float fDensityTemperature = FlowCal.fNoValue;
                // DensityTemperature and MeterTemperature both read Mrsl.InSc.Temp, and
                // DensityPressure and MeterPressure both read Mrsl.InSc.Pres, so each pair carries
                // the same value.
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fDensityTemperature);
                newFlowCalHistoryLiquidType.DensityTemperature = fDensityTemperature;
                float fDensityPressure = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fDensityPressure);
                newFlowCalHistoryLiquidType.DensityPressure = fDensityPressure;
                float fMeterFlowingDensity = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fMeterFlowingDensity);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fMeterFlowingDensity;
                float fMeterTemperature = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature);
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;
                float fMeterPressure = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure);
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;
                float fIndicatedVolume = FlowCal.fNoValue;
                float fIndicatedVolumeStart = FlowCal.fNoValue;
                float fIndicatedVolumeEnd = FlowCal.fNoValue;
                float fGrossVolume = FlowCal.fNoValue;
                float fGrossVolumeStart = FlowCal.fNoValue;
                float fGrossVolumeEnd = FlowCal.fNoValue;
                // These flags record which accumulation read succeeded. The MMCF scaling below
                // then multiplies only real values and never the no-value placeholders.
                bool bGrossVolumeAvailable = false;
                bool bVolumeAvailable = false;
                // Both branches read the GrossVolume accumulation kind. When MopA_NdcV is true,
                // the result lands in the indicated-volume fields; when it is false or null, it
                // lands in the gross-volume fields. The set that is not chosen stays no-value.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        bVolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndicatedVolumeStart, out fIndicatedVolumeEnd, out fIndicatedVolume);
                    }
                    else
                    {
                        bGrossVolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGrossVolumeStart, out fGrossVolumeEnd, out fGrossVolume);
                    }
                }
                else
                {
                    bGrossVolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGrossVolumeStart, out fGrossVolumeEnd, out fGrossVolume);
                }
                // When the volume unit code equals MMCF, the interval total and both index
                // readings are multiplied by 1000, so a total of 1.25 is written as 1250. Only the
                // set whose read succeeded is scaled.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    if (bVolumeAvailable == true)
                    {
                        fIndicatedVolume *= 1000F;
                        fIndicatedVolumeStart *= 1000F;
                        fIndicatedVolumeEnd *= 1000F;
                    }
                    if (bGrossVolumeAvailable == true)
                    {
                        fGrossVolume *= 1000F;
                        fGrossVolumeStart *= 1000F;
                        fGrossVolumeEnd *= 1000F;
                    }
                }
                newFlowCalHistoryLiquidType.IndicatedVolume = fIndicatedVolume;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = fIndicatedVolumeStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = fIndicatedVolumeEnd;
                newFlowCalHistoryLiquidType.GrossVolume = fGrossVolume;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = fGrossVolumeStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = fGrossVolumeEnd;
                float fGrossStandardVolume = FlowCal.fNoValue;
                float fGrossStandardVolumeStart = FlowCal.fNoValue;
                float fGrossStandardVolumeEnd = FlowCal.fNoValue;
                // bVolumeAvailable is reused here, so its earlier value no longer matters. The scale below
                // depends only on this read.
                bVolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGrossStandardVolumeStart, out fGrossStandardVolumeEnd, out fGrossStandardVolume);
                // The gross standard volume gets the same ×1000 MMCF scaling, but only when its
                // own accumulation read succeeded.
                if (bVolumeAvailable == true)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fGrossStandardVolume *= 1000F;
                        fGrossStandardVolumeStart *= 1000F;
                        fGrossStandardVolumeEnd *= 1000F;
                    }
                }
                newFlowCalHistoryLiquidType.GrossStandardVolume = fGrossStandardVolume;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = fGrossStandardVolumeStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = fGrossStandardVolumeEnd;
                float fMass = FlowCal.fNoValue;
                float fMassStart = FlowCal.fNoValue;
                float fMassEnd = FlowCal.fNoValue;
                // The return value of the mass read is ignored, and mass is never scaled, so all
                // three mass fields are written exactly as returned.
                this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fMassStart, out fMassEnd, out fMass);
                newFlowCalHistoryLiquidType.Mass = fMass;
                newFlowCalHistoryLiquidType.MassIndexStart = fMassStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = fMassEnd;
                // These defaults apply whenever group 8 is missing or too short. Float fields
                // 01–08 become no-value, and the string fields 09 and 10 become eleven NUL
                // characters so they keep their fixed width.
                newFlowCalHistoryLiquidType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined08 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined09 = string.Empty.PadRight(11, '\0');
                newFlowCalHistoryLiquidType.UserDefined10 = string.Empty.PadRight(11, '\0');
                string sTableName = string.Empty;
                string sColumnName = string.Empty;
                string sTagName = string.Empty;
                string sTagValue = string.Empty;
                float fTagValue = FlowCal.fNoValue;
                int iIndex = 0;
                int iDotIndex = 0;
                int iExportDataGroupIndex = 8;
                bool bTagValueAvailable = false;
                // Group 8 must exist and hold at least ten items. iIndex walks items 0 to 9 in
                // order: the first eight feed float fields 01–08, and the ninth and tenth feed
                // string fields 09 and 10. Any items past the tenth are ignored, and a shorter
                // group skips the whole block.
                if ((exportDataMap.ExportDataGroups.Count > iExportDataGroupIndex) && (exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem.Count >= 10))
                {
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    // A failed read leaves the field at its placeholder instead of copying
                    // whatever came back in fTagValue.
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined01 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined02 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined03 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined04 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined05 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined06 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined07 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out fTagValue);
                    if (bTagValueAvailable == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined08 = fTagValue;
                    }
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    // The tag is split at its first dot, so "A.B.C" gives table "A" and column
                    // "B.C". A tag with no dot, or with a dot as its last character, is skipped
                    // and leaves UserDefined09 as NULs.
                    iDotIndex = sTagName.IndexOf('.');
                    if ((iDotIndex >= 0) && (iDotIndex < (sTagName.Length - 1)))
                    {
                        sTableName = sTagName.Substring(0, iDotIndex);
                        sColumnName = sTagName.Substring(iDotIndex + 1, (sTagName.Length - iDotIndex) - 1);
                        // An "Archive" prefix reads the named column straight from the archive
                        // fact. Any other prefix passes the full tag to the string overload of
                        // Archive_GetTagValue.
                        if (sTableName == "Archive")
                        {
                            bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else
                        {
                            bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out sTagValue);
                        }
                        if (bTagValueAvailable == true)
                        {
                            // The value is forced to exactly 11 characters. "ABC" becomes "ABC"
                            // plus eight NULs, and a 14-character value keeps only its first 11
                            // characters.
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
                    // The tenth item follows the same split, source choice and 11-character
                    // fitting as the ninth, writing to UserDefined10.
                    sTagName = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iIndex++].tag;
                    iDotIndex = sTagName.IndexOf('.');
                    if ((iDotIndex >= 0) && (iDotIndex < (sTagName.Length - 1)))
                    {
                        sTableName = sTagName.Substring(0, iDotIndex);
                        sColumnName = sTagName.Substring(iDotIndex + 1, (sTagName.Length - iDotIndex) - 1);
                        if (sTableName == "Archive")
                        {
                            bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else
                        {
                            bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTagName, out sTagValue);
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
                float fRelativeDensity = FlowCal.fNoValue;
                float fApiGravity = FlowCal.fNoValue;
                // When Mcls_Mtyp is set, the density unit in Mcls_Mtyp_DnsU decides which field
                // receives Mrsl.DnAT. Rd60 fills relative density and Grav fills API degrees. Any
                // other unit leaves both fields at no-value.
                if (newMcfg.Mcls_Mtyp != null)
                {
                    switch (newMcfg.Mcls_Mtyp_DnsU.Value)
                    {
                        case (byte)Mcfg.eMcls_Mtyp_DnsU.Rd60:
                            this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fRelativeDensity);
                            break;
                        case (byte)Mcfg.eMcls_Mtyp_DnsU.Grav:
                            this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fApiGravity);
                            break;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensityInRelativeDensity = fRelativeDensity;
                newFlowCalHistoryLiquidType.ObservedDensityInAPIDegrees = fApiGravity;
                // ProductIndex is always 0 and CoriolisDriveGain is always no-value; neither one
                // is read from the archive.
                newFlowCalHistoryLiquidType.ProductIndex = 0;
                newFlowCalHistoryLiquidType.CoriolisDriveGain = FlowCal.fNoValue;
                // The record ends with a 186-character block of NULs that fills out its fixed
                // layout.
                newFlowCalHistoryLiquidType.Unused = string.Empty.PadRight(186, '\0');
                // Success is reported only after every field assignment above has run without
                // throwing.
                bReturn = true;
            }
            catch (Exception exErr)
            {
                // On any exception the method returns false. Fields assigned before the throw keep
                // their values, and later fields keep their placeholders, in the record already
                // handed out.
                string sData = MethodBase.GetCurrentMethod().Name + "," + exErr.Message;
                bReturn = false;
            }
            // A false return reflects only an exception. Failed tag or accumulation reads inside
            // the try block still return true.
            return bReturn;
        }
	}
}
