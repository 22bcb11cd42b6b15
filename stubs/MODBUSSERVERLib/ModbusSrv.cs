// Stands in for MODBUSSERVERLib.ModbusSrv, the Modbus master COM component behind BELROTIA.ModbusServer,
// which cannot be had here. Written from ModbusServer's calls and the comments of IModbusSrv only.
// OpenConnection picks the transport (1 = local serial, RTU or ASCII by TransmissionMode 0 or 1, 2 = remote
// Modbus TCP), Connect opens it; every
// request returns 0 on success, the exception code of a Modbus exception reply (1..255), or one of the
// negative codes below. Times (TimeOut, SilentInterval, Delay) are in milliseconds.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace MODBUSSERVERLib
{
    public class ModbusSrv : IModbusSrv
    {
        /// <summary>No answer within TimeOut, after every retry.</summary>
        public const int ErrTimeout = -2;
        /// <summary>An answer that is not the reply to the request (CRC or LRC, unit, function, length).</summary>
        public const int ErrBadFrame = -3;
        /// <summary>No open connection, or it broke.</summary>
        public const int ErrNotConnected = -4;

        private short _type = 2;
        private string _name = string.Empty;
        private TcpClient _tcp;
        private NetworkStream _net;
        private SerialPort _serial;
        private FileStream _tty;
        private ushort _transaction;

        public ModbusSrv()
        {
            Host = "127.0.0.1";
            TcpPort = 502;
            BaudRate = 9600;
            ByteSize = 8;
            TimeOut = 1000;
            SilentInterval = 5;
            Retries = 1;
        }

        #region Properties
        public short ComPort { get; set; }
        public int BaudRate { get; set; }
        public short Parity { get; set; }
        public short FlowControl { get; set; }
        public bool RaiseError { get; set; }
        public short Retries { get; set; }
        public string Host { get; set; }
        public int TcpPort { get; set; }
        public int SilentInterval { get; set; }
        public int TimeOut { get; set; }
        public short StopBits { get; set; }
        public short TransmissionMode { get; set; }
        public short ByteSize { get; set; }
        public int Delay { get; set; }
        public bool IsActive
        {
            get { return _net != null || _serial != null || _tty != null; }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Type 1 is local (serial), 2 remote (TCP). For a local connection Name is the serial device
        /// ("COM3", "/dev/ttyS0") unless ComPort is set, which means "COM" + ComPort.
        /// </summary>
        public bool OpenConnection(string Name, short Type)
        {
            if (Type != 1 && Type != 2)
                return Fail(false, "Unknown transport type " + Type);
            CloseConnection();
            _name = Name ?? string.Empty;
            _type = Type;
            return true;
        }

        public bool Connect()
        {
            CloseConnection();
            try
            {
                if (_type == 2)
                {
                    // The connect runs on a thread of its own, so a busy thread pool cannot delay it.
                    TcpClient tcp = _tcp = new TcpClient();
                    Exception refused = null;
                    Thread connect = new Thread(() => { try { tcp.Connect(Host, TcpPort); } catch (Exception ex) { refused = ex; } });
                    connect.IsBackground = true;
                    connect.Start();
                    if (!connect.Join(TimeOut))
                        throw new TimeoutException("No connection to " + Host + ":" + TcpPort);
                    if (refused != null)
                        throw refused;
                    _tcp.NoDelay = true;
                    _net = _tcp.GetStream();
                }
                else
                {
                    if (TransmissionMode != 0 && TransmissionMode != 1)
                        throw new NotSupportedException("Only RTU and ASCII transmission modes are served");
                    OpenSerial(ComPort > 0 ? "COM" + ComPort : _name);
                }
                return true;
            }
            catch (Exception ex)
            {
                CloseConnection();
                return Fail(false, ex.Message);
            }
        }

        public void CloseConnection()
        {
            if (_net != null) _net.Close();
            if (_tcp != null) _tcp.Close();
            if (_serial != null) _serial.Close();
            if (_tty != null) _tty.Close();
            _net = null;
            _tcp = null;
            _serial = null;
            _tty = null;
        }

        private void OpenSerial(string port)
        {
            System.IO.Ports.StopBits stop = StopBits == 1 ? System.IO.Ports.StopBits.OnePointFive
                : StopBits == 2 ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One;
            SerialPort serial = new SerialPort(port, BaudRate, (System.IO.Ports.Parity)Parity, ByteSize, stop);
            serial.Handshake = FlowControl == 2 ? Handshake.RequestToSend
                : FlowControl == 4 ? Handshake.XOnXOff : Handshake.None;
            serial.DtrEnable = FlowControl == 1;
            try
            {
                serial.Open();
                _serial = serial;
            }
            catch (IOException) when (port.StartsWith("/"))
            {
                // Mono cannot open a pseudo-terminal as a SerialPort (its modem-line ioctls fail
                // there), so such a device is used as a plain file, already set raw by its maker.
                _tty = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
        }
        #endregion

        #region Requests
        public int ReadOutputStatus(short Addr, int DataStart, short Quantity, ref object vCoilValues)
        {
            return ReadBits(1, Addr, DataStart, Quantity, ref vCoilValues);
        }

        public int ReadInputStatus(short Addr, int DataStart, short Quantity, ref object vCoilValues)
        {
            return ReadBits(2, Addr, DataStart, Quantity, ref vCoilValues);
        }

        public int ReadOutputRegisters(short Addr, int DataStart, short Quantity, ref object vRegValues, [Optional] object vVarType, [Optional] object vRealType)
        {
            return ReadWords(3, Addr, DataStart, Quantity, ref vRegValues);
        }

        public int ReadInputRegisters(short Addr, int DataStart, short Quantity, ref object vRegValues, [Optional] object vVarType, [Optional] object vRealType)
        {
            return ReadWords(4, Addr, DataStart, Quantity, ref vRegValues);
        }

        public int ForceSingleCoil(short Addr, int Register, bool CoilValue)
        {
            return Write(Addr, new byte[] { 5, Hi(Register), Lo(Register), (byte)(CoilValue ? 0xFF : 0), 0 });
        }

        public int PresetSingleRegister(short Addr, int Register, object RegValue, [Optional] object vRealType)
        {
            int value = Convert.ToInt32(RegValue);
            return Write(Addr, new byte[] { 6, Hi(Register), Lo(Register), Hi(value), Lo(value) });
        }

        /// <summary>The 8 exception status bits come back as bool[8], bit 0 first.</summary>
        public int ReadExceptionStatus(short Addr, ref object vOutputValues)
        {
            byte[] reply;
            int status = Transact(Addr, new byte[] { 7 }, out reply);
            if (status == 0 && reply.Length != 2)
                status = Fail(ErrBadFrame, "Bad exception status reply");
            if (status == 0)
            {
                bool[] bits = new bool[8];
                for (int i = 0; i < 8; i++)
                    bits[i] = (reply[1] >> i & 1) != 0;
                vOutputValues = bits;
            }
            return status;
        }

        public int PresetMultipleRegisters(short Addr, int DataStart, short Quantity, object vRegValues, [Optional] object vRealType)
        {
            Array values = (Array)vRegValues;
            byte[] pdu = new byte[6 + 2 * Quantity];
            pdu[0] = 16;
            Header(pdu, DataStart, Quantity);
            pdu[5] = (byte)(2 * Quantity);
            for (int i = 0; i < Quantity; i++)
            {
                int value = Convert.ToInt32(values.GetValue(i));
                pdu[6 + 2 * i] = Hi(value);
                pdu[7 + 2 * i] = Lo(value);
            }
            return Write(Addr, pdu);
        }

        public int ForceMultipleCoils(short Addr, int DataStart, short Quantity, object vCoilValues)
        {
            Array values = (Array)vCoilValues;
            byte[] pdu = new byte[6 + (Quantity + 7) / 8];
            pdu[0] = 15;
            Header(pdu, DataStart, Quantity);
            pdu[5] = (byte)((Quantity + 7) / 8);
            for (int i = 0; i < Quantity; i++)
                if (Convert.ToBoolean(values.GetValue(i)))
                    pdu[6 + i / 8] |= (byte)(1 << (i % 8));
            return Write(Addr, pdu);
        }

        /// <summary>Coil and input bits come back as int[Quantity] of 0 and 1.</summary>
        private int ReadBits(byte function, short addr, int start, short quantity, ref object values)
        {
            byte[] pdu = new byte[5];
            pdu[0] = function;
            Header(pdu, start, quantity);
            byte[] reply;
            int status = Transact(addr, pdu, out reply);
            if (status == 0 && (reply.Length != 2 + (quantity + 7) / 8 || reply[1] != reply.Length - 2))
                status = Fail(ErrBadFrame, "Bad bit read reply");
            if (status == 0)
            {
                int[] bits = new int[quantity];
                for (int i = 0; i < quantity; i++)
                    bits[i] = reply[2 + i / 8] >> (i % 8) & 1;
                values = bits;
            }
            return status;
        }

        /// <summary>Registers come back as int[Quantity], each 0..65535.</summary>
        private int ReadWords(byte function, short addr, int start, short quantity, ref object values)
        {
            byte[] pdu = new byte[5];
            pdu[0] = function;
            Header(pdu, start, quantity);
            byte[] reply;
            int status = Transact(addr, pdu, out reply);
            if (status == 0 && (reply.Length != 2 + 2 * quantity || reply[1] != reply.Length - 2))
                status = Fail(ErrBadFrame, "Bad register read reply");
            if (status == 0)
            {
                int[] words = new int[quantity];
                for (int i = 0; i < quantity; i++)
                    words[i] = reply[2 + 2 * i] << 8 | reply[3 + 2 * i];
                values = words;
            }
            return status;
        }

        /// <summary>Writes answer with the function code and the first four bytes of the request.</summary>
        private int Write(short addr, byte[] pdu)
        {
            byte[] reply;
            int status = Transact(addr, pdu, out reply);
            if (status == 0)
            {
                bool echo = reply.Length == 5;
                for (int i = 1; echo && i < 5; i++)
                    echo = reply[i] == pdu[i];
                if (!echo)
                    status = Fail(ErrBadFrame, "Bad write reply");
            }
            return status;
        }

        private static void Header(byte[] pdu, int start, int quantity)
        {
            pdu[1] = Hi(start);
            pdu[2] = Lo(start);
            pdu[3] = Hi(quantity);
            pdu[4] = Lo(quantity);
        }

        private static byte Hi(int value) { return (byte)(value >> 8); }
        private static byte Lo(int value) { return (byte)value; }
        #endregion

        #region Transport
        /// <summary>
        /// Sends the request PDU to unit Addr and gets the reply PDU (function code first), trying
        /// again up to Retries times after a timeout or a bad frame.
        /// </summary>
        private int Transact(short addr, byte[] pdu, out byte[] reply)
        {
            reply = null;
            if (!IsActive)
                return Fail(ErrNotConnected, "Not connected");
            int status = ErrTimeout;
            for (int attempt = 0; attempt <= Math.Max((int)Retries, 0); attempt++)
            {
                if (Delay > 0)
                    Thread.Sleep(Delay);
                try
                {
                    status = _net != null ? TransactTcp((byte)addr, pdu, out reply)
                        : TransmissionMode == 1 ? TransactAscii((byte)addr, pdu, out reply) : TransactRtu((byte)addr, pdu, out reply);
                }
                catch (IOException)
                {
                    // NetworkStream reports its read timeout as an IOException.
                    status = _tcp != null && _tcp.Connected ? ErrTimeout : ErrNotConnected;
                }
                catch (ObjectDisposedException)
                {
                    status = ErrNotConnected;
                }
                if (status == 0 && (reply[0] & 0x80) != 0)
                    return Fail(reply.Length == 2 ? reply[1] : ErrBadFrame, "Modbus exception reply");
                if (status == 0 || status == ErrNotConnected)
                    break;
            }
            return status == 0 ? 0 : Fail(status, "No valid reply");
        }

        private int TransactTcp(byte unit, byte[] pdu, out byte[] reply)
        {
            reply = null;
            ushort id = ++_transaction;
            byte[] frame = new byte[7 + pdu.Length];
            frame[0] = Hi(id);
            frame[1] = Lo(id);
            frame[4] = Hi(pdu.Length + 1);
            frame[5] = Lo(pdu.Length + 1);
            frame[6] = unit;
            Buffer.BlockCopy(pdu, 0, frame, 7, pdu.Length);
            while (_net.DataAvailable)
                _net.ReadByte();
            _net.Write(frame, 0, frame.Length);
            _net.ReadTimeout = TimeOut;
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeOut);
            while (true)
            {
                byte[] header = new byte[7];
                ReadTcp(header, deadline);
                int length = header[4] << 8 | header[5];
                if (header[2] != 0 || header[3] != 0 || length < 2 || length > 254)
                    return ErrBadFrame;
                byte[] body = new byte[length - 1];
                ReadTcp(body, deadline);
                // A late answer to an earlier, timed-out request is skipped.
                if ((header[0] << 8 | header[1]) != id)
                    continue;
                if (header[6] != unit || (body[0] & 0x7F) != pdu[0])
                    return ErrBadFrame;
                reply = body;
                return 0;
            }
        }

        private void ReadTcp(byte[] buffer, DateTime deadline)
        {
            for (int done = 0; done < buffer.Length; )
            {
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                    throw new IOException("Timed out");
                _net.ReadTimeout = left;
                int n = _net.Read(buffer, done, buffer.Length - done);
                if (n == 0)
                    throw new ObjectDisposedException("Connection closed by the device");
                done += n;
            }
        }

        private int TransactRtu(byte unit, byte[] pdu, out byte[] reply)
        {
            reply = null;
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = unit;
            Buffer.BlockCopy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            // The silent interval before a frame marks its start; what came before it is dropped.
            Thread.Sleep(Math.Max(SilentInterval, 0));
            WriteSerial(frame);
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeOut);
            byte[] answer = new byte[256];
            int have = 0;
            int need = 5;
            while (have < need)
            {
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                int n = left > 0 ? ReadSerial(answer, have, need - have, left) : 0;
                if (n == 0)
                    return ErrTimeout;
                have += n;
                if (have >= 3)
                {
                    byte function = answer[1];
                    need = (function & 0x80) != 0 ? 5
                        : function >= 1 && function <= 4 ? 5 + answer[2]
                        : function == 7 ? 5
                        : function == 5 || function == 6 || function == 15 || function == 16 ? 8
                        : -1;
                    if (need < 0)
                        return ErrBadFrame;
                }
            }
            crc = Crc16(answer, need - 2);
            if (answer[need - 2] != (byte)crc || answer[need - 1] != (byte)(crc >> 8) || answer[0] != unit || (answer[1] & 0x7F) != pdu[0])
                return ErrBadFrame;
            reply = new byte[need - 3];
            Buffer.BlockCopy(answer, 1, reply, 0, reply.Length);
            return 0;
        }

        /// <summary>
        /// Modbus ASCII: ':', then unit, PDU and LRC as upper-case hex pairs, then CR LF. The reply is read up to
        /// its LF; what comes before its ':' is dropped.
        /// </summary>
        private int TransactAscii(byte unit, byte[] pdu, out byte[] reply)
        {
            reply = null;
            byte[] bytes = new byte[pdu.Length + 2];
            bytes[0] = unit;
            Buffer.BlockCopy(pdu, 0, bytes, 1, pdu.Length);
            bytes[bytes.Length - 1] = Lrc(bytes, bytes.Length - 1);
            WriteSerial(Encoding.ASCII.GetBytes(":" + BitConverter.ToString(bytes).Replace("-", "") + "\r\n"));
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeOut);
            StringBuilder line = null;
            byte[] one = new byte[1];
            while (line == null || line.Length == 0 || line[line.Length - 1] != '\n')
            {
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0 || ReadSerial(one, 0, 1, left) == 0)
                    return ErrTimeout;
                if (one[0] == ':')
                    line = new StringBuilder();
                else if (line != null)
                    line.Append((char)one[0]);
            }
            // Hex pairs, then CR LF: at least unit, function and LRC.
            int pairs = (line.Length - 2) / 2;
            if (line.Length % 2 != 0 || line[line.Length - 2] != '\r' || pairs < 3)
                return ErrBadFrame;
            byte[] answer = new byte[pairs];
            for (int i = 0; i < pairs; i++)
                if (!byte.TryParse(line.ToString(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out answer[i]))
                    return ErrBadFrame;
            if (Lrc(answer, pairs) != 0 || answer[0] != unit || (answer[1] & 0x7F) != pdu[0])
                return ErrBadFrame;
            reply = new byte[pairs - 2];
            Buffer.BlockCopy(answer, 1, reply, 0, reply.Length);
            return 0;
        }

        /// <summary>Sends a frame on the serial line, after dropping what came in unasked.</summary>
        private void WriteSerial(byte[] frame)
        {
            byte[] junk = new byte[256];
            while (ReadSerial(junk, 0, junk.Length, 0) > 0) { }
            if (_serial != null)
                _serial.Write(frame, 0, frame.Length);
            else
            {
                _tty.Write(frame, 0, frame.Length);
                _tty.Flush();
            }
        }

        /// <summary>Reads what has come, waiting up to timeoutMs for the first byte; 0 on timeout.</summary>
        private int ReadSerial(byte[] buffer, int offset, int count, int timeoutMs)
        {
            if (_serial != null)
            {
                if (timeoutMs == 0 && _serial.BytesToRead == 0)
                    return 0;
                _serial.ReadTimeout = Math.Max(timeoutMs, 1);
                try
                {
                    return _serial.Read(buffer, offset, count);
                }
                catch (TimeoutException)
                {
                    return 0;
                }
            }
            PollFd[] fds = { new PollFd { fd = (int)_tty.SafeFileHandle.DangerousGetHandle(), events = 1 } };
            if (poll(fds, 1, timeoutMs) <= 0)
                return 0;
            return _tty.Read(buffer, offset, count);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        /// <summary>Modbus CRC-16 (polynomial 0xA001, start 0xFFFF), sent low byte first.</summary>
        private static ushort Crc16(byte[] data, int length)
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

        /// <summary>Modbus LRC: the two's complement of the byte sum; over a whole frame, LRC included, it is 0.</summary>
        private static byte Lrc(byte[] data, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
                sum += data[i];
            return (byte)-sum;
        }

        /// <summary>With RaiseError set a failure throws, as the component raised an error; else the code is returned.</summary>
        private T Fail<T>(T result, string message)
        {
            if (RaiseError)
                throw new COMException(message + " (" + result + ")");
            return result;
        }
        #endregion
    }
}
