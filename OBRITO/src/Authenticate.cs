/*
 * Checks a user name and password against a directory server. The caller first stores the domain,
 * user, password and authentication type through the setters, and then calls Login. Login binds a
 * DirectoryEntry with those values and runs a one-result search. Any exception makes it return
 * false.
 */
using System;
using System.DirectoryServices;

namespace OBRITO
{
    /// <summary>
    /// Authenticate with LDAP
    /// </summary>
    public class Authenticate
    {
        private string strUser;
        private string strPass;
        private string strDomain;
        private AuthenticationTypes atAuthentType;
        public Authenticate()
        {
        }
        //Import user domain
        public bool SetDomain(string strValue)
        {
            // An empty value returns false and keeps whatever was stored before. A null value
            // throws here, because the setter does not catch it.
            if (strValue.Length <= 0)
            {
                return false;
            }
            strDomain = "LDAP://" + strValue;
            return true;
        }
        //Import user Name
        public bool SetUser(string strValue)
        {
            if (strValue.Length <= 0)
            {
                return false;
            }
            strUser = strValue;
            return true;
        }
        //Import user Password
        public bool SetPass(string strValue)
        {
            if (strValue.Length <= 0)
            {
                return false;
            }
            strPass = strValue;
            return true;
        }

        /// <summary>
        /// true selects Encryption and false selects Secure. If this is never called, the field
        /// keeps its default value 0, which is AuthenticationTypes.None.
        /// </summary>
        public void SetAuthenticationType(bool bValue)
        {
            if (bValue == true)
            {
                atAuthentType = AuthenticationTypes.Encryption;
            }
            else
            {
                atAuthentType = AuthenticationTypes.Secure;
            }
        }

        #region Login function
        /// <summary>
        /// Check to see if user name and password are valid in the Domain(LDAP)
        /// </summary>
        /// <returns></returns>
        public bool Login()
        {
            try
            {
                using (DirectoryEntry entry = new DirectoryEntry())
                {
                    using (DirectorySearcher Searcher = new DirectorySearcher())
                    {
                        entry.AuthenticationType = atAuthentType;
                        entry.Path = strDomain;
                        entry.Username = strUser;
                        entry.Password = strPass;

                        //timeout at one minute           
                        Searcher.ClientTimeout = new TimeSpan(0, 1, 0);
                        Searcher.SearchRoot = entry;
                        // The search makes the entry bind with the stored credentials, and a
                        // rejected bind throws to the catch. Login returns true whenever FindOne
                        // completes, whether or not it finds an entry.
                        Searcher.FindOne();
                        entry.Close();
                        entry.Dispose();
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                string strParams = "OBRITO.Authenticate.Login(" + strDomain + ", " + strUser + ", " + strPass + "): Exception: " + exc.Message;
            }
            // Reached only through the catch, so any failure during binding or searching gives
            // false.
            return false;
        }
        #endregion
    }//Authenticate
}//OBRITO
