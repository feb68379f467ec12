/*
 * Drives cMainLoop's new-project wizard against a Master.ini with one controller model and two
 * terminal models, which NewProjectFixture gets from the constructor. Each modal dialog is
 * answered from a Ui.Answer callback on the UI thread. The first test starts at the start menu's
 * button and checks the device layout screen the wizard reaches. The other two set
 * m_NewCreateState, m_MyNo and m_TrkData by hand, call Sei_TorokuStart or Tan_TorokuStart
 * directly, and check the state and row data each dialog button leaves. A callback returning false
 * is handed the same form again on the next tick, so several callbacks count steps in a local
 * variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;
using RFIO_V100.Dialogs;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>
    /// The new-project wizard as cMainLoop runs it, its dialogs answered as a user would, in a working
    /// folder of its own with its own Master.ini.
    /// </summary>
    public class WizardTests : NewProjectFixture
    {
        /// <summary>
        /// The controller C1 has three slots with directions 1,0,1. T1 gives eight port directions
        /// and T2 gives sixteen, which the first test expects back on the layout screen's port
        /// grid.
        /// </summary>
        public WizardTests()
            // 機種キー=固定,Type,型名,Unit数,Slot数,名称,方向0～方向29
            : base("[IO-FREE]\r\nDM_LIST=C1\r\nC1=" + Entry("0,40,CTL-A,1,3,親機", 1, 0, 1) + "\r\n"
                + "DT_LIST=T1,T2\r\nT1=" + Entry("0,8,TRM-A8,1,1,子機8", 1, 1, 0, 0, 1, 1, 0, 0) + "\r\n"
                + "T2=" + Entry("0,16,TRM-A16,1,2,子機16", 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1) + "\r\n")
        {
        }

        /// <summary>
        /// Pads the directions with empty fields up to 30, so every entry has the six head fields
        /// plus 30 directions. For example, C1 gets ",1,0,1" followed by 27 empty fields. More than
        /// 30 directions would make Enumerable.Repeat throw ArgumentOutOfRangeException.
        /// </summary>
        private static string Entry(string head, params int[] dirs)
        {
            return head + "," + string.Join(",", dirs.Select(d => d.ToString()).Concat(Enumerable.Repeat("", 30 - dirs.Length)));
        }

        /// <summary>
        /// Falls back to the box's first button when none has the given text. The click is posted
        /// with BeginInvoke, so it runs from the message loop after the answer callback returns. It
        /// always returns true, so the box is marked done and never handed over again.
        /// </summary>
        private static bool Press(Form messageBox, string text)
        {
            Button button = messageBox.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text) ?? messageBox.Controls.OfType<Button>().First();
            messageBox.BeginInvoke((Action)(() => button.PerformClick()));
            return true;
        }

        /// <summary>
        /// The list box item is selected by value, so the model must be one of the Master.ini type
        /// names. Returns whatever Click returns for the 次へ button.
        /// </summary>
        private static bool ChooseModel(Form form, string model, string name)
        {
            Ui.Find<ListBox>(form, "listBox1").SelectedItem = model;
            Ui.Find<TextBox>(form, "textBox1").Text = name;
            return Click(form, "B_次へ");
        }

        [Fact]
        public void NewProjectWalksControllerAndTwoTerminalsToTheDeviceLayout()
        {
            Ui.Run(() =>
            {
                StartProgram(true);
                // Each queue is consumed in order, one entry per matching dialog. A fourth 機種選択
                // dialog or a third 終了確認 would make Dequeue throw InvalidOperationException inside
                // the timer tick.
                Queue<string[]> models = new Queue<string[]>(new[] {
                    new[] { "CTL-A", "親機" }, new[] { "TRM-A8", "子機A" }, new[] { "TRM-A16", "子機B" } });
                Queue<string> endChoice = new Queue<string>(new[] { "B_YES", "B_登録" });   // 継続, then 終了
                using (Ui.Answerer user = Ui.Answer(f =>
                {
                    if (f is Dialog_機種選択)
                    {
                        string[] m = models.Dequeue();
                        return ChooseModel(f, m[0], m[1]);
                    }
                    if (f is Dialog_環境設定)
                    {
                        return Click(f, "button1");                         // 次へ
                    }
                    if (f is Dialog_新規端子登録)
                    {
                        // The terminal dialog shows one of three 次へ buttons depending on its page,
                        // and the first visible one in this order is clicked. Find throws unless
                        // each name matches exactly one control.
                        return Click(f, new[] { "B_次へ", "B_次へ2", "B_次へ3" }.First(n => Ui.Find<Button>(f, n).Visible));
                    }
                    if (f is Dialog_終了確認)
                    {
                        return Click(f, endChoice.Dequeue());
                    }
                    // Any other message box gets Yes. A form that is no message box returns false
                    // and is offered again on the next tick.
                    return Ui.MessageText(f) != null && Press(f, "Yes");    // 端末機の登録をおこないます
                }))
                {
                    Assert.True(Ui.WaitFor(() => Program.cMain.m_cForm_00009 != null && Program.cMain.m_cForm_00009.Visible));
                    Ui.Find<Button>(Program.cMain.m_cForm_00009, "button1").PerformClick();       // 新規作成
                    // The whole wizard runs while this waits, up to 60 s instead of the default 15
                    // s. On failure, the recorded message boxes become the assertion message.
                    Assert.True(Ui.WaitFor(() => Program.cMain.m_stareg[0] == cMainLoop.m_PROJ && Program.cMain.m_cForm_00210 != null
                        && Program.cMain.m_cForm_00210.Visible, 60000), string.Join("\n", user.Messages));
                    // Only the box announcing 端末機の登録 may appear; any other text means the wizard
                    // took another branch.
                    Assert.Empty(user.Messages.Where(m => !m.Contains("端末機の登録")));
                }

                // Rows are expected in registration order, with the names typed in ChooseModel
                // rather than the Master.ini names.
                DataGridView devices = Program.cMain.m_cForm_00210.dGv1;
                Assert.Equal(new[] { "CTL-A/親機", "TRM-A8/子機A", "TRM-A16/子機B" },
                    devices.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["型名"].Value + "/" + r.Cells["名称"].Value).ToArray());
                // Port directions come from Master.ini: per slot for the 40 type, per terminal otherwise.
                string[] dirs = Program.cMain.m_cForm_00210.dGv2_設計設定.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["方向"].Value.ToString()).ToArray();
                // C1's directions 1,0,1 spread over its three slots of eight ports give 8 ones, 8
                // zeros and 8 ones. T1 then adds its own 11001100, and T2 adds 0000000011111111.
                Assert.Equal(string.Concat(Enumerable.Repeat("1", 8)) + string.Concat(Enumerable.Repeat("0", 8)) + string.Concat(Enumerable.Repeat("1", 8))
                    + "11001100" + "0000000011111111", string.Concat(dirs));
                List<string> tree = new List<string>();
                // Assigned null first so the lambda can call itself through the variable. It
                // collects every node's text depth first, so names under any parent are found.
                Action<TreeNodeCollection> walk = null;
                walk = nodes => { foreach (TreeNode n in nodes) { tree.Add(n.Text); walk(n.Nodes); } };
                walk(Program.cForm1.treeView1.Nodes);
                Assert.Contains("親機", tree);
                Assert.Contains("子機A", tree);
                Assert.Contains("子機B", tree);

                // Closing the design, unsaved, goes back to the start menu with its buttons.
                using (Ui.Answer(f => Ui.MessageText(f) != null && Press(f, Ui.MessageText(f).Contains("保存") ? "No" : "Yes")))
                {
                    // The answerer above presses No on any box whose text contains 保存 and Yes on
                    // all others, so the design is closed without saving.
                    Program.cForm1.PutKey(999, 1);
                    Assert.True(Ui.WaitFor(() => Program.cMain.m_stareg[0] == cMainLoop.m_STARTUP && Program.cMain.m_cForm_00009.Visible));
                    Assert.True(Ui.Find<Button>(Program.cMain.m_cForm_00009, "button1").Visible);
                }
            });
        }

        [Fact]
        public void ControllerModelOkSetsTheRowAndTheIniDefaultsAndAbortEndsTheWizard()
        {
            Ui.Run(() =>
            {
                StartProgram(false);
                cMainLoop main = Program.cMain;
                // TorokuInit(1) returns 1 and leaves the wizard at state 2, the controller's model
                // step.
                Assert.Equal(1, main.TorokuInit(1));
                Assert.Equal(2, main.m_NewCreateState);

                bool back = true;
                // back starts true, so the later Assert.False also proves the callback ran and saw
                // B_戻る hidden.
                using (Ui.Answer(f => { back = Ui.Find<Button>(f, "B_戻る").Visible; return ChooseModel(f, "CTL-A", "親機X"); }))
                {
                    // Sei_TorokuStart returns only after its dialog has closed, so the answerer
                    // can be disposed right after.
                    main.Sei_TorokuStart();
                }
                Assert.False(back);                     // the controller has nothing to go back to
                Assert.Equal(3, main.m_NewCreateState);
                Assert.Equal("CTL-A", Program.cDef.m_TrkData[0, 2]);
                Assert.Equal("親機X", Program.cDef.m_TrkData[0, 3]);
                // 40, 1 and 3 are C1's Type, Unit and Slot fields from Master.ini.
                Assert.Equal(new[] { 40, 1, 3, 7 }, new[] { Program.cDef.m_KataNo, Program.cDef.m_UnitNum, Program.cDef.m_SlotNum, Program.cDef.m_PortData });
                // The first three values are C1's directions 1,0,1.
                Assert.Equal(new[] { 1, 0, 1, 255 }, Program.cDef.m_IniFileDir.Take(4).ToArray());

                // 中止 asks first: いいえ keeps the dialog, はい ends the wizard.
                main.m_NewCreateState = 2;
                int step = 0;
                // Trace: step 0 clicks 中止 on the dialog, step becomes 1 and false is returned. The
                // confirmation box sees step 1 and presses No, step 2. The dialog, still open,
                // gets 中止 again, returns true, step 3. The second box presses Yes, step 4.
                using (Ui.Answer(f =>
                {
                    if (Ui.MessageText(f) != null)
                    {
                        return Press(f, step++ == 1 ? "No" : "Yes");
                    }
                    if (step == 0 || step == 2)
                    {
                        Click(f, "B_中止");
                        return step++ == 2;
                    }
                    return false;
                }))
                {
                    main.Sei_TorokuStart();
                }
                // Four steps prove both confirmations appeared and the first No kept the dialog
                // open.
                Assert.Equal(4, step);
                Assert.Equal(0, main.m_NewCreateState);
            });
        }

        [Fact]
        public void TerminalModelBackStepsToThePreviousDeviceAndAbortResetsTheRow()
        {
            Ui.Run(() =>
            {
                StartProgram(false);
                cMainLoop main = Program.cMain;
                main.TorokuInit(1);
                Program.cDef.m_TrkData[0, 3] = "親機";
                Program.cDef.m_TrkData[1, 3] = "子機A";

                // 戻る from the first terminal: back to the controller's terminal dialog.
                Program.cDef.m_MyNo = 1;
                // State 5 with m_MyNo 1 is the model dialog of the first terminal row.
                main.m_NewCreateState = 5;
                using (Ui.Answer(f => Click(f, "B_戻る")))
                {
                    main.Tan_TorokuStart();
                }
                // Going back from row 1 lands on state 4 with m_MyNo 0, and row 1's name is
                // cleared.
                Assert.Equal(new[] { 4, 0 }, new[] { main.m_NewCreateState, Program.cDef.m_MyNo });
                Assert.Equal("", Program.cDef.m_TrkData[1, 3]);

                // 戻る from the second terminal: back to the first terminal's terminal dialog.
                Program.cDef.m_MyNo = 2;
                main.m_NewCreateState = 5;
                using (Ui.Answer(f => Click(f, "B_戻る")))
                {
                    main.Tan_TorokuStart();
                }
                // From row 2, 戻る goes to state 7 for row 1, not to the controller's state 4.
                Assert.Equal(new[] { 7, 1 }, new[] { main.m_NewCreateState, Program.cDef.m_MyNo });

                // A name another device has is refused here, because the next dialog cannot change it.
                main.m_NewCreateState = 5;
                int step = 0;
                // Trace: step 0 types 親機, which row 0 already has, and returns false. The refusal
                // box sets step 2 and is answered OK. The same dialog then gets 子機B and returns
                // true. Ticks in between, at step 1, do nothing.
                using (Ui.Answerer user = Ui.Answer(f =>
                {
                    if (Ui.MessageText(f) != null)
                    {
                        step = 2;
                        return Press(f, "OK");
                    }
                    if (step == 0)
                    {
                        step = 1;
                        ChooseModel(f, "TRM-A16", "親機");
                    }
                    return step == 2 && ChooseModel(f, "TRM-A16", "子機B");
                }))
                {
                    main.Tan_TorokuStart();
                    Assert.Contains(user.Messages, m => m.Contains("すでに使用されています"));
                }
                Assert.Equal(6, main.m_NewCreateState);
                Assert.Equal("子機B", Program.cDef.m_TrkData[1, 3]);
                // 16, 1 and 2 are T2's Type, Unit and Slot fields from Master.ini.
                Assert.Equal(new[] { 16, 1, 2, 3 }, new[] { Program.cDef.m_KataNo, Program.cDef.m_UnitNum, Program.cDef.m_SlotNum, Program.cDef.m_PortData });

                // 中止: the wizard ends and the row number goes back to 0.
                main.m_NewCreateState = 5;
                using (Ui.Answer(f => Ui.MessageText(f) != null ? Press(f, "Yes") : Click(f, "B_中止")))
                {
                    main.Tan_TorokuStart();
                }
                Assert.Equal(new[] { 0, 0 }, new[] { main.m_NewCreateState, Program.cDef.m_MyNo });

                // 装置追加 has no controller's dialog: 戻る from its second terminal goes back to the first one's terminal dialog.
                main.TorokuInit(2);
                Program.cDef.m_MyNo = 1;
                using (Ui.Answer(f => Click(f, "B_戻る")))
                {
                    main.Tan_TorokuStart();
                }
                Assert.Equal(new[] { 7, 0 }, new[] { main.m_NewCreateState, Program.cDef.m_MyNo });
            });
        }
    }
}
