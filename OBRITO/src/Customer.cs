using System;
using System.Data;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace OBRITO
{
    /// <summary>
    /// Customer class provides the business rules for VELDANIA Customer.
    /// </summary>
    public class Customer : IEquatable<Customer>
    {
        #region Class Declarations

        // Maximum length of {Customer Name} field.
        public const Int64 _customerName_Length = 64;
        // Maximum length of {Customer Description} field.
        public const Int64 _customerDescription_Length = 256;

        // Record Identifier.
        private Int64 _customerID;
        // Customer Name.
        private String _customerName;
        // Customer Description.
        private String _customerDescription;
        // Customer Enable.
        private Boolean _customerEnable;
        // Customer Configuration.
        private CustomerConfiguration _customerConfiguration;

        // List of customer sites.
        private List<Site> _siteList;
        // List of customer jobs.
        private List<Job> _jobList;

        /// <summary>
        /// The default password for new accounts in this customer.
        /// </summary>
        public String defaultPassword;

        #endregion

        #region Public Interface

        /// <summary>
        /// The {Customer ID} is the record identifier of the {Customer}
        /// entity. The {Customer ID} is set by the Data Access 
        /// Layer when the {Customer} is saved into the storage location. The data type of this
        /// field is {Int64}.
        /// </summary>
        public Int64 customerID
        {
            // Only Get, GetAll, Add and the copy constructor set the identifier, so a new instance
            // stays at zero until Add receives an identifier from the data layer.
            get { return _customerID; }
        }


        /// <summary>
        /// The {Customer Name} field is the name of the {Customer}. 
        /// The data type of this field is {String}. The maximum length of this field 
        /// is specified by {_customerName_Length}.
        /// </summary>
        public String customerName
        {
            get { return _customerName; }

            set
            {
                // An empty name is rejected here, but the value constructor, Get and GetAll assign
                // the field directly and skip this check.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentNullException("Customer Name field is required.");

                // The length check is inclusive, so a name of exactly 64 characters is accepted
                // and one of 65 throws.
                if (value.Length > _customerName_Length)
                    throw (new ArgumentOutOfRangeException("Customer Name length exceeded limit of " + _customerName_Length.ToString() + " characters."));

                _customerName = value;
            }
        }


        /// <summary>
        /// The {Customer Description} field is the description of the {Customer}
        /// entity. The data type of this field is {String}. The maximum length of this field 
        /// is specified by {_customerDescription_Length}.
        /// </summary>
        public String customerDescription
        {
            get { return _customerDescription; }

            set
            {
                // A null value throws a NullReferenceException here, not an argument exception,
                // because Length is read before any null test.
                if (value.Length > _customerDescription_Length)
                    throw (new ArgumentOutOfRangeException("Customer Description length exceeded limit of " + _customerDescription_Length.ToString() + " characters."));

                _customerDescription = value;
            }
        }


        /// <summary>
        /// The {Customer Enable} field is the flag to indicate if the {Customer}
        /// is enabled.
        /// </summary>
        public Boolean customerEnable
        {
            get { return _customerEnable; }
            set { _customerEnable = value; }
        }


        /// <summary>
        /// The {Customer Configuration} field stores configuration and options of the
        /// {Customer} entity. The data type of this field is {CustomerConfiguration}.
        /// </summary>
        public CustomerConfiguration customerConfiguration
        {
            get { return _customerConfiguration; }
            set { _customerConfiguration = value; }
        }


        #region Customer Site Interface

        /// <summary>
        /// The {Site List} contains all the site entities
        /// assigned to the customer.
        /// </summary>
        public List<Site> siteList
        {
            get { return _siteList; }
            set { _siteList = value; }
        }


        /// <summary>
        /// The {Site Count} property is the number of site entities in the
        /// {Site List}.
        /// </summary>
        public Int32 siteCount
        {
            // This throws if siteList was set to null through the setter or the value constructor.
            get { return _siteList.Count; }
        }

        #endregion

        #region Customer Job Interface

        /// <summary>
        /// The {Job List} contains all the job entities
        /// assigned to the customer.
        /// </summary>
        public List<Job> jobList
        {
            get { return _jobList; }
            set { _jobList = value; }
        }


        /// <summary>
        /// The {Job Count} property is the number of job entities in the
        /// {Job List}.
        /// </summary>
        public Int32 jobCount
        {
            // This throws if jobList was set to null through the setter or the value constructor.
            get { return _jobList.Count; }
        }

        #endregion

        #endregion

        #region Class Interface

        /// <summary>
        /// This is the generic constructor for the {Customer} entity. The {Customer} entity will
        /// be initialised to default values.
        /// </summary>
        public Customer()
        {
            // Default instances start with empty lists, so siteCount, jobCount and the Find
            // methods can be called without a load.
            this._customerID = 0;
            this._customerName = String.Empty;
            this._customerDescription = String.Empty;
            this._customerEnable = false;
            this._customerConfiguration = new CustomerConfiguration();

            this._siteList = new List<Site>();
            this._jobList = new List<Job>();
        }


        /// <summary>
        /// This is the value constructor for the {Customer} entity. The {Customer} entity
        /// will be initialised to the supplied values.
        /// </summary>
        /// <param name="newCustomerID">New Customer ID</param>
        /// <param name="newCustomerName">New Customer Name</param>
        /// <param name="newCustomerDescription">New Customer Description</param>
        /// <param name="newCustomerEnable">New Customer Enable</param>
        /// <param name="newCustomerConfiguration">New Customer Configuration</param>
        /// <param name="newSiteList">New Site List</param>
        /// <param name="newJobList">New Job List</param>
        public Customer(Int64 newCustomerID, String newCustomerName, String newCustomerDescription, Boolean newCustomerEnable, CustomerConfiguration newCustomerConfiguration, List<Site> newSiteList, List<Job> newJobList)
        {
            // Plain field assignments cannot throw, so this catch is never reached. Null lists and
            // configuration are stored unchanged.
            try
            {
                this._customerID = newCustomerID;
                this._customerName = newCustomerName;
                this._customerDescription = newCustomerDescription;
                this._customerEnable = newCustomerEnable;
                this._customerConfiguration = newCustomerConfiguration;

                this._siteList = newSiteList;
                this._jobList = newJobList;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer(" + newCustomerID.ToString() + ", " + newCustomerName + ", " + newCustomerDescription + ", " + newCustomerEnable.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);
                return;
            }
        }


        /// <summary>
        /// This is the copy constructor for the {Customer} class. The contents of
        /// the existing {Customer} instance will be duplicated into this 
        /// spawned {Customer} entity.
        /// </summary>
        /// <param name="newCustomer">Existing Customer entity.</param>
        public Customer(Customer newCustomer)
        {
            // This is a shallow copy: the configuration object is shared, and so are the Site and
            // Job objects in the new lists. Only the list containers are new, so adding or
            // removing items on the copy leaves the source's lists as they were.
            this._customerID = newCustomer.customerID;
            this._customerName = newCustomer.customerName;
            this._customerDescription = newCustomer.customerDescription;
            this._customerEnable = newCustomer.customerEnable;
            this._customerConfiguration = newCustomer.customerConfiguration;

            this._siteList = new List<Site>();
            foreach (Site site in newCustomer.siteList)
            {
                this._siteList.Add(site);
            }

            this._jobList = new List<Job>();
            foreach (Job job in newCustomer.jobList)
            {
                this._jobList.Add(job);
            }
        }


        /// <summary>
        /// This function will make a clone of this instance and return as a new object.
        /// </summary>
        /// <returns>The new instance of cloned object.</returns>
        public Customer Clone()
        {
            return new Customer(this);
        }


        /// <summary>
        /// This function tests is the provided {Customer} instance is 
        /// identical to this {Customer} instance.
        /// </summary>
        /// <param name="testCustomer">The provided {Customer} instance.</param>
        /// <returns>If {True} the two {Customer} instances are identical. 
        /// If {False} otherwise.</returns>
        public Boolean Equals(Customer testCustomer)
        {
            try
            {
                // Comparison stops at the first field that differs. Any exception, such as a null
                // argument or a null list, is logged and reported as not equal.
                if (this.customerID != testCustomer.customerID)
                    return false;

                if (this.customerName != testCustomer.customerName)
                    return false;

                if (this.customerDescription != testCustomer.customerDescription)
                    return false;

                if (this.customerEnable != testCustomer.customerEnable)
                    return false;

                if (this.customerConfiguration.Equals(testCustomer.customerConfiguration) == false)
                    return false;

                //
                // Site List.
                //
                if (this.siteList.Count != testCustomer.siteList.Count)
                    return false;

                int siteIndex = 0;
                foreach (Site testSite in testCustomer.siteList)
                {
                    if (this.siteList[siteIndex].Equals(testSite) == false)
                        return false;

                    siteIndex++;
                }

                //
                // Job List.
                //
                if (this.jobList.Count != testCustomer.jobList.Count)
                    return false;

                int jobIndex = 0;
                foreach (Job testJob in testCustomer.jobList)
                {
                    if (this.jobList[jobIndex].Equals(testJob) == false)
                        return false;

                    jobIndex++;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                return false;
            }

            return true;
        }


        /// <summary>
        /// This function returns the {CustomerConfiguration} object associated with the XML document.
        /// </summary>
        /// <param name="xmlConfiguration">XML serialized {CustomerConfiguration} object.</param>
        /// <returns>The {CustomerConfiguration} object, or a default one if not successful.</returns>
        private CustomerConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
        {
            // This default is returned when serialisation fails or the root element is wrong, so
            // callers always receive a non-null configuration.
            CustomerConfiguration testCustomerConfiguration = new CustomerConfiguration();

            try
            {
                // The document is written out to text and read back so that the XmlSerializer can
                // be given a reader placed on the root element.
                System.IO.StringWriter stringWriter1 = new System.IO.StringWriter();
                System.Xml.XmlTextWriter xmlWriter1 = new XmlTextWriter(stringWriter1);

                xmlConfiguration.WriteTo(xmlWriter1);

                using (System.Xml.XmlReader xmlReader1 = System.Xml.XmlReader.Create(new System.IO.StringReader(stringWriter1.ToString())))
                {
                    // MoveToContent skips the declaration and whitespace so that Name gives the
                    // root element's name.
                    xmlReader1.MoveToContent();

                    String strName;
                    strName = xmlReader1.Name;

                    // The root element name must match exactly. Any other root is raised here,
                    // logged below, and the default configuration is returned.
                    if (strName == "CustomerConfiguration")
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                        testCustomerConfiguration = (CustomerConfiguration)serializer.Deserialize(xmlReader1);
                    }
                    else
                    {
                        throw (new NotSupportedException("Unexpected: " + xmlReader1.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.LoadConfiguration()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);
            }

            return testCustomerConfiguration;
        }


        /// <summary>
        /// This function retrieves the {Customer} entity details by the {Customer ID}.
        /// </summary>
        /// <param name="CustomerID">The unique {Customer ID} identifier.</param>
        /// <returns>If {True} then retrieval was successful. If {False} otherwise.</returns>
        public Boolean Get(Int64 CustomerID)
        {
            Boolean bStatus = false;

            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                DataTable dtCustomer = dalCustomer.GetCustomer(CustomerID);

                // A null table or a null row collection gives false without logging. An empty
                // table also gives false, through the unchanged bStatus.
                if (dtCustomer == null)
                    return false;

                if (dtCustomer.Rows == null)
                    return false;

                if (dtCustomer.Rows.Count > 0)
                {
                    // Only the first row is used if the lookup returns several.
                    Int64 tempCustomerID = Convert.ToInt64(dtCustomer.Rows[0]["CustomerID"].ToString());
                    String tempCustomerName = dtCustomer.Rows[0]["CustomerName"].ToString();
                    String tempCustomerDescription = dtCustomer.Rows[0]["CustomerDesc"].ToString();
                    Boolean tempCustomerEnable = Convert.ToBoolean(dtCustomer.Rows[0]["CustomerEnable"].ToString());

                    XmlDocument tempConfigurationXML = new XmlDocument();
                    // Setting the resolver to null stops LoadXml from fetching external DTDs or
                    // entities named in the stored configuration text.
                    tempConfigurationXML.XmlResolver = null;
                    try 
                    {
                        tempConfigurationXML.LoadXml(dtCustomer.Rows[0]["CustomerConfiguration"].ToString());
                    }
                    catch (Exception ex)
                    {
                        String strError = "OBRITO.Customer.Get(" + CustomerID.ToString() + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                        // When the stored text is not well-formed XML, a freshly serialised
                        // default configuration is used so that the customer still loads.
                        XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                        System.IO.TextWriter xmlWriter = new System.IO.StringWriter();
                        CustomerConfiguration configuration = new CustomerConfiguration();
                        serializer.Serialize(xmlWriter, configuration);
                        tempConfigurationXML.LoadXml(xmlWriter.ToString());
                    }

                    // Fields are assigned only after every column has parsed, so a conversion
                    // failure in those columns leaves this instance unchanged.
                    this._customerID = tempCustomerID;
                    this._customerName = tempCustomerName;
                    this._customerDescription = tempCustomerDescription;
                    this._customerEnable = tempCustomerEnable;
                    this._customerConfiguration = LoadConfiguration(tempConfigurationXML);

                    // If loading sites or jobs fails, the lists are left as they were, and the
                    // method still returns true.
                    List<Site> siteList = new List<Site>();
                    Site testSite = new Site();
                    if (testSite.GetAll(this, out siteList) == true)
                    {
                        this._siteList = siteList;
                    }

                    List<Job> jobList = new List<Job>();
                    Job testJob = new Job();
                    if (testJob.GetAll(this, out jobList) == true)
                    {
                        this._jobList = jobList;
                    }

                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.Get(" + CustomerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function retrieves the {Customer} entity details by the {Customer Name}.
        /// </summary>
        /// <param name="CustomerName">The unique {Customer Name} identifier.</param>
        /// <returns>If {True} then retrieval was successful. If {False} otherwise.</returns>
        public Boolean Get(String CustomerName)
        {
            Boolean bStatus = false;

            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                // This follows the same steps as Get by identifier, but the row is looked up by
                // name through the data layer's Find.
                DataTable dtCustomer = dalCustomer.Find(CustomerName);

                if (dtCustomer == null)
                    return false;

                if (dtCustomer.Rows == null)
                    return false;

                if (dtCustomer.Rows.Count > 0)
                {
                    Int64 tempCustomerID = Convert.ToInt64(dtCustomer.Rows[0]["CustomerID"].ToString());
                    String tempCustomerName = dtCustomer.Rows[0]["CustomerName"].ToString();
                    String tempCustomerDescription = dtCustomer.Rows[0]["CustomerDesc"].ToString();
                    Boolean tempCustomerEnable = Convert.ToBoolean(dtCustomer.Rows[0]["CustomerEnable"].ToString());

                    XmlDocument tempConfigurationXML = new XmlDocument();
                    tempConfigurationXML.XmlResolver = null;
                    try 
                    {
                        tempConfigurationXML.LoadXml(dtCustomer.Rows[0]["CustomerConfiguration"].ToString());
                    }
                    catch (Exception ex)
                    {
                        String strError = "OBRITO.Customer.Get(" + CustomerName + ")";
                        WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                        XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                        System.IO.TextWriter xmlWriter = new System.IO.StringWriter();
                        CustomerConfiguration configuration = new CustomerConfiguration();
                        serializer.Serialize(xmlWriter, configuration);
                        tempConfigurationXML.LoadXml(xmlWriter.ToString());
                    }

                    this._customerID = tempCustomerID;
                    this._customerName = tempCustomerName;
                    this._customerDescription = tempCustomerDescription;
                    this._customerEnable = tempCustomerEnable;
                    this._customerConfiguration = LoadConfiguration(tempConfigurationXML);

                    List<Site> siteList = new List<Site>();
                    Site testSite = new Site();
                    if (testSite.GetAll(this, out siteList) == true)
                    {
                        this._siteList = siteList;
                    }

                    List<Job> jobList = new List<Job>();
                    Job testJob = new Job();
                    if (testJob.GetAll(this, out jobList) == true)
                    {
                        this._jobList = jobList;
                    }

                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.Get(" + CustomerName + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function retrieves all the {Customer} entities from the data source.
        /// </summary>
        /// <param name="newCustomerList">The list of retrieved {Customer} entities.</param>
        /// <returns>If {True} then retrieval was successful. If {False} otherwise.</returns>
        public Boolean GetAll(out List<Customer> newCustomerList)
        {
            newCustomerList = new List<Customer>();
            Boolean bStatus = false;

            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                DataTable dtCustomer = dalCustomer.GetAllCustomers();

                // A row that throws during conversion stops the whole loop. The out list then
                // holds the customers built so far, and the method returns false.
                foreach (DataRow dr1 in dtCustomer.Rows)
                {
                    //
                    // Retrieve the relevent data structures from the submitted DAL class. 
                    // Convert it if it is of another type.
                    // 
                    Int64 tempCustomerID = Convert.ToInt64(dr1["CustomerID"].ToString());
                    String tempCustomerName = dr1["CustomerName"].ToString();
                    String tempCustomerDescription = dr1["CustomerDesc"].ToString();
                    Boolean tempCustomerEnable = Convert.ToBoolean(dr1["CustomerEnable"].ToString());

                    XmlDocument tempConfigurationXML = new XmlDocument();
                    // Setting the resolver to null stops stored configuration text from pulling in
                    // external resources.
                    tempConfigurationXML.XmlResolver = null;
                    try
                    {
                        tempConfigurationXML.LoadXml(dr1["CustomerConfiguration"].ToString());
                    }
                    catch (Exception ex)
                    {
                        String strError = "OBRITO.Customer.GetAll()";
                        WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                        XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                        System.IO.TextWriter xmlWriter = new System.IO.StringWriter();
                        CustomerConfiguration configuration = new CustomerConfiguration();
                        serializer.Serialize(xmlWriter, configuration);
                        tempConfigurationXML.LoadXml(xmlWriter.ToString());
                    }

                    //
                    // Create a new {Customer} instance to models the customer entity in the
                    // service layer.
                    //
                    Customer newCustomer = new Customer();
                    newCustomer._customerID = tempCustomerID;
                    newCustomer._customerName = tempCustomerName;
                    newCustomer._customerDescription = tempCustomerDescription;
                    newCustomer._customerEnable = tempCustomerEnable;
                    newCustomer._customerConfiguration = LoadConfiguration(tempConfigurationXML);

                    List<Site> siteList = new List<Site>();
                    Site testSite = new Site();
                    // Each customer is assigned its own loaded site and job lists. When a load
                    // fails, that customer keeps the empty lists from its constructor.
                    if (testSite.GetAll(newCustomer, out siteList) == true)
                    {
                        newCustomer._siteList = siteList;
                    }

                    List<Job> jobList = new List<Job>();
                    Job testJob = new Job();
                    if (testJob.GetAll(newCustomer, out jobList) == true)
                    {
                        newCustomer._jobList = jobList;
                    }

                    //
                    // Add the new {Customer} entity into the entity list.
                    // 
                    newCustomerList.Add(newCustomer);
                }
                
                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.GetAll()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// Returns the first site with a matching identifier, or null. This throws if siteList is
        /// null.
        /// </summary>
        public Site FindSite(Int64 newSiteID)
        {
            Site resultSite = null;

            foreach (Site findSite in siteList)
            {
                if (findSite.siteID == newSiteID)
                {
                    return findSite;
                }
            }

            return resultSite;
        }


        /// <summary>
        /// Returns the first site whose name matches exactly with ordinal, case-sensitive
        /// comparison, or null when none matches.
        /// </summary>
        public Site FindSite(String newSiteName)
        {
            Site resultSite = null;

            foreach (Site findSite in siteList)
            {
                if (findSite.siteName == newSiteName)
                {
                    return findSite;
                }
            }

            return resultSite;
        }

        /// <summary>
        /// Returns the first job with a matching identifier, or null. This throws if jobList is
        /// null.
        /// </summary>
        public Job FindJob(Int64 newJobID)
        {
            Job resultJob = null;

            foreach (Job findJob in jobList)
            {
                if (findJob.jobID == newJobID)
                {
                    return findJob;
                }
            }

            return resultJob;
        }


        /// <summary>
        /// Returns the first job whose name matches exactly with ordinal, case-sensitive
        /// comparison, or null when none matches.
        /// </summary>
        public Job FindJob(String newJobName)
        {
            Job resultJob = null;

            foreach (Job findJob in jobList)
            {
                if (findJob.jobName == newJobName)
                {
                    return findJob;
                }
            }

            return resultJob;
        }


        /// <summary>
        /// This function adds the {Customer} entity into the data source.
        /// </summary>
        /// <returns>If {True} the addition of the record was successful. If {False} otherwise.</returns>
        public Boolean Add()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                // The configuration is stored as XML text produced by XmlSerializer. This is the
                // form LoadConfiguration expects to read back.
                XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                System.IO.TextWriter xmlWriter = new System.IO.StringWriter();
                serializer.Serialize(xmlWriter, this.customerConfiguration);

                XmlDocument xmlConfiguration = new XmlDocument();
                xmlConfiguration.LoadXml(xmlWriter.ToString());

                Int64 tempCustomerID;
                // The identifier is taken only when the data layer returns 0. Any other return
                // code leaves customerID at its old value, and this method reports false.
                if (dalCustomer.AddCustomer(this.customerName, this.customerDescription, this.customerEnable, xmlConfiguration, out tempCustomerID) == 0)
                {
                    this._customerID = tempCustomerID;
                    bStatus = true;
                }
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.Add(" + customerName + ", " + customerDescription + ", " + customerEnable.ToString() + ", " + customerConfiguration.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function adds the {Customer} entity into the data source together with
        /// its default guest and administrator roles and the administrator user.
        /// </summary>
        /// <returns>If {True} the addition was successful. If {False} otherwise.</returns>
        public Boolean ADD()
        {
            Boolean bStatus = false;

            try
            {
                // The customer must be inserted first so that the roles and the user can refer to
                // its identifier. If the insert fails, no roles or user are created.
                if (Add() == false)
                    return false;

                Role roleGuest = new Role();
                roleGuest.customer = this;
                roleGuest.RoleName = "Guest";
                roleGuest.RoleDescription = "Guest Role";
                roleGuest.RoleEnable = true;
                // The role is added before its permissions are attached because each association
                // needs the RoleID that Add assigns. UPDATE then saves the list.
                roleGuest.Add();
                roleGuest.PermissionList.Add(new RolePermissionAssoc(roleGuest.RoleID, 1));
                roleGuest.PermissionList.Add(new RolePermissionAssoc(roleGuest.RoleID, 3));
                roleGuest.UPDATE();

                Role roleAdministrator = new Role();
                roleAdministrator.customer = this;
                roleAdministrator.RoleName = "Admin";
                roleAdministrator.RoleDescription = "Administrator Role";
                roleAdministrator.RoleEnable = true;
                roleAdministrator.Add();
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 1));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 3));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 4));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 5));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 6));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 9));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 11));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 12));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 13));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 14));
                roleAdministrator.PermissionList.Add(new RolePermissionAssoc(roleAdministrator.RoleID, 15));
                roleAdministrator.UPDATE();

                // The administrator account uses defaultPassword, which must be set before this
                // call. It is bound to the Admin role created above.
                User userAdmin = new User(this, roleAdministrator, "Admin", "Administrator", String.Empty, true, User.eAuthenticationTypes.Local, defaultPassword, null);
                userAdmin.Add();

                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.ADD()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function updates the {Customer} entity in the data source.
        /// </summary>
        /// <returns>If {True} the update of the record was successful. If {False} otherwise.</returns>
        public Boolean Update()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                XmlSerializer serializer = new XmlSerializer(typeof(CustomerConfiguration));
                System.IO.TextWriter xmlWriter = new System.IO.StringWriter();
                serializer.Serialize(xmlWriter, this.customerConfiguration);

                XmlDocument xmlConfiguration = new XmlDocument();
                xmlConfiguration.LoadXml(xmlWriter.ToString());

                // The data layer's return value is ignored, so this reports true whenever no
                // exception is thrown.
                dalCustomer.UpdateCustomer(this.customerID, this.customerName, this.customerDescription, this.customerEnable, xmlConfiguration);

                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.UpdateCustomer(" + customerID.ToString() + ", " + customerName + ", " + customerDescription + ", " + customerEnable.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function removes the {Customer} entity from the data source.
        /// </summary>
        /// <returns>If {True} the removal of the record was successful. If {False} otherwise.</returns>
        public Boolean Remove()
        {
            Boolean bStatus = false;
            try
            {
                WELBERIA.Customer dalCustomer = new WELBERIA.Customer();

                // Only the customer row is removed here. REMOVE deletes the dependent jobs, sites,
                // users and roles first.
                dalCustomer.RemoveCustomer(this.customerID);

                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.RemoveCustomer(" + customerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }


        /// <summary>
        /// This function removes the {Customer} from the data source.
        /// </summary>
        /// <returns>If {True} the deletion of the record was successful. If {False} otherwise.</returns>
        public Boolean REMOVE()
        {
            Boolean bStatus = false;
            try
            {
                // A failed child removal stops the removal and returns false, so the customer
                // row is kept.
                foreach (Job job in jobList)
                {
                    if (job.Remove() == false)
                        return false;
                }

                foreach (Site site in siteList)
                {
                    if (site.Remove() == false)
                        return false;
                }

                // Users are removed before roles because each user refers to a role.
                List<User> userList = new List<User>();
                User userModel = new User();
                userModel.GetAll(this, out userList);
                foreach (User user in userList)
                {
                    if (user.Remove() == false)
                        return false;
                }

                List<Role> roleList = new List<Role>();
                Role roleModel = new Role();
                roleModel.GetAll(this, out roleList);
                foreach (Role role in roleList)
                {
                    if (role.REMOVE() == false)
                        return false;
                }

                // The customer row is deleted last, after every record that refers to it.
                if (Remove() == false)
                    return false;

                bStatus = true;
            }
            catch (Exception ex)
            {
                String strError = "OBRITO.Customer.REMOVE(" + customerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strError);

                bStatus = false;
            }

            return bStatus;
        }

        #endregion
    }
}
