/*
 * Declares, nested inside the partial EventFact class, a set of integer-backed enums whose members
 * each carry a short label through System.ComponentModel's DescriptionAttribute. No methods or
 * state live here; the code only fixes numeric codes and the text tied to them. Enum names chain
 * entity, group, subgroup, item and event or option levels for the site, streams and meters, so
 * one enum's member name reappears as the prefix of the next enum down. Values matter more than
 * order: explicit assignments leave gaps, and each unassigned member takes the previous value plus
 * one, so inserting or moving a member silently renumbers those after it.
 */
using System.Data.Common;
using System.ComponentModel;

namespace OBRITO
{
    public partial class EventFact
    {
        #region Enums
        /// <summary>
        /// Explicit values 2, 4 and 12 leave gaps. MeterConfiguration is 0, MeterAccumulators 2,
        /// MeterPreviousProveSummary 4, the four implicit members after it run 5 through 8, and
        /// MeterHourlyArchiveDetail jumps to 12. Casting 1, 3, 9, 10 or 11 to this type gives a
        /// value with no named member. Adding a member anywhere between 4 and 12 would shift every
        /// implicit member after it by one.
        /// </summary>
        public enum eSpecial_ChecksumAlarms_Meter
        {
            [Description("configuration")]
            MeterConfiguration,

            /// <summary>
            /// The explicit 2 is what skips 1; removing it would make this member 1 while
            /// MeterPreviousProveSummary would still be 4 because that line sets its own value.
            /// </summary>
            [Description("accumulators")]
            MeterAccumulators = 2,

            [Description("previous prove summary")]
            MeterPreviousProveSummary = 4,

            [Description("user-specified archivables")]
            MeterUserSpecifiedArchivables,

            [Description("archive accumulators")]
            MeterArchiveAccumulators,

            [Description("archive status")]
            MeterArchiveStatus,

            [Description("daily archive detail")]
            MeterDailyArchiveDetail,

            [Description("hourly archive detail")]
            MeterHourlyArchiveDetail = 12
        }

        /// <summary>
        /// All three members are implicit, so their values are 0, 1 and 2 in declaration order;
        /// moving a line changes the code it stands for.
        /// </summary>
        public enum eSpecial_ChecksumAlarms_Stream
        {
            [Description("configuration")]
            StreamConfiguration,

            [Description("component analysis")]
            StreamComponentAnalysis,

            [Description("accumulators")]
            StreamAccumulators
        }

        /// <summary>
        /// Values run 0, then 2 to 5, 7 to 9 and 12 to 13. VirtualSlaveIndirectAddressTable resets
        /// the count to 2, LogFileHeaders to 7 and OperatorDatabase to 12, and each member after an
        /// anchor counts up by one, so CommunicationAuthorizationDefaults ends at 13.
        /// </summary>
        public enum eSpecial_ChecksumAlarms_Site
        {
            [Description("site identification and configuration")]
            SiteIdentificationAndConfiguration,

            [Description("virtual slave indirect address table")]
            VirtualSlaveIndirectAddressTable = 2,

            [Description("network configuration")]
            NetworkConfiguration,

            [Description("event log")]
            EventLog,

            [Description("alarm log")]
            AlarmLog,

            [Description("log file headers")]
            LogFileHeaders = 7,

            [Description("prover configuration")]
            ProverConfiguration,

            [Description("prove results")]
            ProveResults,

            [Description("operator database")]
            OperatorDatabase = 12,

            [Description("communication authorization defaults")]
            CommunicationAuthorizationDefaults
        }

        /// <summary>
        /// Tag codes are sparse: 0, 1, 2, 5, 10, 11, 12, 20, 21 and 100. Explicit anchors start
        /// each run, so LargeWallclockChange is 11 and AlarmLogDownload is 21 only because they
        /// follow PLCModeChanged and EventLogDownload.
        /// </summary>
        public enum eSpecial_EventTags
        {
            /// <summary>
            /// NeverUsed holds 0, so default(eSpecial_EventTags) and any zero-initialised field of
            /// this type compare equal to it.
            /// </summary>
            [Description("")]
            NeverUsed,

            [Description("Firmware version change")]
            FirmwareVersionChange,

