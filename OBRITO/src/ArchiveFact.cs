/*
 * Holds one meter archive record and moves it between raw register words, database rows and export
 * tags. A record is a timestamp, a quality, a site, a meter, an archive type, an optional closing
 * timestamp and a fixed array of 100 nullable 16-bit item values. TryParse fills an instance from
 * a register array read for a site and meter, and Add then writes that instance through the
 * WELBERIA data layer. The Get, GetAll and calendar methods work the other way: they ignore the
 * instance they are called on, query the data layer, and return new instances or date lists
 * through out parameters. Every method that reaches the data layer catches exceptions, logs them
 * with its arguments through ExceptionLog, and returns false instead of throwing. GetValue,
 * GetDescription and GetExportDataGroupItemList share one set of eight tag names that an exporter
 * can list and then read for each record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELBERIA;
using System.Data;

namespace OBRITO
{
    public class ArchiveFact
    {
        /// <summary>
        /// Number of item slots per record. The constructor pre-fills this many nulls, TryParse
        /// reads items from registers 2 through ArchiveItemSize+1, and the row mappers read columns
        /// 13 through 12+ArchiveItemSize (13..112 for 100), so changing this value moves all three
        /// ranges together.
        /// </summary>
        public const int ArchiveItemSize = 100;

        /// <summary>
        /// Add stores this as (int) and the row mappers cast the TypeID column back, so the numeric
        /// values 0 and 1 must match what the database holds. A TypeID outside these two still
        /// casts without error, and GetValue then matches it to neither case.
        /// </summary>
        public enum eArchiveType
        {
            daily = 0,
            hourly
        }

        /// <summary>
        /// Only TryParse sets this to true. The constructor and the row mappers leave it false, so
        /// instances built by Get or GetAll report valid as false.
        /// </summary>
        private bool _valid = false;

        private DateTime _ArchiveFactDateTime;
        private DateTime _TransactionDateTime;
        private ConfigurationEnumerations.eQuality _Quality;

        /// <summary>
        /// Add writes the customer id and site id that it reads from this object. TryParse and the
        /// row mappers also fill _siteID below, but Add does not read it.
        /// </summary>
        private Site _newSite;
        private long _siteID;
        private long _meterID;
        /// <summary>
        /// Neither id is ever given a value here: TryParse resets both to null, and Add passes them
        /// through as they are.
        /// </summary>
        private long? _streamID;
        private long? _proverID;
        private eArchiveType _ArchiveType = eArchiveType.hourly;
        private DateTime? _ClosingTimestamp;
        /// <summary>
        /// Nullable item values in slot order. A null slot means that no register or database
        /// column supplied a value. The constructor creates the list at full length, and later code
        /// only replaces entries; it never adds or removes them.
        /// </summary>
        private List<ushort?> _ArchiveItem;

        public bool valid
        {
            get
            {
                return _valid;
            }
        }

        /// <summary>
        /// Replacing the site changes which customer and site ids Add writes, because Add reads
        /// them from this object at call time.
        /// </summary>
        public Site newSite
        {
            get
            {
                return _newSite;
            }
            set
            {
                _newSite = value;
            }
        }

        /// <summary>
        /// GetValue exports this raw number as the Meter tag without any offset.
        /// </summary>
        public long meterID
        {
            get
            {
                return _meterID;
            }
            set
            {
                _meterID = value;
            }
        }

        /// <summary>
        /// Drives the Type and Duration export tags. Add sends it as its integer value.
        /// </summary>
        public eArchiveType ArchiveType
        {
            get
            {
                return _ArchiveType;
            }
            set
            {
                _ArchiveType = value;
            }
        }

        /// <summary>
        /// TryParse sets this from the closing timestamp, and the row mappers set it from the
        /// ArchiveDateTime column. GetValue formats it as stored, without converting time zones.
        /// </summary>
        public DateTime ArchiveFactDateTime
        {
            get
            {
                return _ArchiveFactDateTime;
            }
            set
            {
                _ArchiveFactDateTime = value;
            }
        }

        /// <summary>
        /// Neither the constructor nor TryParse sets this, so after parsing it holds the default
        /// DateTime unless a caller assigns it before Add. The row mappers fill it from the
        /// TransactionDateTime column.
        /// </summary>
        public DateTime TransactionDateTime
        {
            get
            {
                return _TransactionDateTime;
            }
            set
            {
                _TransactionDateTime = value;
            }
        }

        /// <summary>
        /// The constructor starts this at None_No_Value and TryParse sets Good_Non_Specific. The
        /// row mappers cast the QualityID column to the enum without checking its range.
        /// </summary>
        public ConfigurationEnumerations.eQuality Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                _Quality = value;
            }
        }

        /// <summary>
        /// Null when fewer than two registers were parsed or when the database column was empty.
        /// GetValue then exports an empty string for the ClosingTimestamp tag.
        /// </summary>
        public DateTime? ClosingTimestamp
        {
            get
            {
                return _ClosingTimestamp;
            }
            set
            {
                _ClosingTimestamp = value;
            }
        }

        /// <summary>
        /// Returns null both for an empty slot and for an index at or past the slot count, so a
        /// caller cannot tell the two apart. A negative index is not caught and makes the list
        /// throw ArgumentOutOfRangeException. For example, ArchiveItem(100) returns null, while
        /// ArchiveItem(-1) throws.
        /// </summary>
        public ushort? ArchiveItem(int nIndex)
        {
            if (nIndex >= _ArchiveItem.Count)
            {
                return null;
            }

            return _ArchiveItem[nIndex];
        }

        /// <summary>
        /// Sets defaults and pre-fills 100 null slots so that TryParse and the row mappers can
        /// assign by index. ArchiveFactDateTime starts at the current UTC time, and TryParse keeps
        /// that value when it gets fewer than two registers. Each call also builds a new Site, so
        /// every instance the row mappers create owns a separate Site that they then load.
        /// </summary>
        public ArchiveFact()
        {
            _valid = false;

            _newSite = new Site();
            _siteID = 0;
            _meterID = 0;
            _ArchiveType = eArchiveType.hourly;
            _ArchiveFactDateTime = DateTime.UtcNow;
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            _ClosingTimestamp = null;

            _ArchiveItem = new List<ushort?>();

            for (int nIndex = 0; nIndex < ArchiveItemSize; nIndex++)
            {
                _ArchiveItem.Add(null);
            }
        }

        /// <summary>
        /// Fills this instance from one block of register words for the given site and meter,
        /// overwriting earlier state. It marks the record valid and of good quality before it looks
        /// at the data, and it returns true on every path that does not throw. Short input leaves
        /// slots null rather than failing. The site's siteID is read at once, so a site must be
        /// supplied.
        /// </summary>
        public bool TryParse(Site site, Boolean bSwapW, long meterID, eArchiveType archiveType, ushort[] regValues)
        {
            Util newUtil = new Util();
            UInt32 DWORDValue = 0;

            _valid = true;
            _Quality = ConfigurationEnumerations.eQuality.Good_Non_Specific;

            _newSite = site;
            _siteID = site.siteID;
            _meterID = meterID;
            _streamID = null;
            _proverID = null;
            _ArchiveType = archiveType;
            _ClosingTimestamp = null;

            // Util._DWORD combines words 1 and 0, in that argument order, with bSwapW passed
            // through. Util._DateTime turns the 32-bit result into the closing timestamp, which
            // also becomes the record time. With one word or none, this step is skipped:
            // ClosingTimestamp stays null and the record time is unchanged.
            if (regValues.Count() > 1)
            {
                DWORDValue = newUtil._DWORD(bSwapW, regValues[1], regValues[0]);
                _ClosingTimestamp = newUtil._DateTime(DWORDValue);
                _ArchiveFactDateTime = _ClosingTimestamp.Value;
            }
            
            // Register words 0 and 1 hold the closing timestamp, so item slot n comes from
            // register n+2. For example, regValues of length 10 fills item slots 0..7 and leaves
            // slots 8..99 null.
            for (int nIndex = 2; nIndex < ArchiveItemSize + 2; nIndex++)
            {
                // Clearing the slot first matters when the same instance is parsed again. A slot
                // whose register is missing this time must not keep the value from the previous
                // parse.
                _ArchiveItem[nIndex - 2] = null;
                if (regValues.Count() > nIndex)
                {
                    _ArchiveItem[nIndex - 2] = regValues[nIndex];
                }
            }

            return _valid;
        }

        /// <summary>
        /// Loads only the first row that the data layer returns for the site, meter and type into a
        /// new instance, handed back through newArchiveFact; this instance is not changed. The out
        /// value is created before the try block, so on any failure the caller still receives a
        /// default instance, and the false return is the only sign of failure. An empty table makes
        /// Rows[0] throw, which is caught and logged, so no rows also gives false.
        /// </summary>
        public bool Get(long SiteID, long MeterID, int TypeID, out ArchiveFact newArchiveFact)
        {
            bool bResult = false;
            newArchiveFact = new ArchiveFact();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.Get(SiteID, MeterID, TypeID);
                // A null table returns false without logging anything, unlike a thrown exception,
                // which is logged in the catch block.
                if (datatable_ == null)
                {
                    return false;
                }
                
                // Each column is converted through ToString, so a DBNull value becomes an empty
                // string and makes Convert.ToDateTime or the integer conversions throw. Only
                // ClosingTimestamp and the item columns treat an empty value as null. Dates go
                // through text and back, so parsing follows the current culture's date format.
                DateTime newArchiveDateTime = Convert.ToDateTime(datatable_.Rows[0]["ArchiveDateTime"].ToString());
                DateTime newTransactionDateTime = Convert.ToDateTime(datatable_.Rows[0]["TransactionDateTime"].ToString());
                int newQuality = Convert.ToInt32(datatable_.Rows[0]["QualityID"].ToString());
                long newSiteID = Convert.ToInt64(datatable_.Rows[0]["SiteID"].ToString());
                long newMeterID = Convert.ToInt64(datatable_.Rows[0]["MeterID"].ToString());
                int newTypeID = Convert.ToInt32(datatable_.Rows[0]["TypeID"].ToString());

                DateTime? newClosingTimestamp = null;
                if (datatable_.Rows[0]["ClosingTimestamp"].ToString() != string.Empty)
                {
                    newClosingTimestamp = Convert.ToDateTime(datatable_.Rows[0]["ClosingTimestamp"].ToString());
                }

                List<ushort?> newArchiveItemList = new List<ushort?>();

                // Item columns are read by position, not by name: slot n comes from column 13+n,
                // so the query must return exactly 13 leading columns before the items. For
                // example, slot 0 is column 13 and slot 99 is column 112.
                int nStartColumnIndex = 13;
                for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                {
                    ushort? newArchiveItem = null;

                    if (datatable_.Rows[0][nStartColumnIndex + nColumnIndex].ToString() != string.Empty)
                    {
                        // Convert.ToUInt16 throws OverflowException for a value above 65535 or
                        // below 0, and FormatException for text it cannot parse as a whole number.
                        // Either exception ends the whole call with false.
                        newArchiveItem = Convert.ToUInt16(datatable_.Rows[0][nStartColumnIndex + nColumnIndex].ToString());
                    }

                    newArchiveItemList.Add(newArchiveItem);                                    
                }

                newArchiveFact._ArchiveFactDateTime = newArchiveDateTime;
                newArchiveFact._TransactionDateTime = newTransactionDateTime;
                newArchiveFact._Quality = (ConfigurationEnumerations.eQuality)newQuality;
                newArchiveFact._siteID = newSiteID;
                // Calls Get on the instance's own Site with the row's site id. Add later reads the
                // customer and site ids from that Site object, not from _siteID.
                newArchiveFact._newSite.Get(newSiteID);
                newArchiveFact._meterID = newMeterID;
                // The cast does not check the value, so a TypeID other than 0 or 1 gives an
                // eArchiveType that GetValue maps to neither Daily nor Hourly.
                newArchiveFact._ArchiveType = (eArchiveType)newTypeID;
                newArchiveFact._ClosingTimestamp = newClosingTimestamp;

                // All items are collected into a local list before any field of newArchiveFact is
                // assigned. A conversion failure on any column therefore leaves the returned
                // instance fully at its defaults.
                for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                {
                    ushort? value = newArchiveItemList[nColumnIndex];
                    newArchiveFact._ArchiveItem[nColumnIndex] = value;
                }

                bResult = true;
            }
            catch (Exception exception)
            {
                // The logged text names the method and its argument values, so a failure can be
                // traced to the exact query.
                string additionalInfo = "OBRITO.ArchiveFact.Get(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);                
            }

            return bResult;
        }

        /// <summary>
        /// Maps every row of the same site, meter and type query that Get uses, making one new
        /// instance per row in row order. An empty table succeeds with an empty list. A failure on
        /// any row stops the loop: the list keeps the rows already mapped, but the method returns
        /// false.
        /// </summary>
        public bool GetAll(long SiteID, long MeterID, int TypeID, out List<ArchiveFact> newArchiveFactList)
        {
            bool bResult = false;
            newArchiveFactList = new List<ArchiveFact>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.Get(SiteID, MeterID, TypeID);
                if (datatable_ == null)
                {
                    return false;
                }

                // The field-by-field mapping here repeats Get's, and each GetAll overload has its
                // own copy, so a column change must be made in all five places.
                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newArchiveDateTime = Convert.ToDateTime(row["ArchiveDateTime"].ToString());
                    DateTime newTransactionDateTime = Convert.ToDateTime(row["TransactionDateTime"].ToString());
                    int newQuality = Convert.ToInt32(row["QualityID"].ToString());
                    long newSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    long newMeterID = Convert.ToInt64(row["MeterID"].ToString());
                    int newTypeID = Convert.ToInt32(row["TypeID"].ToString());

                    DateTime? newClosingTimestamp = null;
                    if (row["ClosingTimestamp"].ToString() != string.Empty)
                    {
                        newClosingTimestamp = Convert.ToDateTime(row["ClosingTimestamp"].ToString());
                    }

                    List<ushort?> newArchiveItemList = new List<ushort?>();

                    int nStartColumnIndex = 13;
                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? newArchiveItem = null;

                        if (row[nStartColumnIndex + nColumnIndex].ToString() != string.Empty)
                        {
                            newArchiveItem = Convert.ToUInt16(row[nStartColumnIndex + nColumnIndex].ToString());
                        }

                        newArchiveItemList.Add(newArchiveItem);
                    }

                    // Each row gets its own instance from the constructor, so each owns a new Site
                    // and a full set of null slots before the values are copied in.
                    ArchiveFact newArchiveFact = new ArchiveFact();
                    newArchiveFact._ArchiveFactDateTime = newArchiveDateTime;
                    newArchiveFact._TransactionDateTime = newTransactionDateTime;
                    newArchiveFact._Quality = (ConfigurationEnumerations.eQuality)newQuality;
                    newArchiveFact._siteID = newSiteID;
                    newArchiveFact._newSite.Get(newSiteID);
                    newArchiveFact._meterID = newMeterID;
                    newArchiveFact._ArchiveType = (eArchiveType)newTypeID;
                    newArchiveFact._ClosingTimestamp = newClosingTimestamp;

                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? value = newArchiveItemList[nColumnIndex];
                        newArchiveFact._ArchiveItem[nColumnIndex] = value;
                    }

                    newArchiveFactList.Add(newArchiveFact);
                }
                bResult = true;

            }
            catch (System.Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetAll(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Same row mapping and failure behaviour as the first GetAll. Only the data-layer query
        /// differs: it also takes a DateID, which is passed through unchanged.
        /// </summary>
        public bool GetAll(long SiteID, long MeterID, int TypeID, long DateID, out List<ArchiveFact> newArchiveFactList)
        {
            bool bResult = false;
            newArchiveFactList = new List<ArchiveFact>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.Get(SiteID, MeterID, TypeID, DateID);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newArchiveDateTime = Convert.ToDateTime(row["ArchiveDateTime"].ToString());
                    DateTime newTransactionDateTime = Convert.ToDateTime(row["TransactionDateTime"].ToString());
                    int newQuality = Convert.ToInt32(row["QualityID"].ToString());
                    long newSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    long newMeterID = Convert.ToInt64(row["MeterID"].ToString());
                    int newTypeID = Convert.ToInt32(row["TypeID"].ToString());

                    DateTime? newClosingTimestamp = null;
                    if (row["ClosingTimestamp"].ToString() != string.Empty)
                    {
                        newClosingTimestamp = Convert.ToDateTime(row["ClosingTimestamp"].ToString());
                    }

                    List<ushort?> newArchiveItemList = new List<ushort?>();

                    int nStartColumnIndex = 13;
                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? newArchiveItem = null;

                        if (row[nStartColumnIndex + nColumnIndex].ToString() != string.Empty)
                        {
                            newArchiveItem = Convert.ToUInt16(row[nStartColumnIndex + nColumnIndex].ToString());
                        }

                        newArchiveItemList.Add(newArchiveItem);
                    }

                    ArchiveFact newArchiveFact = new ArchiveFact();
                    newArchiveFact._ArchiveFactDateTime = newArchiveDateTime;
                    newArchiveFact._TransactionDateTime = newTransactionDateTime;
                    newArchiveFact._Quality = (ConfigurationEnumerations.eQuality)newQuality;
                    newArchiveFact._siteID = newSiteID;
                    newArchiveFact._newSite.Get(newSiteID);
                    newArchiveFact._meterID = newMeterID;
                    newArchiveFact._ArchiveType = (eArchiveType)newTypeID;
                    newArchiveFact._ClosingTimestamp = newClosingTimestamp;

                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? value = newArchiveItemList[nColumnIndex];
                        newArchiveFact._ArchiveItem[nColumnIndex] = value;
                    }

                    newArchiveFactList.Add(newArchiveFact);
                }
                bResult = true;

            }
            catch (System.Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetAll(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ", " + DateID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Passes StartDateID and EndDateID to the data layer. This signature differs from the next
        /// overload only in the type of its fifth parameter: a call with an int argument there
        /// binds to the SecondOfDay overload, and a long argument binds here.
        /// </summary>
        public bool GetAll(long SiteID, long MeterID, int TypeID, long StartDateID, long EndDateID, out List<ArchiveFact> newArchiveFactList)
        {
            bool bResult = false;
            newArchiveFactList = new List<ArchiveFact>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.Get(SiteID, MeterID, TypeID, StartDateID, EndDateID);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newArchiveDateTime = Convert.ToDateTime(row["ArchiveDateTime"].ToString());
                    DateTime newTransactionDateTime = Convert.ToDateTime(row["TransactionDateTime"].ToString());
                    int newQuality = Convert.ToInt32(row["QualityID"].ToString());
                    long newSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    long newMeterID = Convert.ToInt64(row["MeterID"].ToString());
                    int newTypeID = Convert.ToInt32(row["TypeID"].ToString());

                    DateTime? newClosingTimestamp = null;
                    if (row["ClosingTimestamp"].ToString() != string.Empty)
                    {
                        newClosingTimestamp = Convert.ToDateTime(row["ClosingTimestamp"].ToString());
                    }

                    List<ushort?> newArchiveItemList = new List<ushort?>();

                    int nStartColumnIndex = 13;
                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? newArchiveItem = null;

                        if (row[nStartColumnIndex + nColumnIndex].ToString() != string.Empty)
                        {
                            newArchiveItem = Convert.ToUInt16(row[nStartColumnIndex + nColumnIndex].ToString());
                        }

                        newArchiveItemList.Add(newArchiveItem);
                    }

                    ArchiveFact newArchiveFact = new ArchiveFact();
                    newArchiveFact._ArchiveFactDateTime = newArchiveDateTime;
                    newArchiveFact._TransactionDateTime = newTransactionDateTime;
                    newArchiveFact._Quality = (ConfigurationEnumerations.eQuality)newQuality;
                    newArchiveFact._siteID = newSiteID;
                    newArchiveFact._newSite.Get(newSiteID);
                    newArchiveFact._meterID = newMeterID;
                    newArchiveFact._ArchiveType = (eArchiveType)newTypeID;
                    newArchiveFact._ClosingTimestamp = newClosingTimestamp;

                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? value = newArchiveItemList[nColumnIndex];
                        newArchiveFact._ArchiveItem[nColumnIndex] = value;
                    }

                    newArchiveFactList.Add(newArchiveFact);
                }
                bResult = true;

            }
            catch (System.Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetAll(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ", " + StartDateID.ToString() + ", " + EndDateID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Passes StartDateID and SecondOfDay to the data layer's Get. The row mapping and the
        /// partial-list-on-failure behaviour match the other GetAll overloads.
        /// </summary>
        public bool GetAll(long SiteID, long MeterID, int TypeID, long StartDateID, int SecondOfDay, out List<ArchiveFact> newArchiveFactList)
        {
            bool bResult = false;
            newArchiveFactList = new List<ArchiveFact>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.Get(SiteID, MeterID, TypeID, StartDateID, SecondOfDay);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newArchiveDateTime = Convert.ToDateTime(row["ArchiveDateTime"].ToString());
                    DateTime newTransactionDateTime = Convert.ToDateTime(row["TransactionDateTime"].ToString());
                    int newQuality = Convert.ToInt32(row["QualityID"].ToString());
                    long newSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    long newMeterID = Convert.ToInt64(row["MeterID"].ToString());
                    int newTypeID = Convert.ToInt32(row["TypeID"].ToString());

                    DateTime? newClosingTimestamp = null;
                    if (row["ClosingTimestamp"].ToString() != string.Empty)
                    {
                        newClosingTimestamp = Convert.ToDateTime(row["ClosingTimestamp"].ToString());
                    }

                    List<ushort?> newArchiveItemList = new List<ushort?>();

                    int nStartColumnIndex = 13;
                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? newArchiveItem = null;

                        if (row[nStartColumnIndex + nColumnIndex].ToString() != string.Empty)
                        {
                            newArchiveItem = Convert.ToUInt16(row[nStartColumnIndex + nColumnIndex].ToString());
                        }

                        newArchiveItemList.Add(newArchiveItem);
                    }

                    ArchiveFact newArchiveFact = new ArchiveFact();
                    newArchiveFact._ArchiveFactDateTime = newArchiveDateTime;
                    newArchiveFact._TransactionDateTime = newTransactionDateTime;
                    newArchiveFact._Quality = (ConfigurationEnumerations.eQuality)newQuality;
                    newArchiveFact._siteID = newSiteID;
                    newArchiveFact._newSite.Get(newSiteID);
                    newArchiveFact._meterID = newMeterID;
                    newArchiveFact._ArchiveType = (eArchiveType)newTypeID;
                    newArchiveFact._ClosingTimestamp = newClosingTimestamp;

                    for (int nColumnIndex = 0; nColumnIndex < ArchiveFact.ArchiveItemSize; nColumnIndex++)
                    {
                        ushort? value = newArchiveItemList[nColumnIndex];
                        newArchiveFact._ArchiveItem[nColumnIndex] = value;
                    }

                    newArchiveFactList.Add(newArchiveFact);
                }
                bResult = true;

            }
            catch (System.Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetAll(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ", " + StartDateID.ToString() + ", " + SecondOfDay.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Reads the newDateTime column of every row returned by the data layer's CalendarDays
        /// query into a list, in row order. A null table gives false with an empty list. A row
        /// whose value fails to convert stops the loop, logs the error, and returns false with the
        /// dates read so far.
        /// </summary>
        public bool GetCalendarDays(long SiteID, long MeterID, int TypeID, out List<DateTime> newArchiveDateTimeList)
        {
            Boolean bResult = false;
            newArchiveDateTimeList = new List<DateTime>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.CalendarDays(SiteID, MeterID, TypeID);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newDateTime = Convert.ToDateTime(row["newDateTime"].ToString());
                    newArchiveDateTimeList.Add(newDateTime);
                }

                bResult = true;
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetCalendarDays(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// This method queries CalendarMonths and reads its newDateTime column.
        /// </summary>
        public bool GetCalendarMonths(long SiteID, long MeterID, int TypeID, out List<DateTime> newArchiveDateTimeList)
        {
            Boolean bResult = false;
            newArchiveDateTimeList = new List<DateTime>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                // Row handling matches GetCalendarDays, including the partial list left behind
                // when a row fails to convert.
                DataTable datatable_ = dal_archiveFact.CalendarMonths(SiteID, MeterID, TypeID);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newDateTime = Convert.ToDateTime(row["newDateTime"].ToString());
                    newArchiveDateTimeList.Add(newDateTime);
                }

                bResult = true;
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetCalendarMonths(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Works like GetCalendarDays but also passes Time_SeccondOfDay to the data layer's
        /// ContractDays query. The returned dates are read from the newDateTime column exactly as
        /// the calendar methods read them.
        /// </summary>
        public bool GetContractDays(long SiteID, long MeterID, int TypeID, int Time_SeccondOfDay, out List<DateTime> newArchiveDateTimeList)
        {
            Boolean bResult = false;
            newArchiveDateTimeList = new List<DateTime>();

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                DataTable datatable_ = dal_archiveFact.ContractDays(SiteID, MeterID, TypeID, Time_SeccondOfDay);
                if (datatable_ == null)
                {
                    return false;
                }

                foreach (DataRow row in datatable_.Rows)
                {
                    DateTime newDateTime = Convert.ToDateTime(row["newDateTime"].ToString());
                    newArchiveDateTimeList.Add(newDateTime);
                }

                bResult = true;
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetContractDays(" + SiteID.ToString() + ", " + MeterID.ToString() + ", " + TypeID.ToString() + ", " + Time_SeccondOfDay.ToString() + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
            }

            return bResult;
        }

        /// <summary>
        /// Writes this instance through the data layer and returns true only when the data layer's
        /// Add returns 0; any other return value or an exception gives false. Customer and site ids
        /// come from newSite, so a missing site or customer throws here and is logged. The
        /// instance's own item list is handed over, as TryParse or the row mappers left it.
        /// </summary>
        public bool Add()
        {
            bool bResult = false;

            try
            {
                WELBERIA.ArchiveFact dal_archiveFact = new WELBERIA.ArchiveFact();

                // Quality and archive type are sent as numbers, matching the casts the row mappers
                // use to read them back.
                bResult = (dal_archiveFact.Add(
                    _ArchiveFactDateTime, 
                    _TransactionDateTime,
                    (long)_Quality,
                    _newSite.customer.customerID,
                    _newSite.siteID,
                    _meterID,
                    _streamID,
                    _proverID,
                    (int)_ArchiveType,  
                    _ClosingTimestamp, 
                    _ArchiveItem) == 0);   
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.Add()";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
                bResult = false;
            }

            return bResult;
        }

        #region Export Functions
        /// <summary>
        /// Formats one export field of this record by tag name; the tag match is exact and case
        /// sensitive. A known tag returns true, and an unknown one falls through and returns false
        /// with an empty value. The four date and time tags format ArchiveFactDateTime as stored,
        /// with no time zone conversion.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            bool bResult = false;
            value = string.Empty;

            try
            {
                Util newUtil = new Util();

                if (tag == "DateTime")
                {
                    value = this.ArchiveFactDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    return true;
                }
                else if (tag == "ISO-8601")
                {
                    // T and Z are not .NET format specifiers, so they are written literally: a T
                    // between date and time and a Z at the end, whatever Kind the DateTime
                    // carries.
                    value = this.ArchiveFactDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    return true;
                }
                else if (tag == "Date")
                {
                    value = this.ArchiveFactDateTime.ToString("yyyy-MM-dd");
                    return true;
                }
                else if (tag == "Time")
                {
                    value = this.ArchiveFactDateTime.ToString("HH:mm:ss");
                    return true;
                }
                else if (tag == "Type")
                {
                    // An archive type outside the enum matches neither case, so value stays empty,
                    // yet the method still returns true.
                    switch (ArchiveType)
                    {
                        case eArchiveType.daily: value = "Daily"; break;
                        case eArchiveType.hourly: value = "Hourly"; break;
                    }
                    return true;
                }
                else if (tag == "Duration")
                {
                    switch (ArchiveType)
                    {
                        // Duration is the archive period in seconds: 24 × 3600 = 86400 for daily,
                        // and 3600 for hourly.
                        case eArchiveType.daily: value = "86400"; break;
                        case eArchiveType.hourly: value = "3600"; break;
                    }
                    return true;
                }
                else if (tag == "Meter")
                {
                    value = this.meterID.ToString();
                    return true;
                }
                else if (tag == "ClosingTimestamp")
                {
                    // Unlike the DateTime tag, this format uses slashes, which .NET replaces with
                    // the current culture's date separator. A null closing timestamp yields an
                    // empty string, and the method still returns true.
                    value = this.ClosingTimestamp.HasValue ? this.ClosingTimestamp.Value.ToString("yyyy/MM/dd HH:mm:ss") : string.Empty;
                    return true;
                }
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetValue(" + tag  + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Returns fixed human-readable text for the same tag names GetValue accepts; an unknown
        /// tag gives false and an empty description. These texts and the ones in
        /// GetExportDataGroupItemList are kept separately, so a new tag must be added in both
        /// places and in GetValue.
        /// </summary>
        public bool GetDescription(string tag, out string description)
        {
            bool bResult = false;
            description = string.Empty;

            try
            {
                if (tag == "DateTime")
                {
                    description = "Archive record UTC date and time stamp";
                    return true;
                }
                else if (tag == "ISO-8601")
                {
                    description = "Archive record ISO-8601 date and time stamp";
                    return true;
                }
                else if (tag == "Date")
                {
                    description = "Archive record UTC date";
                    return true;
                }
                else if (tag == "Time")
                {
                    description = "Archive record UTC time";
                    return true;
                }
                else if (tag == "Type")
                {
                    description = "Archive type (Hourly or Daily)";
                    return true;
                }
                else if (tag == "Duration")
                {
                    description = "Archive Duration (seconds)";
                    return true;
                }
                else if (tag == "Meter")
                {
                    description = "Meter number (1-based)";
                    return true;
                }
                else if (tag == "ClosingTimestamp")
                {
                    description = "Archive record closing timestamp";
                    return true;
                }
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.ArchiveFact.GetDescription(" + tag + ")";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Lists the eight tags GetValue supports, in a fixed order, passing each tag name twice,
        /// followed by its description, to ExportDataGroupItem. Nothing here reads instance state,
        /// so every record returns the same list.
        /// </summary>
        public bool GetExportDataGroupItemList(out List<ExportDataGroupItem> newExportDataGroupItemList)
        {
            Boolean bResult = false;
            newExportDataGroupItemList = new List<ExportDataGroupItem>();
            try
            {
                newExportDataGroupItemList.Add(new ExportDataGroupItem("DateTime", "DateTime", "Archive record UTC date and time stamp"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("ISO-8601", "ISO-8601", "Archive record ISO-8601 date and time stamp"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("Date", "Date", "Archive record UTC date"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("Time", "Time", "Archive record UTC date time"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("Type", "Type", "Archive type (Hourly or Daily)"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("Duration", "Duration", "Archive Duration (seconds)"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("Meter", "Meter", "Meter number (1-based)"));
                newExportDataGroupItemList.Add(new ExportDataGroupItem("ClosingTimestamp", "ClosingTimestamp", "Archive record closing timestamp"));

                bResult = true;
            }
            catch (Exception exception)
            {
                string additionalInfo = "OBRITO.AlarmFact.GetTagList()";
                ExceptionLog.AddExceptionLog(exception, additionalInfo);
                bResult = false;
            }
            return bResult;

        }

        #endregion
    }
}
