/*
 * Shows, in the main grid dGv1, the wiring of the device or terminal picked in the main form's
 * tree, built from the 配線設計_登録 and 配線設計_設定 views that Program.cDBOpretion supplies. Load builds
 * the grid's columns and three hidden helper grids. Init fills the helper grids and calls
 * DisplayChange, which reads the selected node and picks one of three modes. Each mode first shows
 * and orders its own columns, then disposes the old image cells, clears the rows and rebuilds them
 * by chaining RowFilter lookups from a terminal to its partner terminal and device. m_DisplayMode
 * carries the chosen mode from DisplayChange into MakeDgvMode2 and MakeDgvMode3.
 */
using System.Windows.Forms;
using System.Drawing;
using RFIO_V100.Class;
using System;
using System.Data;
using RFIO_V100.Properties;

namespace RFIO_V100.Forms
{
    public partial class Form_00400 : Form_Base
    {
        

        /// <summary>
        /// The last mode set by DisplayChange; MakeDgvMode2 and MakeDgvMode3 pass it to
        /// MyDispDataGridVewColumSet, so it must be assigned before either of them runs.
        /// </summary>
        private int m_DisplayMode = 1;
 
        /// <summary>
        /// Back colours for input, output and unused cells; set here when the form is built and
        /// read again in Load, so the grid-building methods use Load's values.
        /// </summary>
        private Color m_InPColor = Def.GetColor((int)Def.EnumColor.PC_IN);
        private Color m_OutPColor = Def.GetColor((int)Def.EnumColor.PC_OUT);
        private Color m_NonColor = Def.GetColor((int)Def.EnumColor.PC_非使用);

        /** コンストラクタ
         * @param None
         * @return None
         */
        public Form_00400()
        {
            // Creates dGv1 and hooks Load and RowPostPaint, so dGv1 exists but has no columns
            // until Load runs.
            InitializeComponent();
        }

        /** 起動時ロード
         * @param None
         * @return None
         */
        private void Form_00400_Load(object sender, EventArgs e)
        {
            // Any failure while setting up is logged and shown in a dialog rather than thrown, so
            // the form can open with a partly built grid.
            try
            {
                Icon = Program.Icon_PropertyIcon;
                // These three grids are never added to Controls; they only hold the column layout,
                // and Init fills them with data from the same three tables.
                dgv_配線登録 = new DataGridView();
                dgv_配線設定 = new DataGridView();
                dgv_パターン = new DataGridView();
                // The table names passed here must match the ones Init passes to GetDataGrdiView
                // for the same grids.
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref dgv_配線登録);
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref dgv_配線設定);
                Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref dgv_パターン);

                
                m_InPColor = Def.GetColor((int)Def.EnumColor.PC_IN);
                m_OutPColor = Def.GetColor((int)Def.EnumColor.PC_OUT);
                m_NonColor = Def.GetColor((int)Def.EnumColor.PC_非使用);

                // Columns must exist before MyDispDataGridVewColumSet looks them up by name, so
                // this call has to come first.
                MyDispDataGridVewMake(dGv1);
                MyDispDataGridVewColumSet(1, ref this.dGv1);

