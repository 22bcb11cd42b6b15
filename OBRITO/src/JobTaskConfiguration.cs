/*
 * Holds a single validity flag, serialized as the XML attribute bValid under a
 * JobTaskConfiguration root. A copy constructor backs Clone, and Equals compares only that flag.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("JobTaskConfiguration")]
    public class JobTaskConfiguration : System.IEquatable<JobTaskConfiguration>
    {
        // constructor
        public JobTaskConfiguration()
        {
            bValid = false;
        }

        public JobTaskConfiguration(JobTaskConfiguration newJobTaskConfiguration)
        {
            // Reading bValid from a null argument throws here, and this constructor has no catch
            // to absorb it.
            bValid = newJobTaskConfiguration.bValid;
        }

        public JobTaskConfiguration Clone()
        {
            return new JobTaskConfiguration(this);
        }
        // methods
        public bool Equals(JobTaskConfiguration testConfiguration)
        {
            try
            {
                if (bValid != testConfiguration.bValid)
                    return false;

                return true;                
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.JobTaskConfiguration.Equals()";
                // Any exception, for example a null testConfiguration, is logged with this method
                // name and Equals answers false.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        // public properties
        [System.Xml.Serialization.XmlAttribute("bValid")]
        public bool bValid { get; set; }
    }
}
