/*
 * Holds four prover classification codes as Int32 XML attributes, all defaulting to 0, with an
 * Equals that checks them in order.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("ProverClassificationConfiguration")]
    public class ProverClassificationConfiguration : System.IEquatable<ProverClassificationConfiguration>
    {
        // constructor
        public ProverClassificationConfiguration()
        {
            // Zero is also the value XmlSerializer leaves for any attribute absent from the XML.
            eVclsVtyp = 0;
            nVclsVMt1 = 0;
            eVclsMsys = 0;
            eVclsDnsU = 0;
        }

        // methods
        public bool Equals(ProverClassificationConfiguration testConfiguration)
        {
            try
            {
                // Returns false at the first differing code. A null argument throws here, and the
                // catch logs it and returns false.
                if (eVclsVtyp != testConfiguration.eVclsVtyp)
                    return false;
                if (nVclsVMt1 != testConfiguration.nVclsVMt1)
                    return false;
                if (eVclsMsys != testConfiguration.eVclsMsys)
                    return false;
                if (eVclsDnsU != testConfiguration.eVclsDnsU)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.ProverClassificationConfiguration.Equals()";
                // The method name is passed with the exception so the log shows where the
                // comparison failed.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("eVclsVtyp")]
        public Int32 eVclsVtyp { get; set; }
        [System.Xml.Serialization.XmlAttribute("nVclsVMt1")]
        public Int32 nVclsVMt1 { get; set; }
        [System.Xml.Serialization.XmlAttribute("eVclsMsys")]
        public Int32 eVclsMsys { get; set; }
        [System.Xml.Serialization.XmlAttribute("eVclsDnsU")]
        public Int32 eVclsDnsU { get; set; }
    }
}
