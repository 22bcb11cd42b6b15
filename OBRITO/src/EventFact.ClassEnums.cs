using System.ComponentModel;

namespace OBRITO
{
    public partial class EventFact
    {
        #region Enums
        /// <summary>
        /// Event class, bits 31-29 of the event ID. Special to prover follow the alarm classes
        /// (AlarmFact.eAlarmClass); the stream details test class 3 directly.
        /// </summary>
        public enum eEventClass
        {
            [Description("")]
            Special = 0,

            [Description("")]
            SiteDatumPoint = 1,

            /// <summary>
            /// "M" is also the fallback the calibration descriptions pass for this class.
            /// </summary>
            [Description("M")]
            MeterDatumPoint = 2,

            [Description("S")]
            StreamDatumPoint = 3,

            [Description("Prover")]
            ProverDatumPoint = 4,

            /// <summary>
            /// Transmitter calibration: bits 22-20 scaling code, 19-16 calibration group, 15-0
            /// the group's own fields (see EventFact.TagProperties.cs).
            /// </summary>
            [Description("")]
            MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration = 5
        }

        /// <summary>
        /// Datum type, bits 15-12 of the event ID; it decides how the two data words are read.
        /// UInt16 is 1 and the real 15 (the datumType getter gives calibration session states 1
        /// and recorded actions 15, and the constructor reads them as UInt16 and float); UInt32
        /// is 3, as in AlarmFact.eDatumType. Values 13 and 14 are unnamed.
        /// </summary>
        public enum eDatumType
        {
            UInt8 = 0,
            UInt16 = 1,
            Latin1 = 2,
            UInt32 = 3,
            Int16 = 4,
            Boolean = 5,
            UInt16_B12 = 6,
            Int32 = 7,
            eEvtProc_Ch_1_UInt8 = 8,
            eEvtProc_Ch_1_UInt16 = 9,
            eEvtProc_Ch_1_UInt12 = 10,
            eEvtProc_Ch_1_UInt32 = 11,
            UInt16_B16 = 12,
            eEvtProc_Ch_1_Real = 15
        }

        /// <summary>
        /// Meter datum groups, bits 11-8. Values 6, 10, 12 and 13 are unnamed.
        /// </summary>
        public enum eMeterDatumPoint_GroupCodes
        {
            [Description("calib mode")]
            ProcessInputCalibrationMode = 0,

            [Description("meter class")]
            MeterClassification = 1,

            [Description("ref conditions")]
            MeterReferenceConditions = 2,

            [Description("options")]
            MeterOptions = 3,

            [Description("input scaling")]
            MeterProcessInputScaling = 4,

            [Description("cmpt map")]
            AnalysisComponentSelectionMap = 5,

            [Description("units")]
            Units = 7,

            [Description("rollovers")]
            RolloversPulseThreshold = 8,

            [Description("parameters")]
            MeterParameterValue = 9,

            [Description("densitometer")]
            Densitometer = 11,

            [Description("end-of-period")]
            MeterEndOfPeriodSettings = 14,

            [Description("misc")]
            Miscellaneous = 15
        }

        public enum eMeterDatumPoint_MeterClassification_SubGroupCodes
        {
            [Description("")]
            MeterClassificationItem
        }
        public enum eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes
        {
            [Description("primary meter class")]
            PrimaryOutputMeterClass,
            [Description("secondary meter class")]
            SecondaryOutputMeterClass
        }

        public enum eMeterDatumPoint_MeterOptions_CalculationOptions_SubGroupItemCodes
        {
            [Description("")]
            FlowCalculationOptions
        }

        public enum eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroupCodes
        {
            [Description("cmpt map")]
            ActiveComponentMap
        }
        public enum eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroup0_SubGroupItemCodes
        {
            [Description("")]
            AuxiliaryMeterData
        }

        public enum eMeterDatumPoint_Densitometer_SubGroupCodes
        {
            [Description("densitometer")]
            DensitometerSelection
        }
        /// <summary>
        /// The fifteen densitometer items, 0 to 14, in the order the description lists them.
        /// </summary>
        public enum eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes
        {
            [Description("S installed")]
            SInstalled,
            [Description("HBR installed")]
            HbrInstalled,
            [Description("XDIT installed")]
            XditInstalled,
            [Description("XCG type I or II internal")]
            XcgTypIorIIvuInternal,
            [Description("UGH external")]
            UghExternal,
            [Description("gravity calc option")]
            GravityCalculationOption,
            [Description("gravity offset")]
            GravityOffset,
            [Description("rel density offset")]
            RelativeDensityOffset,
            [Description("density offset")]
            DensityOffset,
            [Description("density factor 1")]
            DensityConversionFactor1,
            [Description("density factor 2")]
            DensityConversionFactor2,
            [Description("density factor 3")]
            DensityConversionFactor3,
            [Description("density factor 4")]
            DensityConversionFactor4,
            [Description("density factor 5")]
            DensityConversionFactor5,
            [Description("density avg time")]
            DensityAveragingTimeConstant
        }

        public enum eMeterDatumPoint_MeterEndOfPeriodSettings_SubGroupCodes
        {
            [Description("end-of-day minute")]
            EndOfDayMinute,
            [Description("end-of-hour minute")]
            EndOfHourMinute
        }
        public enum eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes
        {
            [Description("")]
            EndOfDayMinute
        }
        public enum eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes
        {
            [Description("")]
            EndOfHourMinute
        }

        /// <summary>
        /// Prover datum groups. No caller names one.
        /// </summary>
        public enum eProverDatumPoint_GroupCodes
        {
        }

        /// <summary>
        /// A calibration event with meter number 0 is the prover's; any higher number is a meter.
        /// </summary>
        public enum eMeterNumbers
        {
            ProverSP = 0
        }
        #endregion Enums
    }
}
