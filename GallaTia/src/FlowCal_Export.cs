/*
 * Serialises a flow-data object into a binary transfer file, with one Export overload for each of
 * FlowCal_v5, FlowCal_v7 and FlowCal_v8. Each overload creates the target with File.Create, wraps
 * it in a BinaryWriter and walks the object top to bottom: header, configuration, events, alarms,
 * history sections, liquid products for v7 and v8, and the terminator last. Inside history
 * records, the shape is chosen by values shared across the whole object, chiefly
 * Configuration.MeterType and the HistoryType selectors, so every record in one list has the same
 * field sequence. The overloads share no state and report their outcome through the Boolean return
 * and the out message.
 */
using System;
using System.Text;
using System.IO;

namespace GallaTia
{
    /// <summary>
    /// Writes a flow-data transfer file in one of three layouts, chosen by the overload that
    /// matches the data object (FlowCal_v5, FlowCal_v7 or FlowCal_v8). Each method writes strictly
    /// in sequence with no seeking, so the order of the Write calls is the file layout. Inserting,
    /// removing or reordering a call moves every later field.
    /// </summary>
    public class FlowCal_Export
    {
        /// <summary>
        /// Writes the v5 layout in this order: header, configuration, events, alarms, the single
        /// history section selected by Terminator.HistoryType, and the terminator. Returns true
        /// with the text "Success", or false with the exception text after any failure.
        /// </summary>
        public Boolean Export(String filename, FlowCal_v5 flowCal_data, out String sErrorMessage)
        {
            // The message gets a value up front. The try ends by setting "Success" and the catch
            // sets the exception text, so a caller never actually receives this empty value on
            // return.
            sErrorMessage = String.Empty;
            // bRetVal starts unassigned. The return at the end still compiles because both the end
            // of the try block and the catch block assign it, so every exit path sets it.
            Boolean bRetVal;

            // One try spans everything from creating the file to closing it. An exception at any
            // step, whether an I/O error or a problem in the supplied data, therefore becomes a
            // false return instead of reaching the caller.
            try
            {
                // File.Create creates the file, or truncates it if it exists, and opens it without
                // sharing. A bad path, missing directory or denied access throws here, before any
                // bytes are written, and is reported through the catch.
                FileStream fs = File.Create(filename);
                // This encoding governs only the char writes below, such as MeterType and
                // DataType. With UTF-8, an ASCII char takes one byte. The byte arrays for string
                // fields bypass it.
                UTF8Encoding utf8 = new UTF8Encoding();
                // BinaryWriter writes multi-byte numbers little-endian, in the width of the
                // value's declared type. Changing a property's type changes the field width in the
                // file.
                BinaryWriter w = new BinaryWriter(fs, utf8);

                // Strings are turned into bytes and written with Write(byte[]), which adds no
                // length prefix and no padding. A field's width in the file is therefore exactly
                // the UTF-8 byte count of the supplied string, and every later field's offset
                // depends on it. Non-ASCII characters take more than one byte, so a 10-character
                // name containing one 'é' becomes 11 bytes. A null string makes GetBytes throw
                // ArgumentNullException, which ends the export through the catch below. The same
                // applies to every GetBytes call in this class.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Header.Text));
                // The header goes out as supplied. Version is not checked against the overload, so
                // the caller must supply a header that matches the v5 layout.
                w.Write(flowCal_data.Header.CtrlZ);
                // The header is exactly three writes: the Text bytes, CtrlZ and Version. The v5,
                // v7 and v8 overloads all write these three in the same order, so the header is
                // the one part that all three layouts share unchanged.
                w.Write(flowCal_data.Header.Version);

                // No count, tag or offset sits between the header and the configuration. The
                // position of MeterNumber, and of everything after it, depends on how many bytes
                // the header Text produced. A Text that encodes to one extra byte moves the whole
                // rest of the file by one byte.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterNumber));

                // MeterName follows MeterNumber with nothing in between. The v7 and v8 overloads
                // write an Unused17 spacer between these same two fields, so this is one of the
                // first places where the v5 offsets part from the later layouts.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterName));
                // MeterSerialNumber and DeliveryDate sit early in the v5 block, before MeterType.
                // The v7 and v8 overloads write a serial number and a first delivery date much
                // later, after Unused362 and FlowComputerID, so v5 offsets cannot be reused for
                // those layouts.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterSerialNumber));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.DeliveryDate));
                // MeterType is written this early, ahead of the slots whose meaning it decides,
                // and every later switch on it reads this same value.
                w.Write(flowCal_data.Configuration.MeterType);
                // HourlyRecordSpan, PowerSource and FittingType are written as stored, each at its
                // declared width. No validation or mapping takes place between the object and the
                // file.
                w.Write(flowCal_data.Configuration.HourlyRecordSpan);
                w.Write(flowCal_data.Configuration.PowerSource);
                w.Write(flowCal_data.Configuration.FittingType);
                // The three base values go out as stored, with no unit conversion. The unit codes
                // that describe them come much later in the UnitFor run, and this method does not
                // relate the two.
                w.Write(flowCal_data.Configuration.PressureBase);
                w.Write(flowCal_data.Configuration.TemperatureBase);
                w.Write(flowCal_data.Configuration.BTUBase);
                // LiveInput and Factors are raw strings placed between numeric fields, so their
                // byte counts shift every numeric field after them. A Factors value that encodes
                // to one byte more than a reader expects misaligns PipeMaterial, PlateMaterial,
                // Latitude and everything later.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.LiveInput));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Factors));
                w.Write(flowCal_data.Configuration.PipeMaterial);
                w.Write(flowCal_data.Configuration.PlateMaterial);
                // Latitude comes before Altitude in v5. The v7 and v8 configuration blocks write
                // Altitude first, so these two slots are swapped between the layouts.
                w.Write(flowCal_data.Configuration.Latitude);
                w.Write(flowCal_data.Configuration.Altitude);
                // CalculationMethod is written here, well after MeterType. In v7 and v8 it is the
                // field immediately after MeterType.
                w.Write(flowCal_data.Configuration.CalculationMethod);
                w.Write(flowCal_data.Configuration.PDMeterNumberOfDials);
                // PressureCompensated and TemperatureCompensated are independent slots. Each is
                // written whatever the meter type or the other flag holds.
                w.Write(flowCal_data.Configuration.PressureCompensated);
                w.Write(flowCal_data.Configuration.TemperatureCompensated);

                // Unused22 and Unused24 are spacer fields. Like the other string fields, each
                // one's width equals its supplied byte count.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused22));
                w.Write(flowCal_data.Configuration.FpvMethod);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused24));
                w.Write(flowCal_data.Configuration.HasDefaultTemperature);
                // DefaultTemperature has a slot whatever HasDefaultTemperature holds, so clearing
                // the flag neither shortens the configuration nor moves later fields.
                w.Write(flowCal_data.Configuration.DefaultTemperature);
                // ContractHour and ContractDay are written as stored, and this method places no
                // range on either value.
                w.Write(flowCal_data.Configuration.ContractHour);
                w.Write(flowCal_data.Configuration.ContractDay);
                // The pipe, tap and static-pressure fields come before any meter-type switch.
                // Their offsets therefore do not vary with MeterType, as long as the earlier
                // strings keep their byte counts.
                w.Write(flowCal_data.Configuration.PipeDiameter);
                w.Write(flowCal_data.Configuration.PipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.MeterTaps);
                w.Write(flowCal_data.Configuration.StaticPressureTap);
                w.Write(flowCal_data.Configuration.StaticPressureType);

                // This single slot holds the orifice plate size for 'O', the V-cone size for 'V',
                // and KFactorNominal for every other meter type, including unknown ones. A reader
                // has to use MeterType to interpret it.
                switch (flowCal_data.Configuration.MeterType)
                {
                    // Trace for 'O': OrificePlateSize goes here, OrificeReferenceTemperature in
                    // the next switch, and FixedFactor in the switch after the alarm thresholds.
                    case 'O':
                        w.Write(flowCal_data.Configuration.OrificePlateSize);
                        break;
                    // Trace for 'V': VConeSize goes here, CalibrationMeterFactor in the next
                    // switch, and VConeFlowmeterCoefficient in the switch after the alarm
                    // thresholds.
                    case 'V':
                        w.Write(flowCal_data.Configuration.VConeSize);
                        break;
                    // The cases compare exact characters, so a lowercase 'o' or 'v' falls to
                    // default and writes KFactorNominal. A meter type such as 'L' or 'C' gets
                    // KFactorNominal, CalibrationMeterFactor and FixedFactor from the three
                    // switches.
                    default:
                        w.Write(flowCal_data.Configuration.KFactorNominal);
                        break;
                }
                // Only 'O' puts OrificeReferenceTemperature in this slot. Every other meter type
                // writes CalibrationMeterFactor here.
                switch (flowCal_data.Configuration.MeterType)
                {
                    case 'O':
                        w.Write(flowCal_data.Configuration.OrificeReferenceTemperature);
                        break;
                    default:
                        w.Write(flowCal_data.Configuration.CalibrationMeterFactor);
                        break;
                }

                // The differential-pressure group holds the calibration high end, the low-flow
                // cutoff and the transducer high end. The calibration low end is written far
                // later, after PipeLength, and there is no transducer low end at all in v5.
                w.Write(flowCal_data.Configuration.DPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.DPLowFlowCutoff);
                w.Write(flowCal_data.Configuration.DPTransducerRangeHigh);

                // The static-pressure group writes calibration high before calibration low, which
                // reverses the low-then-high order of the v7 and v8 blocks.
                w.Write(flowCal_data.Configuration.SPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.SPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.SPTransducerRangeHigh);

                // The temperature ranges also go out high before low. Unlike the DP and SP groups,
                // they include both ends of the transducer range, four values in all.
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeLow);

                // There are seven alarm thresholds in a fixed order. DP has a backflow threshold
                // between its low and high values, while pressure and temperature each have only a
                // low and a high.
                w.Write(flowCal_data.Configuration.DPLowAlarm);
                w.Write(flowCal_data.Configuration.DPBackflowAlarm);
                w.Write(flowCal_data.Configuration.DPHighAlarm);
                w.Write(flowCal_data.Configuration.SPLowAlarm);
                w.Write(flowCal_data.Configuration.SPHighAlarm);
                w.Write(flowCal_data.Configuration.TemperatureLowAlarm);
                w.Write(flowCal_data.Configuration.TemperatureHighAlarm);

                // Only 'V' puts the V-cone flowmeter coefficient in this slot. Every other meter
                // type writes FixedFactor.
                switch (flowCal_data.Configuration.MeterType)
                {
                    case 'V':
                        w.Write(flowCal_data.Configuration.VConeFlowmeterCoefficient);
                        break;
                    default:
                        w.Write(flowCal_data.Configuration.FixedFactor);
                        break;
                }

