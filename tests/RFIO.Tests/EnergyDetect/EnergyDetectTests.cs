using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Wireless232c_SetupTool;
using Xunit;

namespace RFIO.Tests.EnergyDetect
{
    /// <summary>The energy-detect view as EnergyDetect's Form1 hosts it, against the device stand-in.</summary>
    public class EnergyDetectTests
    {
        /// <summary>
        /// Waits with a condition that never holds, so the call serves only as a pause of 200 for
        /// the form to lay out. Single() fails the test unless p_ED holds exactly one control.
        /// </summary>
        private static FormEnergyDetect ShowView(out global::EnergyDetect.Form1 main)
        {
            main = new global::EnergyDetect.Form1();
            main.Show();
            Ui.WaitFor(() => false, 200);
            return (FormEnergyDetect)Ui.Find<Panel>(main, "p_ED").Controls.Cast<Control>().Single();
        }

        /// <summary>
        /// Setting Text instead of picking a list item lets any path be used, even one the combo
        /// does not list. The same button closes an open port when clicked again, which the
        /// no-module test relies on.
        /// </summary>
        private static void Open(FormEnergyDetect view, string port)
        {
            Ui.Find<ComboBox>(view, "cb_Port").Text = port;
            Ui.Find<Button>(view, "b_Open").PerformClick();
        }

        /// <summary>接続 on the stand-in's port (the module type shown must be the one given), then 測定開始; the list's rows as "channel=energy".</summary>
        private static string[] Scan(RfDeviceProcess device, string type)
        {
            // Ui.Run takes an Action, so the rows leave the closure through this local.
            string[] rows = null;
            Ui.Run(() =>
            {
                global::EnergyDetect.Form1 main;
                FormEnergyDetect view = ShowView(out main);
                Open(view, device.PortPath);
                // Checking the detected type before scanning makes a mis-detected module fail here
                // rather than in the row comparison.
                Assert.Equal(type, Ui.Find<Label>(view, "l_Type").Text);

                // The scan runs inside this click and the click returns when it ends (the stop
                // test's timer ticks while it runs), so the list is complete when read below.
                Ui.Find<Button>(view, "b_Start").PerformClick();

                ListView list = Ui.Find<ListView>(view, "lv_ED");
                rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "=" + i.SubItems[1].Text).ToArray();
                main.Close();
            });
            return rows;
        }

        [Fact]
        public void ScanListsTheEnergyOfEachRotaryChannel()
        {
            // Radio channel = rotary channel + 24 in CS mode 0; the stand-in reports its own value per channel.
            using (RfDeviceProcess device = new RfDeviceProcess("--energy", "24=11,25=22,33=90,39=99"))
            {
                Assert.Equal(new[] { "0=11", "1=22", "2=0", "3=0", "4=0", "5=0", "6=0", "7=0", "8=0", "9=90",
                    "A=0", "B=0", "C=0", "D=0", "E=0", "F=99" }, Scan(device, "H001"));
                Assert.Contains("settings 03 27 07 05", device.Output);
            }
        }

        [Fact]
        public void ScanOnAZb24KeepsTheModulesOtherSettings()
        {
            // A type 2 block: channel, RF baud 7, then the module's other settings, which the scan sends back as read.
            string others = "11-22-33-44-55-66-77-88-99-aa-bb-cc-dd-ee-f0-f1-f2-f3-f4-f5-f6";
            using (RfDeviceProcess device = new RfDeviceProcess("--model", "5", "--settings", "0a-07-" + others))
            {
                Scan(device, "ZB24");
                // The write-back differs from what was read only in its leading channel byte. The
                // 21 other bytes must come back unchanged, with dashes turned into the spaces the
                // log uses.
                Assert.Contains("settings 0f 07 " + others.Replace('-', ' '), device.Output);
            }
        }

