/*
 * A single curve point holding a factor and a rate as float XML attributes, both starting at zero,
 * which Equals compares exactly.
 */
using System;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("MeterFactorCurveDataPointConfiguration")]
    public class MeterFactorCurveDataPointConfiguration : System.IEquatable<MeterFactorCurveDataPointConfiguration>
    {
        // constructor
        public MeterFactorCurveDataPointConfiguration()
        {
            fMfipFctr = 0;
            fMfipRate = 0;
        }

        // methods
        public bool Equals(MeterFactorCurveDataPointConfiguration testConfiguration)
        {
            try
            {
                // The comparison is exact, so any difference in the stored value, or a NaN on
                // either side, makes the points unequal.
                if (fMfipFctr != testConfiguration.fMfipFctr)
                    return false;
                if (fMfipRate != testConfiguration.fMfipRate)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.MeterFactorCurveDataPointConfiguration.Equals()";
                // A null testConfiguration is logged here and treated as unequal.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlAttribute("fMfipFctr")]
        public float fMfipFctr { get; set; }
        [System.Xml.Serialization.XmlAttribute("fMfipRate")]
        public float fMfipRate { get; set; }
    }
}
