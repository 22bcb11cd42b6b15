/*
 * Holds a stream component analysis: a validity flag and two parallel lists of 24 values, one
 * Int64 and one float, all starting at zero. Equals compares the flag and then both lists position
 * by position.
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
            nScazMolf = new List<Int64>();
            // Exactly 24 entries are added to each list, matching the fixed bounds that Equals
            // uses.
            for (int eScazCntr = 0; eScazCntr < 24; eScazCntr++)
            {
                nScazMolf.Add(0);
            }
            fScazMolf = new List<float>();
            for (int eScazCtr = 0; eScazCtr < 24; eScazCtr++)
            {
                fScazMolf.Add(0);
            }
        }

        // methods
        public bool Equals(StreamComponentAnalysisConfiguration testConfiguration)
        {
            try
            {
                if (bScazVald != testConfiguration.bScazVald)
                    return false;
                // Only indexes 0 to 23 are compared, and extra entries are ignored. A list shorter
                // than 24 on either side throws ArgumentOutOfRangeException, which the catch turns
                // into false.
                for (int eScazCntr = 0; eScazCntr < 24; eScazCntr++)
                {
                    if (nScazMolf[eScazCntr] != testConfiguration.nScazMolf[eScazCntr])
                        return false;
                }
                for (int eScazCtr = 0; eScazCtr < 24; eScazCtr++)
                {
                    // Float entries are compared exactly, so a NaN in either list makes the two
                    // configurations unequal.
                    if (fScazMolf[eScazCtr] != testConfiguration.fScazMolf[eScazCtr])
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.StreamComponentAnalysisConfiguration.Equals()";
                // Any exception, including a null testConfiguration or a short list, is logged
                // with this location before returning false.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("bScazVald")]
        public bool bScazVald { get; set; }
        [System.Xml.Serialization.XmlAttribute("nScazMolf")]
        public List<Int64> nScazMolf { get; set; }
        [System.Xml.Serialization.XmlAttribute("fScazMolf")]
        public List<float> fScazMolf { get; set; }
    }
}
