// Stand-in for the radio dongle and the remote terminals of the wireless remote-I/O system (a device;
// not part of the product). It gives the three programs a serial port: socat makes a pty, links it as
// the port name (e.g. COM7) in the current folder, and passes its bytes through this program's
// stdin/stdout. Frames are answered from this program's own state: the module settings block (0x29
// read, 0x2A write), the module model (0x7D) and the energy per radio channel (0x16), also when they
// come wrapped in a 55 AA frame with ID 2A (answered wrapped alike). The parts of
// the other programs add their frames in their own files through the partial methods below.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace RfDevice
{
    partial class Device
    {
        /// <summary>Module settings block (23 bytes): power, channel, RF baud, CS mode, ...</summary>
        public byte[] m_Settings = new byte[23];
        /// <summary>Model nibble: 8 = type 1 (H001), 5 = type 2 (ZB24); the high nibble of the ID's second byte.</summary>
        public int m_Model = 8;
        /// <summary>This module's own ID, as 0x7D reports it (with the model nibble put in).</summary>
        public byte[] m_Id = { 0x00, 0x01, 0x23, 0x45 };
        /// <summary>Energy per radio channel (the channel byte written by 0x2A).</summary>
        public Dictionary<int, int> m_Energy = new Dictionary<int, int>();
        /// <summary>Module commands left unanswered (--silent CC, the command in hex).</summary>
        public List<byte> m_Silent = new List<byte>();

        private Process m_Socat;
        private Stream m_ToProgram;
        private readonly object m_SendLock = new object();
        private string m_PnpFile;

        partial void Frame001(byte[] f, ref bool handled);
        partial void Frame002(byte[] f, ref bool handled);
        partial void Option001(string name, string value, ref bool handled);
        partial void Option002(string name, string value, ref bool handled);
        partial void Command001(string[] words, ref bool handled);
        partial void Command002(string[] words, ref bool handled);
        partial void Tick002();

        static int Main(string[] args)
        {
            Device device = new Device();
            string port = "COM7";
            string name = "Silicon Labs CP210x USB to UART Bridge";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string option = args[i].TrimStart('-');
                string value = args[i + 1];
                bool handled = true;
                switch (option)
                {
                    case "port": port = value; break;
                    case "name": name = value; break;
                    case "model": device.m_Model = Convert.ToInt32(value, 16); break;
                    case "id": device.m_Id = ParseId(value); break;
                    case "settings": ParseId(value).CopyTo(device.m_Settings, 0); break;
                    case "silent": device.m_Silent.Add(Convert.ToByte(value, 16)); break;
                    case "energy":
                        foreach (string pair in value.Split(','))
                        {
                            string[] kv = pair.Split('=');
                            device.m_Energy[Convert.ToInt32(kv[0])] = Convert.ToInt32(kv[1]);
                        }
                        break;
                    default:
                        handled = false;
                        device.Option001(option, value, ref handled);
                        if (!handled) device.Option002(option, value, ref handled);
                        break;
                }
                if (!handled)
                {
                    Console.Error.WriteLine("unknown option --" + option);
                    return 2;
                }
            }
            device.Run(port, name);
            return 0;
        }

        /// <summary>"12-34-56-78" → 4 bytes.</summary>
        public static byte[] ParseId(string text)
        {
            return text.Split('-').Select(s => Convert.ToByte(s, 16)).ToArray();
        }

        public Device()
        {
            // Power 3 (20 mW), channel 24, RF baud 7, CS value 5; the rest as a module leaves the factory.
            m_Settings[0] = 3;
            m_Settings[1] = 24;
            m_Settings[2] = 7;
            m_Settings[3] = 5;
        }

        private void Run(string port, string name)
        {
            string full = Path.GetFullPath(port);
            if (File.Exists(full) || Directory.Exists(full)) File.Delete(full);
            m_Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + full + " STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            m_ToProgram = m_Socat.StandardInput.BaseStream;
            for (int i = 0; i < 100 && !File.Exists(full); i++) Thread.Sleep(50);
            m_PnpFile = Path.GetFullPath("Win32_PnPEntity.txt");
            File.WriteAllText(m_PnpFile, name + " (" + port + ")\n");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            Log("ready " + port + " -> " + full);

            new Thread(ReadLoop) { IsBackground = true }.Start();
            new Thread(() => { while (true) { Thread.Sleep(100); Tick002(); } }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") break;
                bool handled = false;
                Command001(words, ref handled);
                if (!handled) Command002(words, ref handled);
                Log(handled ? "> " + line : "unknown command: " + line);
            }
            if (line == null)
            {
                // No console (started in the background): serve until killed or socat ends.
                m_Socat.WaitForExit();
            }
            Stop();
        }

        private void Stop()
        {
            try
            {
                if (m_PnpFile != null) File.Delete(m_PnpFile);
                if (!m_Socat.HasExited) m_Socat.Kill();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Reads the program's bytes and cuts them into 0F 5A frames (LEN = whole frame) and 55 AA frames (length low byte first).</summary>
        private void ReadLoop()
        {
            Stream from = m_Socat.StandardOutput.BaseStream;
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[4096];
            int n;
            while ((n = from.Read(chunk, 0, chunk.Length)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                while (true)
                {
                    int start = 0;
                    while (start + 1 < buf.Count && !(buf[start] == 0x0F && buf[start + 1] == 0x5A) && !(buf[start] == 0x55 && buf[start + 1] == 0xAA)) start++;
                    if (start > 0)
                    {
                        Log("skipped " + Hex(buf.Take(start).ToArray()));
                        buf.RemoveRange(0, start);
                    }
                    bool wrapped = buf.Count > 1 && buf[0] == 0x55;
                    if (buf.Count < (wrapped ? 4 : 3)) break;
                    int len = wrapped ? Math.Max(buf[2] | buf[3] << 8, 10) : Math.Max((int)buf[2], 3);
                    if (buf.Count < len) break;
                    byte[] frame = buf.Take(len).ToArray();
                    buf.RemoveRange(0, len);
                    Log("<< " + Hex(frame));
                    try
                    {
                        Dispatch(frame);
                    }
                    catch (Exception e)
                    {
                        Log("!! " + e.Message);
                    }
                }
            }
            Log("port closed by socat");
        }

        /// <summary>The header of the 55 AA frame being answered, while one is: Reply wraps its answer alike.</summary>
        private byte[] m_Wrap;

        private void Dispatch(byte[] f)
        {
            if (f[0] == 0x55)
            {
                // 55 AA, total length, ID 2A, 70, frame no, header sum; one module command (0F 5A ...); CRC.
                if (f[4] != 0x2A || f.Length < 8 + 13 + 2 || Crc(f, 0, f.Length - 2) != (f[f.Length - 2] | f[f.Length - 1] << 8))
                {
                    Log("no answer to 55 AA frame " + f[4].ToString("X2"));
                    return;
                }
                m_Wrap = f.Take(8).ToArray();
                try
                {
                    Dispatch(f.Skip(8).Take(f.Length - 10).ToArray());
                }
                finally
                {
                    m_Wrap = null;
                }
                return;
            }
            bool handled = false;
            Frame001(f, ref handled);
            if (!handled) Frame002(f, ref handled);
            if (handled) return;
            if (m_Silent.Contains(f[3]))
            {
                Log("no answer to command " + f[3].ToString("X2") + " (silent)");
                return;
            }
            switch (f[3])
            {
                case 0x7D:      // module data: settings block, module ID (model nibble in its 2nd byte), FW ID and version
                    byte[] data = new byte[m_Settings.Length + 8];
                    m_Settings.CopyTo(data, 0);
                    m_Id.CopyTo(data, m_Settings.Length);
                    data[m_Settings.Length + 1] = (byte)((m_Model << 4) | (m_Id[1] & 0x0F));
                    Reply(f, data);
                    break;
                case 0x29:      // settings read
                    Reply(f, m_Settings);
                    break;
                case 0x2A:      // settings write
                    Array.Copy(f, 13, m_Settings, 0, Math.Min(f.Length - 13, m_Settings.Length));
                    Log("settings " + Hex(m_Settings));
                    Reply(f, new byte[0]);
                    break;
                case 0x16:      // energy detect on the channel set last
                    int energy;
                    m_Energy.TryGetValue(m_Settings[m_Model == 5 ? 0 : 1], out energy);
                    Reply(f, new byte[] { (byte)energy });
                    break;
                default:
                    Log("no answer to command " + f[3].ToString("X2"));
                    break;
            }
        }

        /// <summary>Module reply: 0F 5A LEN 00 seq FF FF FF FF, the request's destination, payload; inside a 55 AA frame when the request came in one.</summary>
        public void Reply(byte[] request, byte[] payload)
        {
            byte[] f = new byte[13 + payload.Length];
            f[0] = 0x0F;
            f[1] = 0x5A;
            f[2] = (byte)f.Length;
            f[3] = 0x00;
            f[4] = request[4];
            for (int i = 5; i < 9; i++) f[i] = 0xFF;
            Array.Copy(request, 5, f, 9, 4);
            Array.Copy(payload, 0, f, 13, payload.Length);
            if (m_Wrap != null)
            {
                byte[] w = new byte[8 + f.Length + 2];
                m_Wrap.CopyTo(w, 0);
                w[2] = (byte)w.Length;
                w[3] = (byte)(w.Length >> 8);
                w[7] = 0;
                for (int i = 0; i < 7; i++) w[7] += w[i];
                f.CopyTo(w, 8);
                ushort crc = Crc(w, 0, w.Length - 2);
                w[w.Length - 2] = (byte)crc;
                w[w.Length - 1] = (byte)(crc >> 8);
                f = w;
            }
            Send(f);
        }

        /// <summary>Writes one frame to the program.</summary>
        public void Send(byte[] frame)
        {
            lock (m_SendLock)
            {
                Log(">> " + Hex(frame));
                m_ToProgram.Write(frame, 0, frame.Length);
                m_ToProgram.Flush();
            }
        }

        /// <summary>CRC-16 (reflected polynomial 0xA001, initial value 0), as the programs check it.</summary>
        public static ushort Crc(byte[] b, int offset, int length)
        {
            ushort crc = 0;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }

        public static string Hex(byte[] b)
        {
            return string.Join(" ", b.Select(x => x.ToString("x2")));
        }

        private static readonly object s_LogLock = new object();

        public static void Log(string text)
        {
            lock (s_LogLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
            }
        }
    }
}
