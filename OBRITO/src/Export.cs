/*
 * Writes comma-separated export files from a ModuleData snapshot: one configuration row per call,
 * event and alarm rows with optional extra rows for each detail, and hourly and daily archive rows
 * for one meter. Every CSV method uses the same file rule: a header row is built and written only
 * when the file does not exist or when neither append nor consolidate is requested, and
 * consolidate forces append mode. Each method walks the items of an ExportDataGroup in order and
 * splits each item's tag at its first dot into a data type and a data tag. It then looks up the
 * value, turns commas in it into spaces and joins the cells with commas so rows line up with the
 * header. Exceptions are caught inside each method and reported as a false return, and the CSV
 * methods also pass back the exception message in errorMessage. The archive methods fall back to
 * the per-meter RkCf dictionary when a value is not an Archive field, and read it through
 * Archive_GetTagValue.
 */
using System;
using System.IO;
using System.Data.SqlClient;

namespace OBRITO
{
    public partial class Export
    {
        // date and time
        private DateTime _dtExecute;
        private byte _meterID;

        // utility function class
        private Util _fn;

        // conversion constants
        private const float liters_to_cubic_meters = 0.001f;
        /// <summary>
        /// Multiply a cubic-foot value by this to get cubic meters: 100 ft³ × 0.0283168 = 2.83168
        /// m³.
        /// </summary>
        private const float cubic_feet_to_cubic_meters = 0.0283168f;
        /// <summary>
        /// One US gallon is 0.00378541 m³, so 1000 gallons become about 3.785 m³.
        /// </summary>
        private const float gallons_to_cubic_meters = 0.00378541f;
        /// <summary>
        /// One 42-gallon barrel is about 0.1589873 m³; 42 × 0.00378541 ≈ 0.15898, which agrees with
        /// this value.
        /// </summary>
        private const float barrels_to_cubic_meters = 0.1589873f;
        /// <summary>
        /// Equal to liters_to_cubic_meters × cubic_meters_to_cubic_feet, that is 0.001 × 35.3147.
        /// </summary>
        private const float liters_to_cubic_feet = 0.0353147f;
        /// <summary>
        /// Reciprocal of cubic_feet_to_cubic_meters: 1 / 0.0283168 ≈ 35.3147.
        /// </summary>
        private const float cubic_meters_to_cubic_feet = 35.3147f;
        /// <summary>
        /// One US gallon is about 0.133681 ft³, so about 7.48 gallons make one cubic foot.
        /// </summary>
        private const float gallons_to_cubic_feet = 0.133681f;
        /// <summary>
        /// One barrel is 5.615 ft³, which agrees with 0.1589873 m³ × 35.3147 ≈ 5.6146.
        /// </summary>
        private const float barrels_to_cubic_feet = 5.615f;

        /// <summary>
        /// temporary - format for testing
        /// </summary>
        private const bool _debug = false;

        /// <summary>
        /// Creates the Util helper held in _fn; the constructor sets no other field.
        /// </summary>
        public Export()
        {
            this._fn = new Util();
        }