        [Fact]
        public void WrappedCommandsReadTheModulesReplyInsideItsWrapping()
        {
            // The 55 AA forms of the module commands (Trs_Uart*), on the port that 接続 opened: the reply comes wrapped alike.
            using (RfDeviceProcess device = new RfDeviceProcess("--energy", "24=11"))
            {
                Ui.Run(() =>
                {
                    global::EnergyDetect.Form1 main;
                    FormEnergyDetect view = ShowView(out main);
                    Open(view, device.PortPath);
                    // m_Trs is private, so it is read by reflection; its commands go over the port
                    // that b_Open opened.
                    object trs = typeof(FormEnergyDetect).GetField("m_Trs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                    object[] args = { (byte)0 };
                    Assert.Equal(1, (int)trs.GetType().GetMethod("Trs_UartSend16").Invoke(trs, args));
                    Assert.Equal((byte)11, args[0]);
                    // 0x7D's data: the settings block (23 bytes), then the module ID with the model nibble and the FW.
                    byte[] data = new byte[31];
                    args = new object[] { data, (byte)0 };
                    // The explicit parameter types select the overload that takes a byte[] and a
                    // ref byte.
                    Assert.Equal(1, (int)trs.GetType().GetMethod("Trs_UartSend7D", new[] { typeof(byte[]), typeof(byte).MakeByRefType() }).Invoke(trs, args));
                    Assert.Equal((byte)8, args[1]);
                    // Bytes 0 to 3 are the head of the 23-byte settings block, and bytes 23 to 26
                    // are the module ID that follows it.
                    Assert.Equal("03-18-07-05-00-81-23-45", BitConverter.ToString(data, 0, 4) + "-" + BitConverter.ToString(data, 23, 4));
                    main.Close();
                });
            }
        }

        [Fact]
        public void WrappedSettingsCommandsReportAFailedSendAsFailed()
        {
            // A Transmit made without a port fails on its first port call: 0xB9, 0x30 and 0x32 must say so.
            Ui.Run(() =>
            {
                // Transmit is looked up by name in the assembly of Class_ComIF and is built
                // without any port opened.
                object trs = Activator.CreateInstance(typeof(Class_ComIF).Assembly.GetType("Wireless232c_SetupTool.Transmit"));
                byte[] id = { 0x00, 0x81, 0x23, 0x45 };
                // Every dialog that appears is closed with OK, so the failure messages cannot
                // block the UI thread.
                using (Ui.Answerer answers = Ui.Answer(f => { f.DialogResult = DialogResult.OK; return true; }))
                {
                    // Each of the three commands must return 0 when its first port call fails.
                    Assert.Equal(0, (int)trs.GetType().GetMethod("CmdB9_UartSend").Invoke(trs, new object[] { new byte[256] }));
                    Assert.Equal(0, (int)trs.GetType().GetMethod("Cmd30_UartSend").Invoke(trs, new object[] { id, (byte)3, (byte)2, (byte)0, (byte)0, (byte)3 }));
                    Assert.Equal(0, (int)trs.GetType().GetMethod("Cmd32_UartSend").Invoke(trs, new object[] { id, id }));
                }
            });
        }

        [Fact]
        public void StopEndsTheScanAndClosingReleasesThePort()
        {
            using (RfDeviceProcess device = new RfDeviceProcess())
            {
                Ui.Run(() =>
                {
                    global::EnergyDetect.Form1 main;
                    FormEnergyDetect view = ShowView(out main);
                    Open(view, device.PortPath);
                    Button start = Ui.Find<Button>(view, "b_Start");
                    ListView list = Ui.Find<ListView>(view, "lv_ED");
                    // A WinForms timer ticks on the UI thread while the scan runs. Once two rows
                    // exist it stops itself and clicks start again, which stops the scan.
                    System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 50 };
                    stop.Tick += (s, e) => { if (list.Items.Count == 2) { stop.Stop(); start.PerformClick(); } };
                    stop.Start();

                    start.PerformClick();

                    // The upper bound of 3 allows one more row to be added after the stop click.
                    Assert.InRange(list.Items.Count, 2, 3);
                    Assert.Equal("測定開始", start.Text);
                    // The port state lives in Form1's private ComIF_Main, shared with the view:
                    // m_PortOpen is 1 while the port is open and 0 after the form closes.
                    Class_ComIF com = (Class_ComIF)typeof(global::EnergyDetect.Form1)
                        .GetField("ComIF_Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main);
                    Assert.Equal(1, com.m_PortOpen);
                    main.Close();
                    Assert.Equal(0, com.m_PortOpen);
                });
            }
        }

        [Fact]
        public void OpenWithoutAUsableModuleAllowsNoScan()
        {
            // A unique temp folder keeps the pty links of parallel or repeated runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "ed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A port with nothing behind it: the 0x7D probe gets no reply.
            Process silent = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + folder + "/COM8 pty,raw,echo=0,link=" + folder + "/peer") { UseShellExecute = false });
            try
            {
                using (RfDeviceProcess unknownModel = new RfDeviceProcess("--model", "3"))
                {
                    // Waits for socat to create the COM8 link before the view tries to open it.
                    Ui.WaitFor(() => File.Exists(folder + "/COM8"));
                    Ui.Run(() =>
                    {
                        global::EnergyDetect.Form1 main;
                        FormEnergyDetect view = ShowView(out main);
                        Button start = Ui.Find<Button>(view, "b_Start");
                        Label type = Ui.Find<Label>(view, "l_Type");
                        Button open = Ui.Find<Button>(view, "b_Open");
                        using (Ui.Answerer answers = Ui.Answer(f => { f.DialogResult = DialogResult.OK; return true; }))
                        {
                            // No file exists at this path, so opening fails with a message and the
                            // button keeps its 接続 caption.
                            Open(view, folder + "/NOPORT");
                            Assert.Equal(new[] { "メッセージ: " + folder + "/NOPORT を開けませんでした。" }, answers.Messages);
                            Assert.Equal("接続", open.Text);

                            // COM8 opens but nothing answers the probe, so no type is shown and
                            // start stays disabled.
                            Open(view, folder + "/COM8");
                            Assert.Equal("未検出", type.Text);
                            Assert.False(start.Enabled);
                            // Closes COM8 before the next port is opened.
                            open.PerformClick();

                            // Model 3 has no matching type, and the message names that number.
                            Open(view, unknownModel.PortPath);
                            Assert.Equal("メッセージ: 3 に該当する型式番号は、ありません。", answers.Messages.Last());
                            Assert.Equal("未検出", type.Text);
                            Assert.False(start.Enabled);
                        }
                        main.Close();
                    });
                }
            }
            finally
            {
                // Runs even when an assert fails, so socat is stopped and the temp folder removed.
                silent.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
