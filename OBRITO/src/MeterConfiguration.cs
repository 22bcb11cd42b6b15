/*
 * Holds the settings of one meter as scalar values, fixed-length arrays and nested configuration
 * objects. XmlSerializer writes and reads them under the MeterConfiguration root, with scalars and
 * arrays of numbers as attributes and nested objects and object arrays as child elements. The
 * default constructor gives each member a zero, an empty string or a new nested instance, and
 * allocates each array at the length Equals later reads. Equals compares the members in
 * declaration order, stops at the first difference and hands nested objects to their own Equals.
 * Clone passes the instance to the copy constructor and returns what that builds.
 */
using WELBERIA;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.DirectoryServices;
namespace OBRITO
{
    /// <summary>
    /// Meter settings that serialize to XML under the root MeterConfiguration. The default
    /// constructor sizes every list to the fixed length that Equals later walks, so the two have to
    /// change together. The lists are arrays because the XML serializer replaces an array with the
    /// stored entries, where it would add them after the entries of a list the constructor filled.
    /// </summary>
    [Serializable()]
    [XmlRoot("MeterConfiguration")]
    public class MeterConfiguration : IEquatable<MeterConfiguration>
    {
        /// <summary>
        /// A new instance starts at false, and Equals checks this flag before any other member, so
        /// objects that differ here return false at once.
        /// </summary>
        [XmlAttribute("bMetrVald")]
        public bool bMetrVald { get; set; }

        /// <summary>
        /// Equals compares this with the string operator, which compares the characters, so two
        /// separately built strings with the same text match, and null matches only null.
        /// </summary>
        [XmlAttribute("sMetrMtag")]
        public String sMetrMtag { get; set; }

        [XmlElement("tMetrMcls")]
        public MeterClassificationConfiguration tMetrMcls { get; set; }

        [XmlElement("tMetrDvId")]
        public DeviceIdentificationConfiguration tMetrDvId { get; set; }

        [XmlAttribute("sMetrNKfc")]
        public String sMetrNKfc { get; set; }

        /// <summary>
        /// An array under XmlAttribute is written as one attribute whose values are separated by
        /// spaces. Equals reads exactly four of them, so an attribute holding three values makes
        /// the fourth read throw and Equals return false, while a fifth value is not compared.
        /// </summary>
        [XmlAttribute("nMetrPlcA")]
        public Int64[] nMetrPlcA { get; set; }

        /// <summary>
        /// Under XmlElement each entry is written as its own tMetrIscl child element, with no
        /// element wrapping the set.
        /// </summary>
        [XmlElement("tMetrIscl")]
        public InputScalingConfiguration[] tMetrIscl { get; set; }

        [XmlAttribute("mMetrCmap")]
        public Int64 mMetrCmap { get; set; }

        [XmlAttribute("nMetrNmet")]
        public int nMetrNmet { get; set; }

        [XmlAttribute("fMetrRefT")]
        public Single fMetrRefT { get; set; }

        [XmlAttribute("fMetrRefP")]
        public Single fMetrRefP { get; set; }

        [XmlAttribute("fMetrOrfT")]
        public Single fMetrOrfT { get; set; }

        [XmlAttribute("fMetrOrfD")]
        public Single fMetrOrfD { get; set; }

        [XmlAttribute("fMetrOrfA")]
        public Single fMetrOrfA { get; set; }

        [XmlAttribute("fMetrTubT")]
        public Single fMetrTubT { get; set; }

        [XmlAttribute("fMetrTubD")]
        public Single fMetrTubD { get; set; }

        [XmlAttribute("fMetrTubA")]
        public Single fMetrTubA { get; set; }

        [XmlAttribute("fMetrDpft")]
        public Single fMetrDpft { get; set; }

        [XmlAttribute("fMetrDpat")]
        public Single fMetrDpat { get; set; }

        [XmlAttribute("fMetrVdcf")]
        public Single fMetrVdcf { get; set; }

        [XmlAttribute("mMetrMopA")]
        public Int64 mMetrMopA { get; set; }

        [XmlAttribute("mMetrMopC")]
        public Int64 mMetrMopC { get; set; }

