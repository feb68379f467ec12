/*
 * Fills and lays out the wiring grid dGv1 for the node selected in the main form's tree, and also
 * holds two button handlers and disposal. Each DispPat method reads the selected node's Level and
 * its comma-separated Name, clears dGv1, and passes them with the 配線設計_設定 data view to
 * DispPatBaseSet. DispPatBaseSet restores a default column order with every column visible, then
 * loads rows according to the level. The caller then reorders and hides columns for its mode and
 * sets the grid size by level. Because the layout is reset first, each mode's arrangement starts
 * from the same state, not from whatever the previous display left.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.Win32;

#endregion


namespace RFIO_V100.Forms
{
    public partial class Form_00230 : Form_Base
    {
/*----------------------------------------------------------------
配線登録情報のパターン表示
----------------------------------------------------------------*/
        private void DispPat3(int ModeNum=3)
        {
            // Everything below reads the selected node, so with nothing selected the grid is left
            // as it was, rows included.
            if (Program.cForm1.treeView1.SelectedNode == null)
            {
                return;
            }
            int tlv = 1;
            // DispPatBaseSet narrows this view by setting RowFilter before each fill, and the last
            // filter it sets is still on the view after it returns.
            System.Data.DataView dv_kikiset = Program.cDBOpretion.GetDataView("配線設計_設定");

            // Tree depth decides which rows DispPatBaseSet loads and the grid width set below.
            // Levels 1 to 5 are handled; level 0 or deeper levels load nothing and keep the
            // current size.
            tlv = Program.cForm1.treeView1.SelectedNode.Level;

            string treenac = Program.cForm1.treeView1.SelectedNode.Name;
            // The node Name is a comma list. DispPatBaseSet reads its fourth field (index 3) as a
            // number at levels 3 and 5 and compares its third field with the alarm text at level
            // 5, so those levels need at least four fields.
            string[] strarry = treenac.Split(',');

            // Rows are cleared before the fill, which starts its running row index dgv_index at
            // zero.
            dGv1.Rows.Clear();

            // Resets all columns to the default order with every column visible, then loads rows;
            // the mode is passed through to the row fill unchanged.
            DispPatBaseSet(ModeNum, tlv, dv_kikiset, strarry);

            // Used as the grid height, not a position; every level case below gives a height of
            // 442 pixels.
            int gvToppos = 442;

            // Mode 2 puts the input side on the left: input device, terminal and numbers, then the
            // dummy column, then output numbers, terminal and device. The keys and setting columns
            // are moved after them and hidden.
            if (ModeNum == 2)
            {
                dGv1.Columns["装置名称in"].DisplayIndex = 0;
                dGv1.Columns["端子名称in"].DisplayIndex = 1;
                dGv1.Columns["InSno"].DisplayIndex = 2;
                dGv1.Columns["InTno"].DisplayIndex = 3;
                dGv1.Columns["InFullNo"].DisplayIndex = 4;
                dGv1.Columns["dummy"].DisplayIndex = 5;
                dGv1.Columns["OutSno"].DisplayIndex = 6;
                dGv1.Columns["OutTno"].DisplayIndex = 7;
                dGv1.Columns["OutFullNo"].DisplayIndex = 8;
                dGv1.Columns["端子名称out"].DisplayIndex = 9;
                dGv1.Columns["装置名称out"].DisplayIndex = 10;
                dGv1.Columns["ID"].DisplayIndex = 11;
                dGv1.Columns["入力端子MYNO"].DisplayIndex = 12;
                dGv1.Columns["出力端子MYNO"].DisplayIndex = 13;
                dGv1.Columns["PARA0"].DisplayIndex = 14;
                dGv1.Columns["PARA1"].DisplayIndex = 15;
                dGv1.Columns["OPT0"].DisplayIndex = 16;
                dGv1.Columns["OPT1"].DisplayIndex = 17;
                dGv1.Columns["入力信号検知方向"].DisplayIndex = 18;
                dGv1.Columns["変化設定"].DisplayIndex = 19;
                dGv1.Columns["動作設定"].DisplayIndex = 20;
                dGv1.Columns["禁止設定"].DisplayIndex = 21;
                dGv1.Columns["パターン"].DisplayIndex = 22;

                // Hidden columns keep their cell values; only their display is turned off.
                dGv1.Columns["ID"].Visible = false;
                dGv1.Columns["入力端子MYNO"].Visible = false;
                dGv1.Columns["出力端子MYNO"].Visible = false;
                dGv1.Columns["PARA0"].Visible = false;
                dGv1.Columns["PARA1"].Visible = false;
                dGv1.Columns["OPT0"].Visible = false;
                dGv1.Columns["OPT1"].Visible = false;
                dGv1.Columns["入力信号検知方向"].Visible = false;
                dGv1.Columns["変化設定"].Visible = false;
                dGv1.Columns["動作設定"].Visible = false;
                dGv1.Columns["禁止設定"].Visible = false;
                dGv1.Columns["パターン"].Visible = false;

                // From level 3 down, the leading input device name column is hidden, which pairs
                // with the narrower 670-pixel width the switch sets for levels 3 to 5.
                if (tlv > 2)
                {
                    dGv1.Columns["装置名称in"].Visible = false;
                }
            }
            // Mode 3 mirrors mode 2 with the output side on the left. Here ID moves to the last
            // position and is hidden along with the same keys and settings.
            if (ModeNum == 3)
            {
                dGv1.Columns["装置名称out"].DisplayIndex = 0;
                dGv1.Columns["端子名称out"].DisplayIndex = 1;
                dGv1.Columns["OutSno"].DisplayIndex = 2;
                dGv1.Columns["OutTno"].DisplayIndex = 3;
                dGv1.Columns["OutFullNo"].DisplayIndex = 4;
                dGv1.Columns["dummy"].DisplayIndex = 5;
                dGv1.Columns["InSno"].DisplayIndex = 6;
                dGv1.Columns["InTno"].DisplayIndex = 7;
                dGv1.Columns["InFullNo"].DisplayIndex = 8;
                dGv1.Columns["装置名称in"].DisplayIndex = 9;
                dGv1.Columns["端子名称in"].DisplayIndex = 10;
                dGv1.Columns["入力端子MYNO"].DisplayIndex = 11;
                dGv1.Columns["出力端子MYNO"].DisplayIndex = 12;
                dGv1.Columns["PARA0"].DisplayIndex = 13;
                dGv1.Columns["PARA1"].DisplayIndex = 14;
                dGv1.Columns["OPT0"].DisplayIndex = 15;
                dGv1.Columns["OPT1"].DisplayIndex = 16;
                dGv1.Columns["変化設定"].DisplayIndex = 17;
                dGv1.Columns["動作設定"].DisplayIndex = 18;
                dGv1.Columns["禁止設定"].DisplayIndex = 19;
                dGv1.Columns["パターン"].DisplayIndex = 20;
                dGv1.Columns["入力信号検知方向"].DisplayIndex = 21;
                dGv1.Columns["ID"].DisplayIndex = 22;

                dGv1.Columns["入力端子MYNO"].Visible = false;
                dGv1.Columns["出力端子MYNO"].Visible = false;
                dGv1.Columns["PARA0"].Visible = false;
                dGv1.Columns["PARA1"].Visible = false;
                dGv1.Columns["OPT0"].Visible = false;
                dGv1.Columns["OPT1"].Visible = false;
                dGv1.Columns["変化設定"].Visible = false;
                dGv1.Columns["動作設定"].Visible = false;
                dGv1.Columns["禁止設定"].Visible = false;
                dGv1.Columns["パターン"].Visible = false;
                dGv1.Columns["入力信号検知方向"].Visible = false;
                dGv1.Columns["ID"].Visible = false;

                if (tlv > 2)
                {
                    // Hides the leading output device name from level 3 down, as mode 2 does for
                    // the input side.
                    dGv1.Columns["装置名称out"].Visible = false;
                }
            }

            // Levels 1 and 2 get 750 pixels and levels 3 to 5 get 670, which is 80 pixels narrower
            // where the leading device name column is hidden. Any other level keeps its current
            // size.
            switch (tlv)
            {
                case 1:
                    dGv1.Size = new Size(750, gvToppos);
                    break;

                case 2:
                    dGv1.Size = new Size(750, gvToppos);
                    break;

                case 3:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                case 4:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                case 5:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                default:
                    break;
            }

        }



