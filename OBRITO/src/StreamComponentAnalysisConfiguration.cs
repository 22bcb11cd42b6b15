/*
 * Keeps a validity flag and a 24-entry analysis held twice, as whole numbers and as floats, for
 * XML storage, and compares two such analyses. The constructor clears the flag and every entry.
 * Equals checks the flag, then the 24 whole-number entries, then the 24 float entries, and returns
 * false at the first difference.
 */
using System;
using System.Collections.Generic;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("StreamComponentAnalysisConfiguration")]
    public class StreamComponentAnalysisConfiguration : System.IEquatable<StreamComponentAnalysisConfiguration>
    {
        // constructor
        public StreamComponentAnalysisConfiguration()
        {
            bScazVald = false;
            nScazMolf = new Int64[24];
            for (int eScazCntr = 0; eScazCntr < 24; eScazCntr++)
            {
                nScazMolf[eScazCntr] = 0;
            }
            fScazMolf = new float[24];
            for (int eScazCtr = 0; eScazCtr < 24; eScazCtr++)
            {
                fScazMolf[eScazCtr] = 0;
            }
        }

        // methods
        public bool Equals(StreamComponentAnalysisConfiguration testConfiguration)
        {
            try
            {
                if (bScazVald != testConfiguration.bScazVald)
                    return false;
                for (int eScazCntr = 0; eScazCntr < 24; eScazCntr++)
                {
                    if (nScazMolf[eScazCntr] != testConfiguration.nScazMolf[eScazCntr])
                        return false;
                }
                for (int eScazCtr = 0; eScazCtr < 24; eScazCtr++)
                {
                    // Floats are compared exactly, so a NaN entry never equals anything, not even
                    // itself, and makes the whole comparison false.
                    if (fScazMolf[eScazCtr] != testConfiguration.fScazMolf[eScazCtr])
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.StreamComponentAnalysisConfiguration.Equals()";
                // Reached when testConfiguration is null, or when either side's array is missing
                // or has fewer than 24 entries. Entries past the 24th are never compared.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("bScazVald")]
        public bool bScazVald { get; set; }
        /// <summary>
        /// As attributes, each array is written as one space-separated list of values, not as child
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("nScazMolf")]
        public Int64[] nScazMolf { get; set; }
        [System.Xml.Serialization.XmlAttribute("fScazMolf")]
        public float[] fScazMolf { get; set; }
    }
}
