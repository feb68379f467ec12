/*
 * Tests what the program produces from the project WriteProject builds. One test exports the
 * monitor file and reads it back through Dx920Lib, checking IDs, port directions, terminal links
 * and the 自動配線 tables. The others open the 装置へ書込み screen (Form_00310) against RfDeviceProcess
 * instances. They press its buttons inside Ui.Run, answer the dialogs, and then ask each process
 * what its units received. Written parses that process output, so its expected strings depend on
 * the output's line layout.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Forms;
using Xunit;

namespace RFIO.Tests.Write
{
    /// <summary>RFIO_V100 carries the design out: the monitor file export of a save, and 装置へ書込み.</summary>
    public class WriteTests
    {
        private static string Hex(params byte[] b)
        {
            // For example, Hex(0x12, 0x34) gives "12 34".
            return string.Join(" ", b.Select(x => x.ToString("X2")));
        }

        /// <summary>The 装置へ書込み screen on its own, with the port typed in.</summary>
        private static Form_00310 Screen(string port)
        {
            Form_00310 form = new Form_00310();
            form.Show();
            Ui.Find<ComboBox>(form, "cb_Port").Text = port;
            return form;
        }

        /// <summary>What the stand-in's units say they were written: "unit: message IDs|...", by unit.</summary>
        private static string Written(RfDeviceProcess device)
        {
            // Output read before the command is skipped, so only this command's reply is parsed.
            int from = device.Output.Length;
            device.Command("written");
            Assert.True(Ui.WaitFor(() => device.Output.Substring(from).Contains(" messages") || device.Output.Substring(from).Contains("nothing written")));
            // The wait ends at the first summary line; the pause gives the remaining lines time to
            // arrive.
            Thread.Sleep(300);
            SortedDictionary<string, string> units = new SortedDictionary<string, string>();
            string unit = null;
            // Every line loses its first 13 characters, and shorter lines count as empty. A line
            // ending " messages" starts a unit whose first 11 characters are its ID. Each line
            // indented by two spaces adds its next two characters to that unit. SortedDictionary
            // orders the units by ID, which gives strings like "AA-BB-CC-01: 30 31 32".
            foreach (string line in device.Output.Substring(from).Split('\n').Select(l => l.TrimEnd('\r')))
            {
                string text = line.Length > 13 ? line.Substring(13) : "";
                if (text.EndsWith(" messages"))
                {
                    unit = text.Substring(0, 11);
                    units[unit] = unit + ":";
                }
                else if (unit != null && text.StartsWith("  "))
                {
                    units[unit] += " " + text.Substring(2, 2);
                }
            }
            return string.Join("|", units.Values);
        }

        [Fact]
        public void TheSavesExportIsReadByTheMonitor()
        {
            string folder = WriteProject.NewFolder();
            Ui.Run(() =>
            {
                WriteProject.Create(folder);
                // The save's export writes plant.bin next to plant.accdb, which the reader below
                // opens.
                Program.cMainLib.FEVent_DataLog_Prc2();
            });

            Dx920Lib.CMain lib = new Dx920Lib.CMain();
            Assert.Equal(0, lib.MonitorFileRead(Path.Combine(folder, "plant.bin")));
            Dx920Lib.CMain.Virtual_IO io = lib.m_virtual_io;
            Assert.Equal("12 34 56 78", Hex(io.Moinitor_CH1_ID_cp));
            Assert.Equal(5, io.SlotNum_uc);
            // FF for the controller's input bytes 0-2 and 00 for output bytes 3-4.
            Assert.Equal("FF FF FF 00 00", Hex(io.IIC_PortDir_st.Take(5).Select(d => d.Dir_uc).ToArray()));
            int terms = 0;
            lib.GetTermMax(ref terms);
            Assert.Equal(2, terms);
            // The TRM-16 takes port address 0 with two slots, and the TRM-08 follows at address 2
            // with one.
            Assert.Equal(new[] { "0+2", "2+1" }, io.RfDeviceLink_st.Take(2).Select(l => l.PortAdr_uc + "+" + l.PortSize_uc));
            // FF and 00 are the TRM-16's input and output bytes. 0F is the TRM-08 with bits 0-3 as
            // inputs.
            Assert.Equal("FF 00 0F", Hex(io.Monitor_IIC_PortDir_st[0, 0].Dir_uc, io.Monitor_IIC_PortDir_st[0, 1].Dir_uc,
                io.Monitor_IIC_PortDir_st[1, 0].Dir_uc));
            Dx920Lib.CMain.ioParam_St port = new Dx920Lib.CMain.ioParam_St();
            lib.GetTermIOParam(17, ref port);
            Assert.Equal("AA BB CC 02 端末機B", Hex(port._CH1_DID_1, port._CH1_DID_2, port._CH1_DID_3, port._CH1_DID_4) + " " + port._EquipName);

            // 自動配線 wired the controller's inputs to the terminals' outputs (0x33: InAdr|edges InBit
            // terminal JoinAdr JoinBit OutType) and the terminals' inputs to the controller's outputs
            // (0x34: terminal RFInAdr|edges RFInBit OutAdr OutBit OutType; RFInAdr counts over the terminals).
            Func<Dx920Lib.CMain.Virtual_IO.LINKLINE_OUT_ST, string> link = l => Hex(l.InAdr_uc, l.InBit_uc, l.JoinRFIO_uc, l.JoinAdr_uc, l.JoinBit_uc, l.OutType_uc);
            // Indices 0, 7, 8 and 11 are the first and last entries of two runs, with bit 01 up to
            // 80 and 01 up to 08.
            Assert.Equal(new[] { "C0 01 00 01 01 80", "C0 80 00 01 80 80", "C1 01 01 00 10 80", "C1 08 01 00 80 80" },
                new[] { 0, 7, 8, 11 }.Select(i => link(io.LinkLine_Out_st[i])));
            Func<Dx920Lib.CMain.Virtual_IO.IN_JOINOUT_ST, string> join = j => Hex(j.RFDevNo_uc, j.RFInAdr_uc, j.RFInBit_uc, j.OutAdr_uc, j.OutBit_uc, j.OutType_uc);
            Assert.Equal(new[] { "00 C0 01 03 01 80", "00 C0 80 03 80 80", "01 C2 01 04 01 80", "01 C2 08 04 08 80" },
                new[] { 0, 7, 8, 11 }.Select(i => join(io.InJoin_Out_st[i])));
        }
    
        [Fact]
        public void WriteSendsTheDesignToEveryUnit()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            {
                Ui.Run(() =>
                {
                    WriteProject.Create(device.Folder);
                    Form_00310 form = Screen(device.PortPath);
                    int flagSeen = 0;
                    System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 20 };
                    // Polling every 20 ms and OR-ing keeps a 1 even though the flag is back to 0
                    // when the write ends.
                    watch.Tick += (s, e) => flagSeen |= form.m_WriteFlag;
                    watch.Start();
                    using (Ui.Answerer answers = Ui.Answer(f => { f.DialogResult = DialogResult.OK; return true; }))
                    {
                        // The assertions right after it expect the write and its closing message
                        // box to be over when PerformClick returns.
                        Ui.Find<Button>(form, "button1").PerformClick();
                        watch.Stop();
                        Assert.Equal(new[] { "メッセージ: 装置への書込みが終了しました。" }, answers.Messages);
                    }
                    Assert.Equal(1, flagSeen);
                    Assert.Equal(0, form.m_WriteFlag);
                    Assert.Equal(device.PortPath, Program.cSystemFile.ComPortsName);
                    form.Frm310_PortClose();
                });
                // The controller received eight message IDs and each terminal three.
                Assert.Equal("12-34-56-78: 30 31 32 32 32 32 33 34|AA-BB-CC-01: 30 31 32|AA-BB-CC-02: 30 31 32", Written(device));
            }
        }

        [Fact]
        public void AWriteStopsAtAMissingPortOrAMissingAcknowledgement()
        {
            using (RfDeviceProcess device = new RfDeviceProcess("--absent", "AA-BB-CC-02"))
            {
                Ui.Run(() =>
                {
                    WriteProject.Create(device.Folder);
                    // A port path inside the folder that does not exist, so opening it fails.
                    Form_00310 form = Screen(device.Folder + "/NOPORT");
                    Button write = Ui.Find<Button>(form, "button1");
                    using (Ui.Answerer answers = Ui.Answer(f => { f.DialogResult = DialogResult.OK; return true; }))
                    {
                        write.PerformClick();
                        Assert.Equal(new[] { "メッセージ: " + device.Folder + "/NOPORT を開けませんでした。" }, answers.Messages);

                        // The second terminal answers nothing: the write ends there.
                        Ui.Find<ComboBox>(form, "cb_Port").Text = device.PortPath;
                        write.PerformClick();
                        // After the open failure, the second click reaches the units, and the last
                        // box reports that the write failed.
                        Assert.Equal("メッセージ: 装置への書込みができませんでした。", answers.Messages.Last());
                    }
                    Assert.Equal(0, form.m_WriteFlag);
                    // After the failed write, m_WriteFlag is back at 0 and the button is enabled
                    // again.
                    Assert.True(write.Enabled);
                    form.Frm310_PortClose();
                });
                // Both units that answered received only 30 before the write stopped, and
                // AA-BB-CC-02 has no entry.
                Assert.Equal("12-34-56-78: 30|AA-BB-CC-01: 30", Written(device));
            }
        }

        [Fact]
        public void DeviceCheckShowsTheModuleAndWritesItsChannel()
        {
            using (RfDeviceProcess h001 = new RfDeviceProcess("--model", "8", "--id", "12-84-56-78"))
            using (RfDeviceProcess zb24 = new RfDeviceProcess("--model", "5", "--id", "12-54-56-78"))
            {
                Ui.Run(() =>
                {
                    // Only the H001 process's folder gets the project; the second process is
                    // reached through its port path alone.
                    WriteProject.Create(h001.Folder);
                    Form_00310 form = Screen(h001.PortPath);
                    Button check = Ui.Find<Button>(form, "button5");
                    string shown = null;
                    // Message boxes are closed with OK. Any other dialog records its type name and
                    // its text1 field and then has its buttons posted.
                    using (Ui.Answerer answers = Ui.Answer(f =>
                    {
                        if (Ui.MessageText(f) != null)
                        {
                            f.DialogResult = DialogResult.OK;
                            return true;
                        }
                        shown = f.GetType().Name + " " + Ui.Find<TextBox>(f, "text1").Text;
                        // The dialog's own buttons, from its own message loop: H001 設定書込 with channel 11, then 閉じる.
                        f.BeginInvoke((Action)(() =>
                        {
                            if (f is RFIO_V100.Dialogs.Dialog_H001Contol)
                            {
                                // Index 11 is channel 11, which the last assertion expects in the
                                // settings sent.
                                Ui.Find<ComboBox>(f, "combo1").SelectedIndex = 11;
                                Ui.Find<Button>(f, "button1").PerformClick();
                            }
                            Ui.Find<Button>(f, "button2").PerformClick();
                        }));
                        return true;
                    }))
                    {
                        check.PerformClick();
                        Assert.Equal("Dialog_H001Contol 12-84-56-78", shown);
                        Assert.Equal(new[] { "メッセージ: 設定を書き込みました。" }, answers.Messages);

                        // Model 5 opens the ZB24 dialog instead (it only reads the settings).
                        Ui.Find<ComboBox>(form, "cb_Port").Text = zb24.PortPath;
                        // Changing the port text is enough for the same button to reach the second
                        // process.
                        check.PerformClick();
                        Assert.Equal("Dialog_ZB24Contol 12-54-56-78", shown);
                    }
                    form.Frm310_PortClose();
                });
                // 0x2A: power 0, channel 11 (0x0b), RF baud 7, CS mode 1.
                Assert.True(Ui.WaitFor(() => h001.Output.Contains(" settings 00 0b 07 01 ")), h001.Output);
            }
        }
    }
}
