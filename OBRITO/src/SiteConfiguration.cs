/*
 * Holds site settings that XmlSerializer writes and reads under the SiteConfiguration root. They
 * cover a transport type, nested port and network configurations, timeout and slave address
 * values, host event and alarm flags with their numbers, operator identity options and a platform
 * byte. The default constructor sets fixed starting values, the copy constructor assigns members
 * from another instance, and Clone goes through that constructor. Equals compares members in
 * declaration order and turns any exception into a logged false.
 */
using WELBERIA;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.DirectoryServices;
namespace OBRITO
{
    [Serializable()]
    [XmlRoot("SiteConfiguration")]
    public class SiteConfiguration : IEquatable<SiteConfiguration>
    {
        /// <summary>
        /// Transport Type
        /// </summary>
        public enum eTransportType
        {
            /// <summary>
            /// Serial takes 1 by the implicit increment. Because eSiteTransportType is an int, the
            /// XML stores these numbers rather than the names.
            /// </summary>
            TCPIP = 0,
            Serial
        }

        /// <summary>
        /// Advanced Option.
        /// </summary>
        public enum eAdvancedOption
        {
            /// <summary>
            /// Numbered 0, 1 and 2 in order, and the trailing comma after HardPassword adds no
            /// member.
            /// </summary>
            EventActiveHost = 0,
            AlarmActiveHost,
            HardPassword,
        }
        
        /// <summary>
        /// Holds an eTransportType value cast to int, and any int is accepted, including one with
        /// no matching member.
        /// </summary>
        [XmlAttribute("eSiteTransportType")]
        public int eSiteTransportType { get; set; }

        [XmlElement("tSitePortConfiguration")]
        public PortConfiguration tSitePortConfiguration { get; set; }

        [XmlElement("tSiteNetworkConfiguration")]
        public NetworkConfiguration tSiteNetworkConfiguration { get; set; }

        [XmlAttribute("nSiteTimeout")]
        public Int32 nSiteTimeout { get; set; }

        [XmlAttribute("nSiteSlaveAddress")]
        public Int32 nSiteSlaveAddress { get; set; }

        /// <summary>
        /// nSiteRetries and nSiteSilentInterval are left at 0 by the default constructor. The copy
        /// constructor does not assign them, so a Clone holds 0 here, and Equals does not look at
        /// them.
        /// </summary>
        [XmlAttribute("nSiteRetries")]
        public Int32 nSiteRetries { get; set; }

        [XmlAttribute("nSiteSilentInterval")]
        public Int32 nSiteSilentInterval { get; set; }

        [XmlAttribute("bEventActiveHost")]
        public bool bEventActiveHost { get; set; }

        /// <summary>
        /// A ushort attribute holds 0 to 65535, so a number outside that range in the XML cannot be
        /// read into this property.
        /// </summary>
        [XmlAttribute("EventNumber")]
        public ushort EventNumber { get; set; }

        [XmlAttribute("bAlarmActiveHost")]
        public bool bAlarmActiveHost { get; set; }

        [XmlAttribute("AlarmNumber")]
        public ushort AlarmNumber { get; set; }

        [XmlAttribute("UserAuthenticationEnable")]
        public bool UserAuthenticationEnable { get; set; }

        [XmlAttribute("OperatorIDEnable")]
        public bool OperatorIDEnable { get; set; }

        [XmlAttribute("OperatorID")]
        public ushort OperatorID { get; set; }

        [XmlAttribute("OperatorTagEnable")]
        public bool OperatorTagEnable { get; set; }

        [XmlAttribute("OperatorTag")]
        public string OperatorTag { get; set; }

        /// <summary>
        /// Serialized as a plain XML attribute alongside the other fields. It holds the password
        /// encrypted, as the Site dialog and Module.Login store it.
        /// </summary>
        [XmlAttribute("OperatorPassword")]
        public string OperatorPassword { get; set; }

        [XmlAttribute("Platform")]
        public Byte MdVf_FpcG_Ptfm { get; set; }

