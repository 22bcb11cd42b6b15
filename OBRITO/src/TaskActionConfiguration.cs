/*
 * Groups a validity flag with three nested settings objects, SitePollConfiguration,
 * ExportConfiguration and EmailConfiguration, each serialized as a child element. The copy
 * constructor backs Clone, and Equals compares the flag and then delegates to each nested Equals
 * in turn.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("TaskActionConfiguration")]
    public class TaskActionConfiguration : System.IEquatable<TaskActionConfiguration>
    {
        // constructor
        public TaskActionConfiguration()
        {
            bValid = false;
            // Each nested object is created up front so that Equals can call into it without a
            // null check.
            SitePollConfiguration = new SitePollConfiguration();
            ExportConfiguration = new ExportConfiguration();
            EmailConfiguration = new EmailConfiguration();
        }

        public TaskActionConfiguration(TaskActionConfiguration newTaskActionConfiguration)
        {
            // Copies the flag and the three nested properties by plain assignment; none of them is
            // cloned here. A null source throws.
            bValid = newTaskActionConfiguration.bValid;
            SitePollConfiguration = newTaskActionConfiguration.SitePollConfiguration;
            ExportConfiguration = newTaskActionConfiguration.ExportConfiguration;
            EmailConfiguration = newTaskActionConfiguration.EmailConfiguration;
        }

        public TaskActionConfiguration Clone()
        {
            return new TaskActionConfiguration(this);
        }
        // methods
        public bool Equals(TaskActionConfiguration testConfiguration)
        {
            try
            {
                if (bValid != testConfiguration.bValid)
                    return false;
                // A null nested object on this side throws and ends in the catch; a null on the
                // other side is passed on to the nested Equals.
                if (SitePollConfiguration.Equals(testConfiguration.SitePollConfiguration) == false)
                    return false;
                if (ExportConfiguration.Equals(testConfiguration.ExportConfiguration) == false)
                    return false;
                if (EmailConfiguration.Equals(testConfiguration.EmailConfiguration) == false)
                    return false;

                return true;                
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.TaskActionConfiguration.Equals()";
                // Any exception, including a null testConfiguration, is logged with this location
                // and the objects are treated as different.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        // public properties
        [System.Xml.Serialization.XmlAttribute("bValid")]
        public bool bValid { get; set; }

        [System.Xml.Serialization.XmlElement("SitePollConfiguration")]
        public SitePollConfiguration SitePollConfiguration { get; set; }
        [System.Xml.Serialization.XmlElement("ExportConfiguration")]
        public ExportConfiguration ExportConfiguration { get; set; }
        [System.Xml.Serialization.XmlElement("EmailConfiguration")]
        public EmailConfiguration EmailConfiguration { get; set; }
    }
}
