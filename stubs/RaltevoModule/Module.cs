// The RALTEVO module stand-in: a methanol-injection / boost module on a running car's CAN bus. It answers the app's
// framed requests (0x02, code, length, payload) with its realtime, user-table, methanol-table, fault-code and
// acknowledge packets, takes mode changes, table writes, prime/purge and fault-code clearing, and takes a firmware
// image (S-records) through its boot loader's text handshake. The car's readings move on a 20 s drive cycle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace RaltevoModule
{
    public sealed class Module
    {
        const byte STX = 0x02;
        // Request codes (the app's clsConstant.DF_BLT_REQ_*).
        const byte DISP_DATA = 1, MODE_CHANGE = 2, DTC_READ = 3, DTC_CLEAR = 4, USER_DATA = 5, USER_DATA_RTN = 21,
                   METH_DATA = 6, METH_DATA_RTN = 22, METH_PRIME = 7;

        readonly object sync = new object();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<ushort> dtcs = new List<ushort> { 0x0300, 0x0171, 0xC100 };
        TimeSpan eraseStarted = TimeSpan.MinValue;
        ushort dtcEraseState;
        byte methPrime;

        // User table (the layout of the user packet from offset 2).
        readonly byte[] boostTarget = Enumerable.Range(0, 14).Select(i => (byte)(100 + i * 5)).ToArray();
        readonly short[] fuelBias = new short[14];
        readonly short[] dutyBias = new short[14];
        ushort failSafeLimit = 15;
        byte vss = 1;
        readonly byte[] iat = { 1, 1, 0, 0, 0 };

        // Methanol injection table (the layout of the WMI packet from offset 2).
        readonly byte[] methEnable = { 0, 1, 1, 1, 0 };
        ushort methRpmMin = 2500, methRpmMax = 7000, methBstMin = 50, methBstMax = 250, methAfrMin = 105;
        byte methBstAdd = 20, methTpsMin = 30, methGearMin = 2, methSparkMin = 5;

        public Module()
        {
            Mode = 1;
        }

        /// <summary>The module's control mode, 1 to 5.</summary>
        public byte Mode { get; private set; }

        /// <summary>Fault codes the car has stored (SAE two-byte form: P0300 is 0x0300, U0100 is 0xC100).</summary>
        public IReadOnlyList<ushort> Dtcs { get { lock (sync) return dtcs.ToArray(); } }

        /// <summary>S-record data bytes of the last firmware written, 0 before any.</summary>
        public int FirmwareBytes { get; private set; }

        /// <summary>Serves one link until it closes.</summary>
        public void Serve(Stream link)
        {
            var boot = new BootLoader(this, link);
            try
            {
                int b;
                while ((b = link.ReadByte()) >= 0)
                {
                    if (b == STX && !boot.InLine)
                    {
                        boot.Active = false;
                        int code = link.ReadByte(), length = link.ReadByte();
                        if (code < 0 || length < 0) break;
                        var payload = new byte[length];
                        for (int i = 0; i < length;)
                        {
                            int n = link.Read(payload, i, length - i);
                            if (n <= 0) return;
                            i += n;
                        }
                        byte[] reply = Answer((byte)code, payload);
                        if (reply != null) Write(link, reply);
                    }
                    else boot.Take((byte)b);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        static void Write(Stream link, byte[] data)
        {
            lock (link)
            {
                link.Write(data, 0, data.Length);
                link.Flush();
            }
        }

        byte[] Answer(byte code, byte[] payload)
        {
            lock (sync)
            {
                switch (code)
                {
                    case DISP_DATA: return Realtime();
                    case MODE_CHANGE:
                        if (payload.Length == 1 && payload[0] >= 1 && payload[0] <= 5) Mode = payload[0];
                        return new byte[] { STX, code, Mode };
                    case DTC_READ:
                        var reply = new byte[23];
                        reply[0] = STX; reply[1] = code; reply[2] = (byte)Math.Min(dtcs.Count, 10);
                        for (int i = 0; i < reply[2]; i++) { reply[3 + i * 2] = (byte)(dtcs[i] >> 8); reply[4 + i * 2] = (byte)dtcs[i]; }
                        return reply;
                    case DTC_CLEAR:
                        dtcs.Clear();
                        dtcEraseState = 1;
                        eraseStarted = clock.Elapsed;
                        return new byte[] { STX, code, 1 };
                    case USER_DATA:
                        if (payload.Length == 78) TakeUser(payload);
                        return User(code);
                    case USER_DATA_RTN: return User(code);
                    case METH_DATA:
                        if (payload.Length == 19) TakeMeth(payload);
                        return Meth(code);
                    case METH_DATA_RTN: return Meth(code);
                    case METH_PRIME:
                        methPrime = payload.Length == 1 && payload[0] != 0 ? (byte)2 : (byte)0;
                        return new byte[] { STX, code, methPrime };
                    default: return null;
                }
            }
        }

        static void Word(byte[] p, int at, double value)
        {
            var w = (ushort)Math.Max(0, Math.Min(65535, Math.Round(value)));
            p[at] = (byte)(w >> 8);
            p[at + 1] = (byte)w;
        }

        static byte Byte(double value) => (byte)Math.Max(0, Math.Min(255, Math.Round(value)));

        /// <summary>The realtime packet, 111 bytes, at this moment of the drive cycle.</summary>
        byte[] Realtime()
        {
            double t = clock.Elapsed.TotalSeconds;
            double pedal = Math.Max(0, Math.Sin(2 * Math.PI * t / 20));
            double rpm = 900 + 4600 * pedal;
            double boost = -0.6 + 2.0 * pedal;
            double coolant = Math.Min(90, 20 + t * 2);
            bool methOn = methEnable[Mode - 1] != 0 && boost * 100 >= methBstMin && rpm >= methRpmMin;
            if (dtcEraseState == 1 && (clock.Elapsed - eraseStarted).TotalMilliseconds > 500) dtcEraseState = 2;

            var p = new byte[111];
            p[0] = STX; p[1] = DISP_DATA;
            p[2] = Mode;
            Word(p, 3, rpm);
            Word(p, 5, 2);                          // engine status: running
            const double baro = 1023 / 5.0;         // 1 bar on a 1 bar/V sensor
            Word(p, 7, baro + boost * 1023 / 5.0);
            Word(p, 9, baro + (boost - 0.05) * 1023 / 5.0);
            Word(p, 11, 20000 + 30000 * pedal);
            Word(p, 13, baro);
            Word(p, 15, baro);
            Word(p, 17, rpm * 4);
            p[19] = Byte(coolant + 40);
            p[20] = Byte(128 + 4 * Math.Sin(t));
            p[21] = Byte(128 - 3 * Math.Sin(t));
            p[22] = Byte(30 + 110 * pedal);
            p[23] = Byte((10 + 20 * pedal + 64) * 2);
            p[24] = Byte(32 + 40);
            p[25] = Byte(pedal * 255);
            p[26] = Byte(100 * (1 + boost));
            p[27] = Byte(pedal * 255);
            p[28] = 100;
            double lambda = 1.0 - 0.2 * pedal;
            Word(p, 29, lambda * 32768);
            Word(p, 31, (lambda + 0.01) * 32768);
            Word(p, 33, (450 + 350 * pedal + 40) * 10);
            Word(p, 35, (440 + 350 * pedal + 40) * 10);
            Word(p, 37, lambda * 32768);
            Word(p, 39, (50 + 150 * pedal) * 10);
            Word(p, 41, (8 + 180 * pedal) * 100);
            p[43] = (byte)(pedal > 0.95 ? 1 : 0);
            for (int i = 0; i < 6; i++) p[44 + i] = Byte((12 + 18 * pedal - i * 0.5 + 64) * 2);
            p[50] = 2;
            for (int i = 0; i < 6; i++) p[51 + i] = (byte)(pedal > 0.95 && i == 2 ? 15 : 0);
            p[57] = Byte(Math.Min(100, 20 + t * 1.5) + 40);
            Word(p, 58, Math.Min(85, 20 + t) + 40);
            Word(p, 60, 40 + 180 * pedal);
            p[62] = Byte((0.2 + 0.75 * pedal) * 255);
            Encoding.ASCII.GetBytes("RALTEVO0SIMULATOR").CopyTo(p, 63);
            Word(p, 100, dtcEraseState);
            Word(p, 102, 1);                        // ISO 15765-4 CAN 11 bit 500 kbaud
            p[104] = methPrime != 0 ? methPrime : (byte)(methOn ? 1 : 0);
            p[105] = (byte)(boost > 1.3 ? 1 : 0);
            p[106] = 0;
            Word(p, 107, methOn || methPrime != 0 ? 4000 + 6000 * pedal : 0);
            Word(p, 109, methOn ? 300 + 500 * pedal : methPrime != 0 ? 1000 : 0);
            return p;
        }

        byte[] User(byte code)
        {
            var p = new byte[80];
            p[0] = STX; p[1] = code;
            boostTarget.CopyTo(p, 2);
            for (int i = 0; i < 14; i++) Word(p, 16 + i * 2, (ushort)fuelBias[i]);
            for (int i = 0; i < 14; i++) Word(p, 44 + i * 2, (ushort)dutyBias[i]);
            Word(p, 72, failSafeLimit);
            p[74] = vss;
            iat.CopyTo(p, 75);
            return p;
        }

        void TakeUser(byte[] d)
        {
            Array.Copy(d, 0, boostTarget, 0, 14);
            for (int i = 0; i < 14; i++) fuelBias[i] = (short)(d[14 + i * 2] << 8 | d[15 + i * 2]);
            for (int i = 0; i < 14; i++) dutyBias[i] = (short)(d[42 + i * 2] << 8 | d[43 + i * 2]);
            failSafeLimit = (ushort)(d[70] << 8 | d[71]);
            vss = d[72];
            Array.Copy(d, 73, iat, 0, 5);
        }

        byte[] Meth(byte code)
        {
            var p = new byte[21];
            p[0] = STX; p[1] = code;
            methEnable.CopyTo(p, 2);
            Word(p, 7, methRpmMin);
            Word(p, 9, methRpmMax);
            Word(p, 11, methBstMin);
            Word(p, 13, methBstMax);
            p[15] = methBstAdd;
            p[16] = methTpsMin;
            Word(p, 17, methAfrMin);
            p[19] = methGearMin;
            p[20] = methSparkMin;
            return p;
        }

        void TakeMeth(byte[] d)
        {
            Array.Copy(d, 0, methEnable, 0, 5);
            methRpmMin = (ushort)(d[5] << 8 | d[6]);
            methRpmMax = (ushort)(d[7] << 8 | d[8]);
            methBstMin = (ushort)(d[9] << 8 | d[10]);
            methBstMax = (ushort)(d[11] << 8 | d[12]);
            methBstAdd = d[13];
            methTpsMin = d[14];
            methAfrMin = (ushort)(d[15] << 8 | d[16]);
            methGearMin = d[17];
            methSparkMin = d[18];
        }

        /// <summary>
        /// The module's boot loader: "(`" and "(a" wake it, "8" asks for a file ("8)b"), "1" erases the
        /// flash (")e" status per sector, F when done), "2" starts programming ("2)cF("), then each
        /// S-record line is checked and written (")c"), the end record finishes (")d"), a bad line
        /// fails (")Y").
        /// </summary>
        sealed class BootLoader
        {
            readonly Module module;
            readonly Stream link;
            readonly StringBuilder line = new StringBuilder();
            int written;

            public BootLoader(Module module, Stream link)
            {
                this.module = module;
                this.link = link;
            }

            public bool Active { get; set; }
            public bool InLine => line.Length > 0 || paren;
            bool paren;

            void Reply(string text) => Write(link, Encoding.ASCII.GetBytes(text));

            public void Take(byte b)
            {
                char c = (char)b;
                if (paren)
                {
                    // The second byte of "(`" or "(a".
                    paren = false;
                    if (c != '`' && c != 'a') return;
                    Active = true;
                    Reply(")" + c + "k(");
                    return;
                }
                if (line.Length > 0)
                {
                    line.Append(c);
                    if (c == '\n') Record(line.ToString().TrimEnd('\r', '\n'));
                    else if (line.Length > 600) line.Clear();
                    return;
                }
                switch (c)
                {
                    case '(':
                        paren = true;
                        break;
                    case 'S':
                        if (Active) line.Append(c);
                        break;
                    case '8':
                        if (Active) Reply("8)b(");
                        break;
                    case '1':
                        if (!Active) break;
                        new Thread(() =>
                        {
                            foreach (var s in "S12345F")
                            {
                                Reply(")e" + s + "(");
                                Thread.Sleep(50);
                            }
                        }) { IsBackground = true }.Start();
                        break;
                    case '2':
                        if (!Active) break;
                        written = 0;
                        Reply("2)cF(");
                        break;
                }
            }

            void Record(string record)
            {
                line.Clear();
                if (!CheckRecord(record, out int type, out int dataBytes))
                {
                    Reply(")Y\r\n");
                    return;
                }
                if (type >= 7 && type <= 9)
                {
                    module.FirmwareBytes = written;
                    Active = false;
                    Reply(")d\r\n");
                    return;
                }
                if (type >= 1 && type <= 3) written += dataBytes;
                Reply(")c\r\n");
            }

            /// <summary>An S-record: type, byte count, address, data, and a checksum that makes the bytes sum to 0xFF.</summary>
            static bool CheckRecord(string record, out int type, out int dataBytes)
            {
                type = dataBytes = 0;
                if (record.Length < 4 || record[0] != 'S' || !char.IsDigit(record[1]) || record.Length % 2 != 0) return false;
                type = record[1] - '0';
                var bytes = new List<byte>();
                for (int i = 2; i < record.Length; i += 2)
                    if (byte.TryParse(record.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) bytes.Add(v);
                    else return false;
                if (bytes[0] != bytes.Count - 1) return false;
                int sum = bytes.Sum(x => (int)x);
                int address = type == 2 || type == 8 ? 3 : type == 3 || type == 7 ? 4 : 2;
                dataBytes = bytes.Count - 2 - address;
                return (sum & 0xFF) == 0xFF && dataBytes >= 0;
            }
        }
    }
}
