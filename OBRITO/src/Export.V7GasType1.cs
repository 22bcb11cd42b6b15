/*
 * Builds the fixed-size header and one gas-type history record for a FlowCal v7 export from a
 * meter's archive entry. FlowCal_Header fills the header's text tag, a Ctrl-Z marker and version
 * 7, and returns the byte offset where record data follows. FlowCal_FlowDataHistory reads each
 * history field from the archive through Archive_GetTagValue and Archive_GetAccumulations, passing
 * the same word-swap flag, archive configuration and archive entry to every read. Fields the
 * archive does not supply are set to the FlowCal no-value sentinels. Both methods catch any
 * exception and report it only as a false return.
 */
using System;
using System.Linq;

namespace OBRITO
{
   public partial class Export
   {
       /// <summary>
       /// On success, nIndex comes back as 79 and the result is true. On an exception, nIndex is 0
       /// and the result is false, so callers can tell from either value whether the header is
       /// usable.
       /// </summary>
       private bool FlowCal_Header(ref GallaTia.FlowCal_v7 flowCal_v7, out int nIndex)
       {
           bool bRet = false;
           try
           {
               // The time format gives 14 digits, then "_M" and the meter ID with at least two
               // digits. Meter 5 yields an 18-character tag ending "_M05"; meter 123 yields 19
               // characters ending "_M123".
               string tag = _dtExecute.ToString("yyyyMMddHHmmss") + "_M" + _meterID.ToString("00");
               // Forces the text to exactly 77 characters: an 18-character tag gets 59 trailing
               // NUL characters, and anything 77 or longer is cut at 77.
               tag = (tag.Length >= 77) ? tag.Substring(0, 77) : tag.PadRight(77, '\0');
               flowCal_v7.Header.Text = tag;
               flowCal_v7.Header.CtrlZ = (char)0x1A;
               flowCal_v7.Header.Version = 7;
               nIndex = 79;
               bRet = true;
           }
           catch (Exception ex)
           {
               string.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
               // An out parameter must be assigned on every path, so the failure path sets it to
               // 0.
               nIndex = 0;
               bRet = false;
           }
           return bRet;
       }

       /// <summary>
       /// Returns true once every field has been assigned, even when individual tag reads found
       /// nothing. Only an exception gives false. The meter type flags in newMcfg decide whether
       /// differential pressure or pulses are reported, and export data group 7 of exportDataMap
       /// supplies the tags for the user-defined fields.
       /// </summary>
       private bool FlowCal_FlowDataHistory(bool bSwapW, OBRITO.MdVf newMdVf, OBRITO.Mcfg newMcfg, OBRITO.Scfg newScfg, OBRITO.RkCf newArchiveConfiguration, OBRITO.ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out GallaTia.FlowCal_v7_HistoryGasType1 newFlowCalHistoryGasType)
       {
           bool bRet = false;
           // The record is created before the try, so the out parameter is set on every path. On a
           // false return, the caller still gets a non-null record, possibly only partly filled.
           newFlowCalHistoryGasType = new GallaTia.FlowCal_v7_HistoryGasType1();
           try
           {
               //Timestamp.
               int nTimeStamp = GallaTia.FlowCal.nNoValue;
               // The timestamp is written only when the entry has a closing timestamp, but the
               // value converted is ArchiveFactDateTime, not the closing timestamp itself.
               if (newArchiveFact.ClosingTimestamp != null)
               {
                   nTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
               }
               newFlowCalHistoryGasType.TimeStamp = nTimeStamp;

               //Accumulation duration.
               int nDuration = GallaTia.FlowCal.nNoValue;
               if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
               {
                   Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out nDuration);
               }
               else
               {
                   Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out nDuration);
               }
               // When no duration was read, it falls back to the nominal period: 86400 seconds for
               // daily entries and 3600 for every other archive type.
               if (nDuration == GallaTia.FlowCal.nNoValue)
               {
                   nDuration = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily) ? 86400 : 3600;
               }
               newFlowCalHistoryGasType.Duration = nDuration;

