/*
 * Loads the wiring registration, wiring settings and pattern tables into three grids, builds a
 * tree of registered devices, their ports and the wirings leaving each port, and arranges the
 * columns of the dGv1 grid for the chosen view. Init runs the steps in order: it fills the grids,
 * prepares dGv1, reads the radio buttons into m_DisInSideRot, calls MakeTreeView and ends with
 * Change_Disp, which reads the state set before it. MakeTreeView keeps the index caches CRoot,
 * GRoot and GNode in step with the tree, so TreePosSrch can find the node for a grid row by MYNO
 * and select it. Each selection change made from code is wrapped in m_DisTreeMove = 1 and back to
 * 0.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;
using System.Timers;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    public partial class Form_00230 : Form_Base
    {
        /// <summary>
        /// Upper bound on device nodes. MakeTreeView stops accepting devices once 32 are placed,
        /// and it is the first dimension of CRoot, GRoot and GNode.
        /// </summary>
        private const int TOUROKU_MAX = 32;
        /// <summary>
        /// Upper bound on port nodes per device. Port rows past the 240th for a device are not
        /// added to the tree, and it is the second dimension of GRoot and GNode.
        /// </summary>
        private const int PORT_MAX = 240;
        /// <summary>
        /// Upper bound on wiring child nodes per port. A port that already has 40 children gets no
        /// more, and it is the third dimension of GNode.
        /// </summary>
        private const int OUTP_MAX = 40;
        private const string m_Cond_ID_NotZero = "ID <> 0";
        private string m_sname;
        private string m_pname;
        private int m_TV_index;
        private string m_TV_Name;
        /// <summary>
        /// Top node of the tree, named and labelled "配線". MakeTreeView replaces it on every
        /// rebuild, and it is the selection fallback when no earlier node can be found.
        /// </summary>
        private TreeNode Root = new TreeNode();
        /// <summary>
        /// CRoot[i] is the i-th accepted device node, GRoot[i, j] its j-th port node and GNode[i,
        /// j, k] that port's k-th wiring node. The literal sizes match TOUROKU_MAX, PORT_MAX and
        /// OUTP_MAX.
        /// </summary>
        private TreeNode[] CRoot = new TreeNode[32];
        private TreeNode[,] GRoot = new TreeNode[32, 240];
        private TreeNode[,,] GNode = new TreeNode[32, 240, 40];
        /// <summary>
        /// Set to 1 while code changes the tree selection or builds the grid during Init, then
        /// reset to 0. TreePosSrch also resets it in its catch block so it is not left at 1.
        /// </summary>
        private int m_DisTreeMove;
        private int m_DisTreeMove2;
        /// <summary>
        /// Holds the Sel last passed to MakeDgv1. Init then sets it to 1, and Change_Disp lays
        /// columns out one way for 1 and another way for any other value.
        /// </summary>
        private int m_dGvSel;
        /// <summary>
        /// Display level of the last fill: DispGrd2 stores its Lev (0 for all devices, 1 for one
        /// device) and DispGrd3 stores 2.
        /// </summary>
        private int m_dGvLev;
        /// <summary>
        /// Set by Init from the radio buttons: 1 when Rb10 is checked, 0 when Rb11 is checked,
        /// otherwise unchanged (0 by default). Change_Disp uses it to choose between the layout
        /// with number columns and the layout with settings columns.
        /// </summary>
        private int m_DisInSideRot;
        private int m_Row;
        /// <summary>
        /// Change_Disp puts the input-side columns first when this is 0 and the output-side columns
        /// first for any other value.
        /// </summary>
        private int m_IO_Sel;
        private int m_SelDispSw;
        public int m_haisen_request; //20210225_018661
        private byte[] m_SendBuf = new byte[2048];
        private byte[] m_RecvBuf = new byte[2048];
        //[SW**_**_**_**]D1系は、HEXで表示する。
        //                m_Sw11_0  = 1
        //                m_Sw11_1 = 2
        // m_Sw11_2 = 4
        // m_Sw11_3 = 8
        // D0系は、BINで表示する。
        //                m_Sw10_8  = 1
        //                m_Sw10_9 = 2
        // m_Sw10_10 = 4
        // m_Sw10_11 = 8
        // m_Sw10_12 = 16
        // m_Sw10_13 = 32
        // m_Sw10_14 = 64
        // m_Sw10_15 = 128
        // m_Sw10_0 = 256
        // m_Sw10_1 = 512
        // m_Sw10_2 = 1024
        // m_Sw10_3 = 2048
        private ushort[] m_Num2BitPos = new ushort[] {1,2,4,8,16,32,64,128,256,512,1024,2048};
        /// <summary>
        /// Background colours for the input, output and unassigned legend labels (label4, label7,
        /// label9), applied near the end of Init.
        /// </summary>
        private Color m_InPColor = Color.LightCyan;
        private Color m_OutPColor = Color.Cornsilk;
        private Color m_NonColor = Color.White;
        private TreeView m_TreeRoot = new TreeView();
        private int m_DispLineNoReq = 1;
        private Stopwatch m_sw = new Stopwatch();

        private System.ComponentModel.IContainer components;
        private Button button2;
        private Button button1;
        private ContextMenuStrip contextMenuStrip1;
        private TextBox textBox3;
        private TextBox textBox4;
        private ToolStripMenuItem 出力端子追加ToolStripMenuItem1;
        private ToolStripMenuItem 削除ToolStripMenuItem;
        public TreeView treeView1;
        private ToolStripMenuItem 出力制御登録ToolStripMenuItem;
        private GroupBox Gb1;
        private RadioButton Rb3;
        private RadioButton Rb2;
        private SplitContainer splitContainer1;
        private ToolTip toolTip1;
        private GroupBox groupBox1;
        private RadioButton Rb11;
        private RadioButton Rb10;
        private TextBox T_MYNO;
        private Button b_Return;
        private DataGridView dgv_配線登録;
        private DataGridView dgv_配線設定;
        private Label label8;
        private Label label9;
        private Label label6;
        private Label label7;
        private Label label5;
        private Label label4;
        private DataGridView dgv_パターン;
        private Label label3;
        private Label label2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label label1;
        private GroupBox groupBox2;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private DataGridViewTextBoxColumn 装置名称in;
        private DataGridViewTextBoxColumn 端子名称in;
        private DataGridViewTextBoxColumn InSno;
        private DataGridViewTextBoxColumn InTno;
        private DataGridViewTextBoxColumn InFullNo;
        private DataGridViewTextBoxColumn dummy;
        private DataGridViewTextBoxColumn OutSno;
        private DataGridViewTextBoxColumn OutTno;
        private DataGridViewTextBoxColumn OutFullNo;
        private DataGridViewTextBoxColumn 装置名称out;
        private DataGridViewTextBoxColumn 端子名称out;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn 入力端子MYNO;
        private DataGridViewTextBoxColumn 出力端子MYNO;
        private DataGridViewTextBoxColumn PARA0;
        private DataGridViewTextBoxColumn PARA1;
        private DataGridViewTextBoxColumn OPT0;
        private DataGridViewTextBoxColumn OPT1;
        private DataGridViewImageColumn 入力信号検知方向;
        private DataGridViewTextBoxColumn 変化設定;
        private DataGridViewTextBoxColumn 動作設定;
        private DataGridViewTextBoxColumn 禁止設定;
        private DataGridViewTextBoxColumn パターン;
        private DataGridViewTextBoxColumn MYNO;
        /// <summary>
        /// Grid whose column order, visibility and size Change_Disp rewrites. CurrentCellSet and
        /// TreePosSrch read its rows and move its current cell.
        /// </summary>
        public DataGridView dGv1;
        private Button button3;
        private Button button4;
        private CheckBox checkBox2;
        private CheckBox checkBox1;

        /// <summary>
        /// Returns the fixed key code 100. GetKey_Update returns 101.
        /// </summary>
        public int GetKeyReturn()
        {
            return 100;
        }
        public int GetKey_Update()
        {
            return 101;
        }
        /// <summary>
        /// Creates the designer controls and sets the shared property icon. No data is loaded until
        /// Init is called.
        /// </summary>
        public Form_00230()
        {
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
        }

        /// <summary>
        /// Left empty; all setup happens in Init.
        /// </summary>
        private void Form_00230_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Always returns the base class's result. An exception raised in the try block is logged
        /// and shown to the user before that call.
        /// </summary>
        public override int Base_UpDate()
        {
            try
            {
                if (this.ChgFlag != 0)
                {

                }
            }
            catch (Exception ex)
            {
                // Error handling used throughout the form: write the exception message to the
                // debug log, then show a generic error dialog and continue.
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
 			return base.Base_UpDate();
       }

        /// <summary>
        /// Returns 0 on every path. An empty fill of any of the three grids, or an empty settings
        /// grid, ends the method before the tree and layout are built.
        /// </summary>
        public override int Init(int x_pos = -1, int y_pos = -1)
        {
            try
            {
                // Columns are built for all three grids before any rows are loaded. The loads run
                // in the same order, and the first one returning 0 stops Init before base.Init
                // positions the form.
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref this.dgv_配線登録);
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref this.dgv_配線設定);
                Program.cDBOpretion.MakeDataGridViewColums("パターン_登録", ref this.dgv_パターン);
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref this.dgv_配線登録) == 0) return 0;
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref this.dgv_配線設定) == 0) return 0;
                if (Program.cDBOpretion.GetDataGrdiView("パターン_登録", ref this.dgv_パターン) == 0) return 0;
                base.Init(x_pos, y_pos);

                // Kept at 1 through the grid preparation and cleared just before the tree is
                // rebuilt.
                this.m_DisTreeMove = 1;
                Program.cMainLib.FEvent_Haisen_Data_MaxCheck(0);
                // MakeDgv1(0) clears dGv1, adds 31 blank rows and sets the columns. The m_dGvSel =
                // 1 below then overrides the 0 it stored, so Change_Disp takes its first branch.
                this.MakeDgv1(0);
                // With no settings rows there is nothing to wire, so the user is warned and the
                // tree and layout are not built.
                if (this.dgv_配線設定.Rows.Count == 0)
                {
                    MessageBox.Show(" 登録されているデータがありません。\r\nまず装置構成をおこなってください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                this.dGv1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dGv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dGv1.MultiSelect = false;
                this.m_dGvSel = 1;
                // Rb10 gives the settings-column layout (1) and Rb11 the number-column layout (0).
                // If neither is checked, the previous value is kept.
                if (this.Rb10.Checked == true)
                {
                    this.m_DisInSideRot = 1;
                }
                else
                {
                    if (this.Rb11.Checked == true)
                    {
                        this.m_DisInSideRot = 0;
                    }
                }
                this.ClrGrd();
                this.m_DisTreeMove = 0;
                // With Sel 0, MakeTreeView selects Root. That makes SelectedNode non-null for the
                // highlight colours set on the next lines and gives TreePosSrch a node to
                // un-highlight later.
                this.MakeTreeView(0);
                // Nodes[0] is Root, the only top-level node.
                this.treeView1.Nodes[0].Expand();
                this.treeView1.Nodes[0].EnsureVisible();
                this.treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                this.treeView1.SelectedNode.ForeColor = Color.White;
                this.treeView1.ShowRootLines = false;
                this.label4.BackColor = m_InPColor;
                this.label7.BackColor = m_OutPColor;
                this.label9.BackColor = m_NonColor;
                // Runs last because it reads m_dGvSel, m_DisInSideRot and the tree selection, all
                // set above.
                this.Change_Disp();
                
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 0;
        }

        /// <summary>
        /// Moves dGv1's current cell to the 端子名称out column of the given row. A row outside the grid
        /// makes the indexer throw.
        /// </summary>
        private void CurrentCellSet(int row)
        {
            this.dGv1.CurrentCell = this.dGv1["端子名称out",row];
        }
        /// <summary>
        /// Stores Sel in m_dGvSel and empties dGv1. Only Sel 0 adds 31 empty rows before
        /// dGv1_ColumnSet runs; every other value only applies the column setup.
        /// </summary>
        private void MakeDgv1(int Sel)
        {
            this.m_dGvSel = Sel;
            DataView dv = new DataView();
            this.dGv1.Rows.Clear();
            if (Sel == 0)
            {  // 親/子NG参照消去用
                this.dGv1.Rows.Add(31);
                this.dGv1_ColumnSet();
            }
            else
            {  // 親に列数を合わせる為、親を作成する。
                this.dGv1_ColumnSet();
            }
        }

        /// <summary>
        /// 配線ツリー(非表示)を作り直す。Root の下に有効な装置(CRoot)、その端子(GRoot、ImageKey = 端子MYNO)、
        /// 端子から出る配線(GNode、ImageKey = 相手端子MYNO)を、一覧と同じ MYNO 順に並べる。
        /// Sel 0 は Root を、それ以外は作り直す前に選ばれていたノード(Name で探す)を選択する。
        /// </summary>
        public void MakeTreeView(int Sel)
        {
            // The previous selection's Name must be read before Nodes.Clear removes the node. With
            // Sel 0 no restore is attempted.
            string selKey = ((Sel != 0) && (this.treeView1.SelectedNode != null)) ? this.treeView1.SelectedNode.Name : null;
            // names maps each device port's MYNO to its 端子名称, taken from the non-wiring rows. It
            // supplies the label for each wiring node's destination.
            var names = new System.Collections.Generic.Dictionary<string, string>();
            // ports maps MYNO to the port node built for it, so wiring rows can be attached to
            // their source port.
            var ports = new System.Collections.Generic.Dictionary<string, TreeNode>();
            this.treeView1.Nodes.Clear();
            // The caches are emptied so TreePosSrch cannot find nodes left over from an earlier
            // build.
            System.Array.Clear(this.CRoot, 0, this.CRoot.Length);
            System.Array.Clear(this.GRoot, 0, this.GRoot.Length);
            System.Array.Clear(this.GNode, 0, this.GNode.Length);
            this.Root = this.treeView1.Nodes.Add("配線", "配線");

            // One DataView is reused with a new RowFilter for each pass. The ID is compared as the
            // string '0'.
            DataView dv = Program.cDBOpretion.GetDataView("配線設計_設定");
            dv.RowFilter = "配線設計_登録ID <> '0'";
            for (int r = 0; r < dv.Count; r++)
            {
                names[dv[r]["MYNO"].ToString()] = dv[r]["端子名称"].ToString();
            }
            int i = 0;
            // i counts only accepted devices, so CRoot[i] matches Root.Nodes[i] rather than the
            // grid row number. For example, if grid row 0 is skipped, grid row 1 becomes CRoot[0].
            for (int r = 0; (r < this.dgv_配線登録.RowCount) && (i < TOUROKU_MAX); r++)
            {
                string name = Convert.ToString(this.dgv_配線登録["名称", r].Value);
                // A device is kept only when 有無 is 1 and its name is not "*". A null 有無 converts
                // to 0, so that row is skipped.
                if ((Convert.ToInt32(this.dgv_配線登録["有無", r].Value) != 1) || (name == "*"))
                {
                    continue;
                }
                this.CRoot[i] = this.Root.Nodes.Add(name, name);
                // Selects the ports whose 配線設計_登録ID equals the device's RFIO装置登録ID, leaving out
                // rows named "*" or "!". The inserted value passes through Convert.ToInt32, so
                // only a number goes into the filter text.
                dv.RowFilter = "配線設計_登録ID = '" + Convert.ToInt32(this.dgv_配線登録["RFIO装置登録ID", r].Value) + "' AND 名称 <> '*' AND 名称 <> '!'";
                // j is both the row position and the port's index under CRoot[i], because ports
                // are added in row order from 0 with none skipped. This keeps GRoot[i, j] filled
                // without gaps.
                for (int j = 0; (j < dv.Count) && (j < PORT_MAX); j++)
                {
                    string myno = dv[j]["MYNO"].ToString();
                    // The port node's Name and ImageKey are both its MYNO. TreePosSrch matches
                    // ports by ImageKey, and selection restore finds them by Name.
                    this.GRoot[i, j] = this.CRoot[i].Nodes.Add(myno, dv[j]["端子名称"].ToString(), myno);
                    // If two ports share a MYNO, the later one replaces the earlier in the map,
                    // and wiring rows attach to the later one.
                    ports[myno] = this.GRoot[i, j];
                }
                i++;
            }
            // 配線行(登録ID 0)は OPTION3_STR が信号元端子、相手端子が伝達先の MYNO
            dv.RowFilter = "配線設計_登録ID = '0' AND 名称 <> '*' AND 名称 <> '!'";
            for (int r = 0; r < dv.Count; r++)
            {
                TreeNode port;
                // A wiring row is dropped if its OPTION3_STR does not name a port built above, or
                // if that port already has OUTP_MAX children.
                if (!ports.TryGetValue(dv[r]["OPTION3_STR"].ToString(), out port) || (port.Nodes.Count >= OUTP_MAX))
                {
                    continue;
                }
                string aite = dv[r]["相手端子"].ToString();
                string text;
                // If the destination MYNO has no port name, TryGetValue leaves text null.
                names.TryGetValue(aite, out text);
                // port.Parent.Index and port.Index give back the i and j the port was cached
                // under, and Nodes.Count before the add gives k. For example, the third wiring row
                // for GRoot[1, 4] is stored in GNode[1, 4, 2]. ImageKey holds the destination
                // MYNO.
                this.GNode[port.Parent.Index, port.Index, port.Nodes.Count] = port.Nodes.Add(text, text, aite);
            }
            // Searches every level by Name and takes the first match. If the earlier node's Name
            // no longer exists, selection falls back to Root.
            TreeNode[] found = (selKey != null) ? this.treeView1.Nodes.Find(selKey, true) : new TreeNode[0];
            this.treeView1.SelectedNode = (found.Length != 0) ? found[0] : this.Root;
        }

        /// <summary>
        /// IO_Sel is 1 when Rb2 or neither button is checked, and 2 when Rb3 is checked. Lev 0
        /// calls Disp2Sub once for each registration row whose 有無 is 1; Lev 1 calls it once for the
        /// given meisyo. Any other Lev only resets m_Row and records the level.
        /// </summary>
        private void DispGrd2(int Lev, string meisyo)
        {
            int IO_Sel = 1;
            m_Row = 0;
            m_dGvLev = Lev;
            try
            {
                if (this.Rb2.Checked == true) { IO_Sel = 1; }  //出力
                else if (this.Rb3.Checked == true) { IO_Sel = 2; }  //入力
                // Six views are fetched on every call and passed to Disp2Sub.
                DataView dv1_1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv1_2 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv2 = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv2_1 = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv2_2 = Program.cDBOpretion.GetDataView("配線設計_設定");
                if (Lev == 0)
                {
                    int m_MaxLine = this.dgv_配線登録.RowCount;
                    for (int i = 0; i < m_MaxLine; i++)
                    {
                        int Log = Convert.ToInt16(this.dgv_配線登録["有無", i].Value);
                        string Meisyo = this.dgv_配線登録["名称", i].Value.ToString();
                        // summaryみたいなもの
                        if (Log == 1)
                        {
                            Disp2Sub(Meisyo, IO_Sel, dv1_1, dv1_2, dv1, dv2, dv2_1, dv2_2);
                        }
                    }
                }
                if (Lev == 1)
                {
                    Disp2Sub(meisyo, IO_Sel, dv1_1, dv1_2, dv1, dv2, dv2_1, dv2_2);
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Records level 2, resets m_Row and hands MyNo and four of the fetched views to Disp3Sub.
        /// Exceptions are logged and reported like elsewhere.
        /// </summary>
        private void DispGrd3(int MyNo)
        {
            m_Row = 0;
            m_dGvLev = 2;
            try
            {
                DataView dv1_1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv1_2 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                DataView dv2 = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv2_1 = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv2_2 = Program.cDBOpretion.GetDataView("配線設計_設定");
                Disp3Sub(MyNo, dv2, dv1_1, dv1_2, dv1);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The layout depends on m_dGvSel, m_DisInSideRot, m_IO_Sel and the selected node's level.
        /// The grid height is always 462 - 20 = 442, and only the width changes between layouts.
        /// </summary>
        private void Change_Disp()
        {
            int HigthNormal = 462 - 20;

            // Every call first restores a fixed order for all 23 columns, so each branch below
            // starts from the same order instead of the one left by the previous call.
            this.dGv1.Columns["装置名称in"].DisplayIndex = 0;
            this.dGv1.Columns["端子名称in"].DisplayIndex = 1;
            this.dGv1.Columns["InSno"].DisplayIndex = 2;
            this.dGv1.Columns["InTno"].DisplayIndex = 3;
            this.dGv1.Columns["InFullNo"].DisplayIndex = 4;
            this.dGv1.Columns["dummy"].DisplayIndex = 5;
            this.dGv1.Columns["OutSno"].DisplayIndex = 6;
            this.dGv1.Columns["OutTno"].DisplayIndex = 7;
            this.dGv1.Columns["OutFullNo"].DisplayIndex = 8;
            this.dGv1.Columns["装置名称out"].DisplayIndex = 9;
            this.dGv1.Columns["端子名称out"].DisplayIndex = 10;
            this.dGv1.Columns["ID"].DisplayIndex = 11;
            this.dGv1.Columns["入力端子MYNO"].DisplayIndex = 12;
            this.dGv1.Columns["出力端子MYNO"].DisplayIndex = 13;
            this.dGv1.Columns["PARA0"].DisplayIndex = 14;
            this.dGv1.Columns["PARA1"].DisplayIndex = 15;
            this.dGv1.Columns["OPT0"].DisplayIndex = 16;
            this.dGv1.Columns["OPT1"].DisplayIndex = 17;
            this.dGv1.Columns["入力信号検知方向"].DisplayIndex = 18;
            this.dGv1.Columns["変化設定"].DisplayIndex = 19;
            this.dGv1.Columns["動作設定"].DisplayIndex = 20;
            this.dGv1.Columns["禁止設定"].DisplayIndex = 21;
            this.dGv1.Columns["パターン"].DisplayIndex = 22;
            // The m_dGvSel == 1 branch shows device names on both sides and uses the widest grids.
            // The other branch is narrower.
            if (this.m_dGvSel == 1)
            {
                this.Col0_17_Set(true);
                if (this.m_DisInSideRot == 0)
                {
                    Col18_23_Set(false);
                    // When m_IO_Sel is 0 the input side comes first, at width 665 + 80 = 745. With
                    // a node selected the two output name columns swap places, and below Root
                    // level the width drops to 665.
                    if (this.m_IO_Sel == 0)
                    {
                        this.dGv1.Columns["装置名称in"].DisplayIndex = 0;
                        this.dGv1.Columns["端子名称in"].DisplayIndex = 1;
                        this.dGv1.Columns["InSno"].DisplayIndex = 2;
                        this.dGv1.Columns["InTno"].DisplayIndex = 3;
                        this.dGv1.Columns["InFullNo"].DisplayIndex = 4;
                        this.dGv1.Columns["dummy"].DisplayIndex = 5;
                        this.dGv1.Columns["OutSno"].DisplayIndex = 6;
                        this.dGv1.Columns["OutTno"].DisplayIndex = 7;
                        this.dGv1.Columns["OutFullNo"].DisplayIndex = 8;
                        this.dGv1.Columns["装置名称out"].DisplayIndex = 9;
                        this.dGv1.Columns["端子名称out"].DisplayIndex = 10;

                        this.dGv1.Size = new Size(665 + 80, HigthNormal);

                        if (this.treeView1.SelectedNode != null)
                        {
                            this.dGv1.Columns["端子名称out"].DisplayIndex = 9;
                            this.dGv1.Columns["装置名称out"].DisplayIndex = 10;
                            if (this.treeView1.SelectedNode.Level != 0)
                            {
                                this.dGv1.Size = new Size(665, HigthNormal);
                            }
                        }
                    }
                    else
                    {
                        // For any other m_IO_Sel the output side comes first, at width 745.
                        this.dGv1.Columns["装置名称out"].DisplayIndex = 0;
                        this.dGv1.Columns["端子名称out"].DisplayIndex = 1;
                        this.dGv1.Columns["OutSno"].DisplayIndex = 2;
                        this.dGv1.Columns["OutTno"].DisplayIndex = 3;
                        this.dGv1.Columns["OutFullNo"].DisplayIndex = 4;
                        this.dGv1.Columns["dummy"].DisplayIndex = 5;
                        this.dGv1.Columns["InSno"].DisplayIndex = 6;
                        this.dGv1.Columns["InTno"].DisplayIndex = 7;
                        this.dGv1.Columns["InFullNo"].DisplayIndex = 8;
                        this.dGv1.Columns["装置名称in"].DisplayIndex = 9;
                        this.dGv1.Columns["端子名称in"].DisplayIndex = 10;

                        this.dGv1.Size = new Size(665 + 80, HigthNormal);
                    }
                }
                else
                {
                    // Settings layout: the six Sno/Tno/FullNo columns and パターン are hidden, and the
                    // detection, change, action and prohibition columns are shown next to the
                    // names.
                    this.Col0_17_Set(true);
                    this.dGv1.Columns["InSno"].Visible = false;
                    this.dGv1.Columns["InTno"].Visible = false;
                    this.dGv1.Columns["InFullNo"].Visible = false;
                    this.dGv1.Columns["OutSno"].Visible = false;
                    this.dGv1.Columns["OutTno"].Visible = false;
                    this.dGv1.Columns["OutFullNo"].Visible = false;

                    this.Col18_23_Set(true);
                    this.dGv1.Columns["パターン"].Visible = false;
                    if (this.m_IO_Sel == 0)
                    {
                        this.dGv1.Columns["装置名称in"].DisplayIndex = 0;
                        this.dGv1.Columns["端子名称in"].DisplayIndex = 1;
                        this.dGv1.Columns["入力信号検知方向"].DisplayIndex = 2;
                        this.dGv1.Columns["dummy"].DisplayIndex = 3;
                        this.dGv1.Columns["装置名称out"].DisplayIndex = 4;
                        this.dGv1.Columns["端子名称out"].DisplayIndex = 5;
                        // Input side first at width 785. Below Root level the output name columns
                        // swap and the width becomes 705; 変化設定, 動作設定 and 禁止設定 follow at positions
                        // 6 to 8.
                        this.dGv1.Size = new Size(785, HigthNormal);
                        if ((this.treeView1.SelectedNode != null) && (this.treeView1.SelectedNode.Level != 0))
                        {
                            this.dGv1.Columns["端子名称out"].DisplayIndex = 4;
                            this.dGv1.Columns["装置名称out"].DisplayIndex = 5;

                            this.dGv1.Size = new Size(705, HigthNormal);
                        }
                        this.dGv1.Columns["変化設定"].DisplayIndex = 6;
                        this.dGv1.Columns["動作設定"].DisplayIndex = 7;
                        this.dGv1.Columns["禁止設定"].DisplayIndex = 8;
                    }
                    else
                    {
                        // Output side first with its three setting columns, then the input side
                        // with its detection column, at width 785.
                        this.dGv1.Columns["装置名称out"].DisplayIndex = 0;
                        this.dGv1.Columns["端子名称out"].DisplayIndex = 1;
                        this.dGv1.Columns["変化設定"].DisplayIndex = 2;
                        this.dGv1.Columns["動作設定"].DisplayIndex = 3;
                        this.dGv1.Columns["禁止設定"].DisplayIndex = 4;
                        this.dGv1.Columns["dummy"].DisplayIndex = 5;
                        this.dGv1.Columns["装置名称in"].DisplayIndex = 6;
                        this.dGv1.Columns["端子名称in"].DisplayIndex = 7;
                        this.dGv1.Columns["入力信号検知方向"].DisplayIndex = 8;
                        this.dGv1.Size = new Size(785, HigthNormal);
                    }
                }
            }
            else
            {
                // With m_dGvSel not 1 and rotation 0, both device name columns are hidden and the
                // width is 665 - 80 = 585.
                if (this.m_DisInSideRot == 0)
                {
                    this.Col0_17_Set(true);
                    this.dGv1.Columns["装置名称in"].Visible = false;
                    this.dGv1.Columns["装置名称out"].Visible = false;
                    Col18_23_Set(false);
                    this.dGv1.Size = new Size(665 - 80, HigthNormal);
                }
                else
                {
                    // With rotation 1 only the input terminal, output terminal and setting columns
                    // are placed, at width 665 - 40 = 625. Any other rotation value changes no
                    // column and no size.
                    if (this.m_DisInSideRot == 1)
                    {
                        this.Col0_17_Set(false);
                        this.dGv1.Columns["端子名称out"].Visible = true;
                        this.dGv1.Columns["dummy"].Visible = true;
                        this.dGv1.Columns["OutSno"].Visible = true;
                        this.dGv1.Columns["OutTno"].Visible = true;
                        this.dGv1.Columns["OutFullNo"].Visible = true;
                        this.Col18_23_Set(true);
                        this.dGv1.Columns["パターン"].Visible = false;

                        this.dGv1.Columns["入力信号検知方向"].DisplayIndex = 0;
                        this.dGv1.Columns["端子名称in"].DisplayIndex = 1;
                        this.dGv1.Columns["dummy"].DisplayIndex = 2;
                        this.dGv1.Columns["OutSno"].DisplayIndex = 3;
                        this.dGv1.Columns["OutTno"].DisplayIndex = 4;
                        this.dGv1.Columns["OutFullNo"].DisplayIndex = 5;
                        this.dGv1.Columns["端子名称out"].DisplayIndex = 6;
                        this.dGv1.Columns["変化設定"].DisplayIndex = 7;
                        this.dGv1.Columns["動作設定"].DisplayIndex = 8;
                        this.dGv1.Columns["禁止設定"].DisplayIndex = 9;
                        this.dGv1.Size = new Size(665 - 40, HigthNormal);
                    }
                }
            }
        }
        /// <summary>
        /// Returns 0 for any _update_mode. The catch block returns 0 as well.
        /// </summary>
        public override int Display(int _update_mode)
        {
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }
        /// <summary>
        /// Finds the tree node matching dGv1 row `row` and selects it. The row's 入力端子MYNO and
        /// 出力端子MYNO are compared with node ImageKeys under every device whose text equals Souti. If
        /// either MYNO cell is null, nothing changes.
        /// </summary>
        private void TreePosSrch(int Flag, string Souti, string InName, string OutName, int row)
        {
            int OK_row_n1 = -1;
            int OK_row_n2 = -1;
            int OK_row_n3 = -1;
            try
            {
                int current_row = row;
                if ((this.dGv1["入力端子MYNO", row].Value != null) && (this.dGv1["出力端子MYNO", row].Value != null))
                {
                    String SouaiIn = this.dGv1["入力端子MYNO", row].Value.ToString();
                    String SouaiOut = this.dGv1["出力端子MYNO", row].Value.ToString();
                    // Flag 0 searches wiring nodes: the port's ImageKey must equal the input MYNO
                    // and the child's ImageKey the output MYNO.
                    if (Flag == 0)
                    {
                        for (int i = 0; i < TOUROKU_MAX; i++)
                        {
                            if ((this.CRoot[i] != null) && (this.CRoot[i].Text == Souti))
                            {
                                for (int j = 0; j < PORT_MAX; j++)
                                {
                                    if ((this.GRoot[i, j] != null) && (this.GRoot[i, j].ImageKey == SouaiIn))
                                    {
                                        for (int k = 0; k < OUTP_MAX; k++)
                                        {
                                            if ((this.GNode[i, j, k] != null) && (this.GNode[i, j, k].ImageKey == SouaiOut))
                                            {
                                                // A match whose child index k equals the grid row
                                                // wins at once and also moves the grid's current
                                                // cell back to that row. Other matches are only
                                                // remembered, and a later one replaces an earlier
                                                // one.
                                                if (k == row)
                                                {
                                                    // The old node's highlight is cleared before
                                                    // selection moves, and the flag stays 1 only while
                                                    // SelectedNode is reassigned. This relies on
                                                    // SelectedNode being non-null, which Init arranges
                                                    // by selecting Root.
                                                    this.treeView1.SelectedNode.BackColor = Color.White;
                                                    this.treeView1.SelectedNode.ForeColor = Color.Black;
                                                    this.m_DisTreeMove = 1;
                                                    this.treeView1.SelectedNode = this.GNode[i, j, k];
                                                    this.treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                                                    this.treeView1.SelectedNode.ForeColor = Color.White;
                                                    this.m_DisTreeMove = 0;
                                                    this.CurrentCellSet(current_row);
                                                    return;
                                                }
                                                else
                                                {
                                                    OK_row_n1 = i; OK_row_n2 = j; OK_row_n3 = k;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // If no match had k equal to row, the last remembered match is selected,
                        // but the grid cell is not moved.
                        if ((OK_row_n1 != -1) && (OK_row_n2 != -1) && (OK_row_n3 != -1))
                        {
                            this.treeView1.SelectedNode.BackColor = Color.White;
                            this.treeView1.SelectedNode.ForeColor = Color.Black;
                            this.m_DisTreeMove = 1;
                            this.treeView1.SelectedNode = this.GNode[OK_row_n1, OK_row_n2, OK_row_n3];
                            this.treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                            this.treeView1.SelectedNode.ForeColor = Color.White;
                            this.m_DisTreeMove = 0;
                        }
                    }
                    else
                    {
                        // Any other Flag searches port nodes only, by input MYNO, and selects the
                        // first port that matches.
                        for (int i = 0; i < TOUROKU_MAX; i++)
                        {
                            if ((this.CRoot[i] != null) && (this.CRoot[i].Text == Souti))
                            {
                                for (int j = 0; j < PORT_MAX; j++)
                                {
                                    // Ports fill GRoot from index 0 with no gaps, so the first
                                    // null slot marks the end of that device's ports.
                                    if (this.GRoot[i, j] == null) { break; }
                                    if (this.GRoot[i, j].ImageKey == SouaiIn)
                                    {
                                        this.treeView1.SelectedNode.BackColor = Color.White;
                                        this.treeView1.SelectedNode.ForeColor = Color.Black;
                                        this.m_DisTreeMove = 1;
                                        this.treeView1.SelectedNode = this.GRoot[i, j];
                                        this.treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                                        this.treeView1.SelectedNode.ForeColor = Color.White;
                                        this.m_DisTreeMove = 0;
                                        return;
                                    }
                                    else
                                    {
                                        OK_row_n1 = i; OK_row_n2 = j;
                                    }
                                }
                            }
                        }
                        if ((OK_row_n1 != -1) && (OK_row_n2 != -1))
                        {
                            this.treeView1.SelectedNode.BackColor = Color.White;
                            this.treeView1.SelectedNode.ForeColor = Color.Black;
                            this.m_DisTreeMove = 1;
                            this.treeView1.SelectedNode = this.GRoot[OK_row_n1, OK_row_n2];
                            this.treeView1.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                            this.treeView1.SelectedNode.ForeColor = Color.White;
                            this.m_DisTreeMove = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The flag is reset here as well, so an exception during a selection change does
                // not leave it at 1.
                this.m_DisTreeMove = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Follows indexes down from `nodes`, one level per entry. If the first-level node has no
        /// children it is returned at once and the remaining entries are ignored. An empty array or
        /// an index out of range throws, is logged and reported, and the method returns null.
        /// </summary>
        private TreeNode getNodeFromPosition(TreeNodeCollection nodes, int[] indexes)
        {
            TreeNode n;
            try
            {
                n = nodes[indexes[0]];
                if (n.Nodes.Count == 0) { return n; }
                // The loop uses every remaining entry of indexes. For
                // example, {2, 5, 7} returns nodes[2].Nodes[5].Nodes[7].
                for (int i = 1; i < indexes.Length; i++)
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
    }
}
