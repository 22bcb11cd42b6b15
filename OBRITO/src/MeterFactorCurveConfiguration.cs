/*
 * Holds five meter factor curve data point settings in a form the XML serializer can read and
 * write, and compares two such sets. The constructor fills every slot with a fresh point object.
 * Equals walks the slots in index order, uses each point's own Equals, and stops at the first
 * mismatch.
 */
using System;
using System.Collections.Generic;

namespace OBRITO
{
    [Serializable]	
    [System.Xml.Serialization.XmlRoot("MeterFactorCurveConfiguration")]
    public class MeterFactorCurveConfiguration : System.IEquatable<MeterFactorCurveConfiguration>
    {
        // constructor; the points are an array so that the XML serializer replaces them with the
        // stored points instead of adding those after these five
        public MeterFactorCurveConfiguration()
        {
            tCrvgMfip = new MeterFactorCurveDataPointConfiguration[5];
            for (int eMfipCounter = 0; eMfipCounter < 5; eMfipCounter++)
            {
                MeterFactorCurveDataPointConfiguration newMeterFactorCurveDataPointConfiguration = new MeterFactorCurveDataPointConfiguration();
                tCrvgMfip[eMfipCounter] = newMeterFactorCurveDataPointConfiguration;
            }
        }

        // methods
        public bool Equals(MeterFactorCurveConfiguration testConfiguration)
        {
            try
            {
                // Only indices 0 to 4 are checked, so any points past the fifth are ignored. An
                // array shorter than five on either side throws, which ends in the catch below
                // with false.
                for (int eMfipCounter = 0; eMfipCounter < 5; eMfipCounter++)
                {
                    if (tCrvgMfip[eMfipCounter].Equals(testConfiguration.tCrvgMfip[eMfipCounter]) == false)
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                string sError;

                sError = "OBRITO.MeterFactorCurveConfiguration.Equals()";
                // A null testConfiguration or a null slot in this object also lands here, so the
                // failure is logged and treated as inequality.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sError);

                return false;
            }
        }

        //All Properties
        [System.Xml.Serialization.XmlElement("tCrvgMfip")]
        public MeterFactorCurveDataPointConfiguration[] tCrvgMfip { get; set; }
    }
}