            [Description("Power-Up")]
            PowerUp,

            [Description("Checksum alarm")]
            ChecksumAlarm = 5,

            [Description("PLC mode changed")]
            PLCModeChanged = 10,

            [Description("Wallclock changed")]
            LargeWallclockChange,

            [Description("W&M lock switch changed")]
            WMLkSwitchChange,

            [Description("Event log downloaded")]
            EventLogDownload = 20,

            [Description("Alarm log downloaded")]
            AlarmLogDownload,

            /// <summary>
            /// StreamSelect stands alone at 100, well past the runs above; adding a member after it
            /// would take 101.
            /// </summary>
            [Description("Stream selection changed")]
            StreamSelect = 100
        }

        /// <summary>
        /// Implicit group codes 0 through 3. The member names MeterFactorCurve and
        /// AnalysisMoleFraction reappear as prefixes of the subgroup and item enums below, which is
        /// how the levels line up.
        /// </summary>
        public enum eStreamDatumPoint_GroupCodes
        {
            [Description("options")]
            StreamOptions,

            [Description("")]
            StreamParameterValue,

            [Description("mf curve")]
            MeterFactorCurve,

            [Description("molar fraction")]
            AnalysisMoleFraction
        }

        /// <summary>
        /// Component numbering sits one above the stored value: Component01 is 0 and Component32 is
        /// 31, so a component's code is its name's number minus one, for example Component20
        /// (labelled He Helium) is 19. All 32 members are implicit, so 0 to 31 are covered with no
        /// gaps.
        /// </summary>
        public enum eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes
        {
            [Description("C1 methane")]
            Component01,

            [Description("N2 nitrogen")]
            Component02,

            [Description("CO2 carbon dioxide")]
            Component03,

            [Description("C2 ethane")]
            Component04,

            [Description("C3 propane")]
            Component05,

            [Description("H2O water")]
            Component06,

            [Description("hydrogen sulphide")]
            Component07,

            [Description("H2 hydrogen")]
            Component08,

            [Description("CO carbon monoxide")]
            Component09,

            [Description("O2 oxygen")]
            Component10,

            [Description("iC4 iso-butane")]
            Component11,

            [Description("nC4 normal butane")]
            Component12,

            [Description("iC5 iso-pentane")]
            Component13,

            [Description("nC5 normal pentane")]
            Component14,

            [Description("C6 hexane")]
            Component15,

            [Description("C7 heptane")]
            Component16,

            [Description("C8 octane")]
            Component17,

            [Description("C9 nonane")]
            Component18,

            [Description("C10 decane")]
            Component19,

            [Description("He Helium")]
            Component20,

            [Description("Ar Argon")]
            Component21,

            [Description("cmpt 22")]
            Component22,

            [Description("cmpt 23")]
            Component23,

            [Description("cmpt 24")]
            Component24,

            [Description("cmpt 25")]
            Component25,

            [Description("cmpt 26")]
            Component26,

            [Description("cmpt 27")]
            Component27,

            [Description("cmpt 28")]
            Component28,

            [Description("cmpt 29")]
            Component29,

            [Description("cmpt 30")]
            Component30,

            [Description("cmpt 31")]
            Component31,

            [Description("cmpt 32")]
            Component32
        }
        /// <summary>
        /// A single member, SubGroup0, equal to 0; the component item enum above shares its
        /// AnalysisMoleFraction and SubGroup0 prefix.
        /// </summary>
        public enum eStreamDatumPoint_AnalysisMoleFraction_SubGroupCodes
        {
            [Description("")]
            SubGroup0
        }

        /// <summary>
        /// Factor and rate alternate for five curve points, giving factor = 2 × (point − 1) and
        /// rate = factor + 1; for point 3 that is 4 and 5, and point 5's rate closes the range at
        /// 9.
        /// </summary>
        public enum eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes
        {
            [Description("pt 1 factor")]
            DatumPoint1MeterFactor,

            [Description("pt 1 rate")]
            DatumPoint1MeterFlowRate,

            [Description("pt 2 factor")]
            DatumPoint2MeterFactor,

            [Description("pt 2 rate")]
            DatumPoint2MeterFlowRate,

            [Description("pt 3 factor")]
            DatumPoint3MeterFactor,

