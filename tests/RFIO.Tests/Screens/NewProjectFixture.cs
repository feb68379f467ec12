using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;
using RFIO_V100.Dialogs;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>
    /// A working folder of its own with its own Master.ini (by default controller CTL-W 親機: PI001-PI008 in,
    /// PO009-PO016 out; terminal TRM-W8 子機: PI001-PI004 in, PO005-PO008 out), the program's start, and
    /// 新規作成 through the wizard as cMainLoop runs it.
    /// </summary>
    public abstract class NewProjectFixture : IDisposable
    {
        protected readonly string m_Dir = Path.Combine(Path.GetTempPath(), "rfio-screens-" + Guid.NewGuid().ToString("N"));
        private readonly string m_OldDir = Environment.CurrentDirectory;

        protected NewProjectFixture()
            : this("[IO-FREE]\r\nDM_LIST=C1\r\nC1=0,40,CTL-W,1,2,親機,1,0,,,,,," + new string(',', 22) + "\r\n"
                + "DT_LIST=T1\r\nT1=0,8,TRM-W8,1,1,子機,1,1,1,1,0,0,0,0" + new string(',', 22) + "\r\n")
        {
        }

        /// <summary>The working folder with the given Master.ini.</summary>
        protected NewProjectFixture(string masterIni)
        {
            Directory.CreateDirectory(m_Dir);
            File.WriteAllText(Path.Combine(m_Dir, "Master.ini"), masterIni, new UTF8Encoding(false));
            Environment.CurrentDirectory = m_Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_OldDir;
            Directory.Delete(m_Dir, true);
        }

        /// <summary>Clicks the button later, from the message loop, so the click's own dialogs open outside the answer.</summary>
        protected static bool Click(Form form, string name)
        {
            Button button = Ui.Find<Button>(form, name);
            form.BeginInvoke((Action)(() => button.PerformClick()));
            return true;
        }

        /// <summary>A message box is closed with Yes, or with its first button, so an error fails the test instead of hanging it.</summary>
        protected static bool Dismiss(Form f)
        {
            if (Ui.MessageText(f) == null)
            {
                return false;
            }
            Button[] buttons = f.Controls.OfType<Button>().ToArray();
            Button button = buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.First();
            f.BeginInvoke((Action)(() => button.PerformClick()));
            return true;
        }

        /// <summary>The singletons as Program.Main makes them; with a main window when asked.</summary>
        protected void StartProgram(bool window)
        {
            Program.cDebugTools = new Class_DebugTools();
            Program.cDef = new Def();
            Program.cSystemFile = new Class_SystemFile();
            Program.cSystemFile.UseDataDirectory1 = m_Dir;
            Program.cIniFile = new Class_IniFile(".\\", "Master.ini");
            Assert.Equal(1, Program.cIniFile.Init());
            Program.cDBOpretion = new Class_DB_Operation();
            Program.cMainLib = new Class_MainLIB();
            Program.cComIF = new Class_ComIF();
            Program.cMain = new cMainLoop();
            if (window)
            {
                Program.cForm1 = new Form1();
                Program.cMain.init(Program.cForm1);
                Program.cForm1.Show();
            }
        }

        /// <summary>Program's singletons and main window, then 新規作成 through the wizard to the 装置構成 screen.</summary>
        protected void NewProject()
        {
            StartProgram(true);
            Queue<string> models = new Queue<string>(new[] { "CTL-W", "TRM-W8" });
            using (Ui.Answerer user = Ui.Answer(f =>
            {
                if (f is Dialog_機種選択)
                {
                    Ui.Find<ListBox>(f, "listBox1").SelectedItem = models.Dequeue();
                    return Click(f, "B_次へ");
                }
                if (f is Dialog_環境設定)
                {
                    return Click(f, "button1");
                }
                if (f is Dialog_新規端子登録)
                {
                    return Click(f, new[] { "B_次へ", "B_次へ2", "B_次へ3" }.First(n => Ui.Find<Button>(f, n).Visible));
                }
                if (f is Dialog_終了確認)
                {
                    return Click(f, "B_登録");     // 終了
                }
                return Dismiss(f);      // 端末機の登録をおこないます: Yes
            }))
            {
                Assert.True(Ui.WaitFor(() => Program.cMain.m_cForm_00009 != null && Program.cMain.m_cForm_00009.Visible));
                Ui.Find<Button>(Program.cMain.m_cForm_00009, "button1").PerformClick();
                Assert.True(Ui.WaitFor(() => Program.cMain.m_cForm_00210 != null && Program.cMain.m_cForm_00210.Visible, 60000), string.Join("\n", user.Messages));
            }
        }
    }
}
