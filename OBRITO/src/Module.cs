/*
 * Mirrors one module record: ID, name, description, enable flag, firmware version, its Platform,
 * and a list of DictionarySections that is loaded only when needed. The Get overloads and GetAll
 * fill modules from WELBERIA rows and mark the dictionary as not loaded. LoadDictionary fills it
 * through DictionarySection.Get, and each Find method calls LoadDictionary first when the flag is
 * false. Import writes the module and its dictionary sections and tags inside one SQL transaction.
 * Errors are logged through ExceptionLog and reported as false.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using WELBERIA;

namespace OBRITO
{
    public class Module : IEquatable<Module>
    {
        /// <summary>
        /// Import uses this value to choose its path: greater than zero means replace the existing
        /// dictionary rows of this module, otherwise a new module row is inserted and its ID is
        /// written here.
        /// </summary>
        private long _moduleID;
        public long moduleID
        {
            set { _moduleID = value; }
            get { return _moduleID; }
        }
        private string _moduleName;
        public string moduleName
        {
            get { return _moduleName; }
        }
        private string _moduleDescription;
        public string moduleDescription
        {
            get { return _moduleDescription; }
        }
        private bool _moduleEnable;
        public bool moduleEnable
        {
            get { return _moduleEnable; }
        }
        private string _firmwareVersion;
        public string firmwareVersion
        {
            get { return _firmwareVersion; }
        }
        private Platform _platform;
        public Platform platform
        {
            get { return _platform; }
        }
        /// <summary>
        /// Gate for lazy loading. The Get overloads and Import clear it, and a successful
        /// LoadDictionary sets it. Clearing it from outside makes the next Find call reload from
        /// the database.
        /// </summary>
        private bool _isDictionaryLoaded;
        public bool isDictionaryLoaded
        {
            set { _isDictionaryLoaded = value; }
            get { return _isDictionaryLoaded; }
        }
        /// <summary>
        /// Replaced as a whole by LoadDictionary; Import iterates this list, so sections added
        /// through the returned reference are what Import writes.
        /// </summary>
        private List<DictionarySection> _dictionary;
        public List<DictionarySection> dictionary
        {
            get { return _dictionary; }
        }

        /// <summary>
        /// Starts with the default Platform values set by Platform(), an empty dictionary and the
        /// loaded flag false.
        /// </summary>
        public Module()
        {
            _moduleID = 0;
            _moduleName = string.Empty;
            _moduleDescription = string.Empty;
            _moduleEnable = false;
            _firmwareVersion = string.Empty;
            _platform = new Platform();
            _dictionary = new List<DictionarySection>();
        }
        /// <summary>
        /// The Platform reference is stored as given, not copied; the dictionary starts empty and
        /// unloaded.
        /// </summary>
        public Module(long newModuleID, string newModuleName, string newModuleDescription, bool newModuleEnable, string newFirmwareVersion, Platform newPlatform)
        {
            _moduleID = newModuleID;
            _moduleName = newModuleName;
            _moduleDescription = newModuleDescription;
            _moduleEnable = newModuleEnable;
            _firmwareVersion = newFirmwareVersion;
            _platform = newPlatform;
            _dictionary = new List<DictionarySection>();
        }

        // Implement the IEquatable interface
        public bool Equals(Module testModule)
        {
            // Compares ID, name, description, firmware version and platform. moduleEnable and the
            // dictionary are not compared, so two modules differing only there are equal. A null
            // argument throws inside the try and is returned as false.
            try
            {
                // Check to see if we have identical Module properties
                if (moduleID != testModule.moduleID)
                {
                    return false;
                }
                if (moduleName != testModule.moduleName)
                {
                    return false;
                }
                if (moduleDescription != testModule.moduleDescription)
                {
                    return false;
                }
                if (firmwareVersion != testModule.firmwareVersion)
                {
                    return false;
                }
                if (!platform.Equals(testModule.platform))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.Equals()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                return false;
            }

            // All tests for equality passed
            return true;
        }

        /// <summary>
        /// Fills this instance from the first row for ModuleID; a null table, null Rows or no rows
        /// returns false with nothing changed.
        /// </summary>
        public bool Get(long ModuleID)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Module().GetModule(ModuleID);
                if (data == null)
                {
                    return false;
                }
                if (data.Rows == null)
                {
                    return false;
                }
                if (data.Rows.Count > 0)
                {
                    // Get the Module
                    long newModuleID = Convert.ToInt64(data.Rows[0]["ModuleID"].ToString());
                    string newModuleName = (string)data.Rows[0]["ModuleName"].ToString();
                    string newModuleDesc = (string)data.Rows[0]["ModuleDesc"].ToString();
                    bool newModuleEnable = Convert.ToBoolean(data.Rows[0]["ModuleEnable"].ToString());
                    long newPlatformID = Convert.ToInt64(data.Rows[0]["PlatformID"].ToString());
                    string newFirmareVersion = (string)data.Rows[0]["FirmwareVersion"].ToString();

                    // Populate the module
                    _moduleID = newModuleID;
                    _moduleName = newModuleName;
                    _moduleDescription = newModuleDesc;
                    _moduleEnable = newModuleEnable;
                    // The result of Platform.Get is not checked. When no platform row matches,
                    // _platform keeps its previous values and the module still reports true.
                    _platform.Get(newPlatformID);
                    _firmwareVersion = newFirmareVersion;

                    // The old _dictionary list is kept, but clearing the flag makes the next Find
                    // call reload it for the newly loaded module.
                    _isDictionaryLoaded = false;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.Get(" + ModuleID.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Looks the module up by platform name and firmware version and fills this instance from
        /// the first row.
        /// </summary>
        public bool Get(string newPlatformName, string newFirmwareVersion)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Module().GetModule(newPlatformName, newFirmwareVersion);
                if (data == null)
                {
                    return false;
                }
                if (data.Rows == null)
                {
                    return false;
                }
                if (data.Rows.Count > 0)
                {
                    // Get the Module
                    long newModuleID = Convert.ToInt64(data.Rows[0]["ModuleID"].ToString());
                    string newModuleName = (string)data.Rows[0]["ModuleName"].ToString();
                    string newModuleDesc = (string)data.Rows[0]["ModuleDesc"].ToString();
                    bool newModuleEnable = Convert.ToBoolean(data.Rows[0]["ModuleEnable"].ToString());
                    long newPlatformID = Convert.ToInt64(data.Rows[0]["PlatformID"].ToString());

                    // Populate the module
                    _moduleID = newModuleID;
                    _moduleName = newModuleName;
                    _moduleDescription = newModuleDesc;
                    _moduleEnable = newModuleEnable;
                    _platform.Get(newPlatformID);
                    // The firmware version comes from the argument rather than from the row; the
                    // row's FirmwareVersion column is not read here.
                    _firmwareVersion = newFirmwareVersion;

                    _isDictionaryLoaded = false;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.Get(" + newPlatformName + ", " + newFirmwareVersion + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Looks the module up by name and fills this instance from the first row; unlike
        /// Get(string, string), firmware is taken from the row.
        /// </summary>
        public bool Get(string ModuleName)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Module().Find(ModuleName);
                if (data == null)
                {
                    return false;
                }
                if (data.Rows == null)
                {
                    return false;
                }
                if (data.Rows.Count > 0)
                {
                    // Get the Module
                    long newModuleID = Convert.ToInt64(data.Rows[0]["ModuleID"].ToString());
                    string newModuleName = (string)data.Rows[0]["ModuleName"].ToString();
                    string newModuleDesc = (string)data.Rows[0]["ModuleDesc"].ToString();
                    bool newModuleEnable = Convert.ToBoolean(data.Rows[0]["ModuleEnable"].ToString());
                    long newPlatformID = Convert.ToInt64(data.Rows[0]["PlatformID"].ToString());
                    string newFirmareVersion = (string)data.Rows[0]["FirmwareVersion"].ToString();

                    // Populate the module
                    _moduleID = newModuleID;
                    _moduleName = newModuleName;
                    _moduleDescription = newModuleDesc;
                    _moduleEnable = newModuleEnable;
                    _platform.Get(newPlatformID);
                    _firmwareVersion = newFirmareVersion;

                    _isDictionaryLoaded = false;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.Get(" + ModuleName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// newModuleList is always assigned; on a failing row the modules built so far stay in it
        /// and false is returned. Each module triggers its own Platform lookup, and its dictionary
        /// is left unloaded.
        /// </summary>
        public bool GetAll(out List<Module> newModuleList)
        {
            newModuleList = new List<Module>();

            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Module().GetAll();
                foreach (DataRow row in data.Rows)
                {
                    long newModuleID = Convert.ToInt64(row["ModuleID"].ToString());
                    string newModuleName = (string)row["ModuleName"].ToString();
                    string newModuleDesc = (string)row["ModuleDesc"].ToString();
                    bool newModuleEnable = Convert.ToBoolean(row["ModuleEnable"].ToString());
                    long newPlatformID = Convert.ToInt64(row["PlatformID"].ToString());
                    string newFirmareVersion = (string)row["FirmwareVersion"].ToString();

                    // Populate the module
                    Module currentModule = new Module();
                    currentModule._moduleID = newModuleID;
                    currentModule._moduleName = newModuleName;
                    currentModule._moduleDescription = newModuleDesc;
                    currentModule._moduleEnable = newModuleEnable;
                    currentModule._platform.Get(newPlatformID);
                    currentModule._firmwareVersion = newFirmareVersion;

                    // Add the module
                    newModuleList.Add(currentModule);
                }
                ret = true;
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.GetAll()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Loads the sections for this module through DictionarySection.Get. On failure the
        /// existing list and flag stay as they were and false is returned.
        /// </summary>
        public bool LoadDictionary()
        {
            bool ret = false;
            try
            {
                DictionarySection newDictionarySection = new DictionarySection();
                List<DictionarySection> newDictionary;

                if (newDictionarySection.Get(this, out newDictionary))
                {
                    _dictionary = newDictionary;
                    _isDictionaryLoaded = true;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.LoadDictionary()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Opens a connection from the configured connection string and runs every write in one
        /// transaction; only the Commit near the end makes the changes permanent. Every early
        /// return and every exception leaves the transaction uncommitted, and it is rolled back
        /// when the connection is closed in finally.
        /// </summary>
        public bool Import()
        {

            SqlConnection myConnection = null;
            SqlTransaction myTransaction = null;
            bool ret = false;
            long originalModuleID = _moduleID;

            try
            {
                myConnection = new SqlConnection(WELBERIA.Configuration.SQLDatabaseConnection);
                myConnection.Open();

                myTransaction = myConnection.BeginTransaction();

                // For an existing module, its stored tags are deleted before its sections, and
                // both are then rewritten from the in-memory dictionary.
                if (_moduleID > 0)
                {
                    // Remove all existing tags for this module
                    WELBERIA.DictionaryTag d = new WELBERIA.DictionaryTag();
                    d.Remove(myConnection, myTransaction, moduleID);
                    WELBERIA.DictionarySection s = new WELBERIA.DictionarySection();
                    s.Remove(myConnection, myTransaction, moduleID);
                }
                else
                {
                    // Add a new module
                    WELBERIA.Module m = new WELBERIA.Module();
                    // Writes the new ID straight into _moduleID; the earlier ID is put back if the
                    // transaction is not committed.
                    m.Add(myConnection, myTransaction, _moduleName, _moduleDescription, _moduleEnable, _platform.platformID, _firmwareVersion, out _moduleID);
                }
                // Reached when the insert produced no ID. finally restores the ID and closes the
                // connection, discarding the uncommitted work.
                if (_moduleID == 0)
                {
                    // Abort
                    return false;
                }

                // Add all dictionary sections and corresponding tags
                foreach (DictionarySection dictionarySection in dictionary)
                {
                    // Only sections with a positive ID are written; a section with ID 0 or less is
                    // skipped together with its tags. Sections keep their own IDs rather than
                    // receiving new ones.
                    if (dictionarySection.dictionarySectionID > 0)
                    {
                        // Add a new dictionary section
                        WELBERIA.DictionarySection s = new WELBERIA.DictionarySection();
                        if (s.Add(myConnection, myTransaction, _moduleID, dictionarySection.dictionarySectionID, dictionarySection.dictionarySectionName, dictionarySection.dictionarySectionDesc, dictionarySection.Size, dictionarySection.Ibas, dictionarySection.Mbas, dictionarySection.Sbas, dictionarySection.Mofs, dictionarySection.Sofs, dictionarySection.Options) == 0)
                        {
                            foreach (DictionaryTag dictionaryTag in dictionarySection.dictionaryTagList)
                            {
                                long dictionaryTagID = 0;
                                WELBERIA.DictionaryTag t = new WELBERIA.DictionaryTag();
                                // Each tag carries its own module and section references for the
                                // insert; any non-zero return code aborts the whole import.
                                if (t.Add(myConnection, myTransaction, dictionaryTag.module.moduleID, dictionaryTag.dictionarySection.dictionarySectionID, dictionaryTag.dictionaryTagName, dictionaryTag.dictionaryTagDesc, dictionaryTag.MeterID, dictionaryTag.StreamID, dictionaryTag.ModbusRegisterDataType, dictionaryTag.ModbusRegisterOffset, dictionaryTag.ModbusRegisterBitMask, dictionaryTag.ModbusRegisterBitOffset, dictionaryTag.DictionaryTagDataType, dictionaryTag.DictionaryTagDataLength, dictionaryTag.Vrs0, dictionaryTag.Vrs1, dictionaryTag.Ptfm, out dictionaryTagID) != 0)
                                {
                                    // Abort
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            //  Abort
                            return false;
                        }
                    }
                }
                // Cleared so the next Find call reloads the dictionary as stored, not the
                // in-memory copy that was written.
                isDictionaryLoaded = false;
                myTransaction.Commit();
                ret = true;
            }
            catch (SqlException sqlException)
            {
                if (myTransaction != null)
                {
                    myTransaction.Rollback();
                }
                string strMessage = "OBRITO.Module.Import()";
                ExceptionLog.AddExceptionLog(sqlException, strMessage);
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.Import()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            finally
            {
                // Runs on every exit, including the early returns. For example, if
                // originalModuleID was 0, the insert assigned 57 and a tag insert then failed,
                // _moduleID goes back to 0.
                if (!ret)
                {
                    _moduleID = originalModuleID;
                }
                if (myConnection != null)
                {
                    myConnection.Close();
                    myConnection.Dispose();
                }            
            }
            return ret;
        }
        /// <summary>
        /// Loads the dictionary first if needed, ignoring whether that load succeeded, then returns
        /// the first section whose name matches exactly, case-sensitively. When nothing matches,
        /// the out value is a new empty DictionarySection, not null.
        /// </summary>
        public bool FindDictionarySection(string sectionName, out DictionarySection retDictionarySection)
        {
            bool ret = false;
            retDictionarySection = new DictionarySection();
            try
            {
                if (!_isDictionaryLoaded)
                {
                    LoadDictionary();
                }
                foreach (DictionarySection dictionarySection in _dictionary)
                {
                    if (dictionarySection.dictionarySectionName == sectionName)
                    {
                        // Found a match
                        retDictionarySection = dictionarySection;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.FindDictionarySection(" + sectionName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Same as the name-only search, but both name and description must match.
        /// </summary>
        public bool FindDictionarySection(string sectionName, string sectionDescription, out DictionarySection retDictionarySection)
        {
            bool ret = false;
            retDictionarySection = new DictionarySection();
            try
            {
                if (!_isDictionaryLoaded)
                {
                    LoadDictionary();
                }
                foreach (DictionarySection dictionarySection in _dictionary)
                {
                    if (dictionarySection.dictionarySectionName == sectionName && dictionarySection.dictionarySectionDesc == sectionDescription)
                    {
                        // Found a match
                        retDictionarySection = dictionarySection;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.FindDictionarySection(" + sectionName + ", " + sectionDescription + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Returns list positions rather than objects. The section index counts up from -1, so a
        /// match in the third section gives 2. If a matching section lacks the tag, the search
        /// moves on to later sections with the same name. When nothing is found, the section index
        /// ends at the list count minus one, the tag index stays -1, and only the return value
        /// signals the miss.
        /// </summary>
        public bool FindDictionaryTag(string sectionName, string tagName, out int dictionarySectionListIndex, out int dictionaryTagListIndex)
        {
            bool ret = false;
            dictionarySectionListIndex = -1;
            dictionaryTagListIndex = -1;
            try
            {
                if (!_isDictionaryLoaded)
                {
                    LoadDictionary();
                }
                foreach (DictionarySection dictionarySection in _dictionary)
                {
                    dictionarySectionListIndex++;
                    if (dictionarySection.dictionarySectionName == sectionName)
                    {
                        // Found a matching section, now search the tag list
                        int newDictionaryTagListIndex = -1;
                        if (dictionarySection.FindDictionaryTag(tagName, out newDictionaryTagListIndex))
                        {
                            // Found a tag match
                            dictionaryTagListIndex = newDictionaryTagListIndex;
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.FindDictionaryTag(" + sectionName + ", " + tagName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Same index counting as the name-only tag search, but a section must match both name and
        /// description before its tags are searched.
        /// </summary>
        public bool FindDictionaryTag(string sectionName, string sectionDescription, string tagName, out int dictionarySectionListIndex, out int dictionaryTagListIndex)
        {
            bool ret = false;
            dictionarySectionListIndex = -1;
            dictionaryTagListIndex = -1;

            try
            {
                if (!_isDictionaryLoaded)
                {
                    LoadDictionary();
                }
                foreach (DictionarySection dictionarySection in _dictionary)
                {
                    dictionarySectionListIndex++;
                    if (dictionarySection.dictionarySectionName == sectionName && dictionarySection.dictionarySectionDesc == sectionDescription)
                    {
                        // Found a matching section, now search the tag list
                        int newDictionaryTagListIndex = -1;
                        if (dictionarySection.FindDictionaryTag(tagName, out newDictionaryTagListIndex))
                        {
                            // Found a tag match
                            dictionaryTagListIndex = newDictionaryTagListIndex;
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Module.FindDictionaryTag(" + sectionName + ", " + sectionDescription + ". " + tagName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Asks each section in turn and returns the first tag matching all four Modbus register
        /// values. On a miss, the out value is what the last section's search set, or the new empty
        /// DictionaryTag when the dictionary is empty.
        /// </summary>
        public bool FindDictionaryTag(int ModbusRegisterDataType, int ModbusRegisterOffset, int ModbusRegisterBitMask, int ModbusRegisterBitOffset, out DictionaryTag dictionaryTag)
        {
            bool ret = false;
            dictionaryTag = new DictionaryTag();
            try
            {
                if (!_isDictionaryLoaded)
                {
                    LoadDictionary();
                }
                foreach (DictionarySection dictionarySection in _dictionary)
                {
                    if (dictionarySection.FindDictionaryTag(ModbusRegisterDataType, ModbusRegisterOffset, ModbusRegisterBitMask, ModbusRegisterBitOffset, out dictionaryTag))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the data type and offset go into the log text; the bit mask and bit offset
                // are not included.
                string strMessage = "OBRITO.Module.FindDictionaryTag(" + ModbusRegisterDataType.ToString() + ", " + ModbusRegisterOffset.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
    }
}
