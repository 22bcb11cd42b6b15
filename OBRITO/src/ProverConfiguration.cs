/*
 * Holds the settings of one prover, which XmlSerializer writes and reads under the
 * ProverConfiguration root, with scalars and arrays of numbers as attributes and nested objects as
 * child elements. The default constructor sets every member to zero, an empty string or a new
 * nested instance, giving fPrvrVlmt 22 entries, nPrvrPlcA one and tPrvrIscl five. Equals compares
 * the members in declaration order and returns false at the first difference or on any exception,
 * which it logs. Clone builds its result through the copy constructor.
 */
using WELBERIA;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.DirectoryServices;
namespace OBRITO
{
    /// <summary>
    /// IEquatable lets generic collections and EqualityComparer.Default call the typed Equals below
    /// directly instead of the object overload.
    /// </summary>
    [Serializable()]
    [XmlRoot("ProverConfiguration")]
    public class ProverConfiguration : IEquatable<ProverConfiguration>
    {
        [XmlAttribute("bPrvrVald")]
        public bool bPrvrVald { get; set; }

        [XmlAttribute("sPrvrVtag")]
        public String sPrvrVtag { get; set; }

        [XmlElement("tPrvrVcls")]
        public ProverClassificationConfiguration tPrvrVcls { get; set; }

        [XmlAttribute("mPrvrVopt")]
        public Int64 mPrvrVopt { get; set; }
        
        [XmlAttribute("nPrvrVrnT")]
        public int nPrvrVrnT { get; set; }

        [XmlAttribute("nPrvrVrnS")]
        public int nPrvrVrnS { get; set; }

        [XmlAttribute("nPrvrVrnA")]
        public int nPrvrVrnA { get; set; }

        [XmlAttribute("nPrvrVpas")]
        public int nPrvrVpas { get; set; }
        
        [XmlAttribute("nPrvrRnPl")]
        public Int64 nPrvrRnPl { get; set; }

        [XmlAttribute("nPrvrRnSc")]
        public Int64 nPrvrRnSc { get; set; }
        
        [XmlAttribute("nPrvrPcsn")]
        public int nPrvrPcsn { get; set; }

        [XmlAttribute("ePrvrIfMp")]
        public int ePrvrIfMp { get; set; }

        [XmlAttribute("ePrvrIfVp")]
        public int ePrvrIfVp { get; set; }

        [XmlAttribute("ePrvrVszU")]
        public int ePrvrVszU { get; set; }

        [XmlAttribute("sPrvrVszU")]
        public String sPrvrVszU { get; set; }

        [XmlAttribute("fPrvrRefT")]
        public Single fPrvrRefT { get; set; }

        [XmlAttribute("fPrvrRefP")]
        public Single fPrvrRefP { get; set; }

        [XmlAttribute("fPrvrPvPc")]
        public Single fPrvrPvPc { get; set; }

        [XmlAttribute("fPrvrPvIR")]
        public Single fPrvrPvIR { get; set; }

        [XmlAttribute("fPrvrPvXT")]
        public Single fPrvrPvXT { get; set; }

        [XmlAttribute("fPrvrPvXB")]
        public Single fPrvrPvXB { get; set; }

        [XmlAttribute("fPrvrPvCv")]
        public Single fPrvrPvCv { get; set; }

        [XmlAttribute("fPrvrPvDi")]
        public Single fPrvrPvDi { get; set; }

        [XmlAttribute("fPrvrPvTh")]
        public Single fPrvrPvTh { get; set; }

        [XmlAttribute("fPrvrPvEm")]
        public Single fPrvrPvEm { get; set; }

        /// <summary>
        /// Written as one attribute with space-separated values. Equals reads indices 0 through 21,
        /// so an attribute with fewer than 22 values makes Equals return false through the catch,
        /// and values past the 22nd are not compared.
        /// </summary>
        [XmlAttribute("fPrvrVlmt")]
        public Single[] fPrvrVlmt { get; set; }

        /// <summary>
        /// A one-element array rather than a single Int64, and both the constructor and Equals
        /// handle only index 0.
        /// </summary>
        [XmlAttribute("nPrvrPlcA")]
        public Int64[] nPrvrPlcA { get; set; }
        
