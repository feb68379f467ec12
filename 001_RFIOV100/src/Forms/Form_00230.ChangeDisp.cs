/*
 * Rebuilds the wiring list grid dGv1 to match the node selected in the main form's tree view, and
 * handles the grid's context-menu actions. ChangeDisp reads the selected node's level and its
 * comma-separated Name. It then sets control visibility, menu enablement and the text boxes,
 * reloads the three backing grids from the database and redraws through the per-level display
 * methods. Grid rows are built by the chain dGv1_DataSet → dGv1_DataSetOne →
 * InpDispPrc/OutpDispPrc, which share a ref write index wp naming the grid row being filled.
 * TransferInfoSet copies the parameters of a displayed connection back into the 配線設計_設定 grid and
 * writes that table to the database; the m_dGvSel value chosen in ChangeDisp sets how strict its
 * row check is.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace RFIO_V100.Forms
{
    public partial class Form_00230 : RFIO_V100.Forms.Form_Base
    {
        /// <summary>
        /// Applies the view for the current tree selection in a fixed order: reset controls, guard
        /// checks, per-level visibility, reload the backing grids, then per-level content. The
        /// grids are reloaded before any display call and before FEvent_HaisenTansiSel, which
        /// receives dgv_配線登録 and dgv_配線設定.
        /// </summary>
        public void ChangeDisp()
        {
            // button3 is hidden and checkBox2 re-enabled before the early returns, so a previous
            // level-5 state is undone; only the level-5 branch changes them again.
            this.button3.Visible = false;
            this.checkBox2.Enabled = true;
            // Nothing is redrawn unless at least one of the two check boxes is ticked.
            if ((this.checkBox1.Checked == false) && (this.checkBox2.Checked == false))
            {
                return;
            }
            if (Program.cForm1.treeView1.SelectedNode == null)
            {
                return;
            }
            String tx;
            tx = Program.cForm1.treeView1.SelectedNode.Name;
            // The node Name must hold exactly five comma-separated fields. For example,
            // "A,B,C,D,0" gives str[1]="B" for textBox3, str[2]="C" for textBox4 at level 5,
            // str[3]="D" for T_MYNO and str[4]="0", which disables the editing menus at levels 3
            // and 5. Any other field count stops here.
            String[] str = tx.Split(',');
            if (str.Length != 5)
            {
                return;
            }
            // textBox4 is shown only at levels 4 and 5; level 5 also forces checkBox1 on and locks
            // checkBox2 off.
            if (Program.cForm1.treeView1.SelectedNode.Level == 4)
            {
                this.textBox4.Visible = true;
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 5)
            {
                this.textBox4.Visible = true;
                this.button3.Visible = true;
                this.checkBox1.Checked = true;
                this.checkBox2.Checked = false;
                this.checkBox2.Enabled = false;
            }
            else
            {
                this.textBox4.Visible = false;
            }

            // Reloads the registration, settings and pattern tables into the backing grids, so
            // later lookups here, in TransferInfoSet and in FEvent_HaisenTansiSel see current
            // data.
            Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref this.dgv_配線登録);
            Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref this.dgv_配線設定);
            Program.cDBOpretion.GetDataGrdiView("パターン_登録", ref this.dgv_パターン);

            RadioBottonLvCheck(Program.cForm1.treeView1.SelectedNode.Level);

            // Level 1 shows the whole list, with the device text taken from the main form's m_TN;
            // m_dGvSel 1 selects the stricter in/out check in TransferInfoSet.
            if (Program.cForm1.treeView1.SelectedNode.Level == 1)
            {
                this.Gb1.Enabled = true;
                this.label1.Text = "配線一覧";
                this.m_dGvSel = 1;
                this.textBox3.Text = Program.cForm1.m_TN.Text;
                this.textBox4.Text = "";
                this.T_MYNO.Text = "";
                this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
                Lv1Disp();
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 2)
            {
                this.Gb1.Enabled = true;
                this.label1.Text = Program.cForm1.treeView1.SelectedNode.Text + "配線一覧";
                this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
                // At level 2 the fields come from the next visible node (the first child when the
                // node is expanded), not from the selection itself. The "端末機" group clears the
                // text boxes instead of using those fields.
                TreeNode Node = Program.cForm1.treeView1.SelectedNode.NextVisibleNode;
                String st = Node.Name;
                String[] str1 = st.Split(',');
                if (Program.cForm1.treeView1.SelectedNode.Text == "端末機")
                {
                    this.m_dGvSel = 1;
                    this.textBox3.Text = "";
                    this.textBox4.Text = "";
                    this.T_MYNO.Text = "";
                    Lv2TanmatukiDisp();
                }
                else
                {
                    this.m_dGvSel = 1;
                    this.textBox3.Text = str1[1];
                    this.textBox4.Text = "";
                    this.T_MYNO.Text = str1[3];
                    Lv2SeigyokiiDisp();
                }
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 3)
            {
                this.Gb1.Enabled = true;
                this.label1.Text = Program.cForm1.treeView1.SelectedNode.Parent.Text + "配線一覧";
                // A trailing "0" field disables toolStripMenuItem1, whose handler triggers the
                // write-back in TransferInfoSet.
                if (str[4] == "0")
                {
                    this.toolStripMenuItem1.Enabled = false;
                }
                else
                {
                    this.toolStripMenuItem1.Enabled = true;

                }
                this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
                this.m_dGvSel = 1;
                this.textBox3.Text = str[1];
                this.textBox4.Text = "";
                this.T_MYNO.Text = str[3];
                Lv3Disp();
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 4)
            {
                // Levels 4 and 5 lock Gb1 with Rb2 forced on and set m_dGvSel to 0, so
                // TransferInfoSet then requires only an output terminal name.
                this.Gb1.Enabled = false;
                this.Rb2.Checked = true;
                this.label1.Text = Program.cForm1.treeView1.SelectedNode.Parent.Parent.Text + "配線一覧 ";
                this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
                this.m_dGvSel = 0;
                this.textBox3.Text = str[1];
                this.textBox4.Text = Program.cForm1.treeView1.SelectedNode.Text;
                this.T_MYNO.Text = str[3];
                Lv4Disp();
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 5)
            {
                this.Gb1.Enabled = false;
                this.Rb2.Checked = true;
                this.label1.Text = Program.cForm1.treeView1.SelectedNode.Parent.Parent.Parent.Text + "配線";
                // A trailing "0" disables the three editing items of contextMenuStrip1; level 5 is
                // the only level that attaches contextMenuStrip1 to the grid.
                if (str[4] == "0")
                {
                    this.出力端子追加ToolStripMenuItem1.Enabled = false;
                    this.削除ToolStripMenuItem.Enabled = false;
                    this.出力制御登録ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.出力端子追加ToolStripMenuItem1.Enabled = true;
                    this.削除ToolStripMenuItem.Enabled = true;
                    this.出力制御登録ToolStripMenuItem.Enabled = true;
                }
                this.dGv1.ContextMenuStrip = this.contextMenuStrip1;
                this.m_dGvSel = 0;
                this.textBox3.Text = str[1];
                this.textBox4.Text = str[2];
                this.T_MYNO.Text = str[3];
                Lv5Disp();
                // One-shot request flag: it is cleared before the call, so the terminal-selection
                // action runs once, after Lv5Disp has redrawn dGv1.
                if (m_haisen_request == 1)
                {
                    m_haisen_request = 0;
                    Program.cMainLib.FEvent_HaisenTansiSel(ref this.dGv1, this.dgv_配線登録, ref this.dgv_配線設定, this.textBox3, this.T_MYNO);
                }
            }
            else
            {
                // Level 0 and any level above 5 fall back to the full list, as at level 1, but the
                // context menu is attached after ReDisplay.
                this.Gb1.Enabled = true;
                this.label1.Text = "配線一覧";
                this.m_dGvSel = 1;
                this.textBox3.Text = Program.cForm1.m_TN.Text;
                this.textBox4.Text = "";
                this.T_MYNO.Text = "";
                ReDisplay();
                this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
            }
            // m_DisTreeMove is cleared on every path that gets this far; the early returns above
            // leave it as it was.
            m_DisTreeMove = 0;
        }
        private void RadioBottonLvCheck(int _Lv)
        {
        }
        /// <summary>
        /// Ignores an empty grid; any exception is only logged, with no message box, unlike the
        /// other handlers here.
        /// </summary>
        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.dGv1.RowCount != 0)
                {
                    TransferInfoSet(sender, 1);
                }
            }
            catch (Exception e1)
            {
                Program.cDebugTools.OutputError(e1.Message);
            }
        }
        /// <summary>
        /// Kind is passed through to FEvent_CellDoubleClick, and a zero result from that call
        /// cancels the write-back.
        /// </summary>
        public void TransferInfoSet(object sender, int Kind)
        {
            try
            {
                int row_sel;
                String OutPutMenu ="";
                String InPutMenu ="";
                // Needs a current cell; without one the exception goes to the catch below, which
                // logs it and shows the error box.
                row_sel = this.dGv1.CurrentCell.RowIndex;
                if (this.dGv1["端子名称out", row_sel].Value != null)
                    OutPutMenu = Convert.ToString(this.dGv1["端子名称out", row_sel].Value);
                InPutMenu = Convert.ToString(this.dGv1["端子名称in", row_sel].Value);

                // A row whose output terminal name is null or "" is rejected with a warning.
                if (this.dGv1["端子名称out", row_sel].Value == null)
                {
                    MessageBox.Show("信号元と伝達先が登録されている行を選択してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (this.dGv1["端子名称out", row_sel].Value.ToString() == "")
                {
                    MessageBox.Show("信号元と伝達先が登録されている行を選択してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Because the output name is already known to be non-empty here, this check stops
                // silently only when m_dGvSel is 1 and the input name is empty.
                if ((m_dGvSel == 1) && ((OutPutMenu == "") || (InPutMenu == "")))
                {
                    return;
                }
                int CatChk = Program.cMainLib.FEvent_CellDoubleClick(sender, this, ref this.dGv1, ref this.dgv_配線登録, ref this.dgv_配線設定, this.textBox3, this.T_MYNO, m_dGvSel, Kind);
                if (CatChk == 0)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // A grid row's MYNO is the MYNO of its connection record in 配線設計_設定, as set by
                // InpDispPrc. For example, row MYNO 7 matches the first settings row with MYNO 7,
                // and only that row is updated.
                UInt32 d1 = Convert.ToUInt32(this.dGv1["MYNO", row_sel].Value);
                for (int i = 0; i < this.dgv_配線設定.RowCount; i++)
                {
                    UInt32 d2 = Convert.ToUInt32(this.dgv_配線設定["MYNO", i].Value);
                    if (d1 == d2)
                    {
                        // PARA0/PARA1 go back as integers into PARAM1/PARAM2 and OPT0/OPT1 as
                        // strings into OPTION1_STR/OPTION2_STR, the reverse of the mapping
                        // InpDispPrc uses to fill the row.
                        this.dgv_配線設定["PARAM1", i].Value = Convert.ToInt32(this.dGv1["PARA0", row_sel].Value);
                        this.dgv_配線設定["PARAM2", i].Value = Convert.ToInt32(this.dGv1["PARA1", row_sel].Value);
                        this.dgv_配線設定["OPTION1_STR", i].Value = this.dGv1["OPT0", row_sel].Value.ToString();
                        this.dgv_配線設定["OPTION2_STR", i].Value = this.dGv1["OPT1", row_sel].Value.ToString();
                        break;
                    }
                }
                // Writes back the settings grid from row 0 to Count, even when no row matched.
                Program.cDBOpretion.DataBase_Override("配線設計_設定", this.dgv_配線設定, 0, this.dgv_配線設定.Rows.Count, 0);
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Placed after the try/catch so the wait cursor is reset even when an exception was
            // caught.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Moves the tree view cursor to the input terminal of the current row, using its input
        /// terminal name and 入力端子MYNO; an empty 入力端子MYNO converts to 0.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dGv1.RowCount != 0)
                {
                    int row_sel = this.dGv1.CurrentCell.RowIndex;
                    String OutPutMenu = "";
                    String InPutMenu = "";
                    if (this.dGv1["端子名称out", row_sel].Value != null)
                        OutPutMenu = Convert.ToString(this.dGv1["端子名称out", row_sel].Value);
                    InPutMenu = Convert.ToString(this.dGv1["端子名称in", row_sel].Value);
                    int MyNo = Convert.ToInt32(this.dGv1["入力端子MYNO", row_sel].Value);
                    Program.cMainLib.TreeViewCursorPosition(InPutMenu, MyNo);
                }
            }
            catch (Exception e1)
            {
                Program.cDebugTools.OutputError(e1.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Each Lv*Disp method only calls ReDisplay; the per-level differences are applied in
        /// ChangeDisp before the call.
        /// </summary>
        private void Lv1Disp()
        {
            ReDisplay();
        }
        /// <summary>
        /// Enables or disables the three contextMenuStrip1 editing items and toolStripMenuItem1
        /// together.
        /// </summary>
        private void ToolStrinpEnableSet(bool _en_ds)
        {
            this.出力端子追加ToolStripMenuItem1.Enabled = _en_ds;
            this.削除ToolStripMenuItem.Enabled = _en_ds;
            this.出力制御登録ToolStripMenuItem.Enabled = _en_ds;
            this.toolStripMenuItem1.Enabled = _en_ds;
        }

        private void Lv2SeigyokiiDisp()
        {
            ReDisplay();
        }
        private void Lv2TanmatukiDisp()
        {
            ReDisplay();
        }
        private void Lv3Disp()
        {
            ReDisplay();
        }
        private void Lv4Disp()
        {
            ReDisplay();
        }
        private void Lv5Disp()
        {
            ReDisplay();
        }
        /// <summary>
        /// Passes each usable terminal in dv on to dGv1_DataSetOne, with wp as the shared row index
        /// that the callees advance. Rows named "!" or "*" are always skipped. Sel picks the
        /// direction: 0 and 2 keep only 方向 1, 1 and 3 keep only 方向 0, 4 and 5 keep both, and any
        /// other Sel adds nothing. For example, with Sel 1 a row of 方向 1 is skipped and a row of 方向
        /// 0 is passed on.
        /// </summary>
        private void dGv1_DataSet(DataView dv, String SName, ref int wp, int Sel)
        {
            try
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    String tx;
                    tx = dv[i]["名称"].ToString();
                    int dire;
                    dire = Convert.ToInt32(dv[i]["方向"]);
                    int myno;
                    myno = Convert.ToInt32(dv[i]["MYNO"]);
                    if ((tx != "!") && (tx != "*"))
                    {
                        switch (Sel)
                        {
                            case 0:     //信号先一覧 信号元が入力
                                if (dire != 1)
                                {
                                    // This continue belongs to the for loop, not the switch, so
                                    // the row is skipped.
                                    continue;
                                }
                               dGv1_DataSetOne(myno, ref wp, Sel);
                                break;
                            case 1:     //信号元一覧 信号先が出力
                                if (dire != 0)
                                {
                                    continue;
                                }
                                dGv1_DataSetOne(myno, ref wp, Sel);
                                break;
                            case 2:     //信号元一覧 信号先が入力
                                if (dire != 1)
                                {
                                    continue;
                                }
                                dGv1_DataSetOne(myno, ref wp, Sel);
                                break;
                            case 3:     //信号先一覧 信号先が出力
                                if (dire != 0)
                                {
                                    continue;
                                }
                                dGv1_DataSetOne(myno, ref wp, Sel);
                                break;
                            case 4:     //信号元一覧
                                dGv1_DataSetOne(myno, ref wp, Sel);
                                break;

                            case 5:     //信号先一覧
                                dGv1_DataSetOne(myno, ref wp, Sel);
                                break;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rechecks the terminal against the settings table. Only rows with a non-zero 配線設計_登録ID
        /// and a real name count, and the first match's direction picks the handler: Sel 0/2 call
        /// InpDispPrc only for 方向 1, Sel 1/3 call OutpDispPrc only for 方向 0, and Sel 4 or any other
        /// value choose by direction (1 → input, otherwise output).
        /// </summary>
        private void dGv1_DataSetOne(Int32 MyNo, ref int wp, int Sel)
        {
            DataView dv = null;
            dv = Program.cDBOpretion.GetDataView("配線設計_設定");
            String tx = "配線設計_登録ID <> '0' AND MYNO = " + MyNo + " AND 名称 <> '*' AND 名称 <> '!'";
            dv.RowFilter = tx;
            // A terminal that is not registered adds no rows and leaves wp unchanged.
            if (dv.Count == 0)
            {
                return;
            }
            int dire = Convert.ToInt32(dv[0]["方向"]);
            if ((Sel == 0) || (Sel == 2))
            {
                if (dire == 1)
                {
                    InpDispPrc(MyNo, ref wp, Sel);
                }
            }
            else if ((Sel == 1) || (Sel == 3))
            {
                if (dire == 0)
                {
                    OutpDispPrc(MyNo, ref wp, Sel);
                }
            }
            else if (Sel == 4)
            {
                if (dire == 1)
                {
                    InpDispPrc(MyNo, ref wp, Sel);
                }
                else
                {
                    OutpDispPrc(MyNo, ref wp, Sel);
                }
            }
            else
            {
                if (dire == 1)
                {
                    InpDispPrc(MyNo, ref wp, Sel);
                }
                else
                {
                    OutpDispPrc(MyNo, ref wp, Sel);
                }
            }
        }
        /// <summary>
        /// Adds grid rows for terminal MyNo and for each connection that points to it. Every cell
        /// write targets row wp right after Rows.Add(), so wp is expected to be the index of the
        /// newly appended row.
        /// </summary>
        private void InpDispPrc(Int32 MyNo, ref int wp, int Sel)
        {
            try
            {
                DataView dv1 = null;
                DataView dv2 = null;
                DataView dv3 = null;
                DataView dv4 = null;
                String tx;
                // dv1 holds the terminal's own settings row, dv2 its device record, dv3 the
                // connection records that point to it, and dv4 each partner terminal in turn.
                dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                dv2 = Program.cDBOpretion.GetDataView("配線設計_登録");
                dv3 = Program.cDBOpretion.GetDataView("配線設計_設定");
                dv4 = Program.cDBOpretion.GetDataView("配線設計_設定");
                Program.cDBOpretion.GetDataView("配線設計_登録");

                tx = "MYNO = " + MyNo + " AND 名称 <> '*' AND 名称 <> '!'";
                dv1.RowFilter = tx;
                if (dv1.Count == 0) {
                    return;
                }
                // The terminal's 配線設計_登録ID leads to the device record with the same RFIO装置登録ID,
                // whose 名称 fills the device-name column.
                int d = Convert.ToInt32(dv1[0]["配線設計_登録ID"]);
                tx = "RFIO装置登録ID = " + d + " AND 名称 <> '*' ";
                dv2.RowFilter = tx;
                if (dv2.Count == 0)
                {
                    return;
                }
                // Connection records are settings rows with 配線設計_登録ID '0' whose OPTION3_STR holds
                // MyNo; each names a partner in 相手端子 and carries PARAM1/2 and OPTION1/2_STR.
                tx = "配線設計_登録ID = '0' AND OPTION3_STR = " + MyNo + " AND 名称 <> '*' AND 名称 <> '!' ";
                dv3.RowFilter = tx;

                // This first row is added before the loop and is reused by the first connection;
                // each later connection adds its own row.
                this.dGv1.Rows.Add();
                int dire = Convert.ToInt32(dv1[0]["方向"]);
                // Direction 1 fills the "in" side columns in m_InPColor; any other direction fills
                // the "out" side in m_OutPColor.
                if (dire == 1)
                {
                    this.dGv1["装置名称in", wp].Style.BackColor = m_InPColor;
                    this.dGv1["端子名称in", wp].Style.BackColor = m_InPColor;
                    this.dGv1["InSno", wp].Style.BackColor = m_InPColor;
                    this.dGv1["InTno", wp].Style.BackColor = m_InPColor;
                    this.dGv1["InFullNo", wp].Style.BackColor = m_InPColor;
                    this.dGv1["装置名称in", wp].Value = dv2[0]["名称"].ToString();
                    this.dGv1["端子名称in", wp].Value = dv1[0]["端子名称"].ToString();
                    this.dGv1["ID", wp].Value = "";
                    this.dGv1["入力端子MYNO", wp].Value = MyNo;
                }
                else
                {
                    this.dGv1["装置名称out", wp].Style.BackColor = m_OutPColor;
                    this.dGv1["端子名称out", wp].Style.BackColor = m_OutPColor;
                    this.dGv1["OutSno", wp].Style.BackColor = m_OutPColor;
                    this.dGv1["OutTno", wp].Style.BackColor = m_OutPColor;
                    this.dGv1["OutFullNo", wp].Style.BackColor = m_OutPColor;
                    this.dGv1["装置名称out", wp].Value = dv2[0]["名称"].ToString();
                    this.dGv1["端子名称out", wp].Value = dv1[0]["端子名称"].ToString();
                    this.dGv1["ID", wp].Value = "";
                    this.dGv1["出力端子MYNO", wp].Value = MyNo;
                }
                this.dGv1["変化設定", wp].Value = "";
                this.dGv1["動作設定", wp].Value = "";
                this.dGv1["禁止設定", wp].Value = "";
                this.dGv1["パターン", wp].Value = "";
                for (int i = 0; i < dv3.Count; i++)
                {
                    int aite = Convert.ToInt32(dv3[i]["相手端子"]);
                    dv4 = Program.cDBOpretion.GetDataView("配線設計_設定");
                    tx = "MYNO = " + aite;
                    dv4.RowFilter = tx;
                    if (dv4.Count != 0)
                    {
                        int d1 = Convert.ToInt32(dv4[0]["方向"]);
                        String d2 = dv4[0]["端子名称"].ToString();

                        if (i != 0)
                        {
                            this.dGv1.Rows.Add();
                        }
                        // In connection rows the terminal is always written to the "in" columns;
                        // only its colour shows its direction.
                        if (dire == 1)
                        {
                            this.dGv1["装置名称in", wp].Style.BackColor = m_InPColor;
                            this.dGv1["端子名称in", wp].Style.BackColor = m_InPColor;
                            this.dGv1["InSno", wp].Style.BackColor = m_InPColor;
                            this.dGv1["InTno", wp].Style.BackColor = m_InPColor;
                            this.dGv1["InFullNo", wp].Style.BackColor = m_InPColor;
                        }
                        else
                        {
                            this.dGv1["装置名称in", wp].Style.BackColor = m_OutPColor;
                            this.dGv1["端子名称in", wp].Style.BackColor = m_OutPColor;
                            this.dGv1["InSno", wp].Style.BackColor = m_OutPColor;
                            this.dGv1["InTno", wp].Style.BackColor = m_OutPColor;
                            this.dGv1["InFullNo", wp].Style.BackColor = m_OutPColor;
                        }
                        this.dGv1["装置名称in", wp].Value = dv2[0]["名称"].ToString();
                        this.dGv1["端子名称in", wp].Value = dv1[0]["端子名称"].ToString();

                        String S_Name = "";
                        String M_Name = "";
                        // A partner counts only if it has a non-zero registration ID and a real
                        // name. An unregistered partner leaves the row with just the terminal
                        // side, and wp moves to the next row.
                        tx = "配線設計_登録ID <> '0' AND 名称 <> '*' AND 名称 <> '!' AND MYNO = " + aite;
                        dv4.RowFilter = tx;
                        if (dv4.Count == 0)
                        {
                            wp = wp + 1;
                        }
                        else
                        {

                            int ID;
                            ID = Convert.ToInt32(dv4[0]["配線設計_登録ID"]);
                            // GetS_M_Name looks up names from the partner's registration ID;
                            // M_Name is shown as the partner device.
                            Program.cMainLib.GetS_M_Name(ID, ref S_Name, ref M_Name);
                            this.dGv1["装置名称out", wp].Value = M_Name;
                            this.dGv1["端子名称out", wp].Value = dv4[0]["端子名称"].ToString();
                            this.dGv1["ID", wp].Value = Convert.ToUInt32(dv4[0]["配線設計_登録ID"]);
                            this.dGv1["出力端子MYNO", wp].Value = Convert.ToInt32(dv3[i]["相手端子"]);
                            int pa1 = Convert.ToInt32(dv3[i]["PARAM1"]);
                            this.dGv1["PARA0", wp].Value = pa1;
                            int pa2 = Convert.ToInt32(dv3[i]["PARAM2"]);
                            this.dGv1["PARA1", wp].Value = pa2;
                            // The OPTION strings are parsed as integers, so a non-numeric value
                            // throws and ends up in the catch.
                            int p1 = Convert.ToInt32(dv3[i]["OPTION1_STR"]);
                            this.dGv1["OPT0", wp].Value = p1.ToString();
                            int p2 = Convert.ToInt32(dv3[i]["OPTION2_STR"]);
                            this.dGv1["OPT1", wp].Value = p2.ToString();
                            this.dGv1["入力端子MYNO", wp].Value = MyNo.ToString();
                            // Stores the connection record's MYNO, which TransferInfoSet uses to
                            // find the record again.
                            this.dGv1["MYNO", wp].Value = dv3[i]["MYNO"].ToString();

                            Program.cMainLib.番号セット(wp, this.dGv1["装置名称in", wp].Value.ToString(), this.dGv1["端子名称in", wp].Value.ToString(), this.dGv1["装置名称out", wp].Value.ToString(), this.dGv1["端子名称out", wp].Value.ToString(), ref this.dGv1, this.dgv_配線登録);
                            // The partner side is coloured by its own direction, and the same flag
                            // (1 input, 0 output) is passed to FEvent_Haisen_Set_Property together
                            // with the four parameters.
                            if (Convert.ToInt32(dv4[0]["方向"]) == 1)
                            {
                                this.dGv1["OutSno", wp].Style.BackColor = m_InPColor;
                                this.dGv1["OutTno", wp].Style.BackColor = m_InPColor;
                                this.dGv1["OutFullNo", wp].Style.BackColor = m_InPColor;
                                this.dGv1["装置名称out", wp].Style.BackColor = m_InPColor;
                                this.dGv1["端子名称out", wp].Style.BackColor = m_InPColor;
                                Program.cMainLib.FEvent_Haisen_Set_Property(1, wp, pa1, pa2, p1, p2, ref this.dGv1);
                            }
                            else
                            {
                                this.dGv1["OutSno", wp].Style.BackColor = m_OutPColor;
                                this.dGv1["OutTno", wp].Style.BackColor = m_OutPColor;
                                this.dGv1["OutFullNo", wp].Style.BackColor = m_OutPColor;
                                this.dGv1["装置名称out", wp].Style.BackColor = m_OutPColor;
                                this.dGv1["端子名称out", wp].Style.BackColor = m_OutPColor;
                                Program.cMainLib.FEvent_Haisen_Set_Property(0, wp, pa1, pa2, p1, p2, ref this.dGv1);
                            }
                            wp = wp + 1;
                        }
                    }
                }
                // With no connection records, the row added before the loop gets the terminal MYNO
                // and numbering with an empty partner side, then wp moves past it.
                if (dv3.Count == 0)
                {
                    this.dGv1["入力端子MYNO", wp].Value = MyNo;
                    Program.cMainLib.番号セット(wp, this.dGv1["装置名称in", wp].Value.ToString(), this.dGv1["端子名称in", wp].Value.ToString(), "", "", ref this.dGv1, this.dgv_配線登録);
                    wp = wp + 1;
                }
                // Dgv1_Delete_Set runs once after the rows for each terminal are written.
                Dgv1_Delete_Set();
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
   }
}
