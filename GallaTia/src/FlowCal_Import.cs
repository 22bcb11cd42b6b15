/*
 * Parses binary meter data files in three layouts into FlowCal_v5, FlowCal_v7 and FlowCal_v8
 * objects, with one Import overload per layout. The compiler picks the overload from the type of
 * the out argument. Each overload reads the fixed header at the start of the file, then seeks to a
 * fixed-size terminator at the end, whose counts and start offsets locate every other table.
 * Configuration is read before any history because the meter type it yields decides which fields
 * each history record carries. Any exception or unknown record type ends the import with false,
 * keeping whatever was already filled.
 */
using System;
using System.IO;
using System.Text;

namespace GallaTia
{
    /// <summary>
    /// Holds no fields, so nothing is shared between calls. Each Import opens, reads and disposes
    /// its own reader, and the private analysis readers act only on the reader passed to them. The
    /// three public overloads differ only in the out type, so the caller must know which layout a
    /// file uses before calling.
    /// </summary>
    public class FlowCal_Import
    {
        /// <summary>
        /// Parses the layout whose terminator is the last 68 bytes of the file and whose
        /// configuration always starts right after the 79-byte header. Sections are read in a fixed
        /// order: terminator first for counts and offsets, then configuration for MeterType, then
        /// events, alarms and history. Returns true only when every section reached was read to its
        /// end. On false, flowCal_data can still hold the header, terminator, configuration and any
        /// records appended before the failure.
        /// </summary>
        public bool Import(string filename, out FlowCal_v5 flowCal_data)
        {
            // Assigned before the try so the out parameter is set on every path, including the
            // catch and each early return. Every read below writes straight into the Header,
            // Terminator, Configuration and History objects and their lists. A null among them
            // throws, and the import returns false.
            flowCal_data = new FlowCal_v5();

            try
            {
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing, and FileAccess.Read keeps this reader from changing it.
                // FileMode.Open throws when the file does not exist, which the catch turns into
                // false. The using block disposes the reader and its stream on every exit,
                // including the early returns inside it.
                using (BinaryReader binaryReader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                #region read header
                // The header fills bytes 0 to 78: 77 text bytes, one CtrlZ byte and one version
                // byte, 79 in all, which is why the configuration later seeks to offset 79.
                // UTF8.GetString decodes all 77 bytes, so any padding bytes stay in Header.Text. A
                // file shorter than 77 bytes makes ReadBytes return a shorter array, and the next
                // read throws.
                flowCal_data.Header.Text = Encoding.UTF8.GetString(binaryReader.ReadBytes(77));
                // BinaryReader decodes characters as UTF-8 unless told otherwise, so for an ASCII
                // byte ReadChar consumes exactly one byte. Every offset traced in these comments
                // counts each ReadChar as one byte.
                flowCal_data.Header.CtrlZ = binaryReader.ReadChar();
                // Version is stored but selects nothing: the layout applied below is fixed by
                // which overload the caller invoked.
                flowCal_data.Header.Version = binaryReader.ReadByte();
                #endregion

                #region read Terminator
                // The terminator fields below add up to 8 + 8×4 + 8 + 6×2 + 2×4 = 68 bytes.
                // Seeking 68 back from the end lands on its first byte, and the last read ends
                // exactly at the end of the file. For a file shorter than 68 bytes the seek would
                // move before the beginning, which throws and makes the import return false.
                binaryReader.BaseStream.Seek(-68, SeekOrigin.End);
                // Verifier is kept as raw text; nothing below compares it, so parsing goes on the
                // same way whatever these 8 bytes hold.
                flowCal_data.Terminator.Verifier = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                // Each count is paired with the start that follows it. The count bounds a loop,
                // and the start is an absolute byte offset from the beginning of the file.
                // BinaryReader reads these Int32 values little-endian, so the bytes 10 00 00 00
                // give a count of 16.
                flowCal_data.Terminator.EventCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.EventStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlarmCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlarmStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.HistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.HistoryStart = binaryReader.ReadInt32();
                // StartTime and EndTime are stored as raw Int32 values; this method converts
                // nothing to dates.
                flowCal_data.Terminator.StartTime = binaryReader.ReadInt32();
                flowCal_data.Terminator.EndTime = binaryReader.ReadInt32();
                flowCal_data.Terminator.Flags = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                // Six Int16 fields follow, 12 bytes in all. HistoryType is the one later copied
                // into History.HistoryType to pick the layout of every history record.
                flowCal_data.Terminator.Timezone = binaryReader.ReadInt16();
                flowCal_data.Terminator.BaseDate = binaryReader.ReadInt16();
                flowCal_data.Terminator.HistorySize = binaryReader.ReadInt16();
                flowCal_data.Terminator.HistoryType = binaryReader.ReadInt16();
                flowCal_data.Terminator.HistoryMask = binaryReader.ReadInt16();
                flowCal_data.Terminator.SnapshotMask = binaryReader.ReadInt16();
                // The last 8 bytes are two Int32 values stored in Unused12, completing the 68
                // bytes. The array must already have two slots, since an index outside it throws
                // and the import returns false.
                for (int i = 0; i < 2; i++)
                {
                    flowCal_data.Terminator.Unused12[i] = binaryReader.ReadInt32();
                }
                #endregion

                #region read configuration
                // This layout records no configuration offset in the terminator, so the block is
                // taken to start right after the 79-byte header, whatever the file holds there.
                binaryReader.BaseStream.Seek(79, SeekOrigin.Begin);

                // A seek from the beginning sets Position to 79 even on a shorter file, so the
                // block is entered whenever the seek succeeds. On a short file the first read then
                // fails, and the import returns false.
                if (binaryReader.BaseStream.Position == 79)
                {
                    // Four fixed-width text fields of 17, 49, 11 and 11 bytes take the position
                    // from 79 to 167; each keeps its padding bytes in the string.
                    flowCal_data.Configuration.MeterNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                    flowCal_data.Configuration.MeterName = Encoding.UTF8.GetString(binaryReader.ReadBytes(49));
                    flowCal_data.Configuration.MeterSerialNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                    flowCal_data.Configuration.DeliveryDate = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                    // MeterType, at offset 167, decides three switches in this block and three in
                    // every history record. Reading history before configuration would make every
                    // history switch see the MeterType the new object started with.
                    flowCal_data.Configuration.MeterType = binaryReader.ReadChar();
                    // HourlyRecordSpan, PowerSource and FittingType are single-byte codes at 168
                    // to 170, kept as the chars read.
                    flowCal_data.Configuration.HourlyRecordSpan = binaryReader.ReadChar();
                    flowCal_data.Configuration.PowerSource = binaryReader.ReadChar();
                    flowCal_data.Configuration.FittingType = binaryReader.ReadChar();
                    // Floats are four-byte IEEE 754 values read little-endian. PressureBase and
                    // TemperatureBase occupy 171 to 178, and BTUBase is a one-byte code at 179.
                    flowCal_data.Configuration.PressureBase = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureBase = binaryReader.ReadSingle();
                    flowCal_data.Configuration.BTUBase = binaryReader.ReadChar();
                    // LiveInput and Factors are raw 4- and 8-byte text fields from 180 to 191,
                    // stored as whole strings without splitting.
                    flowCal_data.Configuration.LiveInput = Encoding.UTF8.GetString(binaryReader.ReadBytes(4));
                    flowCal_data.Configuration.Factors = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                    // PipeMaterial and PlateMaterial are one byte each at 192 and 193, followed by
                    // the Latitude and Altitude floats ending at 201.
                    flowCal_data.Configuration.PipeMaterial = binaryReader.ReadChar();
                    flowCal_data.Configuration.PlateMaterial = binaryReader.ReadChar();
                    flowCal_data.Configuration.Latitude = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Altitude = binaryReader.ReadSingle();
                    // CalculationMethod is the one-byte code at 202. PDMeterNumberOfDials is an
                    // Int16 of two bytes, taking the position to 205.
                    flowCal_data.Configuration.CalculationMethod = binaryReader.ReadChar();
                    flowCal_data.Configuration.PDMeterNumberOfDials = binaryReader.ReadInt16();
                    // PressureCompensated and TemperatureCompensated are one-byte flags at 205 and
                    // 206.
                    flowCal_data.Configuration.PressureCompensated = binaryReader.ReadChar();
                    flowCal_data.Configuration.TemperatureCompensated = binaryReader.ReadChar();
                    // Unused22 and Unused24 are pads of 4 and 6 bytes around the one-byte
                    // FpvMethod. They must be consumed so the fields after them line up, and the
                    // position after Unused24 is 218.
                    flowCal_data.Configuration.Unused22 = Encoding.UTF8.GetString(binaryReader.ReadBytes(4));
                    flowCal_data.Configuration.FpvMethod = binaryReader.ReadChar();
                    flowCal_data.Configuration.Unused24 = Encoding.UTF8.GetString(binaryReader.ReadBytes(6));
                    // HasDefaultTemperature is a one-byte flag at 218, and DefaultTemperature is
                    // the float after it, ending at 222. DefaultTemperature is read whatever the
                    // flag holds.
                    flowCal_data.Configuration.HasDefaultTemperature = binaryReader.ReadChar();
                    flowCal_data.Configuration.DefaultTemperature = binaryReader.ReadSingle();
                    // ContractHour and ContractDay are Int16 values at 223 and 225. PipeDiameter
                    // and PipeReferenceTemperature then fill 227 to 234.
                    flowCal_data.Configuration.ContractHour = binaryReader.ReadInt16();
                    flowCal_data.Configuration.ContractDay = binaryReader.ReadInt16();
                    flowCal_data.Configuration.PipeDiameter = binaryReader.ReadSingle();
                    flowCal_data.Configuration.PipeReferenceTemperature = binaryReader.ReadSingle();

                    // Three one-byte codes for the taps and the static pressure sit at 235 to 237,
                    // just before the first meter-type-dependent float at 238.
                    flowCal_data.Configuration.MeterTaps = binaryReader.ReadChar();
                    flowCal_data.Configuration.StaticPressureTap = binaryReader.ReadChar();
                    flowCal_data.Configuration.StaticPressureType = binaryReader.ReadChar();

                    // The float at 238 is one slot with three names: 'O' stores it as
                    // OrificePlateSize, 'V' as VConeSize, and any other code, lowercase letters
                    // included, as KFactorNominal. Each arm reads exactly four bytes. Offsets
                    // after this switch never depend on the meter type; only the property that
                    // receives the value changes.
                    switch (flowCal_data.Configuration.MeterType)
                    {
                        case 'O':
                            flowCal_data.Configuration.OrificePlateSize = binaryReader.ReadSingle();
                            break;
                        case 'V':
                            flowCal_data.Configuration.VConeSize = binaryReader.ReadSingle();
                            break;
                        default:
                            flowCal_data.Configuration.KFactorNominal = binaryReader.ReadSingle();
                            break;
                    }

                    // The float at 242 is OrificeReferenceTemperature only for 'O'; every other
                    // code, 'V' included, stores it as CalibrationMeterFactor. Properties
                    // belonging to an arm not taken keep the values the new object gave them.
                    switch (flowCal_data.Configuration.MeterType)
                    {
                        case 'O':
                            flowCal_data.Configuration.OrificeReferenceTemperature = binaryReader.ReadSingle();
                            break;
                        default:
                            flowCal_data.Configuration.CalibrationMeterFactor = binaryReader.ReadSingle();
                            break;
                    }

                    // Seventeen consecutive floats occupy 246 to 313: the differential pressure,
                    // static pressure and temperature ranges, the low flow cutoff and the alarm
                    // setpoints. Their order is fixed by the file, so inserting or moving one
                    // shifts every later field.
                    flowCal_data.Configuration.DPCalibrationRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPLowFlowCutoff = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPTransducerRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SPCalibrationRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SPCalibrationRangeLow = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SPTransducerRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureCalibrationRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureCalibrationRangeLow = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureTransducerRangeHigh = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureTransducerRangeLow = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPLowAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPBackflowAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPHighAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SPLowAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SPHighAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureLowAlarm = binaryReader.ReadSingle();
                    flowCal_data.Configuration.TemperatureHighAlarm = binaryReader.ReadSingle();

                    // The float at 314 is VConeFlowmeterCoefficient for 'V' and FixedFactor for
                    // everything else, 'O' included. Like the two switches above, both arms take
                    // four bytes.
                    switch (flowCal_data.Configuration.MeterType)
                    {
                        case 'V':
                            flowCal_data.Configuration.VConeFlowmeterCoefficient = binaryReader.ReadSingle();
                            break;
                        default:
                            flowCal_data.Configuration.FixedFactor = binaryReader.ReadSingle();
                            break;
                    }

                    // AtmosphericPressure is a float at 318, and MeterAccessDateTime is a UInt32
                    // at 322, stored raw without conversion to a date.
                    flowCal_data.Configuration.AtmosphericPressure = binaryReader.ReadSingle();
                    flowCal_data.Configuration.MeterAccessDateTime = binaryReader.ReadUInt32();

                    // Ten fixed 10-byte text fields fill 326 to 425. UserDefinedFields must have
                    // at least ten slots, since an index outside it throws and ends the import
                    // with false.
                    for (int i = 0; i < 10; i++)
                    {
                        flowCal_data.Configuration.UserDefinedFields[i] = Encoding.UTF8.GetString(binaryReader.ReadBytes(10));
                    }

                    // RatioOfSpecificHeats is a float at 426. Three raw UInt32 date values follow
                    // at 430, 434 and 438, then a one-byte SampleType at 442.
                    flowCal_data.Configuration.RatioOfSpecificHeats = binaryReader.ReadSingle();
                    flowCal_data.Configuration.ColdStartDateTime = binaryReader.ReadUInt32(); ;
                    flowCal_data.Configuration.WarmStartDateTime = binaryReader.ReadUInt32(); ;
                    flowCal_data.Configuration.SampleDate = binaryReader.ReadUInt32(); ;
                    flowCal_data.Configuration.SampleType = binaryReader.ReadChar();
                    // HeatingValue, SpecificGravity and Viscosity fill 443 to 454. Then 22
                    // component floats from CarbonDioxide to Argon take 88 bytes and end at 542.
                    // This component order is the file's own and differs from the order in this
                    // layout's history records.
                    flowCal_data.Configuration.HeatingValue = binaryReader.ReadSingle();
                    flowCal_data.Configuration.SpecificGravity = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Viscosity = binaryReader.ReadSingle();
                    flowCal_data.Configuration.CarbonDioxide = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Nitrogen = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Methane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Ethane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Propane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.IsoButane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Butane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.IsoPentane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Pentane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.NeoPentane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Hexane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Heptane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Octane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Nonane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Decane = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Oxygen = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Water = binaryReader.ReadSingle();
                    flowCal_data.Configuration.HydrogenSulfide = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Helium = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Hydrogen = binaryReader.ReadSingle();
                    flowCal_data.Configuration.CarbonMonoxide = binaryReader.ReadSingle();
                    flowCal_data.Configuration.Argon = binaryReader.ReadSingle();
                    // AccumulatedVolume is a float at 543 and ExtensionsUsed an Int16 at 547, so
                    // the float run that follows starts at 549.
                    flowCal_data.Configuration.AccumulatedVolume = binaryReader.ReadSingle();
                    flowCal_data.Configuration.ExtensionsUsed = binaryReader.ReadInt16();
                    // PipeLength, DPCalibrationRangeLow, FlowingPressureEffect and
                    // CalibrationPressure are floats from 549 to 564. DPCalibrationRangeLow is
                    // read here, far from DPCalibrationRangeHigh at 246, because that is where the
                    // file keeps it.
                    flowCal_data.Configuration.PipeLength = binaryReader.ReadSingle();
                    flowCal_data.Configuration.DPCalibrationRangeLow = binaryReader.ReadSingle();
                    flowCal_data.Configuration.FlowingPressureEffect = binaryReader.ReadSingle();
                    flowCal_data.Configuration.CalibrationPressure = binaryReader.ReadSingle();
                    // Four one-byte flags at 565 to 568 cover the flowing pressure correction, the
                    // meter factor curve type and the RTD presence and use. FullWellStreamFactor
                    // follows as a float at 569.
                    flowCal_data.Configuration.FlowingPressureCorrectionEnabled = binaryReader.ReadChar();
                    flowCal_data.Configuration.MeterFactorCurveType = binaryReader.ReadChar();
                    flowCal_data.Configuration.HasRTD = binaryReader.ReadChar();
                    flowCal_data.Configuration.UseRTD = binaryReader.ReadChar();
                    flowCal_data.Configuration.FullWellStreamFactor = binaryReader.ReadSingle();
                    // DataResolution and Rotation are Int32 values at 573 and 577, and
                    // ChartEFMIndicator is one byte at 581.
                    flowCal_data.Configuration.DataResolution = binaryReader.ReadInt32();
                    flowCal_data.Configuration.Rotation = binaryReader.ReadInt32();
                    flowCal_data.Configuration.ChartEFMIndicator = binaryReader.ReadChar();
                    // Unused101 is a 15-byte pad from 582; the unit codes start at 597.
                    flowCal_data.Configuration.Unused101 = Encoding.UTF8.GetString(binaryReader.ReadBytes(15));
                    // Twenty-two one-byte unit codes run from 597 to 618, one per measured
                    // quantity, each kept as the char read.
                    flowCal_data.Configuration.UnitForDifferentialPressure = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForStaticPressure = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForTemperature = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForExtension = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForCPrime = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForLiquidMass = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForUncorrectedVolume = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForCorrectedVolume = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForEnergy = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForTemperatureBase = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForPressureBase = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForAtmosphericPressure = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForKFactor = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForOrificeReferenceTemperature = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForPipeReferenceTemperature = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForOrificeDiameter = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForPipeDiameter = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForHeatingValue = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForViscosity = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForMassKFactor = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForMassHeatingValue = binaryReader.ReadChar();
                    flowCal_data.Configuration.UnitForPipeLength = binaryReader.ReadChar();
                    // Unused124 is a 105-byte pad from 619 and FactorFws sits at 724, so the block
                    // ends at 725 and spans 646 bytes after the header. Nothing later depends on
                    // this end position, because every following section seeks to its own start.
                    flowCal_data.Configuration.Unused124 = Encoding.UTF8.GetString(binaryReader.ReadBytes(105));
                    flowCal_data.Configuration.FactorFws = binaryReader.ReadChar();
                }
                #endregion

                #region read event table
                // Events are read only when the terminator counts at least one. A count of zero,
                // or a negative count, leaves Events empty without any seek.
                if (flowCal_data.Terminator.EventCount > 0)
                {
                    // EventStart is an absolute offset from the beginning of the file, independent
                    // of where the configuration ended.
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.EventStart, SeekOrigin.Begin);

                    // The loop runs only when the stream stands at EventStart. If it does not, the
                    // event table is skipped without error and the import goes on to alarms.
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.EventStart)
                    {
                        // Event records have variable length and are packed back to back, so each
                        // body must be consumed in full before the next prefix. A length misread
                        // by one byte shifts every later event.
                        for (int i = 0; i < flowCal_data.Terminator.EventCount; i++)
                        {
                            // A fresh object per record, so no field carries over from the
                            // previous event; fields a data type does not use keep their defaults.
                            FlowCal_Event flowCal_event = new FlowCal_Event();

                            // Every event starts with a 9-byte prefix: a UInt32 timestamp, an
                            // Int16 table number, an Int16 item number and a one-byte data type
                            // code at prefix offset 8.
                            flowCal_event.TimeStamp = binaryReader.ReadUInt32();
                            flowCal_event.Table = binaryReader.ReadInt16();
                            flowCal_event.Item = binaryReader.ReadInt16();
                            flowCal_event.DataType = binaryReader.ReadChar();

                            // The data type code fixes the body. 'N' holds two doubles and 'A' two
                            // 8-byte texts, 16 bytes each, so those records are 25 bytes long. 'S'
                            // is length-prefixed. The match is case-sensitive.
                            switch (flowCal_event.DataType)
                            {
                                case 'N':
                                    flowCal_event.dblOldValue = binaryReader.ReadDouble();
                                    flowCal_event.dblNewValue = binaryReader.ReadDouble();
                                    break;
                                case 'A':
                                    flowCal_event.strOldValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                    flowCal_event.strNewValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                    break;
                                case 'S':
                                    // In either case an Int16 length is read, then that many bytes
                                    // are decoded as text. For example, a length of 12 makes the
                                    // record 9 + 2 + 12 = 23 bytes, and a length of 0 gives an
                                    // empty string. A negative length makes ReadBytes throw, and
                                    // the import returns false.
                                    if (flowCal_event.Table == 99 && flowCal_event.Item == 99)
                                    {
                                        flowCal_event.Length = binaryReader.ReadInt16();
                                        flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                    }
                                    else
                                    {
                                        flowCal_event.Length = binaryReader.ReadInt16();
                                        flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                    }
                                    break;
                                default:
                                    // Any other code stops the whole import with false, since the
                                    // record's size, and therefore the next record's start, is
                                    // unknown. Events appended before it stay in Events.
                                    return false;
                            }
                            flowCal_data.Events.Add(flowCal_event);
                        }
                    }
                }
                #endregion

                #region read alarm table
                // Alarms use the same count, start and position check as events, with their own
                // offsets from the terminator.
                if (flowCal_data.Terminator.AlarmCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.AlarmStart, SeekOrigin.Begin);

                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.AlarmStart)
                    {
                        for (int i = 0; i < flowCal_data.Terminator.AlarmCount; i++)
                        {
                            FlowCal_Alarm flowCal_alarm = new FlowCal_Alarm();

                            // Each alarm starts with a 6-byte prefix: a UInt32 timestamp and an
                            // Int16 alarm code, which alone decides the body.
                            flowCal_alarm.TimeStamp = binaryReader.ReadUInt32();
                            flowCal_alarm.AlarmCode = binaryReader.ReadInt16();

                            // Code 99 is a text alarm: AlarmType becomes 99, and an Int16 length
                            // and that many bytes follow, so a 20-byte text makes a 28-byte
                            // record. Every other code, negatives included, is a fixed 12-byte
                            // record holding an Int16 NewState and a float value, with AlarmType
                            // 0.
                            if (flowCal_alarm.AlarmCode == 99)
                            {
                                flowCal_alarm.AlarmType = 99;
                                flowCal_alarm.Length = binaryReader.ReadInt16();
                                flowCal_alarm.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_alarm.Length));
                            }
                            else
                            {
                                flowCal_alarm.AlarmType = 0;
                                flowCal_alarm.NewState = binaryReader.ReadInt16();
                                flowCal_alarm.fValue = binaryReader.ReadSingle();
                            }

