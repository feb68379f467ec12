// Stand-in for the remote terminals as RF_IO_app (Dx920Lib) watches them (a device; not part of the
// product). Radio data frames (module command 0x11) carry an inner packet 55 AA LEN 00 code ...:
//   D0 (I/O monitor start, to a device ID) -> 0x40 I/O reports from that ID: one at once, then one on
//      every change of the port states, until the next 0x29 (the program connects again);
//   C8 (AD monitor, to a device ID)        -> one 0x48 report of the four analog inputs from that ID.
// Port states and analog values are this stand-in's own; they change from its console or from a file:
//   cont N 0|1   controller port N (1-based) off/on      term N 0|1   terminal port N (1-based) off/on
//   ad N HHH     analog input N (1-4) = HHH (hex, 12 bits)
// --inputs FILE reads such lines from FILE at start and again whenever the file changes.
using System;
using System.IO;

namespace RfDevice
{
    partial class Device
    {
        /// <summary>Port states (bit = ON): [0] the controller's ports, [1] the terminals' ports (virtual port order).</summary>
        private readonly byte[][] m_Io002 = { new byte[30], new byte[30] };
        private readonly ushort[] m_Ad002 = new ushort[4];
        private readonly object m_Lock002 = new object();
        private byte[] m_MonitorId002;      // the device ID the I/O monitor was started on (null: not started)
        private bool m_Changed002;
        private byte m_RxNo002;
        private string m_InputFile002;
        private DateTime m_InputTime002;

        partial void Option002(string name, string value, ref bool handled)
        {
            if (name == "inputs")
            {
                m_InputFile002 = Path.GetFullPath(value);
                handled = true;
            }
        }

        partial void Command002(string[] words, ref bool handled)
        {
            try
            {
                if ((words[0] == "cont" || words[0] == "term") && words.Length == 3)
                {
                    int port = Convert.ToInt32(words[1]) - 1;
                    byte[] io = m_Io002[words[0] == "cont" ? 0 : 1];
                    lock (m_Lock002)
                    {
                        if (words[2] == "1") io[port / 8] |= (byte)(1 << (port % 8));
                        else io[port / 8] &= (byte)~(1 << (port % 8));
                        m_Changed002 = true;
                    }
                    handled = true;
                }
                else if (words[0] == "ad" && words.Length == 3)
                {
                    lock (m_Lock002)
                    {
                        m_Ad002[Convert.ToInt32(words[1]) - 1] = (ushort)(Convert.ToUInt16(words[2], 16) & 0x0FFF);
                    }
                    handled = true;
                }
            }
            catch (Exception e)
            {
                Log("!! " + string.Join(" ", words) + ": " + e.Message);
                handled = true;
            }
        }

        partial void Frame002(byte[] f, ref bool handled)
        {
            if (f[3] == 0x29)
            {
                lock (m_Lock002) m_MonitorId002 = null;      // connecting again: the monitor stops
                return;
            }
            if (f[3] != 0x11 || f.Length < 13 + 12 || f[13] != 0x55 || f[14] != 0xAA)
            {
                return;
            }
            byte[] id = new byte[4];
            Array.Copy(f, 13 + 8, id, 0, 4);
            switch (f[13 + 4])
            {
                case 0xD0:
                    lock (m_Lock002)
                    {
                        m_MonitorId002 = id;
                        m_Changed002 = true;
                    }
                    Tick002();
                    handled = true;
                    break;
                case 0xC8:
                    byte[] ad = new byte[8];
                    lock (m_Lock002)
                    {
                        for (int g = 0; g < 4; g++)
                        {
                            ad[g * 2] = (byte)(m_Ad002[g] >> 8);
                            ad[g * 2 + 1] = (byte)m_Ad002[g];
                        }
                    }
                    Radio002(id, 0x48, 0x0F, ad);
                    handled = true;
                    break;
            }
        }

        partial void Tick002()
        {
            if (m_InputFile002 != null && File.Exists(m_InputFile002) && File.GetLastWriteTimeUtc(m_InputFile002) != m_InputTime002)
            {
                m_InputTime002 = File.GetLastWriteTimeUtc(m_InputFile002);
                foreach (string line in File.ReadAllLines(m_InputFile002))
                {
                    string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    bool handled = false;
                    if (words.Length > 0) Command002(words, ref handled);
                }
            }
            byte[] id;
            byte[] data = new byte[60];
            lock (m_Lock002)
            {
                if (m_MonitorId002 == null || !m_Changed002) return;
                m_Changed002 = false;
                id = m_MonitorId002;
                // Wire data is inverted: a 0 bit is a port that is ON.
                for (int i = 0; i < 30; i++)
                {
                    data[i] = (byte)~m_Io002[0][i];
                    data[30 + i] = (byte)~m_Io002[1][i];
                }
            }
            Radio002(id, 0x40, 0x05, data);     // groups: bit0 controller, bit2 terminals
        }

        /// <summary>One radio data frame from device `id` to the program: 0F 5A LEN 11 .. | inner packet.</summary>
        private void Radio002(byte[] id, byte code, byte mask, byte[] data)
        {
            byte[] p = new byte[19 + data.Length + 2];
            p[0] = 0x55;
            p[1] = 0xAA;
            p[2] = (byte)p.Length;
            p[4] = code;
            lock (m_Lock002)
            {
                m_RxNo002 = (byte)(m_RxNo002 == 0xFF ? 1 : m_RxNo002 + 1);     // a new number per report
                p[5] = m_RxNo002;
            }
            for (int i = 0; i < 7; i++) p[7] += p[i];
            for (int i = 8; i < 12; i++) p[i] = 0xFF;
            Array.Copy(id, 0, p, 14, 4);
            p[18] = mask;
            Array.Copy(data, 0, p, 19, data.Length);
            ushort crc = Crc(p, 0, p.Length - 2);
            p[p.Length - 2] = (byte)crc;
            p[p.Length - 1] = (byte)(crc >> 8);

            byte[] f = new byte[13 + p.Length];
            f[0] = 0x0F;
            f[1] = 0x5A;
            f[2] = (byte)f.Length;
            f[3] = 0x11;
            for (int i = 5; i < 9; i++) f[i] = 0xFF;
            Array.Copy(id, 0, f, 9, 4);
            Array.Copy(p, 0, f, 13, p.Length);
            Send(f);
        }
    }
}
