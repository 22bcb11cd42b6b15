/*
 * Holds a single validity flag, serialized as the XML attribute bValid under a
 * CustomerConfiguration root. A copy constructor backs Clone, and Equals compares only that flag.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("CustomerConfiguration")]
    public class CustomerConfiguration : System.IEquatable<CustomerConfiguration>
    {
        // constructor
        public CustomerConfiguration()
        {
            bValid = false;
        }

        public CustomerConfiguration(CustomerConfiguration newCustomerConfiguration)
        {
            // Reading bValid from a null argument throws here, and this constructor has no catch
            // to absorb it.
            bValid = newCustomerConfiguration.bValid;
        }

        public CustomerConfiguration Clone()
        {
            return new CustomerConfiguration(this);
        }
        // methods
        public bool Equals(CustomerConfiguration testConfiguration)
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

                sError = "OBRITO.CustomerConfiguration.Equals()";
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
