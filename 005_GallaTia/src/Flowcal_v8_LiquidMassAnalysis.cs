using System;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// Mass analysis of a liquid product with one float per component. Every component starts at
    /// the placeholder -32000, so unset fields can be told apart from a real 0.
    /// </summary>
    [Serializable]
    [XmlRoot("LiquidMassAnalysis")]
    public class FlowCal_v8_LiquidMassAnalysis
    {
        #region Constants
        /// <summary>
        /// These size constants are not used by the XML mapping in this class.
        /// </summary>
        public const int LiquidMassAnalysis_Size = 120;
        public const int Unused_Size = 20;
        #endregion

        #region Constructor
        /// <summary>
        /// All 25 components are set to -32000. When the XML lacks an attribute, the matching
        /// component keeps that value after deserialization.
        /// </summary>
        public FlowCal_v8_LiquidMassAnalysis()
        {
            this.CarbonDioxide       = (float)-32000.0f;
            this.Nitrogen            = (float)-32000.0f;
            this.Methane             = (float)-32000.0f;
            this.Ethane              = (float)-32000.0f;
            this.Propane             = (float)-32000.0f;
            this.IsoButane           = (float)-32000.0f;
            this.NButane             = (float)-32000.0f;
            this.IsoPentane          = (float)-32000.0f;
            this.NPentane            = (float)-32000.0f;
            this.NeoPentane          = (float)-32000.0f;
            this.Hexane              = (float)-32000.0f;
            this.Heptane             = (float)-32000.0f;
            this.Octane              = (float)-32000.0f;
            this.Nonane              = (float)-32000.0f;
            this.Decane              = (float)-32000.0f;
            this.Oxygen              = (float)-32000.0f;
            this.Water               = (float)-32000.0f;
            this.HydrogenSulfide     = (float)-32000.0f;
            this.Helium              = (float)-32000.0f;
            this.Hydrogen            = (float)-32000.0f;
            this.CarbonMonoxide      = (float)-32000.0f;
            this.Argon               = (float)-32000.0f;
            this.Ethylene            = (float)-32000.0f;
            this.Propylene           = (float)-32000.0f;
            this.Butylene            = (float)-32000.0f;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each attribute name matches its property name. Renaming a property without keeping its
        /// XmlAttribute name would break files that have already been written.
        /// </summary>
        [XmlAttribute("CarbonDioxide")]
        public float CarbonDioxide { get; set; }

        [XmlAttribute("Nitrogen")]
        public float Nitrogen { get; set; }

        [XmlAttribute("Methane")]
        public float Methane { get; set; }

        [XmlAttribute("Ethane")]
        public float Ethane { get; set; }

        [XmlAttribute("Propane")]
        public float Propane { get; set; }

        [XmlAttribute("IsoButane")]
        public float IsoButane { get; set; }

        [XmlAttribute("NButane")]
        public float NButane { get; set; }

        [XmlAttribute("IsoPentane")]
        public float IsoPentane { get; set; }

        [XmlAttribute("NPentane")]
        public float NPentane { get; set; }

        [XmlAttribute("NeoPentane")]
        public float NeoPentane { get; set; }

        [XmlAttribute("Hexane")]
        public float Hexane { get; set; }

        [XmlAttribute("Heptane")]
        public float Heptane { get; set; }

        [XmlAttribute("Octane")]
        public float Octane { get; set; }

        [XmlAttribute("Nonane")]
        public float Nonane { get; set; }

        [XmlAttribute("Decane")]
        public float Decane { get; set; }

        [XmlAttribute("Oxygen")]
        public float Oxygen { get; set; }

        [XmlAttribute("Water")]
        public float Water { get; set; }

        [XmlAttribute("HydrogenSulfide")]
        public float HydrogenSulfide { get; set; }

        [XmlAttribute("Helium")]
        public float Helium { get; set; }

        [XmlAttribute("Hydrogen")]
        public float Hydrogen { get; set; }

        [XmlAttribute("CarbonMonoxide")]
        public float CarbonMonoxide { get; set; }

        [XmlAttribute("Argon")]
        public float Argon { get; set; }

        [XmlAttribute("Ethylene")]
        public float Ethylene { get; set; }

        [XmlAttribute("Propylene")]
        public float Propylene { get; set; }

        [XmlAttribute("Butylene")]
        public float Butylene { get; set; }
        #endregion
    }
}
