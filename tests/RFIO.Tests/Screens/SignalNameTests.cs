/*
 * Opens the 信号名称 screen (Form_00220) on a new project by selecting 子機's first port node. It edits
 * a terminal name and an initial output through the grid's own editor. A name with a forbidden
 * character must raise one error and revert. The test then leaves for 装置構成 and comes back, and
 * checks that the screen and 配線設計_設定 still hold the accepted values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RFIO_V100;
using RFIO_V100.Forms;
using Xunit;

namespace RFIO.Tests.Screens
{
    /// <summary>The 信号名称 screen as the tree opens it from 装置構成: what it edits is kept in 配線設計_設定.</summary>
    public class SignalNameTests : NewProjectFixture
    {
        /// <summary>Selects a node of the tree as a click does; true once cMainLoop shows the one screen and hides the other.</summary>
        private static bool Show(TreeNode node, Func<Form> shown, Func<Form> hidden)
        {
            // Setting SelectedNode raises the tree's selection events just as a click would; the
            // wait succeeds only when the other screen is hidden as well.
            Program.cForm1.treeView1.SelectedNode = node;
            return Ui.WaitFor(() => shown() != null && shown().Visible && !(hidden() != null && hidden().Visible));
        }

        /// <summary>A user's edit of a cell: enter it, type into its editor, leave it (CellEnter, CellEndEdit).</summary>
        private static void Edit(DataGridView grid, int row, string column, Action<Control> type)
        {
            // Setting CurrentCell raises CellEnter, BeginEdit(true) must succeed or the test
            // fails, and EndEdit raises CellEndEdit, the event that stores or refuses the value.
            grid.CurrentCell = grid[column, row];
            Assert.True(grid.BeginEdit(true));
            type(grid.EditingControl);
            grid.EndEdit();
        }

        [Fact]
        public void RenameAndInitialOnAreKeptAndARefusedNameComesBack()
        {
            Ui.Run(() =>
            {
                NewProject();
                TreeNode devices = Program.cForm1.m_TN.Nodes.Cast<TreeNode>().Single(n => n.Text == "登録装置");
                // Nodes[0] is the first device under 端末機, and its Nodes[0] is that device's first
                // port group.
                TreeNode port = devices.Nodes.Cast<TreeNode>().Single(n => n.Text == "端末機").Nodes[0].Nodes[0];     // 子機's PX001～PX008
                Func<Form> names = () => Program.cMain.m_cForm_00220, layout = () => Program.cMain.m_cForm_00210;
                Assert.True(Show(port, names, layout));
                Form_00220 screen = Program.cMain.m_cForm_00220;
                DataGridView grid = Ui.Find<DataGridView>(screen, "dGv2");
                Assert.Equal("子機", Ui.Find<TextBox>(screen, "textBox4").Text);
                // Row 0 is the first input (PI001) and row 4 the first output (PO005), because 子機
                // has four inputs before its outputs.
                Assert.Equal(new object[] { "PI001", "OFF", "PO005", "OFF" },
                    new object[] { grid["端子名称", 0].Value, grid["初期状態出力", 0].Value, grid["端子名称", 4].Value, grid["初期状態出力", 4].Value });

                using (Ui.Answerer user = Ui.Answer(Dismiss))
                {
                    Edit(grid, 0, "端子名称", c => c.Text = "起動SW");
                    Edit(grid, 4, "初期状態出力", c => ((ComboBox)c).SelectedItem = "ON");
                    Assert.Empty(user.Messages);

                    // The space makes the name invalid: exactly one error is shown and the cell
                    // goes back to the last accepted name.
                    Edit(grid, 0, "端子名称", c => c.Text = "起動 SW");
                    Assert.Equal(new[] { "エラーメッセージ: 端子名に使用できない文字が使われています。" }, user.Messages);
                    Assert.Equal("起動SW", grid["端子名称", 0].Value);

                    // Leaving for 装置構成 and returning reloads the screen; Assert.Single confirms
                    // the round trip shows no new message.
                    Assert.True(Show(devices, layout, names));
                    Assert.True(Show(port, names, layout));
                    Assert.Single(user.Messages);
                }
                Assert.Equal(new object[] { "起動SW", "ON" }, new[] { grid["端子名称", 0].Value, grid["初期状態出力", 4].Value });

                DataView dev = Program.cDBOpretion.GetDataView("配線設計_登録");
                dev.RowFilter = "名称 = '子機'";
                DataView rows = Program.cDBOpretion.GetDataView("配線設計_設定");
                // Filters to 子機's ID and sorts by Port番号, so indexes 0 and 4 line up with grid
                // rows 0 and 4.
                rows.RowFilter = "配線設計_登録ID = " + dev[0]["RFIO装置登録ID"];
                rows.Sort = "Port番号";
                Func<int, object[]> stored = i => new object[] { rows[i]["端子名称"], Convert.ToInt32(rows[i]["方向"]), Convert.ToInt32(rows[i]["初期値"]) };
                // Stored values: the input PI001 has 方向 1, and the output PO005 set to ON has 方向 0
                // and 初期値 1.
                Assert.Equal(new object[] { "起動SW", 1, 0 }, stored(0));
                Assert.Equal(new object[] { "PO005", 0, 1 }, stored(4));
            });
        }
    }
}