            [Description("pt 3 rate")]
            DatumPoint3MeterFlowRate,

            [Description("pt 4 factor")]
            DatumPoint4MeterFactor,

            [Description("pt 4 rate")]
            DatumPoint4MeterFlowRate,

            [Description("pt 5 factor")]
            DatumPoint5MeterFactor,

            [Description("pt 5 rate")]
            DatumPoint5MeterFlowRate
        }

        /// <summary>
        /// One subgroup at 0, whose label repeats the MeterFactorCurve group label in the stream
        /// group enum.
        /// </summary>
        public enum eStreamDatumPoint_MeterFactorCurve_SubGroupCodes
        {
            [Description("mf curve")]
            SubGroup0
        }

        /// <summary>
        /// These are plain numbers, not bit masks: the values are 0, 1, 2, 3, 5, 7, 8, 9 and 15, so
        /// combining them with | collides, as I6Eg | OvRd gives 3, the same as OvEg. The explicit
        /// 1, 2, 3, 8 and 9 equal what implicit numbering would give there; only the 5, 7 and 15
        /// break the sequence.
        /// </summary>
        public enum eStreamDatumPoint_StreamOptions_Events
        {
            [Description("6976 rel density")]
            I6Rd,

            [Description("6976 htg value")]
            I6Eg = 1,

            [Description("fixed rel density")]
            OvRd = 2,

            [Description("fixed htg val")]
            OvEg = 3,

            [Description("def htg val vol")]
            EgVl = 5,

            [Description("mf full prec")]
            MfFP = 7,

            [Description("interp k-factor")]
            NtpK = 8,

            [Description("lagrange interp")]
            Lgrg = 9,

            [Description("stream enable")]
            Senb = 15
         }

        /// <summary>
        /// Two implicit values, Rd = 0 and Eg = 1, which are also the first two values of the
        /// stream option enum above but belong to a distinct type.
        /// </summary>
        public enum eStreamDatumPoint_CalcMethods_Events
        {
            [Description("rel density")]
            Rd,

            [Description("htg value")]
            Eg
        }

        /// <summary>
        /// Group codes are 0, 1, 8, 9 and 14; ArbitraryEventUInt32 is 9 only because it follows the
        /// explicit 8.
        /// </summary>
        public enum eSiteDatumPoint_GroupCodes
        {
            [Description("site options")]
            SiteOptions,

            [Description("")]
            SiteParameterValue,

            [Description("")]
            ArbitraryEventUInt16 = 8,

            [Description("")]
            ArbitraryEventUInt32,

            [Description("")]
            SiteEndOfPeriodSettings = 14
        }

        /// <summary>
        /// Only BarometricPressure, at 0.
        /// </summary>
        public enum eSiteDataPoint_SiteParameterValue_SubGroupCodes
        {
            [Description("barometric pres")]
            BarometricPressure
        }

        /// <summary>
        /// Single-member enums like this one name only the value 0; any other integer can still be
        /// cast to the type but has no name, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum eSiteDataPoint_SiteOptions_SubGroup0_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItemCode0
        }
        public enum eSiteDataPoint_SiteOptions_SubGroupCodes
        {
            [Description("")]
            SubGroupCode0
        }

        /// <summary>
        /// Unlike the other event enums here, members are single-bit masks 1, 2 and 4, so several
        /// can be held together in one integer. The type has no Flags attribute and no zero member,
        /// so a combined value such as EventLogLockable | HardPasswords (5) prints as 5 rather than
        /// as member names, and an integer with no bits set has no name.
        /// </summary>
        public enum eSiteDataPoint_SiteOptions_Events
        {
            [Description("event log lockable")]
            EventLogLockable = 1 << 0,

            [Description("barometric pres US units")]
            BarometricPressureInUSUnits = 1 << 1,

            [Description("hard passwords")]
            HardPasswords = 1 << 2
        }

        /// <summary>
        /// The end-of-day and end-of-hour item enums each hold one item at 0, matching by name the
        /// first two subgroups of the end-of-period subgroup enum.
        /// </summary>
        public enum eSiteDatumPoint_SiteEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eSiteDatumPoint_SiteEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Implicit values 0 to 3; EndOfDayMinute is 0 and EventHistSize is 3.
        /// </summary>
        public enum eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes
        {
            [Description("end-of-day minute")]
            EndOfDayMinute,

