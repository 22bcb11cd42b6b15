/*
 * Builds one FlowCal v8 gas history record from a single archive entry. Each field is read through
 * Archive_GetTagValue or Archive_GetAccumulations against the archive configuration, and units are
 * converted where the Mcfg settings call for it. Fields with no source are always set to the
 * FlowCal no-value sentinels, including RawVolume, FlowFactor and the pulse and raw indices.
 * Choices depend on the archive type (daily or not), on Mcfg flags and on the MdVf version, which
 * gates the CPrime read, the heating-value scaling and the hexane source. Ten user-defined fields
 * come from the export data map's group at index 7. The method returns true only when the whole
 * try block completes; any exception yields false.
 */
using WELBERIA;
using GallaTia;
using System;
using System.Reflection;

namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Gets FlowCal HistoryGasType for a given Archive.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, 
            RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out FlowCal_v8_HistoryGasType2 newFlowCalHistoryGasType)
        {
            // Stays false until the last statement of the try block, so the return value tells the
            // caller whether the whole record was filled.
            bool bFn = false;
            // The record is created before the try block, so when an exception stops the method
            // the caller still receives a non-null, partly filled record alongside the false
            // return.
            newFlowCalHistoryGasType = new FlowCal_v8_HistoryGasType2();

            try
            {
                // Every local starts at the FlowCal no-value sentinel, except the strings, which
                // start empty, and fEng, which starts at 0. Most are set to the sentinel again
                // just before their read, so each field begins from a known default.
                int iFlowTime = FlowCal.nNoValue;
                float fReading = FlowCal.fNoValue;
                int iDuration = FlowCal.nNoValue;
                float fVol = FlowCal.fNoValue;
                float fValue = FlowCal.fNoValue;
                float fEng = 0;
                float fExtension = FlowCal.fNoValue;
                float fFactor = FlowCal.fNoValue;
                float fPressure = FlowCal.fNoValue;
                float fTemperature = FlowCal.fNoValue;
                float ufd01 = FlowCal.fNoValue;
                float ufd02 = FlowCal.fNoValue;
                float ufd03 = FlowCal.fNoValue;
                float ufd04 = FlowCal.fNoValue;
                float ufd05 = FlowCal.fNoValue;
                float ufd06 = FlowCal.fNoValue;
                float ufd07 = FlowCal.fNoValue;
                float ufd08 = FlowCal.fNoValue;
                string ufd09 = string.Empty;
                string ufd10 = string.Empty;
                float rsh = FlowCal.fNoValue;
                float vsc = FlowCal.fNoValue;
                float hv = FlowCal.fNoValue;
                float rd = FlowCal.fNoValue;
                float co2 = FlowCal.fNoValue;
                float n2 = FlowCal.fNoValue;
                float c1 = FlowCal.fNoValue;
                float c2 = FlowCal.fNoValue;
                float component = FlowCal.fNoValue;
                float ic4 = FlowCal.fNoValue;
                float c4 = FlowCal.fNoValue;
                float ic5 = FlowCal.fNoValue;
                float c5 = FlowCal.fNoValue;
                float nc = FlowCal.fNoValue;

                // The timestamp stays at the no-value sentinel unless the archive entry has a
                // ClosingTimestamp. When it does, the value is derived from ArchiveFactDateTime
                // and cast to int.
                int iTimeStamp = FlowCal.nNoValue;
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }

                // TimeStamp is written before any tag read, so it is in the record even if a later
                // step throws.
                newFlowCalHistoryGasType.TimeStamp = iTimeStamp;

                iDuration = FlowCal.nNoValue;
                // Daily archives read the duration from the Dy tag, and every other archive type
                // reads it from the Hr tag.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }

                // If the tag left the sentinel, duration falls back to the period length: 86400
                // seconds for a daily archive and 3600 for any other type.
                if (iDuration == FlowCal.nNoValue)
                {
                    iDuration = newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600;
                }

                newFlowCalHistoryGasType.Duration = iDuration;

                // The hourly or daily flow-time tag is chosen by archive type. iFlowTime is also needed
                // further down for the pulse calculation, so it must be read before that step.
                iFlowTime = FlowCal.nNoValue;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowTime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowTime);
                }
                newFlowCalHistoryGasType.FlowTime = iFlowTime;

                fValue = FlowCal.fNoValue; // default
                fReading = FlowCal.fNoValue; // default
                // The Mrsl.InSc.DifP reading is exported as differential pressure only when
                // Mcls_Mtyp_Dvce is false. When that flag is true, the same tag feeds the pulse
                // count below and DifferentialPressure stays at the sentinel.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fReading) && newMcfg.Mcls_Mtyp_Dvce == false)
                {
                    fValue = fReading;
                }
                newFlowCalHistoryGasType.DifferentialPressure = fValue;

                fValue = FlowCal.fNoValue; // default
                // Pulses come from one of three paths. With Mcls_Mtyp_Dvce true and Mcls_Mtyp_PriI
                // false, the Macm.PlsK accumulation for the archive's period is read directly.
                // With both flags true, the count is derived from DifP and the flow time. With
                // Mcls_Mtyp_Dvce false, Pulses stays at the sentinel.
                if (newMcfg.Mcls_Mtyp_Dvce == true && newMcfg.Mcls_Mtyp_PriI == false)
                {
                    string xTag = string.Empty;
                    if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                    {
                        xTag = "Macm.PlsK.Dy";
                    }
                    else
                    {
                        xTag = "Macm.PlsK.Hr";
                    }
                    // The success flag of this read is not checked, so Pulses takes whatever value
                    // the read writes into fValue.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, xTag, out fValue);
                }
                else if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // Given the current Archive get the accumulation of pulses over the required duration. 
                    float fDpls = FlowCal.fNoValue;
                    // The DifP reading is multiplied by the flow time: for example, 2.5 with a
                    // flow time of 3600 gives 9000. If the read fails or the flow time is the
                    // sentinel, fValue is never assigned here and Pulses stays at the sentinel.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDpls))
                    {
                        if ( iFlowTime != FlowCal.nNoValue )
                        {
                            fValue = fDpls * iFlowTime;
                        }
                    }
                }
                // Pulses is written once, after whichever branch ran.
                newFlowCalHistoryGasType.Pulses = fValue;

                fPressure = FlowCal.fNoValue;
                // Pressure, temperature and extension are copied straight from their tags, with no
                // scaling and no check of the read result.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
                newFlowCalHistoryGasType.Pressure = fPressure;

                fTemperature = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature);
                newFlowCalHistoryGasType.Temperature = fTemperature;

                fExtension = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryGasType.Extension = fExtension;

                // Raw volume and raw mass have no source here and are always exported as the
                // sentinel.
                newFlowCalHistoryGasType.RawVolume = FlowCal.fNoValue;
                newFlowCalHistoryGasType.RawMass = FlowCal.fNoValue;

                fFactor = FlowCal.fNoValue;
                float fCprime;
                // CPrime is read only when the MdVf version is at least Version1026, and older
                // versions export the sentinel. The reading goes through FlowCal_CPrime with the
                // archive type and unit settings. If that conversion returns false, the
                // unconverted reading is kept.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                {
                    // If we are using this version or greater then 
                    // get the CPrime value and pass it to the FlowCal_CPrime function.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fFactor))
                    {
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fFactor, out fCprime))
                        {
                            fFactor = fCprime;
                        }
                    }
                }
                newFlowCalHistoryGasType.CPrime = fFactor;
                // FlowFactor has no source and is always the sentinel.
                newFlowCalHistoryGasType.FlowFactor = FlowCal.fNoValue;

                fVol = FlowCal.fNoValue;
                float fIndexStart, fIndexEnd;
                // Net volume and its start and end indices come from one accumulation read. When
                // the accumulation unit is MMCF, all three are multiplied by 1000, so 1.25 becomes
                // 1250. This scaling is applied only when the read succeeds.
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndexStart, out fIndexEnd, out fVol))
                {
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fVol = fVol * 1000.0f; // Convert to expected result.
                        fIndexStart = fIndexStart * 1000.0f;
                        fIndexEnd = fIndexEnd * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.Volume = fVol;
                // The indices are floored before conversion, so 1234.9 becomes 1234 and -0.5
                // becomes -1. A value outside the int range makes Convert.ToInt32 throw, which
                // ends the method with false.
                newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32(Math.Floor(fIndexStart));
                newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32(Math.Floor(fIndexEnd));

                fEng = FlowCal.fNoValue;
                // fValue and fReading act here only as scratch receivers for the energy start and end
                // values. Both are overwritten or unused afterwards.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fValue, out fReading, out fEng);
                // Energy is exported without the MMCF scaling applied to volume. Its start and end
                // values are discarded.
                newFlowCalHistoryGasType.Energy = fEng;

                fValue = FlowCal.fNoValue;
                // fIndexStart and fIndexEnd are reused for the mass start and end. This means the volume
                // indices must already have been written above before this call.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndexStart, out fIndexEnd, out fValue);

                // Mass and its indices get no unit scaling and are floored the same way as the
                // volume indices.
                newFlowCalHistoryGasType.Mass = fValue;
                newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32(Math.Floor(fIndexStart));
                newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32(Math.Floor(fIndexEnd));

                fFactor = FlowCal.fNoValue;
                // The K factor, M factor and Fpv are copied straight from their Mrsl tags without
                // checking whether the read succeeded.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fFactor);
                newFlowCalHistoryGasType.KFactor = fFactor;

                fFactor = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fFactor);
                newFlowCalHistoryGasType.MFactor = fFactor;

                fFactor = FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fFactor);
                newFlowCalHistoryGasType.Fpv = fFactor;

                // The pulse, raw-volume and raw-mass indices have no source and always export the
                // sentinel.
                newFlowCalHistoryGasType.PulseIndexStart = FlowCal.nNoValue;

                newFlowCalHistoryGasType.PulseIndexEnd = FlowCal.nNoValue;

                newFlowCalHistoryGasType.RawVolumeIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawVolumeIndexEnd = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexEnd = FlowCal.nNoValue;

                // The numeric user-defined fields default to the sentinel. These defaults are what
                // the record carries when the data map has too few items or a read fails.
                ufd01 = FlowCal.fNoValue;
                ufd02 = FlowCal.fNoValue;
                ufd03 = FlowCal.fNoValue;
                ufd04 = FlowCal.fNoValue;
                ufd05 = FlowCal.fNoValue;
                ufd06 = FlowCal.fNoValue;
                ufd07 = FlowCal.fNoValue;
                ufd08 = FlowCal.fNoValue;
                // PadRight on an empty string yields exactly 11 NUL characters, the fixed width
                // both string fields keep.
                ufd09 = "".PadRight(11, '\0');
                ufd10 = "".PadRight(11, '\0');

                string sTag = string.Empty;
                string sTableName = string.Empty;
                string sColumnName = string.Empty;
                string sTagValue = string.Empty;
                float fTagValue = FlowCal.fNoValue;

                int iIndex = 0;
                int iDotIndex;
                // Group index 7 of the export data map holds the user-defined tags. They are
                // consumed in order through the post-incremented iIndex.
                int iExportDataGroupIndex = 7;
                bool gotTag = false;

                // If system userdefined count is 10 or greater, get user defined value.
                if (exportDataMap.ExportDataGroups.Count > iExportDataGroupIndex && exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem.Count >= 10)
                {
                    // User Defined01
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    // Item 0 feeds UserDefined01, and so on up to item 9, which feeds
                    // UserDefined10. If there is no group at index 7 or it has fewer than ten
                    // items, every user-defined field keeps its default. Items past the tenth are
                    // ignored.
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    // The value is assigned only on a successful read, so a failed tag keeps the
                    // -32000 default rather than whatever fTagValue holds.
                    if (gotTag == true) { ufd01 = fTagValue; }
                    // User Defined02
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd02 = fTagValue; }
                    // User Defined03
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd03 = fTagValue; }
                    // User Defined04
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd04 = fTagValue; }
                    // User Defined05
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd05 = fTagValue; }
                    // User Defined06
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd06 = fTagValue; }
                    // User Defined07
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd07 = fTagValue; }
                    // User Defined08
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fTagValue);
                    if (gotTag == true) { ufd08 = fTagValue; }
                    // User Defined09
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    // The ninth item's tag is split at its first dot. A tag such as Archive.X
                    // reads column X from the archive entry itself, while any other prefix passes
                    // the full tag to Archive_GetTagValue. A tag with no dot, or one that ends in
                    // a dot, is skipped and UserDefined09 keeps its NUL default.
                    iDotIndex = sTag.IndexOf('.');
                    if (iDotIndex >= 0 && iDotIndex < sTag.Length - 1)
                    {
                        sTableName = sTag.Substring(0, iDotIndex);
                        sColumnName = sTag.Substring(iDotIndex + 1, sTag.Length - iDotIndex - 1);
                        if (sTableName == "Archive")
                        {
                            // Only the Archive prefix reads from the archive entry. Every other
                            // table name, including an empty one from a leading dot, goes through
                            // the tag lookup.
                            gotTag = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else
                        {
                            gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sTagValue);
                        }
                        if (gotTag == true)
                        {
                            // Map to 11 characters
                            if (sTagValue.Length < 11)
                            {
                                // The value is fixed at 11 characters: AB becomes AB followed by
                                // nine NULs, and a 15-character value is cut to its first 11.
                                ufd09 = sTagValue.PadRight(11, '\0');
                            }
                            else
                            {
                                ufd09 = sTagValue.Substring(0, 11);
                            }
                        }
                    }
                    // User Defined10
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
                    // The tenth item gets the same split, lookup and 11-character fitting as
                    // UserDefined09, and fills UserDefined10.
                    iDotIndex = sTag.IndexOf('.');
                    if (iDotIndex >= 0 && iDotIndex < sTag.Length - 1)
                    {
                        sTableName = sTag.Substring(0, iDotIndex);
                        sColumnName = sTag.Substring(iDotIndex + 1, sTag.Length - iDotIndex - 1);
                        if (sTableName == "Archive")
                        {
                            gotTag = newArchiveFact.GetValue(sColumnName, out sTagValue);
                        }
                        else
                        {
                            gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sTagValue);
                        }
                        if (gotTag == true)
                        {
                            // Map to 11 characters
                            if (sTagValue.Length < 11)
                            {
                                ufd10 = sTagValue.PadRight(11, '\0');
                            }
                            else
                            {
                                ufd10 = sTagValue.Substring(0, 11);
                            }
                        }
                    }
                }

                // All ten values are written here, after the user-defined block, so the defaults
                // apply whenever that block was skipped.
                newFlowCalHistoryGasType.UserDefined01 = ufd01;
                newFlowCalHistoryGasType.UserDefined02 = ufd02;
                newFlowCalHistoryGasType.UserDefined03 = ufd03;
                newFlowCalHistoryGasType.UserDefined04 = ufd04;
                newFlowCalHistoryGasType.UserDefined05 = ufd05;
                newFlowCalHistoryGasType.UserDefined06 = ufd06;
                newFlowCalHistoryGasType.UserDefined07 = ufd07;
                newFlowCalHistoryGasType.UserDefined08 = ufd08;
                newFlowCalHistoryGasType.UserDefined09 = ufd09;
                newFlowCalHistoryGasType.UserDefined10 = ufd10;

                // GasDifferentialPressureY is always the sentinel, and Unused138 is filled with 44
                // NUL characters.
                newFlowCalHistoryGasType.GasDifferentialPressureY = FlowCal.fNoValue;
                newFlowCalHistoryGasType.Unused138 = "".PadRight(44, '\0');

                // Factor
                rsh = FlowCal.fNoValue;
                // The ratio of specific heats is the one value taken from the station
                // configuration rather than the archive. When PrmS_IsXp has no value, the sentinel
                // is exported.
                if (newScfg.PrmS_IsXp != null)
                {
                    rsh = newScfg.PrmS_IsXp.Value;
                }
                newFlowCalHistoryGasType.RatioOfSpecificHeats = rsh;

                vsc = FlowCal.fNoValue;
                // Viscosity is copied directly from its tag without a success check.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out vsc);
                newFlowCalHistoryGasType.Viscosity = vsc;

                hv = FlowCal.fNoValue;
                // The heating value is multiplied by 1000 only when the read succeeds,
                // Mcls_Mtyp_Msys is true and the MdVf version is below Version1029; for example,
                // 1.02 becomes 1020. From Version1029 on, or when Mcls_Mtyp_Msys is null or false,
                // the reading is exported as read.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out hv))
                {
                    if (newMcfg.Mcls_Mtyp_Msys != null && newMcfg.Mcls_Mtyp_Msys == true && newMdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)
                    {
                        hv = hv * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.HeatingValue = hv;

                rd = FlowCal.fNoValue;
                // Relative density is copied directly from its tag without a success check.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out rd);
                newFlowCalHistoryGasType.RelativeDensity = rd;

                // Composition in Percent
                co2 = FlowCal.fNoValue;
                // Each composition tag is scaled to percent by multiplying by 100, so 0.0125
                // becomes 1.25. The scaling happens only after a successful read, so a failed read
                // is passed through unscaled. The Molf indices do not follow field order: [02]
                // feeds carbon dioxide, [01] nitrogen, [00] methane, [03] ethane and [04] propane.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out co2))
                {
                    co2 = co2 * 100;
                }
                newFlowCalHistoryGasType.CarbonDioxide = co2;

                n2 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out n2))
                {
                    n2 = n2 * 100;
                }
                newFlowCalHistoryGasType.Nitrogen = n2;

                c1 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out c1))
                {
                    c1 = c1 * 100;
                }
                newFlowCalHistoryGasType.Methane = c1;

                c2 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out c2))
                {
                    c2 = c2 * 100;
                }
                newFlowCalHistoryGasType.Ethane = c2;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Propane = component;

                ic4 = FlowCal.fNoValue;
                // The butane and pentane isomers come from indices 10 to 13, and neopentane comes
                // from index 21.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out ic4))
                {
                    ic4 = ic4 * 100;
                }
                newFlowCalHistoryGasType.IsoButane = ic4;

                c4 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out c4))
                {
                    c4 = c4 * 100;
                }
                newFlowCalHistoryGasType.NButane = c4;

                ic5 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out ic5))
                {
                    ic5 = ic5 * 100;
                }
                newFlowCalHistoryGasType.IsoPentane = ic5;

                c5 = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out c5))
                {
                    c5 = c5 * 100;
                }
                newFlowCalHistoryGasType.NPentane = c5;

                nc = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out nc))
                {
                    nc = nc * 100;
                }
                newFlowCalHistoryGasType.NeoPentane = nc;

                bool bIsGCMix31 = false;
                // The 31-component mix is used only on Version1029 or later with Cmap31 true. A
                // null or false Cmap31, or an older version, takes the else branch.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                {
                    if (newMcfg.Cmap31 != null && newMcfg.Cmap31 == true)
                    {
                        bIsGCMix31 = true; // Using 31 component gas chromatograph mix...
                    }
                }
                if (bIsGCMix31 == true)
                {
                    float hexaneMix31 = FlowCal.fNoValue;
                    // With the 31-component mix, hexane comes from Molf[31], and heptane through
                    // decane are exported as the sentinel.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out hexaneMix31))
                    {
                        hexaneMix31 = hexaneMix31 * 100;
                    }
                    newFlowCalHistoryGasType.Hexane = hexaneMix31;

                    newFlowCalHistoryGasType.Heptane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Octane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Nonane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Decane = FlowCal.fNoValue;
                }
                else
                {
                    float hexane = FlowCal.fNoValue;
                    // Otherwise, hexane through decane map one to one onto Molf[14] to Molf[18],
                    // each scaled to percent on a successful read.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out hexane))
                    {
                        hexane = hexane * 100;
                    }
                    newFlowCalHistoryGasType.Hexane = hexane;

                    float heptane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out heptane))
                    {
                        heptane = heptane * 100;
                    }
                    newFlowCalHistoryGasType.Heptane = heptane;

                    float octane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out octane))
                    {
                        octane = octane * 100;
                    }
                    newFlowCalHistoryGasType.Octane = octane;

                    float nonane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out nonane))
                    {
                        nonane = nonane * 100;
                    }
                    newFlowCalHistoryGasType.Nonane = nonane;

                    float decane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out decane))
                    {
                        decane = decane * 100;
                    }
                    newFlowCalHistoryGasType.Decane = decane;
                }

                // Ethylene and propylene have no source and are always the sentinel.
                newFlowCalHistoryGasType.Ethylene = FlowCal.fNoValue;

                newFlowCalHistoryGasType.Propylene = FlowCal.fNoValue;

                // component is reused here as a scratch variable. It is reset to -32000 before each read,
                // so a failed read never carries the previous component's value forward.
                component = FlowCal.fNoValue;
                // Hydrogen, carbon monoxide, argon, oxygen, water, hydrogen sulfide and helium
                // come from Molf indices 07, 08, 20, 09, 05, 06 and 19 in that order. Each is
                // scaled to percent only on a successful read.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Hydrogen = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.CarbonMonoxide = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Argon = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Oxygen = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Water = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.HydrogenSulfide = component;

                component = FlowCal.fNoValue;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Helium = component;

                // This is reached only when every read, conversion and assignment above has
                // completed without an exception.
                bFn = true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an index or conversion failure, leaves the record partly
                // filled and makes the method return false.
                string sErr = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                bFn = false;
            }

            return bFn;
        }
    }
}
