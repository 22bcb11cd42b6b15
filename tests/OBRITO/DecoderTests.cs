/*
 * Tests the module register decoders by building ushort register blocks with Put32, PutFloat and
 * PutText, passing them to Parse or TryParse, and checking the decoded fields. Most Parse calls
 * are given the word and byte swap flags, a version and a start address. MdVf instead reads its
 * swap flags from its own block, and a later partial read of the tag uses the flags set by the
 * earlier full parse. The last test carries an alarm through Export.ExportData into a file and
 * reads it back with FlowCal_Import to check the run's start time.
 */
using System;
using System.IO;
using GallaTia;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// The register decoders as the program calls them, on register blocks laid out here by hand:
    /// 32-bit values low word first (high word first when words are swapped), text two characters
    /// a register, low byte first (high byte first when bytes are swapped).
    /// </summary>
    public class DecoderTests
    {
        /// <summary>
        /// Splits a value into low and high words. swapB turns each word's bytes round, then swapW
        /// decides which word goes first. Example: 0x12345678 gives 0x5678 then 0x1234; with swapB
        /// it gives 0x7856 then 0x3412; with both flags it gives 0x3412 then 0x7856.
        /// </summary>
        private static void Put32(ushort[] regs, int at, uint value, bool swapW, bool swapB = false)
        {
            ushort lo = (ushort)value, hi = (ushort)(value >> 16);
            if (swapB)
            {
                // The shift is done in int, and the ushort cast drops everything above 16 bits:
                // 0x5678 becomes 0x567800 | 0x56, and the cast leaves 0x7856.
                lo = (ushort)((lo << 8) | (lo >> 8));
                hi = (ushort)((hi << 8) | (hi >> 8));
            }
            regs[at] = swapW ? hi : lo;
            regs[at + 1] = swapW ? lo : hi;
        }

        private static void PutFloat(ushort[] regs, int at, float value, bool swapW)
        {
            // BitConverter both writes and reads the bytes in machine order, so the float's bit
            // pattern arrives unchanged as a uint.
            Put32(regs, at, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0), swapW);
        }

        private static void PutText(ushort[] regs, int at, string text, bool swapB)
        {
            // Keeps only each character's low byte and writes one register per pair, padding an
            // odd last character with 0. No terminator is written, so text that fills its field
            // has none. Example: "AB" gives 0x4241 unswapped and 0x4142 swapped.
            for (int i = 0; i < text.Length; i += 2)
            {
                byte first = (byte)text[i];
                byte second = i + 1 < text.Length ? (byte)text[i + 1] : (byte)0;
                regs[at + i / 2] = swapB ? (ushort)((first << 8) | second) : (ushort)((second << 8) | first);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MdVf_Parse_DecodesIdentificationBlock(bool swapW)
        {
            // The clock is stored as whole seconds since 1970, so it comes back exact.
            DateTime clock = new DateTime(2021, 6, 15, 12, 34, 56);
            ushort[] regs = new ushort[MdVf.MdVfSize];
            regs[0] = 0x0065;                                   // platform 101 in the low byte
            regs[2] = 0x0401;                                   // version 4.1 (1025)
            regs[20] = (ushort)(swapW ? 2 : 0);                 // CnAt: bit 1 swaps words
            Put32(regs, 4, 123456789, swapW);
            Put32(regs, 10, (uint)(clock - new DateTime(1970, 1, 1)).TotalSeconds, swapW);
            PutText(regs, 22, "AFC-01", false);
            // Three bits are set. Auth_Lgin, Auth_Rkiv and Auth_Admn are expected true and
            // Auth_Scrt false.
            Put32(regs, 30, (1u << 0) | (1u << 22) | (1u << 31), swapW);
            PutText(regs, 33, "North Station 7", false);

            MdVf mdvf = new MdVf();
            Assert.True(mdvf.Parse(0, regs));

            // 0x0401 splits into major 4 from the high byte and minor 1 from the low byte.
            Assert.Equal((ushort)1025, mdvf.Vrsn);
            Assert.Equal(4, mdvf.Vrsn_VrMj);
            Assert.Equal((byte)1, mdvf.Vrsn_VrMn);
            Assert.Equal((byte)MdVf.ePtfm.MVI56E, mdvf.FpcG_Ptfm);
            // bSwpW follows the CnAt bit, so the 32-bit values above, written in that same order,
            // decode to the same numbers in both cases.
            Assert.Equal(swapW, mdvf.bSwpW);
            Assert.False(mdvf.bSwpB);
            Assert.Equal(123456789u, mdvf.Srnr);
            Assert.Equal(clock, mdvf.Wclk);
            Assert.Equal("AFC-01", mdvf.Otag);
            Assert.Equal("North Station 7", mdvf.Onam);
            Assert.True(mdvf.Auth_Lgin);
            Assert.False(mdvf.Auth_Scrt);
            Assert.True(mdvf.Auth_Rkiv);
            Assert.True(mdvf.Auth_Admn);
        }

        [Fact]
        public void MdVf_Parse_ReadsTextThatFillsItsRegisters()
        {
            ushort[] regs = new ushort[MdVf.MdVfSize];
            regs[2] = 0x0403;                                   // bSwpB is read from 1025 on
            regs[20] = 1;                                       // CnAt: bit 0 swaps bytes
            PutText(regs, 22, "ABCDEFGHIJKLMNOP", true);       // 8 registers, no NUL

            MdVf mdvf = new MdVf();
            Assert.True(mdvf.Parse(0, regs));

            Assert.True(mdvf.bSwpB);
            Assert.Equal("ABCDEFGHIJKLMNOP", mdvf.Otag);
            // Onam's registers are left at zero, so it decodes to the empty string.
            Assert.Equal(string.Empty, mdvf.Onam);
        }

        [Fact]
        public void MdVf_Parse_ReadsTheTagAlone()
        {
            ushort[] regs = new ushort[MdVf.MdVfSize];
            regs[2] = 0x0401;                                   // 1025: CnAt at 20
            regs[20] = 1;                                       // CnAt: bit 0 swaps bytes
            MdVf mdvf = new MdVf();
            Assert.True(mdvf.Parse(0, regs));
            Assert.True(mdvf.bSwpB);

            // A later read of just the tag's eight registers, bytes swapped as CnAt says.
            ushort[] tag = new ushort[8];
            PutText(tag, 0, "TAG-0001", true);
            // The start address eMdVf.aOtag tells Parse that the block holds only the tag's
            // registers.
            Assert.True(mdvf.Parse((int)MdVf.eMdVf.aOtag, tag));
            Assert.Equal("TAG-0001", mdvf.Otag);
        }

        [Fact]
        public void Macm_Parse_AddsEachResidueToItsTotal()
        {
            ushort[] regs = new ushort[Macm.MacmSize];
            for (int k = 0; k < 4; k++)
            {
                // Four total and residue pairs, four registers apart from register 34. Each
                // Acma_Rsac must equal total plus residue, for example 1000 + 0.25 = 1000.25.
                PutFloat(regs, 34 + 4 * k, 1000f * (k + 1), false);  // Rsac k total
                PutFloat(regs, 36 + 4 * k, 0.25f, false);             // Rsac k residue
            }
            Macm macm = new Macm();
            macm.meterID = 2;
            Assert.True(macm.Parse(false, false, 1030, Macm.nMofs + Macm.MacmStartAddress, regs));

            Assert.Equal(new double?[] { 1000.25, 2000.25, 3000.25, 4000.25 }, new[] { macm.Acma_Rsac0, macm.Acma_Rsac1, macm.Acma_Rsac2, macm.Acma_Rsac3 });
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void Mcfg_Parse_DecodesMeterConfiguration(bool swapW, bool swapB)
        {
            ushort[] regs = new ushort[300];
            regs[0] = 0x0201;                                   // Mtr1 1 (low byte), Mstt 2
            // Bits 8, 12 and 20 are set. MSgl keeps the whole word, MSgl_RkDy and MSgl_MaRa read
            // set and MSgl_RkHr reads clear.
            Put32(regs, 2, (1u << 8) | (1u << 12) | (1u << 20), swapW);
            PutText(regs, 20, "FT-101", swapB);
            regs[28] = 0x000D;                                  // Dvce, DnsU = 3
            PutFloat(regs, 44, 123.456f, swapW);
            PutFloat(regs, 46, -40.5f, swapW);
            // 0x80000001 sets bits 0 and 31, which are expected as Cmap00 and Cmap31, with Cmap01
            // clear.
            Put32(regs, 158, 0x80000001, swapW, swapB);         // the one pair read with swapB too
            PutText(regs, 265, "Maker", swapB);
            // Ten characters take five registers, 295 to 299, which reaches the end of the
            // 300-register array.
            PutText(regs, 295, "AT-10-0001", swapB);          // ends the block exactly

            Mcfg mcfg = new Mcfg();
            mcfg.meterID = 1;
            Assert.True(mcfg.Parse(swapW, swapB, 1030, 8000, regs));

            Assert.Equal((byte)1, mcfg.Mtr1);
            Assert.Equal((byte)2, mcfg.Mstt);
            Assert.Equal((1u << 8) | (1u << 12) | (1u << 20), mcfg.MSgl);
            Assert.True(mcfg.MSgl_RkDy);
            Assert.False(mcfg.MSgl_RkHr);
            Assert.True(mcfg.MSgl_MaRa);
            Assert.Equal("FT-101", mcfg.Mtag);
            Assert.Equal("Maker", mcfg.DvId_Makr);
            Assert.Equal("AT-10-0001", mcfg.Atag);
            Assert.True(mcfg.Mcls_Mtyp_Dvce);
            Assert.False(mcfg.Mcls_Mtyp_Msys);
            Assert.Equal((byte)3, mcfg.Mcls_Mtyp_DnsU);
            Assert.Equal(123.456f, mcfg.IscM_DifP_XmtL);
            Assert.Equal(-40.5f, mcfg.IscM_DifP_XmtH);
            Assert.True(mcfg.Cmap00);
            Assert.False(mcfg.Cmap01);
            Assert.True(mcfg.Cmap31);
        }
        [Fact]
        public void Mcfg_OptionFlagsReadTheirOwnBits()
        {
            // Water-cut option word: bit 6 (calibration) alone, as in the other inputs' words;
            // analysis options: bit 9 (hydrometer correction) alone.
            ushort[] regs = new ushort[300];
            // Both option words are written low word first, to match the unswapped Parse below.
            Put32(regs, 120, 1u << 6, false);
            Put32(regs, 40, 1u << 9, false);

            Mcfg mcfg = new Mcfg();
            mcfg.meterID = 1;
            Assert.True(mcfg.Parse(false, false, 1030, 8000, regs));

            Assert.True(mcfg.IscM_Wtrc_Opts_ClbP);
            Assert.False(mcfg.IscM_Wtrc_Opts_ThrH);
            Assert.True(mcfg.MopA_HydC);
            Assert.False(mcfg.MopA_TmpC);
        }

        [Fact]
        public void Icfg_Parse_SplitsBothPortDelayBytes()
        {
            ushort[] regs = new ushort[Icfg.IcfgSize];
            regs[4] = 0x0302;                                   // port 0: Dly1 2 (low), Dly0 3 (high)
            regs[8] = 0x0504;                                   // port 1: Dly1 4, Dly0 5

            Icfg icfg = new Icfg();
            Assert.True(icfg.Parse(false, false, 1029, Icfg.IcfgStartAddress, regs));

            Assert.Equal(new byte?[] { 2, 3, 4, 5 }, new[] { icfg.Port0_Dly1, icfg.Port0_Dly0, icfg.Port1_Dly1, icfg.Port1_Dly0 });
        }

        [Fact]
        public void Tlzr_GetValue_ReturnsAcEPAndAcENApart()
        {
            ushort[] regs = new ushort[Tlzr.TlzrSize];
            // Each tag reads its own registers, so mixing up AcEP and AcEN, or a total and a
            // residue, gives the wrong number.
            Put32(regs, 0, 111, false);                         // daily Ms AcEP total
            Put32(regs, 6, 222, false);                         // daily Ms AcEN total
            PutFloat(regs, 32, 2.5f, false);                    // daily Eg AcEN residue
            PutFloat(regs, 280, 7.5f, false);                   // monthly Wt AcEN value
            Tlzr tlzr = new Tlzr { meterID = 1 };
            Assert.True(tlzr.Parse(false, false, 1030, Tlzr.TlzrSize, regs));

            string[] tags = { "TlCp.Dy.TlCv.Ms.Totl", "TlCp.Dy.TlCv.Ms.AcEN.Totl", "TlCp.Dy.TlCv.Eg.AcEN.Rsdu", "TlCp.Mo.TlCv.Wt.AcEN" };
            string[] values = new string[tags.Length];
            for (int k = 0; k < tags.Length; k++)
                Assert.True(tlzr.GetValue(tags[k], out values[k]), tags[k]);
            // GetValue returns text: integers as digits and floats through float.ToString in the
            // current culture, which is why the expected values are formatted the same way.
            Assert.Equal(new[] { "111", "222", 2.5f.ToString(), 7.5f.ToString() }, values);
        }

        [Fact]
        public void ArchiveFact_TryParse_KeepsAllHundredItems()
        {
            // Closing timestamp, then 100 items valued 1..100.
            ushort[] regs = new ushort[2 + ArchiveFact.ArchiveItemSize];
            // 1614834000 seconds after 1970 falls at 05:00, the ClosingTimestamp expected below.
            Put32(regs, 0, 1614834000, false);
            for (int i = 0; i < ArchiveFact.ArchiveItemSize; i++)
                regs[2 + i] = (ushort)(i + 1);

            ArchiveFact fact = new ArchiveFact();
            Assert.True(fact.TryParse(new Site(), false, 1, ArchiveFact.eArchiveType.hourly, regs));

            Assert.Equal(new DateTime(2021, 3, 4, 5, 0, 0), fact.ClosingTimestamp);
            // Reading items 0, 98 and 99 shows the first and last of the hundred items are both
            // kept.
            Assert.Equal((ushort)1, fact.ArchiveItem(0));
            Assert.Equal((ushort)99, fact.ArchiveItem(98));
            Assert.Equal((ushort)100, fact.ArchiveItem(99));
        }

        [Fact]
        public void ExportData_FlowCal_DatesTheRunInFlowCalEpoch()
        {
            // FlowCal counts seconds from 1969-12-31 18:00, so an alarm at 2021-03-04 05:06:07
            // (Unix seconds 1614834367) starts the run's history at 1614834367 + 21600, which
            // GallaTia reads back as that same time.
            DateTime alarmTime = new DateTime(2021, 3, 4, 5, 6, 7);
            ushort[] alarm = new ushort[AlarmFact.alarm_length];
            Put32(alarm, 0, (2u << 29) | (1u << 23) | (15u << 12), false);   // meter 1, float data
            Put32(alarm, 2, 1614834367, false);
            Put32(alarm, 6, 1, false);                                      // No Flow raised
            PutFloat(alarm, 8, 1.5f, false);
            PutFloat(alarm, 10, 2.5f, false);

            ModuleData moduleData = new ModuleData();
            ushort[] mdvf = new ushort[MdVf.MdVfSize];
            // Only the version, 1025, is set in the MdVf block.
            mdvf[2] = 0x0401;
            Assert.True(moduleData.MdVf.Parse(0, mdvf));
            Mcfg mcfg = new Mcfg();
            mcfg.meterID = 1;
            // Sixty zero registers are enough for this version-1025 Mcfg parse to succeed.
            Assert.True(mcfg.Parse(false, false, 1025, 8000, new ushort[60]));
            moduleData.McfgList.Add(mcfg);
            moduleData.AlarmFactList.Add(new AlarmFact(new Site(), false, alarm));
            // The alarm's time is read from registers 2 and 3 as Unix seconds.
            Assert.Equal(alarmTime, moduleData.AlarmFactList[0].dtAlarm);

            ExportConfiguration configuration = new ExportConfiguration();
            configuration.exportType = ExportConfiguration.eExportType.FlowCalCFX_v7;
            // exportData is a bit mask, and only the Alarms bit is set.
            configuration.exportData = 1 << (int)ExportConfiguration.eExportData.Alarms;
            string file = Path.Combine(TestPaths.NewFolder(), "M01.cfx");
            string error;
            // error is passed as the assertion message, so a failed export shows its reason.
            Assert.True(new Export().ExportData(new Module(), file, configuration, false, 1, moduleData, out error), error);

            FlowCal_v7 run;
            Assert.True(new FlowCal_Import().Import(file, out run));
            Assert.Equal(1614834367 + 21600, run.Terminator.HistoryStartTime);
            Assert.Equal(alarmTime, run.Terminator.HistoryStartTimeStamp);
        }
    }
}
