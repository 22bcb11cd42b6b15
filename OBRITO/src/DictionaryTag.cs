/*
 * Represents one named tag of a dictionary section. A tag carries a meter and stream number, a
 * Modbus register location (data type, offset, bit mask, bit offset), a data type and length, and
 * three further integers. Get loads all tags of one module and section from
 * WELBERIA.DictionaryTag.GetAll; DictionarySection.Get calls it once per section and attaches the
 * result. Equals compares field by field but identifies the module and section only by their IDs.
 * Copy makes a shallow duplicate. Find walks a module's loaded dictionary by section name and then
 * by tag name. The properties are read-only; fields change only through the constructors, Get and
 * Copy.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace OBRITO
{
    public class DictionaryTag : IEquatable<DictionaryTag>
    {
        /// <summary>
        /// Members take the values 0 to 4 in declaration order. The tag's data type is stored as a
        /// plain int, and nothing in this class converts it to this enum.
        /// </summary>
        public enum eDictionaryTagDataType
        {
            TyNull,
            TyBt,
            TyNt,
            TyFp,
            TyS
        }

        #region Properties
        /// <summary>
        /// Held as long, but Get parses the column with Convert.ToInt32. An ID beyond the int range
        /// therefore throws OverflowException there and fails the whole load.
        /// </summary>
        private long _dictionaryTagID;
        public long dictionaryTagID
        {
            get { return _dictionaryTagID; }
        }

        /// <summary>
        /// Back-reference to the module. Equals compares only its moduleID, so two tags holding
        /// different Module instances with the same ID are still equal.
        /// </summary>
        private Module _module;
        public Module module
        {
            get { return _module; }
        }

        /// <summary>
        /// Back-reference to the section. Like the module, Equals compares only its
        /// dictionarySectionID.
        /// </summary>
        private DictionarySection _dictionarySection;
        public DictionarySection dictionarySection
        {
            get { return _dictionarySection; }
        }

        private string _dictionaryTagName;
        public string dictionaryTagName
        {
            get { return _dictionaryTagName; }
        }

        private string _dictionaryTagDesc;
        public string dictionaryTagDesc
        {
            get { return _dictionaryTagDesc; }
        }

        private int _MeterID;
        public int MeterID
        {
            get { return _MeterID; }
        }

        private int _StreamID;
        public int StreamID
        {
            get { return _StreamID; }
        }

        /// <summary>
        /// This field and the three after it form the key searched by
        /// DictionarySection.FindDictionaryTag(int, int, int, int, out).
        /// </summary>
        private int _ModbusRegisterDataType;
        public int ModbusRegisterDataType
        {
            get { return _ModbusRegisterDataType; }
        }

        private int _ModbusRegisterOffset;
        public int ModbusRegisterOffset
        {
            get { return _ModbusRegisterOffset; }
        }

        private int _ModbusRegisterBitMask;
        public int ModbusRegisterBitMask
        {
            get { return _ModbusRegisterBitMask; }
        }

        private int _ModbusRegisterBitOffset;
        public int ModbusRegisterBitOffset
        {
            get { return _ModbusRegisterBitOffset; }
        }

        /// <summary>
        /// Plain int value, also checked in Equals.
        /// </summary>
        private int _DictionaryTagDataType;
        public int DictionaryTagDataType
        {
            get { return _DictionaryTagDataType; }
        }

        private int _DictionaryTagDataLength;
        public int DictionaryTagDataLength
        {
            get { return _DictionaryTagDataLength; }
        }

        /// <summary>
        /// Vrs0, Vrs1 and Ptfm are loaded, compared and copied like the other integer fields.
        /// </summary>
        private int _Vrs0;
        public int Vrs0
        {
            get { return _Vrs0; }
        }

        private int _Vrs1;
        public int Vrs1
        {
            get { return _Vrs1; }
        }

        private int _Ptfm;
        public int Ptfm
        {
            get { return _Ptfm; }
        }
        #endregion Properties
        
        #region Constructors
        /// <summary>
        /// It creates a new Module and a new DictionarySection, so that Equals can read
        /// module.moduleID and dictionarySection.dictionarySectionID without null checks. This does
        /// not recurse, because DictionarySection's parameterless constructor creates no tags. The
        /// data length is not assigned and keeps the int default of 0.
        /// </summary>
        public DictionaryTag()
        {
            _dictionaryTagID = 0;

            _module = new Module();

            _dictionarySection = new DictionarySection();

            _dictionaryTagName = String.Empty;

            _dictionaryTagDesc = String.Empty;

            _MeterID = 0;

            _StreamID = 0;

            _ModbusRegisterDataType = 0;

            _ModbusRegisterOffset = 0;

            _ModbusRegisterBitMask = 0;

            _ModbusRegisterBitOffset = 0;

            _DictionaryTagDataType = 0;

            _Vrs0 = 0;

            _Vrs1 = 0;

            _Ptfm = 0;
        }

        /// <summary>
        /// The ID is always set to 0 here; only Get and Copy store a real ID.
        /// </summary>
        public DictionaryTag(Module newModule, DictionarySection newDictionarySection, string newDictionaryTagName, string newDictionaryTagDesc, int newMeterID, int newStreamID, int newModbusRegisterDataType, int newModbusRegisterOffset, int newModbusRegisterBitMask, int newModbusRegisterBitOffset, int newDictionaryTagDataType, int newDictionaryTagDataLength, int newVrs0, int newVrs1, int newPtfm)
        {
            _dictionaryTagID = 0;

            _module = newModule;

            _dictionarySection = newDictionarySection;

            _dictionaryTagName = newDictionaryTagName;

            _dictionaryTagDesc = newDictionaryTagDesc;

            _MeterID = newMeterID;

            _StreamID = newStreamID;

            _ModbusRegisterDataType = newModbusRegisterDataType;

            _ModbusRegisterOffset = newModbusRegisterOffset;

            _ModbusRegisterBitMask = newModbusRegisterBitMask;

            _ModbusRegisterBitOffset = newModbusRegisterBitOffset;

            _DictionaryTagDataType = newDictionaryTagDataType;

            _DictionaryTagDataLength = newDictionaryTagDataLength;


            _Vrs0 = newVrs0;

            _Vrs1 = newVrs1;

            _Ptfm = newPtfm;
        }
        #endregion Constructors

        #region IEquatable Members

        /// <summary>
        /// The checks stop at the first difference. A null argument throws on its first access;
        /// that is caught, logged and returned as false.
        /// </summary>
        public bool Equals(DictionaryTag test)
        {
            try
            {
                if (this.dictionaryTagID != test.dictionaryTagID)
                {
                    return false;
                }
                // Compares by ID only, and reads through module, so a tag whose module is null
                // ends up in the catch and compares as unequal.
                if (this.module.moduleID != test.module.moduleID)
                {
                    return false;
                }
                if (this.dictionarySection.dictionarySectionID != test.dictionarySection.dictionarySectionID)
                {
                    return false;
                }
                if (this.dictionaryTagName != test.dictionaryTagName)
                {
                    return false;
                }
                if (this.dictionaryTagDesc != test.dictionaryTagDesc)
                {
                    return false;
                }
                if (this.MeterID != test.MeterID)
                {
                    return false;
                }
                if (this.StreamID != test.StreamID)
                {
                    return false;
                }
                if (this.ModbusRegisterDataType != test.ModbusRegisterDataType)
                {
                    return false;
                }
                if (this.ModbusRegisterOffset != test.ModbusRegisterOffset)
                {
                    return false;
                }
                if (this.ModbusRegisterBitMask != test.ModbusRegisterBitMask)
                {
                    return false;
                }
                if (this.ModbusRegisterBitOffset != test.ModbusRegisterBitOffset)
                {
                    return false;
                }
                if (this.DictionaryTagDataType != test.DictionaryTagDataType)
                {
                    return false;
                }
                if (this.DictionaryTagDataLength != test.DictionaryTagDataLength)
                {
                    return false;
                }
                if (this.Vrs0 != test.Vrs0)
                {
                    return false;
                }
                if (this.Vrs1 != test.Vrs1)
                {
                    return false;
                }
                if (this.Ptfm != test.Ptfm)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string errorURN = "OBRITO.DictionaryTag.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
                return false;
            }

            return true;
        }

        #endregion

        #region Member Functions
        /// <summary>
        /// This is a shallow copy: the module and section references are shared with the original,
        /// and changes made through them show in both. The Module and DictionarySection allocated
        /// by the constructor are replaced right away.
        /// </summary>
        public DictionaryTag Copy()
        {
            DictionaryTag copy = new DictionaryTag();
            copy._dictionaryTagID = this._dictionaryTagID;
            copy._module = this._module;
            copy._dictionarySection = this._dictionarySection;
            copy._dictionaryTagName = this._dictionaryTagName;
            // Reads the property rather than the field, but the value is the same.
            copy._dictionaryTagDesc = this.dictionaryTagDesc;

            copy._MeterID = this._MeterID;
            copy._StreamID = this._StreamID;
            copy._ModbusRegisterDataType = this._ModbusRegisterDataType;
            copy._ModbusRegisterOffset = this._ModbusRegisterOffset;
            copy._ModbusRegisterBitMask = this._ModbusRegisterBitMask;
            copy._ModbusRegisterBitOffset = this._ModbusRegisterBitOffset;

            copy._DictionaryTagDataType = this._DictionaryTagDataType;
            copy._DictionaryTagDataLength = this._DictionaryTagDataLength;

            copy._Vrs0 = this._Vrs0;
            copy._Vrs1 = this._Vrs1;

            copy._Ptfm = this._Ptfm;

            return copy;
        }

        /// <summary>
        /// Uses no state of the instance it is called on. It returns false with an empty list if
        /// the table or its Rows is null. After an exception the list keeps the tags built before
        /// the failing row, and the method returns false. Every tag receives the same module and
        /// section instances passed in. Get does not attach the list to the section; the caller
        /// must assign it.
        /// </summary>
        public bool Get(Module newModule, DictionarySection newDictionarySection, out List<DictionaryTag> dictionaryTagList)
        {
            bool retVal = false;
            dictionaryTagList = new List<DictionaryTag>();

            try
            {
                WELBERIA.DictionaryTag dalDictTag = new WELBERIA.DictionaryTag();
                // Tags are selected by both the module ID and the section ID.
                DataTable dt = dalDictTag.GetAll(newModule.moduleID, newDictionarySection.dictionarySectionID);

                if (dt == null)
                {
                    return false;
                }

                if (dt.Rows == null)
                {
                    return false;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    // Text is parsed as in DictionarySection.Get: a DBNull column becomes an empty
                    // string, throws FormatException and aborts the load.
                    int newDictionaryTagID = Convert.ToInt32(dr["DictionaryTagID"].ToString());
                    string newDictionaryTagName = dr["DictionaryTagName"].ToString();
                    string newDictionaryTagDesc = dr["DictionaryTagDesc"].ToString();
                    int newMeterID = Convert.ToInt32(dr["MeterID"].ToString());
                    int newStreamID = Convert.ToInt32(dr["StreamID"].ToString());
                    int newModbusRegisterDataType = Convert.ToInt32(dr["ModbusRegisterDataType"].ToString());
                    int newModbusRegisterOffset = Convert.ToInt32(dr["ModbusRegisterOffset"].ToString());
                    int newModbusRegisterBitMask = Convert.ToInt32(dr["ModbusRegisterBitMask"].ToString());
                    int newModbusRegisterBitOffset = Convert.ToInt32(dr["ModbusRegisterBitOffset"].ToString());
                    int newDictionaryTagDataType = Convert.ToInt32(dr["DictionaryTagDataType"].ToString());
                    int newDictionaryTagDataLength = Convert.ToInt32(dr["DictionaryTagDataLength"].ToString());
                    int newVrs0 = Convert.ToInt32(dr["Vrs0"].ToString());
                    int newVrs1 = Convert.ToInt32(dr["Vrs1"].ToString());
                    int newPtfm = Convert.ToInt32(dr["Ptfm"].ToString());

                    // Fields are set directly because the full constructor would force the ID to
                    // 0.
                    DictionaryTag dictTag = new DictionaryTag();
                    dictTag._dictionaryTagID = newDictionaryTagID;
                    dictTag._module = newModule;
                    dictTag._dictionarySection = newDictionarySection;
                    dictTag._dictionaryTagName = newDictionaryTagName;
                    dictTag._dictionaryTagDesc = newDictionaryTagDesc;
                    dictTag._MeterID = newMeterID;
                    dictTag._StreamID = newStreamID;
                    dictTag._ModbusRegisterDataType = newModbusRegisterDataType;
                    dictTag._ModbusRegisterOffset = newModbusRegisterOffset;
                    dictTag._ModbusRegisterBitMask = newModbusRegisterBitMask;
                    dictTag._ModbusRegisterBitOffset = newModbusRegisterBitOffset;
                    dictTag._DictionaryTagDataType = newDictionaryTagDataType;
                    dictTag._DictionaryTagDataLength = newDictionaryTagDataLength;
                    dictTag._Vrs0 = newVrs0;
                    dictTag._Vrs1 = newVrs1;
                    dictTag._Ptfm = newPtfm;
                    dictionaryTagList.Add(dictTag);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                // The log key carries only the module ID, not the section.
                string errorURN = "OBRITO.DictionaryTag.Get(" + newModule.moduleID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Section names and tag names are matched exactly, section by section, in dictionary
        /// order. If several sections share a name, each one is searched in turn until a tag
        /// matches. The match is returned by reference. On a miss or an exception the method
        /// returns false, and the out value is a new default tag.
        /// </summary>
        public bool Find(Module newModule, string sSection, string sTag, out DictionaryTag dictionaryTag)
        {
            bool retVal = false;
            dictionaryTag = new DictionaryTag();

            try
            {
                // Iterate the dictionary sections and look for the named section
                foreach (DictionarySection newDict in newModule.dictionary)
                {
                    // A section whose name does not match is skipped without looking at its tags.
                    if (sSection == newDict.dictionarySectionName)
                    {
                        // Iterate the dictionary tags and look for the named tag
                        foreach (DictionaryTag newDictTag in newDict.dictionaryTagList)
                        {
                            if (sTag == newDictTag.dictionaryTagName)
                            {
                                dictionaryTag = newDictTag;
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log key records the module ID and both searched names.
                string errorURN = "OBRITO.DictionaryTag.Find(" + newModule.moduleID.ToString() + "," + sSection + "," + sTag + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
            }

            return retVal;
        }
        #endregion Member Functions
    }
 }