        /// <summary>
        /// Writes one configuration row for meterID from the given column map, with a header row
        /// first when the file is new or rewritten. Returns false with the exception message on
        /// any failure.
        /// </summary>
        private bool CSV_Configuration(string fileName, bool bAppend, bool bConsolidateData, int meterID, ExportDataGroup dataMap, ModuleData moduleData, out string errorMessage)
        {
            // bRet stays false until every write has finished, so any exception leaves the method
            // reporting failure.
            bool bRet = false;
            // bEOF means the header is still to be written; it is decided once from the file state
            // and the flags, before the writer opens the file.
            bool bEOF = false;
            string sHeader = string.Empty;
            string sLine = string.Empty;

            // default
            errorMessage = string.Empty;

            // Everything after the errorMessage default runs inside this try, so even a null
            // dataMap or moduleData ends as a false return with the exception message.
            try
            {
                // check whether we need to add the header line
                if (File.Exists(fileName) == false || (bAppend == false && bConsolidateData == false))
                {
                    // Checked before the StreamWriter is created, because opening the writer
                    // creates the file and File.Exists would then always be true. Example: a
                    // missing file gets a header; an existing file with both flags false is
                    // rewritten with a header; an existing file with either flag set gets no
                    // header.
                    bEOF = true;
                }
                else
                {
                    bEOF = false;
                }

                // check whether to consolidate data or append
                if (bConsolidateData)
                {
                    // end of file - or consolidating data
                    bAppend = true;
                }

                // create text writer using a file stream
                using (StreamWriter coWriter = new StreamWriter(fileName, bAppend))
                {
                    // nDelim counts every map item, including items whose tag is skipped, so comma
                    // positions in the row follow the item positions used for the header.
                    int nDelim = 0;

                    // export data data based off export data map
                    foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                    {
                        // first string is the data type
                        int n = item.tag.IndexOf('.');
                        // A tag must contain a dot that is not its last character. 'Meter.Temp'
                        // gives n = 5, type 'Meter' and tag 'Temp'. 'Meter.' gives n = 5, equal to
                        // Length-1, and is skipped. A tag without a dot gives n = -1 and is
                        // skipped. '.Temp' passes with an empty type.
                        if ((n >= 0) & (n < (item.tag.Length-1)))
                        {
                            string sDataType = item.tag.Substring(0, n);
                            // The length Length-n-1 takes everything after the first dot, so
                            // 'A.B.C' yields type 'A' and tag 'B.C'.
                            string sDataTag = item.tag.Substring(n+1, item.tag.Length-n-1);
                            string sData = string.Empty;

                            // header string
                            if (bEOF)
                            {
                                // The header is built only when the file is new or rewritten.
                                // Files appended to keep their first row.
                                if (nDelim > 0)
                                {
                                    sHeader += ",";
                                }
                                // Header cells use the item's display name, while the row uses the
                                // value looked up by its tag.
                                sHeader += item.name;
                            }

                            // separator
                            if (nDelim > 0)
                            {
                                // The separator is added before the lookup, so a value that
                                // GetValue cannot supply still leaves an empty cell and later
                                // values keep their column.
                                sLine += ",";
                            }

                            // handle data request
                            if (moduleData.GetValue(sDataType, sDataTag, meterID, out sData))
                            {
                                // replace commas in data values
                                sData = sData.Replace(",", " ");

                                // line data
                                sLine += sData;
                            }
                        }
                        // Incremented outside the tag check. With tags 'x' and 'A.b', the first
                        // item adds nothing and nDelim becomes 1. The second item is then preceded
                        // by a comma, giving a header of ',name' and a row of ',value'.
                        nDelim += 1;
                    }

                    // check whether to add header line
                    if (bEOF)
                    {
                        // add header line
                        coWriter.WriteLine(sHeader);
                        // The header is written before the data row even when that row turns out
                        // empty, so a new file can end up holding only a header.
                        bEOF = false;
                    }

                    // add data when it's not empty
                    if (sLine != String.Empty)
                    {
                        // The row is skipped only when nothing was appended. With three valid
                        // items and no values found, it is still written as ',,'.
                        coWriter.WriteLine(sLine);
                    }
                }

                // pass
                bRet = true;
            }
            catch (Exception ex)
            {
                string methodDesc = "OBRITO.Export.CSV_Configuration(" + fileName + ", "+bAppend.ToString()+")";
                // Only the exception message reaches the caller. If the failure happens after the
                // writer opened in overwrite mode, the file has already been truncated.
                errorMessage = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Writes one CSV row per event in moduleData.EventFactList using the column map at
        /// ExportDataGroups[1]. For included events whose eventClass bit is set in
        /// ExportEventDetails, it then writes one extra row per EventFactDetail with the same
        /// columns. An event is included when its meterNumber equals meterID, or when it has no
        /// meter (null or 0) and bSiteData is true; other events build an empty row and nothing is
        /// written for them. Returns false with the exception message on any failure.
        /// </summary>
        private bool CSV_Events(string fileName, ExportConfiguration exportConfiguration, bool bSiteData, byte meterID, ModuleData moduleData, out string errorMessage)
        {
            bool bRet = false;
            bool bEOF = false;
            string sHeader = string.Empty;
            string sLine = string.Empty;

            // default
            errorMessage = string.Empty;

            // The configuration is read inside the try, so a null exportConfiguration also ends as
            // a false return with its message.
            try
            {
                // bAppend is a local copy of the configuration flag, so forcing it to true below
                // leaves exportConfiguration unchanged.
                bool bAppend = exportConfiguration.exportAppendData;
                bool bConsolidateData = exportConfiguration.exportConsolidateData;
                // Index 1 of ExportDataGroups holds the event columns; CSV_Alarms reads index 2.
                ExportDataGroup dataMap = exportConfiguration.exportDataMap.ExportDataGroups[1];

                // check whether we need to add the header line
                if (File.Exists(fileName) == false || (bAppend == false && bConsolidateData == false))
                {
                    // Decided before the writer opens the file, since opening creates it. The
                    // header is then written at most once, together with the first event.
                    bEOF = true;
                }
                else
                {
                    bEOF = false;
                }

                // check whether to consolidate data or append
                if (bConsolidateData)
                {
                    // end of file - or consolidating data
                    bAppend = true;
                }

                // create text writer using a file stream
                using (StreamWriter coWriter = new StreamWriter(fileName, bAppend))
                {
                    // If EventFactList is empty, no header is written; in overwrite mode the file
                    // is left empty.
                    foreach (EventFact eventFact in moduleData.EventFactList)
                    {
                        // clear line and output strings
                        sHeader = string.Empty;
                        // sHeader is cleared for every event but only filled while bEOF is true,
                        // which lasts until the first event writes it.
                        sLine = string.Empty;

                        // Running number of detail rows for this event. It restarts at 0 for each
                        // event, so the first detail row reports 1.
                        int nEventDetail = 0;
                        // Counts every map item, valid tag or not, to decide where commas go.
                        int nDelim = 0;
                        // export data data based off export data map
                        foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                        {
                            // first string is the data type
                            int n = item.tag.IndexOf('.');
                            // Same tag split as in CSV_Configuration; eventFact.GetValue below
                            // takes only the part after the dot.
                            if ((n >= 0) & (n < (item.tag.Length-1)))
                            {
                                string sDataType = item.tag.Substring(0, n);
                                string sDataTag = item.tag.Substring(n+1, item.tag.Length-n-1);
                                string sData = string.Empty;

                                // header string
                                if (bEOF)
                                {
                                    if (nDelim > 0)
                                    {
                                        sHeader += ",";
                                    }
                                    sHeader += item.name;
                                }

                                // separator - site
                                if( (eventFact.meterNumber == null || eventFact.meterNumber == 0) && bSiteData && nDelim > 0)
                                {
                                    // Commas are added only for included events, and before the
                                    // lookup, so cells stay aligned when a value is missing. For
                                    // an excluded event nothing is appended, which leaves sLine
                                    // empty and suppresses the row.
                                    sLine += ",";
                                }

                                // separator - selected meter
                                if(eventFact.meterNumber == meterID && nDelim > 0)
                                {
                                    sLine += ",";
                                }

                                // handle data request
                                if (eventFact.GetValue(sDataTag, out sData))
                                {
                                    // unique fields for use with bulk operator report
                                    if (sDataTag == "OperatorName" && moduleData.MdVf.Vrsn >= 1025)
                                    {
                                        // Runs only when GetValue returned true for the tag and
                                        // MdVf.Vrsn is at least 1025. The first operator in
                                        // OperatorList whose OperatorNumber equals the event's
                                        // operatorID supplies the value; if none matches, the
                                        // value from GetValue stays.
                                        foreach (Operator destOperator in moduleData.OperatorList)
                                        {
                                            if (destOperator.OperatorNumber == eventFact.operatorID)
                                            {
                                                sData = destOperator.OperatorName;
                                                break;
                                            }

                                        }
                                    }

                                    // unique fields for use with bulk operator report
                                    if (sDataTag == "OperatorTag" && moduleData.MdVf.Vrsn >= 1025)
                                    {
                                        // Same search as for OperatorName, taking OperatorTag
                                        // instead.
                                        foreach (Operator destOperator in moduleData.OperatorList)
                                        {
                                            if (destOperator.OperatorNumber == eventFact.operatorID)
                                            {
                                                sData = destOperator.OperatorTag;
                                                break;
                                            }
                                        }
                                    }

                                    if (sDataTag == "EventDetail")
                                    {
                                        // The event's own row always reports 0 for EventDetail,
                                        // while its detail rows report 1, 2, 3 and so on, so the
                                        // rows of one event can be told apart and ordered.
                                        sData = "0";
                                    }

                                    // replace commas in data values
                                    sData = sData.Replace(",", " ");

                                    // line data
                                    if ((eventFact.meterNumber == null || eventFact.meterNumber == 0) && bSiteData)
                                    {
                                        // The value is appended under the same two tests as the
                                        // separators, so commas and values stay paired.
                                        sLine += sData;
                                    }
                                    if (eventFact.meterNumber == meterID)
                                    {
                                        sLine += sData;
                                    }
                                }
                            }
                            nDelim += 1;
                        }

                        // check whether to add header line
                        if (bEOF)
                        {
                            // add header line
                            coWriter.WriteLine(sHeader);
                            // The header is written with the first event even when that event's
                            // own row is excluded and empty. Clearing the flag stops every later
                            // event from building or writing it.
                            bEOF = false;
                        }

                        // add data when it's not empty
                        if (sLine != String.Empty)
                        {
                            coWriter.WriteLine(sLine);
                        }

                        // begin modifications for version 1025

                        // check to see whether we need to export event detail
                        if (eventFact.meterNumber != meterID && ((eventFact.meterNumber != null && eventFact.meterNumber != 0) || bSiteData == false))
                        {
                            // Skips detail rows for excluded events; this test is the negation of
                            // the inclusion rule. Example with meterID 2: meterNumber 3 is
                            // skipped, meterNumber null is skipped unless bSiteData is true, and
                            // meterNumber 2 goes on.
                            continue;
                        }

                        // event fact detail processing
                        if ((exportConfiguration.ExportEventDetails & (1 << eventFact.eventClass)) > 0)
                        {
                            // ExportEventDetails is used as a bit mask indexed by eventClass.
                            // Example: mask 5 (binary 101) with eventClass 2 gives 1<<2 = 4 and 5
                            // & 4 = 4, so details are written; eventClass 1 gives 2 & 5 = 0, so
                            // they are skipped.
                            foreach (EventFactDetail eventFactDetail in eventFact.eventFactDetailList)
                            {
                                // clear line and output strings
                                sLine = string.Empty;

                                // event detail count
                                nEventDetail += 1;

                                // begin processing
                                int nDelim1 = 0;
                                // Detail rows reuse the event's column map and separator rules but
                                // never touch the header, so they line up under the same header
                                // columns.
                                foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                                {
                                    // first string is the data type
                                    int n = item.tag.IndexOf('.');
                                    if ((n >= 0) & (n < (item.tag.Length - 1)))
                                    {
                                        string sDataType = item.tag.Substring(0, n);
                                        string sDataTag = item.tag.Substring(n + 1, item.tag.Length - n - 1);
                                        // Every column starts from eventFact.GetValue. Only
                                        // OldValue, NewValue, EventDescription, EventDetail and
                                        // the operator fields are replaced, and only when GetValue
                                        // accepts the tag, since the replacements sit inside that
                                        // check. All other columns repeat the parent event's
                                        // values.
                                        string sData = string.Empty;

                                        // separator - site
                                        if ((eventFact.meterNumber == null || eventFact.meterNumber == 0) && bSiteData && nDelim1 > 0)
                                        {
                                            sLine += ",";
                                        }

                                        // separator - selected meter
                                        if (eventFact.meterNumber == meterID && nDelim1 > 0)
                                        {
                                            sLine += ",";
                                        }

                                        // handle data request
                                        if (eventFact.GetValue(sDataTag, out sData))
                                        {
                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "OperatorName" && moduleData.MdVf.Vrsn >= 1025)
                                            {
                                                foreach (Operator destOperator in moduleData.OperatorList)
                                                {
                                                    if (destOperator.OperatorNumber == eventFact.operatorID)
                                                    {
                                                        sData = destOperator.OperatorName;
                                                        break;
                                                    }

                                                }
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "OperatorTag" && moduleData.MdVf.Vrsn >= 1025)
                                            {
                                                foreach (Operator destOperator in moduleData.OperatorList)
                                                {
                                                    if (destOperator.OperatorNumber == eventFact.operatorID)
                                                    {
                                                        sData = destOperator.OperatorTag;
                                                        break;
                                                    }
                                                }
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "OldValue")
                                            {
                                                // Taken from this detail rather than from the event,
                                                // so successive detail rows each show their own old
                                                // value.
                                                sData = eventFactDetail.oldValue;
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "NewValue")
                                            {
                                                sData = eventFactDetail.newValue;
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "EventDescription")
                                            {
                                                sData = eventFactDetail.eventDescription;
                                            }

                                            //for Event details we need current line number
                                            if (sDataTag == "EventDetail")
                                            {
                                                // nEventDetail was incremented before this column
                                                // loop, so the first detail row shows 1.
                                                sData = nEventDetail.ToString();
                                            }

                                            // replace commas in data values
                                            sData = sData.Replace(",", " ");

                                            // line data
                                            if ((eventFact.meterNumber == null || eventFact.meterNumber == 0) && bSiteData)
                                            {
                                                sLine += sData;
                                            }
                                            if (eventFact.meterNumber == meterID)
                                            {
                                                sLine += sData;
                                            }
                                        }
                                    }
                                    nDelim1 += 1;
                                }

                                // add data when it's not empty
                                if (sLine != string.Empty)
                                {
                                    coWriter.WriteLine(sLine);
                                }
                            }
                        }
                    }
                }

                // pass
                bRet = true;
            }
            catch (Exception ex)
            {
                string methodDesc = "OBRITO.Export.CSV_Events(" + fileName + ", " + exportConfiguration.exportAppendData.ToString() + ")";
                // Only the message reaches the caller; rows written before the failure may remain
                // in the file once the writer is disposed.
                errorMessage = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Alarm counterpart of CSV_Events. It writes one row per AlarmFact from AlarmFactList with
        /// the same site/meter inclusion rule, and adds detail rows per AlarmFactDetail when the
        /// alarmClass bit is set in ExportAlarmDetails. No operator lookup is done. The alarm's own
        /// row keeps whatever alarmFact.GetValue returns for AlarmDetail instead of a fixed 0.
        /// </summary>
        private bool CSV_Alarms(string fileName, ExportConfiguration exportConfiguration, bool bSiteData, byte meterID, ModuleData moduleData, out string errorMessage)
        {
            bool bRet = false;
            bool bEOF = false;
            string sHeader = string.Empty;
            string sLine = string.Empty;

            // default
            errorMessage = string.Empty;

            try
            {
                bool bAppend = exportConfiguration.exportAppendData;
                bool bConsolidateData = exportConfiguration.exportConsolidateData;
                // Index 2 of ExportDataGroups supplies the alarm columns.
                ExportDataGroup dataMap = exportConfiguration.exportDataMap.ExportDataGroups[2];

                // check whether we need to add the header line
                if (File.Exists(fileName) == false || (bAppend == false && bConsolidateData == false))
                {
                    bEOF = true;
                }
                else
                {
                    bEOF = false;
                }

                // check whether to consolidate data or append
                if (bConsolidateData)
                {
                    // end of file - or consolidating data
                    bAppend = true;
                }

                // create text writer using a file stream
                using (StreamWriter coWriter = new StreamWriter(fileName, bAppend))
                {
                    // An empty AlarmFactList writes nothing, not even a header.
                    foreach (AlarmFact alarmFact in moduleData.AlarmFactList)
                    {
                        // clear line and output strings
                        sHeader = string.Empty;
                        sLine = string.Empty;
                        // The detail counter restarts for each alarm, so the first detail row of
                        // every alarm reports 1.
                        int nAlarmDetail = 0;

                        int nDelim = 0;
                        // export data data based off export data map
                        foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                        {
                            // first string is the data type
                            int n = item.tag.IndexOf('.');
                            if ((n >= 0) & (n < (item.tag.Length-1)))
                            {
                                string sDataType = item.tag.Substring(0, n);
                                string sDataTag = item.tag.Substring(n+1, item.tag.Length-n-1);
                                string sData = string.Empty;

                                // header string
                                if (bEOF)
                                {
                                    if (nDelim > 0)
                                    {
                                        sHeader += ",";
                                    }
                                    sHeader += item.name;
                                }

                                // separator - site
                                if ((alarmFact.meterNumber == null || alarmFact.meterNumber == 0) && bSiteData && nDelim > 0)
                                {
                                    // Separators and values are added only for included alarms:
                                    // meterNumber equal to meterID, or null or 0 when bSiteData is
                                    // true.
                                    sLine += ",";
                                }

                                // separator - selected meter
                                if (alarmFact.meterNumber == meterID && nDelim > 0)
                                {
                                    sLine += ",";
                                }

                                // handle data request
                                if (alarmFact.GetValue(sDataTag, out sData))
                                {
                                    // replace commas in data values
                                    sData = sData.Replace(",", " ");

                                    // line data
                                    if ((alarmFact.meterNumber == null || alarmFact.meterNumber == 0) && bSiteData)
                                    {
                                        sLine += sData;
                                    }
                                    if (alarmFact.meterNumber == meterID)
                                    {
                                        sLine += sData;
                                    }

                                }
                            }
                            nDelim += 1;
                        }

                        // check whether to add header line
                        if (bEOF)
                        {
                            // add header line
                            coWriter.WriteLine(sHeader);
                            // The header goes out with the first alarm even if that alarm's own
                            // row is excluded and not written.
                            bEOF = false;
                        }

                        // add data when it's not empty
                        if (sLine != string.Empty)
                        {
                            coWriter.WriteLine(sLine);
                        }

                        // begin modifications for version 1025

                        // check to see whether we need to export alarm detail
                        if (alarmFact.meterNumber != meterID && ((alarmFact.meterNumber != null && alarmFact.meterNumber != 0) || bSiteData == false))
                        {
                            // Detail rows are produced only for alarms that passed the inclusion
                            // rule.
                            continue;
                        }

                        // alarm fact detail processing
                        if ((exportConfiguration.ExportAlarmDetails & (1 << alarmFact.alarmClass)) > 0)
                        {
                            // ExportAlarmDetails is a bit mask over alarmClass: alarmClass 0
                            // checks bit value 1, and alarmClass 3 checks bit value 8.
                            foreach (AlarmFactDetail alarmFactDetail in alarmFact.alarmFactDetailList)
                            {
                                // clear line and output strings
                                sLine = string.Empty;

                                // alarm detail count
                                nAlarmDetail += 1;

                                // begin processing
                                int nDelim1 = 0;
                                // Detail rows share the alarm's column map. PreviousAlarms,
                                // NewAlarms, AlarmDescription and AlarmDetail take detail data,
                                // and only when alarmFact.GetValue accepts those tags; the other
                                // columns repeat the alarm's values.
                                foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                                {
                                    // first string is the data type
                                    int n = item.tag.IndexOf('.');
                                    if ((n >= 0) & (n < (item.tag.Length - 1)))
                                    {
                                        string sDataType = item.tag.Substring(0, n);
                                        string sDataTag = item.tag.Substring(n + 1, item.tag.Length - n - 1);
                                        string sData = string.Empty;

                                        // separator - site
                                        if ((alarmFact.meterNumber == null || alarmFact.meterNumber == 0) && bSiteData && nDelim1 > 0)
                                        {
                                            sLine += ",";
                                        }

                                        // separator - selected meter
                                        if (alarmFact.meterNumber == meterID && nDelim1 > 0)
                                        {
                                            sLine += ",";
                                        }

                                        // handle data request
                                        if (alarmFact.GetValue(sDataTag, out sData))
                                        {
                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "PreviousAlarms")
                                            {
                                                // The detail's oldValue fills the PreviousAlarms
                                                // column and its newValue fills NewAlarms.
                                                sData = alarmFactDetail.oldValue;
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "NewAlarms")
                                            {
                                                sData = alarmFactDetail.newValue;
                                            }

                                            // unique fields for use with bulk operator report
                                            if (sDataTag == "AlarmDescription")
                                            {
                                                sData = alarmFactDetail.alarmDescription;
                                            }

                                            //for Alarm details we need current line number
                                            if (sDataTag == "AlarmDetail")
                                            {
                                                // Detail rows are numbered from 1 within each alarm.
                                                sData = nAlarmDetail.ToString();
                                            }

                                            // replace commas in data values
                                            sData = sData.Replace(",", " ");

                                            // line data
                                            if ((alarmFact.meterNumber == null || alarmFact.meterNumber == 0) && bSiteData)
                                            {
                                                sLine += sData;
                                            }
                                            if (alarmFact.meterNumber == meterID)
                                            {
                                                sLine += sData;
                                            }
                                        }
                                    }
                                    nDelim1 += 1;
                                }

                                // add data when it's not empty
                                if (sLine != string.Empty)
                                {
                                    coWriter.WriteLine(sLine);
                                }
                            }
                        }
                    }
                }

                // pass
                bRet = true;
            }
            catch (Exception ex)
            {
                string methodDesc = "OBRITO.Export.CSV_Alarms(" + fileName + ", " + exportConfiguration.exportAppendData.ToString() + ")";
                // Only the exception message is returned to the caller.
                errorMessage = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Writes one CSV row for each entry of moduleData.HourlyArchiveFactList whose meterID
        /// equals meterID, with columns from dataMap. Items typed 'Archive' are read from the
        /// archive fact. Other items, and Archive items the fact cannot supply, are searched in the
        /// meter's hourly RkCf dictionary and read through Archive_GetTagValue. Header and append
        /// handling match CSV_Configuration; any failure returns false with the exception message.
        /// </summary>
        private bool CSV_Hourly_Archive(string fileName, bool bAppend, bool bConsolidateData, int meterID, ExportDataGroup dataMap, ModuleData moduleData, out string errorMessage)
        {
            bool bRet = false;
            bool bEOF = false;
            // bGetVal records whether the current item already has a value; false sends the item
            // on to the RkCf search.
            bool bGetVal;
            string sHeader = string.Empty;
            string sLine = string.Empty;
            string sSectionName;
            string sTagName;
            // n is the dot position in the current tag; m counts map items for comma placement.
            int n;
            int m;

            // default
            errorMessage = string.Empty;

            try
            {
                // check whether we need to add the header line
                if (File.Exists(fileName) == false || (bAppend == false && bConsolidateData == false))
                {
                    bEOF = true;
                }
                else
                {
                    bEOF = false;
                }

                // check whether to consolidate data or append
                if (bConsolidateData)
                {
                    // end of file - or consolidating data
                    bAppend = true;
                }

                // create text writer using a file stream
                using (StreamWriter coWriter = new StreamWriter(fileName, bAppend))
                {
                    // Facts for other meters are skipped entirely; if none match, the file gets
                    // neither a header nor rows.
                    foreach (ArchiveFact archiveFact in moduleData.HourlyArchiveFactList)
                    {
                        sHeader = string.Empty;
                        sLine = string.Empty;
                        
                        // check whether this is the meter to export
                        if (archiveFact.meterID == meterID)
                        {
                            // m restarts for each archive row and counts every map item, so a
                            // skipped tag still shifts later columns by one comma.
                            m = 0;

                            // export data data based off export data map
                            foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                            {
                                // first string is the data type
                                n = item.tag.IndexOf('.');
                                if ((n >= 0) & (n < (item.tag.Length - 1)))
                                {
                                    string sDataType = item.tag.Substring(0, n);
                                    string sDataTag = item.tag.Substring(n + 1, item.tag.Length - n - 1);
                                    string sData = string.Empty;

                                    // if archive fact hasn't been updated, we need to check for fields in the RK/CF
                                    if (sDataType == "Archive")
                                    {
                                        //resolve archive data member from tag, value from the values dictionary by key
                                        bGetVal = archiveFact.GetValue(sDataTag, out sData);
                                    }
                                    else
                                    {
                                        // Non-Archive types skip the fact lookup and go straight
                                        // to the RkCf search.
                                        bGetVal = false;
                                    }

                                    // Only values from the archive fact get their commas replaced;
                                    // values found in the RkCf search are written as returned.
                                    if (bGetVal)
                                    {
                                        // replace commas in data values
                                        sData = sData.Replace(",", " ");
                                    }
                                    else
                                    {
                                        // find field in RK/CF
                                        for (int p = 0; p < 100; p++)
                                        {
                                            // meterID selects the per-meter configuration as a
                                            // 1-based index, so meter 1 uses entry 0. Slots 0 to
                                            // 99 are scanned, and IsDefined guards each slot
                                            // before its dictionary tag is read.
                                            if (moduleData.HourlyRkCfList[meterID - 1].IsDefined(p))
                                            {
                                                sSectionName = moduleData.HourlyRkCfList[meterID - 1].dictionaryTagList[p].dictionarySection.dictionarySectionName;
                                                sTagName = moduleData.HourlyRkCfList[meterID - 1].dictionaryTagList[p].dictionaryTagName;
                                                string sFVal = string.Empty;

                                                // A slot matches when its section name equals the
                                                // part before the dot and its tag name equals the
                                                // part after. Example: the item tag 'Sec.Tag'
                                                // matches a slot whose section is 'Sec' and whose
                                                // tag is 'Tag'.
                                                if (sDataType == sSectionName && sDataTag == sTagName)
                                                {
                                                    // The full dotted item tag is passed on, with
                                                    // MdVf.bSwpW as the bSwapW flag.
                                                    bGetVal = Archive_GetTagValue(moduleData.MdVf.bSwpW, moduleData.HourlyRkCfList[meterID - 1], archiveFact, item.tag, out sFVal);
                                                    if (bGetVal)
                                                    {
                                                        sData = sFVal;
                                                        // The scan stops at the first matching slot that
                                                        // yields a value; a matching slot whose read fails
                                                        // lets the scan continue. If no slot yields a value,
                                                        // sData keeps what it held before the scan.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The header is built alongside the first written row only,
                                    // and it uses item.name even when no value was found.
                                    if (bEOF)
                                    {
                                        if (m > 0)
                                        {
                                            sHeader += ",";
                                        }
                                        sHeader += item.name;
                                    }
                                    
                                    if (archiveFact.meterID == meterID)
                                    {
                                        if (m > 0)
                                        {
                                            sLine += ",";
                                        }
                                        // A missing value leaves an empty cell between commas,
                                        // keeping later columns aligned.
                                        sLine += sData;
                                    }
                                }
                                m += 1;
                            }

                            // add header line
                            if (bEOF)
                            {
                                // Written before the first row; later rows find bEOF false and
                                // skip all header work.
                                coWriter.WriteLine(sHeader);
                                bEOF = false;
                            }

                            // add data when it's not empty
                            if (sLine != string.Empty)
                            {
                                coWriter.WriteLine(sLine);
                            }
                        }
                    }
                }

                // pass
                bRet = true;
            }
            catch (Exception ex)
            {
                string methodDesc = "OBRITO.Export.CSV_Hourly_Archive(" + fileName + ", " + bAppend.ToString()+")";
                // Only the exception message is returned; rows written before the failure may
                // remain in the file.
                errorMessage = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Daily counterpart of CSV_Hourly_Archive, with the same column, header and RkCf fallback
        /// rules, reading DailyArchiveFactList and DailyRkCfList instead of the hourly lists.
        /// </summary>
        private bool CSV_Daily_Archive(string fileName, bool bAppend, bool bConsolidateData, int meterID, ExportDataGroup dataMap, ModuleData moduleData, out string errorMessage)
        {
            bool bRet = false;
            bool bEOF = false;
            bool bGetVal;
            string sHeader = string.Empty;
            string sLine = string.Empty;
            // Declared for the whole method but reset to empty for each map item, so a value never
            // carries over into the next column.
            string sData = string.Empty;
            string sSectionName;
            string sTagName;
            int n;
            int m;

            // default
            errorMessage = string.Empty;

            try
            {
                // check whether we need to add the header line
                if (File.Exists(fileName) == false || (bAppend == false && bConsolidateData == false))
                {
                    bEOF = true;
                }
                else
                {
                    bEOF = false;
                }

                // check whether to consolidate data or append
                if (bConsolidateData)
                {
                    // end of file - or consolidating data
                    bAppend = true;
                }

                // create text writer using a file stream
                using (StreamWriter coWriter = new StreamWriter(fileName, bAppend))
                {
                    // Only facts whose meterID equals meterID produce rows.
                    foreach (ArchiveFact archiveFact in moduleData.DailyArchiveFactList)
                    {
                        sHeader = string.Empty;
                        sLine = string.Empty;
                        
                        // check whether this is the meter to export
                        if (archiveFact.meterID == meterID)
                        {
                            m = 0;

                            // export data data based off export data map
                            foreach (ExportDataGroupItem item in dataMap.tExportDataGroupItem)
                            {
                                // first string is the data type
                                n = item.tag.IndexOf('.');
                                if ((n >= 0) & (n < (item.tag.Length - 1)))
                                {
                                    string sDataType = item.tag.Substring(0, n);
                                    string sDataTag = item.tag.Substring(n + 1, item.tag.Length - n - 1);
                                    sData = string.Empty;

                                    // if archive fact hasn't been updated, we need to check for fields in the RK/CF
                                    if (sDataType == "Archive")
                                    {
                                        //resolve archive data member from tag, value from the values dictionary by key
                                        bGetVal = archiveFact.GetValue(sDataTag, out sData);
                                    }
                                    else
                                    {
                                        bGetVal = false;
                                    }

                                    if (bGetVal)
                                    {
                                        // replace commas in data values
                                        sData = sData.Replace(",", " ");
                                    }
                                    else
                                    {
                                        // find field in RK/CF
                                        for (int p = 0; p < 100; p++)
                                        {
                                            // Same 1-based lookup as the hourly export, run
                                            // against DailyRkCfList over slots 0 to 99.
                                            if (moduleData.DailyRkCfList[meterID - 1].IsDefined(p))
                                            {
                                                sSectionName = moduleData.DailyRkCfList[meterID - 1].dictionaryTagList[p].dictionarySection.dictionarySectionName;
                                                sTagName = moduleData.DailyRkCfList[meterID - 1].dictionaryTagList[p].dictionaryTagName;
                                                string sFVal = string.Empty;

                                                if (sDataType == sSectionName && sDataTag == sTagName)
                                                {
                                                    // Archive_GetTagValue receives the daily
                                                    // configuration and the full dotted tag.
                                                    bGetVal = Archive_GetTagValue(moduleData.MdVf.bSwpW, moduleData.DailyRkCfList[meterID - 1], archiveFact, item.tag, out sFVal);
                                                    if (bGetVal)
                                                    {
                                                        sData = sFVal;
                                                        // The first matching slot that yields a value wins.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (bEOF)
                                    {
                                        if (m > 0)
                                        {
                                            sHeader += ",";
                                        }
                                        sHeader += item.name;
                                    }
                                    
                                    if (archiveFact.meterID == meterID)
                                    {
                                        if (m > 0)
                                        {
                                            sLine += ",";
                                        }
                                        sLine += sData;
                                    }
                                }
                                m += 1;
                            }

                            // add header line
                            if (bEOF)
                            {
                                coWriter.WriteLine(sHeader);
                                bEOF = false;
                            }

                            // add data when it's not empty
                            if (sLine != string.Empty)
                            {
                                coWriter.WriteLine(sLine);
                            }
                        }
                    }
                }

                // return
                bRet = true;
            }
            catch (Exception ex)
            {
                string methodDesc = "OBRITO.Export.CSV_Daily_Archive(" + fileName + ", " + bAppend.ToString()+")";
                errorMessage = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Integer form of the archive tag lookup: it calls the overload that returns a float and
        /// truncates the result toward zero. On failure nValue holds GallaTia.FlowCal.nNoValue and
        /// the method returns false; caught exceptions also give false.
        /// </summary>
        private bool Archive_GetTagValue(bool bSwapW, RkCf newArchiveConfiguration, ArchiveFact newArchiveFact, string dictionaryTagName,
            out int nValue)
        {
            // Set first so that every path, the exception path included, leaves nValue at the
            // no-value marker unless a read succeeds.
            nValue = GallaTia.FlowCal.nNoValue;

            // Starts at the float no-value marker; the call below assigns it again through its out
            // parameter.
            float fValue = GallaTia.FlowCal.fNoValue;
            try
            {
                // The float out argument makes the compiler pick the float overload rather than
                // this int one or the string one used by the archive exports.
                if (Archive_GetTagValue(bSwapW, newArchiveConfiguration, newArchiveFact, dictionaryTagName, out fValue))
                {
                    // convert into int
                    nValue = (int)fValue;
                    // The cast truncates toward zero: 12.9 becomes 12 and -3.7 becomes -3.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed, and the caller sees only the false return.
                string methodDesc = System.Reflection.MethodBase.GetCurrentMethod().Name + "," + ex.Message;
            }
            return false;
        }
    }
}
