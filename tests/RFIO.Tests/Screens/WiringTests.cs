/*
 * Drives the 配線設計 screen (Form_00230) of a new project through the tree. The helpers work
 * together: DesignNode finds a terminal node, ShowTerminal selects it, Offered reads the
 * destination-selection dialog and backs out, and Rows and MyNo read 配線設計_設定 directly. One test
 * adds a destination from the tree menu, checks the grid and the stored row, then renames the
 * source terminal and checks that the row follows. Another checks which destinations each device
 * is offered. A theory runs the parameter dialog alone and checks that its four bytes decode in
 * the grid to the same choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Class;
using RFIO_V100.Dialogs;
using RFIO_V100.Forms;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>
    /// The 配線設計 screen as cMainLoop opens it on a new project (controller 親機: PI001-PI008 in,
    /// PO009-PO016 out; terminal 子機: PI001-PI004 in, PO005-PO008 out), and the rules a wiring
    /// destination rests on.
    /// </summary>
    public class WiringTests : NewProjectFixture
    {
        /// <summary>配線デザイン's terminal node (device kind 制御機/端末機, first device, group, terminal index).</summary>
        private static TreeNode DesignNode(string kind, int terminal)
        {
            // The path is 配線デザイン, then the kind node, then its first device. The groups are
            // flattened, so the index counts terminals across groups: 0 is the first terminal of
            // the first group.
            TreeNode design = Program.cForm1.m_TN.Nodes.Cast<TreeNode>().Single(n => n.Text == "配線デザイン");
            TreeNode device = design.Nodes.Cast<TreeNode>().Single(n => n.Text == kind).Nodes[0];
            return device.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ElementAt(terminal);
        }

        /// <summary>Clicks 配線デザイン, then the terminal node, as in the tree; returns the 配線設計 screen showing it.</summary>
        private static Form_00230 ShowTerminal(TreeNode node)
        {
            // Four parents up from the terminal (group, device, kind) is 配線デザイン itself. Selecting
            // it first brings up Form_00230 before the terminal is chosen.
            Program.cForm1.treeView1.SelectedNode = node.Parent.Parent.Parent.Parent;
            Assert.True(Ui.WaitFor(() => Program.cMain.m_cForm_00230 != null && Program.cMain.m_cForm_00230.Visible));
            Program.cForm1.treeView1.SelectedNode = node;
            Form_00230 screen = Program.cMain.m_cForm_00230;
            // textBox3 must show the device name (two parents up) and textBox4 the terminal name,
            // so the wait ends only after the screen has loaded this terminal.
            Assert.True(Ui.WaitFor(() => Ui.Find<TextBox>(screen, "textBox3").Text == node.Parent.Parent.Text
                && Ui.Find<TextBox>(screen, "textBox4").Text == node.Text));
            return screen;
        }

        private static DataView Rows(string filter)
        {
            // Each call replaces the view's RowFilter with the given expression.
            DataView dv = Program.cDBOpretion.GetDataView("配線設計_設定");
            dv.RowFilter = filter;
            return dv;
        }

        private static string MyNo(string device, string terminal)
        {
            DataView dev = Program.cDBOpretion.GetDataView("配線設計_登録");
            dev.RowFilter = "名称 = '" + device + "'";
            // Looks up the device's ID by name, then returns the MYNO of the first row with that
            // ID and terminal name, as a string. The names are quoted without escaping.
            return Rows("配線設計_登録ID = " + dev[0]["RFIO装置登録ID"] + " AND 端子名称 = '" + terminal + "'")[0]["MYNO"].ToString();
        }

        /// <summary>The destinations the selection dialog offers ("device/terminal"), then 戻る.</summary>
        private static List<string> Offered(Action open)
        {
            // Stays null if no selection dialog opens. Every other form is dismissed, and B_戻る
            // closes the dialog with nothing chosen.
            List<string> offered = null;
            using (Ui.Answer(f =>
            {
                if (!(f is Dialog_配線設計選択_01))
                {
                    return Dismiss(f);
                }
                DataGridView list = Ui.Find<DataGridView>(f, "dGv2");
                offered = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["名称"].Value + "/" + r.Cells["端子名称"].Value).ToList();
                return Click(f, "B_戻る");
            }))
            {
                open();
            }
            return offered;
        }

        [Fact]
        public void TreeMenuAddsADestinationWithItsConditionsAndTheScreenShowsIt()
        {
            Ui.Run(() =>
            {
                NewProject();
                // Terminal 0 of 親機 is PI001.
                Form_00230 screen = ShowTerminal(DesignNode("制御機", 0));
                using (Ui.Answerer user = Ui.Answer(f =>
                {
                    if (f is Dialog_配線設計選択_01)
                    {
                        DataGridView list = Ui.Find<DataGridView>(f, "dGv2");
                        // Single fails unless exactly one offered row is 子機/PO005.
                        DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["名称"].Value == "子機" && (string)r.Cells["端子名称"].Value == "PO005");
                        list.CurrentCell = row.Cells["端子名称"];
                        return Click(f, "B_次へ");
                    }
                    if (!(f is Dialog_入力信号パラメータ変更))
                    {
                        return Dismiss(f);
                    }
                    // These are the choices for the new destination: the down-edge box cleared,
                    // オルタネイト, and 禁止.
                    Ui.Find<CheckBox>(f, "CB_Down").Checked = false;
                    Ui.Find<RadioButton>(f, "RB_Alt").Checked = true;
                    Ui.Find<RadioButton>(f, "RB_禁止").Checked = true;
                    return Click(f, "B_登録");
                }))
                {
                    // Item 0 of the tree's context menu; the assertion shows the add raised no
                    // message box.
                    Program.cForm1.treeView1.ContextMenuStrip.Items[0].PerformClick();     // 伝達先追加
                    Assert.Empty(user.Messages);
                }

                // The new destination is the grid's first row. 動作設定 shows "－" with オルタネイト, as in
                // the theory's オルタネイト rows.
                DataGridViewRow shown = screen.dGv1.Rows[0];
                Assert.Equal(new object[] { "PI001", "子機", "PO005", "オルタネイト", "－", "禁止" },
                    new[] { "端子名称in", "装置名称out", "端子名称out", "変化設定", "動作設定", "禁止設定" }.Select(c => shown.Cells[c].Value).ToArray());
                // A new project has no rows with 配線設計_登録ID 0 (the second test asserts this), so a
                // count of 1 means the add wrote exactly one row.
                DataView wire = Rows("配線設計_登録ID = 0");
                Assert.Equal(1, wire.Count);
                // The source's MYNO is kept as a string in OPTION3_STR and the destination's as a
                // number in 相手端子. OPTION2_STR "193" is 0xC1 in decimal.
                Assert.Equal(new object[] { "PI001", MyNo("親機", "PI001"), Convert.ToInt32(MyNo("子機", "PO005")), 0x80, 0, "0", "193" },
                    new[] { "端子名称", "OPTION3_STR", "相手端子", "PARAM1", "PARAM2", "OPTION1_STR", "OPTION2_STR" }.Select(c => wire[0][c]).ToArray());

                // The destination is not offered a second time.
                Assert.DoesNotContain("子機/PO005", Offered(() => Ui.Find<Button>(screen, "button3").PerformClick()));

                // On 子機's node, 表示選択 端子番号 with 出力端子から only (pattern 3): each side shows its own terminal's number.
                Program.cForm1.treeView1.SelectedNode = DesignNode("端末機", 0).Parent.Parent;
                Ui.Find<CheckBox>(screen, "checkBox2").Checked = true;
                Ui.Find<CheckBox>(screen, "checkBox1").Checked = false;
                Ui.Find<RadioButton>(screen, "radioButton2").PerformClick();
                // The row is picked by its output name. 子機's PO005 is its fifth terminal, hence
                // OutTno 5, and 親機's PI001 is its first, hence InTno 1.
                DataGridViewRow po005 = screen.dGv1.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["端子名称out"].Value == "PO005");
                Assert.Equal(new object[] { "PI001", 1, "PO005", 5 }, new[] { "端子名称in", "InTno", "端子名称out", "OutTno" }.Select(c => po005.Cells[c].Value).ToArray());

                // Renaming 親機's PI001 in 信号名称 (登録装置 > 制御機 > 親機 > PI001～PI008) renames the destination's row too.
                TreeNode devices = Program.cForm1.m_TN.Nodes.Cast<TreeNode>().Single(n => n.Text == "登録装置");
                // The path is 制御機, then its first device (親機), then its first port group.
                Program.cForm1.treeView1.SelectedNode = devices.Nodes.Cast<TreeNode>().Single(n => n.Text == "制御機").Nodes[0].Nodes[0];
                Assert.True(Ui.WaitFor(() => Program.cMain.m_cForm_00220 != null && Program.cMain.m_cForm_00220.Visible
                    && Ui.Find<TextBox>(Program.cMain.m_cForm_00220, "textBox4").Text == "親機"));
                DataGridView names = Ui.Find<DataGridView>(Program.cMain.m_cForm_00220, "dGv2");
                using (Ui.Answerer user = Ui.Answer(Dismiss))
                {
                    // Uses the same enter, type and leave steps as SignalNameTests.Edit.
                    names.CurrentCell = names["端子名称", 0];     // as SignalNameTests.Edit: enter, type, leave
                    Assert.True(names.BeginEdit(true));
                    names.EditingControl.Text = "起動SW";
                    names.EndEdit();
                    Assert.Empty(user.Messages);
                }
                wire = Rows("配線設計_登録ID = 0");
                // After the rename, the destination row holds both the new name and the MYNO
                // looked up under that new name.
                Assert.Equal(new object[] { "起動SW", MyNo("親機", "起動SW") }, new[] { "端子名称", "OPTION3_STR" }.Select(c => wire[0][c]).ToArray());
            });
        }

        [Fact]
        public void DestinationsOfferedFollowTheSourceDeviceAndBackAddsNothing()
        {
            Ui.Run(() =>
            {
                NewProject();
                Form_00230 screen = ShowTerminal(DesignNode("制御機", 0));
                // 親機's 16 terminals minus the source PI001 gives 15, plus 子機's 8.
                List<string> fromController = Offered(() => Ui.Find<Button>(screen, "button3").PerformClick());
                Assert.Equal(15 + 8, fromController.Count);
                Assert.DoesNotContain("親機/PI001", fromController);
                Assert.Contains("親機/PO016", fromController);
                Assert.Contains("子機/PI001", fromController);

                screen = ShowTerminal(DesignNode("端末機", 0));
                List<string> fromTerminal = Offered(() => Ui.Find<Button>(screen, "button3").PerformClick());
                // From 子機 only 親機's 16 terminals are offered, none of 子機's own.
                Assert.Equal(16, fromTerminal.Count);
                Assert.All(fromTerminal, d => Assert.StartsWith("親機/", d));

                // Backing out of both dialogs left 配線設計_設定 with no destination rows.
                Assert.Equal(0, Rows("配線設計_登録ID = 0").Count);
            });
        }

        /// <summary>
        /// The four bytes of a destination as the parameter dialog writes them, as the grid reads them
        /// back (FEvent_Haisen_Set_Property) and as the dialog shows them again.
        /// </summary>
        [Theory]
        [InlineData(0, "CB_Down", "RB_Level", "RB_Sync", "RB_なし", 0x80, 0x00, 0x80, "レベル変化", "入力同期", "なし")]
        [InlineData(0, "CB_Up", "RB_Level", "RB_Inv", "RB_解除", 0x00, 0x40, 0x92, "レベル変化", "入力反転", "解除")]
        [InlineData(0, "", "RB_Alt", "RB_Inv", "RB_禁止", 0x80, 0x40, 0xC1, "オルタネイト", "－", "禁止")]
        [InlineData(1, "CB_Down", "RB_Alt", "RB_Inv", "RB_禁止", 0x80, 0x00, 0x84, "－", "－", "禁止")]
        [InlineData(1, "", "RB_Level", "RB_Sync", "RB_解除", 0x80, 0x40, 0x88, "－", "－", "解除")]
        public void DestinationConditionsEncodeAsTheGridReadsThem(int toInput, string clearEdge, string change, string action, string mask,
            int para0, int para1, int opt1, string shownChange, string shownAction, string shownMask)
        {
            // No NewProject here: the dialog and FEvent_Haisen_Set_Property run on their own, with
            // only cDebugTools created.
            Ui.Run(() =>
            {
                Program.cDebugTools = new Class_DebugTools();
                // These are the starting bytes. Each edit returns the dialog's m_Para and
                // reassigns para, so the second edit starts from the first edit's result.
                byte[] para = { 0x80, 0x40, 0, 0x80 };
                Func<Func<Form, bool>, byte[]> edit = answer =>
                {
                    // m_TanDir is set to toInput before the dialog is shown. In rows with toInput
                    // 1, the grid shows "－" for 変化設定 and 動作設定.
                    using (Dialog_入力信号パラメータ変更 dlg = new Dialog_入力信号パラメータ変更(0))
                    using (Ui.Answer(answer))
                    {
                        dlg.m_TanDir = toInput;
                        para.CopyTo(dlg.m_Para, 0);
                        Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                        return dlg.m_Para;
                    }
                };
                para = edit(f =>
                {
                    // An empty clearEdge leaves both edge boxes as the starting bytes set them.
                    if (clearEdge != "")
                    {
                        Ui.Find<CheckBox>(f, clearEdge).Checked = false;
                    }
                    foreach (string name in new[] { change, action, mask })
                    {
                        Ui.Find<RadioButton>(f, name).Checked = true;
                    }
                    return Click(f, "B_登録");
                });
                // Example row 1: CB_Down cleared with Level, Sync and なし gives 0x80, 0x00, 0,
                // 0x80. The third byte is 0 in every row.
                Assert.Equal(new[] { para0, para1, 0, opt1 }, para.Select(b => (int)b).ToArray());

                // A bare grid holding only the five columns the method fills, with one row, passed
                // by ref.
                DataGridView grid = new DataGridView();
                foreach (string c in new[] { "入力信号検知方向", "変化設定", "動作設定", "禁止設定", "パターン" })
                {
                    grid.Columns.Add(c, c);
                }
                grid.Rows.Add();
                new Class_MainLIB().FEvent_Haisen_Set_Property(toInput, 0, para[0], para[1], para[2], para[3], ref grid);
                // パターン reads "－" for every combination here.
                Assert.Equal(new object[] { shownChange, shownAction, shownMask, "－" },
                    new[] { "変化設定", "動作設定", "禁止設定", "パターン" }.Select(c => grid[c, 0].Value).ToArray());

                // Opened again on those bytes, the dialog shows the same choices: 登録 keeps them.
                Assert.Equal(para, edit(f => Click(f, "B_登録")));
            });
        }
    }
}
