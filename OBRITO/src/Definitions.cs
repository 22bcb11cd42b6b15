/*
 * Holds three XML-serialisable settings classes, for exports, e-mail and the network endpoint.
 * Each class sets its defaults in a parameterless constructor and compares instances property by
 * property in Equals. XmlSerializer builds each object through that constructor and then
 * overwrites only the attributes and elements it finds, so anything missing from a file keeps its
 * constructor default. ExportConfiguration also has a copy constructor that assigns every property
 * from another instance. Every Equals turns an exception, including one from a null argument, into
 * a logged false through ExceptionLog instead of throwing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// The XmlRoot string is the root element name that is read and written. Renaming the class
    /// leaves saved files readable, but changing this string makes their root element no longer
    /// match.
    /// </summary>
    [Serializable, XmlRoot("ExportConfiguration")]
    public class ExportConfiguration : IEquatable<ExportConfiguration>
    {
        /// <summary>
        /// Members number from 0, so Configuration is 0 and Daily_Archive is 4. No property here
        /// has this type: exportData is a plain UInt16.
        /// </summary>
        public enum eExportData  { Configuration, Events, Alarms, Hourly_Archive, Daily_Archive };
        /// <summary>
        /// XmlSerializer writes enum values by member name. Renaming a member therefore breaks
        /// existing files even when its number stays the same.
        /// </summary>
        public enum eExportType { CSV, FlowCalCFX_v5, FlowCalCFX_v7, FlowCalCFX_v8 };
        /// <summary>
        /// SingleFile is pinned to 1 and the rest follow as 2, 3 and 4, so no member has the value
        /// 0. The parameterless constructor sets SingleFile explicitly.
        /// </summary>
        public enum eExportResolution { SingleFile = 1, FilePerCalendarDay, FilePerContractDay, FilePerCalendarMonth };

        /// <summary>
        /// Each XmlAttribute string is the name stored in the file, and properties are matched by
        /// these strings rather than by property names. If a string is changed, older files load
        /// with the constructor default for that property.
        /// </summary>
        [XmlAttribute("SiteID")]
        public long siteID { get; set; }

        [XmlAttribute("MeterEnable")]
        public UInt16 meterEnable { get; set; }

        [XmlAttribute("ExportType")]
        public ExportConfiguration.eExportType exportType { get; set; }

        [XmlAttribute("ExportData")]
        public UInt16 exportData { get; set; }

        /// <summary>
        /// The map is an object, so it is stored as a child element rather than an attribute.
        /// Equals compares it through ExportDataMap's own Equals.
        /// </summary>
        [XmlElement("ExportDataMap")]
        public ExportDataMap exportDataMap { get; set; }

        [XmlAttribute("ExportAppendData")]
        public bool exportAppendData { get; set; }

        [XmlAttribute("ExportConsolidateData")]
        public bool exportConsolidateData { get; set; }

        [XmlAttribute("ExportResolution")]
        public ExportConfiguration.eExportResolution exportResolution { get; set; }

        /// <summary>
        /// This defaults to an empty string, not null. Equals compares it with the string !=
        /// operator, which is ordinal and case-sensitive, so a folder that differs only in letter
        /// case counts as a change.
        /// </summary>
        [XmlAttribute("sExportFolder")]
        public String sExportFolder { get; set; }

        /// <summary>
        /// The absolute range dates below are kept and compared even while this flag is false. Two
        /// disabled ranges with different dates are therefore unequal.
        /// </summary>
        [XmlAttribute("ExportDateRangeEnable")]
        public bool ExportDateRangeEnable { get; set; }

        /// <summary>
        /// DateTime equality in Equals compares ticks only and ignores Kind. A UTC value and a
        /// local value with the same clock reading compare equal.
        /// </summary>
        [XmlAttribute("ExportDateRangeStartDateTime")]
        public DateTime ExportDateRangeStartDateTime { get; set; }

        [XmlAttribute("ExportDateRangeEndDateTime")]
        public DateTime ExportDateRangeEndDateTime { get; set; }

        /// <summary>
        /// The relative range defaults to 35 days and 0 hours, the same span as the default
        /// absolute range.
        /// </summary>
        [XmlAttribute("ExportRelativeDateRangeEnable")]
        public bool ExportRelativeDateRangeEnable { get; set; }

        [XmlAttribute("ExportRelativeDateRangeRecentDays")]
        public UInt16 ExportRelativeDateRangeRecentDays { get; set; }

        [XmlAttribute("ExportRelativeDateRangeRecentHours")]
        public UInt16 ExportRelativeDateRangeRecentHours { get; set; }

        /// <summary>
        /// Both detail fields default to UInt16.MaxValue (65535) and are compared as whole numbers.
        /// </summary>
        [XmlAttribute("ExportAlarmDetails")]
        public UInt16 ExportAlarmDetails { get; set; }

        [XmlAttribute("ExportEventDetails")]
        public UInt16 ExportEventDetails { get; set; }

        /// <summary>
        /// Copies each property with one assignment per line. A property added to the class must
        /// also be added here, to the parameterless constructor and to Equals, or copies lose it
        /// and Equals ignores it. A null argument throws NullReferenceException at the first read,
        /// and nothing here catches it.
        /// </summary>
        public ExportConfiguration(ExportConfiguration newExportConfiguration)
        {
            siteID                          = newExportConfiguration.siteID;
            meterEnable                     = newExportConfiguration.meterEnable;
            exportType                      = newExportConfiguration.exportType;
            exportData                      = newExportConfiguration.exportData;
            // The map is assigned directly, not rebuilt with new ExportDataMap(), so whatever the
            // source holds, including null, is what this instance holds.
            exportDataMap                   = newExportConfiguration.exportDataMap;
            exportAppendData                = newExportConfiguration.exportAppendData;
            exportConsolidateData           = newExportConfiguration.exportConsolidateData;
            exportResolution                = newExportConfiguration.exportResolution;
            sExportFolder                   = newExportConfiguration.sExportFolder;
            ExportDateRangeEnable           = newExportConfiguration.ExportDateRangeEnable;
            ExportDateRangeStartDateTime    = newExportConfiguration.ExportDateRangeStartDateTime;
            ExportDateRangeEndDateTime      = newExportConfiguration.ExportDateRangeEndDateTime;
            ExportRelativeDateRangeEnable   = newExportConfiguration.ExportRelativeDateRangeEnable;
            ExportRelativeDateRangeRecentDays   = newExportConfiguration.ExportRelativeDateRangeRecentDays;
            ExportRelativeDateRangeRecentHours  = newExportConfiguration.ExportRelativeDateRangeRecentHours;
            ExportAlarmDetails              = newExportConfiguration.ExportAlarmDetails;
            ExportEventDetails              = newExportConfiguration.ExportEventDetails;
        }

        /// <summary>
        /// XmlSerializer calls this constructor before it applies the file's attributes, so every
        /// value set here survives for any attribute the file leaves out.
        /// </summary>
        public ExportConfiguration()
        {
            siteID = 0;
            meterEnable = UInt16.MaxValue;
            exportType = eExportType.FlowCalCFX_v8;
            exportData = 15;
            exportDataMap = new ExportDataMap();
            exportAppendData = false;
            exportConsolidateData = false;
            exportResolution = eExportResolution.SingleFile;
            sExportFolder = "";
            ExportDateRangeEnable = false;
            // This is local midnight converted to UTC. On a machine at UTC+2 it becomes 22:00 UTC
            // of the previous day; at UTC-5 it becomes 05:00 UTC of the same day.
            ExportDateRangeEndDateTime = DateTime.Today.ToUniversalTime();
            // Start is derived from End, so it must be set after it. Before that assignment End
            // still holds DateTime.MinValue, and MinValue.AddDays(-35) throws
            // ArgumentOutOfRangeException.
            ExportDateRangeStartDateTime = ExportDateRangeEndDateTime.AddDays(-35);
            ExportRelativeDateRangeEnable = false;
            ExportRelativeDateRangeRecentDays = 35;
            ExportRelativeDateRangeRecentHours = 0;
            ExportAlarmDetails = UInt16.MaxValue;
            ExportEventDetails = UInt16.MaxValue;
        }

        /// <summary>
        /// Properties are checked in declaration order, and the first difference returns false.
        /// </summary>
        public bool Equals(ExportConfiguration testConfiguration)
        {
            try
            {
                // A null testConfiguration throws NullReferenceException here, and the catch turns
                // it into a logged false.
                if (siteID != testConfiguration.siteID)    { return false; }
                if (meterEnable != testConfiguration.meterEnable)    { return false; }
                if (exportType != testConfiguration.exportType)    { return false; }
                if (exportData != testConfiguration.exportData)    { return false; }
                // If this instance's map is null the call throws and is logged as not equal. If
                // only the other map is null, the result is whatever ExportDataMap.Equals returns
                // for null.
                if (exportDataMap.Equals(testConfiguration.exportDataMap) == false) { return false; }
                if (exportAppendData != testConfiguration.exportAppendData)    { return false; }
                if (exportConsolidateData != testConfiguration.exportConsolidateData)    { return false; }
                if (exportResolution != testConfiguration.exportResolution)    { return false; }
                if (sExportFolder != testConfiguration.sExportFolder)    { return false; }
                if (ExportDateRangeEnable != testConfiguration.ExportDateRangeEnable)    { return false; }
                if (ExportDateRangeStartDateTime != testConfiguration.ExportDateRangeStartDateTime)    { return false; }
                if (ExportDateRangeEndDateTime != testConfiguration.ExportDateRangeEndDateTime)    { return false; }
                if (ExportRelativeDateRangeEnable != testConfiguration.ExportRelativeDateRangeEnable)    { return false; }
                if (ExportRelativeDateRangeRecentDays != testConfiguration.ExportRelativeDateRangeRecentDays)    { return false; }
                if (ExportRelativeDateRangeRecentHours != testConfiguration.ExportRelativeDateRangeRecentHours)    { return false; }
                if (ExportAlarmDetails != testConfiguration.ExportAlarmDetails)    { return false; }
                if (ExportEventDetails != testConfiguration.ExportEventDetails)    { return false; }
            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.ExportConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(e, sParameters);
                return false;
            }

            // Reached only when no check returned false and nothing threw.
            return true;
        }

    }

    [Serializable, XmlRoot("EmailConfiguration")]
    public class EmailConfiguration : IEquatable<EmailConfiguration>
    {
        [XmlElement("MailInfo")]
        public AFCEmail.MailInfo EmailInfo { get; set; }

        [XmlAttribute("AttachExport")] 
        public bool bAttachExportData { get; set; }

        public EmailConfiguration()
        {
            // A new MailInfo means EmailInfo is not null after construction. XmlSerializer
            // replaces it when the file has a MailInfo element.
            EmailInfo = new AFCEmail.MailInfo();
            // Attaching defaults to on, unlike the export flags, which default to false.
            bAttachExportData = true;
        }

        public bool Equals(EmailConfiguration testConfiguration)
        {
            try
            {
                // The flag is compared first. The MailInfo comparison below runs only when both
                // sides agree on it, so the flag passed there equals the other configuration's
                // flag.
                if (bAttachExportData != testConfiguration.bAttachExportData)
                {
                    return false;
                }

                // MailInfo.Equals receives the attachment flag as a second argument. Its effect is
                // decided inside MailInfo.
                if (EmailInfo.Equals(testConfiguration.EmailInfo, bAttachExportData) == false)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.EmailConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(e, sParameters);
                return false;
            }

            return true;
        }
    }

    [Serializable, XmlRoot("NetworkConfiguration")]
    public class NetworkConfiguration : IEquatable<NetworkConfiguration>
    {
        [XmlAttribute("sIPAddress")] 
        public String sIPAddress { get; set; }

        [XmlAttribute("nPortNumber")]
        public Int32 nPortNumber { get; set; }

        public NetworkConfiguration()
        {
            // The port defaults to 502, the registered Modbus TCP port.
            sIPAddress = "192.168.0.251";
            nPortNumber = 502;
        }

        public bool Equals(NetworkConfiguration testConfiguration)
        {
            try
            {
                // Addresses are compared as text, so two different spellings of the same address
                // count as different.
                if (sIPAddress != testConfiguration.sIPAddress)
                {
                    return false;
                }

                if (nPortNumber != testConfiguration.nPortNumber)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string sParameters = "OBRITO.NetworkConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(e, sParameters);
                return false;
            }

            return true;
        }

    }
}
