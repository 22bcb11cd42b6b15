/*
 * Holds one meter's RkCf register block and decodes it into three parts: the first word TAOp, the
 * word Xsiz, and a list of 100 nullable RiAd words. A parallel list of DictionaryTag objects sits
 * beside the RiAd list. The constructor fills both lists with 100 entries, so index lookups work
 * before any read. Parse places a run of register words by their position from the start of the
 * read. The read-only accessors then take bytes and bits from TAOp and the bit fields from each
 * RiAd word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELBERIA;
using System.Xml.Serialization;

namespace OBRITO
{
    public class RkCf
    { // One 200 word area from 400-600 within the 1000 word block per meter
        // Address Equation for meterID: ((meterID - 1) * 1000) + 8000 + RkCfStartAddress
        // Meter 1 RkCf StartAddress = ((1 - 1) * 1000) + 8000 + 400      = 8400
        // Meter 2 RkCf StartAddress = ((2 - 1) * 1000) + 8000 + 400      = 9400
        // Meter 3 RkCf StartAddress = ((3 - 1) * 1000) + 8000 + 400      = 10400
        // Meter 4 RkCf StartAddress = ((4 - 1) * 1000) + 8000 + 400      = 11400
        // Meter 5 RkCf StartAddress = ((5 - 1) * 1000) + 8000 + 400      = 12400
        // Meter 6 RkCf StartAddress = ((6 - 1) * 1000) + 8000 + 400      = 13400
        // Meter 7 RkCf StartAddress = ((7 - 1) * 1000) + 8000 + 400      = 14400
        // Meter 8 RkCf StartAddress = ((8 - 1) * 1000) + 8000 + 400      = 15400
        // Meter 9 RkCf StartAddress = ((9 - 1) * 1000) + 8000 + 400      = 16400
        //Meter 10 RkCf StartAddress = ((10 - 1) * 1000) + 8000 + 400     = 17400

        public const Int32 RkCfStartAddress = 400;                         // RkCf start address after Meter base
        /// <summary>
        /// Bounds which start addresses Parse accepts: base to base + 199.
        /// </summary>
        public const Int32 RkCfSize = 200;                                 // 200 WORDS
        /// <summary>
        /// Fixes the length of both lists; Parse drops words that would land past index 99.
        /// </summary>
        public const Int32 RiAdSize = 100;

        public enum eRkCf
        {
            aTAOp = 0,
            aXsiz,
            aRiAd
        }

        public enum eAcmK
        {
            None = 0,
            Mass = 1,
            Energy = 2,
            NetVolume = 3,
            GrossVolume = 4,
            GrossStandardVolume = 5,
            WaterVolume = 6
        }

        public enum eRkPeriodSelect
        {
            daily = 0,
            hourly = 1
        }

        private Int64 _siteID;
        private Int64 _meterID;
        private Int32 _typeID;
        private DateTime _RkCfDateTime;
        private ConfigurationEnumerations.eQuality _Quality;

        //<Begin OpMode>
        private UInt16? _TAOp;
        private UInt16? _Xsiz;
        private List<UInt16?> _RiAd;
        /// <summary>
        /// The constructor gives it the same length as _RiAd, but the dictionaryTagList setter can
        /// replace it with a list of any length.
        /// </summary>
        private List<DictionaryTag> _dictionaryTagList;
        //</End OpMode>

        //<Begin TpAc reg>
        public Int64 siteID { 
            get { return _siteID; }
            set { _siteID = value; }
        }
        public Int64 meterID {
            get { return _meterID; }
            set { _meterID = value; }
        }
        public Int32 typeID {
            get { return _typeID; }
            set { _typeID = value; }
        }
        public DateTime RkCfDateTime {
            get { return _RkCfDateTime; }
            set { _RkCfDateTime = value; }
        }
        public ConfigurationEnumerations.eQuality Quality {
            get { return _Quality; }
            set { _Quality = value; }
        }

        //<Begin OpMode>
        public UInt16? TAOp {
           get { return _TAOp; }
           set { _TAOp = value; }
        }
        /// <summary>
        /// Low byte of TAOp; null until Parse or the setter gives TAOp a value.
        /// </summary>
        public byte? TpAc {
            get
            {
                if (TAOp == null) return null;
                return Util.GetLoByte((UInt16)TAOp);
            }
        }
        /// <summary>
        /// Passes TpAc, widened to a word, to Util.GetBITS with 0 and 4; checking TAOp for null is
        /// enough because TpAc is null exactly when TAOp is.
        /// </summary>
        public byte? TpAc_RkTp {
            get 
            {
                if (TAOp == null) return null;
                return (byte)Util.GetBITS((UInt16)TpAc, 0, 4);
            }
        }
        /// <summary>
        /// Same as TpAc_RkTp but asks Util.GetBITS for the field given by 4 and 7.
        /// </summary>
        public byte? TpAc_AcmK
        {
            get
            {
                if (TAOp == null) return null;
                return (byte)Util.GetBITS((UInt16)TpAc, 4, 7);
            }
        }

        /// <summary>
        /// High byte of TAOp; the properties below each read one bit of it through Util.GetBIT.
        /// </summary>
        public byte? TpAc_Opts {
            get 
            { 
                if (TAOp == null) return null;
                return Util.GetHiByte((UInt16)TAOp);
            }
        }
        /// <summary>
        /// Bit 0 chooses the period: set gives hourly, clear gives daily; e.g. TAOp 0x0105 has high
        /// byte 0x01, so hourly.
        /// </summary>
        public eRkPeriodSelect? TpAc_Opts_PeriodSelect {
            get
            {
                if (TpAc_Opts == null) return null;
                if (Util.GetBIT((UInt16)TpAc_Opts, 0))
                    return eRkPeriodSelect.hourly;
                else
                    return eRkPeriodSelect.daily;
            }
        }
        /// <summary>
        /// Only bits 0, 1, 2 and 7 of the high byte have accessors here; bits 3 to 6 are not read.
        /// </summary>
        public bool? TpAc_Opts_Eopd {
            get
            {
                if (TpAc_Opts == null) return null;
                return Util.GetBIT((UInt16)TpAc_Opts, 1);
            }
        }
        public bool? TpAc_Opts_Evnt {
            get
            {
                if (TpAc_Opts == null) return null;
                return Util.GetBIT((UInt16)TpAc_Opts, 2);
            }
        }

        public bool? TpAc_Opts_RkFi {
            get
            {
                if (TpAc_Opts == null) return null;
                return Util.GetBIT((UInt16)TpAc_Opts, 7);
            }
        }
        
        public UInt16? Xsiz {
            get { return _Xsiz; }
            set { _Xsiz = value; }
        }

        //<Begin RkDictionaryR00>
        public UInt16? RiAd(int nIndex) 
        {
            // An index at or past the list length gives null instead of throwing, as does an entry
            // Parse has not written.
            if (nIndex >= _RiAd.Count) return null;
            return _RiAd[nIndex];
        }

        public DictionaryTag RkDictionaryTag(int nIndex) 
        {
            // Out of range gives a new DictionaryTag that is not stored in the list, so changes
            // made to it are lost.
            if (nIndex >= _dictionaryTagList.Count) return new DictionaryTag();
            return _dictionaryTagList[nIndex];
        }

        public List<DictionaryTag> dictionaryTagList {
            get { return _dictionaryTagList; } 
            set { _dictionaryTagList = value; }
        }

        public bool IsDefined(int nIndex) 
        {
            if (nIndex >= _RiAd.Count) return false;
            if (_RiAd[nIndex] == null) return false;
            // A word counts as defined only when its top bit 0x8000 is set; 0x8805 is defined,
            // 0x0805 is not.
            if ((_RiAd[nIndex] & 0x8000) == 0) return false;
            return true;
        }

        public int ModbusRegisterDataType(int nIndex)
        {
            if (nIndex >= _RiAd.Count) return -1;
            if (_RiAd[nIndex] == null) return -1;
            // Bit 0x0800 selects the result: clear gives 3, set gives 2; -1 means no word at that
            // index. For 0x8805 the result is 2.
            if ((_RiAd[nIndex] & 0x0800) == 0) return 3;
            return 2;
        }

        public int ModbusRegisterOffset(int nIndex)
        {
            if (nIndex >= _RiAd.Count) return -1;
            if (_RiAd[nIndex] == null) return -1;
            // Keeps the low 11 bits, 0 to 2047, so 0x8805 gives 5; the 0x7000 bits are read by
            // none of these three methods.
            return (int)(_RiAd[nIndex] & 0x07FF);
        }
        //</End RkDictionaryR00>

        //</End TpAc reg>

        public RkCf()
        {
            _siteID = 0;
            _meterID = 0;
            _typeID = 1;  // Default
            // Stamped with the construction time in UTC; callers may overwrite it.
            _RkCfDateTime = DateTime.UtcNow;
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            
            _TAOp = null;
            _Xsiz = null;
            _RiAd = new List<UInt16?>();
            _dictionaryTagList = new List<DictionaryTag>();
            // Both lists get exactly RiAdSize entries so the index writes in Parse stay in range.
            for (int i = 0; i < RiAdSize; i++)
            {
                _RiAd.Add(null);
                DictionaryTag dt = new DictionaryTag();
                _dictionaryTagList.Add(dt);
            }
        }

        public bool Parse(bool bSwapW, UInt16 startAddress, UInt16[] regValues)
        {
            bool bRtn = false;
            try
            {
                int i;
                // Base for this meter: meter 2 gives 1000 + 8400 = 9400, meter 0 gives 7400. The
                // checked conversion throws past meter 58, since meter 59 gives 66400 > 65535, and
                // the catch below turns that into false.
                UInt16 RkCfStartAddress = Convert.ToUInt16((((UInt16)_meterID - 1) * 1000) + 8000 + RkCf.RkCfStartAddress);
                // A start outside base to base + 199 (9400 to 9599 for meter 2) returns false
                // without logging and changes no field.
                if (startAddress < RkCfStartAddress || startAddress >= (RkCfStartAddress + RkCfSize)) return false;
                // Each read holds one layout from its first word, TAOp, so the daily layout in the
                // second 100 words parses into an RkCf of its own.
                if (RkCfStartAddress != startAddress) RkCfStartAddress = startAddress;

                // Trace for meter 2 starting at 9500: the base becomes 9500, so regValues[0] goes
                // to TAOp, [1] to Xsiz, [2] to [101] to RiAd[0] to RiAd[99], and later words are
                // skipped. A shorter read leaves the remaining entries as they were.
                for (int regIndex = 0; regIndex < regValues.Count(); regIndex++)
                {
                    // The switch uses the word offset from the start of the read.
                    switch (startAddress - RkCfStartAddress + regIndex)
                    {
                        // <Begin OpMode Parse>
                        case 0: _TAOp = regValues[regIndex]; break;
                        case 1: _Xsiz = regValues[regIndex]; break;
                        default:
                            i = (startAddress - RkCfStartAddress + regIndex) - 2;
                            if (i < RiAdSize) _RiAd[i] = regValues[regIndex];
                            break;
                            // </End OpMode Parse>
                    }
                }
                // True even when words past RiAdSize were dropped.
                bRtn = true;
            }
            catch (Exception ex)
            {
                string module = "OBRITO.RkCf.Parse()";
                // Exceptions, such as the address overflow, are logged under this module name and
                // reported as false.
                ExceptionLog.AddExceptionLog(ex, module);
                bRtn = false;
            }
            return bRtn;
        }
    }
}
