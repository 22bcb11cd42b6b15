/*
 * Builds each file version's object graph, writes it with FlowCal_Export and reads it back with
 * FlowCal_Import. Fill, Set and Next share the _seed counter, so every field the file carries gets
 * a value no other field holds. The expected counts and offsets are summed from the sizes the
 * classes declare, and the file length is checked against that sum. Import runs while another
 * read-only handle is open on the file. AssertSame then walks both graphs by reflection, and
 * InFile keeps Fill and the comparison to the same set of members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GallaTia;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// FlowCal files written with FlowCal_Export and read back with FlowCal_Import. The objects are
    /// laid out as OBRITO's exporter fills them (Export.V5Mapping.cs v5, Export.V7Mapping.cs v7, Export.V8Mapping.cs v8):
    /// padded header, configuration, events and alarms, history of the meter's gas or liquid type,
    /// and a terminator whose counts and offsets are summed from the record sizes the classes
    /// declare. Every field the file carries gets its own value, so a field read from the wrong
    /// place shows up by name.
    /// </summary>
    public class FlowCalRoundTripTests
    {
        // Members the objects hold but no layout of FlowCal_Export / FlowCal_Import carries.
        private static readonly string[] NotInFile = { "Type", "AcS0", "Stream", "KFactorCurveType", "AverageKFactor", "CorrectedDensity",
            "FlowCal_v5_Configuration.UnitForMass", "FlowCal_v7_HistoryGasType2.KFactor", "FlowCal_v8_HistoryGasType2.KFactor" };

        // v5 history slots whose content the meter type chooses (FlowCal_Export v5 history).
        private static readonly string[] V5MeterSlots = { "AverageDifferentialPressure", "Pulses", "LiquidMass", "AverageExtension", "CPrime", "RawVolume", "FlowingConditionFactor", "RawMass", "CorrectedMass", "LiquidVolume", "LiquidEnergy", "AverageMeterFactor" };
        /// <summary>
        /// Fill skips these slots in gas records, and GasRecord then sets only the subset for the
        /// meter type, so the rest keep their constructor defaults on both sides.
        /// </summary>
        private static readonly string[] GasMeterSlots = { "DifferentialPressure", "Pulses", "Extension", "CPrime", "RawVolume", "FlowFactor", "RawMass", "RawVolumeIndexStart", "RawVolumeIndexEnd", "RawMassIndexStart", "RawMassIndexEnd" };
        /// <summary>
        /// Liquid counterpart of GasMeterSlots: LiquidRecord sets the pulse slots only for a 'T'
        /// meter.
        /// </summary>
        private static readonly string[] LiquidMeterSlots = { "OrificeDifferential", "OrificeExtension", "OrificeCPrime", "Pulses", "PulseIndexStart", "PulseIndexEnd" };

        /// <summary>
        /// Counter behind Next, raised on every call; xUnit makes a new instance for each test
        /// case, so each case starts from zero.
        /// </summary>
        private int _seed;

        /// <summary>
        /// The meter type decides which configuration fields and history slots BuildV5 fills.
        /// </summary>
        [Theory]
        [InlineData('O')]   // orifice: gas
        [InlineData('L')]   // liquid
        [InlineData('\0')]  // left unset, as OBRITO leaves an unknown device
        public void V5_FileReadsBackAsWritten(char meterType)
        {
            int length;
            // BuildV5 returns the expected byte count: header, configuration, events, alarms, two
            // history records and terminator.
            FlowCal_v5 data = BuildV5(meterType, out length);
            string file = Path.Combine(TestPaths.NewFolder(), "meter01.cfx");
            string error;
            Assert.True(new FlowCal_Export().Export(file, data, out error), error);
            // A length other than the summed sizes means the writer's record widths differ from
            // the sizes the classes declare.
            Assert.Equal(length, new FileInfo(file).Length);

            FlowCal_v5 read;
            // Another program holds the file open for reading only: the import needs no more.
            using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The open handle allows only reading, so this passes only if Import opens the
                // file for reading and lets other readers share it.
                Assert.True(new FlowCal_Import().Import(file, out read));
            }
            // The path prefix starts every difference message, such as
            // "v5.Configuration.MeterType".
            AssertSame(data, read, "v5");
        }

        [Theory]
        [InlineData('O', 2)]    // gas meter, gas type 2 history
        [InlineData('T', 13)]   // liquid turbine, liquid type 13 history and products
        [InlineData('\0', 13)]  // liquid meter of a type left unset
        public void V7_FileReadsBackAsWritten(char meterType, short historyType)
        {
            // History type 2 is the only gas case here; 13 builds the liquid graph.
            bool gas = historyType == 2;
            FlowCal_v7 data = new FlowCal_v7();
            data.Header.Text = Pad("FlowCal v7 meter 01", 77);
            data.Header.Version = 7;
            Fill(data.Configuration);
            // Fill skips Type because "Type" is listed in NotInFile, so it is set here by hand and
            // is also left out of the comparison.
            data.Configuration.Type = gas ? FlowCal_v7_Configuration.eType.Gas : FlowCal_v7_Configuration.eType.Liquid;
            data.Configuration.MeterType = meterType;
            // One slot in the file holds the dials or the totalizer digits, one the unit of both
            // volumes and one the unit of both energies.
            data.Configuration.LiquidTotalizerDigits = data.Configuration.GasNumberOfDials;
            data.Configuration.UnitForGasEquivalentVolume = data.Configuration.UnitForCorrectedVolume;
            data.Configuration.UnitForGasEquivalentEnergy = data.Configuration.UnitForEnergy;

            AddEventsAndAlarms(data.Events, data.Alarms);
            int recordSize;
            // Two records in each history, so the second one must be read one record size after
            // the first.
            for (int i = 0; i < 2; i++)
            {
                if (gas)
                {
                    data.PeriodicFlowDataHistory.HistoryGasType2Records.Add(GasRecord(new FlowCal_v7_HistoryGasType2(), meterType));
                    data.AlternateFlowDataHistory.HistoryGasType2Records.Add(GasRecord(new FlowCal_v7_HistoryGasType2(), meterType));
                }
                else
                {
                    data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Add(LiquidRecord(new FlowCal_v7_HistoryLiquidType13(), meterType));
                    data.AlternateFlowDataHistory.HistoryLiquidType13Records.Add(LiquidRecord(new FlowCal_v7_HistoryLiquidType13(), meterType));
                    FlowCal_v7_LiquidProduct product = new FlowCal_v7_LiquidProduct();
                    Fill(product);
                    data.LiquidProducts.Add(product);
                }
            }
            // The same stride serves both histories, since periodic and alternate hold the same
            // record type.
            recordSize = gas ? FlowCal_v7_HistoryGasType2.HistoryGasType2_Size : FlowCal_v7_HistoryLiquidType13.HistoryLiquidType13_Size;
            data.PeriodicFlowDataHistory.HistoryType = historyType;
            data.AlternateFlowDataHistory.HistoryType = historyType;

            FlowCal_v7_Terminator t = data.Terminator;
            // Fill runs first and the layout fields below overwrite its values; reversing the
            // order would replace the real counts and offsets with counter values.
            Fill(t);
            t.Verifier = Pad("FLOWCAL", FlowCal_v7_Terminator.Verifier_Size);
            t.UserDefinedAttributesPresent = 'N';
            t.UserDefinedCharacteristicsPresent = 'N';
            // pos walks the file in write order: header, configuration, events, alarms, periodic
            // history, alternate history, liquid products.
            int pos = FlowCal_v7_Header.Header_Size;
            t.MeterConfigurationPresent = 'Y';
            t.MeterConfigurationStart = pos;
            pos += FlowCal_v7_Configuration.Configuration_Size;
            t.MeterEventCount = data.Events.Count;
            t.MeterEventStart = pos;
            // Each start is the running total before its block is added, so each offset depends on
            // the sizes of everything written before it.
            pos += Sizes(data.Events);
            t.MeterAlarmCount = data.Alarms.Count;
            t.MeterAlarmStart = pos;
            pos += Sizes(data.Alarms);
            t.MeterPeriodicHistoryType = historyType;
            t.MeterPeriodicHistoryCount = 2;
            t.MeterPeriodicHistoryStart = pos;
            // Two records of recordSize each, matching the two records added in the loop.
            pos += 2 * recordSize;
            t.AlternateHistoryCount = 2;
            t.AlternateHistoryStart = pos;
            pos += 2 * recordSize;
            t.LiquidProductCount = data.LiquidProducts.Count;
            // With a gas history the product list is empty, so the count is 0, the start holds
            // -32000 rather than an offset, and pos grows by nothing.
            t.LiquidProductStart = gas ? -32000 : pos;
            pos += data.LiquidProducts.Count * FlowCal_v7_LiquidProduct.LiquidProduct_Size;

            string file = Path.Combine(TestPaths.NewFolder(), "meter01.cfx");
            string error;
            Assert.True(new FlowCal_Export().Export(file, data, out error), error);
            Assert.Equal(pos + 189, new FileInfo(file).Length); // the reader takes the last 189 bytes as terminator

            FlowCal_v7 read;
            using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.True(new FlowCal_Import().Import(file, out read));
            }
            AssertSame(data, read, "v7");
        }

        [Theory]
        [InlineData('O', 2)]    // gas meter, gas type 2 history
        [InlineData('T', 13)]   // liquid turbine, liquid type 13 history with analyses, and products
        public void V8_FileReadsBackAsWritten(char meterType, short historyType)
        {
            // Liquid here means history type 13 with a turbine meter; V8 has no case with an unset
            // meter type.
            bool gas = historyType == 2;
            FlowCal_v8 data = new FlowCal_v8();
            data.Header.Text = Pad("FlowCal v8 meter 01", 77);
            Fill(data.Configuration);
            data.Configuration.MeterType = meterType;
            data.Configuration.LiquidTotalizerDigits = data.Configuration.GasNumberOfDials;
            data.Configuration.UnitForGasEquivalentVolume = data.Configuration.UnitForCorrectedVolume;
            data.Configuration.UnitForGasEquivalentEnergy = data.Configuration.UnitForEnergy;

            AddEventsAndAlarms(data.Events, data.Alarms);
            for (int i = 0; i < 2; i++)
            {
                if (gas)
                {
                    data.PeriodicFlowDataHistory.HistoryGasType2Records.Add(GasRecord(new FlowCal_v8_HistoryGasType2(), meterType));
                    data.AlternateFlowDataHistory.HistoryGasType2Records.Add(GasRecord(new FlowCal_v8_HistoryGasType2(), meterType));
                }
                else
                {
                    data.PeriodicFlowDataHistory.HistoryLiquidType13Records.Add(LiquidRecord(new FlowCal_v8_HistoryLiquidType13(), meterType));
                    data.AlternateFlowDataHistory.HistoryLiquidType13Records.Add(LiquidRecord(new FlowCal_v8_HistoryLiquidType13(), meterType));
                    // Each liquid history record gets one volume and one mass analysis in the same
                    // history.
                    data.PeriodicFlowDataHistory.LiquidVolumeAnalysisRecords.Add(Filled(new FlowCal_v8_LiquidVolumeAnalysis()));
                    data.PeriodicFlowDataHistory.LiquidMassAnalysisRecords.Add(Filled(new FlowCal_v8_LiquidMassAnalysis()));
                    data.AlternateFlowDataHistory.LiquidVolumeAnalysisRecords.Add(Filled(new FlowCal_v8_LiquidVolumeAnalysis()));
                    data.AlternateFlowDataHistory.LiquidMassAnalysisRecords.Add(Filled(new FlowCal_v8_LiquidMassAnalysis()));
                    data.LiquidProducts.Add(Filled(new FlowCal_v8_LiquidProduct()));
                }
            }
            // The presence flags are true only for liquid and agree with the 'Y'/'N' terminator
            // flags set further down.
            data.PeriodicFlowDataHistory.LiquidVolumePresent = data.PeriodicFlowDataHistory.LiquidMassPresent = !gas;
            data.AlternateFlowDataHistory.LiquidVolumePresent = data.AlternateFlowDataHistory.LiquidMassPresent = !gas;
            // For liquid, each history entry counts one type 13 record plus one volume analysis
            // and one mass analysis, because the loop adds one of each per record.
            int recordSize = gas ? FlowCal_v8_HistoryGasType2.HistoryGasType2_Size
                : FlowCal_v8_HistoryLiquidType13.HistoryLiquidType13_Size + FlowCal_v8_LiquidVolumeAnalysis.LiquidVolumeAnalysis_Size + FlowCal_v8_LiquidMassAnalysis.LiquidMassAnalysis_Size;
            data.PeriodicFlowDataHistory.HistoryType = historyType;
            data.AlternateFlowDataHistory.HistoryType = historyType;

            FlowCal_v8_Terminator t = data.Terminator;
            Fill(t);
            t.Verifier = Pad("FLOWCAL", FlowCal_v8_Terminator.Verifier_Size);
            t.UserDefinedAttributesPresent = 'N';
            t.UserDefinedCharacteristicsPresent = 'N';
            // No batch reports are built, so both of their flags are 'N'.
            t.BatchReportLiquidVolumePresent = t.BatchReportLiquidMassPresent = 'N';
            // One char drives all four analysis flags in the terminator, keeping them equal to the
            // bool flags on the histories.
            char analyses = gas ? 'N' : 'Y';
            t.PeriodicHistoryLiquidVolumePresent = t.PeriodicHistoryLiquidMassPresent = analyses;
            t.AlternateHistoryLiquidVolumePresent = t.AlternateHistoryLiquidMassPresent = analyses;
            int pos = FlowCal_v8_Header.Header_Size;
            t.MeterConfigurationPresent = 'Y';
            t.MeterConfigurationStart = pos;
            pos += FlowCal_v8_Configuration.Configuration_Size;
            t.MeterEventCount = data.Events.Count;
            t.MeterEventStart = pos;
            pos += Sizes(data.Events);
            t.MeterAlarmCount = data.Alarms.Count;
            t.MeterAlarmStart = pos;
            pos += Sizes(data.Alarms);
            t.MeterPeriodicHistoryType = historyType;
            t.MeterPeriodicHistoryCount = 2;
            t.MeterPeriodicHistoryStart = pos;
            pos += 2 * recordSize;
            t.AlternateHistoryCount = 2;
            t.AlternateHistoryStart = pos;
            pos += 2 * recordSize;
            t.LiquidProductCount = data.LiquidProducts.Count;
            // As in V7, the gas case has no products and stores -32000 in place of an offset.
            t.LiquidProductStart = gas ? -32000 : pos;
            pos += data.LiquidProducts.Count * FlowCal_v8_LiquidProduct.LiquidProduct_Size;

            string file = Path.Combine(TestPaths.NewFolder(), "meter01.cfx");
            string error;
            Assert.True(new FlowCal_Export().Export(file, data, out error), error);
            Assert.Equal(pos + 395, new FileInfo(file).Length); // the reader takes the last 395 bytes as terminator

            FlowCal_v8 read;
            using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.True(new FlowCal_Import().Import(file, out read));
            }
            AssertSame(data, read, "v8");
        }

        [Fact]
        public void Import_OfTruncatedFile_ReturnsFalse()
        {
            int length;
            // A gas v5 file, whose last block before the terminator is the second history record.
            FlowCal_v5 data = BuildV5('O', out length);
            string file = Path.Combine(TestPaths.NewFolder(), "meter01.cfx");
            string error;
            Assert.True(new FlowCal_Export().Export(file, data, out error), error);
            // The file now ends inside its last history record: what the reader takes for the
            // terminator is record data, whose counts and offsets point past the end.
            File.WriteAllBytes(file, File.ReadAllBytes(file).Take(length - 200).ToArray());

            FlowCal_v5 read;
            // The test expects a false result; if Import threw instead, the test would fail.
            Assert.False(new FlowCal_Import().Import(file, out read));
        }

        #region building
        private FlowCal_v5 BuildV5(char meterType, out int length)
        {
            FlowCal_v5 data = new FlowCal_v5();
            data.Header.Text = Pad("FlowCal v5 meter 01", FlowCal_v5_Header.Text_Size);
            // Configuration fields chosen by meter type are skipped here and set below, so the
            // rest stay at constructor defaults.
            Fill(data.Configuration, "OrificePlateSize", "VConeSize", "KFactorNominal", "OrificeReferenceTemperature", "CalibrationMeterFactor", "VConeFlowmeterCoefficient", "FixedFactor");
            data.Configuration.MeterType = meterType;
            // Only 'O' sets orifice plate size and reference temperature; every other type, '\0'
            // included, sets the nominal K-factor and calibration factor.
            if (meterType == 'O') { data.Configuration.OrificePlateSize = 2.5f; data.Configuration.OrificeReferenceTemperature = 68f; }
            else { data.Configuration.KFactorNominal = 950f; data.Configuration.CalibrationMeterFactor = 1.002f; }
            data.Configuration.FixedFactor = 1f;

            AddEventsAndAlarms(data.Events, data.Alarms);
            for (int i = 0; i < 2; i++)
            {
                FlowCal_v5_HistoryType4 h = new FlowCal_v5_HistoryType4();
                // Fill gives the non-meter slots counter values, then the meter type sets fixed
                // values; for '\0' every meter slot keeps its default.
                Fill(h, V5MeterSlots);
                // Adding i makes the two records differ, so swapped records would show up.
                if (meterType == 'O') { h.AverageDifferentialPressure = 40.5f + i; h.AverageExtension = 12.5f; h.CPrime = 0.75f; }
                if (meterType == 'L') { h.LiquidMass = 500.5f + i; h.LiquidVolume = 80.5f; h.LiquidEnergy = 3.5f; }
                data.History.HistoryType4Records.Add(h);
            }
            data.History.HistoryType = 4;

            Fill(data.Terminator);
            data.Terminator.Verifier = Pad("FLOWCAL", FlowCal_v5_Terminator.Verifier_Size);
            // The v5 terminator has no configuration start field, so the first offset is the event
            // start, right after header and configuration.
            int pos = FlowCal_v5_Header.Header_Size + FlowCal_v5_Configuration.Configuration_Size;
            data.Terminator.EventCount = data.Events.Count;
            data.Terminator.EventStart = pos;
            pos += Sizes(data.Events);
            data.Terminator.AlarmCount = data.Alarms.Count;
            data.Terminator.AlarmStart = pos;
            pos += Sizes(data.Alarms);
            data.Terminator.HistoryType = 4;
            data.Terminator.HistoryCount = 2;
            data.Terminator.HistoryStart = pos;
            pos += 2 * FlowCal_v5_HistoryType4.HistoryType_Size;
            // Unlike the v7 and v8 tests, the terminator size comes from the class constant rather
            // than a literal.
            length = pos + FlowCal_v5_Terminator.Terminator_Size;
            return data;
        }

        private T GasRecord<T>(T record, char meterType)
        {
            Fill(record, GasMeterSlots);
            // 'O' sets differential pressure, extension and CPrime; any other meter type sets
            // pulses, raw volume, flow factor and the raw volume indexes.
            Set(record, meterType == 'O' ? new[] { "DifferentialPressure", "Extension", "CPrime" } : new[] { "Pulses", "RawVolume", "FlowFactor", "RawVolumeIndexStart", "RawVolumeIndexEnd" });
            return record;
        }

        private T LiquidRecord<T>(T record, char meterType)
        {
            Fill(record, LiquidMeterSlots);
            // Only a turbine sets the pulse slots; for '\0' all six slots keep their defaults.
            if (meterType == 'T') Set(record, "Pulses", "PulseIndexStart", "PulseIndexEnd");
            return record;
        }

        /// <summary>
        /// Returns its argument so it can be filled inside a list Add call.
        /// </summary>
        private T Filled<T>(T record)
        {
            Fill(record);
            return record;
        }

        /// <summary>Events and alarms as FlowCal_Event_Records / FlowCal_Alarm_Records give them.</summary>
        private static void AddEventsAndAlarms(List<FlowCal_Event> events, List<FlowCal_Alarm> alarms)
        {
            // Records start from the parameterless constructor, as the reader's do, so the fields a
            // record's layout leaves out hold the same defaults on both sides.
            events.Add(new FlowCal_Event { TimeStamp = 1500000000, Table = 3, Item = 7, DataType = 'N', dblOldValue = 14.73, dblNewValue = 14.696 });
            // An 'A' event carries old and new strings padded with NULs to 8 characters.
            events.Add(new FlowCal_Event { TimeStamp = 1500000060, Table = 3, Item = 9, DataType = 'A', strOldValue = Pad("Y", 8), strNewValue = Pad("N", 8) });
            // Length 8 equals the length of "Power up"; Sizes adds it to EventS_Size for an 'S'
            // event.
            events.Add(new FlowCal_Event { TimeStamp = 1500000120, Table = 99, Item = 99, DataType = 'S', strValue = "Power up", Length = 8 });
            // AlarmType 0 makes Sizes count this alarm at the fixed AlarmFlowCal_Size.
            alarms.Add(new FlowCal_Alarm { TimeStamp = 1500000180, AlarmType = 0, AlarmCode = 1, NewState = 2, fValue = 812.5f });
            // A text alarm carries 99 in the code slot.
            alarms.Add(new FlowCal_Alarm { TimeStamp = 1500000240, AlarmCode = 99, strValue = "Low battery", Length = 11 });
        }

        private static int Sizes(List<FlowCal_Event> events)
        {
            // Every type other than 'S' counts as EventN_Size. The three events above total 2 ×
            // EventN_Size + EventS_Size + 8.
            return events.Sum(e => e.DataType == 'S' ? FlowCal_Event.EventS_Size + e.Length : FlowCal_Event.EventN_Size);
        }

        private static int Sizes(List<FlowCal_Alarm> alarms)
        {
            // An alarm whose AlarmType is 0 takes AlarmFlowCal_Size; any other type takes
            // AlarmS_Size plus its text Length, such as 11 for "Low battery".
            return alarms.Sum(a => a.AlarmType == 0 ? FlowCal_Alarm.AlarmFlowCal_Size : FlowCal_Alarm.AlarmS_Size + a.Length);
        }

        private static string Pad(string text, int size)
        {
            // PadRight never shortens, so a longer text comes back unchanged and would not match
            // the width. "FLOWCAL" becomes 7 letters followed by NULs up to Verifier_Size.
            return text.PadRight(size, '\0');
        }

        /// <summary>
        /// Gives every settable number, char and string of the record (and the items of its
        /// number and string lists) a value of its own; strings keep the width the constructor gave.
        /// </summary>
        private void Fill(object record, params string[] skip)
        {
            // Read-only properties are never touched, and Compare leaves them out too.
            foreach (PropertyInfo p in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanWrite && !skip.Contains(p.Name) && InFile(p))
                {
                    Set(record, p.Name);
                }
            }
        }

        private void Set(object record, params string[] names)
        {
            foreach (string name in names)
            {
                // Each name must be a public property of the record's runtime type; otherwise p is
                // null and GetValue throws.
                PropertyInfo p = record.GetType().GetProperty(name);
                object value = p.GetValue(record, null);
                // A list is changed in place, item by item, so its length stays whatever the
                // constructor made it.
                IList list = value as IList;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        object item = Next(list[i]);
                        // Next returns null for types it does not handle, and those items keep
                        // their values.
                        if (item != null) list[i] = item;
                    }
                }
                else
                {
                    // A null string is treated as empty, so it gets a one-character value: with
                    // width 0, Math.Max(0, 1) leaves "v". A null of any other type stays unset.
                    object next = Next(value ?? (p.PropertyType == typeof(string) ? string.Empty : null));
                    if (next != null) p.SetValue(record, next, null);
                }
            }
        }

        private object Next(object value)
        {
            // The counter advances even when Next returns null, so skipped values still use up
            // numbers.
            int k = ++_seed;
            // For k = 7: float 7.5f, double 7.25, int 7.
            if (value is float) return k + 0.5f;
            if (value is double) return k + 0.25;
            if (value is int) return k;
            if (value is uint) return (uint)k;
            if (value is short) return (short)k;
            // Chars wrap every 26 calls, so two char fields can get the same letter; k = 7 gives
            // 'H'.
            if (value is char) return (char)('A' + k % 26);
            string s = value as string;
            // Keeps the string's width. For width 5 and k = 12 the result is "v12" plus two NULs;
            // for width 2 and k = 123 it is cut to "v1".
            if (s != null) return ("v" + k).PadRight(s.Length, '\0').Substring(0, Math.Max(s.Length, 1));
            return null;
        }
        #endregion

        /// <summary>Compares two objects property by property; fails naming every field that differs.</summary>
        private static void AssertSame(object expected, object actual, string path)
        {
            List<string> differences = new List<string>();
            // All differences are collected first, so a single failure lists every field that was
            // read from the wrong place.
            Compare(expected, actual, path, differences);
            Assert.True(differences.Count == 0, string.Join(Environment.NewLine, differences));
        }

        private static void Compare(object expected, object actual, string path, List<string> differences)
        {
            // Both null counts as equal; null on one side only is recorded and not descended into.
            if (expected == null || actual == null)
            {
                if (expected != actual) differences.Add(path + " is null on one side only");
                return;
            }
            Type type = expected.GetType();
            // Primitives, enums and strings use exact Equals: floats must match bit for bit,
            // strings include their NUL padding, and a boxed int never equals a boxed short.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
            {
                if (!expected.Equals(actual)) differences.Add(path + ": wrote " + Show(expected) + ", read " + Show(actual));
                return;
            }
            IList list = expected as IList;
            if (list != null)
            {
                IList other = (IList)actual;
                // A count mismatch is recorded, and the items both lists share are still compared.
                if (list.Count != other.Count) differences.Add(path + ": wrote " + list.Count + " items, read " + other.Count);
                for (int i = 0; i < Math.Min(list.Count, other.Count); i++)
                {
                    Compare(list[i], other[i], path + "[" + i + "]", differences);
                }
                return;
            }
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped because GetValue needs arguments for them; the same InFile
                // filter as Fill keeps unfilled members out.
                if (p.CanWrite && p.GetIndexParameters().Length == 0 && InFile(p))
                {
                    Compare(p.GetValue(expected, null), p.GetValue(actual, null), path + "." + p.Name, differences);
                }
            }
        }

        private static bool InFile(PropertyInfo p)
        {
            // A bare name excludes the member in every class; a "Class.Member" entry excludes it
            // only where that class declares it, as with KFactor in the v7 and v8 gas type 2
            // records.
            return !NotInFile.Contains(p.Name) && !NotInFile.Contains(p.DeclaringType.Name + "." + p.Name);
        }

        private static string Show(object value)
        {
            // NULs are shown as \0, so differences in padding show in the message.
            return "'" + value.ToString().Replace("\0", "\\0") + "'";
        }
    }
}
