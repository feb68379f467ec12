/*
 * Shows the wiring of a group of eight terminals picked in the main form's tree, and the
 * connections of one of them. DisplayChange finds a level-3 tree node and takes a base MYNO from
 * its name. It fills the eight-row left grid from the 配線設計_設定 view, one row for each MYNO from the
 * base to the base plus 7. The first terminal's direction then sets display mode 3 or 4, and
 * MakeDgvMode1 or MakeDgvMode2 rebuilds the right grid with the connection records linked to that
 * terminal. Clicking a filled left row reruns the current mode's builder for that row's MYNO. Init
 * loads three hidden grids before calling DisplayChange, which indexes rows that the Load handler
 * adds.
 */
namespace RFIO_V100.Forms
{
    using RFIO_V100.Class;
    using RFIO_V100.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_00500 : Form_Base
    {
        private DataGridView dgv_配線登録;
        private DataGridView dgv_配線設定;
        private DataGridView dgv_パターン;
        private IContainer components;
        private DataGridView dGv0;
        private DataGridView dGv1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Starts at 1; DisplayChange sets only 3 or 4, and the click handler acts only in those
        /// modes. The value is also passed to Form_00400 to choose the right grid's column layout.
        /// </summary>
        private int m_DisplayMode = 1;
        /// <summary>
        /// Background colours for input terminals, unfilled rows and output terminals; the Load
        /// handler assigns them again from the same Def.GetColor values.
        /// </summary>
        private Color m_InPColor = Def.GetColor(0x13);
        private Color m_NonColor = Def.GetColor(0x15);
        private Color m_OutPColor = Def.GetColor(20);
        private DataGridViewTextBoxColumn dGV0_MYNO;
        private DataGridViewTextBoxColumn 初期状態;
        private DataGridViewTextBoxColumn 端子名;
        private DataGridViewTextBoxColumn 信号方向;

        public Form_00500()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns whatever the base update returns. An exception raised before that is logged and
        /// shown in a dialog instead of being propagated.
        /// </summary>
        public override int Base_UpDate()
        {
            try
            {
                bool changed = base.ChgFlag != 0;
            }
            catch (Exception exception1)
            {
                Program.cDebugTools.OutputError(exception1.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return base.Base_UpDate();
        }

        private void dGv0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Only rows 0 to 7 hold terminals, and a header click gives -1, so both are ignored.
            // Column 3 is the hidden MYNO column; for a cleared row, Convert.ToInt32 turns its
            // null into 0.
            if (rowIndex >= 0 && rowIndex < 8)
            {
                int myno = Convert.ToInt32(this.dGv0.Rows[rowIndex].Cells[3].Value);
                // Mode 3 was chosen for an input base terminal and mode 4 for an output one, so a
                // click keeps the same kind of listing and changes only the terminal.
                switch (this.m_DisplayMode)
                {
                    case 3:
                        this.MakeDgvMode1(myno);
                        break;

                    case 4:
                        this.MakeDgvMode2(myno);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the 1-based row number right-aligned in the row header, so row index 0 shows "1".
        /// The width is taken from dGv1's RowHeadersWidth less 4 pixels, and the right grid reuses
        /// this handler.
        /// </summary>
        private void dGv0_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int rowNo = e.RowIndex + 1;
            string s = rowNo.ToString();
            Font rowHeadCellFont = e.InheritedRowStyle.Font;
            Color foreColor = e.InheritedRowStyle.ForeColor;
            Rectangle rowBounds = e.RowBounds;
            int left = rowBounds.Left;
            rowBounds = e.RowBounds;
            Rectangle rowHeadBounds = new Rectangle(left, rowBounds.Top, this.dGv1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, s, rowHeadCellFont, rowHeadBounds, foreColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void dGv1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            this.dGv0_RowPostPaint(sender, e);
        }

        public void DisplayChange()
        {
            TreeNode node = Program.cForm1.treeView1.SelectedNode;
            if (node != null)
            {
                int i;
                int level = node.Level;
                // If the selection is not at level 3, walk forward through up to four visible
                // nodes to find one. If the list ends first, nothing is changed. After four steps
                // with no level-3 node, the fourth node reached is used as it is, and only the
                // five-field name check decides whether it is shown.
                if (level != 3)
                {
                    for (i = 0; i < 4; i++)
                    {
                        node = node.NextVisibleNode;
                        if (node == null)
                        {
                            return;
                        }
                        level = node.Level;
                        if (level == 3)
                        {
                            break;
                        }
                    }
                }
                char[] separator = new char[] { ',' };
                // The name must have exactly five comma-separated fields, and field 3 is the base
                // MYNO. For example, "a,b,c,40,d" gives MYNO 40, and the rows cover MYNO 40 to 47.
                string[] fields = node.Name.Split(separator);
                if (fields.Length == 5)
                {
                    int myno = Convert.ToInt32(fields[3]);
                    DataView dv = Program.cDBOpretion.GetDataView("配線設計_設定");
                    for (i = 0; i < 8; i++)
                    {
                        // A registered terminal is one whose 配線設計_登録ID is not '0'. The filter is
                        // rebuilt on the same view for each row, so after the loop the view holds
                        // only the last filter.
                        dv.RowFilter = " 配線設計_登録ID <> '0' AND MYNO = " + (myno + i);
                        // A row is written only when exactly one registered record matches. With
                        // zero or duplicate matches, that row is cleared.
                        if (dv.Count == 1)
                        {
                            this.dGv0.Rows[i].Cells[0].Value = dv[0]["端子名称"].ToString();
                            // An 初期値 of 0 is shown as OFF; any other value is shown as ON.
                            if (Convert.ToInt32(dv[0]["初期値"]) == 0)
                            {
                                this.dGv0.Rows[i].Cells[1].Value = "OFF";
                            }
                            else
                            {
                                this.dGv0.Rows[i].Cells[1].Value = "ON";
                            }
                            // A 方向 of 1 shows 入力 with the input colour; any other value shows 出力
                            // with the output colour.
                            if (Convert.ToInt32(dv[0]["方向"]) == 1)
                            {
                                this.dGv0.Rows[i].Cells[2].Value = "入力";
                                this.dGv0.Rows[i].Cells[0].Style.BackColor = this.m_InPColor;
                            }
                            else
                            {
                                this.dGv0.Rows[i].Cells[2].Value = "出力";
                                this.dGv0.Rows[i].Cells[0].Style.BackColor = this.m_OutPColor;
                            }
                            // Keeps the row's MYNO in the hidden column, where the click handler
                            // reads it back.
                            this.dGv0.Rows[i].Cells[3].Value = myno + i;
                        }
                        else
                        {
                            this.dGv0.Rows[i].Cells[0].Value = null;
                            this.dGv0.Rows[i].Cells[1].Value = null;
                            this.dGv0.Rows[i].Cells[2].Value = null;
                            this.dGv0.Rows[i].Cells[3].Value = null;
                            this.dGv0.Rows[i].Cells[0].Style.BackColor = this.m_NonColor;
                        }
                    }
                    // The base terminal alone decides the mode and the right grid. If it does not
                    // match exactly one registered record, the mode and the right grid stay as
                    // they were.
                    dv.RowFilter = " 配線設計_登録ID <> '0' AND MYNO = " + myno;
                    if (dv.Count == 1)
                    {
                        if (Convert.ToInt32(dv[0]["方向"]) == 1)
                        {
                            this.label2.Visible = true;
                            this.m_DisplayMode = 3;
                            this.MakeDgvMode1(myno);
                        }
                        else
                        {
                            this.label2.Visible = false;
                            this.m_DisplayMode = 4;
                            this.MakeDgvMode2(myno);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three hidden grids and gives them columns from their table definitions,
        /// which Init fills later. The right grid gets its mode-3 layout first. The left grid gets
        /// its 8 rows here and the right grid gets 31, because later code indexes these rows
        /// directly.
        /// </summary>
        private void Form_00500_Load(object sender, EventArgs e)
        {
            base.Icon = Program.Icon_PropertyIcon;
            this.dgv_配線登録 = new DataGridView();
            this.dgv_配線設定 = new DataGridView();
            this.dgv_パターン = new DataGridView();
            Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref this.dgv_配線登録);
            Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref this.dgv_配線設定);
            Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref this.dgv_パターン);
            this.m_InPColor = Def.GetColor(0x13);
            this.m_OutPColor = Def.GetColor(20);
            this.m_NonColor = Def.GetColor(0x15);
            this.dGv0.MultiSelect = false;
            this.dGv0.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Form_00400.MyDispDataGridVewMake(this.dGv1);
            Form_00400.MyDispDataGridVewColumSet(3, ref this.dGv1);
            this.dGv0.Rows.Add(8);
            this.dGv1.Rows.Add(0x1f);
        }

        /// <summary>
        /// Loads the three tables into the hidden grids. If any load returns 0, it stops at once
        /// without refreshing the display. It returns 0 on every path, and the position arguments
        /// are not used.
        /// </summary>
        public override int Init(int x_pos = -1, int y_pos = -1)
        {
            try
            {
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref this.dgv_配線登録) == 0)
                {
                    return 0;
                }
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref this.dgv_配線設定) == 0)
                {
                    return 0;
                }
                if (Program.cDBOpretion.GetDataGrdiView("パターン_登録", ref this.dgv_パターン) == 0)
                {
                    return 0;
                }
                this.DisplayChange();
            }
            catch (Exception exception1)
            {
                Program.cDebugTools.OutputError(exception1.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return 0;
        }

        /// <summary>
        /// Builds the layout. The left grid has four fixed columns, the last of them the hidden
        /// MYNO. The right grid's columns are set later through Form_00400.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dGv1 = new DataGridView();
            this.dGv0 = new DataGridView();
            this.端子名 = new DataGridViewTextBoxColumn();
            this.初期状態 = new DataGridViewTextBoxColumn();
            this.信号方向 = new DataGridViewTextBoxColumn();
            this.dGV0_MYNO = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dGv1).BeginInit();
            ((ISupportInitialize) this.dGv0).BeginInit();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x16e, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x84, 0x12);
            this.label2.TabIndex = 3;
            this.label2.Text = "配線 追加／削除／編集";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x44, 0x12);
            this.label1.TabIndex = 2;
            this.label1.Text = "端子を選択";
            this.dGv1.AllowUserToAddRows = false;
            this.dGv1.AllowUserToDeleteRows = false;
            this.dGv1.AllowUserToResizeRows = false;
            this.dGv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv1.Location = new Point(0x16b, 30);
            this.dGv1.Name = "dGv1";
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dGv1.RowHeadersDefaultCellStyle = style;
            this.dGv1.RowTemplate.Height = 0x15;
            this.dGv1.Size = new Size(520, 430);
            this.dGv1.TabIndex = 1;
            this.dGv1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dGv1_RowPostPaint);
            this.dGv0.AllowUserToAddRows = false;
            this.dGv0.AllowUserToDeleteRows = false;
            this.dGv0.AllowUserToResizeRows = false;
            this.dGv0.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv0.Columns.AddRange(new DataGridViewColumn[] { this.端子名, this.初期状態, this.信号方向, this.dGV0_MYNO });
            this.dGv0.Location = new Point(10, 30);
            this.dGv0.Name = "dGv0";
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dGv0.RowHeadersDefaultCellStyle = style2;
            this.dGv0.RowTemplate.Height = 0x15;
            this.dGv0.Size = new Size(0x157, 0xc4);
            this.dGv0.TabIndex = 0;
            this.dGv0.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dGv0_CellMouseClick);
            this.dGv0.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dGv0_RowPostPaint);
            this.端子名.HeaderText = "端子名";
            this.端子名.Name = "端子名";
            this.端子名.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.端子名.Width = 160;
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.初期状態.DefaultCellStyle = style3;
            this.初期状態.HeaderText = "初期状態";
            this.初期状態.Name = "初期状態";
            this.初期状態.Resizable = DataGridViewTriState.False;
            this.初期状態.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.初期状態.Width = 70;
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.信号方向.DefaultCellStyle = style4;
            this.信号方向.HeaderText = "信号方向";
            this.信号方向.Name = "信号方向";
            this.信号方向.Resizable = DataGridViewTriState.False;
            this.信号方向.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.信号方向.Width = 70;
            this.dGV0_MYNO.HeaderText = "MYNO";
            this.dGV0_MYNO.Name = "dGV0_MYNO";
            this.dGV0_MYNO.Visible = false;
            base.ClientSize = new Size(0x396, 0x288);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dGv1);
            base.Controls.Add(this.dGv0);
            base.Name = "Form_00500";
            base.Load += new EventHandler(this.Form_00500_Load);
            ((ISupportInitialize) this.dGv1).EndInit();
            ((ISupportInitialize) this.dGv0).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Lists connections for an input terminal. It takes records with 配線設計_登録ID '0' whose
        /// OPTION3_STR equals _myno. For each one, it adds a row for every terminal whose MYNO
        /// equals the record's 相手端子, and then pads the grid.
        /// </summary>
        private void MakeDgvMode1(int _myno)
        {
            if (Program.cForm1.treeView1.SelectedNode != null)
            {
                int index;
                int gridRow = 0;
                DataView dataView = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv = Program.cDBOpretion.GetDataView("配線設計_設定");
                // Resets the column layout for the current mode before the old rows are removed.
                Form_00400.MyDispDataGridVewColumSet(this.m_DisplayMode, ref this.dGv1);
                for (index = 0; index < this.dGv1.RowCount; index++)
                {
                    // Disposes the image cell of each existing row before the rows are cleared.
                    this.dGv1.Rows[index].Cells["入力信号検知方向"].Dispose();
                }
                this.dGv1.Rows.Clear();
                // _myno is compared as quoted text because the filter places it in quotes against
                // OPTION3_STR.
                dataView.RowFilter = " 配線設計_登録ID = '0' AND OPTION3_STR = '" + _myno + "'";
                for (index = 0; index < dataView.Count; index++)
                {
                    // At most 30 connection records are read. Each can add one row per matching
                    // terminal, so the row count follows the matches rather than this cap.
                    if (index == 30)
                    {
                        break;
                    }
                    dv.RowFilter = " MYNO = " + Convert.ToInt32(dataView[index]["相手端子"]);
                    for (int i = 0; i < dv.Count; i++)
                    {
                        this.dGv1.Rows.Add(1);
                        // Replaces the detection-direction cell with an image cell holding the
                        // blank image. Every added row gets one, including the padding rows.
                        this.dGv1.Rows[gridRow].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                        this.dGv1.Rows[gridRow].Cells["入力信号検知方向"].Value = Resources.空白;
                        this.dGv1.Rows[gridRow].Cells["端子名称out"].Value = dv[i]["端子名称"];
                        // Fields 12, 13, 15, 16, 17 and 18 of the connection record are read by
                        // position, so these indexes depend on the table's column order. The first
                        // four are also passed to FEvent_Haisen_Set_Property.
                        int para0 = Convert.ToInt32(dataView[index][12]);
                        this.dGv1.Rows[gridRow].Cells["PARA0"].Value = para0;
                        int para1 = Convert.ToInt32(dataView[index][13]);
                        this.dGv1.Rows[gridRow].Cells["PARA1"].Value = para1;
                        int opt0 = Convert.ToInt32(dataView[index][15]);
                        this.dGv1.Rows[gridRow].Cells["OPT0"].Value = opt0.ToString();
                        int opt1 = Convert.ToInt32(dataView[index][0x10]);
                        this.dGv1.Rows[gridRow].Cells["OPT1"].Value = opt1.ToString();
                        int inMyNo = Convert.ToInt32(dataView[index][0x11]);
                        this.dGv1.Rows[gridRow].Cells["入力端子MYNO"].Value = inMyNo.ToString();
                        uint myNo = Convert.ToUInt32(dataView[index][0x12]);
                        this.dGv1.Rows[gridRow].Cells["MYNO"].Value = myNo.ToString();
                        // Field 9 of the partner terminal decides the colour. A value of 1 paints
                        // the five output-side cells in the input colour and passes 1 to
                        // FEvent_Haisen_Set_Property; otherwise it uses the output colour and
                        // passes 0.
                        if (Convert.ToInt32(dv[i][9]) == 1)
                        {
                            this.dGv1.Rows[gridRow].Cells["OutSno"].Style.BackColor = this.m_InPColor;
                            this.dGv1.Rows[gridRow].Cells["OutTno"].Style.BackColor = this.m_InPColor;
                            this.dGv1.Rows[gridRow].Cells["OutFullNo"].Style.BackColor = this.m_InPColor;
                            this.dGv1.Rows[gridRow].Cells["装置名称Out"].Style.BackColor = this.m_InPColor;
                            this.dGv1.Rows[gridRow].Cells["端子名称out"].Style.BackColor = this.m_InPColor;
                            Program.cMainLib.FEvent_Haisen_Set_Property(1, gridRow, para0, para1, opt0, opt1, ref this.dGv1);
                        }
                        else
                        {
                            this.dGv1.Rows[gridRow].Cells["OutSno"].Style.BackColor = this.m_OutPColor;
                            this.dGv1.Rows[gridRow].Cells["OutTno"].Style.BackColor = this.m_OutPColor;
                            this.dGv1.Rows[gridRow].Cells["OutFullNo"].Style.BackColor = this.m_OutPColor;
                            this.dGv1.Rows[gridRow].Cells["装置名称Out"].Style.BackColor = this.m_OutPColor;
                            this.dGv1.Rows[gridRow].Cells["端子名称out"].Style.BackColor = this.m_OutPColor;
                            Program.cMainLib.FEvent_Haisen_Set_Property(0, gridRow, para0, para1, opt0, opt1,ref this.dGv1);
                        }
                        gridRow++;
                    }
                }
                // Pads the grid to 31 rows of blank image cells. If 31 or more rows were added
                // already, nothing is added.
                while (gridRow < 0x1f)
                {
                    this.dGv1.Rows.Add(1);
                    this.dGv1.Rows[gridRow].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                    this.dGv1.Rows[gridRow].Cells["入力信号検知方向"].Value = Resources.空白;
                    gridRow++;
                }
                // Clearing CurrentCell leaves no cell highlighted after the rebuild.
                this.dGv1.CurrentCell = null;
            }
        }

        /// <summary>
        /// The reverse listing for an output terminal. It takes records with 配線設計_登録ID '0' whose
        /// 相手端子 equals _myno, skipping 型名 '*' and '!'. For each one, it lists the terminals whose
        /// MYNO equals the record's OPTION3_STR, with the device name looked up in 配線設計_登録.
        /// </summary>
        private void MakeDgvMode2(int _myno)
        {
            if (Program.cForm1.treeView1.SelectedNode != null)
            {
                int i;
                int gridRow = 0;
                DataView dataView = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView sourceView = Program.cDBOpretion.GetDataView("配線設計_設定");
                Form_00400.MyDispDataGridVewColumSet(this.m_DisplayMode, ref this.dGv1);
                for (i = 0; i < this.dGv1.RowCount; i++)
                {
                    this.dGv1.Rows[i].Cells["入力信号検知方向"].Dispose();
                }
                this.dGv1.Rows.Clear();
                dv.RowFilter = " 配線設計_登録ID = '0' AND 型名 <> '*' AND 型名 <> '!' AND 相手端子 = " + _myno;
                for (i = 0; i < dv.Count; i++)
                {
                    if (i == 30)
                    {
                        break;
                    }
                    sourceView.RowFilter = " MYNO = " + Convert.ToInt32(dv[i]["OPTION3_STR"]);
                    for (int j = 0; j < sourceView.Count; j++)
                    {
                        this.dGv1.Rows.Add(1);
                        this.dGv1.Rows[gridRow].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                        this.dGv1.Rows[gridRow].Cells["入力信号検知方向"].Value = Resources.空白;
                        // The listed terminal's 配線設計_登録ID is used as the key for the RFIO装置登録ID
                        // lookup in the registration view.
                        int deviceId = Convert.ToInt32(sourceView[j]["配線設計_登録ID"]);
                        dataView.RowFilter = " RFIO装置登録ID = " + deviceId;
                        // The device name is written only when exactly one device record matches;
                        // otherwise that cell stays empty.
                        if (dataView.Count == 1)
                        {
                            this.dGv1.Rows[gridRow].Cells["装置名称in"].Value = dataView[0]["名称"].ToString();
                        }
                        this.dGv1.Rows[gridRow].Cells["端子名称in"].Value = sourceView[j]["端子名称"].ToString();
                        int para0 = Convert.ToInt32(dv[i][12]);
                        this.dGv1.Rows[gridRow].Cells["PARA0"].Value = para0;
                        int para1 = Convert.ToInt32(dv[i][13]);
                        this.dGv1.Rows[gridRow].Cells["PARA1"].Value = para1;
                        int opt0 = Convert.ToInt32(dv[i][15]);
                        this.dGv1.Rows[gridRow].Cells["OPT0"].Value = opt0.ToString();
                        int opt1 = Convert.ToInt32(dv[i][0x10]);
                        this.dGv1.Rows[gridRow].Cells["OPT1"].Value = opt1.ToString();
                        int inMyNo = Convert.ToInt32(dv[i][0x11]);
                        this.dGv1.Rows[gridRow].Cells["入力端子MYNO"].Value = inMyNo.ToString();
                        uint myNo = Convert.ToUInt32(dv[i][0x12]);
                        this.dGv1.Rows[gridRow].Cells["MYNO"].Value = myNo.ToString();
                        // In this mode the input-side cells always take the input colour, and
                        // FEvent_Haisen_Set_Property always gets 0.
                        this.dGv1.Rows[gridRow].Cells["装置名称in"].Style.BackColor = this.m_InPColor;
                        this.dGv1.Rows[gridRow].Cells["端子名称in"].Style.BackColor = this.m_InPColor;
                        Program.cMainLib.FEvent_Haisen_Set_Property(0, gridRow, para0, para1, opt0, opt1,ref this.dGv1);
                        gridRow++;
                    }
                }
                while (gridRow < 0x1f)
                {
                    this.dGv1.Rows.Add(1);
                    this.dGv1.Rows[gridRow].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                    this.dGv1.Rows[gridRow].Cells["入力信号検知方向"].Value = Resources.空白;
                    gridRow++;
                }
                this.dGv1.CurrentCell = null;
            }
        }
    }
}
