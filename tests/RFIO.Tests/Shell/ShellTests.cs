/*
 * Starts RFIO_V100 by calling its private static Main through reflection in a fresh temp folder,
 * and checks the start menu, the exit prompt, opening the last project, the missing Master.ini
 * case and what Class_IniFile reads from Master.ini. RunMain switches the current directory for
 * the call and restores it afterwards. A 50 ms WinForms timer ticks inside Main's message loop, so
 * each test's callback can inspect and drive the program's windows while Main blocks. Tests that
 * show windows run inside Ui.Run on the shared STA thread, where Ui.Answer records and answers the
 * message boxes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;
using Xunit;

namespace RFIO.Tests.Shell
{
    /// <summary>RFIO_V100's start: Program.Main, the start menu, Master.ini through Class_IniFile.</summary>
    public class ShellTests
    {
        /// <summary>Runs RFIO_V100's Main in the folder, as `mono RFIO_V100.exe` started there.</summary>
        private static void RunMain(string dir, Action<Timer> onTick)
        {
            // Main reads Master.ini relative to the current directory, so the call runs as if
            // started in dir; the finally block puts the old directory back even when Main throws.
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                // These statics outlive each test, so they are cleared before the run; a later
                // check such as Assert.Null(Program.cForm1) then sees only what this run of Main
                // set.
                Program.cForm1 = null;
                Program.cMain = null;
                Timer timer = new Timer { Interval = 50 };
                // onTick receives the timer so it can stop polling once it has acted.
                timer.Tick += (s, e) => onTick(timer);
                timer.Start();
                // Blocks until Main returns; an exception thrown inside Main arrives wrapped in a
                // TargetInvocationException.
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                timer.Dispose();
                // Application.Exit closes the window inside its timer's tick, which then starts the timer
                // again. The process would end here; on the tests' thread the timer must not tick on.
                if (Program.cForm1 != null)
                {
                    ((Timer)typeof(Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.cForm1)).Stop();
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        private static string TempDir(bool withIni)
        {
            // A GUID-named folder per call keeps tests from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "rfio-shell-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (withIni)
            {
                // Copies the Master.ini that sits next to the test assembly.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Master.ini"), Path.Combine(dir, "Master.ini"));
            }
            return dir;
        }

        /// <summary>
        /// Only message boxes (forms with msgbox_text) are answered; setting DialogResult closes
        /// the modal box as Yes, and any other form is left unanswered.
        /// </summary>
        private static bool ClickYes(Form form)
        {
            if (Ui.MessageText(form) == null)
            {
                return false;
            }
            form.DialogResult = DialogResult.Yes;
            return true;
        }

        [Fact]
        public void StartShowsTheStartMenuAndEndAsksBeforeExiting()
        {
            string dir = TempDir(true);
            string title = null;
            bool menuShown = false;
            Ui.Run(() =>
            {
                using (Ui.Answerer answers = Ui.Answer(ClickYes))
                {
                    RunMain(dir, timer =>
                    {
                        RFIO_V100.Forms.Form_00009 menu = Program.cMain.m_cForm_00009;
                        if (menu == null || !menu.Visible)
                        {
                            // Until the menu is visible the tick does nothing, and the timer keeps
                            // polling.
                            return;
                        }
                        // Stopped before the click, so this handler does not run again while the
                        // exit prompt is open.
                        timer.Stop();
                        title = Program.cForm1.Text;
                        menuShown = menu.panel4.Visible && !Program.cForm1.treeView1.Visible;
                        Ui.Find<Button>(menu, "button3").PerformClick();    // 終了
                    });
                    Assert.Equal(new[] { "メッセージ: プログラムを終了します、よろしいですか？" }, answers.Messages);
                }
            });
            Assert.Equal("SignalDesign[ メニュー ]", title);
            Assert.True(menuShown);
        }

        [Fact]
        public void WiringDesignOpensTheLastProjectIntoTheDeviceLayout()
        {
            string dir = RFIO.Tests.Write.WriteProject.NewFolder();
            string csv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SignalDesign.csv");
            string root = null;
            Ui.Run(() =>
            {
                RFIO.Tests.Write.WriteProject.Create(dir);
                // Tmp.accdb is removed before Main runs; afterwards the test expects
                // Tmpplant.accdb in the folder.
                File.Delete(Path.Combine(dir, "Tmp.accdb"));
                RunMain(dir, timer =>
                {
                    RFIO_V100.Forms.Form_00009 menu = Program.cMain.m_cForm_00009;
                    // Once the device layout screen shows, the tree root's text is read and
                    // Application.Exit ends Main's loop, so RunMain returns.
                    if (Program.cMain.m_cForm_00210 != null && Program.cMain.m_cForm_00210.Visible)
                    {
                        timer.Stop();
                        root = Program.cForm1.m_TN.Text;
                        Application.Exit();
                    }
                    else if (menu != null && menu.Visible && menu.panel4.Visible)
                    {
                        // Points the program at plant.accdb in dir before clicking 配線デザイン; later
                        // ticks wait for m_cForm_00210 to appear.
                        Program.cSystemFile.UseDataDirectory1 = dir;
                        Program.cSystemFile.UseFileName1 = "plant.accdb";
                        Ui.Find<Button>(menu, "button2").PerformClick();    // 配線デザイン
                    }
                });
            });
            File.Delete(csv);
            // The root node is named after the project file, plant.accdb giving "plant".
            Assert.Equal("plant", root);
            Assert.Equal(0, Program.cDef.m_NewCreate);
            Assert.True(File.Exists(Path.Combine(dir, "Tmpplant.accdb")));
        }

        [Fact]
        public void StartWithoutMasterIniSaysSoAndEnds()
        {
            string dir = TempDir(false);
            Ui.Run(() =>
            {
                // Every modal form is closed with OK, so the missing-file message does not block
                // Main from returning.
                using (Ui.Answerer answers = Ui.Answer(form => { form.DialogResult = DialogResult.OK; return true; }))
                {
                    RunMain(dir, timer => { });
                    Assert.Equal(new[] { "メッセージ: システムファイル(Master.ini)が見つかりません。\r\nアプリケーションを終了します。" }, answers.Messages);
                }
            });
            // Still null because RunMain cleared it and Main ended before creating a main window.
            Assert.Null(Program.cForm1);
        }

        [Fact]
        public void MasterIniGivesTheControllerAndTerminalModels()
        {
            // Set before Class_IniFile is created, in the same order as the fixture's
            // StartProgram.
            Program.cDebugTools = new Class_DebugTools();
            Class_IniFile ini = new Class_IniFile(AppDomain.CurrentDomain.BaseDirectory + "\\", "Master.ini");
            Assert.Equal(1, ini.Init());

            int kind = -1, fix = -1, type = 0, unit = 0, slot = 0;
            string name = "";
            // GetType fills dir with the model's port directions; 255 marks the first entry past
            // the listed ones, e.g. dir[5] for CTL-40.
            int[] dir = new int[30];
            Assert.Equal(1, ini.GetType("CTL-40", ref kind, ref fix, ref type, ref unit, ref slot, ref name, ref dir));
            Assert.Equal(new object[] { 0, 0, 40, 1, 5, "制御機" }, new object[] { kind, fix, type, unit, slot, name });
            Assert.Equal(new[] { 1, 1, 1, 0, 0, 255 }, new[] { dir[0], dir[1], dir[2], dir[3], dir[4], dir[5] });

            Assert.Equal(1, ini.GetType("TRM-08", ref kind, ref fix, ref type, ref unit, ref slot, ref name, ref dir));
            Assert.Equal(new object[] { 1, 1, 8, 1, 1, "端末機8" }, new object[] { kind, fix, type, unit, slot, name });
            Assert.Equal(new[] { 1, 1, 1, 1, 0, 0, 0, 0, 255 }, new[] { dir[0], dir[1], dir[2], dir[3], dir[4], dir[5], dir[6], dir[7], dir[8] });

            Assert.Equal(new[] { "CTL-40" }, ini.m_ContList.ConvertAll(c => c.EquipName).ToArray());
            Assert.Equal(new[] { "TRM-16", "TRM-08" }, ini.m_TermList.ConvertAll(c => c.EquipName).ToArray());
            // An unknown model name returns 0.
            Assert.Equal(0, ini.GetType2("XX-99", ref kind, ref type));

            // An entry line that stops after its last direction reads the missing ones as blank.
            string dir2 = TempDir(false);
            File.WriteAllText(Path.Combine(dir2, "Master.ini"), "[IO-FIX]\r\nDT_LIST=DT01\r\nDT01=1,8,TRM-08,1,1,端末機8,1,1,0,0\r\n");
            ini = new Class_IniFile(dir2 + "\\", "Master.ini");
            Assert.Equal(1, ini.Init());
            Assert.Equal(1, ini.GetType("TRM-08", ref kind, ref fix, ref type, ref unit, ref slot, ref name, ref dir));
            // DT01 ends with "1,1,0,0", so dir[0..3] are 1,1,0,0 and dir[4] is 255.
            Assert.Equal(new[] { 1, 1, 0, 0, 255 }, new[] { dir[0], dir[1], dir[2], dir[3], dir[4] });
        }
    }
}
