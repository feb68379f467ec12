using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace RFIO.Tests.Monitor
{
    /// <summary>The rules under the monitor: Dx920Lib's monitor file reader and its handling of the device's reports.</summary>
    public class Dx920LibTests
    {
        [Fact]
        public void BrokenMonitorFilesAreRefused()
        {
            string folder = MonitorProject.NewFolder("plant");
            // Write returns the .bin path, and its .jpn name file sits beside it with the same
            // base name.
            string bin = MonitorProject.Write(folder, "line1", 2, 1);
            Dx920Lib.CMain lib = new Dx920Lib.CMain();

            // A missing file must give a non-zero result and the error text returned by
            // GetLastError.
            Assert.NotEqual(0, lib.MonitorFileRead(Path.Combine(folder, "none.bin")));
            Assert.Equal("MonitorFileRead：指定されたバイナリーファイルはありません。", lib.GetLastError());

            // A record that claims to be shorter than its own header.
            File.WriteAllBytes(Path.Combine(folder, "short.bin"), new byte[] { 0x55, 0xAA, 0x02, 0x00, 0x30 });
            // A good name file is copied next to it, so the broken record is the only fault.
            File.Copy(Path.ChangeExtension(bin, ".jpn"), Path.Combine(folder, "short.jpn"));
            Assert.NotEqual(0, lib.MonitorFileRead(Path.Combine(folder, "short.bin")));

            // A name file with fewer lines than the file has ports.
            string[] names = File.ReadAllLines(Path.ChangeExtension(bin, ".jpn"), Encoding.GetEncoding("shift_jis"));
            // The first 20 names are rewritten in the same Shift_JIS encoding, so only the line
            // count changes.
            File.WriteAllLines(Path.ChangeExtension(bin, ".jpn"), names.Take(20), Encoding.GetEncoding("shift_jis"));
            Assert.NotEqual(0, lib.MonitorFileRead(bin));
            Assert.Equal("MonitorFileRead：端子名ファイルの読み込みができませんでした。", lib.GetLastError());
        }

        [Fact]
        public void TheNameFileIsTheOneBesideTheMonitorFile()
        {
            // The folder name holds a dot, which checks that the name file is still the one beside
            // the monitor file.
            string bin = MonitorProject.Write(MonitorProject.NewFolder("plant.v2"), "line1", 2, 1);
            Dx920Lib.CMain lib = new Dx920Lib.CMain();
            Assert.Equal(0, lib.MonitorFileRead(bin));
            Dx920Lib.CMain.ioParam_St port = new Dx920Lib.CMain.ioParam_St();
            // Port 8's name must come from the name file written with the monitor file.
            Assert.Equal(0, lib.GetTermIOParam(8, ref port));
            Assert.Equal("端末08", port._TermName);
        }

        /// <summary>Dx920Lib connected to the device stand-in, the I/O monitor started on the controller.</summary>
        private static Dx920Lib.CMain Connect(RfDeviceProcess device)
        {
            Dx920Lib.CMain lib = new Dx920Lib.CMain();
            Assert.Equal(0, lib.MonitorFileRead(MonitorProject.Write(device.Folder, "line1", 2, 2)));
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = device.Folder;
            try
            {
                Assert.Equal(0, lib.Open(0, 1, 0, 1));
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
            Dx920Lib.CMain.MonitorStart_St start = new Dx920Lib.CMain.MonitorStart_St();
            MonitorProject.ControllerId.CopyTo(start._DeviceID, 0);
            Assert.Equal(0, lib.IO_MonitorStart(start));
            return lib;
        }

        private static int Reports(RfDeviceProcess device, string code)
        {
            // Each ".." matches any one logged byte. The pattern fixes the controller ID 12 34 56
            // 78 and puts the report code right after "55 aa .. 00".
            return Regex.Matches(device.Output, ">> 0f 5a .. 11 .. ff ff ff ff 12 34 56 78 55 aa .. 00 " + code).Count;
        }

        /// <summary>Waits until the stand-in has sent one more report of the code, and the library has had time to take it.</summary>
        private static void AfterReport(RfDeviceProcess device, string code, Action action)
        {
            int before = Reports(device, code);
            action();
            Assert.True(Ui.WaitFor(() => Reports(device, code) > before));
            Thread.Sleep(300);
        }

        [Fact]
        public void IoReportsAreDecodedAndUnchangedOnesNotStockedAgain()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            {
                Dx920Lib.CMain lib = Connect(device);
                try
                {
                    byte[] cont = new byte[30];
                    byte[] term = new byte[30];
                    device.Command("cont 1 1");
                    device.Command("cont 16 1");
                    device.Command("term 3 1");
                    device.Command("term 12 1");
                    int state = 0;
                    // Waits for the effect of the last command, so the three commands before it
                    // have also arrived.
                    Assert.True(Ui.WaitFor(() => lib.GetTermIO(12, ref state) == 0 && state == 1));
                    // One character per port 1 to 16, with "x" wherever the getter fails.
                    string contOn = string.Concat(Enumerable.Range(1, 16).Select(p => lib.GetContIO(p, ref state) == 0 ? state.ToString() : "x"));
                    string termOn = string.Concat(Enumerable.Range(1, 16).Select(p => lib.GetTermIO(p, ref state) == 0 ? state.ToString() : "x"));
                    Assert.Equal("1000000000000001", contOn);
                    Assert.Equal("0010000000010000", termOn);
                    byte[] last = null;
                    // Drains every stocked record, and last keeps the first two bytes of each
                    // array from the newest one.
                    while (lib.IO_Read(cont, term) == 0)
                    {
                        last = cont.Take(2).Concat(term.Take(2)).ToArray();
                    }
                    // Traced: cont 1 and 16 set bit 0 of byte 0 and bit 7 of byte 1 (01 80). Term
                    // 3 and 12 set bit 2 of byte 0 and bit 3 of byte 1 (04 08).
                    Assert.Equal(new byte[] { 0x01, 0x80, 0x04, 0x08 }, last);

                    // The same states once more: decoded, but no new record.
                    AfterReport(device, "40", () => device.Command("cont 1 1"));
                    // A return of 1 means no record was stocked.
                    Assert.Equal(1, lib.IO_Read(cont, term));

                    // A change on a terminal alone is a new record.
                    AfterReport(device, "40", () => device.Command("term 1 1"));
                    Assert.Equal(0, lib.IO_Read(cont, term));
                    // Term 1 is added to the term 3 already on: 0x01 | 0x04 = 0x05.
                    Assert.Equal(0x05, term[0]);
                }
                finally
                {
                    lib.Close();
                }
            }
        }

        /// <summary>Dx920Lib on the stand-in's port, opened as Open opens it but without the module set-up.</summary>
        private static Dx920Lib.CMain OnPort(RfDeviceProcess device)
        {
            Dx920Lib.CMain lib = new Dx920Lib.CMain();
            // 115200 baud, 8 data bits, no parity and one stop bit.
            lib.m_ComPort = new SerialPort(device.PortPath, 115200, Parity.None, 8, StopBits.One);
            lib.m_ComPort.Open();
            lib.m_PortOpen = true;
            return lib;
        }

        [Fact]
        public void DongleCommandsSendTheirDataAndFailUnanswered()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            using (RfDeviceProcess silent = new RfDeviceProcess("--silent", "2A"))
            {
                Dx920Lib.CMain lib = OnPort(device);
                Dx920Lib.CMain unanswered = OnPort(silent);
                try
                {
                    // Channel select goes out as a bare 55 AA packet, the channel in byte 12; the stand-in logs its bytes.
                    Assert.Equal(0, lib.CommandSend_d8(5, MonitorProject.ControllerId));
                    // Counting from 0, 55 and aa are bytes 0 and 1, the ID 12 34 56 78 fills bytes
                    // 8 to 11, and channel 05 is byte 12.
                    Assert.True(Ui.WaitFor(() => Regex.IsMatch(device.Output, " 55 aa 10 00 d8 70 .. .. 12 34 56 78 05 00 ")));
                    Assert.Equal(0, lib.Dongle_DefDataWrite());
                    // With no answer, the call must give -1.
                    Assert.Equal(-1, unanswered.Dongle_DefDataWrite());
                }
                finally
                {
                    lib.Close();
                    unanswered.Close();
                }
            }
        }

        [Fact]
        public void QueuedOutputsAreSent()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            {
                Dx920Lib.CMain lib = Connect(device);
                try
                {
                    // Unit 1, byte 2, bit 2 set: one entry (type 20, address, bit, number 0) after unit and count.
                    lib.m_transmit.Trs_ScanningSave(0x41, 1, 2, 0x04, 0x20, 0);
                    // A return of 1 means the queued packet went out.
                    Assert.Equal(1, lib.m_transmit.Trs_ScanInPort_Send(0));
                    // The entry after "55 aa 14 00 41 70" and six bytes reads: unit 01, count 01,
                    // then type 20, address 02, bit 04, number 00.
                    Assert.True(Ui.WaitFor(() => Regex.IsMatch(device.Output, "<< 0f 5a 21 11 (.. ){9}55 aa 14 00 41 70 (.. ){6}01 01 20 02 04 00 ")));

                    // Two link lines from input byte 0 bit 0 to unit 0 byte 1: bit 0, masked once it is set, and bit 1.
                    Dx920Lib.CMain.Virtual_IO io = lib.m_virtual_io;
                    io.LinkLine_Out_st[0] = new Dx920Lib.CMain.Virtual_IO.LINKLINE_OUT_ST { InAdr_uc = 0x80, InBit_uc = 0x01, JoinAdr_uc = 1, JoinBit_uc = 0x01, OutType_uc = 0x81 };
                    io.LinkLine_Out_st[1] = new Dx920Lib.CMain.Virtual_IO.LINKLINE_OUT_ST { InAdr_uc = 0x80, InBit_uc = 0x01, JoinAdr_uc = 1, JoinBit_uc = 0x02, OutType_uc = 0x80 };
                    // The third entry's input address is 0xFF, and the expected packet carries
                    // exactly two entries.
                    io.LinkLine_Out_st[2].InAdr_uc = 0xFF;
                    // Writes the input edge at byte 0 that both link lines start from.
                    io.Inp_HighEdgeWrite(0, 0);
                    for (int i = 0; i < 3; i++)
                    {
                        io.Remote_io_link_main();
                    }
                    Assert.Equal(1, lib.m_transmit.Trs_ScanInPort_Send(0));
                    // Unit 00 and count 02, then two four-byte entries for bits 01 and 02 of byte
                    // 01.
                    Assert.True(Ui.WaitFor(() => Regex.IsMatch(device.Output, "<< 0f 5a 25 11 (.. ){9}55 aa 18 00 41 70 (.. ){6}00 02 21 01 01 00 20 01 02 01 ")));
                }
                finally
                {
                    lib.Close();
                }
            }
        }

        [Fact]
        public void AnAnswerCutShortHoldsNoLock()
        {
            // A design message to a unit that never acknowledges: the dongle's 13-byte answer that it sent
            // the message is all that comes, shorter than the header the receive thread waits for.
            using (RfDeviceProcess device = new RfDeviceProcess("--absent", "AA-BB-CC-01"))
            {
                Dx920Lib.CMain lib = Connect(device);
                Task close = null;
                try
                {
                    byte[] message = new byte[21];
                    message[0] = 0x55;
                    message[1] = 0xAA;
                    message[4] = 0x30;
                    new byte[] { 0xAA, 0xBB, 0xCC, 0x01 }.CopyTo(message, 8);
                    Assert.Equal(0, lib.Send(message, message.Length));
                    Assert.True(Ui.WaitFor(() => device.Output.Contains("not acknowledged (absent)")));
                    // Gives the receive thread time to take the short answer before the lock is
                    // tested.
                    Thread.Sleep(300);

                    int state = 0;
                    // Running on a task with a 5-second limit turns a held lock into a failed
                    // assert instead of a hung test.
                    Assert.True(Task.Run(() => lib.GetTermIO(1, ref state)).Wait(5000), "GetTermIO waits for the receive thread's lock");
                    close = Task.Run(() => lib.Close());
                    Assert.True(close.Wait(5000), "Close waits for the receive thread's lock");
                }
                finally
                {
                    // Close is skipped here if the task already called it.
                    if (close == null)
                    {
                        lib.Close();
                    }
                }
            }
        }

        [Fact]
        public void IoAndAnalogRecordsAreEachReadWhateverCameFirst()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            {
                // Analog input 1 is set before connecting, and AD_Read must later return it as
                // 0x321.
                device.Command("ad 1 321");
                Dx920Lib.CMain lib = Connect(device);
                try
                {
                    byte[] cont = new byte[30];
                    byte[] term = new byte[30];
                    Thread.Sleep(300);
                    // Drains the I/O records stocked on connect, so the next one read is the cont
                    // 5 change.
                    while (lib.IO_Read(cont, term) == 0)
                    {
                    }
                    Dx920Lib.CMain.Com_Mon_AD_St ad = new Dx920Lib.CMain.Com_Mon_AD_St();
                    MonitorProject.ControllerId.CopyTo(ad._DeviceID, 0);
                    AfterReport(device, "48", () => Assert.Equal(0, lib.AD_MonitorStart(ad)));
                    // Checks that the analog start command went out with the controller ID ahead
                    // of ff ff ff ff.
                    Assert.Matches("<< 0f 5a 26 11 .. 12 34 56 78 ff ff ff ff 55 aa 19 00 c8 ", device.Output);
                    AfterReport(device, "40", () => device.Command("cont 5 1"));

                    // The analog record came first; reading the I/O record must not lose it.
                    Assert.Equal(0, lib.IO_Read(cont, term));
                    // Cont 5 is bit 4 of byte 0, so 0x10.
                    Assert.Equal(0x10, cont[0]);
                    short[] values = new short[4];
                    Assert.Equal(0, lib.AD_Read(values, new byte[8]));
                    Assert.Equal(new short[] { 0x321, 0, 0, 0 }, values);
                }
                finally
                {
                    lib.Close();
                }
            }
        }
    }
}
