// Part of the SQL Server stand-in (see Program.cs): reading and writing TDS values and tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// The type of a column or parameter as TDS describes it.
    /// </summary>
    public class TdsType
    {
        public byte Code;
        public int MaxLength;
        public byte Scale;

        public bool IsPlp { get { return MaxLength == 0xFFFF && (Code == 0xE7 || Code == 0xA7 || Code == 0xA5); } }
    }

    public class TdsReader
    {
        private readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0)
        {
            this.data = data;
            Pos = pos;
        }

        public bool AtEnd { get { return Pos >= data.Length; } }
        public byte U8() { return data[Pos++]; }
        public ushort U16() { ushort v = BitConverter.ToUInt16(data, Pos); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(data, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() { return Unicode(U8()); }
        public string UsVarChar() { return Unicode(U16()); }

        /// <summary>
        /// Skips ALL_HEADERS, which starts every batch, RPC and transaction request.
        /// </summary>
        public void SkipAllHeaders()
        {
            // The headers' contents are ignored here and only their total length is used to move
            // past them, where SQL Server reads them.
            int length = BitConverter.ToInt32(data, Pos);
            Pos += length;
        }

        public TdsType TypeInfo()
        {
            TdsType t = new TdsType { Code = U8() };
            switch (t.Code)
            {
                case 0x30: t.MaxLength = 1; break;
                case 0x32: t.MaxLength = 1; break;
                case 0x34: t.MaxLength = 2; break;
                case 0x38: t.MaxLength = 4; break;
                case 0x3A: t.MaxLength = 4; break;
                case 0x3B: t.MaxLength = 4; break;
                case 0x3D: t.MaxLength = 8; break;
                case 0x3E: t.MaxLength = 8; break;
                case 0x7F: t.MaxLength = 8; break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = U8(); break;
                case 0x6A: case 0x6C: t.MaxLength = U8(); U8(); t.Scale = U8(); break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: t.MaxLength = U16(); Bytes(5); break;
                case 0xA5: case 0xAD: t.MaxLength = U16(); break;
                case 0x63: case 0x23: t.MaxLength = I32(); Bytes(5); break;
                case 0x22: t.MaxLength = I32(); break;
                default: t.MaxLength = U8(); break;
            }
            return t;
        }

        private byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            MemoryStream ms = new MemoryStream();
            for (int chunk = I32(); chunk != 0; chunk = I32()) ms.Write(Bytes(chunk), 0, chunk);
            return ms.ToArray();
        }

        /// <summary>
        /// A value of type t as SQLite stores it: whole numbers as long, text, Guids and dates as
        /// text, other numbers as double, binary as byte[]; null for NULL.
        /// </summary>
        public object Value(TdsType t, bool rpc = false)
        {
            byte[] raw;
            switch (t.Code)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x3D: case 0x3E: case 0x7F:
                    raw = Bytes(t.MaxLength); break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    if (t.IsPlp) raw = Plp();
                    else { int n = U16(); raw = n == 0xFFFF ? null : Bytes(n); }
                    break;
                case 0x63: case 0x23: case 0x22:
                    {
                        // an RPC parameter has its length alone; a bulk-copy row a text pointer first
                        if (rpc) { int n = I32(); raw = n == -1 ? null : Bytes(n); break; }
                        int ptr = U8();
                        if (ptr == 0) return null;
                        Bytes(ptr + 8);
                        raw = Bytes(I32());
                        break;
                    }
                default:
                    { int n = U8(); raw = n == 0 ? null : Bytes(n); break; }
            }
            return raw == null ? null : Decode(t, raw);
        }

        private static object Decode(TdsType t, byte[] raw)
        {
            switch (t.Code)
            {
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(raw);
                case 0xA7: case 0xAF: case 0x23: return TdsWriter.CodePage.GetString(raw);
                case 0xA5: case 0xAD: case 0x22: return raw;
                case 0x24: return new Guid(raw).ToString().ToUpperInvariant();
                case 0x30: case 0x32: case 0x68: case 0x34: case 0x38: case 0x7F: case 0x26:
                    {
                        long v = 0;
                        for (int i = raw.Length - 1; i >= 0; i--) v = (v << 8) | raw[i];
                        if (raw.Length < 8 && t.Code != 0x30 && (raw[raw.Length - 1] & 0x80) != 0 && raw.Length > 1) v -= 1L << (8 * raw.Length);
                        return v;
                    }
                case 0x3B: return (double)BitConverter.ToSingle(raw, 0);
                case 0x3E: return BitConverter.ToDouble(raw, 0);
                case 0x6D: return raw.Length == 4 ? BitConverter.ToSingle(raw, 0) : BitConverter.ToDouble(raw, 0);
                case 0x6A: case 0x6C:
                    {
                        decimal m = 0;
                        for (int i = raw.Length - 1; i >= 1; i--) m = m * 256 + raw[i];
                        for (int i = 0; i < t.Scale; i++) m /= 10;
                        return (double)(raw[0] == 0 ? -m : m);
                    }
                case 0x3D: case 0x6F: case 0x3A:
                    {
                        DateTime d = raw.Length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(raw, 0)).AddMinutes(BitConverter.ToUInt16(raw, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(raw, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(raw, 4) * 10 / 3.0));
                        return d.ToString(Database.DateFormat, CultureInfo.InvariantCulture);
                    }
                case 0x28: return DateOf(raw, 0).ToString(Database.DateFormat, CultureInfo.InvariantCulture);
                case 0x2A:
                    {
                        int timeLength = raw.Length - 3;
                        long ticks = 0;
                        for (int i = timeLength - 1; i >= 0; i--) ticks = (ticks << 8) | raw[i];
                        for (int i = t.Scale; i < 7; i++) ticks *= 10;
                        return DateOf(raw, timeLength).AddTicks(ticks).ToString(Database.DateFormat, CultureInfo.InvariantCulture);
                    }
                default: throw new NotSupportedException("TDS type 0x" + t.Code.ToString("X2"));
            }
        }

        private static DateTime DateOf(byte[] raw, int at)
        {
            return new DateTime(1, 1, 1).AddDays(raw[at] | (raw[at + 1] << 8) | (raw[at + 2] << 16));
        }
    }

    /// <summary>
    /// Writes the tokens of a reply.
    /// </summary>
    public class TdsWriter
    {
        /// <summary>
        /// The server's collation, Chinese_PRC_CI_AS: non-Unicode text travels in code page 936.
        /// </summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        public static readonly Encoding CodePage = CodePagesEncodingProvider.Instance.GetEncoding(936);
        public readonly MemoryStream Stream = new MemoryStream();

        public void U8(int v) { Stream.WriteByte((byte)v); }
        public void U16(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void Bytes(byte[] b) { Stream.Write(b, 0, b.Length); }
        public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            U8(0xE3);
            U16(2 + newValue.Length + oldValue.Length);
            U8(type);
            U8(newValue.Length); Bytes(newValue);
            U8(oldValue.Length); Bytes(oldValue);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            U8(0xE3);
            U16(3 + 2 * (newValue.Length + oldValue.Length));
            U8(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        /// <summary>
        /// Ends a statement; command is the kind of statement (0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE,
        /// 0xC5 UPDATE), as SqlClient counts the rows of changes only.
        /// </summary>
        public void Done(int token, int status, long count, int command = 0xC1)
        {
            U8(token);
            U16(status);
            U16(command);
            I64(count);
        }

        public void Error(int number, string message)
        {
            const string server = "StandIn";
            U8(0xAA);
            U16(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            I32(number);
            U8(1);
            U8(16);
            UsVarChar(message);
            BVarChar(server);
            BVarChar(string.Empty);
            I32(1);
        }

        /// <summary>
        /// The TDS type a column of this declared SQLite type is sent as.
        /// </summary>
        public static TdsType TypeFor(string declared, List<object[]> rows, int column)
        {
            string d = (declared ?? string.Empty).ToLowerInvariant();
            if (d.Contains("uniqueidentifier")) return new TdsType { Code = 0x24, MaxLength = 16 };
            if (d.Contains("date")) return new TdsType { Code = 0x6F, MaxLength = 8 };
            if (d == "bit") return new TdsType { Code = 0x68, MaxLength = 1 };
            if (d == "bigint") return new TdsType { Code = 0x26, MaxLength = 8 };
            if (d == "int" || d == "smallint" || d == "tinyint") return new TdsType { Code = 0x26, MaxLength = 4 };
            if (d.Contains("float") || d.Contains("real") || d.Contains("decimal") || d.Contains("numeric") || d.Contains("money"))
                return new TdsType { Code = 0x6D, MaxLength = 8 };
            if (d == "" || d == "integer")
            {
                object sample = rows.Find(r => r[column] != null && !(r[column] is DBNull))?[column];
                if (sample is long)
                {
                    bool small = rows.TrueForAll(r => !(r[column] is long) || ((long)r[column] >= int.MinValue && (long)r[column] <= int.MaxValue));
                    return new TdsType { Code = 0x26, MaxLength = small ? 4 : 8 };
                }
                if (sample is double) return new TdsType { Code = 0x6D, MaxLength = 8 };
                if (sample is byte[]) return new TdsType { Code = 0xA5, MaxLength = 0xFFFF };
            }
            return new TdsType { Code = 0xE7, MaxLength = 0xFFFF };
        }

        public void ColMetadata(List<string> names, List<TdsType> types)
        {
            U8(0x81);
            U16(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                // Every column is sent with user type 0 and the same flags, whatever the SQLite
                // table defines, where SQL Server sends each column's own.
                I32(0);
                U16(0x0009);
                TdsType t = types[i];
                U8(t.Code);
                if (t.Code == 0xE7) { U16(t.MaxLength); Bytes(Collation); }
                else if (t.Code == 0xA5) U16(t.MaxLength);
                else U8(t.MaxLength);
                BVarChar(names[i]);
            }
        }

        public void Row(object[] row, List<TdsType> types)
        {
            U8(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                TdsType t = types[i];
                bool isNull = v == null || v is DBNull;
                if (t.Code == 0xE7 || t.Code == 0xA5)
                {
                    if (isNull) { I64(-1); continue; }
                    byte[] b = v is byte[] ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    I64(b.Length);
                    if (b.Length > 0) { I32(b.Length); Bytes(b); }
                    I32(0);
                    continue;
                }
                if (isNull) { U8(0); continue; }
                U8(t.MaxLength);
                switch (t.Code)
                {
                    case 0x24: Bytes(Guid.Parse(Convert.ToString(v)).ToByteArray()); break;
                    case 0x68: U8(Convert.ToInt64(v) != 0 ? 1 : 0); break;
                    case 0x26: if (t.MaxLength == 4) I32(Convert.ToInt32(v)); else I64(Convert.ToInt64(v)); break;
                    case 0x6D: Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
                    case 0x6F:
                        {
                            DateTime d = DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                            TimeSpan since = d - new DateTime(1900, 1, 1);
                            I32((int)Math.Floor(since.TotalDays));
                            I32((int)Math.Round((d - d.Date).TotalMilliseconds * 3 / 10.0));
                            break;
                        }
                }
            }
        }
    }
}