        [XmlElement("tMetrZpSa")]
        public AnalysisPrecisionStreamSlotAssignmentConfiguration tMetrZpSa { get; set; }

        [XmlAttribute("nMetrPlrv")]
        public Int64 nMetrPlrv { get; set; }

        [XmlElement("tMetrUnCf")]
        public UnitsConfiguration tMetrUnCf { get; set; }

        [XmlAttribute("nMetrArvr")]
        public Int64[] nMetrArvr { get; set; }

        [XmlAttribute("eMetrRaSl")]
        public int[] eMetrRaSl { get; set; }

        [XmlAttribute("eMetrDmtT")]
        public int eMetrDmtT { get; set; }

        [XmlAttribute("fMetrDmtC")]
        public float[] fMetrDmtC { get; set; }

        [XmlAttribute("nMetrBprZ")]
        public int[] nMetrBprZ { get; set; }

        [XmlAttribute("nMetrBprV")]
        public int[] nMetrBprV { get; set; }

        /// <summary>
        /// tMetrRkCf and tMetrRkhd are one-element arrays, and both the constructor and Equals
        /// handle exactly one entry each.
        /// </summary>
        [XmlElement("tMetrRkCf")]
        public ArchiveConfiguration[] tMetrRkCf { get; set; }

        [XmlElement("tMetrRkhd")]
        public ArchiveFileHeaderConfiguration[] tMetrRkhd { get; set; }

        [XmlElement("tMetrStrm")]
        public StreamConfiguration[] tMetrStrm { get; set; }

