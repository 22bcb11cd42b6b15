using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BELROTIA;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>The stand-in module (stubs/ModbusDevice) serving a small image over Modbus TCP.</summary>
    public sealed class ModbusDeviceFixture : IDisposable
    {
        /// <summary>
        /// Each line is a table letter, a start address and its values, with '#' starting a note.
        /// Holding registers 0-4 are 10, 20, 30, 40, 65535 and 9 is 99; input registers 0-2 are 7,
        /// 8, 9; coils 0-4 are 1, 0, 1, 1, 1. The tests depend on these exact values and on where
        /// the holding and input tables end.
        /// </summary>
        public const string Image =
            "# test image\n" +
            "H 0 10 20 30 40 0xFFFF   # holding registers 0-4\n" +
            "H 9 99                   # holding table ends at 9\n" +
            "I 0 7 8 9\n" +
            "C 0 1 0 1 1\n";

        public readonly string ImagePath;
        public readonly int Port;
        /// <summary>
        /// Owned by the fixture and killed in Dispose, so one device serves every test in the
        /// class.
        /// </summary>
        private readonly Process _device;

        public ModbusDeviceFixture()
        {
            ImagePath = Path.Combine(TestPaths.NewFolder(), "image.txt");
            File.WriteAllText(ImagePath, Image);
            string ready;
            // The target "0" is handed to the device, and the port it actually listens on comes
            // back in the ready line.
            _device = StartDevice("0", ImagePath, out ready);
            // Takes the text after the last colon of the ready line, so that line must end with
            // the port number; int.Parse throws otherwise.
            Port = int.Parse(ready.Substring(ready.LastIndexOf(':') + 1));
        }

        /// <summary>Starts `mono ModbusDevice.exe target image [mode]` and waits for its ready line.</summary>
        public static Process StartDevice(string target, string image, out string ready, string mode = "")
        {
            // The device program is referenced as an assembly, so its location on disk gives the
            // executable path that mono runs.
            string exe = typeof(ModbusDevice.Program).Assembly.Location;
            // Executable, target and image are quoted so paths with spaces stay one argument each;
            // mode is appended as is and adds nothing when empty.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + target + "\" \"" + image + "\" " + mode);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process device = Process.Start(info);
            // ReadLine blocks until the device prints its first line, so returning here means it
            // is ready; null means standard output closed before any line, i.e. the process ended.
            ready = device.StandardOutput.ReadLine();
            Assert.True(ready != null, "the stand-in module did not start");
            return device;
        }

        public void Dispose()
        {
            _device.Kill();
            _device.Dispose();
        }
    }

    public class ModbusServerTests : IClassFixture<ModbusDeviceFixture>
    {
        private readonly ModbusDeviceFixture _device;

        public ModbusServerTests(ModbusDeviceFixture device)
        {
            _device = device;
        }

        /// <summary>
        /// OpenConnection succeeds even with nothing listening, as the refused-port test shows, so
        /// callers make the actual connection with Connect. Retries 1 gives one retry after the
        /// first try.
        /// </summary>
        private static ModbusServer ConnectTcp(int port, int timeOut)
        {
            ModbusServer server = new ModbusServer();
            server.Host = "127.0.0.1";
            server.TcpPort = port;
            server.TimeOut = timeOut;
            server.Retries = 1;
            Assert.True(server.OpenConnection("module", ModbusServer.eTransportType.mbREMOTE));
            return server;
        }

        [Fact]
        public void Tcp_ReadsTablesAndWritesBack()
        {
            ModbusServer server = ConnectTcp(_device.Port, 2000);
            Assert.True(server.Connect());
            Assert.True(server.IsActive);

            ushort[] regs;
            // Slave 1 and five holding registers from address 0; a return of 0 means no Modbus
            // exception.
            Assert.Equal(0, server.ReadOutputRegisters(1, 0, 5, out regs));
            Assert.Equal(new ushort[] { 10, 20, 30, 40, 65535 }, regs);
            // Input registers from address 1, two of them: the image's 8 and 9.
            Assert.Equal(0, server.ReadInputRegisters(1, 1, 2, out regs));
            Assert.Equal(new ushort[] { 8, 9 }, regs);
            bool[] coils;
            Assert.Equal(0, server.ReadOutputStatus(1, 0, 4, out coils));
            Assert.Equal(new[] { true, false, true, true }, coils);

            Assert.Equal(0, server.PresetSingleRegister(1, 5, 1234));
            Assert.Equal(0, server.PresetMultipleRegisters(1, 6, 3, new[] { 1, 2, 60000 }));
            // Reading 4 through 9 includes the untouched neighbours 65535 and 99. This shows the
            // writes to 5-8 landed exactly there and spilled nowhere.
            Assert.Equal(0, server.ReadOutputRegisters(1, 4, 6, out regs));
            Assert.Equal(new ushort[] { 65535, 1234, 1, 2, 60000, 99 }, regs);

            // Coils 0-2 become false, true, false and coil 3 is then cleared singly, giving false,
            // true, false, false.
            Assert.Equal(0, server.ForceMultipleCoils(1, 0, 3, new[] { false, true, false }));
            Assert.Equal(0, server.ForceSingleCoil(1, 3, false));
            Assert.Equal(0, server.ReadOutputStatus(1, 0, 4, out coils));
            Assert.Equal(new[] { false, true, false, false }, coils);

            // Closing drops the component: the wrapper then reads inactive and its calls fail.
            Assert.True(server.CloseConnection());
            Assert.False(server.IsActive);
            // -1 is the wrapper's failure value once the connection is closed, distinct from
            // device exception codes.
            Assert.Equal(-1, server.ReadOutputRegisters(1, 0, 1, out regs));
        }

        [Fact]
        public void ReadPastImageEnd_ReturnsIllegalDataAddress()
        {
            ModbusServer server = ConnectTcp(_device.Port, 2000);
            Assert.True(server.Connect());
            ushort[] regs;
            // Holding registers end at 9: 8..10 runs one past it; the device refuses with exception 2.
            Assert.Equal(2, server.ReadOutputRegisters(1, 8, 3, out regs));
            // On an exception reply the out array still has the requested length, all zeros.
            Assert.Equal(new ushort[3], regs);
            // The connection stays usable after the refusal.
            Assert.Equal(0, server.ReadOutputRegisters(1, 8, 2, out regs));
            server.CloseConnection();
        }

        [Fact]
        public void NoAnswer_TimesOutAfterRetries_AndRefusedPortDoesNotConnect()
        {
            // A listener that never answers: the connection is made, the reply never comes.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // Port 0 lets the system pick a free port; the one chosen is read from the bound
            // endpoint.
            int port = ((IPEndPoint)silent.LocalEndpoint).Port;
            try
            {
                ModbusServer server = ConnectTcp(port, 1000);
                Assert.True(server.Connect());
                Stopwatch watch = Stopwatch.StartNew();
                ushort[] regs;
                // The listener accepts the connection but never replies, so the read can only end
                // by timing out.
                Assert.Equal(MODBUSSERVERLib.ModbusSrv.ErrTimeout, server.ReadOutputRegisters(1, 0, 1, out regs));
                // One try and one retry, each waiting out the timeout.
                Assert.InRange(watch.ElapsedMilliseconds, 1900, 30000);
                server.CloseConnection();
            }
            finally
            {
                silent.Stop();
            }
            // Once the listener is stopped nothing accepts on that port, so Connect must fail; the
            // 300 ms timeout keeps this quick.
            Assert.False(ConnectTcp(port, 300).Connect());
        }

        [Fact]
        public void Rtu_OverPtyPair_ReadsWritesAndGetsExceptions()
        {
            // With -d -d socat logs each created pty on standard error as a line containing "PTY
            // is " followed by its path, which the loop below collects.
            ProcessStartInfo info = new ProcessStartInfo("socat", "-d -d pty,raw,echo=0 pty,raw,echo=0");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            Process socat = Process.Start(info);
            Process device = null;
            try
            {
                string[] ptys = new string[2];
                // found only advances on a matching line, so other log lines are skipped until
                // both pty paths are known.
                for (int found = 0; found < 2; )
                {
                    string line = socat.StandardError.ReadLine();
                    Assert.True(line != null, "socat made no pty pair");
                    int at = line.IndexOf("PTY is ");
                    if (at >= 0)
                        ptys[found++] = line.Substring(at + 7).Trim();
                }
                // The same requests in RTU and then in ASCII mode, each against a device started in that mode.
                foreach (ModbusServer.eTransmissionMode mode in new[] { ModbusServer.eTransmissionMode.mbMODE_RTU, ModbusServer.eTransmissionMode.mbMODE_ASCII })
                {
                    string ready;
                    // Each mode gets a fresh device reading the same image file, so register 2
                    // starts from the image again and the ASCII pass is not affected by the RTU
                    // write. "ascii" switches the device's framing to match the client's.
                    device = ModbusDeviceFixture.StartDevice(ptys[0], _device.ImagePath, out ready, mode == ModbusServer.eTransmissionMode.mbMODE_ASCII ? "ascii" : "");

                    ModbusServer server = new ModbusServer();
                    server.BaudRate = 9600;
                    server.TimeOut = 2000;
                    server.TransmissionMode = (short)mode;
                    // mbLOCAL opens the named serial device, here the other end of the pty pair.
                    Assert.True(server.OpenConnection(ptys[1], ModbusServer.eTransportType.mbLOCAL));
                    Assert.True(server.Connect(), mode + " does not connect");

                    ushort[] regs;
                    Assert.Equal(0, server.PresetSingleRegister(7, 2, 4321));
                    Assert.Equal(0, server.ReadOutputRegisters(7, 0, 3, out regs));
                    Assert.Equal(new ushort[] { 10, 20, 4321 }, regs);
                    // Input registers end at 2.
                    Assert.Equal(2, server.ReadInputRegisters(7, 0, 4, out regs));
                    server.CloseConnection();
                    device.Kill();
                    device.WaitForExit();
                    // Cleared after a clean shutdown so the finally block only kills a device left
                    // running by a failed assert.
                    device = null;
                }
            }
            finally
            {
                if (device != null)
                    device.Kill();
                socat.Kill();
            }
        }
    }
}
