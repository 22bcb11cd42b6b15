/*
 * Fills one FlowCal v8 liquid history record (type 12) from a single archived interval. Tag
 * readings come through Archive_GetTagValue, and start, end and total figures come through
 * Archive_GetAccumulations. The meter configuration (Mcfg) decides where a reading lands, such as
 * indicated versus gross volume or corrected versus uncorrected density, and how pulses are
 * derived. MdVf gates the C-prime conversion, and Scfg supplies the specific heat ratio. Fields
 * start from the GallaTia.FlowCal no-value sentinels or NUL-filled strings and are replaced as
 * readings come back, with volumes multiplied by 1000 when the volume unit is MMCF. The export
 * map's group 8 supplies the tags for ten user-defined fields.
 */
using System;
using System.Data;
using System.Reflection;

namespace OBRITO
{
    public partial class Export
    {
        #region FlowCal

        /// <summary>
        /// Returns true only when the whole try block runs to its end. bSwapW is handed unchanged
        /// to each Archive_GetTagValue and Archive_GetAccumulations call, while the
        /// newArchiveFact.GetValue path does not use it. On a false return, the out record still
        /// exists and holds whatever fields were filled before the exception.
        /// </summary>
        private bool FlowCal_FlowDataHistory
        (
             bool bSwapW
            ,MdVf newMdVf
            ,Mcfg newMcfg
            ,Scfg newScfg
            ,RkCf newArchiveConfiguration
            ,ArchiveFact newArchiveFact
            ,ExportDataMap exportDataMap
            ,out GallaTia.FlowCal_v8_HistoryLiquidType12 newFlowCalHistoryLiquidType
        )
        {
            // Stays false unless execution reaches the last statement of the try block.
            bool bReturnStatus = false;

            // Created before the try so the out parameter is assigned on every path, including the
            // exception path, and the caller never receives null.
            newFlowCalHistoryLiquidType = new GallaTia.FlowCal_v8_HistoryLiquidType12();

            try
            {
                // Stays nNoValue when the fact has no closing timestamp. Otherwise
                // ArchiveFactDateTime is converted by _Epoch_FlowCal and cast to int.
                int Time_Stamp = GallaTia.FlowCal.nNoValue;
				if(newArchiveFact.ClosingTimestamp != null)
					Time_Stamp = (int)_fn._Epoch_FlowCal(newArchiveFact.ArchiveFactDateTime);
                newFlowCalHistoryLiquidType.TimeStamp = Time_Stamp;

                int iVal = GallaTia.FlowCal.nNoValue;
                // A daily archive reads the day-level duration tag. Any other archive type reads
                // the hour-level one.
                if( newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                    Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Durn", out iVal );
                else
                    Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Durn", out iVal );
                // When the lookup leaves the sentinel, the duration falls back to the nominal
                // period in seconds: 86400 (24 × 3600) for a daily record and 3600 otherwise.
                if( iVal == GallaTia.FlowCal.nNoValue )
                    iVal = newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily ? 86400 : 3600;
                newFlowCalHistoryLiquidType.Duration = iVal;

                // iVal is reused here for flow time and is not reassigned after this block. The
                // differential-pressure pulse calculation further down multiplies by it, so moving
                // or reusing iVal in between would change the pulse result.
                iVal = GallaTia.FlowCal.nNoValue;
                if( newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily )
                    Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Dy.RkvI.Flsc", out iVal );
                else
                    Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "MrkS.RkvS.Hr.RkvI.Flsc", out iVal );
                // Unlike duration, flow time has no fallback and is stored exactly as the lookup
                // left it.
                newFlowCalHistoryLiquidType.FlowTime = iVal;

                float fObservedDensity				= GallaTia.FlowCal.fNoValue;
                float fCorrectedDensity				= GallaTia.FlowCal.fNoValue;
                float fUncorrectedDensity             = GallaTia.FlowCal.fNoValue;
                // When MopA_DnsC is null, all three density fields keep the sentinel. When it is
                // true, the single Mrsl.DnsR reading goes into both observed and corrected
                // density. When it is false, the reading goes into uncorrected density only.
                if( newMcfg.MopA_DnsC != null )
                {
                    float fVal = GallaTia.FlowCal.fNoValue;
                    Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnsR", out fVal);
                    if (newMcfg.MopA_DnsC == true)
                    {
                        fObservedDensity = fVal;
                        fCorrectedDensity = fVal;
                    }
                    else
                        fUncorrectedDensity = fVal;
                }
                newFlowCalHistoryLiquidType.ObservedDensity	= fObservedDensity;				
                newFlowCalHistoryLiquidType.CorrectedDensity= fCorrectedDensity;				
                newFlowCalHistoryLiquidType.UncorrectedDensity= fUncorrectedDensity;				

                // Density temperature and meter temperature read the same tag, as do density
                // pressure and meter pressure below. Each pair therefore carries identical values.
                float fTemperature = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fTemperature );
                newFlowCalHistoryLiquidType.DensityTemperature = fTemperature;
                float fPressure = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fPressure );
                newFlowCalHistoryLiquidType.DensityPressure = fPressure;
                float fDensity = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DnsF", out fDensity );
                newFlowCalHistoryLiquidType.MeterFlowingDensity = fDensity;
                float fMeterTemperature = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Temp", out fMeterTemperature );
                newFlowCalHistoryLiquidType.MeterTemperature = fMeterTemperature;
                float fMeterPressure = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.Pres", out fMeterPressure );
                newFlowCalHistoryLiquidType.MeterPressure = fMeterPressure;

