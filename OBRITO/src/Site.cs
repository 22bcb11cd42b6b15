/*
 * Represents a customer's site together with its configuration, module and operator list, and
 * loads and saves it through the WELBERIA data layer. Get and GetAll read a row and parse the
 * stored SiteConfiguration XML, falling back to a serialized default when it will not parse. They
 * turn it into an object in LoadConfiguration, then load the module by ID and the operators
 * through Operator.GetAll. Add and Update serialize the configuration back to XML and store the
 * module by its ID, while Remove clears dependent records keyed by the site ID before the site row
 * itself. Every data method logs exceptions through WELBERIA.ExceptionLog and returns false
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Reflection;
using OBRITO;
using WELBERIA;

namespace OBRITO
{
    /// <summary>
    /// Besides the stored fields, a Site carries its loaded Module and Operator list, which GetAll
    /// and Get fill after the row's own fields.
    /// </summary>
    public class Site : System.IEquatable<Site>
    {
        #region "Constants"

        /// <summary>
        /// Public, unlike Prover's limits, and counted with string.Length. Only the siteName and
        /// siteDescription setters enforce them; the loaders below write the fields directly and
        /// skip them.
        /// </summary>
        public const long SiteName_Length = 64;
        public const long SiteDescription_Length = 256;

        #endregion

        #region "Accessors"

        public Customer customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        /// <summary>
        /// Has a public setter, unlike Prover.proverID. Add overwrites the value on success, and
        /// Update and Remove use it as their key.
        /// </summary>
        public Int64 siteID
        {
            get { return _siteID; }
            set { _siteID = value; }
        }

        public string siteName
        {
            get { return _siteName; }
            // Null or empty throws ArgumentNullException and more than SiteName_Length characters
            // throws ArgumentOutOfRangeException: a 64-character name is stored, a 65-character
            // one throws.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("Site Name field is required.");
                }
                else if (value.Length > SiteName_Length)
                {
                    throw new ArgumentOutOfRangeException("Site Name length exceeded limit of " + SiteName_Length + " characters.");
                }
                _siteName = value;
            }
        }

        public string siteDescription
        {
            get { return _siteDescription; }
            // Empty passes; a null value is not accepted, because Length is read before any check.
            set
            {
                if (value.Length > SiteDescription_Length)
                {
                    throw new ArgumentOutOfRangeException("Site Description length exceeded limit of " + SiteDescription_Length + " characters.");
                }
                _siteDescription = value;
            }
        }

        public bool siteEnable
        {
            get { return _siteEnable; }
            set { _siteEnable = value; }
        }

        public SiteConfiguration siteConfiguration
        {

            get { return _siteConfiguration; }

            set { _siteConfiguration = value; }

        }

        public OBRITO.Module module
        {
            get { return _module; }
            set { _module = value; }
        }

        /// <summary>
        /// The loaders replace this list wholesale only when Operator.GetAll succeeds; otherwise it
        /// keeps its current contents, which for a new Site is an empty list.
        /// </summary>
        public List<Operator> siteOperatorList
        {
            get { return _siteOperatorList; }
            set { _siteOperatorList = value; }
        }

        #endregion

        #region "Members"

        private Customer _customer;
        private Int64 _siteID;
        private string _siteName;
        private string _siteDescription;
        private bool _siteEnable;
        private SiteConfiguration _siteConfiguration;

        private OBRITO.Module _module;
        private List<Operator> _siteOperatorList;

        /// <summary>
        /// The default constructor sets these to false, false and 1024. The copy constructor copies
        /// the two flags but not nVrsn, and the full constructor sets only the flags, so nVrsn is 0
        /// after either of those two.
        /// </summary>
        public bool bSwapW;
        public bool bSwapB;

        public ushort nVrsn;

        #endregion

        #region "Operators"

        /// <summary>
        /// Equality covers the customer ID, the scalar fields, the configuration and the module.
        /// Operators are compared position by position, and both lists must have the same length.
        /// A null argument or null member is logged and gives false.
        /// </summary>
        public bool Equals(Site testSite)
        {
            try
            {
                if (customer.customerID != testSite.customer.customerID) { return false; }
                if (siteID != testSite.siteID) { return false; }
                if (siteName != testSite.siteName) { return false; }
                if (siteDescription != testSite.siteDescription) { return false; }
                if (siteEnable != testSite.siteEnable) { return false; }
                if (!siteConfiguration.Equals(testSite.siteConfiguration)) { return false; }
                if (!module.Equals(testSite.module)) { return false; }

                // Walks testSite's list while indexing this one. With 2 operators here and 3
                // there, the third step finds Count 2 < 3 and returns false. With 3 here and 2
                // there, the loop ends at iOperator 2 and the count check below returns false.
                int iOperator = 0;
                foreach (Operator opr in testSite.siteOperatorList)
                {
                    if (siteOperatorList.Count < (iOperator + 1)) { return false; }
                    if (!siteOperatorList[iOperator].Equals(opr)) { return false; }
                    iOperator++;
                }
                if (siteOperatorList.Count != iOperator) { return false; }
            }
            catch (Exception e)
            {
                string sFunction = "OBRITO.Site.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                return false;
            }

            return true;
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Every reference member starts as a new object or an empty list, so Get can call
        /// _customer.Get and _module.Get in place without null checks.
        /// </summary>
        public Site()
        {
            this._customer = new Customer();
            this._siteID = 0;
            this._siteName = string.Empty;
            this._siteDescription = string.Empty;
            this._siteEnable = false;
            this._siteConfiguration = new SiteConfiguration();

            this._module = new OBRITO.Module();


            this._siteOperatorList = new List<Operator>();

            this.bSwapW = false;
            this.bSwapB = false;
            this.nVrsn = 1024;
        }

        /// <summary>
        /// Stores the customer, configuration and module as passed, bypassing the setters, so the
        /// length limits are not applied. The operator list always starts empty here.
        /// </summary>
        public Site(Customer newCustomer,
        Int64 newSiteID,
        string newSiteName,
        string newSiteDescription,
        bool newSiteEnable,
        SiteConfiguration newSiteConfiguration,

        OBRITO.Module newModule,
        List<Meter> newMeterList,
        List<Prover> newProverList)
        {
            this._customer = newCustomer;
            this._siteID = newSiteID;
            this._siteName = newSiteName;
            this._siteDescription = newSiteDescription;
            this._siteEnable = newSiteEnable;
            this._siteConfiguration = newSiteConfiguration;

            this._module = newModule;
            this._siteOperatorList = new List<Operator>();

            this.bSwapW = false;
            this.bSwapB = false;
        }

        /// <summary>
        /// Builds a new operator list holding the same entries as the source, so adding or removing
        /// operators on the copy leaves the source's list unchanged. Customer, configuration and
        /// module are assigned straight from the source's properties.
        /// </summary>
        public Site(Site newSite)
        {
            this._customer = newSite.customer;
            this._siteID = newSite.siteID;
            this._siteName = newSite.siteName;
            this._siteDescription = newSite.siteDescription;
            this._siteEnable = newSite.siteEnable;
            this._siteConfiguration = newSite.siteConfiguration;

            this._module = newSite.module;

            this._siteOperatorList = new List<Operator>();
            foreach (Operator opr in newSite.siteOperatorList)
            {
                this._siteOperatorList.Add(opr);
            }

            this.bSwapW = newSite.bSwapW;
            this.bSwapB = newSite.bSwapB;
        }

        /// <summary>
        /// Delegates to the copy constructor, so a clone has its own operator list and the members
        /// that constructor assigns directly.
        /// </summary>
        public Site Clone()
        {
            Site sitClone = new Site(this);
            return sitClone;
        }

        #endregion

        #region "Load"

        /// <summary>
        /// Uses the same string round trip as the prover loader. The root element must be named
        /// SiteConfiguration, and a mismatch or deserialization error is logged and yields the
        /// default SiteConfiguration created first.
        /// </summary>
        private SiteConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
        {
            SiteConfiguration newSiteConfiguration = new SiteConfiguration();

            try
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw);

                xmlConfiguration.WriteTo(xw);
                using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(sw.ToString())))
                {
                    reader.MoveToContent();

                    if (reader.Name == "SiteConfiguration")
                    {
                        newSiteConfiguration = (SiteConfiguration)new XmlSerializer(typeof(SiteConfiguration)).Deserialize(reader);
                    }
                    else
                    {
                        throw new NotSupportedException("Unexpected: " + reader.Name);
                    }
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".LoadConfiguration()";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
            }

            return newSiteConfiguration;
        }

        #endregion

        #region "Get"

        /// <summary>
        /// Builds each site in full, including its module and its operators, so every row costs a
        /// module load and an operator query. The list exists before the try; on failure it keeps
        /// the sites already built and the method returns false.
        /// </summary>
        public bool GetAll(Customer newCustomer, out List<Site> newSiteList)
        {
            bool blnGet = false;

            newSiteList = new List<Site>();
            try
            {
                DataTable dtSite = new WELBERIA.Site().GetAllSites(newCustomer.customerID);
                foreach (DataRow dr in dtSite.Rows)
                {
                    Int64 lngCustomerID = Convert.ToInt64(dr["CustomerID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dr["SiteID"].ToString());
                    string strSiteName = dr["SiteName"].ToString();
                    string strSiteDescription = dr["SiteDesc"].ToString();
                    // Convert.ToBoolean on a string accepts only True or False, ignoring case; any
                    // other stored text throws and fails the whole GetAll.
                    bool blnSiteEnable = Convert.ToBoolean(dr["SiteEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    // XML that will not parse is logged and replaced by a serialized default
                    // SiteConfiguration, so the site still loads, with default settings.
                    try { xmlConfiguration.LoadXml(dr["SiteConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Site).FullName + ".GetAll(" + newCustomer.customerID + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(SiteConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        SiteConfiguration newConfiguration = new SiteConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    // ModuleID is parsed after the configuration, so a missing or non-numeric
                    // value throws here and ends the load with false.
                    Int64 lngModuleID = Convert.ToInt64(dr["ModuleID"].ToString());
                   
                    Site newSite = new Site();
                    // Fields are written directly, bypassing the setters, so stored names or
                    // descriptions beyond the limits load here without error, unlike in
                    // Prover.GetAll.
                    newSite._customer = newCustomer;
                    newSite._siteID = lngSiteID;
                    newSite._siteName = strSiteName;
                    newSite._siteDescription = strSiteDescription;
                    newSite._siteEnable = blnSiteEnable;
                    newSite._siteConfiguration = null;
                    newSite._siteConfiguration = LoadConfiguration(xmlConfiguration);

                    // Loads the row's module into the Module object created by the Site default
                    // constructor.
                    newSite._module.Get(lngModuleID);

                    Operator opr = new Operator();
                    bool bRslt;
                    List<Operator> oprList;
                    // Operator.GetAll receives the site after its ID is set. When it returns
                    // false, the site keeps the empty list from its constructor and is still
                    // added.
                    bRslt = opr.GetAll(newSite, out oprList);
                    if (bRslt == true)
                    {
                        newSite._siteOperatorList = oprList;
                    }

                    newSiteList.Add(newSite);
                }

                blnGet = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".GetAll(" + newCustomer.customerID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        /// <summary>
        /// Fills this object from the first row for SiteID. A null table or null Rows returns false
        /// without logging, and an empty table leaves the result false.
        /// </summary>
        public bool Get(Int64 SiteID)
        {
            bool blnGet = false;

            try
            {
                DataTable dtSite = new WELBERIA.Site().GetSite(SiteID);
                if (dtSite == null) { return false; }
                if (dtSite.Rows == null) { return false; }
                else if (dtSite.Rows.Count > 0)
                {
                    Int64 lngCustomerID = Convert.ToInt64(dtSite.Rows[0]["CustomerID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dtSite.Rows[0]["SiteID"].ToString());
                    string strSiteName = dtSite.Rows[0]["SiteName"].ToString();
                    string strSiteDescription = dtSite.Rows[0]["SiteDesc"].ToString();
                    bool blnSiteEnable = Convert.ToBoolean(dtSite.Rows[0]["SiteEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    try { xmlConfiguration.LoadXml(dtSite.Rows[0]["SiteConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Site).FullName + ".Get(" + SiteID + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(SiteConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        SiteConfiguration newConfiguration = new SiteConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    Int64 lngModuleID = Convert.ToInt64(dtSite.Rows[0]["ModuleID"].ToString());

                    // The customer and module objects already held are reloaded in place by ID,
                    // and the other fields bypass the setters as in GetAll.
                    this._customer.Get(lngCustomerID);
                    this._siteID = lngSiteID;
                    this._siteName = strSiteName;
                    this._siteDescription = strSiteDescription;
                    this._siteEnable = blnSiteEnable;
                    this._siteConfiguration = LoadConfiguration(xmlConfiguration);
                    this._module.Get(lngModuleID);


                    // Runs after _siteID is assigned, so the site passed to Operator.GetAll
                    // carries the loaded ID. On false, the previous operator list is kept rather
                    // than cleared.
                    Operator opr = new Operator();
                    bool bRslt;
                    List<Operator> oprList;
                    bRslt = opr.GetAll(this, out oprList);
                    if (bRslt == true) { this._siteOperatorList = oprList; }

                    blnGet = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".Get(" + SiteID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        /// <summary>
        /// Same loading steps as Get(Int64), with the row found by customer ID and site name; if
        /// several rows match, only the first is used.
        /// </summary>
        public bool Get(Int64 CustomerID, string SiteName)
        {
            bool blnGet = false;

            try
            {
                DataTable dtSite = new WELBERIA.Site().Find(CustomerID, SiteName);
                if (dtSite == null) { return false; }
                if (dtSite.Rows == null) { return false; }
                else if (dtSite.Rows.Count > 0)
                {
                    Int64 lngCustomerID = Convert.ToInt64(dtSite.Rows[0]["CustomerID"].ToString());
                    Int64 lngSiteID = Convert.ToInt64(dtSite.Rows[0]["SiteID"].ToString());
                    string strSiteName = dtSite.Rows[0]["SiteName"].ToString();
                    string strSiteDescription = dtSite.Rows[0]["SiteDesc"].ToString();
                    bool blnSiteEnable = Convert.ToBoolean(dtSite.Rows[0]["SiteEnable"].ToString());
                    XmlDocument xmlConfiguration = new XmlDocument();
                    try { xmlConfiguration.LoadXml(dtSite.Rows[0]["SiteConfiguration"].ToString()); }
                    catch (Exception e)
                    {
                        string sFunction = typeof(Site).FullName + ".Get(" + CustomerID + ", " + SiteName + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                        XmlSerializer xs = new XmlSerializer(typeof(SiteConfiguration));
                        System.IO.TextWriter writer = new System.IO.StringWriter();
                        SiteConfiguration newConfiguration = new SiteConfiguration();
                        xs.Serialize(writer, newConfiguration);
                        xmlConfiguration.LoadXml(writer.ToString());
                    }

                    Int64 lngModuleID = Convert.ToInt64(dtSite.Rows[0]["ModuleID"].ToString());

                    // The customer is reloaded from the row's CustomerID, not from the CustomerID
                    // argument.
                    this._customer.Get(lngCustomerID);
                    this._siteID = lngSiteID;
                    this._siteName = strSiteName;
                    this._siteDescription = strSiteDescription;
                    this._siteEnable = blnSiteEnable;
                    this._siteConfiguration = LoadConfiguration(xmlConfiguration);
                    this._module.Get(lngModuleID);

                    Operator opr = new Operator();
                    bool bRslt;
                    List<Operator> oprList;
                    bRslt = opr.GetAll(this, out oprList);
                    if (bRslt == true) { this._siteOperatorList = oprList; }

                    blnGet = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".Get(" + CustomerID + ", " + SiteName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnGet = false;
            }

            return blnGet;
        }

        #endregion

        #region "Modification"

        /// <summary>
        /// Stores the module ID rather than the module itself. The new site ID is taken, and the
        /// result is true, only when AddSite returns 0.
        /// </summary>
        public bool Add()
        {
            bool blnAdd = false;

            try
            {
                // A configuration that cannot be serialized throws here, before AddSite runs, so
                // nothing is inserted and Add returns false.
                XmlSerializer xmlConfigurationSerializer = new XmlSerializer(typeof(SiteConfiguration));
                System.IO.TextWriter configurationWriter = new System.IO.StringWriter();
                xmlConfigurationSerializer.Serialize(configurationWriter, this.siteConfiguration);
                XmlDocument configurationWriterxmlDoc = new XmlDocument();
                configurationWriterxmlDoc.LoadXml(configurationWriter.ToString());

                long lngSiteID;
                if (new WELBERIA.Site().AddSite(
                    this.customer.customerID,
                    this.siteName,
                    this.siteDescription,
                    this.siteEnable,
                    configurationWriterxmlDoc,

                    this.module.moduleID,
                    out lngSiteID) == 0)
                {
                    this._siteID = lngSiteID;
                    blnAdd = true;
                }
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".Add(" +
                    this.customer.customerID + ", " +
                    this.siteName + ", " +
                    this.siteDescription + ", " +
                    this.siteEnable.ToString() + ", " +
                    this.siteConfiguration.ToString() + ", " +

                    this.module.moduleID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnAdd = false;
            }

            return blnAdd;
        }

        /// <summary>
        /// Sends all fields keyed by siteID, with the module stored by its ID. A true result means
        /// only that UpdateSite returned without throwing, since its return value is not read.
        /// </summary>
        public bool Update()
        {
            bool blnUpdate = false;

            try
            {
                XmlSerializer xmlConfigurationSerializer = new XmlSerializer(typeof(SiteConfiguration));
                System.IO.TextWriter configurationWriter = new System.IO.StringWriter();
                xmlConfigurationSerializer.Serialize(configurationWriter, this.siteConfiguration);
                XmlDocument configurationWriterxmlDoc = new XmlDocument();
                configurationWriterxmlDoc.LoadXml(configurationWriter.ToString());

                new WELBERIA.Site().UpdateSite(
                    this.siteID,
                    this.customer.customerID,
                    this.siteName,
                    this.siteDescription,
                    this.siteEnable,
                    configurationWriterxmlDoc,
                    this.module.moduleID);

                blnUpdate = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".Update(" +
                    this.siteID + ", " +
                    this.customer.customerID + ", " +
                    this.siteName + ", " +
                    this.siteDescription + ", " +
                    this.siteEnable.ToString() + ", " +
                    this.siteConfiguration.ToString() + ", " +
                    this.module.moduleID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnUpdate = false;
            }

            return blnUpdate;
        }

        /// <summary>
        /// Removes the site's dependent records one after another, each keyed by siteID, and the
        /// site row last. The first call that throws skips all later ones: earlier removals stay
        /// done, the site row stays in place, and the method returns false. The repeated true
        /// assignments change nothing until then.
        /// </summary>
        public bool Remove()
        {
            bool blnRemove = false;

            try
            {
                new WELBERIA.MdVf().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Icfg().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Iopr().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Mcfg().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Mrsl().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Macm().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.RkCf().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Scaz().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.Scfg().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.SiteOperator().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.EventFact().Remove(this.siteID);
                blnRemove = true;

                new WELBERIA.ArchiveFact().Remove(this.siteID);
                blnRemove = true;

                // Reached only after all twelve preceding removals return without throwing.
                new WELBERIA.Site().RemoveSite(this.siteID);
                blnRemove = true;
            }
            catch (Exception e)
            {
                string sFunction = typeof(Site).FullName + ".Remove(" +
                    this.siteID + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(e, sFunction);
                blnRemove = false;
            }

            return blnRemove;
        }

        #endregion
    }
}
