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
            bool bFn = false;
            newFlowCalHistoryGasType = new FlowCal_v8_HistoryGasType2();

            try
            {
                int iFlowTime = -32000;
                float fReading = -32000;
                int iDuration = -32000;
                float fVol = -32000;
                float fValue = -32000;
                float fEng = 0;
                float fExtension = -32000;
                float fFactor = -32000;
                float fPressure = -32000;
                float fTemperature = -32000;
                float ufd01 = -32000;
                float ufd02 = -32000;
                float ufd03 = -32000;
                float ufd04 = -32000;
                float ufd05 = -32000;
                float ufd06 = -32000;
                float ufd07 = -32000;
                float ufd08 = -32000;
                string ufd09 = string.Empty;
                string ufd10 = string.Empty;
                float rsh = -32000;
                float vsc = -32000;
                float hv = -32000;
                float rd = -32000;
                float co2 = -32000;
                float n2 = -32000;
                float c1 = -32000;
                float c2 = -32000;
                float component = -32000;
                float ic4 = -32000;
                float c4 = -32000;
                float ic5 = -32000;
                float c5 = -32000;
                float nc = -32000;

                int iTimeStamp = -32000;
                // The timestamp is converted only when the closing timestamp is present. Otherwise
                // the record carries -32000 as its time.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    iTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }

                newFlowCalHistoryGasType.TimeStamp = iTimeStamp;

                iDuration = -32000;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iDuration);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iDuration);
                }

                // When no duration tag can be read, the nominal period length is used: 86400
                // seconds for a daily entry and 3600 for an hourly one.
                if (iDuration == -32000)
                {
                    iDuration = newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600;
                }

                newFlowCalHistoryGasType.Duration = iDuration;

                // The hourly or daily flow-time tag is chosen by archive type. iFlowTime is also needed
                // further down for the pulse calculation, so it must be read before that step.
                iFlowTime = -32000;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iFlowTime);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iFlowTime);
                }
                newFlowCalHistoryGasType.FlowTime = iFlowTime;

                fValue = -32000f; // default
                fReading = -32000f; // default
                // Differential pressure is reported only when Mcls_Mtyp_Dvce is false. In every
                // other case the field gets the placeholder, even if the tag was read.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fReading) && newMcfg.Mcls_Mtyp_Dvce == false)
                {
                    fValue = fReading;
                }
                newFlowCalHistoryGasType.DifferentialPressure = fValue;

                fValue = -32000f; // default
                // Pulses are filled in one of two ways. If Mcls_Mtyp_Dvce is true and
                // Mcls_Mtyp_PriI is false, the accumulated hourly or daily pulse tag is read
                // directly. If Mcls_Mtyp_Dvce is true otherwise, a pulse total is derived from the
                // DifP reading. Any other configuration leaves the placeholder.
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
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, xTag, out fValue);
                }
                else if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // Given the current Archive get the accumulation of pulses over the required duration. 
                    float fDpls = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDpls))
                    {
                        if ( iFlowTime != -32000 )
                        {
                            // The DifP reading is multiplied by the flow time, for example 2.5 *
                            // 3600 = 9000. If the flow time is still -32000, the multiplication is
                            // skipped, so the placeholder is never scaled into a large negative
                            // number.
                            fValue = fDpls * iFlowTime;
                        }
                    }
                }
                newFlowCalHistoryGasType.Pulses = fValue;

                fPressure = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
                newFlowCalHistoryGasType.Pressure = fPressure;

                fTemperature = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature);
                newFlowCalHistoryGasType.Temperature = fTemperature;

                fExtension = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryGasType.Extension = fExtension;

                newFlowCalHistoryGasType.RawVolume = -32000f;
                newFlowCalHistoryGasType.RawMass = -32000f;

                fFactor = -32000f;
                float fCprime;
                // CPrime is read only when Vrsn is 1026 or higher. If FlowCal_CPrime fails, the
                // raw tag value read from the archive is kept.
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
                // Flow factor, raw volume, raw mass and all raw and pulse indices are always
                // reported as the placeholder.
                newFlowCalHistoryGasType.FlowFactor = -32000f;

                fVol = -32000f;
                float fIndexStart, fIndexEnd;
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndexStart, out fIndexEnd, out fVol))
                {
                    // When UnCf_Vl_Ac is 13, the volume and both index readings are scaled by
                    // 1000, for example 1.25 becomes 1250. This happens only when the accumulation
                    // read succeeds.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fVol = fVol * 1000.0f; // Convert to expected result.
                        fIndexStart = fIndexStart * 1000.0f;
                        fIndexEnd = fIndexEnd * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.Volume = fVol;
                // Indices are truncated toward negative infinity before the int conversion, so
                // 1234.9 becomes 1234. A value outside the int range throws, which fails the whole
                // record.
                newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32(Math.Floor(fIndexStart));
                newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32(Math.Floor(fIndexEnd));

                fEng = -32000f;
                // fValue and fReading act here only as scratch receivers for the energy start and end
                // values. Both are overwritten or unused afterwards.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fValue, out fReading, out fEng);
                newFlowCalHistoryGasType.Energy = fEng;

                fValue = -32000f;
                // fIndexStart and fIndexEnd are reused for the mass start and end. This means the volume
                // indices must already have been written above before this call.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fIndexStart, out fIndexEnd, out fValue);

                newFlowCalHistoryGasType.Mass = fValue;
                newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32(Math.Floor(fIndexStart));
                newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32(Math.Floor(fIndexEnd));

                fFactor = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fFactor);
                newFlowCalHistoryGasType.KFactor = fFactor;

                fFactor = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fFactor);
                newFlowCalHistoryGasType.MFactor = fFactor;

                fFactor = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fFactor);
                newFlowCalHistoryGasType.Fpv = fFactor;

                newFlowCalHistoryGasType.PulseIndexStart = -32000;

                newFlowCalHistoryGasType.PulseIndexEnd = -32000;

                newFlowCalHistoryGasType.RawVolumeIndexStart = -32000;
                newFlowCalHistoryGasType.RawMassIndexStart = -32000;
                newFlowCalHistoryGasType.RawVolumeIndexEnd = -32000;
                newFlowCalHistoryGasType.RawMassIndexEnd = -32000;

                ufd01 = -32000f;
                ufd02 = -32000f;
                ufd03 = -32000f;
                ufd04 = -32000f;
                ufd05 = -32000f;
                ufd06 = -32000f;
                ufd07 = -32000f;
                ufd08 = -32000f;
                // The default for the two text user fields is 11 NUL characters, which is the
                // fixed width those fields are given.
                ufd09 = "".PadRight(11, '\0');
                ufd10 = "".PadRight(11, '\0');

                string sTag = string.Empty;
                string sTableName = string.Empty;
                string sColumnName = string.Empty;
                string sTagValue = string.Empty;
                float fTagValue = -32000f;

                int iIndex = 0;
                int iDotIndex;
                int iExportDataGroupIndex = 7;
                bool gotTag = false;

                // If system userdefined count is 10 or greater, get user defined value.
                if (exportDataMap.ExportDataGroups.Count > iExportDataGroupIndex && exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem.Count >= 10)
                {
                    // User Defined01
                    sTag = exportDataMap.ExportDataGroups[iExportDataGroupIndex].tExportDataGroupItem[iIndex++].tag;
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
                    // A text tag must contain a dot that is not its last character. Otherwise it
                    // is skipped and keeps the NUL default. For example, "Archive.X" splits into
                    // "Archive" and "X".
                    iDotIndex = sTag.IndexOf('.');
                    if (iDotIndex >= 0 && iDotIndex < sTag.Length - 1)
                    {
                        sTableName = sTag.Substring(0, iDotIndex);
                        sColumnName = sTag.Substring(iDotIndex + 1, sTag.Length - iDotIndex - 1);
                        // The prefix "Archive" reads a value of the archive entry itself by name,
                        // using the part after the dot. Any other prefix is looked up as an
                        // archive tag using the full tag string.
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
                    // UserDefined10 follows the same split, lookup and 11-character rules as
                    // UserDefined09.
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

                newFlowCalHistoryGasType.GasDifferentialPressureY = -32000f;
                // This field is always 44 NUL characters and is never read from the archive.
                newFlowCalHistoryGasType.Unused138 = "".PadRight(44, '\0');

                // Factor
                rsh = -32000f;
                // The ratio of specific heats comes from the station configuration, not from the
                // archive. It stays at -32000 when PrmS_IsXp has no value.
                if (newScfg.PrmS_IsXp != null)
                {
                    rsh = newScfg.PrmS_IsXp.Value;
                }
                newFlowCalHistoryGasType.RatioOfSpecificHeats = rsh;

                vsc = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out vsc);
                newFlowCalHistoryGasType.Viscosity = vsc;

                hv = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out hv))
                {
                    // The heating value is multiplied by 1000 only when Mcls_Mtyp_Msys is true and
                    // Vrsn is below 1029. Otherwise the value read is passed through unchanged.
                    if (newMcfg.Mcls_Mtyp_Msys != null && newMcfg.Mcls_Mtyp_Msys == true && newMdVf.Vrsn < (ushort)ClassMdvf.eVersion.Version1029)
                    {
                        hv = hv * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.HeatingValue = hv;

                rd = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out rd);
                newFlowCalHistoryGasType.RelativeDensity = rd;

                // Composition in Percent
                co2 = -32000f;
                // Each composition reading is converted from a mole fraction to a percent, for
                // example 0.0125 becomes 1.25. The Molf indices are not in field order, so each
                // index is tied to its own component and must not be renumbered.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out co2))
                {
                    co2 = co2 * 100;
                }
                newFlowCalHistoryGasType.CarbonDioxide = co2;

                n2 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out n2))
                {
                    n2 = n2 * 100;
                }
                newFlowCalHistoryGasType.Nitrogen = n2;

                c1 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out c1))
                {
                    c1 = c1 * 100;
                }
                newFlowCalHistoryGasType.Methane = c1;

                c2 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out c2))
                {
                    c2 = c2 * 100;
                }
                newFlowCalHistoryGasType.Ethane = c2;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Propane = component;

                ic4 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out ic4))
                {
                    ic4 = ic4 * 100;
                }
                newFlowCalHistoryGasType.IsoButane = ic4;

                c4 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out c4))
                {
                    c4 = c4 * 100;
                }
                newFlowCalHistoryGasType.NButane = c4;

                ic5 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out ic5))
                {
                    ic5 = ic5 * 100;
                }
                newFlowCalHistoryGasType.IsoPentane = ic5;

                c5 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out c5))
                {
                    c5 = c5 * 100;
                }
                newFlowCalHistoryGasType.NPentane = c5;

                nc = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out nc))
                {
                    nc = nc * 100;
                }
                newFlowCalHistoryGasType.NeoPentane = nc;

                bool bIsGCMix31 = false;
                // The 31-component mix is used only when Vrsn is at least 1029 and Cmap31 is true.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1029)
                {
                    if (newMcfg.Cmap31 != null && newMcfg.Cmap31 == true)
                    {
                        bIsGCMix31 = true; // Using 31 component gas chromatograph mix...
                    }
                }
                if (bIsGCMix31 == true)
                {
                    // In the 31-component mix, hexane comes from index 31, and heptane through
                    // decane are always reported as the placeholder.
                    float hexaneMix31 = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out hexaneMix31))
                    {
                        hexaneMix31 = hexaneMix31 * 100;
                    }
                    newFlowCalHistoryGasType.Hexane = hexaneMix31;

                    newFlowCalHistoryGasType.Heptane = -32000f;
                    newFlowCalHistoryGasType.Octane = -32000f;
                    newFlowCalHistoryGasType.Nonane = -32000f;
                    newFlowCalHistoryGasType.Decane = -32000f;
                }
                else
                {
                    // Without the 31-component mix, hexane through decane come from indices 14 to
                    // 18.
                    float hexane = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out hexane))
                    {
                        hexane = hexane * 100;
                    }
                    newFlowCalHistoryGasType.Hexane = hexane;

                    float heptane = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out heptane))
                    {
                        heptane = heptane * 100;
                    }
                    newFlowCalHistoryGasType.Heptane = heptane;

                    float octane = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out octane))
                    {
                        octane = octane * 100;
                    }
                    newFlowCalHistoryGasType.Octane = octane;

                    float nonane = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out nonane))
                    {
                        nonane = nonane * 100;
                    }
                    newFlowCalHistoryGasType.Nonane = nonane;

                    float decane = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out decane))
                    {
                        decane = decane * 100;
                    }
                    newFlowCalHistoryGasType.Decane = decane;
                }

                // Ethylene and propylene are never read from the archive and are always reported
                // as the placeholder.
                newFlowCalHistoryGasType.Ethylene = -32000f;

                newFlowCalHistoryGasType.Propylene = -32000f;

                // component is reused here as a scratch variable. It is reset to -32000 before each read,
                // so a failed read never carries the previous component's value forward.
                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Hydrogen = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.CarbonMonoxide = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Argon = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Oxygen = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Water = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.HydrogenSulfide = component;

                component = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out component))
                {
                    component = component * 100;
                }
                newFlowCalHistoryGasType.Helium = component;

                bFn = true;
            }
            catch (Exception ex)
            {
                // Any exception, including an OverflowException from the index conversions, ends
                // up here. The method then returns false, and the record keeps whatever fields
                // were set before the failure.
                string sErr = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                bFn = false;
            }

            return bFn;
        }
    }
}
