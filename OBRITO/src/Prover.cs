/*
 * Represents one prover belonging to a site and moves it between memory and the WELBERIA data
 * layer. The Get methods read rows from a DataTable and parse the stored ProverConfiguration XML,
 * swapping in a serialized default when the XML will not parse, then turn it into an object
 * through LoadConfiguration. Add and Update serialize the configuration back into an XmlDocument
 * and pass it to the data layer with the scalar fields. Every data method and Equals catch their
 * own exceptions, log them through WELBERIA.ExceptionLog with a call-signature string, and report
 * failure as false instead of throwing. Loading fills an existing object in place, so a Prover is
 * constructed first and then populated by Get.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using OBRITO;
using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// Holds the prover's own fields plus a reference to its Site; when saving, the site is written
    /// only as site.siteID.
    /// </summary>
    public class Prover : System.IEquatable<Prover>
    {
        #region "Constants"

        /// <summary>
        /// Limits are counted with string.Length and enforced only by the proverName and
        /// proverDescription setters: a 64-character name is stored, a 65-character one throws.
        /// </summary>
        private const long ProverName_Length = 64;
        private const long ProverDescription_Length = 256;

        #endregion

        #region "Accessors"

        /// <summary>
        /// No validation on set; Equals, Add and Update all read site.siteID, so a null site sends
        /// each of them into its catch block.
        /// </summary>
        public Site site
        {
            get { return _site; }
            set { _site = value; }
        }

        /// <summary>
        /// No public setter: only the constructors, GetAll, the Get overloads and a successful Add
        /// assign the ID, so a newly built Prover stays at 0 until Add succeeds.
        /// </summary>
        public long proverID
        {
            get { return _proverID; }
        }

        public string proverName
        {
            get { return _proverName; }
            // Null or empty throws ArgumentNullException, with the message text passed in the
            // parameter-name slot, and anything longer than ProverName_Length throws
            // ArgumentOutOfRangeException; the field is untouched when either throws.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("Prover Name field is required.");
                }
                else if (value.Length > ProverName_Length)
                {
                    throw new ArgumentOutOfRangeException("Prover Name length exceeded limit of " + ProverName_Length + " characters.");
                }
                _proverName = value;
            }
        }

        public string proverDescription
        {
            get { return _proverDescription; }
            // Unlike the name, an empty description is accepted; the value must not be null,
            // because its Length is read before any check.
            set 
            {
                if (value.Length > ProverDescription_Length)
                {
                    throw new ArgumentOutOfRangeException("Prover Description length exceeded limit of " + ProverDescription_Length + " characters.");
                }
                _proverDescription = value;
            }
        }

        public bool proverEnable
        {
            get { return _proverEnable; }
            set { _proverEnable = value; }
        }

        public ProverConfiguration proverConfiguration
        {
            get { return _proverConfiguration; }
            set { _proverConfiguration = value; }
        }

        #endregion

        #region "Members"

        private Site _site;
        private long _proverID;
        private string _proverName;
        private string _proverDescription;
        private bool _proverEnable;
        private ProverConfiguration _proverConfiguration;

        #endregion

        #region "Operators"

        /// <summary>
        /// The site is compared by siteID only, the configuration through its own Equals, and the
        /// rest field by field, stopping at the first difference. A null testProver or null member
        /// throws inside the try, is logged, and gives false, so a prover with a null site is never
        /// equal to anything.
        /// </summary>
        public bool Equals(Prover testProver)
        {
            try
            {
                if (site.siteID != testProver.site.siteID) { return false; }
                if (proverID != testProver.proverID) { return false; }
                if (proverName != testProver.proverName) { return false; }
                if (proverDescription != testProver.proverDescription) { return false; }
                if (proverEnable != testProver.proverEnable) { return false; }
                if (!proverConfiguration.Equals(testProver.proverConfiguration)) { return false; }
            }
            catch (Exception e)
            {
                string sFunction = "OBRITO.Prover.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                return false;
            }

            return true;
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Every reference member starts as a new object, so Get can reload _site in place and Add
        /// can serialize a configuration right away, with no null checks.
        /// </summary>
        public Prover()
        {
            this._site = new Site();
            this._proverID = 0;
            this._proverName = string.Empty;
            this._proverDescription = string.Empty;
            this._proverEnable = false;
            this._proverConfiguration = new ProverConfiguration();
        }

        /// <summary>
        /// Arguments go straight into the fields without passing through the setters, so the name
        /// and description length limits are not applied here, and the Site object passed in is
        /// stored itself rather than copied.
        /// </summary>
        public Prover(Site newSite, 
            long newProverID, 
            string newProverName, 
            string newProverDescription,
            bool newProverEnable,
            ProverConfiguration newProverConfiguration)
        {
            this._site = newSite;
            this._proverID = newProverID;
            this._proverName = newProverName;
            this._proverDescription = newProverDescription;
            this._proverEnable = newProverEnable;
            this._proverConfiguration = newProverConfiguration;
        }

        /// <summary>
        /// The copy gets a new Site from the Site copy constructor and a configuration built by the
        /// ProverConfiguration copy constructor, rather than the source's own objects in those
        /// fields.
        /// </summary>
        public Prover(Prover newProver)
        {
            this._proverID = newProver.proverID;
            this._site = new Site(newProver.site);
            this._proverName = newProver.proverName;
            this._proverDescription = newProver.proverDescription;
            this._proverEnable = newProver.proverEnable;
            this._proverConfiguration = new ProverConfiguration(newProver.proverConfiguration);
        }

        /// <summary>
        /// Delegates to the copy constructor, so a clone has exactly that constructor's copying
        /// behavior.
        /// </summary>
        public Prover Clone()
        {
            Prover mtrClone = new Prover(this);
            return mtrClone;
        }

        #endregion

        #region "Load"

        /// <summary>
        /// Writes the document out to a string and reads it back through a fresh XmlReader for the
        /// XmlSerializer. MoveToContent skips the declaration and whitespace to the root element,
        /// which must be named ProverConfiguration. Any other root, or a deserialization error, is
        /// logged, and the default configuration created first is returned instead.
        /// </summary>
        private ProverConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
        {
            ProverConfiguration newProverConfiguration = new ProverConfiguration();

            try
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw);

                xmlConfiguration.WriteTo(xw);
                using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(sw.ToString())))
                {
                    reader.MoveToContent();

                    // Example: a stored root of SiteConfiguration takes the else branch, throws
                    // NotSupportedException, and the caller receives a default
                    // ProverConfiguration.
                    if (reader.Name == "ProverConfiguration")
                    {
                        newProverConfiguration = (ProverConfiguration)new XmlSerializer(typeof(ProverConfiguration)).Deserialize(reader);
                    }
                    else
                    {
                        throw new NotSupportedException("Unexpected: " + reader.Name);
                    }
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".LoadConfiguration()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
            }

            return newProverConfiguration;
        }

        #endregion

        #region "Get"

        /// <summary>
        /// Builds one Prover per row returned for the site's ID. The out list is created before the
        /// try, so callers always get a list: empty when there are no rows, and holding only the
        /// provers built before the failing row when the method returns false.
        /// </summary>
        public bool GetAll(Site newSite, out List<Prover> newProverList)
        {
            bool blnGet = false;

            newProverList = new List<Prover>();

            try
            {
                DataTable dtProver = new WELBERIA.Prover().GetAllProvers(newSite.siteID);
                foreach (DataRow dr in dtProver.Rows)
                {
                    // ToString runs before the conversion, so a DBNull ID becomes an empty string,
                    // Convert.ToInt64 throws FormatException, and the whole load fails.
                    Int64 lngProverID = Convert.ToInt64(dr["ProverID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dr["SiteID"].ToString());
                    string strProverName = dr["ProverName"].ToString();
                    string strProverDescription = dr["ProverDesc"].ToString();
                    // Convert.ToBoolean on a string accepts only True or False, ignoring case and
                    // surrounding whitespace; stored text such as 1 throws and ends the load with
                    // false.
                    bool blnProverEnable = Convert.ToBoolean(dr["ProverEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    // XML that fails to parse is logged and replaced by a serialized default
                    // ProverConfiguration, so a bad stored configuration still loads the prover,
                    // with default settings, instead of dropping it.
                    try { xmlConfiguration.LoadXml(dr["ProverConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Prover).FullName + ".GetAll(" + newSite.siteID + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(ProverConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        ProverConfiguration newConfiguration = new ProverConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    // The ID goes into the field because the property has no setter. Name and
                    // description go through their setters, so an empty or over-long stored value
                    // throws here and fails the whole call.
                    Prover newProver = new Prover();
                    newProver._proverID = lngProverID;
                    // Every prover in the list holds the one Site object passed in, not a copy, so
                    // a later Get on any of them reloads that shared Site for all.
                    newProver._site = newSite;
                    newProver.proverName = strProverName;
                    newProver.proverDescription = strProverDescription;
                    newProver.proverEnable = blnProverEnable;
                    newProver.proverConfiguration = LoadConfiguration(xmlConfiguration);

                    newProverList.Add(newProver);
                }

                blnGet = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".GetAll(" + 
                    newSite.siteID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        /// <summary>
        /// Loads the first row for ProverID into this object. A null table or null Rows returns
        /// false without logging, and an empty table leaves blnGet false, so a missing prover is
        /// reported just like a failure.
        /// </summary>
        public bool Get(Int64 ProverID)
        {
            bool blnGet = false;

            try
            {
                DataTable dtProver = new WELBERIA.Prover().GetProver(ProverID);
                if (dtProver == null) { return false; }
                if (dtProver.Rows == null) { return false; }
                else if (dtProver.Rows.Count > 0)
                {
                    Int64 lngProverID = Convert.ToInt64(dtProver.Rows[0]["ProverID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dtProver.Rows[0]["SiteID"].ToString());
                    string strProverName = dtProver.Rows[0]["ProverName"].ToString();
                    string strProverDescription = dtProver.Rows[0]["ProverDesc"].ToString();
                    bool blnProverEnable = Convert.ToBoolean(dtProver.Rows[0]["ProverEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    try { xmlConfiguration.LoadXml(dtProver.Rows[0]["ProverConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Prover).FullName + ".Get(" + ProverID + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(ProverConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        ProverConfiguration newConfiguration = new ProverConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    this._proverID = lngProverID;
                    // Reloads the Site object this prover already holds rather than replacing it.
                    // Fields are set in order from here, so if a setter below throws, the ID and
                    // site already reflect the new row while the rest keep their old values.
                    this._site.Get(lngSiteID);
                    this.proverName = strProverName;
                    this.proverDescription = strProverDescription;
                    this.proverEnable = blnProverEnable;
                    this.proverConfiguration = LoadConfiguration(xmlConfiguration);
  
                    blnGet = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".Get(" +
                    ProverID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        /// <summary>
        /// Same steps as Get(Int64), but the row comes from Find by site ID and name; if several
        /// rows match, only the first is used.
        /// </summary>
        public bool Get(Int64 SiteID, string ProverName)
        {
            bool blnGet = false;

            try
            {
                DataTable dtProver = new WELBERIA.Prover().Find(SiteID, ProverName);
                if (dtProver == null) { return false; }
                if (dtProver.Rows == null) { return false; }
                else if (dtProver.Rows.Count > 0)
                {
                    Int64 lngProverID = Convert.ToInt64(dtProver.Rows[0]["ProverID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dtProver.Rows[0]["SiteID"].ToString());
                    string strProverName = dtProver.Rows[0]["ProverName"].ToString();
                    string strProverDescription = dtProver.Rows[0]["ProverDesc"].ToString();
                    bool blnProverEnable = Convert.ToBoolean(dtProver.Rows[0]["ProverEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    try { xmlConfiguration.LoadXml(dtProver.Rows[0]["ProverConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Prover).FullName + ".Get(" + SiteID + "," + ProverName + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(ProverConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        ProverConfiguration newConfiguration = new ProverConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    this._proverID = lngProverID;
                    // The site is reloaded from the row's SiteID, not from the SiteID argument.
                    this._site.Get(lngSiteID);
                    this.proverName = strProverName;
                    this.proverDescription = strProverDescription;
                    this.proverEnable = blnProverEnable;
                    this.proverConfiguration = LoadConfiguration(xmlConfiguration);
  
                    blnGet = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".Get(" + 
                    SiteID + ", " + ProverName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        #endregion

        #region "Modification"

        /// <summary>
        /// The configuration is serialized to XML before the insert. The new ID is taken, and the
        /// result is true, only when AddProver returns 0.
        /// </summary>
        public bool Add()
        {
            bool blnAdd = false;

            try
            {
                // Serializing and reparsing happen before the insert, so a configuration that
                // cannot be serialized throws here, nothing is written, and Add returns false.
                XmlSerializer xmlConfigurationSerializer = new XmlSerializer(typeof(ProverConfiguration));
                System.IO.TextWriter configurationWriter = new System.IO.StringWriter();
                xmlConfigurationSerializer.Serialize(configurationWriter, this.proverConfiguration);
                XmlDocument configurationWriterxmlDoc = new XmlDocument();
                configurationWriterxmlDoc.LoadXml(configurationWriter.ToString());

                long lngProverID;
                if (new WELBERIA.Prover().AddProver(
                    this.site.siteID,
                    this.proverName,
                    this.proverDescription,
                    this.proverEnable,
                    configurationWriterxmlDoc,
                    out lngProverID) == 0)
                {
                    this._proverID = lngProverID;
                    blnAdd = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".Add(" +
                    this.site.siteID + ", " +
                    this.proverName + ", " +
                    this.proverDescription + ", " +
                    this.proverEnable.ToString() + ", " +
                    this.proverConfiguration.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnAdd = false;
            }

            return blnAdd;
        }

        /// <summary>
        /// Sends all fields keyed by proverID after the same serialize-and-reparse step as Add. The
        /// result is true whenever UpdateProver returns without throwing; its return value is not
        /// read.
        /// </summary>
        public bool Update()
        {
            bool blnUpdate = false;

            try
            {
                XmlSerializer xmlConfigurationSerializer = new XmlSerializer(typeof(ProverConfiguration));
                System.IO.TextWriter configurationWriter = new System.IO.StringWriter();
                xmlConfigurationSerializer.Serialize(configurationWriter, this.proverConfiguration);
                XmlDocument configurationWriterxmlDoc = new XmlDocument();
                configurationWriterxmlDoc.LoadXml(configurationWriter.ToString());

                new WELBERIA.Prover().UpdateProver(
                    this.proverID,
                    this.site.siteID,
                    this.proverName,
                    this.proverDescription,
                    this.proverEnable,
                    configurationWriterxmlDoc);

                blnUpdate = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".Update(" +
                    this.proverID + ", " +
                    this.site.siteID + ", " +
                    this.proverName + ", " +
                    this.proverDescription + ", " +
                    this.proverEnable.ToString() + ", " +
                    this.proverConfiguration.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnUpdate = false;
            }

            return blnUpdate;
        }

        /// <summary>
        /// Deletes by proverID only. The in-memory object keeps its fields and ID afterwards, and
        /// the result is true whenever RemoveProver does not throw.
        /// </summary>
        public bool Remove()
        {
            bool blnRemove = false;

            try
            {
                new WELBERIA.Prover().RemoveProver(this.proverID);

                blnRemove = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Prover).FullName + ".Remove(" +
                    this.proverID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnRemove = false;
            }

            return blnRemove;
        }

        #endregion
    }
}
