/*
 * Holds one platform record: ID, name, description and enable flag. The default constructor
 * supplies the built-in ControlLogix values, and the Get overloads overwrite all four fields from
 * the first row that WELBERIA returns for an ID or a name. The properties are read-only, so the
 * values change only through a constructor or Get; Module loads its platform by calling Get on its
 * own instance.
 */
using System;
using System.Data;
using WELBERIA;

namespace OBRITO
{
    public class Platform : IEquatable<Platform>
    {
        private const long PlatformName_Length = 64;
        private const long PlatformDescription_Length = 256;

        /// <summary>
        /// Platform ID assigned to every default-constructed Platform, and so to every new Module.
        /// </summary>
        public const long Platform_ControlLogix = 101;

        private long _platformID;
        public long platformID
        {
            get { return _platformID; }
        }

        private string _platformName;
        public string platformName
        {
            get { return _platformName; }
        }

        private string _platformDescription;
        public string platformDescription
        {
            get { return _platformDescription; }
        }
        private bool _platformEnable;
        public bool platformEnable
        {
            get { return _platformEnable; }
        }

        /// <summary>
        /// A Platform built this way equals any other default Platform under Equals until Get
        /// replaces its fields.
        /// </summary>
        public Platform()
        {
            _platformID = Platform_ControlLogix;
            _platformName = "MVI56E";
            _platformDescription = "ControlLogix";
            _platformEnable = true;
        }
        public Platform(long newPlatformID, string newPlatformName, string newPlatformDescription, bool newPlatformEnable)
        {
            _platformID = newPlatformID;
            _platformName = newPlatformName;
            _platformDescription = newPlatformDescription;
            _platformEnable = newPlatformEnable;
        }

        // Implement the IEquatable interface
        public bool Equals(Platform testPlatform)
        {
            // All four fields must match; a null argument throws inside the try and is logged and
            // returned as false.
            try
            {
                // Check to see if we have identical Platform properties
                if (platformID != testPlatform.platformID)
                {
                    return false;
                }
                if (platformName != testPlatform.platformName)
                {
                    return false;
                }
                if (platformDescription != testPlatform.platformDescription)
                {
                    return false;
                }
                if (platformEnable != testPlatform.platformEnable)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Platform.Equals()";
                ExceptionLog.AddExceptionLog(e, strMessage);
                return false;
            }

            // All tests for equality passed
            return true;
        }

        /// <summary>
        /// All four columns are converted before any field is written, so a conversion error leaves
        /// the object unchanged. A missing row also returns false with the previous values kept.
        /// </summary>
        public bool Get(long PlatformID)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Platform().GetPlatform(PlatformID);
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
                    long newPlatformID = Convert.ToInt64(data.Rows[0]["PlatformID"].ToString());
                    string newPlatformName = (string)data.Rows[0]["PlatformName"].ToString();
                    string newPlatformDesc = (string)data.Rows[0]["PlatformDesc"].ToString();
                    bool newPlatformEnable = Convert.ToBoolean(data.Rows[0]["PlatformEnable"].ToString());

                    _platformID = newPlatformID;
                    _platformName = newPlatformName;
                    _platformDescription = newPlatformDesc;
                    _platformEnable = newPlatformEnable;

                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Platform.Get(" + PlatformID.ToString() + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
            }
            return ret;
        }
        /// <summary>
        /// Same as Get(long), but the lookup is by name, and if several rows come back only the
        /// first is used.
        /// </summary>
        public bool Get(string PlatformName)
        {
            bool ret = false;
            try
            {
                DataTable data = new WELBERIA.Platform().Find(PlatformName);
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
                    long newPlatformID = Convert.ToInt64(data.Rows[0]["PlatformID"].ToString());
                    string newPlatformName = (string)data.Rows[0]["PlatformName"].ToString();
                    string newPlatformDesc = (string)data.Rows[0]["PlatformDesc"].ToString();
                    bool newPlatformEnable = Convert.ToBoolean(data.Rows[0]["PlatformEnable"].ToString());

                    _platformID = newPlatformID;
                    _platformName = newPlatformName;
                    _platformDescription = newPlatformDesc;
                    _platformEnable = newPlatformEnable;

                    ret = true;
                }
            }
            catch (Exception e)
            {
                string strMessage = "OBRITO.Platform.Get(" + PlatformName + ")";
                ExceptionLog.AddExceptionLog(e, strMessage);
            }
            return ret;
        }
    }
}
