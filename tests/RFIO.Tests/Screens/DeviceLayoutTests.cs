using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Dialogs;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>The 装置構成 screen as cMainLoop opens it on a new project, and what its edits leave in the working database.</summary>
    public class DeviceLayoutTests : NewProjectFixture
    {
        [Fact]
        public void RenameDisableAddAndDeleteReachTheWorkingDatabase()
        {
            Ui.Run(() =>
            {
                NewProject();
                DataGridView grid = Program.cMain.m_cForm_00210.dGv1;
                ToolStripItemCollection menu = grid.ContextMenuStrip.Items;     // 装置追加, 装置削除, 装置情報登録編集
                Queue<string> added = new Queue<string>(new[] { "子機B", "子機C" });
                using (Ui.Answerer user = Ui.Answer(f =>
                {
                    if (f is Dialog_機種選択)      // 装置追加's wizard: model and name of the new terminal
                    {
                        Ui.Find<ListBox>(f, "listBox1").SelectedItem = "TRM-W8";
                        Ui.Find<TextBox>(f, "textBox1").Text = added.Dequeue();
                        return Click(f, "B_次へ");
                    }
                    if (f is Dialog_環境設定)      // the terminal's own dialog renames it; the wizard's keeps its settings
                    {
                        TextBox name = Ui.Find<TextBox>(f, "text2");
                        name.Text = name.Text == "子機" ? "子機A" : name.Text;
                        return Click(f, "button1");
                    }
                    if (f is Dialog_新規端子登録)
                    {
                        return Click(f, new[] { "B_登録", "B_登録2", "B_登録3" }.First(n => Ui.Find<Button>(f, n).Visible));
                    }
                    return Dismiss(f);      // 端末無線機を削除します: Yes
                }))
                {
                    grid.CurrentCell = grid["名称", 1];
                    menu[2].PerformClick();     // 装置情報登録編集 on 子機
                    // 有効 off for 子機A: a click on its 有無 cell, as the grid raises it.
                    typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                        new object[] { new DataGridViewCellMouseEventArgs(grid.Columns["有無"].Index, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                    foreach (int rows in new[] { 3, 4 })
                    {
                        menu[0].PerformClick();     // 装置追加
                        Assert.True(Ui.WaitFor(() => grid.Rows.Count == rows, 60000), string.Join("\n", user.Messages));
                    }
                    grid.CurrentCell = grid["名称", 3];
                    menu[1].PerformClick();     // 装置削除 of 子機C
                    Assert.Equal(new[] { "メッセージ: 端末無線機を削除します、よろしいですか？" }, user.Messages);
                }

                DataRowView[] devices = Program.cDBOpretion.GetDataView("配線設計_登録").Cast<DataRowView>().ToArray();
                Assert.Equal(new[] { "親機/CTL-W/1", "子機A/TRM-W8/0", "子機B/TRM-W8/1", "*/*/0" }, devices.Select(r => r["名称"] + "/" + r["型名"] + "/" + r["有無"]));
                // The added terminal's eight ports, and the deleted one's marked as deleted (型名/名称).
                DataRowView[] ports = Program.cDBOpretion.GetDataView("配線設計_設定").Cast<DataRowView>().ToArray();
                Func<DataRowView, IEnumerable<string>> portsOf = device => ports
                    .Where(p => p["配線設計_登録ID"].Equals(device["RFIO装置登録ID"])).Select(p => p["型名"] + "/" + p["名称"]);
                Assert.Equal(Enumerable.Repeat("/", 8), portsOf(devices[2]));
                Assert.Equal(Enumerable.Repeat("*/*", 8), portsOf(devices[3]));

                // 装置削除 of 子機A: 子機B stays under 端末機 in the tree, and 子機B, the last terminal, is refused.
                using (Ui.Answerer user = Ui.Answer(Dismiss))
                {
                    grid.CurrentCell = grid["名称", 1];
                    menu[1].PerformClick();
                    Assert.Equal(new[] { "制御機: 親機", "端末機: 子機B" }, Program.cForm1.m_TN.Nodes[0].Nodes.Cast<TreeNode>()     // 登録装置
                        .Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(d => d.Text))));
                    grid.CurrentCell = grid["名称", 2];
                    menu[1].PerformClick();
                    Assert.Equal(new[] { "メッセージ: 端末無線機を削除します、よろしいですか？", "メッセージ: 削除できません。\n\r最低１個の端末無線機は必要です。" }, user.Messages);
                }
            });
        }

        [Fact]
        public void TotalTurnedDownAndUpAgainKeepsTheControllersPortRows()
        {
            Ui.Run(() =>
            {
                // 親機 with 3 slots and option Ainol 1, so CB_TOTAL offers 8 to 240 (the fixture's 2-slot 親機 is fixed at 16).
                File.WriteAllText(Path.Combine(m_Dir, "Master.ini"), "[IO-FREE]\r\nDM_LIST=C1\r\nC1=0,40,CTL-W,1,3,親機,1,0,1" + new string(',', 28) + "1\r\n"
                    + "DT_LIST=T1\r\nT1=0,8,TRM-W8,1,1,子機,1,1,1,1,0,0,0,0" + new string(',', 22) + "\r\n", new UTF8Encoding(false));
                NewProject();
                DataGridView grid = Program.cMain.m_cForm_00210.dGv1;
                Func<string[]> ports = () => Program.cDBOpretion.GetDataView("配線設計_設定").Cast<DataRowView>()
                    .Where(p => p["配線設計_登録ID"].Equals(grid["RFIO装置登録ID", 0].Value)).Select(p => p["名称"].ToString()).ToArray();
                using (Ui.Answerer user = Ui.Answer(f =>
                {
                    if (f is Dialog_環境設定)      // 端子総数 picked in CB_TOTAL: 8 the first time, 24 the second
                    {
                        ComboBox total = Ui.Find<ComboBox>(f, "CB_TOTAL");
                        total.Text = total.Text == "24" ? "8" : "24";
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(total, new object[] { EventArgs.Empty });
                        return Click(f, "button1");
                    }
                    return Dismiss(f);
                }))
                {
                    grid.CurrentCell = grid["名称", 0];
                    grid.ContextMenuStrip.Items[2].PerformClick();     // 装置情報登録編集 on 親機: 24 → 8
                    Assert.Equal(16, ports().Count(n => n == "*"));
                    grid.ContextMenuStrip.Items[2].PerformClick();     // 8 → 24
                    Assert.Empty(user.Messages);
                }
                // Slots 2 and 3 are found again and restored, not made twice (before the fix: 40 rows, 16 of them "*").
                Assert.Equal(24, ports().Length);
                Assert.DoesNotContain("*", ports());
            });
        }
    }
}
