/*
 * Holds two export routines of the Export class. ExportArchiveConfiguration writes a fixed grid of
 * meter and slot lines that names the dictionary tag in each hourly archive slot. ExportData
 * validates the meter, records the run time and meter on the instance, and then branches on the
 * export type. CSV writes one file per data group selected in exportConfiguration.exportData and
 * stops at the first group that fails. The FlowCal types map the module data into a run object for
 * their version and pass it to FlowCal_Export. Both methods report problems through errorMessage
 * and a false return rather than by throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data.SqlClient;

using WELBERIA;
using GallaTia;

namespace OBRITO
{
    public partial class Export
    {
        #region Archive Configuration
        /// <summary>
        /// The file is overwritten, not appended to. There is always one line per meter 1 to 16 and
        /// slot 0 to 99, giving 1600 lines. If HourlyRkCfList holds fewer than 16 entries, the
        /// indexing throws; the method then returns false with the exception text, and the lines
        /// already written stay in the file.
        /// </summary>
        public bool ExportArchiveConfiguration(Module module, string fileName, ModuleData moduleData, out string errorMessage)
        {
            try
            {
                errorMessage = string.Empty;

                using (StreamWriter sw = new StreamWriter(fileName, false))
                {
                    string sLine = string.Empty;

                    // Meter IDs are 1-based, while HourlyRkCfList is 0-based, hence the iMeterID -
                    // 1 below.
                    for (int iMeterID = 1; iMeterID <= 16; iMeterID++)
                    {
                        for (int iIndex = 0; iIndex < 100; iIndex++)
                        {
                            string sTagName = string.Empty;
                            string sTagSection = string.Empty;

                            // For an undefined slot, the section and name stay empty, so the line
                            // ends in a bare dot.
                            if (moduleData.HourlyRkCfList[iMeterID - 1].IsDefined(iIndex))
                            {
                                DictionaryTag dictTag = moduleData.HourlyRkCfList[iMeterID - 1].RkDictionaryTag(iIndex);
                                sTagSection = dictTag.dictionarySection.dictionarySectionName;
                                sTagName = dictTag.dictionaryTagName;
                            }

                            // Format is meter,slot,section.tag. For example, meter 3, slot 7,
                            // section "S" and tag "T" give "3,7,S.T", and an undefined slot 8
                            // gives "3,8,.".
                            sLine = iMeterID.ToString() + "," + iIndex.ToString() + "," + sTagSection + "." + sTagName;
                            sw.WriteLine(sLine);
                        }
                    }
                }
                return true;
            }

            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }

            return false;
        }
        #endregion Archive Configuration

        #region Export Data

        /// <summary>
        /// A meterID outside 1 to 16 returns false with errorMessage empty, before any file is
        /// touched. For CSV the result is true only if at least one group was selected and every
        /// selected group succeeded. With no group selected, retVal stays false.
        /// </summary>
        public bool ExportData(Module module, string exportFileName, ExportConfiguration exportConfiguration, bool exportSiteData, byte meterID, ModuleData moduleData, out string errorMessage)
        {
            bool retVal = false;

            try
            {
                errorMessage = string.Empty;

                // export exportconfig data
                ushort exportData = exportConfiguration.exportData;
                bool exportAppendData = exportConfiguration.exportAppendData;
                bool exportConsolidateData = exportConfiguration.exportConsolidateData;
                ExportDataMap exportDataMap = exportConfiguration.exportDataMap;
                ExportConfiguration.eExportType exportType = exportConfiguration.exportType;

                string exportPath = string.Empty;
                string exportAttributes = string.Empty;

                // check and set the export meter id
                if (meterID < 1 || meterID > 16)
                {
                    return false;
                }

                // reset export data time
                _dtExecute = System.DateTime.UtcNow;
                // Stored on the instance together with _dtExecute before any writer runs.
                _meterID = meterID;
                string regversion = _fn.HIBYTE(moduleData.MdVf.Vrsn.GetValueOrDefault()).ToString() + "." + _fn.LOBYTE(moduleData.MdVf.Vrsn.GetValueOrDefault()).ToString();

                // Export data group(s) and map to FlowCal object for native .cfx output
                switch (exportType)
                {
                    #region csv export
                    // Groups run in a fixed order, each when _fn.BIT(exportData, n) is true: n = 0
                    // configuration, 1 events, 2 alarms, 3 hourly archive, 4 daily archive. The
                    // first group that fails ends the method with false. Files already written for
                    // earlier groups remain.
                    case ExportConfiguration.eExportType.CSV:
                        if (_fn.BIT(exportData, 0))
                        {
                            ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.Configuration;
                            // The output path is exportFileName, then the group description, then
                            // ".csv". An empty configured description falls back to the enum
                            // member name. For example, "Run1_" with an empty description gives
                            // "Run1_Configuration.csv".
                            string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                            exportPath = exportFileName + description + @".csv";
                            // The description is looked up by (int)group, but the map entry is
                            // passed by the literal index 0. Reordering the enum affects only the
                            // description.
                            retVal = this.CSV_Configuration(exportPath, exportAppendData, exportConsolidateData, meterID, exportDataMap.ExportDataGroups[0], moduleData, out errorMessage);

                            // break at the first error/exception
                            if (retVal == false)
                            {
                                return false;
                            }
                        }

                        if (_fn.BIT(exportData, 1))
                        {
                            ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.Events;
                            string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                            exportPath = exportFileName + description + @".csv";
                            // The events writer takes the whole configuration and the
                            // exportSiteData flag instead of the append and consolidate flags.
                            retVal = this.CSV_Events(exportPath, exportConfiguration, exportSiteData, meterID, moduleData, out errorMessage);

                            if (retVal == false)
                            {
                                return false;
                            }
                        }

                        if (_fn.BIT(exportData, 2))
                        {
                            ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.Alarms;
                            string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                            exportPath = exportFileName + description + @".csv";
                            // The alarms writer has the same signature and failure handling as the
                            // events writer.
                            retVal = this.CSV_Alarms(exportPath, exportConfiguration, exportSiteData, meterID, moduleData, out errorMessage);
                            if (retVal == false)
                            {
                                return false;
                            }
                        }

                        if (_fn.BIT(exportData, 3))
                        {
                            // The low byte of the meter's Mcls_PrdG chooses the archive. Zero
                            // selects the gas archive and map entry 3; any other value selects the
                            // liquid archive and map entry 4. For example, 0x0100 & 0xff = 0 gives
                            // gas, and 0x0001 gives liquid.
                            if ((moduleData.McfgList[meterID - 1].Mcls_PrdG & 0xff) == 0)
                            {
                                ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.HourlyGas_Archive;
                                string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                                exportPath = exportFileName + description + @".csv";
                                retVal = this.CSV_Hourly_Archive(exportPath, exportAppendData, exportConsolidateData, meterID, exportDataMap.ExportDataGroups[3], moduleData, out errorMessage);
                            }
                            else
                            {
                                ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.HourlyLiquid_Archive;
                                string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                                exportPath = exportFileName + description + @".csv";
                                retVal = this.CSV_Hourly_Archive(exportPath, exportAppendData, exportConsolidateData, meterID, exportDataMap.ExportDataGroups[4], moduleData, out errorMessage);
                            }
                            // Checked after either branch, so a failure in the gas or the liquid
                            // archive stops the export.
                            if (retVal == false)
                            {
                                return false;
                            }
                        }

                        if (_fn.BIT(exportData, 4))
                        {
                            // The same low-byte test chooses between the daily gas archive (map
                            // entry 5) and the daily liquid archive (map entry 6).
                            if ((moduleData.McfgList[meterID - 1].Mcls_PrdG & 0xff) == 0)
                            {
                                ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.DailyGas_Archive;
                                string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                                exportPath = exportFileName + description + @".csv";
                                retVal = this.CSV_Daily_Archive(exportPath, exportAppendData, exportConsolidateData, meterID, exportDataMap.ExportDataGroups[5], moduleData, out errorMessage);
                            }
                            else
                            {
                                ExportDataMap.eExportDataGroups group = ExportDataMap.eExportDataGroups.DailyLiquid_Archive;
                                string description = (exportDataMap.ExportDataGroups[(int)group].description == string.Empty) ? Enum.GetName(typeof(ExportDataMap.eExportDataGroups), group) : exportDataMap.ExportDataGroups[(int)group].description;

                                exportPath = exportFileName + description + @".csv";
                                retVal = this.CSV_Daily_Archive(exportPath, exportAppendData, exportConsolidateData, meterID, exportDataMap.ExportDataGroups[6], moduleData, out errorMessage);
                            }

                            if (retVal == false)
                            {
                                return false;
                            }
                        }

                        break;
                    #endregion

                    #region FlowCalCFX_v5
                    // exportFileName is used as the full path, with no description or suffix
                    // added. If FlowCal_Mapping returns false, Export is never called, retVal
                    // stays false, and the mapping's exportAttributes becomes the message.
                    case ExportConfiguration.eExportType.FlowCalCFX_v5:
                        FlowCal_v5 flowCalv5_exportRun = new FlowCal_v5();

                        // Set the path to save the file
                        exportPath = exportFileName;

                        // Map module data to FlowCal runfile
                        if (FlowCal_Mapping(ref flowCalv5_exportRun, exportConfiguration, moduleData, out exportAttributes))
                        {
                            retVal = new FlowCal_Export().Export(exportPath, flowCalv5_exportRun, out exportAttributes);
                        }

                        break;
                    #endregion

                    // Same flow as the v5 case, with a v7 run object passed by ref to the matching
                    // FlowCal_Mapping overload.
                    case ExportConfiguration.eExportType.FlowCalCFX_v7:
                        FlowCal_v7 flowCalv7_exportRun = new FlowCal_v7();

                        // Set the path to save the file
                        exportPath = exportFileName;

                        // Map module data to FlowCal runfile
                        if (FlowCal_Mapping(ref flowCalv7_exportRun, exportConfiguration, moduleData, out exportAttributes))
                        {
                            retVal = new FlowCal_Export().Export(exportPath, flowCalv7_exportRun, out exportAttributes);
                        }

                        break;

                    // Same flow again, for the v8 run object.
                    case ExportConfiguration.eExportType.FlowCalCFX_v8:
                        FlowCal_v8 flowCalv8_exportRun = new FlowCal_v8();

                        // Set the path to save the file
                        exportPath = exportFileName;

                        // Map module data to FlowCal runfile
                        if (FlowCal_Mapping(ref flowCalv8_exportRun, exportConfiguration, moduleData, out exportAttributes))
                        {
                            retVal = new FlowCal_Export().Export(exportPath, flowCalv8_exportRun, out exportAttributes);
                        }

                        break;
                    // An unrecognised export type writes nothing and returns false.
                    default:
                        break;
                }

                // For FlowCal this carries the attributes from mapping or export. For CSV,
                // exportAttributes is still empty, so a fully successful CSV run ends with an
                // empty errorMessage, replacing anything the writers reported.
                errorMessage = exportAttributes;
            }

            catch (Exception ex)
            {
                // The message starts with the current method name, here "ExportData", followed by
                // the exception text.
                string msg = MethodBase.GetCurrentMethod().Name + "," + ex.Message;
                errorMessage = msg;
                retVal = false;
            }

            return retVal;
        }
        #endregion Export Data
    }
}
