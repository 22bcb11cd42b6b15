/*
 * Holds one meter's Scaz register block as a list of 32 nullable floats named Molf, built from
 * pairs of register words. Parse checks that a read starts inside the meter's 80-word area and
 * records the version it is given. It then turns each word pair into a float with Util.GetSingle.
 * GetValue answers text tags: the block's timestamp in one of four formats, or one Molf entry
 * chosen by a two-digit index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WELBERIA;
using System.Xml.Serialization;

namespace OBRITO
{
    public class Scaz
    {
        // Address Equation for each Meter: ((meterID - 1) * 1000) + 8000 + ScazStartAddress
        // Meter 1 Scaz StartAddress = ((1 - 1) * 1000) + 8000 + 700      = 8700
        // Meter 2 Scaz StartAddress = ((2 - 1) * 1000) + 8000 + 700      = 9700
        // Meter 3 Scaz StartAddress = ((3 - 1) * 1000) + 8000 + 700      = 10700
        // Meter 4 Scaz StartAddress = ((4 - 1) * 1000) + 8000 + 700      = 11700
        // Meter 5 Scaz StartAddress = ((5 - 1) * 1000) + 8000 + 700      = 12700
        // Meter 6 Scaz StartAddress = ((6 - 1) * 1000) + 8000 + 700      = 13700
        // Meter 7 Scaz StartAddress = ((7 - 1) * 1000) + 8000 + 700      = 14700
        // Meter 8 Scaz StartAddress = ((8 - 1) * 1000) + 8000 + 700      = 15700
        // Meter 9 Scaz StartAddress = ((9 - 1) * 1000) + 8000 + 700      = 16700
        // Meter 10 Scaz StartAddress = ((10 - 1) * 1000) + 8000 + 700    = 17700

        public const Int32 ScazStartAddress = 700;      // Scaz start address after Meter base
        /// <summary>
        /// Bounds the accepted start addresses; the 32 two-word floats use the first 64 words.
        /// </summary>
        public const Int32 ScazSize = 80;
        // Begin Meter Factor List
        public const Int32 MolfSize = 32;               // 32 Single's
        // End Meter Factor List

        private Int64 _siteID;
        private Int64 _meterID;
        private DateTime _ScazDateTime;
        private ConfigurationEnumerations.eQuality _Quality;
        /// <summary>
        /// Holds 0x0400 until Parse stores the caller's version.
        /// </summary>
        private UInt16 _Vrsn;

        // Begin List Meter Factor List
        private List<float?> _Molf;
        // End Meter Factor List
        public Int64 siteID {
            get { return _siteID; }
            set { _siteID = value; }
        }
        public Int64 meterID {
            get { return _meterID; }
            set { _meterID = value; }
        }
        public DateTime ScazDateTime {
            get { return _ScazDateTime; }
            set { _ScazDateTime = value; }
        }
        public ConfigurationEnumerations.eQuality Quality {
            get { return _Quality; }
            set { _Quality = value; }
        }

        public enum eScaz
        {
            aMolf = 0
        }

        public float? Molf(int nIndex)
        {
            // Out of range gives null, the same as an entry Parse has not filled.
            if (nIndex >= _Molf.Count) return null;
            return _Molf[nIndex]; 
        }

        public Scaz()
        {
            _siteID = 0;
            _meterID = 0;
            _ScazDateTime = DateTime.UtcNow;
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;
            _Vrsn = 0x0400;

            // Begin Meter Factor List
            _Molf = new List<float?>();
            // Starts with 32 null entries so Parse and Molf can index without growing the list.
            for (int i = 0; i < MolfSize; i++) _Molf.Add(null);
            // End Meter Factor List
        }

        public bool Parse(bool bSwapW, UInt16 Vrsn, UInt16 startAddress, UInt16[] regValues)
        {
            bool bRtn = false;
            try
            {
                int i;
                // Same base rule as RkCf with offset 700: meter 1 gives 8700, meter 3 gives 10700;
                // the checked conversion throws past meter 57 and is caught below.
                UInt16 ScazStartAddress = Convert.ToUInt16((((UInt16)_meterID - 1) * 1000) + 8000 + Scaz.ScazStartAddress);
                // Accepts starts from base to base + 79.
                if (startAddress < ScazStartAddress || startAddress >= (ScazStartAddress + ScazSize)) return false;

                _Vrsn = Vrsn;

                // Steps two words at a time, and bSwapW goes to Util.GetSingle for the word order.
                // Trace for meter 1 starting at 8704 with four words: i = (4 + 0) / 2 = 2, then (4
                // + 2) / 2 = 3, so Molf[2] and Molf[3] are set.
                for (int regIndex = 0; regIndex < regValues.Count(); regIndex = regIndex + 2)
                {
                    // Begin Meter Factor List
                    i = ((startAddress - ScazStartAddress) + regIndex) / 2;
                    // Pairs whose float index is 32 or more are skipped.
                    if (i < MolfSize) _Molf[i] = Util.GetSingle(bSwapW, regValues[regIndex], regValues[regIndex + 1]);
                    // End Meter Factor List
                }
                bRtn = true;
            }
            catch (Exception ex)
            {
                string module = "OBRITO.Scaz.Parse()";
                ExceptionLog.AddExceptionLog(ex, module);
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
        /// Returns true for a recognised tag, with value left empty for a Molf entry that is still
        /// null; unknown tags give false and an empty value.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            bool bRtn = false;
            value = string.Empty;

            try
            {
                if (tag == "DateTime") { value = this.ScazDateTime.ToString("yyyy-MM-dd HH:mm:ss"); return true; }
                // T and Z are written as literal characters; the stored time is formatted as is,
                // with no time zone conversion.
                if (tag == "ISO-8601") { value = this.ScazDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ"); return true; }
                if (tag == "Date") { value = this.ScazDateTime.ToString("yyyy-MM-dd"); return true; }
                if (tag == "Time") { value = this.ScazDateTime.ToString("HH:mm:ss"); return true; }

                // Begin Meter Factor List
                if ((tag.Length == 8) && (tag.Substring(0, 5) == "Molf[") && (tag.Substring(7, 1) == "]"))
                {
                    int nIndex = Convert.ToInt32(tag.Substring(5, 2).ToString());
                    if (nIndex >= 0 && nIndex < Scaz.MolfSize)
                    {
                        float? molf = Molf(nIndex);
                        if (molf != null) value = molf.ToString();
                        return true;
                    }
                }
                // End Meter Factor List
            }
            catch (Exception ex)
            {
                // The tag goes into the logged module name so a bad tag can be identified.
                string module = "OBRITO.Scaz.GetValue(" + tag + ")";
                ExceptionLog.AddExceptionLog(ex, module);
                bRtn = false;
            }
            return bRtn;
        }
    }
}
