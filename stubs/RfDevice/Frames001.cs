// Stand-in part (a device; not part of the product): the controller and the remote terminals as
// RFIO_V100 (001) writes the design to them.
// A 0x11 frame carries one setting message (55 AA, ID 0x30-0x36) to the unit ID in bytes 5-8. The dongle
// answers that it sent it (0F 5A 0D 00 <msg no> FF FF FF FF <ID>), then the unit acknowledges it with a
// 0x2F message holding the message's sequence number, when the message's CRC is right and the unit is not
// --absent. Each unit keeps what it was written (a 0x30 starts a new write); `written` prints it.
using System;
using System.Collections.Generic;
using System.Text;

namespace RfDevice
{
    partial class Device
    {
        private readonly Dictionary<string, List<byte[]>> m_Written001 = new Dictionary<string, List<byte[]>>();
        private readonly List<string> m_Absent001 = new List<string>();
        private byte m_AckNo001;

        partial void Option001(string name, string value, ref bool handled)
        {
            if (name == "absent")
            {
                m_Absent001.Add(value.ToUpperInvariant());
                handled = true;
            }
        }

        partial void Frame001(byte[] f, ref bool handled)
        {
            if (f[3] != 0x11 || f.Length < 13 + 21 || f[13] != 0x55 || f[14] != 0xAA || f[17] < 0x30 || f[17] > 0x36)
            {
                return;
            }
            handled = true;
            string id = BitConverter.ToString(f, 5, 4);
            byte[] msg = new byte[f.Length - 13];
            Array.Copy(f, 13, msg, 0, msg.Length);

            Send(new byte[] { 0x0F, 0x5A, 0x0D, 0x00, f[4], 0xFF, 0xFF, 0xFF, 0xFF, f[5], f[6], f[7], f[8] });

            int size = msg[2] | msg[3] << 8;
            if (m_Absent001.Contains(id))
            {
                Log(id + ": message " + msg[4].ToString("X2") + " not acknowledged (absent)");
                return;
            }
            if (size != msg.Length || Crc(msg, 0, size - 2) != (msg[size - 2] | msg[size - 1] << 8))
            {
                Log(id + ": message " + msg[4].ToString("X2") + " has a wrong size or CRC, not acknowledged");
                return;
            }
            lock (m_Written001)
            {
                if (msg[4] == 0x30 || !m_Written001.ContainsKey(id))
                {
                    m_Written001[id] = new List<byte[]>();
                }
                m_Written001[id].Add(msg);
            }
            Log(id + ": message " + msg[4].ToString("X2") + " written (" + size + " bytes)");

            byte[] a = new byte[33];
            a[0] = 0x0F; a[1] = 0x5A; a[2] = 33; a[3] = 0x11; a[4] = m_AckNo001++;
            a[5] = a[6] = a[7] = a[8] = 0xFF;
            Array.Copy(f, 5, a, 9, 4);
            a[13] = 0x55; a[14] = 0xAA; a[15] = 20; a[16] = 0; a[17] = 0x2F; a[18] = msg[5]; a[19] = msg[5];
            for (int i = 13; i < 20; i++)
            {
                a[20] += a[i];
            }
            ushort crc = Crc(a, 13, 18);
            a[31] = (byte)crc;
            a[32] = (byte)(crc >> 8);
            Send(a);
        }

        partial void Command001(string[] words, ref bool handled)
        {
            if (words.Length == 0 || words[0] != "written")
            {
                return;
            }
            handled = true;
            lock (m_Written001)
            {
                if (m_Written001.Count == 0)
                {
                    Log("nothing written");
                }
                foreach (KeyValuePair<string, List<byte[]>> unit in m_Written001)
                {
                    Log(unit.Key + ": " + unit.Value.Count + " messages");
                    foreach (byte[] msg in unit.Value)
                    {
                        Log("  " + msg[4].ToString("X2") + ": " + BitConverter.ToString(msg).Replace("-", " "));
                    }
                }
            }
        }
    }
}
