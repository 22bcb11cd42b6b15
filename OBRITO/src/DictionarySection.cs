/*
 * Holds one section of a module's dictionary: an ID, name, description, seven integer values and
 * the list of DictionaryTag objects that belong to it. Get reads all section rows for a module
 * through WELBERIA.DictionarySection.GetAll and builds one section per row. For each section it
 * calls DictionaryTag.Get, so the returned sections arrive with their tags already attached.
 * Equals compares the scalar fields and then the two tag lists position by position. The two
 * FindDictionaryTag overloads search the loaded tag list, one by tag name and one by Modbus
 * register location. The properties have no setters, so values are fixed by a constructor or by
 * Get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace OBRITO
{
    public class DictionarySection : IEquatable<DictionarySection>
    {
        #region Properties
        /// <summary>
        /// Owning module. Get sets it to the module it was asked to load, and Equals does not
        /// compare it.
        /// </summary>
        private Module _module;
        public Module module
        {
            get { return _module; }
        }

        /// <summary>
        /// Held as long, though the full constructor takes an int ID and widens it.
        /// </summary>
        private long _dictionarySectionID;
        public long dictionarySectionID
        {
            get { return _dictionarySectionID; }
        }

        private string _dictionarySectionName;
        public string dictionarySectionName
        {
            get { return _dictionarySectionName; }
        }

        private string _dictionarySectionDesc;
        public string dictionarySectionDesc
        {
            get { return _dictionarySectionDesc; }
        }

        /// <summary>
        /// Size and the six fields below it are copied from the same-named columns in Get and
        /// compared one by one in Equals.
        /// </summary>
        private int _Size;
        public int Size
        {
            get { return _Size; }
        }

        private int _Ibas;
        public int Ibas
        {
            get { return _Ibas; }
        }

        private int _Mbas;
        public int Mbas
        {
            get { return _Mbas; }
        }

        private int _Sbas;
        public int Sbas
        {
            get { return _Sbas; }
        }

        private int _Mofs;
        public int Mofs
        {
            get { return _Mofs; }
        }

        private int _Sofs;
        public int Sofs
        {
            get { return _Sofs; }
        }

        private int _Options;
        public int Options
        {
            get { return _Options; }
        }

        /// <summary>
        /// Tags of this section in load order. Equals depends on that order, and both
        /// FindDictionaryTag overloads search it front to back.
        /// </summary>
        private List<DictionaryTag> _dictionaryTagList;
        public List<DictionaryTag> dictionaryTagList 
        {
            get { return _dictionaryTagList; }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Sets every number to zero and every string to empty. It creates a fresh Module, so
        /// module is never null after this constructor. Unlike the full constructor it does not
        /// create the tag list; Get assigns one from DictionaryTag.Get.
        /// </summary>
        public DictionarySection()
        {
            _module = new Module();

            _dictionarySectionID = 0;

            _dictionarySectionName = String.Empty;

            _dictionarySectionDesc = String.Empty;

            _Size = 0;

            _Ibas = 0;

            _Mbas = 0;

            _Sbas = 0;

            _Mofs = 0;

            _Sofs = 0;

            _Options = 0;
        }

        /// <summary>
        /// Starts with an empty tag list, so a section built here can be compared and searched at
        /// once.
        /// </summary>
        public DictionarySection(Module newModule, int newDictionarySectionID, string newDictionarySectionName, string newDictionarySectionDesc, int newDictionarySectionSize, int newDictionarySectionIbas, int newDictionarySectionMbas, int newDictionarySectionSbas, int newDictionarySectionMofs, int newDictionarySectionSofs, int newDictionarySectionOptions)
        {
            _module = newModule;
            _dictionarySectionID = newDictionarySectionID;
            _dictionarySectionName = newDictionarySectionName;
            _dictionarySectionDesc = newDictionarySectionDesc;
            _Size = newDictionarySectionSize;
            _Ibas = newDictionarySectionIbas;
            _Mbas = newDictionarySectionMbas;
            _Sbas = newDictionarySectionSbas;
            _Mofs = newDictionarySectionMofs;
            _Sofs = newDictionarySectionSofs;
            _Options = newDictionarySectionOptions;
            _dictionaryTagList = new List<DictionaryTag>();
        }
        #endregion Constructors

        #region IEqautable Members

        /// <summary>
        /// The checks run in a fixed order and stop at the first difference: ID, name, description,
        /// the seven integers, tag count, then each tag through DictionaryTag.Equals. A null
        /// argument raises NullReferenceException on the first access; that is caught, logged and
        /// reported as not equal.
        /// </summary>
        public bool Equals(DictionarySection testDictionarySection)
        {
            try
            {
                if (this.dictionarySectionID != testDictionarySection.dictionarySectionID)
                {
                    return false;
                }
                if (this.dictionarySectionName != testDictionarySection.dictionarySectionName)
                {
                    return false;
                }
                if (this.dictionarySectionDesc != testDictionarySection.dictionarySectionDesc)
                {
                    return false;
                }
                if (this.Size != testDictionarySection.Size)
                {
                    return false;
                }
                if (this.Ibas != testDictionarySection.Ibas)
                {
                    return false;
                }
                if (this.Mbas != testDictionarySection.Mbas)
                {
                    return false;
                }
                if (this.Sbas != testDictionarySection.Sbas)
                {
                    return false;
                }
                if (this.Mofs != testDictionarySection.Mofs)
                {
                    return false;
                }
                if (this.Sofs != testDictionarySection.Sofs)
                {
                    return false;
                }
                if (this.Options != testDictionarySection.Options)
                {
                    return false;
                }

                // The counts are checked first so that the indexed access below cannot run past
                // the end of this list.
                if (this.dictionaryTagList.Count != testDictionarySection.dictionaryTagList.Count)
                {
                    return false;
                }

                // iCount walks this list in step with the enumeration of the other list, so the
                // order of tags matters. For example, [A, B] against [B, A] fails at the first
                // pair.
                int iCount = 0;
                foreach (DictionaryTag dictionaryTag in testDictionarySection.dictionaryTagList)
                {
                    if (!this.dictionaryTagList[iCount].Equals(dictionaryTag))
                    {
                        return false;
                    }
                    iCount++;
                }
            }
            catch (Exception ex)
            {
                // Key under which the exception is stored in the exception log.
                string errorURN = "OBRITO.DictionarySection.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
                return false;
            }

            return true;
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// Uses no state of the instance it is called on. It returns false with an empty list when
        /// the table or its Rows is null. On an exception it also returns false, but the list keeps
        /// the sections built before the failing row. It returns true only after every row has been
        /// converted.
        /// </summary>
        public bool Get(Module newModule, out List<DictionarySection> dictionarySectionList)
        {
            bool retVal = false;
            dictionarySectionList = new List<DictionarySection>();

            try
            {
                WELBERIA.DictionarySection dalDictSect = new WELBERIA.DictionarySection();
                // One row per section of the given module, queried by moduleID.
                DataTable dt = dalDictSect.GetAll(newModule.moduleID);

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
                    // Each column is turned into text and then parsed. A DBNull value becomes an
                    // empty string, which makes Convert throw FormatException and stops the whole
                    // load.
                    long newDictionarySectionID = Convert.ToInt64(dr["DictionarySectionID"].ToString());
                    string newDictionarySectionName = dr["DictionarySectionName"].ToString();
                    string newDictionarySectionDesc = dr["DictionarySectionDesc"].ToString();
                    int newDictionarySectionSize = Convert.ToInt32(dr["Size"].ToString());
                    int newDictionarySectionIbas = Convert.ToInt32(dr["Ibas"].ToString());
                    int newDictionarySectionMbas = Convert.ToInt32(dr["Mbas"].ToString());
                    int newDictionarySectionSbas = Convert.ToInt32(dr["Sbas"].ToString());
                    int newDictionarySectionMofs = Convert.ToInt32(dr["Mofs"].ToString());
                    int newDictionarySectionSofs = Convert.ToInt32(dr["Sofs"].ToString());
                    int newDictionarySectionOptions = Convert.ToInt32(dr["Options"].ToString());

                    // Fields are assigned directly rather than through the full constructor. As a
                    // result, the tag list stays unassigned until the tag load below succeeds.
                    DictionarySection dictSect = new DictionarySection();
                    dictSect._module = newModule;
                    dictSect._dictionarySectionID = newDictionarySectionID;
                    dictSect._dictionarySectionName = newDictionarySectionName;
                    dictSect._dictionarySectionDesc = newDictionarySectionDesc;
                    dictSect._Size = newDictionarySectionSize;
                    dictSect._Ibas = newDictionarySectionIbas;
                    dictSect._Mbas = newDictionarySectionMbas;
                    dictSect._Sbas = newDictionarySectionSbas;
                    dictSect._Mofs = newDictionarySectionMofs;
                    dictSect._Sofs = newDictionarySectionSofs;
                    dictSect._Options = newDictionarySectionOptions;

                    // This DictionaryTag exists only to reach its instance Get, which issues one
                    // data-layer query per section. If that Get returns false, the section is
                    // still added to the result without a tag list assigned from it.
                    DictionaryTag dictTag = new DictionaryTag();
                    List<DictionaryTag> dictionaryTagList;

                    if (dictTag.Get(newModule, dictSect, out dictionaryTagList))
                    {
                        dictSect._dictionaryTagList = dictionaryTagList;
                    }

                    dictionarySectionList.Add(dictSect);
                }

                // Reached only when every row has been added.
                retVal = true;
            }
            catch (Exception ex)
            {
                // The log key includes the module ID so failures for different modules can be told
                // apart.
                string errorURN = "OBRITO.DictionarySection.Get(" + newModule.moduleID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
            }

            return retVal;
        }

        /// <summary>
        /// The comparison is case-sensitive and stops at the first match. The index starts at -1
        /// and is incremented before each comparison. For tags [X, Y, Z], searching for "Y" gives
        /// index 1 and true. On a miss the index ends at Count - 1 (2 for those three tags), not
        /// -1, so only the return value shows whether a tag matched.
        /// </summary>
        public bool FindDictionaryTag(string name, out int dictionaryTagListIndex)
        {
            bool retVal = false;
            dictionaryTagListIndex = -1;

            try
            {
                foreach (DictionaryTag dictTag in this.dictionaryTagList)
                {
                    dictionaryTagListIndex++;
                    if (dictTag.dictionaryTagName == name)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged under the searched name and reported as not found.
                string errorURN = "OBRITO.DictionarySection.FindDictionaryTag(" + name + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// All four register values must match, and the first tag in list order that matches wins.
        /// The list's own object is returned, not a copy. On a miss the out value is a new default
        /// DictionaryTag, which carries its own new Module and DictionarySection.
        /// </summary>
        public bool FindDictionaryTag(int ModbusRegisterDataType, int ModbusRegisterOffset, int ModbusRegisterBitMask, int ModbusRegisterBitOffset, 
            out DictionaryTag retDictionaryTag)
        {
            bool retVal = false;
            retDictionaryTag = new DictionaryTag();

            try
            {
                foreach (DictionaryTag dictTag in this.dictionaryTagList)
                {
                    if (dictTag.ModbusRegisterDataType == ModbusRegisterDataType &&
                        dictTag.ModbusRegisterOffset == ModbusRegisterOffset &&
                        dictTag.ModbusRegisterBitMask == ModbusRegisterBitMask &&
                        dictTag.ModbusRegisterBitOffset == ModbusRegisterBitOffset)
                    {
                        retDictionaryTag = dictTag;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the data type and offset go into the log key; the bit mask and bit offset
                // are left out.
                string errorURN = "OBRITO.DictionarySection.FindDictionaryTag(" + ModbusRegisterDataType.ToString() + ", " + ModbusRegisterOffset.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, errorURN);
                retVal = false;
            }

            return retVal;
        }

        #endregion Member Functions
    }
}
