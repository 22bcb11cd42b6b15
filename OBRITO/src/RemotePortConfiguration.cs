/*
 * Configures a remote port: a nested PortConfiguration written as a tRmotPort child element, plus
 * ten Int32 settings stored as attributes. All numbers start at 0, and the nested port starts with
 * PortConfiguration's own defaults. Equals compares the nested port first, then the ten attributes
 * in declaration order, returning false at the first difference.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("RemotePortConfiguration")]
    public class RemotePortConfiguration : System.IEquatable<RemotePortConfiguration>
    {
        /* constructor */
        public RemotePortConfiguration()
        {
            // Creating the nested port here gives it 19200 baud, RTU mode and the other
            // PortConfiguration defaults. It also keeps tRmotPort non-null so that Equals can call
            // into it.
            tRmotPort = new PortConfiguration();
            nRmotTmoC = 0;
            nRmotDly1 = 0;
            nRmotDly0 = 0;
            eRmotMstr = 0;
            nRmotTmoR = 0;
            eRmotNsvP = 0;
            eRmotSwpB = 0;
            eRmotSwpW = 0;
            eRmotPasT = 0;
            eRmotPwAu = 0;
        }

        /* methods */
        public bool Equals(RemotePortConfiguration testConfiguration)
        {
            try
            {
                // If the other side's port is null, the nested Equals logs and returns false by
                // itself. If this instance's tRmotPort is null, the call throws and this method's
                // catch returns false.
                if (tRmotPort.Equals(testConfiguration.tRmotPort) == false)
                    return false;

                if (nRmotTmoC != testConfiguration.nRmotTmoC)
                    return false;
                if (nRmotDly1 != testConfiguration.nRmotDly1)
                    return false;
                if (nRmotDly0 != testConfiguration.nRmotDly0)
                    return false;
                if (eRmotMstr != testConfiguration.eRmotMstr)
                    return false;
                if (nRmotTmoR != testConfiguration.nRmotTmoR)
                    return false;
                if (eRmotNsvP != testConfiguration.eRmotNsvP)
                    return false;
                if (eRmotSwpB != testConfiguration.eRmotSwpB)
                    return false;
                if (eRmotSwpW != testConfiguration.eRmotSwpW)
                    return false;
                if (eRmotPasT != testConfiguration.eRmotPasT)
                    return false;
                if (eRmotPwAu != testConfiguration.eRmotPwAu)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.RemotePortConfiguration.Equals()";
                // A null testConfiguration fails on the first property access and is logged here
                // as a comparison failure.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        /* All Properties */
        [System.Xml.Serialization.XmlElement("tRmotPort")]
        public PortConfiguration tRmotPort { get; set; }
        [System.Xml.Serialization.XmlAttribute("nRmotTmoC")]
        public Int32 nRmotTmoC { get; set; }
        [System.Xml.Serialization.XmlAttribute("nRmotDly1")]
        public Int32 nRmotDly1 { get; set; }
        [System.Xml.Serialization.XmlAttribute("nRmotDly0")]
        public Int32 nRmotDly0 { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotMstr")]
        public Int32 eRmotMstr { get; set; }
        [System.Xml.Serialization.XmlAttribute("nRmotTmoR")]
        public Int32 nRmotTmoR { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotNsvP")]
        public Int32 eRmotNsvP { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotSwpB")]
        public Int32 eRmotSwpB { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotSwpW")]
        public Int32 eRmotSwpW { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotPasT")]
        public Int32 eRmotPasT { get; set; }
        [System.Xml.Serialization.XmlAttribute("eRmotPwAu")]
        public Int32 eRmotPwAu { get; set; }
    }
}
