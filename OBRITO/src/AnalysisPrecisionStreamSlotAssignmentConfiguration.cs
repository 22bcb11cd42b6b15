using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace OBRITO
{
    /// <summary>
    /// This class is used for xml serialization and reconstitution.
    /// </summary>
    [Serializable]
    [XmlRoot("AnalysisPrecisionStreamSlotAssignmentConfiguration")]
    public class AnalysisPrecisionStreamSlotAssignmentConfiguration : IEquatable<AnalysisPrecisionStreamSlotAssignmentConfiguration>
    {
        /// <summary>
        /// Constructor loads lists for enough mappings for 4 streams.  If a user wants mappings
        /// for more streams, lists can be expanded outside the constructor via.  :  To get more
        /// streams,
        /// AnalysisPrecisionStreamSlotAssignmentConfiguration newAP = new ....();
        /// newAP.eZpSaZprc.Add(x); .. where x is a value ...  and 
        /// newAP.iZpSaZslt.Add(y)...  where y is a value ... 
        /// </summary>
        public AnalysisPrecisionStreamSlotAssignmentConfiguration()
        {
            // Both lists start with four zero entries so Equals can index positions 0 to 3 without
            // adding anything first.
            this.eZpSaZprc = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                this.eZpSaZprc.Add(0);
            }

            this.iZpSaZslt = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                this.iZpSaZslt.Add(0);
            }

        }

        #region IEquatable<AnalysisPrecisionStreamSlotAssignmentConfiguration> Members

        public bool Equals(AnalysisPrecisionStreamSlotAssignmentConfiguration testConfiguration)
        {
            try
            {
                // Only the first four entries are compared; entries added beyond four never affect
                // equality.
                for (int i = 0; i < 4; i++)
                {
                    // A null argument or a list shorter than four throws here, and the catch below
                    // turns that into false after logging it.
                    if (this.eZpSaZprc[i] != testConfiguration.eZpSaZprc[i])
                    {
                        return false;
                    }

                    if (this.iZpSaZslt[i] != testConfiguration.iZpSaZslt[i])
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception is logged and reported as "not equal" instead of reaching the
                // caller.
                string strRoutineName = "OBRITO.AnalysisPrecisionStreamSlotAssignmentConfiguration.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strRoutineName);
                return false;
            }
            return true;
        }

        #endregion


        //Property

        [XmlAttribute("eZpSaZprc")]
        public List<int> eZpSaZprc { get; set; }

        [XmlAttribute("iZpSaZslt")]
        public List<int> iZpSaZslt { get; set; }



    }//AnalysisPrecisionStreamSlotAssignmentConfiguration


}//OBRITO
