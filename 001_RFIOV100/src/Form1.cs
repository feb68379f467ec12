/*
 * The main MDI window turns user actions into integer key codes and queues them in a fixed 32-slot
 * FIFO. The main loop reads that queue through GetKeyInp on every 20 ms timer tick. Menu items,
 * the title-bar close button and tree-node selections each push a code with PutKey; a tree node's
 * code is the first comma-separated field of its Name. MenuInit, called with a screen state
 * number, sets the title, window size, visible File-menu items and the current form that tree
 * selection compares against. The view menu folds the tree below m_TN to a chosen depth, and
 * m_MakeTreeFlag silences the tree handlers while the tree is being built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RFIO_V100.Forms;
using RFIO_V100.Dialogs;

namespace RFIO_V100
{
    public partial class Form1 : Form
    {
        //------------------
        //外部データファイルを開く起動確認用特別キー入力値
        private const int KEY_BUF_SIZE= 32;
        /// <summary>
        /// Key codes in arrival order; slots 0 to m_keyBuf_count-1 hold the queued codes and index
        /// 0 is the oldest.
        /// </summary>
        private int[] m_keybuf;
        /// <summary>
        /// Number of queued codes, from 0 to KEY_BUF_SIZE; it is read and written only under
        /// lockThis.
        /// </summary>
        private int m_keyBuf_count;
        /// <summary>
        /// Form chosen by MenuInit for the current state; treeView1_AfterSelect compares it with
        /// the 00310 form so that selecting 310 while that form is current queues 0 instead.
        /// </summary>
        private Form_Base m_FormBase = null;
        /// <summary>
        /// Last node selected by mouse or by code, excluding save-area nodes; TreeView1_SetPosition
        /// puts the selection back on it.
        /// </summary>
        public System.Windows.Forms.TreeNode m_PreNd;
        /// <summary>
        /// Set to 3 by treeView1_AfterSelect only when the selected node is at level 3 and its code
        /// lies strictly between 10000 and 10999; a double-click acts only in that case.
        /// </summary>
        private ushort m_TR_LEVEL = 0;
        /// <summary>
        /// Split Name fields of the last qualifying level-3 node; later selections of other nodes
        /// do not clear it.
        /// </summary>
        public string[]  m_TreePositionSave = null;

        /// <summary>
        /// MenuInit applies each of these as both MaximumSize and Size: the large one for design
        /// states, the small one for state 9.
        /// </summary>
        public Size m_WINDOW_MAX_SIZE = new System.Drawing.Size(1100, 740);
        public Size m_WINDOW_MIN_SIZE = new System.Drawing.Size(540, 466);
        /// <summary>
        /// Node that the fold commands start from, and the node reselected when a root collapse is
        /// refused; it is assigned elsewhere and must be set before any fold menu is used.
        /// </summary>
        public System.Windows.Forms.TreeNode m_TN;

        /// <summary>
        /// Guards the key buffer and its count so PutKey, GetKeyInp and KeyClear always see a
        /// consistent queue.
        /// </summary>
        private Object lockThis = new Object();
        //------------------

        public string m_SSTR = "";
        /// <summary>
        /// These public strings are reset to empty in Form1_Load and are not otherwise read in this
        /// class.
        /// </summary>
        public string m_TSTR = "";
        public string m_CSTR = "";
        /// <summary>
        /// Name field of the qualifying level-3 node, handed to Program.cDef on double-click.
        /// </summary>
        private string m_SOUTI_NAME = "";
        /// <summary>
        /// While true, the selection and collapse handlers skip their work, so filling the tree
        /// does not queue keys or change highlighting.
        /// </summary>
        public bool m_MakeTreeFlag = false;

        //=========================================
        public Form1()
        {
            // InitializeComponent must run first so that timer1 and the tree exist before any
            // handler can fire.
            InitializeComponent();

            try {
                // The buffer is allocated once with KEY_BUF_SIZE slots and then emptied; later
                // code only moves the count and never reallocates it.
                m_keybuf = new int[KEY_BUF_SIZE];
                this.KeyClear();
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                // Most handlers here log the exception message, show the same error box and then
                // carry on rather than closing the form.
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

 
        //--------------------------------------
        //'******************************************
        public void TimerEnabele(bool _state)
        {
            // While the timer is disabled MainLoop is not called, so queued keys stay in the
            // buffer until it is enabled again.
            timer1.Enabled = _state;
        }



        //'******************************************
        public void KeyClear()
        {
            try {
                lock ((object)(lockThis)) {
                    // Only the count is reset; old codes stay in the array but are unreachable
                    // because reads stop at the count.
                    m_keyBuf_count = 0;
                }

            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }


        //'******************************************
        public int GetKeyInp()
        {
            try {
                lock ((object)(lockThis)) {
                    int n1;
                    // An empty queue returns 0, so a caller cannot tell a queued code 0 apart from
                    // no key at all.
                    if (m_keyBuf_count == 0) {
                        return 0;
                    }
                    // Takes the oldest code, then shifts the rest down one slot. Example: buffer
                    // 5,7,9 with count 3 returns 5, the count becomes 2, and slots 1 and 2 are
                    // copied to 0 and 1, leaving 7,9.
                    n1 = m_keybuf[0];
                    m_keyBuf_count--;
                    if (m_keyBuf_count == 0) {
                        return n1;
                    }
                    // After the decrement, i runs up to the new count, so the last copy reads the
                    // slot that held the old last code.
                    for (int i = 1; i <= m_keyBuf_count; i++) {
                        m_keybuf[i - 1] = m_keybuf[i];
                    }
                    return n1;
                }
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached only when an exception was caught inside the lock, so a failed read reports
            // no key.
            return 0;
        }
        //'******************************************
        public void PutKey(int _no, int _state)
        {
            try {
                lock ((object)(lockThis)) {
                    // When all 32 slots are full the new code is dropped without notice; _state is
                    // not used.
                    if (m_keyBuf_count != KEY_BUF_SIZE) {
                        m_keybuf[m_keyBuf_count] = _no;
                        m_keyBuf_count++;
                    }
                }
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //--------------------------------------
        //×ボタンの有効化防止メッセージ処理機能
        protected override void WndProc(ref Message m)
        {

            // 0x0112 is the Windows system-command message; the low four bits of its WParam are
            // masked off before comparing with 0xF060, the close command sent by the title-bar ×
            // button.
            if (m.Msg == 0x0112)
            {
                IntPtr param = m.WParam;

                if ((param.ToInt64() & 0xFFF0) == 0xF060)
                {
                    //  ×ボタンが押されたら終了キーが入力されたとして処理する。
                    PutKey(99999, 1);
                    // Returning without calling base.WndProc keeps the window open; the main loop
                    // decides what to do with the queued exit code 99999.
                    return;
                }
            }

            // Every other message, including other system commands such as minimize or move, gets
            // default handling.
            base.WndProc(ref m);
        }

        //--------------------------------------
        //-----FormLoad---------------------------------------------------------------------------
        private void Form1_Load(object sender, EventArgs e)
        {
            try {
                Icon = Program.Icon_Relation_8467;

                // Tree initialisation runs before the timer starts, so the first MainLoop call
                // sees a prepared tree.
                Program.cMainLib.TreeInit(0);
                // MainLoop is polled every 20 ms, and enabling the timer here starts key
                // processing.
                timer1.Interval = 20;
                timer1.Enabled = true;

                int fileno = 0;

                var currentFile = Program.cSystemFile.UseFileHistory2[fileno];


                //バージョン情報を取得
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Version ver = myAssembly.GetName().Version;

                //取得した情報を文字列にする
                string strWinTitle = ver.Major + "." + ver.Minor + "." + ver.Build;

                // The version label's designer text is blanked, and the three public strings start
                // empty.
                toolStripStatusLabel2.Text = "";
                m_SSTR = "";
                m_TSTR = "";
                m_CSTR = "";
                //階層全て表示
                this.階層全てToolStripMenuItem.Checked = false;
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        //--------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            try {
                // The timer is stopped around MainLoop so a slow pass cannot be re-entered by the
                // next tick; the 20 ms interval counts from the end of each pass.
                timer1.Stop();
                Program.cMain.MainLoop();
                timer1.Start();
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The timer is restarted on failure too; otherwise one exception would stop the
                // main loop for good.
                timer1.Start();
            }
        }

        //---- StatusStrip ---------------------------------------
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            try {
                // Clicking the left status label queues code 1, and the right one queues code 2.
                PutKey(1, 1);
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //--------------------------------------
        public void SettoolStripStatusLabel1(string mesStr,string fnameStr)
        { 
            try {
                string rStr;
                rStr = "";
                // A null message and an empty message both give an empty prefix.
                if (mesStr != "" && mesStr != null) {
                    rStr = mesStr;
                }

                // Example: ("Open: ", "data\\plan.xml") shows "Open: plan", with the folder and
                // extension dropped; when fnameStr is null, only the message is shown.
                if (fnameStr == null)
                {
                    toolStripStatusLabel1.Text = (string)(rStr);
                }
                else {
                    rStr = rStr + System.IO.Path.GetFileNameWithoutExtension(fnameStr);
                    toolStripStatusLabel1.Text = (string)(rStr);
                }
            } catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //--------------------------------------
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            try {
                PutKey(2, 1);
            } catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //--------------------------------------
        public void UserIF_FocusSet(int _onf)
        {
            try {
                // Only 1 enables the tree; any other value disables it, so no selection keys can
                // be queued while it is off.
                if (_onf == 1) {
                    treeView1.Enabled = true;
                } else {
                    treeView1.Enabled = false;
                }
            } catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //--------------------------------------
        private void ファイルToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        //--------------------------------------
        private void 新規作成ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
        //--------------------------------------
        public void MenuInit(int _state_num)
        {
            try {
                const string FORM_TITLE = "SignalDesign";
                //----------------------------------
                switch (_state_num) {
                    case 9:

                        this.Text = FORM_TITLE + "[ メニュー ]";
                        // MaximumSize is set before Size, because a Size above the old maximum
                        // would be clamped; for state 9 the limit drops first and the window
                        // shrinks to match it.
                        this.MaximumSize = m_WINDOW_MIN_SIZE;
                        this.Size = m_WINDOW_MIN_SIZE;
                        break;
                    case 10:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 210:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 220:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 240:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 230:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 310:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    case 400:
                        this.Text = FORM_TITLE + "[ 配線デザイン ]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                    default:
                        this.Text = FORM_TITLE + "[*****]";
                        this.MaximumSize = m_WINDOW_MAX_SIZE;
                        this.Size = m_WINDOW_MAX_SIZE;
                        break;
                }
                //----------------------------------
                switch (_state_num) {
                    case 9:
                        this.toolStripSeparator1.Visible = false; ;
                        this.名前を付けて保存AToolStripMenuItem.Visible = false;
                        this.上書き保存SToolStripMenuItem.Visible = false;
                        this.toolStripSeparator2.Visible = false;
                        this.開くToolStripMenuItem.Visible = false;
                        this.閉じるCToolStripMenuItem.Visible = false;
                        this.終了ToolStripMenuItem.Enabled = true;
                        // State 9 clears the current form, so a later 310 selection is not turned
                        // into 0 from the menu screen.
                        m_FormBase = null;
                        break;
                    case 10:
                        this.toolStripSeparator1.Visible = false; ;
                        this.名前を付けて保存AToolStripMenuItem.Visible = false;
                        this.上書き保存SToolStripMenuItem.Visible = false;
                        this.toolStripSeparator2.Visible = false;
                        this.開くToolStripMenuItem.Visible = false;
                        this.閉じるCToolStripMenuItem.Visible = false;
                        this.終了ToolStripMenuItem.Enabled = true;
                        break;
                    case 110:
                    case 120:
                        this.toolStripSeparator1.Visible = false; ;
                        this.名前を付けて保存AToolStripMenuItem.Visible = false;
                        this.上書き保存SToolStripMenuItem.Visible = false;
                        this.toolStripSeparator2.Visible = false;
                        this.開くToolStripMenuItem.Visible = false;
                        this.閉じるCToolStripMenuItem.Visible = false;
                        this.終了ToolStripMenuItem.Enabled = true;
                        break;
                    case 210:
                    case 220:
                    case 230:
                    case 240:
                    case 250:
                        this.toolStripSeparator1.Visible = true; ;
                        this.名前を付けて保存AToolStripMenuItem.Visible = true;
                        this.上書き保存SToolStripMenuItem.Visible = true;
                        this.toolStripSeparator2.Visible = true;
                        this.開くToolStripMenuItem.Visible = true;
                        this.閉じるCToolStripMenuItem.Visible = true;
                        this.終了ToolStripMenuItem.Enabled = true;

                        // The first non-null form in the order 00210, 00220, 00230, 00240, 00250
                        // becomes current, and if all are null m_FormBase stays null. Example:
                        // with only 00230 open, MenuInit(220) still picks 00230.
                        m_FormBase = Program.cMain.m_cForm_00210;
                        if (m_FormBase == null)
                        {
                            m_FormBase = Program.cMain.m_cForm_00220;
                        }
                        if (m_FormBase == null)
                        {
                            m_FormBase = Program.cMain.m_cForm_00230;
                        }
                        if (m_FormBase == null)
                        {
                            m_FormBase = Program.cMain.m_cForm_00240;
                        }
                        if (m_FormBase == null)
                        {
                            m_FormBase = Program.cMain.m_cForm_00250;
                        }
                        break;
                    case 310:
                        this.toolStripSeparator1.Visible = true; ;
                        this.名前を付けて保存AToolStripMenuItem.Visible = true;
                        this.上書き保存SToolStripMenuItem.Visible = true;
                        this.toolStripSeparator2.Visible = true;
                        this.開くToolStripMenuItem.Visible = true;
                        this.閉じるCToolStripMenuItem.Visible = true;
                        this.終了ToolStripMenuItem.Enabled = true;
                        // State 310 takes the 00310 form directly, with no fallback, and that is
                        // what AfterSelect compares against.
                        m_FormBase = Program.cMain.m_cForm_00310;
                        break;
                    default:
                        break;
                }
                //----------------------------------
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// These menu items queue fixed codes for the main loop: 90002 overwrite save, 90003 save
        /// as, 90000 open project, 999 close design.
        /// </summary>
        private void 上書き保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PutKey(90002, 1);
        }
        private void 名前を付けて保存AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PutKey(90003, 1);
        }
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PutKey(90000, 1);
        }

        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PutKey(999, 1);
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                // This is the same exit code the title-bar × button queues, so both paths end in
                // the same main-loop handling.
                PutKey(99999, 1);
            } catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //--------------------------------------
        public void MenuDisable()
        {
            // Disables the whole File menu, including its exit item; MenuEnable turns it back on.
            this.ファイルToolStripMenuItem.Enabled = false;
            
        }

        public void MenuEnable()
        {
            this.ファイルToolStripMenuItem.Enabled = true;
            
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {

                // Keyboard navigation never changes the selection, so arrow keys cannot queue node
                // codes; mouse clicks and selections set from code still get through.
                if (e.Action == TreeViewAction.ByKeyboard)
                {
                    e.Cancel = true;
                }
                else
                {

                    // Removes the highlight from the old node before the selection moves;
                    // AfterSelect applies it to the new node.
                    if (!m_MakeTreeFlag) Program.cMainLib.TreeViewSelectNode_Emphasis(0);

                    TreeNode nd = e.Node;
                    string tagstr = (string)(nd.Name);
                    // Name holds comma-separated fields with the node code first; a Name without
                    // commas still yields one field.
                    string[] strArray = tagstr.Split(',');
                
                    //保存領域の節点を飛ばす
                    if (strArray[0] != "00997" && strArray[0] != "00998"  && strArray[0] != "00999")
                    {
                        m_PreNd = nd;    //  must not save selected node the node has save area
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (!m_MakeTreeFlag)
                {
                    TreeNode nd = e.Node;
                    if (nd != null)
                    {

                        this.treeView1.SelectedNode = nd;

                        string tagstr = (string)(nd.Name);
                        string[] strArray = tagstr.Split(',');
                        if (strArray[0] != null)
                        {
                            // The first field must parse as an integer; a non-numeric Name throws
                            // and is reported through the catch.
                            int tIsNo = int.Parse((string)(strArray[0]));
            
                            //個別指定削除
                            if (tIsNo == 0)
                            {
                                // A code-0 node is passed over: the selection moves to the next
                                // visible node, whose own selection events queue its code, while 0
                                // is still queued here. If there is no next visible node, 310 is
                                // used instead.
                                if (nd.NextVisibleNode != null)
                                {
                                    this.treeView1.SelectedNode = nd.NextVisibleNode;
                                }
                                else {
                                    tIsNo = 310;
                                }

                            }

                            // Asking for 310 while its form is already current queues 0 instead,
                            // so that form is not opened again.
                            if (tIsNo == 310 && m_FormBase == Program.cMain.m_cForm_00310) {
                                tIsNo = 0;
                            }

                            PutKey(tIsNo, 1);
                            // Applies the highlight again to the node that is now selected.
                            Program.cMainLib.TreeViewSelectNode_Emphasis(1);
                        }

                        //-----------------------------------------
                        m_TR_LEVEL = 0;

                        
                        // Both markers are reset on every selection, so a double-click after
                        // choosing a non-qualifying node does nothing.
                        m_SOUTI_NAME = "";

                        if (nd.Level == 3) {
                            int tIsNo = int.Parse((string)(strArray[0]));

                            // Both bounds are exclusive, so 10000 and 10999 do not qualify.
                            // Example: Name "10012,UnitA" at level 3 stores "UnitA" and the full
                            // field array.
                            if (tIsNo > 10000 && tIsNo < 10999) {
                                m_TR_LEVEL = 3;
                                m_SOUTI_NAME = strArray[1];

                                m_TreePositionSave = strArray;

                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

       
        //-----------------------------------------
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // Acts only after AfterSelect marked a qualifying level-3 node; it passes the node's
            // name through Program.cDef and queues 10500.
            if (m_TR_LEVEL == 3) {

                Program.cDef.m_KankyoDisp = 1;
                Program.cDef.m_KankyoName = m_SOUTI_NAME;

                PutKey(10500, 1);

            }

        }

        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {

            try
            {
                if (!m_MakeTreeFlag)
                {
                    // Top-level nodes cannot be collapsed, and the selection is set to m_TN
                    // instead; nested nodes collapse normally.
                    if (e.Node.Parent == null)   // root have a key.
                    {
                        this.treeView1.SelectedNode = m_TN; // マウスで現在選択しているノードにフォーカスを設定
                        e.Cancel = true;    // ツリーの折りたたみをキャンセル
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r" + " " + "例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click selects the node under the pointer so the context menu acts on it; over
            // empty space GetNodeAt returns null and the selection is cleared.
            if (e.Button == MouseButtons.Right)
            {
                // マウスの右ボタンがクリックされた場合は、クリックされたノードを選択状態にする
                this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
            }
        }

        //------
        public void TreeView1_SetPosition(int _TRKEY_Number)
        {

            // The argument is ignored; the selection returns to m_PreNd, which raises the
            // selection events again and so queues that node's code.
            if (m_PreNd != null){

                this.treeView1.SelectedNode = m_PreNd;

            }
        }
        //--------------------------------------
        private void ツリー表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 階層１ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = m_TN.FirstNode;
            // The loop collapses each child of m_TN, so the tree shows m_TN and its children only.
            int nodeCount = m_TN.GetNodeCount(false);


            // The highlight is cleared before the fold and applied again after it, wrapping the
            // expand-and-collapse step.
            Program.cMainLib.TreeViewSelectNode_Emphasis(0);

            // Expanding everything first makes each fold start from a full tree, so the result
            // depends only on the level chosen, not on the previous state.
            treeView1.ExpandAll();

            for (int i = 0; i < nodeCount; i++) {
                if (tn != null) {
                    tn.Collapse();     //階層全て折りたたみ
                    tn = tn.NextNode;
                }
            }

            Program.cMainLib.TreeViewSelectNode_Emphasis(1);

        }
        //--------------------------------------
        private void 階層２ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn1;
            int n1;
            int n2;

            TreeNode tn = m_TN;
            // GetNodeCount(false) counts only the direct children of m_TN, which bounds the outer
            // loop.
            int nodeCount = m_TN.GetNodeCount(false);

            //現在選択の強調表示解除（デフォルト色を元に戻す）
            Program.cMainLib.TreeViewSelectNode_Emphasis(0);

            treeView1.ExpandAll();

            tn = tn.FirstNode;             //階層２
            // Walks the children of m_TN and collapses each grandchild, so m_TN, its children and
            // its grandchildren stay visible. Example: child A with grandchildren A1 and A2 keeps
            // A open while A1 and A2 collapse.
            for (int i = 0; i < nodeCount; i++) {
                if (tn != null) {
                    tn1 = tn;
                    n1 = tn.GetNodeCount(false);
                    tn1 = tn1.FirstNode;             //階層３
                    if (tn1 != null) {
                        for (n2 = 0; n2 < n1; n2++) {
                            tn1.Collapse();     //階層４まで折りたたみ
                            tn1 = tn1.NextNode;
                        }
                    }
                }
                tn = tn.NextNode;     
            }

            Program.cMainLib.TreeViewSelectNode_Emphasis(1);

        }
        //--------------------------------------
        private void 階層３ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn1;
            TreeNode tn2;
            int n1;
            int n2;
            int n3;

            TreeNode tn = m_TN;
            int nodeCount = m_TN.GetNodeCount(false);

            Program.cMainLib.TreeViewSelectNode_Emphasis(0);

            treeView1.ExpandAll();

            tn = tn.FirstNode;             //階層２
            // Works one level deeper than the level-2 fold: great-grandchildren of m_TN are
            // collapsed, and each loop is bounded by that node's own child count.
            for (int i = 0; i < nodeCount; i++) {
                tn1 = tn;
                n1 = tn.GetNodeCount(false);
                tn1 = tn1.FirstNode;             //階層３
                for (n2 = 0; n2 < n1; n2++) {

                    tn2 = tn1;
                    n3 = tn1.GetNodeCount(false);

                    tn2 = tn2.FirstNode;             //階層４
                    for (int j = 0; j < n3; j++) {
                        tn2.Collapse();     //階層４まで折りたたみ

                        tn2 = tn2.NextNode;
                    }
                    tn1 = tn1.NextNode;
                }
                tn = tn.NextNode;     

            }

            Program.cMainLib.TreeViewSelectNode_Emphasis(1);
        }
        //--------------------------------------
        private void 階層4折りたたみToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn1;
            TreeNode tn2;
            TreeNode tn3;
            int n1;
            int n2;
            int n3;
            int n4;

            TreeNode tn = m_TN;
            int nodeCount = m_TN.GetNodeCount(false);

            Program.cMainLib.TreeViewSelectNode_Emphasis(0);

            treeView1.ExpandAll();

            tn = tn.FirstNode;             //階層２
            // Works one more level down: nodes four steps below m_TN are collapsed, while
            // everything above them stays expanded.
            for (int i = 0; i < nodeCount; i++) {
                tn1 = tn;
                n1 = tn.GetNodeCount(false);

                tn1 = tn1.FirstNode;             //階層３
                for (n2 = 0; n2 < n1; n2++) {

                    tn2 = tn1;
                    n3 = tn1.GetNodeCount(false);

                    tn2 = tn2.FirstNode;             //階層４
                    for (int j = 0; j < n3; j++) {

                        tn3 = tn2;
                        n4 = tn2.GetNodeCount(false);

                        tn3 = tn3.FirstNode;             //階層５
                        for (int k = 0; k < n4; k++) {
                            tn3.Collapse();     //階層５まで折りたたみ
                            tn3 = tn3.NextNode;
                        }
                        tn2 = tn2.NextNode;
                    }
                    tn1 = tn1.NextNode;
                }
                tn = tn.NextNode;     
            }

            Program.cMainLib.TreeViewSelectNode_Emphasis(1);
        }

        //--------------------------------------
        private void 階層全てToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Clears the check marks of the fold items before the whole tree is shown.
            this.階層１ToolStripMenuItem.Checked = false;
            this.階層２ToolStripMenuItem.Checked = false;
            this.階層３ToolStripMenuItem.Checked = false;
            this.階層全てToolStripMenuItem.Checked = false;
            this.ツリー表示ToolStripMenuItem.Checked = false;

            Program.cMainLib.TreeViewSelectNode_Emphasis(0);

            treeView1.ExpandAll();
            System.Windows.Forms.Application.DoEvents();    //あとに来る命令が正常に動作するように挿入する。

            Program.cMainLib.TreeViewSelectNode_Emphasis(1);

        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version dialog is modal, but timer1 keeps ticking because ShowDialog keeps
            // pumping the message loop.
            Dialog_Version _Dialog_Version = new Dialog_Version();
            _Dialog_Version.ShowDialog();

        }

        private void 伝達先編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, failures are only logged, with no message box.
            try {

                // Works only when form 00230 exists. Grid rows are scanned from the top;
                // Convert.ToString turns a null cell into "", so a missing value counts as empty.
                if (Program.cMain.m_cForm_00230 != null) {

                    if (Program.cMain.m_cForm_00230.dGv1.RowCount != 0) {
                        for (int i = 0; i < Program.cMain.m_cForm_00230.dGv1.RowCount; i++) {

                            string _Str1 = Convert.ToString(Program.cMain.m_cForm_00230.dGv1.Rows[i].Cells["端子名称in"].Value);
                            string _Str2 = Convert.ToString(Program.cMain.m_cForm_00230.dGv1.Rows[i].Cells["端子名称out"].Value);

                            // The first row with an empty in or out terminal name gets its in cell
                            // made current, and form 00230's double-click handler is called on it.
                            // The scan then stops, so at most one edit opens per click.
                            if (_Str1 == "") {
                                Program.cMain.m_cForm_00230.dGv1.CurrentCell = Program.cMain.m_cForm_00230.dGv1.Rows[i].Cells["端子名称in"];
                                Program.cMain.m_cForm_00230.dGv1_CellDoubleClick(sender);
                                break;
                            }
                            if (_Str2 == "") {
                                Program.cMain.m_cForm_00230.dGv1.CurrentCell = Program.cMain.m_cForm_00230.dGv1.Rows[i].Cells["端子名称in"];
                                Program.cMain.m_cForm_00230.dGv1_CellDoubleClick(sender);
                                break;
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                //ログ出力
                Program.cDebugTools.OutputError(ex.Message);
            }
        }

    }
}
