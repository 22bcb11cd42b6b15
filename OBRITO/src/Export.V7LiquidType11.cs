/*
 * Builds one FlowCal v7 liquid history record from a single archive entry and reports whether the
 * build finished without an exception. Each field is read through Archive_GetTagValue by tag name
 * or through Archive_GetAccumulations by accumulation kind, and every read gets the same bSwapW
 * flag, archive configuration and archive entry. Most fields start at the FlowCal no-value markers
 * and are overwritten only when a read succeeds, so a missing tag leaves its marker in place and
 * does not fail the record. Volume and standard-volume readings are multiplied by 1000 when the
 * meter configuration's volume unit is MMCF. The user-defined slots come from export data group 8:
 * eight float tags, then two string tags fitted to exactly 11 characters.
 */
using System;
using GallaTia;
using WELBERIA;
using System.Net.Sockets;
using System.IO.Ports;
using System.Reflection;

namespace OBRITO
{
    public partial class Export
    {
        /*
         * Build a FlowCal.FlowCal_v7_HistoryLiquidType11 object
         * 
         * See AFB Interfaces and draft Liquid 3100/5050 Export Development Spec.doc for details.
         * 
                26  int                                                   TimeStamp;                  Item_v7_HistoryLiquidType11_TimeStamp;
                27  int                                                   Duration;                   Item_v7_HistoryLiquidType11_Duration;
                28  int                                                   FlowTime;                   Item_v7_HistoryLiquidType11_FlowTime;
                29  float                                                 UserDefined01;              Item_v7_HistoryLiquidType11_UserDefined01;
                30  float                                                 UserDefined02;              Item_v7_HistoryLiquidType11_UserDefined02;
                31  float                                                 UserDefined03;              Item_v7_HistoryLiquidType11_UserDefined03;
                32  float                                                 UserDefined04;              Item_v7_HistoryLiquidType11_UserDefined04;
                33  float                                                 UserDefined05;              Item_v7_HistoryLiquidType11_UserDefined05;
                34  float                                                 UserDefined06;              Item_v7_HistoryLiquidType11_UserDefined06;
                35  float                                                 UserDefined07;              Item_v7_HistoryLiquidType11_UserDefined07;
                36  float                                                 UserDefined08;              Item_v7_HistoryLiquidType11_UserDefined08;
                37  string                                                UserDefined09;              Item_v7_HistoryLiquidType11_UserDefined09;
                38  string                                                UserDefined10;              Item_v7_HistoryLiquidType11_UserDefined10;
                39  float                                                 ObservedDensity;            Item_v7_HistoryLiquidType11_ObservedDensity;
                40  float                                                 CorrectedDensity;           Item_v7_HistoryLiquidType11_CorrectedDensity;
                41  float                                                 UncorrectedDensity;         Item_v7_HistoryLiquidType11_UncorrectedDensity;
                42  float                                                 DensityTemperature;         Item_v7_HistoryLiquidType11_DensityTemperature;
                43  float                                                 DensityPressure;            Item_v7_HistoryLiquidType11_DensityPressure;
                44  float                                                 MeterFlowingDensity;        Item_v7_HistoryLiquidType11_MeterFlowingDensity;
                45  float                                                 MeterTemperature;           Item_v7_HistoryLiquidType11_MeterTemperature;
                46  float                                                 MeterPressure;              Item_v7_HistoryLiquidType11_MeterPressure;
                47  double                                                IndicatedVolume;            Item_v7_HistoryLiquidType11_IndicatedVolume;
                48  double                                                IndicatedVolumeIndexStart;  Item_v7_HistoryLiquidType11_IndicatedVolumeIndexStart;
                49  double                                                IndicatedVolumeIndexEnd;    Item_v7_HistoryLiquidType11_IndicatedVolumeIndexEnd;
                50  double                                                GrossVolume;                Item_v7_HistoryLiquidType11_GrossVolume;
                51  double                                                GrossVolumeIndexStart;      Item_v7_HistoryLiquidType11_GrossVolumeIndexStart;
                52  double                                                GrossVolumeIndexEnd;        Item_v7_HistoryLiquidType11_GrossVolumeIndexEnd;
                53  double                                                GrossStandardVolume;        Item_v7_HistoryLiquidType11_GrossStandardVolume;
                54  double                                                GrossStandardVolumeIndexStart; Item_v7_HistoryLiquidType11_GrossStandardVolumeIndexStart;
                55  double                                                GrossStandardVolumeIndexEnd; Item_v7_HistoryLiquidType11_GrossStandardVolumeIndexEnd;
                56  double                                                Mass;                       Item_v7_HistoryLiquidType11_Mass;
                57  double                                                MassIndexStart;             Item_v7_HistoryLiquidType11_MassIndexStart;
                58  double                                                MassIndexEnd;               Item_v7_HistoryLiquidType11_MassIndexEnd;
         */
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out GallaTia.FlowCal_v7_HistoryLiquidType11 newFlowCalHistoryLiquidType)
        {
            // The result stays false unless the whole try block runs to its end.
            bool status = false;
            // The out record is created before the try block, so the caller gets an object even
            // when an exception leaves it partly filled.
            newFlowCalHistoryLiquidType = new FlowCal_v7_HistoryLiquidType11();
            try
            {
                // The timestamp stays nNoValue when the archive entry has no closing timestamp.
                int iTimeStamp = FlowCal.nNoValue;
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    // The entry's date-time goes through the FlowCal epoch conversion and is cast
                    // to int to fit the record's int TimeStamp field.
                    iTimeStamp = (int)this._fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }
                newFlowCalHistoryLiquidType.TimeStamp = iTimeStamp;

                // Daily entries read the daily duration tag and all other archive types read the
                // hourly one.
                int iDuration = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }
                // If no duration was read, the nominal period length in seconds is used instead:
                // 86400 for a daily entry and 3600 for anything else, e.g. an hourly entry with no
                // duration tag gets 3600.
                if (iDuration == FlowCal.nNoValue)
                {
                    iDuration = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600);
                }
                newFlowCalHistoryLiquidType.Duration = iDuration;

                // Flow time follows the same daily or hourly tag choice as duration but has no
                // fallback, so it can reach the record as nNoValue.
                int iFlowTime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowTime);
                }
                else
                {
                    this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowTime);
                }
                newFlowCalHistoryLiquidType.FlowTime = iFlowTime;

                // The three density fields are derived from two tag reads, an indicated value and
                // a coefficient, rather than read one by one.
                float fObservedDensity = FlowCal.fNoValue;
                float fCorrectedDensity = FlowCal.fNoValue;
                float fUncorrectedDensity = FlowCal.fNoValue;
                float fDensityCoeff = FlowCal.fNoValue;
                float fIndicatedSGValue = FlowCal.fNoValue;
                // The availability flags are kept so the two derived densities can depend on which
                // reads succeeded.
                bool bObservedDensityAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fIndicatedSGValue);
                bool bDensityCoeffAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HydC", out fDensityCoeff);
                // Observed density needs both values, e.g. an indicated value of 0.8 with a
                // coefficient of 1000 gives 800, and corrected density is set to the same product.
                if (bObservedDensityAvailable && bDensityCoeffAvailable)
                {
                    fObservedDensity = fIndicatedSGValue * fDensityCoeff;
                    fCorrectedDensity = fObservedDensity;
                }
                // Uncorrected density needs only the indicated value, so it can be filled while
                // observed and corrected stay at fNoValue.
                if (bObservedDensityAvailable)
                {
                    fUncorrectedDensity = fIndicatedSGValue;
                }
                newFlowCalHistoryLiquidType.ObservedDensity = fObservedDensity;
                newFlowCalHistoryLiquidType.CorrectedDensity = fCorrectedDensity;
                newFlowCalHistoryLiquidType.UncorrectedDensity = fUncorrectedDensity;

                // The temperature and pressure fields are single tag reads with no fallback, so a
                // failed read leaves fNoValue in the record.
                float fDensityTemperature = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fDensityTemperature);
                newFlowCalHistoryLiquidType.DensityTemperature = fDensityTemperature;

                float fDensityPressure = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fDensityPressure);
                newFlowCalHistoryLiquidType.DensityPressure = fDensityPressure;

                // Meter flowing density is read from its own tag and does not depend on the
                // density values worked out above.
                float fMeterFlowingDensity = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fMeterFlowingDensity);
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fMeterFlowingDensity;

                float fMeterTemperature = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature);
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;

                float fMeterPressure = FlowCal.fNoValue;
                this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure);
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;

                // Both the indicated and the gross volume sets start at fNoValue; at most one of
                // them is filled below, depending on the meter flag.
                float fIndicatedVolume = FlowCal.fNoValue;
                float fIndicatedVolumeStart = FlowCal.fNoValue;
                float fIndicatedVolumeEnd = FlowCal.fNoValue;
                float fGrossVolume = FlowCal.fNoValue;
                float fGrossVolumeStart = FlowCal.fNoValue;
                float fGrossVolumeEnd = FlowCal.fNoValue;
                // These two flags record which set was filled, so the MMCF scaling below touches
                // only that set.
                bool bPRVvolumeAvailable = false;
                bool bGSVvolumeAvailable = false;
                // A null flag is treated as false. Both branches ask for the GrossVolume
                // accumulation; the flag only picks whether start, end and total land in the
                // Indicated fields (true) or the Gross fields (false or null).
                if (newMcfg.MopA_NdcV != null && (bool)newMcfg.MopA_NdcV == true)
                {
                    bGSVvolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndicatedVolumeStart, out fIndicatedVolumeEnd, out fIndicatedVolume);
                }
                else
                {
                    bPRVvolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGrossVolumeStart, out fGrossVolumeEnd, out fGrossVolume);
                }
                // Scaling happens only for the MMCF unit and only for a set whose read succeeded,
                // so fNoValue markers are never multiplied, e.g. a total of 2.5 becomes 2500.
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    if (bGSVvolumeAvailable)
                    {
                        fIndicatedVolume *= 1000; // GSV Gross volume is in kiloUnits when using SUCF.
                        fIndicatedVolumeStart *= 1000;
                        fIndicatedVolumeEnd *= 1000;
                    }
                    if (bPRVvolumeAvailable)
                    {
                        fGrossVolume *= 1000; // PRV Gross volume is in kiloUnits when using SUCF.
                        fGrossVolumeStart *= 1000;
                        fGrossVolumeEnd *= 1000;
                    }
                }
                // The float locals widen to the record's double volume fields when they are
                // assigned.
                newFlowCalHistoryLiquidType.IndicatedVolume = fIndicatedVolume;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = fIndicatedVolumeStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = fIndicatedVolumeEnd;
                newFlowCalHistoryLiquidType.GrossVolume = fGrossVolume;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = fGrossVolumeStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = fGrossVolumeEnd;

                // Gross standard volume is always requested, whatever the meter flag says, and
                // uses its own accumulation kind.
                float fGrossStandardVolume = FlowCal.fNoValue;
                float fGrossStandardVolumeStart = FlowCal.fNoValue;
                float fGrossStandardVolumeEnd = FlowCal.fNoValue;
                // This reuses bGSVvolumeAvailable and overwrites the earlier result, which the
                // scaling step above has already used.
                bGSVvolumeAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGrossStandardVolumeStart, out fGrossStandardVolumeEnd, out fGrossStandardVolume);
                if (bGSVvolumeAvailable)
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fGrossStandardVolume *= 1000; // GSV Gross volume is in kiloUnits when using SUCF.
                        fGrossStandardVolumeStart *= 1000;
                        fGrossStandardVolumeEnd *= 1000;
                    }
                }
                newFlowCalHistoryLiquidType.GrossStandardVolume = fGrossStandardVolume;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = fGrossStandardVolumeStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = fGrossStandardVolumeEnd;

                // Mass is read the same way as the volumes, but it gets no MMCF scaling.
                float fMass = FlowCal.fNoValue;
                float fMassStart = FlowCal.fNoValue;
                float fMassEnd = FlowCal.fNoValue;
                bool bMassAvailable = this.Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fMassStart, out fMassEnd, out fMass);
                newFlowCalHistoryLiquidType.Mass = fMass;
                newFlowCalHistoryLiquidType.MassIndexStart = fMassStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = fMassEnd;

                // The ten user-defined slots get defaults first, so they keep no-value markers
                // when group 8 is missing or too short.
                newFlowCalHistoryLiquidType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.UserDefined08 = FlowCal.fNoValue;
                // The string slots default to 11 '\0' characters, the same fixed length the tag
                // values are padded or cut to below.
                newFlowCalHistoryLiquidType.UserDefined09 = String.Empty.PadRight(11,'\0');
                newFlowCalHistoryLiquidType.UserDefined10 = String.Empty.PadRight(11, '\0');

                string sTableName;
                string sColumnName;
                string sTagValue = string.Empty;
                string stagName = string.Empty;
                float fTagValue = FlowCal.fNoValue;

                // iIndex walks the group's items in order: positions 0 to 7 feed UserDefined01 to
                // 08, and positions 8 and 9 feed UserDefined09 and 10.
                int iIndex = 0;
                int iDelimiter = 0;
                // Group 8 is only used when the map has more than 8 groups and that group has at
                // least 10 items, so every iIndex++ below stays within range.
                int iExportDataGroupIndex = 8;
                bool bTagValueAvailable = false;
                // Export User group 1
                if (exportDataMap.ExportDataGroups.Count > iExportDataGroupIndex
                    && exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem.Count >= 10
                    )
                {
                    // Each float slot is overwritten only when its tag read succeeds; otherwise it
                    // keeps the fNoValue default.
                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined01 = fTagValue;
                    }

                    // fTagValue is shared by all eight reads, and a slot is assigned only when its
                    // own availability flag is true.
                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined02 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined03 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined04 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined05 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined06 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined07 = fTagValue;
                    }

                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    bTagValueAvailable = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out fTagValue);
                    if (bTagValueAvailable)
                    {
                        newFlowCalHistoryLiquidType.UserDefined08 = fTagValue;
                    }

                    /*
                     *  The pad character '\0' (0x00) is required in the string values
                     *  to populate the entire require length.
                     *  If supplied as a C# string the acceptListe only displays the values that
                     *  are matched and stops printing, i.e. the termination code of 0x00.
                     */
                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    // String tags have the form Table.Column. A tag with no dot, or one ending in
                    // a dot, is skipped and the slot keeps its padded default.
                    iDelimiter = stagName.IndexOf('.');
                    // This check means at least one character follows the dot, e.g. "Archive." has
                    // the dot at index 7 with length 8, 7 < 7 fails, and the tag is skipped.
                    if ((iDelimiter >= 0) && (iDelimiter < (stagName.Length - 1)))
                    {
                        // For "Archive.Foo" the dot is at index 7, so the table name is "Archive"
                        // and the column name is "Foo", the remaining 11 - 7 - 1 = 3 characters.
                        sTableName = stagName.Substring(0, iDelimiter);
                        sColumnName = stagName.Substring(iDelimiter + 1, stagName.Length - iDelimiter - 1);
                        // The "Archive" table name reads the column directly from the archive
                        // entry; any other table name passes the whole tag to Archive_GetTagValue.
                        if (sTableName == "Archive")
                        {
                            bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else { 
                            // The string overload of Archive_GetTagValue is used here, so the
                            // value comes back as text for the fixed-length field.
                            bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out sTagValue);
                        }
                        if (bTagValueAvailable)
                        {
                            // Short values are padded with '\0' up to 11 characters, e.g. "ABC"
                            // gets 8 pad characters.
                            if (sTagValue.Length < 11)
                            {
                                newFlowCalHistoryLiquidType.UserDefined09 = sTagValue.PadRight(11, '\0');
                            }
                            else {
                                // Values of 11 characters or more keep only their first 11, so the
                                // field is always exactly 11 long.
                                newFlowCalHistoryLiquidType.UserDefined09 = sTagValue.Substring(0, 11); // Truncate to 11 charcters as per string specification
                            }
                        }
                    }

                    // The tenth item goes through the same split, lookup and fit-to-11 steps as
                    // the ninth and fills UserDefined10.
                    stagName = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    iDelimiter = stagName.IndexOf('.');
                    if ((iDelimiter >= 0) && (iDelimiter < (stagName.Length - 1)))
                    {
                        sTableName = stagName.Substring(0, iDelimiter);
                        sColumnName = stagName.Substring(iDelimiter + 1, stagName.Length - iDelimiter - 1);
                        if (sTableName == "Archive")
                        {
                            bTagValueAvailable = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else
                        {
                            bTagValueAvailable = this.Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, stagName, out sTagValue);
                        }
                        if (bTagValueAvailable)
                        {
                            // As with UserDefined09, a failed read leaves the 11-character '\0'
                            // default in place.
                            if (sTagValue.Length < 11)
                            {
                                newFlowCalHistoryLiquidType.UserDefined10 = sTagValue.PadRight(11, '\0');
                            }
                            else
                            {
                                newFlowCalHistoryLiquidType.UserDefined10 = sTagValue.Substring(0, 11); // Truncate to 11 charcters as per string specification
                            }

                        }
                    }
                }            
                // The build succeeds once every step has run, even if some reads failed; those
                // fields just keep their no-value markers.
                status = true;
            }
            catch (Exception e)
            {
                // Any exception in the try block, such as a null argument or a failed item lookup,
                // ends the build with status false.
                string xmsg = MethodBase.GetCurrentMethod().Name + "," + e.Message;
                status = false;
            }
            return status;
        }
    }
}
