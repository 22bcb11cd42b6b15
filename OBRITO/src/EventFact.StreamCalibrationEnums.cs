/*
 * Holds code tables, as enums nested in the partial EventFact class, for stream datum points and
 * transmitter calibration events. Each group enum lists subgroup codes. For stream datum points, a
 * companion enum per subgroup lists that subgroup's item codes and carries the subgroup's name
 * inside its own name, so a subgroup code and an item code together identify one entry. Each
 * member has a DescriptionAttribute from System.ComponentModel whose short label can be read back
 * through reflection. The regions group the enums under the insert methods they are named for.
 */
using System.Data.SqlClient;
using GallaTia;
using System.ComponentModel;
using WELBERIA;

namespace OBRITO
{
    public partial class EventFact
    {
        #region Insert Unit Stream Method
        /// <summary>
        /// The three subgroup codes pair with the three item enums below by the digit in their
        /// names, so SubGroup1 = 1 goes with
        /// eStreamDatumPoint_StreamOptions_SubGroup1_SubGroupItemCodes.
        /// </summary>
        public enum eStreamDatumPoint_StreamOptions_SubGroupCodes
        {
            [Description("")]
            SubGroup0 = 0,
            [Description("")]
            SubGroup1 = 1,
            [Description("")]
            SubGroup2 = 2,
        }
        /// <summary>
        /// Each stream-option item enum has the single member SubGroupItem0 = 0, so every
        /// stream-option subgroup has one item, with code 0.
        /// </summary>
        public enum eStreamDatumPoint_StreamOptions_SubGroup0_SubGroupItemCodes
        {
            [Description("Stream options")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamOptions_SubGroup1_SubGroupItemCodes
        {
            /// <summary>
            /// The item label ties subgroup 1 to the calculation methods for relative density and
            /// heating value.
            /// </summary>
            [Description("Calc methods: rel dens and htg value")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamOptions_SubGroup2_SubGroupItemCodes
        {
            [Description("Heating value basis")]
            SubGroupItem0 = 0,
        }
        #endregion //Insert Unit Stream Method
        #region Insert Unit Stream Parameter Method
        /// <summary>
        /// Each member name reappears inside the name of one item enum that follows; for example
        /// Viscosity = 1 pairs with
        /// eStreamDatumPoint_StreamParameterValue_Viscosity_SubGroupItemCodes.
        /// </summary>
        public enum eStreamDatumPoint_StreamParameterValue_SubGroupCodes
        {
            [Description("def rel density")]
            DefaultRelativeDensityGasAtReference = 0,
            [Description("viscosity")]
            Viscosity = 1,
            [Description("isentropic exp")]
            IsentropicExponent = 2,
            [Description("default Fpv")]
            DefaultFpv = 3,
            [Description("kfac")]
            KMFactor = 4,
            [Description("default energy")]
            DefaultEnergyContent = 5,
            [Description("def ref density")]
            DefaultReferenceDensityLiq = 6,
            [Description("def vapor pres")]
            DefaultVapourPressure = 7,
            [Description("water salinity")]
            WaterSalinity = 8,
            [Description("default ctl")]
            DefaultCtl = 9,
            [Description("default cpl")]
            DefaultCpl = 10,
            [Description("oil dns smp")]
            OilDensitySample = 9,
            [Description("MASC oil dns lab flash")]
            OilDensityLabFlash = 10,
            [Description("shrink factor")]
            ShrinkageFactor = 11,
            [Description("precalc alfa")]
            PrecalculatedAlpha = 12,
        }
        /// <summary>
        /// Like every parameter item enum in this region, this one holds only SubGroupItem0 = 0, so
        /// a parameter entry is chosen by its subgroup code with item code 0.
        /// </summary>
        public enum eStreamDatumPoint_StreamParameterValue_DefaultRelativeDensityGasAtReference_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_Viscosity_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_IsentropicExponent_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultFpv_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_KMFactor_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultEnergyContent_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultReferenceDensityLiq_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultVapourPressure_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_WaterSalinity_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultCtl_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_DefaultCpl_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_OilDensitySample_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_OilDensityLabFlash_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_ShrinkageFactor_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        public enum eStreamDatumPoint_StreamParameterValue_PrecalculatedAlpha_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0 = 0,
        }
        #endregion //Insert Unit Stream Parameter Method
        #region Insert Transmitter Calibration Event Method
        /// <summary>
        /// The two event groups match the two session enums at the end of this region:
        /// SessionActionRecorded goes with the calibration entry actions and SessionStateChange
        /// with the session states.
        /// </summary>
        public enum eTransmitterCalibration_EventGroups
        {
            [Description("calib action recorded")]
            SessionActionRecorded = 0,
            [Description("calib state")]
            SessionStateChange = 1,
        }
        /// <summary>
        /// Codes 0 to 4 cover the meter's transmitter inputs, from the primary input through water
        /// content.
        /// </summary>
        public enum eTransmitterCalibration_MeterInputScalingCodes
        {
            [Description("primary input")]
            PrimaryInput = 0,
            [Description("temp")]
            Temperature = 1,
            [Description("pres")] 
            Pressure = 2,
            [Description("dnsF")] 
            FlowingDensity = 3,
            [Description("wtrc")] 
            WaterContent = 4
        }
        /// <summary>
        /// Codes 0 to 5 cover the prover's transmitter inputs; the temperature inputs take codes 0
        /// to 2, the pressure inputs 3 and 4, and density 5.
        /// </summary>
        public enum eTransmitterCalibration_ProverInputScalingCodes
        {
            [Description("(inlet) temp")]
            InletTemperature = 0,
            [Description("outlet temp")]
            OutletTemperature = 1,
            [Description("sw bar temp")]
            SwitchBarTemperature = 2,
            [Description("(inlet) pres")]
            InletPressure = 3,
            [Description("outlet pres")] 
            OutletPressure = 4,
            [Description("density")] 
            Density = 5
        }
        /// <summary>
        /// The declared int backing type makes a cast to int return the listed codes. Transmitter
        /// actions run from 0 to 7 and the group 0 acknowledgement codes from 10 to 14, so 8 and 9
        /// name no member; casting 8 to this enum still gives a value, but one without a name or
        /// description.
        /// </summary>
        public enum eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions : int
        {
            [Description("")]
            None = 0,
            [Description("xmtr verify")]
            Verify = 1,
            [Description("xmtr calib set zero")]
            SetZero = 2,
            [Description("xmtr calib set span")]
            SetSpan = 3,
            [Description("xmtr calib zero shift")]
            ZeroShift = 4,
            [Description("xmtr calib set mid")]
            SetMid50 = 5,
            [Description("xmtr calib set mid lo")]
            SetMidLo = 6,
            [Description("xmtr calib set mid hi")]
            SetMidHi = 7,
            /// <summary>
            /// Codes 10 to 14 hold one ACK and four numbered NAK outcomes for PLC group 0, in that
            /// order.
            /// </summary>
            [Description("PLC grp 0 ACK")]
            PLCMediatedGroup0ACK = 10,
            [Description("PLC grp 0 NAK1")]
            PLCMediatedGroup0NAK1 = 11,
            [Description("PLC grp 0 NAK2")]
            PLCMediatedGroup0NAK2 = 12,
            [Description("PLC grp 0 NAK3")]
            PLCMediatedGroup0NAK3 = 13,
            [Description("PLC grp 0 NAK4")]
            PLCMediatedGroup0NAK4 = 14,
        }
        /// <summary>
        /// Session states take codes 0 to 4. Because an enum field defaults to zero, an unset field
        /// of this type reads as None.
        /// </summary>
        public enum eTransmitterCalibration_SessionStateChange_CalibrationSessionState : int
        {
            [Description("none")]
            None = 0,
            [Description("reported")]
            Reported = 1,
            [Description("closed")] 
            Closed = 2,
            [Description("suspended")] 
            Suspended = 3,
            [Description("active")] 
            Active = 4
        }
        #endregion //Insert Transmitter Calibration Event Method
    }
}
