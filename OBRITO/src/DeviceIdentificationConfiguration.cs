using System;

namespace OBRITO
{
    /// <summary>
    /// Device identification of a meter or prover (MeterConfiguration.tMetrDvId,
    /// ProverConfiguration.tPrvrDvId). Its callers only construct it and serialize it to XML, so it
    /// holds no settings yet.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("DeviceIdentificationConfiguration")]
    public class DeviceIdentificationConfiguration
    {
        // constructor
        public DeviceIdentificationConfiguration()
        {
        }
    }
}
