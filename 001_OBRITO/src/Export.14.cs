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
                int tCnt = -32000;
                float fPls = -32000;
                int tDur = -32000;
                float fVol = -32000;
                float fMs = -32000;
                float fEng = 0;
                float fG = -32000;
                float fHspv = -32000;
                float fP = -32000;
                float fT = -32000;
                int pStart = -32000;
                int pEnd = -32000;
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
                string unused138 = string.Empty;
                float rsh = -32000;
                float vsc = -32000;
                float hv = -32000;
                float rd = -32000;
                float con2 = -32000;
                float n2 = -32000;
                float c1 = -32000;
                float c2 = -32000;
                float c3 = -32000;
                float ic4 = -32000;
                float c4 = -32000;
                float ic5 = -32000;
                float c5 = -32000;
                float nc = -32000;
                float gasY = -32000;

                int b = -32000;
                // The timestamp is converted only when the closing timestamp is present. Otherwise
                // the record carries -32000 as its time.
                if (newArchiveFact.ClosingTimestamp != null)
                {
                    b = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                }

                newFlowCalHistoryGasType.TimeStamp = b;

                tDur = -32000;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out tDur);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out tDur);
                }

                // When no duration tag can be read, the nominal period length is used: 86400
                // seconds for a daily entry and 3600 for an hourly one.
                if (tDur == -32000)
                {
                    tDur = newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600;
                }

                newFlowCalHistoryGasType.Duration = tDur;

                // The hourly or daily flow-time tag is chosen by archive type. tCnt is also needed
                // further down for the pulse calculation, so it must be read before that step.
                tCnt = -32000;
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out tCnt);
                }
                else
                {
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out tCnt);
                }
                newFlowCalHistoryGasType.FlowTime = tCnt;

                fMs = -32000f; // default
                fPls = -32000f; // default
                // Differential pressure is reported only when Mcls_Mtyp_Dvce is false. In every
                // other case the field gets the placeholder, even if the tag was read.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fPls) && newMcfg.Mcls_Mtyp_Dvce == false)
                {
                    fMs = fPls;
                }
                newFlowCalHistoryGasType.DifferentialPressure = fMs;

                fMs = -32000f; // default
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
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, xTag, out fMs);
                }
                else if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // Given the current Archive get the accumulation of pulses over the required duration. 
                    float fDpls = -32000f;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDpls))
                    {
                        if ( tCnt != -32000 )
                        {
                            // The DifP reading is multiplied by the flow time, for example 2.5 *
                            // 3600 = 9000. If the flow time is still -32000, the multiplication is
                            // skipped, so the placeholder is never scaled into a large negative
                            // number.
                            fMs = fDpls * tCnt;
                        }
                    }
                }
                newFlowCalHistoryGasType.Pulses = fMs;

                fP = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fP);
                newFlowCalHistoryGasType.Pressure = fP;

                fT = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fT);
                newFlowCalHistoryGasType.Temperature = fT;

                fG = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fG);
                newFlowCalHistoryGasType.Extension = fG;

                newFlowCalHistoryGasType.RawVolume = -32000f;
                newFlowCalHistoryGasType.RawMass = -32000f;

                fHspv = -32000f;
                float fCprime;
                // CPrime is read only when Vrsn is 1026 or higher. If FlowCal_CPrime fails, the
                // raw tag value read from the archive is kept.
                if (newMdVf.Vrsn >= 1026)
                {
                    // If we are using this version or greater then 
                    // get the CPrime value and pass it to the FlowCal_CPrime function.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fHspv))
                    {
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fHspv, out fCprime))
                        {
                            fHspv = fCprime;
                        }
                    }
                }
                newFlowCalHistoryGasType.CPrime = fHspv;
                // Flow factor, raw volume, raw mass and all raw and pulse indices are always
                // reported as the placeholder.
                newFlowCalHistoryGasType.FlowFactor = -32000f;

                fVol = -32000f;
                float fVols, fVole;
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fVols, out fVole, out fVol))
                {
                    // When UnCf_Vl_Ac is 13, the volume and both index readings are scaled by
                    // 1000, for example 1.25 becomes 1250. This happens only when the accumulation
                    // read succeeds.
                    if (newMcfg.UnCf_Vl_Ac == 13)
                    {
                        fVol = fVol * 1000.0f; // Convert to expected result.
                        fVols = fVols * 1000.0f;
                        fVole = fVole * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.Volume = fVol;
                // Indices are truncated toward negative infinity before the int conversion, so
                // 1234.9 becomes 1234. A value outside the int range throws, which fails the whole
                // record.
                newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32(Math.Floor(fVols));
                newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32(Math.Floor(fVole));

                fEng = -32000f;
                // fMs and fPls act here only as scratch receivers for the energy start and end
                // values. Both are overwritten or unused afterwards.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fMs, out fPls, out fEng);
                newFlowCalHistoryGasType.Energy = fEng;

                fMs = -32000f;
                // fVols and fVole are reused for the mass start and end. This means the volume
                // indices must already have been written above before this call.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fVols, out fVole, out fMs);

                newFlowCalHistoryGasType.Mass = fMs;
                newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32(Math.Floor(fVols));
                newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32(Math.Floor(fVole));

                fHspv = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fHspv);
                newFlowCalHistoryGasType.KFactor = fHspv;

                fHspv = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fHspv);
                newFlowCalHistoryGasType.MFactor = fHspv;

                fHspv = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fHspv);
                newFlowCalHistoryGasType.Fpv = fHspv;

                pStart = -32000;
                newFlowCalHistoryGasType.PulseIndexStart = pStart;

                pEnd = -32000;
                newFlowCalHistoryGasType.PulseIndexEnd = pEnd;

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

                string t1 = string.Empty;
                string t2 = string.Empty;
                string s = string.Empty;
                string x2 = string.Empty;
                float f2 = -32000f;

                int x = 0;
                int p;
                int g = 7;
                bool gotTag = false;

                // If system userdefined count is 10 or greater, get user defined value.
                if (exportDataMap.ExportDataGroups.Count > g && exportDataMap.ExportDataGroups[g].tExportDataGroupItem.Count >= 10)
                {
                    // User Defined01
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    // The value is assigned only on a successful read, so a failed tag keeps the
                    // -32000 default rather than whatever f2 holds.
                    if (gotTag == true) { ufd01 = f2; }
                    // User Defined02
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd02 = f2; }
                    // User Defined03
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd03 = f2; }
                    // User Defined04
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd04 = f2; }
                    // User Defined05
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd05 = f2; }
                    // User Defined06
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd06 = f2; }
                    // User Defined07
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd07 = f2; }
                    // User Defined08
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out f2);
                    if (gotTag == true) { ufd08 = f2; }
                    // User Defined09
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    // A text tag must contain a dot that is not its last character. Otherwise it
                    // is skipped and keeps the NUL default. For example, "Archive.X" splits into
                    // "Archive" and "X".
                    p = t1.IndexOf('.');
                    if (p >= 0 && p < t1.Length - 1)
                    {
                        t2 = t1.Substring(0, p);
                        s = t1.Substring(p + 1, t1.Length - p - 1);
                        // The prefix "Archive" reads a value of the archive entry itself by name,
                        // using the part after the dot. Any other prefix is looked up as an
                        // archive tag using the full tag string.
                        if (t2 == "Archive")
                        {
                            gotTag = newArchiveFact.GetValue(s, out x2);
                        }
                        else
                        {
                            gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out x2);
                        }
                        if (gotTag == true)
                        {
                            // Map to 11 characters
                            if (x2.Length < 11)
                            {
                                ufd09 = x2.PadRight(11, '\0');
                            }
                            else
                            {
                                ufd09 = x2.Substring(0, 11);
                            }
                        }
                    }
                    // User Defined10
                    t1 = exportDataMap.ExportDataGroups[g].tExportDataGroupItem[x++].tag;
                    // UserDefined10 follows the same split, lookup and 11-character rules as
                    // UserDefined09.
                    p = t1.IndexOf('.');
                    if (p >= 0 && p < t1.Length - 1)
                    {
                        t2 = t1.Substring(0, p);
                        s = t1.Substring(p + 1, t1.Length - p - 1);
                        if (t2 == "Archive")
                        {
                            gotTag = newArchiveFact.GetValue(s, out x2);
                        }
                        else
                        {
                            gotTag = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, t1, out x2);
                        }
                        if (gotTag == true)
                        {
                            // Map to 11 characters
                            if (x2.Length < 11)
                            {
                                ufd10 = x2.PadRight(11, '\0');
                            }
                            else
                            {
                                ufd10 = x2.Substring(0, 11);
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

                gasY = -32000f;
                newFlowCalHistoryGasType.GasDifferentialPressureY = gasY;
                // This field is always 44 NUL characters and is never read from the archive.
                unused138 = "".PadRight(44, '\0');
                newFlowCalHistoryGasType.Unused138 = unused138;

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
                    if (newMcfg.Mcls_Mtyp_Msys != null && newMcfg.Mcls_Mtyp_Msys == true && newMdVf.Vrsn < 1029)
                    {
                        hv = hv * 1000.0f;
                    }
                }
                newFlowCalHistoryGasType.HeatingValue = hv;

                rd = -32000f;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out rd);
                newFlowCalHistoryGasType.RelativeDensity = rd;

                // Composition in Percent
                con2 = -32000f;
                // Each composition reading is converted from a mole fraction to a percent, for
                // example 0.0125 becomes 1.25. The Molf indices are not in field order, so each
                // index is tied to its own component and must not be renumbered.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out con2))
                {
                    con2 = con2 * 100;
                }
                newFlowCalHistoryGasType.CarbonDioxide = con2;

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

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Propane = c3;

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
                if (newMdVf.Vrsn >= 1029)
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
                con2 = -32000f;
                newFlowCalHistoryGasType.Ethylene = con2;

                con2 = -32000f;
                newFlowCalHistoryGasType.Propylene = con2;

                // c3 is reused here as a scratch variable. It is reset to -32000 before each read,
                // so a failed read never carries the previous component's value forward.
                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Hydrogen = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.CarbonMonoxide = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Argon = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Oxygen = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Water = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.HydrogenSulfide = c3;

                c3 = -32000f;
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out c3))
                {
                    c3 = c3 * 100;
                }
                newFlowCalHistoryGasType.Helium = c3;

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
