/*
 * Edits the names and initial ON/OFF states of the eight terminals (ports) of one unit and slot of
 * a registered device. Init loads the tables 配線設計_登録 and 配線設計_設定 into two hidden grids through
 * Program.cDBOpretion. ChangeDisp then reads the main window's selected tree node, works out the
 * device, unit and slot, and fills the visible eight-row grid dGv2 through Get_TermInfo. Edits are
 * caught by SubndEdit and Base_UpDate, which record them in m_CmpData, m_CmpInitData and the
 * per-row change flags and set ChgFlag. Base_UpDate then calls SaveData, which writes the rows
 * back through Set_TermInfo and DataBase_Override and renames the label in the main tree. Most row
 * loops index rows 0 to 7 directly, so dGv2 must hold exactly eight rows, and only ChangeDisp
 * creates them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

//配線リスト登録
using System.Data.OleDb;
using System.Data.Common;

namespace RFIO_V100.Forms
{
    public partial class Form_00220 : Form_Base
    {
        #region 情報
        /// <summary>
        /// TOUROKU_MAX sizes the node arrays below. UNIT_MAX and SLOT_MAX also bound the
        /// name-matching loops in treeView1_AfterSelect, so only "Unit1" to "Unit30" and "Slot1" to
        /// "Slot10" can be recognised there.
        /// </summary>
        public const int TOUROKU_MAX = 32;
        public const int UNIT_MAX = 30;
        public const int SLOT_MAX = 10;



        /// <summary>
        /// The arrays are sized from the constants above; GNode alone holds 32 × 30 × 10 = 9600
        /// node references.
        /// </summary>
        TreeNode Root = new TreeNode();
        TreeNode[] CRoot = new TreeNode[TOUROKU_MAX];
        TreeNode[,] GRoot = new TreeNode[UNIT_MAX, SLOT_MAX];
        TreeNode[, ,] GNode = new TreeNode[TOUROKU_MAX, UNIT_MAX, SLOT_MAX];


        /// <summary>
        /// These are the 1-based unit and slot currently shown in dGv2. ChangeDisp,
        /// treeView1_AfterSelect and MakeTreeView set them, and SaveData uses them to pick which
        /// 配線設計_設定 rows to write.
        /// </summary>
        int m_Unit_No;
        int m_Slot_No;
        /// <summary>
        /// SaveData looks up 配線設計_登録 by 名称 equal to this value to find the device ID, so it must
        /// match the name of the device being shown.
        /// </summary>
        string m_Touroku;//登録名称
        /// <summary>
        /// Each entry holds the last accepted terminal name for one row (0–7). A new entry is
        /// compared against it to detect a change and becomes the old name for a rename. SaveData
        /// does nothing while entry 0 is an empty string.
        /// </summary>
        string[] m_CmpData;
        /// <summary>
        /// Holds the last accepted 初期状態 text per row ("ON", "OFF" or "-"), compared in SubndEdit
        /// and Base_UpDate.
        /// </summary>
        string[] m_CmpInitData;//初期データ比較用
        /// <summary>
        /// Row index of the cell last processed by SubndEdit.
        /// </summary>
        int m_Row;
        /// <summary>
        /// Set per row when a name changes. Set_TermInfo reads and clears bNameChg to decide
        /// whether ID-0 rows carrying the old name must be renamed too.
        /// </summary>
        bool[] bNameChg;  //データが変更された
        bool[] bInitChg;  //データが変更された

        /// <summary>
        /// Background colours that Get_TermInfo applies to the 端子名称 cell according to the direction
        /// read from the table.
        /// </summary>
        Color m_InPColor;                   //入力端子　　　　　
        Color m_OutPColor;                  //出力端子　　　　　　

        /// <summary>
        /// While this is 0, treeView1_AfterSelect saves pending edits through Base_UpDate before
        /// loading another slot; any other value skips that save.
        /// </summary>
        int m_DisTreeMove;
        /// <summary>
        /// True until the first Init call. The first call only sets the tree display options, and
        /// later calls expand all nodes instead.
        /// </summary>
        bool b_bggin = true;

        /// <summary>
        /// SubndEdit sets this, or Base_UpDate for a cell still in edit mode, before m_CmpData is
        /// overwritten. Base_UpDate and Set_TermInfo use it to find labels and rows that still
        /// carry the old name.
        /// </summary>
        string old_tansi_name_str;  // 変更前の端子名称
        /// <summary>
        /// Last root node added by MakeTreeView.
        /// </summary>
        TreeNode m_top;
        /// <summary>
        /// One entry per 配線設計_登録 row, indexed like the sorted grid. MakeTreeView resizes it to the
        /// row count, and rows with MYNO 0 leave their entry null.
        /// </summary>
        TreeNode[] m_node;
        #endregion

        /// <summary>
        /// The per-row arrays have eight entries to match the eight rows of dGv2. ChgFlag,
        /// inherited from Form_Base, starts at 0 so nothing is saved until an edit is made.
        /// </summary>
        public Form_00220()
        {
            m_CmpData = new string[8];
            m_CmpInitData = new string[8];
            bNameChg = new bool[8];
            bInitChg = new bool[8];
            m_InPColor = Color.LightCyan;
            m_OutPColor = Color.Cornsilk;
            m_node = new TreeNode[64];
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
            this.ChgFlag = 0;

        }

        /// <summary>
        /// Centres the header text of dGv2. Like most methods here, it logs any exception through
        /// Program.cDebugTools and shows a generic error box instead of rethrowing.
        /// </summary>
        private void Form_00220_Load(object sender, EventArgs e)
        {
            try
            {
                dGv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region　更新表示処理　【Display】
        /// <summary>
        /// Has an empty body and always returns 0.
        /// </summary>
        public override int Display(int _update = 0)  // ##フォーム基底クラス
        {   //*******************【未使用】************
            try
            { }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (0);
        }
        #endregion


        #region 基底更新処理  【Base_UpDate】
        /// <summary>
        /// Commits a 端子名称 (column 2) or 初期状態出力 (column 3) cell that is still in edit mode, then
        /// saves if anything changed. When this is reached from a tree selection or from button1
        /// rather than from CellEndEdit, the typed text is only in EditedFormattedValue and not yet
        /// in Value. Without this step the edit would be lost when the grid is reloaded. The return
        /// value comes from the base class whether or not an exception occurred.
        /// </summary>
        public override int Base_UpDate() // ##フォーム基底クラス
        {
            try
            {
                //************** セルの変更かどうかを確認　***********************
                if (dGv2.IsCurrentCellInEditMode == true)
                {
                    // Row index i also indexes m_CmpData and the change flags, so it must lie in
                    // 0–7.
                    int i = dGv2.CurrentCell.RowIndex;
                    int j = dGv2.CurrentCell.ColumnIndex;
                    if (j == 2)
                    {
                        if (dGv2.Rows[i].Cells[j].IsInEditMode == true)
                        {
                            String cmp0 = dGv2.Rows[i].Cells[2].Value.ToString();
                            String cmp1 = dGv2.Rows[i].Cells[2].EditedFormattedValue.ToString();
                            if (cmp0 != cmp1)
                            {
                                // An empty edited value is ignored here and the cell keeps its
                                // stored value.
                                if (!String.IsNullOrEmpty(cmp1))
                                {
                                    dGv2.Rows[i].Cells[2].Value = dGv2.Rows[i].Cells[2].EditedFormattedValue;
                                    // The old name is captured before m_CmpData[i] is overwritten
                                    // so that TreeViewTansiNameReplace can still find the old
                                    // label.
                                    this.old_tansi_name_str = m_CmpData[i];
                                    m_CmpData[i] = dGv2.Rows[i].Cells[2].EditedFormattedValue.ToString();
                                    bNameChg[i] = true;
                                    ChgFlag = 1;
                                }
                            }
                        }
                    }
                    else if (j == 3)
                    {
                        if (dGv2.Rows[i].Cells[j].IsInEditMode == true)
                        {
                            String cmp0 = dGv2.Rows[i].Cells[3].Value.ToString();
                            String cmp1 = dGv2.Rows[i].Cells[3].EditedFormattedValue.ToString();
                            if (cmp0 != cmp1)
                            {
                                if (!String.IsNullOrEmpty(cmp1))
                                {
                                    // The chosen combo item ("ON" or "OFF") is written to Value so
                                    // that Set_TermInfo reads it from column 3.
                                    dGv2.Rows[i].Cells[3].Value = dGv2.Rows[i].Cells[3].EditedFormattedValue;
                                    m_CmpInitData[i] = dGv2.Rows[i].Cells[3].EditedFormattedValue.ToString();
                                    bInitChg[i] = true;
                                    ChgFlag = 1;
                                }
                            }
                        }
                    }
                }

                // After saving, the main tree label is renamed from old_tansi_name_str to the
                // current row's name, matched by MYNO. old_tansi_name_str is set in SubndEdit, or
                // above for a name still being edited.
                if (this.ChgFlag != 0)
                {
                    // On success SaveData resets ChgFlag to 0. Its early returns leave ChgFlag
                    // set, so the next call tries to save again.
                    this.SaveData();

                    TreeNode s_node = Program.cForm1.treeView1.SelectedNode;
                    string cmp = s_node.Name;

                    int row = dGv2.CurrentCell.RowIndex;
                    // Only the current row is propagated: its MYNO identifies the terminal, and
                    // its 端子名称 becomes the new label text.
                    int myno = Convert.ToInt32(dGv2.Rows[row].Cells["MYNO"].Value);
                    String new_tansi_name_str = dGv2.Rows[row].Cells["端子名称"].Value.ToString();

                    Program.cMainLib.TreeViewTansiNameReplace(this.old_tansi_name_str, myno, new_tansi_name_str);
                }

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (base.Base_UpDate());
        }
        #endregion

        #region 連番 初期化処理
        /// <summary>
        /// Fills the hidden 端子連番 column for the eight rows of one unit and slot. The device's Unit数
        /// sets the stride between units: 6 gives 40 ports per unit, 3 gives 80, and any other
        /// count gives 8.
        /// </summary>
        private void DataGrid2_NoSet(int ID, int Unit, int Slot)
        {

            // Stays -1 when the ID is not found, and the method then returns without touching the
            // grid.
            int UnitMax = -1;
            int iUnit = (Unit - 1);     //ユニット
            int iSlot = (Slot - 1);     //スロット

            // Linear search; the first row whose RFIO装置登録ID equals ID wins.
            int kCount = 配線設計_登録DataGridView.RowCount;
            for (int j = 0; j < kCount; j++)
            {
                int id = Convert.ToInt32(配線設計_登録DataGridView.Rows[j].Cells["RFIO装置登録ID"].Value);
                if (id == ID)
                {
                    UnitMax = Convert.ToInt32(配線設計_登録DataGridView.Rows[j].Cells["Unit数"].Value);
                    break;
                }
            }
            if (UnitMax == -1)
                return;

            // Worked example with Unit数 6, Unit 2, Slot 3 and row 0: (1×40)+(2×8)+0 = 56, plus 1
            // gives 57. It is shown as "057", "A057" or "B057" depending on the radio button.
            for (int i = 0; i < 8; i++)
            {
                int portNum;
                switch (UnitMax)
                {
                    case 6:
                        // 受信装置
                        portNum = (iUnit * 40) + (iSlot * 8) + (i);
                        break;
                    case 3:
                        // 送信装置
                        portNum = (iUnit * 80) + (iSlot * 8) + (i);
                        break;
                    default:
                        // 他にも存在する場合
                        portNum = (iUnit * 8) + (iSlot * 8) + (i);
                        break;
                }

                portNum += 1;  //端子番号は１オリジンなので +1
                // Rb3 is checked by default in the designer, so the plain digits form is used
                // unless Rb1 or Rb2 has been chosen. "D3" pads to three digits, but a port number
                // above 999 prints four.
                if (Rb1.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = "A" + portNum.ToString("D3");
                }
                else if (Rb2.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = "B" + portNum.ToString("D3");
                }
                else if (Rb3.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = portNum.ToString("D3");
                }
            }
        }
        #endregion


        #region 初期化処理　【Init】
        /// <summary>
        /// Loads column definitions and then data for both tables into the hidden grids. It stops
        /// with 0 when either load returns 0, then builds the visible grid through ChangeDisp.
        /// Every path returns 0, so callers cannot tell a failure from success.
        /// </summary>
        public override int Init(int x_pos = -1, int y_pos = -1) // ##フォーム基底クラス
        {

            base.Init(x_pos, y_pos);  // #親クラスを呼ぶ

            

            try
            {
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref this.配線設計_登録DataGridView);
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref this.配線設計_登録DataGridView) == 0)
                {
                    return (0);
                }

                Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref this.配線設計_設定DataGridView);
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref this.配線設計_設定DataGridView) == 0)
                {
                    return (0);
                }

                this.ChgFlag = 0;
                this.ChangeDisp();


                //最初にRFIO機器登録に登録されている装置IDを取得する
                int i_RfioRowNum = 0;
                // Reads row 0 of the registration grid. With an empty table the indexer throws,
                // and the catch below reports it.
                int ID= Convert.ToInt32(配線設計_登録DataGridView.Rows[i_RfioRowNum].Cells["RFIO装置登録ID"].Value);

                //配線データが作成されているか
                if (dGv2.Rows.Count == 0)
                {
                    // Only ChangeDisp adds rows to dGv2, so zero rows means ChangeDisp returned
                    // early: no node selected, a node name without five comma-separated fields, or
                    // no single matching registration.
                    MessageBox.Show(" 登録されているデータがありません。\r\nまず装置構成をおこなってください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return (0);
                }



                //ツリー展開（コンパイル実行してもデザインビューに戻らないとツリーが開いていない。。。）
                if (b_bggin == true)
                {
                    // These options are set only on the first call; b_bggin is cleared just below
                    // so later calls take the ExpandAll branch.
                    treeView1.ShowRootLines = false;
                    treeView1.FullRowSelect = true;
                }
                else
                {
                    treeView1.ExpandAll();
                }
                b_bggin = false;

                // Header height and row-header width are fixed so the eight-row layout cannot be
                // resized by the user.
                dGv2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                dGv2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                //複数選択変更不可
                dGv2.MultiSelect = false;

                //最初にRFIO機器登録に登録されている装置IDを取得する
                int nNAMEID = System.Convert.ToInt32(配線設計_登録DataGridView["RFIO装置登録ID", 0].Value);

                //端子連番設定
                DataGrid2_NoSet(nNAMEID, 1, 1);
                // This recalculates 端子連番 for unit 1, slot 1 of the first registered device,
                // replacing the values Get_TermInfo wrote for the selected slot. The focus then
                // goes to the name cell of the first row, which the row-count check above
                // guarantees exists.
                dGv2.CurrentCell = dGv2.Rows[0].Cells["端子名称"];
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (0);
        }
        #endregion


        /// <summary>
        /// Returns the 1-based position of the highest set bit among the low eight bits, because
        /// each later test overwrites str. For example, 0x05 gives "3". When none of these bits are
        /// set, the result is a single space, and bits above 0x80 are ignored.
        /// </summary>
        private String Bit2Str(uint bitdata)
        {
            //*********ビットデータをストリングに変換**************

            string str = " ";
            try
            {
                if ((bitdata & 0x0001) == 0x0001)
                {
                    str = "1";
                }
                if ((bitdata & 0x0002) == 0x0002)
                {
                    str = "2";
                }
                if ((bitdata & 0x0004) == 0x0004)
                {
                    str = "3";
                }
                if ((bitdata & 0x0008) == 0x0008)
                {
                    str = "4";
                }
                if ((bitdata & 0x0010) == 0x0010)
                {
                    str = "5";
                }
                if ((bitdata & 0x0020) == 0x0020)
                {
                    str = "6";
                }
                if ((bitdata & 0x0040) == 0x0040)
                {
                    str = "7";
                }
                if ((bitdata & 0x0080) == 0x0080)
                {
                    str = "8";
                }

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (str);
        }


        /// <summary>
        /// Builds the local treeView1 from the registration grid. Each row with a nonzero value in
        /// column 19 gets a root node named by column 3. It gets one "UnitN-SlotM" child for each
        /// slot enabled in the column 8 bit mask that also has a port-1 row in 配線設計_設定. Columns are
        /// read by position, so the column order from MakeDataGridViewColums must not change.
        /// </summary>
        private void MakeTreeView()
        {

            try
            {
                int DataRowNum = 配線設計_登録DataGridView.Rows.Count;

                treeView1.Nodes.Clear();

                // Resizing and nulling keeps m_node indexed exactly like the grid rows, so no
                // stale nodes survive from an earlier build.
                System.Array.Resize<TreeNode>(ref m_node, DataRowNum);
                for (int i = 0; i < m_node.Length; i++)
                    m_node[i] = null;

                // MYNO順に並べ替え
                配線設計_登録DataGridView.Sort(配線設計_登録DataGridView.Columns["MYNO"], ListSortDirection.Ascending);

                //######################## ルートを作る ##################
                if (Program.cDef.m_NewCreate == 0)
                {
                    String s = System.IO.Path.GetFileNameWithoutExtension(Program.cSystemFile.UseFileName2);
                }

                //######################### 各行毎にツリーを作成する ##################
                for (int i = 0; i < DataRowNum; i++)
                {

                    //配線設計_登録から、端子名称が設定されているデータを抽出する
                    int myno = Convert.ToInt32(配線設計_登録DataGridView.Rows[i].Cells[19].Value);
                    // Rows with MYNO 0 get no node, and their m_node entry stays null.
                    if (myno != 0)
                    {
                        String Name = 配線設計_登録DataGridView.Rows[i].Cells[3].Value.ToString();
                        // The node key and text are both the device name, and the image index is
                        // the row index i.
                        m_node[i] = treeView1.Nodes.Add(Name, Name, i);
                        m_top = m_node[i];
                        int Unit_Max, Slot_Max;
                        // A DBNull Unit or Slot count becomes 0, so the loops below add no
                        // children for that device.
                        if (!System.DBNull.Value.Equals(配線設計_登録DataGridView.Rows[i].Cells[6].Value))
                        {
                            Unit_Max = Convert.ToInt32(配線設計_登録DataGridView.Rows[i].Cells[6].Value);
                        }
                        else
                        {
                            Unit_Max = 0;
                        }
                        if (!System.DBNull.Value.Equals(配線設計_登録DataGridView.Rows[i].Cells[7].Value))
                        {
                            Slot_Max = Convert.ToInt32(配線設計_登録DataGridView.Rows[i].Cells[7].Value);
                        }
                        else
                        {
                            Slot_Max = 0;
                        }
                        uint slot_type = 1;
                        uint msb = 0;
                        if (!System.DBNull.Value.Equals(配線設計_登録DataGridView.Rows[i].Cells[8].Value))
                        {
                            msb = Convert.ToUInt32(配線設計_登録DataGridView.Rows[i].Cells[8].Value);
                        }

                        // Bit field in column 8 has one bit per slot, taken in unit-then-slot
                        // order. When a unit's first bit is clear, the whole unit is skipped and
                        // its slots' bits are passed over.
                        for (int Unit = 0; Unit < Unit_Max; Unit++)
                        {
                            // Worked example with Slot_Max 4, Unit_Max 2 and mask 0x30. Unit 1
                            // tests bit 0x01, finds it clear, and shifts by 4 to 0x10. Unit 2
                            // finds 0x10 set and adds Slot1, then 0x20 set adds Slot2, while 0x40
                            // and 0x80 are clear. Once repeated shifts push the bit past bit 31,
                            // slot_type becomes 0 and every later test fails, so at most 32 slots
                            // are considered.
                            if ((msb & slot_type) == 0)
                            {
                                slot_type <<= Slot_Max;
                                continue; //データが取れなければ 抜ける
                            }
                            else
                            {
                                for (int Slot = 0; Slot < Slot_Max; Slot++)
                                {
                                    if ((msb & slot_type) == 0)
                                    {
                                        slot_type <<= 1;
                                        continue;
                                    }

                                    string id = 配線設計_登録DataGridView.Rows[i].Cells[1].Value.ToString();
                                    DataView r0 = new DataView();
                                    // The filter only checks that port 1 of the slot has a row;
                                    // ports 2 to 8 are not checked before the child is added.
                                    String cmp = "配線設計_登録ID = " + id + " AND Unit番号 = " + (Unit + 1) + " AND Slot番号 = " + (Slot + 1) + " AND Port番号 = 1";
                                    Program.cDBOpretion.DataBase_Search("配線設計_設定", cmp, ref r0);
                                    if (r0.Count != 0)
                                    {
                                        String Name2 = ("Unit" + (Unit + 1) + "-Slot" + (Slot + 1));
                                        // The child's key is the unit number as text, and its
                                        // image index is 0.
                                        m_node[i].Nodes.Add((Unit + 1).ToString(), Name2, 0);
                                    }
                                    slot_type <<= 1;
                                }
                            }
                        }
                    }
                }
                if (treeView1.SelectedNode == null)
                {
                    // The index path {0, 0} means the first child of the first root. When that
                    // root has no children, getNodeFromPosition reports the error and returns
                    // null.
                    TreeNode s_node = getNodeFromPosition(treeView1.Nodes, new int[] { 0, 0 });
                    treeView1.SelectedNode = s_node;

                    // The grid was sorted by MYNO above, so row 0 here is the lowest-MYNO
                    // registration.
                    int ID = Convert.ToInt32(配線設計_登録DataGridView.Rows[0].Cells["RFIO装置登録ID"].Value);

                    m_Unit_No = 1;
                    m_Slot_No = 1;
                    //1回目の処理は必ず通る
                    if (Get_TermInfo(ID, m_Unit_No, m_Slot_No, 配線設計_設定DataGridView, ref dGv2) == 1)
                    {
                        // The text boxes are filled only when Get_TermInfo returns 1; a failed
                        // lookup leaves their previous text.
                        this.textBox1.Text = m_Touroku;
                        this.textBox2.Text = "ユニット１";
                        this.textBox3.Text = "スロット１";
                    }
                }

                treeView1.ExpandAll();
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void treeView1_BeforeSelect(object sender,
            System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Before-select handling is delegated to Program.cMainLib together with this form's
            // tree.
            Program.cMainLib.FEVent_TreeBeforeSelect(treeView1, sender, e);
        }

        private void treeView1_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Collapse handling is also delegated, so whether a node may collapse is decided
            // there.
            Program.cMainLib.FEVent_TreeViewBeforeCollapse(treeView1, sender, e);
        }

        /// <summary>
        /// Loads the slot chosen in the local tree into dGv2. In WinForms, assigning a different
        /// node to SelectedNode raises this event again for that node. A click on a device root
        /// therefore moves on to its next visible node, normally its first slot child.
        /// </summary>
        private void treeView1_AfterSelect(object sender,
            System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                String[] pos = new String[SLOT_MAX];
                DataView t_DataView1 = null;
                TreeNode Node = null;

                int Level = e.Node.Level;
                switch (Level)
                {
                    case 0:
                        Node = e.Node.NextVisibleNode;
                        treeView1.SelectedNode = Node;
                        break;
                    case 1:
                        Node = e.Node;
                        treeView1.SelectedNode = Node;
                        break;
                    default:
                        break;
                }

                // Program.cMainLib fills pos and returns a code. Below, pos[0] is used as the
                // device name and pos[1] as the "UnitN-SlotM" text, and only a return of 2
                // proceeds.
                int ret = Program.cMainLib.FEVent_TreeView_AfterSelect(treeView1, sender, e, ref pos);

                if (ret == 2)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                        treeView1.SelectedNode.ForeColor = Color.White;
                    }

                    // Pending edits of the previously shown slot are saved before the grid is
                    // overwritten with the new slot.
                    if (m_DisTreeMove == 0)
                    {
                        this.Base_UpDate();
                    }

                    textBox1.Text = pos[0];
                    m_Touroku = pos[0];

                    // Single quotes are doubled so that a device name containing one stays a valid
                    // DataView filter literal.
                    string cmp = "名称 = '" + pos[0].Replace("'", "''") + "'";
                    if (Program.cDBOpretion.DataBase_Search("配線設計_登録", cmp, ref t_DataView1) == 0)
                    {
                        return;
                    }
                    if (t_DataView1.Count == 0)
                    {
                        return;
                    }
                    int ID = System.Convert.ToInt32(t_DataView1[0]["RFIO装置登録ID"]);


                    // For example, "Unit2-Slot3" splits into "Unit2" and "Slot3". Both prefixes
                    // are four characters, so Remove(0, 4) leaves "2" and "3", shown as "ユニット2"
                    // and "スロット3". A pos[1] without '-' makes cmd[1] throw, which the catch
                    // reports.
                    String[] cmd = pos[1].Split(new char[] { '-' });
                    String cmd1 = cmd[0];
                    String cmd2 = cmd[1];

                    cmd1 = cmd1.Remove(0, 4);
                    cmd1 = cmd1.Insert(0, "ユニット");
                    cmd2 = cmd2.Remove(0, 4);
                    cmd2 = cmd2.Insert(0, "スロット");

                    this.textBox2.Text = cmd1;      //ユニット1
                    this.textBox3.Text = cmd2;      //スロット1

                    // "D1" adds no padding, so "Unit10" matches Unit index 9. When nothing
                    // matches, m_Unit_No keeps its previous value, and the slot loop below does
                    // the same.
                    for (int Unit = 0; Unit < UNIT_MAX; Unit++)
                    {
                        string s = "Unit" + (Unit + 1).ToString("D1");
                        if (cmd[0] == s)
                        {
                            m_Unit_No = Unit + 1;
                            break;

                        }
                    }
                    for (int Slot = 0; Slot < SLOT_MAX; Slot++)
                    {
                        string s = "Slot" + (Slot + 1).ToString("D1");
                        if (cmd[1] == s)
                        {
                            m_Slot_No = Slot + 1;
                            break;
                        }
                    }

                    // The result of Get_TermInfo is not checked. m_CmpData is refreshed from
                    // whatever the grid now holds, so later edits are compared with the loaded
                    // names.
                    Get_TermInfo(ID, m_Unit_No, m_Slot_No, 配線設計_設定DataGridView, ref dGv2);

                    for (int row = 0; row < 8; row++)
                    {
                        m_CmpData[row] = dGv2["端子名称", row].Value.ToString();
                    }

                    dGv2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //データ保存
        private void SaveData()
        {
            // Saves the eight rows of dGv2 into the 配線設計_設定 grid and table for the device named by
            // m_Touroku and the current unit and slot. An empty first name or a missing current
            // cell stops the save before any lookup.
            try
            {
                if (m_CmpData[0] == "")
                {
                    return;
                }

                if (dGv2.CurrentCell == null)
                {
                    return;
                }

                int row = dGv2.CurrentCell.RowIndex;
                int myno = Convert.ToInt32(dGv2.Rows[row].Cells["MYNO"].Value);
                //***********配線設計_登録検索 ********************************
                DataView t_DataView_0 = null;
                // m_Touroku may be null, so it is coalesced to an empty string and quotes are
                // doubled before it is used in the filter.
                string cmp = "名称 = '" + (this.m_Touroku ?? "").Replace("'", "''") + "'";
                if (Program.cDBOpretion.DataBase_Search("配線設計_登録", cmp, ref t_DataView_0) == 0)
                {
                    return;
                }
                if (t_DataView_0.Count == 0)
                {
                    return;
                }

                //*************************配線設計_登録ID取得*********************
                int ID = System.Convert.ToInt32(t_DataView_0[0]["RFIO装置登録ID"]);

                // Set_TermInfo returns 0 when no grid row matched or an exception occurred, and in
                // that case nothing is written to the database.
                int ret = Set_TermInfo(ID, m_Unit_No, m_Slot_No, dGv2, ref 配線設計_設定DataGridView);
                if (ret != 0)
                {
                    // The whole setting grid is written back and then reloaded, so the hidden grid
                    // again reflects what is stored.
                    Program.cDBOpretion.DataBase_Override("配線設計_設定", 配線設計_設定DataGridView, 0, 配線設計_設定DataGridView.RowCount, 0);

                    //登録名称データ取得
                    if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref 配線設計_設定DataGridView) == 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached only after the try block completes or after the catch. The early returns
            // above skip this reset.
            ChgFlag = 0;
        }

        /// <summary>
        /// Follows a path of child indexes from a root collection; {2, 1} would mean the second
        /// child of the third root. An index out of range throws, which is logged and shown, and
        /// then null is returned.
        /// </summary>
        private TreeNode getNodeFromPosition(TreeNodeCollection nodes, int[] indexes)
        {
            try
            {
                TreeNode n = nodes[indexes[0]];
                for (int i = 1; i <= indexes.Length - 1; i++)
                {
                    n = n.Nodes[indexes[i]];
                }
                return n;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        #region イベント処理
        private void dGv2_CellEndEdit(object sender, DataGridViewCellEventArgs e)//編集終了
        {
            // SubndEdit records the change first, so that the Base_UpDate call that follows can
            // save it and rename the tree label.
            SubndEdit();
            this.Base_UpDate();
            //離れた時の処理サブルーチンを作った
        }


        #region SubEndEdit 【セルEndEdit】
        /// <summary>
        /// Validates the 端子名称 just edited and updates the baseline arrays and change flags for both
        /// the name and the initial state of that row. It saves nothing itself; ChgFlag = 1 signals
        /// Base_UpDate to save.
        /// </summary>
        private void SubndEdit()
        {

            try
            {
                m_Row = dGv2.CurrentCell.RowIndex;

                // 変更前の端子名称を記録しておく
                this.old_tansi_name_str = m_CmpData[m_Row];

                //******************* 端子名称　*************
                String s0 = System.Convert.ToString(dGv2["端子名称", m_Row].Value);

                //　,  半角空白 がある場合は、変更前の文字列で上書きする
                if (s0.IndexOf(",") >= 0 || s0.IndexOf(" ") >= 0)
                {
                    // A name containing a comma or a half-width space is replaced by the last
                    // accepted name from m_CmpData.
                    MessageBox.Show("端子名に使用できない文字が使われています。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dGv2["端子名称", m_Row].Value = m_CmpData[m_Row];
                    // Returning here also skips the initial-state comparison below, so an
                    // initial-state change in this row is not recorded in this call.
                    return;
                }

                // An emptied name is not accepted either, and the previous name is restored
                // without a message.
                if (s0 == "")
                {
                    dGv2["端子名称", m_Row].Value = m_CmpData[m_Row];
                    return;
                }


                // An unchanged name clears the row's flag, so Set_TermInfo will not run the
                // old-name rename for it.
                if (s0 != m_CmpData[m_Row])
                {
                    m_CmpData[m_Row] = s0;
                    bNameChg[m_Row] = true;
                    ChgFlag = 1;
                }
                else
                {
                    bNameChg[m_Row] = false;
                }


                //******************* 初期値　*************
                s0 = System.Convert.ToString(dGv2["初期状態出力", m_Row].Value);
                // Compares the 初期状態 text ("ON", "OFF" or "-") with the value recorded when the
                // slot was loaded or last edited.
                if (s0 != m_CmpInitData[m_Row])
                {
                    m_CmpInitData[m_Row] = s0;
                    bInitChg[m_Row] = true;
                    ChgFlag = 1;
                }
                else
                {
                    bInitChg[m_Row] = false;
                }

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 行番号表示  【t_TGRdgv_RowPostPaint】

        /// <summary>
        /// Draws the 1-based row number right-aligned and vertically centred in the row header. The
        /// rectangle is shrunk by 2 px on each side so the text stays clear of the header border.
        /// </summary>
        private void t_TGRdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                //行ヘッダーに行番号を表示する
                if (dgv.RowHeadersVisible)
                {
                    // The rectangle spans the row-header width and the row's height, starting at
                    // the row's left edge.
                    Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                        dgv.RowHeadersWidth, e.RowBounds.Height);
                    r.Inflate(-2, -2);
                    TextRenderer.DrawText(e.Graphics,
                        (e.RowIndex + 1).ToString(),
                        e.InheritedRowStyle.Font, r,
                        e.InheritedRowStyle.ForeColor,
                        TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #endregion

        #region 端子連番　ラジオボタン　【Rb2_CheckedChanged】
        // 連番選択変更 
        private void Rb2_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds every 端子連番 value with the prefix of the selected radio button, for example
            // "A057" → "057" → "B057". A leading 'A' (65) or 'B' (66) is dropped, and the next
            // three characters are kept, so a four-digit number would be cut to three. Both Rb1
            // and Rb2 raise this handler.
            byte[] byteBuffer = new byte[3];
            for (int i = 0; i < 8; i++)
            {
                String str = dGv2.Rows[i].Cells["端子連番"].Value.ToString();
                byte[] byteStr = System.Text.Encoding.ASCII.GetBytes(str);
                if (byteStr[0] == 65 || byteStr[0] == 66)
                {
                    byteBuffer[0] = byteStr[1];
                    byteBuffer[1] = byteStr[2];
                    byteBuffer[2] = byteStr[3];
                }
                else
                {
                    byteBuffer[0] = byteStr[0];
                    byteBuffer[1] = byteStr[1];
                    byteBuffer[2] = byteStr[2];
                }

                String str2 = System.Text.Encoding.ASCII.GetString(byteBuffer);

                if (Rb1.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = "A" + str2;
                }
                else if (Rb2.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = "B" + str2;
                }
                else if (Rb3.Checked == true)
                {
                    dGv2.Rows[i].Cells["端子連番"].Value = str2;
                }
            }
        }

        /// <summary>
        /// A right click moves the selection to the node under the pointer, or clears it when the
        /// click lands on no node.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
            }
        }


        #endregion

        #region  信号属性　　一括指定ボタン　【B_出力_Click】　【B_入力_Click】
        //一括出力ボタン
        private void B_出力_Click(object sender, EventArgs e)
        {
            // Sets all eight rows to 出力, which Set_TermInfo stores as 方向 0. ChgFlag makes the next
            // Base_UpDate save the change.
            for (int i = 0; i < 8; i++)
            {
                dGv2.Rows[i].Cells["信号属性"].Value = "出力";
            }

            ChgFlag = 1;
        }

        //一括入力ボタン
        private void B_入力_Click(object sender, EventArgs e)
        {
            // Sets all eight rows to 入力, which Set_TermInfo stores as 方向 1.
            for (int i = 0; i < 8; i++)
            {
                dGv2.Rows[i].Cells["信号属性"].Value = "入力";
            }
            ChgFlag = 1;
        }


        /// <summary>
        /// Sets every initial state to ON, stored by Set_TermInfo as 初期値 1.
        /// </summary>
        private void B_ON_Click(object sender, EventArgs e)
        {
            //一括ON
            for (int i = 0; i < 8; i++)
            {
                dGv2.Rows[i].Cells["初期状態出力"].Value = "ON";
            }
            ChgFlag = 1;
        }



        /// <summary>
        /// Sets every initial state to OFF, stored as 初期値 0.
        /// </summary>
        private void B_OFF_Click(object sender, EventArgs e)
        {
            //一括OFF
            for (int i = 0; i < 8; i++)
            {
                dGv2.Rows[i].Cells["初期状態出力"].Value = "OFF";
            }
            ChgFlag = 1;
        }

        #endregion



        #region 詳細設定データの各項目を表示　【Get_TermInfo】
        /// <summary>
        /// 詳細設定データの各項目を、信号詳細設定情報テーブルから表示する
        /// </summary>
        /// <param name="Id">装置登録キー</param>
        /// <param name="iUnitNum">ユニット番号</param>
        /// <param name="iSlotNum">スロット番号</param>
        /// <param name="srcDgv">表示対象信号詳細設定情報</param>
        /// <param name="destDgv">表示対象装置登録情報</param>
        /// <returns>0:Error 1:OK</returns>
        private int Get_TermInfo(int Id, int iUnitNum, int iSlotNum, DataGridView srcDgv, ref DataGridView destDgv)
        {
            // First refreshes 端子連番 through DataGrid2_NoSet, then queries 配線設計_設定 once per port 1–8
            // and fills the matching row of destDgv. A failed query returns 0 at once and leaves
            // the later rows with their previous contents.
            int nRet = 1;
            String cmp = "";
            DataView t_DataView1 = null;

            try
            {
                //デフォルトの端子連番　名称　初期状態　（　信号属性はずさないでね）
                DataGrid2_NoSet(Id, iUnitNum, iSlotNum);

                //********************　信号詳細設定情報から探す　**********************************
                for (int c = 0; c < 8; c++)
                {
                    // The registration ID is quoted in this filter, and the unit, slot and port
                    // numbers are not.
                    cmp = " 配線設計_登録ID = '" + Id.ToString()
                        + "' AND Unit番号 = " + iUnitNum.ToString()
                        + " AND Slot番号 = " + iSlotNum.ToString()
                        + " AND Port番号 = " + (c + 1).ToString()
                        ;
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", cmp, ref t_DataView1) == 0)
                    {
                        return (0);
                    }
                    if (t_DataView1.Count == 0)
                    {                        
                        // A port with no stored row shows "-" in each column and gets MYNO "0".
                        // Set_TermInfo finds no row for such a port, so nothing is written for it.
                        destDgv.Rows[c].Cells["端子名称"].Value = "-";
                        destDgv.Rows[c].Cells["信号属性"].Value = "-";
                        destDgv.Rows[c].Cells["初期状態出力"].Value = "-";
                        destDgv["MYNO", c].Value = "0";
                    }
                    else
                    {
                        destDgv.Rows[c].Cells["端子名称"].Value = Convert.ToString(t_DataView1[0]["端子名称"]);

                        if (Convert.ToInt32(t_DataView1[0]["方向"]) == 1)
                        {
                            destDgv.Rows[c].Cells["信号属性"].Value = "入力";
                            // Only the 入力 and 出力 cases set a background colour; any other 方向
                            // leaves the cell's existing colour.
                            destDgv.Rows[c].Cells["端子名称"].Style.BackColor = m_InPColor;
                        }
                        else if (Convert.ToInt32(t_DataView1[0]["方向"]) == 0)
                        {
                            destDgv.Rows[c].Cells["信号属性"].Value = "出力";
                            destDgv.Rows[c].Cells["端子名称"].Style.BackColor = m_OutPColor;
                        }
                        else
                        {
                            destDgv.Rows[c].Cells["信号属性"].Value = "  ";
                        }

                        if (Convert.ToInt32(t_DataView1[0]["初期値"]) == 1)
                        {
                            destDgv.Rows[c].Cells["初期状態出力"].Value = "ON";
                        }
                        else if (Convert.ToInt32(t_DataView1[0]["初期値"]) == 0)
                        {
                            destDgv.Rows[c].Cells["初期状態出力"].Value = "OFF";
                        }
                        else
                        {
                            destDgv.Rows[c].Cells["初期状態出力"].Value = "  ";
                        }

                        // MYNO is kept in the hidden column so that Base_UpDate and Set_TermInfo
                        // can identify this terminal later.
                        destDgv["MYNO", c].Value = Convert.ToInt32(t_DataView1[0]["MYNO"]);
                    }
                }
            }
            catch (Exception ex)
            {
                nRet = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (nRet);
        }
        #endregion

        #region 各項目の詳細設定データを設定　【Set_TermInfo】
        /// <summary>
        /// Copies the name, direction and initial state of the eight source rows into the matching
        /// rows of destDgv. Rows are matched by registration ID, unit, slot and port i+1. The
        /// return value is one more than the destination index of the first match; for example, a
        /// first match at row 12 returns 13. A return of 0 means nothing matched or an exception
        /// occurred.
        /// </summary>
        private int Set_TermInfo(int Id, int iUnitNum, int iSlotNum, DataGridView srcDgv, ref DataGridView destDgv)
        {
            //                                       設計では　0 　　　　　　  1　出力
            //                      RFIO装置登録    リレー　    　無電圧      極性    デジタル入力
            // 信号詳細設定  方向　　 出力　　　　　　　  出力         0      1　入力   設定不加

            int retindex = 0;
            // The comment block above gives the mapping: 方向 1 means 入力 and 0 means 出力, and 初期値 1
            // means ON and 0 means OFF.
            int index = 0;
            try
            {
                for (int i = 0; i < 8; i++)
                {
                    String srctan = System.Convert.ToString(srcDgv["端子名称", i].Value);
                    for (int t = 0; t < destDgv.Rows.Count; t++)
                    {
                        if (Convert.ToInt32(destDgv["配線設計_登録ID", t].Value) == Id &&
                           Convert.ToInt32(destDgv["Unit番号", t].Value) == iUnitNum &&
                               Convert.ToInt32(destDgv["Slot番号", t].Value) == iSlotNum &&
                                    Convert.ToInt32(destDgv["Port番号", t].Value) == (i + 1) &&
                                        Convert.ToInt32(配線設計_設定DataGridView["配線設計_登録ID", t].Value) != 0)
                        {
                            destDgv["端子名称", t].Value = srcDgv["端子名称", i].Value;

                            // Column 4 is 信号属性 and column 3 is 初期状態出力 in dGv2's designer order.
                            // Any text other than "入力" or "ON", including "-", is stored as 0.
                            if (srcDgv.Rows[i].Cells[4].Value.ToString() == "入力")
                            {
                                destDgv["方向", t].Value = 1;  // 入力
                            }
                            else
                            {
                                // 出力設定
                                destDgv["方向", t].Value = 0;
                            }

                            if (srcDgv.Rows[i].Cells[3].Value.ToString() == "ON")
                            {
                                destDgv["初期値", t].Value = 1;  // ON
                            }
                            else
                            {
                                // OFF設定
                                destDgv["初期値", t].Value = 0;
                            }

                            if (retindex != 0)
                            {
                                // 2回処理対策 端子名称が違った場合 同じユニット・スロットの複数行を処理してしまう（本当なら1回しか処理しなくてもよい）
                                break;
                            }

                            // retindex is one more than the row index of the first match, so 0
                            // is left to mean no match.
                            retindex = t + 1;
                            break;

                        }

                    }

                    // For a renamed port, rows with registration ID 0 that still carry the old
                    // name and whose OPTION3_STR equals this port's MYNO are renamed as well. This
                    // compares against old_tansi_name_str, the name recorded before the edit.
                    if (bNameChg[i] == true)
                    {
                        // Runs only when the port's name changed since its last save. It scans
                        // every destination row, not just those of the current unit and slot.
                        for (int t = 0; t < destDgv.Rows.Count; t++)
                        {
                            uint dstser = Convert.ToUInt32(destDgv["配線設計_登録ID", t].Value);

                            if (dstser == 0)
                            {
                                String s = Convert.ToString(destDgv["端子名称", t].Value);
                                String dst_myno = Convert.ToString(destDgv["OPTION3_STR", t].Value);
                                String src_myno = srcDgv["MYNO", i].Value.ToString();
                                if (s == this.old_tansi_name_str && dst_myno == src_myno)
                                {
                                    destDgv["端子名称", t].Value = srctan;
                                }
                            }
                        }
                        // Clearing the flag means the next save of this slot does not repeat the
                        // old-name rename.
                        bNameChg[i] = false;
                    }
                }
            }
            catch (Exception ex)
            {
                retindex = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (retindex);
        }

        #endregion

        #region デザイン画面へ戻る 【button1_Click】
        //デザイン画面へ戻る
        private void button1_Click(object sender, EventArgs e)
        {
            // Saves pending edits, then passes the key 100 from GetKeyReturn to the base class's
            // PutKey.
            Base_UpDate();
            base.PutKey(this.GetKeyReturn(), 1);
        }

        #endregion

        #region けつろんセルクリックでコンボボックスを開く 【dGv2_CellEnter】
        private void dGv2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView dgv = (DataGridView)sender;

            // Sending F4 opens the drop-down of a combo box column's editing control, so a single
            // click on the cell shows the list.
            if (dgv.Columns[e.ColumnIndex].Name == "信号属性" &&
                dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");//キー入力を送る
                return;
            }
            if (dgv.Columns[e.ColumnIndex].Name == "初期状態出力" &&
                dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");//キー入力を送る
            }
        }
        #endregion



        // id, unit_no, slot_noを使用して画面を表示する
        public void ChangeDisp()
        {
            // Builds dGv2 from the node selected in the main window's tree. The node's Name must
            // have five comma-separated fields: field 1 is the device name and field 2 is the slot
            // text. For a node at level 2 or 3, the fields come instead from the node two or one
            // visible positions below it, after expanding them.
            if (Program.cForm1.treeView1.SelectedNode == null) { return; }

            int ID = 0;
            int unit_no = 0;
            int slot_no = 0;

            int ret = 0;

            string name = Program.cForm1.treeView1.SelectedNode.Name;
            string[] cmd = name.Split(new char[] { ',' });
            if (cmd.Length != 5) { return; }

            if (Program.cForm1.treeView1.SelectedNode.Level == 2)
            {   // 一次までツリーを開いて、２次にunit,slotの番号情報を取得する
                Program.cForm1.treeView1.SelectedNode.Expand();
                Program.cForm1.treeView1.SelectedNode.NextVisibleNode.Expand();
                TreeNode node_den = Program.cForm1.treeView1.SelectedNode.NextVisibleNode;
                node_den = node_den.NextVisibleNode;
                string name_den = node_den.Name;
                string[] cmd_den = name_den.Split(new char[] { ',' });
                for (int i = 0; i < 5; i++)
                {
                    cmd[i] = cmd_den[i];
                }
            }
            else if (Program.cForm1.treeView1.SelectedNode.Level == 3)
            {
                Program.cForm1.treeView1.SelectedNode.Expand();
                TreeNode node_den = Program.cForm1.treeView1.SelectedNode.NextVisibleNode;
                string name_den = node_den.Name;
                string[] cmd_den = name_den.Split(new char[] { ',' });
                for (int i = 0; i < 5; i++)
                {
                    cmd[i] = cmd_den[i];
                }
            }

            // The result is discarded. A non-numeric fourth field throws to the caller, because
            // this method has no catch.
            Convert.ToInt32(cmd[3]);


            string slot_str = null;
            if (Program.cForm1.treeView1.SelectedNode.Level == 2)
            {
                slot_str = "1";
            }
            else if (!string.IsNullOrEmpty(cmd[2]))
            {
                // Characters 2–4 of the slot field are parsed as a number; for example, if they
                // are "017", the result is 17, and 16 after the decrement below.
                slot_str = cmd[2].Substring(2, 3);
            }
            int i_Slot;
            // A null or non-numeric slot text gives 0. 0 is not decremented, so it leads to unit
            // 1, slot 1.
            if (!int.TryParse(slot_str, out i_Slot)) { i_Slot = 0; }
            if (0 != i_Slot) { i_Slot--; }



            m_Touroku = cmd[1];
            DataView DataTable = Program.cDBOpretion.GetDataView("配線設計_登録");
            String cmp = "名称 = '" + cmd[1].Replace("'", "''") + "'";
            DataTable.RowFilter = cmp;

            textBox4.Text = cmd[1];

            if (string.IsNullOrEmpty(cmd[2]))
            {
                TreeNode node = Program.cForm1.treeView1.SelectedNode.FirstNode;
                if (textBox5.Text != node.Text)
                {
                    // A change in the slot text sets ret to 1, which resets the cursor to row 0
                    // instead of keeping the current row.
                    ret = 1;  //スロット名が変わった
                }
                textBox5.Text = node.Text;
            }
            else
            {
                if (textBox5.Text != cmd[2])
                {
                    ret = 1;  //スロット名が変わった
                }
                textBox5.Text = cmd[2];
            }



            //配線設計――登録
            if (DataTable.Count == 1)
            {
                ID = Convert.ToInt32(DataTable[0]["RFIO装置登録ID"]);
                int slotnum = Convert.ToInt32(DataTable[0]["Slot数"]);
                // Eight ports per slot and slotnum slots per unit. For example, with Slot数 4 and
                // i_Slot 40: 40 / 32 = 1 and (40 − 32) / 8 = 1, so unit 2, slot 2 is shown.
                int slot = i_Slot / (slotnum * 8);
                int unit = (i_Slot - (slot * (slotnum * 8))) / 8;

                m_Unit_No = slot + 1;
                m_Slot_No = unit + 1;
                int i_Row;
                if (ret == 0)
                {
                    if (dGv2.CurrentCell != null)
                    {
                        i_Row = dGv2.CurrentCell.RowIndex;
                    }
                    else
                    {
                        i_Row = 0;
                    }
                }
                else
                {
                    i_Row = 0;
                }
                // These are the only rows dGv2 ever has. Every fixed 0–7 loop elsewhere depends on
                // this Add(8).
                dGv2.Rows.Clear();
                dGv2.Rows.Add(8);

                Get_TermInfo(ID, m_Unit_No, m_Slot_No, 配線設計_設定DataGridView, ref dGv2);

                // The baselines and flags are reset from the freshly loaded values, so edits to
                // the previous slot are not carried into the new one.
                for (int row = 0; row < 8; row++)
                {
                    m_CmpData[row] = dGv2["端子名称", row].Value.ToString();
                    m_CmpInitData[row] = dGv2["初期状態出力", row].Value.ToString();
                    bNameChg[row] = false;
                    bInitChg[row] = false;

                }
                // Restores the row the user was on (0–7), or row 0 after a slot change.
                dGv2.CurrentCell = dGv2.Rows[i_Row].Cells["端子名称"];

            }
        }


        //常駐時に呼ぶようにして
        public void KankyoDisp()
        {

            // Finds the first registration row whose 名称 equals Program.cDef.m_KankyoName. It
            // returns without action when no row matches, and otherwise passes that row index to
            // FEvent_TreeDoubleClick together with this form.
            int nDefSet = 0;
            int nRowNum = 0;

            String name;
            for (int i = 0; i < 配線設計_登録DataGridView.RowCount; i++)
            {
                // A DBNull 名称 becomes an empty string through ToString and simply fails to match.
                name = 配線設計_登録DataGridView["名称", i].Value.ToString();

                if (name == Program.cDef.m_KankyoName)
                {
                    nDefSet = 1;
                    nRowNum = i;
                    break;
                }
            }
            if(nDefSet == 0 ) { return; }

            //*****************ツリー更新 配線設計にする
            Program.cMainLib.FEvent_TreeDoubleClick(ref this.配線設計_登録DataGridView, nRowNum, this);
        }





    }

}
