using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using GallaTia;
using OBRITO;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>The stand-in module serving stubs/ModbusDevice/module101.txt.</summary>
    public sealed class Module101Fixture : IDisposable
    {
        /// <summary>
        /// TCP port the device listens on, taken from its ready line; Arguments puts it into
        /// Module.Network.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// Device process owned by the fixture for the class's lifetime and ended in Dispose.
        /// </summary>
        private readonly Process _device;

        public Module101Fixture()
        {
            string ready;
            // StartDevice hands back the ready line through the out parameter; the port is read
            // from it on the next line.
            _device = ModbusDeviceFixture.StartDevice("0", ImagePath(), out ready);
            // Takes everything after the last colon, so a ready line ending in ":1502" gives 1502
            // even if earlier text also contains colons.
            Port = int.Parse(ready.Substring(ready.LastIndexOf(':') + 1));
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, so the image is found
        /// relative to the source tree rather than the working directory.
        /// </summary>
        private static string ImagePath([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ModbusDevice", "module101.txt"));
        }

        public void Dispose()
        {
            // Kill ends the device; Dispose only releases the Process handle and would leave the
            // device running.
            _device.Kill();
            _device.Dispose();
        }
    }

    /// <summary>The runs start several processes: they run alone, not beside timing-sensitive tests.</summary>
    [CollectionDefinition("DraroZo runs", DisableParallelization = true)]
    public class DraroZoRunsCollection
    {
    }

    /// <summary>
    /// DraroZo.exe run unattended (Execute.Run=true) as a process, under Xvfb, against the
    /// stand-in module; and the command-line families parsed into a Configuration.
    /// </summary>
    [Collection("DraroZo runs")]
    public class RunTests : IClassFixture<Module101Fixture>
    {
        private readonly Module101Fixture _module;

        public RunTests(Module101Fixture module)
        {
            _module = module;
        }

        /// <summary>Runs DraroZo.exe with the arguments; returns the exit status and its output.</summary>
        private static int RunDraroZo(out string output, params string[] args)
        {
            // CodeBase, not Location: a shadow copy of the program would lack the files beside it
            string exe = new Uri(typeof(CommandLine).Assembly.CodeBase).LocalPath;
            // Each argument is wrapped in double quotes, so a value containing spaces, such as a
            // folder path, reaches the program as one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process run = Process.Start(info))
            {
                // Both streams are joined so a failed assertion shows stdout and stderr together
                // in its message.
                output = run.StandardOutput.ReadToEnd() + run.StandardError.ReadToEnd();
                // The wait is capped at 60000 ms, so a program that never ends fails the test
                // instead of hanging the run.
                Assert.True(run.WaitForExit(60000), "DraroZo did not end");
                return run.ExitCode;
            }
        }

        private string[] Arguments(string folder, string type)
        {
            // REMOTE transport to loopback at the fixture's port, the chosen export type and
            // folder, and Execute.Run=true to run without prompting.
            return new[] { "Module.Transport=REMOTE", "Module.Network=127.0.0.1:" + _module.Port, "Export.Type=" + type, "Export.Folder=" + folder, "Execute.Run=true" };
        }

        [Fact]
        public void Unattended_Csv_WritesEachMetersFilesOrOneConsolidatedSet()
        {
            // A fresh folder for each run, so files from another run cannot satisfy the
            // assertions.
            string folder = TestPaths.NewFolder();
            string output;
            Assert.True(RunDraroZo(out output, Arguments(folder, "CSV")) == 0, output);

            Assert.Contains("FT-101", File.ReadAllText(Path.Combine(folder, "Meter01_Configuration.csv")));
            Assert.Contains("FT-102", File.ReadAllText(Path.Combine(folder, "Meter02_Configuration.csv")));
            string[] hourly = File.ReadAllLines(Path.Combine(folder, "Meter01_Hourly Gas Archive.csv"));
            // Four lines are the header plus three hourly records.
            Assert.Equal(4, hourly.Length);
            // hourly[1] is the first data row, just after the header.
            Assert.StartsWith("1,Hourly,2024/05/01 01:00:00,3600,3600,3540,3600,1001,0.25,,,501,", hourly[1]);
            Assert.Contains("2003", File.ReadAllLines(Path.Combine(folder, "Meter02_Hourly Gas Archive.csv"))[3]);
            // site events go with the first meter; operator names come from the operator list;
            // events and alarms are numbered in download order
            string events = File.ReadAllText(Path.Combine(folder, "Meter01_Events.csv"));
            Assert.Contains(",0,0x00000002,Power-Up,", events);
            Assert.Contains("1,1,0x40801000,0001 M 01 calib mode primary input from 5 to 6,2024-05-01 01:00:00,5,6,Alice Example", events);
            Assert.DoesNotContain("Power-Up", File.ReadAllText(Path.Combine(folder, "Meter02_Events.csv")));
            Assert.Contains("1,1,0x40803000", File.ReadAllText(Path.Combine(folder, "Meter01_Alarms.csv")));

            // consolidated: one file a group, holding both meters' rows
            folder = TestPaths.NewFolder();
            Assert.True(RunDraroZo(out output, Arguments(folder, "CSV").Concat(new[] { "Export.Consolidate=true" }).ToArray()) == 0, output);
            // Sorting by name makes the comparison independent of the order Directory.GetFiles
            // returns.
            Assert.Equal(new[] { "Alarms.csv", "Configuration.csv", "Events.csv", "Hourly Gas Archive.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            hourly = File.ReadAllLines(Path.Combine(folder, "Hourly Gas Archive.csv"));
            // The first column is the meter number: the header "Meter", then three rows for meter
            // 1 followed by three for meter 2.
            Assert.Equal(new[] { "Meter", "1", "1", "1", "2", "2", "2" }, hourly.Select(l => l.Split(',')[0]).ToArray());
            Assert.Contains("2,2,0x41001000", File.ReadAllText(Path.Combine(folder, "Events.csv")));
        }

        [Fact]
        public void Unattended_FlowCalV8_WritesAFileTheImportReads()
        {
            string folder = TestPaths.NewFolder();
            string output;
            Assert.True(RunDraroZo(out output, Arguments(folder, "FlowCalCFX_v8")) == 0, output);

            FlowCal_v8 meter;
            // Import returns true when it read the file and fills meter through the out parameter.
            Assert.True(new FlowCal_Import().Import(Path.Combine(folder, "Meter02.cfx"), out meter));
            // The expected value is followed by a NUL, so the check passes only when the number
            // ends exactly at "02" and not on a longer value such as "020".
            Assert.StartsWith("02\0", meter.Configuration.MeterNumber);
            Assert.StartsWith("FT-102\0", meter.Configuration.MeterName);
            Assert.NotEmpty(meter.Events);
        }

        [Fact]
        public void ModuleNotAnswering_EndsWithConnectionErrorAndNoFiles()
        {
            // Binding to port 0 makes the system pick a free port; stopping the listener at once
            // leaves a port with nothing listening, so the connect fails.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string folder = TestPaths.NewFolder();
            string output;
            // Module.Timeout=500 keeps the failed connection attempt short.
            int status = RunDraroZo(out output, "Module.Network=127.0.0.1:" + port, "Module.Timeout=500", "Export.Type=CSV", "Export.Folder=" + folder, "Execute.Run=true");

            // Status 1 marks the connection failure, apart from status 2 used for a rejected
            // argument.
            Assert.Equal(1, status);
            Assert.Contains("Connection error", output);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void RejectedArgument_StopsBeforeAnyRead()
        {
            // The listener is started but never accepts, so any connection from the program would
            // wait in its backlog where Pending can see it.
            TcpListener module = new TcpListener(IPAddress.Loopback, 0);
            module.Start();
            try
            {
                string folder = TestPaths.NewFolder();
                string output;
                // Module.SlaveAddress=0 is the argument the parser rejects.
                int status = RunDraroZo(out output, "Module.Network=127.0.0.1:" + ((IPEndPoint)module.LocalEndpoint).Port, "Module.SlaveAddress=0", "Export.Folder=" + folder, "Execute.Run=true");

                Assert.Equal(2, status);
                // Pending is true if a connection is queued, which would mean the program reached
                // the module despite the rejection.
                Assert.False(module.Pending(), "DraroZo connected to the module");
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                module.Stop();
            }
        }

        #region Command-line families

        /// <summary>
        /// Parser fills the configuration through ref and returns false on a rejected argument;
        /// this helper asserts success, so failing cases call Parser directly.
        /// </summary>
        private static Configuration Parse(params string[] args)
        {
            Configuration configuration = new Configuration();
            Assert.True(new CommandLine().Parser(args, ref configuration));
            return configuration;
        }

        [Fact]
        public void ModuleArguments_SetTheSiteConfiguration()
        {
            // The port string carries port, baud, parity E, 7 data bits and 1.5 stop bits, and
            // Login carries id, tag and password, as the assertions below check.
            SiteConfiguration site = Parse("Module.Port=COM3:9600E71.5", "Module.Mode=ASCII", "Module.Timeout=2500", "Module.SlaveAddress=17",
                "Module.EventCommitSession=true", "Module.AlarmCommitSession=TRUE", "Module.Login=120:OPS:4321", "Module.Platform=102").siteConfiguration;

            Assert.Equal((int)SiteConfiguration.eTransportType.Serial, site.eSiteTransportType);
            Assert.Equal("COM3", site.tSitePortConfiguration.sPort);
            Assert.Equal((int)PortConfiguration.eBaudRates.BaudRate9600, site.tSitePortConfiguration.nPortBaud);
            Assert.Equal((int)PortConfiguration.eParity.Even, site.tSitePortConfiguration.ePortPrty);
            Assert.Equal((int)PortConfiguration.eDataBits.Seven, site.tSitePortConfiguration.ePortDbts);
            Assert.Equal((int)PortConfiguration.eStopBits.OneAndOneHalf, site.tSitePortConfiguration.ePortSbts);
            Assert.Equal((int)PortConfiguration.eMode.ASCII, site.tSitePortConfiguration.ePortMode);
            Assert.Equal(2500, site.nSiteTimeout);
            Assert.Equal(17, site.nSiteSlaveAddress);
            // "true" and "TRUE" are both accepted, so these flags are read without regard to case.
            Assert.True(site.bEventActiveHost && site.bAlarmActiveHost);
            // A single Login argument turns on all three of these flags.
            Assert.True(site.UserAuthenticationEnable && site.OperatorIDEnable && site.OperatorTagEnable);
            Assert.Equal(120, site.OperatorID);
            Assert.Equal("OPS", site.OperatorTag);
            // The password is kept as the Site dialog keeps it, encrypted, never as plain text.
            Assert.NotEqual("4321", site.OperatorPassword);
            Assert.Equal("4321", new CryptoHelper().Decrypt(site.OperatorPassword));
            Assert.Equal(102, site.MdVf_FpcG_Ptfm);

            // the last of Port, Network and Transport decides the transport
            site = Parse("Module.Port=COM1:19200N81", "Module.Network=127.0.0.1:1502").siteConfiguration;
            Assert.Equal((int)SiteConfiguration.eTransportType.TCPIP, site.eSiteTransportType);
            Assert.Equal("127.0.0.1", site.tSiteNetworkConfiguration.sIPAddress);
            Assert.Equal(1502, site.tSiteNetworkConfiguration.nPortNumber);
        }

        [Fact]
        public void MeterFilter_SetsTheMeterMaskAndRejectsZero()
        {
            // The filter value is stored as given in MeterEnable.
            Assert.Equal(5, Parse("Meter.Filter=5").meterConfiguration.MeterEnable);
            // A new Configuration is used because the Parse helper would fail the test on the
            // expected false result.
            Configuration configuration = new Configuration();
            Assert.False(new CommandLine().Parser(new[] { "Meter.Filter=0" }, ref configuration));
        }

        [Fact]
        public void ExportArguments_SetTheExportConfiguration()
        {
            string folder = TestPaths.NewFolder();
            ExportConfiguration export = Parse("Export.Type=FlowCalCFX_v7", "Export.Append=true", "Export.Consolidate=true", "Export.Data=24",
                "Export.Folder=" + folder, "Export.RelativeDateRange=2:6", "Export.AlarmDetails=3", "Export.EventDetails=4").exportConfiguration;

            Assert.Equal(ExportConfiguration.eExportType.FlowCalCFX_v7, export.exportType);
            Assert.True(export.exportAppendData && export.exportConsolidateData);
            Assert.Equal(24, export.exportData);
            Assert.Equal(folder, export.sExportFolder);
            Assert.True(export.ExportDateRangeEnable && export.ExportRelativeDateRangeEnable);
            // RelativeDateRange=2:6 splits into 2 recent days and 6 recent hours.
            Assert.Equal(2, export.ExportRelativeDateRangeRecentDays);
            Assert.Equal(6, export.ExportRelativeDateRangeRecentHours);
            Assert.Equal(3, export.ExportAlarmDetails);
            Assert.Equal(4, export.ExportEventDetails);

            // a FlowCal file holds at most 840 hours; a missing folder is refused
            Configuration configuration = new Configuration();
            // 35:1 is 35 × 24 + 1 = 841 hours, one over the 840-hour limit, so the parse fails.
            Assert.False(new CommandLine().Parser(new[] { "Export.Type=FlowCalCFX_v8", "Export.RelativeDateRange=35:1" }, ref configuration));
            // The same configuration is reused; only the return value is checked here.
            Assert.False(new CommandLine().Parser(new[] { "Export.Folder=" + Path.Combine(folder, "missing") }, ref configuration));
        }

        [Fact]
        public void ExecuteRun_AsksForTheUnattendedRun()
        {
            // Execute.Run sets ExecuteCommandLine, the flag that the process tests above rely on
            // for the unattended run.
            Assert.True(Parse("Execute.Run=true").ExecuteCommandLine);
            Assert.False(Parse("Execute.Run=false").ExecuteCommandLine);
        }

        #endregion
    }
}