                // Starts with myno 0 and no selection, so the grid stays empty unless a 配線設計_登録
                // row has MYNO 0 (MakeDgvMode1 returns once the device lookup fails).
                MakeDgvMode1(0);

                
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the stack trace is dropped.
                Program.cDebugTools.OutputError((ex).Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /** DataGridView テンプレート
         * @param DataGridView _dgv
         * @return None
         */
        public static void MyDispDataGridVewMake(DataGridView _dgv)
        {
            // Adds 24 text columns by name and header text; several headers repeat (装置番号, 端子連番,
            // 信号連番, 装置名称), so code always looks columns up by name. The 入力信号検知方向 cells are later
            // swapped for image cells, one row at a time.
            _dgv.Columns.Add("装置名称in", "装置名称");
            _dgv.Columns.Add("端子名称in", "入力端子名称");
            _dgv.Columns.Add("InSno", "装置番号");
            _dgv.Columns.Add("InTno", "端子連番");
            _dgv.Columns.Add("InFullNo", "信号連番");
            _dgv.Columns.Add("dummy", "");
            _dgv.Columns.Add("OutSno", "装置番号");
            _dgv.Columns.Add("OutTno", "端子連番");
            _dgv.Columns.Add("OutFullNo", "信号連番");
            _dgv.Columns.Add("装置名称out", "装置名称");
            _dgv.Columns.Add("端子名称out", "出力端子名称");
            _dgv.Columns.Add("ID", "ID");
            _dgv.Columns.Add("入力端子MYNO", "入力端子MYNO");
            _dgv.Columns.Add("出力端子MYNO", "相手端子MYNO");
            _dgv.Columns.Add("PARA0", "PARA0");
            _dgv.Columns.Add("PARA1", "PARA1");
            _dgv.Columns.Add("OPT0", "OPT0");
            _dgv.Columns.Add("OPT1", "OPT1");
            _dgv.Columns.Add("入力信号検知方向", "入力信号検知方向");
            _dgv.Columns.Add("変化設定", "変化設定");
            _dgv.Columns.Add("動作設定", "動作設定");
            _dgv.Columns.Add("禁止設定", "禁止設定");
            _dgv.Columns.Add("パターン", "パターン");
            _dgv.Columns.Add("MYNO", "MYNO");

            // Widths are set only for columns that some mode shows or might show; MYNO keeps the
            // default width because it is always hidden.
            _dgv.Columns["装置名称in"].Width = 90;
            _dgv.Columns["端子名称in"].Width = 130;
            _dgv.Columns["InSno"].Width = 60;
            _dgv.Columns["InTno"].Width = 60;
            _dgv.Columns["InFullNo"].Width = 40;
            _dgv.Columns["dummy"].Width = 5;

            _dgv.Columns["OutSno"].Width = 45;
            _dgv.Columns["OutTno"].Width = 45;
            _dgv.Columns["OutFullNo"].Width = 40;

            _dgv.Columns["装置名称out"].Width = 90;
            _dgv.Columns["端子名称out"].Width = 130;

            _dgv.Columns["ID"].Width = 100;
            _dgv.Columns["入力端子MYNO"].Width = 100;
            _dgv.Columns["出力端子MYNO"].Width = 100;
            _dgv.Columns["PARA0"].Width = 100;
            _dgv.Columns["PARA1"].Width = 100;
            _dgv.Columns["OPT0"].Width = 100;
            _dgv.Columns["OPT1"].Width = 100;


            _dgv.Columns["入力信号検知方向"].Width = 60;
            _dgv.Columns["変化設定"].Width = 90;
            _dgv.Columns["動作設定"].Width = 90;
            _dgv.Columns["禁止設定"].Width = 90;
            _dgv.Columns["パターン"].Width = 90;

            // Centred alignment is set on both the cell style and the header cell, so the header
            // text lines up with the values below it.
            _dgv.Columns["変化設定"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["変化設定"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["動作設定"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["動作設定"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["禁止設定"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["禁止設定"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

           

            _dgv.Columns["入力信号検知方向"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _dgv.Columns["入力信号検知方向"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Sorting is turned off for every column; a user sort would reorder rows whose
            // position is tied to the row number drawn in dGv1_RowPostPaint.
            foreach (DataGridViewColumn col in _dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Only one whole row can be selected at a time.
            _dgv.MultiSelect= false;
            _dgv.SelectionMode= DataGridViewSelectionMode.FullRowSelect;

            // dummy acts as a narrow visual gap between the input and output halves, so its width
            // of 5 is locked against resizing.
            _dgv.Columns["dummy"].Resizable = DataGridViewTriState.False;
            _dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

        }

        /** DataGridView列設定
         * @param int _mode_no
         * @param DataGridView _dgv
         * @return None
         */
        public static void MyDispDataGridVewColumSet(int _mode_no, ref DataGridView _dgv)
        {
            // Every column first gets a fixed DisplayIndex and then gets hidden, so each call
            // starts from the same layout whatever the previous mode left behind. The case below
            // then shows only its subset, and the DisplayIndex values it sets reorder just those
            // columns.
            _dgv.Columns["装置名称in"].DisplayIndex = 0;
            _dgv.Columns["端子名称in"].DisplayIndex = 1;
            _dgv.Columns["InSno"].DisplayIndex = 2;
            _dgv.Columns["InTno"].DisplayIndex = 3;
            _dgv.Columns["InFullNo"].DisplayIndex = 4;
            _dgv.Columns["dummy"].DisplayIndex = 5;
            _dgv.Columns["OutSno"].DisplayIndex = 6;
            _dgv.Columns["OutTno"].DisplayIndex = 7;
            _dgv.Columns["OutFullNo"].DisplayIndex = 8;
            _dgv.Columns["装置名称out"].DisplayIndex = 9;
            _dgv.Columns["端子名称out"].DisplayIndex = 10;
            _dgv.Columns["ID"].DisplayIndex = 11;
            _dgv.Columns["入力端子MYNO"].DisplayIndex = 12;
            _dgv.Columns["出力端子MYNO"].DisplayIndex = 13;
            _dgv.Columns["PARA0"].DisplayIndex = 14;
            _dgv.Columns["PARA1"].DisplayIndex = 15;
            _dgv.Columns["OPT0"].DisplayIndex = 16;
            _dgv.Columns["OPT1"].DisplayIndex = 17;
            _dgv.Columns["入力信号検知方向"].DisplayIndex = 18;
            _dgv.Columns["変化設定"].DisplayIndex = 19;
            _dgv.Columns["動作設定"].DisplayIndex = 20;
            _dgv.Columns["禁止設定"].DisplayIndex = 21;
            _dgv.Columns["パターン"].DisplayIndex = 22;

            _dgv.Columns["装置名称in"].Visible = (false);
            _dgv.Columns["端子名称in"].Visible = (false);
            _dgv.Columns["InSno"].Visible = (false);
            _dgv.Columns["InTno"].Visible = (false);
            _dgv.Columns["InFullNo"].Visible = (false);
            _dgv.Columns["dummy"].Visible = (false);
            _dgv.Columns["OutSno"].Visible = (false);
            _dgv.Columns["OutTno"].Visible = (false);
            _dgv.Columns["OutFullNo"].Visible = (false);
            _dgv.Columns["装置名称out"].Visible = (false);
            _dgv.Columns["端子名称out"].Visible = (false);
            _dgv.Columns["ID"].Visible = (false);
            _dgv.Columns["入力端子MYNO"].Visible = (false);
            _dgv.Columns["出力端子MYNO"].Visible = (false);
            _dgv.Columns["PARA0"].Visible = (false);
            _dgv.Columns["PARA1"].Visible = (false);
            _dgv.Columns["OPT0"].Visible = (false);
            _dgv.Columns["OPT1"].Visible = (false);
            _dgv.Columns["入力信号検知方向"].Visible = (false);
            _dgv.Columns["変化設定"].Visible = (false);
            _dgv.Columns["動作設定"].Visible = (false);
            _dgv.Columns["禁止設定"].Visible = (false);
            _dgv.Columns["パターン"].Visible = (false);
            _dgv.Columns["MYNO"].Visible = (false);

            // A mode number matching no case leaves every column hidden and the grid size
            // unchanged.
            switch (_mode_no)
            {
                case (int)Def.EnumDisplayMode.取出し:

                    _dgv.Columns["装置名称in"].Visible = (true);
                    _dgv.Columns["端子名称in"].Visible = (true);
                    _dgv.Columns["dummy"].Visible = (true);
                    _dgv.Columns["装置名称out"].Visible = (true);
                    _dgv.Columns["端子名称out"].Visible = (true);
                    _dgv.Columns["入力信号検知方向"].Visible = (true);
                    _dgv.Columns["変化設定"].Visible = (true);
                    _dgv.Columns["動作設定"].Visible = (true);
                    _dgv.Columns["禁止設定"].Visible = (true);


                    // In this mode the detection-direction arrow sits between the input terminal
                    // and the dummy gap, followed by the output side and the three setting
                    // columns.
                    _dgv.Columns["装置名称in"].DisplayIndex = 0;
                    _dgv.Columns["端子名称in"].DisplayIndex = 1;
                    _dgv.Columns["入力信号検知方向"].DisplayIndex = 2;
                    _dgv.Columns["dummy"].DisplayIndex = 3;
                    _dgv.Columns["装置名称out"].DisplayIndex = 4;
                    _dgv.Columns["端子名称out"].DisplayIndex = 5;
                    _dgv.Columns["変化設定"].DisplayIndex = 6;
                    _dgv.Columns["動作設定"].DisplayIndex = 7;
                    _dgv.Columns["禁止設定"].DisplayIndex = 8;



                    // The width of each mode is matched to the total width of its visible columns;
                    // for example 835 here against 526 and 521 for the two narrower single-sided
                    // modes.
                    _dgv.Size = (new Size(835, 530));
                    break;
                case (int)Def.EnumDisplayMode.出し側 :

                    _dgv.Columns["入力信号検知方向"].Visible = (true);
                    _dgv.Columns["dummy"].Visible = (true);
                    _dgv.Columns["端子名称out"].Visible = (true);
                    _dgv.Columns["変化設定"].Visible = (true);
                    _dgv.Columns["動作設定"].Visible = (true);
                    _dgv.Columns["禁止設定"].Visible = (true);


                    // Only one side of the link is shown here, so the partner terminal name goes
                    // into 端子名称out while the device name columns stay hidden.
                    _dgv.Columns["入力信号検知方向"].DisplayIndex = 0;
                    _dgv.Columns["dummy"].DisplayIndex = 1;
                    _dgv.Columns["端子名称out"].DisplayIndex = 2;
                    _dgv.Columns["変化設定"].DisplayIndex = 3;
                    _dgv.Columns["動作設定"].DisplayIndex = 4;
                    _dgv.Columns["禁止設定"].DisplayIndex = 5;

                    _dgv.Size = (new Size(526, 530));
                    break;
                case (int)Def.EnumDisplayMode.受取り :

                    _dgv.Columns["端子名称in"].Visible = (true);
                    _dgv.Columns["入力信号検知方向"].Visible = (true);
                    _dgv.Columns["変化設定"].Visible = (true);
                    _dgv.Columns["動作設定"].Visible = (true);
                    _dgv.Columns["禁止設定"].Visible = (true);


                    // DisplayIndex starts at 1 because 装置名称in, which is hidden in this mode, still
                    // holds index 0 from the reset above.
                    _dgv.Columns["入力信号検知方向"].DisplayIndex = 1;
                    _dgv.Columns["端子名称in"].DisplayIndex = 2;
                    _dgv.Columns["変化設定"].DisplayIndex = 3;
                    _dgv.Columns["動作設定"].DisplayIndex = 4;
                    _dgv.Columns["禁止設定"].DisplayIndex = 5;

                    _dgv.Size = (new Size(521, 530));
                    break;

            }

        }

        /** エディット同期
         * @param None
         * @return int
         */
        public override int Base_UpDate()
        {
            // SaveData is called only when ChgFlag is non-zero. An exception is caught here so
            // that base.Base_UpDate still runs.
            try
            {
                if (ChgFlag != 0)
                {
                    SaveData();
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError((ex).Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return base.Base_UpDate();
        }

        /** 初期化
         * @param int x_pos = -1
         * @param int y_pos = -1
         * @return int
         */
        public override System.Int32 Init(int x_pos = -1, int y_pos = -1)
        {

            try
            {
                // Each helper grid is filled from its table; if any fill returns 0, Init stops
                // there without refreshing dGv1.
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref dgv_配線登録) == 0) { return 0; }
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref dgv_配線設定) == 0) { return 0; }
                if (Program.cDBOpretion.GetDataGrdiView("パターン_登録", ref dgv_パターン) == 0) { return 0; }

                // With no tree selection the grid keeps whatever it last showed.
                if (Program.cForm1.treeView1.SelectedNode != null)
                {
                    DisplayChange();
                }
                

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError((ex).Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Every path through Init returns 0, including the early exits and the exception path.
            return 0;


            
        }
        /** 配線モード切り替え
         * @param None
         * @return None
         */
        public void DisplayChange()
        {
            // Defaults used when no node is selected: 取出し mode with myno 0, which gives an empty
            // grid unless a device has MYNO 0.
            int mode = (int)Def.EnumDisplayMode.取出し;
            int myno = 0;
            


            TreeNode tn;
            int lv;

            // This view is passed to GetTansiDirection, which replaces its RowFilter.
            DataView dv_kairo = Program.cDBOpretion.GetDataView("配線設計_設定");
            if (Program.cForm1.treeView1.SelectedNode != null)
            {
                tn = Program.cForm1.treeView1.SelectedNode;
                lv = tn.Level;                  // レベル取得
                string 回路情報 = tn.Name;
                // The node Name is a comma-separated record; anything other than exactly 5 fields
                // returns with the grid left as it was, and the MYNO field is read by position
                // through Def.EnumVIEW_SELECT.
                string[] items = 回路情報.Split(',');
                if (items.Length != 5) { return; }
                // Levels 0 and 1 list a whole device; deeper nodes are single terminals, and the
                // mode for them depends on the terminal's direction.
                if ((lv == 0) || (lv == 1))
                {
                    mode = (int)Def.EnumDisplayMode.取出し;
                    // Convert.ToInt32 throws on a non-numeric MYNO field, and the exception
                    // reaches the caller's catch block.
                    myno = Convert.ToInt32(items[(int)Def.EnumVIEW_SELECT.MYNO]);

                }
                else
                {

                    myno = Convert.ToInt32(items[(int)Def.EnumVIEW_SELECT.MYNO]);

                    // For example, a terminal whose single matching row has 方向 = 1 gives 出し側. Any
                    // other 方向 gives 受取り, and a lookup with zero or several matches also gives
                    // 出し側, because GetTansiDirection then returns its default.
                    if (GetTansiDirection(dv_kairo, myno) == (int)Def.EnumKairoIO.端子_出力)
                    {
                        mode = (int)Def.EnumDisplayMode.出し側;
                   
                    }
                    else
                    {
                        mode = (int)Def.EnumDisplayMode.受取り;
                    }
                }
            }

            // m_DisplayMode is assigned before each build call, because MakeDgvMode2 and
            // MakeDgvMode3 read it to choose the column layout.
            switch (mode)
            {
                case (int)Def.EnumDisplayMode.取出し:
                    m_DisplayMode = mode;
                    MakeDgvMode1(myno);
                    break;
                case (int)Def.EnumDisplayMode.出し側:
                    m_DisplayMode = mode;
                    MakeDgvMode2(myno);
                    break;
                case (int)Def.EnumDisplayMode.受取り:
                    m_DisplayMode = mode;
                    MakeDgvMode3(myno);
                    break;
            }



            return;
        }

        /** 取出しモード作成
         * @param int _myno
         * @return None
         */
        private void MakeDgvMode1(int _myno)
        {


            // The literal 1 is passed here, not m_DisplayMode, so this layout is applied whatever
            // mode was stored before.
            MyDispDataGridVewColumSet(1, ref this.dGv1);

            int ix;



            //***** 保持しているImegeを削除しないとリソース枯渇してエラー出る *****
            if (dGv1.RowCount != 0)
            {
                for (ix = 0; ix < dGv1.RowCount; ix++)
                {
                    this.dGv1.Rows[ix].Cells["入力信号検知方向"].Dispose();
                }
            }
            // Rows are rebuilt from scratch each time, so rowIndex below is also the index of the
            // row just added.
            dGv1.Rows.Clear();

            int rowIndex = 0;

            // Each lookup needs its own view, because the loops below nest and every level changes
            // its view's RowFilter; sharing a view would overwrite the filter of an outer loop
            // while it is being read.
            DataView dv_kiki = Program.cDBOpretion.GetDataView("配線設計_登録");

            DataView dv_kairo1 = Program.cDBOpretion.GetDataView("配線設計_設定");
            DataView dv_kairo2 = Program.cDBOpretion.GetDataView("配線設計_設定");
            DataView dv_kairo3 = Program.cDBOpretion.GetDataView("配線設計_設定");

            DataView dv_kiki2 = Program.cDBOpretion.GetDataView("配線設計_登録");

            int _id = 0;
            string _name = null;

            // Finds the device whose MYNO matches, taking the first match only, and keeps its name
            // and RFIO装置登録ID.
            for (ix = 0; ix < dv_kiki.Count; ix++)
            {
                if (Convert.ToInt32(dv_kiki[ix]["MYNO"]) == _myno)
                {
                    _name = dv_kiki[ix]["名称"].ToString();
                    _id = Convert.ToInt32(dv_kiki[ix]["RFIO装置登録ID"]);
                    break;
                }

            }

            // An unknown MYNO leaves the grid cleared and empty.
            if (_name == null) { return; }
            string _kikiName = _name;


            // Selects this device's terminals, leaving out rows whose 型名 is '*' or '!'.
            string filter = " 配線設計_登録ID = '" + _id + "'" +
                " AND 型名 <> '*'" +
                " AND 型名 <> '!'";

            dv_kairo1.RowFilter = filter;


            for (ix = 0; ix < dv_kairo1.Count; ix++)
            {
                _name = dv_kairo1[ix]["端子名称"].ToString();

                // Each device terminal is matched by name against rows with 配線設計_登録ID '0'. Quotes
                // in the name are doubled so they stay inside the filter's string literal. Each
                // match becomes one grid row, so one terminal name can produce several rows, or
                // none.
                filter = " 配線設計_登録ID = '0'" +
                " AND 型名 <> '*'" +
                " AND 型名 <> '!'" +
                " AND 端子名称 = '" + _name.Replace("'", "''") + "' ";
                dv_kairo2.RowFilter = filter;

                for (int i = 0; i < dv_kairo2.Count; i++)
                {





                    // Adds a single row at the end; the next line replaces its direction cell with
                    // an image cell so it can hold the Resources.空白 picture.
                    dGv1.Rows.Add(1);    // 行追加
                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"].Value = Resources.空白;  // 入力信号の方向を矢印(ImegeCell)に変更

                    // The device name comes from the 配線設計_登録 row matched above.
                    dGv1.Rows[rowIndex].Cells["装置名称in"].Value = _kikiName;
                    dGv1.Rows[rowIndex].Cells["端子名称in"].Value = dv_kairo2[i]["端子名称"].ToString();

                    // Values are read by column position in 配線設計_設定, so these indexes depend on
                    // that table keeping its column order.
                    dGv1.Rows[rowIndex].Cells["ID"].Value = Convert.ToUInt32(dv_kairo2[i][0]);
                    dGv1.Rows[rowIndex].Cells["出力端子MYNO"].Value = Convert.ToInt32(dv_kairo2[i][14]); //  元の端子IDのDataviewのIndex

                    dGv1.Rows[rowIndex].Cells["装置名称in"].Style.BackColor = m_InPColor;       // 入力信号を判定する
                    dGv1.Rows[rowIndex].Cells["端子名称in"].Style.BackColor = m_InPColor;

                    dGv1.Rows[rowIndex].Cells["InSno"].Style.BackColor = m_InPColor;
                    dGv1.Rows[rowIndex].Cells["InTno"].Style.BackColor = m_InPColor;
                    dGv1.Rows[rowIndex].Cells["InFullNo"].Style.BackColor = m_InPColor;

                    // sno, tno, opt0 and opt1 are both stored in hidden columns and passed to
                    // FEvent_Haisen_Set_Property below, so the two must stay consistent.
                    int sno = Convert.ToInt32(dv_kairo2[i][12]);
                    dGv1.Rows[rowIndex].Cells["PARA0"].Value = sno;
                    int tno = Convert.ToInt32(dv_kairo2[i][13]);
                    dGv1.Rows[rowIndex].Cells["PARA1"].Value = tno;
                    int opt0 = Convert.ToInt32(dv_kairo2[i][15]);
                    dGv1.Rows[rowIndex].Cells["OPT0"].Value = opt0.ToString();
                    int opt1 = Convert.ToInt32(dv_kairo2[i][16]);
                    dGv1.Rows[rowIndex].Cells["OPT1"].Value = opt1.ToString();

                    int my1 = Convert.ToInt32(dv_kairo2[i][17]);
                    dGv1.Rows[rowIndex].Cells["入力端子MYNO"].Value = my1.ToString();
                    uint my2 = Convert.ToUInt32(dv_kairo2[i][18]);
                    dGv1.Rows[rowIndex].Cells["MYNO"].Value = my2.ToString();

                    // The partner names start empty and are filled only if both lookups below find
                    // exactly one row; a missing or ambiguous partner leaves them blank.
                    dGv1.Rows[rowIndex].Cells["装置名称out"].Value = "";
                    dGv1.Rows[rowIndex].Cells["端子名称out"].Value = "";

                    filter = " MYNO = " + Convert.ToInt32(dv_kairo2[i]["相手端子"]);

                    dv_kairo3.RowFilter = filter;  // 相手側の端子情報を取得
                    if (dv_kairo3.Count == 1)
                    {

                        // The partner terminal's 配線設計_登録ID is used as the RFIO装置登録ID of its
                        // device, which supplies the device name.
                        int ira1_2 = Convert.ToInt32(dv_kairo3[0]["配線設計_登録ID"]);
                        filter = " RFIO装置登録ID = " + ira1_2;

                        dv_kiki2.RowFilter = filter;  // 相手側の端子情報を取得

                        if (dv_kiki2.Count == 1)
                        {
                            dGv1.Rows[rowIndex].Cells["装置名称out"].Value = dv_kiki2[0]["名称"].ToString();
                            dGv1.Rows[rowIndex].Cells["端子名称out"].Value = dv_kairo3[0]["端子名称"].ToString();
                        }
                    }


                    // The three setting cells are cleared here before FEvent_Haisen_Set_Property
                    // is called with this row index and the grid.
                    dGv1.Rows[rowIndex].Cells["変化設定"].Value = "";
                    dGv1.Rows[rowIndex].Cells["動作設定"].Value = "";
                    dGv1.Rows[rowIndex].Cells["禁止設定"].Value = "";

                    // The direction in column 9 sets both the colour of the output-side cells and
                    // the flow value passed on, INPUT or OUTPUT.
                    if (Convert.ToInt32(dv_kairo2[i][9]) == (int)Def.EnumDATAFLOW.INPUT)
                    {
                        dGv1.Rows[rowIndex].Cells["OutSno"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["OutTno"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["OutFullNo"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["装置名称Out"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["端子名称out"].Style.BackColor = m_InPColor;

                         Program.cMainLib.FEvent_Haisen_Set_Property((int)Def.EnumDATAFLOW.INPUT, rowIndex, sno, tno, opt0, opt1, ref dGv1);
                    }
                    else
                    {
                        dGv1.Rows[rowIndex].Cells["OutSno"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["OutTno"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["OutFullNo"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["装置名称Out"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["端子名称out"].Style.BackColor = m_OutPColor;
                        Program.cMainLib.FEvent_Haisen_Set_Property((int)Def.EnumDATAFLOW.OUTPUT, rowIndex, sno, tno, opt0, opt1, ref dGv1);

                    }
                    rowIndex++;

                }

            }
        }

        /** 出し側モード作成
         * @param int _myno
         * @return None
         */
        private void MakeDgvMode2(int _myno)
        {

            // Returns before touching the grid, so the earlier rows stay if the selection is gone.
            if (Program.cForm1.treeView1.SelectedNode == null) { return; }


            int rowIndex=0;


            DataView dv_kairo2 = Program.cDBOpretion.GetDataView("配線設計_設定");     // 出力Indexを一時格納するのに使用
            DataView dv_kairo3 = Program.cDBOpretion.GetDataView("配線設計_設定");     // 出力Indexを一時格納するのに使用


            MyDispDataGridVewColumSet(m_DisplayMode, ref this.dGv1);

            //***** 保持しているImegeを削除しないとリソース枯渇してエラー出る *****
            for (int i = 0; i < dGv1.RowCount; i++)
            {
                this.dGv1.Rows[i].Cells["入力信号検知方向"].Dispose();
            }

            dGv1.Rows.Clear();

            // Selects rows with 配線設計_登録ID '0' whose OPTION3_STR equals this terminal's MYNO,
            // compared as a quoted string.
            string filter = " 配線設計_登録ID = '0'" +
                " AND OPTION3_STR = '" + _myno + "'";



            dv_kairo2.RowFilter = filter;
            for (int ira = 0; ira < dv_kairo2.Count; ira++)
            {
                // At most 30 source rows are processed; any rows past that are left out.
                if (ira == 30) { break; }
            
                // Each source row is followed through its 相手端子 to the partner rows with that MYNO;
                // each partner match adds one grid row.
                filter = " MYNO = " + Convert.ToInt32(dv_kairo2[ira]["相手端子"]);

                dv_kairo3.RowFilter = filter;

                for (int i = 0; i < dv_kairo3.Count; i++)
                {

                    dGv1.Rows.Add(1);    // 行追加

                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"].Value = Resources.空白;  // 入力信号の方向を矢印(ImegeCell)に変更

                    // The partner terminal name is shown, while the parameters below come from the
                    // source row in dv_kairo2, not from the partner.
                    dGv1.Rows[rowIndex].Cells["端子名称out"].Value = dv_kairo3[i]["端子名称"];  // 出力モードでは出力側に自分の端子名称ないから出力名称に登録


                    int sno = Convert.ToInt32(dv_kairo2[ira][12]);
                    dGv1.Rows[rowIndex].Cells["PARA0"].Value = sno;
                    int tno = Convert.ToInt32(dv_kairo2[ira][13]);
                    dGv1.Rows[rowIndex].Cells["PARA1"].Value = tno;
                    int opt0 = Convert.ToInt32(dv_kairo2[ira][15]);
                    dGv1.Rows[rowIndex].Cells["OPT0"].Value = opt0.ToString();
                    int opt1 = Convert.ToInt32(dv_kairo2[ira][16]);
                    dGv1.Rows[rowIndex].Cells["OPT1"].Value = opt1.ToString();

                    int my1 = Convert.ToInt32(dv_kairo2[ira][17]);
                    dGv1.Rows[rowIndex].Cells["入力端子MYNO"].Value = my1.ToString();
                    uint my2 = Convert.ToUInt32(dv_kairo2[ira][18]);
                    dGv1.Rows[rowIndex].Cells["MYNO"].Value = my2.ToString();

                    // Colour and flow come from the partner row's column 9, not from the source
                    // row.
                    if (Convert.ToInt32(dv_kairo3[i][9]) == (int)Def.EnumDATAFLOW.INPUT)
                    {
                        dGv1.Rows[rowIndex].Cells["OutSno"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["OutTno"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["OutFullNo"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["装置名称Out"].Style.BackColor = m_InPColor;
                        dGv1.Rows[rowIndex].Cells["端子名称out"].Style.BackColor = m_InPColor;
                        Program.cMainLib.FEvent_Haisen_Set_Property((int)Def.EnumDATAFLOW.INPUT, rowIndex, sno, tno, opt0, opt1, ref dGv1);
                    }
                    else
                    {
                        dGv1.Rows[rowIndex].Cells["OutSno"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["OutTno"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["OutFullNo"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["装置名称Out"].Style.BackColor = m_OutPColor;
                        dGv1.Rows[rowIndex].Cells["端子名称out"].Style.BackColor = m_OutPColor;
                        Program.cMainLib.FEvent_Haisen_Set_Property((int)Def.EnumDATAFLOW.OUTPUT, rowIndex, sno, tno, opt0, opt1, ref dGv1);
                    }
                    rowIndex++;
                }

            }

            // DGVの背景が無いと格好つかないので空白行を表示する
            for (int j = rowIndex; j < 31; j++)
            {
                dGv1.Rows.Add(1);    // 行追加
                dGv1.Rows[rowIndex].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                dGv1.Rows[rowIndex].Cells["入力信号検知方向"].Value = Resources.空白;  // 入力信号の方向を矢印(ImegeCell)に変更
                rowIndex++;
            }

            // Clears the current cell so no row appears selected after the rebuild.
            dGv1.CurrentCell = null;

        }

        /** 受取側モード作成
         * @param int _myno
         * @return None
         */
        private void MakeDgvMode3(int _myno)
        {
            // Returns before touching the grid when nothing is selected, keeping the earlier rows.
            if (Program.cForm1.treeView1.SelectedNode == null) { return; }

            int rowIndex = 0;


            DataView dv_kiki2 = Program.cDBOpretion.GetDataView("配線設計_登録");

            DataView dv_kairo1 = Program.cDBOpretion.GetDataView("配線設計_設定");
            DataView dv_kairo2 = Program.cDBOpretion.GetDataView("配線設計_設定");

            MyDispDataGridVewColumSet(m_DisplayMode, ref this.dGv1);

            //***** 保持しているImegeを削除しないとリソース枯渇してエラー出る *****
            for (int i = 0; i < dGv1.RowCount; i++)
            {
                this.dGv1.Rows[i].Cells["入力信号検知方向"].Dispose();
            }
            dGv1.Rows.Clear();

            // Selects the rows whose 相手端子 points at this terminal, that is, the senders into it,
            // leaving out 型名 '*' and '!'.
            string filter = " 配線設計_登録ID = '0'" +
                " AND 型名 <> '*'" +
                " AND 型名 <> '!'" +
                " AND 相手端子 = " + _myno;

            dv_kairo1.RowFilter = filter;

            for (int ira = 0; ira < dv_kairo1.Count; ira++)
            {

                // Same 30-source-row limit as in MakeDgvMode2.
                if (ira == 30) { break; }

                // The sender row's OPTION3_STR is used as a MYNO to find the sender's own terminal
                // row, whose 配線設計_登録ID then gives the device name.
                filter = " MYNO = " + Convert.ToInt32(dv_kairo1[ira]["OPTION3_STR"]);

                dv_kairo2.RowFilter = filter;

                for (int i = 0; i < dv_kairo2.Count; i++)
                {

                    dGv1.Rows.Add(1);    // 行追加
                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                    dGv1.Rows[rowIndex].Cells["入力信号検知方向"].Value = Resources.空白;  // 入力信号の方向を矢印(ImegeCell)に変更

                    int id = Convert.ToInt32(dv_kairo2[i]["配線設計_登録ID"]);

                    filter = " RFIO装置登録ID = " + id;
                    dv_kiki2.RowFilter = filter;


                    // The device name is filled only when exactly one device matches; otherwise
                    // the cell stays empty.
                    if (dv_kiki2.Count == 1)
                    { dGv1.Rows[rowIndex].Cells["装置名称in"].Value = dv_kiki2[0]["名称"].ToString(); }

                    dGv1.Rows[rowIndex].Cells["端子名称in"].Value = dv_kairo2[i]["端子名称"].ToString();

                    // Parameters come from the sender row in dv_kairo1, not from the terminal row
                    // found in dv_kairo2.
                    int sno = Convert.ToInt32(dv_kairo1[ira][12]);
                    dGv1.Rows[rowIndex].Cells["PARA0"].Value = sno;
                    int tno = Convert.ToInt32(dv_kairo1[ira][13]);
                    dGv1.Rows[rowIndex].Cells["PARA1"].Value = tno;
                    int opt0 = Convert.ToInt32(dv_kairo1[ira][15]);
                    dGv1.Rows[rowIndex].Cells["OPT0"].Value = opt0.ToString();
                    int opt1 = Convert.ToInt32(dv_kairo1[ira][16]);
                    dGv1.Rows[rowIndex].Cells["OPT1"].Value = opt1.ToString();

                    int my1 = Convert.ToInt32(dv_kairo1[ira][17]);
                    dGv1.Rows[rowIndex].Cells["入力端子MYNO"].Value = my1.ToString();
                    uint my2 = Convert.ToUInt32(dv_kairo1[ira][18]);
                    dGv1.Rows[rowIndex].Cells["MYNO"].Value = my2.ToString();

                    dGv1.Rows[rowIndex].Cells["装置名称in"].Style.BackColor = m_InPColor;
                    dGv1.Rows[rowIndex].Cells["端子名称in"].Style.BackColor = m_InPColor;

                    // Every row in this mode is passed the OUTPUT flow, with no check of the
                    // direction column.
                    Program.cMainLib.FEvent_Haisen_Set_Property((int)Def.EnumDATAFLOW.OUTPUT, rowIndex, sno, tno, opt0, opt1, ref dGv1);


                    rowIndex++;

                }

            }

            // DGVの背景が無いと格好つかないので空白行を表示する
            for (int j = rowIndex; j < 31; j++)
            {
                dGv1.Rows.Add(1);    // 行追加
                dGv1.Rows[rowIndex].Cells["入力信号検知方向"] = new DataGridViewImageCell();
                dGv1.Rows[rowIndex].Cells["入力信号検知方向"].Value = Resources.空白;  // 入力信号の方向を矢印(ImegeCell)に変更
                rowIndex++;
            }

            dGv1.CurrentCell = null;
        }

        /** データ保存
         * @param None
         * @return None
         */
        private void SaveData()
        {



        }

        private void t_TGRdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {


        }


        /// <summary>
        /// Draws a 1-based row number in the row header after each row is painted; for example row
        /// index 0 shows "1".
        /// </summary>
        private void dGv1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int rowNumber = e.RowIndex + 1;

            // 行番号を描画するための矩形
            String rowIdx = (rowNumber.ToString());
            Font defaultFont = e.InheritedRowStyle.Font;
            Color defaultForeColor = e.InheritedRowStyle.ForeColor;
            // The box spans the row header width less 4 pixels, so right-aligned numbers keep a
            // small gap from the first cell.
            Rectangle rtRow = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dGv1.RowHeadersWidth - 4, e.RowBounds.Height);
            // Uses the row's inherited font and fore colour, so the numbers match the cell text.
            TextRenderer.DrawText(e.Graphics, rowIdx, defaultFont, rtRow, defaultForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

        }

        /** 方向検索
         * @param DataView dv
         * @param int myno
         * @return int 0:IN 1:OUT
         */
        public int GetTansiDirection(DataView dv, int myno)
        {

            // Output is the default result, returned when the lookup does not find exactly one
            // row.
            int ret = (int)Def.EnumKairoIO.端子_出力;


            // Only terminals that belong to a registered device (配線設計_登録ID not '0') with this MYNO
            // are looked at.
            string filter = " 配線設計_登録ID <> '0'" +
                " AND MYNO = " + myno;

            // This replaces the RowFilter of the view the caller passed in, and the filter stays
            // set after the method returns.
            dv.RowFilter = filter;




            if (dv.Count == 1)
            {

                // A 方向 value of 1 means output; any other value is treated as input.
                if (Convert.ToInt32(dv[0]["方向"]) == 1) //DateViewの方向が出力（１）なら
                {
                    ret = (int)Def.EnumKairoIO.端子_出力;
                }
                else
                {
                    ret = (int)Def.EnumKairoIO.端子_入力;
                }

            }
            return ret;

        }


    }
}
