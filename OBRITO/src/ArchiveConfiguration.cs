/*
 * Holds an archive configuration as plain properties that the XML serializer writes and reads as
 * attributes of an ArchiveConfiguration element. The constructor sets every scalar to zero and
 * builds a 37-entry array of zeros. Equals compares the scalars eRkCfRkTp, mRkCfRkOp and
 * eRkCfAcmK, then the 37 array entries, and returns false on the first difference.
 */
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
    [XmlRoot("ArchiveConfiguration")]
    public class ArchiveConfiguration : IEquatable<ArchiveConfiguration>
    {
        public ArchiveConfiguration()
        {
            eRkCfRkTp = 0;
            mRkCfRkOp = 0;
            eRkCfAcmK = 0;
            nRkCfXsiz = 0;
            
            // The loop runs ii from 2 to 38 and writes index ii - 2, so it fills indexes 0 to 36,
            // exactly the 37 entries allocated here.
            aRkCfRkIt = new int[37];
            for (int ii = 2; ii < 39; ii++)
            {
                aRkCfRkIt[ii - 2] = 0;
            }

        }

        #region IEquatable<ArchiveConfiguration> Members

        public bool Equals(ArchiveConfiguration testConfiguration)
        {
            try
            {
                if (eRkCfRkTp != testConfiguration.eRkCfRkTp) { return false; }
                if (mRkCfRkOp != testConfiguration.mRkCfRkOp) { return false; }
                if (eRkCfAcmK != testConfiguration.eRkCfAcmK) { return false; }
                

                // Uses the same ii - 2 indexing as the constructor, so only indexes 0 to 36 are
                // compared and any entries past 36 are ignored.
                for (int ii = 2; ii < 39; ii++)
                {
                    if (aRkCfRkIt[ii - 2] != testConfiguration.aRkCfRkIt[ii - 2]) { return false; }
                }

            }
            catch (Exception exc)
            {
                string strRoutineName = "OBRITO.ArchiveConfiguration.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strRoutineName);
                // A null argument or an array shorter than 37 entries throws inside the try, so
                // the exception is logged and the objects count as unequal.
                return false;
            }
            return true;
        }

        #endregion

        //Property

        [XmlAttribute("eRkCfRkTp")]
        public int eRkCfRkTp { get; set; }

        [XmlAttribute("mRkCfRkOp")]
        public long mRkCfRkOp { get; set; }

        [XmlAttribute("eRkCfAcmK")]
        public int eRkCfAcmK { get; set; }

        [XmlAttribute("nRkCfXsiz")]
        public int nRkCfXsiz { get; set; }

        [XmlAttribute("aRkCfRkIt")]
        public int[] aRkCfRkIt { get; set; }

        
    }//ArchiveConfiguration


}//OBRITO