/*----------------------------------------------------------------
配線表示

制御機を含んだ配線表示
制御機からの端子も表示する
インターフェイス機器、装置はカバー出来ず
機器設計オプションカードで行う
----------------------------------------------------------------*/
        private void DispPat5()
        {
            // Returns with nothing changed when no tree node is selected, as DispPat3 does.
            if (Program.cForm1.treeView1.SelectedNode == null)
            {
                return;
            }
            int tlv = 1;
            //機器設定
            System.Data.DataView dv_kikiset = Program.cDBOpretion.GetDataView("配線設計_設定");

            // Same level and Name handling as DispPat3; the level selects the rows loaded and the
            // width.
            tlv = Program.cForm1.treeView1.SelectedNode.Level;

            string treenac = Program.cForm1.treeView1.SelectedNode.Name;
            string[] strarry = treenac.Split(',');

            dGv1.Rows.Clear();

            // Unlike DispPat3 and DispPat6, the fill mode comes from the field m_SelDispSw. The
            // column layout below is always the input-first one, whatever that field holds.
            DispPatBaseSet(m_SelDispSw, tlv, dv_kikiset, strarry);

            int gvToppos = 442;

            // This block always runs. It applies the same input-first layout as mode 2 of DispPat3
            // and hides the input device name at level 3 and deeper.
            if (true)
            {
                dGv1.Columns["装置名称in"].DisplayIndex = 0;
                dGv1.Columns["端子名称in"].DisplayIndex = 1;
                dGv1.Columns["InSno"].DisplayIndex = 2;
                dGv1.Columns["InTno"].DisplayIndex = 3;
                dGv1.Columns["InFullNo"].DisplayIndex = 4;
                dGv1.Columns["dummy"].DisplayIndex = 5;
                dGv1.Columns["OutSno"].DisplayIndex = 6;
                dGv1.Columns["OutTno"].DisplayIndex = 7;
                dGv1.Columns["OutFullNo"].DisplayIndex = 8;
                dGv1.Columns["端子名称out"].DisplayIndex = 9;
                dGv1.Columns["装置名称out"].DisplayIndex = 10;
                dGv1.Columns["ID"].DisplayIndex = 11;
                dGv1.Columns["入力端子MYNO"].DisplayIndex = 12;
                dGv1.Columns["出力端子MYNO"].DisplayIndex = 13;
                dGv1.Columns["PARA0"].DisplayIndex = 14;
                dGv1.Columns["PARA1"].DisplayIndex = 15;
                dGv1.Columns["OPT0"].DisplayIndex = 16;
                dGv1.Columns["OPT1"].DisplayIndex = 17;
                dGv1.Columns["入力信号検知方向"].DisplayIndex = 18;
                dGv1.Columns["変化設定"].DisplayIndex = 19;
                dGv1.Columns["動作設定"].DisplayIndex = 20;
                dGv1.Columns["禁止設定"].DisplayIndex = 21;
                dGv1.Columns["パターン"].DisplayIndex = 22;

                dGv1.Columns["ID"].Visible = false;
                dGv1.Columns["入力端子MYNO"].Visible = false;
                dGv1.Columns["出力端子MYNO"].Visible = false;
                dGv1.Columns["PARA0"].Visible = false;
                dGv1.Columns["PARA1"].Visible = false;
                dGv1.Columns["OPT0"].Visible = false;
                dGv1.Columns["OPT1"].Visible = false;
                dGv1.Columns["入力信号検知方向"].Visible = false;
                dGv1.Columns["変化設定"].Visible = false;
                dGv1.Columns["動作設定"].Visible = false;
                dGv1.Columns["禁止設定"].Visible = false;
                dGv1.Columns["パターン"].Visible = false;

                if (tlv > 2)
                {
                    dGv1.Columns["装置名称in"].Visible = false;
                }
            }

            // Sizes match DispPat3: 750 pixels wide for levels 1 and 2, 670 for levels 3 to 5, and
            // no change otherwise.
            switch (tlv)
            {
                case 1:
                    dGv1.Size = new Size(750, gvToppos);
                    break;

                case 2:
                    dGv1.Size = new Size(750, gvToppos);
                    break;

                case 3:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                case 4:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                case 5:
                    dGv1.Size = new Size(670, gvToppos);
                    break;

                default:
                    break;
            }

        }

