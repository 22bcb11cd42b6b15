/*
 * Holds a liquid composition as 25 named components, each a float written as an XML attribute of
 * the same name. The constructor sets every component to fNoValue, so a component never filled in
 * stays apart from a measured zero. The class only stores values: nothing normalizes the
 * components or checks their sum.
 */
using System;
using System.Xml.Serialization;

namespace GallaTia
{
    /// <summary>
    /// With no DisplayName attributes, a property grid shows the raw property names.
    /// </summary>
    [Serializable]
    [XmlRoot("LiquidMassAnalysis")]
    public class FlowCal_v8_LiquidMassAnalysis
    {
        #region Constants
        public const int LiquidMassAnalysis_Size = 120;
        public const int Unused_Size = 20;
        #endregion

        #region Constructor
        /// <summary>
        /// Since every component starts at this marker, any sum or average over components has to
        /// skip fNoValue entries.
        /// </summary>
        public FlowCal_v8_LiquidMassAnalysis()
        {
            this.CarbonDioxide       = FlowCal.fNoValue;
            this.Nitrogen            = FlowCal.fNoValue;
            this.Methane             = FlowCal.fNoValue;
            this.Ethane              = FlowCal.fNoValue;
            this.Propane             = FlowCal.fNoValue;
            this.IsoButane           = FlowCal.fNoValue;
            this.NButane             = FlowCal.fNoValue;
            this.IsoPentane          = FlowCal.fNoValue;
            this.NPentane            = FlowCal.fNoValue;
            this.NeoPentane          = FlowCal.fNoValue;
            this.Hexane              = FlowCal.fNoValue;
            this.Heptane             = FlowCal.fNoValue;
            this.Octane              = FlowCal.fNoValue;
            this.Nonane              = FlowCal.fNoValue;
            this.Decane              = FlowCal.fNoValue;
            this.Oxygen              = FlowCal.fNoValue;
            this.Water               = FlowCal.fNoValue;
            this.HydrogenSulfide     = FlowCal.fNoValue;
            this.Helium              = FlowCal.fNoValue;
            this.Hydrogen            = FlowCal.fNoValue;
            this.CarbonMonoxide      = FlowCal.fNoValue;
            this.Argon               = FlowCal.fNoValue;
            this.Ethylene            = FlowCal.fNoValue;
            this.Propylene           = FlowCal.fNoValue;
            this.Butylene            = FlowCal.fNoValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// XmlAttribute fixes the XML name, so renaming a property leaves the XML unchanged, while
        /// editing the attribute text changes it.
        /// </summary>
        [XmlAttribute("CarbonDioxide")]
        public float CarbonDioxide { get; set; }

        [XmlAttribute("Nitrogen")]
        public float Nitrogen { get; set; }

        /// <summary>
        /// Methane through Decane list the alkanes by carbon count, with the butane and pentane
        /// isomers as separate entries.
        /// </summary>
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

        /// <summary>
        /// Oxygen through Argon are non-hydrocarbon components placed after the alkanes.
        /// </summary>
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

        /// <summary>
        /// Ethylene, Propylene and Butylene are the olefins, kept at the end of the list.
        /// </summary>
        [XmlAttribute("Ethylene")]
        public float Ethylene { get; set; }

        [XmlAttribute("Propylene")]
        public float Propylene { get; set; }

        [XmlAttribute("Butylene")]
        public float Butylene { get; set; }
        #endregion
    }
}