            [Description("end-of-hour minute")]
            EndOfHourMinute,

            [Description("alarm history size")]
            AlarmHistSize,

            [Description("event history size")]
            EventHistSize
        }

        public enum eSiteDataPoint_SiteParameterValue_BarometricPressure_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt16_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Ten subgroups numbered 0 to 9, each member's value equal to the digit in its name, for
        /// example ArbitraryEvent7 is 7.
        /// </summary>
        public enum eSiteDataPoint_ArbitraryEventUInt16_SubGroupCodes
        {
            [Description("arbitrary value #0 (16b)")]
            ArbitraryEvent0,

            [Description("arbitrary value #1 (16b)")]
            ArbitraryEvent1,

            [Description("arbitrary value #2 (16b)")]
            ArbitraryEvent2,

            [Description("arbitrary value #3 (16b)")]
            ArbitraryEvent3,

            [Description("arbitrary value #4 (16b)")]
            ArbitraryEvent4,

            [Description("arbitrary value #5 (16b)")]
            ArbitraryEvent5,

            [Description("arbitrary value #6 (16b)")]
            ArbitraryEvent6,

            [Description("arbitrary value #7 (16b)")]
            ArbitraryEvent7,

            [Description("arbitrary value #8 (16b)")]
            ArbitraryEvent8,

            [Description("arbitrary value #9 (16b)")]
            ArbitraryEvent9
        }
        public enum eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt32_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// This counterpart stops at ArbitraryEvent4 (4), so codes 5 to 9 from the 16-bit enum have
        /// no name here. The two enums share member names but are distinct types, so a value of one
        /// must be cast, not assigned, to the other.
        /// </summary>
        public enum eSiteDataPoint_ArbitraryEventUInt32_SubGroupCodes
        {
            [Description("arbitrary value #0 (32b)")]
            ArbitraryEvent0,

            [Description("arbitrary value #1 (32b)")]
            ArbitraryEvent1,

            [Description("arbitrary value #2 (32b)")]
            ArbitraryEvent2,

            [Description("arbitrary value #3 (32b)")]
            ArbitraryEvent3,

            [Description("arbitrary value #4 (32b)")]
            ArbitraryEvent4
        }

        /// <summary>
        /// Units subgroups 0 to 3; the member is Volumes while its label reads volume, and the item
        /// and event enums below repeat the plural name.
        /// </summary>
        public enum eMeterDatumPoint_Units_SubGroupCodes
        {
            [Description("primary input")]
            PrimaryInput,

            [Description("mass")]
            Mass,

            [Description("energy")]
            Energy,

            [Description("volume")]
            Volumes
        }
        public enum eMeterDatumPoint_Units_PrimaryInput_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Codes step by 6: MeasuredQuantity 0, Units 6 and Period 12, leaving 1 to 5 and 7 to 11
        /// unnamed.
        /// </summary>
        public enum eMeterDatumPoint_Units_PrimaryInput_SubGroupItemCode0_Events
        {
            [Description("meas qty")]
            MeasuredQuantity,

            [Description("units")]
            Units = 6,

            [Description("period")]
            Period = 12
        }

        public enum eMeterDatumPoint_Units_Mass_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Mass, energy and volume events below keep the same 0, 6 and 12 values as the
        /// primary-input events under accumulator and flow-rate names, so the same number means the
        /// same position in each.
        /// </summary>
        public enum eMeterDatumPoint_Units_Mass_SubGroupItemCode0_Events
        {
            [Description("accum units")]
            AccumulatorUnits,

            [Description("frat units")]
            FlowRateUnits = 6,

            [Description("frat period")]
            FlowRatePeriod = 12
        }

        public enum eMeterDatumPoint_Units_Energy_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Same 0, 6 and 12 layout as the mass events.
        /// </summary>
        public enum eMeterDatumPoint_Units_Energy_SubGroupItemCode0_Events
        {
            [Description("accum units")]
            AccumulatorUnits,

            [Description("frat units")]
            FlowRateUnits = 6,

