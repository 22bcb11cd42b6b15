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
        /// Constructor loads arrays for enough mappings for 4 streams.  If a user wants mappings
        /// for more streams, longer arrays can be set outside the constructor via.  :  To get more
        /// streams,
        /// AnalysisPrecisionStreamSlotAssignmentConfiguration newAP = new ....();
        /// newAP.eZpSaZprc = new int[] { ... }; .. where ... are the values ...  and 
        /// newAP.iZpSaZslt = new int[] { ... }; .. where ... are the values ... 
        /// The XML serializer, too, sets the arrays it reads in place of these four entries.
        /// </summary>
        public AnalysisPrecisionStreamSlotAssignmentConfiguration()
        {
            // Both arrays start with four zero entries so Equals can index positions 0 to 3 without
            // adding anything first.
            this.eZpSaZprc = new int[4];
            for (int i = 0; i < 4; i++)
            {
                this.eZpSaZprc[i] = 0;
            }

            this.iZpSaZslt = new int[4];
            for (int i = 0; i < 4; i++)
            {
                this.iZpSaZslt[i] = 0;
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
        public int[] eZpSaZprc { get; set; }

        [XmlAttribute("iZpSaZslt")]
        public int[] iZpSaZslt { get; set; }



    }//AnalysisPrecisionStreamSlotAssignmentConfiguration


}//OBRITO