/*----------------------------------------------------------------
入出力端子すべて表示するために追加
----------------------------------------------------------------*/
        private void DispPat6(int ModeNum = 1)
        {
            if (Program.cForm1.treeView1.SelectedNode == null)
            {
                return;
            }
            int tlv = 1;
            //機器設定
            System.Data.DataView dv_kikiset = Program.cDBOpretion.GetDataView("配線設計_設定");

            // The level selects the rows loaded by DispPatBaseSet and the width set at the end.
            tlv = Program.cForm1.treeView1.SelectedNode.Level;

            string treenac = Program.cForm1.treeView1.SelectedNode.Name;
            string[] strarry = treenac.Split(',');

            dGv1.Rows.Clear();

            // The default mode 1 reaches the fill as well as choosing the output-first layout
            // below.
            DispPatBaseSet(ModeNum, tlv, dv_kikiset, strarry);

            int gvToppos = 442;

            // Mode 5 is input-first but shows names and settings rather than numbers. The order is
            // input device, input terminal and detection direction, the dummy column, output
            // device and terminal, then the change, action and prohibit settings.
            if (ModeNum == 5)
            {
                dGv1.Columns["装置名称in"].DisplayIndex = 0;
                dGv1.Columns["端子名称in"].DisplayIndex = 1;
                dGv1.Columns["入力信号検知方向"].DisplayIndex = 2;
                dGv1.Columns["dummy"].DisplayIndex = 3;
                dGv1.Columns["装置名称out"].DisplayIndex = 4;
                dGv1.Columns["端子名称out"].DisplayIndex = 5;
                dGv1.Columns["変化設定"].DisplayIndex = 6;
                dGv1.Columns["動作設定"].DisplayIndex = 7;
                dGv1.Columns["禁止設定"].DisplayIndex = 8;
                dGv1.Columns["InSno"].DisplayIndex = 9;
                dGv1.Columns["InTno"].DisplayIndex = 10;
                dGv1.Columns["InFullNo"].DisplayIndex = 11;
                dGv1.Columns["OutSno"].DisplayIndex = 12;
                dGv1.Columns["OutTno"].DisplayIndex = 13;
                dGv1.Columns["OutFullNo"].DisplayIndex = 14;
                dGv1.Columns["ID"].DisplayIndex = 15;
                dGv1.Columns["入力端子MYNO"].DisplayIndex = 16;
                dGv1.Columns["出力端子MYNO"].DisplayIndex = 17;
                dGv1.Columns["PARA0"].DisplayIndex = 18;
                dGv1.Columns["PARA1"].DisplayIndex = 19;
                dGv1.Columns["OPT0"].DisplayIndex = 20;
                dGv1.Columns["OPT1"].DisplayIndex = 21;
                dGv1.Columns["パターン"].DisplayIndex = 22;
                
                // Mode 5 hides the terminal number columns that modes 2 and 3 of DispPat3 show. It
                // shows the detection direction and setting columns that those modes hide.
                dGv1.Columns["InSno"].Visible = false;
                dGv1.Columns["InTno"].Visible = false;
                dGv1.Columns["InFullNo"].Visible = false;
                dGv1.Columns["OutSno"].Visible = false;
                dGv1.Columns["OutTno"].Visible = false;
                dGv1.Columns["OutFullNo"].Visible = false;
                dGv1.Columns["ID"].Visible = false;
                dGv1.Columns["入力端子MYNO"].Visible = false;
                dGv1.Columns["出力端子MYNO"].Visible = false;
                dGv1.Columns["PARA0"].Visible = false;
                dGv1.Columns["PARA1"].Visible = false;
                dGv1.Columns["OPT0"].Visible = false;
                dGv1.Columns["OPT1"].Visible = false;
                dGv1.Columns["パターン"].Visible = false;

                // As in DispPat3, the leading device name column is hidden from level 3 down.
                if (tlv > 2)
                {
                    dGv1.Columns["装置名称in"].Visible = false;
                }
            }
            // Mode 1 is output-first: output device and terminal with their change, action and
            // prohibit settings, the dummy column, then input device, input terminal and detection
            // direction. The same number and key columns are hidden as in mode 5.
            if (ModeNum == 1)
            {
                dGv1.Columns["装置名称out"].DisplayIndex = 0;
                dGv1.Columns["端子名称out"].DisplayIndex = 1;
                dGv1.Columns["変化設定"].DisplayIndex = 2;
                dGv1.Columns["動作設定"].DisplayIndex = 3;
                dGv1.Columns["禁止設定"].DisplayIndex = 4;
                dGv1.Columns["dummy"].DisplayIndex = 5;
                dGv1.Columns["装置名称in"].DisplayIndex = 6;
                dGv1.Columns["端子名称in"].DisplayIndex = 7;
                dGv1.Columns["入力信号検知方向"].DisplayIndex = 8;
                dGv1.Columns["InSno"].DisplayIndex = 9;
                dGv1.Columns["InTno"].DisplayIndex = 10;
                dGv1.Columns["InFullNo"].DisplayIndex = 11;
                dGv1.Columns["OutSno"].DisplayIndex = 12;
                dGv1.Columns["OutTno"].DisplayIndex = 13;
                dGv1.Columns["OutFullNo"].DisplayIndex = 14;
                dGv1.Columns["ID"].DisplayIndex = 15;
                dGv1.Columns["入力端子MYNO"].DisplayIndex = 16;
                dGv1.Columns["出力端子MYNO"].DisplayIndex = 17;
                dGv1.Columns["PARA0"].DisplayIndex = 18;
                dGv1.Columns["PARA1"].DisplayIndex = 19;
                dGv1.Columns["OPT0"].DisplayIndex = 20;
                dGv1.Columns["OPT1"].DisplayIndex = 21;
                dGv1.Columns["パターン"].DisplayIndex = 22;


                dGv1.Columns["InSno"].Visible = false;
                dGv1.Columns["InTno"].Visible = false;
                dGv1.Columns["InFullNo"].Visible = false;
                dGv1.Columns["OutSno"].Visible = false;
                dGv1.Columns["OutTno"].Visible = false;
                dGv1.Columns["OutFullNo"].Visible = false;
                dGv1.Columns["ID"].Visible = false;
                dGv1.Columns["入力端子MYNO"].Visible = false;
                dGv1.Columns["出力端子MYNO"].Visible = false;
                dGv1.Columns["PARA0"].Visible = false;
                dGv1.Columns["PARA1"].Visible = false;
                dGv1.Columns["OPT0"].Visible = false;
                dGv1.Columns["OPT1"].Visible = false;
                dGv1.Columns["パターン"].Visible = false;

                // The leading output device name is hidden from level 3 down.
                if (tlv > 2)
                {
                    dGv1.Columns["装置名称out"].Visible = false;
                }
            }

            // These widths are 36 pixels wider than DispPat3's (786 against 750, and 706 against
            // 670), keeping the same 80-pixel drop from level 3.
            switch (tlv)
            {
                case 1:
                    dGv1.Size = new Size(786, gvToppos);
                    break;

                case 2:
                    dGv1.Size = new Size(786, gvToppos);
                    break;

                case 3:
                    dGv1.Size = new Size(706, gvToppos);
                    break;

                case 4:
                    dGv1.Size = new Size(706, gvToppos);
                    break;

                case 5:
                    dGv1.Size = new Size(706, gvToppos);
                    break;

                default:
                    break;
            }

        }


        /// <summary>
        /// Restores the default layout, then loads rows for tree level tlv through dGv1_DataSet or
        /// dGv1_DataSetOne. It threads dgv_index by reference, so each call receives the index left
        /// by the call before it. ModeNum is passed on to the fill methods as given, and strarry is
        /// the selected node's Name split on commas.
        /// </summary>
        private void DispPatBaseSet(int ModeNum, int tlv, System.Data.DataView dv, string[] strarry)
        {
            // Running row index shared by every fill call below; it starts at zero to match the
            // grid cleared by the caller.
            int dgv_index = 0;

            // Default order is input side, dummy, output side, then keys and settings; callers
            // rearrange from this.
            dGv1.Columns["装置名称in"].DisplayIndex = 0;
            dGv1.Columns["端子名称in"].DisplayIndex = 1;
            dGv1.Columns["InSno"].DisplayIndex = 2;
            dGv1.Columns["InTno"].DisplayIndex = 3;
            dGv1.Columns["InFullNo"].DisplayIndex = 4;
            dGv1.Columns["dummy"].DisplayIndex = 5;
            dGv1.Columns["OutSno"].DisplayIndex = 6;
            dGv1.Columns["OutTno"].DisplayIndex = 7;
            dGv1.Columns["OutFullNo"].DisplayIndex = 8;
            dGv1.Columns["装置名称out"].DisplayIndex = 9;
            dGv1.Columns["端子名称out"].DisplayIndex = 10;
            dGv1.Columns["ID"].DisplayIndex = 11;
            dGv1.Columns["入力端子MYNO"].DisplayIndex = 12;
            dGv1.Columns["出力端子MYNO"].DisplayIndex = 13;
            dGv1.Columns["PARA0"].DisplayIndex = 14;
            dGv1.Columns["PARA1"].DisplayIndex = 15;
            dGv1.Columns["OPT0"].DisplayIndex = 16;
            dGv1.Columns["OPT1"].DisplayIndex = 17;
            dGv1.Columns["入力信号検知方向"].DisplayIndex = 18;
            dGv1.Columns["変化設定"].DisplayIndex = 19;
            dGv1.Columns["動作設定"].DisplayIndex = 20;
            dGv1.Columns["禁止設定"].DisplayIndex = 21;
            dGv1.Columns["パターン"].DisplayIndex = 22;

            // Every column is made visible so that columns hidden by a previous mode reappear,
            // unless the caller hides them again.
            dGv1.Columns["装置名称in"].Visible = true;
            dGv1.Columns["端子名称in"].Visible = true;
            dGv1.Columns["InSno"].Visible = true;
            dGv1.Columns["InTno"].Visible = true;
            dGv1.Columns["InFullNo"].Visible = true;
            dGv1.Columns["dummy"].Visible = true;
            dGv1.Columns["OutSno"].Visible = true;
            dGv1.Columns["OutTno"].Visible = true;
            dGv1.Columns["OutFullNo"].Visible = true;
            dGv1.Columns["装置名称out"].Visible = true;
            dGv1.Columns["端子名称out"].Visible = true;
            dGv1.Columns["ID"].Visible = true;
            dGv1.Columns["入力端子MYNO"].Visible = true;
            dGv1.Columns["出力端子MYNO"].Visible = true;
            dGv1.Columns["PARA0"].Visible = true;
            dGv1.Columns["PARA1"].Visible = true;
            dGv1.Columns["OPT0"].Visible = true;
            dGv1.Columns["OPT1"].Visible = true;
            dGv1.Columns["入力信号検知方向"].Visible = true;
            dGv1.Columns["変化設定"].Visible = true;
            dGv1.Columns["動作設定"].Visible = true;
            dGv1.Columns["禁止設定"].Visible = true;
            dGv1.Columns["パターン"].Visible = true;

            switch (tlv)
            {
                case 1:
                    // Level 1 loads every registration row whose 有無 is 1, appending each one's
                    // wiring under its name.
                    for (int i = 0; i < dgv_配線登録.RowCount; i++)
                    {
                        // Convert.ToInt32 turns a null cell value into 0, so such rows are skipped
                        // like any other value but 1.
                        if (Convert.ToInt32(dgv_配線登録.Rows[i].Cells["有無"].Value) == 1) //制御機を含んだ
                        {
                            // This ID links a registration row to its wiring rows in dv through
                            // the 配線設計_登録ID column.
                            int irfioid = Convert.ToInt32(dgv_配線登録.Rows[i].Cells["RFIO装置登録ID"].Value);

                            // フィルタ。
                            string filter = "名称 <> '*'  AND 名称 <> '!' AND 配線設計_登録ID = '" + irfioid.ToString() + "'";	// 検索条件
                            // Keeps the wiring rows of this registration, drops rows named '*' or
                            // '!', and compares the ID as quoted text; for example, ID 12 gives
                            // 配線設計_登録ID = '12'. The filter must be set before the fill reads dv.
                            dv.RowFilter = filter;
                            // The registration name goes to the fill together with the filtered
                            // view.
                            string strnm = dgv_配線登録.Rows[i].Cells["名称"].Value.ToString();

                            if (ModeNum == 4 || ModeNum == 5)
                            {
                                dGv1_DataSet(dv, strnm,ref dgv_index, ModeNum);
                            }
                            else
                            {
                                dGv1_DataSet(dv, strnm, ref dgv_index, ModeNum);
                            }
                        }
                    }
                    break;

                case 2:
                    // At level 2 the node text selects the part to load: 制御機 loads only the first
                    // registration row, and any other text loads rows from index 1 onward.
                    if (Program.cForm1.treeView1.SelectedNode.Text == "制御機")
                    {
                        // The loop runs once, for row 0, so dgv_配線登録 must have at least one row
                        // here.
                        for (int i = 0; i < 1; i++)
                        {
                            if(Convert.ToInt32(dgv_配線登録.Rows[i].Cells["有無"].Value) == 1)
                            {
                                int irfioid = Convert.ToInt32(dgv_配線登録.Rows[i].Cells["RFIO装置登録ID"].Value);

                                // フィルタ。
                                string filter = "名称 <> '*'  AND 名称 <> '!' AND 配線設計_登録ID = '" + irfioid.ToString() + "'";	// 検索条件
                                dv.RowFilter = filter;
                                string strnm = dgv_配線登録.Rows[i].Cells["名称"].Value.ToString();

                                if (ModeNum == 4)
                                {
                                    dGv1_DataSet(dv, strnm, ref dgv_index, 4);
                                }
                                else
                                {
                                    dGv1_DataSet(dv, strnm, ref dgv_index, ModeNum);
                                }
                            }
                        }
                    }
                    else
                    {
                        //制御機を含まない
                        for (int i = 1; i < dgv_配線登録.RowCount; i++)
                        {
                            // Same filter and fill as level 1, applied to each enabled row after
                            // the first.
                            if (Convert.ToInt32(dgv_配線登録.Rows[i].Cells["有無"].Value) == 1)
                            {
                                int irfioid = Convert.ToInt32(dgv_配線登録.Rows[i].Cells["RFIO装置登録ID"].Value);

                                // フィルタ。
                                string filter = "名称 <> '*'  AND 名称 <> '!' AND 配線設計_登録ID = '" + irfioid.ToString() + "'";	// 検索条件
                                dv.RowFilter = filter;
                                string strnm = dgv_配線登録.Rows[i].Cells["名称"].Value.ToString();

                                if (ModeNum == 4)
                                {
                                    dGv1_DataSet(dv, strnm, ref dgv_index, 4);
                                }
                                else
                                {
                                    dGv1_DataSet(dv, strnm, ref dgv_index, ModeNum);
                                }
                            }
                        }
                    }
                    break;

                case 3:
                    // Level 3 keeps only enabled rows whose MYNO equals the node's fourth Name
                    // field; for example, Name 'a,b,c,7' matches rows with MYNO 7.
                    for (int i = 0; i < dgv_配線登録.RowCount; i++)
                    {
                        // strarry[3] is parsed only once an enabled row is reached, because of the
                        // && short circuit. A missing or non-numeric field throws at that point.
                        if (Convert.ToInt32(dgv_配線登録.Rows[i].Cells["有無"].Value) == 1 &&
                            Convert.ToInt32(strarry[3]) == Convert.ToInt32(dgv_配線登録.Rows[i].Cells["MYNO"].Value))
                        {
                            int irfioid = Convert.ToInt32(dgv_配線登録.Rows[i].Cells["RFIO装置登録ID"].Value);

                            // フィルタ。
                            string filter = "名称 <> '*'  AND 名称 <> '!' AND 配線設計_登録ID = '" + irfioid.ToString() + "'";	// 検索条件
                            dv.RowFilter = filter;
                            string strnm = dgv_配線登録.Rows[i].Cells["名称"].Value.ToString();

                            if (ModeNum == 4)
                            {
                                dGv1_DataSet(dv, strnm, ref dgv_index, 4);
                            }
                            else
                            {
                                dGv1_DataSet(dv, strnm, ref dgv_index, ModeNum);
                            }
                        }
                    }
                    break;

                case 4:
                    // Level 4 builds rows per child node instead of per registration row. Each
                    // child's fourth Name field goes to dGv1_DataSetOne in child order, and dv is
                    // not used.
                    for (int i = 0; i < Program.cForm1.treeView1.SelectedNode.Nodes.Count; i++)
                    {
                        string[] strary;
                        // A child Name with fewer than four comma fields or a non-numeric fourth
                        // field throws on the next call.
                        strary = Program.cForm1.treeView1.SelectedNode.Nodes[i].Name.Split(',');
                        
                        if (ModeNum == 4)
                        {
                            dGv1_DataSetOne(Convert.ToInt32(strary[3]), ref dgv_index, 4);
                        }
                        else
                        {
                            dGv1_DataSetOne(Convert.ToInt32(strary[3]), ref dgv_index, ModeNum);
                        }
                    }
                    break;

                case 5:
                    string[] strary2;
                    // Level 5 fills from the selected node itself. strary2 holds the same fields
                    // as strarry because both split the selected node's Name.
                    strary2 = Program.cForm1.treeView1.SelectedNode.Name.Split(',');

                    dGv1_DataSetOne(Convert.ToInt32(strary2[3]), ref dgv_index, ModeNum);
                    // i_io is the direction used for padding. It is 1 when the node's third Name
                    // field equals Program.cDef.m_AlmMes2; otherwise it is the 方向 value of the
                    // first matching wiring row.
                    int i_io;

                    //エラー時の対応
                    if (strarry[2] == Program.cDef.m_AlmMes2)
                    {
                        i_io = 1;
                    }
                    else
                    {
                        // フィルタ。
                        string filter = "配線設計_登録ID <> '0' AND MYNO = " + Convert.ToInt32(strary2[3]) + " AND 名称 <> '*' AND 名称 <> '!'";	// 検索条件
                        // This filter compares MYNO as a number, excludes registration ID '0' and
                        // the '*' and '!' names, and leaves the view filtered afterwards; for
                        // example, a fourth field of 7 gives MYNO = 7.
                        dv.RowFilter = filter;
                        // With no matching wiring row the method returns before padding, so the
                        // grid keeps only the rows the fill wrote.
                        if (dv.Count == 0)
                        {
                            return;
                        }
                        // If the filter matches several rows, only the first one decides the
                        // direction.
                        i_io = Convert.ToInt32(dv[0]["方向"]);
                    }

                    if (i_io == 1)
                    {
                        // For direction 1 the grid is padded with one blank row per step while
                        // dgv_index is below 31. For example, dgv_index 5 after the fill adds 26
                        // rows, and 31 or more adds none.
                        for (;dgv_index < 31; dgv_index++)
                        {
                            dGv1.Rows.Add();
                        }
                    }

                    // In the alarm case i_io is 1, so the padding above has run. That gives row 0
                    // a row to receive the alarm text whenever dgv_index started below 31.
                    if (strarry[2] == Program.cDef.m_AlmMes2)
                    {
                                dGv1.Rows[0].Cells["端子名称in"].Value = Program.cDef.m_AlmMes2;
                    }
                    break;

                // Any other level loads nothing, leaving an empty grid in the default layout.
                default:
                    break;
            }
        }


        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes dGv1 and dgv_配線設定 by reference, along with the registration grid,
                // textBox3 and T_MYNO, to Program.cMainLib.FEvent_HaisenTansiSel.
                if (Program.cMainLib.FEvent_HaisenTansiSel(ref dGv1, dgv_配線登録, ref dgv_配線設定, textBox3, T_MYNO) == 0)
                {;}
            }
            catch (Exception ex)
            {
                // The exception is logged by its message and shown as a generic error dialog; it
                // is not rethrown, so the form stays open.
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r " + "例外を検知しました。" + "正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the click to TransferInfoSet with the sender and the value 1; failures are
                // logged and shown the same way as in button3_Click.
                TransferInfoSet(sender, 1);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。" + "\n\r " + "例外を検知しました。" + "正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #region Usukng Clouse
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true) and only
            // when it exists; base.Dispose runs in every case afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