            [Description("frat period")]
            FlowRatePeriod = 12
        }

        public enum eMeterDatumPoint_Units_Volumes_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Same 0, 6 and 12 layout as the mass and energy events.
        /// </summary>
        public enum eMeterDatumPoint_Units_Volumes_SubGroupItemCode0_Events
        {
            [Description("accum units")]
            AccumulatorUnits,

            [Description("frat units")]
            FlowRateUnits = 6,

            [Description("frat period")]
            FlowRatePeriod = 12
        }

        /// <summary>
        /// Eleven implicit parameters numbered 0 to 10, from OrificePlateMeasurementTemperature at
        /// 0 to SeparatorGasFlowRateErrorLimit at 10; each has a one-member item enum below named
        /// after it.
        /// </summary>
        public enum eMeterDatumPoint_MeterParameterValue_SubGroupCodes
        {
            [Description("orifice meas temp")]
            OrificePlateMeasurementTemperature,

            [Description("orifice meas diam")]
            OrificePlateMeasuredDiameter,

            [Description("orifice coef exp")]
            OrificePlateCoefficientOfThermalExpansion,

            [Description("pipe meas temp")]
            MeterTubeMeasurementTemperature,

            [Description("pipe meas diam")]
            MeterTubeMeasuredDiameter,

            [Description("pipe coef exp")]
            MeterTubeCoefficientOfThermalExpansion,

            [Description("prim in flow thrsh")]
            PrimaryInputFlowThreshold,

            [Description("v-cone coef disc")]
            VconeWedgeCoefficientOfDischarge,

            [Description("temp bias")]
            TemperatureBias,

            [Description("press bias")]
            PressureBias,

            [Description("MASC sep gas frat err lmt")]
            SeparatorGasFlowRateErrorLimit
        }
        /// <summary>
        /// Each of the eleven parameter item enums from here on holds only SubGroupItem0 = 0.
        /// </summary>
        public enum eMeterDatumPoint_MeterParameterValue_OrificePlateMeasurementTemperature_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_OrificePlateMeasuredDiameter_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_OrificePlateCoefficientOfThermalExpansion_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_MeterTubeMeasurementTemperature_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_MeterTubeMeasuredDiameter_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_MeterTubeCoefficientOfThermalExpansion_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_PrimaryInputFlowThreshold_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_VconeWedgeCoefficientOfDischarge_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_TemperatureBias_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_PressureBias_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        public enum eMeterDatumPoint_MeterParameterValue_SeparatorGasFlowRateErrorLimit_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// One subgroup, SubGroup0 at 0.
        /// </summary>
        public enum eMeterDatumPoint_ProcessInputCalibrationMode_SubGroupCodes
        {
            [Description("")]
            SubGroup0
        }

        /// <summary>
        /// Item values 0 to 4 match the subgroup codes of the process input scaling enum member for
        /// member, so FlowingDensity is 3 in both; reordering one list without the other breaks
        /// that agreement.
        /// </summary>
        public enum eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes
        {
            [Description("primary input")]
            PrimaryInput,

            [Description("temp")]
            Temperature,

            [Description("pres")]
            Pressure,

            [Description("dnsF")]
            FlowingDensity,

            [Description("wtrc")]
            WaterContent
        }

        /// <summary>
        /// Same five inputs in the same order, 0 to 4; the FlowingDensity label is dnsf here and
        /// dnsF in the calibration enum, which affects only the attribute text.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes
        {
            [Description("primary input")]
            PrimaryInput,

            [Description("temp")]
            Temperature,

            [Description("pres")]
            Pressure,

            [Description("dnsf")]
            FlowingDensity,

            [Description("wtrc")]
            WaterContent
        }

