/*
 * Holds ten meter classification settings as XML attributes: eight integer codes, two of them
 * Int64, and two flags. The constructor gives every value 0 except bMclsDfFi, which starts true.
 * Equals compares all ten in declaration order and stops at the first difference.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("MeterClassificationConfiguration")]
    public class MeterClassificationConfiguration : System.IEquatable<MeterClassificationConfiguration>
    {
        // constructor
        public MeterClassificationConfiguration()
        {
            // These defaults are what XmlSerializer leaves in place for any attribute missing from
            // the XML.
            mMclsMtyp = 0;
            eMclsPrdG = 0;
            eMclsMsys = 0;
            eMclsDnsU = 0;
            // This is the only non-zero default, so a fresh instance differs from one deserialized
            // with bMclsDfFi="false".
            bMclsDfFi = true;
            bMclsLqPl = false;
            eMclsDvce = 0;
            eMclsPrmI = 0;
            mMclsMczn = 0;
            mMclsCmpV = 0;
        }

        // methods
        public bool Equals(MeterClassificationConfiguration testConfiguration)
        {
            try
            {
                // Checks run in declaration order and return on the first mismatch. A null
                // testConfiguration throws on this first access and is caught below.
                if (mMclsMtyp != testConfiguration.mMclsMtyp)
                    return false;
                if (eMclsPrdG != testConfiguration.eMclsPrdG)
                    return false;
                if (eMclsMsys != testConfiguration.eMclsMsys)
                    return false;
                if (eMclsDnsU != testConfiguration.eMclsDnsU)
                    return false;
                if (bMclsDfFi != testConfiguration.bMclsDfFi)
                    return false;
                if (bMclsLqPl != testConfiguration.bMclsLqPl)
                    return false;
                if (eMclsDvce != testConfiguration.eMclsDvce)
                    return false;
                if (eMclsPrmI != testConfiguration.eMclsPrmI)
                    return false;
                if (mMclsMczn != testConfiguration.mMclsMczn)
                    return false;
                if (mMclsCmpV != testConfiguration.mMclsCmpV)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.MeterClassificationConfiguration.Equals()";
                // Logs the exception with the method name, so the caller only ever sees false.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("mMclsMtyp")]
        public Int32 mMclsMtyp { get; set; }
        [System.Xml.Serialization.XmlAttribute("eMclsPrdG")]
        public Int32 eMclsPrdG { get; set; }
        [System.Xml.Serialization.XmlAttribute("eMclsMsys")]
        public Int32 eMclsMsys { get; set; }
        [System.Xml.Serialization.XmlAttribute("eMclsDnsU")]
        public Int32 eMclsDnsU { get; set; }
        [System.Xml.Serialization.XmlAttribute("bMclsDfFi")]
        public Boolean bMclsDfFi { get; set; }
        [System.Xml.Serialization.XmlAttribute("bMclsLqPl")]
        public Boolean bMclsLqPl { get; set; }
        [System.Xml.Serialization.XmlAttribute("eMclsDvce")]
        public Int32 eMclsDvce { get; set; }
        [System.Xml.Serialization.XmlAttribute("eMclsPrmI")]
        public Int32 eMclsPrmI { get; set; }
        /// <summary>
        /// mMclsMczn and mMclsCmpV are Int64, unlike the other codes, so their XML values may
        /// exceed the Int32 range.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("mMclsMczn")]
        public Int64 mMclsMczn { get; set; }
        [System.Xml.Serialization.XmlAttribute("mMclsCmpV")]
        public Int64 mMclsCmpV { get; set; }
    }
}
