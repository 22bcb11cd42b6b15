/*
 * Holds an archive file header as nine integer properties that the XML serializer writes and reads
 * as attributes of an ArchiveFileHeaderConfiguration element. A new instance has every field at
 * zero, which is also the state the serializer starts from before it applies the attributes it
 * finds. Equals compares the nine fields one after another and returns false at the first
 * mismatch. It returns true only when all nine match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace OBRITO
{
    /// <summary>
    /// This class is used for xml serialization and reconstitution.
    /// </summary>
    [Serializable]
    [XmlRoot("ArchiveFileHeaderConfiguration")]
    public class ArchiveFileHeaderConfiguration : IEquatable<ArchiveFileHeaderConfiguration>
    {
        public ArchiveFileHeaderConfiguration()
        {
            // An attribute missing from the XML keeps this zero after reading, so a partial
            // document still gives a full object.
            eRkhdRkTp = 0;
            nRkhdRsiz = 0;
            nRkhdNRcL = 0;
            nRkhdNRcX = 0;
            nRkhdXLsL = 0;
            nRkhdXLsX = 0;
            nRkhdRHdr = 0;
            nRkhdRDtl = 0;
            nRkhdRSum = 0;

        }

        #region IEquatable<ArchiveFileHeaderConfiguration> Members

        public bool Equals(ArchiveFileHeaderConfiguration testConfiguration)
        {
            try
            {
                // The argument is not checked for null, so a null argument throws on this first
                // read and is handled by the catch below.
                if (eRkhdRkTp != testConfiguration.eRkhdRkTp) { return false; }
                if (nRkhdRsiz != testConfiguration.nRkhdRsiz) { return false; }
                if (nRkhdNRcL != testConfiguration.nRkhdNRcL) { return false; }
                if (nRkhdNRcX != testConfiguration.nRkhdNRcX) { return false; }
                if (nRkhdXLsL != testConfiguration.nRkhdXLsL) { return false; }
                if (nRkhdXLsX != testConfiguration.nRkhdXLsX) { return false; }
                if (nRkhdRHdr != testConfiguration.nRkhdRHdr) { return false; }
                if (nRkhdRDtl != testConfiguration.nRkhdRDtl) { return false; }
                if (nRkhdRSum != testConfiguration.nRkhdRSum) { return false; }


            }
            catch (Exception exc)
            {
                string strRoutineName = "OBRITO.ArchiveFileHeaderConfiguration.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(exc, strRoutineName);
                // Logs the exception under this routine name and reports the objects as unequal,
                // so Equals never throws to its caller.
                return false;
            }
            return true;
        }

        #endregion

        //Property

        [XmlAttribute("eRkhdRkTp")]
        public int eRkhdRkTp { get; set; }

        [XmlAttribute("nRkhdRsiz")]
        public int nRkhdRsiz { get; set; }

        [XmlAttribute("nRkhdNRcL")]
        public int nRkhdNRcL { get; set; }

        [XmlAttribute("nRkhdNRcX")]
        public int nRkhdNRcX { get; set; }

        [XmlAttribute("nRkhdXLsL")]
        public int nRkhdXLsL { get; set; }

        [XmlAttribute("nRkhdXLsX")]
        public int nRkhdXLsX { get; set; }

        [XmlAttribute("nRkhdRHdr")]
        public int nRkhdRHdr { get; set; }

        [XmlAttribute("nRkhdRDtl")]
        public int nRkhdRDtl { get; set; }

        [XmlAttribute("nRkhdRSum")]
        public int nRkhdRSum { get; set; }
        
    }//ArchiveFileHeaderConfiguration


}//OBRITO