                // Indicated volume (IGV) and gross volume are both drawn from the GrossVolume
                // accumulation, but only one of the two sets is filled per record.
                float fIGV    = GallaTia.FlowCal.fNoValue;
                float fStart  = GallaTia.FlowCal.fNoValue;
                float fEnd    = GallaTia.FlowCal.fNoValue; 
                float fGrossV = GallaTia.FlowCal.fNoValue;
                float fGVStart= GallaTia.FlowCal.fNoValue;
                float fGVEnd  = GallaTia.FlowCal.fNoValue;
                bool bRetVal = false;
                bool bIndicatedVolumeAvailable = false;

                // MopA_NdcV true routes the accumulation into the indicated-volume variables and
                // records success in bIndicatedVolumeAvailable. False or null routes it into the
                // gross-volume variables and records success in bRetVal. The set not chosen keeps
                // its sentinels and its flag stays false.
                if( newMcfg.MopA_NdcV != null )
                {
					if (newMcfg.MopA_NdcV == true)
						bIndicatedVolumeAvailable = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fStart, out fEnd, out fIGV);
					else
						bRetVal = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGVStart, out fGVEnd, out fGrossV);
                }
                else
                    bRetVal = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGVStart, out fGVEnd, out fGrossV);
                
                #region Multiply IGV and Gross Volume by 1000 on request from FlowCal

                // C - 10
                if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                {
                    // Scaling is gated on each accumulation's success flag, so values from a
                    // failed call pass through unscaled. For example, an MMCF total of 1.25
                    // becomes 1250, and its start and end indexes are multiplied by 1000 the same
                    // way.
                    if (bIndicatedVolumeAvailable == true)
                    {
                        fIGV *= 1000;
                        fStart *= 1000;
                        fEnd *= 1000;
                    }
                    if (bRetVal == true)
                    {
                        fGrossV *= 1000;
                        fGVStart *= 1000;
                        fGVEnd *= 1000;
                    }
                }

                #endregion

                // Both volume sets are copied here before the gross variables are reused for gross
                // standard volume, so this copy must stay ahead of the next accumulation call.
                newFlowCalHistoryLiquidType.IndicatedVolume = fIGV;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexStart = fStart;
                newFlowCalHistoryLiquidType.IndicatedVolumeIndexEnd = fEnd;
                newFlowCalHistoryLiquidType.GrossVolume = fGrossV;
                newFlowCalHistoryLiquidType.GrossVolumeIndexStart = fGVStart;
                newFlowCalHistoryLiquidType.GrossVolumeIndexEnd = fGVEnd;

                fGrossV = GallaTia.FlowCal.fNoValue;
                fGVStart = GallaTia.FlowCal.fNoValue;
                fGVEnd = GallaTia.FlowCal.fNoValue;

                // Gross standard volume reuses the fGrossV, fGVStart and fGVEnd variables, and
                // bRetVal now reflects this call alone.
                bRetVal = Archive_GetAccumulations(bSwapW, RkCf.eAcmK.GrossStandardVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fGVStart, out fGVEnd, out fGrossV);

                #region  Multiply GSV by 1000 on request from FlowCal

                // Uses the same rule as above: values are multiplied by 1000 only when the
                // accumulation succeeded and the volume unit is MMCF.
                if (bRetVal == true)
                {
                    // C - 10
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fGrossV *= 1000;
                        fGVStart *= 1000;
                        fGVEnd *= 1000;
                    }
                }

                #endregion

                newFlowCalHistoryLiquidType.GrossStandardVolume = fGrossV;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexStart = fGVStart;
                newFlowCalHistoryLiquidType.GrossStandardVolumeIndexEnd = fGVEnd;

                float fMass			= GallaTia.FlowCal.fNoValue;
                float fMassStart		= GallaTia.FlowCal.fNoValue;
                float fMassEnd		= GallaTia.FlowCal.fNoValue;
                // Mass is copied as returned. Its success flag is not checked, and no MMCF scaling
                // applies because the unit check covers volumes only.
                Archive_GetAccumulations(bSwapW, RkCf.eAcmK.Mass, newMcfg, newArchiveConfiguration, newArchiveFact, out fMassStart, out fMassEnd, out fMass);
                newFlowCalHistoryLiquidType.Mass = fMass;
                newFlowCalHistoryLiquidType.MassIndexStart = fMassStart;
                newFlowCalHistoryLiquidType.MassIndexEnd = fMassEnd;
                // These defaults remain when the export map lacks the liquid group or a
                // user-defined lookup fails.
                newFlowCalHistoryLiquidType.UserDefined01 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined02 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined03 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined04 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined05 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined06 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined07 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined08 = GallaTia.FlowCal.fNoValue;                                                        //Should be in Archive
                // UD09 and UD10 are fixed-width 11-character text fields. An unset field is eleven
                // NUL characters.
                newFlowCalHistoryLiquidType.UserDefined09 = string.Empty.PadRight(11, '\0');                               //Should be in Archive
                newFlowCalHistoryLiquidType.UserDefined10 = string.Empty.PadRight(11, '\0');

                #region User Defined

                string sF				        = string.Empty;
                string sI			            = string.Empty;
                string sS				        = string.Empty;
                string sValue                   = string.Empty;
                float fValue					= GallaTia.FlowCal.fNoValue;

                int ndx			                = 0;
                int iIdx                        = 0;
                // Index of the liquid group within exportDataMap.ExportDataGroups. The ten
                // user-defined tags are read from this group's items in order.
                int iExportByTypeLiquid         = 8;        //module vs exportconfig.xml

                bool bStatus                    = false;

                // Runs only when at least nine groups exist and group 8 has ten or more items.
                // Otherwise all ten user-defined fields keep their defaults. iIdx advances once
                // per field: items 0 to 7 feed UD01 to UD08, and items 8 and 9 feed UD09 and UD10.
                if ((exportDataMap.ExportDataGroups.Count > iExportByTypeLiquid) && (exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem.Count >= 10))
                {
                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    // Each numeric user-defined field is overwritten only when the lookup reports
                    // success. A failed lookup leaves the sentinel set above.
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined01 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined02 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined03 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined04 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined05 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined06 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined07 = fValue;
                    }

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fValue);
                    if (bStatus == true)
                    {
                        newFlowCalHistoryLiquidType.UserDefined08 = fValue;
                    }

                    /*	
                     *		UD9 & UD10 are new
		            
                        Archive.DateFormat (Format Letter)

                            M: MM/DD/YYYY, Month/Day/Year (default)
                            D: DD/MM/YYYY, Day/Month/Year
                            Y: YYYY/MM/DD, Year/Month/Day
 
                        Archive.MonthName (Format Letter)
                            
                            H: Hijri in English
                            U: Hijri in Urdu
		            
                        Archive.SeparatorChar (Format)

                            \: Separator is Back Slash
                            /: Separator is Forward Slash (default)
                            -: Separator is Dash
                            {space}: Separator is a Space
		            
                        Archive.AlwaysShowYYYY (NONE)

                        Archive.DateTimeFormat (Format letter)
                            
                            1: MM/DD/YY HH:MM:SS AM, Month/Day/Year
                            2: MM/DD/YYYY HH:MM:SS AM, Month/Day/Year (default)
                            3: M/DD/YY HH:MM:SS AM, Month/Day/Year
                            4: DD/MM/YY HH:MM:SS AM, Day/Month/Year
                            5: DD/MM/YYYY HH:MM:SS AM, Day/Month/Year
                            6: D/MM/YY HH:MM:SS AM, Day/Month/Year
                            7: YY/MM/DD HH:MM:SS AM, Year/Month/Day
                            8: YYYY/MM/DD HH:MM:SS AM, Year/Month/Day
                            9: Hijri in Urdu
                            A: Hijri in English
                            B: ISO 8601 (yyyy-mm-dd hh:mm:ss AM)
                            C: Separator in M/D/Y is Back Slash
                            D: Separator in M/D/Y is a Space
                            E: Separator in D/M/Y is Back Slash
                            F: Separator in D/M/Y is a Space
                            G: Separator in Y/M/D is Back Slash
                            H: Separator in Y/M/D is a Space
                            I: Military Time
                            J: Always show YYYY
		            
                        Archive.YearFormat (Format letter)

                            Y: Last two digits of the year, zero-padded
                            Z: Last two digits of the year (default)

                        Archive.DurationFormat (Format letter)

                            U: Units - 'U:XXXXXXU:', XXXXXX=Value
                            T: Totalizer - 'T:XXXXXXXXXU:', XXXXXXXXU=Value
                            S: Seconds in 'XXXXXXXX', XXXXXXXX=Value
                            Q: Seconds in 'XXXXXXXX', XXXXXXXX=Value
                            M: Minutes in 'XXXXXXXX', XXXXXXXX=Value
                            H: Hours in 'XXXXXXXX',   XXXXXXXX=Value
                            D: Days in 'XXXXXXXX',    XXXXXXXX=Value
                            N: None, the 'Value' is
                            B: Blank, the 'Value' is zero

                            Text-list Formats
                            U: Text-list format 'U:XXXXXXU:', where XXXXXX=Value
                            T: Text-list format 'T:XXXXXXXXXU:', where XXXXXXXXU=Value
                            S: Text-list format 'XXXXXXXX', where X...=Value
                            Q: Text-list format 'XXXXXXXX', where X...=Value
                            M: Text-list format 'XXXXXXXX', where X...=Value
                            H: Text-list format 'XXXXXXXX', where X...=Value
                            D: Text-list format 'XXXXXXXX', where X...=Value
                            N: Text-list format 'XXXXXXXX', where X...=Value
                            B: Text-list format 'XXXXXXXX'
                            S: Code or Standard
                            C: Code
                            E: Extended
                            O: Code Directly formatted to 8-character ASCII
                            K: Standard Directly formatted to 8-character ASCII
                            E: Extended Directly formatted to 8-character ASCII
                                */

                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    // The text tag is split at its first dot. A tag with no dot, or with a dot as
                    // its last character, leaves UD09 at its NUL default. For example,
                    // "Archive.DateFormat" gives sF "Archive" and sI "DateFormat", while
                    // "Mrsl.InSc.Temp" gives sF "Mrsl" and sI "InSc.Temp".
                    ndx = sS.IndexOf('.');
                    if ((ndx >= 0) && (ndx < (sS.Length - 1)))
                    {

                        sF = sS.Substring(0, ndx);
                        sI = sS.Substring(ndx + 1, sS.Length - ndx - 1);
                        // The prefix "Archive" reads the named value straight from the
                        // ArchiveFact. Any other prefix passes the whole tag, dot included, to the
                        // string overload of Archive_GetTagValue.
                        if (sF == "Archive")
                        {
                            bStatus = newArchiveFact.GetValue(sI, out sValue);
                        }
                        else
                        {
                            bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out sValue);
                        }
                        if (bStatus == true)
                        {
                            // The value is normalised to exactly 11 characters. "ABC" becomes ABC
                            // followed by eight NULs, and a 14-character value keeps only its
                            // first 11.
                            if (sValue.Length < 11)
                                newFlowCalHistoryLiquidType.UserDefined09 = sValue.PadRight(11, '\0');
                            else
                                newFlowCalHistoryLiquidType.UserDefined09 = sValue.Substring(0, 11);
                        }
                    }

                    // UD10 follows the same split, source choice and 11-character normalisation as
                    // UD09, using the tenth item of the group.
                    sS = exportDataMap.ExportDataGroups[iExportByTypeLiquid].tExportDataGroupItem[iIdx++].tag;
                    ndx = sS.IndexOf('.');
                    if ((ndx >= 0) && (ndx < (sS.Length - 1)))
                    {

                        sF = sS.Substring(0, ndx);
                        sI = sS.Substring(ndx + 1, sS.Length - ndx - 1);
                        if (sF == "Archive")
                        {
                            bStatus = newArchiveFact.GetValue(sI, out sValue);
                        }
                        else
                        {
                            bStatus = Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out sValue);
                        }
                        if (bStatus == true)
                        {
                            if (sValue.Length < 11)
                                newFlowCalHistoryLiquidType.UserDefined10 = sValue.PadRight(11, '\0');
                            else
                                newFlowCalHistoryLiquidType.UserDefined10 = sValue.Substring(0, 11);
                        }
                    }
                }

                #endregion 

                // fValue is reset here because it may still hold the last user-defined reading.
                fValue = GallaTia.FlowCal.fNoValue;
                float fAPI = GallaTia.FlowCal.fNoValue;
                // The same Mrsl.DnAT tag goes into relative density when the density unit is Rd60
                // and into API degrees when it is Grav. Any other unit leaves both fields at the
                // sentinel.
                if( newMcfg.Mcls_Mtyp != null )
                {
                    switch( (uint)newMcfg.Mcls_Mtyp_DnsU.Value )
                    {
                        case (uint)Mcfg.eMcls_Mtyp_DnsU.Rd60:
                            Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fValue );
                            break;
                        case (uint)Mcfg.eMcls_Mtyp_DnsU.Grav:
                            Archive_GetTagValue( bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.DnAT", out fAPI );
                            break;
                    }
                }
                newFlowCalHistoryLiquidType.ObservedDensityInRelativeDensity = fValue;
                newFlowCalHistoryLiquidType.ObservedDensityInAPIDegrees = fAPI;

                // These fields are fixed rather than read from the archive: product index 0, no
                // drive gain, and 186 NUL characters filling the unused tail of the record.
                newFlowCalHistoryLiquidType.ProductIndex = 0;
                newFlowCalHistoryLiquidType.CoriolisDriveGain = GallaTia.FlowCal.fNoValue;
                newFlowCalHistoryLiquidType.Unused = string.Empty.PadRight(186, '\0');


                float fNetStandardVolume = GallaTia.FlowCal.fNoValue;
                float fNSVStart= GallaTia.FlowCal.fNoValue;
                float fNSVEnd  = GallaTia.FlowCal.fNoValue;
                // Net standard volume is fetched the same way as the other volume accumulations.
                bRetVal = Archive_GetAccumulations( bSwapW, RkCf.eAcmK.NetVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out 
                        fNSVStart, out fNSVEnd, out fNetStandardVolume );
                // Multiplied by 1000 only on success with an MMCF volume unit, so a failed
                // accumulation passes through unchanged.
                if (bRetVal == true)
                {
                    #region Multiply NSV and Gross Volume by 1000 on request from FlowCal

                    // C - 10
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fNetStandardVolume *= 1000;
                        fNSVStart *= 1000;
                        fNSVEnd *= 1000;
                    }

                    #endregion
                }
                newFlowCalHistoryLiquidType.NetStandardVolume = fNetStandardVolume;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexStart = fNSVStart;
                newFlowCalHistoryLiquidType.NetStandardVolumeIndexEnd = fNSVEnd;

                float fSWVolume		= GallaTia.FlowCal.fNoValue;
                float fSWVolumeStart	= GallaTia.FlowCal.fNoValue;
                float fSWVolumeEnd	= GallaTia.FlowCal.fNoValue;
                // Water volume follows the same pattern: it is multiplied by 1000 only when the
                // accumulation succeeded and the unit is MMCF.
                bRetVal = Archive_GetAccumulations( bSwapW, RkCf.eAcmK.WaterVolume, newMcfg, newArchiveConfiguration, newArchiveFact, out fSWVolumeStart, out fSWVolumeEnd, out fSWVolume );
                if (bRetVal == true)
                {
                    #region Multiply SWV Volume by 1000 on request from FlowCal

                    // C - 10
                    if (newMcfg.UnCf_Vl_Ac == (byte)Mcfg.eUnCf_Vl.MMCF)
                    {
                        fSWVolume *= 1000;
                        fSWVolumeStart *= 1000;
                        fSWVolumeEnd *= 1000;
                    }

                    #endregion
                }
                newFlowCalHistoryLiquidType.SWVolume = fSWVolume;
                newFlowCalHistoryLiquidType.SWIndexStart = fSWVolumeStart;
                newFlowCalHistoryLiquidType.SWIndexEnd = fSWVolumeEnd;

                float fSWPercent = GallaTia.FlowCal.fNoValue;
                // Water percent and water correction factor are plain tag readings stored without
                // conversion.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Wtrc", out fSWPercent);
                newFlowCalHistoryLiquidType.SWPercent = fSWPercent;

                float fSWCorrection = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CswF", out fSWCorrection);
                newFlowCalHistoryLiquidType.SWCorrection = fSWCorrection;

                float fPulses = GallaTia.FlowCal.fNoValue;
                // Pulses are filled only when Mcls_Mtyp_Dvce is true. False or null leaves the
                // sentinel.
                if (newMcfg.Mcls_Mtyp_Dvce == true)
                {
                    // When Mcls_Mtyp_PriI is false, the archived pulse-count tag for the record's
                    // period is used, day-level for daily archives and hour-level otherwise.
                    if (newMcfg.Mcls_Mtyp_PriI == false)
                    {
                        sS = string.Empty;
                        if (newArchiveFact.ArchiveType == ArchiveFact.eArchiveType.daily)
                            sS = "Macm.PlsK.Dy";
                        else
                            sS = "Macm.PlsK.Hr";
                        Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, sS, out fPulses);
                    }
                    else
                    {
                        float sngDifPressure = GallaTia.FlowCal.fNoValue;
                        // Otherwise pulses are derived as differential pressure times flow time,
                        // and only when both the DifP read succeeded and flow time is not
                        // nNoValue. For example, 25.0 × 3600 gives 90000.
                        if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out sngDifPressure) == true)
                        {
                            if (iVal != GallaTia.FlowCal.nNoValue)
                            {
                                fPulses = sngDifPressure * iVal;  // iVal holds the flow time read above
                            }
                        }
                    }
                }

                newFlowCalHistoryLiquidType.Pulses = fPulses;			// Reflect in FlowDataHistory (on request from FlowCal)

                float fOrificeDifferential = GallaTia.FlowCal.fNoValue;
                // Orifice differential reads the same DifP tag used in the pulse derivation,
                // independently of the meter-type checks.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.InSc.DifP", out fOrificeDifferential);
                newFlowCalHistoryLiquidType.OrificeDifferential = fOrificeDifferential;

                // The pulse indexes use the double-typed sentinel, matching their field type.
                newFlowCalHistoryLiquidType.PulseIndexStart = GallaTia.FlowCal.dblNoValue;
                newFlowCalHistoryLiquidType.PulseIndexEnd = GallaTia.FlowCal.dblNoValue;

                float fOrificeExtension = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ixtf", out fOrificeExtension);
                newFlowCalHistoryLiquidType.OrificeExtension = fOrificeExtension;

                float fOrificeCPrime = GallaTia.FlowCal.fNoValue;
                // C-prime is read only when the MdVf version is Version1026 or later. Older
                // versions keep the sentinel.
                if (newMdVf.Vrsn >= (ushort)ClassMdvf.eVersion.Version1026)
                {
                    if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Cprm", out fOrificeCPrime) == true)
                    {
                        ArchiveFact.eArchiveType lArchiveType = newArchiveFact.ArchiveType;
                        bool? bMetricSystem = newMcfg.Mcls_Mtyp_Msys;
                        int? iFlowRateUnit = newMcfg.UnCf_Vl_Fr;
                        int? iPressureUnit = newMcfg.UnCf_Vl_Pd;
                        float lfCPrime;
                        // FlowCal_CPrime converts the reading using the archive type, metric flag,
                        // flow-rate unit and pressure-unit settings. If it returns false, the raw
                        // archived value is kept.
                        if (FlowCal_CPrime(lArchiveType, bMetricSystem, iFlowRateUnit, iPressureUnit, fOrificeCPrime, out lfCPrime) == true)
                        {
                            fOrificeCPrime = lfCPrime;
                        }
                    }
                }
                newFlowCalHistoryLiquidType.OrificeCPrime = fOrificeCPrime;

                // The record has no archive source for these three fields, so each gets the
                // sentinel.
                newFlowCalHistoryLiquidType.GasEquivalentVolume = GallaTia.FlowCal.fNoValue;				
                newFlowCalHistoryLiquidType.GasEquivalentEnergy = GallaTia.FlowCal.fNoValue;				
                newFlowCalHistoryLiquidType.DensitometerFactor = GallaTia.FlowCal.fNoValue;				

                float fMeterFactor = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Mfac", out fMeterFactor);
                newFlowCalHistoryLiquidType.MeterFactor = fMeterFactor;

                float fKFactor = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Kfac", out fKFactor);
                newFlowCalHistoryLiquidType.KFactor = fKFactor;

                float fEqlibVaporPress = GallaTia.FlowCal.fNoValue;
                // A fixed 14.7 is added only after a successful read, so a failed read is stored
                // unchanged. For example, 20.3 becomes 35.0.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.VpsA", out fEqlibVaporPress) == true)
                {
                    fEqlibVaporPress += 14.7f;
                }
                newFlowCalHistoryLiquidType.EquilibriumVaporPressure = fEqlibVaporPress;

                float fCorrectionFactor = GallaTia.FlowCal.fNoValue;
                // CTL, CPL and CTPL are direct tag readings. fValue is reset before each read so
                // one factor's value cannot carry into the next field.
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtlC", out fCorrectionFactor);
                newFlowCalHistoryLiquidType.CTL = fCorrectionFactor;

                fValue = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CplC", out fValue);
                newFlowCalHistoryLiquidType.CPL = fValue;

                fValue = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.CtpC", out fValue);
                newFlowCalHistoryLiquidType.CTPL = fValue;

                // CCF has no archive source here, so it stays at the sentinel.
                newFlowCalHistoryLiquidType.CCF = GallaTia.FlowCal.fNoValue;				

                fValue = GallaTia.FlowCal.fNoValue;
                Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, "Mrsl.Ivsc", out fValue);
                newFlowCalHistoryLiquidType.Viscosity = fValue;

                fValue = GallaTia.FlowCal.fNoValue;
                // Specific heat ratio comes from the station configuration rather than the
                // archive. A null setting leaves the sentinel.
                if (newScfg.PrmS_IsXp != null)
                {
                    fValue = ((float)newScfg.PrmS_IsXp);
                }
                newFlowCalHistoryLiquidType.SpecificHeatRatio = fValue;

                // Reached only when every lookup above completed without throwing.
                bReturnStatus = true;
            }
            catch (Exception ex)
            {
                // Any exception in the try block ends filling early. The method then returns
                // false, and the record keeps only the fields set before the failure.
                string sModule = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
            }

            // Callers should treat false as a partly filled record, not as an empty one.
            return bReturnStatus;
        }
        #endregion
	}
}
