/*
 * Builds one gas history record of type GallaTia.FlowCal_v7_HistoryGasType2 from a single archive
 * record. Each field comes from a tag read through Archive_GetTagValue or an accumulation from
 * Archive_GetAccumulations, and every read receives the same bSwapW flag, archive configuration
 * and archive record. Settings in Mcfg and the version number in MdVf decide which tags are read
 * and which scalings apply. Fields with no source keep the FlowCal.nNoValue or FlowCal.fNoValue
 * placeholders. The result is true only when the whole mapping runs without an exception.
 */
using System;
using System.Data;
using OBRITO;
using GallaTia;
using WELBERIA;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.Odbc;
using AFCEmail;
using System.Net.NetworkInformation;
using System.Net.Mail;
            //convert the data sctructure to archive structure of Flowcal
namespace OBRITO
{
    public partial class Export
    {
        /// <summary>
        /// Fills every field of the out record in a fixed order and returns true when all steps
        /// finish, or false when any step throws. Most fields take whatever value the tag read
        /// leaves in its out variable, even when the read reports failure. Scalings and conversions
        /// run only when the read succeeds: volume by 1000 for MMCF, heating value by 1000, gas
        /// components by 100, and C prime through FlowCal_CPrime. Fields with no source are set to
        /// the placeholders. Callers should check the return value before using the record, because
        /// on failure it is only partly filled.
        /// </summary>
        private bool FlowCal_FlowDataHistory(bool bSwapW, MdVf newMdVf, Mcfg newMcfg, Scfg newScfg, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, ExportDataMap exportDataMap, out GallaTia.FlowCal_v7_HistoryGasType2 newFlowCalHistoryGasType)
        {
            // Starts as false and is set to true only as the last statement of the try block, so
            // any exception leaves it false.
            bool bFlowCal_FlowDataHistory = false;
            // The record is created before the try block. When a later step throws, the caller
            // still gets this object, holding only the fields set before the exception.
            newFlowCalHistoryGasType = new GallaTia.FlowCal_v7_HistoryGasType2();
            try
            {
                #region timestamp
                /****************************************************/
                /* Start: timestamp                                 */
                /****************************************************/
                int nTimeStamp = FlowCal.nNoValue;
                // The timestamp is filled only when the record has a closing timestamp, but the
                // value converted is ArchiveFactDateTime, not ClosingTimestamp. Without a closing
                // timestamp the field stays at FlowCal.nNoValue.
                if (newArchiveFact.ClosingTimestamp.HasValue)
                {
                    // _fn._Epoch_FlowCal returns a wider type, and the int cast truncates it to
                    // fit the record's integer TimeStamp field.
                    nTimeStamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                   
                }
                // Assigned outside the if block so that the placeholder is written when there is
                // no closing timestamp.
                newFlowCalHistoryGasType.TimeStamp = nTimeStamp;
                /****************************************************/
                /* End: timestamp                                   */
                /****************************************************/
                #endregion

                #region duration
                /****************************************************/
                /* Start: duration                                  */
                /****************************************************/
                int nDuration = FlowCal.nNoValue;
                // Daily records read the Dy duration tag. Every other archive type, not only
                // hourly, falls through to the Hr tag.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    // The out variable is overwritten by the call, so the FlowCal.nNoValue set
                    // just above matters only through the check that follows.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out nDuration);
                }
                else
                {
                    // Any archive type that is not daily uses this hourly tag, so a new archive
                    // type needs its own branch if it should not be treated as hourly.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out nDuration);
                }
                // When the read leaves the placeholder, a nominal period length is used instead.
                // For example, a daily record without a stored duration gets 86400 seconds, and an
                // hourly one gets 3600.
                if (nDuration == FlowCal.nNoValue)
                {
                    // The same daily test as above chooses the fallback, so the tag choice and the
                    // default period length always agree.
                    nDuration = (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600);
                }
                // Duration is never left as the placeholder, because the fallback above replaces
                // it.
                newFlowCalHistoryGasType.Duration = nDuration;
                /****************************************************/
                /* End: duration                                    */
                /****************************************************/
                #endregion

                #region flowTime
                /****************************************************/
                /* Start: flowTime                                  */
                /****************************************************/
                int nFlowTime = FlowCal.nNoValue;
                // Flow time uses the same daily/hourly tag split as duration but has no fallback,
                // so a failed read passes its out value straight through.
                if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                {
                    // nFlowTime is used again in the pulses section, where an average rate is
                    // multiplied by it. This read must therefore come before that section.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out nFlowTime);
                }
                else
                {
                    // Non-daily records read the hourly Flsc tag, matching the duration logic
                    // above.
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out nFlowTime);
                }
                // Written without checking the read result, so the exported value is whatever the
                // read left in nFlowTime.
                newFlowCalHistoryGasType.FlowTime = nFlowTime;
                /****************************************************/
                /* End: flowTime                                    */
                /****************************************************/
                #endregion