        /// <summary>
        /// Option codes 0 to 3, then ClbP at 6, leaving 4 and 5 unnamed. The same five members and
        /// values recur in the temperature, pressure, flowing density and water content option
        /// enums; among them only the primary input words the ClbP label differently.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_Options_Events
        {
            [Description("low alm thresh")]
            ThrL,

            [Description("high alm thresh")]
            ThrH,

            [Description("sample rate alm off")]
            SmpD,

            [Description("density is dmtr frq")]
            Dmtr,

            [Description("calib via PLC")]
            ClbP = 6
        }
        /// <summary>
        /// Seven items, 0 to 6: low/high pairs for transmitter calibration, operating range and
        /// alarm thresholds, then Options at 6. The per-input item enums below use identical names
        /// and values, and their labels differ from these only for the two alarm entries.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes
        {
            [Description("xmtr calib min")]
            TransmitterRangeLowEnd,

            [Description("xmtr calib max")]
            TransmitterRangeHighEnd,

            [Description("low range")]
            OperatingRangeLowEnd,

            [Description("high range")]
            OperatingRangeHighEnd,

            [Description("low alm thresh")]
            AlarmsLowEnd,

            [Description("high alm thresh")]
            AlarmsHighEnd,

            [Description("options")]
            Options
        }

        /// <summary>
        /// Same values as the primary input options: ThrL 0, ThrH 1, SmpD 2, Dmtr 3, ClbP 6.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_Temperature_Options_Events
        {
            [Description("low alm thresh")]
            ThrL,

            [Description("high alm thresh")]
            ThrH,

            [Description("sample rate alm off")]
            SmpD,

            [Description("density is dmtr frq")]
            Dmtr,

            [Description("calib mediated by PLC")]
            ClbP = 6
        }

        /// <summary>
        /// Same 0 to 6 item layout as the primary input, with Options at 6.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes
        {
            [Description("xmtr calib min")]
            TransmitterRangeLowEnd,

            [Description("xmtr calib max")]
            TransmitterRangeHighEnd,

            [Description("low range")]
            OperatingRangeLowEnd,

            [Description("high range")]
            OperatingRangeHighEnd,

            [Description("low alarm thresh")]
            AlarmsLowEnd,

            [Description("high alarm thresh")]
            AlarmsHighEnd,

            [Description("options")]
            Options
        }

        /// <summary>
        /// Same 0, 1, 2, 3 and 6 option values as the other inputs.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_Pressure_Options_Events
        {
            [Description("low alm thresh")]
            ThrL,

            [Description("high alm thresh")]
            ThrH,

            [Description("sample rate alm off")]
            SmpD,

            [Description("density is dmtr frq")]
            Dmtr,

            [Description("calib mediated by PLC")]
            ClbP = 6
        }

        /// <summary>
        /// Same 0 to 6 item layout; AlarmsLowEnd is 4 and AlarmsHighEnd 5.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes
        {
            [Description("xmtr calib min")]
            TransmitterRangeLowEnd,

            [Description("xmtr calib max")]
            TransmitterRangeHighEnd,

            [Description("low range")]
            OperatingRangeLowEnd,

            [Description("high range")]
            OperatingRangeHighEnd,

            [Description("low alarm thresh")]
            AlarmsLowEnd,

            [Description("high alarm thresh")]
            AlarmsHighEnd,

            [Description("options")]
            Options
        }
        /// <summary>
        /// Same option values as the other inputs.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_Options_Events
        {
            [Description("low alm thresh")]
            ThrL,

            [Description("high alm thresh")]
            ThrH,

            [Description("sample rate alm off")]
            SmpD,

            [Description("density is dmtr frq")]
            Dmtr,

            [Description("calib mediated by PLC")]
            ClbP = 6
        }

        /// <summary>
        /// Same 0 to 6 item layout as the other inputs.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes
        {
            [Description("xmtr calib min")]
            TransmitterRangeLowEnd,

            [Description("xmtr calib max")]
            TransmitterRangeHighEnd,

            [Description("low range")]
            OperatingRangeLowEnd,

            [Description("high range")]
            OperatingRangeHighEnd,

            [Description("low alarm thresh")]
            AlarmsLowEnd,

            [Description("high alarm thresh")]
            AlarmsHighEnd,

            [Description("options")]
            Options
        }


        /// <summary>
        /// Same option values as the other inputs; these five option enums are separate types, so
        /// equal numbers still need a cast to move between them.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_WaterContent_Options_Events
        {
            [Description("low alm thresh")]
            ThrL,

            [Description("high alm thresh")]
            ThrH,

            [Description("sample rate alm off")]
            SmpD,

            [Description("density is dmtr frq")]
            Dmtr,

            [Description("calib mediated by PLC")]
            ClbP = 6
        }

