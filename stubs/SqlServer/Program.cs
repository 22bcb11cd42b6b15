// Stand-in for the SQL Server database that WELBERIA calls through System.Data.SqlClient.
// Written from its callers (WELBERIA's 162 stored-procedure calls and what OBRITO reads back), not from
// any server's code. It speaks the part of TDS 7.4 that Mono's SqlClient uses (pre-login without
// encryption, login, RPC, SQL batch, transaction-manager requests, attention) and carries out every
// dbo.udp_<Entity>_<Action> generically on one in-memory table per entity, whose columns are named by
// the parameters without '@'; the archive facts' calendar and contract-day queries and the module-by-platform
// query are computed from those rows, and the Platform table begins with the platforms the program knows.
// Usage: mono SqlServer.exe <port>   (listens on 127.0.0.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Accepts loopback TCP connections and serves each one on its own background thread as a
    /// Session. The Session reads TDS messages, answers pre-login and login, and turns each RPC
    /// into a list of Param values that it hands to Db.Execute under the shared Db.Lock. Execute
    /// picks the table from the procedure name and returns rows or a count of affected rows. Rpc
    /// then writes these back as column metadata, rows, DONE, a return status and output values. A
    /// transaction is a per-session list of undo steps, run in reverse order on rollback, on a
    /// connection reset and when the connection ends.
    /// </summary>
    internal class Param
    {
        public string Name;    // without '@'
        public char Kind;      // L bigint, I int, B bit, F float, D datetime, S string, X binary
        public object Value;   // null = SQL NULL
        public bool Output;
        public byte[] TypeInfo;
    }

    internal class Table
    {
        public List<string> Cols = new List<string>();
        public Dictionary<string, char> Kinds = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
        public List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
        public string IdCol;
        public long NextId;

        public void AddCol(string name, char kind)
        {
            if (Kinds.ContainsKey(name)) return;
            Cols.Add(name); Kinds[name] = kind;
        }

    }

    /// <summary>The in-memory database: one table per entity, procedures carried out by name.</summary>
    internal static class Db
    {
        public static readonly object Lock = new object();
        public static Dictionary<string, Table> Tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The database begins with its reference rows: the platforms the program knows (OBRITO's MdVf.ePtfm).</summary>
        static Db()
        {
            Table t = new Table();
            t.AddCol("PlatformID", 'L'); t.AddCol("PlatformName", 'S'); t.AddCol("PlatformDesc", 'S'); t.AddCol("PlatformEnable", 'B');
            foreach (object[] v in new[] { new object[] { 101L, "MVI56E", "ControlLogix" }, new object[] { 102L, "MVI69E", "CompactLogix" } })
                t.Rows.Add(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "PlatformID", v[0] }, { "PlatformName", v[1] }, { "PlatformDesc", v[2] }, { "PlatformEnable", true } });
            Tables["Platform"] = t;
        }

        /// <summary>
        /// Runs one procedure. Returns the result rows (or null), the rows affected and the row written. Inside a
        /// transaction, undo receives the steps that take each change back.
        /// </summary>
        public static List<Dictionary<string, object>> Execute(string proc, List<Param> ps, List<Action> undo, out Table table, out int affected, out Dictionary<string, object> written)
        {
            written = null; affected = 0;
            string name = proc.Substring(proc.LastIndexOf('.') + 1);
            if (name.StartsWith("udp_", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            int us = name.IndexOf('_');
            // Unlike SQL Server, which fails with error 2812 for any procedure it does not have,
            // this stub fails only for a name with no underscore. Every other name is carried out
            // on a table that is created on demand.
            if (us < 0) throw new InvalidOperationException("Could not find stored procedure '" + proc + "'.");
            string entity = name.Substring(0, us), action = name.Substring(us + 1);
            Table t;
            if (!Tables.TryGetValue(entity, out t)) { t = new Table(); Tables[entity] = t; }
            table = t;
            List<Param> inputs = ps.Where(p => !p.Output).ToList();

            if (StartsWith(action, "Upsert", "Insert", "Merge", "Update"))
            {
                string idCol = IdColumn(entity, t, inputs);
                if (t.IdCol == null) t.IdCol = idCol;
                t.AddCol(idCol, 'L');
                foreach (Param p in inputs)
                {
                    t.AddCol(p.Name, p.Kind);
                    // Fact rows carry the date and second of day of their first date-time, as a star schema does.
                    if (entity.EndsWith("Fact") && p.Kind == 'D' && !t.Kinds.ContainsKey("DateID")) { t.AddCol("DateID", 'L'); t.AddCol("SecondOfDay", 'I'); }
                }
                Param idParam = inputs.FirstOrDefault(p => Same(p.Name, idCol));
                bool givenId = idParam != null && idParam.Value != null && Convert.ToInt64(idParam.Value) != 0;
                Dictionary<string, object> row = null;
                if (!StartsWith(action, "Insert"))
                {
                    List<Param> key = givenId ? new List<Param> { idParam }
                        : idParam != null ? new List<Param>()
                        : inputs.Where(p => (p.Name.EndsWith("ID") && !Same(p.Name, "QualityID")) || Same(p.Name, entity + "DateTime")).ToList();
                    if (key.Count > 0) row = t.Rows.FirstOrDefault(r => key.All(k => Equal(Get(r, k.Name), k.Value)));
                }
                if (row == null)
                {
                    if (StartsWith(action, "Update")) return null;
                    row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (string c in t.Cols) row[c] = null;
                    row[idCol] = givenId ? Convert.ToInt64(idParam.Value) : ++t.NextId;
                    if (givenId) t.NextId = Math.Max(t.NextId, Convert.ToInt64(idParam.Value));
                    t.Rows.Add(row);
                    if (undo != null) undo.Add(() => t.Rows.Remove(row));
                }
                else if (undo != null)
                {
                    Dictionary<string, object> old = new Dictionary<string, object>(row, StringComparer.OrdinalIgnoreCase), same = row;
                    undo.Add(() => { same.Clear(); foreach (var kv in old) same[kv.Key] = kv.Value; });
                }
                foreach (Param p in inputs)
                    if (!Same(p.Name, idCol)) row[p.Name] = p.Value;
                if (t.Kinds.ContainsKey("DateID"))
                {
                    object first = t.Cols.Where(c => t.Kinds[c] == 'D').Select(c => row.ContainsKey(c) ? row[c] : null).FirstOrDefault();
                    if (first is DateTime) { DateTime d = (DateTime)first; row["DateID"] = (long)(d.Year * 10000 + d.Month * 100 + d.Day); row["SecondOfDay"] = (int)d.TimeOfDay.TotalSeconds; }
                }
                affected = 1; written = row;
                return null;
            }

            // The calendar procedures compute their rows: one a calendar day (a month, a contract day beginning at
            // @Time_SecondOfDay) that holds facts, its start in newDateTime. ListByContractDate gives the facts of
            // the one contract day that begins on @StartDateID at @SecondOfDay.
            if (Same(entity, "ArchiveFact") && StartsWith(action, "Calendar", "ContractDays", "ListByContractDate"))
            {
                Param second = inputs.FirstOrDefault(p => p.Name.EndsWith("SecondOfDay")), start = inputs.FirstOrDefault(p => Same(p.Name, "StartDateID"));
                int s = second == null ? 0 : Convert.ToInt32(second.Value);
                Func<Dictionary<string, object>, DateTime> day = r =>
                {
                    DateTime at = DateOf(r["DateID"]).AddSeconds(Convert.ToInt32(r["SecondOfDay"]));
                    return Same(action, "CalendarMonths") ? new DateTime(at.Year, at.Month, 1) : at.AddSeconds(-s).Date.AddSeconds(s);
                };
                List<Param> filter = inputs.Where(p => p != second && p != start).ToList();
                List<Dictionary<string, object>> facts = t.Rows.Where(r => Matches(t, r, filter)).ToList();
                if (start != null)
                    facts = facts.Where(r => day(r) == DateOf(start.Value).AddSeconds(s)).ToList();
                else
                {
                    table = new Table(); table.AddCol("newDateTime", 'D');
                    facts = facts.Select(day).Distinct().OrderBy(d => d).Select(d => new Dictionary<string, object> { { "newDateTime", d } }).ToList();
                }
                affected = facts.Count;
                return facts;
            }

            List<Dictionary<string, object>> match = t.Rows.Where(r => Matches(t, r, inputs)).ToList();
            // A module is found by its platform's name: through the Platform row of that name.
            Param platform = inputs.FirstOrDefault(p => Same(p.Name, "PlatformName"));
            if (Same(entity, "Module") && platform != null)
                match = match.Where(r => Tables["Platform"].Rows.Any(p => Equal(p["PlatformID"], Get(r, "PlatformID")) && Equal(p["PlatformName"], platform.Value))).ToList();
            if (StartsWith(action, "Delete", "Remove"))
            {
                // A delete whose parameters name no column of the table removes nothing.
                if (!inputs.Any(p => t.Kinds.ContainsKey(p.Name))) return null;
                foreach (var r in match)
                {
                    int at = t.Rows.IndexOf(r);
                    t.Rows.RemoveAt(at);
                    if (undo != null) undo.Add(() => t.Rows.Insert(Math.Min(at, t.Rows.Count), r));
                }
                affected = match.Count;
                return null;
            }
            affected = match.Count;
            return match;
        }

        static string IdColumn(string entity, Table table, List<Param> inputs)
        {
            if (inputs.Any(p => Same(p.Name, entity + "ID"))) return entity + "ID";
            // An entity named longer than its key column (RolePermissionAssoc -> RolePermissionID).
            Param prefix = inputs.Where(p => p.Name.EndsWith("ID") && p.Name.Length - 2 > entity.Length / 2
                && entity.StartsWith(p.Name.Substring(0, p.Name.Length - 2))).OrderByDescending(p => p.Name.Length).FirstOrDefault();
            if (prefix != null) return prefix.Name;
            return table.IdCol ?? entity + "ID";
        }

        static bool Matches(Table t, Dictionary<string, object> row, List<Param> inputs)
        {
            foreach (Param p in inputs)
            {
                if (p.Value == null) continue;
                if (t.Kinds.ContainsKey(p.Name)) { if (!Equal(Get(row, p.Name), p.Value)) return false; continue; }
                // Start<Column> / End<Column>: the range of a column.
                foreach (string pre in new[] { "Start", "End" })
                {
                    if (!p.Name.StartsWith(pre) || !t.Kinds.ContainsKey(p.Name.Substring(pre.Length))) continue;
                    int c = Compare(Get(row, p.Name.Substring(pre.Length)), p.Value);
                    if (pre == "Start" ? c < 0 : c > 0) return false;
                }
            }
            return true;
        }

        static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is string || b is string) return string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
            if (a is DateTime || b is DateTime) return Convert.ToDateTime(a).CompareTo(Convert.ToDateTime(b));
            if (a is byte[] || b is byte[]) return Convert.ToBase64String((byte[])a).CompareTo(Convert.ToBase64String((byte[])b));
            return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
        }

        static DateTime DateOf(object dateId) { long d = Convert.ToInt64(dateId); return new DateTime((int)(d / 10000), (int)(d / 100 % 100), (int)(d % 100)); }
        static object Get(Dictionary<string, object> r, string c) { object v; return r.TryGetValue(c, out v) ? v : null; }
        static bool Equal(object a, object b) { return a != null && b != null && Compare(a, b) == 0; }
        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
        static bool StartsWith(string s, params string[] pre) { return pre.Any(x => s.StartsWith(x, StringComparison.OrdinalIgnoreCase)); }
    }

    /// <summary>One client connection speaking TDS.</summary>
    internal class Session
    {
        readonly NetworkStream net;
        int packetSize = 4096;
        byte packetId;
        List<Action> undo;   // open transaction: steps that take its changes back
        long txCounter;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // LCID 1033, SQL_Latin1_General_CP1_CI_AS

        public Session(TcpClient c) { net = c.GetStream(); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status; byte[] data = ReadMessage(out type, out status);
                    if (data == null) break;
                    // A pooled connection handed out again is reset: its open transaction is rolled back.
                    if ((status & 0x08) != 0) Rollback();
                    switch (type)
                    {
                        case 0x12: Send(PreLoginResponse()); break;
                        case 0x10: Send(LoginResponse(data)); break;
                        // Unlike SQL Server, which runs the batch, this stub answers every SQL
                        // batch with a bare DONE and runs nothing, so statements sent as text
                        // never read or change the tables.
                        case 0x01: Send(Done(0xFD, 0, 0, 0)); break;  // SQL batch (SET ...): nothing to carry out
                        case 0x03: Send(Rpc(data)); break;
                        case 0x0E: Send(TransactionManager(data)); break;
                        case 0x06: Send(Done(0xFD, 0x0020, 0, 0)); break; // attention acknowledged
                        default: Send(Error("Unsupported request type " + type, 0xFD)); break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                Rollback();
                net.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            type = 0; status = 0;
            MemoryStream ms = new MemoryStream();
            while (true)
            {
                byte[] h = ReadExact(8);
                if (h == null) return null;
                if (ms.Length == 0) { type = h[0]; status = h[1]; }
                int len = (h[2] << 8) | h[3];
                byte[] body = ReadExact(len - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            byte[] b = new byte[n]; int got = 0;
            while (got < n) { int r = net.Read(b, got, n - got); if (r <= 0) return null; got += r; }
            return b;
        }

        void Send(byte[] payload)
        {
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                byte[] pkt = new byte[n + 8];
                pkt[0] = 0x04; pkt[1] = (byte)(off + n >= payload.Length ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[5] = 0x33; pkt[6] = ++packetId;
                Buffer.BlockCopy(payload, off, pkt, 8, n);
                net.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < payload.Length);
        }

        static byte[] PreLoginResponse()
        {
            // VERSION, ENCRYPTION (2 = not supported, so the client sends everything in the clear), INSTOPT, THREADID, MARS.
            byte[][] opts = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            MemoryStream ms = new MemoryStream();
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                ms.WriteByte((byte)i); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte(0); ms.WriteByte((byte)opts[i].Length); off += opts[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] o in opts) ms.Write(o, 0, o.Length);
            return ms.ToArray();
        }

        byte[] LoginResponse(byte[] d)
        {
            int requested = BitConverter.ToInt32(d, 8);
            int dbOff = BitConverter.ToUInt16(d, 68), dbLen = BitConverter.ToUInt16(d, 70);
            string database = dbLen > 0 ? Encoding.Unicode.GetString(d, dbOff, dbLen * 2) : "master";
            BinaryWriter w = Writer();
            EnvChange(w, 1, Encoding.Unicode.GetBytes(database), true, Encoding.Unicode.GetBytes("master"));
            EnvChange(w, 7, Collation, false, new byte[0]);
            EnvChange(w, 2, Encoding.Unicode.GetBytes("us_english"), true, new byte[0]);
            // LOGINACK: SQL_TSQL, TDS 7.4, program name and version.
            byte[] prog = Encoding.Unicode.GetBytes("SqlServer stand-in");
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)(prog.Length / 2)); w.Write(prog); w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            EnvChange(w, 4, Encoding.Unicode.GetBytes(packetSize.ToString()), true, Encoding.Unicode.GetBytes("4096"));
            WriteDone(w, 0xFD, 0, 0, 0);
            return Bytes(w);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] nv, bool chars, byte[] ov)
        {
            w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + nv.Length + 1 + ov.Length));
            w.Write(type);
            w.Write((byte)(chars ? nv.Length / 2 : nv.Length)); w.Write(nv);
            w.Write((byte)(chars ? ov.Length / 2 : ov.Length)); w.Write(ov);
        }

        static int SkipAllHeaders(byte[] d) { return BitConverter.ToInt32(d, 0); }

        byte[] TransactionManager(byte[] d)
        {
            int pos = SkipAllHeaders(d);
            ushort req = BitConverter.ToUInt16(d, pos);
            BinaryWriter w = Writer();
            lock (Db.Lock)
            {
                byte[] desc = BitConverter.GetBytes(txCounter);
                if (req == 5) // begin
                {
                    undo = new List<Action>();
                    desc = BitConverter.GetBytes(++txCounter + ((long)GetHashCode() << 32));
                    EnvChange(w, 8, desc, false, new byte[0]);
                }
                else if (req == 7 || req == 8) // commit / rollback
                {
                    if (req == 8) Rollback();
                    undo = null;
                    EnvChange(w, (byte)(req == 7 ? 9 : 10), new byte[0], false, currentDesc);
                }
                if (req == 5) currentDesc = desc;
            }
            WriteDone(w, 0xFD, 0, 0, 0);
            return Bytes(w);
        }
        byte[] currentDesc = new byte[8];

        void Rollback()
        {
            lock (Db.Lock)
            {
                if (undo != null) for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
                undo = null;
            }
        }

        byte[] Rpc(byte[] d)
        {
            int pos = SkipAllHeaders(d);
            int nameLen = BitConverter.ToUInt16(d, pos); pos += 2;
            // A request that names its procedure by id instead of by name is refused here, whereas
            // SQL Server accepts it.
            if (nameLen == 0xFFFF) return Error("Procedure ids are not supported", 0xFE);
            string proc = Encoding.Unicode.GetString(d, pos, nameLen * 2); pos += nameLen * 2;
            pos += 2; // option flags
            List<Param> ps = new List<Param>();
            string missing = null;
            while (pos < d.Length && d[pos] != 0x80 && d[pos] != 0xFF)
            {
                Param p = new Param();
                int n = d[pos++];
                p.Name = Encoding.Unicode.GetString(d, pos, n * 2).TrimStart('@'); pos += n * 2;
                // An input sent as "default" (SqlClient's way of sending a null Value) is not supplied, as SQL Server reports it.
                if ((d[pos] & 0x03) == 0x02 && missing == null) missing = p.Name;
                p.Output = (d[pos++] & 0x01) != 0;
                int tiStart = pos;
                p.Value = ReadValue(d, ref pos, out p.Kind, tiStart);
                ps.Add(p);
            }
            if (missing != null) return Error("Procedure or function '" + proc + "' expects parameter '@" + missing + "', which was not supplied.", 0xFE);
            List<Dictionary<string, object>> rows; Table table; int affected; Dictionary<string, object> written;
            BinaryWriter w = Writer();
            lock (Db.Lock)
            {
                try { rows = Db.Execute(proc, ps, undo, out table, out affected, out written); }
                catch (Exception ex) { return Error(ex.Message, 0xFE); }
                if (rows != null)
                {
                    // COLMETADATA + ROW... + DONEINPROC: one result set for SqlDataAdapter.Fill.
                    if (table.Cols.Count > 0)
                    {
                        w.Write((byte)0x81); w.Write((ushort)table.Cols.Count);
                        foreach (string c in table.Cols)
                        {
                            w.Write((uint)0); w.Write((ushort)0x0009);
                            WriteTypeInfo(w, table.Kinds[c]);
                            w.Write((byte)c.Length); w.Write(Encoding.Unicode.GetBytes(c));
                        }
                        foreach (var r in rows)
                        {
                            w.Write((byte)0xD1);
                            foreach (string c in table.Cols) WriteValue(w, table.Kinds[c], r.ContainsKey(c) ? r[c] : null);
                        }
                    }
                    WriteDone(w, 0xFF, 0x0011, 0xC1, rows.Count);
                }
                else WriteDone(w, 0xFF, 0x0011, 0xC3, affected);
                // RETURNSTATUS 0 (success), then RETURNVALUE for each output parameter.
                w.Write((byte)0x79); w.Write(0);
                for (int i = 0; i < ps.Count; i++)
                {
                    Param p = ps[i];
                    if (!p.Output) continue;
                    object v = written != null && written.ContainsKey(p.Name) ? written[p.Name] : null;
                    if (Same(p.Name, "InsertedID") && written != null) v = written[table.IdCol];
                    w.Write((byte)0xAC); w.Write((ushort)i);
                    string pn = "@" + p.Name;
                    w.Write((byte)pn.Length); w.Write(Encoding.Unicode.GetBytes(pn));
                    w.Write((byte)0x01); w.Write((uint)0); w.Write((ushort)0x0009);
                    WriteTypeInfo(w, p.Kind);
                    WriteValue(w, p.Kind, v == null ? null : Convert(v, p.Kind));
                }
            }
            WriteDone(w, 0xFE, 0, 0xE0, 0);
            return Bytes(w);
        }

        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        static object Convert(object v, char kind)
        {
            switch (kind)
            {
                case 'L': return System.Convert.ToInt64(v);
                case 'I': return System.Convert.ToInt32(v);
                case 'B': return System.Convert.ToBoolean(v);
                case 'F': return System.Convert.ToDouble(v);
                case 'D': return System.Convert.ToDateTime(v);
                case 'X': return v;
                default: return v.ToString();
            }
        }

        /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
        static object ReadValue(byte[] d, ref int pos, out char kind, int tiStart)
        {
            byte t = d[pos++];
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
                    {
                        pos++; int len = d[pos++];
                        kind = t == 0x26 ? 'I' : t == 0x68 ? 'B' : t == 0x6D || t == 0x6E ? 'F' : t == 0x6F ? 'D' : 'S';
                        if (t == 0x26 && d[pos - 2] == 8) kind = 'L';
                        if (len == 0) return null;
                        object v = Fixed(t, d, pos, len); pos += len; return v;
                    }
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3B: case 0x3E: case 0x3D: case 0x3C: case 0x7A:
                    {
                        int len = t == 0x30 || t == 0x32 ? 1 : t == 0x34 ? 2 : t == 0x38 || t == 0x3B || t == 0x7A ? 4 : 8;
                        byte nt = t == 0x32 ? (byte)0x68 : t == 0x3B || t == 0x3E ? (byte)0x6D : t == 0x3D ? (byte)0x6F : t == 0x3C || t == 0x7A ? (byte)0x6E : (byte)0x26;
                        kind = nt == 0x68 ? 'B' : nt == 0x6D || nt == 0x6E ? 'F' : nt == 0x6F ? 'D' : len == 8 ? 'L' : 'I';
                        object v = Fixed(nt, d, pos, len); pos += len; return v;
                    }
                case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                    {
                        pos++; byte scale = d[pos + 1]; pos += 2; int len = d[pos++]; kind = 'F';
                        if (len == 0) return null;
                        decimal m = 0; for (int i = len - 1; i >= 1; i--) m = m * 256 + d[pos + i];
                        for (int i = 0; i < scale; i++) m /= 10;
                        if (d[pos] == 0) m = -m;
                        pos += len; return (double)m;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0xF1:
                    {
                        bool unicode = t == 0xE7 || t == 0xEF || t == 0xF1, binary = t == 0xA5 || t == 0xAD;
                        kind = binary ? 'X' : 'S';
                        int max;
                        if (t == 0xF1) { if (d[pos++] != 0) throw new NotSupportedException("xml schema"); max = 0xFFFF; }
                        else { max = BitConverter.ToUInt16(d, pos); pos += 2; if (!binary) pos += 5; }
                        byte[] raw;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(d, pos); pos += 8;
                            if (total == ulong.MaxValue) return null;
                            MemoryStream ms = new MemoryStream();
                            while (true) { int cl = BitConverter.ToInt32(d, pos); pos += 4; if (cl == 0) break; ms.Write(d, pos, cl); pos += cl; }
                            raw = ms.ToArray();
                        }
                        else
                        {
                            int len = BitConverter.ToUInt16(d, pos); pos += 2;
                            if (len == 0xFFFF) return null;
                            raw = new byte[len]; Buffer.BlockCopy(d, pos, raw, 0, len); pos += len;
                        }
                        if (binary) return raw;
                        string s = unicode ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
                        return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
                    }
                default:
                    throw new NotSupportedException("TDS type 0x" + t.ToString("X2"));
            }
        }

        static object Fixed(byte t, byte[] d, int pos, int len)
        {
            switch (t)
            {
                case 0x26: return len == 8 ? (object)BitConverter.ToInt64(d, pos) : len == 4 ? (object)BitConverter.ToInt32(d, pos) : len == 2 ? (object)(int)BitConverter.ToInt16(d, pos) : (object)(int)d[pos];
                case 0x68: return d[pos] != 0;
                case 0x6D: return len == 8 ? BitConverter.ToDouble(d, pos) : (double)BitConverter.ToSingle(d, pos);
                case 0x6E: return len == 8 ? (((long)BitConverter.ToInt32(d, pos) << 32) | BitConverter.ToUInt32(d, pos + 4)) / 10000.0 : BitConverter.ToInt32(d, pos) / 10000.0;
                case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, pos)).AddMinutes(BitConverter.ToUInt16(d, pos + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, pos)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, pos + 4) * (10000000m / 300m)));
                default: return new Guid(d.Skip(pos).Take(16).ToArray()).ToString();
            }
        }

        /// <summary>
        /// Every column and output parameter is described with one fixed type per kind: bigint,
        /// int, bit, float, datetime, nvarchar(max) or varbinary(max). SQL Server instead describes
        /// each one with the type it was declared as.
        /// </summary>
        static void WriteTypeInfo(BinaryWriter w, char kind)
        {
            switch (kind)
            {
                case 'L': w.Write((byte)0x26); w.Write((byte)8); break;
                case 'I': w.Write((byte)0x26); w.Write((byte)4); break;
                case 'B': w.Write((byte)0x68); w.Write((byte)1); break;
                case 'F': w.Write((byte)0x6D); w.Write((byte)8); break;
                case 'D': w.Write((byte)0x6F); w.Write((byte)8); break;
                case 'X': w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
            }
        }

        static void WriteValue(BinaryWriter w, char kind, object v)
        {
            if (kind == 'S' || kind == 'X')
            {
                if (v == null) { w.Write(ulong.MaxValue); return; }
                byte[] b = kind == 'X' ? (byte[])v : Encoding.Unicode.GetBytes(v.ToString());
                w.Write((ulong)b.Length);
                if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                w.Write(0);
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            v = Convert(v, kind);
            switch (kind)
            {
                case 'L': w.Write((byte)8); w.Write((long)v); break;
                case 'I': w.Write((byte)4); w.Write((int)v); break;
                case 'B': w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                case 'F': w.Write((byte)8); w.Write((double)v); break;
                case 'D':
                    DateTime dt = (DateTime)v; DateTime day = dt.Date;
                    w.Write((byte)8); w.Write((int)(day - new DateTime(1900, 1, 1)).TotalDays);
                    w.Write((uint)Math.Round((dt - day).Ticks * 300m / 10000000m));
                    break;
            }
        }

        static byte[] Done(byte token, ushort status, ushort cmd, long rows) { BinaryWriter w = Writer(); WriteDone(w, token, status, cmd, rows); return Bytes(w); }

        static void WriteDone(BinaryWriter w, byte token, ushort status, ushort cmd, long rows)
        {
            w.Write(token); w.Write(status); w.Write(cmd); w.Write(rows);
        }

        /// <summary>ERROR token (as SQL Server reports a missing procedure) and a DONE with the error bit.</summary>
        static byte[] Error(string msg, byte doneToken)
        {
            BinaryWriter w = Writer();
            byte[] m = Encoding.Unicode.GetBytes(msg), srv = Encoding.Unicode.GetBytes("127.0.0.1");
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + m.Length + 1 + srv.Length + 1 + 4));
            w.Write(50000); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)msg.Length); w.Write(m);
            w.Write((byte)9); w.Write(srv); w.Write((byte)0); w.Write(1);
            WriteDone(w, doneToken, 0x0002, 0, 0);
            return Bytes(w);
        }

        static BinaryWriter Writer() { return new BinaryWriter(new MemoryStream(), Encoding.Unicode); }
        static byte[] Bytes(BinaryWriter w) { w.Flush(); return ((MemoryStream)w.BaseStream).ToArray(); }
    }

    internal static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port)) { Console.Error.WriteLine("usage: mono SqlServer.exe <port>"); return 2; }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient c = listener.AcceptTcpClient();
                c.NoDelay = true;
                new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