               //Flowing time.
               int nFlowTime = GallaTia.FlowCal.nNoValue;
               if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
               {
                   Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out nFlowTime);
               }
               else
               {
                   Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out nFlowTime);
               }
               // Unlike duration, flow time gets no fallback; the record takes whatever the read
               // returned.
               newFlowCalHistoryGasType.FlowTime = nFlowTime;

               //Get Differential Pressure.
               float fDifferentialPressure = GallaTia.FlowCal.fNoValue;
               float fDifferentialPressureTemp =GallaTia.FlowCal.fNoValue;
               if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDifferentialPressureTemp))
               {
                   // Differential pressure is reported only when Mcls_Mtyp_Dvce is false. When it
                   // is true, the same tag can feed the pulse value below instead, so this field
                   // keeps the sentinel.
                   if (newMcfg.Mcls_Mtyp_Dvce == false)
                   {
                       fDifferentialPressure = fDifferentialPressureTemp;
                   }
               }
               newFlowCalHistoryGasType.DifferentialPressure = fDifferentialPressure;

               //Get Pulses.
               float fPulses = GallaTia.FlowCal.fNoValue;
               // Pulses are filled only for meters with Mcls_Mtyp_Dvce true. If Mcls_Mtyp_PriI is
               // false, they come from the daily or hourly pulse tag. Otherwise they are derived
               // from the differential pressure tag multiplied by flow time.
               if (newMcfg.Mcls_Mtyp_Dvce == true)
               {
                   if (newMcfg.Mcls_Mtyp_PriI == false)
                   {
                       string sPlsK = string.Empty;
                       if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                       {
                           sPlsK = "Macm.PlsK.Dy";
                       }
                       else
                       {
                           sPlsK = "Macm.PlsK.Hr";
                       }
                       Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPlsK, out fPulses);
                   }
                   else
                   {
                       float fDifferentialPressureContinuous = GallaTia.FlowCal.fNoValue;
                       if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDifferentialPressureContinuous))
                       {
                           // The product is formed only when flow time differs from the float
                           // no-value sentinel. For example, 2.5 × 3600 gives 9000 pulses.
                           if (nFlowTime != GallaTia.FlowCal.fNoValue)
                           {
                               fPulses = fDifferentialPressureContinuous * nFlowTime;
                           }
                       }
                   }
               }
               newFlowCalHistoryGasType.Pulses = fPulses;

               //Get Static Pressure.
               float fPressure = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
               newFlowCalHistoryGasType.Pressure = fPressure;

               //Get Temperature.
               float fTemperature = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature);
               newFlowCalHistoryGasType.Temperature = fTemperature;

               //Get Extension.
               float nExtension = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out nExtension);
               newFlowCalHistoryGasType.Extension = nExtension;

               // No source is read for raw volume or raw mass, so both always carry the sentinel.
               newFlowCalHistoryGasType.RawVolume = GallaTia.FlowCal.fNoValue;
               newFlowCalHistoryGasType.RawMass = GallaTia.FlowCal.fNoValue;

               //Get CPrime.
               float fCPrime = GallaTia.FlowCal.fNoValue;
               // The && short-circuits, so devices older than Version1026 never read the tag and
               // CPrime stays at the sentinel. When the unit conversion fails, the unconverted
               // value read from the archive is kept.
               if ((newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026) && (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fCPrime)))
               {
                   float fCPrimeConvert;
                   if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fCPrime, out fCPrimeConvert))
                   {
                       fCPrime = fCPrimeConvert;
                   }
               }
               newFlowCalHistoryGasType.CPrime = fCPrime;

               newFlowCalHistoryGasType.FlowFactor = GallaTia.FlowCal.fNoValue;

               //Get Volume.
               float fVolume = GallaTia.FlowCal.fNoValue;
               float fVolumeIndexStart = GallaTia.FlowCal.fNoValue;
               float fVolumeIndexEnd = GallaTia.FlowCal.fNoValue;
               // Net volume and its start and end indexes are scaled together only when the
               // accumulation read succeeds. MMCF accumulation units are multiplied by 1000, so
               // 1.5 becomes 1500.
               if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fVolumeIndexStart, out fVolumeIndexEnd, out fVolume))
               {
                   if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                   {
                       fVolume = fVolume * 1000.0F;
                       fVolumeIndexStart = fVolumeIndexStart * 1000.0F;
                       fVolumeIndexEnd = fVolumeIndexEnd * 1000.0F;
                   }
               }
               newFlowCalHistoryGasType.Volume = fVolume;
               // Indexes are floored and converted to int, so 1234.7 becomes 1234. Convert.ToInt32
               // throws an OverflowException for values beyond int range, which lands in the catch
               // and makes the method return false.
               newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32((Math.Floor(fVolumeIndexStart)));
               newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32((Math.Floor(fVolumeIndexEnd)));

               //Get Energy.
               float fEnergy = GallaTia.FlowCal.fNoValue;
               float fEnergyIndexStart = GallaTia.FlowCal.fNoValue;
               float fEnergyIndexEnd = GallaTia.FlowCal.fNoValue;
               // The energy start and end indexes are read but only the energy total is placed in
               // the record.
               Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fEnergyIndexStart, out fEnergyIndexEnd, out fEnergy);
               newFlowCalHistoryGasType.Energy = fEnergy;

               //Get Mass.
               float fMass = GallaTia.FlowCal.fNoValue;
               float fMassIndexStart = GallaTia.FlowCal.fNoValue;
               float fMassIndexEnd = GallaTia.FlowCal.fNoValue;
               Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fMassIndexStart, out fMassIndexEnd, out fMass);
               newFlowCalHistoryGasType.Mass = fMass;
               // Mass indexes follow the same floor-and-convert rule, with the same overflow
               // behaviour, as the volume indexes above.
               newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32((Math.Floor(fMassIndexStart)));
               newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32((Math.Floor(fMassIndexEnd)));

               //Get KFac.
               float fKFac = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKFac);
               newFlowCalHistoryGasType.KFactor = fKFac;

               //Get MFac.
               float fMFac = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMFac);
               newFlowCalHistoryGasType.MFactor = fMFac;

               //Get FPV.
               float fFPV = GallaTia.FlowCal.fNoValue;
               Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fFPV);
               newFlowCalHistoryGasType.Fpv = fFPV;

               //PulseIndexStart.
               newFlowCalHistoryGasType.PulseIndexStart = GallaTia.FlowCal.nNoValue;

               //PulseIndexEnd.
               newFlowCalHistoryGasType.PulseIndexEnd = GallaTia.FlowCal.nNoValue;

               //RawVolumeIndexStart.
               newFlowCalHistoryGasType.RawVolumeIndexStart = GallaTia.FlowCal.nNoValue;
               //RawMassIndexStart.
               newFlowCalHistoryGasType.RawMassIndexStart = GallaTia.FlowCal.nNoValue;
               //RawVolumeIndexEnd.
               newFlowCalHistoryGasType.RawVolumeIndexEnd = GallaTia.FlowCal.nNoValue;
               //RawMassIndexEnd.
               newFlowCalHistoryGasType.RawMassIndexEnd = GallaTia.FlowCal.nNoValue;
               //UserDefined01.
               newFlowCalHistoryGasType.UserDefined01 = GallaTia.FlowCal.fNoValue;
               //UserDefined02.
               newFlowCalHistoryGasType.UserDefined02 = GallaTia.FlowCal.fNoValue;
               //UserDefined03.
               newFlowCalHistoryGasType.UserDefined03 = GallaTia.FlowCal.fNoValue;
               //UserDefined04.
               newFlowCalHistoryGasType.UserDefined04 = GallaTia.FlowCal.fNoValue;

               //UserDefined05.
               newFlowCalHistoryGasType.UserDefined05 = GallaTia.FlowCal.fNoValue;

               //UserDefined06.
               newFlowCalHistoryGasType.UserDefined06 = GallaTia.FlowCal.fNoValue;

               //UserDefined07.
               newFlowCalHistoryGasType.UserDefined07 = GallaTia.FlowCal.fNoValue;

               //UserDefined08.
               newFlowCalHistoryGasType.UserDefined08 = GallaTia.FlowCal.fNoValue;

               //UserDefined09.
               newFlowCalHistoryGasType.UserDefined09 = string.Empty.PadRight(11, '\0');

               //UserDefined10.
               newFlowCalHistoryGasType.UserDefined10 = string.Empty.PadRight(11, '\0');

               string sSource = string.Empty;
               string sLabel = string.Empty;
               string sTag = string.Empty;
               string sValueString = string.Empty;
               float fValue = GallaTia.FlowCal.fNoValue;
               int i = 0;
               int index = 0;
               // Export data group 7 holds the tags for the ten user-defined fields, taken in item
               // order 0 to 9.
               int ExportDataGroupIndex = 7;
               bool valueFound = false;
               // The group must exist and hold at least ten items. Otherwise, every user-defined
               // field keeps the default set above: the float sentinel for fields 1 to 8 and
               // eleven NUL characters for fields 9 and 10.
               if ((exportDataMap.ExportDataGroups.Count > ExportDataGroupIndex) && (exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem.Count >= 10))
               {
                   //UserDefined01.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   // i++ advances to the next item for each field. A numeric field is overwritten
                   // only when the read reports a value, so a missing tag leaves the sentinel in
                   // place.
                   valueFound= Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined01 = fValue;
                   }

                   //UserDefined02.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined02 = fValue;
                   }

                   //UserDefined03.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined03 = fValue;
                   }

                   //UserDefined04.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined04 = fValue;
                   }

                   //UserDefined05.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined05 = fValue;
                   }

                   //UserDefined06.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined06 = fValue;
                   }

                   //UserDefined07.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined07 = fValue;
                   }

                   //UserDefined08.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fValue);
                   if (valueFound)
                   {
                       newFlowCalHistoryGasType.UserDefined08 = fValue;
                   }

                   //UserDefined09.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   // Items 8 and 9 are text fields. The tag is split at its first dot into source
                   // and label, so "Archive.X" gives source "Archive" and label "X".
                   index = sTag.IndexOf('.');
                   // The tag needs a dot that is not its last character. A tag without a dot, or
                   // ending in one, leaves the field NUL-filled.
                   if (index >= 0 && index < sTag.Length - 1)
                   {
                       sSource = sTag.Substring(0, index);
                       sLabel = sTag.Substring(index + 1, sTag.Length - index - 1);

                       // An "Archive" source is looked up by label directly on the archive entry.
                       // Any other source passes the whole tag to the string overload of
                       // Archive_GetTagValue.
                       if (sSource == "Archive")
                       {
                           valueFound = newArchiveFact.GetValue(sLabel, out sValueString);
                       }
                       else
                       {
                           valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sValueString);
                       }

                       if (valueFound)
                       {
                           // The record field is exactly 11 characters wide. "abc" is stored with
                           // 8 trailing NUL characters, and longer text is cut to its first 11
                           // characters.
                           if (sValueString.Length < 11)
                           {
                               newFlowCalHistoryGasType.UserDefined09 = sValueString.PadRight(11, '\0');
                           }
                           else
                           {
                               newFlowCalHistoryGasType.UserDefined09 = sValueString.Substring(0, 11);
                           }
                       }
                   }

                   //UserDefined10.
                   sTag = exportDataMap.ExportDataGroups[ExportDataGroupIndex].tExportDataGroupItem[i++].tag;
                   index = sTag.IndexOf('.');
                   // Same split, source choice and 11-character rule as UserDefined09, applied to
                   // the tenth item.
                   if (index >= 0 && index < sTag.Length - 1)
                   {
                       sSource = sTag.Substring(0, index);
                       sLabel = sTag.Substring(index + 1, sTag.Length - index - 1);

                       if (sSource == "Archive")
                       {
                           valueFound = newArchiveFact.GetValue(sLabel, out sValueString);
                       }
                       else
                       {
                           valueFound = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sValueString);
                       }

                       if (valueFound)
                       {
                           if (sValueString.Length < 11)
                           {
                               newFlowCalHistoryGasType.UserDefined10 = sValueString.PadRight(11, '\0');
                           }
                           else
                           {
                               newFlowCalHistoryGasType.UserDefined10 = sValueString.Substring(0, 11);
                           }
                       }
                   }
               }
               
               // Success here means only that no exception occurred. Fields whose reads failed
               // hold sentinels or defaults rather than causing a false return.
               bRet = true;
           }
           catch (Exception ex)
           {
               string.Concat(System.Reflection.MethodBase.GetCurrentMethod().Name, ",", ex.Message);
               bRet = false;
           }
           return bRet;
       }
   }
}