        /// <summary>
        /// Same 0 to 6 item layout as the other inputs.
        /// </summary>
        public enum eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes
        {
            [Description("xmtr calib min")]
            TransmitterRangeLowEnd,

            [Description("xmtr calib max")]
            TransmitterRangeHighEnd,

            [Description("low range")]
            OperatingRangeLowEnd,

            [Description("high range")]
            OperatingRangeHighEnd,

            [Description("low alarm thresh")]
            AlarmsLowEnd,

            [Description("high alarm thresh")]
            AlarmsHighEnd,

            [Description("options")]
            Options
        }

        /// <summary>
        /// Rollover and threshold subgroups 0 to 5, with LowPulseFlowThreshold last at 5.
        /// </summary>
        public enum eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes
        {
            [Description("mass accum")]
            AccumulatorRolloverMass,

            [Description("energy accum")]
            AccumulatorRolloverEnergy,

            [Description("vol accum")]
            AccumulatorRolloverVolumes,

            [Description("pulse input")]
            PulseInputRollover,

            [Description("master pls-ct")]
            MasterPulseCountRollover,

            [Description("no-flow pulse thrsh")]
            LowPulseFlowThreshold
        }
        public enum eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverMass_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverEnergy_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverVolumes_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_RolloversPulseThreshold_PulseInputRollover_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_RolloversPulseThreshold_MasterPulseCountRollover_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        /// <summary>
        /// The only rollover subgroup with two items: Count is 0 and Time is 1; the other five have
        /// one item at 0.
        /// </summary>
        public enum eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes
        {
            [Description("count")]
            Count,

            [Description("time")]
            Time
        }

        /// <summary>
        /// CalculationOptions is 0 and ControlOptions is 1.
        /// </summary>
        public enum eMeterDatumPoint_MeterOptions_SubGroupCodes
        {
            [Description("calculation")]
            CalculationOptions,

            [Description("control")]
            ControlOptions
        }
        public enum eMeterDatumPoint_MeterOptions_ControlOptions_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Values 0, 1, 3 and 4: Masc is set to 3, leaving 2 unnamed, and MaRT follows at 4.
        /// PhysicalDevice carries the label meter type.
        /// </summary>
        public enum eMeterDatumPoint_Miscellaneous_SubGroupCodes
        {
            [Description("sample period limit")]
            SamplePeriodLimit,

            [Description("meter type")]
            PhysicalDevice,

            [Description("MASC misc params")]
            Masc = 3,

            [Description("MASC reset accum")]
            MaRT
        }
        public enum eMeterDatumPoint_Miscellaneous_SamplePeriodLimit_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_Miscellaneous_PhysicalDevice_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_Miscellaneous_Masc_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_Miscellaneous_MaRT_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Reference Temperature is 0 and Pressure is 1, each with a one-item enum below.
        /// </summary>
        public enum eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes
        {
            [Description("ref temperature")]
            Temperature,

            [Description("ref pressure")]
            Pressure
        }
        public enum eMeterDatumPoint_MeterReferenceConditions_Temperature_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }
        public enum eMeterDatumPoint_MeterReferenceConditions_Pressure_SubGroupItemCodes
        {
            [Description("")]
            SubGroupItem0
        }

        /// <summary>
        /// Implicit values 0 to 3, System first, so default(eOperatorID) is System. DefaultAdmin is
        /// 3 and its label is the longer DefaultAdministrator.
        /// </summary>
        public enum eOperatorID
        {
            [Description("")]
            System,

            [Description("(EAFC)")]
            EAFC,

            [Description("(Backplane)")]
            Backplane,

            [Description("DefaultAdministrator")]
            DefaultAdmin
        }

        /// <summary>
        /// Four primary input kinds numbered 0 to 3, each labelled with a four-letter tag;
        /// DifferentialPressure is 0 and PulseFrequency is 3.
        /// </summary>
        public enum eMeterInputScalingCode_PrimaryInputs
        {
            [Description("difp")]
            DifferentialPressure,

            [Description("frat")]
            FlowRate,

            [Description("plsc")]
            PulseCount,

            [Description("pfrq")]
            PulseFrequency
        }

        #endregion Enums
    }
}
