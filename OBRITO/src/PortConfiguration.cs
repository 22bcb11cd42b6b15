/*
 * Describes a serial port: its name plus baud rate, parity, data bits, stop bits and protocol
 * mode, each of the last five stored as the Int32 position of one of the nested enums. The
 * defaults give 19200 baud, no parity, eight data bits, one stop bit and RTU mode. Equals compares
 * all six values in order.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("PortConfiguration")]
    public class PortConfiguration : System.IEquatable<PortConfiguration>
    {
        /* constructor */
        public PortConfiguration()
        {
            sPort = string.Empty;
            // The stored value is the enum position, not the rate. BaudRate19200 is the seventh
            // member, so nPortBaud becomes 6, and code reading it must cast back to eBaudRates.
            nPortBaud = (Int32)eBaudRates.BaudRate19200;
            ePortPrty = (Int32)eParity.None;
            ePortDbts = (Int32)eDataBits.Eight;
            ePortSbts = (Int32)eStopBits.One;
            ePortMode = (Int32)eMode.RTU;
        }

        /* methods */
        public bool Equals(PortConfiguration testConfiguration)
        {
            try
            {
                // string != compares ordinally and case-sensitively, so "COM1" and "com1" differ,
                // while two null names compare equal.
                if (sPort != testConfiguration.sPort)
                    return false;
                if (nPortBaud != testConfiguration.nPortBaud)
                    return false;
                if (ePortPrty != testConfiguration.ePortPrty)
                    return false;
                if (ePortDbts != testConfiguration.ePortDbts)
                    return false;
                if (ePortSbts != testConfiguration.ePortSbts)
                    return false;
                if (ePortMode != testConfiguration.ePortMode)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.PortConfiguration.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        /* All Properties */
        [System.Xml.Serialization.XmlAttribute("sPort")]
        public string sPort { get; set; }
        [System.Xml.Serialization.XmlAttribute("nPortBaud")]
        public Int32 nPortBaud { get; set; }
        [System.Xml.Serialization.XmlAttribute("ePortPrty")]
        public Int32 ePortPrty { get; set; }
        [System.Xml.Serialization.XmlAttribute("ePortDbts")]
        public Int32 ePortDbts { get; set; }
        [System.Xml.Serialization.XmlAttribute("ePortSbts")]
        public Int32 ePortSbts { get; set; }
        [System.Xml.Serialization.XmlAttribute("ePortMode")]
        public Int32 ePortMode { get; set; }

        /// <summary>
        /// Members take implicit values from 0 upward, and saved ports store those numbers, so
        /// inserting or reordering members changes the meaning of existing XML.
        /// </summary>
        public enum eBaudRates : int
        {
            BaudRate300,
            BaudRate600,
            BaudRate1200,
            BaudRate2400,
            BaudRate4800,
            BaudRate9600,
            BaudRate19200,
        }

        public enum eParity : int
        {
            None,
            Odd,
            Even,
        }

        public enum eDataBits : int
        {
            /// <summary>
            /// Eight is 0 and Seven is 1, so ePortDbts never holds the bit count itself.
            /// </summary>
            Eight,
            Seven
        }

        public enum eStopBits : int
        {
            One,
            OneAndOneHalf,
            Two,
        }

        public enum eMode : int
        {
            RTU,
            ASCII,
        }
    }
}