        /// <summary>
        /// XmlSerializer builds the object with this constructor before reading, so an attribute
        /// missing from the XML leaves the value set here, such as 5000 for nSiteTimeout or 101 for
        /// the platform byte.
        /// </summary>
        public SiteConfiguration()
        {
            eSiteTransportType = (int)eTransportType.TCPIP;                     // Transport Type (TCPIP/Serial).
            tSitePortConfiguration = new PortConfiguration();                  // Port Configuration.
            tSiteNetworkConfiguration = new NetworkConfiguration();            // Network Configuration.
            nSiteTimeout = 5000;                                                // Receive Timeout.
            nSiteSlaveAddress = 244;                                            // Meter Peripheral Slave Address.
            bEventActiveHost = false;                                     // Event Active Host.
            EventNumber = 0;                                                  // Event Number
            bAlarmActiveHost = false;                                     // Alarm Active Host.
            AlarmNumber = 0;                                                  // Alarm Number.
	        UserAuthenticationEnable = false;
            OperatorIDEnable = false;
    	    OperatorID = 100;                                                 // Operator ID
    	    OperatorTag   = String.Empty;                                       // Operator Tag
            OperatorPassword = String.Empty;                                       // Operator Password
            MdVf_FpcG_Ptfm = 101;                                               // Platform.
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="newSiteConfiguration"></param>
        public SiteConfiguration(SiteConfiguration newSiteConfiguration) 
        {
            // Assigns each member straight from the source. The port and network configurations
            // are taken as they are rather than rebuilt through a Clone of their own.
            eSiteTransportType = newSiteConfiguration.eSiteTransportType;
            tSitePortConfiguration = newSiteConfiguration.tSitePortConfiguration;
            tSiteNetworkConfiguration = newSiteConfiguration.tSiteNetworkConfiguration;
            nSiteTimeout = newSiteConfiguration.nSiteTimeout;
            nSiteSlaveAddress = newSiteConfiguration.nSiteSlaveAddress;
            bEventActiveHost = newSiteConfiguration.bEventActiveHost;
            EventNumber =  newSiteConfiguration.EventNumber;
            bAlarmActiveHost = newSiteConfiguration.bAlarmActiveHost;
            AlarmNumber = newSiteConfiguration.AlarmNumber;
            UserAuthenticationEnable =  newSiteConfiguration.UserAuthenticationEnable;
            OperatorIDEnable = newSiteConfiguration.OperatorIDEnable;
    	    OperatorID = newSiteConfiguration.OperatorID;
    	    OperatorTag = newSiteConfiguration.OperatorTag;
            OperatorPassword = newSiteConfiguration.OperatorPassword;
            MdVf_FpcG_Ptfm = newSiteConfiguration.MdVf_FpcG_Ptfm;
        }
        
        public SiteConfiguration Clone() 
        {
            return (new SiteConfiguration(this));
        }

        /// <summary>
        /// Returns false at the first differing member, with the nested port and network
        /// configurations compared by their own Equals. A null argument or a null nested member on
        /// this object throws, and the catch logs it and returns false.
        /// </summary>
        public bool Equals(SiteConfiguration testConfiguration)
        {
            try
            {
                if (this.eSiteTransportType != testConfiguration.eSiteTransportType) return false;
                if (!this.tSitePortConfiguration.Equals(testConfiguration.tSitePortConfiguration)) return false;
                if (!this.tSiteNetworkConfiguration.Equals(testConfiguration.tSiteNetworkConfiguration)) return false;
                if (this.nSiteTimeout != testConfiguration.nSiteTimeout) return false;
                if (this.nSiteSlaveAddress != testConfiguration.nSiteSlaveAddress) return false;
                if (this.bEventActiveHost != testConfiguration.bEventActiveHost) return false;
                if (this.EventNumber!= testConfiguration.EventNumber) return false;
                if (this.bAlarmActiveHost != testConfiguration.bAlarmActiveHost) return false;
                if (this.AlarmNumber != testConfiguration.AlarmNumber) return false;
                if (this.UserAuthenticationEnable != testConfiguration.UserAuthenticationEnable) return false;
                if (this.OperatorIDEnable != testConfiguration.OperatorIDEnable) return false;
                if (this.OperatorID != testConfiguration.OperatorID) return false;
                if (this.OperatorTag != testConfiguration.OperatorTag) return false;
                // Compares the stored password string as text, without decrypting it.
                if (this.OperatorPassword != testConfiguration.OperatorPassword) return false;
                if (this.MdVf_FpcG_Ptfm != testConfiguration.MdVf_FpcG_Ptfm) return false;
            }
            catch (Exception Ex)
            {
                // Names this method in the exception log entry before false is returned.
                String sModule = "OBRITO.SiteConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(Ex, sModule);
                return false;
            }
            return true;
        }
    }
}
