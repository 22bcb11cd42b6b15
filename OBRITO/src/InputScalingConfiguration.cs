/*
 * Carries four input scaling settings stored as XML attributes, three floats and one Int32, all
 * starting at zero. Equals compares two instances field by field and stops at the first
 * difference.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("InputScalingConfiguration")]
    public class InputScalingConfiguration : System.IEquatable<InputScalingConfiguration>
    {
        // constructor
        public InputScalingConfiguration()
        {
            // XmlSerializer needs this parameterless constructor, and any attribute absent from
            // the XML keeps the zero set here.
            fIsclRngL = 0.0F;
            fIsclRngH = 0.0F;
            fIsclDflt = 0.0F;
            eIsclMdid = 0;
        }

        // methods
        public bool Equals(InputScalingConfiguration testConfiguration)
        {
            try
            {
                // Floats are compared exactly, so values differing only in the last bit are
                // unequal. A NaN never equals itself, which makes such an instance unequal even to
                // a copy of itself.
                if (fIsclRngL != testConfiguration.fIsclRngL)
                    return false;
                if (fIsclRngH != testConfiguration.fIsclRngH)
                    return false;
                if (fIsclDflt != testConfiguration.fIsclDflt)
                    return false;
                if (eIsclMdid != testConfiguration.eIsclMdid)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.InputScalingConfiguration.Equals()";
                // A null testConfiguration lands here; the failure is logged and counted as not
                // equal.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("fIsclRngL")]
        public float fIsclRngL { get; set; }
        [System.Xml.Serialization.XmlAttribute("fIsclRngH")]
        public float fIsclRngH { get; set; }
        [System.Xml.Serialization.XmlAttribute("fIsclDflt")]
        public float fIsclDflt { get; set; }
        [System.Xml.Serialization.XmlAttribute("eIsclMdid")]
        public Int32 eIsclMdid { get; set; }
    }
}
