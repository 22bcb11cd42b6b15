// Stands in for the flow-computer module (the Modbus slave device DraroZo reads), which cannot be had here.
// Written from the callers (BELROTIA.ModbusServer and the Modbus function codes its member names give).
// It holds data only, no logic of the module's own: it serves a register image loaded from a text file and
// applies writes to it (in memory; the file is not changed).
//
//   mono ModbusDevice.exe <port> <image-file>          Modbus TCP on 127.0.0.1:<port> (0 = any free port)
//   mono ModbusDevice.exe <serial-device> <image-file> Modbus RTU on a serial device (9600 8N1), e.g. one end
//                                                      of `socat -d -d pty,raw,echo=0 pty,raw,echo=0`
//   mono ModbusDevice.exe <serial-device> <image-file> ascii
//                                                      Modbus ASCII on a serial device, the same way
//
// It prints "listening on 127.0.0.1:<port>" (or "serving RTU on <device>", "serving ASCII on <device>") once it
// answers, and runs until killed. Any unit id is answered.
//
// Image file: one entry a line, '#' starts a comment, blank lines are skipped:
//   H <address> <value> [<value> ...]   holding registers (function 3, written by 6 and 16)
//   I <address> <value> [<value> ...]   input registers (function 4)
//   C <address> <0|1> [<0|1> ...]       coils (function 1, written by 5 and 15; function 7 gives coils 0-7)
//   D <address> <0|1> [<0|1> ...]       discrete inputs (function 2)
// Further values on a line go to the following addresses. Addresses are the 0-based protocol addresses
// (0..65535), values decimal or 0x hex, registers 0..65535 (or -32768..-1). Each table runs from 0 to the
// highest address given for it; addresses not given read 0, and a request past the end is answered with
// exception 2 (illegal data address).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModbusDevice
{
    public static class Program
    {
        static ushort[] holding, input;
        static bool[] coils, discretes;
        static readonly object imageLock = new object();

        public static int Main(string[] args)
        {
            if (args.Length != 2 && (args.Length != 3 || args[2] != "ascii"))
            {
                Console.Error.WriteLine("usage: ModbusDevice.exe <port | serial-device> <image-file> [ascii]");
                return 2;
            }
            try
            {
                Load(args[1]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(args[1] + ": " + ex.Message);
                return 1;
            }
            int port;
            if (int.TryParse(args[0], out port))
                ServeTcp(port);
            else if (args.Length == 3)
                ServeAscii(args[0]);
            else
                ServeRtu(args[0]);
            return 0;
        }

        #region Image
        static void Load(string path)
        {
            Dictionary<char, SortedDictionary<int, int>> tables = new Dictionary<char, SortedDictionary<int, int>>();
            foreach (char t in "HICD")
                tables[t] = new SortedDictionary<int, int>();
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n];
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                string[] tok = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tok.Length == 0)
                    continue;
                char table = char.ToUpperInvariant(tok[0][0]);
                if (tok[0].Length != 1 || !tables.ContainsKey(table) || tok.Length < 3)
                    throw new FormatException("line " + (n + 1) + ": expected H|I|C|D <address> <value> ...");
                int address = Number(tok[1], 0, 65535, n);
                bool bits = table == 'C' || table == 'D';
                for (int i = 2; i < tok.Length; i++)
                {
                    if (address + i - 2 > 65535)
                        throw new FormatException("line " + (n + 1) + ": address past 65535");
                    tables[table][address + i - 2] = Number(tok[i], bits ? 0 : -32768, bits ? 1 : 65535, n) & 0xFFFF;
                }
            }
            holding = Words(tables['H']);
            input = Words(tables['I']);
            coils = Bits(tables['C']);
            discretes = Bits(tables['D']);
        }

        static int Number(string text, int min, int max, int n)
        {
            int value;
            bool ok = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)
                : int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            if (!ok || value < min || value > max)
                throw new FormatException("line " + (n + 1) + ": bad number '" + text + "'");
            return value;
        }

        static ushort[] Words(SortedDictionary<int, int> entries)
        {
            ushort[] words = new ushort[entries.Count == 0 ? 0 : Last(entries) + 1];
            foreach (KeyValuePair<int, int> e in entries)
                words[e.Key] = (ushort)e.Value;
            return words;
        }

        static bool[] Bits(SortedDictionary<int, int> entries)
        {
            bool[] bits = new bool[entries.Count == 0 ? 0 : Last(entries) + 1];
            foreach (KeyValuePair<int, int> e in entries)
                bits[e.Key] = e.Value != 0;
            return bits;
        }

        static int Last(SortedDictionary<int, int> entries)
        {
            int last = 0;
            foreach (int key in entries.Keys)
                last = key;
            return last;
        }
        #endregion

        #region Requests
        /// <summary>Answers one request PDU (function code first) with the reply PDU.</summary>
        static byte[] Answer(byte[] pdu)
        {
            lock (imageLock)
            {
                byte function = pdu[0];
                int start = pdu.Length >= 5 ? pdu[1] << 8 | pdu[2] : 0;
                int count = pdu.Length >= 5 ? pdu[3] << 8 | pdu[4] : 0;
                switch (function)
                {
                    case 1:
                    case 2:
                        {
                            bool[] table = function == 1 ? coils : discretes;
                            if (count < 1 || count > 2000) return Refuse(function, 3);
                            if (start + count > table.Length) return Refuse(function, 2);
                            byte[] reply = new byte[2 + (count + 7) / 8];
                            reply[0] = function;
                            reply[1] = (byte)(reply.Length - 2);
                            for (int i = 0; i < count; i++)
                                if (table[start + i])
                                    reply[2 + i / 8] |= (byte)(1 << (i % 8));
                            return reply;
                        }
                    case 3:
                    case 4:
                        {
                            ushort[] table = function == 3 ? holding : input;
                            if (count < 1 || count > 125) return Refuse(function, 3);
                            if (start + count > table.Length) return Refuse(function, 2);
                            byte[] reply = new byte[2 + 2 * count];
                            reply[0] = function;
                            reply[1] = (byte)(2 * count);
                            for (int i = 0; i < count; i++)
                            {
                                reply[2 + 2 * i] = (byte)(table[start + i] >> 8);
                                reply[3 + 2 * i] = (byte)table[start + i];
                            }
                            return reply;
                        }
                    case 5:
                        if (count != 0xFF00 && count != 0) return Refuse(function, 3);
                        if (start >= coils.Length) return Refuse(function, 2);
                        coils[start] = count != 0;
                        return Echo(pdu);
                    case 6:
                        if (start >= holding.Length) return Refuse(function, 2);
                        holding[start] = (ushort)count;
                        return Echo(pdu);
                    case 7:
                        {
                            byte status = 0;
                            for (int i = 0; i < 8 && i < coils.Length; i++)
                                if (coils[i])
                                    status |= (byte)(1 << i);
                            return new byte[] { 7, status };
                        }
                    case 15:
                        if (count < 1 || count > 1968 || pdu.Length < 6 || pdu[5] != (count + 7) / 8 || pdu.Length != 6 + pdu[5]) return Refuse(function, 3);
                        if (start + count > coils.Length) return Refuse(function, 2);
                        for (int i = 0; i < count; i++)
                            coils[start + i] = (pdu[6 + i / 8] >> (i % 8) & 1) != 0;
                        return Echo(pdu);
                    case 16:
                        if (count < 1 || count > 123 || pdu.Length < 6 || pdu[5] != 2 * count || pdu.Length != 6 + pdu[5]) return Refuse(function, 3);
                        if (start + count > holding.Length) return Refuse(function, 2);
                        for (int i = 0; i < count; i++)
                            holding[start + i] = (ushort)(pdu[6 + 2 * i] << 8 | pdu[7 + 2 * i]);
                        return Echo(pdu);
                    default:
                        return Refuse(function, 1);
                }
            }
        }

        static byte[] Echo(byte[] pdu)
        {
            return new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
        }

        static byte[] Refuse(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }
        #endregion

        #region Modbus TCP
        static void ServeTcp(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => ServeClient(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        static void ServeClient(TcpClient client)
        {
            using (client)
            using (NetworkStream net = client.GetStream())
            {
                byte[] header = new byte[7];
                while (ReadAll(net, header))
                {
                    int length = header[4] << 8 | header[5];
                    if (length < 2 || length > 254)
                        return;
                    byte[] pdu = new byte[length - 1];
                    if (!ReadAll(net, pdu))
                        return;
                    byte[] reply = Answer(pdu);
                    byte[] frame = new byte[7 + reply.Length];
                    Buffer.BlockCopy(header, 0, frame, 0, 4);
                    frame[4] = (byte)((reply.Length + 1) >> 8);
                    frame[5] = (byte)(reply.Length + 1);
                    frame[6] = header[6];
                    Buffer.BlockCopy(reply, 0, frame, 7, reply.Length);
                    net.Write(frame, 0, frame.Length);
                }
            }
        }

        static bool ReadAll(Stream stream, byte[] buffer)
        {
            try
            {
                for (int done = 0; done < buffer.Length; )
                {
                    int n = stream.Read(buffer, done, buffer.Length - done);
                    if (n == 0)
                        return false;
                    done += n;
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
        #endregion

        #region Modbus RTU
        static Stream OpenSerial(string device)
        {
            try
            {
                SerialPort serial = new SerialPort(device, 9600, Parity.None, 8, StopBits.One);
                serial.Open();
                return serial.BaseStream;
            }
            catch (IOException) when (device.StartsWith("/"))
            {
                // Mono cannot open a pseudo-terminal as a SerialPort; use it as a plain file.
                return new FileStream(device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
        }

        static void ServeRtu(string device)
        {
            Stream stream = OpenSerial(device);
            Console.WriteLine("serving RTU on " + device);
            Console.Out.Flush();
            List<byte> frame = new List<byte>();
            byte[] buffer = new byte[256];
            while (true)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < n; i++)
                    frame.Add(buffer[i]);
                // A request's length follows from its function code (and byte count for 15 and 16).
                int need = frame.Count < 2 ? -1
                    : frame[1] >= 1 && frame[1] <= 6 ? 8
                    : frame[1] == 7 ? 4
                    : (frame[1] == 15 || frame[1] == 16) && frame.Count >= 7 ? 9 + frame[6]
                    : frame[1] == 15 || frame[1] == 16 ? -1
                    : 0;
                if (need == 0)
                    frame.Clear();
                if (need <= 0 || frame.Count < need)
                    continue;
                byte[] request = frame.GetRange(0, need).ToArray();
                frame.Clear();
                ushort crc = Crc16(request, need - 2);
                if (request[need - 2] != (byte)crc || request[need - 1] != (byte)(crc >> 8))
                    continue;
                byte[] pdu = new byte[need - 3];
                Buffer.BlockCopy(request, 1, pdu, 0, pdu.Length);
                byte[] reply = Answer(pdu);
                byte[] answer = new byte[reply.Length + 3];
                answer[0] = request[0];
                Buffer.BlockCopy(reply, 0, answer, 1, reply.Length);
                crc = Crc16(answer, answer.Length - 2);
                answer[answer.Length - 2] = (byte)crc;
                answer[answer.Length - 1] = (byte)(crc >> 8);
                stream.Write(answer, 0, answer.Length);
                stream.Flush();
            }
        }

        static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
        #endregion

        #region Modbus ASCII
        /// <summary>
        /// Frames are ':', then unit, PDU and LRC as hex pairs, then CR LF; one with a bad LRC is not answered.
        /// </summary>
        static void ServeAscii(string device)
        {
            Stream stream = OpenSerial(device);
            Console.WriteLine("serving ASCII on " + device);
            Console.Out.Flush();
            StringBuilder line = null;
            byte[] buffer = new byte[256];
            while (true)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < n; i++)
                {
                    if (buffer[i] == ':')
                        line = new StringBuilder();
                    else if (line != null && buffer[i] != '\n')
                        line.Append((char)buffer[i]);
                    else if (line != null)
                    {
                        byte[] request = FromHex(line.ToString());
                        line = null;
                        if (request == null || request.Length < 3 || Lrc(request, request.Length) != 0)
                            continue;
                        byte[] pdu = new byte[request.Length - 2];
                        Buffer.BlockCopy(request, 1, pdu, 0, pdu.Length);
                        byte[] reply = Answer(pdu);
                        byte[] answer = new byte[reply.Length + 2];
                        answer[0] = request[0];
                        Buffer.BlockCopy(reply, 0, answer, 1, reply.Length);
                        answer[answer.Length - 1] = Lrc(answer, answer.Length - 1);
                        byte[] frame = Encoding.ASCII.GetBytes(":" + BitConverter.ToString(answer).Replace("-", "") + "\r\n");
                        stream.Write(frame, 0, frame.Length);
                        stream.Flush();
                    }
                }
            }
        }

        /// <summary>The bytes of hex pairs ending in CR; null when the text is not that.</summary>
        static byte[] FromHex(string text)
        {
            if (!text.EndsWith("\r") || text.Length % 2 != 1)
                return null;
            byte[] bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                if (!byte.TryParse(text.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            return bytes;
        }

        /// <summary>The two's complement of the byte sum; over a whole frame, LRC included, it is 0.</summary>
        static byte Lrc(byte[] data, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
                sum += data[i];
            return (byte)-sum;
        }
        #endregion
    }
}
