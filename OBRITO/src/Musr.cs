/*
 * Decodes a block of up to twenty 16-bit registers read for one meter into four nullable floats,
 * and serves them, along with a timestamp, as strings looked up by tag. Parse finds the meter's
 * block from meterID, so meterID must be set before it is called, and it stores the version passed
 * in. The Favg getter hides every value while that version is below 0x0402. GetValue reads the
 * floats through the same getter, so the version gate applies there too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GallaTia;
using System.Xml.Serialization;
using static OBRITO.ConfigurationEnumerations;

namespace OBRITO
{
    public class Musr
    {
        /// <summary>
        /// Register offsets, relative to the block base, where each float starts; every float spans
        /// two registers, hence the step of two.
        /// </summary>
        public enum eMusr
        {
            aFavg0 = 0,
            aFavg1 = 2,   
            aFavg2 = 4,          
            aFavg3 = 6 
        }

        //constants
        //module static registers
        public const int MusrStartAddress = 780; //offset from start of meter memory block
        public const int MusrSize = 20; //20 ushorts

        //array constants
        public const int FavgSize = 4;

        //offsets
        public const int nMofs = 1000; //each meter module is 0x3E8 (1000) address locations in size
        public const int nMbas = 780; //base of meter module in module address space
        public const int nIbas = 8000; //index base - steps through meter modules
        public const int nStrm = 1;
        public const int nSbas = 0;
        public const int nSofs = 0;


        //members
        private long _siteID;
        private long _meterID;
        private DateTime _MusrDateTime;
        private eQuality _Quality;
        private ushort _Vrsn;
        private List<float?> _Favg;


        //properties
        public long siteID
        {
            get { return _siteID; }
            set { _siteID = value; }
        }

        public long meterID
        {
            get { return _meterID; }
            set { _meterID = value; }
        }

        public DateTime MusrDateTime
        {
            get { return _MusrDateTime; }
            set { _MusrDateTime = value; }
        }

        public eQuality Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }

        /// <summary>
        /// Returns null for an index of 4 or more and, while the stored version is below 0x0402,
        /// for every index, even if Parse filled the slot. A negative index reaches the list
        /// indexer, which throws.
        /// </summary>
        public float? Favg(int nIndex)
        {
            if (nIndex >= _Favg.Count)
            {
                return null;
            }
            if (_Vrsn < 0x0402)
            {
                return null;
            }
            return _Favg[nIndex];
        }

        //constructor
        public Musr()
        {
            _siteID = 0;
            _meterID = 0;
            _MusrDateTime = DateTime.UtcNow;
            _Quality = eQuality.None_No_Value;
            _Vrsn = 0x0400;
            _Favg = new List<float?>();
            for (int n = 0; n < 4; n++)
            {
                _Favg.Add(null);
            }
        }

        //methods
        public bool Parse(bool bSwapW, bool bSwapB, ushort Vrsn, ushort startAddress, ushort[] regValues)
        {
            bool bRv = false;
            try
            {
                // Block base for this meter: meter 1 gives 0*1000 + 780 + 8000 = 8780, and meter 2
                // gives 9780. The start address is accepted anywhere from the base to base + 20
                // inclusive.
                ushort _Mbas = (ushort)((meterID - 1) * nMofs + nMbas + nIbas);
                if (startAddress < _Mbas || startAddress > _Mbas + MusrSize)
                {
                    return false;
                }
                // The version is stored before it is checked, so a rejected old version (1026 is
                // 0x0402) still makes Favg return null afterwards.
                _Vrsn = Vrsn;
                if (_Vrsn < 1026)
                {
                    return false;
                }
                int j = regValues.Count();
                for (int i = 0; i < j; i++)
                {
                    //within this loop, we are starting at regValues[i];
                    //at this point, "startAddress + i" is an absolute address in the PLC memory space;
                    //we want to know the relative position withing this register set; relative position =
                    //"startAddress + i - _Mbas";
                    switch (startAddress - _Mbas + i)
                    {
                        case (int)eMusr.aFavg0: //now we are reading the first of potentially four floats
                            // Skips a float whose second register falls past the end of the array,
                            // leaving that slot unchanged.
                            if (i + 1 < regValues.Count())
                            {
                                _Favg[0] = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            }
                            break;
                        case (int)eMusr.aFavg1: //now we are reading the second of potentially four floats
                            if (i + 1 < regValues.Count())
                            {
                                _Favg[1] = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            }
                            break;
                        case (int)eMusr.aFavg2: //now we are reading the third of potentially four floats
                            if (i + 1 < regValues.Count())
                            {
                                _Favg[2] = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            }
                            break;
                        case (int)eMusr.aFavg3: //now we are reading the fourth of potentially four floats
                            if (i + 1 < regValues.Count())
                            {
                                _Favg[3] = Util.GetSingle(bSwapW, regValues[i], regValues[i + 1]);
                            }
                            break;
                    }
                }
                bRv = true;
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.Musr.Parse()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                bRv = false;
            }
            return bRv;
        }

        /// <summary>
        /// Returns true with value set for any known tag, even when the float is null and value is
        /// empty; an unknown tag returns false with an empty value.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            bool bRv = false;
            value = string.Empty;
            try
            {
                if (tag == "DateTime")
                {
                    value = MusrDateTime.ToString("yyyy-MM-dd HH:mm:ss"); //text view
                    return true;
                }
                if (tag == "ISO-8601")
                {
                    // T and Z are not format specifiers, so they are written as literal text; Z is
                    // appended whatever the DateTimeKind of MusrDateTime.
                    value = MusrDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");//xml view
                    return true;
                }
                if (tag == "Date")
                {
                    value = MusrDateTime.ToString("yyyy-MM-dd");
                    return true;
                }
                if (tag == "Time")
                {
                    value = MusrDateTime.ToString("HH:mm:ss");
                    return true;
                }
                // Tags are matched as Favg[0] to Favg[3]; going through Favg(i) applies the
                // version gate to the text view as well.
                for (int i = 0; i < _Favg.Count(); i++)
                {
                    string t = "Favg[" + i.ToString("0") + "]";
                    if (tag == t)
                    {
                        if (Favg(i) == null)
                        {
                            value = string.Empty;
                        }
                        else
                        {
                            value = Favg(i).ToString();
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.Musr.GetValue(" + tag + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                bRv = false;
            }
            return bRv;
        }
    }
}