                float fDifferentialPressure = FlowCal.fNoValue;
                // The average is read into a separate variable so that the exported field can stay
                // at the placeholder when the device flag below rules it out.
                float fDifferentialPressureAvg = FlowCal.fNoValue;
                // Differential pressure is exported only for meters with Mcls_Mtyp_Dvce false.
                // When that flag is true, this field keeps FlowCal.fNoValue and the pulses section
                // below fills Pulses instead.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fDifferentialPressureAvg))
                {
                    if (newMcfg.Mcls_Mtyp_Dvce == false)
                    {
                        // Copied only when the read succeeded and the flag is false. A failed read
                        // leaves fDifferentialPressure at the placeholder, even if the read
                        // changed fDifferentialPressureAvg.
                        fDifferentialPressure = fDifferentialPressureAvg;
                    }
                }
                // Set on every path, so a change to the conditions above cannot leave the field
                // unassigned.
                newFlowCalHistoryGasType.DifferentialPressure = fDifferentialPressure;

                #region pulses
                /****************************************************/
                /* Start: pulses                                    */
                /****************************************************/
                float fPulses = FlowCal.fNoValue;
                // Pulses are filled only for meters with Mcls_Mtyp_Dvce true, which is the
                // opposite of the differential pressure case above. Together the two sections fill
                // at most one of the two fields.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // With Mcls_Mtyp_PriI false, the accumulated pulse count is read directly from
                    // a tag chosen by archive type.
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        string sPulsesTag = string.Empty;
                        // Daily records use the Dy pulse tag. Any other archive type uses the Hr
                        // tag, the same split as duration and flow time.
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                        {
                            sPulsesTag = "Macm.PlsK.Dy";
                        }
                        else
                        {
                            sPulsesTag = "Macm.PlsK.Hr";
                        }
                        // The read result is not checked, so Pulses gets whatever value the call
                        // leaves in fPulses.
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sPulsesTag, out fPulses);
                    }
                    else
                    {
                        // With Mcls_Mtyp_PriI true, pulses are derived as an average rate times
                        // the flow time read earlier. For example, an average of 12.5 over 3600
                        // seconds gives 45000. The product is skipped when nFlowTime equals the
                        // placeholder, so the field stays FlowCal.fNoValue.
                        float fPulsesRateAvg = FlowCal.fNoValue;
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fPulsesRateAvg) == true)
                        {
                            if (nFlowTime != FlowCal.fNoValue)
                            {
                                // The int flow time is promoted to float for the multiplication,
                                // so very large products lose precision in the float result.
                                fPulses = fPulsesRateAvg * nFlowTime;
                            }
                        }
                    }
                }
                // Written on every path. Meters that do not match the Dvce branch export the
                // placeholder.
                newFlowCalHistoryGasType.Pulses = fPulses;
                /****************************************************/
                /* End: pulses                                      */
                /****************************************************/
                #endregion

                #region pressure
                /****************************************************/
                /* Start: pressure                                  */
                /****************************************************/
                float fPressure = FlowCal.fNoValue;
                // Pressure is exported as read, with no unit conversion and no check of the read
                // result.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure);
                newFlowCalHistoryGasType.Pressure = fPressure;
                /****************************************************/
                /* End: pressure                                    */
                /****************************************************/
                #endregion

                #region temperature
                /****************************************************/
                /* Start: temperature                               */
                /****************************************************/
                float fTemperatureAvg = FlowCal.fNoValue;
                // Temperature is taken straight from the averaged input tag, with no scaling, the
                // same way as pressure.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperatureAvg);
                newFlowCalHistoryGasType.Temperature = fTemperatureAvg;
                /****************************************************/
                /* End: temperature                                 */
                /****************************************************/
                #endregion

                float fExtension = FlowCal.fNoValue;
                // The extension value is read from its own tag and exported unchanged.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fExtension);
                newFlowCalHistoryGasType.Extension = fExtension;

                // Raw volume and raw mass have no source tag and are always exported as
                // placeholders.
                newFlowCalHistoryGasType.RawVolume = FlowCal.fNoValue;
                newFlowCalHistoryGasType.RawMass = FlowCal.fNoValue;

                #region cPrime
                /****************************************************/
                /* Start: cPrime                                    */
                /****************************************************/
                float fCPrime = FlowCal.fNoValue;
                // C prime is read only when the MdVf version is at least Version1026. For older
                // versions the field stays at the placeholder.
                if (newMdVf.Vrsn >= (ushort)(ClassMdvf.eVersion.Version1026))
                {
                    // Conversion is tried only after a successful read. When the read fails, the
                    // value the call left in fCPrime is exported unconverted.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fCPrime) == true)
                    {
                        float fCPrimeTemporary;
                        // FlowCal_CPrime rescales the raw C prime using the archive type, the Msys
                        // flag and the UnCf_Vl_Fr and UnCf_Vl_Pd unit settings. The converted
                        // value replaces the raw one only when the conversion returns true.
                        if (FlowCal_CPrime(newArchiveFact.ArchiveType, newMcfg.Mcls_Mtyp_Msys, newMcfg.UnCf_Vl_Fr, newMcfg.UnCf_Vl_Pd, fCPrime, out fCPrimeTemporary))
                        {
                            // If FlowCal_CPrime fails, the raw tag value stays in fCPrime and is
                            // exported unchanged.
                            fCPrime = fCPrimeTemporary;
                        }
                    }
                }
                newFlowCalHistoryGasType.CPrime = fCPrime;
                /****************************************************/
                /* End: cPrime                                      */
                /****************************************************/
                #endregion

                newFlowCalHistoryGasType.FlowFactor = FlowCal.fNoValue;

                #region volume
                /****************************************************/
                /* Start: volume                                    */
                /****************************************************/
                float fVolume = FlowCal.fNoValue;
                float fVolumeIndexStart = FlowCal.fNoValue;
                float fVolumeIndexEnd = FlowCal.fNoValue;
                // Archive_GetAccumulations returns the start and end index of the net volume
                // accumulator and the volume for the period. Unit scaling is applied only when
                // this call returns true.
                if (Archive_GetAccumulations(bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fVolumeIndexStart, out fVolumeIndexEnd, out fVolume) == true)
                {
                    // When the accumulation unit is MMCF, all three values are multiplied by 1000.
                    // For example, a volume of 2.5 becomes 2500, and an index of 1234.567 becomes
                    // 1234567 before the integer conversion below.
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF) // MMSCF
                    {
                        // The total and both indexes are scaled together so they stay in the same
                        // unit.
                        fVolume = fVolume * 1000;
                        fVolumeIndexStart = fVolumeIndexStart * 1000;
                        fVolumeIndexEnd = fVolumeIndexEnd * 1000;
                    }
                }
                newFlowCalHistoryGasType.Volume = fVolume;
                // Indexes are stored as integers. Math.Floor drops the fraction (1234.9 becomes
                // 1234, -0.5 becomes -1), and Convert.ToInt32 throws OverflowException for values
                // outside the Int32 range or for NaN. That exception sends the whole record to the
                // catch block, and the method returns false.
                newFlowCalHistoryGasType.VolumeIndexStart = Convert.ToInt32(Math.Floor(fVolumeIndexStart));
                // Same floor and convert step as the start index. A large index after the MMCF
                // scaling above can overflow here.
                newFlowCalHistoryGasType.VolumeIndexEnd = Convert.ToInt32(Math.Floor(fVolumeIndexEnd));
                /****************************************************/
                /* End: volume                                      */
                /****************************************************/
                #endregion

                #region energy
                /****************************************************/
                /* Start: energy                                    */
                /****************************************************/
                float fEnergy = FlowCal.fNoValue;
                float fEnergyIndexStart = FlowCal.fNoValue;
                float fEnergyIndexEnd = FlowCal.fNoValue;
                // Energy uses the same accumulation call with the Energy kind, but its result is
                // not checked and only the total is written. The start and end indexes are not
                // copied into the record.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Energy, newMcfg, newArchiveConfiguration, newArchiveFact, out fEnergyIndexStart, out fEnergyIndexEnd, out fEnergy);
                newFlowCalHistoryGasType.Energy = fEnergy;
                /****************************************************/
                /* End: energy                                      */
                /****************************************************/
                #endregion

                #region mass
                /****************************************************/
                /* Start: mass                                      */
                /****************************************************/
                float fMass = FlowCal.fNoValue;
                float fMassIndexStart = FlowCal.fNoValue;
                float fMassIndexEnd = FlowCal.fNoValue;
                // Mass accumulations get no unit scaling, unlike volume, and the call result is
                // not checked before the values are copied.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fMassIndexStart, out fMassIndexEnd, out fMass);
                newFlowCalHistoryGasType.Mass = fMass;
                // As with the volume indexes, Floor and Convert.ToInt32 throw for values outside
                // the Int32 range, which makes the method return false.
                newFlowCalHistoryGasType.MassIndexStart = Convert.ToInt32(Math.Floor(fMassIndexStart));
                newFlowCalHistoryGasType.MassIndexEnd = Convert.ToInt32(Math.Floor(fMassIndexEnd));
                /****************************************************/
                /* End: mass                                        */
                /****************************************************/
                #endregion

                #region kFactor
                /****************************************************/
                /* Start: kFactor                                   */
                /****************************************************/
                float fKfactor = FlowCal.fNoValue;
                // The K factor is read from its own tag and exported unchanged.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKfactor);
                newFlowCalHistoryGasType.KFactor = fKfactor;
                /****************************************************/
                /* End: kFactor                                     */
                /****************************************************/
                #endregion

                #region mFactor
                /****************************************************/
                /* Start: mFactor                                   */
                /****************************************************/
                float fMfactor = FlowCal.fNoValue;
                // The M factor follows the same pattern as the K factor, with no scaling and no
                // check of the read result.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMfactor);
                newFlowCalHistoryGasType.MFactor = fMfactor;
                /****************************************************/
                /* End: mFactor                                     */
                /****************************************************/
                #endregion

                #region fpv
                /****************************************************/
                /* Start: fpv                                       */
                /****************************************************/
                float fFpv = FlowCal.fNoValue;
                // Fpv is read from the Mrsl.Ifpv tag and passed through as read.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ifpv", out fFpv);
                newFlowCalHistoryGasType.Fpv = fFpv;
                /****************************************************/
                /* End: fpv                                         */
                /****************************************************/
                #endregion

                newFlowCalHistoryGasType.PulseIndexStart = FlowCal.nNoValue;
                // Pulse, raw volume and raw mass indexes have no source, so they always carry the
                // integer placeholder.
                newFlowCalHistoryGasType.PulseIndexEnd = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawVolumeIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexStart = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawVolumeIndexEnd = FlowCal.nNoValue;
                newFlowCalHistoryGasType.RawMassIndexEnd = FlowCal.nNoValue;
                // UserDefined01 to UserDefined08 start as placeholders and are replaced only by
                // successful reads in the export data map block below. A missing group, too few
                // items or a failed read leaves the placeholder.
                newFlowCalHistoryGasType.UserDefined01 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined02 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined03 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined04 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined05 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined06 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined07 = FlowCal.fNoValue;
                newFlowCalHistoryGasType.UserDefined08 = FlowCal.fNoValue;
                // UserDefined09 and UserDefined10 are text fields. Their default is 11 NUL
                // characters, the same width that the export data map block below produces for
                // strings read from tags.
                newFlowCalHistoryGasType.UserDefined09 = ((string)(String.Empty)).PadRight(11, (char)(0));
                newFlowCalHistoryGasType.UserDefined10 = ((string)(String.Empty)).PadRight(11, (char)(0));

                // Scratch variables shared by all ten user-defined reads. Each read overwrites
                // them, so a value from one item never carries over into the next field unless its
                // read succeeds.
                string sSource = string.Empty;
                string sLabel = string.Empty;
                string sTag = string.Empty;
                string sData = string.Empty;
                float fData = FlowCal.fNoValue;
                int i = 0;
                int nDelimiter = 0;
                // The user-defined fields come from the export data group at index 7 of
                // exportDataMap.ExportDataGroups.
                int nExportDataGroupItemID = 7;
                bool bStatus = false;

                // The group must exist (more than 7 groups) and hold at least 10 items, because
                // the ten reads below index items 0 to 9 without further checks. Extra items
                // beyond the tenth are ignored.
                if ((exportDataMap.ExportDataGroups.Count > nExportDataGroupItemID) && (exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem.Count >= 10))
                {
                    // i is post-incremented on each read, so items 0 to 7 feed UserDefined01 to
                    // UserDefined08 in order, and items 8 and 9 feed the two text fields.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    // The item's tag string is passed straight to the float overload of
                    // Archive_GetTagValue.
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        // Assigned only on success, so a failed read keeps the placeholder set
                        // earlier rather than the value left in fData.
                        newFlowCalHistoryGasType.UserDefined01 = fData;
                    }

                    // Item 1 goes to UserDefined02, read the same way as item 0.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined02 = fData;
                    }
                    
                    // Item 2 goes to UserDefined03.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined03 = fData;
                    }
                    
                    // Item 3 goes to UserDefined04.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined04 = fData;
                    }
                    // Item 4 goes to UserDefined05.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined05 = fData;
                    }

                    // Item 5 goes to UserDefined06.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined06 = fData;
                    }

                    // Item 6 goes to UserDefined07.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined07 = fData;
                    }

                    // Item 7 is the last float item and goes to UserDefined08.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out fData);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryGasType.UserDefined08 = fData;
                    }

                    // Item 8 is read as text for UserDefined09. Its tag must have the form
                    // Source.Label, split at the first dot.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    {
                        // IndexOf finds the first dot. For "Archive.Status" the source is
                        // "Archive" and the label is "Status". For "Mrsl.A.B" the source is "Mrsl"
                        // and the label is "A.B".
                        nDelimiter = sTag.IndexOf('.');
                        // A tag with no dot, or with the dot as its last character such as
                        // "Archive.", is skipped, and UserDefined09 keeps its NUL-filled default.
                        if ((nDelimiter >= 0) && (nDelimiter < sTag.Length - 1))
                        {
                            sSource = sTag.Substring(0, nDelimiter);
                            sLabel = sTag.Substring(nDelimiter + 1, sTag.Length - nDelimiter - 1);
                            // With source "Archive", the label is looked up directly on the
                            // archive record with GetValue.
                            if (sSource == "Archive")
                            {
                                bStatus = newArchiveFact.GetValue(sLabel, out sData);
                            }
                            else
                            {
                                // For any other source, the full tag, including the source prefix,
                                // goes to the string overload of Archive_GetTagValue.
                                bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sData);
                            }
                            if (bStatus == true)
                            {
                                // The text field always holds exactly 11 characters. "ABC" becomes
                                // "ABC" followed by 8 NUL characters, and a 15-character value
                                // keeps only its first 11.
                                if (sData.Length < 11)
                                {
                                    newFlowCalHistoryGasType.UserDefined09 = sData.PadRight(11, (char)(0));
                                }
                                else
                                {
                                    newFlowCalHistoryGasType.UserDefined09 = sData.Substring(0, 11);
                                }
                            }
                        }
                    }
                    // Item 9 is handled exactly like item 8, with the same Source.Label split and
                    // the same 11-character fit, but it fills UserDefined10.
                    sTag = exportDataMap.ExportDataGroups[nExportDataGroupItemID].tExportDataGroupItem[i++].tag;
                    {
                        nDelimiter = sTag.IndexOf('.');
                        // As for item 8, a tag with no dot or with a trailing dot leaves
                        // UserDefined10 at its default.
                        if ((nDelimiter >= 0) && (nDelimiter < sTag.Length - 1))
                        {
                            sSource = sTag.Substring(0, nDelimiter);
                            sLabel = sTag.Substring(nDelimiter + 1, sTag.Length - nDelimiter - 1);
                            // An "Archive" source is read from the archive record by label, and
                            // any other source uses the full tag.
                            if (sSource == "Archive")
                            {
                                bStatus = newArchiveFact.GetValue(sLabel, out sData);
                            }
                            else
                            {
                                bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sTag, out sData);
                            }
                            if (bStatus == true)
                            {
                                // Pads short values with NUL characters or truncates long ones, so
                                // UserDefined10 is always 11 characters long.
                                if (sData.Length < 11)
                                {
                                    newFlowCalHistoryGasType.UserDefined10 = sData.PadRight(11, (char)(0));
                                }
                                else
                                {
                                    newFlowCalHistoryGasType.UserDefined10 = sData.Substring(0, 11);
                                }
                            }
                        }
                    }
                }
                // The ratio of specific heats has no source tag and is always the placeholder.
                newFlowCalHistoryGasType.RatioOfSpecificHeats = FlowCal.fNoValue;
                
                #region viscosity
                /****************************************************/
                /* Start: viscosity                                 */
                /****************************************************/
                float fViscosity = FlowCal.fNoValue;
                // Viscosity is read from Mrsl.Ivsc and exported without scaling.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fViscosity);
                newFlowCalHistoryGasType.Viscosity = fViscosity;
                /****************************************************/
                /* End: viscosity                                   */
                /****************************************************/
                #endregion

                #region heatingValue
                /****************************************************/
                /* Start: heatingValue                              */
                /****************************************************/
                float fHeatingValue = FlowCal.fNoValue;
                // The heating value is scaled only after a successful read.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.HtgV", out fHeatingValue) == true)
                {
                    if (newMcfg.Mcls_Mtyp_Msys == true)
                    {
                        // When Mcls_Mtyp_Msys is true and the MdVf version is below Version1029,
                        // the value is multiplied by 1000. For example, 1.02 becomes 1020. From
                        // Version1029 on, the value is exported as read.
                        if (newMdVf.Vrsn < (ushort)(ClassMdvf.eVersion.Version1029))
                        {
                            fHeatingValue = fHeatingValue * 1000;
                        }
                    }
                }
                newFlowCalHistoryGasType.HeatingValue = fHeatingValue;
                /****************************************************/
                /* End: heatingValue                                */
                /****************************************************/
                #endregion

                #region relativeDensity
                /****************************************************/
                /* Start: relativeDensity                           */
                /****************************************************/
                float fRelativeDensity = FlowCal.fNoValue;
                // Relative density is read from Mrsl.Gref and passed through unchanged.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Gref", out fRelativeDensity);
                newFlowCalHistoryGasType.RelativeDensity = fRelativeDensity;
                /****************************************************/
                /* End: relativeDensity                             */
                /****************************************************/
                #endregion

                #region co2
                /****************************************************/
                /* Start: co2                                       */
                /****************************************************/
                float fCarbonDioxide = FlowCal.fNoValue;
                // Each gas component reads one element of the Scaz.Molf array by index and is
                // multiplied by 100 only when the read succeeds. For example, 0.0125 becomes 1.25.
                // On failure, the value left by the read is exported unscaled. The array index
                // does not follow the order of the record fields: CO2 is element 02.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[02]", out fCarbonDioxide) == true)
                {
                    fCarbonDioxide *= 100;
                }
                newFlowCalHistoryGasType.CarbonDioxide = fCarbonDioxide;
                /****************************************************/
                /* End: co2                                         */
                /****************************************************/
                #endregion

                #region nitrogen
                /****************************************************/
                /* Start: nitrogen                                  */
                /****************************************************/
                float fNitrogen = FlowCal.fNoValue;
                // Nitrogen is element 01 of the Scaz.Molf array.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[01]", out fNitrogen) == true)
                {
                    fNitrogen *= 100;
                }
                newFlowCalHistoryGasType.Nitrogen = fNitrogen;
                /****************************************************/
                /* End: nitrogen                                    */
                /****************************************************/
                #endregion

                #region methane
                /****************************************************/
                /* Start: methane                                   */
                /****************************************************/
                float fMethane = FlowCal.fNoValue;
                // Methane is element 00, the first element of the array.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[00]", out fMethane) == true)
                {
                    fMethane *= 100;
                }
                newFlowCalHistoryGasType.Methane = fMethane;
                /****************************************************/
                /* End: methane                                     */
                /****************************************************/
                #endregion

                #region ethane
                /****************************************************/
                /* Start: ethane                                    */
                /****************************************************/
                float fEthane = FlowCal.fNoValue;
                // Ethane is element 03.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[03]", out fEthane) == true)
                {
                    fEthane *= 100;
                }
                newFlowCalHistoryGasType.Ethane = fEthane;
                /****************************************************/
                /* End: ethane                                      */
                /****************************************************/
                #endregion

                #region propane
                /****************************************************/
                /* Start: propane                                   */
                /****************************************************/
                float fPropane = FlowCal.fNoValue;
                // Propane is element 04.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[04]", out fPropane) == true)
                {
                    fPropane *= 100;
                }
                newFlowCalHistoryGasType.Propane = fPropane;
                /****************************************************/
                /* End: propane                                     */
                /****************************************************/
                #endregion

                #region Isobutane
                /****************************************************/
                /* Start: Isobutane                                 */
                /****************************************************/
                float fIsobutane = FlowCal.fNoValue;
                // Isobutane is element 10. Elements 05 to 09 belong to water, H2S, hydrogen,
                // carbon monoxide and oxygen, which are read further down.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[10]", out fIsobutane) == true)
                {
                    fIsobutane *= 100;
                }
                newFlowCalHistoryGasType.IsoButane = fIsobutane;
                /****************************************************/
                /* End: Isobutane                                   */
                /****************************************************/
                #endregion

                #region Nbutane
                /****************************************************/
                /* Start: Nbutane                                   */
                /****************************************************/
                float fNbutane = FlowCal.fNoValue;
                // N-butane is element 11.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[11]", out fNbutane) == true)
                {
                    fNbutane *= 100;
                }
                newFlowCalHistoryGasType.NButane = fNbutane;
                /****************************************************/
                /* End: Nbutane                                     */
                /****************************************************/
                #endregion

                #region isopentane
                /****************************************************/
                /* Start: isopentane                                */
                /****************************************************/
                float fIsopentane = FlowCal.fNoValue;
                // Isopentane is element 12.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[12]", out fIsopentane) == true)
                {
                    fIsopentane *= 100;
                }
                newFlowCalHistoryGasType.IsoPentane = fIsopentane;
                /****************************************************/
                /* End: isopentane                                  */
                /****************************************************/
                #endregion

                #region Npentane
                /****************************************************/
                /* Start: Npentane                                  */
                /****************************************************/
                float fNpentane = FlowCal.fNoValue;
                // N-pentane is element 13.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[13]", out fNpentane) == true)
                {
                    fNpentane *= 100;
                }
                newFlowCalHistoryGasType.NPentane = fNpentane;
                /****************************************************/
                /* End: Npentane                                    */
                /****************************************************/
                #endregion

                #region Neopentane
                /****************************************************/
                /* Start: Neopentane                                */
                /****************************************************/
                float fNeopentane = FlowCal.fNoValue;
                // Neopentane is element 21, which sits outside the run of elements 10 to 18 used
                // for the other heavier components.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[21]", out fNeopentane) == true)
                {
                    fNeopentane *= 100;
                }
                newFlowCalHistoryGasType.NeoPentane = fNeopentane;
                /****************************************************/
                /* End: Neopentane                                  */
                /****************************************************/
                #endregion

                #region hexane
                /****************************************************/
                /* Start: hexane                                    */
                /****************************************************/
                
                bool bClsMtypMsysIpHc60 = false;
                // The hexane layout depends on both the MdVf version and Cmap31. Only when the
                // version is at least Version1029 and Cmap31 is true is the combined element 31
                // used.
                if (newMdVf.Vrsn >= (ushort)(ClassMdvf.eVersion.Version1029))
                {
                    if (newMcfg.Cmap31 == true)
                    {
                        bClsMtypMsysIpHc60 = true;
                    }
                }                
                // In the default layout, hexane to decane each come from their own element, 14
                // through 18, with the usual times-100 scaling.
                if (bClsMtypMsysIpHc60 == false)
                {
                    float fHexane = FlowCal.fNoValue;
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[14]", out fHexane) == true)
                    {
                        fHexane *= 100;
                    }
                    newFlowCalHistoryGasType.Hexane = fHexane;

                    #region Heptane
                    /****************************************************/
                    /* Start: Heptane                                   */
                    /****************************************************/
                    float fHeptane = FlowCal.fNoValue;
                    // Heptane is element 15.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[15]", out fHeptane) == true)
                    {
                        fHeptane *= 100;
                    }
                    newFlowCalHistoryGasType.Heptane = fHeptane;
                    /****************************************************/
                    /* End: Heptane                                     */
                    /****************************************************/
                    #endregion

                    #region Octane
                    /****************************************************/
                    /* Start: Octane                                    */
                    /****************************************************/
                    float fOctane = FlowCal.fNoValue;
                    // Octane is element 16.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[16]", out fOctane) == true)
                    {
                        fOctane *= 100;
                    }
                    newFlowCalHistoryGasType.Octane = fOctane;
                    /****************************************************/
                    /* End: Octane                                      */
                    /****************************************************/
                    #endregion

                    #region Nonane
                    /****************************************************/
                    /* Start: Nonane                                    */
                    /****************************************************/
                    float fNonane = FlowCal.fNoValue;
                    // Nonane is element 17.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[17]", out fNonane) == true)
                    {
                        fNonane *= 100;
                    }
                    newFlowCalHistoryGasType.Nonane = fNonane;
                    /****************************************************/
                    /* End: Nonane                                      */
                    /****************************************************/
                    #endregion

                    #region Decane
                    /****************************************************/
                    /* Start: Decane                                    */
                    /****************************************************/
                    float fDecane = FlowCal.fNoValue;
                    // Decane is element 18, the last element of this layout.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[18]", out fDecane) == true)
                    {
                        fDecane *= 100;
                    }
                    newFlowCalHistoryGasType.Decane = fDecane;
                    /****************************************************/
                    /* End: Decane                                      */
                    /****************************************************/
                    #endregion
                }
                else
                {
                    // In the combined layout, the Hexane field gets element 31 instead of element
                    // 14.
                    float fHexane = FlowCal.fNoValue;
                    // Like the other components, element 31 is multiplied by 100 only on a
                    // successful read.
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[31]", out fHexane) == true)
                    {
                        fHexane *= 100;
                    }
                    newFlowCalHistoryGasType.Hexane = fHexane;

                    #region Heptane
                    /****************************************************/
                    /* Start: Heptane                                   */
                    /****************************************************/
                    float fHeptane = FlowCal.fNoValue;
                    // In the combined layout, heptane through decane are not read and are exported
                    // as placeholders.
                    newFlowCalHistoryGasType.Heptane = fHeptane;
                    /****************************************************/
                    /* End: Heptane                                     */
                    /****************************************************/
                    #endregion

                    #region Octane
                    /****************************************************/
                    /* Start: Octane                                    */
                    /****************************************************/
                    float fOctane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Octane = fOctane;
                    /****************************************************/
                    /* End: Octane                                      */
                    /****************************************************/
                    #endregion

                    #region Nonane
                    /****************************************************/
                    /* Start: Nonane                                    */
                    /****************************************************/
                    float fNonane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Nonane = fNonane;
                    /****************************************************/
                    /* End: Nonane                                      */
                    /****************************************************/
                    #endregion

                    #region Decane
                    /****************************************************/
                    /* Start: Decane                                    */
                    /****************************************************/
                    float fDecane = FlowCal.fNoValue;
                    newFlowCalHistoryGasType.Decane = fDecane;
                    /****************************************************/
                    /* End: Decane                                      */
                    /****************************************************/
                    #endregion
                }
                /****************************************************/
                /* End: hexane                                      */
                /****************************************************/
                #endregion

                #region Ethylene
                /****************************************************/
                /* Start: Ethylene                                  */
                /****************************************************/
                // Ethylene and propylene have no source tag and are always exported as the
                // placeholder.
                newFlowCalHistoryGasType.Ethylene = FlowCal.fNoValue;
                /****************************************************/
                /* End: Ethylene                                    */
                /****************************************************/
                #endregion

                #region Propylene
                /****************************************************/
                /* Start: Propylene                                 */
                /****************************************************/
                newFlowCalHistoryGasType.Propylene = FlowCal.fNoValue;
                /****************************************************/
                /* End: Propylene                                   */
                /****************************************************/
                #endregion

                #region H2
                /****************************************************/
                /* Start: H2                                        */
                /****************************************************/
                float fH2 = FlowCal.fNoValue;
                // Hydrogen is element 07.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[07]", out fH2) == true)
                {
                    fH2 *= 100;
                }
                newFlowCalHistoryGasType.Hydrogen = fH2;
                /****************************************************/
                /* End: H2                                          */
                /****************************************************/
                #endregion

                #region CO
                /****************************************************/
                /* Start: CO                                        */
                /****************************************************/
                float fCO = FlowCal.fNoValue;
                // Carbon monoxide is element 08.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[08]", out fCO) == true)
                {
                    fCO *= 100;
                }
                newFlowCalHistoryGasType.CarbonMonoxide = fCO;
                /****************************************************/
                /* End: CO                                          */
                /****************************************************/
                #endregion

                #region Argon
                /****************************************************/
                /* Start: Argon                                     */
                /****************************************************/
                float fArgon = FlowCal.fNoValue;
                // Argon is element 20.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[20]", out fArgon) == true)
                {
                    fArgon *= 100;
                }
                newFlowCalHistoryGasType.Argon = fArgon;
                /****************************************************/
                /* End: Argon                                       */
                /****************************************************/
                #endregion

                #region Oxygen
                /****************************************************/
                /* Start: Oxygen                                    */
                /****************************************************/
                float fOxygen = FlowCal.fNoValue;
                // Oxygen is element 09.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[09]", out fOxygen) == true)
                {
                    fOxygen *= 100;
                }
                newFlowCalHistoryGasType.Oxygen = fOxygen;
                /****************************************************/
                /* End: Oxygen                                      */
                /****************************************************/
                #endregion

                #region Water
                /****************************************************/
                /* Start: Water                                     */
                /****************************************************/
                float fWater = FlowCal.fNoValue;
                // Water is element 05.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[05]", out fWater) == true)
                {
                    fWater *= 100;
                }
                newFlowCalHistoryGasType.Water = fWater;
                /****************************************************/
                /* End: Water                                       */
                /****************************************************/
                #endregion

                #region H2S
                /****************************************************/
                /* Start: H2S                                       */
                /****************************************************/
                float fH2S = FlowCal.fNoValue;
                // This block fills HydrogenSulfide from index 06.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[06]", out fH2S) == true)
                {
                    fH2S *= 100;
                }
                newFlowCalHistoryGasType.HydrogenSulfide = fH2S;
                /****************************************************/
                /* End: H2S                                         */
                /****************************************************/
                #endregion

                #region Helium
                /****************************************************/
                /* Start: Helium                                    */
                /****************************************************/
                float fHelium = FlowCal.fNoValue;
                // Helium is element 19 and is the last field filled before the result flag is set
                // to true.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Scaz.Molf[19]", out fHelium) == true)
                {
                    fHelium *= 100;
                }
                newFlowCalHistoryGasType.Helium = fHelium;
                /****************************************************/
                /* End: Helium                                      */
                /****************************************************/
                #endregion

                
                bFlowCal_FlowDataHistory = true;
            }
            catch (Exception ex)
            {
                // Any exception from a tag read, an accumulation, FlowCal_CPrime or an integer
                // conversion lands here. The message is combined with the method name into sError.
                string sError = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                // Set again here so that the false result does not depend on where in the try
                // block the exception was raised.
                bFlowCal_FlowDataHistory = false;
            }

            // True means every field was assigned. False means the out record is only partly
            // filled and should not be exported.
            return bFlowCal_FlowDataHistory;
        }
    }
}
