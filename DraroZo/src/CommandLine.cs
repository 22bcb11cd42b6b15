/*
 * Turns command-line arguments of the form Name=Value into settings on a Configuration object, and
 * saves and loads that object as XML. Parser splits each argument at '=' and passes the name to
 * Parse. Parse sends it to exactly one handler, which checks its value and writes fields of the
 * shared _configuration only when the value passes. Any handler returning false stops the whole
 * parse. Argument order matters in three places: Configuration.File replaces the object being
 * edited, Module.Port resets the serial mode to RTU, and Export.RelativeDateRange checks its hour
 * limit against whatever export type is set at that moment.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using System.Threading;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Net;

using OBRITO;

namespace DraroZo
{
    /// <summary>
    /// Keeps the configuration being edited between handler calls. Each call to Parser starts from
    /// the configuration the caller passes in, so one instance can parse several argument arrays in
    /// turn.
    /// </summary>
    public class CommandLine
    {
        /// <summary>
        /// The object that every handler writes into. Parser points it at the caller's object, and
        /// Configuration.File swaps it for a newly deserialized one, so later arguments edit that
        /// new object instead.
        /// </summary>
        private Configuration _configuration;

        public CommandLine()
        {
            // A default object, so the field is never null before Parser runs. Parser replaces it
            // with the caller's configuration before any handler is called.
            this._configuration = new Configuration();
        }

        #region Argument Handler

        /// <summary>
        /// Loads a whole configuration from an XML file and makes it the object that later
        /// arguments edit. Changes made by arguments before this one stay on the previous object
        /// and do not carry over, so they survive only if Configuration.File comes first on the
        /// command line.
        /// </summary>
        private bool ConfigurationFile(string value)
        {
            bool status = false;

            try
            {
                // configuration file must be verified to exist, else the whole command will be
                // invalid. this is because the successful execution of the other arguments
                // are dependant on this file having a successful deserialization...
                status = File.Exists(value);

                // DeSerializeFromXml writes its out parameter straight into the _configuration
                // field and first assigns a fresh default object there. A failed load therefore
                // leaves the field holding defaults, not the earlier settings.
                if (status)
                {
                    // deserialize from xml not required to be an instance....
                    status = Configuration.DeSerializeFromXml(value, out _configuration);
                }
            }
            catch (Exception e)
            {
                // Every handler reports exceptions the same way: a message box titled with the
                // product name that shows the method name and the exception text, then a return of
                // false. This means a handler never throws back into Parse.
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Maps the exact, case-sensitive text LOCAL to serial transport and REMOTE to TCP/IP. Any
        /// other text leaves the transport unchanged and returns false. Port and network details
        /// are not touched here.
        /// </summary>
        private bool ModuleTransport(string value)
        {
            bool status = false;

            try
            {
                // test string for comm transport
                if (value == "LOCAL")
                {
                    _configuration.siteConfiguration.eSiteTransportType = (int)SiteConfiguration.eTransportType.Serial;
                    status = true;
                }

                // test string for network transport
                if (value == "REMOTE")
                {
                    _configuration.siteConfiguration.eSiteTransportType = (int)SiteConfiguration.eTransportType.TCPIP;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Parses a serial setting written like COM3:19200N81, with no separators after the colon,
        /// into port, baud, parity, data bits and stop bits. All of them are committed together,
        /// and only if every part is valid. The value must contain exactly one colon, so any other
        /// count returns false without writing anything.
        /// </summary>
        private bool ModulePort(string value)
        {
            bool status = false;

            try
            {
                // expected value is like {"Port":BAUD-PARITY-DATABITS-STOPBITS}
                string[] substring = value.Split(':');

                if (substring.Length == 2)
                {
                    string sPort = substring[0];
                    // These are starting values for each part. Whenever the port settings are
                    // stored, eMode is always written as RTU, which undoes an earlier
                    // Module.Mode=ASCII. Put Module.Mode after Module.Port to keep ASCII.
                    PortConfiguration.eBaudRates eBaud = PortConfiguration.eBaudRates.BaudRate19200;
                    PortConfiguration.eParity ePrty = PortConfiguration.eParity.None;
                    PortConfiguration.eDataBits eDbts = PortConfiguration.eDataBits.Eight;
                    PortConfiguration.eStopBits eSbts = PortConfiguration.eStopBits.One;
                    PortConfiguration.eMode eMode = PortConfiguration.eMode.RTU;

                    // Parse the Port
                    bool bPort = false;
                    // The port must be exactly four characters: upper-case COM followed by one
                    // digit from 1 to 8. COM9, COM10 and com3 all leave bPort false.
                    if ((sPort.Length == 4) && (sPort.Substring(0, 3) == "COM") && ((sPort[3] >= '1') && (sPort[3] <= '8')))
                    {
                        bPort = true;
                    }

                    // Parse the rest of the expected value: BAUD-PARITY-DATABITS-STOPBITS
                    string bitstring = substring[1];

                    // Parse the BAUD
                    bool bBaud = false;
                    // Reads the leading run of digits as the baud rate, leaving n on the first
                    // non-digit, which must be the parity letter. For 19200N81 the digits give
                    // 19200 and n stops at 5, on N. The increment clause runs only after a
                    // character passes the digit check, so the break never adds the letter itself
                    // to baud.
                    int baud = 0;
                    int n = 0;
                    for (; n < bitstring.Length; baud = (baud * 10) + ((bitstring[n]) - '0'), n++)
                    {
                        if ((bitstring[n] < '0') || (bitstring[n] > '9'))
                            break;
                    }
                    // Only the seven listed rates are accepted. Any other number leaves bBaud
                    // false, including 0 when the text after the colon starts with a letter.
                    // Parsing still continues, but the final check fails.
                    switch (baud)
                    {
                        case 300:
                            eBaud = PortConfiguration.eBaudRates.BaudRate300;
                            bBaud = true;
                            break;

                        case 600:
                            eBaud = PortConfiguration.eBaudRates.BaudRate600;
                            bBaud = true;
                            break;

                        case 1200:
                            eBaud = PortConfiguration.eBaudRates.BaudRate1200;
                            bBaud = true;
                            break;

                        case 2400:
                            eBaud = PortConfiguration.eBaudRates.BaudRate2400;
                            bBaud = true;
                            break;

                        case 4800:
                            eBaud = PortConfiguration.eBaudRates.BaudRate4800;
                            bBaud = true;
                            break;

                        case 9600:
                            eBaud = PortConfiguration.eBaudRates.BaudRate9600;
                            bBaud = true;
                            break;

                        case 19200:
                            eBaud = PortConfiguration.eBaudRates.BaudRate19200;
                            bBaud = true;
                            break;

                        default:
                            bBaud = false;
                            break;
                    }

                    // Parse the Parity
                    bool bParity = false;
                    // If the text runs out before the parity, data bits or stop bits, the method
                    // returns false at once, without reaching the message box or changing any
                    // setting.
                    if (n >= bitstring.Length)
                        return false;

                    // Parity is a single upper-case letter: N, O or E. Any other letter does not
                    // return early; it leaves bParity false, and n still moves past it so the
                    // later parts are read from the right place.
                    if (bitstring[n] == 'N')
                    {
                        ePrty = PortConfiguration.eParity.None;
                        bParity = true;
                    }

                    if (bitstring[n] == 'O')
                    {
                        ePrty = PortConfiguration.eParity.Odd;
                        bParity = true;
                    }

                    if (bitstring[n] == 'E')
                    {
                        ePrty = PortConfiguration.eParity.Even;
                        bParity = true;
                    }

                    n++;

                    // Parse the DataBits
                    bool bDataBits = false;
                    if (n >= bitstring.Length)
                        return false;

                    // Data bits are one character, 8 or 7. Anything else leaves bDataBits false
                    // but still moves n forward by one.
                    if (bitstring[n] == '8')
                    {
                        eDbts = PortConfiguration.eDataBits.Eight;
                        bDataBits = true;
                    }

                    if (bitstring[n] == '7')
                    {
                        eDbts = PortConfiguration.eDataBits.Seven;
                        bDataBits = true;
                    }

                    n++;

                    // Parse the StopBits
                    bool bStopBits = false;

                    if (n >= bitstring.Length)
                        return false;

                    // The stop bits must end the text. They are either exactly one character, 1 or
                    // 2, or exactly three characters spelling 1.5. For 9600E71.5, n reaches 6
                    // after the data bits and the length 9 equals n+3, so the stop bits become one
                    // and a half. Extra trailing characters match neither length and leave
                    // bStopBits false.
                    if (bitstring.Length == (n + 1))
                    {
                        if (bitstring[n] == '1')
                        {
                            eSbts = PortConfiguration.eStopBits.One;
                            bStopBits = true;
                        }

                        if (bitstring[n] == '2')
                        {
                            eSbts = PortConfiguration.eStopBits.Two;
                            bStopBits = true;
                        }
                    }

                    if (bitstring.Length == (n + 3))
                    {
                        if (bitstring[n] == '1')
                        {
                            if ((bitstring[n + 1] == '.') &&
                                (bitstring[n + 2] == '5'))
                            {
                                eSbts = PortConfiguration.eStopBits.OneAndOneHalf;
                                bStopBits = true;
                            }
                        }
                    }
                    n++;

                    // The stop-bit length checks above already require the text to end there, so
                    // this flag is set without a further test.
                    bool bEndOfString = true;

                    // save configuration values in the port configuration
                    if (bPort && bBaud && bParity && bDataBits && bStopBits && bEndOfString)
                    {
                        // update global configuration
                        _configuration.siteConfiguration.eSiteTransportType = (int)SiteConfiguration.eTransportType.Serial;
                        // The port fields change only together, after every part passed. The
                        // transport was switched to serial just above, so whichever of
                        // Module.Port, Module.Network or Module.Transport comes last decides the
                        // transport.
                        _configuration.siteConfiguration.tSitePortConfiguration.sPort = sPort;
                        _configuration.siteConfiguration.tSitePortConfiguration.nPortBaud = (int)eBaud;
                        _configuration.siteConfiguration.tSitePortConfiguration.ePortPrty = (int)ePrty;
                        _configuration.siteConfiguration.tSitePortConfiguration.ePortMode = (int)eMode;
                        _configuration.siteConfiguration.tSitePortConfiguration.ePortDbts = (int)eDbts;
                        _configuration.siteConfiguration.tSitePortConfiguration.ePortSbts = (int)eSbts;
                        status = true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Accepts ADDRESS:PORT with exactly one colon. The address must pass IPAddress.TryParse,
        /// and the port must be a whole number from 0 to 65535. Because the value is split at every
        /// colon, an IPv6 address yields more than two parts and is rejected before either check
        /// runs.
        /// </summary>
        private bool ModuleNetwork(string value)
        {
            bool status = false;

            try
            {
                // expected value is like {"Network":IPADDRESS-PORTNUMBER}
                string[] substring = value.Split(':');

                if (substring.Length == 2)
                {
                    #region IP Address Validation

                    // validate ip address
                    IPAddress validatedIPAddress;
                    bool ipstatus = IPAddress.TryParse(substring[0], out validatedIPAddress);
                    if (!ipstatus)
                    {
                        // An address that cannot be parsed returns false straight away. Nothing is
                        // written and no message is shown.
                        return false;
                    }

                    #endregion

                    // validate port number
                    ushort validatedPort;
                    bool portstatus = ushort.TryParse(substring[1], out validatedPort);

                    if (ipstatus && portstatus)
                    {
                        // update global configuration
                        _configuration.siteConfiguration.eSiteTransportType = (int)SiteConfiguration.eTransportType.TCPIP;
                        // The address is stored as the text IPAddress.ToString produces, not as
                        // typed. The transport was switched to TCP/IP on the line above, in the
                        // same step.
                        _configuration.siteConfiguration.tSiteNetworkConfiguration.sIPAddress = validatedIPAddress.ToString();
                        _configuration.siteConfiguration.tSiteNetworkConfiguration.nPortNumber = validatedPort;
                        status = true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Stores any whole number from 0 to 65535 as the site timeout, zero included. Negative,
        /// fractional or larger numbers fail ushort.TryParse and leave the stored timeout
        /// unchanged.
        /// </summary>
        private bool ModuleTimeout(string value)
        {
            bool status = false;

            try
            {
                ushort validatedTimeout;

                if (ushort.TryParse(value, out validatedTimeout))
                {
                    // update global configuration
                    _configuration.siteConfiguration.nSiteTimeout = (int)validatedTimeout;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Accepts a slave address from 1 to 247. byte.TryParse already rejects negatives and
        /// anything above 255, and the range test then rejects 0 and 248 to 255.
        /// </summary>
        private bool ModuleSlaveAddress(string value)
        {
            bool status = false;

            try
            {
                byte validatedSlaveAddress;

                bool isValid = byte.TryParse(value, out validatedSlaveAddress);

                if (isValid && (validatedSlaveAddress >= 1) && (validatedSlaveAddress <= 247))
                {
                    // update global configuration
                    _configuration.siteConfiguration.nSiteSlaveAddress = (int)validatedSlaveAddress;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Sets the serial framing mode from the exact, case-sensitive text RTU or ASCII. A later
        /// successful Module.Port writes RTU again, so this argument has to come after it to keep
        /// ASCII.
        /// </summary>
        private bool ModuleMode(string value)
        {
            bool status = false;

            try
            {
                // test string for comm transport
                if (value == "RTU")
                {
                    _configuration.siteConfiguration.tSitePortConfiguration.ePortMode = (int)PortConfiguration.eMode.RTU;
                    status = true;
                }

                // test string for comm transport
                if (value == "ASCII")
                {
                    _configuration.siteConfiguration.tSitePortConfiguration.ePortMode = (int)PortConfiguration.eMode.ASCII;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Module.EventCommitSession lands here. bool.TryParse accepts true or false in any letter
        /// case, with surrounding white space; other text such as 1 or yes returns false.
        /// </summary>
        private bool ModuleEventActiveHost(string value)
        {
            bool status = false;

            try
            {
                bool validated;

                bool isValid = bool.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.siteConfiguration.bEventActiveHost = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Module.AlarmCommitSession lands here. It follows the same true/false rules as the event
        /// setting and writes only the alarm flag.
        /// </summary>
        private bool ModuleAlarmActiveHost(string value)
        {
            bool status = false;

            try
            {
                bool validated;

                bool isValid = bool.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.siteConfiguration.bAlarmActiveHost = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Accepts either ID:PW or ID:TAG:PW, and turns on user authentication with the operator ID
        /// enabled. Both ID and password must parse as whole numbers from 0 to 65535. Any other
        /// count of colon-separated parts leaves status false and changes nothing.
        /// </summary>
        private bool ModuleLogin(string value)
        {
            bool status = false;

            try
            {
                // expected value is like {"UserLogin":ID:PW}
                string[] substring = value.Split(':');

                if (substring.Length == 2)
                {
                    ushort validatedID;
                    bool idstatus = ushort.TryParse(substring[0], out validatedID);

                    ushort validatedPW;
                    bool pwstatus = ushort.TryParse(substring[1], out validatedPW);

                    if (idstatus && pwstatus)
                    {
                        // 3 is the only ID accepted below 100. For example, 99 and 32768 fail,
                        // while 100 and 32767 pass.
                        if (validatedID == 3 || ((validatedID >= 100) && (validatedID <= 32767)))
                        {
                            if ((validatedPW >= 0) && (validatedPW <= 65535))
                            {
                                _configuration.siteConfiguration.UserAuthenticationEnable = true;
                                _configuration.siteConfiguration.OperatorID = validatedID;
                                _configuration.siteConfiguration.OperatorIDEnable = true;
                                // The two-part form clears the tag and turns it off, so a tag that
                                // came from a loaded configuration file is dropped.
                                _configuration.siteConfiguration.OperatorTag = string.Empty;
                                _configuration.siteConfiguration.OperatorTagEnable = false;
                                // The password is stored encrypted, as the Site dialog stores it, from
                                // its decimal text, so leading zeros are dropped: "0042" becomes "42".
                                _configuration.siteConfiguration.OperatorPassword = new CryptoHelper().Encrypt(validatedPW.ToString());
                                status = true;
                            }
                        }
                    }
                }

                // expected value is like {"UserLogin":ID:TAG:PW}
                if (substring.Length == 3)
                {
                    ushort validatedID;
                    // The tag is kept exactly as typed and may be empty. For example, 150::7
                    // splits into three parts with an empty tag, and the tag is still enabled. It
                    // may hold at most 16 characters.
                    string validatedTAG = substring[1];
                    bool idstatus = ushort.TryParse(substring[0], out validatedID);

                    ushort validatedPW;
                    bool pwstatus = ushort.TryParse(substring[2], out validatedPW);

                    if (idstatus && pwstatus)
                    {
                        if (validatedID == 3 || ((validatedID >= 100) && (validatedID <= 32767)))
                        {
                            if (validatedTAG.Length <= 16)
                            {
                                if ((validatedPW >= 0) && (validatedPW <= 65535))
                                {
                                    _configuration.siteConfiguration.UserAuthenticationEnable = true;
                                    _configuration.siteConfiguration.OperatorID = validatedID;
                                    _configuration.siteConfiguration.OperatorIDEnable = true;
                                    _configuration.siteConfiguration.OperatorTag = validatedTAG;
                                    _configuration.siteConfiguration.OperatorTagEnable = true;
                                    _configuration.siteConfiguration.OperatorPassword = new CryptoHelper().Encrypt(validatedPW.ToString());
                                    status = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Only the values 101 and 102 are accepted. Any other byte, or text that is not a byte,
        /// returns false without touching the stored value.
        /// </summary>
        private bool ModulePlatform(string value)
        {
            bool status = false;

            try
            {
                byte validatedValue;

                if (byte.TryParse(value, out validatedValue) && ((validatedValue >= 101) && (validatedValue <= 102)))
                {
                    // update global configuration
                    _configuration.siteConfiguration.MdVf_FpcG_Ptfm = validatedValue;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Meter.Filter lands here. The number is stored as given, not reduced to a flag. 0 is
        /// rejected, and anything outside 1 to 65535 fails the parse.
        /// </summary>
        private bool MeterFilter(string value)
        {
            bool status = false;

            try
            {
                ushort validated;

                bool isValid = ushort.TryParse(value, out validated);

                if (isValid && (validated > 0))
                {
                    // update global configuration
                    _configuration.meterConfiguration.MeterEnable = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Matches the three format names exactly, letter case included. Export.RelativeDateRange
        /// reads the type set so far, so Export.Type must appear before it for the 840-hour limit
        /// to apply to the intended format.
        /// </summary>
        private bool ExportType(string value)
        {
            bool status = false;

            try
            {
                // test string for FlowCalCFX V8 format
                if (value == "FlowCalCFX_v8")
                {
                    _configuration.exportConfiguration.exportType = ExportConfiguration.eExportType.FlowCalCFX_v8;
                    status = true;
                }

                // test string for FlowCalCFX V7 format
                if (value == "FlowCalCFX_v7")
                {
                    _configuration.exportConfiguration.exportType = ExportConfiguration.eExportType.FlowCalCFX_v7;
                    status = true;
                }

                // test string for CSV format
                if (value == "CSV")
                {
                    _configuration.exportConfiguration.exportType = ExportConfiguration.eExportType.CSV;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: \n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Export.Append lands here. It accepts true or false in any letter case and stores the
        /// flag as given.
        /// </summary>
        private bool ExportAppend(string value)
        {
            bool status = false;

            try
            {
                bool validated;

                bool isValid = bool.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.exportConfiguration.exportAppendData = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Export.Consolidate lands here, with the same true/false rules as Export.Append.
        /// </summary>
        private bool ExportConsolidate(string value)
        {
            bool status = false;

            try
            {
                bool validated;

                bool isValid = bool.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.exportConfiguration.exportConsolidateData = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Stores any whole number from 0 to 65535 as the export data value, zero included. There
        /// is no range check beyond the parse.
        /// </summary>
        private bool ExportData(string value)
        {
            bool status = false;

            try
            {
                ushort validated;

                bool isValid = ushort.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.exportConfiguration.exportData = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// The folder must already exist; it is not created. An existing folder is stored as the
        /// export folder.
        /// </summary>
        private bool ExportFolder(string value)
        {
            bool status = false;

            try
            {
                // Directory.Exists returns false for an empty or malformed path rather than
                // throwing, so such values simply fail without a message box.
                status = Directory.Exists(value);

                if (status)
                {
                    // update global configuration
                    _configuration.exportConfiguration.sExportFolder = value;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }

            return status;
        }

        /// <summary>
        /// Accepts START:STOP as two dates read by DateTime.TryParse under the current culture.
        /// Because the value is split at every colon, neither part can include a time of day
        /// written with colons; such a value has more than two parts and fails.
        /// </summary>
        private bool ExportDateRange(string value)
        {
            bool status = false;

            try
            {
                // expected value is like {"DateRange":START:STOP}
                string[] substrings = value.Split(':');

                if (substrings.Length == 2)
                {
                    DateTime validatedStart;
                    bool dtstatus0 = DateTime.TryParse(substrings[0], out validatedStart);

                    DateTime validatedStop;
                    bool dtstatus1 = DateTime.TryParse(substrings[1], out validatedStop);

                    if (dtstatus0 && dtstatus1)
                    {
                        // check the start of the date range is <= the end of the date range
                        if ((validatedStart <= validatedStop) && (validatedStart.AddDays(35) >= validatedStop))
                        {
                            // The range must run forward and span at most 35 days, so a stop
                            // exactly 35 days after the start passes and 36 days fails. Setting a
                            // fixed range turns the relative range off, and
                            // Export.RelativeDateRange turns it back on, so whichever of the two
                            // comes last wins.
                            _configuration.exportConfiguration.ExportDateRangeEnable = true;
                            _configuration.exportConfiguration.ExportRelativeDateRangeEnable = false;
                            _configuration.exportConfiguration.ExportDateRangeStartDateTime = validatedStart;
                            _configuration.exportConfiguration.ExportDateRangeEndDateTime = validatedStop;
                            status = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Accepts DAYS:HOURS, each from 0 to 65535, and rejects 0:0. For either FlowCalCFX type,
        /// days*24+hours may not exceed 840: 35:0 gives 840 and passes, while 34:25 gives 841 and
        /// fails. The sum is computed as int, so even 65535 days cannot overflow.
        /// </summary>
        private bool ExportRelativeDateRange(string value)
        {
            bool status = false;

            try
            {
                // expected value is like {"RelativeDateRange":RELATIVEDAYS:RELATIVEHOURS}
                string[] substrings = value.Split(':');

                if (substrings.Length == 2)
                {
                    ushort validatedDays;
                    bool dtstatus0 = ushort.TryParse(substrings[0], out validatedDays);

                    ushort validatedHours;
                    bool dtstatus1 = ushort.TryParse(substrings[1], out validatedHours);

                    if (dtstatus0 && dtstatus1)
                    {
                        // test for zero-length range like 0 days, 0 hours
                        if ((validatedDays > 0) || (validatedHours > 0))
                        {
                            // if FlowCalCFX file which is limited to 840 hours total
                            if ((_configuration.exportConfiguration.exportType == ExportConfiguration.eExportType.FlowCalCFX_v7) ||
                                (_configuration.exportConfiguration.exportType == ExportConfiguration.eExportType.FlowCalCFX_v8))
                            {
                                // check total days + hours =< 840 (35 days)
                                if (((validatedDays * 24) + validatedHours) <= 840)
                                {
                                    _configuration.exportConfiguration.ExportDateRangeEnable = true;
                                    _configuration.exportConfiguration.ExportRelativeDateRangeEnable = true;
                                    _configuration.exportConfiguration.ExportRelativeDateRangeRecentDays = validatedDays;
                                    _configuration.exportConfiguration.ExportRelativeDateRangeRecentHours = validatedHours;
                                    status = true;
                                }
                            }
                            // else CSV file, which has no restrictions
                            else
                            {
                                // For CSV, or any type other than the two FlowCalCFX ones, any
                                // non-zero pair is accepted with no upper limit.
                                _configuration.exportConfiguration.ExportDateRangeEnable = true;
                                _configuration.exportConfiguration.ExportRelativeDateRangeEnable = true;
                                _configuration.exportConfiguration.ExportRelativeDateRangeRecentDays = validatedDays;
                                _configuration.exportConfiguration.ExportRelativeDateRangeRecentHours = validatedHours;
                                status = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Export.AlarmDetails lands here. It stores any whole number from 0 to 65535, with no
        /// check beyond the parse.
        /// </summary>
        private bool ExportAlarmDetails(string value)
        {
            bool status = false;

            try
            {
                ushort validated;

                bool isValid = ushort.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.exportConfiguration.ExportAlarmDetails = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Export.EventDetails lands here, with the same number rules as Export.AlarmDetails.
        /// </summary>
        private bool ExportEventDetails(string value)
        {
            bool status = false;

            try
            {
                ushort validated;

                bool isValid = ushort.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.exportConfiguration.ExportEventDetails = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Execute.Run sets ExecuteCommandLine, using the same true/false rules as the other flags.
        /// Nothing in this class acts on the flag; it only travels with the configuration.
        /// </summary>
        private bool ExecuteRun(string value)
        {
            bool status = false;

            try
            {
                bool validated;

                bool isValid = bool.TryParse(value, out validated);

                if (isValid)
                {
                    // update global configuration
                    _configuration.ExecuteCommandLine = validated;
                    status = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive argument name, and each name matches at most one
        /// handler. An unknown name matches none, falls through and returns false, which Parser
        /// treats as a failed command line.
        /// </summary>
        private bool Parse(string argument, string value)
        {
            bool status = false;

            try
            {
                if (argument == "Configuration.File")
                    return ConfigurationFile(value);

                if (argument == "Module.Transport")
                    return ModuleTransport(value);
                
                if (argument == "Module.Port")
                    return ModulePort(value);
                
                if (argument == "Module.Network")
                    return ModuleNetwork(value);

                if (argument == "Module.Timeout")
                    return ModuleTimeout(value);

                if (argument == "Module.SlaveAddress")
                    return ModuleSlaveAddress(value);

                if (argument == "Module.Mode")
                    return ModuleMode(value);

                if (argument == "Module.EventCommitSession")
                    return ModuleEventActiveHost(value);

                if (argument == "Module.AlarmCommitSession")
                    return ModuleAlarmActiveHost(value);

                if (argument == "Module.Login")
                    return ModuleLogin(value);

                if (argument == "Module.Platform")
                    return ModulePlatform(value);

                if (argument == "Meter.Filter")
                    return MeterFilter(value);

                if (argument == "Export.Type")
                    return ExportType(value);

                if (argument == "Export.Append")
                    return ExportAppend(value);

                if (argument == "Export.Consolidate")
                    return ExportConsolidate(value);

                if (argument == "Export.Data")
                    return ExportData(value);

                if (argument == "Export.Folder")
                    return ExportFolder(value);

                if (argument == "Export.DateRange")
                    return ExportDateRange(value);

                if (argument == "Export.RelativeDateRange")
                    return ExportRelativeDateRange(value);

                if (argument == "Export.AlarmDetails")
                    return ExportAlarmDetails(value);

                if (argument == "Export.EventDetails")
                    return ExportEventDetails(value);

                if (argument == "Execute.Run")
                    return ExecuteRun(value);
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;

            }
            return status;
         }

        #endregion

        /// <summary>
        /// Applies every Name=Value argument in order to the caller's configuration. It returns
        /// true only if at least one argument was handled and every handled one succeeded. Elements
        /// without exactly one '=' are skipped, including a value that itself contains '='. An
        /// array with no usable element returns false.
        /// </summary>
        public bool Parser(string[] args, ref Configuration newConfiguration)
        {
            bool status = false;

            try
            {
                // The field now refers to the caller's object itself, so handlers change it in
                // place. Settings applied before a failing argument remain on the caller's object
                // even though false is returned, unless Configuration.File had already swapped in
                // a new object.
                _configuration = newConfiguration;
                foreach (string element in args)
                {
                    string[] substring = element.Split('=');

                    if (substring.Length == 2)
                    {
                        string argument = substring[0];
                        string value = substring[1];

                        status = Parse(argument, value);
                        if (!status)
                            return false;
                    }
                }

                // update global configuration
                if (status)
                {
                    // This hands back the object Configuration.File may have put in the field. On
                    // failure the caller keeps its original reference.
                    newConfiguration = _configuration;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                status = false;
            }

            return status;
        }

    }

    // Serialized Class
    [XmlRoot("Configuration")]
    [Serializable()]
    public class Configuration
    {
        /// <summary>
        /// No argument handled by CommandLine sets this flag. Its value comes from a loaded file or
        /// from the constructor's default.
        /// </summary>
        [XmlElement("DebugCommandLine")]
        public bool DebugCommandLine;
        [XmlElement("ExecuteCommandLine")]
        public bool ExecuteCommandLine;
        [XmlElement("SiteConfiguration")]
        public SiteConfiguration siteConfiguration;
        [XmlElement("MeterConfiguration")]
        public MeterConfiguration meterConfiguration;
        [XmlElement("ExportConfiguration")]
        public ExportConfiguration exportConfiguration;
        /// <summary>
        /// Marked XmlIgnore, so it is never written to the file. After loading it holds the empty
        /// object made by the constructor, because XmlSerializer creates instances through the
        /// parameterless constructor.
        /// </summary>
        [XmlIgnore()]
        public TestConfiguration testConfiguration;

        /// <summary>
        /// Every part is created here, so handlers can write through siteConfiguration,
        /// meterConfiguration and exportConfiguration on a fresh object without null checks.
        /// </summary>
        public Configuration()
        {
            this.DebugCommandLine = false;
            this.ExecuteCommandLine = false;
            this.siteConfiguration = new SiteConfiguration();
            this.meterConfiguration = new MeterConfiguration();
            this.exportConfiguration = new ExportConfiguration();
            this.testConfiguration = new TestConfiguration();
        }

        /// <summary>
        /// Compares part by part and stops at the first difference. meterConfiguration is not
        /// compared, so two objects that differ only in meter settings compare equal. This
        /// overloads rather than overrides object.Equals, so it is used only when the argument is
        /// typed as Configuration. A null argument throws inside the try, which shows a message box
        /// and returns false.
        /// </summary>
        public bool Equals(Configuration testConfiguration)
        {
            try
            {
                // compare execute
                if (ExecuteCommandLine != testConfiguration.ExecuteCommandLine)
                    return false;

                // compare debug
                if (DebugCommandLine != testConfiguration.DebugCommandLine)
                    return false;

                // compare site configuration
                if (!siteConfiguration.Equals(testConfiguration.siteConfiguration))
                    return false;

                // compare export configuration
                if (!exportConfiguration.Equals(testConfiguration.exportConfiguration))
                    return false;

                // compare test configuration
                if (!this.testConfiguration.Equals((object)testConfiguration.testConfiguration))
                    return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
                return false;
            }

            return true;
        }

        // Method to XML Serialize a class and store it in a file
        public static bool SerializeToXml(string fileName, Configuration myConfiguration)
        {
            bool status = false;
            try
            {
                // Writes the whole object as XML, replacing any existing file of that name, and
                // leaves out testConfiguration. If the file cannot be opened or serialization
                // throws, a message box is shown and false is returned.
                XmlSerializer b = new XmlSerializer(typeof(Configuration));
                TextWriter writer = new StreamWriter(fileName);
                b.Serialize(writer, myConfiguration);
                writer.Close();
                status = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
            }
            return status;
        }

        // Methos to deserialize from XML created by above method
        public static bool DeSerializeFromXml(string fileName, out Configuration myConfiguration)
        {
            // The out parameter gets a fresh default object before anything can fail, so callers
            // always receive a usable object, even when false comes back.
            myConfiguration = new Configuration();

            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(Configuration));
                FileInfo fileInfo = new FileInfo(fileName);

                // A missing file returns false without a message box. Only exceptions show one,
                // for example XML that does not fit the Configuration shape; in that case the out
                // value stays the default object.
                if (fileInfo.Exists)
                {
                    TextReader reader = new StreamReader(fileName);
                    myConfiguration = (Configuration)deserializer.Deserialize(reader);
                    reader.Close();
                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + " Exception: " + "\n" + e.Message, Application.ProductName);
            }

            return false;
        }

    }

}
