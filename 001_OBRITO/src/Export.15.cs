using System;
using System.Data;
using System.Reflection;
using GallaTia;
using WELBERIA;

namespace OBRITO {
	public partial class Export {
        /// <summary>
        /// Builds one liquid history record from an archive record. It returns true once every
        /// field is set and false if any step throws. The out record is always created first, so on
        /// failure it holds whatever was filled before the exception.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v8_HistoryLiquidType11 newFlowCalHistoryLiquidType)
        {
            bool bReturn = false;
            newFlowCalHistoryLiquidType = new FlowCal_v8_HistoryLiquidType11();
            try
            {
                // The timestamp stays -32000 when the record has no closing timestamp.
                int iAA = -32000;
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iAA = (int)this._fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iAA;
                int iAB = -32000;
                if ((int)newArchiveFact.ArchiveType == 0)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iAB);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iAB);
                }
                // -32000 marks "no value" throughout this method. If the duration tag gives
                // nothing, the nominal period length is used instead: 86400 s for a daily record
                // (type 0), 3600 s otherwise.
                if (iAB == -32000)
                {
                    iAB = ((int)newArchiveFact.ArchiveType == 0) ? 86400 : 3600;
                }
                newFlowCalHistoryLiquidType.Duration = iAB;
                // FlowTime is left at -32000 if the flow-time tag cannot be read. Unlike duration,
                // it has no default.
                int iAC = -32000;
                if ((int)newArchiveFact.ArchiveType == 0)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iAC);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iAC);
                }
                newFlowCalHistoryLiquidType.FlowTime = iAC;
                float fAD = -32000F;
                float fAH = -32000F;
                float fAF = -32000F;
                // When MopA_DnsC is null, no density is read and all three stay -32000. When it is
                // true, the one reading fills both observed and corrected density. When it is
                // false, the reading fills uncorrected density only.
                if (newMcfg.MopA_DnsC != null)
                {
                    float fAG = -32000F;
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fAG);
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fAD = fAG;
                        fAH = fAG;
                    }
                    else
                    {
                        fAF = fAG;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fAD;
                newFlowCalHistoryLiquidType.CorrectedDensity = fAH;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fAF;
                float fAJ = -32000F;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fAJ);
                newFlowCalHistoryLiquidType.DensityTemperature = fAJ;
                float fAK = -32000F;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fAK);
                newFlowCalHistoryLiquidType.DensityPressure = fAK;
                float fAL = -32000F;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fAL);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fAL;
                float fAM = -32000F;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fAM);
                newFlowCalHistoryLiquidType.MeterTemperature = fAM;
                float fAN = -32000F;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fAN);
                newFlowCalHistoryLiquidType.MeterPressure = fAN;
                float fAO = -32000f;
                float fAP = -32000f;
                float fAQ = -32000f;
                float fAR = -32000f;
                float fAS = -32000f;
                float fAT = -32000f;
                bool bAU = false;
                bool bAV = false;
                // The same gross volume accumulation goes to the indicated fields when MopA_NdcV
                // is true. Otherwise, including when the setting is null, it goes to the gross
                // fields. The set that is not chosen stays at -32000.
                if (newMcfg.MopA_NdcV != null)
                {
                    if (newMcfg.MopA_NdcV == true)
                    {
                        // The out order is index start, index end, then the period total, which is
                        // stored as IndicatedVolume.
                        bAV = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fAP, out fAQ, out fAO);
                    }
                    else
                    {
                        bAU = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fAS, out fAT, out fAR);
                    }
                }
                else
                {
                    bAU = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fAS, out fAT, out fAR);
                }
                // When the volume unit code is 13, volumes are multiplied by 1000, so 1.5 becomes
                // 1500. Only groups whose read reported success are scaled, so the -32000
                // placeholders stay unscaled.
                if (newMcfg.UnCf_Vl_Ac == 13)
                {
                    if (bAV == true)
                    {
                        fAO *= 1000F;
                        fAP *= 1000F;
                        fAQ *= 1000F;
                    }
                    if (bAU == true)
                    {
                        fAR *= 1000F;
                        fAS *= 1000F;
                        fAT *= 1000F;
                    }
                }
                newFlowCalHistoryLiquidType.IndicatedVolume = (double)fAO;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = (double)fAP;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = (double)fAQ;
                newFlowCalHistoryLiquidType.GrossVolume = (double)fAR;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = (double)fAS;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = (double)fAT;
                float fAU = -32000f;
                float fAV = -32000f;
                float fAW = -32000f;
                // bAV is reused here, so its earlier value no longer matters. The scale below
                // depends only on this read.
                bAV = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fAV, out fAW, out fAU);
                if (bAV == true)
                {
                    if (newMcfg.UnCf_Vl_Ac == 13)
                    {
                        fAU *= 1000F;
                        fAV *= 1000F;
                        fAW *= 1000F;
                    }
                }
                newFlowCalHistoryLiquidType.GrossStandardVolume = (double)fAU;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = (double)fAV;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = (double)fAW;
                float fAX = -32000f;
                float fAY = -32000f;
                float fAZ = -32000f;
                // Mass totals are stored without the unit-13 scaling applied to volumes.
                this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fAY, out fAZ, out fAX);
                newFlowCalHistoryLiquidType.Mass = (double)fAX;
                newFlowCalHistoryLiquidType.MassIndexStart = (double)fAY;
                newFlowCalHistoryLiquidType.MassIndexEnd = (double)fAZ;
                // Placeholders go in before the mapping is read, so any field whose tag fails
                // keeps -32000, or 11 NULs for text.
                newFlowCalHistoryLiquidType.UserDefined01 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined02 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined03 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined04 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined05 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined06 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined07 = -32000F;
                newFlowCalHistoryLiquidType.UserDefined08 = -32000F;
                // The text fields are fixed width, so the placeholder is 11 NUL characters rather
                // than an empty string.
                newFlowCalHistoryLiquidType.UserDefined09 = string.Empty.PadRight(11, '\0');
                newFlowCalHistoryLiquidType.UserDefined10 = string.Empty.PadRight(11, '\0');
                string sAA = string.Empty;
                string sAB = string.Empty;
                string sAC = string.Empty;
                string sAD = string.Empty;
                float fAE = -32000F;
                int iAF = 0;
                int iAG = 0;
                int iAH = 8;
                bool bAI = false;
                // User-defined fields come from export group 8, which must hold at least 10 items.
                // Items 0 to 7 feed the numeric fields 01 to 08, and items 8 and 9 feed the text
                // fields 09 and 10. If the group is missing or shorter, all ten keep their
                // placeholders and no item is read.
                if ((exportDataMap.ExportDataGroups.Count > iAH) && (exportDataMap.ExportDataGroups[iAH].tExportDataGroupItem.Count >= 10))
                {
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    // A failed read leaves the field at its placeholder instead of copying
                    // whatever came back in fAE.
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined01 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined02 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined03 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined04 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined05 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined06 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined07 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out fAE);
                    if (bAI == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined08 = (float)fAE;
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    // A text tag must be "prefix.name" with something after the first dot.
                    // "Archive.X" reads field X from the archive record itself. Any other prefix
                    // is treated as a tag path. A tag with no dot, or ending in a dot, leaves the
                    // field as 11 NULs.
                    iAG = sAC.IndexOf('.');
                    if ((iAG >= 0) && (iAG < (sAC.Length - 1)))
                    {
                        sAA = sAC.Substring(0, iAG);
                        sAB = sAC.Substring(iAG + 1, (sAC.Length - iAG) - 1);
                        if (sAA == "Archive")
                        {
                            bAI = newArchiveFact.GetValue(sAB, out sAD);
                        }
                        else
                        {
                            bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out sAD);
                        }
                        if (bAI == true)
                        {
                            // Text fields are exactly 11 characters. Shorter values are NUL-padded
                            // and longer ones are cut, so "ABC" becomes "ABC" plus 8 NULs.
                            if (sAD.Length < 11)
                            {
                                newFlowCalHistoryLiquidType.UserDefined09 = sAD.PadRight(11, '\0');
                            }
                            else
                            {
                                newFlowCalHistoryLiquidType.UserDefined09 = sAD.Substring(0, 11);
                            }
                        }
                    }
                    sAC = exportDataMap.ExportDataGroups[8].tExportDataGroupItem[iAF++].tag;
                    iAG = sAC.IndexOf('.');
                    if ((iAG >= 0) && (iAG < (sAC.Length - 1)))
                    {
                        sAA = sAC.Substring(0, iAG);
                        sAB = sAC.Substring(iAG + 1, (sAC.Length - iAG) - 1);
                        if (sAA == "Archive")
                        {
                            bAI = newArchiveFact.GetValue(sAB, out sAD);
                        }
                        else
                        {
                            bAI = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sAC, out sAD);
                        }
                        if (bAI == true)
                        {
                            if (sAD.Length < 11)
                            {
                                newFlowCalHistoryLiquidType.UserDefined10 = sAD.PadRight(11, '\0');
                            }
                            else
                            {
                                newFlowCalHistoryLiquidType.UserDefined10 = sAD.Substring(0, 11);
                            }
                        }
                    }
                }
                float fBA = -32000F;
                float fBB = -32000F;
                // Density unit 1 fills the relative density field and unit 2 fills the API degrees
                // field. Any other unit leaves both at -32000.
                if (newMcfg.Mcls_Mtyp != null)
                {
                    switch (newMcfg.Mcls_Mtyp_DnsU.Value)
                    {
                        case 1:
                            this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fBA);
                            break;
                        case 2:
                            this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fBB);
                            break;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensityInRelativeDensity = fBA;
                newFlowCalHistoryLiquidType.ObservedDensityInAPIDegrees = fBB;
                // The remaining fields are constants: product index 0, no drive gain, and 186 NULs
                // of fixed-width padding.
                newFlowCalHistoryLiquidType.ProductIndex = (short)0;
                newFlowCalHistoryLiquidType.CoriolisDriveGain = -32000F;
                newFlowCalHistoryLiquidType.Unused = string.Empty.PadRight(186, '\0');
                bReturn = true;
            }
            catch (Exception exErr)
            {
                // The exception is swallowed. The caller sees only a false return.
                string sData = MethodBase.GetCurrentMethod().Name + "," + exErr.Message;
                bReturn = false;
            }
            return bReturn;
        }
	}
}
