using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RFIO.Tests.Monitor
{
    /// <summary>
    /// A monitor file pair as RFIO_V100's save writes it: &lt;name&gt;.bin (0x30 unit, 0x31 port direction and
    /// 0x32 link records) and &lt;name&gt;.jpn (Shift_JIS port names, controller ports first).
    /// The controller 12-34-56-78 has contBytes port bytes (even bytes inputs, odd bytes outputs); terminal 1
    /// (AA-BB-CC-01) has termBytes port bytes (in each byte bits 0-3 inputs, 4-7 outputs).
    /// </summary>
    internal static class MonitorProject
    {
        public static readonly byte[] ControllerId = { 0x12, 0x34, 0x56, 0x78 };

        public static string Write(string folder, string name, int contBytes, int termBytes)
        {
            Directory.CreateDirectory(folder);
            List<byte> bin = new List<byte>();
            bin.AddRange(Record(0x30, 71, r => { Put(r, 8, ControllerId); Put(r, 33, ControllerId); r[20] = 3; r[21] = 0x52; r[53] = 1; r[54] = (byte)contBytes; }));
            bin.AddRange(Record(0x30, 71, r => { r[12] = 1; r[19] = 1; Put(r, 33, 0xAA, 0xBB, 0xCC, 0x01); r[54] = (byte)termBytes; }));
            bin.AddRange(Record(0x31, 81, r => { for (int k = 0; k < 30; k += 2) r[19 + 2 * k] = 0xFF; }));
            bin.AddRange(Record(0x31, 81, r => { r[12] = 1; for (int k = 0; k < 30; k++) r[19 + 2 * k] = 0x0F; }));
            for (int block = 0; block < 4; block++)
            {
                bin.AddRange(Record(0x32, 101, r =>
                {
                    r[18] = (byte)(block == 3 ? 0x83 : block);
                    for (int i = 19; i < 99; i++) r[i] = 0xFF;
                    if (block == 0) Put(r, 19, 0xAA, 0xBB, 0xCC, 0x01, 0xAA, 0xBB, 0xCC, 0x02, 0x00, (byte)termBytes);
                }));
            }
            string path = Path.Combine(folder, name + ".bin");
            File.WriteAllBytes(path, bin.ToArray());
            IEnumerable<string> names = Enumerable.Range(1, contBytes * 8).Select(i => "M01,RFIO-C,制御" + i.ToString("D2"))
                .Concat(Enumerable.Range(1, termBytes * 8).Select(i => "S01,RFIO-T,端末" + i.ToString("D2")));
            File.WriteAllLines(Path.Combine(folder, name + ".jpn"), names, Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>55 AA len 00 code seq 00 sum, then the fields; no CRC (the reader checks none).</summary>
        public static byte[] Record(byte code, int size, Action<byte[]> fill)
        {
            byte[] r = new byte[size];
            r[0] = 0x55;
            r[1] = 0xAA;
            r[2] = (byte)size;
            r[4] = code;
            for (int i = 0; i < 7; i++) r[7] += r[i];
            fill(r);
            return r;
        }

        private static void Put(byte[] r, int at, params byte[] bytes)
        {
            bytes.CopyTo(r, at);
        }

        public static string NewFolder(string name)
        {
            return Path.Combine(Path.GetTempPath(), "rfmon-" + Guid.NewGuid().ToString("N"), name);
        }
    }
}
