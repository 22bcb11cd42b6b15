/*
 * Reads and writes per-user settings, each identified by a user, a component number and a
 * parameter number, with the value kept as text. Every method creates a WELBERIA.UserConfiguration
 * data-access object and turns the rows it returns into instances of this class. Failures inside
 * the try blocks are passed to WELBERIA.ExceptionLog.AddExceptionLog, and the method then returns
 * false, an empty string or 0 instead of the exception. Get also copies the row it finds into the
 * current instance, and GetBoolean and GetString are built on top of Get. Add, Update and Remove
 * send this instance's own fields, so those fields must be set first, for example through the
 * four-argument constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace OBRITO
{
    /// <summary>
    /// One setting row; the combination of user, component and parameter is what Get, Update and
    /// Remove use to find it.
    /// </summary>
    public class UserConfiguration
    {
        private User _user;
        /// <summary>
        /// Stored as Int64 and cast to the enum only when read, and that cast does no checking, so
        /// a number with no named member comes back as an unnamed enum value.
        /// </summary>
        private Int64 _componentID;
        private Int64 _parameterID;
        private String _parameterValue;

        /// <summary>
        /// These numbers are cast to Int64 and sent to the data layer as ParameterID, so
        /// renumbering a member would make reads look up a different ID from the one earlier Add
        /// calls stored.
        /// </summary>
        public enum eParameters
        {
            ApplicationThemeName    = 10,

            ShowDisabledCustomers   = 100,
            ShowDisabledTaskGroups  = 101,
            ShowDisabledTasks       = 102,
            ShowDisabledTriggers    = 103,
            ShowDisabledActions     = 104,

            ShowDisabledSites       = 110,
            ShowDisabledProvers     = 111,
            ShowDisabledMeters      = 112,

            ShowDisabledUsers       = 113
        };
        public enum eComponents
        {
            View  = 10
        };

        /// <summary>
        /// Read-only, but Get reloads this User object in place through _user.Get.
        /// </summary>
        public User user
        {
            get
            {
                return this._user;
            }
        }
        public UserConfiguration.eComponents componentID
        {
            get
            {
                return (UserConfiguration.eComponents)this._componentID;
            }
        }
        public UserConfiguration.eParameters parameterID
        {
            get
            {
                return (UserConfiguration.eParameters)this._parameterID;
            }
        }
        public String parameterValue
        {
            get
            {
                return this._parameterValue;
            }
            set
            {
                this._parameterValue = value;
            }
        }

        /// <summary>
        /// Creates an empty User so that GetAll and Get can call _user.Get on it without a null
        /// check; both IDs start at 0.
        /// </summary>
        public UserConfiguration()
        {
            this._user = new User();
            this._componentID = 0;
            this._parameterID = 0;
            this._parameterValue = String.Empty;
        }
        public UserConfiguration(User newUser, Int64 newComponentID, Int64 newParameterID, String newParameterValue)
        {
            this._user = newUser;
            this._componentID = newComponentID;
            this._parameterID = newParameterID;
            this._parameterValue = newParameterValue;
        }

        /// <summary>
        /// Does not use or change the current instance; each row becomes a new instance. If an
        /// exception happens partway through, the list keeps the rows added before the failure, yet
        /// the method returns false.
        /// </summary>
        public  Boolean GetAll(User newUser, out List<UserConfiguration> newUserConfigurationList)
        {
            Boolean retValue = false;

            newUserConfigurationList = new List<UserConfiguration>();

            try
            {
                // A userID of 0 means no user, so the method returns false with an empty list and
                // makes no database call.
                if (newUser.userID == 0)
                {
                    return false;
                }

                WELBERIA.UserConfiguration dataAccess = new WELBERIA.UserConfiguration();

                foreach (DataRow row in dataAccess.GetAll(newUser.userID).Rows)
                {
                    // Each value goes through ToString and then Convert; a DBNull becomes "",
                    // which Convert.ToInt64 rejects with a FormatException, and that sends the
                    // whole call to the catch block.
                    Int64 newUserID         = Convert.ToInt64(row["UserID"].ToString());
                    Int64 newComponentID    = Convert.ToInt64(row["ComponentID"].ToString());
                    Int64 newParameterID    = Convert.ToInt64(row["ParameterID"].ToString());
                    String newParameterValue= row["ParameterValue"].ToString();

                    UserConfiguration newUserConfiguration = new UserConfiguration();

                    // Every row starts a separate load of its User.
                    newUserConfiguration._user.Get(newUserID);
                    newUserConfiguration._componentID   = newComponentID;
                    newUserConfiguration._parameterID   = newParameterID;
                    newUserConfiguration._parameterValue= newParameterValue;

                    newUserConfigurationList.Add(newUserConfiguration);
                }

                retValue = true;
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.GetAll(" + newUser.userID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
                retValue = false;
            }

            return retValue;
        }
        /// <summary>
        /// Returns the ParameterValue text of the first matching row. It returns String.Empty for
        /// UserID 0, a null table, no rows or an exception, so callers cannot tell a missing
        /// setting from a stored empty value.
        /// </summary>
        public String Get(Int64 UserID, UserConfiguration.eComponents ComponentID, UserConfiguration.eParameters ParameterID)
        {
            try
            {
                if (UserID == 0)
                {
                    return String.Empty;
                }

                WELBERIA.UserConfiguration dataAccess = new WELBERIA.UserConfiguration();

                DataTable dataTable = dataAccess.Get(UserID, (Int64)ComponentID, (Int64)ParameterID);

                if (dataTable == null)
                {
                    return String.Empty;
                }
                if (dataTable.Rows == null)
                {
                    return String.Empty;
                }
                if (dataTable.Rows.Count > 0)
                {
                    // Only the first row is read, even if the table has more than one.
                    Int64 UID = Convert.ToInt64(dataTable.Rows[0]["UserID"].ToString());
                    Int64 CID = Convert.ToInt64(dataTable.Rows[0]["ComponentID"].ToString());
                    Int64 PID = Convert.ToInt64(dataTable.Rows[0]["ParameterID"].ToString());
                    String PV = dataTable.Rows[0]["ParameterValue"].ToString();

                    // Side effect: the current instance takes on the found row, replacing its
                    // earlier user, IDs and value.
                    this._user.Get(UID);
                    this._componentID = CID;
                    this._parameterID = PID;
                    this._parameterValue = PV;

                    return PV;
                }
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.Get(" + UserID.ToString() + ", " + ComponentID.ToString() + ", " + ParameterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
            }

            return String.Empty;
        }
        /// <summary>
        /// Returns true only when the stored text parses as a Boolean. Example: stored "True" gives
        /// true with bParameterValue true; no row gives "", which fails TryParse, so the result is
        /// false with bParameterValue false.
        /// </summary>
        public Boolean GetBoolean(Int64 UserID, UserConfiguration.eComponents ComponentID, UserConfiguration.eParameters ParameterID, out Boolean bParameterValue)
        {
            Boolean bRetVal = false;

            bParameterValue = false;

            try
            {
                if (UserID == 0)
                {
                    return false;
                }

                Boolean bVal;
                String sVal = String.Empty;

                sVal = this.Get(UserID, ComponentID, ParameterID);

                // Boolean.TryParse accepts "true" or "false" in any letter case with surrounding
                // white space, and nothing else, so "1" or "yes" counts as failure.
                if (Boolean.TryParse(sVal, out bVal))
                {
                    bParameterValue = bVal;
                    bRetVal = true;
                }
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.GetBoolean(" + UserID.ToString() + ", " + ComponentID.ToString() + ", " + ParameterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
            }

            return bRetVal;
        }
        /// <summary>
        /// Returns true whenever UserID is not 0. Get catches its own exceptions, so a missing row
        /// still gives true with sParameterValue set to String.Empty.
        /// </summary>
        public Boolean GetString(Int64 UserID, UserConfiguration.eComponents ComponentID, UserConfiguration.eParameters ParameterID, out String sParameterValue)
        {
            Boolean bRetVal = false;

            sParameterValue = String.Empty;

            try
            {
                if (UserID == 0)
                {
                    return false;
                }

                sParameterValue = this.Get(UserID, ComponentID, ParameterID);

                bRetVal = true;
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.GetString(" + UserID.ToString() + ", " + ComponentID.ToString() + ", " + ParameterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
            }

            return bRetVal;
        }
        /// <summary>
        /// Sends the enum IDs back as Int64 and returns whatever number the data layer gives back,
        /// or 0 if an exception was caught.
        /// </summary>
        public Int64 Add()
        {
            Int64 newID = 0;
            try
            {
                WELBERIA.UserConfiguration dataAccess = new WELBERIA.UserConfiguration();

                newID = dataAccess.Add(this.user.userID, (Int64)this.componentID, (Int64)this.parameterID, this.parameterValue);
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.Add(" + this.user.userID.ToString() + ", " + this.componentID.ToString() + ", " + this.parameterID.ToString() + ", " + this.parameterValue + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
            }
            return newID;

        }
        /// <summary>
        /// Sends the whole user, component and parameter key along with the new value; returns the
        /// data layer's result, or 0 after a caught exception.
        /// </summary>
        public Int64 Update()
        {
            Int64 retID = 0;
            try
            {
                WELBERIA.UserConfiguration dataAccess = new WELBERIA.UserConfiguration();

                retID = dataAccess.Update(this.user.userID, (Int64)this.componentID, (Int64)this.parameterID, this.parameterValue);
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.Update(" + this.user.userID.ToString() + ", " + this.componentID.ToString() + ", " + this.parameterID.ToString() + ", " + this.parameterValue + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
            }
            return retID;
        }
        /// <summary>
        /// Returns true as soon as the data-layer call finishes without an exception; it does not
        /// check whether any row was actually deleted.
        /// </summary>
        public Boolean Remove()
        {
            Boolean bIsOK = false;

            try
            {
                WELBERIA.UserConfiguration dataAccess = new WELBERIA.UserConfiguration();

                dataAccess.Remove(this.user.userID, (Int64)this.componentID, (Int64)this.parameterID);

                bIsOK = true;
            }
            catch (Exception ex)
            {
                String sFunctionParameters = "OBRITO.UserConfiguration.Remove(" + this._user.userID.ToString() + this._componentID.ToString() + this._parameterID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sFunctionParameters);
                bIsOK = false;
            }

            return bIsOK;
        }
    }
}
