using System;
using System.Linq;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Event (10 registers) and alarm (12 registers) records built as the module sends them: each
    /// 32-bit field low word first (bSwapW false) or high word first (true), decoded through the
    /// constructors the download uses.
    /// </summary>
    public class EventAlarmTests
    {
        private static readonly uint Epoch = Util.GetEpoch(new DateTime(2020, 5, 6, 7, 8, 9));

        private static ushort[] Regs(bool swapW, params uint[] words)
        {
            return words.SelectMany(w => new[] { Util.GetHiWord(swapW, false, w), Util.GetLoWord(swapW, false, w) }).ToArray();
        }

        private static uint Bits(float value)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }

        // ID: class 31-29, meter 27-23, stream 22-16, datum type 15-12, group 11-8, sub-group 7-4, item 3-0.
        private static uint DatumID(uint cls, uint meter, uint stream, uint type, uint group, uint sub, uint item)
        {
            return (cls << 29) | (meter << 23) | (stream << 16) | (type << 12) | (group << 8) | (sub << 4) | item;
        }

        private static EventFact Event(bool swapW, uint id, uint oldValue, uint newValue, ushort operatorID = 1)
        {
            EventFact e = new EventFact(new Site(), swapW, Regs(swapW, id, Epoch, oldValue, newValue, (65100u << 16) | operatorID));
            e.eventNumber = 7;
            return e;
        }

        private static string Value(EventFact e, string tag)
        {
            string value;
            Assert.True(e.GetValue(tag, out value), tag);
            return value;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MeterEventDecodesForExport(bool swapW)
        {
            // Meter 3, real datum (15), meter parameter group 9: 20.5 to 15.25 by operator 1.
            EventFact e = Event(swapW, DatumID(2, 3, 0, 15, 9, 0, 0), Bits(20.5f), Bits(15.25f));

            Assert.True(e.valid);
            Assert.Equal("3", Value(e, "Meter"));
            Assert.Equal("7", Value(e, "EventNumber"));
            Assert.Equal("0x4180F900", Value(e, "IDTag"));
            Assert.Equal("2020-05-06 07:08:09", Value(e, "DateTime"));
            Assert.Equal(20.5f.ToString(), Value(e, "OldValue"));
            Assert.Equal(15.25f.ToString(), Value(e, "NewValue"));
            Assert.Equal("(EAFC)", Value(e, "OperatorTag"));
            Assert.StartsWith("M 03 parameters", Value(e, "EventDescription"));
            Assert.Equal(65100, (int)e.modbusAddress);

            var details = e.eventFactDetailList;
            Assert.Equal(2, details.Count);
            Assert.EndsWith("from " + 20.5f + " to " + 15.25f, details[0].eventDescription);
            Assert.EndsWith("changed by (EAFC)", details[1].eventDescription);
        }

        [Fact]
        public void DatumClassesDescribeTheirScope()
        {
            // Site options (group 0), a 16-bit value whose bit 1 goes on: the lockable flag.
            EventFact site = Event(false, DatumID(1, 0, 0, 1, 0, 0, 0), 0, 2);
            Assert.True(site.valid);
            Assert.Equal("lockable", site.eventFactDetailList.Single().newValue);

            // Stream 2 of meter 1: the class description names both.
            EventFact stream = Event(false, DatumID(3, 1, 2, 3, 1, 0, 0), 5, 6);
            Assert.True(stream.valid);
            Assert.Equal("M 01 S 02", stream.eventClassDescription);

            // Stream parameter code 9 is default ctl before version 1030 and oil density sample from it.
            Assert.Equal("default ctl", Event(false, DatumID(3, 1, 2, 15, 1, 9, 0), 0, 0).subGroupCodeDescription);
            Site v1030 = new Site();
            v1030.nVrsn = 1030;
            Assert.Equal("oil dns smp", new EventFact(v1030, false, Regs(false, DatumID(3, 1, 2, 15, 1, 9, 0), Epoch, 0, 0, 65100u << 16)).subGroupCodeDescription);

            // Prover events decode but give no detail lines.
            EventFact prover = Event(false, DatumID(4, 0, 0, 3, 0, 0, 0), 1, 2);
            Assert.True(prover.valid);
            Assert.Equal("Prover", prover.eventClassDescription);
            Assert.Empty(prover.eventFactDetailList);

            // A class with no member (7) and a datum type with none (13) are not valid records.
            Assert.False(Event(false, DatumID(7, 0, 0, 3, 0, 0, 0), 0, 0).valid);
            Assert.False(Event(false, DatumID(2, 1, 0, 13, 0, 0, 0), 0, 0).valid);
            Assert.False(new EventFact(new Site(), false, new ushort[9]).valid);
        }

        [Theory]
        [InlineData(20, "Event")]
        [InlineData(21, "Alarm")]
        public void LogPointerEventsReportLostRecords(uint tag, string log)
        {
            // Special class 0: the tag is the low word of the ID. The old value carries the lost
            // count in its high word and the old pointer in its low word.
            EventFact e = Event(false, tag, (5u << 16) | 16, 32);

            Assert.True(e.valid);
            Assert.Null(e.meterNumber);
            var lines = e.eventFactDetailList.Select(d => d.eventDescription).ToArray();
            Assert.Equal(new[]
            {
                "0007 " + log + " log pointer changed from 0016 to 0032",
                "0007 " + log + " log records lost: 0005"
            }, lines);

            // Nothing lost and the pointer unchanged: no lines.
            Assert.Empty(Event(false, tag, 16, 16).eventFactDetailList);
        }

        [Fact]
        public void TransmitterCalibrationRecordRoundTrips()
        {
            // Meter 2, temperature (scaling code 1), recorded action (group 0): entry 0, verify
            // with as-left (bit 7) and as-found (bit 6) values, operator 3 at address 65100.
            ushort subGroup = (1 << 7) | (1 << 6) | (ushort)EventFact.eTransmitterCalibration_SessionActionRecorded_CalibrationEntryActions.Verify;
            EventFact e = new EventFact(new Site(), false, false,
                EventFact.eEventClass.MeterDatumPointStreamDatumPoint_CrudeTransmitterCalibration, DayOfWeek.Monday, 2,
                EventFact.eDatumType.eEvtProc_Ch_1_Real, 1, 0, subGroup, Epoch, 100.0f, 100.5f, 65100, 3);
            e.eventNumber = 7;

            Assert.True(e.valid);
            Assert.True(e.plcOffline);
            Assert.Equal((byte)2, e.meterNumber);
            Assert.Equal((byte)15, e.datumType);
            Assert.Equal(100.5f, (float)e.newValue);
            Assert.True(e.transmitterVerificationAsLeft);
            Assert.Equal("DefaultAdmin", Value(e, "OperatorTag"));
            Assert.Equal(65100, (int)e.modbusAddress);
            Assert.Equal("0007 M 02 temp xmtr verify as-found " + 100f + " as-left " + 100.5f,
                e.eventFactDetailList[0].eventDescription);
        }

        [Fact]
        public void EventTagsAndDescriptionsAgree()
        {
            EventFact e = new EventFact();
            System.Collections.Generic.List<ExportDataGroupItem> items;
            Assert.True(e.GetExportDataGroupItemList(out items));
            // Every column the event export map names is listed and described.
            foreach (string tag in new[] { "Meter", "EventNumber", "IDTag", "EventDescription", "DateTime", "OldValue", "NewValue", "OperatorName" })
            {
                string description;
                Assert.Contains(items, i => i.tag == tag);
                Assert.True(e.GetDescription(tag, out description));
                Assert.Equal(items.Single(i => i.tag == tag).description, description);
            }
            string none;
            Assert.False(e.GetDescription("NoSuchTag", out none));
            Assert.False(e.GetValue("NoSuchTag", out none));
        }

        private static AlarmFact Alarm(uint id, uint rawValue, uint saneValue)
        {
            return new AlarmFact(new Site(), false, Regs(false, id, Epoch, 1, 3, rawValue, saneValue));
        }

        private static string Value(AlarmFact a, string tag)
        {
            string value;
            Assert.True(a.GetValue(tag, out value), tag);
            return value;
        }

        [Fact]
        public void AlarmRecordsDecodeForExport()
        {
            // Meter 4, float datum (15), analog input alarm group 0, temperature sub-group 1.
            AlarmFact meter = Alarm(DatumID(2, 4, 0, 15, 0, 1, 0), Bits(42.5f), Bits(40f));
            Assert.True(meter.valid);
            Assert.Equal("4", Value(meter, AssetFact.keyTags.AlarmMeter));
            Assert.Equal("0x00000001", Value(meter, AssetFact.keyTags.AlarmPreviousAlarms));
            Assert.Equal("0x00000003", Value(meter, AssetFact.keyTags.AlarmNewAlarms));
            Assert.Equal(42.5f.ToString(), Value(meter, AssetFact.keyTags.AlarmRawValue));
            Assert.Equal("2020-05-06", Value(meter, AssetFact.keyTags.Date));
            Assert.StartsWith("M04 ALM", Value(meter, AssetFact.keyTags.AlarmDescription));

            // Special power-up alarm: the tag's text is the description.
            Assert.Equal("Power-Up", Value(Alarm(2, 0, 0), AssetFact.keyTags.AlarmDescription));

            // Stream 5, mf curve group (2): the stream groups come from EventFact's enum.
            Assert.StartsWith("S05 mf curve", Value(Alarm(DatumID(3, 0, 5, 3, 2, 0, 0), 0, 0), AssetFact.keyTags.AlarmDescription));
            // Site and prover alarms decode with their class descriptions.
            Assert.Equal("site options", Value(Alarm(DatumID(1, 0, 0, 3, 0, 0, 0), 0, 0), AssetFact.keyTags.AlarmGroupCodeDescription));
            Assert.StartsWith("Prover", Value(Alarm(DatumID(4, 0, 0, 3, 0, 0, 0), 0, 0), AssetFact.keyTags.AlarmDescription));

            // The tags the alarm export map stores ("Alarm." + tag) are described.
            string description;
            Assert.True(new AlarmFact().GetDescription("IDTag", out description));
            Assert.Equal("Alarm ID", description);
            foreach (string tag in new[] { "Meter", "AlarmNumber", "AlarmDescription", "DateTime", "PreviousAlarms", "NewAlarms", "RawValue", "SanitizedValue" })
                Assert.True(new AlarmFact().GetDescription(tag, out description), tag);
        }
    }
}
