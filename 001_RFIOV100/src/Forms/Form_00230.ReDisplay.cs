/*
 * Fills the wiring grid dGv1 and arranges its columns to match the display mode picked with two
 * radio buttons and two check boxes. The check-box and radio-button handlers turn the selection
 * into a pattern number in m_SelDispSw. ReDisplay then runs the matching DispPat routine and sets
 * the two help labels. OutpDispPrc adds the rows for one terminal. It looks the terminal up in the
 * 配線設計_設定 view, finds its device in 配線設計_登録, and writes one row per partner terminal, advancing
 * the shared row cursor wp that callers pass by reference. dGv1_ColumnSet sets column order,
 * visibility and grid width from m_dGvSel, m_DisInSideRot, m_IO_Sel and the tree selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace RFIO_V100.Forms
{
    public partial class Form_00230 : Form_Base
    {
        /// <summary>
        /// MyNo is the terminal's MYNO. wp is the grid row being written; on return it has moved
        /// past every row this call used, so callers can chain calls. When Sel is 4 or 5, this
        /// terminal goes in the "in" columns and its partners in the "out" columns. For any other
        /// Sel, partners go on the in side and this terminal on the out side. Sel 3 also picks
        /// which MYNO column is set when the terminal has no partners.
        /// </summary>
        private void OutpDispPrc(int MyNo, ref int wp, int Sel)
        {
            // The three 配線設計_設定 views (S_dv1, S_dv2, MS_dvM) and the two 配線設計_登録 views (D_dv1,
            // S_dv3) are fetched one by one, and each gets its own RowFilter below.
            DataView S_dv1 = null;
            DataView D_dv1 = null;
            DataView S_dv2 = null;
            DataView MS_dvM = null;
            DataView S_dv3 = null;

            try
            {
                S_dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");
                D_dv1 = Program.cDBOpretion.GetDataView("配線設計_登録");
                S_dv2 = Program.cDBOpretion.GetDataView("配線設計_設定");
                MS_dvM = Program.cDBOpretion.GetDataView("配線設計_設定");
                S_dv3 = Program.cDBOpretion.GetDataView("配線設計_登録");

                // Rows whose 名称 is '*' or '!' are filtered out. For MyNo 12 the filter is "MYNO =
                // 12 AND 名称 <> '*' AND 名称 <> '!'".
                String SS = "MYNO = " + MyNo + " AND 名称 <> '*' AND 名称 <> '!'";
                S_dv1.RowFilter = SS;

                // If the terminal has no setting row, the method writes nothing and leaves wp
                // unchanged.
                if (S_dv1.Count != 0)
                {
                    // Only the first matching setting row is used; its 配線設計_登録ID is the key of the
                    // device that owns the terminal.
                    int ID = Convert.ToInt32(S_dv1[0]["配線設計_登録ID"]);

                    // The device is matched on the RFIO装置登録ID column of the registration view.
                    // Only '*' names are excluded here, not '!'.
                    SS = "RFIO装置登録ID = " + ID + " AND 名称 <> '*' ";
                    D_dv1.RowFilter = SS;

                    // With no device row, nothing is written and wp stays where it was.
                    if (D_dv1.Count != 0)
                    {
                        // A 方向 of 1 takes the input-side branch below; any other value takes the
                        // output branch.
                        int IOKB = Convert.ToInt32(S_dv1[0]["方向"]);
                        //IN側はタグ情報を書く（他データもだけど）
                        //出力側は相手情報（端子、機器名称）が入る          
                        if (Sel == 4 || Sel == 5)
                        {
                            // In the Sel 4/5 layout, a new row is added and this terminal's
                            // in-side cells are painted with m_OutPColor. The same name cells are
                            // filled in again at 159 for each partner.
                            dGv1.Rows.Add();
                            dGv1["装置名称in", wp].Style.BackColor = m_OutPColor;
                            dGv1["端子名称in", wp].Style.BackColor = m_OutPColor;
                            dGv1["InSno", wp].Style.BackColor = m_OutPColor;
                            dGv1["InTno", wp].Style.BackColor = m_OutPColor;
                            dGv1["InFullNo", wp].Style.BackColor = m_OutPColor;

                            dGv1["装置名称in", wp].Value = D_dv1[0]["名称"].ToString();
                            dGv1["端子名称in", wp].Value = S_dv1[0]["端子名称"].ToString();
                            // ID stays blank until a wiring record is found for a partner, at 183.
                            dGv1["ID", wp].Value = "";
                            dGv1["入力端子MYNO", wp].Value = MyNo;
                        }
                        else if (IOKB == 1)
                        {
                            // This branch adds no row; it colors and fills row wp, so that row
                            // must already exist in dGv1 when Sel is not 4 or 5 and 方向 is 1.
                            dGv1["装置名称in", wp].Style.BackColor = m_InPColor;
                            dGv1["端子名称in", wp].Style.BackColor = m_InPColor;
                            dGv1["InSno", wp].Style.BackColor = m_InPColor;
                            dGv1["InTno", wp].Style.BackColor = m_InPColor;
                            dGv1["InFullNo", wp].Style.BackColor = m_InPColor;

                            dGv1["装置名称in", wp].Value = D_dv1[0]["名称"].ToString();
                            dGv1["端子名称in", wp].Value = S_dv1[0]["端子名称"].ToString();
                            dGv1["ID", wp].Value = "";
                            dGv1["入力端子MYNO", wp].Value = MyNo;
                        }
                        else
                        {
                            // The output-side terminal gets a new row with its out cells painted
                            // with m_OutPColor and its MYNO stored in 出力端子MYNO.
                            dGv1.Rows.Add();
                            dGv1["装置名称out", wp].Style.BackColor = m_OutPColor;
                            dGv1["端子名称out", wp].Style.BackColor = m_OutPColor;
                            dGv1["OutSno", wp].Style.BackColor = m_OutPColor;
                            dGv1["OutTno", wp].Style.BackColor = m_OutPColor;
                            dGv1["OutFullNo", wp].Style.BackColor = m_OutPColor;

                            dGv1["装置名称out", wp].Value = D_dv1[0]["名称"].ToString();
                            dGv1["端子名称out", wp].Value = S_dv1[0]["端子名称"].ToString();
                            dGv1["ID", wp].Value = "";
                            dGv1["出力端子MYNO", wp].Value = MyNo;
                        }

                        // フィールド類の初期化
                        dGv1["変化設定", wp].Value = "";
                        // The four setting cells are cleared here. They are filled in only when a
                        // wiring record is found, through FEvent_Haisen_Set_Property further down.
                        dGv1["動作設定", wp].Value = "";
                        dGv1["禁止設定", wp].Value = "";
                        dGv1["パターン", wp].Value = "";

                        // Partner rows are setting rows with 配線設計_登録ID '0' whose 相手端子 points back
                        // at MyNo. Each one holds the other terminal's MYNO in OPTION3_STR.
                        SS = "配線設計_登録ID = '0' AND 相手端子 = " + MyNo + " AND 名称 <> '*' AND 名称 <> '!' ";
                        S_dv2.RowFilter = SS;

                        // Each partner gets one grid row. The first reuses the row prepared above,
                        // and later partners add a row at 116.
                        for (int i = 0; i < S_dv2.Count; i++)
                        {
                            // OPTION3_STR is parsed as an integer; a non-numeric value throws a
                            // FormatException, which is handled by the catch at the end.
                            int ObjMYNO = Convert.ToInt32(S_dv2[i]["OPTION3_STR"]);

                            // MS_dvM is fetched again on each pass and then filtered by MYNO
                            // alone. Unlike the other filters, this one does not exclude '*' or
                            // '!' names.
                            MS_dvM = Program.cDBOpretion.GetDataView("配線設計_設定");
                            SS = "MYNO = " + ObjMYNO;
                            MS_dvM.RowFilter = SS;

                            // If the partner MYNO has no setting row, nothing is written for this
                            // partner and wp does not advance.
                            if (MS_dvM.Count != 0)
                            {
                                // IOKBM, the partner's direction, is used only to choose the
                                // out-side colors in the Sel 4/5 layout.
                                int IOKBM = Convert.ToInt32(MS_dvM[0]["方向"]);
                                string MName = MS_dvM[0]["端子名称"].ToString();

                                int MID = Convert.ToInt32(MS_dvM[0]["配線設計_登録ID"]);
                                int MYNOM = Convert.ToInt32(MS_dvM[0]["MYNO"]);

                                // The partner's device name is looked up by its 配線設計_登録ID. If no
                                // row matches, S_dv3[0] throws, and the catch below reports it
                                // after any rows already written.
                                SS = "RFIO装置登録ID = " + MID;
                                S_dv3.RowFilter = SS;

                                string RFIO_MName = S_dv3[0]["名称"].ToString();
                                // Row creation is skipped for i = 0 because a row was already
                                // added before the loop for this terminal.
                                if (i != 0)
                                {
                                    dGv1.Rows.Add();
                                }
                                // In the Sel 4/5 layout, the in side is always painted with
                                // m_OutPColor. The out side follows the partner's direction:
                                // m_InPColor when IOKBM is 1, otherwise m_OutPColor.
                                if (Sel == 4 || Sel == 5)
                                {
                                    dGv1["装置名称in", wp].Style.BackColor = m_OutPColor;
                                    dGv1["端子名称in", wp].Style.BackColor = m_OutPColor;
                                    dGv1["InSno", wp].Style.BackColor = m_OutPColor;
                                    dGv1["InTno", wp].Style.BackColor = m_OutPColor;
                                    dGv1["InFullNo", wp].Style.BackColor = m_OutPColor;
                                    if (IOKBM == 1)
                                    {
                                        dGv1["装置名称out", wp].Style.BackColor = m_InPColor;
                                        dGv1["端子名称out", wp].Style.BackColor = m_InPColor;
                                        dGv1["OutSno", wp].Style.BackColor = m_InPColor;
                                        dGv1["OutTno", wp].Style.BackColor = m_InPColor;
                                        dGv1["OutFullNo", wp].Style.BackColor = m_InPColor;
                                    }
                                    else
                                    {
                                        dGv1["装置名称out", wp].Style.BackColor = m_OutPColor;
                                        dGv1["端子名称out", wp].Style.BackColor = m_OutPColor;
                                        dGv1["OutSno", wp].Style.BackColor = m_OutPColor;
                                        dGv1["OutTno", wp].Style.BackColor = m_OutPColor;
                                        dGv1["OutFullNo", wp].Style.BackColor = m_OutPColor;
                                    }
                                }
                                else
                                {
                                    // Outside Sel 4/5, colors are fixed: in side m_InPColor, out
                                    // side m_OutPColor, whatever the directions are.
                                    dGv1["装置名称in", wp].Style.BackColor = m_InPColor;
                                    dGv1["端子名称in", wp].Style.BackColor = m_InPColor;
                                    dGv1["InSno", wp].Style.BackColor = m_InPColor;
                                    dGv1["InTno", wp].Style.BackColor = m_InPColor;
                                    dGv1["InFullNo", wp].Style.BackColor = m_InPColor;

                                    dGv1["装置名称out", wp].Style.BackColor = m_OutPColor;
                                    dGv1["端子名称out", wp].Style.BackColor = m_OutPColor;
                                    dGv1["OutSno", wp].Style.BackColor = m_OutPColor;
                                    dGv1["OutTno", wp].Style.BackColor = m_OutPColor;
                                    dGv1["OutFullNo", wp].Style.BackColor = m_OutPColor;
                                }

                                // Worked example with MyNo 12, a partner on device "B" terminal
                                // "b1", and this terminal on device "A" terminal "a1". With Sel 4
                                // the row reads in A/a1, out B/b1. With Sel 3 it reads in B/b1,
                                // out A/a1. This overwrites the placement made before the loop.
                                if (Sel == 4 || Sel == 5)
                                {
                                    dGv1["装置名称in", wp].Value = D_dv1[0]["名称"].ToString();
                                    dGv1["端子名称in", wp].Value = S_dv1[0]["端子名称"].ToString();
                                    dGv1["装置名称out", wp].Value = RFIO_MName;
                                    dGv1["端子名称out", wp].Value = MName;
                                }
                                else
                                {
                                    dGv1["装置名称in", wp].Value = RFIO_MName;
                                    dGv1["端子名称in", wp].Value = MName;
                                    dGv1["装置名称out", wp].Value = D_dv1[0]["名称"].ToString();
                                    dGv1["端子名称out", wp].Value = S_dv1[0]["端子名称"].ToString();
                                }

                                // 配線登録の情報有        
                                String ObjPlace = "";
                                String RemPlace = "";
                                // The same partner MYNO is looked up again, now among rows with a
                                // non-zero 配線設計_登録ID, without '*' or '!' names. A match means a
                                // wiring record exists for that partner.
                                SS = "配線設計_登録ID <> '0' AND 名称 <> '*' AND 名称 <> '!' AND MYNO = " + System.Convert.ToInt32(S_dv2[i]["OPTION3_STR"]);
                                MS_dvM.RowFilter = SS;
                                // Without a wiring record, the row keeps only names and colors,
                                // and wp still advances so the next partner gets its own row.
                                if (MS_dvM.Count != 0)
                                {
                                    // 配線登録は、入力先の設定値を登録している 
                                    ObjMYNO = Convert.ToInt32(MS_dvM[0]["配線設計_登録ID"]);
                                    // ObjMYNO is reused to hold the wiring record's 登録ID.
                                    // GetS_M_Name fills ObjPlace and RemPlace by reference.
                                    Program.cMainLib.GetS_M_Name(ObjMYNO, ref ObjPlace, ref RemPlace);

                                    // Convert.ToUInt32 throws an OverflowException on a negative
                                    // ID, which ends in the catch block.
                                    dGv1["ID", wp].Value = Convert.ToUInt32(MS_dvM[0]["配線設計_登録ID"]);
                                    dGv1["出力端子MYNO", wp].Value = (Sel == 4 || Sel == 5 ? MYNOM : MyNo).ToString();

                                    //Val1
                                    int PARAM1 = Convert.ToInt32(S_dv2[i]["PARAM1"]);
                                    dGv1["PARA0", wp].Value = PARAM1;

                                    //Val2
                                    int PARAM2 = Convert.ToInt32(S_dv2[i]["PARAM2"]);
                                    dGv1["PARA1", wp].Value = PARAM2;

                                    //OPT1
                                    int OPT1 = Convert.ToInt32(S_dv2[i]["OPTION1_STR"]);
                                    // The OPT cells hold the parsed number as text, so a stored
                                    // value like "007" is shown as "7".
                                    dGv1["OPT0", wp].Value = OPT1.ToString();

                                    //OPT2
                                    int OPT2 = Convert.ToInt32(S_dv2[i]["OPTION2_STR"]);
                                    dGv1["OPT1", wp].Value = OPT2.ToString();

                                    dGv1["入力端子MYNO", wp].Value = (Sel == 4 || Sel == 5 ? MyNo : MYNOM).ToString();
                                    // This is the MYNO of the partner's own setting row, kept
                                    // apart from the in and out terminal MYNOs.
                                    dGv1["MYNO", wp].Value = S_dv2[i]["MYNO"].ToString();

                                    // 番号セット
                                    Program.cMainLib.番号セット(wp, dGv1["装置名称in", wp].Value.ToString(),
                                        dGv1["端子名称in", wp].Value.ToString(),
                                        dGv1["装置名称out", wp].Value.ToString(),
                                        dGv1["端子名称out", wp].Value.ToString(),
                                         ref dGv1, dgv_配線登録);

                                    // 配線登録の値を元に、変化設定、動作設定、禁止設定、パターンを初期化
                                    Program.cMainLib.FEvent_Haisen_Set_Property(0, wp, PARAM1, PARAM2, OPT1, OPT2, ref dGv1);
                                    // wp moves on only after the row has been fully written and
                                    // numbered.
                                    wp = wp + 1;
                                }
                                else
                                {
                                    // 設定登録の情報は有るが、配線登録は無い
                                    wp = wp + 1;

                                }
                            }
                        }
                        // A terminal that no partner refers to still gets one row of its own, with
                        // the other side left empty.
                        if (S_dv2.Count == 0)
                        {
                            // 出力側で使用されていない、入力機器は入力機器のみ登録
                            // 出力側で使用されていない、出力機器は出力機器のみ登録                                    
                            if (Sel == 3)
                            {
                                // For Sel 3, only the out-side names are numbered; the in side is
                                // passed as empty strings.
                                dGv1["入力端子MYNO", wp].Value = MyNo;
                                Program.cMainLib.番号セット(wp, "", "", dGv1["装置名称out", wp].Value.ToString(),
                                                                dGv1["端子名称out", wp].Value.ToString(),
                                                                ref dGv1, dgv_配線登録);
                            }
                            else if (Sel == 4 || Sel == 5)
                            {
                                // For Sel 4 and 5, only the in-side names are numbered; the out
                                // side is passed as empty strings.
                                dGv1["出力端子MYNO", wp].Value = MyNo;
                                Program.cMainLib.番号セット(wp, dGv1["装置名称in", wp].Value.ToString(),
                                                                dGv1["端子名称in", wp].Value.ToString(), 
                                                                "", "", 
                                                                ref dGv1, dgv_配線登録);
                            }
                            // One row was used, so wp advances by one.
                            wp = wp + 1;
                        }
                        // データスクリーンセットを行から列に交換を行う
                        Dgv1_Delete_Set();
                    }
                }
            }
            catch (Exception Ex)
            {
                // The message is logged and a stop dialog is shown. wp keeps the advances made
                // before the exception, so the caller's cursor still points past any rows already
                // written.
                Program.cDebugTools.OutputError(Ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
        }

        /// <summary>
        /// Every column first gets a complete default order from 0 to 22. Each branch below then
        /// reorders the visible ones, sets visibility and sets the grid width. Only later
        /// DisplayIndex assignments can move a column, so the defaults decide where every column
        /// that a branch does not mention ends up.
        /// </summary>
        private void dGv1_ColumnSet()
        {
            // Default order: the in group, the "dummy" separator, the out group, then the ID,
            // MYNO, parameter and setting columns.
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

            // Every branch uses height 442; only the width differs.
            int GridHeight = 442;
            // With m_dGvSel equal to 1, both name groups are arranged. Otherwise the layout
            // depends only on m_DisInSideRot, and m_IO_Sel is ignored.
            if (m_dGvSel == 1)
            {
                // Col0_17_Set(true) is applied in both inner branches. The branch for a non-zero
                // m_DisInSideRot then hides the six number columns itself.
                Col0_17_Set(true);
                if (m_DisInSideRot == 0)
                {
                    Col18_23_Set(false);    // 追加設定項目
                    // An m_IO_Sel of 0 puts the in group on the left. Any other value mirrors it,
                    // with the out group first and the in group after the dummy column.
                    if (m_IO_Sel == 0)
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
                        dGv1.Columns["装置名称out"].DisplayIndex = 9;
                        dGv1.Columns["端子名称out"].DisplayIndex = 10;
                        dGv1.Size = new System.Drawing.Size(745, GridHeight);


                        // 配線設計登録の場合はパターン1のときは機器の階層を選択していれば機器名称を頭にもってくる。
                        // 端子機器あるいは回路の場合は端子名を頭にもってくる。
                        if (treeView1.SelectedNode != null)
                        {
                            // When a tree node is selected, the out terminal name is moved ahead
                            // of the out device name. The grid is narrowed to 665 wide only when
                            // the node is below the root (Level > 0).
                            dGv1.Columns["端子名称out"].DisplayIndex = 9;
                            dGv1.Columns["装置名称out"].DisplayIndex = 10;
                            if (treeView1.SelectedNode.Level > 0)
                            {
                                dGv1.Size = new System.Drawing.Size(200 + 465, GridHeight);
                            }
                        }
                    }
                    else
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

                        dGv1.Size = new System.Drawing.Size(745, GridHeight);
                    }
                }
                else
                {
                    // A non-zero m_DisInSideRot gives a settings view: the six number columns are
                    // hidden, the extra setting columns are turned on, and パターン is hidden again.
                    Col0_17_Set(true);
                    dGv1.Columns["InSno"].Visible = false;
                    dGv1.Columns["InTno"].Visible = false;
                    dGv1.Columns["InFullNo"].Visible = false;
                    dGv1.Columns["OutSno"].Visible = false;
                    dGv1.Columns["OutTno"].Visible = false;
                    dGv1.Columns["OutFullNo"].Visible = false;

                    Col18_23_Set(true);   // 追加設定項目Trueで初期化
                    dGv1.Columns["パターン"].Visible = false;

                    if (m_IO_Sel == 0)
                    {
                        dGv1.Columns["装置名称in"].DisplayIndex = 0;
                        dGv1.Columns["端子名称in"].DisplayIndex = 1;
                        dGv1.Columns["入力信号検知方向"].DisplayIndex = 2;
                        dGv1.Columns["dummy"].DisplayIndex = 3;
                        dGv1.Columns["装置名称out"].DisplayIndex = 4;
                        dGv1.Columns["端子名称out"].DisplayIndex = 5;
                        dGv1.Size = new System.Drawing.Size(785, GridHeight);
                        // This check reads the main form's tree (Program.cForm1.treeView1), not
                        // this form's treeView1 used at 309. Nodes deeper than level 2 narrow the
                        // grid from 785 to 705.
                        if (Program.cForm1.treeView1.SelectedNode != null && Program.cForm1.treeView1.SelectedNode.Level > 2)
                        {
                            dGv1.Size = new System.Drawing.Size(705, GridHeight);
                        }
                        dGv1.Columns["変化設定"].DisplayIndex = 6;
                        dGv1.Columns["動作設定"].DisplayIndex = 7;
                        dGv1.Columns["禁止設定"].DisplayIndex = 8;
                    }
                    else
                    {
                        // Mirrored settings layout: the out names and the three setting columns
                        // come first, then the dummy column, then the in names and the detection
                        // direction.
                        dGv1.Columns["装置名称out"].DisplayIndex = 0;
                        dGv1.Columns["端子名称out"].DisplayIndex = 1;
                        dGv1.Columns["変化設定"].DisplayIndex = 2;
                        dGv1.Columns["動作設定"].DisplayIndex = 3;
                        dGv1.Columns["禁止設定"].DisplayIndex = 4;
                        dGv1.Columns["dummy"].DisplayIndex = 5;
                        dGv1.Columns["装置名称in"].DisplayIndex = 6;
                        dGv1.Columns["端子名称in"].DisplayIndex = 7;
                        dGv1.Columns["入力信号検知方向"].DisplayIndex = 8;
                        dGv1.Size = new System.Drawing.Size(785, GridHeight);
                    }
                }
            }
            else
            {
                // When m_dGvSel is not 1, both device-name columns are hidden for m_DisInSideRot
                // 0. Any value other than 0 or 1 leaves the defaults from the top untouched.
                if (m_DisInSideRot == 0)
                {
                    Col0_17_Set(true);
                    dGv1.Columns["装置名称in"].Visible = false;
                    dGv1.Columns["装置名称out"].Visible = false;
                    Col18_23_Set(false);    // 追加設定項目Falseで初期化
                    dGv1.Size = new System.Drawing.Size(200 + 200 + 185, GridHeight);
                }
                else if (m_DisInSideRot == 1)
                {
                    // For m_DisInSideRot 1, only the out terminal name, the dummy column and the
                    // out numbers are shown again among the first block. The grid width is then
                    // set to 625 (200+200+200+25).
                    Col0_17_Set(false);
                    dGv1.Columns["端子名称out"].Visible = true;
                    dGv1.Columns["dummy"].Visible = true;
                    dGv1.Columns["OutSno"].Visible = true;
                    dGv1.Columns["OutTno"].Visible = true;
                    dGv1.Columns["OutFullNo"].Visible = true;

                    Col18_23_Set(true);   // 追加設定項目Trueで初期化
                    dGv1.Columns["パターン"].Visible = false;

                    // In this layout, the detection direction and the in terminal name come first,
                    // with the out side and the settings after them.
                    dGv1.Columns["入力信号検知方向"].DisplayIndex = 0;
                    dGv1.Columns["端子名称in"].DisplayIndex = 1;
                    dGv1.Columns["dummy"].DisplayIndex = 2;
                    dGv1.Columns["OutSno"].DisplayIndex = 3;
                    dGv1.Columns["OutTno"].DisplayIndex = 4;
                    dGv1.Columns["OutFullNo"].DisplayIndex = 5;
                    dGv1.Columns["端子名称out"].DisplayIndex = 6;
                    dGv1.Columns["変化設定"].DisplayIndex = 7;
                    dGv1.Columns["動作設定"].DisplayIndex = 8;
                    dGv1.Columns["禁止設定"].DisplayIndex = 9;

                    //画面更新時は横幅の分岐を追加
                    dGv1.Size = new System.Drawing.Size(200 + 200 + 200 + 25, GridHeight);
                }
            }
        }

        /// <summary>
        /// Runs the DispPat routine for the current m_SelDispSw and shows the matching help pair.
        /// At tree level 5, the second message pair of each case is used. A value outside 0 to 5
        /// redraws nothing but still runs the empty-grid check at the end.
        /// </summary>
        private void ReDisplay()
        {
            // The messages come in pairs: the even index goes to label3 (double-click help) and
            // the odd one to label2 (right-click help). Cases 3, 4 and 5 share indexes 12 to 15.
            String[] ButMessege = {
				"セル選択 ダブルクリック：伝達条件編集",
				"セル選択 右クリック：伝達条件編集",

				"セル選択 ダブルクリック：伝達先追加、配線データがある場合は伝達条件編集",
				"セル選択 右クリック：伝達先追加／伝達先削除／伝達条件編集の選択",

				"セル選択 ダブルクリック：伝達条件編集",
				"セル選択 右クリック：伝達条件編集",

				"出力一覧：配線データの追加変更はできません。",
				"",

				"セル選択 ダブルクリック：伝達条件編集",
				"セル選択 右クリック：伝達条件編集",

				"セル選択 ダブルクリック：伝達先追加、配線データがある場合は伝達条件編集",
				"セル選択 右クリック：伝達先追加／伝達先削除／伝達条件編集の選択",

				"セル選択 ダブルクリック：伝達条件編集",
				"セル選択 右クリック：伝達条件編集",

				"セル選択 ダブルクリック：伝達条件編集",
				"セル選択 右クリック：伝達条件編集",
                ""
			};

            // The toolstrip is enabled before the redraw and disabled again at 551 if the redraw
            // leaves the grid empty.
            ToolStrinpEnableSet(true);
            switch (m_SelDispSw)
            {
                // Pattern 0 is the in-first layout of DispPat1.
                case 0:
                    // 入力機器毎回路毎の出力を表示（下段）
                    // 入力機器毎の出力機器を表示
                    // 最下層または、回路が選択された場合の表示
                    DispPat0();
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[0];
                        label2.Text = ButMessege[1];
                    }
                    else
                    {
                        label3.Text = ButMessege[2];
                        label2.Text = ButMessege[3];
                    }
                    break;
                //--------------------------------------------------------------------
                // ツリーを選択したとき　設定登録から表示（入力物件から）
                case 1:
                    // 入力機器毎の出力を表示（下段）
                    // 入力機器毎の出力機器を表示
                    // 最下層または　回路が選択された場合
                    DispPat1();
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[4];
                        label2.Text = ButMessege[5];
                    }
                    else
                    {
                        label3.Text = ButMessege[6];
                        label2.Text = ButMessege[7];
                    }
                    break;
                // For pattern 2 above level 5, index 8 holds the message that the output list
                // cannot change wiring data, and index 9 is an empty label.
                case 2:
                    // ツリーの入力回路で 端子  回路を表示
                    DispPat2();
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[8];
                        label2.Text = ButMessege[9];
                    }
                    else
                    {
                        label3.Text = ButMessege[10];
                        label2.Text = ButMessege[11];
                    }
                    break;
                case 3:
                    // 入力機器の出力先機器
                    // 入力機器の出力先回路を表示
                    // ツリーの端子を選択
                    DispPat3(3);
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[12];
                        label2.Text = ButMessege[13];
                    }
                    else
                    {
                        label3.Text = ButMessege[14];
                        label2.Text = ButMessege[15];
                    }
                    break;
                // The case numbers and DispPat names do not line up one to one: pattern 4 runs
                // DispPat5, and pattern 5 runs DispPat6 with 5.
                case 4:

                    DispPat5();
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[12];
                        label2.Text = ButMessege[13];
                    }
                    else
                    {
                        label3.Text = ButMessege[14];
                        label2.Text = ButMessege[15];
                    }
                    break;
                case 5:
                    // 最下層（回路）の出力先(端子＝回路)
                    // CurrentCellを入力（入力機器名）にセットする
                    DispPat6(5);
                    if (Program.cForm1.treeView1.SelectedNode.Level != 5)
                    {
                        label3.Text = ButMessege[12];
                        label2.Text = ButMessege[13];
                    }
                    else
                    {
                        label3.Text = ButMessege[14];
                        label2.Text = ButMessege[15];
                    }
                    break;
                default:
                    break;
            }

            // With no rows, the method returns early, because Rows[0] below would not exist.
            if (dGv1.RowCount == 0)
            {
                ToolStrinpEnableSet(false);
                return;
            }
            // The first row's dummy column becomes the current cell, so the selection starts on
            // the separator rather than on a data cell.
            dGv1.CurrentCell = dGv1.Rows[0].Cells["dummy"];
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            Rb1_Sub();
        }

        /// <summary>
        /// Radio button 1 maps the check boxes to patterns: box 1 only gives 0, box 2 only gives 1,
        /// and both give 5. With neither box checked, the grid is only recolored by ClrGrd;
        /// m_SelDispSw keeps its old value and nothing is redrawn.
        /// </summary>
        private void Rb1_Sub()
        {
            // 全てのチェックOFF
            if (checkBox1.Checked == false && checkBox2.Checked == false)
            {
                ClrGrd();	// 色を付け直す
            }

            // パターン0
            if (checkBox1.Checked == true && checkBox2.Checked == false)
            {
                m_SelDispSw = 0;
                ReDisplay();
            }

            // パターン1
            if (checkBox1.Checked == false && checkBox2.Checked == true)
            {
                m_SelDispSw = 1;
                ReDisplay();
            }

            // パターン5 
            if (checkBox1.Checked == true && checkBox2.Checked == true)
            {
                m_SelDispSw = 5;
                ReDisplay();
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            Rb2_Sub();
        }

        /// <summary>
        /// Radio button 2 maps the check boxes to patterns 2 (box 1 only), 3 (box 2 only) and 4
        /// (both). With neither checked, it only calls ClrGrd. The four tests exclude each other,
        /// so each call redraws at most once.
        /// </summary>
        private void Rb2_Sub()
        {
            // 全てのチェックOFF
            if (checkBox1.Checked == false && checkBox2.Checked == false)
            {
                ClrGrd();	// 色を付け直す
            }

            // パターン2
            if (checkBox1.Checked == true && checkBox2.Checked == false)
            {
                m_SelDispSw = 2;
                ReDisplay();
            }

            //パターン3
            if (checkBox1.Checked == false && checkBox2.Checked == true)
            {
                m_SelDispSw = 3;
                ReDisplay();
            }

            //パターン4
            if (checkBox1.Checked == true && checkBox2.Checked == true)
            {
                m_SelDispSw = 4;
                ReDisplay();
            }
        }

        /// <summary>
        /// Either check box goes through the handler of the active radio button. Anything other
        /// than radioButton1 being checked falls through to Rb2_Sub.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                Rb1_Sub();
            }
            else
            {
                Rb2_Sub();
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                Rb1_Sub();
            }
            else
            {
                Rb2_Sub();
            }
        }

        /// <summary>
        /// Pattern 0 is DispPat1 in mode 0, the in-first column order.
        /// </summary>
        private void DispPat0()
        {
            DispPat1(0);
        }

        /// <summary>
        /// ModeNum 0 puts the in group first and ModeNum 1 the out group. The rows come from
        /// DispPatBaseSet, which receives the mode, the tree level, the 配線設計_設定 view and the node
        /// name split on commas. For example, a node named "3,12" gives {"3", "12"}.
        /// </summary>
        private void DispPat1(int ModeNum = 1)
        {
            // With no tree node selected, the method returns before clearing, so the grid keeps
            // whatever it showed before.
            if (Program.cForm1.treeView1.SelectedNode == null)
            {
                return;
            }

            // The starting value 1 is replaced by the selected node's real level straight away.
            int Level = 1;
            DataView D_dv1 = Program.cDBOpretion.GetDataView("配線設計_設定");

            //ツリー表示上のLevelを取得しますよ。
            Level = Program.cForm1.treeView1.SelectedNode.Level;
            String name = Program.cForm1.treeView1.SelectedNode.Name;
            String[] ss = name.Split(',');

            //データ表示のクリア
            dGv1.Rows.Clear();


            DispPatBaseSet(ModeNum, Level, D_dv1, ss);

            #region 旧エンジ色
            // Mode 0 order: the in names and detection direction, the dummy column, the out names,
            // then the three settings. The fourteen number, ID, MYNO, parameter and パターン columns
            // are hidden. Below level 2, the in device name is hidden too.
            if (ModeNum == 0)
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

                //ここからカラムで使わない項目を非表示にする
                bool DispFalg = false;
                dGv1.Columns["InSno"].Visible = DispFalg;
                dGv1.Columns["InTno"].Visible = DispFalg;
                dGv1.Columns["InFullNo"].Visible = DispFalg;
                dGv1.Columns["OutSno"].Visible = DispFalg;
                dGv1.Columns["OutTno"].Visible = DispFalg;
                dGv1.Columns["OutFullNo"].Visible = DispFalg;
                dGv1.Columns["ID"].Visible = DispFalg;
                dGv1.Columns["入力端子MYNO"].Visible = DispFalg;
                dGv1.Columns["出力端子MYNO"].Visible = DispFalg;
                dGv1.Columns["PARA0"].Visible = DispFalg;
                dGv1.Columns["PARA1"].Visible = DispFalg;
                dGv1.Columns["OPT0"].Visible = DispFalg;
                dGv1.Columns["OPT1"].Visible = DispFalg;
                dGv1.Columns["パターン"].Visible = DispFalg;
                if (Level > 2)
                {
                    dGv1.Columns["装置名称in"].Visible = false;
                }
            }

            // Mode 1 mirrors mode 0, with the out names and settings first. Below level 2, the out
            // device name is hidden.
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

                //ここからカラムで使わない項目を非表示にする
                bool DispFalg = false;
                dGv1.Columns["InSno"].Visible = DispFalg;
                dGv1.Columns["InTno"].Visible = DispFalg;
                dGv1.Columns["InFullNo"].Visible = DispFalg;
                dGv1.Columns["OutSno"].Visible = DispFalg;
                dGv1.Columns["OutTno"].Visible = DispFalg;
                dGv1.Columns["OutFullNo"].Visible = DispFalg;
                dGv1.Columns["ID"].Visible = DispFalg;
                dGv1.Columns["入力端子MYNO"].Visible = DispFalg;
                dGv1.Columns["出力端子MYNO"].Visible = DispFalg;
                dGv1.Columns["PARA0"].Visible = DispFalg;
                dGv1.Columns["PARA1"].Visible = DispFalg;
                dGv1.Columns["OPT0"].Visible = DispFalg;
                dGv1.Columns["OPT1"].Visible = DispFalg;
                dGv1.Columns["パターン"].Visible = DispFalg;
                if (Level > 2)
                {
                    dGv1.Columns["装置名称out"].Visible = false;
                }
            }

            // The width follows the tree level: 786 for levels 1 and 2, and 706 for levels 3 to 5,
            // where a device-name column is hidden. Level 0 or deeper levels keep the current
            // width.
            switch (Level)
            {
                case (1):
                    dGv1.Size = new System.Drawing.Size(786, 442);
                    break;
                case (2):
                    dGv1.Size = new System.Drawing.Size(786, 442);
                    break;
                case (3):
                    dGv1.Size = new System.Drawing.Size(706, 442);
                    break;
                case (4):
                    dGv1.Size = new System.Drawing.Size(706, 442);
                    break;
                case (5):
                    dGv1.Size = new System.Drawing.Size(706, 442);
                    break;
                default:
                    break;
            }
            #endregion

        }

        //------------------------------------------
        //  機器、回路のツリー項目選択時の表示(変化値入力)
        //
        //
        //------------------------------------------
        private void DispPat2()
        {
            //出力表示項目のセット
            DispPat3(2);
        }
    }
}
