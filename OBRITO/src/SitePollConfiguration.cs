/*
 * Holds one site's polling selection, serialized to XML as two attributes: a site identifier and a
 * bit mask in which each eSiteDataType value names a bit position. The constructor turns on all
 * five data-type bits, and Equals treats two instances as equal when both fields match.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Serialization;

namespace OBRITO
{
    [Serializable, XmlRoot("SitePollConfiguration")]
    public class SitePollConfiguration : System.IEquatable<SitePollConfiguration>
    {
        #region Constructor
        public SitePollConfiguration()
        {
            this.siteID = 0;
            // Each enum value is a shift count: Configuration sets bit 0 (1) and DailyHistory sets
            // bit 4 (16), so the default mask is 1+2+4+8+16 = 31.
            this.siteDataMask = (1 << (int)eSiteDataType.Configuration) |
                    (1 << (int)eSiteDataType.Alarm) |
                    (1 << (int)eSiteDataType.Event) |
                    (1 << (int)eSiteDataType.HourlyHistory) |
                    (1 << (int)eSiteDataType.DailyHistory);
        }
        #endregion
        #region Public Members

        public bool Equals(SitePollConfiguration testConfiguration)
        {
            try
            {
                // A null argument throws here; the catch logs it and returns false.
                if (this.siteID != testConfiguration.siteID)
                {
                    return false;
                }

                if (this.siteDataMask != testConfiguration.siteDataMask)
                {
                    return false;
                }

            }
            catch (Exception except)
            {
                String caller = "OBRITO.SitePollConfiguration.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(except, caller);
                return false;
            }
            return true;
        }
        #endregion
    
        #region public properties
        [XmlAttribute("siteID")]
        public long siteID { get; set; }
        [XmlAttribute("siteDataMask")]
        public Int32 siteDataMask { get; set; }
        #endregion

        #region public enums
        /// <summary>
        /// Possible site data to select from the Site Data Type column of the PollSchedule table.
        /// the values are defined here to provide an indexer in the ReadSitePollConfiguration
        /// method for getting the mask values
        /// </summary>
        public enum eSiteDataType
        {
            /// <summary>
            /// These values double as shift counts for siteDataMask, so renumbering changes what
            /// stored masks mean.
            /// </summary>
            Configuration = 0,
            Alarm = 1,
            Event = 2,
            HourlyHistory = 3,
            DailyHistory = 4
        }
        #endregion
    }
}