        [XmlElement("tMetrScaz")]
        public StreamComponentAnalysisConfiguration[] tMetrScaz { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MeterConfiguration()
        {
            // Members are set in the same order they are declared and that Equals checks them, so
            // a new member has one matching place in each of the three.
            bMetrVald = false;                                                  // Indicates MeterConfiguration data is not valid.
            sMetrMtag = String.Empty;                                           // Meter Tag.
            tMetrMcls = new MeterClassificationConfiguration();                 // Meter Classification.
            tMetrDvId = new DeviceIdentificationConfiguration();                // Device Identification.
            sMetrNKfc = String.Empty;                                           // GAPB: NX KFactor.
            nMetrPlcA = new Int64[4];                                           // Peripheral Location Array.
            for (Int32 i = 0; i < 4; i++) nMetrPlcA[i] = 0;
            // Each of the four slots gets its own InputScalingConfiguration, so the entries are
            // separate objects and a change made through one slot does not show in another.
            tMetrIscl = new InputScalingConfiguration[4];                       // Array of Input Scaling Configuration.
            for (Int32 i = 0; i < 4; i++)
            {
                InputScalingConfiguration tNewInputScaling = new InputScalingConfiguration();
                tMetrIscl[i] = tNewInputScaling;
            }
            mMetrCmap = 0;                                                      // Calculation Method Activation Portion Map.
            nMetrNmet = 0;                                                      // Number of Meter Runs.
            fMetrRefT = 0f;                                                     // Reference Temperature.
            fMetrRefP = 0f;                                                     // Reference Pressure.
            fMetrOrfT = 0f;                                                     // Orifice Temperature Adjustment Factor.
            fMetrOrfD = 0f;                                                     // Orifice Diameter Adjustment Factor.
            fMetrOrfA = 0f;                                                     // Orifice Alarm Threshold.
            fMetrTubT = 0f;                                                     // Tube Temperature Adjustment Factor.
            fMetrTubD = 0f;                                                     // Tube Diameter Adjustment Factor.
            fMetrTubA = 0f;                                                     // Tube Alarm Threshold.
            fMetrDpft = 0f;                                                     // Differential Pressure Filter Time.
            fMetrDpat = 0f;                                                     // Differential Pressure Alarm Threshold.
            fMetrVdcf = 0f;                                                     // Velocity of Sound Factor.
            mMetrMopA = 0;                                                      // Meter Operations Alarm Activation.
            mMetrMopC = 0;                                                      // Meter Operations Control Activation.
            tMetrZpSa = new AnalysisPrecisionStreamSlotAssignmentConfiguration();// Analysis Peripheral Stream Assignment.
            nMetrPlrv = 0;                                                      // Peripheral Location Redundancy Voting.
            tMetrUnCf = new UnitsConfiguration();                               // Unit Configuration.
            nMetrArvr = new Int64[2];                                           // Array of Archive Re-Validation Record.
            for (Int32 i = 0; i < 2; i++) nMetrArvr[i] = 0;
            eMetrRaSl = new int[3];                                             // Array of Restart Action.
            for (Int32 i = 0; i < 3; i++) eMetrRaSl[i] = 0;
            eMetrDmtT = 0;                                                      // Discharge Temperature Calculation Type.
            fMetrDmtC = new float[13];                                          // Discharge Temperature Correction.
            for (Int32 i = 0; i < 13; i++) fMetrDmtC[i] = 0;
            nMetrBprZ = new int[24];                                            // Battery Powered Z-Meter Mode Selection.
            for (Int32 i = 0; i < 24; i++) nMetrBprZ[i] = 0;
            nMetrBprV = new int[11];                                            // Battery Powered Vortex Meter Mode Selection.
            for (Int32 i = 0; i < 11; i++) nMetrBprV[i] = 0;
            tMetrRkCf = new ArchiveConfiguration[1];                            // Archive Configuration.
            for (Int32 i = 0; i < 1; i++)
            {
                ArchiveConfiguration tNewArchiveConfiguration = new ArchiveConfiguration();
                tMetrRkCf[i] = tNewArchiveConfiguration;
            }
            tMetrRkhd = new ArchiveFileHeaderConfiguration[1];                  // Archive File Header.
            for (Int32 i = 0; i < 1; i++)
            {
                ArchiveFileHeaderConfiguration tNewArchiveFileHeader = new ArchiveFileHeaderConfiguration();
                tMetrRkhd[i] = tNewArchiveFileHeader;
            }
            // The stream and component-analysis arrays both hold four entries, each a separate new
            // object, and Equals compares them slot by slot.
            tMetrStrm = new StreamConfiguration[4];                             // Array of Stream Configuration.
            for (Int32 i = 0; i < 4; i++)
            {
                StreamConfiguration tNewStreamConfiguration = new StreamConfiguration();
                tMetrStrm[i] = tNewStreamConfiguration;
            }
            tMetrScaz = new StreamComponentAnalysisConfiguration[4];            // Array of Stream Component Analysis Configuration.
            for (Int32 i = 0; i < 4; i++)
            {
                StreamComponentAnalysisConfiguration tNewStreamComponentAnalysisConfiguration = new StreamComponentAnalysisConfiguration();
                tMetrScaz[i] = tNewStreamComponentAnalysisConfiguration;
            }
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="newMeterConfiguration"></param>
        public MeterConfiguration(MeterConfiguration newMeterConfiguration)
        {
        }

        /// <summary>
        /// Builds its result by passing this instance to the copy constructor above.
        /// </summary>
        public MeterConfiguration Clone()
        {
            return (new MeterConfiguration(this));
        }

        /// <summary>
        /// Returns true only when every member matches. Scalars are compared with the != operator,
        /// strings by text, nested objects by their own Equals, and arrays entry by entry up to the
        /// counts the constructor allocates. A null argument, a null nested member on this object,
        /// or a null array or one shorter than its count on either side raises an exception that
        /// the catch turns into false.
        /// </summary>
        public bool Equals(MeterConfiguration testConfiguration)
        {
            try
            {
                if (this.bMetrVald != testConfiguration.bMetrVald) return false;
                if (this.sMetrMtag != testConfiguration.sMetrMtag) return false;
                // A null tMetrMcls on this object throws here and ends in the catch.
                if (!this.tMetrMcls.Equals(testConfiguration.tMetrMcls)) return false;
                if (!this.tMetrDvId.Equals(testConfiguration.tMetrDvId)) return false;
                if (this.sMetrNKfc != testConfiguration.sMetrNKfc) return false;
                // Example: if this object has four entries and the other was read from an
                // attribute holding only two, the pass at i = 2 reads past the end, throws
                // IndexOutOfRangeException, and the method returns false from the catch.
                for (Int32 i = 0; i < 4; i++)
                {
                    if (this.nMetrPlcA[i] != testConfiguration.nMetrPlcA[i]) return false;
                }
                for (Int32 i = 0; i < 4; i++)
                {
                    if (!this.tMetrIscl[i].Equals(testConfiguration.tMetrIscl[i])) return false;
                }
                if (this.mMetrCmap != testConfiguration.mMetrCmap) return false;
                if (this.nMetrNmet != testConfiguration.nMetrNmet) return false;
                // Single values compare with !=, so a NaN in a field makes the objects unequal
                // even when both sides hold NaN, while 0f and -0f count as equal.
                if (this.fMetrRefT != testConfiguration.fMetrRefT) return false;
                if (this.fMetrRefP != testConfiguration.fMetrRefP) return false;
                if (this.fMetrOrfT != testConfiguration.fMetrOrfT) return false;
                if (this.fMetrOrfD != testConfiguration.fMetrOrfD) return false;
                if (this.fMetrOrfA != testConfiguration.fMetrOrfA) return false;
                if (this.fMetrTubT != testConfiguration.fMetrTubT) return false;
                if (this.fMetrTubD != testConfiguration.fMetrTubD) return false;
                if (this.fMetrTubA != testConfiguration.fMetrTubA) return false;
                if (this.fMetrDpft != testConfiguration.fMetrDpft) return false;
                if (this.fMetrDpat != testConfiguration.fMetrDpat) return false;
                if (this.fMetrVdcf != testConfiguration.fMetrVdcf) return false;
                if (this.mMetrMopA != testConfiguration.mMetrMopA) return false;
                if (this.mMetrMopC != testConfiguration.mMetrMopC) return false;
                if (!this.tMetrZpSa.Equals(testConfiguration.tMetrZpSa)) return false;
                if (this.nMetrPlrv != testConfiguration.nMetrPlrv) return false;
                if (!this.tMetrUnCf.Equals(testConfiguration.tMetrUnCf)) return false;
                for (Int32 i = 0; i < 2; i++)
                {
                    if (this.nMetrArvr[i] != testConfiguration.nMetrArvr[i]) return false;
                }
                for (Int32 i = 0; i < 3; i++)
                {
                    if (this.eMetrRaSl[i] != testConfiguration.eMetrRaSl[i]) return false;
                }
                if (this.eMetrDmtT != testConfiguration.eMetrDmtT) return false;
                for (Int32 i = 0; i < 13; i++)
                {
                    if (this.fMetrDmtC[i] != testConfiguration.fMetrDmtC[i]) return false;
                }
                for (Int32 i = 0; i < 24; i++)
                {
                    if (this.nMetrBprZ[i] != testConfiguration.nMetrBprZ[i]) return false;
                }
                for (Int32 i = 0; i < 11; i++)
                {
                    if (this.nMetrBprV[i] != testConfiguration.nMetrBprV[i]) return false;
                }
                // The two archive arrays hold one entry each, so these loops make a single pass at
                // index 0.
                for (Int32 i = 0; i < 1; i++)
                {
                    if (!this.tMetrRkCf[i].Equals(testConfiguration.tMetrRkCf[i])) return false;
                }
                for (Int32 i = 0; i < 1; i++)
                {
                    if (!this.tMetrRkhd[i].Equals(testConfiguration.tMetrRkhd[i])) return false;
                }
                // Stream entries are matched by position, so the same four streams in a different
                // order make Equals return false.
                for (Int32 i = 0; i < 4; i++)
                {
                    if (!this.tMetrStrm[i].Equals(testConfiguration.tMetrStrm[i])) return false;
                }
                for (Int32 i = 0; i < 4; i++)
                {
                    if (!this.tMetrScaz[i].Equals(testConfiguration.tMetrScaz[i])) return false;
                }
            }
            catch (Exception Ex)
            {
                // The module string tags the log entry with this method's name before false is
                // returned.
                String sModule = "OBRITO.MeterConfiguration.Equals()";
                ExceptionLog.AddExceptionLog(Ex, sModule);
                return false;
            }
            // Reached only when no check above returned false and nothing threw.
            return true;
        }
    }
}
