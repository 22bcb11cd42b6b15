/*
 * Stores one integer setting, MeterEnable, serialized as an XML attribute with a default of
 * 0xFFFF, and supports copying it and comparing instances by its value.
 */
using Telerik.WinControls.UI;
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DraroZo
{
    [Serializable, XmlRoot("MeterConfiguration")]
    public class MeterConfiguration : IEquatable<MeterConfiguration>
    {
        [XmlAttribute("MeterEnable")]
        public Int32 MeterEnable { get; set; } = 0xFFFF;

        public MeterConfiguration()
        {
        }

        /// <summary>
        /// Copies MeterEnable from the argument; Clone relies on this, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public MeterConfiguration(MeterConfiguration newMeterConfiguration)
        {
            MeterEnable = newMeterConfiguration.MeterEnable;
        }

        public MeterConfiguration Clone()
        {
            return new MeterConfiguration(this);
        }

        /// <summary>
        /// Equality depends only on MeterEnable; a null argument throws inside the try, is caught,
        /// and falls through to return false.
        /// </summary>
        public bool Equals(MeterConfiguration testConfiguration)
        {
            try
            {
                if (MeterEnable != testConfiguration.MeterEnable) return false;
                
                return true;
            }
            catch (Exception ex)
            {
                string exceptionStr = ex.Message;
            }

            return false;
        }
    }
}