        /// <summary>
        /// Five input scaling slots, which is one more than the meter uses. The constructor creates
        /// 5 and Equals compares every entry present.
        /// </summary>
        [XmlElement("tPrvrIscl")]
        public InputScalingConfiguration[] tPrvrIscl { get; set; }

        /// <summary>
        /// Declared after tPrvrIscl, so it is the last member Equals checks.
        /// </summary>
        [XmlElement("tPrvrDvId")]
        public DeviceIdentificationConfiguration tPrvrDvId { get; set; }

        /// <summary>
        /// A new instance has no null member, so comparing two default-built provers gets past the
        /// null checks to each comparison. Whether that comes out true rests on the nested types'
        /// Equals.
        /// </summary>
        public ProverConfiguration() 
        {
            bPrvrVald = false;                                                  // Indicates ProverConfiguration data is not valid.
            sPrvrVtag = String.Empty;                                           // Prover Tag
            tPrvrVcls = new ProverClassificationConfiguration();                // Define rover Classification.
            mPrvrVopt = 0;                                                      // Option Word.
            nPrvrVrnT = 0;                                                      // Number of Trials per Run.
            nPrvrVrnS = 0;                                                      // Number of Active Switches.
            nPrvrVrnA = 0;                                                      // Number of Verification Attempts.
            nPrvrVpas = 0;                                                      // Minimum Number of Pass Counts.
            nPrvrRnPl = 0;                                                      // Used Peripheral for Run by Locaion.
            nPrvrRnSc = 0;                                                      // Used Peripheral for Run by Configuration
            nPrvrPcsn = 0;                                                      // Decimal Precision K-Factor Calculation.
            ePrvrIfMp = 0;                                                      // Old Field meter Protocol.
            ePrvrIfVp = 0;                                                      // Old Field Prover Protocol.
            ePrvrVszU = 0;                                                      // General Purpose Classification Code (Define Display Size and Units).
            sPrvrVszU = String.Empty;                                           // Display Size and Units.
            fPrvrRefT = 0f;                                                     // Reference Temperature.
            fPrvrRefP = 0f;                                                     // Reference Pressure.
            fPrvrPvPc = 0f;                                                     // Pulser Circumference Constant.
            fPrvrPvIR = 0f;                                                     // Prover Inner Radius Constant.
            fPrvrPvXT = 0f;                                                     // Pressenter Temperature Extension Constant.
            fPrvrPvXB = 0f;                                                     // Pressenter Base Volume Extension Constant.
            fPrvrPvCv = 0f;                                                     // Volume Correction Factor Extension Constant.
            fPrvrPvDi = 0f;                                                     // Pulser Periodic Deviation Constant.
            fPrvrPvTh = 0f;                                                     // Prover Thermal Expansion Constant.
            fPrvrPvEm = 0f;                                                     // Prover Elastic Modulus Constant.
            fPrvrVlmt = new float[22];                                          // Limit Conditions.
            for (Int32 i = 0; i < 22; i++) fPrvrVlmt[i] = 0f;
            nPrvrPlcA = new Int64[1];                                           // Harwdare Location Configuration.
            for (Int32 i = 0; i < 1; i++) nPrvrPlcA[i] = 0;
            tPrvrIscl = new InputScalingConfiguration[5];                       // Input Scaling Configuration.
            // Five input scaling slots, each a separate new instance, each compared in Equals.
            for (Int32 i = 0; i < 5; i++)
            {
                InputScalingConfiguration tNewInputScaling = new InputScalingConfiguration();
                tPrvrIscl[i] = tNewInputScaling;
            }
            tPrvrDvId = new DeviceIdentificationConfiguration();            // Device Identification.
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="newProverConfiguration"></param>
        public ProverConfiguration(ProverConfiguration newProverConfiguration) 
        {
        }

        /// <summary>
        /// Passes this instance to the copy constructor and returns the object it builds.
        /// </summary>
        public ProverConfiguration Clone() 
        {
            return (new ProverConfiguration(this));
        }
        
        /// <summary>
        /// Returns true only when every member matches in declaration order. fPrvrVlmt and
        /// nPrvrPlcA are read at fixed counts, while tPrvrIscl is compared by length first and then
        /// entry by entry. A null argument, a null nested member on this object or a short
        /// fixed-count array throws, and the catch logs the exception and returns false.
        /// </summary>
        public bool Equals(ProverConfiguration testConfiguration)
        {
            try
            {
                if (this.bPrvrVald != testConfiguration.bPrvrVald) return false;
                // String != compares text, so equal tags built separately still match, and null
                // matches only null.
                if (this.sPrvrVtag != testConfiguration.sPrvrVtag) return false;
                if (!this.tPrvrVcls.Equals(testConfiguration.tPrvrVcls)) return false;
                if (this.mPrvrVopt != testConfiguration.mPrvrVopt) return false;
                if (this.nPrvrVrnT != testConfiguration.nPrvrVrnT) return false;
                if (this.nPrvrVrnS != testConfiguration.nPrvrVrnS) return false;
                if (this.nPrvrVrnA != testConfiguration.nPrvrVrnA) return false;
                if (this.nPrvrVpas != testConfiguration.nPrvrVpas) return false;
                if (this.nPrvrRnPl != testConfiguration.nPrvrRnPl) return false;
                if (this.nPrvrRnSc != testConfiguration.nPrvrRnSc) return false;
                if (this.nPrvrPcsn != testConfiguration.nPrvrPcsn) return false;
                if (this.ePrvrIfMp != testConfiguration.ePrvrIfMp) return false;
                if (this.ePrvrIfVp != testConfiguration.ePrvrIfVp) return false;
                if (this.ePrvrVszU != testConfiguration.ePrvrVszU) return false;
                if (this.sPrvrVszU != testConfiguration.sPrvrVszU) return false;
                // Single values compare with !=, so a NaN field makes the objects unequal even
                // when both sides hold NaN, while 0f and -0f count as equal.
                if (this.fPrvrRefT != testConfiguration.fPrvrRefT) return false;
                if (this.fPrvrRefP != testConfiguration.fPrvrRefP) return false;
                if (this.fPrvrPvPc != testConfiguration.fPrvrPvPc) return false;
                if (this.fPrvrPvIR != testConfiguration.fPrvrPvIR) return false;
                if (this.fPrvrPvXT != testConfiguration.fPrvrPvXT) return false;
                if (this.fPrvrPvXB != testConfiguration.fPrvrPvXB) return false;
                if (this.fPrvrPvCv != testConfiguration.fPrvrPvCv) return false;
                if (this.fPrvrPvDi != testConfiguration.fPrvrPvDi) return false;
                if (this.fPrvrPvTh != testConfiguration.fPrvrPvTh) return false;
                if (this.fPrvrPvEm != testConfiguration.fPrvrPvEm) return false;
                // Example: two provers identical except that one has fPrvrVlmt[21] = 1.5f run all
                // 22 passes and return false on the last.
                for (Int32 i = 0; i < 22; i++)
                {
                    if (this.fPrvrVlmt[i] != testConfiguration.fPrvrVlmt[i]) return false;
                }
                for (Int32 i = 0; i < 1; i++)
                {
                    if (this.nPrvrPlcA[i] != testConfiguration.nPrvrPlcA[i]) return false;
                }
                // Checking Length first turns a different slot count into a plain false instead of
                // an exception. Four entries read from XML against the five a new object holds is
                // such a case. The check also lets the loop below use this object's length for
                // both sides.
                if (this.tPrvrIscl.Length != testConfiguration.tPrvrIscl.Length) return false;
                // Slots are matched by position, so the same scaling objects in another order
                // count as different.
                for (Int32 i = 0; i < this.tPrvrIscl.Length; i++)
                {
                    if (!this.tPrvrIscl[i].Equals(testConfiguration.tPrvrIscl[i])) return false;
                }
                // A null tPrvrDvId on this object throws here and ends in the catch.
                if (!this.tPrvrDvId.Equals(testConfiguration.tPrvrDvId)) return false;
            }
            catch (Exception Ex)
            {
                // Names this method in the exception log entry before false is returned.
                String sModule = "OBRITO.ProverConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(Ex, sModule);
                return false;
            }
            // Reached only when no check above returned false and nothing threw.
            return true;
        }
    }
}