                // Each configuration switch above writes exactly one value in every case, so the
                // number of fields before AtmosphericPressure is the same for all meter types. The
                // byte offset also depends on the declared widths of the alternatives each switch
                // chooses between.
                w.Write(flowCal_data.Configuration.AtmosphericPressure);
                w.Write(flowCal_data.Configuration.MeterAccessDateTime);
                // Exactly 10 user-defined fields are written. An array shorter than 10 throws
                // IndexOutOfRangeException and fails the export, and entries past the tenth are
                // ignored.
                for (Int32 u = 0; u < 10; u++)
                {
                    // The ten strings go out in index order with nothing between them. A reader
                    // can separate them only if it already knows each one's width.
                    w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.UserDefinedFields[u]));
                }
                // RatioOfSpecificHeats is kept apart from the other gas properties by the two
                // start dates, SampleDate and SampleType. The file does not group these properties
                // together.
                w.Write(flowCal_data.Configuration.RatioOfSpecificHeats);
                w.Write(flowCal_data.Configuration.ColdStartDateTime);
                w.Write(flowCal_data.Configuration.WarmStartDateTime);
                w.Write(flowCal_data.Configuration.SampleDate);
                w.Write(flowCal_data.Configuration.SampleType);
                // HeatingValue, SpecificGravity and Viscosity come before the component list
                // rather than after it.
                w.Write(flowCal_data.Configuration.HeatingValue);
                w.Write(flowCal_data.Configuration.SpecificGravity);
                w.Write(flowCal_data.Configuration.Viscosity);
                // The component list runs from CarbonDioxide to Argon in a fixed order. The names
                // Butane and Pentane here fill the positions where v7 and v8 use NButane and
                // NPentane, and only the write order matters to the file.
                w.Write(flowCal_data.Configuration.CarbonDioxide);
                w.Write(flowCal_data.Configuration.Nitrogen);
                w.Write(flowCal_data.Configuration.Methane);
                w.Write(flowCal_data.Configuration.Ethane);
                w.Write(flowCal_data.Configuration.Propane);
                w.Write(flowCal_data.Configuration.IsoButane);
                w.Write(flowCal_data.Configuration.Butane);
                w.Write(flowCal_data.Configuration.IsoPentane);
                w.Write(flowCal_data.Configuration.Pentane);
                w.Write(flowCal_data.Configuration.NeoPentane);
                w.Write(flowCal_data.Configuration.Hexane);
                w.Write(flowCal_data.Configuration.Heptane);
                w.Write(flowCal_data.Configuration.Octane);
                w.Write(flowCal_data.Configuration.Nonane);
                w.Write(flowCal_data.Configuration.Decane);
                // After Decane come Oxygen, Water, HydrogenSulfide and Helium, then Hydrogen,
                // CarbonMonoxide and Argon. The v5 type 4 history record arranges these same
                // components differently, so the two lists cannot share one reader routine.
                w.Write(flowCal_data.Configuration.Oxygen);
                w.Write(flowCal_data.Configuration.Water);
                w.Write(flowCal_data.Configuration.HydrogenSulfide);
                w.Write(flowCal_data.Configuration.Helium);
                w.Write(flowCal_data.Configuration.Hydrogen);
                w.Write(flowCal_data.Configuration.CarbonMonoxide);
                w.Write(flowCal_data.Configuration.Argon);
                // AccumulatedVolume through ChartEFMIndicator form a run of miscellaneous values
                // written as stored, each at its declared width.
                w.Write(flowCal_data.Configuration.AccumulatedVolume);
                w.Write(flowCal_data.Configuration.ExtensionsUsed);
                w.Write(flowCal_data.Configuration.PipeLength);
                // This is the low end of the DP calibration range. Its high end was written much
                // earlier, with the other DP settings.
                w.Write(flowCal_data.Configuration.DPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.FlowingPressureEffect);
                w.Write(flowCal_data.Configuration.CalibrationPressure);
                w.Write(flowCal_data.Configuration.FlowingPressureCorrectionEnabled);
                w.Write(flowCal_data.Configuration.MeterFactorCurveType);
                // HasRTD and UseRTD are two independent slots, each written exactly as supplied.
                w.Write(flowCal_data.Configuration.HasRTD);
                w.Write(flowCal_data.Configuration.UseRTD);
                w.Write(flowCal_data.Configuration.FullWellStreamFactor);
                w.Write(flowCal_data.Configuration.DataResolution);
                w.Write(flowCal_data.Configuration.Rotation);
                w.Write(flowCal_data.Configuration.ChartEFMIndicator);

                // Unused101 and Unused124 are spacers whose width is their byte count, like the
                // other string fields.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused101));

                // The unit run begins here. It holds 22 unit codes in a fixed order, followed by
                // the Unused124 spacer and then FactorFws.
                w.Write(flowCal_data.Configuration.UnitForDifferentialPressure);
                w.Write(flowCal_data.Configuration.UnitForStaticPressure);
                w.Write(flowCal_data.Configuration.UnitForTemperature);
                w.Write(flowCal_data.Configuration.UnitForExtension);
                w.Write(flowCal_data.Configuration.UnitForCPrime);
                w.Write(flowCal_data.Configuration.UnitForLiquidMass);
                w.Write(flowCal_data.Configuration.UnitForUncorrectedVolume);
                w.Write(flowCal_data.Configuration.UnitForCorrectedVolume);
                w.Write(flowCal_data.Configuration.UnitForEnergy);
                w.Write(flowCal_data.Configuration.UnitForTemperatureBase);
                w.Write(flowCal_data.Configuration.UnitForPressureBase);
                w.Write(flowCal_data.Configuration.UnitForAtmosphericPressure);
                w.Write(flowCal_data.Configuration.UnitForKFactor);
                w.Write(flowCal_data.Configuration.UnitForOrificeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForPipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForOrificeDiameter);
                w.Write(flowCal_data.Configuration.UnitForPipeDiameter);
                w.Write(flowCal_data.Configuration.UnitForHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForViscosity);
                w.Write(flowCal_data.Configuration.UnitForMassKFactor);
                w.Write(flowCal_data.Configuration.UnitForMassHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForPipeLength);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused124));
                // FactorFws is the last configuration field, and the first event record starts
                // directly after its bytes.
                w.Write(flowCal_data.Configuration.FactorFws);

                // Each event's layout depends on its DataType. 'N' carries two numeric values, 'A'
                // two raw strings, and 'S' a length followed by a string. Any other DataType
                // writes nothing, so that event is left out of the file. A null Events list throws
                // on enumeration and is reported through the catch.
                foreach (FlowCal_Event e in flowCal_data.Events)
                {
                    switch (e.DataType)
                    {
                        // An 'N' record writes the old value and then the new value after the
                        // shared prefix of timestamp, table, item and type.
                        case 'N':
                            // Every recognised event begins with the same four fields. DataType is
                            // written inside each case instead of once before the switch, so that
                            // an unrecognised type leaves no bytes at all.
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(e.dblOldValue);
                            w.Write(e.dblNewValue);
                            break;
                        // An 'A' record has the same four-field prefix as 'N', but after DataType
                        // it carries two raw strings where 'N' carries two numeric values.
                        case 'A':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            // Neither text value carries a length, so where the new value starts
                            // depends on the byte length of the old value.
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strOldValue));
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strNewValue));
                            break;
                        // An 'S' record carries a single value after the shared prefix: its Length
                        // field, then the bytes of strValue.
                        case 'S':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            // Length is written as supplied and is not derived from strValue. If
                            // Length says 8 and strValue encodes to 6 bytes, the stored length no
                            // longer matches the bytes that follow it.
                            w.Write(e.Length);
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strValue));
                            break;
                        // Unrecognised event types are skipped without an error.
                        default:
                            break;
                    }
                }

                // Alarms follow the last event record with no marker between the two sections.
                // Only the terminator's count and start values, written as supplied, describe
                // where each section begins.
                foreach (FlowCal_Alarm a in flowCal_data.Alarms)
                {
                    // AlarmType 0 writes a code, the new state and a value. Any other AlarmType
                    // writes itself followed by a length and a string, so the two layouts share
                    // only the leading timestamp.
                    if (a.AlarmType == 0)
                    {
                        // In this form AlarmType itself is not written. The record goes straight
                        // from TimeStamp to AlarmCode.
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmCode);
                        w.Write(a.NewState);
                        w.Write(a.fValue);
                    }
                    else
                    {
                        // In the second form AlarmType follows the timestamp and takes the
                        // position where AlarmCode sits in the first form.
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmType);
                        // As with 'S' events, Length is written as supplied and is not checked
                        // against strValue.
                        w.Write(a.Length);
                        // No terminator byte follows the string, so the alarm record ends exactly
                        // where the bytes of strValue end.
                        w.Write(System.Text.Encoding.UTF8.GetBytes(a.strValue));
                    }
                }

                // Only the list that matches Terminator.HistoryType is written, and the other
                // history lists are ignored. A HistoryType other than 1 to 4 writes no history
                // records, and the terminator follows the alarms directly.
                switch (flowCal_data.Terminator.HistoryType)
                {
                    // HistoryType 1 selects HistoryType1Records. An empty list writes nothing, and
                    // the terminator then follows the alarms directly.
                    case 1:
                        {
                            // Records are written in the list's enumeration order. They are not
                            // sorted by TimeStamp or by anything else here.
                            foreach (FlowCal_v5_HistoryType1 h in flowCal_data.History.HistoryType1Records)
                            {
                                w.Write(h.TimeStamp);
                                w.Write(h.FlowTime);
                                // All records take the same layout, because every per-record
                                // switch reads the one Configuration.MeterType. 'O' and 'V' write
                                // the average differential pressure, 'C', 'P', 'T' and 'U' write
                                // pulses, and 'L' writes liquid mass.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'C': Pulses goes in this slot, RawMass and
                                    // CorrectedMass in the two-value block, and AverageMeterFactor
                                    // in the later single slot.
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageDifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.Pulses);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidMass);
                                        break;
                                    default:
                                        // This filler is a 4-byte float holding -32000. It takes
                                        // the first meter-dependent slot for meter types without a
                                        // case above, so the fields after it stay at the same
                                        // offsets.
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                // AveragePressure and AverageTemperature are written for every
                                // meter type, between the two meter-dependent blocks.
                                w.Write(h.AveragePressure);
                                w.Write(h.AverageTemperature);
                                // This two-value block is extension and C prime for 'O' and 'V',
                                // raw volume and flowing condition factor for 'P', 'T' and 'U',
                                // raw and corrected mass for 'C', and liquid volume and energy for
                                // 'L'. 'C' uses the pulse case above but its own case here.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'O': AverageDifferentialPressure went in the first
                                    // slot, AverageExtension and CPrime go here, and
                                    // CumulativeVolume goes in the later single slot.
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageExtension);
                                        w.Write(h.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.RawVolume);
                                        w.Write(h.FlowingConditionFactor);
                                        break;
                                    case 'C':
                                        w.Write(h.RawMass);
                                        w.Write(h.CorrectedMass);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidVolume);
                                        w.Write(h.LiquidEnergy);
                                        break;
                                    default:
                                        // Two 4-byte float fillers keep the block's two slots for
                                        // unmatched meter types.
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                // From TotalVolume to the end of the record, only the one slot
                                // just below depends on MeterType.
                                w.Write(h.TotalVolume);
                                w.Write(h.TotalEnergy);
                                // For 'C' this slot carries the average meter factor. For every
                                // other meter type it carries the cumulative volume.
                                if (flowCal_data.Configuration.MeterType == 'C')
                                    w.Write(h.AverageMeterFactor);
                                else
                                    w.Write(h.CumulativeVolume);
                                // AverageFpv and the four index fields are written for all meter
                                // types, including those that received fillers above.
                                w.Write(h.AverageFpv);
                                w.Write(h.RawVolumeIndexStart);
                                w.Write(h.RawVolumeIndexEnd);
                                w.Write(h.VolumeIndexStart);
                                w.Write(h.VolumeIndexEnd);
                                // Eight numeric user fields come first, then two string fields.
                                // The arrays need at least 8 and 2 entries, or the index throws.
                                for (Int32 u = 0; u < 8; u++)
                                {
                                    // Each entry goes out at the element type's width with no
                                    // prefix. The loop bound of 8 fixes the count, so any entries
                                    // past index 7 are ignored.
                                    w.Write(h.UserDefinedField1[u]);
                                }
                                for (Int32 u = 0; u < 2; u++)
                                {
                                    // The two strings are the last fields of a type 1 record. The
                                    // next record's TimeStamp follows their bytes with no gap.
                                    w.Write(System.Text.Encoding.UTF8.GetBytes(h.UserDefinedField2[u]));
                                }
                            }
                        }
                        break;
                    // Type 2 repeats the type 1 layout field for field through UserDefinedField2.
                    // The four history loops are separate copies, so a change to the shared part
                    // must be made in each of them.
                    case 2:
                        {
                            // Under this HistoryType only HistoryType2Records is read. Records
                            // held in the other history lists do not appear in the file.
                            foreach (FlowCal_v5_HistoryType2 h in flowCal_data.History.HistoryType2Records)
                            {
                                w.Write(h.TimeStamp);
                                w.Write(h.FlowTime);
                                // This switch must give the same slot for each MeterType as its
                                // type 1 counterpart, because a type 2 record is defined as the
                                // type 1 layout plus four trailing values.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageDifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.Pulses);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidMass);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.AveragePressure);
                                w.Write(h.AverageTemperature);
                                // For 'C' this block again carries RawMass and CorrectedMass, and
                                // for 'L' LiquidVolume and LiquidEnergy, as in the type 1 writer.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageExtension);
                                        w.Write(h.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.RawVolume);
                                        w.Write(h.FlowingConditionFactor);
                                        break;
                                    case 'C':
                                        w.Write(h.RawMass);
                                        w.Write(h.CorrectedMass);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidVolume);
                                        w.Write(h.LiquidEnergy);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.TotalVolume);
                                w.Write(h.TotalEnergy);
                                // For 'C' this slot again takes AverageMeterFactor, at the same
                                // position as in type 1.
                                if (flowCal_data.Configuration.MeterType == 'C')
                                    w.Write(h.AverageMeterFactor);
                                else
                                    w.Write(h.CumulativeVolume);
                                w.Write(h.AverageFpv);
                                w.Write(h.RawVolumeIndexStart);
                                w.Write(h.RawVolumeIndexEnd);
                                w.Write(h.VolumeIndexStart);
                                w.Write(h.VolumeIndexEnd);
                                // The counts of 8 numeric and 2 string user fields are the same
                                // fixed values as in type 1.
                                for (Int32 u = 0; u < 8; u++)
                                {
                                    w.Write(h.UserDefinedField1[u]);
                                }
                                for (Int32 u = 0; u < 2; u++)
                                {
                                    w.Write(System.Text.Encoding.UTF8.GetBytes(h.UserDefinedField2[u]));
                                }
                                // A type 2 record is the type 1 layout followed by these four
                                // values.
                                w.Write(h.AverageBTU);
                                // Type 2 uses AverageBTU where types 3 and 4 use
                                // AverageHeatingValue at the same position. Among the components
                                // only CarbonDioxide and Nitrogen appear here.
                                w.Write(h.AverageSpecificGravity);
                                w.Write(h.CarbonDioxide);
                                w.Write(h.Nitrogen);
                            }
                        }
                        break;
                    // HistoryType 3 selects HistoryType3Records, and the other history lists are
                    // not read under this value.
                    case 3:
                        {
                            foreach (FlowCal_v5_HistoryType3 h in flowCal_data.History.HistoryType3Records)
                            {
                                // The sequence from TimeStamp through UserDefinedField2 is the
                                // same as in types 1 and 2. Only the tail after it differs.
                                w.Write(h.TimeStamp);
                                w.Write(h.FlowTime);
                                // The meter-type choice here matches the type 1 and type 2 writers
                                // case for case.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageDifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.Pulses);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidMass);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.AveragePressure);
                                w.Write(h.AverageTemperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageExtension);
                                        w.Write(h.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.RawVolume);
                                        w.Write(h.FlowingConditionFactor);
                                        break;
                                    case 'C':
                                        w.Write(h.RawMass);
                                        w.Write(h.CorrectedMass);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidVolume);
                                        w.Write(h.LiquidEnergy);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.TotalVolume);
                                w.Write(h.TotalEnergy);
                                // For 'C' this slot holds AverageMeterFactor, and for any other
                                // meter type CumulativeVolume, as in the other three history
                                // types.
                                if (flowCal_data.Configuration.MeterType == 'C')
                                    w.Write(h.AverageMeterFactor);
                                else
                                    w.Write(h.CumulativeVolume);
                                w.Write(h.AverageFpv);
                                w.Write(h.RawVolumeIndexStart);
                                w.Write(h.RawVolumeIndexEnd);
                                w.Write(h.VolumeIndexStart);
                                w.Write(h.VolumeIndexEnd);
                                for (Int32 u = 0; u < 8; u++)
                                {
                                    w.Write(h.UserDefinedField1[u]);
                                }
                                for (Int32 u = 0; u < 2; u++)
                                {
                                    w.Write(System.Text.Encoding.UTF8.GetBytes(h.UserDefinedField2[u]));
                                }
                                // A type 3 record is the type 1 layout followed by heating value,
                                // specific gravity and composition. The component order is part of
                                // the layout.
                                w.Write(h.AverageHeatingValue);
                                // AverageSpecificGravity keeps the same position after the heating
                                // value as in type 2.
                                w.Write(h.AverageSpecificGravity);
                                w.Write(h.CarbonDioxide);
                                w.Write(h.Nitrogen);
                                w.Write(h.Methane);
                                w.Write(h.Ethane);
                                w.Write(h.Propane);
                                w.Write(h.IsoButane);
                                // NButane and NPentane keep the positions that Butane and Pentane
                                // have in the configuration list. The component run stops at
                                // Heptane, with no Octane, Nonane or Decane in type 3.
                                w.Write(h.NButane);
                                w.Write(h.IsoPentane);
                                w.Write(h.NPentane);
                                w.Write(h.NeoPentane);
                                w.Write(h.Hexane);
                                w.Write(h.Heptane);
                                w.Write(h.Oxygen);
                                w.Write(h.Water);
                                w.Write(h.HydrogenSulfide);
                                w.Write(h.Helium);
                                // SpecificHeatRatio and Viscosity close the type 3 record and come
                                // after the components. In the v5 configuration block they come
                                // before the components.
                                w.Write(h.SpecificHeatRatio);
                                w.Write(h.Viscosity);

                            }
                        }
                        break;
                    // HistoryType 4 selects HistoryType4Records. Values outside 1 to 4 match no
                    // case here.
                    case 4:
                        {
                            foreach (FlowCal_v5_HistoryType4 h in flowCal_data.History.HistoryType4Records)
                            {
                                // The prefix up to UserDefinedField2 is again the same sequence as
                                // in types 1, 2 and 3.
                                w.Write(h.TimeStamp);
                                w.Write(h.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageDifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.Pulses);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidMass);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.AveragePressure);
                                w.Write(h.AverageTemperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(h.AverageExtension);
                                        w.Write(h.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(h.RawVolume);
                                        w.Write(h.FlowingConditionFactor);
                                        break;
                                    case 'C':
                                        w.Write(h.RawMass);
                                        w.Write(h.CorrectedMass);
                                        break;
                                    case 'L':
                                        w.Write(h.LiquidVolume);
                                        w.Write(h.LiquidEnergy);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(h.TotalVolume);
                                w.Write(h.TotalEnergy);
                                if (flowCal_data.Configuration.MeterType == 'C')
                                    w.Write(h.AverageMeterFactor);
                                else
                                    w.Write(h.CumulativeVolume);
                                w.Write(h.AverageFpv);
                                w.Write(h.RawVolumeIndexStart);
                                w.Write(h.RawVolumeIndexEnd);
                                w.Write(h.VolumeIndexStart);
                                w.Write(h.VolumeIndexEnd);
                                for (Int32 u = 0; u < 8; u++)
                                {
                                    w.Write(h.UserDefinedField1[u]);
                                }
                                for (Int32 u = 0; u < 2; u++)
                                {
                                    w.Write(System.Text.Encoding.UTF8.GetBytes(h.UserDefinedField2[u]));
                                }
                                // From AverageHeatingValue through Viscosity the type 4 record is
                                // identical to type 3.
                                w.Write(h.AverageHeatingValue);
                                w.Write(h.AverageSpecificGravity);
                                w.Write(h.CarbonDioxide);
                                w.Write(h.Nitrogen);
                                w.Write(h.Methane);
                                w.Write(h.Ethane);
                                w.Write(h.Propane);
                                w.Write(h.IsoButane);
                                w.Write(h.NButane);
                                w.Write(h.IsoPentane);
                                w.Write(h.NPentane);
                                w.Write(h.NeoPentane);
                                w.Write(h.Hexane);
                                w.Write(h.Heptane);
                                w.Write(h.Oxygen);
                                w.Write(h.Water);
                                w.Write(h.HydrogenSulfide);
                                w.Write(h.Helium);
                                w.Write(h.SpecificHeatRatio);
                                w.Write(h.Viscosity);

                                // Type 4 extends type 3 with six more components. They come after
                                // Viscosity, not next to the other components, so a reader has to
                                // follow the same order.
                                w.Write(h.Octane);
                                w.Write(h.Nonane);
                                w.Write(h.Decane);
                                w.Write(h.Hydrogen);
                                w.Write(h.CarbonMonoxide);
                                // Argon is the last field of a type 4 record, and the next
                                // record's TimeStamp follows it.
                                w.Write(h.Argon);

                            }
                        }
                        break;
                }

                // The terminator is written last and holds counts, start positions and the history
                // type exactly as supplied. Nothing here recomputes them from what was actually
                // written. For example, if 5 events are supplied and one has an unrecognised
                // DataType, only 4 event records reach the file, but EventCount still holds
                // whatever value the caller set.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Verifier));
                // Each count sits directly before its start value, for events, then alarms, then
                // history.
                w.Write(flowCal_data.Terminator.EventCount);
                w.Write(flowCal_data.Terminator.EventStart);
                w.Write(flowCal_data.Terminator.AlarmCount);
                w.Write(flowCal_data.Terminator.AlarmStart);
                w.Write(flowCal_data.Terminator.HistoryCount);
                // HistoryStart, like the other start values, is written as supplied and not taken
                // from the stream's position.
                w.Write(flowCal_data.Terminator.HistoryStart);
                // StartTime and EndTime are written as supplied and are not taken from the
                // TimeStamps of the first and last history records.
                w.Write(flowCal_data.Terminator.StartTime);
                w.Write(flowCal_data.Terminator.EndTime);
                // Flags is a raw string in the middle of the terminator, so its byte count moves
                // Timezone and every field after it.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Flags));
                w.Write(flowCal_data.Terminator.Timezone);
                w.Write(flowCal_data.Terminator.BaseDate);
                // HistorySize is written as supplied. The actual width of each record written
                // above varies with the byte counts of its UserDefinedField2 strings, and nothing
                // here measures that width.
                w.Write(flowCal_data.Terminator.HistorySize);
                // HistoryType is written here, after the records whose layout it chose, with the
                // same value that selected the branch above.
                w.Write(flowCal_data.Terminator.HistoryType);
                // HistoryMask and SnapshotMask are written as stored and have no effect on which
                // records were written above.
                w.Write(flowCal_data.Terminator.HistoryMask);
                w.Write(flowCal_data.Terminator.SnapshotMask);
                // Exactly two entries are written. A shorter Unused12 array throws and fails the
                // export.
                for (Int32 u = 0; u < 2; u++)
                {
                    // Each entry goes out at the element's declared width. These two entries are
                    // the last bytes of a v5 file.
                    w.Write(flowCal_data.Terminator.Unused12[u]);
                }

                // BinaryWriter passes each value straight to the stream, so flushing and closing
                // fs puts every byte in the file without closing the writer separately.
                fs.Flush();
                // Close releases the handle that File.Create opened without sharing, so other code
                // can open the file only after this point.
                fs.Close();

                // Callers can tell success from the return value or from this exact text.
                sErrorMessage = "Success";
                // true is set only after Close returns, so a failure during Flush or Close still
                // leads to a false result.
                bRetVal = true;
            }
            catch (Exception e)
            {
                // The message joins the exception's Source, usually the name of the assembly that
                // threw, with its Message. Every failure inside the try ends here, whether it is a
                // null string, a short array, a null list or an I/O error.
                sErrorMessage = "Exception: " + e.Source + "," + e.Message;
                // On failure the return value is false and the message carries the exception text.
                // A caller comparing the message with "Success" and one testing the return value
                // therefore reach the same verdict.
                bRetVal = false;
            }

            // This is the only return, and both outcomes reach it.
            return bRetVal;
        }

        /// <summary>
        /// Writes the v7 layout in this order: header, configuration, events, alarms, periodic
        /// history, alternate history, liquid products, and the terminator. The configuration block
        /// differs from v5 in field set and order, and the history records have their own layouts.
        /// </summary>
        public Boolean Export(String filename, FlowCal_v7 flowCal_data, out String sErrorMessage)
        {
            // The result contract is the same as in the v5 overload: true with "Success", or false
            // with the exception's Source and Message.
            sErrorMessage = String.Empty;
            Boolean bRetVal;

            try
            {
                // Exporting again to the same path replaces the earlier file, because File.Create
                // truncates an existing file before the first write.
                FileStream fs = File.Create(filename);
                UTF8Encoding utf8 = new UTF8Encoding();
                BinaryWriter w = new BinaryWriter(fs, utf8);

                // The v7 header is the same three fields as v5. The v7 body follows whatever
                // Version value was supplied.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Header.Text));
                w.Write(flowCal_data.Header.CtrlZ);
                w.Write(flowCal_data.Header.Version);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterNumber));
                // Unused17 is a spacer between the meter number and the meter name. Its width is
                // its byte count.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused17));
                // MeterName comes after the Unused17 spacer, so the byte count of that spacer sets
                // where the name begins.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterName));
                // MeterType comes straight after MeterName in v7. In v5 it follows the serial
                // number and delivery date.
                w.Write(flowCal_data.Configuration.MeterType);
                w.Write(flowCal_data.Configuration.CalculationMethod);
                w.Write(flowCal_data.Configuration.DataResolution);
                // DataSpan and StaticPressureMeasurement are written as stored and do not
                // influence any layout choice in this method.
                w.Write(flowCal_data.Configuration.DataSpan);
                w.Write(flowCal_data.Configuration.StaticPressureMeasurement);
                // In v7 the base pressure and temperature carry Gas in their names and have no BTU
                // base beside them, unlike v5.
                w.Write(flowCal_data.Configuration.GasPressureBase);
                w.Write(flowCal_data.Configuration.GasTemperatureBase);
                w.Write(flowCal_data.Configuration.AtmosphericPressure);
                // Altitude is written before Latitude in this layout.
                w.Write(flowCal_data.Configuration.Altitude);
                w.Write(flowCal_data.Configuration.Latitude);
                // LiquidProductIndex is written as stored. It is not matched here against any
                // entry in LiquidProducts.
                w.Write(flowCal_data.Configuration.LiquidProductIndex);
                // Unused130 is a raw string spacer, so its byte count moves
                // LiquidDensityMeterFactor and every later field.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused130));
                w.Write(flowCal_data.Configuration.LiquidDensityMeterFactor);
                w.Write(flowCal_data.Configuration.FpvMethod);
                // Unused143 is written directly rather than through GetBytes, so its width comes
                // from its declared type and not from a byte count.
                w.Write(flowCal_data.Configuration.Unused143);
                w.Write(flowCal_data.Configuration.GasFactorFwvInUse);
                w.Write(flowCal_data.Configuration.GasFactorFwsInUse);
                w.Write(flowCal_data.Configuration.GasFullWellStreamFactor);
                w.Write(flowCal_data.Configuration.FixedFactor);
                w.Write(flowCal_data.Configuration.GasEFMRelativeDensitySaturationCondition);
                w.Write(flowCal_data.Configuration.GasEFMHeatingValueSaturationCondition);
                // AlternateDataSpan is written whether or not AlternateFlowDataHistory.HistoryType
                // selects any alternate records.
                w.Write(flowCal_data.Configuration.AlternateDataSpan);
                w.Write(flowCal_data.Configuration.HasDefaultTemperature);
                w.Write(flowCal_data.Configuration.DefaultTemperature);
                // ShrinkFactor, StockTankDensity and StockTankSWPercentage are written for every
                // Type value, with no branch.
                w.Write(flowCal_data.Configuration.ShrinkFactor);
                w.Write(flowCal_data.Configuration.StockTankDensity);
                w.Write(flowCal_data.Configuration.StockTankSWPercentage);
                // Unused174 is a raw spacer directly before the Type-dependent slot.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused174));
                // A Type value of 0 writes the gas number of dials into this slot. Any other value
                // writes the liquid totalizer digits in the same place.
                if ((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.GasNumberOfDials);
                else
                    w.Write(flowCal_data.Configuration.LiquidTotalizerDigits);
                // Trace: with Type 0 the slot above held GasNumberOfDials, and with any nonzero
                // Type it held LiquidTotalizerDigits. PressureCompensated follows at the same
                // field position in both cases.
                w.Write(flowCal_data.Configuration.PressureCompensated);
                w.Write(flowCal_data.Configuration.TemperatureCompensated);
                // Unused186 is written at its declared width, like Unused143, and not as a byte
                // array.
                w.Write(flowCal_data.Configuration.Unused186);
                // MeterFactorUsage, MeterFactor and KFactor are written as stored, for any
                // MeterType and any Type.
                w.Write(flowCal_data.Configuration.MeterFactorUsage);
                w.Write(flowCal_data.Configuration.MeterFactor);
                w.Write(flowCal_data.Configuration.KFactor);
                // PipeLength sits among the meter-factor settings in v7. In v5 it is much later,
                // after ExtensionsUsed.
                w.Write(flowCal_data.Configuration.PipeLength);
                w.Write(flowCal_data.Configuration.MeterFactorCurveType);
                w.Write(flowCal_data.Configuration.FlowingPressureEnabled);
                w.Write(flowCal_data.Configuration.FlowingPressureEffect);
                w.Write(flowCal_data.Configuration.CalibrationPressure);
                // Unused210 is a raw spacer before the pipe dimensions.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused210));
                w.Write(flowCal_data.Configuration.PipeDiameter);
                w.Write(flowCal_data.Configuration.PipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.PipeMaterial);
                // Unused239 is written at its declared width, between the pipe material and the
                // plate or cone fields.
                w.Write(flowCal_data.Configuration.Unused239);
                // A single diameter, reference temperature and material trio serves both plates
                // and cones. No MeterType switch is involved here, unlike the v5 block, which
                // switched between OrificePlateSize and VConeSize.
                w.Write(flowCal_data.Configuration.PlateConeDiameter);
                w.Write(flowCal_data.Configuration.PlateConeReferenceTemperature);
                w.Write(flowCal_data.Configuration.PlateConeMaterial);
                // The tap type, static-pressure location, averaging, extension definition and
                // expansion-factor method are written as stored.
                w.Write(flowCal_data.Configuration.MeterTapType);
                w.Write(flowCal_data.Configuration.StaticPressureTapLocation);
                w.Write(flowCal_data.Configuration.StaticPressureAverage);
                w.Write(flowCal_data.Configuration.ExtensionDefinition);
                w.Write(flowCal_data.Configuration.ExpansionFactorMethod);
                // Unused254 is a raw spacer before the factor flags.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused254));
                // Seven factor-used flags follow in the fixed order Fa, Fb, Fg, Fpv, Fr, Ft, Y.
                w.Write(flowCal_data.Configuration.FactorFaUsed);
                w.Write(flowCal_data.Configuration.FactorFbUsed);
                w.Write(flowCal_data.Configuration.FactorFgUsed);
                w.Write(flowCal_data.Configuration.FactorFpvUsed);
                w.Write(flowCal_data.Configuration.FactorFrUsed);
                w.Write(flowCal_data.Configuration.FactorFtUsed);
                w.Write(flowCal_data.Configuration.FactorYUsed);
                // The low-flow cutoff and backflow setpoints come first, then the DP alarm
                // setpoints and DP ranges. The SP group and then the temperature group follow,
                // each with its alarm setpoints before its ranges.
                w.Write(flowCal_data.Configuration.LowFlowCutoffSetpoint);
                w.Write(flowCal_data.Configuration.BackflowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.DPLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.DPHighAlarmSetpoint);
                // Every range in v7 goes out low before high, with calibration before transducer.
                // The v5 layout lists high before low.
                w.Write(flowCal_data.Configuration.DPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.DPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.DPTransducerRangeLow);
                w.Write(flowCal_data.Configuration.DPTransducerRangeHigh);
                w.Write(flowCal_data.Configuration.SPLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.SPHighAlarmSetpoint);
                w.Write(flowCal_data.Configuration.SPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.SPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.SPTransducerRangeLow);
                w.Write(flowCal_data.Configuration.SPTransducerRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.TemperatureHighAlarmSetpoint);
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeLow);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeHigh);
                // Unused362 is a spacer before the identification strings. Each of those strings
                // is written raw, so its byte count sets its width.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused362));
                // FlowComputerID, MeterSerialNumber and FirstDeliveryDate are three raw strings in
                // a row. Together their byte counts set the offset of PowerSource.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.FlowComputerID));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterSerialNumber));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.FirstDeliveryDate));
                // PowerSource and FittingType appear in v7, but after the identification strings
                // rather than near the start as in v5.
                w.Write(flowCal_data.Configuration.PowerSource);
                // The four Live values are written as stored, one after another.
                w.Write(flowCal_data.Configuration.LiveAnalysis);
                w.Write(flowCal_data.Configuration.LiveHeatingValue);
                w.Write(flowCal_data.Configuration.LiveGravity);
                w.Write(flowCal_data.Configuration.LiveTemperature);
                w.Write(flowCal_data.Configuration.FittingType);
                // ContractHour and ContractDay come before the three dates: access, cold start and
                // warm start.
                w.Write(flowCal_data.Configuration.ContractHour);
                w.Write(flowCal_data.Configuration.ContractDay);
                w.Write(flowCal_data.Configuration.MeterAccessDate);
                w.Write(flowCal_data.Configuration.ColdStartDate);
                w.Write(flowCal_data.Configuration.WarmStartDate);
                // HasRTD and UseRTD are written independently, followed by Rotation and
                // ChartIndicator.
                w.Write(flowCal_data.Configuration.HasRTD);
                w.Write(flowCal_data.Configuration.UseRTD);
                w.Write(flowCal_data.Configuration.Rotation);
                w.Write(flowCal_data.Configuration.ChartIndicator);
                // Unused433 is a raw spacer before the sample information.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused433));
                w.Write(flowCal_data.Configuration.SampleDate);
                w.Write(flowCal_data.Configuration.SampleType);
                // Unused459 is written at its declared width, between SampleType and HeatingValue.
                w.Write(flowCal_data.Configuration.Unused459);
                // HeatingValue, RelativeDensity, Viscosity and RatioOfSpecificHeats form one group
                // before the components. In v5 the ratio was separated from the others, and
                // SpecificGravity held the position of RelativeDensity.
                w.Write(flowCal_data.Configuration.HeatingValue);
                w.Write(flowCal_data.Configuration.RelativeDensity);
                w.Write(flowCal_data.Configuration.Viscosity);
                w.Write(flowCal_data.Configuration.RatioOfSpecificHeats);
                // The v7 configuration component list ends with Argon, Ethylene and Propylene. The
                // v5 list stops at Argon.
                w.Write(flowCal_data.Configuration.CarbonDioxide);
                w.Write(flowCal_data.Configuration.Nitrogen);
                w.Write(flowCal_data.Configuration.Methane);
                w.Write(flowCal_data.Configuration.Ethane);
                w.Write(flowCal_data.Configuration.Propane);
                w.Write(flowCal_data.Configuration.IsoButane);
                w.Write(flowCal_data.Configuration.NButane);
                w.Write(flowCal_data.Configuration.IsoPentane);
                w.Write(flowCal_data.Configuration.NPentane);
                w.Write(flowCal_data.Configuration.NeoPentane);
                w.Write(flowCal_data.Configuration.Hexane);
                w.Write(flowCal_data.Configuration.Heptane);
                w.Write(flowCal_data.Configuration.Octane);
                w.Write(flowCal_data.Configuration.Nonane);
                w.Write(flowCal_data.Configuration.Decane);
                w.Write(flowCal_data.Configuration.Oxygen);
                w.Write(flowCal_data.Configuration.Water);
                w.Write(flowCal_data.Configuration.HydrogenSulfide);
                w.Write(flowCal_data.Configuration.Helium);
                w.Write(flowCal_data.Configuration.Hydrogen);
                w.Write(flowCal_data.Configuration.CarbonMonoxide);
                w.Write(flowCal_data.Configuration.Argon);
                w.Write(flowCal_data.Configuration.Ethylene);
                w.Write(flowCal_data.Configuration.Propylene);
                // WaterContent and HydrogenSulfideContent are slots of their own after the
                // component list, separate from the Water and HydrogenSulfide components above.
                w.Write(flowCal_data.Configuration.WaterContent);
                w.Write(flowCal_data.Configuration.HydrogenSulfideContent);
                // Unused580 is a raw spacer that separates the gas analysis from the unit codes.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused580));
                // The v7 unit run shares only its first three codes with v5. The extension, C
                // prime and liquid mass units of v5 are not part of it.
                w.Write(flowCal_data.Configuration.UnitForDifferentialPressure);
                w.Write(flowCal_data.Configuration.UnitForStaticPressure);
                w.Write(flowCal_data.Configuration.UnitForTemperature);
                w.Write(flowCal_data.Configuration.UnitForUncorrectedVolume);
                // A Type value of 0 writes the corrected-volume and energy units. Any other value
                // writes the gas-equivalent units in those two slots.
                if ((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.UnitForCorrectedVolume);
                else
                    w.Write(flowCal_data.Configuration.UnitForGasEquivalentVolume);
                // Type is read again for the second slot and tested the same way, so the two slots
                // switch together. With a nonzero Type such as 2, both slots take the
                // gas-equivalent units.
                if ((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.UnitForEnergy);
                else
                    w.Write(flowCal_data.Configuration.UnitForGasEquivalentEnergy);
                // From UnitForTemperatureBase on, every unit code is written regardless of Type.
                w.Write(flowCal_data.Configuration.UnitForTemperatureBase);
                w.Write(flowCal_data.Configuration.UnitForPressureBase);
                w.Write(flowCal_data.Configuration.UnitForAtmosphericPressure);
                // All three K-factor units, gas, liquid and mass, are written for every
                // configuration.
                w.Write(flowCal_data.Configuration.UnitForGasKFactor);
                w.Write(flowCal_data.Configuration.UnitForLiquidKFactor);
                w.Write(flowCal_data.Configuration.UnitForMassKFactor);
                w.Write(flowCal_data.Configuration.UnitForOrificeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForPipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForOrificeDiameter);
                w.Write(flowCal_data.Configuration.UnitForPipeDiameter);
                w.Write(flowCal_data.Configuration.UnitForHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForViscosity);
                w.Write(flowCal_data.Configuration.UnitForMassHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForPipeLength);
                // The mass, observed density and four liquid volume units end the unit run before
                // Unused626.
                w.Write(flowCal_data.Configuration.UnitForMass);
                w.Write(flowCal_data.Configuration.UnitForObservedDensity);
                w.Write(flowCal_data.Configuration.UnitForLiquidIndicatedVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidGrossVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidGrossStandardVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidNetStandardVolume);
                // Unused626 closes the configuration block. The events start right after its last
                // byte.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused626));
                // v7 events add a 'D' form. The 'N', 'A' and 'S' forms are the same as in v5.
                foreach (FlowCal_Event e in flowCal_data.Events)
                {
                    switch (e.DataType)
                    {
                        // An 'N' record has the same shape as in the v5 overload.
                        case 'N':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(e.dblOldValue);
                            w.Write(e.dblNewValue);
                            break;
                        case 'A':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strOldValue));
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strNewValue));
                            break;
                        // A 'D' record writes the same prefix as 'N', followed by two 8-byte
                        // -32000 fillers where 'N' writes the old and new values.
                        case 'D':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(FlowCal.dblNoValue);
                            w.Write(FlowCal.dblNoValue);
                            break;
                        // An 'S' record writes Length and the raw bytes of strValue, exactly as in
                        // v5.
                        case 'S':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(e.Length);
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strValue));
                            break;
                        default:
                            break;
                    }
                }

                // Alarm records have the same two forms as in v5.
                foreach (FlowCal_Alarm a in flowCal_data.Alarms)
                {
                    if (a.AlarmType == 0)
                    {
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmCode);
                        w.Write(a.NewState);
                        w.Write(a.fValue);
                    }
                    else
                    {
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmType);
                        w.Write(a.Length);
                        w.Write(System.Text.Encoding.UTF8.GetBytes(a.strValue));
                    }
                }

                // Only the list that matches PeriodicFlowDataHistory.HistoryType is written. Gas
                // types are 1 and 2, liquid types are 11, 12 and 13, and any other value writes no
                // periodic records.
                switch (flowCal_data.PeriodicFlowDataHistory.HistoryType)
                {
                    // Gas type 1 reads HistoryGasType1Records. The liquid lists are ignored under
                    // this value.
                    case 1:
                        {
                            foreach (FlowCal_v7_HistoryGasType1 hgt1 in flowCal_data.PeriodicFlowDataHistory.HistoryGasType1Records)
                            {
                                // v7 gas records add Duration between TimeStamp and FlowTime, a
                                // field that the v5 history records do not have.
                                w.Write(hgt1.TimeStamp);
                                w.Write(hgt1.Duration);
                                w.Write(hgt1.FlowTime);
                                // This switch has no 'L' case, so every meter type other than O,
                                // V, C, P, T and U gets the 4-byte float filler.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'L': with no 'L' case in these switches, this
                                    // slot, both block slots and both raw-index slots all receive
                                    // fillers.
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt1.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                // Pressure and Temperature are written for every meter type.
                                w.Write(hgt1.Pressure);
                                w.Write(hgt1.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt1.Extension);
                                        w.Write(hgt1.CPrime);
                                        break;
                                    // For 'P', 'T' and 'U' the block carries RawVolume and
                                    // FlowFactor.
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.RawVolume);
                                        w.Write(hgt1.FlowFactor);
                                        break;
                                    // 'C' fills the first slot of this two-value block with raw
                                    // mass and the second with a filler.
                                    case 'C':
                                        w.Write(hgt1.RawMass);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                // Volume, Energy, Mass, MFactor and Fpv are written for every
                                // meter type. The v7 record has no counterpart to the v5 slot that
                                // switched between AverageMeterFactor and CumulativeVolume.
                                w.Write(hgt1.Volume);
                                w.Write(hgt1.Energy);
                                w.Write(hgt1.Mass);
                                w.Write(hgt1.MFactor);
                                w.Write(hgt1.Fpv);
                                // PulseIndexStart and PulseIndexEnd are written for every meter
                                // type, including 'O' and 'V', whose first slot held
                                // DifferentialPressure rather than pulses.
                                w.Write(hgt1.PulseIndexStart);
                                w.Write(hgt1.PulseIndexEnd);
                                // These slots hold raw volume indices for 'P', 'T' and 'U' and raw
                                // mass indices for 'C'. 'O', 'V' and unknown meter types get two
                                // 4-byte float fillers.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'P': RawVolumeIndexStart and RawVolumeIndexEnd go
                                    // here, matching the RawVolume written in the earlier block.
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.RawVolumeIndexStart);
                                        w.Write(hgt1.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt1.RawMassIndexStart);
                                        w.Write(hgt1.RawMassIndexEnd);
                                        break;
                                    // The v7 writer uses fNoValue for these two slots, while the
                                    // v8 writer uses nNoValue, so the same slot differs between
                                    // the two layouts for 'O', 'V' and unknown types.
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                // The volume and mass index pairs follow for every meter type.
                                w.Write(hgt1.VolumeIndexStart);
                                w.Write(hgt1.VolumeIndexEnd);
                                w.Write(hgt1.MassIndexStart);
                                w.Write(hgt1.MassIndexEnd);
                                // Eight numeric user fields, then two raw string fields whose byte
                                // counts set their widths.
                                w.Write(hgt1.UserDefined01);
                                w.Write(hgt1.UserDefined02);
                                w.Write(hgt1.UserDefined03);
                                w.Write(hgt1.UserDefined04);
                                w.Write(hgt1.UserDefined05);
                                w.Write(hgt1.UserDefined06);
                                w.Write(hgt1.UserDefined07);
                                w.Write(hgt1.UserDefined08);
                                // These two strings are the last fields of a v7 gas type 1 record.
                                // The next record begins directly after their bytes.
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt1.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt1.UserDefined10));
                            }
                        }
                        break;
                    // Gas type 2 reads HistoryGasType2Records from the periodic history.
                    case 2:
                        {
                            // This loop is a separate copy of the type 1 writer plus a tail, and
                            // the alternate-history type 2 writer further down is another copy. A
                            // change to the shared part must be made in all three.
                            foreach (FlowCal_v7_HistoryGasType2 hgt2 in flowCal_data.PeriodicFlowDataHistory.HistoryGasType2Records)
                            {
                                w.Write(hgt2.TimeStamp);
                                w.Write(hgt2.Duration);
                                w.Write(hgt2.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Pressure);
                                w.Write(hgt2.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.Extension);
                                        w.Write(hgt2.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolume);
                                        w.Write(hgt2.FlowFactor);
                                        break;
                                    // For 'C' the block again holds RawMass and then a filler, as
                                    // in type 1.
                                    case 'C':
                                        w.Write(hgt2.RawMass);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Volume);
                                w.Write(hgt2.Energy);
                                w.Write(hgt2.Mass);
                                w.Write(hgt2.MFactor);
                                w.Write(hgt2.Fpv);
                                w.Write(hgt2.PulseIndexStart);
                                w.Write(hgt2.PulseIndexEnd);
                                // For 'C' the raw-index slots hold RawMassIndexStart and
                                // RawMassIndexEnd.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolumeIndexStart);
                                        w.Write(hgt2.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMassIndexStart);
                                        w.Write(hgt2.RawMassIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.VolumeIndexStart);
                                w.Write(hgt2.VolumeIndexEnd);
                                w.Write(hgt2.MassIndexStart);
                                w.Write(hgt2.MassIndexEnd);
                                w.Write(hgt2.UserDefined01);
                                w.Write(hgt2.UserDefined02);
                                w.Write(hgt2.UserDefined03);
                                w.Write(hgt2.UserDefined04);
                                w.Write(hgt2.UserDefined05);
                                w.Write(hgt2.UserDefined06);
                                w.Write(hgt2.UserDefined07);
                                w.Write(hgt2.UserDefined08);
                                // The two string user fields end the type 1 part of the record,
                                // and the type 2 tail follows directly.
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined10));
                                // A gas type 2 record repeats the type 1 layout and then appends
                                // gas properties and composition. The component order here is part
                                // of the layout.
                                w.Write(hgt2.RatioOfSpecificHeats);
                                w.Write(hgt2.Viscosity);
                                w.Write(hgt2.HeatingValue);
                                w.Write(hgt2.RelativeDensity);
                                w.Write(hgt2.CarbonDioxide);
                                w.Write(hgt2.Nitrogen);
                                w.Write(hgt2.Methane);
                                w.Write(hgt2.Ethane);
                                w.Write(hgt2.Propane);
                                w.Write(hgt2.IsoButane);
                                w.Write(hgt2.NButane);
                                w.Write(hgt2.IsoPentane);
                                w.Write(hgt2.NPentane);
                                w.Write(hgt2.NeoPentane);
                                w.Write(hgt2.Hexane);
                                w.Write(hgt2.Heptane);
                                w.Write(hgt2.Octane);
                                w.Write(hgt2.Nonane);
                                w.Write(hgt2.Decane);
                                // In this record Ethylene and Propylene sit between Decane and
                                // Hydrogen. The configuration block places them after Argon.
                                w.Write(hgt2.Ethylene);
                                w.Write(hgt2.Propylene);
                                w.Write(hgt2.Hydrogen);
                                w.Write(hgt2.CarbonMonoxide);
                                w.Write(hgt2.Argon);
                                // Oxygen, Water, HydrogenSulfide and Helium close the record after
                                // Argon, in a different place from their position in the
                                // configuration list.
                                w.Write(hgt2.Oxygen);
                                w.Write(hgt2.Water);
                                w.Write(hgt2.HydrogenSulfide);
                                w.Write(hgt2.Helium);
                            }
                        }
                        break;
                    // The liquid selectors start at 11. Values from 3 to 10 match no case and
                    // write no periodic history.
                    case 11:
                        {
                            #region case 11
                            int hlt11Nbr = 0;
                            // Records are taken from HistoryLiquidType11Records in enumeration
                            // order.
                            foreach (FlowCal_v7_HistoryLiquidType11 hlt11 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records)
                            {
                                // Liquid type 11 records do not depend on MeterType, so every
                                // record is the same run of fields.
                                w.Write(hlt11.TimeStamp);
                                w.Write(hlt11.Duration);
                                w.Write(hlt11.FlowTime);
                                // The density readings come first: observed, its temperature and
                                // pressure, and uncorrected. The meter's flowing density,
                                // temperature and pressure follow.
                                w.Write(hlt11.ObservedDensity);
                                w.Write(hlt11.DensityTemperature);
                                w.Write(hlt11.DensityPressure);
                                w.Write(hlt11.UncorrectedDensity);
                                w.Write(hlt11.MeterFlowingDensity);
                                w.Write(hlt11.MeterTemperature);
                                w.Write(hlt11.MeterPressure);
                                // Each quantity is followed by its own start and end index, in the
                                // order indicated, gross, gross standard, then mass.
                                w.Write(hlt11.IndicatedVolume);
                                w.Write(hlt11.IndicatedVolumeIndexStart);
                                w.Write(hlt11.IndicatedVolumeIndexEnd);
                                w.Write(hlt11.GrossVolume);
                                w.Write(hlt11.GrossVolumeIndexStart);
                                w.Write(hlt11.GrossVolumeIndexEnd);
                                w.Write(hlt11.GrossStandardVolume);
                                w.Write(hlt11.GrossStandardVolumeIndexStart);
                                w.Write(hlt11.GrossStandardVolumeIndexEnd);
                                w.Write(hlt11.Mass);
                                w.Write(hlt11.MassIndexStart);
                                w.Write(hlt11.MassIndexEnd);
                                w.Write(hlt11.UserDefined01);
                                w.Write(hlt11.UserDefined02);
                                w.Write(hlt11.UserDefined03);
                                w.Write(hlt11.UserDefined04);
                                w.Write(hlt11.UserDefined05);
                                w.Write(hlt11.UserDefined06);
                                w.Write(hlt11.UserDefined07);
                                w.Write(hlt11.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt11.UserDefined09));
                                // UserDefined10 is the last field of a v7 liquid type 11 record.
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt11.UserDefined10));
                                hlt11Nbr++;
                            }
                                #endregion
                            break;
                        }
                    // Liquid type 12 reads HistoryLiquidType12Records.
                    case 12:
                        {
                            #region case 12
                            int hlt12Nbr = 0;
                            foreach (FlowCal_v7_HistoryLiquidType12 hlt12 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records)
                            {
                                // The opening run through UserDefined10 is the type 11 record
                                // field for field.
                                w.Write(hlt12.TimeStamp);
                                w.Write(hlt12.Duration);
                                w.Write(hlt12.FlowTime);
                                w.Write(hlt12.ObservedDensity);
                                w.Write(hlt12.DensityTemperature);
                                w.Write(hlt12.DensityPressure);
                                w.Write(hlt12.UncorrectedDensity);
                                w.Write(hlt12.MeterFlowingDensity);
                                w.Write(hlt12.MeterTemperature);
                                w.Write(hlt12.MeterPressure);
                                w.Write(hlt12.IndicatedVolume);
                                w.Write(hlt12.IndicatedVolumeIndexStart);
                                w.Write(hlt12.IndicatedVolumeIndexEnd);
                                w.Write(hlt12.GrossVolume);
                                w.Write(hlt12.GrossVolumeIndexStart);
                                w.Write(hlt12.GrossVolumeIndexEnd);
                                w.Write(hlt12.GrossStandardVolume);
                                w.Write(hlt12.GrossStandardVolumeIndexStart);
                                w.Write(hlt12.GrossStandardVolumeIndexEnd);
                                w.Write(hlt12.Mass);
                                w.Write(hlt12.MassIndexStart);
                                w.Write(hlt12.MassIndexEnd);
                                w.Write(hlt12.UserDefined01);
                                w.Write(hlt12.UserDefined02);
                                w.Write(hlt12.UserDefined03);
                                w.Write(hlt12.UserDefined04);
                                w.Write(hlt12.UserDefined05);
                                w.Write(hlt12.UserDefined06);
                                w.Write(hlt12.UserDefined07);
                                w.Write(hlt12.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt12.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt12.UserDefined10));
                                // Type 12 is the type 11 layout followed by net standard volume,
                                // sediment-and-water values, a meter-dependent block and the
                                // liquid factors.
                                w.Write(hlt12.NetStandardVolume);
                                w.Write(hlt12.NetStandardVolumeIndexStart);
                                w.Write(hlt12.NetStandardVolumeIndexEnd);
                                // The sediment-and-water group holds a volume with its index pair,
                                // then a percentage and a correction.
                                w.Write(hlt12.SWVolume);
                                w.Write(hlt12.SWIndexStart);
                                w.Write(hlt12.SWIndexEnd);
                                w.Write(hlt12.SWPercent);
                                w.Write(hlt12.SWCorrection);
                                // 'O' writes three orifice values, and 'C', 'P', 'T' and 'U' write
                                // pulses with their start and end indices. This switch has no 'V'
                                // case.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'O': OrificeDifferential, OrificeExtension and
                                    // OrificeCPrime. Trace for 'V': three dblNoValue fillers from
                                    // the default case.
                                    case 'O':
                                        w.Write(hlt12.OrificeDifferential);
                                        w.Write(hlt12.OrificeExtension);
                                        w.Write(hlt12.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt12.Pulses);
                                        w.Write(hlt12.PulseIndexStart);
                                        w.Write(hlt12.PulseIndexEnd);
                                        break;
                                    // The liquid writers use dblNoValue here, while the gas
                                    // writers use fNoValue. The filler constant therefore depends
                                    // on the record family as well as the meter type.
                                    default:
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                // From GasEquivalentVolume to SpecificHeatRatio, every field is
                                // written for every meter type.
                                w.Write(hlt12.GasEquivalentVolume);
                                w.Write(hlt12.GasEquivalentEnergy);
                                w.Write(hlt12.DensitometerFactor);
                                w.Write(hlt12.MeterFactor);
                                w.Write(hlt12.KFactor);
                                w.Write(hlt12.EquilibriumVaporPressure);
                                w.Write(hlt12.CTL);
                                w.Write(hlt12.CPL);
                                w.Write(hlt12.CTPL);
                                w.Write(hlt12.CCF);
                                w.Write(hlt12.Viscosity);
                                w.Write(hlt12.SpecificHeatRatio);
                                hlt12Nbr++;
                            }
                            #endregion
                            break;
                        }
                    // Liquid type 13 reads HistoryLiquidType13Records from the periodic history.
                    case 13:
                        {
                            #region case 13
                            int hlt13Nbr = 0;
                            foreach (FlowCal_v7_HistoryLiquidType13 hlt13 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records)
                            {
                                // This writer repeats the whole type 12 body before adding
                                // components. The alternate type 13 writer below is another copy,
                                // and both must stay in step with type 12.
                                w.Write(hlt13.TimeStamp);
                                w.Write(hlt13.Duration);
                                w.Write(hlt13.FlowTime);
                                w.Write(hlt13.ObservedDensity);
                                w.Write(hlt13.DensityTemperature);
                                w.Write(hlt13.DensityPressure);
                                w.Write(hlt13.UncorrectedDensity);
                                w.Write(hlt13.MeterFlowingDensity);
                                w.Write(hlt13.MeterTemperature);
                                w.Write(hlt13.MeterPressure);
                                w.Write(hlt13.IndicatedVolume);
                                w.Write(hlt13.IndicatedVolumeIndexStart);
                                w.Write(hlt13.IndicatedVolumeIndexEnd);
                                w.Write(hlt13.GrossVolume);
                                w.Write(hlt13.GrossVolumeIndexStart);
                                w.Write(hlt13.GrossVolumeIndexEnd);
                                w.Write(hlt13.GrossStandardVolume);
                                w.Write(hlt13.GrossStandardVolumeIndexStart);
                                w.Write(hlt13.GrossStandardVolumeIndexEnd);
                                w.Write(hlt13.Mass);
                                w.Write(hlt13.MassIndexStart);
                                w.Write(hlt13.MassIndexEnd);
                                w.Write(hlt13.UserDefined01);
                                w.Write(hlt13.UserDefined02);
                                w.Write(hlt13.UserDefined03);
                                w.Write(hlt13.UserDefined04);
                                w.Write(hlt13.UserDefined05);
                                w.Write(hlt13.UserDefined06);
                                w.Write(hlt13.UserDefined07);
                                w.Write(hlt13.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined10));
                                w.Write(hlt13.NetStandardVolume);
                                w.Write(hlt13.NetStandardVolumeIndexStart);
                                w.Write(hlt13.NetStandardVolumeIndexEnd);
                                w.Write(hlt13.SWVolume);
                                w.Write(hlt13.SWIndexStart);
                                w.Write(hlt13.SWIndexEnd);
                                w.Write(hlt13.SWPercent);
                                w.Write(hlt13.SWCorrection);
                                // The three-slot meter switch is the same as in type 12.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        w.Write(hlt13.OrificeDifferential);
                                        w.Write(hlt13.OrificeExtension);
                                        w.Write(hlt13.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt13.Pulses);
                                        w.Write(hlt13.PulseIndexStart);
                                        w.Write(hlt13.PulseIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                w.Write(hlt13.GasEquivalentVolume);
                                w.Write(hlt13.GasEquivalentEnergy);
                                w.Write(hlt13.DensitometerFactor);
                                w.Write(hlt13.MeterFactor);
                                w.Write(hlt13.KFactor);
                                w.Write(hlt13.EquilibriumVaporPressure);
                                w.Write(hlt13.CTL);
                                w.Write(hlt13.CPL);
                                w.Write(hlt13.CTPL);
                                w.Write(hlt13.CCF);
                                w.Write(hlt13.Viscosity);
                                w.Write(hlt13.SpecificHeatRatio);
                                // Type 13 is the type 12 layout followed by composition in this
                                // order.
                                w.Write(hlt13.CarbonDioxide);
                                w.Write(hlt13.Nitrogen);
                                w.Write(hlt13.Methane);
                                w.Write(hlt13.Ethane);
                                w.Write(hlt13.Propane);
                                w.Write(hlt13.IsoButane);
                                w.Write(hlt13.NButane);
                                w.Write(hlt13.IsoPentane);
                                w.Write(hlt13.NPentane);
                                w.Write(hlt13.NeoPentane);
                                w.Write(hlt13.Hexane);
                                w.Write(hlt13.Heptane);
                                w.Write(hlt13.Octane);
                                w.Write(hlt13.Nonane);
                                w.Write(hlt13.Decane);
                                // Ethylene and Propylene come right after Decane here, matching
                                // the gas type 2 record and not the configuration list.
                                w.Write(hlt13.Ethylene);
                                w.Write(hlt13.Propylene);
                                w.Write(hlt13.Hydrogen);
                                w.Write(hlt13.CarbonMonoxide);
                                w.Write(hlt13.Argon);
                                w.Write(hlt13.Oxygen);
                                w.Write(hlt13.Water);
                                w.Write(hlt13.HydrogenSulfide);
                                // Helium is the last field of a v7 type 13 record.
                                w.Write(hlt13.Helium);
                                hlt13Nbr++;
                            }
                            #endregion
                            break;
                        }
                }

                // The alternate history uses its own HistoryType and lists but the same MeterType.
                // Only types 2 and 13 are written, and any other value writes no alternate
                // records.
                switch(flowCal_data.AlternateFlowDataHistory.HistoryType)
                {
                    // The alternate type 2 records come from
                    // AlternateFlowDataHistory.HistoryGasType2Records, but every layout choice
                    // still reads the single Configuration.MeterType.
                    case 2:
                        {
                            foreach (FlowCal_v7_HistoryGasType2 hgt2 in flowCal_data.AlternateFlowDataHistory.HistoryGasType2Records)
                            {
                                // The field sequence is the periodic gas type 2 sequence repeated.
                                w.Write(hgt2.TimeStamp);
                                w.Write(hgt2.Duration);
                                w.Write(hgt2.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Pressure);
                                w.Write(hgt2.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.Extension);
                                        w.Write(hgt2.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolume);
                                        w.Write(hgt2.FlowFactor);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMass);
                                        // For 'C' the alternate records also place a filler after
                                        // RawMass.
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Volume);
                                w.Write(hgt2.Energy);
                                w.Write(hgt2.Mass);
                                w.Write(hgt2.MFactor);
                                w.Write(hgt2.Fpv);
                                w.Write(hgt2.PulseIndexStart);
                                w.Write(hgt2.PulseIndexEnd);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolumeIndexStart);
                                        w.Write(hgt2.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMassIndexStart);
                                        w.Write(hgt2.RawMassIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.VolumeIndexStart);
                                w.Write(hgt2.VolumeIndexEnd);
                                w.Write(hgt2.MassIndexStart);
                                w.Write(hgt2.MassIndexEnd);
                                w.Write(hgt2.UserDefined01);
                                w.Write(hgt2.UserDefined02);
                                w.Write(hgt2.UserDefined03);
                                w.Write(hgt2.UserDefined04);
                                w.Write(hgt2.UserDefined05);
                                w.Write(hgt2.UserDefined06);
                                w.Write(hgt2.UserDefined07);
                                w.Write(hgt2.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined10));
                                // The tail of properties and components matches the periodic gas
                                // type 2 writer. An alternate record and a periodic record
                                // therefore have the same length when their strings do.
                                w.Write(hgt2.RatioOfSpecificHeats);
                                w.Write(hgt2.Viscosity);
                                w.Write(hgt2.HeatingValue);
                                w.Write(hgt2.RelativeDensity);
                                w.Write(hgt2.CarbonDioxide);
                                w.Write(hgt2.Nitrogen);
                                w.Write(hgt2.Methane);
                                w.Write(hgt2.Ethane);
                                w.Write(hgt2.Propane);
                                w.Write(hgt2.IsoButane);
                                w.Write(hgt2.NButane);
                                w.Write(hgt2.IsoPentane);
                                w.Write(hgt2.NPentane);
                                w.Write(hgt2.NeoPentane);
                                w.Write(hgt2.Hexane);
                                w.Write(hgt2.Heptane);
                                w.Write(hgt2.Octane);
                                w.Write(hgt2.Nonane);
                                w.Write(hgt2.Decane);
                                w.Write(hgt2.Ethylene);
                                w.Write(hgt2.Propylene);
                                w.Write(hgt2.Hydrogen);
                                w.Write(hgt2.CarbonMonoxide);
                                w.Write(hgt2.Argon);
                                w.Write(hgt2.Oxygen);
                                w.Write(hgt2.Water);
                                w.Write(hgt2.HydrogenSulfide);
                                w.Write(hgt2.Helium);
                            }
                        }
                        break;
                    // Alternate type 13 reads AlternateFlowDataHistory.HistoryLiquidType13Records.
                    case 13:
                        {
                            #region case 13
                            int hlt13Nbr = 0;
                            foreach (FlowCal_v7_HistoryLiquidType13 hlt13 in
                                flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records)
                            {
                                // The field sequence is the periodic type 13 sequence repeated.
                                w.Write(hlt13.TimeStamp);
                                w.Write(hlt13.Duration);
                                w.Write(hlt13.FlowTime);
                                w.Write(hlt13.ObservedDensity);
                                w.Write(hlt13.DensityTemperature);
                                w.Write(hlt13.DensityPressure);
                                w.Write(hlt13.UncorrectedDensity);
                                w.Write(hlt13.MeterFlowingDensity);
                                w.Write(hlt13.MeterTemperature);
                                w.Write(hlt13.MeterPressure);
                                w.Write(hlt13.IndicatedVolume);
                                w.Write(hlt13.IndicatedVolumeIndexStart);
                                w.Write(hlt13.IndicatedVolumeIndexEnd);
                                w.Write(hlt13.GrossVolume);
                                w.Write(hlt13.GrossVolumeIndexStart);
                                w.Write(hlt13.GrossVolumeIndexEnd);
                                w.Write(hlt13.GrossStandardVolume);
                                w.Write(hlt13.GrossStandardVolumeIndexStart);
                                w.Write(hlt13.GrossStandardVolumeIndexEnd);
                                w.Write(hlt13.Mass);
                                w.Write(hlt13.MassIndexStart);
                                w.Write(hlt13.MassIndexEnd);
                                w.Write(hlt13.UserDefined01);
                                w.Write(hlt13.UserDefined02);
                                w.Write(hlt13.UserDefined03);
                                w.Write(hlt13.UserDefined04);
                                w.Write(hlt13.UserDefined05);
                                w.Write(hlt13.UserDefined06);
                                w.Write(hlt13.UserDefined07);
                                w.Write(hlt13.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined10));
                                w.Write(hlt13.NetStandardVolume);
                                w.Write(hlt13.NetStandardVolumeIndexStart);
                                w.Write(hlt13.NetStandardVolumeIndexEnd);
                                w.Write(hlt13.SWVolume);
                                w.Write(hlt13.SWIndexStart);
                                w.Write(hlt13.SWIndexEnd);
                                w.Write(hlt13.SWPercent);
                                w.Write(hlt13.SWCorrection);
                                // The meter switch here also has no 'V' case, so 'V' receives
                                // three fillers in alternate records as well.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        w.Write(hlt13.OrificeDifferential);
                                        w.Write(hlt13.OrificeExtension);
                                        w.Write(hlt13.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt13.Pulses);
                                        w.Write(hlt13.PulseIndexStart);
                                        w.Write(hlt13.PulseIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                w.Write(hlt13.GasEquivalentVolume);
                                w.Write(hlt13.GasEquivalentEnergy);
                                w.Write(hlt13.DensitometerFactor);
                                w.Write(hlt13.MeterFactor);
                                w.Write(hlt13.KFactor);
                                w.Write(hlt13.EquilibriumVaporPressure);
                                w.Write(hlt13.CTL);
                                w.Write(hlt13.CPL);
                                w.Write(hlt13.CTPL);
                                w.Write(hlt13.CCF);
                                w.Write(hlt13.Viscosity);
                                w.Write(hlt13.SpecificHeatRatio);
                                w.Write(hlt13.CarbonDioxide);
                                w.Write(hlt13.Nitrogen);
                                w.Write(hlt13.Methane);
                                w.Write(hlt13.Ethane);
                                w.Write(hlt13.Propane);
                                w.Write(hlt13.IsoButane);
                                w.Write(hlt13.NButane);
                                w.Write(hlt13.IsoPentane);
                                w.Write(hlt13.NPentane);
                                w.Write(hlt13.NeoPentane);
                                w.Write(hlt13.Hexane);
                                w.Write(hlt13.Heptane);
                                w.Write(hlt13.Octane);
                                w.Write(hlt13.Nonane);
                                w.Write(hlt13.Decane);
                                w.Write(hlt13.Ethylene);
                                w.Write(hlt13.Propylene);
                                w.Write(hlt13.Hydrogen);
                                w.Write(hlt13.CarbonMonoxide);
                                w.Write(hlt13.Argon);
                                w.Write(hlt13.Oxygen);
                                w.Write(hlt13.Water);
                                w.Write(hlt13.HydrogenSulfide);
                                // Helium ends the alternate type 13 record, as it does the
                                // periodic one.
                                w.Write(hlt13.Helium);
                                hlt13Nbr++;
                            }
                            #endregion
                            break;
                        }
                }

                #region LiquidProducts
                // Each liquid product is written as one fixed sequence. ProductName, Unused87 and
                // Unused108 are raw bytes whose counts set their widths. A null list throws and
                // fails the export.
                foreach(FlowCal_v7_LiquidProduct lp in
                    flowCal_data.LiquidProducts)
                {
                    // ProductIndex is written first and as supplied. It is not compared with
                    // Configuration.LiquidProductIndex or with the product's position in the list.
                    w.Write(lp.ProductIndex);
                    // ProductName is a raw string, so its byte count sets where LiquidProductTable
                    // begins.
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.ProductName));
                    w.Write(lp.LiquidProductTable);
                    w.Write(lp.LiquidProductType);
                    // From TempBaseUnit on, most values are paired with a unit code: temperature
                    // base, compressibility factor, density, alpha and EVP. Each unit code is
                    // written after its value, except TempBaseUnit, which comes before
                    // TemperatureBase.
                    w.Write(lp.TempBaseUnit);
                    w.Write(lp.TemperatureBase);
                    w.Write(lp.CompressibilityOption);
                    w.Write(lp.CompressibilityFactor);
                    w.Write(lp.CompressibilityFactorUnit);
                    w.Write(lp.BaseDensityOverride);
                    w.Write(lp.DensityUnit);
                    w.Write(lp.Alpha);
                    w.Write(lp.AlphaUnit);
                    w.Write(lp.EVP);
                    w.Write(lp.EVPUnit);
                    // Unused87 is a raw spacer between the unit pairs and the factors.
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.Unused87));
                    w.Write(lp.KFactor);
                    w.Write(lp.MeterFactor);
                    w.Write(lp.DensityMeterFactor);
                    // ProveDate and PycDate are written at their declared widths.
                    w.Write(lp.ProveDate);
                    w.Write(lp.PycDate);
                    // Unused108 closes each product record, and the next product's ProductIndex
                    // follows directly.
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.Unused108));
                }
                #endregion

                // The v7 terminator starts with raw Verifier, HostID and MeterHostTag strings,
                // followed by present flags, counts and start positions as supplied.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Verifier));
                // HostID and MeterHostTag are raw strings like Verifier. Together the three set
                // the offset of MeterConfigurationPresent.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.HostID));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.MeterHostTag));
                // Each present flag is followed by its start value, first for the configuration
                // and then for the user-defined attributes.
                w.Write(flowCal_data.Terminator.MeterConfigurationPresent);
                w.Write(flowCal_data.Terminator.MeterConfigurationStart);
                w.Write(flowCal_data.Terminator.UserDefinedAttributesPresent);
                w.Write(flowCal_data.Terminator.UserDefinedAttributesStart);
                // Unused52 is written at its declared width, not as a byte array.
                w.Write(flowCal_data.Terminator.Unused52);
                w.Write(flowCal_data.Terminator.UserDefinedCharacteristicsPresent);
                w.Write(flowCal_data.Terminator.UserDefinedCharacteristicsStart);
                // The event count is written as supplied. Events skipped for an unrecognised
                // DataType are not subtracted from it.
                w.Write(flowCal_data.Terminator.MeterEventCount);
                w.Write(flowCal_data.Terminator.MeterEventStart);
                w.Write(flowCal_data.Terminator.MeterAlarmCount);
                w.Write(flowCal_data.Terminator.MeterAlarmStart);
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryCount);
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryStart);
                // MeterPeriodicHistoryType is a terminator property of its own, separate from
                // PeriodicFlowDataHistory.HistoryType, which chose the record layout. Both are
                // written unchanged, even if they differ.
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryType);
                // HistoryStartTime and HistoryEndTime are written as supplied and are not taken
                // from the records.
                w.Write(flowCal_data.Terminator.HistoryStartTime);
                w.Write(flowCal_data.Terminator.HistoryEndTime);
                // No daily or ultrasonic history section is written above. These slots carry
                // whatever values the caller set.
                w.Write(flowCal_data.Terminator.DailyHistoryCount);
                w.Write(flowCal_data.Terminator.DailyHistoryStart);
                w.Write(flowCal_data.Terminator.UltrasonicHistoryCount);
                w.Write(flowCal_data.Terminator.UltrasonicHistoryStart);
                // LiquidProductCount is written as supplied and is not taken from
                // LiquidProducts.Count.
                w.Write(flowCal_data.Terminator.LiquidProductCount);
                w.Write(flowCal_data.Terminator.LiquidProductStart);
                // No batch report or batch custom data section is written by this method. Their
                // count and start values are passed through unchanged.
                w.Write(flowCal_data.Terminator.BatchReportCount);
                w.Write(flowCal_data.Terminator.BatchReportStart);
                w.Write(flowCal_data.Terminator.BatchCustomDataCount);
                w.Write(flowCal_data.Terminator.BatchCustomDataStart);
                // AlternateHistoryCount is written as supplied, whatever number of alternate
                // records was actually written.
                w.Write(flowCal_data.Terminator.AlternateHistoryCount);
                w.Write(flowCal_data.Terminator.AlternateHistoryStart);
                // Unused140 and Reserved164 are raw spacers and the last bytes of a v7 file.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Unused140));
                // Reserved164 is a raw string, so the total file length depends on its byte count.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Reserved164));

                // As in v5, flushing and closing fs is the last step of a successful export.
                fs.Flush();
                fs.Close();

                // "Success" is set only after the file has been closed.
                sErrorMessage = "Success";
                bRetVal = true;
            }
            catch (Exception e)
            {
                // The exception's Source and Message are joined in the same format as in the v5
                // overload.
                sErrorMessage = "Exception: " + e.Source + "," + e.Message;
                bRetVal = false;
            }

            // Both outcomes reach this single return.
            return bRetVal;
        }

        /// <summary>
        /// Writes the v8 layout. The section order is the same as v7, but the gas records add two
        /// fields, the liquid records add five, liquid records can be followed by analysis blocks,
        /// and the terminator ends with six presence flags.
        /// </summary>
        public Boolean Export(String filename, FlowCal_v8 flowCal_data, out String sErrorMessage)
        {
            // The result contract is the same as in the other two overloads.
            sErrorMessage = String.Empty;
            Boolean bRetVal;

            try
            {
                // File.Create again truncates any existing file at this path before writing.
                FileStream fs = File.Create(filename);
                UTF8Encoding utf8 = new UTF8Encoding();
                BinaryWriter w = new BinaryWriter(fs, utf8);

                // The header is the same three fields as in v5 and v7.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Header.Text));
                w.Write(flowCal_data.Header.CtrlZ);
                w.Write(flowCal_data.Header.Version);
                // The v8 configuration block repeats the v7 block call for call, from MeterNumber
                // through Unused626. A change to one usually has to be made in the other.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterNumber));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused17));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterName));
                w.Write(flowCal_data.Configuration.MeterType);
                w.Write(flowCal_data.Configuration.CalculationMethod);
                w.Write(flowCal_data.Configuration.DataResolution);
                w.Write(flowCal_data.Configuration.DataSpan);
                w.Write(flowCal_data.Configuration.StaticPressureMeasurement);
                w.Write(flowCal_data.Configuration.GasPressureBase);
                w.Write(flowCal_data.Configuration.GasTemperatureBase);
                w.Write(flowCal_data.Configuration.AtmosphericPressure);
                w.Write(flowCal_data.Configuration.Altitude);
                w.Write(flowCal_data.Configuration.Latitude);
                w.Write(flowCal_data.Configuration.LiquidProductIndex);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused130));
                w.Write(flowCal_data.Configuration.LiquidDensityMeterFactor);
                w.Write(flowCal_data.Configuration.FpvMethod);
                w.Write(flowCal_data.Configuration.Unused143);
                w.Write(flowCal_data.Configuration.GasFactorFwvInUse);
                w.Write(flowCal_data.Configuration.GasFactorFwsInUse);
                w.Write(flowCal_data.Configuration.GasFullWellStreamFactor);
                w.Write(flowCal_data.Configuration.FixedFactor);
                w.Write(flowCal_data.Configuration.GasEFMRelativeDensitySaturationCondition);
                w.Write(flowCal_data.Configuration.GasEFMHeatingValueSaturationCondition);
                w.Write(flowCal_data.Configuration.AlternateDataSpan);
                w.Write(flowCal_data.Configuration.HasDefaultTemperature);
                w.Write(flowCal_data.Configuration.DefaultTemperature);
                w.Write(flowCal_data.Configuration.ShrinkFactor);
                w.Write(flowCal_data.Configuration.StockTankDensity);
                w.Write(flowCal_data.Configuration.StockTankSWPercentage);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused174));
                // Type 0 again selects GasNumberOfDials, and any other value selects
                // LiquidTotalizerDigits.
                if ((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.GasNumberOfDials);
                else
                    w.Write(flowCal_data.Configuration.LiquidTotalizerDigits);
                w.Write(flowCal_data.Configuration.PressureCompensated);
                w.Write(flowCal_data.Configuration.TemperatureCompensated);
                w.Write(flowCal_data.Configuration.Unused186);
                w.Write(flowCal_data.Configuration.MeterFactorUsage);
                w.Write(flowCal_data.Configuration.MeterFactor);
                w.Write(flowCal_data.Configuration.KFactor);
                w.Write(flowCal_data.Configuration.PipeLength);
                w.Write(flowCal_data.Configuration.MeterFactorCurveType);
                w.Write(flowCal_data.Configuration.FlowingPressureEnabled);
                w.Write(flowCal_data.Configuration.FlowingPressureEffect);
                w.Write(flowCal_data.Configuration.CalibrationPressure);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused210));
                w.Write(flowCal_data.Configuration.PipeDiameter);
                w.Write(flowCal_data.Configuration.PipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.PipeMaterial);
                w.Write(flowCal_data.Configuration.Unused239);
                w.Write(flowCal_data.Configuration.PlateConeDiameter);
                w.Write(flowCal_data.Configuration.PlateConeReferenceTemperature);
                w.Write(flowCal_data.Configuration.PlateConeMaterial);
                w.Write(flowCal_data.Configuration.MeterTapType);
                w.Write(flowCal_data.Configuration.StaticPressureTapLocation);
                w.Write(flowCal_data.Configuration.StaticPressureAverage);
                w.Write(flowCal_data.Configuration.ExtensionDefinition);
                w.Write(flowCal_data.Configuration.ExpansionFactorMethod);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused254));
                w.Write(flowCal_data.Configuration.FactorFaUsed);
                w.Write(flowCal_data.Configuration.FactorFbUsed);
                w.Write(flowCal_data.Configuration.FactorFgUsed);
                w.Write(flowCal_data.Configuration.FactorFpvUsed);
                w.Write(flowCal_data.Configuration.FactorFrUsed);
                w.Write(flowCal_data.Configuration.FactorFtUsed);
                w.Write(flowCal_data.Configuration.FactorYUsed);
                w.Write(flowCal_data.Configuration.LowFlowCutoffSetpoint);
                w.Write(flowCal_data.Configuration.BackflowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.DPLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.DPHighAlarmSetpoint);
                w.Write(flowCal_data.Configuration.DPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.DPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.DPTransducerRangeLow);
                w.Write(flowCal_data.Configuration.DPTransducerRangeHigh);
                w.Write(flowCal_data.Configuration.SPLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.SPHighAlarmSetpoint);
                w.Write(flowCal_data.Configuration.SPCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.SPCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.SPTransducerRangeLow);
                w.Write(flowCal_data.Configuration.SPTransducerRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureLowAlarmSetpoint);
                w.Write(flowCal_data.Configuration.TemperatureHighAlarmSetpoint);
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeLow);
                w.Write(flowCal_data.Configuration.TemperatureCalibrationRangeHigh);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeLow);
                w.Write(flowCal_data.Configuration.TemperatureTransducerRangeHigh);
                // Unused362 and the three identification strings occupy the same positions as in
                // v7.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused362));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.FlowComputerID));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.MeterSerialNumber));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.FirstDeliveryDate));
                w.Write(flowCal_data.Configuration.PowerSource);
                w.Write(flowCal_data.Configuration.LiveAnalysis);
                w.Write(flowCal_data.Configuration.LiveHeatingValue);
                w.Write(flowCal_data.Configuration.LiveGravity);
                w.Write(flowCal_data.Configuration.LiveTemperature);
                w.Write(flowCal_data.Configuration.FittingType);
                w.Write(flowCal_data.Configuration.ContractHour);
                w.Write(flowCal_data.Configuration.ContractDay);
                w.Write(flowCal_data.Configuration.MeterAccessDate);
                w.Write(flowCal_data.Configuration.ColdStartDate);
                w.Write(flowCal_data.Configuration.WarmStartDate);
                w.Write(flowCal_data.Configuration.HasRTD);
                w.Write(flowCal_data.Configuration.UseRTD);
                w.Write(flowCal_data.Configuration.Rotation);
                w.Write(flowCal_data.Configuration.ChartIndicator);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused433));
                w.Write(flowCal_data.Configuration.SampleDate);
                w.Write(flowCal_data.Configuration.SampleType);
                w.Write(flowCal_data.Configuration.Unused459);
                w.Write(flowCal_data.Configuration.HeatingValue);
                w.Write(flowCal_data.Configuration.RelativeDensity);
                w.Write(flowCal_data.Configuration.Viscosity);
                w.Write(flowCal_data.Configuration.RatioOfSpecificHeats);
                w.Write(flowCal_data.Configuration.CarbonDioxide);
                w.Write(flowCal_data.Configuration.Nitrogen);
                w.Write(flowCal_data.Configuration.Methane);
                w.Write(flowCal_data.Configuration.Ethane);
                w.Write(flowCal_data.Configuration.Propane);
                w.Write(flowCal_data.Configuration.IsoButane);
                w.Write(flowCal_data.Configuration.NButane);
                w.Write(flowCal_data.Configuration.IsoPentane);
                w.Write(flowCal_data.Configuration.NPentane);
                w.Write(flowCal_data.Configuration.NeoPentane);
                w.Write(flowCal_data.Configuration.Hexane);
                w.Write(flowCal_data.Configuration.Heptane);
                w.Write(flowCal_data.Configuration.Octane);
                w.Write(flowCal_data.Configuration.Nonane);
                w.Write(flowCal_data.Configuration.Decane);
                w.Write(flowCal_data.Configuration.Oxygen);
                w.Write(flowCal_data.Configuration.Water);
                w.Write(flowCal_data.Configuration.HydrogenSulfide);
                w.Write(flowCal_data.Configuration.Helium);
                w.Write(flowCal_data.Configuration.Hydrogen);
                w.Write(flowCal_data.Configuration.CarbonMonoxide);
                w.Write(flowCal_data.Configuration.Argon);
                w.Write(flowCal_data.Configuration.Ethylene);
                w.Write(flowCal_data.Configuration.Propylene);
                w.Write(flowCal_data.Configuration.WaterContent);
                w.Write(flowCal_data.Configuration.HydrogenSulfideContent);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused580));
                w.Write(flowCal_data.Configuration.UnitForDifferentialPressure);
                w.Write(flowCal_data.Configuration.UnitForStaticPressure);
                w.Write(flowCal_data.Configuration.UnitForTemperature);
                w.Write(flowCal_data.Configuration.UnitForUncorrectedVolume);
                // Both unit slots again test the same Type value, so they switch together.
                if((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.UnitForCorrectedVolume);
                else
                    w.Write(flowCal_data.Configuration.UnitForGasEquivalentVolume);
                if((Int32)flowCal_data.Configuration.Type == 0)
                    w.Write(flowCal_data.Configuration.UnitForEnergy);
                else
                    w.Write(flowCal_data.Configuration.UnitForGasEquivalentEnergy);
                w.Write(flowCal_data.Configuration.UnitForTemperatureBase);
                w.Write(flowCal_data.Configuration.UnitForPressureBase);
                w.Write(flowCal_data.Configuration.UnitForAtmosphericPressure);
                w.Write(flowCal_data.Configuration.UnitForGasKFactor);
                w.Write(flowCal_data.Configuration.UnitForLiquidKFactor);
                w.Write(flowCal_data.Configuration.UnitForMassKFactor);
                w.Write(flowCal_data.Configuration.UnitForOrificeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForPipeReferenceTemperature);
                w.Write(flowCal_data.Configuration.UnitForOrificeDiameter);
                w.Write(flowCal_data.Configuration.UnitForPipeDiameter);
                w.Write(flowCal_data.Configuration.UnitForHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForViscosity);
                w.Write(flowCal_data.Configuration.UnitForMassHeatingValue);
                w.Write(flowCal_data.Configuration.UnitForPipeLength);
                w.Write(flowCal_data.Configuration.UnitForMass);
                w.Write(flowCal_data.Configuration.UnitForObservedDensity);
                w.Write(flowCal_data.Configuration.UnitForLiquidIndicatedVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidGrossVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidGrossStandardVolume);
                w.Write(flowCal_data.Configuration.UnitForLiquidNetStandardVolume);
                // Unused626 ends the configuration, and the first event follows its bytes.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Configuration.Unused626));
                // v8 events use the same four forms as v7, including 'D'.
                foreach (FlowCal_Event e in flowCal_data.Events)
                {
                    switch(e.DataType)
                    {
                        case 'N':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(e.dblOldValue);
                            w.Write(e.dblNewValue);
                            break;
                        case 'A':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strOldValue));
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strNewValue));
                            break;
                        // A 'D' record writes the same fillers as in v7.
                        case 'D':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(FlowCal.dblNoValue);
                            w.Write(FlowCal.dblNoValue);
                            break;
                        case 'S':
                            w.Write(e.TimeStamp);
                            w.Write(e.Table);
                            w.Write(e.Item);
                            w.Write(e.DataType);
                            w.Write(e.Length);
                            w.Write(System.Text.Encoding.UTF8.GetBytes(e.strValue));
                            break;
                        default:
                            break;
                    }
                }

                // Alarm records keep the two forms used in v5 and v7.
                foreach(FlowCal_Alarm a in flowCal_data.Alarms)
                {
                    if(a.AlarmType==0)
                    {
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmCode);
                        w.Write(a.NewState);
                        w.Write(a.fValue);
                    }
                    else
                    {
                        w.Write(a.TimeStamp);
                        w.Write(a.AlarmType);
                        w.Write(a.Length);
                        w.Write(System.Text.Encoding.UTF8.GetBytes(a.strValue));
                    }
                }

                // Periodic history in v8 accepts the same selector values as v7: 1, 2, 11, 12 and
                // 13.
                switch(flowCal_data.PeriodicFlowDataHistory.HistoryType)
                {
                    case 1:
                        {
                            // Records here are FlowCal_v8_HistoryGasType1 objects, which carry the
                            // two v8 fields written at the end of each record.
                            foreach (FlowCal_v8_HistoryGasType1 hgt1 in flowCal_data.PeriodicFlowDataHistory.HistoryGasType1Records)
                            {
                                // Up to UserDefined10, the sequence is the v7 gas type 1 sequence,
                                // except for the filler used in the raw-index slots.
                                w.Write(hgt1.TimeStamp);
                                w.Write(hgt1.Duration);
                                w.Write(hgt1.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt1.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt1.Pressure);
                                w.Write(hgt1.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt1.Extension);
                                        w.Write(hgt1.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.RawVolume);
                                        w.Write(hgt1.FlowFactor);
                                        break;
                                    // For 'C' a filler still follows RawMass, as in v7.
                                    case 'C':
                                        w.Write(hgt1.RawMass);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt1.Volume);
                                w.Write(hgt1.Energy);
                                w.Write(hgt1.Mass);
                                w.Write(hgt1.MFactor);
                                w.Write(hgt1.Fpv);
                                w.Write(hgt1.PulseIndexStart);
                                w.Write(hgt1.PulseIndexEnd);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt1.RawVolumeIndexStart);
                                        w.Write(hgt1.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt1.RawMassIndexStart);
                                        w.Write(hgt1.RawMassIndexEnd);
                                        break;
                                    default:
                                        // The v8 filler for the raw index slots is a 4-byte
                                        // integer, not the 4-byte float used for the other
                                        // fillers. Both take 4 bytes, but the bit patterns differ,
                                        // so a reader sees -32000 only when it reads the slot as
                                        // an integer.
                                        w.Write(FlowCal.nNoValue);
                                        w.Write(FlowCal.nNoValue);
                                        break;
                                }
                                w.Write(hgt1.VolumeIndexStart);
                                w.Write(hgt1.VolumeIndexEnd);
                                w.Write(hgt1.MassIndexStart);
                                w.Write(hgt1.MassIndexEnd);
                                // The eight numeric user fields are written in order 01 to 08.
                                w.Write(hgt1.UserDefined01);
                                w.Write(hgt1.UserDefined02);
                                w.Write(hgt1.UserDefined03);
                                w.Write(hgt1.UserDefined04);
                                w.Write(hgt1.UserDefined05);
                                w.Write(hgt1.UserDefined06);
                                w.Write(hgt1.UserDefined07);
                                w.Write(hgt1.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt1.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt1.UserDefined10));
                                // In v8, GasDifferentialPressureY and the raw Unused138 spacer
                                // follow the string user fields in both gas record types.
                                w.Write(hgt1.GasDifferentialPressureY);
                                // Unused138 is a raw string. Its byte count sets the distance to
                                // the next record in type 1, or to RatioOfSpecificHeats in type 2.
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt1.Unused138));
                            }
                        }
                        break;
                    // Gas type 2 reads the v8 HistoryGasType2Records list.
                    case 2:
                        {
                            // This loop, the v8 type 1 loop and the v8 alternate type 2 loop are
                            // separate copies of the same prefix.
                            foreach (FlowCal_v8_HistoryGasType2 hgt2 in flowCal_data.PeriodicFlowDataHistory.HistoryGasType2Records)
                            {
                                w.Write(hgt2.TimeStamp);
                                w.Write(hgt2.Duration);
                                w.Write(hgt2.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Pressure);
                                w.Write(hgt2.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.Extension);
                                        w.Write(hgt2.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolume);
                                        w.Write(hgt2.FlowFactor);
                                        break;
                                    // For 'C' the block again holds RawMass and then a filler.
                                    case 'C':
                                        w.Write(hgt2.RawMass);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Volume);
                                w.Write(hgt2.Energy);
                                w.Write(hgt2.Mass);
                                w.Write(hgt2.MFactor);
                                w.Write(hgt2.Fpv);
                                w.Write(hgt2.PulseIndexStart);
                                w.Write(hgt2.PulseIndexEnd);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolumeIndexStart);
                                        w.Write(hgt2.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMassIndexStart);
                                        w.Write(hgt2.RawMassIndexEnd);
                                        break;
                                    default:
                                        // These raw-index fillers are nNoValue, the same as in the
                                        // v8 type 1 writer.
                                        w.Write(FlowCal.nNoValue);
                                        w.Write(FlowCal.nNoValue);
                                        break;
                                }
                                w.Write(hgt2.VolumeIndexStart);
                                w.Write(hgt2.VolumeIndexEnd);
                                w.Write(hgt2.MassIndexStart);
                                w.Write(hgt2.MassIndexEnd);
                                w.Write(hgt2.UserDefined01);
                                w.Write(hgt2.UserDefined02);
                                w.Write(hgt2.UserDefined03);
                                w.Write(hgt2.UserDefined04);
                                w.Write(hgt2.UserDefined05);
                                w.Write(hgt2.UserDefined06);
                                w.Write(hgt2.UserDefined07);
                                w.Write(hgt2.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined10));
                                // GasDifferentialPressureY and Unused138 take the same position as
                                // in the v8 type 1 record.
                                w.Write(hgt2.GasDifferentialPressureY);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.Unused138));
                                // In type 2, the properties and composition come after the two
                                // fields added in v8, not directly after UserDefined10.
                                w.Write(hgt2.RatioOfSpecificHeats);
                                w.Write(hgt2.Viscosity);
                                w.Write(hgt2.HeatingValue);
                                w.Write(hgt2.RelativeDensity);
                                w.Write(hgt2.CarbonDioxide);
                                w.Write(hgt2.Nitrogen);
                                w.Write(hgt2.Methane);
                                w.Write(hgt2.Ethane);
                                w.Write(hgt2.Propane);
                                w.Write(hgt2.IsoButane);
                                w.Write(hgt2.NButane);
                                w.Write(hgt2.IsoPentane);
                                w.Write(hgt2.NPentane);
                                w.Write(hgt2.NeoPentane);
                                w.Write(hgt2.Hexane);
                                w.Write(hgt2.Heptane);
                                w.Write(hgt2.Octane);
                                w.Write(hgt2.Nonane);
                                w.Write(hgt2.Decane);
                                w.Write(hgt2.Ethylene);
                                w.Write(hgt2.Propylene);
                                w.Write(hgt2.Hydrogen);
                                w.Write(hgt2.CarbonMonoxide);
                                w.Write(hgt2.Argon);
                                w.Write(hgt2.Oxygen);
                                w.Write(hgt2.Water);
                                w.Write(hgt2.HydrogenSulfide);
                                w.Write(hgt2.Helium);
                            }
                        }
                        break;
                    // Liquid records in v8 can be followed by analysis blocks, so each liquid case
                    // keeps a position counter, which the gas cases do not.
                    case 11:
                        {
                            #region case 11
                            // This counter mirrors the loop position so that record i can be
                            // matched with analysis record i.
                            int hlt11Nbr = 0;
                            // Records come from the v8 HistoryLiquidType11Records list, in
                            // enumeration order.
                            foreach (FlowCal_v8_HistoryLiquidType11 hlt11 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records)
                            {
                                // Through UserDefined10 this is the v7 type 11 sequence.
                                w.Write(hlt11.TimeStamp);
                                w.Write(hlt11.Duration);
                                w.Write(hlt11.FlowTime);
                                w.Write(hlt11.ObservedDensity);
                                w.Write(hlt11.DensityTemperature);
                                w.Write(hlt11.DensityPressure);
                                w.Write(hlt11.UncorrectedDensity);
                                w.Write(hlt11.MeterFlowingDensity);
                                w.Write(hlt11.MeterTemperature);
                                w.Write(hlt11.MeterPressure);
                                w.Write(hlt11.IndicatedVolume);
                                w.Write(hlt11.IndicatedVolumeIndexStart);
                                w.Write(hlt11.IndicatedVolumeIndexEnd);
                                w.Write(hlt11.GrossVolume);
                                w.Write(hlt11.GrossVolumeIndexStart);
                                w.Write(hlt11.GrossVolumeIndexEnd);
                                w.Write(hlt11.GrossStandardVolume);
                                w.Write(hlt11.GrossStandardVolumeIndexStart);
                                w.Write(hlt11.GrossStandardVolumeIndexEnd);
                                w.Write(hlt11.Mass);
                                w.Write(hlt11.MassIndexStart);
                                w.Write(hlt11.MassIndexEnd);
                                w.Write(hlt11.UserDefined01);
                                w.Write(hlt11.UserDefined02);
                                w.Write(hlt11.UserDefined03);
                                w.Write(hlt11.UserDefined04);
                                w.Write(hlt11.UserDefined05);
                                w.Write(hlt11.UserDefined06);
                                w.Write(hlt11.UserDefined07);
                                w.Write(hlt11.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt11.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt11.UserDefined10));
                                // Five v8 fields follow the string user fields in every liquid
                                // record type, and Unused is a raw spacer whose byte count sets
                                // its width.
                                w.Write(hlt11.ObservedDensityInRelativeDensity);
                                w.Write(hlt11.ObservedDensityInAPIDegrees);
                                // ProductIndex is written per record, separately from the
                                // configuration's LiquidProductIndex. The two values are written
                                // independently of each other.
                                w.Write(hlt11.ProductIndex);
                                w.Write(hlt11.CoriolisDriveGain);
                                // Unused closes the v8-only fields. When analysis blocks are
                                // written, the first one starts right after it.
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt11.Unused));
                                // Analysis blocks are paired with history records by position, and
                                // a block is written only when its flag is set and the analysis
                                // list has exactly as many entries as the history list. For
                                // example, 4 type-11 records with 4 volume analyses put analysis 0
                                // after record 0, and so on up to analysis 3 after record 3. With
                                // 4 records and 3 analyses, no record gets a volume analysis
                                // block, and each record is then one block shorter. The flag and
                                // both counts cannot change during the loop, so every record gets
                                // the same layout.
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidVolumePresent &&
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records.Count ==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Count)
                                {
                                    // foreach gives no index, so hlt11Nbr carries the record's
                                    // position. The equal-count test above keeps it between 0 and
                                    // Count - 1, so this lookup cannot run past the end of the
                                    // analysis list.
                                    FlowCal_v8_LiquidVolumeAnalysis hlt11_lva =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords[hlt11Nbr];
                                        // The analysis components run from CarbonDioxide to
                                        // Decane, then Oxygen, Water, HydrogenSulfide, Helium,
                                        // Hydrogen, CarbonMonoxide, Argon, Ethylene, Propylene and
                                        // Butylene. This order differs from the type 13 record's
                                        // own component list, so the two cannot share one reader
                                        // routine.
                                        w.Write(hlt11_lva.CarbonDioxide);
                                        w.Write(hlt11_lva.Nitrogen);
                                        w.Write(hlt11_lva.Methane);
                                        w.Write(hlt11_lva.Ethane);
                                        w.Write(hlt11_lva.Propane);
                                        w.Write(hlt11_lva.IsoButane);
                                        w.Write(hlt11_lva.NButane);
                                        w.Write(hlt11_lva.IsoPentane);
                                        w.Write(hlt11_lva.NPentane);
                                        w.Write(hlt11_lva.NeoPentane);
                                        w.Write(hlt11_lva.Hexane);
                                        w.Write(hlt11_lva.Heptane);
                                        w.Write(hlt11_lva.Octane);
                                        w.Write(hlt11_lva.Nonane);
                                        w.Write(hlt11_lva.Decane);
                                        w.Write(hlt11_lva.Oxygen);
                                        w.Write(hlt11_lva.Water);
                                        w.Write(hlt11_lva.HydrogenSulfide);
                                        w.Write(hlt11_lva.Helium);
                                        w.Write(hlt11_lva.Hydrogen);
                                        w.Write(hlt11_lva.CarbonMonoxide);
                                        w.Write(hlt11_lva.Argon);
                                        w.Write(hlt11_lva.Ethylene);
                                        w.Write(hlt11_lva.Propylene);
                                        w.Write(hlt11_lva.Butylene);
                                        // The volume block ends with
                                        // FlowCal_v8_LiquidVolumeAnalysis.Unused_Size bytes from a
                                        // new array, and a new byte array is zero-filled. Unlike
                                        // the raw string spacers, this padding has a width fixed
                                        // by the constant and not by supplied data.
                                        w.Write(new byte[FlowCal_v8_LiquidVolumeAnalysis.Unused_Size]);
                                }
                                // The mass analysis block is checked independently of the volume
                                // block and always follows it. A record can carry both blocks,
                                // either one, or neither.
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidMassPresent && 
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records.Count==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Count)
                                {
                                    // The mass lookup uses the same hlt11Nbr as the volume lookup
                                    // just above, so both blocks describe the same history record.
                                    FlowCal_v8_LiquidMassAnalysis hlt11_lma =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords[hlt11Nbr];
                                    // The mass block writes the same 25 components in the same
                                    // order as the volume block.
                                    w.Write(hlt11_lma.CarbonDioxide);
                                    w.Write(hlt11_lma.Nitrogen);
                                    w.Write(hlt11_lma.Methane);
                                    w.Write(hlt11_lma.Ethane);
                                    w.Write(hlt11_lma.Propane);
                                    w.Write(hlt11_lma.IsoButane);
                                    w.Write(hlt11_lma.NButane);
                                    w.Write(hlt11_lma.IsoPentane);
                                    w.Write(hlt11_lma.NPentane);
                                    w.Write(hlt11_lma.NeoPentane);
                                    w.Write(hlt11_lma.Hexane);
                                    w.Write(hlt11_lma.Heptane);
                                    w.Write(hlt11_lma.Octane);
                                    w.Write(hlt11_lma.Nonane);
                                    w.Write(hlt11_lma.Decane);
                                    w.Write(hlt11_lma.Oxygen);
                                    w.Write(hlt11_lma.Water);
                                    w.Write(hlt11_lma.HydrogenSulfide);
                                    w.Write(hlt11_lma.Helium);
                                    w.Write(hlt11_lma.Hydrogen);
                                    w.Write(hlt11_lma.CarbonMonoxide);
                                    w.Write(hlt11_lma.Argon);
                                    w.Write(hlt11_lma.Ethylene);
                                    w.Write(hlt11_lma.Propylene);
                                    w.Write(hlt11_lma.Butylene);
                                    // The mass block's padding length comes from its own class
                                    // constant, so it can differ from the volume block's padding.
                                    w.Write(new byte[FlowCal_v8_LiquidMassAnalysis.Unused_Size]);
                                }
                                // The counter moves only after both the volume and the mass
                                // lookups, so both use the same position. Moving it above either
                                // lookup would pair record i with analysis i + 1, and on the last
                                // record the lookup would throw ArgumentOutOfRangeException.
                                hlt11Nbr++;
                            }
                            #endregion
                            // Leaving the case ends the periodic section. The alternate history
                            // selector is evaluated next.
                            break;
                        }
                    // v8 type 12 reads the v8 HistoryLiquidType12Records list.
                    case 12:
                        {
                            #region case 12
                            // hlt12Nbr tracks the loop position for the analysis lookups below.
                            int hlt12Nbr = 0;
                            // Records are written in enumeration order, and hlt12Nbr equals the
                            // number already written, which makes it the current record's index.
                            foreach (FlowCal_v8_HistoryLiquidType12 hlt12 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records)
                            {
                                // A v8 type 12 record is the v8 type 11 body, including the five
                                // v8 fields, followed by the type 12 extension. So
                                // NetStandardVolume comes after Unused here, rather than right
                                // after UserDefined10 as in v7.
                                w.Write(hlt12.TimeStamp);
                                w.Write(hlt12.Duration);
                                w.Write(hlt12.FlowTime);
                                w.Write(hlt12.ObservedDensity);
                                w.Write(hlt12.DensityTemperature);
                                w.Write(hlt12.DensityPressure);
                                w.Write(hlt12.UncorrectedDensity);
                                w.Write(hlt12.MeterFlowingDensity);
                                w.Write(hlt12.MeterTemperature);
                                w.Write(hlt12.MeterPressure);
                                w.Write(hlt12.IndicatedVolume);
                                w.Write(hlt12.IndicatedVolumeIndexStart);
                                w.Write(hlt12.IndicatedVolumeIndexEnd);
                                w.Write(hlt12.GrossVolume);
                                w.Write(hlt12.GrossVolumeIndexStart);
                                w.Write(hlt12.GrossVolumeIndexEnd);
                                w.Write(hlt12.GrossStandardVolume);
                                w.Write(hlt12.GrossStandardVolumeIndexStart);
                                w.Write(hlt12.GrossStandardVolumeIndexEnd);
                                w.Write(hlt12.Mass);
                                w.Write(hlt12.MassIndexStart);
                                w.Write(hlt12.MassIndexEnd);
                                w.Write(hlt12.UserDefined01);
                                w.Write(hlt12.UserDefined02);
                                w.Write(hlt12.UserDefined03);
                                w.Write(hlt12.UserDefined04);
                                w.Write(hlt12.UserDefined05);
                                w.Write(hlt12.UserDefined06);
                                w.Write(hlt12.UserDefined07);
                                w.Write(hlt12.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt12.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt12.UserDefined10));
                                w.Write(hlt12.ObservedDensityInRelativeDensity);
                                w.Write(hlt12.ObservedDensityInAPIDegrees);
                                w.Write(hlt12.ProductIndex);
                                w.Write(hlt12.CoriolisDriveGain);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt12.Unused));
                                // The net standard volume and sediment-and-water fields start the
                                // type 12 extension.
                                w.Write(hlt12.NetStandardVolume);
                                w.Write(hlt12.NetStandardVolumeIndexStart);
                                w.Write(hlt12.NetStandardVolumeIndexEnd);
                                w.Write(hlt12.SWVolume);
                                w.Write(hlt12.SWIndexStart);
                                w.Write(hlt12.SWIndexEnd);
                                w.Write(hlt12.SWPercent);
                                w.Write(hlt12.SWCorrection);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    // Trace for 'O': orifice differential, extension and C prime.
                                    // For 'V' the default writes three fillers instead.
                                    case 'O':
                                        w.Write(hlt12.OrificeDifferential);
                                        w.Write(hlt12.OrificeExtension);
                                        w.Write(hlt12.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt12.Pulses);
                                        w.Write(hlt12.PulseIndexStart);
                                        w.Write(hlt12.PulseIndexEnd);
                                        break;
                                    default:
                                        // Three 8-byte fillers, 24 bytes in all, occupy the
                                        // three-value block that the O and C/P/T/U branches write.
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                // The gas-equivalent values and liquid factors are written for
                                // every meter type.
                                w.Write(hlt12.GasEquivalentVolume);
                                w.Write(hlt12.GasEquivalentEnergy);
                                w.Write(hlt12.DensitometerFactor);
                                w.Write(hlt12.MeterFactor);
                                w.Write(hlt12.KFactor);
                                w.Write(hlt12.EquilibriumVaporPressure);
                                w.Write(hlt12.CTL);
                                w.Write(hlt12.CPL);
                                w.Write(hlt12.CTPL);
                                w.Write(hlt12.CCF);
                                w.Write(hlt12.Viscosity);
                                // SpecificHeatRatio is the last fixed field of type 12. Any
                                // analysis blocks follow it.
                                w.Write(hlt12.SpecificHeatRatio);
                                // Type 12 uses the same pairing rule as type 11. The block is
                                // written when the flag is set and the type-12 count equals the
                                // volume analysis count.
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidVolumePresent &&
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records.Count ==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Count)
                                {
                                    // hlt12Nbr selects the volume analysis entry at the current
                                    // record's position.
                                    FlowCal_v8_LiquidVolumeAnalysis hlt12_lva =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords[hlt12Nbr];
                                    // The volume block writes the same 25-component order as in
                                    // type 11.
                                    w.Write(hlt12_lva.CarbonDioxide);
                                    w.Write(hlt12_lva.Nitrogen);
                                    w.Write(hlt12_lva.Methane);
                                    w.Write(hlt12_lva.Ethane);
                                    w.Write(hlt12_lva.Propane);
                                    w.Write(hlt12_lva.IsoButane);
                                    w.Write(hlt12_lva.NButane);
                                    w.Write(hlt12_lva.IsoPentane);
                                    w.Write(hlt12_lva.NPentane);
                                    w.Write(hlt12_lva.NeoPentane);
                                    w.Write(hlt12_lva.Hexane);
                                    w.Write(hlt12_lva.Heptane);
                                    w.Write(hlt12_lva.Octane);
                                    w.Write(hlt12_lva.Nonane);
                                    w.Write(hlt12_lva.Decane);
                                    w.Write(hlt12_lva.Oxygen);
                                    w.Write(hlt12_lva.Water);
                                    w.Write(hlt12_lva.HydrogenSulfide);
                                    w.Write(hlt12_lva.Helium);
                                    w.Write(hlt12_lva.Hydrogen);
                                    w.Write(hlt12_lva.CarbonMonoxide);
                                    w.Write(hlt12_lva.Argon);
                                    w.Write(hlt12_lva.Ethylene);
                                    w.Write(hlt12_lva.Propylene);
                                    w.Write(hlt12_lva.Butylene);
                                    // The zero-filled padding ends this record's volume block.
                                    w.Write(new byte[FlowCal_v8_LiquidVolumeAnalysis.Unused_Size]);
                                }
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidMassPresent &&
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records.Count ==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Count)
                                {
                                    // As with the volume block, the matching counts keep hlt12Nbr
                                    // within the mass analysis list.
                                    FlowCal_v8_LiquidMassAnalysis hlt12_lma =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords[hlt12Nbr];
                                    // The mass block has the same component order as in type 11.
                                    w.Write(hlt12_lma.CarbonDioxide);
                                    w.Write(hlt12_lma.Nitrogen);
                                    w.Write(hlt12_lma.Methane);
                                    w.Write(hlt12_lma.Ethane);
                                    w.Write(hlt12_lma.Propane);
                                    w.Write(hlt12_lma.IsoButane);
                                    w.Write(hlt12_lma.NButane);
                                    w.Write(hlt12_lma.IsoPentane);
                                    w.Write(hlt12_lma.NPentane);
                                    w.Write(hlt12_lma.NeoPentane);
                                    w.Write(hlt12_lma.Hexane);
                                    w.Write(hlt12_lma.Heptane);
                                    w.Write(hlt12_lma.Octane);
                                    w.Write(hlt12_lma.Nonane);
                                    w.Write(hlt12_lma.Decane);
                                    w.Write(hlt12_lma.Oxygen);
                                    w.Write(hlt12_lma.Water);
                                    w.Write(hlt12_lma.HydrogenSulfide);
                                    w.Write(hlt12_lma.Helium);
                                    w.Write(hlt12_lma.Hydrogen);
                                    w.Write(hlt12_lma.CarbonMonoxide);
                                    w.Write(hlt12_lma.Argon);
                                    w.Write(hlt12_lma.Ethylene);
                                    w.Write(hlt12_lma.Propylene);
                                    w.Write(hlt12_lma.Butylene);
                                    // After the mass padding, the next type 12 record begins, or
                                    // the periodic section ends.
                                    w.Write(new byte[FlowCal_v8_LiquidMassAnalysis.Unused_Size]);
                                }
                                // The counter advances after both lookups so that the volume and
                                // mass blocks use the same position.
                                hlt12Nbr++;
                            }
                            #endregion
                            // This ends the type 12 periodic section.
                            break;
                        }
                    // v8 type 13 reads the v8 HistoryLiquidType13Records list.
                    case 13:
                        {
                            #region case 13
                            // hlt13Nbr is the position used to pick this record's analysis
                            // entries.
                            int hlt13Nbr = 0;
                            // Records are written in enumeration order and paired with analyses
                            // through hlt13Nbr.
                            foreach (FlowCal_v8_HistoryLiquidType13 hlt13 in
                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records)
                            {
                                // A type 13 record is the v8 type 12 body, then the component
                                // list, then Butylene, then any analysis blocks.
                                w.Write(hlt13.TimeStamp);
                                w.Write(hlt13.Duration);
                                w.Write(hlt13.FlowTime);
                                w.Write(hlt13.ObservedDensity);
                                w.Write(hlt13.DensityTemperature);
                                w.Write(hlt13.DensityPressure);
                                w.Write(hlt13.UncorrectedDensity);
                                w.Write(hlt13.MeterFlowingDensity);
                                w.Write(hlt13.MeterTemperature);
                                w.Write(hlt13.MeterPressure);
                                w.Write(hlt13.IndicatedVolume);
                                w.Write(hlt13.IndicatedVolumeIndexStart);
                                w.Write(hlt13.IndicatedVolumeIndexEnd);
                                w.Write(hlt13.GrossVolume);
                                w.Write(hlt13.GrossVolumeIndexStart);
                                w.Write(hlt13.GrossVolumeIndexEnd);
                                w.Write(hlt13.GrossStandardVolume);
                                w.Write(hlt13.GrossStandardVolumeIndexStart);
                                w.Write(hlt13.GrossStandardVolumeIndexEnd);
                                w.Write(hlt13.Mass);
                                w.Write(hlt13.MassIndexStart);
                                w.Write(hlt13.MassIndexEnd);
                                w.Write(hlt13.UserDefined01);
                                w.Write(hlt13.UserDefined02);
                                w.Write(hlt13.UserDefined03);
                                w.Write(hlt13.UserDefined04);
                                w.Write(hlt13.UserDefined05);
                                w.Write(hlt13.UserDefined06);
                                w.Write(hlt13.UserDefined07);
                                w.Write(hlt13.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined10));
                                // The five v8 fields sit at the same position as in types 11 and
                                // 12.
                                w.Write(hlt13.ObservedDensityInRelativeDensity);
                                w.Write(hlt13.ObservedDensityInAPIDegrees);
                                w.Write(hlt13.ProductIndex);
                                w.Write(hlt13.CoriolisDriveGain);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.Unused));
                                w.Write(hlt13.NetStandardVolume);
                                w.Write(hlt13.NetStandardVolumeIndexStart);
                                w.Write(hlt13.NetStandardVolumeIndexEnd);
                                w.Write(hlt13.SWVolume);
                                w.Write(hlt13.SWIndexStart);
                                w.Write(hlt13.SWIndexEnd);
                                w.Write(hlt13.SWPercent);
                                w.Write(hlt13.SWCorrection);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        w.Write(hlt13.OrificeDifferential);
                                        w.Write(hlt13.OrificeExtension);
                                        w.Write(hlt13.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt13.Pulses);
                                        w.Write(hlt13.PulseIndexStart);
                                        w.Write(hlt13.PulseIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                w.Write(hlt13.GasEquivalentVolume);
                                w.Write(hlt13.GasEquivalentEnergy);
                                w.Write(hlt13.DensitometerFactor);
                                w.Write(hlt13.MeterFactor);
                                w.Write(hlt13.KFactor);
                                w.Write(hlt13.EquilibriumVaporPressure);
                                w.Write(hlt13.CTL);
                                w.Write(hlt13.CPL);
                                w.Write(hlt13.CTPL);
                                w.Write(hlt13.CCF);
                                w.Write(hlt13.Viscosity);
                                w.Write(hlt13.SpecificHeatRatio);
                                // The record's components run from CarbonDioxide to Decane, then
                                // Ethylene, Propylene, Hydrogen, CarbonMonoxide, Argon, Oxygen,
                                // Water, HydrogenSulfide and Helium. This is the v7 type 13 order.
                                w.Write(hlt13.CarbonDioxide);
                                w.Write(hlt13.Nitrogen);
                                w.Write(hlt13.Methane);
                                w.Write(hlt13.Ethane);
                                w.Write(hlt13.Propane);
                                w.Write(hlt13.IsoButane);
                                w.Write(hlt13.NButane);
                                w.Write(hlt13.IsoPentane);
                                w.Write(hlt13.NPentane);
                                w.Write(hlt13.NeoPentane);
                                w.Write(hlt13.Hexane);
                                w.Write(hlt13.Heptane);
                                w.Write(hlt13.Octane);
                                w.Write(hlt13.Nonane);
                                w.Write(hlt13.Decane);
                                w.Write(hlt13.Ethylene);
                                w.Write(hlt13.Propylene);
                                w.Write(hlt13.Hydrogen);
                                w.Write(hlt13.CarbonMonoxide);
                                w.Write(hlt13.Argon);
                                w.Write(hlt13.Oxygen);
                                w.Write(hlt13.Water);
                                w.Write(hlt13.HydrogenSulfide);
                                w.Write(hlt13.Helium);
                                // Butylene comes after Helium as the last component of the v8 type
                                // 13 record, before any analysis blocks.
                                w.Write(hlt13.Butylene);

                                //Liquid Volume Analysis Result Record
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidVolumePresent &&
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Count ==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Count)
                                {
                                    // Indexed by hlt13Nbr. The count test above keeps it within
                                    // the list.
                                    FlowCal_v8_LiquidVolumeAnalysis hlt13_lva =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords[hlt13Nbr];
                                    // The volume analysis components follow their own order, which
                                    // differs from the component list just written in this record.
                                    w.Write(hlt13_lva.CarbonDioxide);
                                    w.Write(hlt13_lva.Nitrogen);
                                    w.Write(hlt13_lva.Methane);
                                    w.Write(hlt13_lva.Ethane);
                                    w.Write(hlt13_lva.Propane);
                                    w.Write(hlt13_lva.IsoButane);
                                    w.Write(hlt13_lva.NButane);
                                    w.Write(hlt13_lva.IsoPentane);
                                    w.Write(hlt13_lva.NPentane);
                                    w.Write(hlt13_lva.NeoPentane);
                                    w.Write(hlt13_lva.Hexane);
                                    w.Write(hlt13_lva.Heptane);
                                    w.Write(hlt13_lva.Octane);
                                    w.Write(hlt13_lva.Nonane);
                                    w.Write(hlt13_lva.Decane);
                                    w.Write(hlt13_lva.Oxygen);
                                    w.Write(hlt13_lva.Water);
                                    w.Write(hlt13_lva.HydrogenSulfide);
                                    w.Write(hlt13_lva.Helium);
                                    w.Write(hlt13_lva.Hydrogen);
                                    w.Write(hlt13_lva.CarbonMonoxide);
                                    w.Write(hlt13_lva.Argon);
                                    w.Write(hlt13_lva.Ethylene);
                                    w.Write(hlt13_lva.Propylene);
                                    w.Write(hlt13_lva.Butylene);
                                    // The volume block's zero padding comes before the mass block.
                                    w.Write(new byte[FlowCal_v8_LiquidVolumeAnalysis.Unused_Size]);
                                }
                                //Liquid Mass Analysis Result Record
                                if (flowCal_data.PeriodicFlowDataHistory.LiquidMassPresent &&
                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Count ==
                                    flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Count)
                                {
                                    // The mass block follows the volume block for the same record,
                                    // with the same index.
                                    FlowCal_v8_LiquidMassAnalysis hlt13_lma =
                                        flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords[hlt13Nbr];
                                    // The mass components follow the same order as the volume
                                    // block.
                                    w.Write(hlt13_lma.CarbonDioxide);
                                    w.Write(hlt13_lma.Nitrogen);
                                    w.Write(hlt13_lma.Methane);
                                    w.Write(hlt13_lma.Ethane);
                                    w.Write(hlt13_lma.Propane);
                                    w.Write(hlt13_lma.IsoButane);
                                    w.Write(hlt13_lma.NButane);
                                    w.Write(hlt13_lma.IsoPentane);
                                    w.Write(hlt13_lma.NPentane);
                                    w.Write(hlt13_lma.NeoPentane);
                                    w.Write(hlt13_lma.Hexane);
                                    w.Write(hlt13_lma.Heptane);
                                    w.Write(hlt13_lma.Octane);
                                    w.Write(hlt13_lma.Nonane);
                                    w.Write(hlt13_lma.Decane);
                                    w.Write(hlt13_lma.Oxygen);
                                    w.Write(hlt13_lma.Water);
                                    w.Write(hlt13_lma.HydrogenSulfide);
                                    w.Write(hlt13_lma.Helium);
                                    w.Write(hlt13_lma.Hydrogen);
                                    w.Write(hlt13_lma.CarbonMonoxide);
                                    w.Write(hlt13_lma.Argon);
                                    w.Write(hlt13_lma.Ethylene);
                                    w.Write(hlt13_lma.Propylene);
                                    w.Write(hlt13_lma.Butylene);
                                    // The mass padding is the last data of a type 13 record that
                                    // carries both blocks.
                                    w.Write(new byte[FlowCal_v8_LiquidMassAnalysis.Unused_Size]);
                                }
                                // The counter moves after both lookups so that the two blocks stay
                                // paired with this record.
                                hlt13Nbr++;
                            }
                            #endregion
                            // This ends the periodic section, and the alternate history comes
                            // next.
                            break;
                        }
                }

                // Alternate history in v8 again handles only 2 and 13, using the v8 record
                // classes.
                switch(flowCal_data.AlternateFlowDataHistory.HistoryType)
                {
                    case 2:
                        {
                            // The alternate type 2 records use the v8 gas type 2 layout, including
                            // GasDifferentialPressureY and Unused138.
                            foreach (FlowCal_v8_HistoryGasType2 hgt2 in flowCal_data.AlternateFlowDataHistory.HistoryGasType2Records)
                            {
                                // The sequence matches the v8 periodic gas type 2 record.
                                w.Write(hgt2.TimeStamp);
                                w.Write(hgt2.Duration);
                                w.Write(hgt2.FlowTime);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.DifferentialPressure);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.Pulses);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Pressure);
                                w.Write(hgt2.Temperature);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        w.Write(hgt2.Extension);
                                        w.Write(hgt2.CPrime);
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolume);
                                        w.Write(hgt2.FlowFactor);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMass);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                    default:
                                        w.Write(FlowCal.fNoValue);
                                        w.Write(FlowCal.fNoValue);
                                        break;
                                }
                                w.Write(hgt2.Volume);
                                w.Write(hgt2.Energy);
                                w.Write(hgt2.Mass);
                                w.Write(hgt2.MFactor);
                                w.Write(hgt2.Fpv);
                                w.Write(hgt2.PulseIndexStart);
                                w.Write(hgt2.PulseIndexEnd);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hgt2.RawVolumeIndexStart);
                                        w.Write(hgt2.RawVolumeIndexEnd);
                                        break;
                                    case 'C':
                                        w.Write(hgt2.RawMassIndexStart);
                                        w.Write(hgt2.RawMassIndexEnd);
                                        break;
                                    default:
                                        // Alternate records also use nNoValue in the raw-index
                                        // slots.
                                        w.Write(FlowCal.nNoValue);
                                        w.Write(FlowCal.nNoValue);
                                        break;
                                }
                                w.Write(hgt2.VolumeIndexStart);
                                w.Write(hgt2.VolumeIndexEnd);
                                w.Write(hgt2.MassIndexStart);
                                w.Write(hgt2.MassIndexEnd);
                                w.Write(hgt2.UserDefined01);
                                w.Write(hgt2.UserDefined02);
                                w.Write(hgt2.UserDefined03);
                                w.Write(hgt2.UserDefined04);
                                w.Write(hgt2.UserDefined05);
                                w.Write(hgt2.UserDefined06);
                                w.Write(hgt2.UserDefined07);
                                w.Write(hgt2.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.UserDefined10));
                                // The v8 fields come before the gas properties, as in the periodic
                                // type 2 record.
                                w.Write(hgt2.GasDifferentialPressureY);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hgt2.Unused138));
                                w.Write(hgt2.RatioOfSpecificHeats);
                                w.Write(hgt2.Viscosity);
                                w.Write(hgt2.HeatingValue);
                                w.Write(hgt2.RelativeDensity);
                                w.Write(hgt2.CarbonDioxide);
                                w.Write(hgt2.Nitrogen);
                                w.Write(hgt2.Methane);
                                w.Write(hgt2.Ethane);
                                w.Write(hgt2.Propane);
                                w.Write(hgt2.IsoButane);
                                w.Write(hgt2.NButane);
                                w.Write(hgt2.IsoPentane);
                                w.Write(hgt2.NPentane);
                                w.Write(hgt2.NeoPentane);
                                w.Write(hgt2.Hexane);
                                w.Write(hgt2.Heptane);
                                w.Write(hgt2.Octane);
                                w.Write(hgt2.Nonane);
                                w.Write(hgt2.Decane);
                                w.Write(hgt2.Ethylene);
                                w.Write(hgt2.Propylene);
                                w.Write(hgt2.Hydrogen);
                                w.Write(hgt2.CarbonMonoxide);
                                w.Write(hgt2.Argon);
                                w.Write(hgt2.Oxygen);
                                w.Write(hgt2.Water);
                                w.Write(hgt2.HydrogenSulfide);
                                w.Write(hgt2.Helium);
                            }
                        }
                        break;
                    // Alternate type 13 reads AlternateFlowDataHistory.HistoryLiquidType13Records.
                    case 13:
                        {
                            #region case 13
                            // This counter is separate from the one in the periodic type 13 case,
                            // so the pairing starts again at 0 for the alternate list.
                            int hlt13Nbr = 0;
                            foreach (FlowCal_v8_HistoryLiquidType13 hlt13 in
                                flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records)
                            {
                                // The sequence matches the v8 periodic type 13 record.
                                w.Write(hlt13.TimeStamp);
                                w.Write(hlt13.Duration);
                                w.Write(hlt13.FlowTime);
                                w.Write(hlt13.ObservedDensity);
                                w.Write(hlt13.DensityTemperature);
                                w.Write(hlt13.DensityPressure);
                                w.Write(hlt13.UncorrectedDensity);
                                w.Write(hlt13.MeterFlowingDensity);
                                w.Write(hlt13.MeterTemperature);
                                w.Write(hlt13.MeterPressure);
                                w.Write(hlt13.IndicatedVolume);
                                w.Write(hlt13.IndicatedVolumeIndexStart);
                                w.Write(hlt13.IndicatedVolumeIndexEnd);
                                w.Write(hlt13.GrossVolume);
                                w.Write(hlt13.GrossVolumeIndexStart);
                                w.Write(hlt13.GrossVolumeIndexEnd);
                                w.Write(hlt13.GrossStandardVolume);
                                w.Write(hlt13.GrossStandardVolumeIndexStart);
                                w.Write(hlt13.GrossStandardVolumeIndexEnd);
                                w.Write(hlt13.Mass);
                                w.Write(hlt13.MassIndexStart);
                                w.Write(hlt13.MassIndexEnd);
                                w.Write(hlt13.UserDefined01);
                                w.Write(hlt13.UserDefined02);
                                w.Write(hlt13.UserDefined03);
                                w.Write(hlt13.UserDefined04);
                                w.Write(hlt13.UserDefined05);
                                w.Write(hlt13.UserDefined06);
                                w.Write(hlt13.UserDefined07);
                                w.Write(hlt13.UserDefined08);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined09));
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.UserDefined10));
                                w.Write(hlt13.ObservedDensityInRelativeDensity);
                                w.Write(hlt13.ObservedDensityInAPIDegrees);
                                w.Write(hlt13.ProductIndex);
                                w.Write(hlt13.CoriolisDriveGain);
                                w.Write(System.Text.Encoding.UTF8.GetBytes(hlt13.Unused));
                                w.Write(hlt13.NetStandardVolume);
                                w.Write(hlt13.NetStandardVolumeIndexStart);
                                w.Write(hlt13.NetStandardVolumeIndexEnd);
                                w.Write(hlt13.SWVolume);
                                w.Write(hlt13.SWIndexStart);
                                w.Write(hlt13.SWIndexEnd);
                                w.Write(hlt13.SWPercent);
                                w.Write(hlt13.SWCorrection);
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        w.Write(hlt13.OrificeDifferential);
                                        w.Write(hlt13.OrificeExtension);
                                        w.Write(hlt13.OrificeCPrime);
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        w.Write(hlt13.Pulses);
                                        w.Write(hlt13.PulseIndexStart);
                                        w.Write(hlt13.PulseIndexEnd);
                                        break;
                                    default:
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        w.Write(FlowCal.dblNoValue);
                                        break;
                                }
                                w.Write(hlt13.GasEquivalentVolume);
                                w.Write(hlt13.GasEquivalentEnergy);
                                w.Write(hlt13.DensitometerFactor);
                                w.Write(hlt13.MeterFactor);
                                w.Write(hlt13.KFactor);
                                w.Write(hlt13.EquilibriumVaporPressure);
                                w.Write(hlt13.CTL);
                                w.Write(hlt13.CPL);
                                w.Write(hlt13.CTPL);
                                w.Write(hlt13.CCF);
                                w.Write(hlt13.Viscosity);
                                w.Write(hlt13.SpecificHeatRatio);
                                w.Write(hlt13.CarbonDioxide);
                                w.Write(hlt13.Nitrogen);
                                w.Write(hlt13.Methane);
                                w.Write(hlt13.Ethane);
                                w.Write(hlt13.Propane);
                                w.Write(hlt13.IsoButane);
                                w.Write(hlt13.NButane);
                                w.Write(hlt13.IsoPentane);
                                w.Write(hlt13.NPentane);
                                w.Write(hlt13.NeoPentane);
                                w.Write(hlt13.Hexane);
                                w.Write(hlt13.Heptane);
                                w.Write(hlt13.Octane);
                                w.Write(hlt13.Nonane);
                                w.Write(hlt13.Decane);
                                w.Write(hlt13.Ethylene);
                                w.Write(hlt13.Propylene);
                                w.Write(hlt13.Hydrogen);
                                w.Write(hlt13.CarbonMonoxide);
                                w.Write(hlt13.Argon);
                                w.Write(hlt13.Oxygen);
                                w.Write(hlt13.Water);
                                w.Write(hlt13.HydrogenSulfide);
                                w.Write(hlt13.Helium);
                                // Butylene again closes the fixed part of the record, before any
                                // alternate analysis blocks.
                                w.Write(hlt13.Butylene);
                                // The alternate analysis blocks use the alternate history's own
                                // flags and lists, and their counts are compared with the
                                // alternate type 13 list.
                                if (flowCal_data.AlternateFlowDataHistory.LiquidVolumePresent &&
                                    flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records.Count ==
                                    flowCal_data.AlternateFlowDataHistory.LiquidVolumeAnalysisRecords.Count)
                                {
                                    FlowCal_v8_LiquidVolumeAnalysis hlt13_lva =
                                        flowCal_data.AlternateFlowDataHistory.LiquidVolumeAnalysisRecords[hlt13Nbr];
                                    // The volume analysis is taken from the alternate history's
                                    // own list at the current position.
                                    w.Write(hlt13_lva.CarbonDioxide);
                                    w.Write(hlt13_lva.Nitrogen);
                                    w.Write(hlt13_lva.Methane);
                                    w.Write(hlt13_lva.Ethane);
                                    w.Write(hlt13_lva.Propane);
                                    w.Write(hlt13_lva.IsoButane);
                                    w.Write(hlt13_lva.NButane);
                                    w.Write(hlt13_lva.IsoPentane);
                                    w.Write(hlt13_lva.NPentane);
                                    w.Write(hlt13_lva.NeoPentane);
                                    w.Write(hlt13_lva.Hexane);
                                    w.Write(hlt13_lva.Heptane);
                                    w.Write(hlt13_lva.Octane);
                                    w.Write(hlt13_lva.Nonane);
                                    w.Write(hlt13_lva.Decane);
                                    w.Write(hlt13_lva.Oxygen);
                                    w.Write(hlt13_lva.Water);
                                    w.Write(hlt13_lva.HydrogenSulfide);
                                    w.Write(hlt13_lva.Helium);
                                    w.Write(hlt13_lva.Hydrogen);
                                    w.Write(hlt13_lva.CarbonMonoxide);
                                    w.Write(hlt13_lva.Argon);
                                    w.Write(hlt13_lva.Ethylene);
                                    w.Write(hlt13_lva.Propylene);
                                    w.Write(hlt13_lva.Butylene);
                                    // The zero padding comes from the same class constant as in
                                    // the periodic blocks.
                                    w.Write(new byte[FlowCal_v8_LiquidVolumeAnalysis.Unused_Size]);
                                }
                                if (flowCal_data.AlternateFlowDataHistory.LiquidMassPresent &&
                                    flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records.Count ==
                                    flowCal_data.AlternateFlowDataHistory.LiquidMassAnalysisRecords.Count)
                                {
                                    // The count test above keeps hlt13Nbr within the alternate
                                    // mass analysis list.
                                    FlowCal_v8_LiquidMassAnalysis hlt13_lma =
                                        flowCal_data.AlternateFlowDataHistory.LiquidMassAnalysisRecords[hlt13Nbr];
                                    // The mass block again has the 25-component analysis order.
                                    w.Write(hlt13_lma.CarbonDioxide);
                                    w.Write(hlt13_lma.Nitrogen);
                                    w.Write(hlt13_lma.Methane);
                                    w.Write(hlt13_lma.Ethane);
                                    w.Write(hlt13_lma.Propane);
                                    w.Write(hlt13_lma.IsoButane);
                                    w.Write(hlt13_lma.NButane);
                                    w.Write(hlt13_lma.IsoPentane);
                                    w.Write(hlt13_lma.NPentane);
                                    w.Write(hlt13_lma.NeoPentane);
                                    w.Write(hlt13_lma.Hexane);
                                    w.Write(hlt13_lma.Heptane);
                                    w.Write(hlt13_lma.Octane);
                                    w.Write(hlt13_lma.Nonane);
                                    w.Write(hlt13_lma.Decane);
                                    w.Write(hlt13_lma.Oxygen);
                                    w.Write(hlt13_lma.Water);
                                    w.Write(hlt13_lma.HydrogenSulfide);
                                    w.Write(hlt13_lma.Helium);
                                    w.Write(hlt13_lma.Hydrogen);
                                    w.Write(hlt13_lma.CarbonMonoxide);
                                    w.Write(hlt13_lma.Argon);
                                    w.Write(hlt13_lma.Ethylene);
                                    w.Write(hlt13_lma.Propylene);
                                    w.Write(hlt13_lma.Butylene);
                                    // The mass padding ends the alternate analysis data for this
                                    // record.
                                    w.Write(new byte[FlowCal_v8_LiquidMassAnalysis.Unused_Size]);
                                }
                                // The counter advances after both lookups so that record i stays
                                // paired with analysis i.
                                hlt13Nbr++;
                            }
                            #endregion
                            // This ends the alternate section, and the liquid products follow.
                            break;
                        }
                }

                #region LiquidProducts
                // The v8 liquid products keep the v7 field order. Raw string fields set their own
                // widths.
                foreach(FlowCal_v8_LiquidProduct lp in
                    flowCal_data.LiquidProducts)
                {
                    // Each product goes out in enumeration order, with ProductIndex as supplied.
                    w.Write(lp.ProductIndex);
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.ProductName));
                    w.Write(lp.LiquidProductTable);
                    w.Write(lp.LiquidProductType);
                    w.Write(lp.TempBaseUnit);
                    w.Write(lp.TemperatureBase);
                    w.Write(lp.CompressibilityOption);
                    w.Write(lp.CompressibilityFactor);
                    w.Write(lp.CompressibilityFactorUnit);
                    w.Write(lp.BaseDensityOverride);
                    w.Write(lp.DensityUnit);
                    w.Write(lp.Alpha);
                    w.Write(lp.AlphaUnit);
                    w.Write(lp.EVP);
                    w.Write(lp.EVPUnit);
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.Unused87));
                    w.Write(lp.KFactor);
                    w.Write(lp.MeterFactor);
                    w.Write(lp.DensityMeterFactor);
                    w.Write(lp.ProveDate);
                    w.Write(lp.PycDate);
                    w.Write(System.Text.Encoding.UTF8.GetBytes(lp.Unused108));
                }
                #endregion

                // The v8 terminator repeats the v7 terminator field for field before adding the
                // presence flags.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Verifier));
                // HostID and MeterHostTag follow Verifier as raw strings, as in v7.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.HostID));
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.MeterHostTag));
                // The present flags and start values repeat the v7 pairs.
                w.Write(flowCal_data.Terminator.MeterConfigurationPresent);
                w.Write(flowCal_data.Terminator.MeterConfigurationStart);
                w.Write(flowCal_data.Terminator.UserDefinedAttributesPresent);
                w.Write(flowCal_data.Terminator.UserDefinedAttributesStart);
                w.Write(flowCal_data.Terminator.Unused52);
                w.Write(flowCal_data.Terminator.UserDefinedCharacteristicsPresent);
                w.Write(flowCal_data.Terminator.UserDefinedCharacteristicsStart);
                w.Write(flowCal_data.Terminator.MeterEventCount);
                w.Write(flowCal_data.Terminator.MeterEventStart);
                w.Write(flowCal_data.Terminator.MeterAlarmCount);
                w.Write(flowCal_data.Terminator.MeterAlarmStart);
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryCount);
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryStart);
                // The terminator's periodic history type is written as supplied, independent of
                // the selector that chose the records.
                w.Write(flowCal_data.Terminator.MeterPeriodicHistoryType);
                w.Write(flowCal_data.Terminator.HistoryStartTime);
                w.Write(flowCal_data.Terminator.HistoryEndTime);
                w.Write(flowCal_data.Terminator.DailyHistoryCount);
                w.Write(flowCal_data.Terminator.DailyHistoryStart);
                w.Write(flowCal_data.Terminator.UltrasonicHistoryCount);
                w.Write(flowCal_data.Terminator.UltrasonicHistoryStart);
                // LiquidProductCount is written as supplied, not taken from LiquidProducts.Count.
                w.Write(flowCal_data.Terminator.LiquidProductCount);
                w.Write(flowCal_data.Terminator.LiquidProductStart);
                w.Write(flowCal_data.Terminator.BatchReportCount);
                w.Write(flowCal_data.Terminator.BatchReportStart);
                w.Write(flowCal_data.Terminator.BatchCustomDataCount);
                w.Write(flowCal_data.Terminator.BatchCustomDataStart);
                w.Write(flowCal_data.Terminator.AlternateHistoryCount);
                w.Write(flowCal_data.Terminator.AlternateHistoryStart);
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Unused140));
                // In v8, Reserved164 is followed by the presence flags rather than ending the
                // file.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Reserved164));
                // These six flags are written as supplied. They are not derived from the
                // LiquidVolumePresent and LiquidMassPresent values that decided whether analysis
                // blocks were written above, and nothing here ties the two together.
                w.Write(flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent);
                // Each flag is written at its declared width, in a fixed order: periodic,
                // alternate, then batch report.
                w.Write(flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent);
                w.Write(flowCal_data.Terminator.AlternateHistoryLiquidVolumePresent);
                w.Write(flowCal_data.Terminator.AlternateHistoryLiquidMassPresent);
                w.Write(flowCal_data.Terminator.BatchReportLiquidVolumePresent);
                w.Write(flowCal_data.Terminator.BatchReportLiquidMassPresent);
                // Unused195 is the trailing raw spacer and the last bytes of a v8 file.
                w.Write(System.Text.Encoding.UTF8.GetBytes(flowCal_data.Terminator.Unused195));

                // Flushing and closing the file stream is the last step. Every earlier write has
                // already gone to fs through the writer.
                fs.Flush();
                // Closing fs frees the unshared handle taken by File.Create.
                fs.Close();

                // "Success" is set only after Close returns.
                sErrorMessage = "Success";
                bRetVal = true;
            }
            catch (Exception e)
            {
                // Any exception, including one from an analysis lookup or a null list, is reported
                // here with the same Source and Message format as the other overloads.
                sErrorMessage = "Exception: " + e.Source + "," + e.Message;
                // The return value is false whenever the message carries exception text.
                bRetVal = false;
            }

            // This is the single return for both outcomes.
            return bRetVal;
        }
    }
}
