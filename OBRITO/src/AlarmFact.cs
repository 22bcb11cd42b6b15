/*
 * Decodes one twelve-register alarm record into an AlarmFact and turns its fields into text for
 * display, detail rows and export. The register constructor combines register pairs into a 32-bit
 * alarm ID, a timestamp, previous and new alarm words, and a raw and a sanitized value, and it
 * reads the ID's data type field to decide whether the last two are UInt32 or Single. Read-only
 * properties slice the alarm ID with the shift and mask constants, and the description properties
 * map those slices to the Description attributes of the nested enums. alarmFactDetailList builds
 * change rows from the alarm words or the raw value. GetValue, GetDescription and
 * GetExportDataGroupItemList expose the same data under AssetFact.keyTags keys, and alarmNumber
 * and primaryInput are set by callers after construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace OBRITO
{
    public partial class AlarmFact
    {

// -------------------------------------------------------------------------------------------------
// bit addresses for alarm identification tag
// -------------------------------------------------------------------------------------------------
const int khAltgAlcl = 29;      // alarm class         (bits 31 - 29)
/// <summary>
/// Bit 28 as a mask that is already in position rather than a shift count: plcOffline ANDs it with
/// the alarm ID without shifting, and it sits just below the three class bits read with khAltgAlcl.
/// </summary>
const uint kmAltgOffl = 0x10000000;     // PLC online/offline  (bit  28)
/// <summary>
/// Shift of zero for the special tag: for special-class alarms, alarmTag reads the low sixteen bits
/// with kmAltgSpcl and no shift.
/// </summary>
const int khAltgSpcl = 00;      // special             (bits 15 - 00)
/// <summary>
/// The kh values are right-shift counts paired with the km masks further down, and each field is
/// read as (alarmID &gt;&gt; kh) &amp; km. With mask 0x1F the meter field spans bits 23 to 27, so
/// for alarm ID 0x40803200 it gives (0x40803200 &gt;&gt; 23) &amp; 0x1F = 0x81 &amp; 0x1F = 1.
/// </summary>
const int khAltgMtr1 = 23;      // meter               (bits 27 - 08)
/// <summary>
/// With mask 0x7F the stream field spans bits 16 to 22, directly under the meter field, so the two
/// fields share no bit; 0x40803200 yields stream 0.
/// </summary>
const int khAltgStm1 = 16;      // stream              (bits 27 - 08)
/// <summary>
/// Data type occupies bits 12 to 15 (mask 0x0F); the constructor reads it before choosing how to
/// decode registers 8 to 11, and 0x40803200 yields 3.
/// </summary>
const int khAltgDtyp = 12;      // data type           (bits 27 - 08)
/// <summary>
/// Group code occupies bits 8 to 11; 0x40803200 yields 2, which for a meter alarm is the
/// calculation group.
/// </summary>
const int khAltgGrup = 08;      // group code          (bits 27 - 08)
/// <summary>
/// Subgroup code occupies bits 4 to 7; 0x40803200 yields 0.
/// </summary>
const int khAltgSbgp = 04;      // subgroup code       (bits 27 - 08)
/// <summary>
/// Options use a shift of zero, so they occupy bits 0 to 3; the options property masks the ID with
/// kmAltgMopC directly.
/// </summary>
const int khAltgMopC = 00;      // code options        (bits 27 - 08)
// -------------------------------------------------------------------------------------------------
// meter individual datum point group codes
// -------------------------------------------------------------------------------------------------
const int keIscMPi = 0;   // eMeterDatumPoint_AnalogProcessInputAlarm
const int keIscMTp = 1;   // eMeterDatumPoint_PulseCountProcessInputAlarm
const int keIscMPs = 2;   // eMeterDatumPoint_CalculationAlarm
const int keIscMDn = 3;   //
const int keIscMWs = 4;   //

/// <summary>
/// Count of the keIscM codes, one past the highest code 4.
/// </summary>
const int knIscM_N = 5;

// -------------------------------------------------------------------------------------------------
// meter individual datum point analog process input alarms
// -------------------------------------------------------------------------------------------------
const int keIscVTI = 0;   // temperature
const int keIscVTO = 1;   // meter/process (output)
const int keIscVTB = 2;   // prover
const int keIscVPI = 3;   // pressure
const int keIscVPO = 4;   // meter/process (output)
const int keIscVDv = 5;   // density (gravity) 
/// <summary>
/// Count of the keIscV codes, one past the highest code 5.
/// </summary>
const int knIscV_N = 6;


// -------------------------------------------------------------------------------------------------
// bit masks for alarm identification tag
// -------------------------------------------------------------------------------------------------

const uint kmAltgSpcl = 0x0000FFFF;    // special tag             (bits 15 - 00)
/// <summary>
/// Three-bit mask for the class field. Class values 5 to 7 fit in it but have no eAlarmClass
/// member, which is why most properties test Enum.IsDefined before decoding further fields.
/// </summary>
const uint kmAltgAlcl = 0x00000007;    // alarm class             (bits 31 - 29)

/// <summary>
/// These masks are applied after the matching kh shift, so each mask's width, not its position,
/// sets the field size: 5 bits for meter (0 to 31), 7 bits for stream (0 to 127) and 4 bits for
/// each of the rest (0 to 15).
/// </summary>
const uint kmAltgMtr1 = 0x0000001F;    // meter                 (bits 27 - 08)
const uint kmAltgStm1 = 0x0000007F;    // stream                (bits 27 - 08)
const uint kmAltgDtyp = 0x0000000F;    // data type             (bits 27 - 08)
const uint kmAltgGrup = 0x0000000F;    // group code            (bits 27 - 08)
const uint kmAltgSbgp = 0x0000000F;    // subgroup code         (bits 27 - 08)
const uint kmAltgMopC = 0x0000000F;    // code options          (bits 27 - 08)
// -------------------------------------------------------------------------------------------------
// special alarm tag description text
// -------------------------------------------------------------------------------------------------

public enum eSpecial_AlarmTags
{
    [Description("")]
    NeverUsed = 0,
    /// <summary>
    /// Only PowerUp (2) gets special handling: GetSpecialAlarmFactDetails and the raw and sanitized
    /// value branch of GetValue both test for it, and any other tag produces no detail rows.
    /// </summary>
    [Description("Power-Up")]
    PowerUp = 2
}

// standard AlarmState definitions
//
public enum eAlarmStates
{
    [Description("")]
    None = 0,
    [Description("alarm has occurred")]
    ALM = 1,
    [Description("tag returned from an alarm state to a normal state")]
    RTN = 2,
    [Description("alarm was acknowledged")]
    ACK = 3
}

// standard AlarmOptions definitions
//
public enum eAlarmOptions
{
    /// <summary>
    /// The options field has four bits, but only values 0 to 3 have members here; GetValue casts
    /// the options value to this enum for AlarmOptionsDescription.
    /// </summary>
    [Description("require manual acknowledge")]
    M = 0x000,
    [Description("disallow pre-acknowledge")]
    P = 0x001,
    [Description("acknowledge action is sealable")]
    S = 0x002,
    [Description("must ack to resume normal measurement")]
    R = 0x003
}


// what data type does this alarm reference...  0x03 = unsigned integer = 32 bits, 0x0F = floating point = 32 bits
//
public enum eDatumType
{
    /// <summary>
    /// Mirrors the data type field of the alarm ID: 15 selects a Single decode of the value
    /// registers, and the constructor treats 3 and every other value as UInt32.
    /// </summary>
    None = 0,
    Ulng = 3,
    Flot = 15

}

    /// <summary>
    /// Values of the three-bit class field. Special alarms carry a tag in the low word instead of
    /// meter, stream, group and subgroup fields. The descriptions are the prefixes used by
    /// alarmClassDescription, where M and S are followed by a two-digit meter or stream number.
    /// </summary>
    public enum eAlarmClass
    {
        [Description("")]
        Special = 0x00,
        [Description("")]
        SiteDatumPoint = 0x01,
        [Description("M")]
        MeterDatumPoint = 0x02,
        [Description("S")]
        StreamDatumPoint = 0x03,
        [Description("Prover")]
        ProverDatumPoint = 0x04
    }


    /// <summary>
    /// Group codes for meter alarms. Each acknowledge code equals the matching alarm code plus 8 (0
    /// and 8, 1 and 9, 2 and 10), so the two differ only in bit 3 of the four-bit group field;
    /// codes 3 to 7 and 11 to 15 have no member.
    /// </summary>
    public enum eMeterDatumPoint_GroupCodes
    {
        [Description("ALM")]
        AnalogProcessInputAlarm = 0,
        [Description("ALM Pulse")]
        PulseCountProcessInputAlarm = 1,
        [Description("ALM Calculation")]
        CalculationAlarm = 2,
        [Description("ACK")]
        AnalogProcessInputAcknowledge = 8,
        [Description("ACK Pulse")]
        PulseCountProcessInputAcknowledge = 9,
        [Description("ACK Calculation")]
        CalculationAcknowledge = 10
    }

    /// <summary>
    /// Subgroup codes under the analog alarm group; each one selects which of the per-input bit
    /// enums below subGroupItemCodeDescription uses.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes
    {
        [Description("prim input")]
        PrimaryInput = 0,
        [Description("Temperature")]
        Temperature = 1,
        [Description("Pressure")]
        Pressure = 2,
        [Description("Density")]
        Density = 3,
        [Description("Water")]
        WaterContent = 4
    }
    /// <summary>
    /// Extra detail for the PrimaryInput subgroup. It is chosen by the primaryInput property, not
    /// by any field of the alarm ID.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInputs
    {
        [Description("Diff Press")]
        DifferentialPressure = 0,
        [Description("Flow rate")]
        FlowRate = 1,
        [Description("Pulse Count")]
        PulseCount = 2,
        [Description("Pulse Freq")]
        PulseFrequency = 3
    }

    /// <summary>
    /// Members are bit positions 0 to 31 in the previous and new alarm words, passed in as the bit
    /// argument of subGroupItemCodeDescription. Positions 5, 8, 9 and 12 to 31 have no member here.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInput_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    /// <summary>
    /// Same bit layout as the primary input alarms. subGroupItemCodeDescription casts to a separate
    /// enum for each subgroup, so a change to one input's bit meanings belongs only in that input's
    /// enum.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_Temperature_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    /// <summary>
    /// Bit positions for the Pressure subgroup (2), with the same numbering as the other analog
    /// inputs.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_Pressure_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    /// <summary>
    /// Bit positions for the Density subgroup (3).
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_Density_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    /// <summary>
    /// Bit positions for the WaterContent subgroup (4), the highest analog subgroup code; subgroup
    /// values 5 to 15 get no item text.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAlarm_WaterContent_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }


    /// <summary>
    /// The pulse count group has a single subgroup, 0. Any other subgroup value makes
    /// subGroupItemCodeDescription return an empty string.
    /// </summary>
    public enum eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes
    {
        [Description("")]
        General = 0
    }

    /// <summary>
    /// Pulse count bits sit at positions 15 and 31 of the alarm word; no other position has a
    /// description in this group.
    /// </summary>
    public enum eMeterDatumPoint_PulseCountProcessInputAlarm_General_Alarms
    {
        [Description("count failure")]
        PulseCountFailure = 15,
        [Description("fidelity error")]
        PulseFidelityError = 31

    }

    /// <summary>
    /// The calculation group also has only subgroup 0, whose empty description adds nothing to
    /// subGroupCodeDescription.
    /// </summary>
    public enum eMeterDatumPoint_CalculationAlarm_SubGroupCodes
    {
        [Description("")]
        General = 0
    }

    /// <summary>
    /// Calculation alarm positions are 16 to 20, 22 to 26, 29 and 30; positions 0 to 15, 21, 27, 28
    /// and 31 have no text in this group.
    /// </summary>
    public enum eMeterDatumPoint_CalculationAlarm_General_Alarms
    {
        [Description("density correction")]
        DensityCorrection = 16,
        [Description("temperature correction")]
        TemperatureCorrection = 17,
        [Description("vapor pressure")]
        VaporPressure = 18,
        [Description("pressure correction")]
        PressureCorrection = 19,
        [Description("water temp")]
        WaterTemperature = 20,
        [Description("high Water")]
        HighWater = 22,
        [Description("water salinity")]
        WaterSalinity = 23,
        [Description("Z calculation error")]
        CompressibilityCalculationError = 24,
        [Description("accumulation overflow")]
        AccumulationOverflow = 25,
        [Description("static pressure exception")]
        StaticPressureException = 26,
        [Description("analysis characterization error")]
        AnalysisCharacterizationError = 29,
        [Description("orifice characterization error")]
        OrificeCharacterizationError = 30
    }

    /// <summary>
    /// Acknowledge-side subgroups repeat the alarm-side codes 0 to 4 with lower-case descriptions;
    /// subGroupCodeDescription uses them when the group code is 8.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes
    {
        [Description("primary input")]
        PrimaryInput = 0,
        [Description("temperature")]
        Temperature = 1,
        [Description("pressure")]
        Pressure = 2,
        [Description("density")]
        Density = 3,
        [Description("water content")]
        WaterContent = 4
    }

    /// <summary>
    /// Primary inputs for the acknowledge group; only the Diff Pressure description text differs
    /// from the alarm-side enum.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInputs
    {
        [Description("Diff Pressure")]
        DifferentialPressure = 0,
        [Description("Flow rate")]
        FlowRate = 1,
        [Description("Pulse Count")]
        PulseCount = 2,
        [Description("Pulse Freq")]
        PulseFrequency = 3
    }

    /// <summary>
    /// Bit positions for acknowledge records, numbered the same as the alarm-side primary input
    /// bits.
    /// </summary>
    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInput_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_Temperature_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_Pressure_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_Density_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    public enum eMeterDatumPoint_AnalogProcessInputAcknowledge_WaterContent_Alarms
    {
        [Description("backplane xmtr failure")]
        BackplaneTransmitterFailure = 0,
        [Description("sample rate low")]
        SampleRateTooLow = 1,
        [Description("backplane low range limit")]
        BackplaneLoRangeLimitExceeded = 2,
        [Description("backplane high range limit")]
        BackplaneHiRangeLimitExceeded = 3,
        [Description("invalid input format")]
        InvalidInputFormat = 4,
        [Description("local low range limit")]
        LocalLoRangeLimitExceeded = 6,
        [Description("local high range limit")]
        LocalHiRangeLimitExceeded = 7,
        [Description("low threshold limit")]
        ThresholdLoLimitExceeded = 10,
        [Description("high threshold limit")]
        ThresholdHiLimitExceeded = 11
    }

    /// <summary>
    /// The pulse count acknowledge group (9) has only subgroup 0.
    /// </summary>
    public enum eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes
    {
        [Description("")]
        General = 0
    }
    /// <summary>
    /// Acknowledge positions 15 and 31 match the alarm-side pulse count bits.
    /// </summary>
    public enum eMeterDatumPoint_PulseCountProcessInputAcknowledge_General_Alarms
    {
        [Description("count failure")]
        PulseCountFailure = 15,
        [Description("fidelity error")]
        PulseFidelityError = 31
    }

    /// <summary>
    /// The calculation acknowledge group (10) has only subgroup 0.
    /// </summary>
    public enum eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes
    {
        [Description("")]
        General = 0
    }
    /// <summary>
    /// Acknowledge positions match the alarm-side calculation bits: 16 to 20, 22 to 26, 29 and 30.
    /// </summary>
    public enum eMeterDatumPoint_CalculationAcknowledge_General_Alarms
    {
        [Description("density correction")]
        DensityCorrection = 16,
        [Description("temperature correction")]
        TemperatureCorrection = 17,
        [Description("vapor pressure")]
        VaporPressure = 18,
        [Description("pressure correction")]
        PressureCorrection = 19,
        [Description("water temp")]
        WaterTemperature = 20,
        [Description("high Water")]
        HighWater = 22,
        [Description("water salinity")]
        WaterSalinity = 23,
        [Description("Z calculation error")]
        CompressibilityCalculationError = 24,
        [Description("accumulation overflow")]
        AccumulationOverflow = 25,
        [Description("static pressure exception")]
        StaticPressureException = 26,
        [Description("analysis characterization error")]
        AnalysisCharacterizationError = 29,
        [Description("orifice characterization error")]
        OrificeCharacterizationError = 30
    }


    /// <summary>
    /// Number of 16-bit registers in one alarm record. The register constructor decodes only an
    /// array of exactly this length, with two registers each for the ID, timestamp, previous
    /// alarms, new alarms, raw value and sanitized value.
    /// </summary>
    public const int alarm_length = 12;

    /// <summary>
    /// True only after the register constructor has decoded a twelve-register array; the
    /// parameterless constructor and a wrong-length array both leave it false.
    /// </summary>
    public bool valid
    {
        get
        {
            return _valid;
        }
    }

    /// <summary>
    /// Raw 32-bit identification tag that every decoding property below slices; it is fixed once
    /// the constructor has run.
    /// </summary>
    public uint alarmID
    {
        get
        {
            return _alarmID;
        }
    }

    /// <summary>
    /// Top three bits of the alarm ID, so the result is 0 to 7; 0x40803200 gives 2,
    /// MeterDatumPoint, while 5 to 7 are not eAlarmClass members.
    /// </summary>
    public byte alarmClass
    {
        get
        {
            return (byte)((_alarmID >> AlarmFact.khAltgAlcl) & AlarmFact.kmAltgAlcl);
        }
    }

    public string alarmClassDescription
    {
        // Builds the class prefix and, for meter and stream classes, appends a two-digit number.
        // For 0x40803200 this is M plus 01, giving M01; the prover class gives Prover.
        get
        {
            string value = string.Empty;

            switch (this.alarmClass)
            {
                case (byte)eAlarmClass.MeterDatumPoint:
                    // meterNumber has a value whenever the class is MeterDatumPoint, so the null
                    // test only covers the nullable type. PadLeft turns 1 into 01 and leaves 10 to
                    // 31 unchanged.
                    value = Util.GetEnumDescription((eAlarmClass)this.alarmClass, string.Empty) + (this.meterNumber == null ? string.Empty : (Convert.ToString(this.meterNumber)).PadLeft(2, '0'));
                    break;
                case (byte)eAlarmClass.StreamDatumPoint:
                    // Stream numbers go up to 127, so values of 100 or more print with three
                    // digits, since PadLeft never shortens a string.
                    value = Util.GetEnumDescription((eAlarmClass)this.alarmClass, string.Empty) + (this.streamNumber == null ? string.Empty : (Convert.ToString(this.streamNumber)).PadLeft(2, '0'));
                    break;
                // Covers Special, SiteDatumPoint, ProverDatumPoint and class values 5 to 7; the
                // last three cast to values with no eAlarmClass member.
                default:
                    value = Util.GetEnumDescription((eAlarmClass)this.alarmClass, string.Empty);
                    break;
            }

            return value;
        }
    }

    public bool plcOffline
    {
        get
        {
            // Tests bit 28 alone; a nonzero result of the AND means offline, whatever the class.
            if ((_alarmID & kmAltgOffl) <= 0)
            {
                return false;
            }

            return true;
        }
    }

    public string plcOfflineDescription
    {
        get
        {
            // Word form of plcOffline, returned by GetValue for PLCModeDescription.
            if (plcOffline == false)
            {
                return "online";
            }

            return "offline";
        }
    }

    public byte? meterNumber
    {
        get
        {
            byte? value = null;

            // Returns null for the special class and for class values 5 to 7. Every other class,
            // stream and prover included, gets a number from bits 23 to 27.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte?)((_alarmID >> khAltgMtr1) & kmAltgMtr1);
            }

            return value;
        }
    }

    public byte? streamNumber
    {
        get
        {
            byte? value = null;

            // Same class test as meterNumber; every defined non-special class reads bits 16 to 22,
            // giving 0 to 127.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte?)((_alarmID >> khAltgStm1) & kmAltgStm1);
            }

            return value;
        }
    }

    // 
    //  eDatumType_UlngNS = 3,                 // DATATYPE_INT32
    //  eDatumType_FlotNS = 15,                 // DATATYPE_FLOAT
    //
    //  for date type lookup purposes, alarm class value zero must still return the enum eDatumType_UlngNS, or 3
    //
    public byte datumType
    {
        get
        {
            byte lValue = (byte)eDatumType.Ulng;

            // Unlike the constructor, which reads the field for every non-special class, this
            // property also falls back to 3 for class values 5 to 7.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte)((_alarmID >> khAltgDtyp) & kmAltgDtyp);
            }
            return lValue;
        }
    }

    public byte? groupCode
    {
        get
        {
            byte? value = null;

            // Null for special and undefined classes; otherwise bits 8 to 11, giving 0 to 15.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte?)((_alarmID >> khAltgGrup) & kmAltgGrup);
            }

            return value;
        }
    }

    public string groupCodeDescription
    {
        get
        {
            string value = string.Empty;

            // Each defined non-special class has its own group code enum: site, stream and prover
            // use enums declared on EventFact, and meter uses the one in this class. Special and
            // undefined classes leave the empty string.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true)
            {
                switch (this.alarmClass)
                {
                    // no formattable descriptions for special alarms.

                    case (byte)eAlarmClass.SiteDatumPoint:
                        // groupCode.Value always has a value in these cases, because each case is
                        // a defined non-special class, which is exactly when groupCode is
                        // non-null.
                        value = Util.GetEnumDescription((EventFact.eSiteDatumPoint_GroupCodes)this.groupCode.Value, string.Empty);
                        break;

                    case (byte)eAlarmClass.MeterDatumPoint:
                        // For 0x40803200 the meter case applies, and group 2 maps to ALM
                        // Calculation.
                        value = Util.GetEnumDescription((eMeterDatumPoint_GroupCodes)this.groupCode.Value, string.Empty);
                        break;

                    case (byte)eAlarmClass.StreamDatumPoint:
                        value = Util.GetEnumDescription((EventFact.eStreamDatumPoint_GroupCodes)this.groupCode.Value, string.Empty);
                        break;

                    case (byte)eAlarmClass.ProverDatumPoint:
                        value = Util.GetEnumDescription((EventFact.eProverDatumPoint_GroupCodes)this.groupCode.Value, string.Empty);
                        break;

                }
            }

            return value;
        }
    }

    public byte? subGroupCode
    {
        get
        {
            byte? value = null;

            // Null for special and undefined classes; otherwise bits 4 to 7, giving 0 to 15.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte?)((_alarmID >> khAltgSbgp) & kmAltgSbgp);
            }

            return value;
        }
    }

    public string subGroupCodeDescription
    {
        get
        {
            string value = string.Empty;

            // Only the meter class yields text; every other class leaves the empty string. Group
            // codes with no member (3 to 7 and 11 to 15) also yield an empty string, because they
            // are filtered out before the subgroup is looked up.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true)
            {
                switch (this.alarmClass)
                {
                    // no formattable descriptions for special or site alarms.

                    case (byte)eAlarmClass.MeterDatumPoint:
                        {
                            // groupCode.Value has a value here because the class is
                            // MeterDatumPoint; the IsDefined test keeps undefined group codes out
                            // of the switch below.
                            if (Enum.IsDefined(typeof(eMeterDatumPoint_GroupCodes), (int)this.groupCode.Value) == true)
                            {
                                switch (this.groupCode)
                                {
                                    case (byte)eMeterDatumPoint_GroupCodes.AnalogProcessInputAlarm:
                                        // The subgroup description is set first and then, for the
                                        // primary input subgroup only, replaced by the
                                        // primaryInput description. Subgroup 1 gives Temperature;
                                        // subgroup 0 with primaryInput 1 gives Flow rate, and with
                                        // primaryInput null it stays prim input.
                                        value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        switch (this.subGroupCode)
                                        {
                                            case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.PrimaryInput:
                                                {
                                                    // Neither constructor sets primaryInput, so this
                                                    // replacement happens only after a caller assigns
                                                    // it; values above 3 keep the subgroup text.
                                                    if (this.primaryInput != null && Enum.IsDefined(typeof(eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInputs), (int)this.primaryInput.Value) == true)
                                                    {
                                                        value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInputs)this.primaryInput.Value, string.Empty);
                                                    }
                                                }
                                                break;
                                        }
                                        break;

                                    // The pulse count and calculation groups define only subgroup
                                    // 0, General, whose description is empty, so these groups add
                                    // no subgroup text for it.
                                    case (byte)eMeterDatumPoint_GroupCodes.PulseCountProcessInputAlarm:
                                        value = Util.GetEnumDescription((eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        break;

                                    case (byte)eMeterDatumPoint_GroupCodes.CalculationAlarm:
                                        value = Util.GetEnumDescription((eMeterDatumPoint_CalculationAlarm_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        break;

                                    // Acknowledge group 8 follows the analog alarm branch above
                                    // using the acknowledge-side enums, including the primaryInput
                                    // replacement.
                                    case (byte)eMeterDatumPoint_GroupCodes.AnalogProcessInputAcknowledge:
                                        value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        switch (this.subGroupCode)
                                        {
                                            case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.PrimaryInput:
                                                {
                                                    if (this.primaryInput != null && Enum.IsDefined(typeof(eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInputs), (int)this.primaryInput.Value) == true)
                                                    {
                                                        value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInputs)this.primaryInput.Value, string.Empty);
                                                    }
                                                }
                                                break;
                                        }
                                        break;

                                    case (byte)eMeterDatumPoint_GroupCodes.PulseCountProcessInputAcknowledge:
                                        value = Util.GetEnumDescription((eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        break;

                                    case (byte)eMeterDatumPoint_GroupCodes.CalculationAcknowledge:
                                        value = Util.GetEnumDescription((eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes)this.subGroupCode.Value, string.Empty);
                                        break;
                                }
                            }
                        }
                        break;
                }
            }

            return value;
        }
    }


    // SubGroupCodes are used to allow process input and calculation alarms to operate on different sets
    // of Modbus register and coil addressed alarm bits.
    //
    public string subGroupItemCodeDescription(byte bit)
    {
        // Maps one bit position of the alarm words to its item text, going from class to group to
        // subgroup to the bit enum for that subgroup. GetMeterAlarmFactDetails calls it with each
        // changed position from 0 to 31. Only the meter class produces text, and each group first
        // checks that the subgroup is one it defines, returning the empty string if not.
        string value = string.Empty;

        if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true)
        {
            switch (this.alarmClass)
            {
                // no formattable descriptions for special, site, stream or prover alarms.

                case (byte)eAlarmClass.MeterDatumPoint:
                    {
                        // groupCode.Value has a value since the class is MeterDatumPoint;
                        // undefined group codes skip the switch and return the empty string.
                        if (Enum.IsDefined(typeof(eMeterDatumPoint_GroupCodes), (int)this.groupCode.Value) == true)
                        {
                            switch (this.groupCode.Value)
                            {
                                case (byte)eMeterDatumPoint_GroupCodes.AnalogProcessInputAlarm:
                                    // The subgroup must be a member of this group's subgroup enum;
                                    // values 5 to 15 return the empty string at once.
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }

                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.PrimaryInput:
                                            // Example: group 0, subgroup 0 and bit 11 give high
                                            // threshold limit.
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_PrimaryInput_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Temperature:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_Temperature_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Pressure:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_Pressure_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.Density:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_Density_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAlarm_SubGroupCodes.WaterContent:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAlarm_WaterContent_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;

                                case (byte)eMeterDatumPoint_GroupCodes.PulseCountProcessInputAlarm:
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }

                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_PulseCountProcessInputAlarm_SubGroupCodes.General:
                                            // Only positions 15 and 31 have text in this group;
                                            // for example, bit 15 gives count failure.
                                            value = Util.GetEnumDescription((eMeterDatumPoint_PulseCountProcessInputAlarm_General_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;

                                case (byte)eMeterDatumPoint_GroupCodes.CalculationAlarm:
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_CalculationAlarm_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }

                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_CalculationAlarm_SubGroupCodes.General:
                                            // Example: bit 24 gives Z calculation error.
                                            value = Util.GetEnumDescription((eMeterDatumPoint_CalculationAlarm_General_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;

                                // Acknowledge groups 8 to 10 repeat the three alarm branches above
                                // with their own enums, so a change made on one side does not
                                // carry over to the other.
                                case (byte)eMeterDatumPoint_GroupCodes.AnalogProcessInputAcknowledge:
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }
                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.PrimaryInput:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_PrimaryInput_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Temperature:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_Temperature_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Pressure:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_Pressure_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.Density:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_Density_Alarms)bit, string.Empty);
                                            break;

                                        case (byte)eMeterDatumPoint_AnalogProcessInputAcknowledge_SubGroupCodes.WaterContent:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_AnalogProcessInputAcknowledge_WaterContent_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;

                                case (byte)eMeterDatumPoint_GroupCodes.PulseCountProcessInputAcknowledge:
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }

                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_PulseCountProcessInputAcknowledge_SubGroupCodes.General:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_PulseCountProcessInputAcknowledge_General_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;

                                case (byte)eMeterDatumPoint_GroupCodes.CalculationAcknowledge:
                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes), (int)this.subGroupCode.Value) == false)
                                    {
                                        return value;
                                    }

                                    switch (this.subGroupCode)
                                    {
                                        case (byte)eMeterDatumPoint_CalculationAcknowledge_SubGroupCodes.General:
                                            value = Util.GetEnumDescription((eMeterDatumPoint_CalculationAcknowledge_General_Alarms)bit, string.Empty);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                    break;
            }
        }

        return value;

    }

    // options (bits 27 - 08)
    public byte? options
    {
        // Null for special and undefined classes; otherwise bits 0 to 3, giving 0 to 15, of which
        // only 0 to 3 have an eAlarmOptions member. 0x40803200 gives 0.
        get
        {
            byte? value = null;

            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass != (byte)eAlarmClass.Special)
            {
                return (byte?)(_alarmID & kmAltgMopC);
            }

            return value;
        }
    }

    // special codes are stored in the low word of the alarm ID register
    public ushort? alarmTag
    {
        get
        {
            ushort? value = null;

            // This is the reverse of the other field properties: it has a value only for the
            // special class, where the low word holds the tag, and every other class returns null.
            // PowerUp is tag 2, as in alarm ID 0x00000002.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true &&
                this.alarmClass == (byte)eAlarmClass.Special)
            {
                return (ushort?)(_alarmID & kmAltgSpcl);
            }

            return value;
        }
    }

    public string alarmTagDescription
    {
        get
        {
            string value = string.Empty;

            // Only the special class yields text. alarmTag.Value has a value in that case because
            // alarmTag tests the same class.
            if (Enum.IsDefined(typeof(eAlarmClass), (int)this.alarmClass) == true)
            {
                switch (this.alarmClass)
                {
                    case (byte)eAlarmClass.Special:
                        value = Util.GetEnumDescription((eSpecial_AlarmTags)this.alarmTag.Value, string.Empty);
                        break;
                }
            }

            return value;
        }
    }

    public string alarmDescription
    {
        get
        {
            string value = string.Empty;

            // Parts are joined with spaces and trimmed after each join, so empty parts leave no
            // stray spaces. Alarm ID 0x00000002 gives the empty class text plus Power-Up, which is
            // Power-Up; a meter 1 alarm with group 0 and subgroup 1 gives M01 ALM Temperature.
            if (this.alarmClass == (byte)eAlarmClass.Special)
            {
                value = this.alarmClassDescription;
                value = (value + " " + this.alarmTagDescription).Trim();
            }
            else
            {
                value = this.alarmClassDescription;
                value = (value + " " + this.groupCodeDescription).Trim();
                value = (value + " " + this.subGroupCodeDescription).Trim();
            }
            return value;
        }
    }

    private List<AlarmFactDetail> GetSpecialAlarmFactDetails()
    {
        // Produces detail rows only for the power-up special tag; any other tag gives an empty
        // list. Errors are logged through WELBERIA.ExceptionLog, and the rows built so far are
        // returned.
        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();

        try
        {
            string previousValue = string.Empty;
            string newValue = string.Empty;
            string description = string.Empty;

            // For special alarms rawValue holds a UInt32, because the constructor always decodes
            // with the UInt32 type when the class is special.
            if (this.alarmTag != null && this.alarmTag == (int)eSpecial_AlarmTags.PowerUp)
            {
                // Zero in rawValue is shown as a clock that was never set; any other value becomes
                // a timestamp through Util.GetDateTime. newValue is the same placeholder in both
                // rows.
                previousValue = ((Convert.ToUInt32(this.rawValue) == 0) ? ("<clock not set>") : (Util.GetDateTime(Convert.ToUInt32(this.rawValue)).ToString("yyyy-MM-dd HH:mm:ss")));
                newValue = "<clock not set>";

                // A nonzero raw value adds a power-down row before the power-up row: alarm number
                // 42 gives 0042 Power-Down occurred at followed by the formatted time. With zero,
                // only the power-up row is added.
                if (Convert.ToUInt32(this.rawValue) > 0)
                {
                    description = this.alarmNumber.ToString().PadLeft(4, '0');
                    description = description + " Power-Down occurred";
                    description = description + ((Convert.ToUInt32(this.rawValue) == 0) ? " prior to clock being set" : " at " + previousValue);

                    newAlarmFactDetailList.Add(new AlarmFactDetail(this.meterNumber, previousValue, newValue, description));
                }

                // The second row is always added for a power-up tag; alarm number 42 gives 0042
                // Power-Up. meterNumber is null for special alarms, so both rows carry a null
                // meter.
                description = this.alarmNumber.ToString().PadLeft(4, '0');
                description = description + " " + this.alarmDescription;

                newAlarmFactDetailList.Add(new AlarmFactDetail(this.meterNumber, previousValue, newValue, description));
            }
        }
        catch (Exception ex)
        {
            string methodName = "OBRITO.AlarmFact.GetSpecialAlarmFactDetails()";
            WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
        }

        return newAlarmFactDetailList;
    }


    private List<AlarmFactDetail> GetMeterAlarmFactDetails()
    {
        // Emits one detail row for each bit that differs between previousAlarms and newAlarms, in
        // ascending bit order, and identical words give an empty list. An exception part way
        // through is logged, and the rows already added are returned.
        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();

        try
        {
            string previousValue = string.Empty;
            string newValue = string.Empty;
            string description = string.Empty;

            bool previousState;
            bool newState;

            // All 32 positions are scanned; the byte counter stops at 32, so it never wraps.
            for (byte i = 0; i < 32; i++)
            {
                previousState = Util.GetBIT(this.previousAlarms, i);
                newState = Util.GetBIT(this.newAlarms, i);

                // if an alarm bit has changed...
                if (previousState != newState)
                {
                    // Each value shows only the changed bit, not the whole word: bit 11 going from
                    // clear to set gives previous 0x00000000 and new 0x00000800.
                    previousValue = "0x" + (this.previousAlarms & (1 << i)).ToString("X8");
                    newValue = "0x" + (this.newAlarms & (1 << i)).ToString("X8");

                    // Example: alarm number 7, meter 1, group 0, subgroup 1 and bit 11 set give
                    // 0007 M01 ALM Temperature high threshold limit set. Trimming after each part
                    // keeps empty descriptions from leaving double spaces.
                    description = this.alarmNumber.ToString().PadLeft(4, '0');
                    description = (description + " " + this.alarmClassDescription).Trim();
                    description = (description + " " + this.groupCodeDescription).Trim();
                    description = (description + " " + this.subGroupCodeDescription).Trim();
                    description = (description + " " + this.subGroupItemCodeDescription(i)).Trim();

                    // set when the bit is now 1, clr when it is now 0.
                    description = description + " " + ((newState == true) ? "set" : "clr");

                    newAlarmFactDetailList.Add(new AlarmFactDetail(this.meterNumber, previousValue, newValue, description));
                }
            }
        }
        catch (Exception ex)
        {
            string methodName = "OBRITO.AlarmFact.GetMeterAlarmFactDetails()";
            WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
        }

        return newAlarmFactDetailList;
    }

    private List<AlarmFactDetail> GetSiteAlarmFactDetails()
    {
        // Returns an empty list, so site alarms produce no detail rows.
        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();

        return newAlarmFactDetailList;
    }

    private List<AlarmFactDetail> GetStreamAlarmFactDetails()
    {
        // Returns an empty list, so stream alarms produce no detail rows.
        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();

        return newAlarmFactDetailList;
    }

    private List<AlarmFactDetail> GetProverAlarmFactDetails()
    {
        // Returns an empty list, so prover alarms produce no detail rows.
        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();

        return newAlarmFactDetailList;
    }

    public List<AlarmFactDetail> alarmFactDetailList
    {
        get
        {
            // Chooses the detail builder by class and builds a new list on every read, so repeated
            // reads repeat the work; class values 5 to 7 get an empty list.
            switch (this.alarmClass)
            {
                case (byte)eAlarmClass.Special:
                    {
                        return this.GetSpecialAlarmFactDetails();
                    }

                case (byte)eAlarmClass.SiteDatumPoint:
                    {
                        return this.GetSiteAlarmFactDetails();
                    }

                case (byte)eAlarmClass.MeterDatumPoint:
                    {
                        return this.GetMeterAlarmFactDetails();
                    }

                case (byte)eAlarmClass.StreamDatumPoint:
                    {
                        return this.GetStreamAlarmFactDetails();
                    }

                case (byte)eAlarmClass.ProverDatumPoint:
                    {
                        return this.GetProverAlarmFactDetails();
                    }

                default:
                    {
                        List<AlarmFactDetail> newAlarmFactDetailList = new List<AlarmFactDetail>();
                        return newAlarmFactDetailList;
                    }
            }
        }
    }

    public DateTime dtAlarm
    {
        get
        {
            // Converts the stored 32-bit timestamp through Util.GetDateTime on each read; GetValue
            // formats this value for its date and time tags.
            return Util.GetDateTime(_epochAlarm);
        }
    }

    public UInt32 previousAlarms
    {
        get
        {
            return _lPreviousAlarms;
        }
    }

    public UInt32 newAlarms
    {
        get
        {
            return _lNewAlarms;
        }
    }

    public object rawValue
    {
        get
        {
            // Holds a boxed UInt32 or Single, depending on the data type chosen in the
            // constructor, or null if the record was not decoded; readers convert it back with
            // Convert.ToUInt32 or Convert.ToSingle to match.
            return _rawValue;
        }
    }

    public object saneValue
    {
        get
        {
            return _saneValue;
        }
    }

    public ushort lostAlarmCount
    {
        get
        {
            // Not set by either constructor; callers assign it, and GetValue reports it under
            // LostAlarmCount.
            return _lostAlarmCount;
        }
        set
        {
            _lostAlarmCount = value;
        }
    }

    public ushort alarmNumber
    {
        get
        {
            // Not read from the registers; callers assign it, and the detail rows print it
            // zero-padded to four digits.
            return _alarmNumber;
        }
        set
        {
            _alarmNumber = value;
        }
    }

    public Site newSite
    {
        get
        {
            return _newSite;
        }
    }

    public byte? primaryInput
    {
        get
        {
            // Set only by callers; it replaces the analog primary input subgroup description when
            // it holds a value from 0 to 3.
            return _primaryInput;
        }
        set
        {
            _primaryInput = value;
        }
    }

    public DateTime dtTransaction
    {
        get
        {
            // Not set by either constructor, so it holds default(DateTime) until a caller assigns
            // it.
            return _dtTransaction;
        }
        set
        {
            _dtTransaction = value;
        }
    }

    private bool _valid;

    private Site _newSite;
    /// <summary>
    /// Source of every decoded field; a value of zero decodes as the special class with tag 0.
    /// </summary>
    private UInt32 _alarmID;
    private UInt32 _epochAlarm;
    private DateTime _dtTransaction;
    private UInt32 _lPreviousAlarms;
    private UInt32 _lNewAlarms;
    private Object _rawValue;
    private Object _saneValue;
    private ushort _lostAlarmCount;
    private ushort _alarmNumber;
    private byte? _primaryInput;

    public AlarmFact()
    {
        // Leaves an empty record with valid false, a new Site and an alarm ID of 0, which decodes
        // as the special class.
        _valid = false;
        _newSite = new Site();
        _alarmID = 0;
        _epochAlarm = 0;
        _lPreviousAlarms = 0;
        _lNewAlarms = 0;
        _rawValue = null;
        _saneValue = null;
        _alarmNumber = 0;
        _lostAlarmCount = 0;
        _primaryInput = null;
    }

    public AlarmFact(Site newSite, Boolean bSwapW, ushort[] nAlmRegValues)
    {
        // nAlmRegValues must not be null, since its Length is read directly. Every field is reset
        // first, so a wrong-length array leaves valid false and all decoded values at zero or
        // null.
        _valid = false;
        _newSite = newSite;
        _alarmID = 0;
        _epochAlarm = 0;
        _lPreviousAlarms = 0;
        _lNewAlarms = 0;
        _rawValue = null;
        _saneValue = null;
        _alarmNumber = 0;
        _lostAlarmCount = 0;
        _primaryInput = null;

        // Register pairs: 0-1 ID, 2-3 timestamp, 4-5 previous alarms, 6-7 new alarms, 8-9 raw
        // value and 10-11 sanitized value. Each Util.GetUInt32 call takes the odd index first, and
        // bSwapW is passed through so that word order is settled inside Util.
        if (nAlmRegValues.Length == alarm_length)
        {
            _alarmID = Util.GetUInt32(bSwapW, nAlmRegValues[1], nAlmRegValues[0]);
            _epochAlarm = Util.GetUInt32(bSwapW, nAlmRegValues[3], nAlmRegValues[2]);
            _lPreviousAlarms = Util.GetUInt32(bSwapW, nAlmRegValues[5], nAlmRegValues[4]);
            _lNewAlarms = Util.GetUInt32(bSwapW, nAlmRegValues[7], nAlmRegValues[6]);

            // alarming factory datum points

            // DATUMTYPE_NA
            byte eDatTyp = (byte)eDatumType.Ulng;

            // This class test does not check Enum.IsDefined, so class values 5 to 7 also take the
            // data type from bits 12 to 15; special alarms keep 3.
            if (((_alarmID >> khAltgAlcl) & kmAltgAlcl) != (byte)eAlarmClass.Special)
            {
                // DATUMTYPE_INT32NS or DATUMTYPE_FLOATNS depends on (alarmID >> 12) & 0x0000000F        eDatumType_UlngNS = DATATYPE_INT32 = 0x03,  eDatumType_FlotNS = DATATYPE_FLOAT = 0x0F

                eDatTyp = (byte)((_alarmID >> khAltgDtyp) & kmAltgDtyp);
            }

            // Type 15 decodes the value registers as Single; 3 and every other type fall into the
            // shared default and decode as UInt32, so valid becomes true for any twelve-register
            // array.
            switch (eDatTyp)
            {
                // DATUMTYPE_UINT32 - na
                case ((byte)eDatumType.Ulng):
                default:
                    // Both values are boxed into object fields, so GetValue and the detail
                    // builders convert them back before formatting.
                    _rawValue = Util.GetUInt32(bSwapW, nAlmRegValues[9], nAlmRegValues[8]);
                    _saneValue = Util.GetUInt32(bSwapW, nAlmRegValues[11], nAlmRegValues[10]);
                    _valid = true;
                    break;

                case ((byte)eDatumType.Flot):
                    // GetSingle receives the even index first, the reverse of the GetUInt32 calls
                    // above.
                    _rawValue = Util.GetSingle((Boolean)bSwapW, nAlmRegValues[8], nAlmRegValues[9]);
                    _saneValue = Util.GetSingle((Boolean)bSwapW, nAlmRegValues[10], nAlmRegValues[11]);
                    _valid = true;
                    break;
            }
        }
    }

    // special cases formatting  -- alarmTag
    public bool GetValue(string tag, out string value)
    {
        // Compares the tag against a fixed sequence of keys and returns true with formatted text
        // when one matches; an unknown tag returns false with value empty. Any exception is logged
        // with the tag in the method name, and the call then returns false.
        bool retVal = false;
        value = string.Empty;

        try
        {
            if (tag == AssetFact.keyTags.DateTime)
            {
                // dtAlarm formatted to the second; the ISO form below adds a literal T and Z
                // around the time.
                value = this.dtAlarm.ToString("yyyy-MM-dd HH:mm:ss");
                return true;
            }

            if (tag == AssetFact.keyTags.DateTimeISO8601)
            {
                value = this.dtAlarm.ToString("yyyy-MM-ddTHH:mm:ssZ");
                return true;
            }

            if (tag == AssetFact.keyTags.Date)
            {
                value = this.dtAlarm.ToString("yyyy-MM-dd");
                return true;
            }

            if (tag == AssetFact.keyTags.Time)
            {
                value = this.dtAlarm.ToString("HH:mm:ss");
                return true;
            }

            if (tag == AssetFact.keyTags.IDTag)
            {
                // The whole alarm ID as eight hex digits, for example 0x40803200.
                value = "0x" + _alarmID.ToString("X8");
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmClass)
            {
                value = this.alarmClass.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmClassDescription)
            {
                value = this.alarmClassDescription;
                return true;
            }

            if (tag == AssetFact.keyTags.PLCMode)
            {
                value = this.plcOffline.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.PLCModeDescription)
            {
                value = this.plcOfflineDescription;
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmMeter)
            {
                // A null meterNumber prints as an empty string, since Nullable ToString returns an
                // empty string when there is no value.
                value = this.meterNumber.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmStream)
            {
                value = this.streamNumber.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmGroupCode)
            {
                // Null codes for special and undefined classes become an empty string.
                value = (this.groupCode == null ? string.Empty : this.groupCode.ToString());
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmGroupCodeDescription)
            {
                value = this.groupCodeDescription;
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSubGroupCode)
            {
                value = (this.subGroupCode == null ? string.Empty : this.subGroupCode.ToString());
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSubGroupCodeDescription)
            {
                value = this.subGroupCodeDescription;
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmOptions)
            {
                value = (this.options == null ? string.Empty : this.options.ToString());
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmOptionsDescription)
            {
                // For special and undefined classes options is null, so .Value throws
                // InvalidOperationException; the catch logs it, and the call returns false.
                value = Util.GetEnumDescription((eAlarmOptions)this.options.Value, string.Empty);
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSpecialCode)
            {
                value = (this.alarmTag == null ? string.Empty : this.alarmTag.ToString());
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSpecialDescription)
            {
                value = this.alarmTagDescription;
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmDescription)
            {
                value = this.alarmDescription.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.LostAlarmCount)
            {
                value = this.lostAlarmCount.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmNumber)
            {
                value = this.alarmNumber.ToString();
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmDetail)
            {
                // This tag yields an empty string; the detail rows themselves come from
                // alarmFactDetailList.
                value = string.Empty;
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmPreviousAlarms)
            {
                // The whole previous alarm word in hex, unlike the detail rows, which mask it to
                // one bit.
                value = "0x" + this._lPreviousAlarms.ToString("X8");
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmNewAlarms)
            {
                value = "0x" + this._lNewAlarms.ToString("X8");
                return true;
            }

            // Raw and sanitized values share one branch. The single | evaluates both comparisons,
            // which has no side effect here. A non-null alarmTag means a special alarm.
            if (tag == AssetFact.keyTags.AlarmRawValue | tag == AssetFact.keyTags.AlarmSanitizedValue)
            {
                if (this.alarmTag != null)
                {
                    // Only the power-up tag formats a value here: raw becomes a timestamp and
                    // sanitized is fixed text. Other special tags fall through and return false.
                    if (this.alarmTag == (byte)eSpecial_AlarmTags.PowerUp)
                    {
                        if (tag == AssetFact.keyTags.AlarmRawValue)
                        {
                            // A null raw value, as after a failed decode, gives an empty string;
                            // otherwise the stored UInt32 is shown as a timestamp through
                            // Util.GetDateTime.
                            value = (this._rawValue == null ? string.Empty : Util.GetDateTime(Convert.ToUInt32(this._rawValue)).ToString("yyyy-MM-dd HH:mm:ss"));
                            return true;
                        }

                        if (tag == AssetFact.keyTags.AlarmSanitizedValue)
                        {
                            value = "clock not set";
                            return true;
                        }
                    }
                }
                else
                {
                    // Any data type other than 3 or 15 matches no case and returns false, even
                    // though the constructor stored a UInt32 for it.
                    switch (this.datumType)
                    {
                        case ((byte)eDatumType.Ulng):
                            if (tag == AssetFact.keyTags.AlarmRawValue)
                            {
                                // UInt32 values print as eight hex digits; 42 gives 0x0000002A.
                                value = (this._rawValue == null ? string.Empty : "0x" + Convert.ToUInt32(this._rawValue).ToString("X8"));
                                return true;
                            }

                            if (tag == AssetFact.keyTags.AlarmSanitizedValue)
                            {
                                value = (this._saneValue == null ? string.Empty : "0x" + Convert.ToUInt32(this._saneValue).ToString("X8"));
                                return true;
                            }

                            break;

                        case ((byte)eDatumType.Flot):
                            if (tag == AssetFact.keyTags.AlarmRawValue)
                            {
                                // Single values print through float ToString, which uses the
                                // current culture.
                                value = (this._rawValue == null ? string.Empty : Convert.ToSingle(this._rawValue).ToString());
                                return true;
                            }

                            if (tag == AssetFact.keyTags.AlarmSanitizedValue)
                            {
                                value = (this._saneValue == null ? string.Empty : Convert.ToSingle(this._saneValue).ToString());
                                return true;
                            }

                            break;
                    }
                }
            }



        }
        catch (Exception ex)
        {
            string methodName = "OBRITO.AlarmFact.GetValue(" + tag + ")";
            WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
            retVal = false;
        }

        return retVal;
    }


    public bool GetDescription(string tag, out string description)
    {
        // Returns fixed help text for each tag that GetValue knows, and false with an empty
        // description for any other tag. Exceptions are logged and also return false.
        bool retVal = false;
        description = string.Empty;

        try
        {
            if (tag == AssetFact.keyTags.DateTime)
            {
                description = "Alarm record UTC date and time stamp";
                return true;
            }

            if (tag == AssetFact.keyTags.DateTimeISO8601)
            {
                description = "Alarm record ISO-8601 date and time stamp";
                return true;
            }

            if (tag == AssetFact.keyTags.Date)
            {
                description = "Alarm record UTC date";
                return true;
            }

            if (tag == AssetFact.keyTags.Time)
            {
                description = "Alarm record UTC time";
                return true;
            }

            if (tag == AssetFact.keyTags.IDTag)
            {
                description = "Alarm ID";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmClass)
            {
                description = "Alarm class";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmClassDescription)
            {
                description = "Alarm class description";
                return true;
            }

            if (tag == AssetFact.keyTags.PLCMode)
            {
                description = "PLC mode";
                return true;
            }

            if (tag == AssetFact.keyTags.PLCModeDescription)
            {
                description = "PLC mode description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmMeter)
            {
                description = "Meter number (1-based)";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmStream)
            {
                description = "Stream number (1-based)";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmGroupCode)
            {
                description = "Group code";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmGroupCodeDescription)
            {
                description = "Group code description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSubGroupCode)
            {
                description = "Subgroup code";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSubGroupCodeDescription)
            {
                description = "Subgroup code description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmOptions)
            {
                description = "Options";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmOptionsDescription)
            {
                description = "Options description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSpecialCode)
            {
                description = "Special alarm tag";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSpecialDescription)
            {
                description = "Special alarm tag description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmDescription)
            {
                description = "Alarm description";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmNumber)
            {
                description = "Alarm number";
                return true;
            }

            if (tag == AssetFact.keyTags.LostAlarmCount)
            {
                description = "Lost alarm count";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmPreviousAlarms)
            {
                description = "Previous alarm value";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmNewAlarms)
            {
                description = "New alarm value";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmRawValue)
            {
                description = "Most recent raw process input scan alarm value";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmSanitizedValue)
            {
                description = "Sanitized process input scan alarm value";
                return true;
            }

            if (tag == AssetFact.keyTags.AlarmDetail)
            {
                description = "Alarm detail record";
                return true;
            }
        }
        catch (Exception ex)
        {
            string methodName = "OBRITO.AlarmFact.GetDescription(" + tag + ")";
            WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
            retVal = false;
        }

        return retVal;
    }

    public bool GetExportDataGroupItemList(out List<ExportDataGroupItem> newExportDataGroupItemList)
    {
        bool retVal = false;
        // Fills the list of export columns: 21 tags, each passed as both tag and name, with help
        // text as the third argument. The description tags that GetValue also answers for class,
        // PLC mode, group, subgroup, options and special tag are not among them; AlarmDescription
        // is the only description tag listed.
        newExportDataGroupItemList = new List<ExportDataGroupItem>();

        try
        {
            // each ExportDataGroupItem defines a column of correlated data that can be extracted from a datafact structure in flexible time periods.
            // 
            // parameters..
            // tag  -- used by function calls 
            // name -- used by export module
            // format -- used to outlay csv fields
            //
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.DateTime, AssetFact.keyTags.DateTime, "Alarm record UTC date and time stamp"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.DateTimeISO8601, AssetFact.keyTags.DateTimeISO8601, "Alarm record ISO-8601 date and time stamp"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.Date, AssetFact.keyTags.Date, "Alarm record UTC date"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.Time, AssetFact.keyTags.Time, "Alarm record UTC date time"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.IDTag, AssetFact.keyTags.IDTag, "Alarm ID"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmClass, AssetFact.keyTags.AlarmClass, "Alarm class"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.PLCMode, AssetFact.keyTags.PLCMode, "PLC mode"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmMeter, AssetFact.keyTags.AlarmMeter, "Meter number (1-based)"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmStream, AssetFact.keyTags.AlarmStream, "Stream number (1-based)"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmGroupCode, AssetFact.keyTags.AlarmGroupCode, "Group code"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmSubGroupCode, AssetFact.keyTags.AlarmSubGroupCode, "Subgroup code"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmOptions, AssetFact.keyTags.AlarmOptions, "Options"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmSpecialCode, AssetFact.keyTags.AlarmSpecialCode, "Special alarm tag"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmDescription, AssetFact.keyTags.AlarmDescription, "Alarm description"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmNumber, AssetFact.keyTags.AlarmNumber, "Alarm number"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.LostAlarmCount, AssetFact.keyTags.LostAlarmCount, "Lost alarm count"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmPreviousAlarms, AssetFact.keyTags.AlarmPreviousAlarms, "Previous alarm value"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmNewAlarms, AssetFact.keyTags.AlarmNewAlarms, "New alarm value"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmRawValue, AssetFact.keyTags.AlarmRawValue, "Most recent raw process input scan alarm value"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmSanitizedValue, AssetFact.keyTags.AlarmSanitizedValue, "Sanitized process input scan alarm value"));
            newExportDataGroupItemList.Add(new ExportDataGroupItem(AssetFact.keyTags.AlarmDetail, AssetFact.keyTags.AlarmDetail, "Alarm detail sequence number"));

            // Success is reported only after every column is added; an exception leaves a partial
            // list and returns false.
            retVal = true;
        }
        catch (Exception ex)
        {
            string methodName = "OBRITO.AlarmFact.GetTagList()";
            WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
            retVal = false;
        }

        return retVal;
    }
}
}
