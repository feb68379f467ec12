/*
 * Builds the wiring TreeView on Program.cForm1, handles the registration and wiring grid events,
 * and turns registration and wiring data into binary frames. Data comes from "配線設計_登録", one row
 * per device with Unit数, Slot数 and a Slot_データ used-slot mask, and from "配線設計_設定", which holds
 * eight terminal rows per used slot plus wiring rows marked by 配線設計_登録ID "0". Tree nodes keep
 * their identity in Name as comma-separated fields (key, device, terminal, MyNo, level), and the
 * search, rename, delete and highlight methods parse that string. The frame builders share
 * m_SendBuf, m_SeqNo and the m_SlotNum fields, and either send and await an acknowledgement or,
 * with _used 2, only write a log.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;
using RFIO_V100.Forms;
using RFIO_V100.Dialogs;
using RFIO_V100.Tentou;
using RFIO_V100.Properties;


namespace RFIO_V100.Class
{
    partial class Class_MainLIB
    {
        /// <summary>
        /// Sequence number written into byte 5 of each outgoing frame and then post-incremented.
        /// Being a byte, it wraps from 255 back to 0. The receive and acknowledgement steps read
        /// the copy stored in m_SendBuf[5], not this field.
        /// </summary>
        private byte m_SeqNo;
        /// <summary>
        /// Per-unit used-slot counts written by FEVent_GetSlotTotal. FEVent_Cmd30_Send and the two
        /// virtual-port sums read them right after that call. Every call to FEVent_GetSlotTotal
        /// zeroes and rewrites all six, so a value is only valid until the next call.
        /// </summary>
        private uint m_SlotNum1;
        private uint m_SlotNum2;
        private uint m_SlotNum3;
        private uint m_SlotNum4;
        private uint m_SlotNum5;
        private uint m_SlotNum6;

        /// <summary>
        /// Background colors for the out-side cells of input-direction and output-direction
        /// terminals. FEvent_ParamPrc compares a cell's BackColor with m_InPColor to recover the
        /// direction, so the two colors must stay different.
        /// </summary>
        private Color m_InPColor = Color.LightCyan;
        private Color m_OutPColor = Color.Cornsilk;
        private Color m_NonColor = Color.White;
        /// <summary>
        /// Frame buffer shared by every command builder. Each builder zero-fills or 0xFF-fills it
        /// before writing its header. FEVent_CmdRecv reads bytes 2, 4 and 8-11 of it to resend and
        /// to build its error text, so a frame must be complete before the wait starts.
        /// </summary>
        private byte[] m_SendBuf = new byte[2048];
        private byte[] m_RecvBuf = new byte[2048];
        /// <summary>
        /// Single-bit masks indexed by a row's position inside one slot's filtered view in
        /// FEVent_Cmd31_Send: position 0 sets bit 0 and position 7 sets bit 7.
        /// </summary>
        private ushort[] m_Num2BitPos = new ushort[] { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048 };

        /*****************************/
        /* TreeView専用表示文字			 */
        /*****************************/
        public void TreeView1Disable()
        {
            //フォームクラスで宣言したtrevView1.Enable = falseと同等
            Program.cForm1.treeView1.Enabled = false;
        }

        public void TreeView1Enable()
        {
            //フォームクラスで宣言したtrevView1.Enable = trueと同等
            Program.cForm1.treeView1.Enabled = true;
        }

        /*********************************/
        /*初期化処理(フォーム初期化専用)	*/
        /*********************************/
        public void TreeInit(int _sel)
        {
            // Rebuilds the whole tree. _sel 0 hides the tree and its menu item and stops there.
            // Any other value shows them and builds three categories under a root named after the
            // file: devices (keys from 10000), wiring design (keys from 40000, detail level 4),
            // and a fixed group of action nodes.
            Form1 frm1 = Program.cForm1;

            try
            {
                // m_MakeTreeFlag stays true while nodes are added and selected. It is cleared on
                // each exit path: the _sel 0 return, before the restore step, and after the catch.
                frm1.m_MakeTreeFlag = true;
                // Default of five empty fields, used when nothing was selected before. m_dmy3[0]
                // is then empty, so no restore is attempted at the end.
                string LineFullPath = ",,,,";
                string[] m_dmy3 = LineFullPath.Split(',');

                // The Name of the node selected before the rebuild is kept so the matching node
                // can be found again once the new tree exists.
                if (Program.cForm1.m_PreNd != null)
                {
                    string LineFullPath1 = Program.cForm1.m_PreNd.Name;
                    m_dmy3 = LineFullPath1.Split(',');
                }

                //本当は要らない このフォームは表示しなくするため
                if (_sel == 0)
                {
                    frm1.treeView1.Nodes.Clear();

                    frm1.treeView1.Visible = false; //VISIBLE_FALSE
                    frm1.表示設定ToolStripMenuItem.Visible = false;	//VISIBLE_FALSE
                    frm1.m_MakeTreeFlag = false;
                    return;
                }
                else
                {
                    frm1.treeView1.Visible = true;	//VISIBLE_TRUE
                    frm1.表示設定ToolStripMenuItem.Visible = true;	//VISIBLE_TRUE
                }

                DataView TPTable = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView SCTable = Program.cDBOpretion.GetDataView("配線設計_設定");

                int MyNo = 0;
                string s;
                TreeNode tn;
                String MemoStr;

                frm1.treeView1.Nodes.Clear();
                frm1.treeView1.ShowRootLines = false;
                frm1.treeView1.FullRowSelect = true;

                string FileNameSt;

                // A nonzero m_NewCreate means there is no file yet, so the root shows "新規作成".
                // Otherwise the root shows UseFileName2 without its directory or extension.
                if (Program.cDef.m_NewCreate != 0)
                {
                    FileNameSt = "新規作成";
                }
                else
                {
                    FileNameSt = System.IO.Path.GetFileNameWithoutExtension(Program.cSystemFile.UseFileName2);
                }

                int m_Counter = 10000;
                // The root Name "10000,,,,1" follows the five-field layout with an empty device,
                // terminal and MyNo and a level field of 1.
                frm1.m_TN = frm1.treeView1.Nodes.Add(m_Counter + ",,,," + "1", FileNameSt, 0);
                int i = 0;
                // The two data categories take their device name and MyNo from registration rows 0
                // and 1 (columns 3 and 18). The view therefore needs at least two rows; with
                // fewer, the index throws and the catch below reports it.
                s = TPTable[i][3].ToString();
                MyNo = Convert.ToInt32(TPTable[i][18]);

                m_Counter = 10000;
                // Name layout is key, device name, terminal name (empty here), MyNo, level. For
                // example, key 10000, device "A" and MyNo 3 give "10000,A,,3,1".
                MemoStr = m_Counter + "," + s + ",," + MyNo + "," + "1";
                tn = frm1.m_TN.Nodes.Add(MemoStr, "登録装置", 0);
                m_Counter += 1;

                // Device-side nodes get keys counting up from 10001.
                MakeTreeSouti(tn, TPTable, SCTable, m_Counter);

                // The design category uses key 40000 and takes its fields from registration row 1.
                m_Counter = 40000;
                s = TPTable[1][3].ToString();
                MyNo = Convert.ToInt32(TPTable[1][18]);

                MemoStr = m_Counter + "," + s + ",," + MyNo + "," + "1";
                tn = frm1.m_TN.Nodes.Add(MemoStr, "配線デザイン", 0);
                m_Counter += 1;

                // Level 4 makes MakeTreeHaisen go down to individual terminal names under each
                // port group.
                MakeTreeHaisen(tn, TPTable, SCTable, m_Counter, 4);

                // The fixed action nodes carry only a key in the first field. Keys 00000, 00310,
                // 00997 and 00998 tell them apart from the data-driven nodes.
                tn = frm1.m_TN.Nodes.Add("00000,,,," + "1", "配線データ", 0);
                tn.Nodes.Add("00310,,,," + "1", "装置へ書込み", 0);
                tn.Nodes.Add("00997,,,," + "1", "上書き保存", 0);
                tn.Nodes.Add("00998,,,," + "1", "名前を付けて保存", 0);

                TreeNode node = frm1.m_TN;

                int nodeNum = frm1.m_TN.GetNodeCount(false);

                // Resets the colors of the currently selected node, if there is one, before the
                // selection changes below.
                Program.cMainLib.TreeViewSelectNode_Emphasis(0);

                // ExpandAll opens everything. The loop below then collapses every node two levels
                // under each category (the device nodes), so root, categories, group nodes and
                // devices stay visible while ports are hidden.
                frm1.treeView1.ExpandAll();

                node = node.FirstNode;//「node」の１個目へ移動

                // Walks category, then group, then device with FirstNode and NextNode. Counts come
                // from GetNodeCount(false), so each step counts only direct children.
                for (i = 0; i < nodeNum; i++)
                {
                    TreeNode node1 = node;
                    int chkNodeNum = node.GetNodeCount(false);//子供の数
                    node1 = node1.FirstNode;


                    for (int j = 0; j < chkNodeNum; j++)
                    {
                        TreeNode node2 = node1;
                        int node2Num = node1.GetNodeCount(false);
                        node2 = node2.FirstNode;

                        for (int k = 0; k < node2Num; k++)
                        {
                            node2.Collapse();
                            node2 = node2.NextNode;
                        }
                        node1 = node1.NextNode;
                    }
                    node = node.NextNode;
                }

                // The first category node becomes the selection and is highlighted.
                frm1.treeView1.SelectedNode = frm1.m_TN.FirstNode;

                Program.cMainLib.TreeViewSelectNode_Emphasis(1);

                // A restore runs only when there was a previous selection. The saved Name is tried
                // with level field "0" and then "1", because the comparison includes the fifth
                // field. A node matching with "1" is selected over one matching with "0"; if
                // neither matches, the first category stays selected.
                if (m_dmy3[0] != "")
                {
                    // The build flag is cleared before the restore, unlike during the rest of the
                    // build.
                    frm1.m_MakeTreeFlag = false;
                    frm1.treeView1.Refresh();
                    m_dmy3[4] = "0";
                    Program.cMainLib.TreeViewSaveCursorPosition(m_dmy3);
                    m_dmy3[4] = "1";
                    Program.cMainLib.TreeViewSaveCursorPosition(m_dmy3);
                    // m_PreNd is set to the restored selection so the next rebuild restores from
                    // it.
                    RFIO_V100.Program.cForm1.m_PreNd = RFIO_V100.Program.cForm1.treeView1.SelectedNode;
                }
            }
            catch (Exception eX)
            {
                // Any failure during the build, such as a registration view with fewer than two
                // rows, is logged and shown to the user. The flag is still reset after the catch.
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            frm1.m_MakeTreeFlag = false;

        }

        /// <summary>
        /// Adds one node under _tn1 for each registration row whose column 2 is not "*". Row 0 goes
        /// under a new "制御機" group, and later rows go under a "端末機" group created for the first of
        /// them. Each device node gets one child per block of eight terminal rows. tree1Key starts
        /// at TREE_KEY_NO and goes up by one for each node added.
        /// </summary>
        private void MakeTreeSouti(TreeNode _tn1, DataView t_dv, DataView s_dv, int TREE_KEY_NO)
        {
            Form1 frm1 = Program.cForm1;

            String s = null;
            int MyNo = 0;
            string tmpStr = null;
            TreeNode tn = null, tn_Kata = null, tn_Tansi = null, tn_Port = null, tn_Sig = null;
            string MemoStr;

            int tree1Key = TREE_KEY_NO;

            int Level;

            for (int i = 0; i < t_dv.Count; ++i)
            {
                if (t_dv[i][2].ToString() != "*")
                {
                    Color LevelColor;
                    // Column 19 picks the display level. A value of 0 gives level 0 and color 23;
                    // any other value gives level 1 and color 22. TreeViewSelectNode_Emphasis uses
                    // the same pairing to restore a node's color from its fifth Name field.
                    if (Convert.ToInt32(t_dv[i][19]) == 0)
                    {
                        Level = 0;
                        LevelColor = Def.GetColor(23);
                    }
                    else
                    {
                        Level = 1;
                        LevelColor = Def.GetColor(22);
                    }
                    string gr_font = t_dv[i][3].ToString();
                    MyNo = Convert.ToInt32(t_dv[i][18]);

                    MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;

                    // Row 0 opens the "制御機" group. The device node itself then takes the next key,
                    // which is why MemoStr is rebuilt after tree1Key moves on.
                    if (i == 0)
                    {
                        MemoStr = tree1Key + ",制御機,," + MyNo + "," + Level;
                        tn_Kata = _tn1.Nodes.Add(MemoStr, "制御機", Level + 1);
                        tree1Key += 1;
                        MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;
                    }
                    else if (_tn1.Nodes.Count == 1)
                    {
                        MemoStr = tree1Key + ",端末機,," + MyNo + "," + 1;
                        tn_Kata = _tn1.Nodes.Add(MemoStr, "端末機", Level + 1);
                        tree1Key += 1;
                        MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;
                    }

                    // Device text is the registration's 名称 followed by frm1.m_SSTR, and the image
                    // index is Level + 1.
                    tn_Tansi = tn_Kata.Nodes.Add(MemoStr, t_dv[i]["名称"].ToString() + frm1.m_SSTR,
                        Level + 1);

                    tn = tn_Tansi;

                    tn.ForeColor = LevelColor;

                    // Narrows s_dv to this device's terminal rows. The filter stays set on the
                    // passed view after the method returns.
                    int RFIOID = Convert.ToInt32(t_dv[i]["RFIO装置登録ID"]);
                    tmpStr = " 配線設計_登録ID = '" + RFIOID + "' ";
                    s_dv.RowFilter = tmpStr;

                    // tree1Key moves past the device node's key before the first port node.
                    tree1Key += 1;

                    int CalCnt = 0;
                    int xCnt = 0;

                    //MyNo８個単位(ポートの単位)
                    while (CalCnt < (s_dv.Count / 8))
                    {
                        // Each block of eight rows is one port group. Column 9 is compared across
                        // the eight rows: if all match, the value picks the prefix (0 gives PO, 1
                        // gives PI); a mixed block sets x to 3, and it and any other uniform value
                        // show as PX. Integer division drops a trailing partial block, so 20 rows
                        // give two groups and rows 17 to 20 get no node.
                        int x = Convert.ToInt32(s_dv[xCnt][9]);
                        for (int ch = 1; ch < 8; ch++)
                        {
                            if (x != Convert.ToInt32(s_dv[xCnt + ch][9]))
                            {
                                x = 3;
                                break;
                            }
                        }
                        string SigName = null;

                        switch (x)
                        {
                            case 0:
                                // Port numbers are 1-based and span the block. xCnt 8 gives
                                // "PI009～PI016", with PortInsertString between the two ends.
                                SigName = "PO" + (xCnt + 1).ToString("D3") + PortInsertString +
                                            "PO" + ((xCnt + 8)).ToString("D3");
                                break;
                            case 1:
                                SigName = "PI" + (xCnt + 1).ToString("D3") + PortInsertString +
                                            "PI" + ((xCnt + 8)).ToString("D3");
                                break;
                            default:
                                SigName = "PX" + (xCnt + 1).ToString("D3") + PortInsertString +
                                            "PX" + ((xCnt + 8)).ToString("D3");
                                break;
                        }

                        gr_font = t_dv[i][3].ToString();
                        // The port node's MyNo field comes from column 18 of the block's first
                        // row, and the Name-based searches later match against it.
                        MyNo = Convert.ToInt32(s_dv[xCnt][18]);
                        string Memo1 = s_dv[xCnt][11].ToString();
                        MemoStr = tree1Key + "," + gr_font + "," + SigName + "," + MyNo + "," + Level;

                        tn_Port = tn.Nodes.Add(MemoStr, SigName, Level + 1);
                        tn_Port.ForeColor = LevelColor;

                        CalCnt += 1;
                        xCnt += 8;
                        tree1Key += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as MakeTreeSouti for the design category, with three differences. A device is
        /// listed only if it has at least one terminal row whose 名称 is not "*". _Level 2 stops at
        /// the device node. Blocks whose eight rows all have direction 0 are left out. With _Level
        /// 4, each port node also gets one child per terminal found by MyNo.
        /// </summary>
        private void MakeTreeHaisen(TreeNode _tn1, DataView t_dv, DataView s_dv, int TREE_KEY_NO,
                                    int _Level)
        {
            Form1 frm1 = Program.cForm1;

            String s = null;
            int MyNo = 0;
            string tmpStr = null;
            TreeNode tn = null, tn_Kata = null, tn_Tansi = null, tn_Port = null, tn_Sig = null, tn_Haisen = null;
            string MemoStr;
            int haisenCounter = 0;

            int tree1Key = TREE_KEY_NO;

            int Level;

            for (int i = 0; i < t_dv.Count; ++i)
            {
                if (t_dv[i][2].ToString() != "*")
                {
                    Color LevelColor;
                    if (Convert.ToInt32(t_dv[i][19]) == 0)
                    {
                        Level = 0;
                        LevelColor = Def.GetColor(23);
                    }
                    else
                    {
                        Level = 1;
                        LevelColor = Def.GetColor(22);
                    }
                    string gr_font = t_dv[i][3].ToString();
                    MyNo = Convert.ToInt32(t_dv[i][18]);

                    // Default Name for the device node; the group branches below replace it with
                    // the next key after they use one.
                    MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;

                    int RFIOID = Convert.ToInt32(t_dv[i]["RFIO装置登録ID"]);
                    if (i == 0)
                    {
                        MemoStr = tree1Key + ",制御機,," + MyNo + "," + Level;
                        tn_Kata = _tn1.Nodes.Add(MemoStr, "制御機", Level + 1);
                        tree1Key += 1;
                        MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;
                    }
                    else if (haisenCounter == 0)
                    {
                        haisenCounter += 1;
                        MemoStr = tree1Key + ",端末機,," + MyNo + "," + 1;
                        tn_Kata = _tn1.Nodes.Add(MemoStr, "端末機", Level + 1);
                        tree1Key += 1;
                        MemoStr = tree1Key + "," + gr_font + ",," + MyNo + "," + Level;
                    }

                    // Counts this device's terminals that are not marked "*". A device with none
                    // is skipped before its node is added, but a group node created for it above
                    // remains and its key is already used.
                    tmpStr = " 配線設計_登録ID = '" + RFIOID + "' AND 名称 <> '*'";
                    s_dv.RowFilter = tmpStr;

                    if (s_dv.Count == 0) continue;

                    tn_Tansi = tn_Kata.Nodes.Add(MemoStr, t_dv[i]["名称"].ToString() + frm1.m_TSTR,
                        Level + 1);

                    // _Level 2 lists devices only; nothing is added below the device node.
                    if (_Level == 2) continue;

                    tn = tn_Tansi;

                    tn.ForeColor = LevelColor;

                    // The filter is widened again to all of the device's rows, so the blocks of
                    // eight line up with port positions, "*" rows included.
                    RFIOID = Convert.ToInt32(t_dv[i]["RFIO装置登録ID"]);
                    tmpStr = " 配線設計_登録ID = '" + RFIOID + "' ";
                    s_dv.RowFilter = tmpStr;

                    tree1Key += 1;

                    int xCnt = 0;

                    //MyNo８個単位(ポートの単位)
                    for (int xxx = 0; xxx < (s_dv.Count / 8); ++xxx, xCnt += 8, tree1Key += 1)
                    {
                        // The for iterator moves xCnt to the next block and adds one to tree1Key
                        // even when a block is skipped, so later port keys do not depend on which
                        // blocks are shown.
                        int x = Convert.ToInt32(s_dv[xCnt][9]);
                        for (int ch = 1; ch < 8; ch++)
                        {
                            if (x != Convert.ToInt32(s_dv[xCnt + ch][9]))
                            {
                                x = 3;
                                break;
                            }
                        }
                        string SigName = null;

                        switch (x)
                        {
                            // A block whose eight rows all have direction 0 leaves the switch with
                            // continue. That goes straight to the next iteration of the enclosing
                            // for loop, so no port node is added for it.
                            case 0:
                                SigName = "PO" + (xCnt + 1).ToString("D3") + PortInsertString +
                                          "PO" + ((xCnt + 8)).ToString("D3");
                                continue;
                            case 1:
                                SigName = "PI" + (xCnt + 1).ToString("D3") + PortInsertString +
                                          "PI" + ((xCnt + 8)).ToString("D3");
                                break;
                            default:
                                SigName = "PX" + (xCnt + 1).ToString("D3") + PortInsertString +
                                          "PX" + ((xCnt + 8)).ToString("D3");
                                break;
                        }

                        gr_font = t_dv[i][3].ToString();
                        MyNo = Convert.ToInt32(s_dv[xCnt][18]);
                        string Memo1 = s_dv[xCnt][11].ToString();
                        MemoStr = tree1Key + "," + gr_font + "," + SigName + "," + MyNo + "," + Level;

                        tn_Port = tn.Nodes.Add(MemoStr, SigName, Level + 1);
                        tn_Port.ForeColor = LevelColor;

                        // Detail level: each of the eight MyNo values from the block's first MyNo
                        // upward is looked up in a "配線設計_設定" view among rows whose 配線設計_登録ID is
                        // not '0'. A terminal child titled with its 端子名称 is added only when
                        // exactly one row matches.
                        if (_Level == 4)
                        {
                            //ポート詳細部分表示
                            DataView dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                            for (int tt = 0; tt < 8; tt++)
                            {
                                tmpStr = " 配線設計_登録ID <> '0' AND MYNO = " + (MyNo + tt);
                                dv1.RowFilter = tmpStr;
                                if (dv1.Count == 1)
                                {
                                    MemoStr = tree1Key + "," + gr_font + "," + dv1[0]["端子名称"].ToString()
                                              + "," + (MyNo + tt) + "," + Level;

                                    tn_Sig = tn_Port.Nodes.Add(MemoStr, dv1[0]["端子名称"].ToString(),
                                        Level + 1);
                                    tn_Sig.ForeColor = LevelColor;
                                }

                                // tree1Key advances once per position whether or not a terminal
                                // was found, and once more per block through the loop iterator.
                                tree1Key += 1;
                            }


                        }
                    }
                }
            }
        }

        /***************************************************/
        /* カーソルフォーカス変更時にイメージ表示を変更する	*/
        /***************************************************/
        public void TreeViewSelectNode_Emphasis(int _onf)
        {
            // _onf 0 removes the highlight from the selected node: the background turns white and
            // the text color comes from the fifth Name field ("1" gives color 22, anything else
            // color 23), matching the level colors used when the tree is built. Any other _onf
            // draws the node with SystemColors.Highlight and white text. Nothing happens when no
            // node is selected.
            Form1 frm1 = Program.cForm1;

            if (frm1.treeView1.SelectedNode != null)
            {
                if (_onf == 0)
                {
                    frm1.treeView1.SelectedNode.BackColor = Color.White;

                    string s = frm1.treeView1.SelectedNode.Name;

                    string[] data = s.Split(',');
                    if (data != null)
                    {
                        if (data.Length == 5)
                        {
                            if (data[4] == "1")
                            {
                                frm1.treeView1.SelectedNode.ForeColor = Def.GetColor(22);
                            }
                            else
                            {
                                frm1.treeView1.SelectedNode.ForeColor = Def.GetColor(23);
                            }
                        }
                        else
                        {
                            frm1.treeView1.SelectedNode.ForeColor = Def.GetColor(22);
                        }
                    }
                    else
                    {
                        frm1.treeView1.SelectedNode.ForeColor = Def.GetColor(22);
                    }
                }
                else
                {
                    frm1.treeView1.SelectedNode.BackColor = SystemColors.Highlight;
                    frm1.treeView1.SelectedNode.ForeColor = Color.White;
                }
            }
        }

        /***************************************/
        /* カーソル位置を保存したところに移動する			*/
        /***************************************/
        public void TreeViewRestoreCursorPosition(int save_tlv, string[] save_strArry)
        {
            // Tries to select a node whose first four Name fields equal those of save_strArry, at
            // tree level save_tlv. Level 0 selects the starting node. Level 1 compares the node
            // itself. Level 2 scans forward from its NextVisibleNode across siblings. Level 3
            // scans the children of the level-2 nodes reached that way.
            Form1 frm1 = Program.cForm1;

            int j = 0;
            string[] data = null;

            // The walk starts at m_TN itself and steps with NextNode, so it visits m_TN and any
            // nodes after it at the same level. It runs at most as many times as m_TN has children
            // and stops at the first null.
            TreeNode node_tmp = frm1.m_TN;

            int nodeNum = node_tmp.GetNodeCount(false);
            TreeNode node = node_tmp;

            int nodetmp;

            for (int i = 0; i < nodeNum; ++i)
            {
                // j counts selections. Once one is made, the next pass returns, so at most one
                // node is selected per call.
                if (j != 0) return;
                if (node == null) return;

                switch (save_tlv)
                {
                    case 0:
                        if (j == 0)
                        {
                            j += 1;
                            frm1.treeView1.SelectedNode = node;
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case 1:
                        TreeNode node0 = node;

                        if (node0 != null)
                        {
                            if (node0.Level == save_tlv)
                            {
                                int lvl = node.Level;
                                string FullPath = node.Name;
                                char[] sepa = { ',' };
                                data = FullPath.Split(sepa);

                                // Field 4, the level marker, is not compared, so a match holds for
                                // either level value.
                                if (data[0] == save_strArry[0] && data[1] == save_strArry[1]
                                    && data[2] == save_strArry[2] && data[3] == save_strArry[3])
                                {
                                    j += 1;
                                    frm1.treeView1.SelectedNode = node;
                                    return;
                                }
                            }
                        }
                        break;
                    case 2:
                        if (node != null)
                        {
                            nodetmp = node.GetNodeCount(false);
                            TreeNode node2 = node.NextVisibleNode;

                            // Up to GetNodeCount(false) candidates are checked, walking from the
                            // first visible node after node through its siblings. Only candidates
                            // at level save_tlv are compared.
                            for (int k = 0; k < nodetmp; ++k)
                            {
                                if (node2 == null) break;
                                if (node2.Level == save_tlv)
                                {
                                    int lvl = node2.Level;
                                    string FullPath = node2.Name;
                                    char[] sepa = { ',' };
                                    data = FullPath.Split(sepa);

                                    if (data[0] == save_strArry[0] && data[1] == save_strArry[1]
                                        && data[2] == save_strArry[2] && data[3] == save_strArry[3])
                                    {
                                        j += 1;
                                        frm1.treeView1.SelectedNode = node2;
                                        break;
                                    }
                                }

                                node2 = node2.NextNode;
                            }
                        }
                        break;

                    case 3:
                        if (node != null)
                        {
                            nodetmp = node.GetNodeCount(false);
                            TreeNode node2 = node.NextVisibleNode;

                            for (int k = 0; k < nodetmp; ++k)
                            {
                                if (node2 == null) break;
                                if (node2.Level == (save_tlv - 1))
                                {
                                    TreeNode node3 = node2.FirstNode;
                                    if (node3 == null) break;

                                    // The children of a matching level-2 node are compared in
                                    // order, up to eight, and the first match is selected.
                                    for (int l = 0; l < 8; l++)
                                    {
                                        int lvl = node3.Level;
                                        string FullPath = node3.Name;
                                        char[] sepa = { ',' };
                                        data = FullPath.Split(sepa);

                                        if (data[0] == save_strArry[0] && data[1] == save_strArry[1]
                                            && data[2] == save_strArry[2] && data[3] == save_strArry[3])
                                        {
                                            j += 1;
                                            frm1.treeView1.SelectedNode = node3;
                                            break;
                                        }

                                        node3 = node3.NextNode;
                                    }
                                }

                                node2 = node2.NextNode;
                            }
                        }
                        break;
                }
                node = node.NextNode;
            }
        }

        /***************************/
        /* 端末の削除				*/
        /***************************/
        public void TreeViewTanmatuDelete(string name)
        {
            // Removes the first child of m_TN, after skipping the first two, whose second Name
            // field equals name or "端末:" + name. Only five-field Names are compared, and the
            // method returns right after the first removal.
            Form1 frm1 = Program.cForm1;

            TreeNode node_tmp = frm1.m_TN;
            string[] data = null;

            int nodeNum = node_tmp.GetNodeCount(false);
            TreeNode node = node_tmp.FirstNode;

            for (int i = 0; i < nodeNum; ++i, node = node.NextNode)
            {
                switch (i)
                {
                    case 0:
                        continue;
                    case 1:
                        continue;
                    default:
                        {
                            int lvl = node.Level;
                            string FullPath = node.Name;
                            char[] sepa = { ',' };
                            data = FullPath.Split(sepa);

                            if (data.Length == 5)
                            {
                                if (data[1] == name)
                                {
                                    node.Remove();
                                    return;
                                }
                                else if (data[1] == ("端末:" + name))
                                {
                                    node.Remove();
                                    return;
                                }
                            }
                        }
                        break;
                }
            }
        }

        public void TreeViewTanmatuAdd(string tm_name, int add_line, int tid)
        {
            // Inserts a device subtree for registration ID tid under m_TN at child index add_line
            // + 3. Nothing is inserted if a child from index 3 on already carries tm_name, or
            // "端末:" + tm_name, in its second Name field. Keys count up from 50001.
            Form1 frm1 = Program.cForm1;

            int MyCnt = 50001;

            TreeNode node_tmp = frm1.m_TN;
            TreeNode node;
            string[] data = null;

            int nodeNum = node_tmp.GetNodeCount(false);

            // The first three children are passed over, so the duplicate check covers only nodes
            // from index 3 on.
            node = node_tmp.FirstNode;
            node = node.NextNode;
            node = node.NextNode;
            node = node.NextNode;

            for (int i = 3; i < nodeNum; i++)
            {
                if (node == null) break;
                int lvl = node.Level;
                string FullPath = node.Name;
                char[] sepa = { ',' };
                data = FullPath.Split(sepa);

                if (data.Length == 5)
                {
                    if (data[1] == tm_name)
                    {
                        return;
                    }
                    else if (data[1] == ("端末:" + tm_name))
                    {
                        return;
                    }
                }

                node = node.NextNode;
            }

            nodeNum = node_tmp.GetNodeCount(false);

            node_tmp = frm1.m_TN;
            node = node_tmp.FirstNode;
            node = node.NextNode;
            node = node.NextNode;
            node = node.NextNode;

            // add_line is counted from the first node after the three fixed ones. If add_line + 3
            // is not below the child count, the loop never reaches that index and nothing is
            // inserted.
            add_line += 3;

            TreeNode tmp;

            for (int i = 3; i < nodeNum; i++)
            {
                if (add_line == i)
                {
                    DataView TPTable = Program.cDBOpretion.GetDataView("配線設計_登録");
                    DataView SCTable = Program.cDBOpretion.GetDataView("配線設計_設定");

                    // Registration row 0 is skipped. Each later row whose column 1 equals tid gets
                    // its own node inserted at index i, so a later match ends up before an earlier
                    // one.
                    for (int k = 1; k < TPTable.Count; k++)
                    {
                        try
                        {
                            if (Convert.ToInt32(TPTable[k][1]) == tid)
                            {
                                string tmpStr = frm1.m_TSTR + TPTable[k][3].ToString();

                                int MyNo = Convert.ToInt32(TPTable[k][18]);
                                // The text is m_TSTR followed by the name, and the Name has four
                                // fields: key, text, an empty field, MyNo.
                                tmp = new TreeNode(tmpStr);
                                node_tmp.Nodes.Insert(i, tmp);
                                tmp.Name = MyCnt + "," + tmpStr + ",," + MyNo;
                                TreeNode tn_Haisen = tmp;

                                int RFIOID = Convert.ToInt32(TPTable[k]["RFIO装置登録ID"]);
                                string tmpStr1 = " 配線設計_登録ID = '" + RFIOID + "' ";
                                SCTable.RowFilter = tmpStr1;

                                MyCnt += 1;

                                // Port blocks are built as in MakeTreeSouti, except that the range
                                // separator is "-" instead of PortInsertString and every block,
                                // direction 0 included, gets a node.
                                int num_count = 0;
                                int CalCnt = 0;

                                //MyNo８個単位(ポートの単位)
                                while (num_count < (SCTable.Count / 8))
                                {
                                    int x = Convert.ToInt32(SCTable[CalCnt][9]);
                                    for (int ch = 1; ch < 8; ch++)
                                    {
                                        if (x != Convert.ToInt32(SCTable[CalCnt + ch][9]))
                                        {
                                            x = 3;
                                            break;
                                        }
                                    }
                                    string SigName = null;

                                    switch (x)
                                    {
                                        case 0:
                                            SigName = "PO" + (CalCnt + 1).ToString("D3") +
                                                      "-" +
                                                      "PO" + ((CalCnt + 8)).ToString("D3");
                                            break;
                                        case 1:
                                            SigName = "PI" + (CalCnt + 1).ToString("D3") +
                                                      "-" +
                                                      "PI" + ((CalCnt + 8)).ToString("D3");
                                            break;
                                        default:
                                            SigName = "PX" + (CalCnt + 1).ToString("D3") +
                                                      "-" +
                                                      "PX" + ((CalCnt + 8)).ToString("D3");
                                            break;
                                    }

                                    string gr_font = TPTable[k][3].ToString();
                                    MyNo = Convert.ToInt32(SCTable[CalCnt][18]);
                                    string Memo1 = SCTable[CalCnt][11].ToString();
                                    string MemoStr = MyCnt + "," + gr_font + "," + SigName + "," +
                                                     MyNo;

                                    // Port and terminal nodes here use a fixed image index of 2
                                    // and four-field Names.
                                    TreeNode tn_Port = tn_Haisen.Nodes.Add(MemoStr, SigName, 2);

                                    DataView dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");

                                    // Terminal children follow the same exactly-one-match rule as
                                    // MakeTreeHaisen at level 4. MyCnt advances once per position
                                    // and once more per block.
                                    for (int tt = 0; tt < 8; tt++)
                                    {
                                        tmpStr1 = " 配線設計_登録ID <> '0' AND MYNO = " + (MyNo + tt);
                                        dv1.RowFilter = tmpStr1;

                                        if (dv1.Count == 1)
                                        {
                                            MemoStr = MyCnt + "," + gr_font + "," + dv1[0]["端子名称"]
                                                          .ToString() + ","
                                                      + (MyNo + tt);

                                            TreeNode tn_Sig = tn_Port.Nodes.Add(MemoStr,
                                                dv1[0]["端子名称"].ToString(), 2);
                                        }

                                        MyCnt += 1;
                                    }

                                    num_count += 1;
                                    CalCnt += 8;
                                    MyCnt += 1;
                                }
                            }
                        }
                        catch (Exception eX)
                        {
                            Program.cDebugTools.OutputError(eX.Message);
                            MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                node = node.NextNode;
            }
        }

        /***************************/
        /* 最上位ノード番号取得				*/
        /***************************/
        public void TreeViewSeigyoRootPosition()
        {
            // Selects the third child of m_TN, which in a tree built by TreeInit is the "配線データ"
            // category.
            Form1 frm1 = Program.cForm1;

            string[] data = null;

            TreeNode node_tmp = frm1.m_TN;

            TreeNode node = node_tmp.FirstNode;
            node = node.NextNode;
            node = node.NextNode;

            frm1.treeView1.SelectedNode = node;
        }

        /***************************/
        /* 最上位ノード番号取得				*/
        /***************************/
        public void TreeViewTanmatuRootPosition()
        {
            // Selects the fourth child of m_TN, the first position after the three fixed
            // categories and where TreeViewTanmatuAdd inserts for add_line 0. If there is no such
            // child, NextNode yields null and null is assigned.
            Form1 frm1 = Program.cForm1;
            string[] data = null;

            TreeNode node_tmp = frm1.m_TN;

            TreeNode node = node_tmp.FirstNode;
            node = node.NextNode;
            node = node.NextNode;
            node = node.NextNode;

            frm1.treeView1.SelectedNode = node;
        }

        /***************************/
        /* 現在位置を保存する			*/
        /***************************/
        public void TreeViewSaveCursorPosition(string[] save_strArry)
        {
            // Selects, not saves: it searches depth-first under each root node for a Name with as
            // many fields as save_strArry and equal fields except field 1. It stops at the first
            // root whose search leaves ng at 0.
            foreach (TreeNode tn in Program.cForm1.treeView1.Nodes)
            {
                int ng = 0;
                TreeViewSaveCursorPositionDisposal(tn, ref ng, save_strArry);
                if (ng == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Field 1 is left out of the comparison, so a device renamed since save_strArry was taken
        /// still matches. On a match, the old selection's colors are reset before the new node is
        /// selected, and ng stays 0.
        /// </summary>
        private void TreeViewSaveCursorPositionDisposal(TreeNode tn, ref int ng, string[] save_strArry)
        {
            //子ノードの列挙
            string FullPath = tn.Name;
            char[] sepa = { ',' };
            string[] data = FullPath.Split(sepa);

            // A Name with a different field count is not compared, but the node's children still
            // are.
            if (data.Length == save_strArry.Length)
            {
                ng = 0;

                for (int i = 0; i < save_strArry.Length; i++)
                {
                    if (i != 1)
                    {	//2つめはカーソル位置と一緒に変化する為，検査は除外する
                        if (data[i] != save_strArry[i])
                        {
                            ng += 1;
                            break;
                        }
                    }
                }

                if (ng == 0)
                {
                    Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                    Program.cForm1.treeView1.SelectedNode = tn;
                    return;
                }
            }


            // Each child restarts ng at 0, and the walk stops after the first child whose search
            // returns with ng at 0.
            foreach (TreeNode sub_tn in tn.Nodes)
            {
                ng = 0;
                TreeViewSaveCursorPositionDisposal(sub_tn, ref ng, save_strArry);
                if (ng == 0)
                {
                    break;
                }
            }
        }

        /***************************/
        /* 

				param

				_tansiName	:端子台の名前
				_MyNo				:型式MyNo
				   
				*/
        /***************************/
        public void TreeViewCursorPosition(string _tansiName, int _myno)

        {
            // Selects the first node, in depth-first order, whose third Name field equals
            // _tansiName and whose fourth equals _myno. _ng becomes nonzero on a match and ends
            // the search.
            int ng = 0;
            foreach (TreeNode tn in Program.cForm1.treeView1.Nodes)
            {
                ng = 0;
                TreeViewCursorPositionDisposal(tn, ref ng, _tansiName, _myno);
                if (ng != 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Names are read up to the fourth field; every Name built in this class has at least four.
        /// </summary>
        private void TreeViewCursorPositionDisposal(TreeNode tn, ref int _ng, string _tansiName, int _myno)
        {
            //子ノードの列挙
            string FullPath = tn.Name;
            char[] sepa = { ',' };
            string[] data = FullPath.Split(sepa);

            if (data[2] == _tansiName && data[3] == _myno.ToString())
            {
                _ng += 1;
                Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                Program.cForm1.treeView1.SelectedNode = tn;
                return;
            }

            foreach (TreeNode sub_tn in tn.Nodes)
            {
                TreeViewCursorPositionDisposal(sub_tn, ref _ng, _tansiName, _myno);
                if (_ng != 0)
                {
                    break;
                }
            }
        }

        public int FEvent_TreeDoubleClick(ref DataGridView _dgv1, int C_row, Form_Base _frm)
        {
            // Opens Dialog_環境設定 for grid row C_row and, when the dialog reports a change, writes
            // the whole grid back to "配線設計_登録". Returns 0 when the row has no 型名, the slot count
            // is 0, the dialog is cancelled or the write fails, and 1 otherwise. A name change
            // also rebuilds the tree with TreeInit(2).
            int result = 1;
            string s;
            int Slot;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Convert.ToString and Convert.ToInt32 turn a null cell into an empty string or 0,
                // so these reads do not throw on empty cells; the null test below decides what
                // happens.
                s = Convert.ToString(_dgv1.Rows[C_row].Cells["型名"].Value);
                Slot = Convert.ToInt32(_dgv1.Rows[C_row].Cells["Slot_データ"].Value);

                if (_dgv1["型名", C_row].Value == null) return 0;

                Dialog_環境設定 dlg = null;
                dlg = new Dialog_環境設定(s, 0, ref _dgv1, 1, C_row, 0);

                //同じ行を２回クリックしてしまったとき、行番号が－１になるので、
                //行番号が－１だったら、呼び出しを行わない。
                if (C_row >= 0)
                {
                    s = _dgv1["型名", C_row].Value.ToString();

                    int req = 0;
                    int Unit;
                    Unit = Convert.ToInt32(_dgv1["Slot数", C_row].Value);
                    // SlotToType multiplies by eight. One slot gives 8 and calls Init(8), any
                    // larger count calls Init(40), and zero slots return 0 without showing the
                    // dialog.
                    req = Program.cMainLib.SlotToType(Unit);
                    if (req == 8)
                    {
                        dlg.Init(8);
                    }
                    else if (req != 0)
                    {
                        dlg.Init(40);
                    }
                    else
                    {
                        return 0;
                        
                    }
                    // The name before editing is captured so a rename can be detected after the
                    // dialog closes.
                    string m_Meisyo_Old = dlg.m_Meisyo;
                    string m_Ch1Id_Old = dlg.m_Ch1Id;
                    string m_Ch2Id_Old = dlg.m_Ch2Id;


                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        _frm.ChgFlag = dlg.m_ChgFlag;
                        // An m_ChgFlag of 1 from the dialog means something was edited; only then
                        // is the grid saved. The flag is also copied to the form.
                        if (_frm.ChgFlag == 1)
                        {
                            int count = _dgv1.Rows.Count;
                            // The whole grid, row 0 through its row count, is written. A result of
                            // 0 ends with 0 and restores the default cursor.
                            if (Program.cDBOpretion.DataBase_Override("配線設計_登録", _dgv1, 0, count, 0) ==
                                0)
                            {
                                Cursor.Current = Cursors.Default;
                                return 0;
                            }

                            if (m_Meisyo_Old != dlg.m_Meisyo)
                            {
                                Program.cMainLib.TreeInit(2);
                            }


                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return 0;
                    }
                }
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = 0;
            }
            Cursor.Current = Cursors.Default;
            return result;
        }


        public void TreeViewTansiNameReplace(string old_tansi_name, int _myno, string _chg_tansi_name)
        {
            // Renames every node in the tree whose third Name field equals old_tansi_name and
            // whose fourth equals _myno, updating both Name and Text.
            foreach (TreeNode tn in Program.cForm1.treeView1.Nodes)
            {
                _TreeViewTansiNameReplace(tn, old_tansi_name, _myno, _chg_tansi_name);
            }
        }

        private void _TreeViewTansiNameReplace(TreeNode tn, string old_tansi_name, int _myno, string _chg_tanshi_name)
        {
            //子ノードの列挙
            string FullPath = tn.Name;
            char[] sepa = { ',' };
            string[] data = FullPath.Split(sepa);

            if(data[2] == old_tansi_name && data[3] == _myno.ToString())
            {
                // Rebuilding the Name reads data[4], so matching Names must have five fields.
                tn.Name = data[0] + "," + data[1] + "," + _chg_tanshi_name + "," + data[3] + "," + data[4];
                tn.Text = _chg_tanshi_name;
            }

            foreach (TreeNode sub_tn in tn.Nodes)
            {
                _TreeViewTansiNameReplace(sub_tn, old_tansi_name , _myno , _chg_tanshi_name);
            }
        }


        public void TreeViewEquipNameReplace(string old_equip_name, int _myno , string _chg_equip_name)
        {
            // Replaces the device field in every node whose second Name field equals
            // old_equip_name. Text changes only where it equals the old name exactly, so nodes
            // whose text adds m_SSTR, m_TSTR or a port range keep their text.
            foreach (TreeNode tn in Program.cForm1.treeView1.Nodes)
            {
                _TreeViewEquipNameReplace(tn, old_equip_name, _myno, _chg_equip_name);
            }
        }

        private void _TreeViewEquipNameReplace(TreeNode tn , string old_equip_name, int _myno, string _chg_equip_name)
        {
            //子ノードの列挙
            string FullPath = tn.Name;
            char[] sepa = { ',' };
            string[] data = FullPath.Split(sepa);

            if (data[1] == old_equip_name)
            {
                if (tn.Text == old_equip_name)
                {
                    tn.Name = data[0] + "," + _chg_equip_name + "," + data[2] + "," + data[3] + "," + data[4];
                    tn.Text = _chg_equip_name;
                }
                else
                {
                    // This branch also reads data[4], so it expects the five-field form as well.
                    tn.Name = data[0] + "," + _chg_equip_name + "," + data[2] + "," + data[3] + "," + data[4];
                }
            }

            foreach (TreeNode sub_tn in tn.Nodes)
            {
                _TreeViewEquipNameReplace(sub_tn, old_equip_name, _myno, _chg_equip_name);
            }
        }

        //スロットのデータから最大数を計算する。
        public int ConvSlotDataToNum(int Data)
        {
            // Counts the set bits among the low 30 bits of Data, giving the number of used slots;
            // 0b1011 gives 3. Bits 30 and 31 are ignored, whereas CalSigTotal checks all 32.
            int Result = 0;
            int Mask = 1;

            for (int i = 0; i < 30; i++)
            {
                if ((Data & Mask) != 0)
                {
                    Result += 1;
                }
                Mask = (Mask << 1);
            }

            return (Result);
        }

        //スロット数から信号線のビット数にコンバート
        public int SlotToType(int Slot)
        {
            // Eight signal bits per slot, so 5 slots give 40.
            return Slot * 8;
        }


        public void FEvent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e, DataGridView _dgv1,
                                                        TreeView _tree_view, ref string _InName, ref string _OutName, ref string _SoutiName)
        {
            // Picks the handler from the grid's columns. The first column found that is named
            // "RFIO装置登録ID" routes to the registration handler, and one named "端子名称in" routes to
            // the wiring handler. A grid with neither column does nothing.
            int max = _dgv1.Columns.Count;

            for (int i = 0; i < max; i++)
            {
                if (_dgv1.Columns[i].Name == "RFIO装置登録ID")
                {
                    _CellMouseClickType1(sender, e, _dgv1);
                    break;
                }
                else if (_dgv1.Columns[i].Name == "端子名称in")
                {
                    _CellMouseClickType3(sender, e , _dgv1, _tree_view , ref _InName , ref _OutName , ref _SoutiName);
                    break;
                }
            }
        }

        private void _CellMouseClickType1(object sender, DataGridViewCellMouseEventArgs e, DataGridView _dgv1)
        {
            string s;
            int MyNo;

            // Header clicks (negative row index) and rows without a 名称 are ignored.
            if (e.RowIndex < 0) return;

            if (_dgv1["名称", e.RowIndex].Value == null) return;

            MyNo = Convert.ToInt32(_dgv1["MYNO", e.RowIndex].Value);
        }

        public void FEvent_TreeCurrsorSet(TreeView _tree_view, int _MyNo)
        {
            TreeNode node;
            // Selects the first node whose ImageIndex equals _MyNo, walking visible nodes from the
            // first root node. At most 61 nodes are checked, and a null node ends the walk.
            node = _tree_view.Nodes[0];

            for (int i = 0; i < 61; i++)
            {
                if (node == null) return;
                int img = node.ImageIndex;
                if (node.ImageIndex == _MyNo)
                {
                    _tree_view.SelectedNode = node;
                    return;
                }
                else
                {
                    node = node.NextVisibleNode;
                }
            }
        }

        public void FEvent_TreeCurrsorSet(int _MyNo)
        {
        }

        private void _CellMouseClickType3(object sender, DataGridViewCellMouseEventArgs e, DataGridView _dgv1,
                                            TreeView _tree_view , ref string _InName , ref string _OutName , ref string _SoutiName)
        {
            try
            {
                // Fills the three ref strings for the current row: the in and out terminal names
                // and a device name, oriented by the in terminal's direction. All three start
                // empty and stay empty when both terminal cells are null.
                int ColumnIndex = _dgv1.CurrentCell.ColumnIndex;
                int RowIndex = _dgv1.CurrentCell.RowIndex;

                string m_Work;
                uint MyNo = 0;
                DataView dvDestTable = new DataView();

                _InName = "";
                _OutName = "";
                _SoutiName = "";
                if (_dgv1["端子名称in", RowIndex].Value != null || _dgv1["端子名称out", RowIndex].Value != null)
                {
                    if (_dgv1["端子名称in", RowIndex].Value != null)
                    {
                        _InName = _dgv1["端子名称in", RowIndex].Value.ToString();

                        // MyNo is read only when the in-name cell is set. Otherwise it stays 0 and
                        // the lookup below uses MYNO = 0.
                        MyNo = Convert.ToUInt32(_dgv1["入力端子MYNO", RowIndex].Value);
                    }
                    else
                    {
                        _InName = "";
                    }

                    if (_dgv1["端子名称out", RowIndex].Value != null)
                    {
                        _OutName = _dgv1["端子名称out", RowIndex].Value.ToString();
                    }
                    else
                    {
                        _OutName = "";
                    }

                    // Only terminal rows (配線設計_登録ID not '0') are searched. A failed search or no
                    // match returns with the names already filled but _SoutiName empty.
                    string sqlString = "配線設計_登録ID <> '0' AND MYNO = " + MyNo;

                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref dvDestTable) == 0)
                        return;


                    if (dvDestTable.Count == 0) return;
                    int dir;

                    // Column 9 of the first match is the direction. A value of 0 swaps the in and
                    // out names and takes the device name from "装置名称out"; any other value keeps
                    // them and takes "装置名称in".
                    dir = Convert.ToInt32(dvDestTable[0][9]);
                    if (dir == 0)
                    {
                        m_Work = _InName;
                        _InName = _OutName;
                        _OutName = m_Work;
                        if (_dgv1["装置名称out", RowIndex].Value != null)
                        {
                            _SoutiName = _dgv1["装置名称out", RowIndex].Value.ToString();
                        }
                        else
                        {
                            _SoutiName = "";
                        }
                    }
                    else
                    {
                        if (_dgv1["装置名称in", RowIndex].Value != null)
                        {
                            _SoutiName = _dgv1["装置名称in", RowIndex].Value.ToString();
                        }
                        else
                        {
                            _SoutiName = "";
                        }
                    }

                }
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /**************************************************/
        /*	カレントセルダブルクリック時のイベント処理		*/
        /**************************************************/
        public int FEvent_CellDoubleClick(object sender, Form_Base _frm, ref DataGridView _dgv1,
                            ref DataGridView _dgv2, ref DataGridView _dgv3, TextBox _SoutiNameTextBox = null,
                            TextBox _MyNoTextBox = null, int _dGvSel = 0, int Kind = 0)
        {
            // Dispatches with the same column test as FEvent_CellMouseClick and returns the
            // handler's result. Returns 1 when neither column exists and 0 after an exception.
            int result = 1;
            try
            {
                int max = _dgv1.Columns.Count;

                for (int i = 0; i < max; i++)
                {
                    if (_dgv1.Columns[i].Name == "RFIO装置登録ID")
                    {
                        result = _CellDoubleClickType1(sender, _frm, ref _dgv1, ref _dgv3);
                        break;
                    }
                    else if (_dgv1.Columns[i].Name == "端子名称in")
                    {
                        result = _CellDoubleClickType3(sender, _frm, ref _dgv1, ref _dgv2, ref _dgv3,
                                _SoutiNameTextBox, _MyNoTextBox, _dGvSel, Kind);
                        break;
                    }
                }
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = 0;
            }
            return result;
        }

        private int _CellDoubleClickType1(object sender, Form_Base _frm, ref DataGridView _dgv1, ref DataGridView _dgv3)
        {
            // Edits the registration row under the current cell through Dialog_環境設定. On a change,
            // the results go into the terminal grid _dgv3, the database and the tree. Returns 0
            // when the row has no 型名, has zero slots, the dialog is cancelled or a save fails, and
            // 1 otherwise.
            int result = 1;
            int RowNum;
            int m_loop;
            DataView dvDestTable = new DataView();
            string s;
            int MyNo;
            int Slot_Data;
            try
            {
                int ColumnIndex = _dgv1.CurrentCell.ColumnIndex;
                RowNum = _dgv1.CurrentCell.RowIndex;
                s = Convert.ToString(_dgv1.Rows[RowNum].Cells["型名"].Value);
                int RFIO_ID = Convert.ToInt32(_dgv1["MYNO", RowNum].Value);
                // Slot_データ is read before the dialog so a change to the used-slot mask can be
                // detected afterwards.
                Slot_Data = Convert.ToInt32(_dgv1.Rows[RowNum].Cells["Slot_データ"].Value);

                if (_dgv1["型名", RowNum].Value == null) return 0;

                Dialog_環境設定 dlg = null;
                dlg = new Dialog_環境設定(s, 0, ref _dgv1, 1, RowNum, 0);

                //同じ行を２回クリックしてしまったとき、行番号が－１になるので、
                //行番号が－１だったら、呼び出しを行わない。
                if (RowNum >= 0)
                {
                    s = _dgv1["型名", RowNum].Value.ToString();

                    int req = 0;
                    int Unit;
                    Unit = Convert.ToInt32(_dgv1["Slot数", RowNum].Value);
                    req = Program.cMainLib.SlotToType(Unit);
                    if (req == 8)
                    {
                        dlg.Init(8);
                    }
                    else if (req != 0)
                    {
                        dlg.Init(40);
                    }
                    else
                    {
                        return(0);
                    }
                    // The old 名称 is read from the grid, not the dialog, and is reused for both the
                    // _dgv3 rename and the tree rename.
                    string m_Meisyo_Old = _dgv1["名称", RowNum].Value.ToString();
                    string m_Ch1Id_Old = dlg.m_Ch1Id;
                    string m_Ch2Id_Old = dlg.m_Ch2Id;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        _frm.ChgFlag = dlg.m_ChgFlag;
                        if (_frm.ChgFlag == 1)
                        {
                            for (m_loop = 1; m_loop < _dgv1.RowCount; m_loop++)
                            {
                                //送信出力の内容が最初の行と異なった場合でも、
                                //書き換を行うために、無理やり最初の行の値を入力
                                _dgv1["送信出力", m_loop].Value = _dgv1["送信出力", 0].Value;
                            }

                            int count = _dgv1.Rows.Count;
                            // The whole registration grid is saved before _dgv3 is touched; a
                            // failed save ends with 0 and leaves _dgv3 unchanged.
                            if (Program.cDBOpretion.DataBase_Override("配線設計_登録", _dgv1, 0, count, 0) == 0)
                            {
                                Cursor.Current = Cursors.Default;
                                return 0;
                            }

                            // The rename runs first so the two wireless-ID updates below can find
                            // this device's terminal rows by the new name dlg.m_Meisyo.
                            if (m_Meisyo_Old != dlg.m_Meisyo)
                            {
                                string tmp1;
                                for (m_loop = 0; m_loop < _dgv3.RowCount; m_loop++)
                                {
                                    tmp1 = _dgv3["名称", m_loop].Value.ToString();
                                    if (tmp1 == m_Meisyo_Old)
                                    {
                                        _dgv3["名称", m_loop].Value = dlg.m_Meisyo;
                                    }
                                }
                            }

                            string tmp2;
                            // Only rows whose 名称 already equals the new name are updated, so this
                            // step depends on the rename above.
                            if (m_Ch1Id_Old != dlg.m_Ch1Id)
                            {
                                for (m_loop = 0; m_loop < _dgv3.RowCount; m_loop++)
                                {
                                    tmp2 = _dgv3["名称", m_loop].Value.ToString();
                                    if (tmp2 == dlg.m_Meisyo)
                                    {
                                        _dgv3["無線ID_1CH", m_loop].Value = dlg.m_Ch1Id;
                                    }
                                }
                            }
                            string tmp3;
                            if (m_Ch2Id_Old != dlg.m_Ch2Id)
                            {
                                for (m_loop = 0; m_loop < _dgv3.RowCount; m_loop++)
                                {
                                    tmp3 = _dgv3["名称", m_loop].Value.ToString();
                                    if (tmp3 == dlg.m_Meisyo)
                                    {
                                        _dgv3["無線ID_2CH", m_loop].Value = dlg.m_Ch2Id;
                                    }
                                }
                            }

                            // A changed used-slot mask rebuilds the terminal rows with
                            // FEVent_MakeTansi, which saves _dgv3 itself; otherwise _dgv3 is saved
                            // here. For example, changing the mask from 0b011 to 0b111 adds eight
                            // rows for the third slot.
                            int newSlot_Data = Convert.ToInt32(_dgv1.Rows[RowNum].Cells["Slot_データ"].Value);
                            if (Slot_Data != newSlot_Data)
                            {
                                FEVent_MakeTansi(RowNum, ref _dgv1, ref _dgv3);
                            }
                            else
                            {
                                if (Program.cDBOpretion.DataBase_Override("配線設計_設定", _dgv3, 0, _dgv3.RowCount, 0) == 0)
                                {
                                    Cursor.Current = Cursors.Default;
                                    return 0;
                                }

                            }

                            // The tree is updated in place rather than rebuilt.
                            if (m_Meisyo_Old != dlg.m_Meisyo)
                            {
                                Program.cMainLib.TreeViewEquipNameReplace(m_Meisyo_Old, RFIO_ID, dlg.m_Meisyo);
                            }

                        }//if(_frm.ChgFlag == 1){
                        // After a confirmed dialog, changed or not, the current cell moves back to
                        // this row's 名称 column.
                        _dgv1.CurrentCell = _dgv1.Rows[RowNum].Cells["名称"];
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return 0;
                    }
                }
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = 0;
            }
            Cursor.Current = Cursors.Default;
            return result;
        }



        //配線設計で新規端子を作るときに
        public void FEVent_MakeTansi(int _Row,ref DataGridView _dgv1, ref DataGridView _dgv3)
        {
            // Brings _dgv3's terminal rows in line with the used-slot mask of registration row
            // _Row, then saves _dgv3 and refreshes the row's IN and OUT counts. Cnt1 is the mask
            // bit under test. It shifts once per slot across all units, so the bit index is unit
            // index × Slot数 + slot index.
            uint Cnt1 = 1;
            uint OkFlag = 0;
            int loop1 = _dgv3.RowCount;
            int loop2 = 0;
            try
            {
                // New terminals are numbered from the highest MYNO in _dgv3 plus one, which keeps
                // MyNo values unique within the grid.
                int m_LastMyNo = this.FEvent_GetTansiLastMyNo(_dgv3, ref loop2);
                m_LastMyNo += 1;


                string RFIO_ID = _dgv1.Rows[_Row].Cells["RFIO装置登録ID"].Value.ToString();
                uint uCnt = Convert.ToUInt32(_dgv1.Rows[_Row].Cells["Unit数"].Value);
                uint sCnt = Convert.ToUInt32(_dgv1.Rows[_Row].Cells["Slot数"].Value);
                OkFlag = Convert.ToUInt32(_dgv1.Rows[_Row].Cells["Slot_データ"].Value);

                // Example: Unit数 2, Slot数 3 and mask 0b100101 mark unit 1 slot 1, unit 1 slot 3
                // and unit 2 slot 3 as used. The other three slots go through the unused branch.
                for (int ucnt = 0; ucnt < uCnt; ucnt++)
                {
                    for (int scnt = 0; scnt < sCnt; scnt++)
                    {
                        if ((OkFlag & Cnt1) != 0)
                        {
                            //使用するスロットの端子が無ければ８ポート分作成する
                            int TansiRow = FEvent_SearchTansiExist(RFIO_ID, ucnt + 1, scnt + 1, 1, _dgv3);
                            // A slot counts as present when its port-1 row exists. Its eight ports
                            // are then assumed to sit in consecutive rows starting there.
                            if (TansiRow == -1)
                            {
                                // New rows are appended at loop1, which starts at _dgv3's row
                                // count and advances one per row, so Rows.Add must keep adding at
                                // the end.
                                for (int j = 0; j < 8; ++j)
                                {
                                    _dgv3.Rows.Add();
                                    _dgv3["配線設計_登録ID", loop1].Value = _dgv1["RFIO装置登録ID", _Row].Value;
                                    _dgv3["型名", loop1].Value = "";
                                    _dgv3["名称", loop1].Value = "";
                                    _dgv3["無線ID_1CH", loop1].Value = 0;
                                    _dgv3["無線ID_2CH", loop1].Value = 0;
                                    _dgv3["Unit番号", loop1].Value = ucnt + 1;
                                    _dgv3["Slot番号", loop1].Value = scnt + 1;
                                    _dgv3["Port番号", loop1].Value = j + 1;
                                    // New terminals start with direction 1, so their names use the
                                    // PI prefix and they are counted under IN below.
                                    _dgv3["方向", loop1].Value = 1;
                                    _dgv3["初期値", loop1].Value = 0;

                                    string tmpname = _dgv1["名称", _Row].Value.ToString();
                                    short dir = System.Convert.ToInt16(_dgv3["方向", loop1].Value);
                                    string InOut;
                                    if (dir == 1)
                                    {
                                        InOut = "PI";
                                    }
                                    else
                                    {
                                        InOut = "PO";
                                    }

                                    int CalUnit = ucnt;
                                    int CalSlot = scnt;
                                    int CalPortNum = j;
                                    int UnitType = System.Convert.ToInt16(_dgv1["Unit数", _Row].Value);

                                    // Terminal number p = unit index × (240 / Unit数) + slot index
                                    // × 8 + port index + 1. With Unit数 6 each unit spans 40
                                    // numbers, so unit index 1, slot index 2 and port index 0 give
                                    // 40 + 16 + 0 + 1 = 57 and the name "PI057".
                                    int Num = 240 / UnitType;

                                    int p = CalUnit * Num + CalSlot * 8 + CalPortNum;
                                    p += 1;

                                    int type = Convert.ToInt32(_dgv1["種別", _Row].Value);
                                    if (type == 127 || type == 128)
                                    {
                                        _dgv3["端子名称", loop1].Value = InOut + p.ToString("D3");
                                    }
                                    else
                                    {
                                        _dgv3["端子名称", loop1].Value = InOut + p.ToString("D3");
                                    }
                                    _dgv3["PARAM1", loop1].Value = 0;
                                    _dgv3["PARAM2", loop1].Value = 0;
                                    _dgv3["OPTION1_STR", loop1].Value = "0";
                                    _dgv3["OPTION2_STR", loop1].Value = "0";
                                    _dgv3["OPTION3_STR", loop1].Value = "0";
                                    _dgv3["相手端子", loop1].Value = 0;

                                    // MyNo values are handed out in row order, one per new
                                    // terminal.
                                    _dgv3["MYNO", loop1].Value = m_LastMyNo;

                                    loop1 = loop1 + 1;
                                    m_LastMyNo = m_LastMyNo + 1;
                                }
                            }
                            else
                            {
                                // An existing slot whose rows are marked "*" by an earlier pass
                                // through the unused branch gets its 型名 and 名称 back. They come
                                // from the registration row whose ID matches the terminal rows and
                                // are written to all eight rows.
                                string meisyo = _dgv3["名称", TansiRow].Value.ToString();
                                int id = Convert.ToInt32(_dgv3["配線設計_登録ID", TansiRow].Value);
                                string KName = "";
                                string MName = "";
                                if (meisyo == "*")
                                {
                                    FEvent_GetKataName(id, ref KName, ref MName, _dgv1);
                                    for (int j = 0; j < 8; ++j)
                                    {
                                        _dgv3["型名", TansiRow].Value = KName;
                                        _dgv3["名称", TansiRow].Value = MName;
                                        TansiRow++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //使用しないスロットの端子は無効にする
                            int TansiRow = FEvent_SearchTansiExist(RFIO_ID, ucnt + 1, scnt + 1, 1, _dgv3);
                            if (TansiRow != -1)
                            {
                                for (int j = 0; j < 8; ++j)
                                {
                                    // Unused slots keep their rows, but 型名 and 名称 become "*",
                                    // which the tree, count and export filters exclude.
                                    _dgv3["型名", TansiRow].Value = "*";
                                    _dgv3["名称", TansiRow].Value = "*";
                                    TansiRow++;
                                }
                            }
                        }
                        // The mask bit advances after every slot, used or not, which keeps bit
                        // position and slot in step.
                        Cnt1 = (Cnt1 << 1);
                    }//forSCNT
                }//forUCNT

                int RecNo = _dgv3.RowCount;
                // The whole grid is written back before recounting, because the counts below are
                // read from the database, not from _dgv3.
                Program.cDBOpretion.DataBase_Override("配線設計_設定", _dgv3, 0, RecNo, 0);

                //信号線数を設定する
                DataView dv2 = null;
                // IN counts this device's live terminals with direction 1, and OUT those with
                // direction 0; the filter excludes "*" rows and wiring rows.
                string filter2 = "配線設計_登録ID <> '0' AND 名称 <> '*' AND 方向 = 1 AND 配線設計_登録ID = " + _dgv1.Rows[_Row].Cells["RFIO装置登録ID"].Value.ToString();
                Program.cDBOpretion.DataBase_Search("配線設計_設定", filter2, ref dv2);
                _dgv1.Rows[_Row].Cells["IN"].Value = dv2.Count;

                filter2 = "配線設計_登録ID <> '0' AND 名称 <> '*' AND 方向 = 0 AND 配線設計_登録ID = " + _dgv1.Rows[_Row].Cells["RFIO装置登録ID"].Value.ToString();
                Program.cDBOpretion.DataBase_Search("配線設計_設定", filter2, ref dv2);
                _dgv1.Rows[_Row].Cells["OUT"].Value = dv2.Count;
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FEvent_GetKataName(int Id, ref string KName, ref string MName, DataGridView _dgv1)
        {
            // Returns the 型名 and 名称 of the first _dgv1 row whose RFIO装置登録ID equals Id, or two
            // empty strings when no row matches.
            int maxNum = _dgv1.Rows.Count;
            KName = "";
            MName = "";
            for (int i = 0; i < maxNum; ++i)
            {
                int regId = System.Convert.ToInt32(_dgv1["RFIO装置登録ID", i].Value);
                if (regId == Id)
                {
                    KName = _dgv1["型名", i].Value.ToString();
                    MName = _dgv1["名称", i].Value.ToString();
                    return;
                }
            }
            return;
        }

        //対象のセールが存在する行を返す
        public int FEvent_SearchTansiExist(string Id, int UnitNo, int SlotNo, int PortNo, DataGridView _dgv3)
        {
            // Returns the index of the first _dgv3 row with the given registration ID, unit, slot
            // and port, or -1. Rows with a null 型名 or 名称 are skipped. The ID is compared as text,
            // so "5" and "05" differ.
            int MaxRow = _dgv3.Rows.Count;
            for (int i = 0; i < MaxRow; ++i)
            {
                if (_dgv3.Rows[i].Cells["型名"].Value != null &&
                                    _dgv3.Rows[i].Cells["名称"].Value != null)
                {
                    string RegId = _dgv3.Rows[i].Cells["配線設計_登録ID"].Value.ToString();
                    int UnitNum = System.Convert.ToInt32(_dgv3.Rows[i].Cells["Unit番号"].Value);
                    int SlotNum = System.Convert.ToInt32(_dgv3.Rows[i].Cells["Slot番号"].Value);
                    int PortNum = System.Convert.ToInt32(_dgv3.Rows[i].Cells["Port番号"].Value);

                    if (Id == RegId && UnitNo == UnitNum && SlotNo == SlotNum && PortNo == PortNum)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }



        //mynoの最大値を出力する
        public int FEvent_GetTansiLastMyNo(DataGridView _dgv3, ref int _result)
        {
            // Returns the largest MYNO in _dgv3, or 0 for an empty grid. _result is 1 on success
            // and 0 when a cell cannot be converted; in that case the maximum found so far is
            // returned.
            int result = 0;
            _result = 1;
            try
            {
                int RowCount = _dgv3.RowCount;
                for (int i = 0; i < RowCount; i++)
                {
                    int MyNo = System.Convert.ToInt32(_dgv3["MYNO", i].Value);
                    if (result < MyNo)
                    {
                        result = MyNo;
                    }
                }


            }
            catch(Exception eX)
            {
                _result = 0;
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        //登録数がポートの限界を超えていないかどうか)
        public int FEvent_PortLimmitChk(DataGridView _dgv1, int _judge_mode)
        {
            // Decides whether the total port count allows a change. It counts used slots over rows
            // from index 1 whose 型名 and 名称 are not "*", multiplies by eight and compares the
            // result with 240. Returns 1 when allowed, and 0 when not allowed or on error.
            int calc;
            int lmt;
            string Iroha;					// 入力データ格納用
            string Narabi;					// 並びデータ格納用
            int TotalPort;
            int maxRow;
            int okFlag;
            try
            {
                //総ポート数計算
                calc = 0;
                maxRow = _dgv1.Rows.Count;
                // Row 0 is left out of the total.
                for (int i = 1; i < maxRow; i++)
                {
                    Iroha = _dgv1.Rows[i].Cells["型名"].Value.ToString();
                    Narabi = _dgv1.Rows[i].Cells["名称"].Value.ToString();
                    if ((Iroha != "*") && (Narabi != "*"))
                    {
                        TotalPort = Convert.ToInt32(_dgv1.Rows[i].Cells["Slot_データ"].Value);
                        calc = calc + ConvSlotDataToNum(TotalPort);
                    }
                }

                //ポート数計算が終わったら、_judge_mode によって減らせるのか増やせるのか判定する。
                if (_judge_mode == 1)
                {//登録時はMAX値
                    // Mode 1 allows up to and including 240 ports; any other mode allows only
                    // fewer than 240. So 30 slots (240 ports) pass in mode 1 but not in the
                    // others, while 29 slots (232 ports) pass in both.
                    if ((calc * 8) <= 240)
                    {
                        okFlag = 1;
                    }
                    else
                    {
                        okFlag = 0;
                    }
                }
                else
                {//削除時はMIN値
                    if ((calc * 8) >= 240)
                    {
                        okFlag = 0;
                    }
                    else
                    {
                        okFlag = 1;
                    }
                }
                
                return okFlag;
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 0;
        }

        //総ポート数の取得
        public int FEvent_PortTotalGet()
        {
            // Returns the total port count (used slots × 8) of all registrations except 種別 127,
            // skipping rows whose 型名 or 名称 is "*". A failed search or an empty result gives -1.
            // After an exception, the partial count is returned.
            int calc = 0;
            DataView dvDestTable;
            string searchNameString;
            int maxRow;
            try
            {
                //総ポート数計算
                dvDestTable = new DataView();
                searchNameString = "種別 <> 127"; //PC USBは入れない
                if (Program.cDBOpretion.DataBase_Search("配線設計_登録", searchNameString, ref dvDestTable) == 0)
                    return (-1);

                if (dvDestTable.Count == 0) return (-1);
                for (int i = 0; i < dvDestTable.Count; i++)
                {
                    string Iroha = Convert.ToString(dvDestTable[i]["型名"]);
                    string Narabi = Convert.ToString(dvDestTable[i]["名称"]);
                    if ((Iroha != "*") && (Narabi != "*"))
                    {
                        int TotalPort = Convert.ToInt32(dvDestTable[i]["Slot_データ"]);
                        calc = calc + ConvSlotDataToNum(TotalPort);
                    }

                }
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (calc * 8);
        }




        private int _CellDoubleClickType3(object sender, Form_Base _frm, ref DataGridView _dgv1,
                ref DataGridView _dgv2, ref DataGridView _dgv3, TextBox _SoutiNameTextBox, TextBox _MyNoTextBox, int _dGvSel, int _Kind)
        {
            int result = 1;
            int RowNum;
            string s;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // A null out-name cell ends with 0. An empty one starts a new wiring through
                // FEvent_HaisenTansiSel, and a filled one opens parameter editing through
                // FEvent_ParamPrc.
                RowNum = _dgv1.CurrentCell.RowIndex;
                s = "";
                if (_dgv1["端子名称out", RowNum].Value == null)
                {
                    Cursor.Current = Cursors.Default;
                    return 0;
                }

                s = Convert.ToString(_dgv1["端子名称out", RowNum].Value);

                if (s == "")
                {
                    result = FEvent_HaisenTansiSel(ref _dgv1, _dgv2, ref _dgv3, _SoutiNameTextBox, _MyNoTextBox);
                }
                else
                {
                    result = FEvent_ParamPrc(_Kind, ref _dgv1, ref _dgv3 , _dGvSel);
                }

            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                result = 0;
            }
            Cursor.Current = Cursors.Default;
            return result;
        }
        //結線チェック
        public int FEvent_HaisenTansiSel(ref DataGridView _dgv1, DataGridView _dgv2, ref DataGridView _dgv3,
                TextBox _SoutiNameTextBox = null, TextBox _MyNoTextBox = null)
        {
            // Adds wiring from the input terminal whose MyNo is in _MyNoTextBox to the output
            // terminals chosen in Dialog_配線設計選択_01. _dgv1 rows are filled from the first row with
            // an empty out name, one per selection, up to 31 rows in all. The first of those rows
            // also gets MyNo, parameters, properties and numbers, and a wiring row is then
            // appended to _dgv3.
            int result = 1;
            int SettingRow = 0;
            int[] dataArry = new int[31];

            DataView haisenTable = null;
            DataView sochiTable = null;
            DataView entryTable = null;
            string inSiki = "";
            string inSeiSb = "";
            string filter3;

            try
            {
                // Stops before anything else if the wiring table already holds 240 entries.
                if (FEvent_Haisen_Data_MaxCheck(1) == 0) return 0;

                haisenTable = Program.cDBOpretion.GetDataView("配線設計_設定");
                int InMyNo = System.Convert.ToInt32(_MyNoTextBox.Text);

                // Looks for a row with that MYNO whose 名称 is not "*" or "!". Its 端子名称 becomes the
                // in name of row 0; no match ends with 0.
                filter3 = "MYNO = " + InMyNo + " AND 名称 <> '*' AND 名称 <> '!'";

                haisenTable.RowFilter = filter3;

                if (haisenTable.Count == 0) return 0;

                _dgv1["端子名称in", 0].Value = haisenTable[0]["端子名称"].ToString();

                int i;
                // SettingRow counts filled rows from the top until the first empty out name, so it
                // ends as the index of the first free row.
                for (i = 0; i < _dgv1.RowCount; i++)
                {
                    string tmp = System.Convert.ToString(_dgv1["端子名称out", i].Value);
                    if (tmp == "")
                    {
                        break;
                    }
                    else
                    {
                        SettingRow++;
                    }
                }

                // With 31 filled rows the table is full.
                if (SettingRow >= 31)
                {
                    MessageBox.Show("配線先をこれ以上追加することはできません。", "メッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }

                string inSentaku = System.Convert.ToString(_dgv1["端子名称in", 0].Value);
                _dgv1.CurrentCell = _dgv1.Rows[SettingRow].Cells["端子名称in"];
                string inSose = System.Convert.ToString(_dgv1["装置名称in", 0].Value);

                // The input device comes from row 0's "装置名称in", or from the text box when that
                // cell is empty. Single quotes are doubled for the RowFilter syntax.
                if (inSose == "") inSose = _SoutiNameTextBox.Text;

                filter3 = "名称 = '" + inSose.Replace("'", "''") + "'";

                //信号を接続したい装置を登録しているシステム定義からDataViewを作成
                if (Program.cDBOpretion.DataBase_Search("配線設計_登録", filter3, ref haisenTable) == 0)
                    return (0);

                //選択画面を表示
                using (Dialog_配線設計選択_01 dlgSel = new Dialog_配線設計選択_01())
                {
                    dlgSel.m_InName = System.Convert.ToString(_dgv1["端子名称in", 0].Value);
                    dlgSel.dGv_230 = _dgv1;
                    dlgSel.m_InMyNo = System.Convert.ToUInt32(_MyNoTextBox.Text);
                    // Column 9 of the device's registration row sets the dialog mode: 127 gives
                    // mode 127, anything else 0. m_SeiId comes from _dgv2 row 0, column 1 in both
                    // cases.
                    if (System.Convert.ToUInt32(haisenTable[0][9]) == 127)
                    {
                        dlgSel.m_DispItem = 127;
                        dlgSel.m_SeiId = Convert.ToInt32(_dgv2.Rows[0].Cells[1].Value);
                    }
                    else
                    {
                        dlgSel.m_DispItem = 0;
                        dlgSel.m_SeiId = Convert.ToInt32(_dgv2.Rows[0].Cells[1].Value);
                    }

                    if(dlgSel.ShowDialog()== DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The selection must fit in the rows that are left; with 28 filled rows,
                        // at most 3 selections are accepted.
                        if ((SettingRow + dlgSel.m_ID_Num) > 31)
                        {
                            MessageBox.Show("表の範囲を越えます、選択をやり直してください。",
                                   "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Cursor.Current = Cursors.Default;
                            return (0);
                        }

                        if (dlgSel.m_ID_Num > 0)
                        {
                            int hoge = dlgSel.m_ID_Num - 1;
                            int arraycount = 0;

                            // Selections are taken from the last entry of m_SelTbl to the first
                            // while rows fill downward from SettingRow. The first selection
                            // therefore lands in the bottom row, and dataArry[0] holds the last
                            // selection.
                            for (i = SettingRow; hoge >= 0; i++)
                            {
                                //選択されたMyNoを元に出力先になる端子と配線先装置名を取得する
                                filter3 = "MYNO = " + System.Convert.ToUInt32(dlgSel.m_SelTbl[hoge]);

                                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter3, ref entryTable)
                                            == 0)
                                {
                                    Cursor.Current = Cursors.Default;
                                    return (0);
                                }

                                string sochi = "";
                                string meisyo = "";

                                // Column 1 of the terminal row is its registration ID, used to
                                // fetch the device's 名称 for the out side.
                                int regId = Convert.ToInt32(entryTable[0][1]);
                                Program.cMainLib.GetS_M_Name(regId, ref sochi, ref meisyo);

                                _dgv1["装置名称out", i].Value = meisyo;
                                _dgv1["端子名称out", i].Value = entryTable[0][11];

                                filter3 = "MYNO = " + System.Convert.ToUInt32(dlgSel.m_SelTbl[hoge]) + " AND 配線設計_登録ID <> '0'";

                                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter3, ref sochiTable)
                                            == 0)
                                {
                                    Cursor.Current = Cursors.Default;
                                    return (0);
                                }

                                // Direction 1 paints the out cells with m_InPColor, anything else
                                // with m_OutPColor. FEvent_ParamPrc later reads this color to
                                // recover the direction.
                                if (System.Convert.ToInt32(sochiTable[0][9]) == 1)
                                {
                                    _dgv1["OutSno", i].Style.BackColor = m_InPColor;
                                    _dgv1["OutTno", i].Style.BackColor = m_InPColor;
                                    _dgv1["OutFullNo", i].Style.BackColor = m_InPColor;

                                    _dgv1["装置名称out", i].Style.BackColor = m_InPColor;
                                    _dgv1["端子名称out", i].Style.BackColor = m_InPColor;
                                }
                                else
                                {
                                    _dgv1["OutSno", i].Style.BackColor = m_OutPColor;
                                    _dgv1["OutTno", i].Style.BackColor = m_OutPColor;
                                    _dgv1["OutFullNo", i].Style.BackColor = m_OutPColor;

                                    _dgv1["装置名称out", i].Style.BackColor = m_OutPColor;
                                    _dgv1["端子名称out", i].Style.BackColor = m_OutPColor;
                                }

                                // Every filled row repeats row 0's input device and terminal.
                                _dgv1["装置名称in", i].Value = _dgv1["装置名称in", 0].Value;
                                _dgv1["端子名称in", i].Value = _dgv1["端子名称in", 0].Value;

                                _dgv1["InSno", i].Style.BackColor = m_InPColor;
                                _dgv1["InTno", i].Style.BackColor = m_InPColor;
                                _dgv1["InFullNo", i].Style.BackColor = m_InPColor;

                                _dgv1["装置名称in", i].Style.BackColor = m_InPColor;
                                _dgv1["端子名称in", i].Style.BackColor = m_InPColor;

                                dataArry[arraycount] = dlgSel.m_SelTbl[hoge];

                                hoge--;
                                arraycount++;
                            }

                            // MyNo, parameters and the in MyNo are stored on SettingRow only,
                            // together with the out MyNo of the last selection.
                            _dgv1["出力端子MYNO", SettingRow].Value = dataArry[0];
                            _dgv1["PARA0", SettingRow].Value = dlgSel.m_Para[0];
                            _dgv1["PARA1", SettingRow].Value = dlgSel.m_Para[1];
                            _dgv1["OPT0", SettingRow].Value = dlgSel.m_Para[2];
                            _dgv1["OPT1", SettingRow].Value = dlgSel.m_Para[3];
                            _dgv1["入力端子MYNO", SettingRow].Value = _MyNoTextBox.Text;

                            filter3 = "MYNO = " + InMyNo;

                            // The input terminal row must still be found by its MyNo, or the
                            // method ends with 0.
                            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter3, ref entryTable) == 0)
                            {
                                Cursor.Current = Cursors.Default;
                                return (0);
                            }

                            //入力装置の型番を取得
                            //入力装置番号も得る
                            int id = System.Convert.ToInt32(sochiTable[0][1]);
                            // sochiTable still holds the row looked up in the loop's last pass,
                            // which is the first entry of m_SelTbl, so inSiki becomes that
                            // device's 型名. A failed lookup ends with 0.
                            if (GetS_M_Name(id, ref inSiki, ref inSeiSb) == 0)
                            {
                                Cursor.Current = Cursors.Default;
                                return (0);
                            }

                            string inTansi = _dgv1["端子名称in", 0].Value.ToString();

                            //Myno最大値探し・最大値＋１の値を納める（20110826）
                            uint maxMyno = 0;
                            // The new wiring row's MyNo is one above the largest MYNO in _dgv3;
                            // for example, 57 when the largest is 56.
                            for (i = 0; i < _dgv3.Rows.Count; i++)
                            {
                                uint myno = System.Convert.ToUInt32(_dgv3["MYNO", i].Value);
                                if (maxMyno < myno)
                                {
                                    maxMyno = myno;
                                }
                            }
                            maxMyno += 1;
                            _dgv1["MYNO", SettingRow].Value = maxMyno.ToString();

                            //属性の値を添える
                            FEvent_Haisen_Set_Property(System.Convert.ToInt32(sochiTable[0][9]), SettingRow,
                                                    dlgSel.m_Para[0], dlgSel.m_Para[1],
                                                    dlgSel.m_Para[2], dlgSel.m_Para[3],
                                                    ref _dgv1);

                            //結線番号セット
                            番号セット(SettingRow, _dgv1["装置名称in", SettingRow].Value.ToString(),
                                _dgv1["端子名称in", SettingRow].Value.ToString(),
                                _dgv1["装置名称out", SettingRow].Value.ToString(),
                                _dgv1["端子名称out", SettingRow].Value.ToString(),
                                ref _dgv1, _dgv2);

                            // FEvent_HaisenAdd builds the _dgv3 row from the current cell's row,
                            // which was moved to SettingRow earlier in this method.
                            result = FEvent_HaisenAdd(inSiki, _SoutiNameTextBox.Text, inTansi, ref _dgv1, ref _dgv3);
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return (0);
                    }
                }

            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                result = 0;
            }
            Cursor.Current = Cursors.Default;
            return result;
        }
        //MAXカウントのチェック
        public int FEvent_Haisen_Data_MaxCheck(int flag)
        {
            // Checks the number of wiring rows (配線設計_登録ID '0', 名称 not "*" or "!") against 240.
            // flag 0 fails only above 240; any other flag fails at 240, since one more row would
            // go past it. A failed search counts as a pass.
            DataView dvDestTable = null;
            int result = 1;

            string filter3 = "配線設計_登録ID = '0' AND 名称 <> '*' AND 名称 <> '!'";
            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter3, ref dvDestTable) == 0) return (1);

            if (flag == 0)
            {
                if (dvDestTable.Count > 240)
                {
                    MessageBox.Show("配線データが、最大数(240)を超えていますので\r\n配線データを削除する必要があります。",
                       "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    result = 0;
                }
            }
            else
            {
                if (dvDestTable.Count >= 240)
                {
                    MessageBox.Show("配線データが、最大数(240)を超えますので\n\r追加はできません。", "メッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    result = 0;
                }
            }

            return result;
        }

        //39行の入力行にデータを添える
        public int FEvent_HaisenAdd(string KataNameStr, string SoutiNameStr, string TanshiNameStr,
                ref DataGridView _dgv1, ref DataGridView _dgv3)
        {
            int result = 1;
            int irow;
            int loop;
            int index;

            try
            {
                // Appends one wiring row to _dgv3 from the current row of _dgv1 and saves the
                // whole grid. Its MyNo goes into column 18 by index.
                irow = _dgv1.CurrentCell.RowIndex;

                for (loop = 0; loop < _dgv1.Rows.Count; loop++)
                {
                    if (DBNull.Value.Equals(_dgv1["装置名称in", loop].Value))
                    {
                        break;
                    }
                }

                index = _dgv3.Rows.Count;

                _dgv3.Rows.Add();

                FEvent_HaisenDataSet(_dgv1, ref _dgv3, KataNameStr, SoutiNameStr, irow, index);

                _dgv3.Rows[index].Cells[18].Value = _dgv1["MYNO", irow].Value;
                if (Program.cDBOpretion.DataBase_Override("配線設計_設定", _dgv3, 0, _dgv3.Rows.Count, 0) == 0)
                {
                    return (result);
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                result = 0; 
            }
            return result;

        }

        //配線表に値をセットする。
        public void FEvent_HaisenDataSet(DataGridView _dgv1, ref DataGridView _dgv3, string _KataNameStr,
                string _SoutiNameStr, int _SourceRowIndex, int _WriteIndex)
        {
            // A wiring row is marked by 配線設計_登録ID "0", with unit, slot, port and direction all
            // zero. 端子名称 holds the in terminal, 相手端子 the out terminal's MyNo, and OPTION3_STR the
            // in terminal's MyNo as text. PARA0/PARA1 and OPT0/OPT1 go to PARAM1/PARAM2 and
            // OPTION1_STR/OPTION2_STR.
            _dgv3["配線設計_登録ID", _WriteIndex].Value = "0";
            _dgv3["型名", _WriteIndex].Value = "";
            _dgv3["名称", _WriteIndex].Value = "";
            _dgv3["Unit番号", _WriteIndex].Value = 0;
            _dgv3["Slot番号", _WriteIndex].Value = 0;
            _dgv3["Port番号", _WriteIndex].Value = 0;
            _dgv3["方向", _WriteIndex].Value = 0;
            _dgv3["初期値", _WriteIndex].Value = 0;
            string tmpStr = _dgv1["端子名称in", _SourceRowIndex].Value.ToString();
            _dgv3["端子名称", _WriteIndex].Value = tmpStr;
            int tmpInt = Convert.ToInt32(_dgv1["PARA0", _SourceRowIndex].Value);
            _dgv3["PARAM1", _WriteIndex].Value = tmpInt;
            tmpInt = Convert.ToInt32(_dgv1["PARA1", _SourceRowIndex].Value);
            _dgv3["PARAM2", _WriteIndex].Value = tmpInt;
            tmpInt = Convert.ToInt32(_dgv1["出力端子MYNO", _SourceRowIndex].Value);
            _dgv3["相手端子", _WriteIndex].Value = tmpInt;
            tmpStr = Convert.ToString(_dgv1["OPT0", _SourceRowIndex].Value);
            _dgv3["OPTION1_STR", _WriteIndex].Value = tmpStr;
            tmpStr = Convert.ToString(_dgv1["OPT1", _SourceRowIndex].Value);
            _dgv3["OPTION2_STR", _WriteIndex].Value = tmpStr;
            tmpStr = Convert.ToString(_dgv1["入力端子MYNO", _SourceRowIndex].Value);
            _dgv3["OPTION3_STR", _WriteIndex].Value = tmpStr;
        }

        //属性を張る
        public void FEvent_Haisen_Set_Property(int Sel, int Row, int para1, int para2,int opt1 ,int opt2 , ref DataGridView _dgv1)
        {
            // Fills the display columns of row Row from the four parameter values. All start as
            // "－" with a blank image. para1 and para2 pick the arrow image: both nonzero gives 両矢,
            // only para1 gives 上矢, only para2 gives 下矢.
            _dgv1["変化設定", Row].Value = "－";
            _dgv1["動作設定", Row].Value = "－";
            _dgv1["禁止設定", Row].Value = "－";
            _dgv1["パターン", Row].Value = "－";
            _dgv1["入力信号検知方向", Row].Value = Resources.空白;

            // With Sel 1 only 禁止設定 is derived, from opt2. Bits 0x08 or 0x02 give "解除"; otherwise
            // bits 0x04 or 0x01 give "禁止"; otherwise a zero low nibble gives "なし". For example,
            // opt2 0x0A gives "解除" and 0x05 gives "禁止".
            if (Sel == 1) //INPUT
            {
                if ((para1 != 0) && (para2 != 0))
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.両矢;
                }
                else if (para1 != 0)
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.上矢;
                }
                else if (para2 != 0)
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.下矢;
                }

                if (((opt2 & 0x08) == 0x08) || ((opt2 & 0x02) == 0x02))
                {
                    _dgv1["禁止設定", Row].Value = "解除";
                }
                else if (((opt2 & 0x04) == 0x04) || ((opt2 & 0x01) == 0x01))
                {
                    _dgv1["禁止設定", Row].Value = "禁止";
                }
                else if ((opt2 & 0x0F) == 0) //共通
                {
                    _dgv1["禁止設定", Row].Value = "なし";
                }
            }
            else //OUTPUT
            {
                if ((para1 != 0) && (para2 != 0))
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.両矢;
                }
                else if (para1 != 0)
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.上矢;
                }
                else if (para2 != 0)
                {
                    _dgv1["入力信号検知方向", Row].Value = Resources.下矢;
                }

                // With any other Sel, opt1 with bit 0x80 clear and opt2 zero shows pattern number
                // opt1 + 1 (opt1 2 shows 3). A nonzero opt2 instead sets 変化設定 from bit 0x40 and,
                // for レベル変化, sets 動作設定 from bit 0x10; 禁止設定 then follows the Sel 1 rule. opt1 with
                // bit 0x80 set and opt2 zero leaves the defaults.
                if (((opt1 & 0x80) == 0) && (opt2 == 0))
                {
                    _dgv1["パターン", Row].Value = opt1 + 1;
                }
                else if (opt2 != 0)
                {
                    if ((opt2 & 0x40) == 0x40)
                    {
                        _dgv1["変化設定", Row].Value = "オルタネイト";
                        _dgv1["動作設定", Row].Value = "－";
                    }
                    else
                    {
                        _dgv1["変化設定", Row].Value = "レベル変化";
                        if ((opt2 & 0x10) == 0x10)
                        {
                            _dgv1["動作設定", Row].Value = "入力反転";
                        }
                        else
                        {
                            _dgv1["動作設定", Row].Value = "入力同期";
                        }
                    }

                    if (((opt2 & 0x08) == 0x08) || ((opt2 & 0x02) == 0x02))
                    {
                        _dgv1["禁止設定", Row].Value = "解除";
                    }
                    else if (((opt2 & 0x04) == 0x04) || ((opt2 & 0x01) == 0x01))
                    {
                        _dgv1["禁止設定", Row].Value = "禁止";
                    }
                    else if ((opt2 & 0x0F) == 0) //共通
                    {
                        _dgv1["禁止設定", Row].Value = "なし";
                    }
                }
            }
        }

        public int FEvent_ParamPrc(int Flag, ref DataGridView _dgv1, ref DataGridView _dgv3 , int _dGvSel)
        {
            // Edits the four parameters of the current wiring row in Dialog_入力信号パラメータ変更. On OK it
            // stores them in _dgv1, saves _dgv3 and redraws the row's property columns. Returns 0
            // when no row is selected, the out name is empty or the dialog is cancelled.
            int result = 1;
            DataView dvDestTable = null;

            try
            {
                if (_dgv1.SelectedRows.Count == 0)
                {
                    MessageBox.Show("信号元と伝達先が登録されている行を選択してください。", "メッセージ",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }

                int ColumnIndex = _dgv1.CurrentCell.ColumnIndex;
                int RowIndex = _dgv1.CurrentCell.RowIndex;

                string InTansi ;
                string OutTansi;

                try
                {
                    InTansi  = Convert.ToString(_dgv1["端子名称in",  RowIndex].Value);
                    OutTansi = Convert.ToString(_dgv1["端子名称out", RowIndex].Value);
                }
                catch
                {
                    InTansi = "";
                    OutTansi = "";
                }

                if (OutTansi == "")
                {
                    MessageBox.Show("信号元と伝達先が登録されている行を選択してください。", "メッセージ",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
                }
                // Flag is forced to 0 whatever was passed, so the dialog opens in mode 0 and the
                // write-back below runs on OK.
                Flag = 0;
                Dialog_入力信号パラメータ変更 dlgPara = new Dialog_入力信号パラメータ変更(Flag);

                dlgPara.m_InName = InTansi;
                dlgPara.m_OutName = OutTansi;
                dlgPara.m_InMyNo = System.Convert.ToUInt32(_dgv1["入力端子MYNO", RowIndex].Value);
                dlgPara.m_OutMyNo = System.Convert.ToUInt32(_dgv1["出力端子MYNO", RowIndex].Value);
                // Convert.ToByte throws for values above 255; the outer catch then reports the
                // error and returns 0.
                dlgPara.m_Para[0] = System.Convert.ToByte(_dgv1["PARA0", RowIndex].Value);
                dlgPara.m_Para[1] = System.Convert.ToByte(_dgv1["PARA1", RowIndex].Value);
                dlgPara.m_Para[2] = System.Convert.ToByte(_dgv1["OPT0", RowIndex].Value);
                dlgPara.m_Para[3] = System.Convert.ToByte(_dgv1["OPT1", RowIndex].Value);
                // The direction is recovered from the out-name cell's background color set by
                // FEvent_HaisenTansiSel. Any color other than m_InPColor counts as direction 0.
                if (_dgv1["端子名称out", RowIndex].Style.BackColor == m_InPColor)
                {   //出力先端子が入力ポートの色だったら入力ポート
                    dlgPara.m_TanDir = 1;
                }
                else
                {
                    dlgPara.m_TanDir = 0;
                }
                if (dlgPara.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (Flag == 0)
                    {
                        _dgv1["PARA0", RowIndex].Value = dlgPara.m_Para[0];
                        _dgv1["PARA1", RowIndex].Value = dlgPara.m_Para[1];
                        _dgv1["OPT0", RowIndex].Value = dlgPara.m_Para[2];
                        _dgv1["OPT1", RowIndex].Value = dlgPara.m_Para[3];
                    
                        //信号線のテーブルを管理する。
                        int recCount = _dgv3.Rows.Count;
                        Program.cDBOpretion.DataBase_Override("配線設計_設定", _dgv3, 0, recCount, 0);

                        FEvent_Haisen_Set_Property(dlgPara.m_TanDir, RowIndex, dlgPara.m_Para[0],
                                                    dlgPara.m_Para[1], dlgPara.m_Para[2], dlgPara.m_Para[3],
                                                    ref _dgv1);

                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return 0;
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                result = 0;
            }
            Cursor.Current = Cursors.Default;
            return result;
        }

        //信号線の結線番号をセットする。
        public void 番号セット(int C_row, string InSName, string InTName, string OutSName, string OutTName,
                                ref DataGridView _dgv1, DataGridView _dgv2)
        {
            // Fills the InSno/InTno/InFullNo and OutSno/OutTno/OutFullNo columns of row C_row. A
            // scan over _dgv2 finds each side's kind, Unit数, sequence number among enabled
            // devices, and the used slots before it. Lookups by MyNo then give the unit, slot and
            // port numbers fed to CalTansiNum.
            bool IFound = false;
            bool OFound = false;

            int IFKind = 0;
            int IUknum = 1;
            int IPortTotal = 0;
            int ITotalPort = 0;
            int ISno = 0;
            int ITno = 0;
            int IPortNo = 0;

            int OFKind = 0;
            int OUknum = 0;
            int OPortTotal = 0;
            int OTotalPort = 0;
            int OSno = 0;
            int OTno = 0;
            int OPortNo = 0;

            int IFSlot = 0;
            int OFSlot = 0;
            int FSlotCnt = 0;

            int i;

            string WInTName;

            //検索用 Tableクラスを構築
            DataView dvDestTable = new DataView();

            dvDestTable = Program.cDBOpretion.GetDataView("配線設計_設定");

            // Only rows with 有無 1 count. IUknum is the 1-based position among those rows, and
            // FSlotCnt sums the used slots of rows passed so far, except that grid row 0's slots
            // never count. Example: with enabled rows 0, 1 (3 used slots) and 2, a device in row 2
            // gets sequence number 3 and slot offset 3.
            for (i = 0; i < _dgv2.Rows.Count; ++i)
            {
                int Yuko = System.Convert.ToInt32(_dgv2["有無", i].Value);
                if (Yuko == 1)
                {
                    WInTName = _dgv2["名称", i].Value.ToString();
                    if (WInTName == InSName)
                    {
                        IFKind = System.Convert.ToInt32(_dgv2["種別", i].Value);
                        IPortTotal = System.Convert.ToInt32(_dgv2["Unit数", i].Value);
                        ISno = IUknum;
                        IFSlot = FSlotCnt;
                        IFound = true;
                    }

                    if (WInTName == OutSName)
                    {
                        OFKind = System.Convert.ToInt32(_dgv2["種別", i].Value);
                        OPortTotal = System.Convert.ToInt32(_dgv2["Unit数", i].Value);
                        OSno = IUknum;
                        OFSlot = FSlotCnt;
                        OFound = true;
                    }

                    // The scan stops as soon as both devices are found, before the current row's
                    // slots are added.
                    if (IFound == true && OFound == true)
                        break;

                    if (i != 0)
                    {
                        int total_slot = System.Convert.ToInt32(_dgv2["Slot_データ", i].Value);
                        FSlotCnt += CalSigTotal(total_slot);
                    }
                    IUknum += 1;
                }
            }

            uint CheckMyNo;
            string filter2;
            if (_dgv1["入力端子MYNO", C_row].Value != null)
            {
                CheckMyNo = Convert.ToUInt32(_dgv1["入力端子MYNO", C_row].Value);
                filter2 = "MYNO = '" + CheckMyNo + "' AND 配線設計_登録ID <> '0'";
                dvDestTable.RowFilter = filter2;
            }

            // IFound is reassigned from this lookup, and OFound from the one below, so the result
            // of the device scan does not decide whether numbers are written.
            if (dvDestTable.Count == 0) IFound = false;
            else
            {
                // Columns 6, 7 and 8 of the terminal row are passed to CalTansiNum as unit, slot
                // and port.
                ITotalPort = System.Convert.ToInt32(dvDestTable[0][6]);
                ITno = System.Convert.ToInt32(dvDestTable[0][7]);
                IPortNo = System.Convert.ToInt32(dvDestTable[0][8]);
                IFound = true;
            }

            if (_dgv1["出力端子MYNO", C_row].Value != null)
            {
                CheckMyNo = Convert.ToUInt32(_dgv1["出力端子MYNO", C_row].Value);
                filter2 = "MYNO = '" + CheckMyNo + "' AND 配線設計_登録ID <> '0'";
                dvDestTable.RowFilter = filter2;
            }

            if (dvDestTable.Count == 0) OFound = false;
            else
            {
                OTotalPort = System.Convert.ToInt32(dvDestTable[0][6]);
                OTno = System.Convert.ToInt32(dvDestTable[0][7]);
                OPortNo = System.Convert.ToInt32(dvDestTable[0][8]);
                int OUknumber = System.Convert.ToInt32(dvDestTable[0][18]);
                OFound = true;
            }

            if (IFound == true && InTName != "")
            {
                // For kinds 127 and 128 the full number equals the terminal number. Other devices
                // add eight per used slot of the devices before them; for example, slot offset 3
                // and terminal 5 give 29.
                if (IFKind == 127 || IFKind == 128)  //PC
                {
                    _dgv1["InSno", C_row].Value = ISno;
                    _dgv1["InTno", C_row].Value = CalTansiNum(IPortTotal, ITotalPort, ITno, IPortNo);
                    _dgv1["InFullNo", C_row].Value = _dgv1["InTno", C_row].Value;
                }
                else
                {
                    _dgv1["InSno", C_row].Value = ISno;
                    int Tno = CalTansiNum(IPortTotal, ITotalPort, ITno, IPortNo);
                    _dgv1["InTno", C_row].Value = Tno;
                    _dgv1["InFullNo", C_row].Value = (IFSlot * 8) + Tno;
                }
            }

            if (OFound == true && OutTName != "")
            {
                if (OFKind == 127 || OFKind == 128)      //PC
                {
                    _dgv1["OutSno", C_row].Value = OSno;
                    _dgv1["OutTno", C_row].Value = CalTansiNum(OPortTotal, OTotalPort, OTno, OPortNo);
                    _dgv1["OutFullNo", C_row].Value = _dgv1["OutTno", C_row].Value;
                }
                else
                {
                    _dgv1["OutSno", C_row].Value = OSno;
                    int Tno = CalTansiNum(OPortTotal, OTotalPort, OTno, OPortNo);
                    _dgv1["OutTno", C_row].Value = Tno;
                    _dgv1["OutFullNo", C_row].Value = (OFSlot * 8) + Tno;
                }
            }
        }

        private int CalTansiNum(int UnitType, int Unit, int Slot, int PortNum)
        {
            // Converts 1-based unit, slot and port to a 1-based terminal number, with 240 /
            // UnitType numbers per unit (1 when UnitType is 0). Example: UnitType 6, unit 2, slot
            // 3, port 4 give 40 + 16 + 3 + 1 = 60, the same numbering FEVent_MakeTansi uses for
            // names.
            int Num = 1;

            if (UnitType != 0)
            {
                Num = 240 / UnitType;
            }

            Unit = Unit - 1;
            Slot = Slot - 1;
            PortNum = PortNum - 1;

            int Calc = ((Unit * Num) + (Slot * 8) + PortNum);

            return (Calc + 1);
        }

        // 信号線数書き込み 型式テーブルから
        //					ビットOFFでスキップ
        private int CalSigTotal(int BitData)
        {
            // Counts the set bits across all 32 bits of BitData; 0x0F gives 4.
            int Total = 0;
            int Mask = 1;

            for (int cnt = 0; cnt < 32; ++cnt)
            {
                if ((BitData & Mask) != 0)
                {
                    Total += 1;
                }
                Mask = Mask << 1;
            }
            return Total;
        }

        //オート接続取得処理
        public int FEVent_AutoLinkProc(int _Row, DataGridView _dgv1, ref DataGridView _dgv2)
        {
            // Replaces all wiring rows with automatically paired links. The device in _dgv1 row 0
            // supplies its direction-0 terminals (RecvTable) and direction-1 terminals
            // (SendTable). Each listed registration adds its direction-1 rows to SendBuf and its
            // direction-0 rows to RecvBuf. Pairs are made by position, the wiring rows are rebuilt
            // in _dgv2, and _dgv2 is written back after the table is cleared.
            DataView RecvTable = null;
            DataView SendTable = null;
            DataView dvDestTable = null;
            DataView Table230 = null;
            DataView Table210 = null;
            DataView UnitTable = null;

            // Copies of up to 400 rows of 19 columns per side; more rows than that make the index
            // throw into the catch below.
            object[,] SendBuf = new object[400, 19];
            object[,] RecvBuf = new object[400, 19];

            int RecvCnt = 0;
            int SendCnt = 0;
            int unitCount = 1;

            try
            {
                string sqlString;

                sqlString = " 名称 <> '*' AND 名称 <> '!' " +
                                "AND 配線設計_登録ID = '" + _dgv1["RFIO装置登録ID", 0].Value.ToString() +
                                "' AND 配線設計_登録ID <> '0' " +
                                    "AND 方向 = 0 ";
                // A failed search ends with 0 before anything has been changed.
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref RecvTable) ==
                            0)
                {
                    return (0);
                }

                sqlString = "方向 = 1 AND 配線設計_登録ID <> '0' AND 配線設計_登録ID = '" +
                                        _dgv1["RFIO装置登録ID", 0].Value.ToString() + "'";
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref SendTable) ==
                            0)
                {
                    return (0);
                }

                // UnitTable lists enabled registrations (有無 1) with a non-empty 型名, excluding ID
                // 1.
                sqlString = "RFIO装置登録ID <> 1 AND 型名 <> '' AND 有無 = 1";
                if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref UnitTable) == 0)
                {
                    return (0);
                }

                for (int wea = 0; wea < UnitTable.Count; wea++)
                {
                    // SendBuf takes every direction-1 row of the device, while RecvBuf takes only
                    // its terminal rows with direction 0.
                    sqlString = "方向 = 1 AND 配線設計_登録ID = " + UnitTable[wea]["RFIO装置登録ID"].ToString();
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref dvDestTable) ==
                                0)
                    {
                        return (0);
                    }
                    for (int gru = 0; gru < dvDestTable.Count; gru++)
                    {
                        for (int asi = 0; asi < 19; asi++)
                        {
                            SendBuf[SendCnt, asi] = dvDestTable[gru][asi];
                        }
                        SendCnt++;
                    }

                    sqlString = "方向 = 0 AND 配線設計_登録ID <> '0' AND  配線設計_登録ID = " + UnitTable[wea]["RFIO装置登録ID"].ToString();
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref Table210) ==
                            0)
                    {
                        return (0);
                    }

                    for (int gru = 0; gru < Table210.Count; gru++)
                    {
                        for (int asi = 0; asi < 19; asi++)
                        {
                            RecvBuf[RecvCnt, asi] = Table210[gru][asi];
                        }
                        RecvCnt++;
                    }
                }

                // Stops when there is no direction-0 row in either source, or no direction-1 row
                // in either source.
                if (RecvCnt == 0 && RecvTable.Count == 0 || SendCnt == 0 && SendTable.Count == 0)
                {
                    MessageBox.Show("入力または、出力端子設定がありません。", "メッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return (0);
                }

                //配線設計テーブルから信号線固有の情報を読み込む
                sqlString = "配線設計_登録ID = '0' AND 名称 <> '*'";
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", sqlString, ref Table230) == 0)
                {
                    return (0);
                }

                // If wiring rows exist, a Yes/No warning says they will all be deleted. Otherwise
                // an OK/Cancel prompt is shown with Cancel as the default button.
                if (Table230.Count > 0)
                {
                    DialogResult result = MessageBox.Show("自動配線を実行します。\r\n端子配線データが全て削除されます。"
                                + "\r\n     はい：実行します。\r\n  いいえ：実行しません。", "メッセージ",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {
                        return (0);
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("自動配線を実行します。\r\n     OK：自動配線を実行。"
                                + "\r\n  キャンセル：戻る。", "メッセージ", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel)
                    {
                        return (0);
                    }
                }

                // MyNo for the new rows starts one above the largest MYNO in _dgv2, taken before
                // the old wiring rows are removed, so numbers of removed rows are not reused.
                int MyNo = FEvent_GetTansiLastMyNo(_dgv2, ref unitCount);
                if (unitCount == 0)
                {
                    return (0);
                }

                MyNo += 1;


                //既存の配線データを削除
                for (int sai = _dgv2.Rows.Count - 1; sai >= 0; sai--)
                {
                    // Rows are removed from the end backwards so RemoveAt does not shift rows that
                    // have not been visited yet. Only rows whose 配線設計_登録ID is 0 are removed.
                    if (_dgv2["配線設計_登録ID", sai].Value != null)
                    {
                        int namae = Convert.ToInt32(_dgv2["配線設計_登録ID", sai].Value);
                        if (namae == 0)
                        {
                            _dgv2.Rows.RemoveAt(sai);
                        }
                    }
                }

                Cursor.Current = Cursors.WaitCursor;

                // New rows are appended from the current end of _dgv2, and ID is set to the row
                // index as text.
                int asitaHaReze = _dgv2.Rows.Count;

                //自装置の入力端子と他装置の出力端子を接続
                for (int i = 0; i < SendTable.Count && i < RecvCnt; i++)
                {
                    // The i-th direction-1 terminal of this device is paired with the i-th
                    // collected direction-0 row, so the link count is the smaller of the two; 5
                    // local senders and 3 collected receivers give 3 rows.
                    _dgv2.Rows.Add(1);
                    _dgv2["ID", asitaHaReze].Value = asitaHaReze.ToString();
                    _dgv2["配線設計_登録ID", asitaHaReze].Value = "0";
                    _dgv2["型名", asitaHaReze].Value = "";
                    _dgv2["名称", asitaHaReze].Value = "";
                    _dgv2["無線ID_1CH", asitaHaReze].Value = "";
                    _dgv2["無線ID_2CH", asitaHaReze].Value = "";
                    _dgv2["Unit番号", asitaHaReze].Value = 0;
                    _dgv2["Slot番号", asitaHaReze].Value = 0;
                    _dgv2["Port番号", asitaHaReze].Value = 0;
                    _dgv2["方向", asitaHaReze].Value = 0;
                    _dgv2["初期値", asitaHaReze].Value = "0";

                    _dgv2["端子名称", asitaHaReze].Value
                                    = Convert.ToString(SendTable[i][11]);
                    // Each auto link gets PARAM1 0x80, PARAM2 0x40 and OPTION2_STR "128". 相手端子
                    // holds column 18 of the partner row, and OPTION3_STR holds column 18 of this
                    // side.
                    _dgv2["PARAM1", asitaHaReze].Value = 0x80;
                    _dgv2["PARAM2", asitaHaReze].Value = 0x40;
                    _dgv2["相手端子", asitaHaReze].Value
                                    = Convert.ToString(RecvBuf[i, 18]);
                    _dgv2["OPTION1_STR", asitaHaReze].Value = "0";
                    _dgv2["OPTION2_STR", asitaHaReze].Value = "128";
                    _dgv2["OPTION3_STR", asitaHaReze].Value
                                    = Convert.ToString(SendTable[i][18]);
                    _dgv2["MYNO", asitaHaReze].Value = MyNo;
                    MyNo++;
                    asitaHaReze++;
                }

                //他装置の入力端子と自装置の出力端子を接続
                for (int i = 0; i < RecvTable.Count && i < SendCnt; i++)
                {
                    // Second pass with roles reversed: the i-th direction-0 terminal of this
                    // device with the i-th collected direction-1 row.
                    _dgv2.Rows.Add(1);
                    _dgv2["ID", asitaHaReze].Value = asitaHaReze.ToString();
                    _dgv2["配線設計_登録ID", asitaHaReze].Value = "0";
                    _dgv2["型名", asitaHaReze].Value = "";
                    _dgv2["名称", asitaHaReze].Value = "";
                    _dgv2["無線ID_1CH", asitaHaReze].Value = "";
                    _dgv2["無線ID_2CH", asitaHaReze].Value = "";
                    _dgv2["Unit番号", asitaHaReze].Value = 0;
                    _dgv2["Slot番号", asitaHaReze].Value = 0;
                    _dgv2["Port番号", asitaHaReze].Value = 0;
                    _dgv2["方向", asitaHaReze].Value = "0";
                    _dgv2["初期値", asitaHaReze].Value = "0";

                    _dgv2["端子名称", asitaHaReze].Value
                                    = Convert.ToString(SendBuf[i, 11]);
                    _dgv2["PARAM1", asitaHaReze].Value = 0x80;
                    _dgv2["PARAM2", asitaHaReze].Value = 0x40;
                    _dgv2["相手端子", asitaHaReze].Value
                                    = Convert.ToString(RecvTable[i][18]);
                    _dgv2["OPTION1_STR", asitaHaReze].Value = "0";
                    _dgv2["OPTION2_STR", asitaHaReze].Value = "128";
                    _dgv2["OPTION3_STR", asitaHaReze].Value
                                    = Convert.ToString(SendBuf[i, 18]);
                    _dgv2["MYNO", asitaHaReze].Value = MyNo;
                    MyNo++;
                    asitaHaReze++;
                }

                // DataBase_TableDataClear runs first, and then the whole of _dgv2, terminal rows
                // included, is written back with DataBase_Override.
                Program.cDBOpretion.DataBase_TableDataClear("配線設計_設定");

                if (Program.cDBOpretion.DataBase_Override("配線設計_設定", _dgv2, 0,
                                _dgv2.Rows.Count, 0) == 0)
                {
                    // A failed write returns before the completion message is shown.
                    return (1);
                }

                MessageBox.Show("自動配線が終了しました。", "メッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
            return (1);
        }

        public void FEVent_TreeViewBeforeCollapse(TreeView _treeview, Object _sender, System.Windows.Forms.TreeViewCancelEventArgs _e)
        {
            try
            {
                // Cancels every collapse request passed to it.
                _e.Cancel = true;
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void FEVent_TreeBeforeSelect(TreeView _treeView , Object _sender, System.Windows.Forms.TreeViewCancelEventArgs _e)
        {
            try
            {

                // Selection changes made with the keyboard are cancelled. For any other action,
                // the old selection is drawn plain (black on white) before the change.
                if (_e.Action == TreeViewAction.ByKeyboard)
                {
                    _e.Cancel = true; //これをtrueにすると、カーソルキーで移動できなくなる
                    return;
                }

                if (_treeView.SelectedNode != null)
                {
                    _treeView.SelectedNode.BackColor = Color.White;
                    _treeView.SelectedNode.ForeColor = Color.Black;
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public int FEVent_TreeView_AfterSelect(TreeView _treeview, Object _sender, System.Windows.Forms.TreeViewEventArgs _e,
                                            ref string [] _data)
        {
            string FullPath;
            char[] sepa = { '\\' };
            string[] data;
            int Length;
            try
            {

                // Highlights the new selection and copies the node's FullPath, split on the
                // backslash, into _data, returning the number of parts. _data must have at least
                // that many slots. For example, root, "配線データ", "上書き保存" gives 3.
                FullPath = _e.Node.FullPath;	//階層カーソル位置取得
                data = FullPath.Split(sepa);

                if (_treeview.SelectedNode != null)
                {
                    _treeview.SelectedNode.BackColor = SystemColors.Highlight;
                    _treeview.SelectedNode.ForeColor = Color.White;
                }

                for (int i = 0; i < data.Length; i++)
                {
                    _data[i] = data[i];
                }
                Length = data.Length;

                return (Length);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (0);
        }




        //メッセージ処理
        /**************/
        /* 受信処理		*/
        /**************/
        public int FEVent_CmdRecv()
        {
            // Waits for the reply to the frame in m_SendBuf by calling Program.cComIF.RecvJob
            // until retcode is 0. Codes -9999, -8888 and -7777 resend the same frame after 200 ms.
            // The fifth such code, counted across all three, shows an error and returns 0;
            // otherwise the method returns 1.
            int Cnt = 0;
            int retcode = 1;
            string s;
            // The message ID and the four destination ID bytes are formatted up front for the
            // error text, for example "30  ID = 01-02-03-04".
            s = m_SendBuf[4].ToString("X2") + "  ID = " +
                            m_SendBuf[8].ToString("X2") + "-" +
                            m_SendBuf[9].ToString("X2") + "-" +
                            m_SendBuf[10].ToString("X2") + "-" +
                            m_SendBuf[11].ToString("X2");
            try
            {
                while (retcode != 0)
                {
                    Program.cComIF.RecvJob(ref retcode);
                    if (retcode < 0)
                    {
                        switch (retcode)
                        {
                            case -9999:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("送信先に接続できませんでした。 MsgID = " + s, "メッセージ",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                {
                                    // ReadFlash is called before each Send, in the same order the
                                    // frame builders use.
                                    Program.cComIF.ReadFlash();
                                    Program.cComIF.Send(m_SendBuf, m_SendBuf[2]);
                                    retcode = 1;
                                }
                                break;
                            case -8888:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("送信先に接続できませんでした。 MsgID = " + s, "メッセージ",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                {
                                    Program.cComIF.ReadFlash();
                                    Program.cComIF.Send(m_SendBuf, m_SendBuf[2]);
                                    retcode = 1;
                                }
                                break;
                            case -7777:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("送信先に接続できませんでした。 MsgID = " + s, "メッセージ",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                {
                                    Program.cComIF.ReadFlash();
                                    Program.cComIF.Send(m_SendBuf, m_SendBuf[2]);
                                    retcode = 1;
                                }
                                break;
                        }
                    }
                    // The 50 ms sleep and Application.DoEvents run on every pass, including right
                    // after a resend, so the UI keeps processing messages during the wait.
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }

        public uint FEVent_KotikuChk(int MyNo)
        {
            // Returns how many terminal rows (配線設計_登録ID not '0') have this MyNo, or 0 when the
            // search fails.
            DataView dvDestTable = null;

            string selStr = "MYNO = " + MyNo.ToString() + " AND 配線設計_登録ID <> '0'";

            //信号線テーブルの検索
            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", selStr, ref dvDestTable) == 0)
            {
                return (0);
            }

            return ((uint)dvDestTable.Count);
        }

        /**************/
        /* コマンド30	*/
        /**************/
        public short FEVent_Cmd30_Send(DataGridView _dgv, uint _used, string _Filename)
        {
            // Builds one 71-byte 0x30 message per row with a nonzero 有無 and sends or logs it.
            // Layout: header in bytes 0-7, device ID in 8-11, terminal number in 12 and 19, cells
            // 10-15 in 20-24, cells 16-17 as 4-byte values in 25-32, the cell 4 and 5 IDs in
            // 33-40, unit and slot counts in 53-59, CRC in 69-70. Returns 0 at the first failure.
            short size = 71;			/* メッセージサイズ */
            int AdrNum = 0;
            byte[] tmpbuf = new byte[4];

            try
            {
                // Needs row 0 plus at least one more row.
                if (_dgv.RowCount < 2)
                {
                    MessageBox.Show("登録数が足りません。", "メッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return (0);
                }

                for (int loop = 0; loop < _dgv.RowCount; loop++)
                {
                    int Yuko = System.Convert.ToInt32(_dgv.Rows[loop].Cells["有無"].Value);
                    if (Yuko != 0)
                    {
                        // Each frame starts from an all-zero buffer, so bytes not written below,
                        // such as 13-18 and 41-52, go out as 0.
                        for (int i = 0; i < 2048; i++)
                        {
                            m_SendBuf[i] = 0;
                        }


                        // Header: sync 0x55 0xAA, size little-endian (71 gives 0x47, 0x00),
                        // message ID, sequence number, sub-address 0, then byte 7 as the low byte
                        // of the sum of bytes 0-6. With sequence 0 the sum is 85 + 170 + 71 + 48 =
                        // 374, so byte 7 is 0x76.
                        m_SendBuf[0] = 0x55;
                        m_SendBuf[1] = 0xAA;								//同期バイト
                        m_SendBuf[2] = (byte)(size & 0x00FF);				//サイズの下位バイト
                        m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);		//サイズの上位バイト
                        m_SendBuf[4] = 0x30;								//メッセージＩＤ
                        m_SendBuf[5] = m_SeqNo++;							//シーケンス番号
                        m_SendBuf[6] = 0;									//サブアドレス

                        uint CheckSum = (uint)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                                m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);
                        m_SendBuf[7] = (byte)CheckSum;	//コントロールバイト

                        try
                        {
                            // Cells 4 and 5 hold IDs written as four hex bytes joined by '-';
                            // "01-A2-03-04" becomes 0x01, 0xA2, 0x03, 0x04. With fewer than four
                            // parts the index throws into the catch below.
                            string str1 = Convert.ToString(_dgv.Rows[loop].Cells[4].Value);
                            string[] str2 = str1.Split('-');

                            string str3 = Convert.ToString(_dgv.Rows[loop].Cells[5].Value);
                            string[] str4 = str3.Split('-');

                            //1行目は制御
                            m_SendBuf[8] = (byte)System.Convert.ToByte(str2[0], 16);		//UnitID1
                            m_SendBuf[9] = (byte)System.Convert.ToByte(str2[1], 16);		//UnitID2
                            m_SendBuf[10] = (byte)System.Convert.ToByte(str2[2], 16);		//UnitID3
                            m_SendBuf[11] = (byte)System.Convert.ToByte(str2[3], 16);		//UnitID4

                            //RFIO無線装置ＩＤはみんな４項目のはずなのに、
                            //取得値に０と３項目が混在しているからこんなチェックに至る。
                            if (m_SendBuf[8] == 0 && m_SendBuf[9] == 0 && m_SendBuf[10] == 0 && m_SendBuf[11] == 0 && _used != 2)
                            {
                                // An all-zero ID stops sending unless _used is 2 (log only). Row 0
                                // is reported as missing the control ID and later rows as missing
                                // a terminal ID.
                                if (loop == 0)
                                {
                                    MessageBox.Show("制御無線装置IDがありません。登録をしてください。",
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("端末無線装置IDがありません。登録をしてください。",
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                }
                                return (0);
                            }

                            // Cell 9 is the kind. 0x7F writes 0 to bytes 12 and 19; 0x80 writes
                            // the terminal number to 12 and 0x80 to 19; any other kind writes the
                            // terminal number to both. The terminal number is the row's position
                            // from FEVent_CountTanmatuNo plus one, so position 1 gives 2.
                            uint kind = (uint)System.Convert.ToByte(_dgv.Rows[loop].Cells[9].Value);
                            if (kind == 0x7F)
                            {
                                //端末を登録しない場合は 0x00 を入れる
                                m_SendBuf[12] = 0x00;
                                m_SendBuf[19] = 0x00;
                            }
                            else if (kind == 0x80)
                            {
                                int MyNo = Convert.ToInt32(_dgv.Rows[loop].Cells[1].Value);
                                int ret = FEVent_CountTanmatuNo(MyNo);
                                if (ret == -1)
                                {
                                    MessageBox.Show("IDが見つかりませんでした。",
                                                        "メッセージ", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                    return (0);
                                }
                                ret += 1;
                                m_SendBuf[12] = (byte)(ret);
                                m_SendBuf[19] = (byte)kind;
                            }
                            else
                            {
                                int MyNo = Convert.ToInt32(_dgv.Rows[loop].Cells[1].Value);
                                int ret = FEVent_CountTanmatuNo(MyNo);
                                if (ret == -1)
                                {
                                    MessageBox.Show("IDが見つかりませんでした。",
                                                        "メッセージ", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                    return (0);
                                }
                                ret += 1;
                                m_SendBuf[12] = (byte)(ret);
                                m_SendBuf[19] = (byte)(ret);
                            }

                            //接振り
                            byte PollingType = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[10].Value);
                            m_SendBuf[20] = PollingType;

                            PollingType = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[11].Value);
                            byte PollingMode = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[12].Value);
                            												
                            // Byte 21 packs cell 12 into the high nibble and cell 11 into the low
                            // nibble; values 2 and 5 give 0x25.
                            m_SendBuf[21] = (byte)(((PollingMode << 4) & 0xF0) | (PollingType & 0x0F));

                            PollingType = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[13].Value);
                            m_SendBuf[22] = PollingType;

                            PollingType = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[14].Value);
                            m_SendBuf[23] = PollingType;
                            											
                            PollingType = (byte)System.Convert.ToByte(_dgv.Rows[loop].Cells[15].Value);
                            m_SendBuf[24] = PollingType;

                            //Dbm設定
                            //Monitorのほうが意味が通じると思うので Monitor と言う言葉を使用する
                            str1 = Convert.ToString(_dgv.Rows[loop].Cells[16].Value);
                            str2 = str1.Split('-');
                            m_SendBuf[25] = (byte)System.Convert.ToByte(str2[0], 16);
                            m_SendBuf[26] = (byte)System.Convert.ToByte(str2[1], 16);
                            m_SendBuf[27] = (byte)System.Convert.ToByte(str2[2], 16);
                            m_SendBuf[28] = (byte)System.Convert.ToByte(str2[3], 16);

                            str1 = Convert.ToString(_dgv.Rows[loop].Cells[17].Value);
                            str2 = str1.Split('-');
                            m_SendBuf[29] = (byte)System.Convert.ToByte(str2[0], 16);
                            m_SendBuf[30] = (byte)System.Convert.ToByte(str2[1], 16);
                            m_SendBuf[31] = (byte)System.Convert.ToByte(str2[2], 16);
                            m_SendBuf[32] = (byte)System.Convert.ToByte(str2[3], 16);
                            //MyNo Dbm Monitor設定はここまで


                            //MACアドレス無線装置ＩＤ (ZB24の場合は無意味なので扱わない モード2の設定IDは制御側になるよう）
                            str1 = Convert.ToString(_dgv.Rows[loop].Cells[4].Value);
                            str2 = str1.Split('-');
                            str3 = Convert.ToString(_dgv.Rows[loop].Cells[5].Value);
                            str4 = str3.Split('-');

                            m_SendBuf[33] = (byte)System.Convert.ToByte(str2[0], 16);		//MAC address1
                            m_SendBuf[34] = (byte)System.Convert.ToByte(str2[1], 16);		//MAC address2
                            m_SendBuf[35] = (byte)System.Convert.ToByte(str2[2], 16);		//MAC address3
                            m_SendBuf[36] = (byte)System.Convert.ToByte(str2[3], 16);		//MAC address4

                            m_SendBuf[37] = (byte)System.Convert.ToByte(str4[0], 16);		//MAC address5
                            m_SendBuf[38] = (byte)System.Convert.ToByte(str4[1], 16);		//MAC address6
                            m_SendBuf[39] = (byte)System.Convert.ToByte(str4[2], 16);		//MAC address7
                            m_SendBuf[40] = (byte)System.Convert.ToByte(str4[3], 16);		//MAC address8

                            //Slot数設定
                            uint Unit = Convert.ToUInt32(_dgv.Rows[loop].Cells[6].Value);
                            uint Slot = Convert.ToUInt32(_dgv.Rows[loop].Cells[7].Value);
                            uint type = Convert.ToUInt32(_dgv.Rows[loop].Cells[8].Value);

                            // Fills m_SlotNum1 to m_SlotNum6 for this row; the values are read
                            // right below.
                            FEVent_GetSlotTotal(Unit, Slot, type);

                            // A unit count of 6 writes six per-unit counts and 3 writes three; any
                            // other count writes only the first.
                            m_SendBuf[53] = (byte)Unit;		//UNIT_NUM
                            if (m_SendBuf[53] == 6)
                            {
                                m_SendBuf[54] = (byte)m_SlotNum1;
                                m_SendBuf[55] = (byte)m_SlotNum2;
                                m_SendBuf[56] = (byte)m_SlotNum3;
                                m_SendBuf[57] = (byte)m_SlotNum4;
                                m_SendBuf[58] = (byte)m_SlotNum5;
                                m_SendBuf[59] = (byte)m_SlotNum6;
                                //Unit数：６
                            }
                            else if (m_SendBuf[53] == 3)
                            {
                                m_SendBuf[54] = (byte)m_SlotNum1;
                                m_SendBuf[55] = (byte)m_SlotNum2;
                                m_SendBuf[56] = (byte)m_SlotNum3;
                                //Unit数：３
                            }
                            else
                            {
                                m_SendBuf[54] = (byte)m_SlotNum1;
                                //Unit数：１
                            }
                            m_SendBuf[60] = 0x00;
                            //Slot数設定　End

                            UInt16 crc = (ushort)(Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2)));
                            // The CRC covers bytes 0 to size-3 (69 bytes here) and is stored low
                            // byte first in the last two bytes.
                            m_SendBuf[69] = (byte)(crc & 0x00FF);
                            m_SendBuf[70] = (byte)((crc >> 8) & 0x00FF);
                        }
                        catch(Exception eX)
                        {
                            Program.cDebugTools.OutputError(eX.Message);
                            MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                            return (0);
                        }

                        // With _used 2 the frame is only logged to _Filename. Otherwise it is
                        // sent, the reply is awaited, and AckWait checks the acknowledgement
                        // against the sequence byte and the four ID bytes before the frame is
                        // logged. Any failure returns 0 and skips the remaining rows.
                        if (_used == 2)
                        {
                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }
                        else
                        {
                            Program.cComIF.ReadFlash();
                            Program.cComIF.Send(m_SendBuf, size);

                            if (FEVent_CmdRecv() != 1) return (0);

                            byte ts = m_SendBuf[5];
                            tmpbuf[0] = m_SendBuf[8];
                            tmpbuf[1] = m_SendBuf[9];
                            tmpbuf[2] = m_SendBuf[10];
                            tmpbuf[3] = m_SendBuf[11];
                            if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }
                    }
                }

                return (1);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }



        



        public void FEVent_Frm310_PortClose()
        {
            Program.cComIF.ClosePort();
        }

        /**************/
        /* コマンド31	*/
        /**************/
        public short FEVent_Cmd31_Send(DataGridView _dgv, uint _used, string _Filename)
        {
            // Builds one 81-byte 0x31 message per row whose cell 19 is nonzero. It uses the same
            // header, ID check and byte-12 terminal number as the 0x30 message. From byte 19 come
            // two bytes per unit and slot: a mask of rows with column 9 equal to 1, then a mask of
            // rows with column 10 equal to 1.
            short size = 81;	/* メッセージサイズ */
            DataView dvDestTable = null;
            byte[] tmpbuf = new byte[4];

            try
            {
                for (int loop = 0; loop < _dgv.RowCount; loop++)
                {
                    int Yuko = System.Convert.ToInt32(_dgv.Rows[loop].Cells[19].Value);
                    if (Yuko != 0)
                    {
                        for (int i = 0; i < 2048; i++)
                        {
                            m_SendBuf[i] = 0;
                        }


                        m_SendBuf[0] = 0x55;
                        m_SendBuf[1] = 0xAA;								//同期バイト
                        m_SendBuf[2] = (byte)(size & 0x00FF);				//サイズの下位バイト
                        m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);		//サイズの上位バイト
                        m_SendBuf[4] = 0x31;								//メッセージＩＤ
                        m_SendBuf[5] = m_SeqNo++;							//シーケンス番号
                        m_SendBuf[6] = 0;									//サブアドレス

                        uint CheckSum = (uint)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                                m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);
                        m_SendBuf[7] = (byte)CheckSum;	//コントロールバイト

                        try
                        {
                            string str1 = Convert.ToString(_dgv.Rows[loop].Cells[4].Value);
                            string[] str2 = str1.Split('-');
                            string str3 = Convert.ToString(_dgv.Rows[loop].Cells[5].Value);
                            string[] str4 = str3.Split('-');

                            //1行目は制御
                            m_SendBuf[8] = (byte)System.Convert.ToByte(str2[0], 16);		//UnitID1
                            m_SendBuf[9] = (byte)System.Convert.ToByte(str2[1], 16);		//UnitID2
                            m_SendBuf[10] = (byte)System.Convert.ToByte(str2[2], 16);		//UnitID3
                            m_SendBuf[11] = (byte)System.Convert.ToByte(str2[3], 16);		//UnitID4

                            //RFIO無線装置ＩＤはみんな４項目のはずなのに、
                            //取得値に０と３項目が混在しているからこんなチェックに至る。
                            if (m_SendBuf[8] == 0 && m_SendBuf[9] == 0 && m_SendBuf[10] == 0 && m_SendBuf[11] == 0 && _used != 2)
                            {
                                if (loop == 0)
                                {
                                    MessageBox.Show("制御無線装置IDがありません。登録をしてください。",
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("端末無線装置IDがありません。登録をしてください。",
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                }
                                return (0);
                            }

                            //取得値を変数に入れる
                            uint kind = (uint)System.Convert.ToByte(_dgv.Rows[loop].Cells[9].Value);
                            if (kind == 0x7F)
                            {
                                //端末を登録しない場合は 0x00 を入れる
                                m_SendBuf[12] = 0x00;
                            }
                            else if (kind == 0x80)
                            {
                                int MyNo = Convert.ToInt32(_dgv.Rows[loop].Cells[1].Value);
                                int ret = FEVent_CountTanmatuNo(MyNo);
                                if (ret == -1)
                                {
                                    MessageBox.Show("IDが見つかりませんでした。",
                                                        "メッセージ", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                    return (0);
                                }
                                ret += 1;
                                m_SendBuf[12] = (byte)(ret);
                            }
                            else
                            {
                                int MyNo = Convert.ToInt32(_dgv.Rows[loop].Cells[1].Value);
                                int ret = FEVent_CountTanmatuNo(MyNo);
                                if (ret == -1)
                                {
                                    MessageBox.Show("IDが見つかりませんでした。",
                                                        "メッセージ", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                    return (0);
                                }
                                ret += 1;
                                m_SendBuf[12] = (byte)(ret);
                            }

                            //Slot数
                            int _Current = 19;

                            // Cell 1 is the registration ID used to find this device's terminal
                            // rows.
                            uint wMyNo = Convert.ToUInt32(_dgv.Rows[loop].Cells[1].Value);

                            str1 = Convert.ToString(_dgv.Rows[loop].Cells[3].Value);

                            //Slot数設定
                            uint Unit = Convert.ToUInt32(_dgv.Rows[loop].Cells[6].Value);
                            uint Slot = Convert.ToUInt32(_dgv.Rows[loop].Cells[7].Value);
                            uint type = Convert.ToUInt32(_dgv.Rows[loop].Cells[8].Value);

                            // Slots are visited unit by unit, so unit 2 slot 1 follows the last
                            // slot of unit 1. Each slot takes two bytes whether it has rows or
                            // not.
                            for (int cnt = 0; cnt < Unit; ++cnt)
                            {
                                for (int cnt2 = 0; cnt2 < Slot; ++cnt2)
                                {
                                    string filterstr1;
                                    filterstr1 = " 配線設計_登録ID <> '0' AND 配線設計_登録ID = '" + wMyNo +
                                                     "' AND Unit番号 = " + (cnt + 1).ToString() +
                                                        " AND Slot番号 = " + (cnt2 + 1).ToString();

                                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filterstr1,
                                            ref dvDestTable) == 0)
                                    {
                                        return (0);
                                    }

                                    if (dvDestTable.Count > 0)
                                    {
                                        byte ipwk = 0;
                                        byte opwk = 0;
                                        // Bit v is set for the v-th row of the slot's view. Column
                                        // 9 values 1,1,0,0,1,0,0,0 give an input mask of 0x13.
                                        for (int v = 0; v < dvDestTable.Count; ++v)
                                        {
                                            byte jn1 = System.Convert.ToByte(dvDestTable[v][9]);
                                            if (jn1 == 1)
                                            {
                                                ipwk = (byte)(ipwk | m_Num2BitPos[v]);
                                            }

                                            jn1 = System.Convert.ToByte(dvDestTable[v][10]);
                                            if (jn1 == 1)
                                            {
                                                opwk = (byte)(opwk | m_Num2BitPos[v]);
                                            }
                                        }
                                        m_SendBuf[_Current] = (byte)ipwk;
                                        ++_Current;
                                        m_SendBuf[_Current] = (byte)opwk;
                                        ++_Current;
                                    }
                                    else
                                    {
                                        // A slot without rows keeps 0 in both bytes from the zero
                                        // fill.
                                        _Current += 1;
                                        _Current += 1;
                                    }
                                }
                            }
                            //Slot数設定　End

                            UInt16 crc = (ushort)(Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2)));
                            // The CRC covers 79 bytes and is stored in bytes 79-80.
                            m_SendBuf[79] = (byte)(crc & 0x00FF);
                            m_SendBuf[80] = (byte)((crc >> 8) & 0x00FF);
                        }
                        catch(Exception eX)
                        {
                            Program.cDebugTools.OutputError(eX.Message);
                            MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                            return (0);
                        }

                        if (_used == 2)
                        {
                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }
                        else
                        {
                            Program.cComIF.ReadFlash();
                            Program.cComIF.Send(m_SendBuf, size);

                            if (FEVent_CmdRecv() != 1) return (0);

                            byte ts = m_SendBuf[5];
                            tmpbuf[0] = m_SendBuf[8];
                            tmpbuf[1] = m_SendBuf[9];
                            tmpbuf[2] = m_SendBuf[10];
                            tmpbuf[3] = m_SendBuf[11];
                            if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }
                    }
                }

                return (1);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }


        /***********************/
        /* スロット数計算		 */
        /***********************/
        public uint FEVent_GetSlotTotal(uint _UnitNo, uint _SlotNo, uint _BitData)
        {
            // Counts the used slots among the low _UnitNo × _SlotNo bits of _BitData and splits
            // the count over units: five per unit for six units, ten per unit for three. Six
            // units, five slots and 14 bits set give 5, 5, 4. All six fields are zeroed first on
            // every call.
            uint Mask = 1;
            uint Total = 0;
            m_SlotNum1 = 0;
            m_SlotNum2 = 0;
            m_SlotNum3 = 0;
            m_SlotNum4 = 0;
            m_SlotNum5 = 0;
            m_SlotNum6 = 0;

            // Only the first _UnitNo × _SlotNo bits are examined, so bits beyond the device's slot
            // count are ignored.
            for (uint cnt = 0; cnt < (_UnitNo * _SlotNo); ++cnt)
            {
                if ((_BitData & Mask) != 0)
                {
                    Total += 1;
                }
                Mask = (Mask << 1);
            }

            // A total above 30 for six or three units, a total above 10 for two units, or a unit
            // count other than 1, 2, 3 or 6 leaves all six fields at 0. The return value is still
            // the full count.
            if (_UnitNo == 6)
            {
                if (Total <= 5)
                {
                    m_SlotNum1 = Total;
                }
                else if (Total <= 10)
                {
                    m_SlotNum1 = 5;
                    m_SlotNum2 = Total - 5;
                }
                else if (Total <= 15)
                {
                    m_SlotNum1 = 5;
                    m_SlotNum2 = 5;
                    m_SlotNum3 = Total - 10;
                }
                else if (Total <= 20)
                {
                    m_SlotNum1 = 5;
                    m_SlotNum2 = 5;
                    m_SlotNum3 = 5;
                    m_SlotNum4 = Total - 15;
                }
                else if (Total <= 25)
                {
                    m_SlotNum1 = 5;
                    m_SlotNum2 = 5;
                    m_SlotNum3 = 5;
                    m_SlotNum4 = 5;
                    m_SlotNum5 = Total - 20;
                }
                else if (Total <= 30)
                {
                    m_SlotNum1 = 5;
                    m_SlotNum2 = 5;
                    m_SlotNum3 = 5;
                    m_SlotNum4 = 5;
                    m_SlotNum5 = 5;
                    m_SlotNum6 = Total - 25;
                }
            }
            else if (_UnitNo == 3)
            {
                if (Total <= 10)
                {
                    m_SlotNum1 = Total;
                }
                else if (Total <= 20)
                {
                    m_SlotNum1 = 10;
                    m_SlotNum2 = Total - 10;
                }
                else if (Total <= 30)
                {
                    m_SlotNum1 = 10;
                    m_SlotNum2 = 10;
                    m_SlotNum3 = Total - 20;
                }
            }
            else if (_UnitNo == 2)
            {
                if (Total <= 10)
                {
                    m_SlotNum1 = Total;
                }
            }
            else if (_UnitNo == 1)
            {
                m_SlotNum1 = Total;
            }

            return (Total);
        }

        //接続サイズ判定（信号の総数）
        public uint FEVent_GetVirtualPortAdrs(uint _PId, DataGridView _dgv)
        {
            // Starting at row 1, sums the per-unit slot counts of enabled rows that come before
            // the row whose cell 1 equals _PId. For example, rows with 4 and 6 slots before it
            // give 10. If _PId is not found, all enabled rows from row 1 on are summed.
            uint CalTotal = 0;
            try
            {
                for (short i = 1; i < _dgv.RowCount; i++)
                {
                    int yuko = System.Convert.ToInt32(_dgv.Rows[i].Cells[19].Value);
                    if (yuko != 0)
                    {
                        short pid = System.Convert.ToInt16(_dgv.Rows[i].Cells[1].Value);
                        uint wNvNowSlot;
                        if (pid != (short)_PId)
                        {
                            uint UnitDt = System.Convert.ToUInt32(_dgv.Rows[i].Cells[6].Value);
                            wNvNowSlot = System.Convert.ToUInt32(_dgv.Rows[i].Cells[7].Value);
                            uint SlotDt = System.Convert.ToUInt32(_dgv.Rows[i].Cells[8].Value);
                            FEVent_GetSlotTotal(UnitDt, wNvNowSlot, SlotDt);
                            CalTotal += (m_SlotNum1 + m_SlotNum2 + m_SlotNum3 + m_SlotNum4 + m_SlotNum5 + m_SlotNum6);
                        }
                        else
                        {
                            wNvNowSlot = System.Convert.ToUInt32(_dgv.Rows[i].Cells[7].Value);
                            break;
                        }
                    }
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (CalTotal);
        }

        //接続サイズ判定（信号の総数）
        public uint GetVirtualPortAdrs2(uint _PId, DataGridView _dgv)
        {
            // Same sum as FEVent_GetVirtualPortAdrs, but starting at row 0, so the first row's
            // slots are included.
            uint CalTotal = 0;
            try
            {
                for (short i = 0; i < _dgv.RowCount; i++)
                {
                    int yuko = System.Convert.ToInt32(_dgv.Rows[i].Cells[19].Value);
                    if (yuko != 0)
                    {
                        short pid = System.Convert.ToInt16(_dgv.Rows[i].Cells[1].Value);
                        if (pid != (short)_PId)
                        {
                            uint UnitDt = System.Convert.ToUInt32(_dgv.Rows[i].Cells[6].Value);
                            uint SlotDt = System.Convert.ToUInt32(_dgv.Rows[i].Cells[7].Value);
                            uint bits = System.Convert.ToUInt32(_dgv.Rows[i].Cells[8].Value);
                            FEVent_GetSlotTotal(UnitDt, SlotDt, bits);
                            CalTotal += (m_SlotNum1 + m_SlotNum2 + m_SlotNum3 + m_SlotNum4 + m_SlotNum5 + m_SlotNum6);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (CalTotal);
        }

        //型式テーブルより指定したUNIT/SLOTの信号位置を求める
        private uint FEVent_GetPortAdrs(uint _Id, uint _UnitNo, uint _SlotNo)
        {
            // Returns _UnitNo × the slot count (column 7 of the first matching registration) +
            // _SlotNo, or 0 when the search fails or finds nothing.
            DataView dvDestTable = null;
            
            string sqlString = " RFIO装置登録ID = " + _Id + " AND 型名 <> '*'";

            if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref dvDestTable) == 0)
            {
                return (0);
            }

            if (dvDestTable.Count != 0)
            {
                int Slot_Data = System.Convert.ToInt32(dvDestTable[0][9]);
                if (Slot_Data == 127)
                {
                    uint Slot = System.Convert.ToUInt32(dvDestTable[0][7]);
                    uint num = (_UnitNo * Slot) + _SlotNo;
                    return num;
                }
                else
                {
                    uint Slot = System.Convert.ToUInt32(dvDestTable[0][7]);
                    uint num = (_UnitNo * Slot) + _SlotNo;
                    return num;
                }
            }
            return (0);
        }

        private uint FEVent_GetSlotNum(uint _Id)
        {
            // Returns column 7 of the first registration with this ID whose 型名 is not "*", or 0.
            DataView dvDestTable = null;
            string sqlString;
            sqlString = " RFIO装置登録ID = " + _Id + " AND 型名 <> '*'";

            if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref dvDestTable) == 0)
            {
                return (0);
            }

            if (dvDestTable.Count != 0)
            {
                uint Slot = System.Convert.ToUInt32(dvDestTable[0][7]);
                return Slot;
            }
            return (0);
        }

        /**************/
        /* コマンド32	*/
        /**************/
        public short FEVent_Cmd32_Sei_Send(DataGridView _dgv, uint _used, string _Filename)
        {
            // Sends row 0's list of terminal devices as 101-byte 0x32 messages, padded with empty
            // frames to at least four. Each terminal takes ten bytes from byte 19: four ID bytes
            // from cell 4, four from cell 5, its first slot index and its slot count. Eight
            // terminals fill a frame (bytes 19-98). Byte 18 holds the frame index.
            short size = 101; /* メッセージサイズ */
            uint Seq = 0;
            int TotalCnt = 0;
            byte[] tmpbuf = new byte[4];

            try
            {
                //以下に接続されているスロット
                //対象とするのは１行目(0行目)のみ
                if (_dgv.RowCount < 2)
                {
                    MessageBox.Show("端末無線機の登録がありません。", "メッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return (0);
                }

                // The 0xFF fill marks entry bytes that are not used.
                for (int i = 0; i < 2048; i++)
                {
                    m_SendBuf[i] = 0xFF;
                }

                m_SendBuf[0] = 0x55;
                m_SendBuf[1] = 0xAA;							//同期バイト
                m_SendBuf[2] = (byte)(size & 0x00FF);			//サイズの下位バイト
                m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);	//サイズの上位バイト
                m_SendBuf[4] = 0x32;							//メッセージＩＤ
                m_SendBuf[5] = m_SeqNo++;							//シーケンス番号
                m_SendBuf[6] = 0;								//サブアドレス

                uint CheckSum = (uint)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                        m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);
                m_SendBuf[7] = (byte)CheckSum;	//コントロールバイト

                string SetStr;
                string[] SetStrArr;
                byte Kind;
                uint SchCnt = 19;

                try
                {
                    // Row 0 supplies bytes 8-11 for every frame in the series.
                    SetStr = Convert.ToString(_dgv.Rows[0].Cells[4].Value);
                    SetStrArr = SetStr.Split('-');

                    //1行目は制御
                    m_SendBuf[8] = (byte)System.Convert.ToByte(SetStrArr[0], 16);	//UnitID1
                    m_SendBuf[9] = (byte)System.Convert.ToByte(SetStrArr[1], 16);	//UnitID2
                    m_SendBuf[10] = (byte)System.Convert.ToByte(SetStrArr[2], 16);	//UnitID3
                    m_SendBuf[11] = (byte)System.Convert.ToByte(SetStrArr[3], 16);	//UnitID4

                    //RFIO無線装置ＩＤはみんな４項目のはずなのに、
                    //取得値に０と３項目が混在しているからこんなチェックに至る。
                    if (m_SendBuf[8] == 0 && m_SendBuf[9] == 0 && m_SendBuf[10] == 0 && m_SendBuf[11] == 0 && _used != 2)
                    {
                        MessageBox.Show("制御無線装置IDがありません。登録をしてください。",
                                        "メッセージ", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        return (0);
                    }

                    //制御装置のSlot数記入
                    Kind = (byte)System.Convert.ToByte(_dgv.Rows[0].Cells[9].Value);
                    // Both special kinds write 0 to byte 12; other kinds leave the 0xFF fill
                    // there.
                    if (Kind == 0x7F || Kind == 0x80)
                    {
                        if (Kind == 0x7F)
                        {
                            m_SendBuf[12] = 0x00;
                        }
                        else if (Kind == 0x80)
                        {
                            m_SendBuf[12] = 0x00;
                        }
                    }
                    //制御装置のSlot数記入　End

                    for (int cnt = 1; cnt < _dgv.RowCount; cnt++)
                    {
                        string portdata;
                        portdata = System.Convert.ToString(_dgv.Rows[cnt].Cells[3].Value);

                        // Rows whose cell 3 is "*" are skipped and get no entry or slot range.
                        if (portdata == "*")
                        {
                            continue;
                        }
                        else
                        {
                            //MACアドレス
                            SetStr = System.Convert.ToString(_dgv.Rows[cnt].Cells[4].Value);
                            SetStrArr = SetStr.Split('-');

                            m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[0], 16);	//MAC address1
                            ++SchCnt;
                            m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[1], 16);	//MAC address2
                            ++SchCnt;
                            m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[2], 16);	//MAC address3
                            ++SchCnt;
                            m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[3], 16);	//MAC address4
                            ++SchCnt;

                            SetStr = System.Convert.ToString(_dgv.Rows[cnt].Cells[5].Value);
                            SetStrArr = SetStr.Split('-');
                            // The second ID must split into exactly four parts; otherwise sending
                            // stops with a missing-terminal-ID message.
                            if (SetStrArr.Length == 4)
                            {
                                m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[0], 16); //MAC address5
                                ++SchCnt;
                                m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[1], 16); //MAC address6
                                ++SchCnt;
                                m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[2], 16); //MAC address7
                                ++SchCnt;
                                m_SendBuf[SchCnt] = (byte)System.Convert.ToByte(SetStrArr[3], 16); //MAC address8
                                ++SchCnt;
                            }
                            else
                            {
                                MessageBox.Show("端末無線装置IDがありません。登録をしてください。",
                                                "メッセージ", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return (0);
                            }

                            uint Id = System.Convert.ToUInt32(_dgv.Rows[cnt].Cells[1].Value);
                            // Seq is the running total of used slots of earlier terminals.
                            // Terminals with 3 and 4 slots get start indices 0 and 3, and the next
                            // one gets 7.
                            m_SendBuf[SchCnt] = (byte)Seq;
                            ++SchCnt;

                            //Slot数
                            uint Unit = System.Convert.ToUInt32(_dgv.Rows[cnt].Cells[6].Value);
                            uint Slot = System.Convert.ToUInt32(_dgv.Rows[cnt].Cells[7].Value);
                            uint bits = System.Convert.ToUInt32(_dgv.Rows[cnt].Cells[8].Value);

                            uint Total = FEVent_GetSlotTotal(Unit, Slot, bits);
                            Seq += Total;

                            m_SendBuf[SchCnt] = (byte)Total;
                            ++SchCnt;

                            // After eight entries SchCnt reaches 99, so the frame is finished here
                            // and a new one starts at byte 19.
                            if (SchCnt >= 98)
                            {
                                if (TotalCnt >= 3)
                                {
                                    // Frame indices 0, 1 and 2 are written as they are; index 3
                                    // and later get 128 added, so 3 becomes 131.
                                    m_SendBuf[18] = (byte)(TotalCnt + 128);
                                }
                                else
                                {
                                    m_SendBuf[18] = (byte)TotalCnt;
                                }
                                TotalCnt++;                                   //格納子機数(電波)

                                UInt16 crc = (ushort)(Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2)));
                                m_SendBuf[99] = (byte)(crc & 0x00FF);
                                m_SendBuf[100] = (byte)((crc >> 8) & 0x00FF);

                                if (_used == 2)
                                {
                                    Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                                }
                                else
                                {
                                    Program.cComIF.ReadFlash();
                                    Program.cComIF.Send(m_SendBuf, size);

                                    if (FEVent_CmdRecv() != 1) return (0);

                                    byte ts = m_SendBuf[5];
                                    tmpbuf[0] = m_SendBuf[8];
                                    tmpbuf[1] = m_SendBuf[9];
                                    tmpbuf[2] = m_SendBuf[10];
                                    tmpbuf[3] = m_SendBuf[11];
                                    if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                                    Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                                }

                                //初期化
                                SchCnt = 19;

                                int i;
                                // Bytes from 19 on are refilled with 0xFF. Bytes 8-18 keep the ID
                                // and byte 12, and the header is rewritten with a new sequence
                                // number and a new byte-7 sum.
                                for (i = 19; i < 2048; i++)
                                {
                                    m_SendBuf[i] = 0xFF;
                                }

                                //同期とるべし
                                m_SendBuf[0] = 0x55;
                                m_SendBuf[1] = 0xAA;							//同期バイト
                                m_SendBuf[2] = (byte)(size & 0x00FF);			//サイズの下位バイト
                                m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);	//サイズの上位バイト
                                m_SendBuf[4] = 0x32;							//メッセージＩＤ
                                m_SendBuf[5] = m_SeqNo++;						//シーケンス番号
                                m_SendBuf[6] = 0;	//サブアドレス

                                m_SendBuf[7] = (byte)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                                        m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);

                                // A 200 ms pause separates frames.
                                Thread.Sleep(200);
                            }
                        }
                    }
                }
                catch(Exception eX)
                {
                    Program.cDebugTools.OutputError(eX.Message);
                    MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    return (0);
                }

                //端末ファイル出力
                if (SchCnt != 19)
                {
                    // A partly filled last frame goes out with the next index, and its byte 7 is
                    // recomputed from the header bytes as they stand.
                    if (TotalCnt >= 3)
                    {
                        m_SendBuf[18] = (byte)(TotalCnt + 128);
                    }
                    else
                    {
                        m_SendBuf[18] = (byte)TotalCnt;
                    }
                    TotalCnt++;                                   //格納子機数(電波)
                    m_SeqNo++;

                    m_SendBuf[7] = (byte)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                            m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);

                    UInt16 crc = (ushort)(Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2)));
                    m_SendBuf[99] = (byte)(crc & 0x00FF);
                    m_SendBuf[100] = (byte)((crc >> 8) & 0x00FF);

                    if (_used == 2)
                    {
                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                    }
                    else
                    {
                        Program.cComIF.ReadFlash();
                        Program.cComIF.Send(m_SendBuf, size);

                        if (FEVent_CmdRecv() != 1) return (0);

                        byte ts = m_SendBuf[5];
                        tmpbuf[0] = m_SendBuf[8];
                        tmpbuf[1] = m_SendBuf[9];
                        tmpbuf[2] = m_SendBuf[10];
                        tmpbuf[3] = m_SendBuf[11];
                        if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                    }
                }

                //最大格納子機に満ちるまで0xFFで埋める。
                while (TotalCnt < 4)
                {
                    // Empty frames, all 0xFF after byte 18 and each with its own sequence number,
                    // are added until four frames have gone out. With 20 terminals, frames 0 to 2
                    // carry data and one empty frame with byte 18 = 131 follows.
                    for (int i = 19; i < 2048; i++)
                    {
                        m_SendBuf[i] = 0xFF;
                    }

                    {
                        if (TotalCnt >= 3)
                        {
                            m_SendBuf[18] = (byte)(TotalCnt + 128);
                        }
                        else
                        {
                            m_SendBuf[18] = (byte)TotalCnt;
                        }
                        TotalCnt++;                                  //格納子機数(電波)

                        m_SendBuf[5] = m_SeqNo++;						//シーケンス番号
                        m_SendBuf[7] = (byte)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                                m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);

                        UInt16 crc = (ushort)(Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2)));
                        m_SendBuf[99] = (byte)(crc & 0x00FF);
                        m_SendBuf[100] = (byte)((crc >> 8) & 0x00FF);

                        if (_used == 2)
                        {
                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }
                        else
                        {
                            Program.cComIF.ReadFlash();
                            Program.cComIF.Send(m_SendBuf, size);

                            if (FEVent_CmdRecv() != 1) return (0);

                            byte ts = m_SendBuf[5];
                            tmpbuf[0] = m_SendBuf[8];
                            tmpbuf[1] = m_SendBuf[9];
                            tmpbuf[2] = m_SendBuf[10];
                            tmpbuf[3] = m_SendBuf[11];
                            if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                            Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                        }

                        Thread.Sleep(200);
                    }
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }

        public short FEVent_Cmd32_Tan_Send(int _No, DataGridView _dgv, int _used, string _Filename)
        {
            // Builds one 96-byte 0x32 message for terminal row _No, with the rest of the buffer
            // 0xFF. It carries the row's own ID in bytes 8-11, its terminal number in byte 12,
            // 0x80 in byte 18, and row 0's two 4-byte IDs in bytes 19-26. A row whose cell 19 is 0
            // is skipped and counts as success.
            short size = 96; /* メッセージサイズ */
            byte[] tmpbuf = new byte[4];



            try
            {
                int yuko = System.Convert.ToInt32(_dgv.Rows[_No].Cells[19].Value);
                if (yuko == 0) return (1);
                for (int i = 0; i < 2048; i++)
                {
                    m_SendBuf[i] = 0xFF;
                }
                m_SendBuf[0] = 0x55;
                m_SendBuf[1] = 0xAA;							//同期バイト
                m_SendBuf[2] = (byte)(size & 0x00FF);			//サイズの下位バイト
                m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);	//サイズの上位バイト
                m_SendBuf[4] = 0x32;							//メッセージＩＤ
                m_SendBuf[5] = m_SeqNo++;						//シーケンス番号
                m_SendBuf[6] = 0;			//サブアドレス

                uint CheckSum = (uint)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3] +
                                        m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);
                m_SendBuf[7] = (byte)CheckSum; //コントロールバイト

                string SetStr;
                string[] SetStrArr;
                byte Kind;

                try
                {
                    //2012-09-18 端子台の情報を登録時ではなく、書込み時にＩＤを書き込めるように修正
                    //自分ＩＤ 制御の時は、自分が制御器 端末の時は、制御器情報で良い
                    SetStr = Convert.ToString(_dgv.Rows[_No].Cells[4].Value);
                    SetStrArr = SetStr.Split('-');

                    m_SendBuf[8] = (byte)System.Convert.ToByte(SetStrArr[0], 16);	//UnitID1
                    m_SendBuf[9] = (byte)System.Convert.ToByte(SetStrArr[1], 16);	//UnitID2
                    m_SendBuf[10] = (byte)System.Convert.ToByte(SetStrArr[2], 16);	//UnitID3
                    m_SendBuf[11] = (byte)System.Convert.ToByte(SetStrArr[3], 16);	//UnitID4

                    if (m_SendBuf[8] == 0 && m_SendBuf[9] == 0 && m_SendBuf[10] == 0 && m_SendBuf[11] == 0 && _used != 2)
                    {
                        MessageBox.Show("端末無線装置IDがありません。登録をしてください。",
                                        "メッセージ", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        return (0);
                    }

                    Kind = (byte)System.Convert.ToByte(_dgv.Rows[_No].Cells[9].Value);
                    // Kind 0x7F writes 0 to byte 12 and kind 0x80 leaves the 0xFF fill there.
                    // Other kinds write the terminal number, which is the position plus one.
                    if (Kind == 0x7F)
                    {
                        //端末を登録しない場合は 0x00 を入れる
                        m_SendBuf[12] = 0x00;
                    }
                    else if (Kind != 0x80)
                    {
                        int MyNo = Convert.ToInt32(_dgv.Rows[_No].Cells[1].Value);
                        int ret = FEVent_CountTanmatuNo(MyNo);
                        if (ret == -1)
                        {
                            MessageBox.Show("IDが見つかりませんでした。",
                                                "メッセージ", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                            return (0);
                        }
                        ret += 1;
                        m_SendBuf[12] = (byte)(ret);
                    }

                    //DBｍ設定
                    //Monitorのほうが意味が通じると思うので Monitor と言う言葉を使用する
                    m_SendBuf[18] = 0x80;

                    SetStr = Convert.ToString(_dgv.Rows[0].Cells[4].Value);
                    SetStrArr = SetStr.Split('-');

                    m_SendBuf[19] = (byte)System.Convert.ToByte(SetStrArr[0], 16);
                    m_SendBuf[20] = (byte)System.Convert.ToByte(SetStrArr[1], 16);
                    m_SendBuf[21] = (byte)System.Convert.ToByte(SetStrArr[2], 16);
                    m_SendBuf[22] = (byte)System.Convert.ToByte(SetStrArr[3], 16);

                    SetStr = Convert.ToString(_dgv.Rows[0].Cells[5].Value);
                    SetStrArr = SetStr.Split('-');

                    if (SetStrArr.Length == 4)
                    {
                        m_SendBuf[23] = (byte)System.Convert.ToByte(SetStrArr[0], 16);
                        m_SendBuf[24] = (byte)System.Convert.ToByte(SetStrArr[1], 16);
                        m_SendBuf[25] = (byte)System.Convert.ToByte(SetStrArr[2], 16);
                        m_SendBuf[26] = (byte)System.Convert.ToByte(SetStrArr[3], 16);
                    }
                    else
                    {
                        MessageBox.Show("制御無線装置IDがありません。登録をしてください。",
                                        "メッセージ", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return (0);
                    }

                }
                catch(Exception eX)
                {
                    Program.cDebugTools.OutputError(eX.Message);
                    MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    return (0);
                }


                UInt16 crc = (ushort)Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2));
                // The CRC covers 94 bytes and is stored in bytes 94-95.
                m_SendBuf[94] = (byte)(crc & 0x00FF);
                m_SendBuf[95] = (byte)((crc >> 8) & 0x00FF);

                if (_used == 2)
                {
                    Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                }
                else
                {
                    Program.cComIF.ReadFlash();
                    Program.cComIF.Send(m_SendBuf, size);

                    if (FEVent_CmdRecv() != 1) return (0);

                    byte ts = m_SendBuf[5];
                    tmpbuf[0] = m_SendBuf[8];
                    tmpbuf[1] = m_SendBuf[9];
                    tmpbuf[2] = m_SendBuf[10];
                    tmpbuf[3] = m_SendBuf[11];
                    if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                    Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                }
                return (1);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }

        //同じ装置が複数登録されている時に、１個目の端末装置かどうかの判定にも使えると思われる関数
        public int FEVent_CountTanmatuNo(int _Id)
        {
            // Returns the zero-based position, in view order, of the registration with this ID
            // among rows whose ID is not 1 and whose 型名 is not "*". Returns -1 when it is missing
            // or the search fails. With IDs 2, 5 and 7 listed, ID 5 gives 1, which is sent as
            // terminal number 2.
            DataView dvDestTable = null;

            string sqlString = " RFIO装置登録ID <> '1' AND 型名 <> '*' ";

            if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref dvDestTable) == 0)
            {
                return (-1);
            }

            for (int i = 0; i < dvDestTable.Count; i++)
            {
                int Regist = System.Convert.ToInt32(dvDestTable[i]["RFIO装置登録ID"]);
                if (Regist == _Id)
                {
                    return (i);
                }
            }

            return (-1);

        }

        //同じ装置が複数登録されている時に、１個目の端末装置かどうかの判定にも使えると思われる関数
        public int FEVent_CountTanmatuNo2(int _Id)
        {
            // Same lookup over rows whose 型名 is neither "*" nor "!", with ID 1 included.
            DataView dvDestTable = null;

            string sqlString = "型名 <> '*' AND 型名 <> '!' ";

            if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref dvDestTable) == 0)
            {
                return (-1);
            }

            for (int i = 0; i < dvDestTable.Count; i++)
            {
                int Regist = System.Convert.ToInt32(dvDestTable[i]["RFIO装置登録ID"]);
                if (Regist == _Id)
                {
                    return (i);
                }
            }

            return (-1);

        }

        /**************/
        /* コマンド36	*/
        /**************/
        public short FEVent_Cmd36_Send(DataGridView _dgv1, DataGridView _dgv2, uint _used, string _Filename)
        {
            try
            {
                short size = 96; /* メッセージサイズ */
                int Counter = 0;
                byte[] tmpbuf = new byte[4];
                {
                    if (size != 0)
                    {
                        return (1);
                    }
                    else
                    {
                        if (_dgv1.RowCount < 30)
                        {
                            MessageBox.Show("出力制御の登録がありません、登録をしてください。",
                                            "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return (0);
                        }

                        for (int i = 0; i < 2048; i++)
                        {
                            m_SendBuf[i] = 0;
                        }
                        m_SendBuf[0] = 0x55;
                        m_SendBuf[1] = 0xAA;							//同期バイト
                        m_SendBuf[2] = (byte)(size & 0x00FF);			//サイズの下位バイト
                        m_SendBuf[3] = (byte)((size >> 8) & 0x00FF);	//サイズの上位バイト
                        m_SendBuf[4] = 0x36;							//メッセージＩＤ
                        m_SendBuf[5] = 0x70;							//シーケンス番号
                        m_SendBuf[6] = 0;								//サブアドレス
                        m_SendBuf[7] = 0;								//コントロールバイト

                        for (int i = 0; i < 1; i++)
                        {
                            //配線設計から情報取得
                            string SetStr;
                            string[] SetStrArr;
                            try
                            {
                                SetStr = Convert.ToString(_dgv2.Rows[i].Cells[4].Value);
                                SetStrArr = SetStr.Split('-');

                                m_SendBuf[8] = (byte)System.Convert.ToByte(SetStrArr[0], 16);		//UnitID1
                                m_SendBuf[9] = (byte)System.Convert.ToByte(SetStrArr[1], 16);		//UnitID2
                                m_SendBuf[10] = (byte)System.Convert.ToByte(SetStrArr[2], 16);		//UnitID3
                                m_SendBuf[11] = (byte)System.Convert.ToByte(SetStrArr[3], 16);		//UnitID4

                                if (m_SendBuf[8] == 0 && m_SendBuf[9] == 0 && m_SendBuf[10] == 0 && m_SendBuf[11] == 0 && _used != 2)
                                {
                                    MessageBox.Show("制御無線装置IDがありません。登録をしてください。",
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                    return (0);
                                }

                                m_SendBuf[12] = 0x00;

                                for (int j = 0; j < 3; j++)
                                {
                                    if (j == 2)
                                    {
                                        m_SendBuf[13] = 0x82;
                                    }
                                    else
                                    {
                                        m_SendBuf[13] = (byte)Counter++;
                                    }

                                    m_SendBuf[5] = m_SeqNo++;						//シーケンス番号
                                    m_SendBuf[7] = (byte)(m_SendBuf[0] + m_SendBuf[1] + m_SendBuf[2] + m_SendBuf[3]
                                                            + m_SendBuf[4] + m_SendBuf[5] + m_SendBuf[6]);
                                    //コントロールバイト

                                    int x = 14;
                                    for (int k = 0; k < 10; ++k)
                                    {
                                        int y = (j) * 10 + k;

                                        //Input ステータス
                                        m_SendBuf[x++] = (byte)((Convert.ToByte(_dgv1[2, y].Value)) - 1);

                                        //Inputポート入力設定
                                        m_SendBuf[x++] = 0;

                                        //Input 検知時間
                                        ushort check_Time = System.Convert.ToUInt16(_dgv1[3, y].Value);
                                        m_SendBuf[x++] = (byte)((check_Time & 0x00FF));
                                        m_SendBuf[x++] = (byte)((check_Time >> 8) & 0x00FF);

                                        //Input パルス巾
                                        ushort pulse_Time = System.Convert.ToUInt16(_dgv1[4, y].Value);
                                        m_SendBuf[x++] = (byte)((pulse_Time & 0x00FF));
                                        m_SendBuf[x++] = (byte)((pulse_Time >> 8) & 0x00FF);

                                        //Input ノイズ監視
                                        m_SendBuf[x++] = System.Convert.ToByte(_dgv1[5, y].Value);

                                        m_SendBuf[x++] = System.Convert.ToByte(_dgv1[6, y].Value);
                                    }

                                    UInt16 crc = (ushort)Program.cComIF.calc_crc(m_SendBuf, (ushort)(size - 2));
                                    m_SendBuf[94] = (byte)(crc & 0x00FF);
                                    m_SendBuf[95] = (byte)((crc >> 8) & 0x00FF);

                                    if (_used == 2)
                                    {
                                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                                    }
                                    else
                                    {
                                        Program.cComIF.ReadFlash();
                                        Program.cComIF.Send(m_SendBuf, size);

                                        if (FEVent_CmdRecv() != 1) return (0);

                                        byte ts = m_SendBuf[5];
                                        tmpbuf[0] = m_SendBuf[8];
                                        tmpbuf[1] = m_SendBuf[9];
                                        tmpbuf[2] = m_SendBuf[10];
                                        tmpbuf[3] = m_SendBuf[11];
                                        if (Program.cComIF.AckWait(ts, tmpbuf) == 0) return (0);

                                        Program.cComIF.FileBinLog(m_SendBuf, size, _Filename);
                                    }
                                }
                            }
                            catch(Exception eX)
                            {
                                Program.cDebugTools.OutputError(eX.Message);
                                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return (0);
                            }
                        }
                    }
                }				
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return (1);
        }




        /***************************************/
        /* 端子台の名前を配線データファイルへ出力		*/
        /***************************************/
        public void FEVent_TansiNameToFile(string _Filename)
        {
            // Appends one text line per terminal to _Filename: a device tag, the device's column 3
            // value and the terminal's column 11 value, separated by commas. Registration ID 1
            // gets "M" plus its row index, and other devices get "S" plus row index minus one,
            // both two digits; row 2 gives "S01,Name,PI001".
            string buf = "";
            string s = "";
            string fullstr = "";

            DataView dvDestTable = null;
            DataView dvDestTable1 = null;

            string SearchNameString = "型名 <> '*'";
            if (Program.cFormDB.配線設計_登録_SearchString(SearchNameString, ref dvDestTable1) == 0)
                return;

            //型式テーブルを作る
            for (int syuri = 0; syuri < dvDestTable1.Count; syuri++)
            {
                string RegID = System.Convert.ToString(dvDestTable1[syuri][1]);
                int TouID = System.Convert.ToInt32(dvDestTable1[syuri][1]);
                s = System.Convert.ToString(dvDestTable1[syuri][3]);
                SearchNameString = "配線設計_登録ID <> '0' AND 型名 <> '*' AND 型名 <> '!' AND 配線設計_登録ID = '" + RegID + "'";
                // Takes only this device's terminal rows, excluding wiring rows and rows whose 型名
                // is "*" or "!". A failed search stops the whole export and leaves the lines
                // already written.
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", SearchNameString,
                                                                    ref dvDestTable) == 0)
                {
                    return;
                }

                if (TouID == 1)
                {
                    //M
                    fullstr = "M" + syuri.ToString("D2") + "," + s + ",";
                }
                else
                {
                    //S - 1
                    int sco = (int)(syuri) - 1;
                    fullstr = "S" + sco.ToString("D2") + "," + s + ",";
                }

                //信号線テーブルを作る
                for (int k = 0; k < dvDestTable.Count; k++)
                {
                    buf = fullstr + System.Convert.ToString(dvDestTable[k][11]) + "\r\n";

                    Program.cComIF.FileWrite(_Filename, buf);
                }

            }
        }

        //１段のデータ書き込み
        private string PortInsertString = "～";
        /// <summary>
        /// Runs FEvent_DataLog_Prc2Sub with _used 2, so each frame is only logged to file and the
        /// zero-ID checks are skipped.
        /// </summary>
        public void FEVent_DataLog_Prc2()
        {
            string Fname = "";
            short recode = (short)FEvent_DataLog_Prc2Sub(2, ref Fname);
            if (recode == 1)
            {
                return;
            }
        }

        private int FEvent_DataLog_Prc2Sub(uint _used, ref string Fname)
        {
            // Loads the registrations whose 型名 is neither "*" nor "!" into a temporary grid and
            // writes the frames in a fixed order: 0x30, 0x31, row 0's 0x32 list, one 0x32 per
            // later row, then 0x33 and 0x34 only when live wiring rows exist, and finally the
            // terminal name list. Any step returning 0 stops the rest.
            try
            {
                DataGridView Dgv1 = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_登録", ref Dgv1);
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_登録", ref Dgv1) == 0)
                {
                    return (0);
                }

                {
                    string SearchNameString = "型名 <> '*' AND 型名 <> '!'";
                    if (Program.cDBOpretion.DataBase_Search("配線設計_登録",
                            SearchNameString, ref Dgv1) == 0)
                    {
                        return (0);
                    }
                }

                {
                    string workDir = Program.cSystemFile.UseDataDirectory2;
                    string filenameNoExt = Program.cSystemFile.UseFileName_NoExtension2;
                    string hoge = filenameNoExt;
                    // Fname is the data directory plus the file name without extension; the
                    // builders themselves get only the bare name.
                    Fname = workDir + "\\" + hoge; 

                    {
                        //配線データファイル作成
                        if (System.IO.File.Exists(Fname + ".bin"))
                        {
                            // The existing .bin, .jpn and .txt outputs are deleted only when the
                            // .bin file exists. File.Delete does not throw for a missing file.
                            string DelName = Fname + ".bin";
                            System.IO.File.Delete(DelName);
                            DelName = Fname + ".jpn";
                            System.IO.File.Delete(DelName);
                            DelName = Fname + ".txt";
                            System.IO.File.Delete(DelName);
                        }
                        if (FEVent_Cmd30_Send(Dgv1, _used, hoge) == 0)
                        {
                            return (0);
                        }

                        if (FEVent_Cmd31_Send(Dgv1, _used, hoge) == 0)
                        {
                            return (0);
                        }

                        if (FEVent_Cmd32_Sei_Send(Dgv1, _used, hoge) == 0)
                        {
                            return (0);
                        }

                        // Terminal frames start at row 1; row 0 already went into the 0x32 list
                        // above.
                        for (int tansi_cnt = 1; tansi_cnt < Dgv1.RowCount; tansi_cnt++)
                        {
                            short iTentou = FEVent_Cmd32_Tan_Send(tansi_cnt, Dgv1, (int)_used, hoge);
                            if (iTentou == 0)
                            {
                                return (0);
                            }
                        }


                        // Wiring rows are those with 配線設計_登録ID '0'. Their presence alone decides
                        // whether the 0x33 and 0x34 frames are written.
                        DataView dvDestTable = Program.cDBOpretion.GetDataView("配線設計_設定");
                        string SearchNameString = "配線設計_登録ID = '0' AND 型名 <> '*' AND 型名 <> '!'";
                        dvDestTable.RowFilter = SearchNameString;
                        if (dvDestTable.Count != 0)
                        {
                            if (FEVent_Cmd33_Send(Dgv1, _used, hoge) == 0)
                            {
                                return (0);
                            }

                            if (FEVent_Cmd34_Send(Dgv1, _used, hoge) == 0)
                            {
                                return (0);
                            }
                        }
                        FEVent_TansiNameToFile(hoge);
                    }
                }
                return (1);
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (0);
            }
        }



        public short FEVent_Cmd33_Send(DataGridView _dgv, uint _used, string _LogFileName)
        {
            short rtn = 0;

            try
            {
                // Delegates to the shared builder with message ID 0x33; an exception is reported
                // and gives 0.
                rtn = FEVent_Cmd33_34_Sub(0x33, _dgv, _used, _LogFileName);
            }
            catch (Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }

        public short FEVent_Cmd34_Send(DataGridView _dgv, uint _used, string _LogFileName)
        {
            short rtn = 0;

            try
            {
                // Delegates to the shared builder with message ID 0x34; an exception is reported
                // and gives 0.
                rtn = FEVent_Cmd33_34_Sub(0x34, _dgv, _used, _LogFileName);
                return rtn;
            }
            catch (Exception eX )
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }


        private int FEVent_CmdRecv2()
        {
            // Same polling loop as FEVent_CmdRecv but without resending. Each of the three error
            // codes waits 200 ms and polls again. The fifth error, counted across all codes, shows
            // a code-specific message and returns 0.
            int Cnt = 0;
            int retcode = 1;

            try
            {
                while (retcode != 0)
                {
                    Program.cComIF.RecvJob(ref retcode);
                    if (retcode < 0)
                    {
                        switch (retcode)
                        {
                            case -9999:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("受信エラーが発生しました。MsgID = " + m_SendBuf[4].ToString("X2"),
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                retcode = 1;
                                break;
                            case -8888:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("受信タイムアウトが発生しました。MsgID = " +
                                                    m_SendBuf[4].ToString("X2"),
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                retcode = 1;
                                break;
                            case -7777:
                                if (++Cnt == 5)
                                {
                                    MessageBox.Show("送信先に接続できませんでした。 MsgID = " + m_SendBuf[4].ToString("X2"),
                                                    "メッセージ", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    return (0);
                                }
                                Thread.Sleep(200);
                                retcode = 1;
                                break;
                        }
                    }
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            catch(Exception eX)
            {
                Program.cDebugTools.OutputError(eX.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            return (1);
        }


        /***************/
        /* コマンドＦ５ */
        /***************/
        public void FEVent_button5_Click()
        {
            // Sends a fixed 14-byte query with DirctSend, outside the 0x55 0xAA framing used by
            // the other builders, and opens a control dialog chosen by the reply.
            short size = (byte)0x0E; /* メッセージサイズ */

            m_SendBuf[0x00] = 0x0F;
            m_SendBuf[0x01] = 0x5A;				//同期バイト
            m_SendBuf[0x02] = (byte)(size);		//サイズの下位バイト
            m_SendBuf[0x03] = 0x7D;
            m_SendBuf[0x04] = 0x00;             //メッセージＩＤ
            m_SendBuf[0x05] = 0xFF;
            m_SendBuf[0x06] = 0xFF;
            m_SendBuf[0x07] = 0xFF;
            m_SendBuf[0x08] = 0xFF;
            m_SendBuf[0x09] = 0xFF;
            m_SendBuf[0x0A] = 0xFF;
            m_SendBuf[0x0B] = 0xFF;
            m_SendBuf[0x0C] = 0xFF;
            m_SendBuf[0x0D] = 0x00;				//コントロールバイト

            Program.cComIF.ReadFlash();
            Program.cComIF.DirctSend(m_SendBuf, size);

            if (FEVent_CmdRecv2() == 1)
            {
                // The reply's byte 2 minus 8 gives the offset of four device-ID bytes, and the
                // high nibble of the second of them picks the dialog: 5 opens Dialog_ZB24Contol, 8
                // opens Dialog_H001Contol, and any other value shows an error. Example: byte 2 =
                // 20 gives offset 12, and 0x53 at offset 13 gives 5.
                byte top_p = (byte)(Program.cComIF.m_RecvBuf[2] - 8);
                byte res1 = (byte)(Program.cComIF.m_RecvBuf[top_p + 1] >> 4 & 0x0F);
                switch (res1)
                {
                    case 0x05:
                        {
                            RFIO_V100.Dialogs.Dialog_ZB24Contol dlgNmlCtrl = new RFIO_V100.Dialogs.Dialog_ZB24Contol();
                            // The ID is shown as four hex bytes joined by '-', the same text form
                            // the send builders parse.
                            dlgNmlCtrl.m_DevId = Program.cComIF.m_RecvBuf[top_p].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 1].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 2].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 3].ToString("X2");
                            dlgNmlCtrl.ShowDialog();
                        }
                        break;
                    case 0x08:
                        {
                            RFIO_V100.Dialogs.Dialog_H001Contol dlgNmlCtrl = new RFIO_V100.Dialogs.Dialog_H001Contol();
                            dlgNmlCtrl.m_DevId = Program.cComIF.m_RecvBuf[top_p].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 1].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 2].ToString("X2") + "-" +
                                        Program.cComIF.m_RecvBuf[top_p + 3].ToString("X2");
                            dlgNmlCtrl.ShowDialog();
                        }
                        break;
                    default:
                        MessageBox.Show(res1.ToString() + " に該当する型式番号は、ありません。", "メッセージ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        //検査
        public uint MyNoYukoChk(uint MyNo, DataView Touroku, DataView Haisen)
        {
            // Returns 1 when a live terminal row (名称 not "*" or "!", not a wiring row) has this
            // MyNo, and 0 otherwise. The filter is left set on Haisen.
            string filter = " 名称 <> '*'  AND 名称 <> '!'  AND 配線設計_登録ID <> '0' AND MYNO = " + MyNo.ToString();

            Haisen.RowFilter = filter;

            if (Haisen.Count == 0)
            {
                return 0;
            }
            return 1;
        }

        //登録IDから型名と名称を取得する
        public int GetS_M_Name(int Id, ref string KataName, ref string Meisyo)
        {
            // Looks up the registration by ID and returns its 型名 and 名称 with 1. Returns 0 when the
            // search fails or finds nothing, leaving the ref strings unchanged.
            string sqlString = "RFIO装置登録ID = '" + Id.ToString() + "'";
            DataView dvDestTable = null;

            if (Program.cDBOpretion.DataBase_Search("配線設計_登録", sqlString, ref dvDestTable) == 0)
            {
                return 0;
            }

            if (dvDestTable.Count == 0)
            {
                return 0;
            }

            KataName = dvDestTable[0]["型名"].ToString();
            Meisyo = dvDestTable[0]["名称"].ToString();
            return 1;
        }
    }
}
