/*
 * Builds a full ModuleData for sixteen meters by running the OBRITO parsers on register blocks
 * laid out here. It then calls Export.ExportData and reads the output back: CSV columns through
 * Row, CFX files through GallaTia's FlowCal_Import. Module() returns fresh data on each call, with
 * meter 1 carrying every event, alarm and archive record, and meters 2 and 16 used to check
 * per-meter values. Run sets up an ExportConfiguration with its default data groups, writes files
 * named from the prefix Run1_ into a new folder and returns that folder. After parsing, the
 * archive slot tables get dictionary tags from Slots, which name each slot in the exports and in
 * ExportArchiveConfiguration.
 */
using System;
using System.IO;
using System.Linq;
using GallaTia;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Export.ExportData as the program calls it after a download: a ModuleData filled by the
    /// OBRITO parsers from register blocks laid out as the module sends them (no swaps, low word
    /// first), one gas meter (meter 1) with two events, two alarms and one hourly and one daily
    /// archive record.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// Passed as the version to every parser and written into the MdVf block.
        /// </summary>
        private const ushort Vrsn = 1029; // V4.05
        /// <summary>
        /// Every event, alarm and archive record is stamped with this time, so all exported time
        /// stamps are equal.
        /// </summary>
        private static readonly DateTime Closing = new DateTime(2021, 3, 4, 5, 0, 0);

        // Archive slots {section, tag, dictionary data type (2 int, 3 float)}: record status, flow
        // time and duration for hour and day, then the three process inputs (two slots each).
        private static readonly string[][] Slots =
        {
            new[] { "MrkS", "RkvS.Hr.RkvI.StSm", "2" }, new[] { "MrkS", "RkvS.Dy.RkvI.StSm", "2" },
            new[] { "MrkS", "RkvS.Hr.RkvI.Flsc", "2" }, new[] { "MrkS", "RkvS.Dy.RkvI.Flsc", "2" },
            new[] { "MrkS", "RkvS.Hr.RkvI.Durn", "2" }, new[] { "MrkS", "RkvS.Dy.RkvI.Durn", "2" },
            new[] { "Mrsl", "InSc.DifP", "3" }, null, new[] { "Mrsl", "InSc.Pres", "3" }, null,
            new[] { "Mrsl", "InSc.Temp", "3" }, null,
        };

        /// <summary>
        /// Turns each float into its raw bits and then into two registers through Words.
        /// </summary>
        private static ushort[] Floats(params float[] values)
        {
            return Words(values.Select(Bits).ToArray());
        }

        /// <summary>
        /// Low word first, matching the module's layout, so 0x00010002 becomes 0x0002 then 0x0001.
        /// </summary>
        private static ushort[] Words(params uint[] values)
        {
            return values.SelectMany(u => new[] { (ushort)u, (ushort)(u >> 16) }).ToArray();
        }

        private static void Text(ushort[] regs, int at, string text)
        {
            // ORs each character into the low then the high byte of its register. It relies on the
            // array starting at zero and writes no terminator.
            for (int i = 0; i < text.Length; i++)
                regs[at + i / 2] |= (ushort)(text[i] << (8 * (i % 2)));
        }

        private static ArchiveFact Archive(ArchiveFact.eArchiveType type, uint flowTime, float difP, float pres, float temp)
        {
            // The record's own period (Hr or Dy) holds the flow time; the other period's slot is 0.
            bool daily = type == ArchiveFact.eArchiveType.daily;
            // The block is the closing time as two words, then six integer slots, then three
            // floats of two words each, fourteen words in all. The integer slots are StSm, Flsc
            // and Durn, each Hr then Dy, in Slots order. An hourly record with flow 3000 puts 3000
            // in slot 2 and 0 in slot 3.
            ushort[] regs = Words(Util.GetEpoch(Closing)).Concat(new ushort[] { 0, 0, (ushort)(daily ? 0 : flowTime), (ushort)(daily ? flowTime : 0), 3600, 3600 })
                .Concat(Floats(difP, pres, temp)).ToArray();
            ArchiveFact fact = new ArchiveFact();
            Assert.True(fact.TryParse(new Site(), false, 1, type, regs));
            return fact;
        }

        private static uint Bits(float value)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }

        // ID: class 31-29, meter 27-23, stream 22-16, datum type 15-12, group 11-8, sub-group 7-4, item 3-0.
        private static uint DatumID(uint cls, uint meter, uint stream, uint type, uint group, uint sub, uint item)
        {
            // DatumID(2, 1, 0, 15, 9, 0, 0) is 0x40000000 | 0x00800000 | 0xF000 | 0x900 =
            // 0x4080F900, the meter 1 change event below.
            return (cls << 29) | (meter << 23) | (stream << 16) | (type << 12) | (group << 8) | (sub << 4) | item;
        }

        private static EventFact Event(ushort number, uint id, uint oldValue, uint newValue)
        {
            // Five words: datum ID, time, old value, new value and a last word passed through as
            // built. The event number is not in the words, so it is set afterwards.
            EventFact e = new EventFact(new Site(), false, Words(id, Util.GetEpoch(Closing), oldValue, newValue, (65100u << 16) | 1));
            e.eventNumber = number;
            return e;
        }

        private static AlarmFact Alarm(uint id, uint previous, uint current, uint raw, uint sane)
        {
            // Six words: datum ID, time, previous and current alarm bits, then the raw and sane
            // values.
            return new AlarmFact(new Site(), false, Words(id, Util.GetEpoch(Closing), previous, current, raw, sane));
        }

        private static ModuleData Module()
        {
            ModuleData md = new ModuleData();
            ushort[] mdvf = new ushort[100];
            // Platform 101 goes in the low byte and the version word at register 2, where MdVf
            // reads them.
            mdvf[0] = 101; mdvf[2] = Vrsn;
            Assert.True(md.MdVf.Parse(0, mdvf));
            Assert.True(md.Icfg.Parse(false, false, Vrsn, 100, new ushort[200]));

            for (int m = 1; m <= 16; m++)
            {
                // Each meter's configuration starts 1000 registers after the one before: meter 1
                // at 8000 and meter 16 at 23000. Streams, archive configuration and analysis sit
                // at fixed offsets from there.
                ushort baseAddress = (ushort)((m - 1) * 1000 + 8000);
                ushort[] mcfg = new ushort[600];
                mcfg[0] = (ushort)m;
                // Tags run from FT-101 to FT-1016, so each meter's CSV shows which block it came
                // from.
                Text(mcfg, 20, "FT-10" + m);
                mcfg[29] = (ushort)(m == 2 ? 1 : 0);  // gas; meter 2 liquid
                mcfg[33] = (ushort)(m == 2 ? 3 : 7);  // volume in cf; meter 2 in m3
                // Every meter has the same serial, so only the tag tells meters apart.
                Text(mcfg, 280, "SN42");
                Mcfg meter = new Mcfg { meterID = m };
                Assert.True(meter.Parse(false, false, Vrsn, baseAddress, mcfg));
                md.McfgList.Add(meter);

                Scfg stream = new Scfg { meterID = m };
                Assert.True(stream.Parse(false, false, Vrsn, (ushort)(baseAddress + 600), new ushort[100]));
                md.ScfgList.Add(stream);

                Mrsl results = new Mrsl { meterID = m };
                // Results use their own address range, 1000 registers per meter starting at 0.
                Assert.True(results.Parse(false, false, Vrsn, (ushort)((m - 1) * 1000), new ushort[300]));
                md.MrslList.Add(results);
                Scaz analysis = new Scaz { meterID = m };
                // Forty zero floats, eighty registers.
                Assert.True(analysis.Parse(false, Vrsn, (ushort)(baseAddress + 700), Floats(Enumerable.Repeat(0f, 40).ToArray())));
                md.ScazList.Add(analysis);

                // The hourly and daily archive configurations get the same slot layout.
                foreach (var list in new[] { md.HourlyRkCfList, md.DailyRkCfList })
                {
                    RkCf rkcf = new RkCf { meterID = m };
                    ushort[] regs = new ushort[200];
                    for (int i = 0; i < Slots.Length; i++)
                        if (Slots[i] != null) regs[2 + i] = (ushort)(0x8000 | i);
                    Assert.True(rkcf.Parse(false, (ushort)(baseAddress + 400), regs));
                    for (int i = 0; i < Slots.Length; i++)
                        if (Slots[i] != null)
                        {
                            DictionarySection section = new DictionarySection(new Module(), 1, Slots[i][0], Slots[i][0], 0, 0, 0, 0, 0, 0, 0);
                            // After parsing, each used slot is given a dictionary tag built from
                            // Slots. That tag is where the exports and ExportArchiveConfiguration
                            // find the slot's name and data type.
                            rkcf.dictionaryTagList[i] = new DictionaryTag(new Module(), section, Slots[i][1], Slots[i][1], m, 0, 3, i, 0, 0, int.Parse(Slots[i][2]), 1, 0, 0, 0);
                        }
                    list.Add(rkcf);
                }
            }

            // Events: a site event and a meter 1 parameter change (real datum, 20.5 to 15.25).
            md.EventFactList.Add(Event(7, DatumID(1, 0, 0, 1, 0, 0, 0), 0, 2));
            md.EventFactList.Add(Event(8, DatumID(2, 1, 0, 15, 9, 0, 0), Bits(20.5f), Bits(15.25f)));
            // Alarms: meter 1 channel alarm (No Flow set) and a special alarm (tag 2).
            md.AlarmFactList.Add(Alarm(DatumID(2, 1, 0, 15, 0, 0, 0), 0, 1, Bits(42.5f), Bits(40f)));
            // A bare ID of 2, with no class, meter or type bits.
            md.AlarmFactList.Add(Alarm(2, 0, 0, 0, 0));

            // The hourly and daily records differ in every value, so the exports can be checked
            // for mixing them up.
            md.HourlyArchiveFactList.Add(Archive(ArchiveFact.eArchiveType.hourly, 3000, 12.5f, 350f, 15.25f));
            md.DailyArchiveFactList.Add(Archive(ArchiveFact.eArchiveType.daily, 7000, 11.5f, 340f, 14.5f));
            return md;
        }

        private static string Run(ExportConfiguration.eExportType type, ushort exportData, ModuleData md, byte meterID = 1, string dir = null)
        {
            // When no folder is given, a new one is made, so each run sees only its own files.
            dir = dir ?? TestPaths.NewFolder();
            ExportConfiguration configuration = new ExportConfiguration { exportType = type, exportData = exportData };
            // The default groups have to exist before group 7's items are edited.
            configuration.exportDataMap.CreateDefaultExportDataGroups();
            // Hourly gas user fields: temperature as the first number, pressure as the first text.
            configuration.exportDataMap.ExportDataGroups[7].tExportDataGroupItem[0].tag = "Mrsl.InSc.Temp";
            configuration.exportDataMap.ExportDataGroups[7].tExportDataGroupItem[8].tag = "Mrsl.InSc.Pres";
            string error;
            // The prefix Run1_ plus a group name gives each CSV file, for example Run1_Alarms.csv.
            Assert.True(new Export().ExportData(new Module(), Path.Combine(dir, "Run1_"), configuration, true, meterID, md, out error), error);
            return dir;
        }

        private static string[] Row(string dir, string group, string column)
        {
            string[] lines = File.ReadAllLines(Path.Combine(dir, "Run1_" + group + ".csv"));
            // The column is found by its header name, and rows are split on plain commas.
            int at = Array.IndexOf(lines[0].Split(','), column);
            Assert.True(at >= 0, column);
            return lines.Skip(1).Select(l => l.Split(',')[at]).ToArray();
        }

        [Fact]
        public void CsvExportWritesEachSelectedGroup()
        {
            ModuleData md = Module();
            // 0x1F sets bits 0 to 4, selecting all five groups.
            string dir = Run(ExportConfiguration.eExportType.CSV, 0x1F, md);

            // Substring(5) drops the Run1_ prefix from each file name.
            Assert.Equal(new[] { "Alarms", "Configuration", "Daily Gas Archive", "Events", "Hourly Gas Archive" },
                Directory.GetFiles(dir).Select(f => Path.GetFileNameWithoutExtension(f).Substring(5)).OrderBy(f => f).ToArray());
            Assert.Equal(new[] { "FT-101" }, Row(dir, "Configuration", "Tag"));
            Assert.Equal(new[] { "SN42" }, Row(dir, "Configuration", "Serial Number"));
            // Units Volume is 7, from register 33 of meter 1's block.
            Assert.Equal(new[] { "7" }, Row(dir, "Configuration", "Units Volume"));
            // Site event and meter 1 event, each followed by its detail lines.
            Assert.Equal(new[] { "7", "7", "8", "8", "8" }, Row(dir, "Events", "Event Number"));
            // Row 2 is event 8's main line; its old and new values are printed as the floats whose
            // bits were stored.
            Assert.Equal("20.5", Row(dir, "Events", "Previous Value")[2]);
            Assert.Equal("15.25", Row(dir, "Events", "New Value")[2]);
            // Both alarms start from no alarm bits set.
            Assert.Equal(new[] { "0x00000000", "0x00000000" }, Row(dir, "Alarms", "Previous Alarms").Take(2).ToArray());
            Assert.Equal("0x00000001", Row(dir, "Alarms", "New Alarms")[0]);
            Assert.Equal(new[] { "2021/03/04 05:00:00" }, Row(dir, "Hourly Gas Archive", "Timestamp"));
            Assert.Equal(new[] { "3000" }, Row(dir, "Hourly Gas Archive", "Flowing period"));
            // The hourly columns hold the hourly record's own values: 3000 flow seconds and 12.5,
            // 350 and 15.25.
            Assert.Equal(new[] { "12.5" }, Row(dir, "Hourly Gas Archive", "Differential Pressure"));
            Assert.Equal(new[] { "350" }, Row(dir, "Hourly Gas Archive", "Pressure"));
            Assert.Equal(new[] { "15.25" }, Row(dir, "Hourly Gas Archive", "Temperature"));
            Assert.Equal(new[] { "7000" }, Row(dir, "Daily Gas Archive", "Flowing period"));
            Assert.Equal(new[] { "11.5" }, Row(dir, "Daily Gas Archive", "Differential Pressure"));

            // A second run into the same files rewrites each of them whole, header included.
            string[] written = Directory.GetFiles(dir).OrderBy(f => f).Select(File.ReadAllText).ToArray();
            Run(ExportConfiguration.eExportType.CSV, 0x1F, md, 1, dir);
            Assert.Equal(written, Directory.GetFiles(dir).OrderBy(f => f).Select(File.ReadAllText).ToArray());

            // Bit 2 alone selects only the alarm file.
            Assert.Equal(new[] { "Run1_Alarms.csv" }, Directory.GetFiles(Run(ExportConfiguration.eExportType.CSV, 0x04, md)).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void CsvConfigurationOfTheLastMeterHasItsValues()
        {
            // Meter 16 is the last one, and 0x01 writes only the configuration group.
            string dir = Run(ExportConfiguration.eExportType.CSV, 0x01, Module(), 16);

            Assert.Equal(new[] { "FT-1016" }, Row(dir, "Configuration", "Tag"));
        }

        [Theory]
        [InlineData(ExportConfiguration.eExportType.FlowCalCFX_v5)]
        [InlineData(ExportConfiguration.eExportType.FlowCalCFX_v7)]
        [InlineData(ExportConfiguration.eExportType.FlowCalCFX_v8)]
        public void FlowCalExportReadsBackThroughImport(ExportConfiguration.eExportType type)
        {
            ModuleData md = Module();
            // The CFX file is read back through the same prefix.
            string file = Path.Combine(Run(type, 0x1F, md), "Run1_");
            FlowCal_Import import = new FlowCal_Import();
            string header, meterName;
            byte version;
            System.Collections.Generic.List<FlowCal_Event> events;
            System.Collections.Generic.List<FlowCal_Alarm> alarms;
            // Hourly then daily record: flow time, differential pressure, pressure, temperature.
            double[] history;
            if (type == ExportConfiguration.eExportType.FlowCalCFX_v5)
            {
                FlowCal_v5 run;
                Assert.True(import.Import(file, out run));
                header = run.Header.Text; version = run.Header.Version; meterName = run.Configuration.MeterName;
                events = run.Events; alarms = run.Alarms;
                Assert.Equal("SN42", run.Configuration.MeterSerialNumber.TrimEnd('\0'));
                // The first user text field holds the pressure, 350, since Run set item 8 to it.
                Assert.Equal(new[] { "350", "" }, run.History.HistoryType4Records[0].UserDefinedField2.Select(f => f.TrimEnd('\0')).ToArray());
                // v5 keeps flow time in minutes.
                history = run.History.HistoryType4Records.SelectMany(r => new double[] { r.FlowTime * 60, r.AverageDifferentialPressure, r.AveragePressure, r.AverageTemperature }).ToArray();
            }
            else if (type == ExportConfiguration.eExportType.FlowCalCFX_v7)
            {
                FlowCal_v7 run;
                Assert.True(import.Import(file, out run));
                header = run.Header.Text; version = run.Header.Version; meterName = run.Configuration.MeterName;
                events = run.Events; alarms = run.Alarms;
                // Periodic records are the hourly archive and alternate records are the daily one,
                // in that order.
                history = run.PeriodicFlowDataHistory.HistoryGasType2Records.Concat(run.AlternateFlowDataHistory.HistoryGasType2Records)
                    .SelectMany(r => new double[] { r.FlowTime, r.DifferentialPressure, r.Pressure, r.Temperature }).ToArray();
            }
            else
            {
                FlowCal_v8 run;
                Assert.True(import.Import(file, out run));
                header = run.Header.Text; version = run.Header.Version; meterName = run.Configuration.MeterName;
                events = run.Events; alarms = run.Alarms;
                history = run.PeriodicFlowDataHistory.HistoryGasType2Records.Concat(run.AlternateFlowDataHistory.HistoryGasType2Records)
                    .SelectMany(r => new double[] { r.FlowTime, r.DifferentialPressure, r.Pressure, r.Temperature }).ToArray();
            }

            // The header ends in the meter number as two digits.
            Assert.EndsWith("_M01", header.TrimEnd('\0'));
            // The stored version follows the export type's enum value, offset by 4 for v5 and by 5
            // for the later versions.
            Assert.Equal((int)type + (type == ExportConfiguration.eExportType.FlowCalCFX_v5 ? 4 : 5), version);
            Assert.Equal("FT-101", meterName.TrimEnd('\0'));

            // FlowCal time stamps count from 1969-12-31 18:00.
            uint stamp = (uint)(Closing - new DateTime(1969, 12, 31, 18, 0, 0)).TotalSeconds;
            EventFact meterEvent = md.EventFactList[1];
            Assert.Equal(5, events.Count);
            // Every event, including each detail line, is exported as text with the Closing time
            // stamp.
            Assert.All(events, e => { Assert.Equal(stamp, e.TimeStamp); Assert.Equal('S', e.DataType); });
            Assert.StartsWith("0007 ", events[0].strValue);
            // The main line is the four-digit event number, the description, then the old and new
            // values.
            Assert.Equal("0008 " + meterEvent.eventDescription + " 20.5 15.25", events[2].strValue.TrimEnd('\0'));
            Assert.Equal(meterEvent.eventFactDetailList.Select(d => d.eventDescription).ToArray(), events.Skip(3).Select(e => e.strValue.TrimEnd('\0')).ToArray());

            // The channel No Flow alarm is coded (code 0, set, sane value 40); its summary and
            // detail follow as text.
            Assert.Equal(3, alarms.Count);
            // The coded alarm carries the sane value 40 as its float, not the raw 42.5.
            Assert.Equal(new object[] { stamp, (short)0, (short)0, (short)1, 40f }, new object[] { alarms[0].TimeStamp, alarms[0].AlarmType, alarms[0].AlarmCode, alarms[0].NewState, alarms[0].fValue });
            Assert.StartsWith("0000 ", alarms[1].strValue);
            Assert.EndsWith(" 0x00000000 0x00000001 40", alarms[1].strValue.TrimEnd('\0'));

            // Rounding to three places absorbs the float conversions, and the v5 minutes times 60
            // give 3000 and 7000 back.
            Assert.Equal(new double[] { 3000, 12.5, 350, 15.25, 7000, 11.5, 340, 14.5 }, history.Select(v => Math.Round(v, 3)).ToArray());
        }

        [Theory]
        [InlineData(ExportConfiguration.eExportType.FlowCalCFX_v7)]
        [InlineData(ExportConfiguration.eExportType.FlowCalCFX_v8)]
        public void FlowCalConfigurationOfALiquidMeterInCubicMetersHasThatUnit(ExportConfiguration.eExportType type)
        {
            // Meter 2 is the liquid meter measured in cubic meters, and only the configuration
            // group is written.
            string file = Path.Combine(Run(type, 0x01, Module(), 2), "Run1_");
            FlowCal_Import import = new FlowCal_Import();
            char unit;
            if (type == ExportConfiguration.eExportType.FlowCalCFX_v7)
            {
                FlowCal_v7 run;
                Assert.True(import.Import(file, out run));
                unit = run.Configuration.UnitForLiquidGrossVolume;
            }
            else
            {
                FlowCal_v8 run;
                Assert.True(import.Import(file, out run));
                unit = run.Configuration.UnitForLiquidGrossVolume;
            }

            Assert.Equal('q', unit);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(17)]
        public void ExportDataRefusesMeterOutsideOneToSixteen(byte meterID)
        {
            string dir = TestPaths.NewFolder();
            ExportConfiguration configuration = new ExportConfiguration { exportType = ExportConfiguration.eExportType.CSV, exportData = 0x1F };
            configuration.exportDataMap.CreateDefaultExportDataGroups();
            string error;

            // Meter IDs 0 and 17 fall outside 1 to 16, so ExportData returns false.
            Assert.False(new Export().ExportData(new Module(), Path.Combine(dir, "Run1_"), configuration, true, meterID, Module(), out error));
            // No file is created, not even a partial one.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void ExportArchiveConfigurationWritesEverySlotOfEveryMeter()
        {
            string file = Path.Combine(TestPaths.NewFolder(), "archive.csv");
            string error;

            Assert.True(new Export().ExportArchiveConfiguration(new Module(), file, Module(), out error), error);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(1600, lines.Length);
            Assert.Equal("1,0,MrkS.RkvS.Hr.RkvI.StSm", lines[0]);
            Assert.Equal("1,6,Mrsl.InSc.DifP", lines[6]);
            // Slot 7 is the second half of a float and has no tag, so its name is written as a
            // bare dot.
            Assert.Equal("1,7,.", lines[7]);
            Assert.Equal("16,10,Mrsl.InSc.Temp", lines[1510]);
        }
    }
}
