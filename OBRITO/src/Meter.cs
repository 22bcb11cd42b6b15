/*
 * Holds one meter belonging to a Site: its ID, name, description, enable flag, a
 * MeterConfiguration object and the meter's Stream list. GetAll and the two Get overloads read
 * rows from the WELBERIA data layer. Each row's configuration column is parsed as XML, and a
 * serialized default MeterConfiguration is used when parsing fails. LoadConfiguration turns that
 * XML into an object, and Stream.GetAll then fetches the meter's streams. Add and Update go the
 * other way, serializing the configuration to an XmlDocument before calling the data layer. Every
 * public data method and Equals catch exceptions, log them through ExceptionLog and report failure
 * as false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using WELBERIA;

namespace OBRITO
{
    public class Meter : IEquatable<Meter>
    {
        /// <summary>
        /// Upper bounds checked only by the meterName and meterDescription setters; the
        /// parameterized and copy constructors assign the fields directly and so skip these checks.
        /// </summary>
        private const long MeterName_Length = 64;
        private const long MeterDescription_Length = 256;

        /// <summary>
        /// The Site this meter belongs to; Equals compares meters by this object's siteID, and Add
        /// and Update send that siteID to the data layer.
        /// </summary>
        private Site _site;
        /// <summary>
        /// Has no public setter; it is set by the constructors, by Get and GetAll from the row, and
        /// by Add from the ID the data layer returns.
        /// </summary>
        private long _meterID;
        public Site site
        {
            set { _site = value; }
            get { return _site; }
        }
        /// <summary>
        /// Update and Remove identify the database row by this value, so it should come from Get,
        /// GetAll or a successful Add.
        /// </summary>
        public long meterID
        {
            get { return _meterID; }
        }

        private string _meterName;
        public string meterName
        {
            // Null or empty throws ArgumentNullException, and more than 64 characters throws
            // ArgumentOutOfRangeException; exactly 64 characters is accepted. Because Get and
            // GetAll assign through this setter, a stored name that breaks either rule makes the
            // load report false.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("Meter Name field is required.");
                }

                if (value.Length > MeterName_Length)
                {
                    throw new ArgumentOutOfRangeException("Meter Name length exceeded limit of " + MeterName_Length.ToString() + " characters.");
                }
                _meterName = value;
            }
            get { return _meterName; }
        }
        private string _meterDescription;
        public string meterDescription
        {
            // Only the length is checked, so an empty description is accepted; a null value is not
            // tested and reaches value.Length.
            set
            {
                if (value.Length > MeterDescription_Length)
                {
                    throw new ArgumentOutOfRangeException("Meter Description length exceeded limit of " + MeterDescription_Length.ToString() + " characters.");
                }
                _meterDescription = value;
            }
            get { return _meterDescription; }
        }
        private bool _meterEnable;
        public bool meterEnable
        {
            set { _meterEnable = value; }
            get { return _meterEnable; }
        }

        private MeterConfiguration _meterConfiguration;
        public MeterConfiguration meterConfiguration
        {
            set { _meterConfiguration = value; }
            get { return _meterConfiguration; }
        }
        // Stream relations
        private List<Stream> _streamList;
        public List<Stream> streamList
        {
            set { _streamList = value; }
            get { return _streamList; }
        }

        /// <summary>
        /// Every reference field starts non-null, so Equals, Add and the Get methods can
        /// dereference site, meterConfiguration and streamList on a fresh instance.
        /// </summary>
        public Meter()
        {
            _site = new Site();
            _meterID = 0;
            _meterName = string.Empty;
            _meterDescription = string.Empty;
            _meterEnable = false;
            _meterConfiguration = new MeterConfiguration();
            _streamList = new List<Stream>();
        }
        /// <summary>
        /// Stores each argument reference as given, with no validation and no copying, so the Site,
        /// configuration and stream list stay shared with the caller.
        /// </summary>
        public Meter(Site newSite, long newMeterID, string newMeterName, string newMeterDescription, bool newMeterEnable, MeterConfiguration newMeterConfiguration, List<Stream> newStreamList)
        {
            _site = newSite;
            _meterID = newMeterID;
            _meterName = newMeterName;
            _meterDescription = newMeterDescription;
            _meterEnable = newMeterEnable;
            _meterConfiguration = newMeterConfiguration;
            _streamList = newStreamList;
        }
        /// <summary>
        /// The Site is rebuilt through its copy constructor, and the stream list is a new List, but
        /// the Stream objects and the MeterConfiguration are the same instances as in newMeter.
        /// Adding or removing streams on the copy leaves the original alone, while editing a shared
        /// Stream affects both.
        /// </summary>
        public Meter(Meter newMeter)
        {
            _meterID = newMeter.meterID;
            _site = new Site(newMeter.site);
            _meterName = newMeter.meterName;
            _meterDescription = newMeter.meterDescription;
            _meterEnable = newMeter.meterEnable;
            _meterConfiguration = newMeter.meterConfiguration;
            _streamList = new List<Stream>();
            foreach (Stream newStream in newMeter.streamList)
            {
                _streamList.Add(newStream);
            }
        }
        /// <summary>
        /// Returns a copy made by the copy constructor, with the same sharing of streams and
        /// configuration.
        /// </summary>
        public Meter Clone()
        {
            return new Meter(this);
        }
        // Implement the IEquatable interface
        public bool Equals(Meter testMeter)
        {
            // Sites are compared only by siteID, the configuration through
            // MeterConfiguration.Equals and the streams pairwise in list order. The same streams
            // in a different order therefore compare unequal. A null testMeter or a null member
            // throws inside the try and is logged and returned as false.
            try
            {
                // Check to see if we belong to the same Site object
                if (site.siteID != testMeter.site.siteID)
                {
                    return false;
                }
                // Check to see if we have identical Meter properties
                if (meterID != testMeter.meterID)
                {
                    return false;
                }
                if (meterName != testMeter.meterName)
                {
                    return false;
                }
                if (meterDescription != testMeter.meterDescription)
                {
                    return false;
                }
                if (meterEnable != testMeter.meterEnable)
                {
                    return false;
                }
                if (!meterConfiguration.Equals(testMeter.meterConfiguration))
                {
                    return false;
                }
                if (streamList.Count != testMeter.streamList.Count)
                {
                    return false;
                }
                // i walks this meter's list alongside the foreach over testMeter's list; the count
                // check above keeps streamList[i] in range.
                int i = 0;
                foreach (Stream testStream in testMeter.streamList)
                {
                    if (!streamList[i].Equals(testStream))
                    {
                        return false;
                    }
                    i++;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Equals()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                return false;
            }

            // All tests for equality passed
            return true;
        }

        /// <summary>
        /// Writes the DOM out to a string and reads it back through an XmlReader, so that
        /// XmlSerializer can deserialize from a reader positioned on the root element. A root other
        /// than MeterConfiguration, or any deserialization error, is logged and yields a default
        /// MeterConfiguration, so the result is never null.
        /// </summary>
        private MeterConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
        {
            MeterConfiguration newMeterConfiguration = new MeterConfiguration();

            try
            {
                // Serialize the XML Dom object into our MeterConfiguration structure
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);
                xmlConfiguration.WriteTo(xmlTextWriter);

                using (XmlReader xmlTextReader = XmlReader.Create(new System.IO.StringReader(stringWriter.ToString())))
                {
                    // Skips the XML declaration and whitespace so that Name is the root element's
                    // name.
                    xmlTextReader.MoveToContent();
                    string elementName = xmlTextReader.Name;
                    if (elementName == "MeterConfiguration")
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                        newMeterConfiguration = (MeterConfiguration)serializer.Deserialize(xmlTextReader);
                    }
                    else
                    {
                        throw new NotSupportedException("Unexpected: " + xmlTextReader.Name);
                    }
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.LoadConfiguration()";
                ExceptionLog.AddExceptionLog(e, strMessage);
            }
            return newMeterConfiguration;
        }

        /// <summary>
        /// newMeterList is always assigned, even on failure; if a row fails partway, the meters
        /// already added stay in the list and the method returns false. Each meter is given the
        /// same newSite reference rather than its own Site copy.
        /// </summary>
        public bool GetAll(Site newSite, out List<Meter> newMeterList)
        {
            bool ret = false;

            newMeterList = new List<Meter>();

            try
            {
                Meter currentMeter;
                DataTable data = new WELBERIA.Meter().GetAllMeters(newSite.siteID);
                foreach (DataRow row in data.Rows)
                {
                    // Each column goes through ToString before conversion, so a DBNull value
                    // becomes an empty string; Convert.ToInt64 or Convert.ToBoolean then throws
                    // FormatException, and the outer catch ends the whole load.
                    long meterID = Convert.ToInt64(row["MeterID"].ToString());
                    long meterSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    string meterName = (string)row["MeterName"].ToString();
                    string meterDesc = (string)row["MeterDesc"].ToString();
                    bool meterEnable = Convert.ToBoolean(row["MeterEnable"].ToString());
                    XmlDocument newMeterConfigurationData = new XmlDocument();
                    // If the stored configuration is empty or is not well-formed XML, the error is
                    // logged and a serialized default MeterConfiguration stands in, so
                    // LoadConfiguration always receives a document.
                    try
                    {
                        newMeterConfigurationData.LoadXml((string)row["MeterConfiguration"].ToString());
                    }
                    catch (Exception e)
                    {
                        string strMessage = "OBRITO.Meter.GetAll()";
                        ExceptionLog.AddExceptionLog(e, strMessage);
                        // Create a new default XML Configuration
                        XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                        TextWriter writer = new StringWriter();
                        MeterConfiguration newMeterConfiguration = new MeterConfiguration();
                        serializer.Serialize(writer, newMeterConfiguration);
                        newMeterConfigurationData.LoadXml(writer.ToString());
                    }

                    // Populate the meter
                    currentMeter = new Meter();
                    // ID and site are written straight to the fields because meterID has no
                    // setter. The name and description go through their validating setters.
                    currentMeter._meterID = meterID;
                    currentMeter._site = newSite;
                    currentMeter.meterName = meterName;
                    currentMeter.meterDescription = meterDesc;
                    currentMeter.meterEnable = meterEnable;
                    currentMeter.meterConfiguration = LoadConfiguration(newMeterConfigurationData);
                    // Get the Streams
                    Stream newStream = new Stream();
                    List<Stream> newStreamList;
                    // Called after the ID and configuration are filled, so Stream.GetAll sees the
                    // complete meter. If it fails, the meter keeps the empty list from the default
                    // constructor.
                    if (newStream.GetAll(currentMeter, out newStreamList))
                    {
                        currentMeter._streamList = newStreamList;
                    }
                    // Add the meter
                    newMeterList.Add(currentMeter);
                }
                ret = true;
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.GetAll(" + newSite.siteID.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Loads the meter with the given ID into this instance from the first returned row. A null
        /// table, null Rows or no rows returns false with nothing changed. The site is reloaded by
        /// calling Get on the existing _site instance instead of creating a new Site.
        /// </summary>
        public bool Get(long MeterID)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Meter().GetMeter(MeterID);
                if (data == null)
                {
                    return false;
                }
                if (data.Rows == null)
                {
                    return false;
                }
                if (data.Rows.Count > 0)
                {
                    long meterID = Convert.ToInt64(data.Rows[0]["MeterID"].ToString());
                    long meterSiteID = Convert.ToInt64(data.Rows[0]["SiteID"].ToString());
                    string meterName = (string)data.Rows[0]["MeterName"].ToString();
                    string meterDesc = (string)data.Rows[0]["MeterDesc"].ToString();
                    bool meterEnable = Convert.ToBoolean(data.Rows[0]["MeterEnable"].ToString());
                    XmlDocument newMeterConfigurationData = new XmlDocument();
                    try
                    {
                        newMeterConfigurationData.LoadXml((string)data.Rows[0]["MeterConfiguration"].ToString());
                    }
                    catch (Exception e)
                    {
                        string strMessage = "OBRITO.Meter.Get(" + MeterID.ToString() + ")";
                        ExceptionLog.AddExceptionLog(e, strMessage);
                        // Create a new default XML Configuration
                        XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                        TextWriter writer = new StringWriter();
                        MeterConfiguration newMeterConfiguration = new MeterConfiguration();
                        serializer.Serialize(writer, newMeterConfiguration);
                        newMeterConfigurationData.LoadXml(writer.ToString());
                    }

                    // Populate the meter
                    _meterID = meterID;
                    _site.Get(meterSiteID);
                    this.meterName = meterName;
                    meterDescription = meterDesc;
                    this.meterEnable = meterEnable;
                    meterConfiguration = LoadConfiguration(newMeterConfigurationData);
                    // Get the Streams
                    Stream newStream = new Stream();
                    List<Stream> newStreamList;
                    if (newStream.GetAll(this, out newStreamList))
                    {
                        _streamList = newStreamList;
                    }
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Get(" + MeterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Same steps as Get(long), but the row is found by site ID and meter name; if the lookup
        /// returns several rows, only the first is used.
        /// </summary>
        public bool Get(long SiteID, string MeterName)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Meter().Find(SiteID, MeterName);
                if (data == null)
                {
                    return false;
                }
                if (data.Rows == null)
                {
                    return false;
                }
                if (data.Rows.Count > 0)
                {
                    long meterID = Convert.ToInt64(data.Rows[0]["MeterID"].ToString());
                    long meterSiteID = Convert.ToInt64(data.Rows[0]["SiteID"].ToString());
                    string meterName = (string)data.Rows[0]["MeterName"].ToString();
                    string meterDesc = (string)data.Rows[0]["MeterDesc"].ToString();
                    bool meterEnable = Convert.ToBoolean(data.Rows[0]["MeterEnable"].ToString());
                    XmlDocument newMeterConfigurationData = new XmlDocument();
                    try
                    {
                        newMeterConfigurationData.LoadXml((string)data.Rows[0]["MeterConfiguration"].ToString());
                    }
                    catch (Exception e)
                    {
                        // The ID and name are joined with no separator, so site 12 and name "Pump"
                        // log as "OBRITO.Meter.Get(12Pump)".
                        string strMessage = "OBRITO.Meter.Get(" + SiteID.ToString() + MeterName + ")";
                        ExceptionLog.AddExceptionLog(e, strMessage);
                        // Create a new default XML Configuration
                        XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                        TextWriter writer = new StringWriter();
                        MeterConfiguration newMeterConfiguration = new MeterConfiguration();
                        serializer.Serialize(writer, newMeterConfiguration);
                        newMeterConfigurationData.LoadXml(writer.ToString());
                    }

                    // Populate the meter
                    _meterID = meterID;
                    _site.Get(meterSiteID);
                    this.meterName = meterName;
                    meterDescription = meterDesc;
                    this.meterEnable = meterEnable;
                    meterConfiguration = LoadConfiguration(newMeterConfigurationData);
                    // Get the Streams
                    Stream newStream = new Stream();
                    List<Stream> newStreamList;
                    if (newStream.GetAll(this, out newStreamList))
                    {
                        _streamList = newStreamList;
                    }
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Get(" + SiteID.ToString() + MeterName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Serializes the current configuration to an XmlDocument and inserts the meter under
        /// site.siteID. A non-zero code from AddMeter returns false without logging and leaves
        /// meterID unchanged.
        /// </summary>
        public bool Add()
        {
            bool ret = false;
            try
            {
                // Serialize our MeterConfiguration structure into an XML Dom object
                XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                TextWriter writer = new StringWriter();
                serializer.Serialize(writer, meterConfiguration);
                XmlDocument newMeterConfigurationData = new XmlDocument();
                newMeterConfigurationData.LoadXml(writer.ToString());

                long meterID;
                // The new ID is taken, and the method reports true, only when the data layer
                // returns 0.
                if (new WELBERIA.Meter().AddMeter(site.siteID, meterName, meterDescription, meterEnable, newMeterConfigurationData, out meterID) == 0)
                {
                    _meterID = meterID;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Add(" + site.siteID.ToString() + ", " + meterName + ", " + meterDescription + ", " + meterEnable.ToString() + ", " + meterConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Rewrites the row for meterID with the current fields and a freshly serialized
        /// configuration. Success here means only that UpdateMeter did not throw.
        /// </summary>
        public bool Update()
        {
            bool ret = false;
            try
            {
                // Serialize our MeterConfiguration structure into an XML Dom object
                XmlSerializer serializer = new XmlSerializer(typeof(MeterConfiguration));
                TextWriter writer = new StringWriter();
                serializer.Serialize(writer, meterConfiguration);
                XmlDocument newMeterConfigurationData = new XmlDocument();
                newMeterConfigurationData.LoadXml(writer.ToString());

                new WELBERIA.Meter().UpdateMeter(meterID, site.siteID, meterName, meterDescription, meterEnable, newMeterConfigurationData);
                ret = true;
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Update(" + meterID.ToString() + ", " + site.siteID.ToString() + ", " + meterName + ", " + meterDescription + ", " + meterEnable.ToString() + ", " + meterConfiguration.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Deletes the row by meterID only; this object keeps all its fields, including the ID,
        /// after the call.
        /// </summary>
        public bool Remove()
        {
            bool ret = false;
            try
            {
                new WELBERIA.Meter().RemoveMeter(meterID);
                ret = true;
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Meter.Remove(" + meterID.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
                ret = false;
            }
            return ret;
        }
    }
}