                            flowCal_data.Alarms.Add(flowCal_alarm);

                        }
                    }
                }
                #endregion

                #region read history
                // History is read only when the terminator counts at least one record. All records
                // in the table share the single layout named by Terminator.HistoryType.
                if (flowCal_data.Terminator.HistoryCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.HistoryStart, SeekOrigin.Begin);
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.HistoryStart)
                    {
                        // The type is copied once, so every pass of the loop picks the same
                        // branch. A value other than 1, 2, 3 or 4 returns false on the first
                        // record, before any history is stored.
                        flowCal_data.History.HistoryType = flowCal_data.Terminator.HistoryType;

                        // Records of one type have a fixed size because every meter-type switch
                        // inside reads the same width in each arm: type 1 is 112 bytes, type 2 is
                        // 128, type 3 is 192 and type 4 is 216. The records are read back to back
                        // with no seek between them.
                        for (int i = 0; i < flowCal_data.Terminator.HistoryCount; i++)
                        {
                            switch (flowCal_data.History.HistoryType)
                            {
                                case 1:
                                    // Type 1 holds only the fields shared by all four types. Types
                                    // 2 to 4 repeat its 112 bytes field for field and append more
                                    // floats, so a change here has to be mirrored in the other
                                    // three branches.
                                    FlowCal_v5_HistoryType1 flowCal_v5_HistoryType1 = new FlowCal_v5_HistoryType1();
                                    // TimeStamp is a UInt32 and FlowTime a float, 8 bytes
                                    // together, before the first meter-dependent slot.
                                    flowCal_v5_HistoryType1.TimeStamp = binaryReader.ReadUInt32();
                                    flowCal_v5_HistoryType1.FlowTime = binaryReader.ReadSingle();
                                    // The float at record offset 8 depends on MeterType: average
                                    // differential pressure for 'O' and 'V', pulses for 'C', 'P',
                                    // 'T' and 'U', and liquid mass for 'L'. 'M', 'N', 'Q', 'R',
                                    // 'S' and any unlisted code share the default arm, which reads
                                    // and discards the float so the next field still starts at 12.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType1.AverageDifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType1.Pulses = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType1.LiquidMass = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }
                                    // Average pressure and temperature fill record offsets 12 to
                                    // 19 for every meter type.
                                    flowCal_v5_HistoryType1.AveragePressure = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.AverageTemperature = binaryReader.ReadSingle();

                                    // The float pair at record offset 20 depends on MeterType:
                                    // extension and C prime for 'O'/'V', raw volume and flowing
                                    // condition factor for 'P'/'T'/'U', raw and corrected mass for
                                    // 'C', and liquid volume and energy for 'L'. Other codes
                                    // discard 8 bytes. 'C' reads pulses in the first switch but
                                    // mass here.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType1.AverageExtension = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType1.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType1.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType1.FlowingConditionFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v5_HistoryType1.RawMass = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType1.CorrectedMass = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType1.LiquidVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType1.LiquidEnergy = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }
                                    // TotalVolume and TotalEnergy fill offsets 28 to 35 whatever
                                    // the meter type.
                                    flowCal_v5_HistoryType1.TotalVolume = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.TotalEnergy = binaryReader.ReadSingle();

                                    // The float at offset 36 is AverageMeterFactor only for 'C'.
                                    // Every other meter type, unknown codes included, stores it as
                                    // CumulativeVolume.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'C':
                                            flowCal_v5_HistoryType1.AverageMeterFactor = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            flowCal_v5_HistoryType1.CumulativeVolume = binaryReader.ReadSingle();
                                            break;
                                    }

                                    // AverageFpv and four index floats fill offsets 40 to 59. The
                                    // index values here are floats, not the integer counters of
                                    // the FlowCal_v7 and FlowCal_v8 layouts.
                                    flowCal_v5_HistoryType1.AverageFpv = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.RawVolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.RawVolumeIndexEnd = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.VolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType1.VolumeIndexEnd = binaryReader.ReadSingle();

                                    // Eight user floats (32 bytes at 60) and two 10-byte texts (20
                                    // bytes at 92) close the common part at 112. Both arrays must
                                    // already be sized by the record class.
                                    for (int j = 0; j < 8; j++)
                                    {
                                        flowCal_v5_HistoryType1.UserDefinedField1[j] = binaryReader.ReadSingle();
                                    }
                                    for (int j = 0; j < 2; j++)
                                    {
                                        flowCal_v5_HistoryType1.UserDefinedField2[j] = Encoding.UTF8.GetString(binaryReader.ReadBytes(10));
                                    }

                                    // Type 1 records go to their own list, so for one file only
                                    // one of the four history lists is ever filled.
                                    flowCal_data.History.HistoryType1Records.Add(flowCal_v5_HistoryType1);
                                    break;
                                case 2:
                                    // Type 2 repeats the 112-byte type-1 layout exactly and then
                                    // appends four floats, 128 bytes per record.
                                    FlowCal_v5_HistoryType2 flowCal_v5_HistoryType2 = new FlowCal_v5_HistoryType2();
                                    flowCal_v5_HistoryType2.TimeStamp = binaryReader.ReadUInt32();
                                    flowCal_v5_HistoryType2.FlowTime = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType2.AverageDifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType2.Pulses = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType2.LiquidMass = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType2.AveragePressure = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.AverageTemperature = binaryReader.ReadSingle(); ;

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType2.AverageExtension = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType2.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType2.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType2.FlowingConditionFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v5_HistoryType2.RawMass = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType2.CorrectedMass = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType2.LiquidVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType2.LiquidEnergy = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType2.TotalVolume = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.TotalEnergy = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'C':
                                            flowCal_v5_HistoryType2.AverageMeterFactor = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            flowCal_v5_HistoryType2.CumulativeVolume = binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType2.AverageFpv = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.RawVolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.RawVolumeIndexEnd = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.VolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.VolumeIndexEnd = binaryReader.ReadSingle();

                                    for (int j = 0; j < 8; j++)
                                    {
                                        flowCal_v5_HistoryType2.UserDefinedField1[j] = binaryReader.ReadSingle();
                                    }
                                    for (int j = 0; j < 2; j++)
                                    {
                                        flowCal_v5_HistoryType2.UserDefinedField2[j] = Encoding.UTF8.GetString(binaryReader.ReadBytes(10));
                                    }

                                    // The four extra floats at 112 to 127 are average BTU, average
                                    // specific gravity, carbon dioxide and nitrogen. Only this
                                    // type names the first one AverageBTU.
                                    flowCal_v5_HistoryType2.AverageBTU = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.AverageSpecificGravity = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType2.Nitrogen = binaryReader.ReadSingle();

                                    flowCal_data.History.HistoryType2Records.Add(flowCal_v5_HistoryType2);
                                    break;
                                case 3:
                                    // Type 3 repeats the 112-byte prefix, then adds two averages,
                                    // 17 floats from CarbonDioxide to SpecificHeatRatio, and
                                    // Viscosity: 112 + 8 + 68 + 4 = 192 bytes.
                                    FlowCal_v5_HistoryType3 flowCal_v5_HistoryType3 = new FlowCal_v5_HistoryType3();
                                    flowCal_v5_HistoryType3.TimeStamp = binaryReader.ReadUInt32();
                                    flowCal_v5_HistoryType3.FlowTime = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType3.AverageDifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType3.Pulses = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType3.LiquidMass = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType3.AveragePressure = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.AverageTemperature = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType3.AverageExtension = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType3.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType3.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType3.FlowingConditionFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v5_HistoryType3.RawMass = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType3.CorrectedMass = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType3.LiquidVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType3.LiquidEnergy = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType3.TotalVolume = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.TotalEnergy = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'C':
                                            flowCal_v5_HistoryType3.AverageMeterFactor = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            flowCal_v5_HistoryType3.CumulativeVolume = binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType3.AverageFpv = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.RawVolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.RawVolumeIndexEnd = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.VolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.VolumeIndexEnd = binaryReader.ReadSingle();

                                    for (int j = 0; j < 8; j++)
                                    {
                                        flowCal_v5_HistoryType3.UserDefinedField1[j] = binaryReader.ReadSingle();
                                    }
                                    for (int j = 0; j < 2; j++)
                                    {
                                        flowCal_v5_HistoryType3.UserDefinedField2[j] = Encoding.UTF8.GetString(binaryReader.ReadBytes(10));
                                    }

                                    // At offset 112 this type stores the heating value as
                                    // AverageHeatingValue, where type 2 keeps the same slot as
                                    // AverageBTU.
                                    flowCal_v5_HistoryType3.AverageHeatingValue = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.AverageSpecificGravity = binaryReader.ReadSingle();

                                    // Seventeen floats from offset 120, in the file's order:
                                    // CarbonDioxide through Heptane, then Oxygen, Water,
                                    // HydrogenSulfide, Helium and SpecificHeatRatio. Octane,
                                    // Nonane and Decane are absent from this type.
                                    flowCal_v5_HistoryType3.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Methane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Ethane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Propane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.NButane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.NPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Hexane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Heptane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Water = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.Helium = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType3.SpecificHeatRatio = binaryReader.ReadSingle();

                                    // Viscosity at offset 188 ends the 192-byte record.
                                    flowCal_v5_HistoryType3.Viscosity = binaryReader.ReadSingle();

                                    flowCal_data.History.HistoryType3Records.Add(flowCal_v5_HistoryType3);
                                    break;
                                case 4:
                                    // Type 4 is the type-3 layout plus six floats, Octane through
                                    // Argon, for 216 bytes per record.
                                    FlowCal_v5_HistoryType4 flowCal_v5_HistoryType4 = new FlowCal_v5_HistoryType4();
                                    flowCal_v5_HistoryType4.TimeStamp = binaryReader.ReadUInt32();
                                    flowCal_v5_HistoryType4.FlowTime = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType4.AverageDifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType4.Pulses = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType4.LiquidMass = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType4.AveragePressure = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.AverageTemperature = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v5_HistoryType4.AverageExtension = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType4.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v5_HistoryType4.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType4.FlowingConditionFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v5_HistoryType4.RawMass = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType4.CorrectedMass = binaryReader.ReadSingle();
                                            break;
                                        case 'L':
                                            flowCal_v5_HistoryType4.LiquidVolume = binaryReader.ReadSingle();
                                            flowCal_v5_HistoryType4.LiquidEnergy = binaryReader.ReadSingle();
                                            break;
                                        case 'M':
                                        case 'N':
                                        case 'Q':
                                        case 'R':
                                        case 'S':
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType4.TotalVolume = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.TotalEnergy = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'C':
                                            flowCal_v5_HistoryType4.AverageMeterFactor = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            flowCal_v5_HistoryType4.CumulativeVolume = binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v5_HistoryType4.AverageFpv = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.RawVolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.RawVolumeIndexEnd = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.VolumeIndexStart = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.VolumeIndexEnd = binaryReader.ReadSingle();

                                    for (int j = 0; j < 8; j++)
                                    {
                                        flowCal_v5_HistoryType4.UserDefinedField1[j] = binaryReader.ReadSingle();
                                    }
                                    for (int j = 0; j < 2; j++)
                                    {
                                        flowCal_v5_HistoryType4.UserDefinedField2[j] = Encoding.UTF8.GetString(binaryReader.ReadBytes(10));
                                    }

                                    flowCal_v5_HistoryType4.AverageHeatingValue = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.AverageSpecificGravity = binaryReader.ReadSingle();

                                    flowCal_v5_HistoryType4.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Methane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Ethane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Propane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.NButane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.NPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Hexane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Heptane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Water = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Helium = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.SpecificHeatRatio = binaryReader.ReadSingle();

                                    flowCal_v5_HistoryType4.Viscosity = binaryReader.ReadSingle();
                                    // The six extra floats follow Viscosity at offsets 192 to 215
                                    // instead of joining the other components, so they must stay
                                    // at the end of the record.
                                    flowCal_v5_HistoryType4.Octane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Nonane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Decane = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Hydrogen = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.CarbonMonoxide = binaryReader.ReadSingle();
                                    flowCal_v5_HistoryType4.Argon = binaryReader.ReadSingle();

                                    flowCal_data.History.HistoryType4Records.Add(flowCal_v5_HistoryType4);
                                    break;
                                default:
                                    // An unknown history type ends the import with false;
                                    // configuration, events and alarms already read stay in
                                    // flowCal_data.
                                    return false;
                            }
                        }
                    }
                }
                #endregion
                }

                // Reached only when every section present was read without error; sections with a
                // zero count are simply left empty.
                return true;
            }
            catch (Exception Ex)
            {
                // Every exception ends here and becomes a false result: a missing or locked file,
                // a seek before the file start, a read past the end, a negative text length, or a
                // write outside a fixed-size array.
                String str = Ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Parses the FlowCal_v7 layout, whose 189-byte terminator holds flags and start offsets
        /// that locate every section, the configuration included. Configuration is read before the
        /// tables because their meter-dependent fields depend on MeterType. Sections that are not
        /// flagged or counted keep their defaults, and a false result can leave earlier sections
        /// filled.
        /// </summary>
        public bool Import(string filename, out FlowCal_v7 flowCal_data)
        {
            flowCal_data = new FlowCal_v7();

            try
            {
                using (BinaryReader binaryReader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                #region read header
                // The header is the same 79 bytes as in the FlowCal_v5 layout, but nothing seeks
                // to offset 79 afterwards; the configuration is found through the terminator
                // instead.
                flowCal_data.Header.Text = Encoding.UTF8.GetString(binaryReader.ReadBytes(77));
                flowCal_data.Header.CtrlZ = binaryReader.ReadChar();
                flowCal_data.Header.Version = binaryReader.ReadByte();
                #endregion

                #region read Terminator
                // The terminator fields below add up to 189 bytes: 8 + 17 + 17 + 1 + 4 + 1 + 4 + 1
                // + 1 + 4 = 58, six Int32 values reach 82, one Int16 reaches 84, fourteen Int32
                // values reach 140, and pads of 24 and 25 bytes reach 189. The names Unused140 and
                // Reserved164 match the offsets where those pads begin.
                binaryReader.BaseStream.Seek(-189, SeekOrigin.End);

                flowCal_data.Terminator.Verifier = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                // HostID and MeterHostTag are 17-byte text fields, kept with any padding bytes.
                flowCal_data.Terminator.HostID = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                flowCal_data.Terminator.MeterHostTag = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                // Each optional section has a one-byte present flag and an Int32 start offset. Of
                // these flags, only MeterConfigurationPresent is tested below, and only the exact
                // uppercase 'Y' counts as present.
                flowCal_data.Terminator.MeterConfigurationPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.MeterConfigurationStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.UserDefinedAttributesPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedAttributesStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.Unused52 = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedCharacteristicsPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedCharacteristicsStart = binaryReader.ReadInt32();
                // Event, alarm and periodic history counts and starts fill 58 to 81. The Int16
                // MeterPeriodicHistoryType follows at 82 and fixes the record layout of both the
                // periodic and the alternate history tables.
                flowCal_data.Terminator.MeterEventCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterEventStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterAlarmCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterAlarmStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryType = binaryReader.ReadInt16();
                // HistoryStartTime and HistoryEndTime are raw Int32 values at 84 and 88.
                flowCal_data.Terminator.HistoryStartTime = binaryReader.ReadInt32();
                flowCal_data.Terminator.HistoryEndTime = binaryReader.ReadInt32();
                // Of the count and start pairs from here on, the liquid product and alternate
                // history pairs drive parsing below; the rest are stored in the terminator for the
                // caller.
                flowCal_data.Terminator.DailyHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.DailyHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.UltrasonicHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.UltrasonicHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.LiquidProductCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.LiquidProductStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchReportCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchReportStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchCustomDataCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchCustomDataStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlternateHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlternateHistoryStart = binaryReader.ReadInt32();
                // Unused140 and Reserved164 are kept as raw strings; their 49 bytes make the
                // terminator end exactly at the end of the file.
                flowCal_data.Terminator.Unused140 = Encoding.UTF8.GetString(binaryReader.ReadBytes(24));
                flowCal_data.Terminator.Reserved164 = Encoding.UTF8.GetString(binaryReader.ReadBytes(25));
                #endregion

                #region read configuration
                // Configuration is read only when the flag is 'Y'. Otherwise Configuration keeps
                // what the new FlowCal_v7 object gave it, and every history switch below takes
                // whichever arm that MeterType selects.
                if (flowCal_data.Terminator.MeterConfigurationPresent == (char)'Y')
                {
                    // MeterConfigurationStart is an absolute offset; the block is read only when
                    // the stream actually stands there after the seek.
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterConfigurationStart, SeekOrigin.Begin);
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.MeterConfigurationStart)
                    {
                        // The block is 646 bytes, and the Unused names record offsets. For
                        // example, Unused130 begins after 17 + 34 + 49 + 1 + 1 + 4 + 1 + 1 + 20 +
                        // 2 = 130 bytes. Checking a new field against these names catches a
                        // miscounted width early.
                        flowCal_data.Configuration.MeterNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                        flowCal_data.Configuration.Unused17 = Encoding.UTF8.GetString(binaryReader.ReadBytes(34));
                        flowCal_data.Configuration.MeterName = Encoding.UTF8.GetString(binaryReader.ReadBytes(49));
                        // MeterType at offset 100 drives every meter-dependent branch in the
                        // history tables, so this block must be read before them.
                        // CalculationMethod follows at 101.
                        flowCal_data.Configuration.MeterType = binaryReader.ReadChar();
                        flowCal_data.Configuration.CalculationMethod = binaryReader.ReadChar();
                        // DataResolution is a four-byte Int32 at 102; DataSpan and
                        // StaticPressureMeasurement are then one-byte codes at 106 and 107.
                        flowCal_data.Configuration.DataResolution = binaryReader.ReadInt32();
                        flowCal_data.Configuration.DataSpan = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureMeasurement = binaryReader.ReadChar();
                        // Five floats fill 108 to 127. The Int16 LiquidProductIndex at 128 brings
                        // the position to 130, where the 8-byte Unused130 pad starts.
                        flowCal_data.Configuration.GasPressureBase = binaryReader.ReadSingle();
                        flowCal_data.Configuration.GasTemperatureBase = binaryReader.ReadSingle();
                        flowCal_data.Configuration.AtmosphericPressure = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Altitude = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Latitude = binaryReader.ReadSingle();
                        flowCal_data.Configuration.LiquidProductIndex = binaryReader.ReadInt16();
                        flowCal_data.Configuration.Unused130 = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                        // LiquidDensityMeterFactor is a float at 138 and FpvMethod one byte at
                        // 142. The one-byte Unused143 pad sits at 143, as its name says.
                        flowCal_data.Configuration.LiquidDensityMeterFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.FpvMethod = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused143 = binaryReader.ReadChar();
                        // Two one-byte factor flags at 144 and 145 precede GasFullWellStreamFactor
                        // and FixedFactor, floats at 146 and 150.
                        flowCal_data.Configuration.GasFactorFwvInUse = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasFactorFwsInUse = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasFullWellStreamFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.FixedFactor = binaryReader.ReadSingle();
                        // Four one-byte codes at 154 to 157 cover the two saturation conditions,
                        // the alternate data span and the default temperature flag.
                        // DefaultTemperature is then read at 158 whatever that flag holds.
                        flowCal_data.Configuration.GasEFMRelativeDensitySaturationCondition = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasEFMHeatingValueSaturationCondition = binaryReader.ReadChar();
                        flowCal_data.Configuration.AlternateDataSpan = binaryReader.ReadChar();
                        flowCal_data.Configuration.HasDefaultTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.DefaultTemperature = binaryReader.ReadSingle();
                        // ShrinkFactor, StockTankDensity and StockTankSWPercentage are floats
                        // ending at 173, so the 8-byte Unused174 pad starts at 174.
                        flowCal_data.Configuration.ShrinkFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.StockTankDensity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.StockTankSWPercentage = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused174 = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                        // GasNumberOfDials is one Int16 at 182. The same two bytes also serve as
                        // LiquidTotalizerDigits, so after import the two properties always hold
                        // the same number.
                        flowCal_data.Configuration.GasNumberOfDials = binaryReader.ReadInt16();
                        flowCal_data.Configuration.LiquidTotalizerDigits = flowCal_data.Configuration.GasNumberOfDials;
                        // Two one-byte compensation flags at 184 and 185 put Unused186 at 186,
                        // matching its name; MeterFactorUsage follows at 187.
                        flowCal_data.Configuration.PressureCompensated = binaryReader.ReadChar();
                        flowCal_data.Configuration.TemperatureCompensated = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused186 = binaryReader.ReadChar();
                        flowCal_data.Configuration.MeterFactorUsage = binaryReader.ReadChar();
                        // MeterFactor, KFactor and PipeLength are floats from 188 to 199. Two
                        // one-byte codes at 200 and 201 follow, then two floats ending at 209.
                        flowCal_data.Configuration.MeterFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.KFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PipeLength = binaryReader.ReadSingle();
                        flowCal_data.Configuration.MeterFactorCurveType = binaryReader.ReadChar();
                        flowCal_data.Configuration.FlowingPressureEnabled = binaryReader.ReadChar();
                        flowCal_data.Configuration.FlowingPressureEffect = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CalibrationPressure = binaryReader.ReadSingle();
                        // Unused210 is a 20-byte pad at 210; PipeDiameter and
                        // PipeReferenceTemperature follow at 230 and 234.
                        flowCal_data.Configuration.Unused210 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));
                        flowCal_data.Configuration.PipeDiameter = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PipeReferenceTemperature = binaryReader.ReadSingle();
                        // PipeMaterial sits at 238 and the Unused239 pad at 239. The plate or cone
                        // diameter and reference temperature follow as floats at 240 and 244.
                        flowCal_data.Configuration.PipeMaterial = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused239 = binaryReader.ReadChar();
                        flowCal_data.Configuration.PlateConeDiameter = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PlateConeReferenceTemperature = binaryReader.ReadSingle();
                        // Six one-byte codes at 248 to 253 describe the plate material, taps,
                        // static pressure and calculation options. The 21-byte Unused254 pad comes
                        // after them.
                        flowCal_data.Configuration.PlateConeMaterial = binaryReader.ReadChar();
                        flowCal_data.Configuration.MeterTapType = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureTapLocation = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureAverage = binaryReader.ReadChar();
                        flowCal_data.Configuration.ExtensionDefinition = binaryReader.ReadChar();
                        flowCal_data.Configuration.ExpansionFactorMethod = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused254 = Encoding.UTF8.GetString(binaryReader.ReadBytes(21));
                        // Seven one-byte flags at 275 to 281 record which correction factors are
                        // used. They are stored as chars and not applied to any value read here.
                        flowCal_data.Configuration.FactorFaUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFbUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFgUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFpvUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFrUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFtUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorYUsed = binaryReader.ReadChar();
                        // Twenty floats for the cutoff, alarm setpoints and calibration and
                        // transducer ranges take 80 bytes from 282, so the 3-byte Unused362 pad
                        // starts at 362. In this layout each range has both a low and a high
                        // value.
                        flowCal_data.Configuration.LowFlowCutoffSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.BackflowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused362 = Encoding.UTF8.GetString(binaryReader.ReadBytes(3));
                        // FlowComputerID, MeterSerialNumber and FirstDeliveryDate are 17-, 11- and
                        // 11-byte texts from 365 to 403. Six one-byte codes follow at 404 to 409.
                        flowCal_data.Configuration.FlowComputerID = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                        flowCal_data.Configuration.MeterSerialNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                        flowCal_data.Configuration.FirstDeliveryDate = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                        flowCal_data.Configuration.PowerSource = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveAnalysis = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveGravity = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.FittingType = binaryReader.ReadChar();
                        // ContractHour and ContractDay are Int16 values at 410 and 412.
                        flowCal_data.Configuration.ContractHour = binaryReader.ReadInt16();
                        flowCal_data.Configuration.ContractDay = binaryReader.ReadInt16();
                        // MeterAccessDate, ColdStartDate and WarmStartDate are raw Int32 values at
                        // 414 to 425. They are signed here, where the FlowCal_v5 layout reads
                        // UInt32.
                        flowCal_data.Configuration.MeterAccessDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.ColdStartDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.WarmStartDate = binaryReader.ReadInt32();
                        // Two RTD flags at 426 and 427 and the Int32 Rotation at 428 put
                        // ChartIndicator at 432 and Unused433 at 433.
                        flowCal_data.Configuration.HasRTD = binaryReader.ReadChar();
                        flowCal_data.Configuration.UseRTD = binaryReader.ReadChar();
                        flowCal_data.Configuration.Rotation = binaryReader.ReadInt32();
                        flowCal_data.Configuration.ChartIndicator = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused433 = Encoding.UTF8.GetString(binaryReader.ReadBytes(21));
                        // SampleDate is a raw Int32 at 454, SampleType one byte at 458, and the
                        // Unused459 pad one byte at 459.
                        flowCal_data.Configuration.SampleDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.SampleType = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused459 = binaryReader.ReadChar();
                        // Four gas property floats fill 460 to 475. Then 26 component and content
                        // floats end at 579, so the 20-byte Unused580 pad starts at 580.
                        flowCal_data.Configuration.HeatingValue = binaryReader.ReadSingle();
                        flowCal_data.Configuration.RelativeDensity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Viscosity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.RatioOfSpecificHeats = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CarbonDioxide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Nitrogen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Methane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Ethane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Propane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.IsoButane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NButane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.IsoPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NeoPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Hexane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Heptane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Octane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Nonane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Decane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Oxygen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Water = binaryReader.ReadSingle();
                        flowCal_data.Configuration.HydrogenSulfide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Helium = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Hydrogen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CarbonMonoxide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Argon = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Ethylene = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Propylene = binaryReader.ReadSingle();
                        flowCal_data.Configuration.WaterContent = binaryReader.ReadSingle();
                        flowCal_data.Configuration.HydrogenSulfideContent = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused580 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));
                        // Twenty-six one-byte unit codes run from 600 to 625, in an order that
                        // differs from the FlowCal_v5 layout, so units cannot be copied across
                        // layouts by position.
                        flowCal_data.Configuration.UnitForDifferentialPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForStaticPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForUncorrectedVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForCorrectedVolume = binaryReader.ReadChar();
                        // The gas equivalent volume unit has no byte of its own; it mirrors the
                        // corrected volume unit and consumes nothing from the stream.
                        flowCal_data.Configuration.UnitForGasEquivalentVolume = flowCal_data.Configuration.UnitForCorrectedVolume;
                        flowCal_data.Configuration.UnitForEnergy = binaryReader.ReadChar();
                        // The gas equivalent energy unit likewise mirrors the energy unit without
                        // a read.
                        flowCal_data.Configuration.UnitForGasEquivalentEnergy = flowCal_data.Configuration.UnitForEnergy;
                        flowCal_data.Configuration.UnitForTemperatureBase = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPressureBase = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForAtmosphericPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForGasKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMassKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForOrificeReferenceTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeReferenceTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForOrificeDiameter = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeDiameter = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForViscosity = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMassHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeLength = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMass = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForObservedDensity = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidIndicatedVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidGrossVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidGrossStandardVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidNetStandardVolume = binaryReader.ReadChar();
                        // The 20-byte pad at 626 ends the 646-byte block.
                        flowCal_data.Configuration.Unused626 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));
                    }
                }
                #endregion

                #region read event table
                // Events here use the same 9-byte prefix as the FlowCal_v5 layout, but the
                // timestamp is a signed Int32 and two more data type codes are accepted.
                if (flowCal_data.Terminator.MeterEventCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterEventStart, SeekOrigin.Begin);

                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.MeterEventStart)
                    {
                        for (int i = 0; i < flowCal_data.Terminator.MeterEventCount; i++)
                        {
                            FlowCal_Event flowCal_event = new FlowCal_Event();

                            // A negative timestamp is clamped to 0 before conversion, because
                            // Convert.ToUInt32 throws OverflowException for a negative int. For
                            // example, -5 is stored as 0, while 3600 passes unchanged.
                            int intTimeStamp = binaryReader.ReadInt32();
                            if (intTimeStamp < 0)
                            {
                                intTimeStamp = 0;
                            }
                            flowCal_event.TimeStamp = Convert.ToUInt32(intTimeStamp);

                            flowCal_event.Table = binaryReader.ReadInt16();
                            flowCal_event.Item = binaryReader.ReadInt16();
                            flowCal_event.DataType = binaryReader.ReadChar();

                            // 'N' and 'D' both hold two doubles and 'A' two 8-byte texts, giving
                            // 25-byte records. 'S' is length-prefixed, and 'B' is a fixed 26-byte
                            // text, giving 35-byte records. Any other code returns false.
                            switch (flowCal_event.DataType)
                            {
                                case 'N':
                                    flowCal_event.dblOldValue = binaryReader.ReadDouble();
                                    flowCal_event.dblNewValue = binaryReader.ReadDouble();
                                    break;
                                case 'A':
                                    flowCal_event.strOldValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                    flowCal_event.strNewValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                    break;
                                case 'D':
                                    flowCal_event.dblOldValue = binaryReader.ReadDouble();
                                    flowCal_event.dblNewValue = binaryReader.ReadDouble();
                                    break;
                                case 'S':
                                    if (flowCal_event.Table == 99 && flowCal_event.Item == 99)
                                    {
                                        flowCal_event.Length = binaryReader.ReadInt16();
                                        flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                    }
                                    else
                                    {
                                        flowCal_event.Length = binaryReader.ReadInt16();
                                        flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                    }
                                    break;
                                case 'B':
                                    // Length is assigned rather than read, so a 'B' record has no
                                    // length prefix and its 26 bytes follow the type code
                                    // directly.
                                    flowCal_event.Length = 26;
                                    flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                    break;
                                default:
                                    return false;
                            }
                            flowCal_data.Events.Add(flowCal_event);
                        }
                    }
                }
                #endregion

                #region read alarm table
                // Alarm records keep the FlowCal_v5 shape: code 99 carries a length-prefixed text,
                // and any other code carries a state and a value. The timestamp, though, is a
                // signed Int32, clamped at zero like the event timestamps.
                if (flowCal_data.Terminator.MeterAlarmCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterAlarmStart, SeekOrigin.Begin);

                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.MeterAlarmStart)
                    {
                        for (int i = 0; i < flowCal_data.Terminator.MeterAlarmCount; i++)
                        {
                            FlowCal_Alarm flowCal_alarm = new FlowCal_Alarm();

                            int intTimeStamp = binaryReader.ReadInt32();
                            if (intTimeStamp < 0)
                            {
                                intTimeStamp = 0;
                            }
                            flowCal_alarm.TimeStamp = Convert.ToUInt32(intTimeStamp);

                            flowCal_alarm.AlarmCode = binaryReader.ReadInt16();

                            if (flowCal_alarm.AlarmCode == 99)
                            {
                                flowCal_alarm.AlarmType = 99;
                                flowCal_alarm.Length = binaryReader.ReadInt16();
                                flowCal_alarm.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_alarm.Length));
                            }
                            else
                            {
                                flowCal_alarm.AlarmType = 0;
                                flowCal_alarm.NewState = binaryReader.ReadInt16();
                                flowCal_alarm.fValue = binaryReader.ReadSingle();
                            }

                            flowCal_data.Alarms.Add(flowCal_alarm);

                        }
                    }
                }
                #endregion

                #region read periodic history
                // The terminator fixes the periodic history type for the whole table: 1 and 2 are
                // gas layouts, and 11, 12 and 13 are liquid layouts. Any other value returns false
                // on the first record.
                if (flowCal_data.Terminator.MeterPeriodicHistoryCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterPeriodicHistoryStart, SeekOrigin.Begin);
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.MeterPeriodicHistoryStart)
                    {
                        // Copied onto the history object so callers can see the type without
                        // reading the terminator.
                        flowCal_data.PeriodicFlowDataHistory.HistoryType = flowCal_data.Terminator.MeterPeriodicHistoryType;

                        for (int i = 0; i < flowCal_data.Terminator.MeterPeriodicHistoryCount; i++)
                        {
                            // Read on every pass but never changed inside the loop, so all records
                            // take the same branch.
                            int HistoryType = flowCal_data.PeriodicFlowDataHistory.HistoryType;

                            switch (HistoryType)
                            {
                                case 1:
                                    // Gas type 1 is 138 bytes: three Int32 timing fields, one
                                    // meter-dependent float, pressure and temperature, a
                                    // meter-dependent float pair, five floats, eight Int32 index
                                    // values including one meter-dependent pair, eight user floats
                                    // and two 11-byte texts.
                                    FlowCal_v7_HistoryGasType1 flowCal_v7_HistoryGasType1 = new FlowCal_v7_HistoryGasType1();

                                    // TimeStamp, Duration and FlowTime are Int32 values here,
                                    // where the FlowCal_v5 layout has a UInt32 timestamp, a float
                                    // flow time and no duration.
                                    flowCal_v7_HistoryGasType1.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.FlowTime = binaryReader.ReadInt32();

                                    // This first slot has no liquid arm: 'O'/'V' keep differential
                                    // pressure, 'C'/'P'/'T'/'U' keep pulses, and every other code
                                    // discards the four bytes.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType1.DifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType1.Pulses = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType1.Pressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.Temperature = binaryReader.ReadSingle();

                                    // For 'C' only the first float is kept, as RawMass, and the
                                    // second is read and dropped; unlisted codes drop both. Every
                                    // arm still consumes 8 bytes, ending at record offset 32.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType1.Extension = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType1.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType1.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType1.FlowFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType1.RawMass = binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    // Volume, Energy, Mass, MFactor and Fpv are floats at 32 to
                                    // 51, present for every meter type.
                                    flowCal_v7_HistoryGasType1.Volume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.Energy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.Mass = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.MFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.Fpv = binaryReader.ReadSingle();
                                    // Index values are Int32 counters here, where the FlowCal_v5
                                    // layout stores them as floats. The pulse pair sits at 52 and
                                    // 56.
                                    flowCal_v7_HistoryGasType1.PulseIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.PulseIndexEnd = binaryReader.ReadInt32();

                                    // The Int32 pair at 60 is the raw volume index for 'P'/'T'/'U'
                                    // and the raw mass index for 'C'. For 'O', 'V' and any other
                                    // code, eight bytes are read and dropped.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType1.RawVolumeIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType1.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType1.RawMassIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType1.RawMassIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        default:
                                            binaryReader.ReadInt32();
                                            binaryReader.ReadInt32();
                                            break;
                                    }

                                    // The corrected volume and mass index pairs fill 68 to 83 for
                                    // every meter type.
                                    flowCal_v7_HistoryGasType1.VolumeIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.VolumeIndexEnd = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.MassIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType1.MassIndexEnd = binaryReader.ReadInt32();
                                    // Eight user floats at 84 to 115 and two 11-byte texts at 116
                                    // to 137 complete the 138 bytes. The texts are one byte wider
                                    // than the user texts of the FlowCal_v5 layout.
                                    flowCal_v7_HistoryGasType1.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType1.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryGasType1.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    // Gas type 1 records go to their own list; for one file only
                                    // the list matching the terminator's type is filled.
                                    flowCal_data.PeriodicFlowDataHistory.HistoryGasType1Records.Add(flowCal_v7_HistoryGasType1);
                                    break;
                                case 2:
                                    // Gas type 2 is the 138-byte type-1 layout plus four gas
                                    // property floats and 24 component floats, 250 bytes per
                                    // record.
                                    FlowCal_v7_HistoryGasType2 flowCal_v7_HistoryGasType2 = new FlowCal_v7_HistoryGasType2();

                                    flowCal_v7_HistoryGasType2.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.FlowTime = binaryReader.ReadInt32();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType2.DifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.Pulses = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.Pressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Temperature = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType2.Extension = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType2.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType2.FlowFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType2.RawMass = binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.Volume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Energy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Mass = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.MFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Fpv = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.PulseIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.PulseIndexEnd = binaryReader.ReadInt32();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.RawVolumeIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType2.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType2.RawMassIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType2.RawMassIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        default:
                                            binaryReader.ReadInt32();
                                            binaryReader.ReadInt32();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.VolumeIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.VolumeIndexEnd = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.MassIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.MassIndexEnd = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryGasType2.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    // The four property floats at 138 to 153 come before the
                                    // composition in this layout.
                                    flowCal_v7_HistoryGasType2.RatioOfSpecificHeats = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Viscosity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.HeatingValue = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.RelativeDensity = binaryReader.ReadSingle();

                                    // Twenty-four component floats fill 154 to 249. In this order
                                    // Ethylene and Propylene follow Decane, and Oxygen, Water,
                                    // HydrogenSulfide and Helium come last.
                                    flowCal_v7_HistoryGasType2.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Methane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Ethane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Propane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Hexane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Heptane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Octane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Nonane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Decane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Ethylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Propylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Hydrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.CarbonMonoxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Argon = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Water = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Helium = binaryReader.ReadSingle();

                                    flowCal_data.PeriodicFlowDataHistory.HistoryGasType2Records.Add(flowCal_v7_HistoryGasType2);
                                    break;
                                case 11:
                                    // Liquid type 11 is 190 bytes and has no meter-type branch. It
                                    // holds three Int32 timing fields and seven density,
                                    // temperature and pressure floats. Four double triples of
                                    // value, start index and end index follow, then eight user
                                    // floats and two 11-byte texts.
                                    FlowCal_v7_HistoryLiquidType11 flowCal_v7_HistoryLiquidType11 = new FlowCal_v7_HistoryLiquidType11();

                                    flowCal_v7_HistoryLiquidType11.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType11.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType11.FlowTime = binaryReader.ReadInt32();

                                    // The seven floats fill 12 to 39. Observed and uncorrected
                                    // density and the density conditions come before the meter's
                                    // flowing density, temperature and pressure.
                                    flowCal_v7_HistoryLiquidType11.ObservedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.DensityTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.DensityPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UncorrectedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.MeterFlowingDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.MeterTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.MeterPressure = binaryReader.ReadSingle();

                                    // Indicated, gross and gross standard volume and mass each
                                    // come as a value, start index and end index in eight-byte
                                    // doubles, 96 bytes from 40 to 135.
                                    flowCal_v7_HistoryLiquidType11.IndicatedVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType11.GrossVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType11.GrossStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType11.Mass = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.MassIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType11.MassIndexEnd = binaryReader.ReadDouble();

                                    // Eight user floats at 136 to 167 and two 11-byte texts at 168
                                    // to 189 end the record at 190.
                                    flowCal_v7_HistoryLiquidType11.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType11.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryLiquidType11.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records.Add(flowCal_v7_HistoryLiquidType11);
                                    break;
                                case 12:
                                    // Liquid type 12 repeats the 190-byte type-11 layout. It then
                                    // adds net standard and SW double triples, two SW floats, a
                                    // meter-type double triple and twelve floats, 318 bytes in
                                    // all.
                                    FlowCal_v7_HistoryLiquidType12 flowCal_v7_HistoryLiquidType12 = new FlowCal_v7_HistoryLiquidType12();

                                    flowCal_v7_HistoryLiquidType12.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType12.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType12.FlowTime = binaryReader.ReadInt32();

                                    flowCal_v7_HistoryLiquidType12.ObservedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.DensityTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.DensityPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UncorrectedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.MeterFlowingDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.MeterTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.MeterPressure = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType12.IndicatedVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType12.GrossVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType12.GrossStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType12.Mass = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.MassIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.MassIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType12.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryLiquidType12.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    // The net standard volume triple starts at 190 and the SW
                                    // triple at 214. SWPercent and SWCorrection floats follow, so
                                    // the meter-type triple starts at 246.
                                    flowCal_v7_HistoryLiquidType12.NetStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType12.SWVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.SWIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.SWIndexEnd = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType12.SWPercent = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.SWCorrection = binaryReader.ReadSingle();

                                    // The three doubles at 246 depend on MeterType. They are
                                    // orifice differential, extension and C prime only for 'O',
                                    // and pulses with their start and end index for
                                    // 'C'/'P'/'T'/'U'. For any other code, 'V' included, they are
                                    // dropped. Every arm consumes 24 bytes.
                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                            flowCal_v7_HistoryLiquidType12.OrificeDifferential = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType12.OrificeExtension = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType12.OrificeCPrime = binaryReader.ReadDouble();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryLiquidType12.Pulses = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType12.PulseIndexStart = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType12.PulseIndexEnd = binaryReader.ReadDouble();
                                            break;
                                        default:
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            break;
                                    }

                                    // Ten floats fill 270 to 309: gas equivalent volume and
                                    // energy, the densitometer, meter and K factors,
                                    // EquilibriumVaporPressure, and the CTL, CPL, CTPL and CCF
                                    // values. Viscosity and SpecificHeatRatio then end the record
                                    // at 318.
                                    flowCal_v7_HistoryLiquidType12.GasEquivalentVolume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.GasEquivalentEnergy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.DensitometerFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.MeterFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.KFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.CTL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.CPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.CTPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.CCF = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType12.Viscosity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType12.SpecificHeatRatio = binaryReader.ReadSingle();

                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records.Add(flowCal_v7_HistoryLiquidType12);
                                    break;
                                case 13:
                                    // Liquid type 13 is the 318-byte type-12 layout plus 24
                                    // component floats, 414 bytes per record.
                                    FlowCal_v7_HistoryLiquidType13 flowCal_v7_HistoryLiquidType13 = new FlowCal_v7_HistoryLiquidType13();

                                    flowCal_v7_HistoryLiquidType13.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType13.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType13.FlowTime = binaryReader.ReadInt32();

                                    flowCal_v7_HistoryLiquidType13.ObservedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensityTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensityPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UncorrectedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterFlowingDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterPressure = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType13.IndicatedVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.GrossVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.Mass = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.MassIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.MassIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryLiquidType13.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    flowCal_v7_HistoryLiquidType13.NetStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.SWVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWIndexEnd = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWPercent = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.SWCorrection = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                            flowCal_v7_HistoryLiquidType13.OrificeDifferential = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.OrificeExtension = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.OrificeCPrime = binaryReader.ReadDouble();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryLiquidType13.Pulses = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.PulseIndexStart = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.PulseIndexEnd = binaryReader.ReadDouble();
                                            break;
                                        default:
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            break;
                                    }

                                    flowCal_v7_HistoryLiquidType13.GasEquivalentVolume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.GasEquivalentEnergy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensitometerFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.KFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CTL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CTPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CCF = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType13.Viscosity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.SpecificHeatRatio = binaryReader.ReadSingle();

                                    // The components fill 318 to 413 in the same order as gas type
                                    // 2: Ethylene and Propylene after Decane, and Oxygen through
                                    // Helium last.
                                    flowCal_v7_HistoryLiquidType13.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Methane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Ethane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Propane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Hexane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Heptane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Octane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Nonane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Decane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Ethylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Propylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Hydrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CarbonMonoxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Argon = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Water = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Helium = binaryReader.ReadSingle();

                                    flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Add(flowCal_v7_HistoryLiquidType13);
                                    break;
                                default:
                                    return false;
                            }
                        }
                    }
                }
                #endregion

                #region read alternate history
                // The alternate table has no type of its own: it reuses MeterPeriodicHistoryType
                // and accepts only 2 and 13. When the periodic type is 1, 11 or 12, any alternate
                // record makes the import return false.
                if (flowCal_data.Terminator.AlternateHistoryCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.AlternateHistoryStart, SeekOrigin.Begin);
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.AlternateHistoryStart)
                    {
                        // Set from the periodic type, so both history objects report the same type
                        // after import.
                        flowCal_data.AlternateFlowDataHistory.HistoryType = flowCal_data.Terminator.MeterPeriodicHistoryType;

                        for (int i = 0; i < flowCal_data.Terminator.AlternateHistoryCount; i++)
                        {
                            int HistoryType = flowCal_data.AlternateFlowDataHistory.HistoryType;

                            switch (HistoryType)
                            {
                                case 2:
                                    // The same 250-byte gas type 2 layout as the periodic table,
                                    // stored in AlternateFlowDataHistory instead.
                                    FlowCal_v7_HistoryGasType2 flowCal_v7_HistoryGasType2 = new FlowCal_v7_HistoryGasType2();

                                    flowCal_v7_HistoryGasType2.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.FlowTime = binaryReader.ReadInt32();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType2.DifferentialPressure = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.Pulses = binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.Pressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Temperature = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                        case 'V':
                                            flowCal_v7_HistoryGasType2.Extension = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType2.CPrime = binaryReader.ReadSingle();
                                            break;
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.RawVolume = binaryReader.ReadSingle();
                                            flowCal_v7_HistoryGasType2.FlowFactor = binaryReader.ReadSingle();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType2.RawMass = binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                        default:
                                            binaryReader.ReadSingle();
                                            binaryReader.ReadSingle();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.Volume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Energy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Mass = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.MFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Fpv = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.PulseIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.PulseIndexEnd = binaryReader.ReadInt32();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryGasType2.RawVolumeIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType2.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        case 'C':
                                            flowCal_v7_HistoryGasType2.RawMassIndexStart = binaryReader.ReadInt32();
                                            flowCal_v7_HistoryGasType2.RawMassIndexEnd = binaryReader.ReadInt32();
                                            break;
                                        default:
                                            binaryReader.ReadInt32();
                                            binaryReader.ReadInt32();
                                            break;
                                    }

                                    flowCal_v7_HistoryGasType2.VolumeIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.VolumeIndexEnd = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.MassIndexStart = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.MassIndexEnd = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryGasType2.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryGasType2.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    flowCal_v7_HistoryGasType2.RatioOfSpecificHeats = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Viscosity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.HeatingValue = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.RelativeDensity = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryGasType2.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Methane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Ethane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Propane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Hexane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Heptane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Octane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Nonane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Decane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Ethylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Propylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Hydrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.CarbonMonoxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Argon = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Water = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryGasType2.Helium = binaryReader.ReadSingle();

                                    flowCal_data.AlternateFlowDataHistory.HistoryGasType2Records.Add(flowCal_v7_HistoryGasType2);
                                    break;
                                case 13:
                                    // The same 414-byte liquid type 13 layout as the periodic
                                    // table, stored in AlternateFlowDataHistory.
                                    FlowCal_v7_HistoryLiquidType13 flowCal_v7_HistoryLiquidType13 = new FlowCal_v7_HistoryLiquidType13();

                                    flowCal_v7_HistoryLiquidType13.TimeStamp = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType13.Duration = binaryReader.ReadInt32();
                                    flowCal_v7_HistoryLiquidType13.FlowTime = binaryReader.ReadInt32();

                                    flowCal_v7_HistoryLiquidType13.ObservedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensityTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensityPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UncorrectedDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterFlowingDensity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterTemperature = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterPressure = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType13.IndicatedVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.GrossVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.Mass = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.MassIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.MassIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.UserDefined01 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined02 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined03 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined04 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined05 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined06 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined07 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined08 = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                    flowCal_v7_HistoryLiquidType13.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                    flowCal_v7_HistoryLiquidType13.NetStandardVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                    flowCal_v7_HistoryLiquidType13.SWVolume = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWIndexStart = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWIndexEnd = binaryReader.ReadDouble();
                                    flowCal_v7_HistoryLiquidType13.SWPercent = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.SWCorrection = binaryReader.ReadSingle();

                                    switch (flowCal_data.Configuration.MeterType)
                                    {
                                        case 'O':
                                            flowCal_v7_HistoryLiquidType13.OrificeDifferential = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.OrificeExtension = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.OrificeCPrime = binaryReader.ReadDouble();
                                            break;
                                        case 'C':
                                        case 'P':
                                        case 'T':
                                        case 'U':
                                            flowCal_v7_HistoryLiquidType13.Pulses = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.PulseIndexStart = binaryReader.ReadDouble();
                                            flowCal_v7_HistoryLiquidType13.PulseIndexEnd = binaryReader.ReadDouble();
                                            break;
                                        default:
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            binaryReader.ReadDouble();
                                            break;
                                    }

                                    flowCal_v7_HistoryLiquidType13.GasEquivalentVolume = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.GasEquivalentEnergy = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.DensitometerFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.MeterFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.KFactor = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CTL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CTPL = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CCF = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType13.Viscosity = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.SpecificHeatRatio = binaryReader.ReadSingle();

                                    flowCal_v7_HistoryLiquidType13.CarbonDioxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Nitrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Methane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Ethane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Propane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.IsoButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NButane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.IsoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.NeoPentane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Hexane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Heptane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Octane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Nonane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Decane = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Ethylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Propylene = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Hydrogen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.CarbonMonoxide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Argon = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Oxygen = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Water = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.HydrogenSulfide = binaryReader.ReadSingle();
                                    flowCal_v7_HistoryLiquidType13.Helium = binaryReader.ReadSingle();

                                    flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records.Add(flowCal_v7_HistoryLiquidType13);
                                    break;
                                default:
                                    return false;
                            }
                        }
                    }
                }
                #endregion

                #region read liquid product
                // Besides a positive count, the start must lie before the end of the stream. A
                // start at or beyond the length skips the products, and the import can still
                // return true.
                if (flowCal_data.Terminator.LiquidProductCount > 0 && flowCal_data.Terminator.LiquidProductStart < binaryReader.BaseStream.Length)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.LiquidProductStart, SeekOrigin.Begin);
                    if (binaryReader.BaseStream.Position == flowCal_data.Terminator.LiquidProductStart)
                    {
                        for (int i = 0; i < flowCal_data.Terminator.LiquidProductCount; i++)
                        {
                            // Each product is 128 bytes. An Int16 index, a 51-byte name and two
                            // Int32 values reach 61, then six one-byte unit or option codes
                            // interleaved with five floats reach 87.
                            FlowCal_v7_LiquidProduct flowCal_v7_LiquidProduct = new FlowCal_v7_LiquidProduct();

                            flowCal_v7_LiquidProduct.ProductIndex = binaryReader.ReadInt16();
                            flowCal_v7_LiquidProduct.ProductName = Encoding.UTF8.GetString(binaryReader.ReadBytes(51));
                            flowCal_v7_LiquidProduct.LiquidProductTable = binaryReader.ReadInt32();
                            flowCal_v7_LiquidProduct.LiquidProductType = binaryReader.ReadInt32();

                            flowCal_v7_LiquidProduct.TempBaseUnit = binaryReader.ReadChar();
                            flowCal_v7_LiquidProduct.TemperatureBase = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.CompressibilityOption = binaryReader.ReadChar();
                            flowCal_v7_LiquidProduct.CompressibilityFactor = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.CompressibilityFactorUnit = binaryReader.ReadChar();
                            flowCal_v7_LiquidProduct.BaseDensityOverride = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.DensityUnit = binaryReader.ReadChar();
                            flowCal_v7_LiquidProduct.Alpha = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.AlphaUnit = binaryReader.ReadChar();
                            flowCal_v7_LiquidProduct.EVP = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.EVPUnit = binaryReader.ReadChar();
                            // The one-byte Unused87 pad brings KFactor to offset 88; MeterFactor
                            // and DensityMeterFactor follow at 92 and 96.
                            flowCal_v7_LiquidProduct.Unused87 = Encoding.UTF8.GetString(binaryReader.ReadBytes(1));

                            flowCal_v7_LiquidProduct.KFactor = binaryReader.ReadSingle();
                            flowCal_v7_LiquidProduct.MeterFactor = binaryReader.ReadSingle();

                            flowCal_v7_LiquidProduct.DensityMeterFactor = binaryReader.ReadSingle();

                            // ProveDate and PycDate are raw Int32 values at 100 and 104, and the
                            // 20-byte Unused108 pad ends the record at 128.
                            flowCal_v7_LiquidProduct.ProveDate = binaryReader.ReadInt32();
                            flowCal_v7_LiquidProduct.PycDate = binaryReader.ReadInt32();

                            flowCal_v7_LiquidProduct.Unused108 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));

                            // Products are appended in file order, so list position follows record
                            // order in the file rather than ProductIndex.
                            flowCal_data.LiquidProducts.Add(flowCal_v7_LiquidProduct);
                        }
                    }
                }
                #endregion
                }

                return true;
            }
            catch (Exception Ex)
            {
                // Every exception in this overload becomes false, a seek outside the file or a
                // read past its end among them.
                String str = Ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Parses the FlowCal_v8 layout: the terminator grows to 395 bytes, the configuration block
        /// to 1024, and liquid history records may be followed by optional analysis blocks. The
        /// table loops do not compare the position with each table's start. Instead they check
        /// before every record that the position has not passed the end of the stream.
        /// </summary>
        public bool Import(string filename, out FlowCal_v8 flowCal_data)
        {
            flowCal_data = new FlowCal_v8();

            try
            {
                using (BinaryReader binaryReader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                #region read header
                // The same 79-byte header as the other layouts.
                flowCal_data.Header.Text = Encoding.UTF8.GetString(binaryReader.ReadBytes(77));
                flowCal_data.Header.CtrlZ = binaryReader.ReadChar();
                flowCal_data.Header.Version = binaryReader.ReadByte();
                #endregion

                #region read Terminator
                // The first 189 bytes repeat the FlowCal_v7 terminator. Six one-byte flags and a
                // 200-byte pad bring the total to 189 + 6 + 200 = 395, so seeking 395 back from
                // the end lands on the verifier.
                binaryReader.BaseStream.Seek(-395, SeekOrigin.End);

                flowCal_data.Terminator.Verifier = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                flowCal_data.Terminator.HostID = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                flowCal_data.Terminator.MeterHostTag = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                flowCal_data.Terminator.MeterConfigurationPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.MeterConfigurationStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.UserDefinedAttributesPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedAttributesStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.Unused52 = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedCharacteristicsPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.UserDefinedCharacteristicsStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterEventCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterEventStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterAlarmCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterAlarmStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.MeterPeriodicHistoryType = binaryReader.ReadInt16();
                flowCal_data.Terminator.HistoryStartTime = binaryReader.ReadInt32();
                flowCal_data.Terminator.HistoryEndTime = binaryReader.ReadInt32();
                flowCal_data.Terminator.DailyHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.DailyHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.UltrasonicHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.UltrasonicHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.LiquidProductCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.LiquidProductStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchReportCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchReportStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchCustomDataCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.BatchCustomDataStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlternateHistoryCount = binaryReader.ReadInt32();
                flowCal_data.Terminator.AlternateHistoryStart = binaryReader.ReadInt32();
                flowCal_data.Terminator.Unused140 = Encoding.UTF8.GetString(binaryReader.ReadBytes(24));
                flowCal_data.Terminator.Reserved164 = Encoding.UTF8.GetString(binaryReader.ReadBytes(25));

                // These six flags tell whether a volume and a mass analysis block follow each
                // liquid record in the periodic, alternate and batch tables. Only an exact
                // uppercase 'Y' means present.
                flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent = binaryReader.ReadChar();
                flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.AlternateHistoryLiquidVolumePresent = binaryReader.ReadChar();
                flowCal_data.Terminator.AlternateHistoryLiquidMassPresent = binaryReader.ReadChar();
                flowCal_data.Terminator.BatchReportLiquidVolumePresent = binaryReader.ReadChar();
                flowCal_data.Terminator.BatchReportLiquidMassPresent = binaryReader.ReadChar();
                // The 200-byte Unused195 pad ends the terminator at the end of the file; its name
                // matches the offset 189 + 6 = 195 where it starts.
                flowCal_data.Terminator.Unused195 = Encoding.UTF8.GetString(binaryReader.ReadBytes(200));
                #endregion

                #region read configuration
                if (flowCal_data.Terminator.MeterConfigurationPresent == (char)'Y')
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterConfigurationStart, SeekOrigin.Begin);
                    // The position is kept so it can be compared both with the requested start and
                    // with the file length.
                    long streamPosition = binaryReader.BaseStream.Position;

                    if (streamPosition == flowCal_data.Terminator.MeterConfigurationStart)
                    {
                        // Seeking past the end is allowed and leaves Position beyond Length; this
                        // check then stops the import with false instead of reading. A start
                        // exactly at the end passes, and the first read throws, which also ends in
                        // false.
                        if (streamPosition > binaryReader.BaseStream.Length) { return false; }
                        // Up to offset 626, the fields, widths and copied values are the same as
                        // in the FlowCal_v7 configuration block.
                        flowCal_data.Configuration.MeterNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                        flowCal_data.Configuration.Unused17 = Encoding.UTF8.GetString(binaryReader.ReadBytes(34));
                        flowCal_data.Configuration.MeterName = Encoding.UTF8.GetString(binaryReader.ReadBytes(49));
                        flowCal_data.Configuration.MeterType = binaryReader.ReadChar();
                        flowCal_data.Configuration.CalculationMethod = binaryReader.ReadChar();
                        flowCal_data.Configuration.DataResolution = binaryReader.ReadInt32();
                        flowCal_data.Configuration.DataSpan = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureMeasurement = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasPressureBase = binaryReader.ReadSingle();
                        flowCal_data.Configuration.GasTemperatureBase = binaryReader.ReadSingle();
                        flowCal_data.Configuration.AtmosphericPressure = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Altitude = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Latitude = binaryReader.ReadSingle();
                        flowCal_data.Configuration.LiquidProductIndex = binaryReader.ReadInt16();
                        flowCal_data.Configuration.Unused130 = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                        flowCal_data.Configuration.LiquidDensityMeterFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.FpvMethod = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused143 = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasFactorFwvInUse = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasFactorFwsInUse = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasFullWellStreamFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.FixedFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.GasEFMRelativeDensitySaturationCondition = binaryReader.ReadChar();
                        flowCal_data.Configuration.GasEFMHeatingValueSaturationCondition = binaryReader.ReadChar();
                        flowCal_data.Configuration.AlternateDataSpan = binaryReader.ReadChar();
                        flowCal_data.Configuration.HasDefaultTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.DefaultTemperature = binaryReader.ReadSingle();
                        flowCal_data.Configuration.ShrinkFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.StockTankDensity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.StockTankSWPercentage = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused174 = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                        flowCal_data.Configuration.GasNumberOfDials = binaryReader.ReadInt16();
                        flowCal_data.Configuration.LiquidTotalizerDigits = flowCal_data.Configuration.GasNumberOfDials;
                        flowCal_data.Configuration.PressureCompensated = binaryReader.ReadChar();
                        flowCal_data.Configuration.TemperatureCompensated = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused186 = binaryReader.ReadChar();
                        flowCal_data.Configuration.MeterFactorUsage = binaryReader.ReadChar();
                        flowCal_data.Configuration.MeterFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.KFactor = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PipeLength = binaryReader.ReadSingle();
                        flowCal_data.Configuration.MeterFactorCurveType = binaryReader.ReadChar();
                        flowCal_data.Configuration.FlowingPressureEnabled = binaryReader.ReadChar();
                        flowCal_data.Configuration.FlowingPressureEffect = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CalibrationPressure = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused210 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));
                        flowCal_data.Configuration.PipeDiameter = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PipeReferenceTemperature = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PipeMaterial = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused239 = binaryReader.ReadChar();
                        flowCal_data.Configuration.PlateConeDiameter = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PlateConeReferenceTemperature = binaryReader.ReadSingle();
                        flowCal_data.Configuration.PlateConeMaterial = binaryReader.ReadChar();
                        flowCal_data.Configuration.MeterTapType = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureTapLocation = binaryReader.ReadChar();
                        flowCal_data.Configuration.StaticPressureAverage = binaryReader.ReadChar();
                        flowCal_data.Configuration.ExtensionDefinition = binaryReader.ReadChar();
                        flowCal_data.Configuration.ExpansionFactorMethod = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused254 = Encoding.UTF8.GetString(binaryReader.ReadBytes(21));
                        flowCal_data.Configuration.FactorFaUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFbUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFgUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFpvUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFrUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorFtUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.FactorYUsed = binaryReader.ReadChar();
                        flowCal_data.Configuration.LowFlowCutoffSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.BackflowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.DPTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.SPTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureLowAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureHighAlarmSetpoint = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureCalibrationRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureCalibrationRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureTransducerRangeLow = binaryReader.ReadSingle();
                        flowCal_data.Configuration.TemperatureTransducerRangeHigh = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused362 = Encoding.UTF8.GetString(binaryReader.ReadBytes(3));
                        flowCal_data.Configuration.FlowComputerID = Encoding.UTF8.GetString(binaryReader.ReadBytes(17));
                        flowCal_data.Configuration.MeterSerialNumber = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                        flowCal_data.Configuration.FirstDeliveryDate = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                        flowCal_data.Configuration.PowerSource = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveAnalysis = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveGravity = binaryReader.ReadChar();
                        flowCal_data.Configuration.LiveTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.FittingType = binaryReader.ReadChar();
                        flowCal_data.Configuration.ContractHour = binaryReader.ReadInt16();
                        flowCal_data.Configuration.ContractDay = binaryReader.ReadInt16();
                        flowCal_data.Configuration.MeterAccessDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.ColdStartDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.WarmStartDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.HasRTD = binaryReader.ReadChar();
                        flowCal_data.Configuration.UseRTD = binaryReader.ReadChar();
                        flowCal_data.Configuration.Rotation = binaryReader.ReadInt32();
                        flowCal_data.Configuration.ChartIndicator = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused433 = Encoding.UTF8.GetString(binaryReader.ReadBytes(21));
                        flowCal_data.Configuration.SampleDate = binaryReader.ReadInt32();
                        flowCal_data.Configuration.SampleType = binaryReader.ReadChar();
                        flowCal_data.Configuration.Unused459 = binaryReader.ReadChar();
                        flowCal_data.Configuration.HeatingValue = binaryReader.ReadSingle();
                        flowCal_data.Configuration.RelativeDensity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Viscosity = binaryReader.ReadSingle();
                        flowCal_data.Configuration.RatioOfSpecificHeats = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CarbonDioxide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Nitrogen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Methane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Ethane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Propane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.IsoButane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NButane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.IsoPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.NeoPentane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Hexane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Heptane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Octane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Nonane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Decane = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Oxygen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Water = binaryReader.ReadSingle();
                        flowCal_data.Configuration.HydrogenSulfide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Helium = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Hydrogen = binaryReader.ReadSingle();
                        flowCal_data.Configuration.CarbonMonoxide = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Argon = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Ethylene = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Propylene = binaryReader.ReadSingle();
                        flowCal_data.Configuration.WaterContent = binaryReader.ReadSingle();
                        flowCal_data.Configuration.HydrogenSulfideContent = binaryReader.ReadSingle();
                        flowCal_data.Configuration.Unused580 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));
                        flowCal_data.Configuration.UnitForDifferentialPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForStaticPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForUncorrectedVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForCorrectedVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForGasEquivalentVolume = flowCal_data.Configuration.UnitForCorrectedVolume;
                        flowCal_data.Configuration.UnitForEnergy = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForGasEquivalentEnergy = flowCal_data.Configuration.UnitForEnergy;
                        flowCal_data.Configuration.UnitForTemperatureBase = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPressureBase = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForAtmosphericPressure = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForGasKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMassKFactor = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForOrificeReferenceTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeReferenceTemperature = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForOrificeDiameter = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeDiameter = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForViscosity = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMassHeatingValue = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForPipeLength = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForMass = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForObservedDensity = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidIndicatedVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidGrossVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidGrossStandardVolume = binaryReader.ReadChar();
                        flowCal_data.Configuration.UnitForLiquidNetStandardVolume = binaryReader.ReadChar();
                        // The trailing pad is 398 bytes here instead of 20, so the block is 626 +
                        // 398 = 1024 bytes.
                        flowCal_data.Configuration.Unused626 = Encoding.UTF8.GetString(binaryReader.ReadBytes(398));
                    }
                }
                #endregion

                #region read event table
                // The seek result is not compared with MeterEventStart here. Instead, each pass
                // stops with false once the position is beyond the stream length.
                if (flowCal_data.Terminator.MeterEventCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterEventStart, SeekOrigin.Begin);

                    for (int i = 0; i < flowCal_data.Terminator.MeterEventCount; i++)
                    {
                        // A position equal to the length passes this check. The next read then
                        // throws EndOfStreamException and the catch returns false, so both cases
                        // end the same way.
                        if (binaryReader.BaseStream.Position > binaryReader.BaseStream.Length) { return false; }

                        FlowCal_Event flowCal_event = new FlowCal_Event();

                        int intTimeStamp = binaryReader.ReadInt32();
                        if (intTimeStamp < 0)
                        {
                            intTimeStamp = 0;
                        }
                        flowCal_event.TimeStamp = Convert.ToUInt32(intTimeStamp);

                        flowCal_event.Table = binaryReader.ReadInt16();
                        flowCal_event.Item = binaryReader.ReadInt16();
                        flowCal_event.DataType = binaryReader.ReadChar();

                        // Accepted codes are 'N', 'A', 'D' and 'S'. A 'B' record, which the
                        // FlowCal_v7 overload reads as 26 bytes, returns false here.
                        switch (flowCal_event.DataType)
                        {
                            case 'N':
                                flowCal_event.dblOldValue = binaryReader.ReadDouble();
                                flowCal_event.dblNewValue = binaryReader.ReadDouble();
                                break;
                            case 'A':
                                flowCal_event.strOldValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                flowCal_event.strNewValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(8));
                                break;
                            case 'D':
                                flowCal_event.dblOldValue = binaryReader.ReadDouble();
                                flowCal_event.dblNewValue = binaryReader.ReadDouble();
                                break;
                            case 'S':
                                // An Int16 byte count, then that many bytes, for every table and
                                // item. For example, a count of 40 makes the record 9 + 2 + 40 =
                                // 51 bytes.
                                flowCal_event.Length = binaryReader.ReadInt16();
                                flowCal_event.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_event.Length));
                                break;
                            default:
                                return false;
                        }
                        flowCal_data.Events.Add(flowCal_event);
                    }
                }
                #endregion

                #region read alarm table
                // Alarms follow the FlowCal_v7 layout record for record, with the per-record
                // position check added.
                if (flowCal_data.Terminator.MeterAlarmCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterAlarmStart, SeekOrigin.Begin);

                    for (int i = 0; i < flowCal_data.Terminator.MeterAlarmCount; i++)
                    {
                        if (binaryReader.BaseStream.Position > binaryReader.BaseStream.Length) { return false; }

                        FlowCal_Alarm flowCal_alarm = new FlowCal_Alarm();

                        int intTimeStamp = binaryReader.ReadInt32();
                        if (intTimeStamp < 0)
                        {
                            intTimeStamp = 0;
                        }
                        flowCal_alarm.TimeStamp = Convert.ToUInt32(intTimeStamp);

                        flowCal_alarm.AlarmCode = binaryReader.ReadInt16();

                        if (flowCal_alarm.AlarmCode == 99)
                        {
                            flowCal_alarm.AlarmType = 99;
                            flowCal_alarm.Length = binaryReader.ReadInt16();
                            flowCal_alarm.strValue = Encoding.UTF8.GetString(binaryReader.ReadBytes(flowCal_alarm.Length));
                        }
                        else
                        {
                            flowCal_alarm.AlarmType = 0;
                            flowCal_alarm.NewState = binaryReader.ReadInt16();
                            flowCal_alarm.fValue = binaryReader.ReadSingle();
                        }

                        flowCal_data.Alarms.Add(flowCal_alarm);

                    }
                }
                #endregion

                #region read periodic history
                // Periodic history accepts types 1, 2, 11, 12 and 13. The history type and both
                // analysis flags are copied onto the history object before the loop, so callers
                // can read them without the terminator.
                if (flowCal_data.Terminator.MeterPeriodicHistoryCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.MeterPeriodicHistoryStart, SeekOrigin.Begin);
                    flowCal_data.PeriodicFlowDataHistory.HistoryType = flowCal_data.Terminator.MeterPeriodicHistoryType;
                    // Each flag becomes true only for an exact 'Y'.
                    flowCal_data.PeriodicFlowDataHistory.LiquidVolumePresent = flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent == 'Y';
                    flowCal_data.PeriodicFlowDataHistory.LiquidMassPresent = flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent == 'Y';

                    for (int i = 0; i < flowCal_data.Terminator.MeterPeriodicHistoryCount; i++)
                    {
                        if (binaryReader.BaseStream.Position > binaryReader.BaseStream.Length) { return false; }
                        int HistoryType = flowCal_data.PeriodicFlowDataHistory.HistoryType;

                        switch (HistoryType)
                        {
                            case 1:
                                // Gas type 1 is the 138-byte FlowCal_v7 layout plus
                                // GasDifferentialPressureY and a 44-byte pad, 186 bytes per
                                // record.
                                FlowCal_v8_HistoryGasType1 flowCal_v8_HistoryGasType1 = new FlowCal_v8_HistoryGasType1();

                                flowCal_v8_HistoryGasType1.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.FlowTime = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType1.DifferentialPressure = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType1.Pulses = binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType1.Pressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.Temperature = binaryReader.ReadSingle();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType1.Extension = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType1.CPrime = binaryReader.ReadSingle();
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType1.RawVolume = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType1.FlowFactor = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType1.RawMass = binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType1.Volume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.Energy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.Mass = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.MFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.Fpv = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.PulseIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.PulseIndexEnd = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType1.RawVolumeIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType1.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType1.RawMassIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType1.RawMassIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    default:
                                        binaryReader.ReadInt32();
                                        binaryReader.ReadInt32();
                                        break;
                                }

                                flowCal_v8_HistoryGasType1.VolumeIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.VolumeIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.MassIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.MassIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType1.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryGasType1.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                // GasDifferentialPressureY is a float at 138, right after the user
                                // texts, and the 44-byte pad ends the record at 186.
                                flowCal_v8_HistoryGasType1.GasDifferentialPressureY = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType1.Unused138 = Encoding.UTF8.GetString(binaryReader.ReadBytes(44));

                                flowCal_data.PeriodicFlowDataHistory.HistoryGasType1Records.Add(flowCal_v8_HistoryGasType1);
                                break;
                            case 2:
                                // Gas type 2 is the 186-byte gas type 1 plus four property floats
                                // and 24 component floats, 298 bytes per record. Gas records never
                                // carry analysis blocks.
                                FlowCal_v8_HistoryGasType2 flowCal_v8_HistoryGasType2 = new FlowCal_v8_HistoryGasType2();

                                flowCal_v8_HistoryGasType2.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.FlowTime = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType2.DifferentialPressure = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.Pulses = binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.Pressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Temperature = binaryReader.ReadSingle();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType2.Extension = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType2.CPrime = binaryReader.ReadSingle();
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.RawVolume = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType2.FlowFactor = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType2.RawMass = binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.Volume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Energy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Mass = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.MFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Fpv = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.PulseIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.PulseIndexEnd = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.RawVolumeIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType2.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType2.RawMassIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType2.RawMassIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    default:
                                        binaryReader.ReadInt32();
                                        binaryReader.ReadInt32();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.VolumeIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.VolumeIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.MassIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.MassIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryGasType2.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryGasType2.GasDifferentialPressureY = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Unused138 = Encoding.UTF8.GetString(binaryReader.ReadBytes(44));

                                // The property and composition floats start at 186, after the pad,
                                // rather than at 138 as in the FlowCal_v7 layout.
                                flowCal_v8_HistoryGasType2.RatioOfSpecificHeats = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Viscosity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.HeatingValue = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.RelativeDensity = binaryReader.ReadSingle();

                                flowCal_v8_HistoryGasType2.CarbonDioxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Nitrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Methane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Ethane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Propane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.IsoButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.IsoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NeoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Hexane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Heptane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Octane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Nonane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Decane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Ethylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Propylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Hydrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.CarbonMonoxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Argon = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Oxygen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Water = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.HydrogenSulfide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Helium = binaryReader.ReadSingle();

                                flowCal_data.PeriodicFlowDataHistory.HistoryGasType2Records.Add(flowCal_v8_HistoryGasType2);
                                break;
                            case 11:
                                // Liquid type 11 is the 190-byte FlowCal_v7 layout plus two
                                // density floats, an Int16, a float and a 186-byte pad: 390 bytes
                                // before any analysis blocks.
                                FlowCal_v8_HistoryLiquidType11 flowCal_v8_HistoryLiquidType11 = new FlowCal_v8_HistoryLiquidType11();

                                flowCal_v8_HistoryLiquidType11.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType11.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType11.FlowTime = binaryReader.ReadInt32();

                                flowCal_v8_HistoryLiquidType11.ObservedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.DensityTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.DensityPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UncorrectedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.MeterFlowingDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.MeterTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.MeterPressure = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType11.IndicatedVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType11.GrossVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType11.GrossStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType11.Mass = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.MassIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType11.MassIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType11.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryLiquidType11.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                // The two density floats start at 190, ProductIndex is an Int16 at
                                // 198 and CoriolisDriveGain a float at 200, leaving the pad at 204
                                // to 389.
                                flowCal_v8_HistoryLiquidType11.ObservedDensityInRelativeDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.ObservedDensityInAPIDegrees = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.ProductIndex = binaryReader.ReadInt16();
                                flowCal_v8_HistoryLiquidType11.CoriolisDriveGain = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType11.Unused = Encoding.UTF8.GetString(binaryReader.ReadBytes(186));

                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType11Records.Add(flowCal_v8_HistoryLiquidType11);
                                // When flagged, the analysis blocks follow the record inline,
                                // volume block before mass block, so the next history record
                                // starts only after them. The flags are read once from the
                                // terminator, so either every liquid record in the table has a
                                // block or none does. The n-th analysis entry therefore belongs to
                                // the n-th liquid record.
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Add(ReadLiquidVolumeAnalysis(binaryReader));
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Add(ReadLiquidMassAnalysis(binaryReader));
                                break;
                            case 12:
                                // Liquid type 12 puts the same 200 bytes of type-11 additions
                                // right after the user texts. It then continues with the
                                // FlowCal_v7 type-12 tail, 518 bytes before analysis blocks.
                                FlowCal_v8_HistoryLiquidType12 flowCal_v8_HistoryLiquidType12 = new FlowCal_v8_HistoryLiquidType12();

                                flowCal_v8_HistoryLiquidType12.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType12.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType12.FlowTime = binaryReader.ReadInt32();

                                flowCal_v8_HistoryLiquidType12.ObservedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.DensityTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.DensityPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UncorrectedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.MeterFlowingDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.MeterTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.MeterPressure = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType12.IndicatedVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType12.GrossVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType12.GrossStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType12.Mass = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.MassIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.MassIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType12.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryLiquidType12.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                flowCal_v8_HistoryLiquidType12.ObservedDensityInRelativeDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.ObservedDensityInAPIDegrees = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.ProductIndex = binaryReader.ReadInt16();
                                flowCal_v8_HistoryLiquidType12.CoriolisDriveGain = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.Unused = Encoding.UTF8.GetString(binaryReader.ReadBytes(186));

                                // The net standard volume triple now starts at 390, after the
                                // 186-byte pad, and the meter-type triple at 446.
                                flowCal_v8_HistoryLiquidType12.NetStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType12.SWVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.SWIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.SWIndexEnd = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType12.SWPercent = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.SWCorrection = binaryReader.ReadSingle();

                                // The same 24-byte meter-type triple as the FlowCal_v7 layout:
                                // orifice values only for 'O', pulse values for 'C'/'P'/'T'/'U',
                                // dropped otherwise.
                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        flowCal_v8_HistoryLiquidType12.OrificeDifferential = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType12.OrificeExtension = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType12.OrificeCPrime = binaryReader.ReadDouble();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryLiquidType12.Pulses = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType12.PulseIndexStart = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType12.PulseIndexEnd = binaryReader.ReadDouble();
                                        break;
                                    default:
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        break;
                                }

                                // Twelve floats from 470 end the record at 518.
                                flowCal_v8_HistoryLiquidType12.GasEquivalentVolume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.GasEquivalentEnergy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.DensitometerFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.MeterFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.KFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.CTL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.CPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.CTPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.CCF = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType12.Viscosity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType12.SpecificHeatRatio = binaryReader.ReadSingle();

                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType12Records.Add(flowCal_v8_HistoryLiquidType12);
                                // Type-12 records take analysis blocks under the same periodic
                                // flags as type 11.
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Add(ReadLiquidVolumeAnalysis(binaryReader));
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Add(ReadLiquidMassAnalysis(binaryReader));
                                break;
                            case 13:
                                // Liquid type 13 is type 12 plus the FlowCal_v7 layout's 24
                                // components and Butylene: 518 + 96 + 4 = 618 bytes before
                                // analysis blocks.
                                FlowCal_v8_HistoryLiquidType13 flowCal_v8_HistoryLiquidType13 = new FlowCal_v8_HistoryLiquidType13();

                                flowCal_v8_HistoryLiquidType13.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType13.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType13.FlowTime = binaryReader.ReadInt32();

                                flowCal_v8_HistoryLiquidType13.ObservedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensityTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensityPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UncorrectedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterFlowingDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterPressure = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType13.IndicatedVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.GrossVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.GrossStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.Mass = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.MassIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.MassIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryLiquidType13.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                flowCal_v8_HistoryLiquidType13.ObservedDensityInRelativeDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.ObservedDensityInAPIDegrees = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.ProductIndex = binaryReader.ReadInt16();
                                flowCal_v8_HistoryLiquidType13.CoriolisDriveGain = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Unused = Encoding.UTF8.GetString(binaryReader.ReadBytes(186));

                                flowCal_v8_HistoryLiquidType13.NetStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.SWVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWIndexEnd = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWPercent = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.SWCorrection = binaryReader.ReadSingle();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        flowCal_v8_HistoryLiquidType13.OrificeDifferential = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.OrificeExtension = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.OrificeCPrime = binaryReader.ReadDouble();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryLiquidType13.Pulses = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.PulseIndexStart = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.PulseIndexEnd = binaryReader.ReadDouble();
                                        break;
                                    default:
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        break;
                                }

                                flowCal_v8_HistoryLiquidType13.GasEquivalentVolume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.GasEquivalentEnergy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensitometerFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.KFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CTL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CTPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CCF = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType13.Viscosity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.SpecificHeatRatio = binaryReader.ReadSingle();

                                // The components start at 518 in the FlowCal_v7 order.
                                flowCal_v8_HistoryLiquidType13.CarbonDioxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Nitrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Methane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Ethane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Propane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.IsoButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.IsoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NeoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Hexane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Heptane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Octane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Nonane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Decane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Ethylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Propylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Hydrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CarbonMonoxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Argon = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Oxygen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Water = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.HydrogenSulfide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Helium = binaryReader.ReadSingle();
                                // Butylene appears only in this layout and is the last field, at
                                // 614, after Helium.
                                flowCal_v8_HistoryLiquidType13.Butylene = binaryReader.ReadSingle();

                                flowCal_data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Add(flowCal_v8_HistoryLiquidType13);
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidVolumePresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Add(ReadLiquidVolumeAnalysis(binaryReader));
                                if (flowCal_data.Terminator.PeriodicHistoryLiquidMassPresent == 'Y') flowCal_data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Add(ReadLiquidMassAnalysis(binaryReader));
                                break;
                            default:
                                return false;
                        }
                    }
                }
                #endregion

                #region read alternate history
                // The alternate table again reuses the periodic history type and accepts only 2
                // and 13, but takes its analysis flags from the alternate entries of the
                // terminator.
                if (flowCal_data.Terminator.AlternateHistoryCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.AlternateHistoryStart, SeekOrigin.Begin);
                    flowCal_data.AlternateFlowDataHistory.HistoryType = flowCal_data.Terminator.MeterPeriodicHistoryType;
                    flowCal_data.AlternateFlowDataHistory.LiquidVolumePresent = flowCal_data.Terminator.AlternateHistoryLiquidVolumePresent == 'Y';
                    flowCal_data.AlternateFlowDataHistory.LiquidMassPresent = flowCal_data.Terminator.AlternateHistoryLiquidMassPresent == 'Y';

                    for (int i = 0; i < flowCal_data.Terminator.AlternateHistoryCount; i++)
                    {
                        if (binaryReader.BaseStream.Position > binaryReader.BaseStream.Length) { return false; }
                        int HistoryType = flowCal_data.AlternateFlowDataHistory.HistoryType;

                        switch (HistoryType)
                        {
                            case 2:
                                // The same 298-byte gas type 2 layout as the periodic table.
                                FlowCal_v8_HistoryGasType2 flowCal_v8_HistoryGasType2 = new FlowCal_v8_HistoryGasType2();

                                flowCal_v8_HistoryGasType2.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.FlowTime = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType2.DifferentialPressure = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.Pulses = binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.Pressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Temperature = binaryReader.ReadSingle();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                    case 'V':
                                        flowCal_v8_HistoryGasType2.Extension = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType2.CPrime = binaryReader.ReadSingle();
                                        break;
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.RawVolume = binaryReader.ReadSingle();
                                        flowCal_v8_HistoryGasType2.FlowFactor = binaryReader.ReadSingle();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType2.RawMass = binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                    default:
                                        binaryReader.ReadSingle();
                                        binaryReader.ReadSingle();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.Volume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Energy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Mass = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.MFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Fpv = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.PulseIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.PulseIndexEnd = binaryReader.ReadInt32();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryGasType2.RawVolumeIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType2.RawVolumeIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    case 'C':
                                        flowCal_v8_HistoryGasType2.RawMassIndexStart = binaryReader.ReadInt32();
                                        flowCal_v8_HistoryGasType2.RawMassIndexEnd = binaryReader.ReadInt32();
                                        break;
                                    default:
                                        binaryReader.ReadInt32();
                                        binaryReader.ReadInt32();
                                        break;
                                }

                                flowCal_v8_HistoryGasType2.VolumeIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.VolumeIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.MassIndexStart = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.MassIndexEnd = binaryReader.ReadInt32();
                                flowCal_v8_HistoryGasType2.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryGasType2.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryGasType2.GasDifferentialPressureY = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Unused138 = Encoding.UTF8.GetString(binaryReader.ReadBytes(44));

                                flowCal_v8_HistoryGasType2.RatioOfSpecificHeats = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Viscosity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.HeatingValue = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.RelativeDensity = binaryReader.ReadSingle();

                                flowCal_v8_HistoryGasType2.CarbonDioxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Nitrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Methane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Ethane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Propane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.IsoButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.IsoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.NeoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Hexane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Heptane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Octane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Nonane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Decane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Ethylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Propylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Hydrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.CarbonMonoxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Argon = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Oxygen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Water = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.HydrogenSulfide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryGasType2.Helium = binaryReader.ReadSingle();

                                flowCal_data.AlternateFlowDataHistory.HistoryGasType2Records.Add(flowCal_v8_HistoryGasType2);
                                break;
                            case 13:
                                // The same 618-byte liquid type 13 layout as the periodic table.
                                FlowCal_v8_HistoryLiquidType13 flowCal_v8_HistoryLiquidType13 = new FlowCal_v8_HistoryLiquidType13();

                                flowCal_v8_HistoryLiquidType13.TimeStamp = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType13.Duration = binaryReader.ReadInt32();
                                flowCal_v8_HistoryLiquidType13.FlowTime = binaryReader.ReadInt32();

                                flowCal_v8_HistoryLiquidType13.ObservedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensityTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensityPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UncorrectedDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterFlowingDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterTemperature = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterPressure = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType13.IndicatedVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.IndicatedVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.IndicatedVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.GrossVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.GrossStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.GrossStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.Mass = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.MassIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.MassIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.UserDefined01 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined02 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined03 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined04 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined05 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined06 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined07 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined08 = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.UserDefined09 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));
                                flowCal_v8_HistoryLiquidType13.UserDefined10 = Encoding.UTF8.GetString(binaryReader.ReadBytes(11));

                                flowCal_v8_HistoryLiquidType13.ObservedDensityInRelativeDensity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.ObservedDensityInAPIDegrees = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.ProductIndex = binaryReader.ReadInt16();
                                flowCal_v8_HistoryLiquidType13.CoriolisDriveGain = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Unused = Encoding.UTF8.GetString(binaryReader.ReadBytes(186));

                                flowCal_v8_HistoryLiquidType13.NetStandardVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.NetStandardVolumeIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.NetStandardVolumeIndexEnd = binaryReader.ReadDouble();

                                flowCal_v8_HistoryLiquidType13.SWVolume = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWIndexStart = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWIndexEnd = binaryReader.ReadDouble();
                                flowCal_v8_HistoryLiquidType13.SWPercent = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.SWCorrection = binaryReader.ReadSingle();

                                switch (flowCal_data.Configuration.MeterType)
                                {
                                    case 'O':
                                        flowCal_v8_HistoryLiquidType13.OrificeDifferential = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.OrificeExtension = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.OrificeCPrime = binaryReader.ReadDouble();
                                        break;
                                    case 'C':
                                    case 'P':
                                    case 'T':
                                    case 'U':
                                        flowCal_v8_HistoryLiquidType13.Pulses = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.PulseIndexStart = binaryReader.ReadDouble();
                                        flowCal_v8_HistoryLiquidType13.PulseIndexEnd = binaryReader.ReadDouble();
                                        break;
                                    default:
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        binaryReader.ReadDouble();
                                        break;
                                }

                                flowCal_v8_HistoryLiquidType13.GasEquivalentVolume = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.GasEquivalentEnergy = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.DensitometerFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.MeterFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.KFactor = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.EquilibriumVaporPressure = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CTL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CTPL = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CCF = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType13.Viscosity = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.SpecificHeatRatio = binaryReader.ReadSingle();

                                flowCal_v8_HistoryLiquidType13.CarbonDioxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Nitrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Methane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Ethane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Propane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.IsoButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NButane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.IsoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.NeoPentane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Hexane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Heptane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Octane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Nonane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Decane = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Ethylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Propylene = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Hydrogen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.CarbonMonoxide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Argon = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Oxygen = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Water = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.HydrogenSulfide = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Helium = binaryReader.ReadSingle();
                                flowCal_v8_HistoryLiquidType13.Butylene = binaryReader.ReadSingle();

                                flowCal_data.AlternateFlowDataHistory.HistoryLiquidType13Records.Add(flowCal_v8_HistoryLiquidType13);
                                // Here the alternate flags, not the periodic ones, decide whether
                                // analysis blocks follow each record, and the blocks go to the
                                // alternate history's lists.
                                if (flowCal_data.Terminator.AlternateHistoryLiquidVolumePresent == 'Y') flowCal_data.AlternateFlowDataHistory.LiquidVolumeAnalysisRecords.Add(ReadLiquidVolumeAnalysis(binaryReader));
                                if (flowCal_data.Terminator.AlternateHistoryLiquidMassPresent == 'Y') flowCal_data.AlternateFlowDataHistory.LiquidMassAnalysisRecords.Add(ReadLiquidMassAnalysis(binaryReader));
                                break;
                            default:
                                return false;
                        }
                    }
                }
                #endregion

                #region read liquid product
                // Only the count is checked before seeking. A start beyond the file is then caught
                // by the per-record position check, so the import returns false where the
                // FlowCal_v7 overload skips the products.
                if (flowCal_data.Terminator.LiquidProductCount > 0)
                {
                    binaryReader.BaseStream.Seek(flowCal_data.Terminator.LiquidProductStart, SeekOrigin.Begin);
                    for (int i = 0; i < flowCal_data.Terminator.LiquidProductCount; i++)
                    {
                        if (binaryReader.BaseStream.Position > binaryReader.BaseStream.Length) { return false; }

                        // Each product uses the same 128-byte layout as the FlowCal_v7 overload.
                        FlowCal_v8_LiquidProduct flowCal_v8_LiquidProduct = new FlowCal_v8_LiquidProduct();

                        flowCal_v8_LiquidProduct.ProductIndex = binaryReader.ReadInt16();
                        flowCal_v8_LiquidProduct.ProductName = Encoding.UTF8.GetString(binaryReader.ReadBytes(51));
                        flowCal_v8_LiquidProduct.LiquidProductTable = binaryReader.ReadInt32();
                        flowCal_v8_LiquidProduct.LiquidProductType = binaryReader.ReadInt32();

                        flowCal_v8_LiquidProduct.TempBaseUnit = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.TemperatureBase = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.CompressibilityOption = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.CompressibilityFactor = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.CompressibilityFactorUnit = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.BaseDensityOverride = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.DensityUnit = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.Alpha = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.AlphaUnit = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.EVP = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.EVPUnit = binaryReader.ReadChar();
                        flowCal_v8_LiquidProduct.Unused87 = Encoding.UTF8.GetString(binaryReader.ReadBytes(1));

                        flowCal_v8_LiquidProduct.KFactor = binaryReader.ReadSingle();
                        flowCal_v8_LiquidProduct.MeterFactor = binaryReader.ReadSingle();

                        flowCal_v8_LiquidProduct.DensityMeterFactor = binaryReader.ReadSingle();

                        flowCal_v8_LiquidProduct.ProveDate = binaryReader.ReadInt32();
                        flowCal_v8_LiquidProduct.PycDate = binaryReader.ReadInt32();

                        flowCal_v8_LiquidProduct.Unused108 = Encoding.UTF8.GetString(binaryReader.ReadBytes(20));

                        flowCal_data.LiquidProducts.Add(flowCal_v8_LiquidProduct);
                    }
                }
                #endregion
                }

                return true;
            }
            catch (Exception Ex)
            {
                // Exceptions from the analysis readers also land here, since they run inside the
                // same try.
                String str = Ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Reads one volume analysis block at the current position: 25 component floats, 100 bytes,
        /// then skips FlowCal_v8_LiquidVolumeAnalysis.Unused_Size bytes so the reader stops where
        /// the next history record begins. It is called only right after a liquid history record
        /// whose table flag is 'Y', and it does no seek of its own.
        /// </summary>
        private FlowCal_v8_LiquidVolumeAnalysis ReadLiquidVolumeAnalysis(BinaryReader binaryReader)
        {
            FlowCal_v8_LiquidVolumeAnalysis liquidVolumeAnalysis = new FlowCal_v8_LiquidVolumeAnalysis();
            // The order here differs from the history records. Oxygen through Helium follow
            // Decane, then come Hydrogen, CarbonMonoxide and Argon, and Ethylene, Propylene and
            // Butylene close the list.
            liquidVolumeAnalysis.CarbonDioxide = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Nitrogen = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Methane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Ethane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Propane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.IsoButane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.NButane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.IsoPentane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.NPentane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.NeoPentane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Hexane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Heptane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Octane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Nonane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Decane = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Oxygen = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Water = binaryReader.ReadSingle();
            liquidVolumeAnalysis.HydrogenSulfide = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Helium = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Hydrogen = binaryReader.ReadSingle();
            liquidVolumeAnalysis.CarbonMonoxide = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Argon = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Ethylene = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Propylene = binaryReader.ReadSingle();
            liquidVolumeAnalysis.Butylene = binaryReader.ReadSingle();
            // The pad bytes are read and dropped. The skip length has to match the file's pad for
            // the following record to start in the right place.
            binaryReader.ReadBytes(FlowCal_v8_LiquidVolumeAnalysis.Unused_Size);
            return liquidVolumeAnalysis;
        }

        /// <summary>
        /// Reads one mass analysis block with the same 25-float order and 100-byte body as the
        /// volume block, then skips FlowCal_v8_LiquidMassAnalysis.Unused_Size bytes. When both
        /// flags are 'Y', it is called after the volume block.
        /// </summary>
        private FlowCal_v8_LiquidMassAnalysis ReadLiquidMassAnalysis(BinaryReader binaryReader)
        {
            FlowCal_v8_LiquidMassAnalysis liquidMassAnalysis = new FlowCal_v8_LiquidMassAnalysis();
            liquidMassAnalysis.CarbonDioxide = binaryReader.ReadSingle();
            liquidMassAnalysis.Nitrogen = binaryReader.ReadSingle();
            liquidMassAnalysis.Methane = binaryReader.ReadSingle();
            liquidMassAnalysis.Ethane = binaryReader.ReadSingle();
            liquidMassAnalysis.Propane = binaryReader.ReadSingle();
            liquidMassAnalysis.IsoButane = binaryReader.ReadSingle();
            liquidMassAnalysis.NButane = binaryReader.ReadSingle();
            liquidMassAnalysis.IsoPentane = binaryReader.ReadSingle();
            liquidMassAnalysis.NPentane = binaryReader.ReadSingle();
            liquidMassAnalysis.NeoPentane = binaryReader.ReadSingle();
            liquidMassAnalysis.Hexane = binaryReader.ReadSingle();
            liquidMassAnalysis.Heptane = binaryReader.ReadSingle();
            liquidMassAnalysis.Octane = binaryReader.ReadSingle();
            liquidMassAnalysis.Nonane = binaryReader.ReadSingle();
            liquidMassAnalysis.Decane = binaryReader.ReadSingle();
            liquidMassAnalysis.Oxygen = binaryReader.ReadSingle();
            liquidMassAnalysis.Water = binaryReader.ReadSingle();
            liquidMassAnalysis.HydrogenSulfide = binaryReader.ReadSingle();
            liquidMassAnalysis.Helium = binaryReader.ReadSingle();
            liquidMassAnalysis.Hydrogen = binaryReader.ReadSingle();
            liquidMassAnalysis.CarbonMonoxide = binaryReader.ReadSingle();
            liquidMassAnalysis.Argon = binaryReader.ReadSingle();
            liquidMassAnalysis.Ethylene = binaryReader.ReadSingle();
            liquidMassAnalysis.Propylene = binaryReader.ReadSingle();
            liquidMassAnalysis.Butylene = binaryReader.ReadSingle();
            binaryReader.ReadBytes(FlowCal_v8_LiquidMassAnalysis.Unused_Size);
            return liquidMassAnalysis;
        }
    }
}
