// Stand-in for the USB-HID bridge's Windows library (static class CH9326DLL) and for the cable
// programmer and LED driver behind it. It is no driver: the driver's state is a text file named by
// the environment variable AIRSET_CABLE_DRIVER (see stubs/cable-driver.txt for the format). Each
// request frame is answered from that file, and a write rewrites its line there. With no such
// file no programmer is plugged in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WindowsFormsApplication_AirSet
{
    public static class CH9326DLL
    {
        const byte ACK = 0x06;
        const byte NAK = 0x15;

        // The reply to the last request, handed out by the next CH9326ReadThreadData.
        static byte[] reply;

        // The state file, or null when none is named or it is gone (programmer unplugged).
        static string StateFile()
        {
            string path = Environment.GetEnvironmentVariable("AIRSET_CABLE_DRIVER");
            return (!string.IsNullOrEmpty(path) && File.Exists(path)) ? path : null;
        }

        public static void CH9326GetHidGuid(ref Guid g) { }

        // The caller loops on this with no pause, so a missing programmer costs 200 ms a call.
        public static IntPtr CH9326OpenDevice(ushort vid, ushort pid)
        {
            if (StateFile() != null) return new IntPtr(1);
            Thread.Sleep(200);
            return new IntPtr(-1);
        }

        // 0: unplugged.
        public static uint CH9326GetAttributes(IntPtr h, ref ushort vid, ref ushort pid, ref ushort ver)
        {
            return (h == new IntPtr(-1) || StateFile() == null) ? 0u : 1u;
        }

        public static uint CH9326GetBufferLen(IntPtr h, ref ushort r, ref ushort w) { return 1; }

        public static void CH9326SetTimeOut(IntPtr h, uint r, uint w) { }

        public static uint CH9326InitThreadData(IntPtr h)
        {
            reply = null;
            return 1;
        }

        // len in: the buffer's size; out: the reply frame's length, 0 when none is pending.
        public static uint CH9326ReadThreadData(IntPtr h, byte[] buf, ref uint len)
        {
            byte[] f = reply;
            reply = null;
            if (f == null)
            {
                len = 0;
                return 0;
            }
            Array.Copy(f, buf, f.Length);
            len = (uint)f.Length;
            return 1;
        }

        public static uint CH9326WriteData(IntPtr h, byte[] buf, uint len, IntPtr ev)
        {
            string path = StateFile();
            if (path == null) return 0;
            reply = Answer(path, buf, (int)len);
            return len;
        }

        public static void CH9326StopThread(IntPtr h) { reply = null; }

        public static void CH9326CloseDevice(IntPtr h) { reply = null; }

        // Request: 55, N-2, T (05 read, 50 write), FF FF FF, cmd, payload, cs.
        // EE and F6 carry an index in byte 7 that is part of the state key and echoed in reads.
        static byte[] Answer(string path, byte[] req, int n)
        {
            byte cmd = req[6];
            if (req[0] != 0x55 || new CheckSum.CRC().GetChecksum(req, 1, (uint)n) != 0)
                return Frame(NAK, cmd, null);

            bool indexed = (cmd == 0xEE || cmd == 0xF6);
            string key = cmd.ToString("X2") + (indexed ? " " + req[7].ToString("X2") : "");
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int at = lines.FindIndex(l => KeyOf(l) == key);

            if (req[2] != 0x50)
            {
                if (at < 0) return Frame(NAK, cmd, null);
                List<byte> data = new List<byte>();
                if (indexed) data.Add(req[7]);
                data.AddRange(DataOf(lines[at]));
                return Frame(ACK, cmd, data.ToArray());
            }

            // Writes: E0 (write mode) and E1 (commit) change nothing here. The others overwrite
            // their state's bytes from offset 0, E5 01/02 the low/high word; bytes past the
            // payload stay (F6 00 keeps the total hours).
            if (cmd == 0xE0 || cmd == 0xE1) return Frame(ACK, cmd, null);
            int from = indexed ? 8 : 7;
            int off = 0;
            if (cmd == 0xE5)
            {
                if (req[7] != 1 && req[7] != 2) return Frame(NAK, cmd, null);
                from = 8;
                off = (req[7] - 1) * 2;
            }
            else if (cmd != 0xED && cmd != 0xEA && cmd != 0xF4 && !indexed)
                return Frame(NAK, cmd, null);
            if (at < 0) return Frame(NAK, cmd, null);

            List<byte> state = new List<byte>(DataOf(lines[at]));
            for (int i = from; i < n - 1; i++)
            {
                int k = off + i - from;
                if (k < state.Count) state[k] = req[i];
                else state.Add(req[i]);
            }
            lines[at] = key + ": " + Text(state.ToArray());
            File.WriteAllLines(path, lines);
            return Frame(ACK, cmd, null);
        }

        // "EE 1: ..." gives "EE 01"; comment and blank lines give null.
        static string KeyOf(string line)
        {
            string t = line.Trim();
            int c = t.IndexOf(':');
            return (t.StartsWith("#") || c < 0) ? null : Text(Hex(t.Substring(0, c)));
        }

        static byte[] DataOf(string line)
        {
            return Hex(line.Substring(line.IndexOf(':') + 1));
        }

        static byte[] Hex(string s)
        {
            List<byte> b = new List<byte>();
            foreach (string x in s.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                b.Add(Convert.ToByte(x, 16));
            return b.ToArray();
        }

        static string Text(byte[] b)
        {
            return BitConverter.ToString(b).Replace('-', ' ');
        }

        // Reply: 55, len, status, FF FF FF, cmd, data, cs.
        static byte[] Frame(byte status, byte cmd, byte[] data)
        {
            int d = (data == null) ? 0 : data.Length;
            byte[] f = new byte[8 + d];
            f[0] = 0x55;
            f[1] = (byte)(f.Length - 2);
            f[2] = status;
            f[3] = f[4] = f[5] = 0xFF;
            f[6] = cmd;
            if (d > 0) Array.Copy(data, 0, f, 7, d);
            uint end = (uint)(f.Length - 1);
            f[end] = new CheckSum.CRC().GetChecksum(f, 1, end);
            return f;
        }
    }
}
