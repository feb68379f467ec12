/*
 * Runs the device registration screen: a visible grid of registered radio devices, plus hidden
 * grids that hold the wiring settings and the project information, all loaded from database tables
 * in Init. Row 0 is the control radio, which stays enabled and cannot be deleted. The other rows
 * are terminals that the user can enable, disable, add, edit or logically delete; a deleted row
 * gets "*" in its type and name cells and is hidden. Enable state is tracked in three parallel
 * arrays indexed by grid row, and ChgFlag2 records whether the current state differs from the last
 * committed one. 構成_UpDate commits: it writes both grids back to their tables, marks the wiring
 * rows of each device with "" or "!", and refreshes the device tree through Program.cMainLib.
 */
namespace RFIO_V100.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using RFIO_V100.Dialogs;
    /// <summary>
    /// Derives from Form_Base and overrides its Init, Display and 構成_UpDate; PutKey, ChgFlag and
    /// ChgFlag2 are not declared here and come through that base.
    /// </summary>
    public class Form_00210 : Form_Base
    {
        private const int P_LINE_MAX = 8;
        /// <summary>
        /// Cap on terminal devices: adding is refused once GetEquipmentCount reaches it, and it
        /// also sizes m_node.
        /// </summary>
        private const int NODE_MAX = 30;
        /// <summary>
        /// Zero until the first Init finishes loading the grids; on later Init calls, the project
        /// name and file date boxes are not filled again.
        /// </summary>
        private int m_begin;
        /// <summary>
        /// Number of deletions since the last 構成_UpDate, which resets it; B_CHKRST treats a nonzero
        /// value as a pending change because deleted rows are not brought back by its restore.
        /// </summary>
        private int m_Edit_DEL;
        private IContainer components;
        private TreeNode[] m_node = new TreeNode[NODE_MAX];
        /// <summary>
        /// Enable state per grid row as of the last load or commit; -1 marks a deleted row or a row
        /// added since the last commit. Init replaces these 50-slot arrays with ones sized to the
        /// row count.
        /// </summary>
        public int[] m_UsedFlagOrg = new int[50];
        /// <summary>
        /// Current enable state per row as the user has set it; a difference from m_UsedFlagOrg at
        /// any index means an uncommitted change.
        /// </summary>
        public int[] m_UsedFlagSav = new int[50];
        /// <summary>
        /// State that B_CHKRST restores; it is set at load, by CheckManageAdd and to -1 on
        /// deletion, but 構成_UpDate does not update it.
        /// </summary>
        public int[] m_UsedFlagFix = new int[50];
        public Form_00210()
        {
            this.InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
        }

        /// <summary>
        /// Runs on the Load event and only fixes column behaviour and layout; row data is filled by
        /// Init. Each listed column is made read-only, fixed-size and unsortable, so cells change
        /// only through the code paths below.
        /// </summary>
        private void Form_00210_Load(object sender, EventArgs e)
        {
            try
            {
                dGv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                dGv1.AllowUserToAddRows = false;
                dGv1.AllowUserToResizeColumns = false;
                dGv1.AllowUserToResizeRows = false;
                // This AutoSize mode replaces the DisableResizing mode set a few lines above, so
                // AutoSize is the one in effect.
                this.dGv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dGv1.MultiSelect = false;
                dGv1.Columns[0].Width = 60;
                dGv1.Columns[0].ReadOnly = false;
                dGv1.Columns[0].Resizable = DataGridViewTriState.False;
                dGv1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGv1.Columns["型名"].ReadOnly = true;
                dGv1.Columns["型名"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["型名"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGv1.Columns["名称"].ReadOnly = true;
                dGv1.Columns["名称"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["名称"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGv1.Columns["無線ID_1CH"].ReadOnly = true;
                dGv1.Columns["無線ID_1CH"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["無線ID_1CH"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGv1.Columns["無線ID_2CH"].ReadOnly = true;
                dGv1.Columns["無線ID_2CH"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["無線ID_2CH"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dGv1.Columns["Unit数"].ReadOnly = true;
                dGv1.Columns["Unit数"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["Unit数"].SortMode = DataGridViewColumnSortMode.NotSortable;
                // One style instance is shared by the Unit, Slot, Slot_データ, IN and OUT columns, so
                // a change to StyleA affects all of them.
                DataGridViewCellStyle StyleA = new DataGridViewCellStyle();
                StyleA.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.Unit数.DefaultCellStyle = StyleA;

                dGv1.Columns["Slot数"].ReadOnly = true;
                dGv1.Columns["Slot数"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["Slot数"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.Slot数.DefaultCellStyle = StyleA;

                dGv1.Columns["Slot_データ"].ReadOnly = true;
                dGv1.Columns["Slot_データ"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["Slot_データ"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.Slot_データ.DefaultCellStyle = StyleA;

                dGv1.Columns["IN"].ReadOnly = true;
                dGv1.Columns["IN"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["IN"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.IN.DefaultCellStyle = StyleA;

                dGv1.Columns["OUT"].ReadOnly = true;
                dGv1.Columns["OUT"].Resizable = DataGridViewTriState.False;
                dGv1.Columns["OUT"].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.OUT.DefaultCellStyle = StyleA;

                dGv1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dGv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // 列の表示位置
                dGv1.Columns["有無"].DisplayIndex = 0;
                dGv1.Columns["型名"].DisplayIndex = 1;
                dGv1.Columns["名称"].DisplayIndex = 2;
                dGv1.Columns["OUT"].DisplayIndex = 3;
                dGv1.Columns["IN"].DisplayIndex = 4;
                dGv1.Columns["無線ID_1CH"].DisplayIndex = 5;
                dGv1.Columns["無線ID_2CH"].DisplayIndex = 6;
                dGv1.Columns["出力"].DisplayIndex = 7;
                // The three reserve columns are hidden here and hidden again in Init after the
                // grid is reloaded.
                dGv1.Columns["予備1"].Visible = false;
                dGv1.Columns["予備2"].Visible = false;
                dGv1.Columns["予備3"].Visible = false;
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Focuses the device grid only when _update_mode is 0; any other mode does nothing. Always
        /// returns 0.
        /// </summary>
        public override int Display(int _update_mode)
        {
            try
            {
                if (_update_mode == 0)
                {
                    this.dGv1.Focus();
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return 0;
        }
        /// <summary>
        /// Reloads all three grids from the database, derives the display columns, copies the
        /// enable state into the flag arrays and selects the grid row that matches the main tree.
        /// Returns 0 on every path, including when a table fails to load, so the result does not
        /// show the outcome.
        /// </summary>
        public override int Init(int x_pos = -1, int y_pos = -1)
        {
            base.Init(x_pos, y_pos);
            try
            {
                DataView view = null;
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref dGv2_設計設定);
                // The filter leaves out rows with an empty type name.
                string sqlTxt = " 型名 <> ''";
                Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlTxt, ref view);
                dGv1.AutoGenerateColumns = false;
                dGv1.DataSource = view;
                dGv1.AutoGenerateColumns = false;
                dGv1.DataSource = null;
                view.Dispose();
                Program.cDBOpretion.MakeDataGridViewColums("プロジェクト情報", ref プロジェクト情報DataGridView);
                // If any of the three tables fails to load, initialization stops here and the flag
                // arrays keep their previous contents.
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref dGv1) == 0)
                {
                    return 0;
                }
                if (Program.cDBOpretion.GetDataGrdiView("プロジェクト情報", ref プロジェクト情報DataGridView) == 0)
                {
                    return 0;
                }
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref dGv2_設計設定) == 0)
                {
                    return 0;
                }
                dGv1.Columns["予備1"].Visible = false;
                dGv1.Columns["予備2"].Visible = false;
                dGv1.Columns["予備3"].Visible = false;
                // Maps the hidden transmit power code to the 出力 label: 1 gives 中, 0 and 2 give 低,
                // and any other value gives 高; a null cell converts to 0.
                for (int j = 0; j < dGv1.RowCount; j++)
                {
                    int power = Convert.ToInt16(dGv1.Rows[j].Cells["送信出力"].Value);
                    if (power == 0)
                    {
                        dGv1["出力", j].Value = "低";
                    }
                    else if (power == 1)
                    {
                        dGv1["出力", j].Value = "中";
                    }
                    else if (power == 2)
                    {
                        dGv1["出力", j].Value = "低";
                    }
                    else
                    {
                        dGv1["出力", j].Value = "高";
                    }
                }
                for (int k = 0; k < dGv1.Rows.Count; k++)
                {
                    // IN counts the settings rows with direction 1 that belong to this device and
                    // are not deleted; single quotes in the ID are doubled so the ID stays inside
                    // the quoted literal of the filter.
                    sqlTxt = "方向 = 1 AND 配線設計_登録ID = '" + dGv1.Rows[k].Cells["RFIO装置登録ID"].Value.ToString().Replace("'", "''") + "' AND 名称 <> '*'";
                    Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlTxt, ref view);
                    dGv1.Rows[k].Cells["IN"].Value = view.Count;
                    // OUT is the same count for direction 0.
                    sqlTxt = " 方向 = 0 AND  配線設計_登録ID = '" + dGv1.Rows[k].Cells["RFIO装置登録ID"].Value.ToString().Replace("'", "''") + "' AND 名称 <> '*'";
                    Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlTxt, ref view);
                    dGv1.Rows[k].Cells["OUT"].Value = view.Count;
                    // Writes Slot数 back as an integer, so later reads get a number; a null cell
                    // becomes 0.
                    int slotCount = Convert.ToInt32(dGv1.Rows[k].Cells["Slot数"].Value);
                    dGv1.Rows[k].Cells["Slot数"].Value = slotCount;
                }
                int rowCount = dGv1.Rows.Count;
                // The arrays are resized to match the grid because every later index into them is
                // a dGv1 row index.
                this.m_UsedFlagOrg = new int[rowCount];
                this.m_UsedFlagSav = new int[rowCount];
                this.m_UsedFlagFix = new int[rowCount];
                for (int k = 0; k < this.m_UsedFlagFix.Length; k++)
                {
                    this.m_UsedFlagOrg[k] = -1;
                    this.m_UsedFlagSav[k] = -1;
                    this.m_UsedFlagFix[k] = -1;
                }
                // Org, Sav and Fix start equal, so ChkBox_Sub finds no change until the user
                // toggles a box.
                for (int k = 0; k < rowCount; k++)
                {
                    this.m_UsedFlagOrg[k] = Convert.ToInt32(dGv1["有無", k].Value);
                    this.m_UsedFlagSav[k] = this.m_UsedFlagOrg[k];
                    this.m_UsedFlagFix[k] = this.m_UsedFlagOrg[k];
                }
                // Row 0 is the control radio; its checkbox is locked here, and dGv1_CellMouseUp
                // also forces it back to 1.
                this.dGv1["有無", 0].ReadOnly = true;
                this.dGv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dGv1.Focus();
                // Hides the logically deleted rows, then selects the row that matches the main
                // tree's current node.
                this.Dgv1_Delete_Set();
                this.ChangeDisp();
                if (this.m_begin != 0)
                {
                    return 0;
                }
                this.m_begin = 1;
                try
                {
                    if (Program.cDef.m_NewCreate != 0)
                    {
                        this.textBox1.Text = "新規プロジェクト";
                    }
                    else
                    {
                        this.textBox1.Text = Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName);
                    }
                    // The third cell of the first project information row holds a slash-separated
                    // value; with four or more parts, "A/B/C/D" becomes "A.B.C   D". With two or
                    // three parts, reading the missing part throws, and the catch below clears the
                    // box.
                    string eventArg = this.プロジェクト情報DataGridView.Rows[0].Cells[2].Value.ToString();
                    string[] sArray = eventArg.Split(new char[] { '/' });
                    if (sArray.Length > 1)
                    {
                        this.textBox2.Text = sArray[0] + "." + sArray[1] + "." + sArray[2] + "   " + sArray[3];
                    }
                    else
                    {
                        this.textBox2.Text = "";
                    }
                }
                catch (Exception exception)
                {
                    Program.cDebugTools.OutputError(exception.Message);
                    this.textBox2.Text = string.Empty;
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return 0;
        }

        /// <summary>
        /// Hides rows whose name and type are both "*", the marker that 削除ToolStripMenuItem_Click
        /// writes for a logically deleted device; the rows stay in the grid and keep their index.
        /// </summary>
        private void Dgv1_Delete_Set()
        {
            int rowCount = dGv1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                string name = dGv1["名称", i].Value.ToString();
                string typeName = dGv1["型名", i].Value.ToString();
                if ((name == "*") && (typeName == "*"))
                {
                    dGv1.Rows[i].Visible = false;
                }
            }
        }


        private void menuToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Validates the state through _MS_054_Check, which may also commit pending enable changes,
        /// then runs auto wiring from the current row; a result of 1 rebuilds the tree.
        /// </summary>
        private void B_AutoLink_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._MS_054_Check() == 0)
                {
                    return;
                }
                if (Program.cMainLib.FEVent_AutoLinkProc(dGv1.CurrentRow.Index, this.dGv1, ref this.dGv2_設計設定) == 1)
                {
                    Program.cMainLib.TreeInit(2);
                }

            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        /// <summary>
        /// The menu item and a double-click both open the device edit path through dGv1_Setup.
        /// </summary>
        private void 環境設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dGv1_Setup(sender);
        }
        private void dGv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dGv1_Setup(sender);
        }
        /// <summary>
        /// Hands the edit to FEvent_CellDoubleClick together with the settings grid; only a result
        /// of 1 triggers the follow-up. For any row other than the control radio, the name cell is
        /// selected, and an enabled device that now fails the port check is switched off again with
        /// a message. The 出力 labels are then rebuilt for every row with the same mapping as Init,
        /// because the edit may change the transmit power.
        /// </summary>
        private void dGv1_Setup(object sender)
        {
            try
            {
                DataGridView tmpDgv = null;
                int row = this.dGv1.CurrentCell.RowIndex;
                if (Program.cMainLib.FEvent_CellDoubleClick(sender, this, ref this.dGv1, ref tmpDgv, ref this.dGv2_設計設定, null, null, 0, 0) == 1)
                {
                    // The row is read again because the edit may have moved the current cell.
                    row = this.dGv1.CurrentCell.RowIndex;
                    if (row != 0)
                    {
                        this.TreeCurrentPosSet(row);
                        this.dGv1.CurrentCell = this.dGv1["名称", row];
                        if ((Convert.ToInt32(this.dGv1["有無", row].Value) == 1) && (Program.cMainLib.FEvent_PortLimmitChk(this.dGv1, 1) == 0))
                        {
                            this.dGv1["有無", row].Value = 0;
                            MessageBox.Show("ポート数が240を超えました。\n\r有効無効マークが外れます。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    for (short i = 0; i < this.dGv1.RowCount; i = (short)(i + 1))
                    {
                        short power = Convert.ToInt16(this.dGv1.Rows[i].Cells["送信出力"].Value);
                        if (power == 0)
                        {
                            this.dGv1["出力", i].Value = "低";
                        }
                        else if (power == 1)
                        {
                            this.dGv1["出力", i].Value = "中";
                        }
                        else if (power == 2)
                        {
                            this.dGv1["出力", i].Value = "低";
                        }
                        else
                        {
                            this.dGv1["出力", i].Value = "高";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Checks the same rules as _MS_054_Check but refuses outright when no terminal is enabled,
        /// then asks for confirmation, with Cancel as the default button, before committing.
        /// </summary>
        private void 構成開始_Click(object sender, EventArgs e)
        {
            try
            {
                if (dGv1.RowCount <= 0)
                {
                    MessageBox.Show("設備登録がありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                int checkedCount = 0;
                int rowIndex = 0;
                while (rowIndex < this.dGv1.RowCount)
                {
                    if (Convert.ToInt32(this.dGv1.Rows[rowIndex].Cells["有無"].Value) == 1)
                    {
                        checkedCount++;
                    }
                    rowIndex++;
                }
                if (Convert.ToInt32(this.dGv1.Rows[0].Cells["有無"].Value) == 0)
                {
                    MessageBox.Show("無線装置(制御無線機側)は、必ず使用組合せのチェックが必要です。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The count includes row 0, so a value below 2 means no terminal is enabled; the
                // control radio plus one terminal gives 2 and passes.
                if (checkedCount < 2)
                {
                    MessageBox.Show("自動配線するには無線装置(端末機)は、\n\r必ず１台以上の有効チェックが必要です。\n\r実行しますと配線データがクリアされす。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                DialogResult result = MessageBox.Show("組合せ再構築をおこないます、よろしいですか？", "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Cancel)
                {
                    this.構成_UpDate();
                    MessageBox.Show("構築が終了しました。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Commits the current state. The registration grid is saved first; if that fails, nothing
        /// else happens and the flags stay as they were. Then the wiring rows are marked for each
        /// device, the settings grid is saved, and the flag arrays are compared to update the tree.
        /// </summary>
        public override void 構成_UpDate()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Program.cDBOpretion.DataBase_Override("配線設計_登録", this.dGv1, 0, this.dGv1.Rows.Count, 0) == 0)
            {
                return;
            }
            // Clears both change flags and the deletion count, because after the commit the saved
            // tables match the grid.
            int cleared = this.ChgFlag2 = 0;
            int flagValue = cleared;
            this.ChgFlag = flagValue;
            this.m_Edit_DEL = 0;
            // Every row is processed in order; where one wiring row with owner ID 0 refers to two
            // devices, the mark written for the later device is the one kept.
            for (int i = 0; i < this.dGv1.RowCount; i++)
            {
                this.TanshiDataUpdate(i);
            }
            Program.cDBOpretion.DataBase_Override("配線設計_設定", this.dGv2_設計設定, 0, this.dGv2_設計設定.RowCount, 0);
            int cnt = dGv1.Rows.Count;
            int chgCnt = 0;
            bool reset = false;
            // chgCnt counts the enabled terminal rows already passed and is handed to
            // TreeViewTanmatuAdd as the position of a newly enabled device. Example: rows 0 and 1
            // are enabled and row 2 is newly enabled; at row 2 chgCnt is 1, so the node is added
            // at 1, and then chgCnt becomes 2.
            for (int i = 0; i < cnt; i++)
            {
                // A row that changed to disabled adds nothing here but still sets reset, so the
                // tree is rebuilt. Added rows carry -1 in Org, so they always count as changed.
                if (m_UsedFlagOrg[i] != m_UsedFlagSav[i])
                {
                    reset = true;
                    string Name = dGv1.Rows[i].Cells[3].Value.ToString();
                    if (m_UsedFlagSav[i] != 0)
                    { // チェック有り
                        int N_Id;
                        N_Id = Convert.ToInt32(dGv1.Rows[i].Cells["RFIO装置登録ID"].Value);
                        Program.cMainLib.TreeViewTanmatuAdd(Name,chgCnt,N_Id);
                    }
                }
                if ((1 == Convert.ToInt32(dGv1["有無", i].Value)) && (0 != i))
                {
                    chgCnt++;
                }
                // Org and Sav are resynced to the grid so the next ChkBox_Sub starts clean; Fix is
                // left unchanged.
                this.m_UsedFlagOrg[i] = Convert.ToInt32(this.dGv1["有無", i].Value);
                this.m_UsedFlagSav[i] = this.m_UsedFlagOrg[i];
            }
            if (reset == true)
            {
                Program.cMainLib.TreeInit(2);
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Marks the wiring rows related to one device: "" when the device is enabled, "!" when it
        /// is not. Rows already deleted, with "*" in the type or the name, are never touched.
        /// </summary>
        private void TanshiDataUpdate(int _C_row)
        {
            int tourokuId = Convert.ToInt32(dGv1.Rows[_C_row].Cells["RFIO装置登録ID"].Value);
            int rowCount = this.dGv2_設計設定.RowCount;
            int used = Convert.ToInt32(this.dGv1.Rows[_C_row].Cells["有無"].Value);
            string mark = (used == 1) ? "" : "!";
            for (int i = 0; i < rowCount; i++)
            {
                // First case: wiring rows owned by this device.
                if ((((Convert.ToInt32(this.dGv2_設計設定.Rows[i].Cells["配線設計_登録ID"].Value) == tourokuId) && (Convert.ToString(this.dGv2_設計設定.Rows[i].Cells["型名"].Value) != "*")) && (Convert.ToString(this.dGv2_設計設定.Rows[i].Cells["名称"].Value) != "*")))
                {
                    this.dGv2_設計設定.Rows[i].Cells["型名"].Value = mark;
                    this.dGv2_設計設定.Rows[i].Cells["名称"].Value = mark;
                }
                // Second case: rows with owner ID 0, which are tied to devices only through the
                // MYNO values named in their OPTION3_STR and 相手端子 cells.
                if ((((Convert.ToInt32(this.dGv2_設計設定.Rows[i].Cells["配線設計_登録ID"].Value) == 0) && (Convert.ToString(this.dGv2_設計設定.Rows[i].Cells["型名"].Value) != "*")) && (Convert.ToString(this.dGv2_設計設定.Rows[i].Cells["名称"].Value) != "*")))
                {
                    int optionUsed = -1;
                    int partnerUsed = -1;
                    int optionNo = Convert.ToInt32(this.dGv2_設計設定.Rows[i].Cells["OPTION3_STR"].Value);
                    int partnerNo = Convert.ToInt32(this.dGv2_設計設定.Rows[i].Cells["相手端子"].Value);
                    for (int j = 0; j < rowCount; j++)
                    {
                        int optionId;
                        int row;
                        int rowId;
                        // Finds the row that owns the referenced MYNO and records the device's
                        // enable state only when that owner is the device being processed; the
                        // first dGv1 row with a matching ID ends the search.
                        if (Convert.ToInt32(this.dGv2_設計設定.Rows[j].Cells["MYNO"].Value) == optionNo)
                        {
                            optionId = Convert.ToInt32(this.dGv2_設計設定.Rows[j].Cells["配線設計_登録ID"].Value);
                            row = 0;
                            while (row < this.dGv1.RowCount)
                            {
                                rowId = Convert.ToInt32(this.dGv1.Rows[row].Cells["RFIO装置登録ID"].Value);
                                if (rowId == optionId)
                                {
                                    if (tourokuId != rowId)
                                    {
                                        break;
                                    }
                                    optionUsed = Convert.ToInt32(this.dGv1.Rows[row].Cells["有無"].Value);
                                    break;
                                }
                                row++;
                            }
                        }
                        if (Convert.ToInt32(this.dGv2_設計設定.Rows[j].Cells["MYNO"].Value) == partnerNo)
                        {
                            int partnerId = Convert.ToInt32(this.dGv2_設計設定.Rows[j].Cells["配線設計_登録ID"].Value);
                            row = 0;
                            while (row < this.dGv1.RowCount)
                            {
                                rowId = Convert.ToInt32(this.dGv1.Rows[row].Cells["RFIO装置登録ID"].Value);
                                if (rowId == partnerId)
                                {
                                    if (tourokuId != rowId)
                                    {
                                        break;
                                    }
                                    partnerUsed = Convert.ToInt32(this.dGv1.Rows[row].Cells["有無"].Value);
                                    break;
                                }
                                row++;
                            }
                        }
                        // Each branch writes the same value as mark, so the row is marked whenever
                        // either reference resolves to this device; the check runs on every pass
                        // over j, so once set, the same value is written again on later passes.
                        if (optionUsed != -1 && partnerUsed != -1)
                        {
                            this.dGv2_設計設定.Rows[i].Cells["型名"].Value = mark;
                            this.dGv2_設計設定.Rows[i].Cells["名称"].Value = mark;
                        }
                        else if (optionUsed != -1)
                        {
                            if (used != 1)
                            {
                                this.dGv2_設計設定.Rows[i].Cells["型名"].Value = "!";
                                this.dGv2_設計設定.Rows[i].Cells["名称"].Value = "!";
                            }
                            else
                            {
                                this.dGv2_設計設定.Rows[i].Cells["型名"].Value = "";
                                this.dGv2_設計設定.Rows[i].Cells["名称"].Value = "";
                            }
                        }
                        else if (partnerUsed != -1)
                        {
                            if (used != 1)
                            {
                                this.dGv2_設計設定.Rows[i].Cells["型名"].Value = "!";
                                this.dGv2_設計設定.Rows[i].Cells["名称"].Value = "!";
                            }
                            else
                            {
                                this.dGv2_設計設定.Rows[i].Cells["型名"].Value = "";
                                this.dGv2_設計設定.Rows[i].Cells["名称"].Value = "";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling the event keeps tree nodes from collapsing.
        /// </summary>
        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                e.Cancel = true;
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Shows the pattern registration dialog modally and disposes of it when it closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Dialog_パターン登録 form = new Dialog_パターン登録();
            try
            {
                form.ShowDialog();
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
        /// <summary>
        /// Moves column src to display position dest; an empty name, or a dest outside 0 to the
        /// column count minus 1, leaves the layout unchanged. A name that is not in the grid
        /// throws.
        /// </summary>
        private void Column_Replace(ref DataGridView dgv, string src, int dest)
        {
            int columnCount = dgv.Columns.Count;
            if (!((src == "") || ((columnCount <= dest) || (dest < 0))))
            {
                dgv.Columns[src].DisplayIndex = dest;
            }
        }

        private void dGv1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        /// <summary>
        /// Index 19 is the 有無 checkbox column, by the order in which columns are added in
        /// InitializeComponent. That column is read-only, so clicks toggle it here instead: row 0
        /// is forced to 1, and other rows flip between 0 and 1.
        /// </summary>
        private void dGv1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex == 19) && (e.RowIndex == 0))
                {
                    if (Convert.ToInt32(dGv1[e.ColumnIndex, 0].Value) != 1)
                    {
                        dGv1[e.ColumnIndex, 0].Value = 1;
                    }
                }
                else if ((e.ColumnIndex == 19) && (e.RowIndex > 0))
                {
                    int row = e.RowIndex;
                    if (Convert.ToInt32(dGv1[e.ColumnIndex, row].Value) == 0)
                    {
                        dGv1[e.ColumnIndex, row].Value = 1;
                        // Turning a row on is undone if the port check returns 0; turning a row
                        // off needs no check.
                        if (Program.cMainLib.FEvent_PortLimmitChk(dGv1, 1) == 0)
                        {
                            dGv1[e.ColumnIndex, row].Value = 0;
                            // Processes pending messages, so the reverted cell can repaint before
                            // the modal box blocks.
                            Application.DoEvents();
                            MessageBox.Show("ポート数が240を超えています。\n\r有効にはできません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        dGv1[e.ColumnIndex, row].Value = 0;
                    }
                    // Records the new state and recomputes ChgFlag2.
                    this.m_UsedFlagSav[row] = Convert.ToInt32(dGv1[e.ColumnIndex, row].Value);
                    this.ChkBox_Sub();
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ChgFlag2 to 1 when any row's current state differs from its committed state, and to
        /// 0 otherwise. The arrays must be at least as long as the grid; CheckManageAdd grows them
        /// when rows are added.
        /// </summary>
        private void ChkBox_Sub()
        {
            try
            {
                int rowCount = this.dGv1.Rows.Count;
                this.ChgFlag2 = 0;
                for (int i = 0; i < rowCount; i++)
                {
                    if (this.m_UsedFlagOrg[i] != this.m_UsedFlagSav[i])
                    {
                        this.ChgFlag2 = 1;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void TreeCurrentPosSet(int row)
        {
        }

        /// <summary>
        /// Restores every row's checkbox and current state from m_UsedFlagFix, then sets ChgFlag2
        /// if the restored state differs from the committed one or if any device was deleted since
        /// the last commit.
        /// </summary>
        private void B_CHKRST_Click(object sender, EventArgs e)
        {
            this.ChgFlag2 = 0;
            int rowCount = this.dGv1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                this.dGv1["有無", i].Value = this.m_UsedFlagFix[i];
                this.m_UsedFlagSav[i] = this.m_UsedFlagFix[i];
                if (this.m_UsedFlagSav[i] != this.m_UsedFlagOrg[i])
                {
                    this.ChgFlag2 = 1;
                }
            }
            if (this.m_Edit_DEL != 0)
            {
                this.ChgFlag2 = 1;
            }
        }
        /// <summary>
        /// Gatekeeper for auto wiring. Returns 0 when there are no rows, when the control radio is
        /// disabled, or when no terminal is enabled and the user answers No. Otherwise it commits
        /// pending changes if ChgFlag2 is set and returns 1.
        /// </summary>
        public int _MS_054_Check()
        {
            if (dGv1.RowCount <= 0)
            {
                MessageBox.Show("設備登録がありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            int checkedCount = 0;
            int rowIndex = 0;
            while (rowIndex < this.dGv1.RowCount)
            {
                if (Convert.ToInt32(this.dGv1.Rows[rowIndex].Cells["有無"].Value) == 1)
                {
                    checkedCount++;
                }
                rowIndex++;
            }
            if (Convert.ToInt32(this.dGv1.Rows[0].Cells["有無"].Value) == 0)
            {
                MessageBox.Show("無線装置(制御無線機側)は、必ず使用組合せのチェックが必要です。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            // Unlike 構成開始_Click, fewer than two enabled rows only brings up a warning, and
            // answering Yes continues.
            if ((checkedCount < 2) && (MessageBox.Show("自動配線するには無線装置(端末機)は、\n\r必ず１台以上の有効チェックが必要です。\n\r実行しますと配線データがクリアされす。", "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No))
            {
                return 0;
            }
            // Pending enable changes are committed first, so auto wiring runs after they are
            // saved.
            if (this.ChgFlag2 != 0)
            {
                this.構成_UpDate();
            }
            return 1;

        }
        /// <summary>
        /// Refuses to add when the total port count is already 240 or more, or when the terminal
        /// count has reached NODE_MAX; otherwise it passes the add key from GetKeyEquipAdd to
        /// PutKey.
        /// </summary>
        private void 追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count = Program.cMainLib.FEvent_PortTotalGet();
            if (count >= 240)
            {
                string s = "現在のポート数は"+ count +"です。\n\rポート数が240を超えるため追加はできません。";
                MessageBox.Show(s, "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (GetEquipmentCount() >= NODE_MAX)
            {
                MessageBox.Show("これ以上の登録はできません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            PutKey(GetKeyEquipAdd(), 1);
        }
        private void 挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always shows the not-supported message and returns.
            int unsupported = 1;
            if (unsupported == 1)
            {
                MessageBox.Show("現在未サポートです。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }
        /// <summary>
        /// Logically deletes the terminal in the current row and saves both tables at once, without
        /// waiting for 構成_UpDate.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int CurRow = dGv1.CurrentCell.RowIndex;
            int soutiNum = GetSoutiNum();
            int changeFlg = 0;
            try
            {
                if (CurRow == 0)
                {
                    MessageBox.Show("制御無線機は削除できません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // GetSoutiNum counts the devices not deleted, the control radio included. Deletion
                // is refused while only one terminal unit is left.
                if (soutiNum <= 2)
                {
                    MessageBox.Show("削除できません。\n\r最低１個の端末無線機は必要です。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (dGv1["RFIO装置登録ID", CurRow].Value == null)
                {
                    MessageBox.Show("削除する行が選択されてません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DialogResult res = MessageBox.Show("端末無線機を削除します、よろしいですか？", "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (res == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string strTourokuId = dGv1["RFIO装置登録ID", CurRow].Value.ToString();
                    string strTName = dGv1["名称", CurRow].Value.ToString();
                    // 行非表示
                    dGv1.Rows[CurRow].Visible = false;
                    // Writing "*" into both the name and the type is the deletion marker that
                    // Dgv1_Delete_Set and GetEquipmentCount recognise.
                    dGv1["名称", CurRow].Value = "*";
                    dGv1["型名", CurRow].Value = "*";
                    dGv1["有無", CurRow].Value = 0;
                    // With Org and Sav both at -1, the row never counts as a change again.
                    m_UsedFlagOrg[CurRow] = -1;
                    m_UsedFlagSav[CurRow] = -1;
                    m_UsedFlagFix[CurRow] = -1;
                    int i = dGv1.RowCount;
                    Program.cDBOpretion.DataBase_Override("配線設計_登録", dGv1, 0, i, 0); //　テーブルの更新（論理削除）
                    this.m_Edit_DEL = this.m_Edit_DEL + 1;
                    ChgFlag2 = 1;

                    // Marks every wiring row owned by the deleted device with "*".
                    Delete配線Grid(strTourokuId,strTName);      // 関連設定の削除
                    i = dGv2_設計設定.RowCount;
                    Program.cDBOpretion.DataBase_Override("配線設計_設定", dGv2_設計設定, 0, i, 0);
                    Program.cMainLib.TreeInit(2);
                    // Only visible rows can take the current cell, so the loop picks the nearest
                    // visible row above the deleted one, scanning down to row 2. Rows 1 and 0 are
                    // not scanned, so when no row in that range is visible, row 0 is selected.
                    // Example: deleting row 5 while rows 3 and 4 are hidden selects row 2.
                    int curIdx = 0;
                    for (int j = CurRow; j > 1; j--)
                    {
                        if (dGv1.Rows[j].Visible == true)
                        {
                            this.dGv1.CurrentCell = dGv1.Rows[j].Cells["有無"];
                            curIdx = Convert.ToInt32(dGv1.Rows[j].Cells["MYNO"].Value);
                            changeFlg = 1;
                            break;
                        }
                    }
                    if (changeFlg == 0)
                    {
                        this.dGv1.CurrentCell = dGv1.Rows[0].Cells["有無"];
                        curIdx = Convert.ToInt32(dGv1.Rows[0].Cells["MYNO"].Value);
                    }
                    // Moves the main tree's cursor to the node for the selected device's MYNO.
                    Program.cMainLib.FEvent_TreeCurrsorSet(curIdx);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Marks with "*" every wiring row whose owner ID, compared as text, equals TourokuId.
        /// </summary>
        private void Delete配線Grid(string TourokuId, string TName) 
        {
            int cnt = dGv2_設計設定.RowCount;
            for (int i = 0; i < cnt; i++)
            {
                string strId = dGv2_設計設定["配線設計_登録ID", i].Value.ToString();
                if(TourokuId == strId)
                {
                    dGv2_設計設定["型名", i].Value = "*";
                    dGv2_設計設定["名称", i].Value = "*";
                }
            }
        }
        /// <summary>
        /// The number of devices not deleted, control radio included: terminals plus one.
        /// </summary>
        private int GetSoutiNum()
        {
            return GetEquipmentCount() + 1;
        }
        /// <summary>
        /// Returns "" if name already appears in the 名称 column, and name otherwise. The scan stops
        /// at the first null or DBNull name and returns name, so rows after it are not compared.
        /// Deleted rows hold "*", so "*" is reported as taken.
        /// </summary>
        private string MeisyoCheck(string name)
        {
            for (int i = 0; i < dGv1.RowCount; i++)
            {
                if (! DBNull.Value.Equals(dGv1["名称",i].Value))
                {
                    if (dGv1["名称", i].Value != null)
                    {
                        if ((dGv1["名称", i].Value).ToString() == name)
                        {
                            return "";
                        }
                    }
                    else { return name; }
                }
                else
                {
                    return name;
                }
            }
            return name;
        }
        /// <summary>
        /// Highest MYNO in the grid, deleted rows included. The scan starts from row 0, so an empty
        /// grid throws and the handler returns 0.
        /// </summary>
        private int GetTourokuMyNo()
        {
            int MyNo = 0;
            try
            {
                MyNo = Convert.ToInt32(dGv1["MYNO", 0].Value);
                for (int i = 1; i < dGv1.RowCount; i++)
                {
                    int tmpNo = Convert.ToInt32(dGv1["MYNO", i].Value);
                    if (MyNo < tmpNo)
                    {
                        MyNo = tmpNo;
                    }
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return MyNo;
        }
        /// <summary>
        /// Highest owner ID in the wiring grid, found the same way.
        /// </summary>
        private int GetTourokuId()
        {
            int Id = 0;
            try
            {
                Id = Convert.ToInt32(dGv2_設計設定["配線設計_登録ID", 0].Value);
                for (int i = 1; i < dGv2_設計設定.RowCount; i++)
                {
                    int tmpNo = Convert.ToInt32(dGv2_設計設定["配線設計_登録ID", i].Value);
                    if (Id < tmpNo)
                    {
                        Id = tmpNo;
                    }
                }
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return Id;
        }
        /// <summary>
        /// Counts the rows whose type is not "*" and subtracts one for the control radio. Example:
        /// four rows with one deleted give 3 - 1 = 2 terminals. An empty grid gives -1.
        /// </summary>
        private int GetEquipmentCount()
        {
            int count = dGv1.Rows.Count;
            int equipmentCount = 0;
            for (int i = 0; i < count; i++)
            {
                if (dGv1["型名", i].Value.ToString() != "*")
                {
                    equipmentCount++;
                }
            }

            return equipmentCount - 1;
        }
        /// <summary>
        /// Registers the enable state for a row added at index _crow. Arrays shorter than _crow + 1
        /// are grown, and the new slots are set to -1. Org is set to -1 so the new row counts as
        /// changed, which makes 構成_UpDate add it to the tree when _state is nonzero. Example:
        /// arrays of length 3 with _crow 4 grow to length 5; slot 3 stays -1 and slot 4 gets the
        /// state.
        /// </summary>
        public void CheckManageAdd(int _crow, int _state)
        {
            try
            {
                if (_crow >= this.m_UsedFlagFix.Length)
                {
                    int length = this.m_UsedFlagFix.Length;
                    Array.Resize<int>(ref this.m_UsedFlagFix, _crow + 1);
                    Array.Resize<int>(ref this.m_UsedFlagOrg, _crow + 1);
                    Array.Resize<int>(ref this.m_UsedFlagSav, _crow + 1);
                    for (int i = length; i < _crow + 1; i++)
                    {
                        this.m_UsedFlagOrg[i] = -1;
                        this.m_UsedFlagSav[i] = -1;
                        this.m_UsedFlagFix[i] = -1;
                    }
                }
                this.m_UsedFlagFix[_crow] = _state;
                this.m_UsedFlagOrg[_crow] = -1;
                this.m_UsedFlagSav[_crow] = _state;
            }
            catch (Exception exception)
            {
                Program.cDebugTools.OutputError(exception.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sends the return key from GetKeyReturn to PutKey.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyReturn(), 1);
        }

        /// <summary>
        /// Numbers the row headers by visible position, so hidden deleted rows leave no gaps: with
        /// rows 0, 1 and 3 visible and row 2 hidden, row 3 is labelled 3. The text is right-aligned
        /// four pixels inside the header width.
        /// </summary>
        private void dGv1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (dGv1.RowHeadersVisible)
            {
                int rowNumber = 1;
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dGv1.Rows[i].Visible == true)
                    {
                        rowNumber++;
                    }
                }
                string s = rowNumber.ToString();
                Font font = e.InheritedRowStyle.Font;
                Color foreColor = e.InheritedRowStyle.ForeColor;
                Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dGv1.RowHeadersWidth - 4, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, s, font, bounds, foreColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
        /// <summary>
        /// Selects the grid row for the main tree's selected node. The node name must have five
        /// comma-separated fields. Levels 0 and 1 jump to the first node under m_TN and to grid row
        /// 0; levels 2 and 3 select the row whose MYNO equals the fourth field. Other levels and
        /// unmatched MYNO values leave the selection as it is.
        /// </summary>
        public void ChangeDisp()
        {
            if (Program.cForm1.treeView1.SelectedNode != null)
            {
                TreeNode selectedNode = Program.cForm1.treeView1.SelectedNode;
                int level = selectedNode.Level;
                string nodework = selectedNode.Name;
                char[] delimiter = new char[] { ',' };
                string[] decstr = nodework.Split(delimiter);

                if (decstr.Length != 5)
                {
                    return;
                }

                switch (level)
                {
                    case 0:
                    case 1:
                        Program.cForm1.treeView1.SelectedNode = Program.cForm1.m_TN.FirstNode;
                        dGv1.CurrentCell = dGv1.Rows[0].Cells["有無"];
                        return;
                    case 2:
                    case 3:
                        for (int k = 0; k < dGv1.RowCount; k++)
                        {
                            try
                            {
                                int curMyNo = Convert.ToInt32(decstr[3]);
                                int myNo = Convert.ToInt32(dGv1.Rows[k].Cells["MYNO"].Value);
                                if (curMyNo == myNo)
                                {
                                    dGv1.CurrentCell = dGv1.Rows[k].Cells["有無"];
                                    break;
                                }
                            }
                            catch(Exception x)
                            {
                                // A conversion failure is logged, and the scan moves on to the
                                // next row.
                                Program.cDebugTools.OutputError(x.Message);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Disposes of the designer components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout. The order of dGv1's columns in the AddRange call sets the
        /// numeric indexes used elsewhere: 名称 at 3 and 有無 at 19. 有無 stores "1" and "0" and is
        /// read-only, so its toggling is done in dGv1_CellMouseUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.環境設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.B_CHKRST = new System.Windows.Forms.Button();
            this.B_AutoLink = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.構成開始 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dGv1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RFIO装置登録ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.型名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.無線ID_1CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.無線ID_2CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Slot数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Slot_データ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.種別 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.送信出力 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH0ｃｈ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH1ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH0宛先 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH1宛先 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機経由 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機2ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.有無 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.予備1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予備2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予備3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.出力 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.TmpDgv = new System.Windows.Forms.DataGridView();
            this.button2 = new System.Windows.Forms.Button();
            this.プロジェクト情報DataGridView = new System.Windows.Forms.DataGridView();
            this.dGv2_設計設定 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TmpDgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.プロジェクト情報DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2_設計設定)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.追加ToolStripMenuItem,
            this.削除ToolStripMenuItem,
            this.環境設定ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(173, 70);
            // 
            // 追加ToolStripMenuItem
            // 
            this.追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
            this.追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.追加ToolStripMenuItem.Text = "装置追加";
            this.追加ToolStripMenuItem.Click += new System.EventHandler(this.追加ToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.削除ToolStripMenuItem.Text = "装置削除";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // 環境設定ToolStripMenuItem
            // 
            this.環境設定ToolStripMenuItem.Name = "環境設定ToolStripMenuItem";
            this.環境設定ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.環境設定ToolStripMenuItem.Text = "装置情報登録編集";
            this.環境設定ToolStripMenuItem.Click += new System.EventHandler(this.環境設定ToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 7000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // B_CHKRST
            // 
            this.B_CHKRST.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_CHKRST.Location = new System.Drawing.Point(566, 499);
            this.B_CHKRST.Name = "B_CHKRST";
            this.B_CHKRST.Size = new System.Drawing.Size(80, 48);
            this.B_CHKRST.TabIndex = 4;
            this.B_CHKRST.Text = "有効/無効\r\n 指定を戻す";
            this.toolTip1.SetToolTip(this.B_CHKRST, "有効・無効選択をもどします。 ※ 削除された装置はもどりません。");
            this.B_CHKRST.UseVisualStyleBackColor = true;
            this.B_CHKRST.Visible = false;
            this.B_CHKRST.Click += new System.EventHandler(this.B_CHKRST_Click);
            // 
            // B_AutoLink
            // 
            this.B_AutoLink.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_AutoLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.B_AutoLink.Location = new System.Drawing.Point(661, 499);
            this.B_AutoLink.Name = "B_AutoLink";
            this.B_AutoLink.Size = new System.Drawing.Size(80, 48);
            this.B_AutoLink.TabIndex = 3;
            this.B_AutoLink.Text = "自動配線";
            this.toolTip1.SetToolTip(this.B_AutoLink, "自動配線を行います。 ※ 現在の配線データが削除され自動配線が行われます。");
            this.B_AutoLink.UseVisualStyleBackColor = true;
            this.B_AutoLink.Click += new System.EventHandler(this.B_AutoLink_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(593, 579);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 46);
            this.button1.TabIndex = 9;
            this.button1.Text = "デザイン画面へ\r\n戻る";
            this.toolTip1.SetToolTip(this.button1, "配線デザイン・メニュー画面へ戻ります。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // 構成開始
            // 
            this.構成開始.Location = new System.Drawing.Point(562, 658);
            this.構成開始.Name = "構成開始";
            this.構成開始.Size = new System.Drawing.Size(80, 48);
            this.構成開始.TabIndex = 2;
            this.構成開始.Text = "組合せ\r\n再構築";
            this.toolTip1.SetToolTip(this.構成開始, "装置組合せを確定します。");
            this.構成開始.UseVisualStyleBackColor = true;
            this.構成開始.Visible = false;
            this.構成開始.Click += new System.EventHandler(this.構成開始_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.B_CHKRST);
            this.panel1.Controls.Add(this.dGv1);
            this.panel1.Controls.Add(this.B_AutoLink);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 560);
            this.panel1.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 23);
            this.label3.TabIndex = 15;
            this.label3.Text = "装置登録 追加／削除　装置情報編集";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(304, 18);
            this.label2.TabIndex = 14;
            this.label2.Text = "[ 装置の有効無効、装置名称、デバイスID、出力設定 ]";
            // 
            // dGv1
            // 
            this.dGv1.AllowUserToAddRows = false;
            this.dGv1.AllowUserToDeleteRows = false;
            this.dGv1.AllowUserToResizeColumns = false;
            this.dGv1.AllowUserToResizeRows = false;
            this.dGv1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dGv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.RFIO装置登録ID,
            this.型名,
            this.名称,
            this.無線ID_1CH,
            this.無線ID_2CH,
            this.Unit数,
            this.Slot数,
            this.Slot_データ,
            this.種別,
            this.送信出力,
            this.CH0ｃｈ,
            this.CH1ch,
            this.CH0宛先,
            this.CH1宛先,
            this.中継機経由,
            this.中継機1ID,
            this.中継機2ID,
            this.MYNO,
            this.有無,
            this.予備1,
            this.予備2,
            this.予備3,
            this.IN,
            this.OUT,
            this.出力});
            this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGv1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dGv1.Location = new System.Drawing.Point(13, 64);
            this.dGv1.Name = "dGv1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dGv1.RowHeadersWidth = 40;
            this.dGv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGv1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dGv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dGv1.RowTemplate.Height = 21;
            this.dGv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGv1.ShowCellToolTips = false;
            this.dGv1.Size = new System.Drawing.Size(728, 424);
            this.dGv1.TabIndex = 0;
            this.dGv1.TabStop = false;
            this.dGv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGv1_CellDoubleClick);
            this.dGv1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGv1_CellMouseClick);
            this.dGv1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGv1_CellMouseUp);
            this.dGv1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dGv1_RowPostPaint);
            // 
            // ID
            // 
            this.ID.HeaderText = "Auto ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // RFIO装置登録ID
            // 
            this.RFIO装置登録ID.HeaderText = "登録ID";
            this.RFIO装置登録ID.Name = "RFIO装置登録ID";
            this.RFIO装置登録ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RFIO装置登録ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RFIO装置登録ID.Visible = false;
            this.RFIO装置登録ID.Width = 60;
            // 
            // 型名
            // 
            this.型名.HeaderText = "型名";
            this.型名.Name = "型名";
            this.型名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 名称
            // 
            this.名称.HeaderText = "装置名称";
            this.名称.Name = "名称";
            this.名称.Width = 180;
            // 
            // 無線ID_1CH
            // 
            this.無線ID_1CH.HeaderText = "デバイスID_CH1";
            this.無線ID_1CH.Name = "無線ID_1CH";
            this.無線ID_1CH.Width = 84;
            // 
            // 無線ID_2CH
            // 
            this.無線ID_2CH.HeaderText = "デバイスID_CH2";
            this.無線ID_2CH.Name = "無線ID_2CH";
            this.無線ID_2CH.Width = 84;
            // 
            // Unit数
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Unit数.DefaultCellStyle = dataGridViewCellStyle4;
            this.Unit数.HeaderText = "ユニット数";
            this.Unit数.Name = "Unit数";
            this.Unit数.Visible = false;
            this.Unit数.Width = 66;
            // 
            // Slot数
            // 
            this.Slot数.HeaderText = "スロット数";
            this.Slot数.Name = "Slot数";
            this.Slot数.Visible = false;
            this.Slot数.Width = 66;
            // 
            // Slot_データ
            // 
            this.Slot_データ.HeaderText = "Slot_データ";
            this.Slot_データ.Name = "Slot_データ";
            this.Slot_データ.Visible = false;
            this.Slot_データ.Width = 66;
            // 
            // 種別
            // 
            this.種別.HeaderText = "種別";
            this.種別.Name = "種別";
            this.種別.Visible = false;
            // 
            // 送信出力
            // 
            this.送信出力.HeaderText = "送信出力";
            this.送信出力.Name = "送信出力";
            this.送信出力.Visible = false;
            // 
            // CH0ｃｈ
            // 
            this.CH0ｃｈ.HeaderText = "CH0ch";
            this.CH0ｃｈ.Name = "CH0ｃｈ";
            this.CH0ｃｈ.Visible = false;
            // 
            // CH1ch
            // 
            this.CH1ch.HeaderText = "CH1ch";
            this.CH1ch.Name = "CH1ch";
            this.CH1ch.Visible = false;
            // 
            // CH0宛先
            // 
            this.CH0宛先.HeaderText = "CH0宛先";
            this.CH0宛先.Name = "CH0宛先";
            this.CH0宛先.Visible = false;
            // 
            // CH1宛先
            // 
            this.CH1宛先.HeaderText = "CH1宛先";
            this.CH1宛先.Name = "CH1宛先";
            this.CH1宛先.Visible = false;
            // 
            // 中継機経由
            // 
            this.中継機経由.HeaderText = "中継";
            this.中継機経由.Name = "中継機経由";
            this.中継機経由.Visible = false;
            // 
            // 中継機1ID
            // 
            this.中継機1ID.HeaderText = "中継機1 ID";
            this.中継機1ID.Name = "中継機1ID";
            this.中継機1ID.Visible = false;
            // 
            // 中継機2ID
            // 
            this.中継機2ID.HeaderText = "中継機2 ID";
            this.中継機2ID.Name = "中継機2ID";
            this.中継機2ID.Visible = false;
            // 
            // MYNO
            // 
            this.MYNO.HeaderText = "MYNO";
            this.MYNO.Name = "MYNO";
            this.MYNO.Visible = false;
            // 
            // 有無
            // 
            this.有無.FalseValue = "0";
            this.有無.HeaderText = "有効無効";
            this.有無.Name = "有無";
            this.有無.ReadOnly = true;
            this.有無.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.有無.TrueValue = "1";
            this.有無.Width = 40;
            // 
            // 予備1
            // 
            this.予備1.HeaderText = "予備1";
            this.予備1.Name = "予備1";
            this.予備1.Visible = false;
            // 
            // 予備2
            // 
            this.予備2.HeaderText = "予備2";
            this.予備2.Name = "予備2";
            this.予備2.Visible = false;
            // 
            // 予備3
            // 
            this.予備3.HeaderText = "予備3";
            this.予備3.Name = "予備3";
            this.予備3.Visible = false;
            // 
            // IN
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IN.DefaultCellStyle = dataGridViewCellStyle5;
            this.IN.HeaderText = "入力端子総数";
            this.IN.Name = "IN";
            this.IN.Width = 70;
            // 
            // OUT
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OUT.DefaultCellStyle = dataGridViewCellStyle6;
            this.OUT.HeaderText = "出力端子総数";
            this.OUT.Name = "OUT";
            this.OUT.Width = 70;
            // 
            // 出力
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.出力.DefaultCellStyle = dataGridViewCellStyle7;
            this.出力.HeaderText = "出力";
            this.出力.Name = "出力";
            this.出力.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.出力.Width = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 495);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "セル選択 → ダブルクリック：装置情報編集。\r\nセル選択 → 右クリック：装置の追加/削除。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 579);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "無線装置構成名";
            this.label4.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(111, 576);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(216, 25);
            this.textBox1.TabIndex = 6;
            this.textBox1.TabStop = false;
            this.textBox1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(340, 580);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 18);
            this.label5.TabIndex = 7;
            this.label5.Text = "ファイル日付";
            this.label5.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(423, 576);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(140, 25);
            this.textBox2.TabIndex = 8;
            this.textBox2.TabStop = false;
            this.textBox2.Visible = false;
            // 
            // TmpDgv
            // 
            this.TmpDgv.AllowUserToAddRows = false;
            this.TmpDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TmpDgv.Location = new System.Drawing.Point(204, 611);
            this.TmpDgv.Name = "TmpDgv";
            this.TmpDgv.RowTemplate.Height = 21;
            this.TmpDgv.Size = new System.Drawing.Size(47, 30);
            this.TmpDgv.TabIndex = 13;
            this.TmpDgv.TabStop = false;
            this.TmpDgv.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(636, 679);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 52);
            this.button2.TabIndex = 12;
            this.button2.TabStop = false;
            this.button2.Text = "パターン\r\n登録";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // プロジェクト情報DataGridView
            // 
            this.プロジェクト情報DataGridView.AllowUserToAddRows = false;
            this.プロジェクト情報DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.プロジェクト情報DataGridView.Location = new System.Drawing.Point(151, 611);
            this.プロジェクト情報DataGridView.Name = "プロジェクト情報DataGridView";
            this.プロジェクト情報DataGridView.RowTemplate.Height = 21;
            this.プロジェクト情報DataGridView.Size = new System.Drawing.Size(47, 30);
            this.プロジェクト情報DataGridView.TabIndex = 11;
            this.プロジェクト情報DataGridView.TabStop = false;
            this.プロジェクト情報DataGridView.Visible = false;
            // 
            // dGv2_設計設定
            // 
            this.dGv2_設計設定.AllowUserToAddRows = false;
            this.dGv2_設計設定.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv2_設計設定.Location = new System.Drawing.Point(19, 611);
            this.dGv2_設計設定.Name = "dGv2_設計設定";
            this.dGv2_設計設定.RowTemplate.Height = 21;
            this.dGv2_設計設定.Size = new System.Drawing.Size(126, 30);
            this.dGv2_設計設定.TabIndex = 0;
            this.dGv2_設計設定.TabStop = false;
            this.dGv2_設計設定.Visible = false;
            // 
            // Form_00210
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(848, 648);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.TmpDgv);
            this.Controls.Add(this.構成開始);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.プロジェクト情報DataGridView);
            this.Controls.Add(this.dGv2_設計設定);
            this.Controls.Add(this.panel1);
            this.Name = "Form_00210";
            this.Text = "設備ー装置構成";
            this.Load += new System.EventHandler(this.Form_00210_Load);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TmpDgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.プロジェクト情報DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2_設計設定)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Constant key value 100, passed to PutKey by button1_Click.
        /// </summary>
        public int GetKeyReturn()
        {
            return 100;
        }
        /// <summary>
        /// Constant key value 101, passed to PutKey to request a device add.
        /// </summary>
        public int GetKeyEquipAdd() 
        {
            return 101;
        }

        private Label label1;
        private Button B_AutoLink;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 環境設定ToolStripMenuItem;
        private Button 構成開始;
        private Button button2;
        private TextBox textBox1;
        private Label label4;
        private Label label5;
        private TextBox textBox2;
        private DataGridView プロジェクト情報DataGridView;
        private Button B_CHKRST;
        /// <summary>
        /// Device registration grid; public, and passed by reference to the Program.cMainLib and
        /// Program.cDBOpretion helpers.
        /// </summary>
        public DataGridView dGv1;
        private ToolStripMenuItem 追加ToolStripMenuItem;
        private ToolStripMenuItem 削除ToolStripMenuItem;
        private Button button1;
        private ToolTip toolTip1;
        /// <summary>
        /// Hidden grid holding the 配線設計_設定 rows; edited in memory and saved with DataBase_Override.
        /// </summary>
        public DataGridView dGv2_設計設定;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn RFIO装置登録ID;
        private DataGridViewTextBoxColumn 型名;
        private DataGridViewTextBoxColumn 名称;
        private DataGridViewTextBoxColumn 無線ID_1CH;
        private DataGridViewTextBoxColumn 無線ID_2CH;
        private DataGridViewTextBoxColumn Unit数;
        private DataGridViewTextBoxColumn Slot数;
        private DataGridViewTextBoxColumn Slot_データ;
        private DataGridViewTextBoxColumn 種別;
        private DataGridViewTextBoxColumn 送信出力;
        private DataGridViewTextBoxColumn CH0ｃｈ;
        private DataGridViewTextBoxColumn CH1ch;
        private DataGridViewTextBoxColumn CH0宛先;
        private DataGridViewTextBoxColumn CH1宛先;
        private DataGridViewTextBoxColumn 中継機経由;
        private DataGridViewTextBoxColumn 中継機1ID;
        private DataGridViewTextBoxColumn 中継機2ID;
        private DataGridViewTextBoxColumn MYNO;
        private DataGridViewCheckBoxColumn 有無;
        private DataGridViewTextBoxColumn 予備1;
        private DataGridViewTextBoxColumn 予備2;
        private DataGridViewTextBoxColumn 予備3;
        private DataGridViewTextBoxColumn IN;
        private DataGridViewTextBoxColumn OUT;
        private DataGridViewTextBoxColumn 出力;
        public DataGridView TmpDgv;
        private Label label2;
        private Panel panel1;
        private Label label3;
    }
}
