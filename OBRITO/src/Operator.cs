/*
 * Represents one operator entry of a site, built either by decoding a 28-register block or by
 * reading rows from the site operator table, and written back to that table through Merge. The
 * register constructor is the only path that sets valid to true; objects from the default
 * constructor or from GetAll keep it false. The roles, map and password fields are nullable: a
 * zero register value or a null column both end up as null rather than zero, and Merge passes
 * those nulls on to the table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using GallaTia;
using static OBRITO.ConfigurationEnumerations;

namespace OBRITO
{
    public class Operator
    {
        public enum eOperatorID
        {
            Null = 0,
            EAFC = 1,
            backplane = 2,
            DefaultAdmin = 3
        }
        /// <summary>
        /// Register offsets within the 28-register block; the register constructor uses the same
        /// numbers directly, with aAuth marking the two registers read into the map field.
        /// </summary>
        private enum eOperator
        {
            aOtag = 0,
            aOnbr = 0x000008,
            aRole = 0x000009,
            aAuth = 0x00000A,
            aPswd = 0x00000C,
            aOnam = 0x00000D
        }

        /// <summary>
        /// Matches the decoded layout: the name starts at register 13 and spans 15 registers, so 13
        /// + 15 = 28.
        /// </summary>
        public const int operator_length = 28;

        //members
        private long _siteID;
        private DateTime _siteOperatorDateTime;
        private eQuality _Quality;
        private ushort _Vrsn;
        private string _Otag;
        private int? _nbr;
        private int? _roles;
        private uint? _map;
        private int? _password;
        private string _name;
        private bool _valid;

        //properties
        public string OperatorTag
        {
            get { return _Otag; }
        }

        public int? OperatorNumber
        {
            get { return _nbr; }
        }

        public string OperatorName
        {
            get { return _name; }
        }

        public long SiteID
        {
            get { return _siteID; }
            set { _siteID = value; }
        }

        public DateTime SiteOperatorDateTime
        {
            get { return _siteOperatorDateTime; }
            set { _siteOperatorDateTime = value; }
        }

        public bool valid
        {
            get { return _valid; }
        }

        //constructor
        public Operator()
        {
            _siteID = 0;
            _siteOperatorDateTime = DateTime.UtcNow;
            _Quality = eQuality.None_No_Value;
            _Vrsn = 0x0401;
            _Otag = string.Empty;
            _nbr = null;
            _roles = null;
            _map = null;
            _password = null;
            _name = string.Empty;
            _valid = false;
        }

        /// <summary>
        /// Reads registers 0 to 27 of nRegValues with no bounds checks and no try block, so an
        /// array shorter than 28 throws to the caller. Quality is set to Good_Non_Specific here,
        /// unlike in the default constructor.
        /// </summary>
        public Operator(ushort Vrsn, bool bSwapW, bool bSwapB, ushort[] nRegValues)
        {
            _siteID = 0;
            _siteOperatorDateTime = DateTime.UtcNow;
            _Quality = eQuality.Good_Non_Specific;
            _Vrsn = Vrsn;
            int n = 0x0008;
            int i = 0;
            // The tag takes eight registers starting at 0; bSwapB goes to the string reads and
            // bSwapW only to the 32-bit read.
            _Otag = Util.GetString(_Vrsn, bSwapB, n, i, nRegValues);
            i = 0x0008;
            _nbr = (int)nRegValues[i]; //already a binary value
            i = 0x0009;
            _roles = null;
            int nEvalOfRoles = (int)nRegValues[i];
            // A roles value of zero is kept as null, while the operator number above is stored
            // even when zero.
            if (nEvalOfRoles > 0)
            {
                _roles = nEvalOfRoles;
            }
            i = 0x000A;
            _map = null;
            // The map combines registers 10 and 11, passed to GetUInt32 with the higher index
            // first; zero is again turned into null.
            uint nEvalOfMap = Util.GetUInt32(bSwapW, nRegValues[i + 1], nRegValues[i]);
            if (nEvalOfMap > 0)
            {
                _map = nEvalOfMap;
            }
            i = 0x000C;
            _password = null;
            // Reuses nEvalOfRoles to hold the password register; zero becomes null.
            nEvalOfRoles = (int)nRegValues[i];
            if (nEvalOfRoles > 0)
            {
                _password = nEvalOfRoles;
            }
            i = 0x000D;
            n = 0x0007 + 0x0008;
            _name = Util.GetString(_Vrsn, bSwapB, n, i, nRegValues);
            _valid = true;
        }

        //methods
        public bool GetAll(Site newSite, out List<Operator> newOperatorList)
        {
            newOperatorList = new List<Operator>();
            bool bRv = false;
            try
            {
                WELBERIA.SiteOperator db = new WELBERIA.SiteOperator();
                DataTable myTable = db.Get(newSite.siteID);
                foreach (DataRow row in myTable.Rows)
                {
                    //SiteID is also newSite.siteID and is known - therefore not tested here as a condition
                    long nSiteID = Convert.ToInt64(row["SiteID"].ToString());
                    DateTime nSOdt = Convert.ToDateTime(row["SiteOperatorDateTime"].ToString());
                    long nQuality = Convert.ToInt64(row["QualityID"].ToString());

                    //check these values for being null to preserve column nulls in the table
                    string sOtag = string.Empty;
                    // A database null turns into an empty string through DBNull.ToString, so this
                    // empty check is what maps null columns to null fields.
                    if (row["Otag"].ToString() != string.Empty)
                    {
                        sOtag = row["Otag"].ToString();
                    }
                    int? nOperatorNbr = null;
                    if (row["Onbr"].ToString() != string.Empty)
                    {
                        nOperatorNbr = Convert.ToInt32(row["Onbr"].ToString());
                    }
                    int? nOperatorRoles = null;
                    if (row["Role"].ToString() != string.Empty)
                    {
                        nOperatorRoles = Convert.ToInt32(row["Role"].ToString());
                    }
                    uint? nOperatorAuthorizationBits = null;
                    if (row["Auth"].ToString() != string.Empty)
                    {
                        nOperatorAuthorizationBits = Convert.ToUInt32(row["Auth"].ToString());
                    }
                    int? nOperatorPassword = null;
                    if (row["Pswd"].ToString() != string.Empty)
                    {
                        nOperatorPassword = Convert.ToInt32(row["Pswd"].ToString());
                    }
                    string sOperatorName = string.Empty;
                    if (row["Onam"].ToString() != string.Empty)
                    {
                        sOperatorName = row["Onam"].ToString();
                    }
                    // The default constructor leaves _Vrsn at 0x0401 and valid false; only the
                    // columns read here overwrite its fields.
                    Operator newOperator = new Operator();
                    newOperator._siteID = nSiteID;
                    newOperator._siteOperatorDateTime = nSOdt;
                    newOperator._Quality = (eQuality)nQuality;
                    newOperator._Otag = sOtag;
                    newOperator._nbr = nOperatorNbr;
                    newOperator._roles = nOperatorRoles;
                    newOperator._map = nOperatorAuthorizationBits;
                    newOperator._password = nOperatorPassword;
                    newOperator._name = sOperatorName;
                    newOperatorList.Add(newOperator);
                }
                bRv = true;
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.Operator.GetAll()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                bRv = false;
            }
            return bRv;
        }

        /// <summary>
        /// Sends every stored field, nulls included, to the database layer and reports success only
        /// when it returns 0; any other return value or an exception gives false.
        /// </summary>
        public bool Merge()
        {
            bool bRv = false;
            try
            {
                long nRs = 0;
                WELBERIA.SiteOperator db = new WELBERIA.SiteOperator();
                nRs = db.Merge(
                        _siteID,
                        _siteOperatorDateTime,
                        (long)_Quality,
                        _Otag,
                        _nbr,
                        _roles,
                        _map,
                        _password,
                        _name
                        );
                bRv = (nRs == 0 ? true : false);
            }
            catch (Exception ex)
            {
                string strF = "OBRITO.Operator.Merge()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                bRv = false;
            }
            return bRv;
        }
    }
}
