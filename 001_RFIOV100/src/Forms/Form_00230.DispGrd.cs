/*
 * Fills the connection grid dGv1 from the 配線設計_設定 table. In that table, rows with a nonzero
 * 配線設計_登録ID are terminals, and rows with 配線設計_登録ID '0' are links that tie terminals together by
 * their MYNO numbers. DispGrd lists the links of one selected terminal by overwriting grid rows
 * from index 0. Disp2Sub and Disp3Sub instead append rows with dGv1.Rows.Add and write at the
 * shared field m_Row, so their output stacks. ClrGrd resets rows before reuse, and the
 * radio-button handler rebuilds the grid through MakeDgv1 and DispGrd2.
 */
namespace RFIO_V100.Forms
{
    using RFIO_V100;
    using RFIO_V100.Properties;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form_00230 : Form_Base
    {

        /// <summary>
        /// Shows every link whose OPTION3_STR equals the number in T_MYNO, with sname and pname as
        /// the input side of each row. Rows are written by index and none are added, so dGv1 must
        /// already hold at least one row per accepted link; an index past the end throws and ends
        /// in the catch below. Any database call that returns 0 makes the method return at once,
        /// leaving the grid as far as it was filled.
        /// </summary>
        private void DispGrd(string sname, string pname, string portMyNo)
        {
            // dv2 holds the links, dv the far terminal of the current link, and dv7 that far
            // terminal again for its column 9. All three are filled by DataBase_Search through
            // ref.
            DataView dv2 = null;
            DataView dv = null;
            DataView dv7 = null;
            try
            {
                // dgv_配線設定 is loaded first, and SearchNo2Name later scans it. A zero result
                // returns before the grid is cleared.
                if (Program.cDBOpretion.GetDataGrdiView("配線設計_設定", ref dgv_配線設定) == 0)
                {
                    return;
                }
                // dv3 and dv5 are only passed on to MyNoYukoChk in the loop below.
                DataView dv3 = Program.cDBOpretion.GetDataView("配線設計_登録");
                DataView dv5 = Program.cDBOpretion.GetDataView("配線設計_設定");
                // Row 0 is filled with the selected terminal right after clearing. The input side
                // therefore stays visible even when the search below finds no link and the method
                // returns early.
                ClrGrd();
                dGv1["装置名称in", 0].Value = sname;
                dGv1["端子名称in", 0].Value = pname;
                dGv1["ID", 0].Value = "";
                dGv1["入力端子MYNO", 0].Value = portMyNo;
                // 番号セット receives names read back from the cells just written, so those assignments
                // must come before it.
                Program.cMainLib.番号セット(0, dGv1["装置名称in", 0].Value.ToString(), dGv1["端子名称in", 0].Value.ToString(), "", "", ref dGv1, dgv_配線登録);
                dGv1["装置名称in", 0].Style.BackColor = m_InPColor;
                dGv1["端子名称in", 0].Style.BackColor = m_InPColor;
                dGv1["InSno", 0].Style.BackColor = m_InPColor;
                dGv1["InTno", 0].Style.BackColor = m_InPColor;
                dGv1["InFullNo", 0].Style.BackColor = m_InPColor;
                textBox3.Text = sname;
                textBox4.Text = pname;
                // Convert.ToUInt32 throws on non-numeric or negative text in T_MYNO, and the catch
                // below reports it. Because myNo is a uint, the text quoted into the filter can
                // only be digits.
                uint myNo = Convert.ToUInt32(T_MYNO.Text);
                string filterExpression = " 名称 <> '*'  AND 配線設計_登録ID = '0' AND OPTION3_STR = '" + myNo.ToString() + "'";
                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filterExpression, ref dv2) == 0)
                {
                    return;
                }
                // With no links, only row 0 is shown, and m_sname and m_pname keep their previous
                // values.
                if (dv2.Count == 0)
                {
                    return;
                }
                m_sname = sname;
                m_pname = pname;
                // row is the next grid row to write. It advances only for connections that pass
                // MyNoYukoChk, so rejected connections leave no gap in the grid.
                int row = 0;
                // index walks the links in dv2 while row counts written rows. For example, with
                // three links where the second fails MyNoYukoChk, links one and three land in grid
                // rows 0 and 1.
                for (int index = 0; index < dv2.Count; index++)
                {
                    // Column 14 of a link row is the MYNO of the terminal at its far end. It is
                    // looked up among the terminal rows, those with a nonzero 配線設計_登録ID.
                    int partnerMyNo = Convert.ToInt32(dv2[index][14]);
                    filterExpression = "配線設計_登録ID <> '0' AND 名称 <> '*' AND MYNO = " + partnerMyNo;
                    if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filterExpression, ref dv) == 0)
                    {
                        return;
                    }
                    // A link failing MyNoYukoChk writes nothing and does not use up a grid row.
                    if (Program.cMainLib.MyNoYukoChk((uint) partnerMyNo, dv3, dv5) != 0)
                    {
                        dGv1["装置名称in", row].Value = sname;
                        dGv1["端子名称in", row].Value = pname;
                        dGv1["ID", index].Value = "";
                        dGv1["装置名称in", row].Style.BackColor = m_InPColor;
                        dGv1["端子名称in", row].Style.BackColor = m_InPColor;
                        dGv1["InSno", row].Style.BackColor = m_InPColor;
                        dGv1["InTno", row].Style.BackColor = m_InPColor;
                        dGv1["InFullNo", row].Style.BackColor = m_InPColor;
                        dGv1["変化設定", row].Value = "－";
                        dGv1["動作設定", row].Value = "－";
                        dGv1["禁止設定", row].Value = "－";
                        dGv1["パターン", row].Value = "－";
                        // If zero or several terminal rows match, the output side is left blank
                        // and both MYNO cells get 99999 rather than one match being picked.
                        if (dv.Count != 1)
                        {
                            dGv1["装置名称out", row].Value = "";
                            dGv1["端子名称out", row].Value = "";
                            dGv1["ID", row].Value = "";
                            dGv1["入力端子MYNO", row].Value = "99999";
                            dGv1["出力端子MYNO", row].Value = "99999";
                            dGv1["PARA0", row].Value = "";
                            dGv1["PARA1", row].Value = "";
                            dGv1["OPT0", row].Value = "";
                            dGv1["OPT1", row].Value = "";
                            dGv1["MYNO", row].Value = "";
                        }
                        else
                        {
                            string rName = "";
                            string sName = "";
                            // Column 1 of the far terminal row is passed to GetS_M_Name as a
                            // device ID. The name returned in sName is the one displayed on the
                            // output side.
                            int deviceId = Convert.ToInt32(dv[0][1]);
                            Program.cMainLib.GetS_M_Name(deviceId, ref rName, ref sName);
                            dGv1["装置名称out", row].Value = sName;
                            dGv1["端子名称out", row].Value = dv[0][11].ToString();
                            // ID, PARA0, PARA1, OPT0, OPT1 and both MYNO cells come from the link
                            // row in dv2, not from the terminal row. For example, a link with
                            // column 14 = 37 and column 17 = 12 shows 出力端子MYNO 37 and 入力端子MYNO 12.
                            dGv1["ID", row].Value = Convert.ToUInt32(dv2[index][0]);
                            dGv1["出力端子MYNO", row].Value = Convert.ToInt32(dv2[index][14]);
                            int para0 = Convert.ToInt32(dv2[index][12]);
                            dGv1["PARA0", row].Value = para0;
                            int para1 = Convert.ToInt32(dv2[index][13]);
                            dGv1["PARA1", row].Value = para1;
                            int opt0 = Convert.ToInt32(dv2[index][15]);
                            dGv1["OPT0", row].Value = opt0.ToString();
                            int opt1 = Convert.ToInt32(dv2[index][16]);
                            dGv1["OPT1", row].Value = opt1.ToString();
                            int inMyNo = Convert.ToInt32(dv2[index][17]);
                            dGv1["入力端子MYNO", row].Value = inMyNo.ToString();
                            uint num11 = Convert.ToUInt32(dv2[index][18]);
                            dGv1["MYNO", row].Value = num11.ToString();
                            Program.cMainLib.番号セット(row, dGv1["装置名称in", row].Value.ToString(), dGv1["端子名称in", row].Value.ToString(), dGv1["装置名称out", row].Value.ToString(), dGv1["端子名称out", row].Value.ToString(), ref dGv1, dgv_配線登録);
                            // 出力端子MYNO is read back from the grid, where it was set from column 14
                            // above. The far terminal is then searched again, this time also
                            // excluding names equal to '!', to read its column 9.
                            num11 = Convert.ToUInt32(dGv1["出力端子MYNO", row].Value);
                            filterExpression = " 名称 <> '!' AND 名称 <> '*' AND MYNO = " + num11 + " AND 配線設計_登録ID <> '0'";
                            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filterExpression, ref dv7) == 0)
                            {
                                return;
                            }
                            // A column 9 value of 1 gives the output cells the input colour and
                            // passes mode 1 to FEvent_Haisen_Set_Property. Any other value uses
                            // the output colour and mode 0.
                            if (Convert.ToInt32(dv7[0][9]) == 1)
                            {
                                dGv1["OutSno", row].Style.BackColor = m_InPColor;
                                dGv1["OutTno", row].Style.BackColor = m_InPColor;
                                dGv1["OutFullNo", row].Style.BackColor = m_InPColor;
                                dGv1["装置名称out", row].Style.BackColor = m_InPColor;
                                dGv1["端子名称out", row].Style.BackColor = m_InPColor;
                                Program.cMainLib.FEvent_Haisen_Set_Property(1, row, para0, para1, opt0, opt1, ref dGv1);
                            }
                            else
                            {
                                dGv1["OutSno", row].Style.BackColor = m_OutPColor;
                                dGv1["OutTno", row].Style.BackColor = m_OutPColor;
                                dGv1["OutFullNo", row].Style.BackColor = m_OutPColor;
                                dGv1["装置名称out", row].Style.BackColor = m_OutPColor;
                                dGv1["端子名称out", row].Style.BackColor = m_OutPColor;
                                Program.cMainLib.FEvent_Haisen_Set_Property(0, row, para0, para1, opt0, opt1, ref dGv1);
                            }
                        }
                        row = row + 1;
                    }
                }
                // Runs once every link has been written, so rows whose device name is '*' can be
                // hidden.
                Dgv1_Delete_Set();
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Walks rows from the top and stops at the first null or empty 装置名称in, which ClrGrd leaves
        /// in every unfilled row. For example, with rows 0 to 2 filled and row 3 blank, only rows 0
        /// to 2 are checked. Rows named '*' are hidden rather than removed, so row indexes stay as
        /// written.
        /// </summary>
        private void Dgv1_Delete_Set()
        {
            int count = dGv1.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if ((dGv1["装置名称in", i].Value == null) || (dGv1["装置名称in", i].Value.ToString() == ""))
                {
                    break;
                }
                string deviceIn = dGv1["装置名称in", i].Value.ToString();
                if (deviceIn == "*")
                {
                    dGv1.Rows[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Sel 1 colours the five input-side cells of Row; any other Sel value colours the five
        /// output-side cells.
        /// </summary>
        private void Set_BkColor(int Sel, Color Col, int Row)
        {
            if (Sel == 1)
            {
                dGv1["装置名称in", Row].Style.BackColor = Col;
                dGv1["端子名称in", Row].Style.BackColor = Col;
                dGv1["InSno", Row].Style.BackColor = Col;
                dGv1["InTno", Row].Style.BackColor = Col;
                dGv1["InFullNo", Row].Style.BackColor = Col;
            }
            else
            {
                dGv1["装置名称out", Row].Style.BackColor = Col;
                dGv1["端子名称out", Row].Style.BackColor = Col;
                dGv1["OutSno", Row].Style.BackColor = Col;
                dGv1["OutTno", Row].Style.BackColor = Col;
                dGv1["OutFullNo", Row].Style.BackColor = Col;
            }
        }

        /// <summary>
        /// Appends one grid row per link of every terminal of device meisyo. Sel 1 walks terminals
        /// with 方向 = 1 and follows links whose OPTION3_STR is that terminal's MYNO. Sel 2 walks
        /// terminals with 方向 = 0 and follows links whose 相手端子 is that MYNO. The views passed in are
        /// refiltered in place and keep their last filter after return. The method returns 0 only
        /// for a Sel other than 1 or 2; an unknown device, a failed search, an exception and
        /// success all return 1.
        /// </summary>
        private int Disp2Sub(string meisyo, int Sel, DataView dv, DataView dv2, DataView dv3, DataView dv4, DataView Tdv, DataView Hdv)
        {
            string layer = "";
            string setName = "";
            string inMyNo = "";
            string partnerTerminal = "";
            string partnerDevice = "";
            string deviceName = "";
            string partnerDirection = "";
            try
            {
                switch (Sel)
                {
                    case 1:
                    case 2:
                        DataGridView view = new DataGridView();
                        Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref view);
                        view.Rows.Add();
                        // Single quotes in meisyo are doubled, as a DataView filter literal needs,
                        // and a null meisyo is treated as an empty name.
                        string filterExpression = "名称 = '" + (meisyo ?? "").Replace("'", "''") + "' ";
                        dv4.RowFilter = filterExpression;
                        if (dv4.Count == 0)
                        {
                            return 1;
                        }
                        // The first dv4 row with that name supplies the device ID, which selects
                        // the device's terminals in dv.
                        int num = Convert.ToInt32(dv4[0]["RFIO装置登録ID"]);
                        if (Sel == 1)
                        {
                            filterExpression = "名称 <> '*' AND 名称 <> '!' AND 配線設計_登録ID = '" + num + "' AND 配線設計_登録ID <> '0' AND 方向 = 1";
                        }
                        else
                        {
                            filterExpression = "名称 <> '*' AND 名称 <> '!' AND 配線設計_登録ID = '" + num + "'  AND 配線設計_登録ID <> '0' AND 方向 = 0";
                        }
                        dv.RowFilter = filterExpression;
                        int portRow = 0;
                        while (portRow < dv.Count)
                        {
                            if (Sel == 1)
                            {
                                // Column 11 is the terminal name and column 18 its MYNO. A link
                                // points at this terminal by holding that MYNO in OPTION3_STR.
                                setName = dv[portRow][11].ToString();
                                layer = meisyo;
                                inMyNo = dv[portRow][18].ToString();
                                filterExpression = "名称 <> '!' AND 名称 <> '*' AND OPTION3_STR = '" + inMyNo.Replace("'", "''") + "' AND 配線設計_登録ID = '0'";
                                // Sel 1 reloads dv2 through DataBase_Search, replacing the view
                                // that was passed in, and then applies the same expression as its
                                // RowFilter.
                                if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filterExpression, ref dv2) == 0)
                                {
                                    return 1;
                                }
                                dv2.RowFilter = filterExpression;
                                int linkRow = 0;
                                while (linkRow < dv2.Count)
                                {
                                    // Column 14 is the far terminal's MYNO. dv3 is narrowed to
                                    // that terminal before the check so its first row can be read
                                    // below.
                                    int partnerMyNo = Convert.ToInt32(dv2[linkRow][14]);
                                    filterExpression = " 名称 <> '!' AND 名称 <> '*' AND MYNO = " + partnerMyNo + " AND 配線設計_登録ID <> '0'";
                                    dv3.RowFilter = filterExpression;
                                    // Only links that pass MyNoYukoChk add a row. That row takes
                                    // this device and terminal as its input side.
                                    if (Program.cMainLib.MyNoYukoChk((uint) partnerMyNo, Tdv, Hdv) != 0)
                                    {
                                        dGv1.Rows.Add();
                                        dGv1["装置名称in", m_Row].Value = layer;
                                        dGv1["端子名称in", m_Row].Value = setName;
                                        dGv1["入力端子MYNO", m_Row].Value = inMyNo;
                                        Set_BkColor(1, m_InPColor, m_Row);
                                        if (dv3.Count != 0)
                                        {
                                            // Column 1 of the far terminal row is its device ID.
                                            // It is used to refilter Tdv and read the device name
                                            // shown on the output side, and Tdv stays filtered to
                                            // that device afterwards.
                                            num = Convert.ToInt32(dv3[0][1]);
                                            filterExpression = "RFIO装置登録ID = " + num.ToString();
                                            Tdv.RowFilter = filterExpression;
                                            deviceName = Tdv[0]["名称"].ToString();
                                            partnerDevice = deviceName;
                                            partnerTerminal = dv3[0]["端子名称"].ToString();
                                            partnerDirection = dv3[0][9].ToString();
                                            dGv1["装置名称out", m_Row].Value = partnerDevice;
                                            dGv1["端子名称out", m_Row].Value = partnerTerminal;
                                            dGv1["出力端子MYNO", m_Row].Value = partnerMyNo;
                                            int para0 = Convert.ToInt32(dv2[linkRow][12]);
                                            int para1 = Convert.ToInt32(dv2[linkRow][13]);
                                            int opt0 = Convert.ToInt32(dv2[linkRow][15]);
                                            int opt1 = Convert.ToInt32(dv2[linkRow][16]);
                                            dGv1["PARA0", m_Row].Value = para0.ToString();
                                            dGv1["PARA1", m_Row].Value = para1.ToString();
                                            dGv1["OPT0", m_Row].Value = opt0.ToString();
                                            dGv1["OPT1", m_Row].Value = opt1.ToString();
                                            dGv1["MYNO", m_Row].Value = Convert.ToString(dv2[linkRow][18]);
                                            // A far terminal whose column 9 is "1" is coloured
                                            // like an input and passed as mode 1. Otherwise it
                                            // gets the output colour and mode 0.
                                            if (partnerDirection == "1")
                                            {
                                                Program.cMainLib.FEvent_Haisen_Set_Property(1, m_Row, para0, para1, opt0, opt1, ref dGv1);
                                                Set_BkColor(0, m_InPColor, m_Row);
                                            }
                                            else
                                            {
                                                Program.cMainLib.FEvent_Haisen_Set_Property(0, m_Row, para0, para1, opt0, opt1, ref dGv1);
                                                Set_BkColor(0, m_OutPColor, m_Row);
                                            }
                                            Program.cMainLib.番号セット(m_Row, layer, setName, partnerDevice, partnerTerminal, ref dGv1, dgv_配線登録);
                                            m_Row++;
                                        }
                                    }
                                    linkRow++;
                                }
                                // A terminal with no link still gets one row with only its input
                                // side, so unconnected terminals still appear. Here the displayed
                                // device name comes from Tdv by column 1 of the terminal row,
                                // while 番号セット still receives meisyo.
                                if (dv2.Count == 0)
                                {
                                    dGv1.Rows.Add();
                                    num = Convert.ToInt32(dv[portRow][1]);
                                    filterExpression = "RFIO装置登録ID = " + num.ToString();
                                    Tdv.RowFilter = filterExpression;
                                    deviceName = Tdv[0]["名称"].ToString();
                                    dGv1["装置名称in", m_Row].Value = deviceName;
                                    dGv1["端子名称in", m_Row].Value = setName;
                                    dGv1["入力端子MYNO", m_Row].Value = inMyNo;
                                    Set_BkColor(1, m_InPColor, m_Row);
                                    Program.cMainLib.番号セット(m_Row, layer, setName, "", "", ref dGv1, dgv_配線登録);
                                    m_Row++;
                                }
                            }
                            else if (Sel == 2)
                            {
                                setName = dv[portRow][11].ToString();
                                layer = meisyo;
                                num = Convert.ToInt32(dv[portRow][18]);
                                // Sel 2 only refilters the dv2 passed in. Links match when 相手端子
                                // equals this terminal's MYNO, and each link adds a row whose
                                // output side is this terminal.
                                filterExpression = " 名称 <> '*' AND 名称 <> '!' AND 相手端子 = " + num + " AND 配線設計_登録ID = '0'";
                                dv2.RowFilter = filterExpression;
                                int linkRow = 0;
                                while (linkRow < dv2.Count)
                                {
                                    dGv1.Rows.Add();
                                    dGv1["装置名称out", m_Row].Value = layer;
                                    dGv1["端子名称out", m_Row].Value = setName;
                                    dGv1["出力端子MYNO", m_Row].Value = Convert.ToInt32(dv[portRow][18]);
                                    Set_BkColor(0, m_OutPColor, m_Row);
                                    // The link's OPTION3_STR is the MYNO of the terminal at the
                                    // other end, which becomes the row's input side.
                                    num = Convert.ToInt32(dv2[linkRow]["OPTION3_STR"]);
                                    filterExpression = " 名称 <> '!' AND 名称 <> '*' AND MYNO = " + num + " AND 配線設計_登録ID <> '0'";
                                    dv3.RowFilter = filterExpression;
                                    // No MyNoYukoChk is applied on this path. If the input
                                    // terminal is not found, the row keeps only its output side
                                    // and 番号セット gets blank input names.
                                    if (dv3.Count != 0)
                                    {
                                        num = Convert.ToInt32(dv3[0][1]);
                                        filterExpression = "RFIO装置登録ID = " + num.ToString();
                                        Tdv.RowFilter = filterExpression;
                                        deviceName = Tdv[0]["名称"].ToString();
                                        partnerDevice = deviceName;
                                        partnerTerminal = dv3[0][11].ToString();
                                        dGv1["装置名称in", m_Row].Value = deviceName;
                                        dGv1["端子名称in", m_Row].Value = partnerTerminal;
                                        dGv1["入力端子MYNO", m_Row].Value = Convert.ToInt32(dv3[0][18]);
                                        Set_BkColor(1, m_InPColor, m_Row);
                                        Program.cMainLib.番号セット(m_Row, partnerDevice, partnerTerminal, layer, setName, ref dGv1, dgv_配線登録);
                                        int para0 = Convert.ToInt32(dv2[linkRow][12]);
                                        int para1 = Convert.ToInt32(dv2[linkRow][13]);
                                        int opt0 = Convert.ToInt32(dv2[linkRow][15]);
                                        int opt1 = Convert.ToInt32(dv2[linkRow][16]);
                                        dGv1["PARA0", m_Row].Value = para0.ToString();
                                        dGv1["PARA1", m_Row].Value = para1.ToString();
                                        dGv1["OPT0", m_Row].Value = opt0.ToString();
                                        dGv1["OPT1", m_Row].Value = opt1.ToString();
                                        dGv1["MYNO", m_Row].Value = Convert.ToString(dv2[linkRow][18]);
                                        // On the Sel 2 path, FEvent_Haisen_Set_Property always
                                        // receives mode 0.
                                        Program.cMainLib.FEvent_Haisen_Set_Property(0, m_Row, para0, para1, opt0, opt1, ref dGv1);
                                        m_Row++;
                                    }
                                    else
                                    {
                                        Program.cMainLib.番号セット(m_Row, "", "", layer, setName, ref dGv1, dgv_配線登録);
                                        m_Row++;
                                    }
                                    linkRow++;
                                }
                                // With no links the loop body never ran, so num still holds this
                                // terminal's MYNO from column 18. For example, a terminal with
                                // MYNO 40 and no links gets one row with 出力端子MYNO 40.
                                if (dv2.Count == 0)
                                {
                                    dGv1.Rows.Add();
                                    dGv1["装置名称out", m_Row].Value = layer;
                                    dGv1["端子名称out", m_Row].Value = setName;
                                    dGv1["出力端子MYNO", m_Row].Value = num;
                                    Set_BkColor(0, m_OutPColor, m_Row);
                                    Program.cMainLib.番号セット(m_Row, "", "", layer, setName, ref dGv1, dgv_配線登録);
                                    m_Row++;
                                }
                            }
                            portRow++;
                        }
                        break;

                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached both after success and after a caught exception, so the return value does
            // not tell whether rows were written.
            return 1;
        }

        /// <summary>
        /// Appends grid rows for terminals with 方向=1 whose MYNO lies in the block of eight from
        /// _TopMyNo to _TopMyNo + 7; with _TopMyNo 16 that is MYNO 16 to 23. Each such terminal
        /// gets one row per link whose OPTION3_STR matches its MYNO, or a single input-only row
        /// when it has none. All four views are refiltered in place, and 1 is returned in every
        /// case, including after an exception.
        /// </summary>
        private int Disp3Sub(int _TopMyNo, DataView _Torokudv, DataView _Sekkeidv1, DataView _Sekkeidv2, DataView _Sekkeidv3)
        {
            int count = 0;
            string filterExpression = "";
            string partnerDirection = "";
            string partnerTerminal = "";
            string inTerminal = "";
            string partnerDevice = "";
            string inDevice = "";
            string deviceName = "";
            try
            {
                DataGridView view = new DataGridView();
                Program.cDBOpretion.MakeDataGridViewColums("配線設計_設定", ref view);
                view.Rows.Add();
                // string.Concat joins the numeric bounds into the text, for example "MYNO >= 16
                // AND MYNO <= 23", so both ends are included.
                filterExpression = string.Concat(new object[] { "配線設計_登録ID <> 0 AND MYNO >= ", _TopMyNo, " AND MYNO <= ", _TopMyNo + 7, " AND 方向=1" });
                _Sekkeidv1.RowFilter = filterExpression;
                for (int i = 0; i < _Sekkeidv1.Count; i++)
                {
                    // Column 11 is the terminal name and column 1 its device ID, which is used to
                    // refilter _Torokudv for the device name.
                    inTerminal = _Sekkeidv1[i][11].ToString();
                    count = Convert.ToInt32(_Sekkeidv1[i][1]);
                    filterExpression = "RFIO装置登録ID = " + count.ToString();
                    _Torokudv.RowFilter = filterExpression;
                    inDevice = _Torokudv[0]["名称"].ToString();
                    uint inMyNo = Convert.ToUInt32(_Sekkeidv1[i][18]);
                    // Links are rows with 配線設計_登録ID '0'. Here those with 型名 '*' are excluded,
                    // whereas Disp2Sub excludes by 名称.
                    filterExpression = "OPTION3_STR = " + inMyNo + " AND 配線設計_登録ID = '0' AND 型名 <> '*'";
                    _Sekkeidv2.RowFilter = filterExpression;
                    for (int j = 0; j < _Sekkeidv2.Count; j++)
                    {
                        // Column 14 of the link is the far terminal's MYNO. Unlike Disp2Sub, no
                        // MyNoYukoChk is applied before the row is added.
                        int partnerMyNo = Convert.ToInt32(_Sekkeidv2[j][14]);
                        filterExpression = " 名称 <> '!' AND 名称 <> '*' AND MYNO = " + partnerMyNo + " AND 配線設計_登録ID <> '0'";
                        _Sekkeidv3.RowFilter = filterExpression;
                        dGv1.Rows.Add();
                        dGv1["装置名称in", m_Row].Value = inDevice;
                        dGv1["端子名称in", m_Row].Value = inTerminal;
                        dGv1["入力端子MYNO", m_Row].Value = inMyNo;
                        Set_BkColor(1, m_InPColor, m_Row);
                        if (_Sekkeidv3.Count != 0)
                        {
                            count = Convert.ToInt32(_Sekkeidv3[0][1]);
                            filterExpression = "RFIO装置登録ID = " + count.ToString();
                            _Torokudv.RowFilter = filterExpression;
                            // _Torokudv is refiltered to the far device here. inDevice, the input
                            // device name, was read earlier, so it is not affected.
                            deviceName = _Torokudv[0]["名称"].ToString();
                            partnerDevice = deviceName;
                            partnerTerminal = _Sekkeidv3[0]["端子名称"].ToString();
                            partnerDirection = _Sekkeidv3[0][9].ToString();
                            dGv1["装置名称out", m_Row].Value = partnerDevice;
                            dGv1["端子名称out", m_Row].Value = partnerTerminal;
                            dGv1["出力端子MYNO", m_Row].Value = partnerMyNo;
                            int para0 = Convert.ToInt32(_Sekkeidv2[j][12]);
                            int para1 = Convert.ToInt32(_Sekkeidv2[j][13]);
                            int opt0 = Convert.ToInt32(_Sekkeidv2[j][15]);
                            int opt1 = Convert.ToInt32(_Sekkeidv2[j][16]);
                            dGv1["PARA0", m_Row].Value = para0.ToString();
                            dGv1["PARA1", m_Row].Value = para1.ToString();
                            dGv1["OPT0", m_Row].Value = opt0.ToString();
                            dGv1["OPT1", m_Row].Value = opt1.ToString();
                            dGv1["MYNO", m_Row].Value = Convert.ToString(_Sekkeidv2[j][18]);
                            // Column 9 of the far terminal decides colour and mode as in Disp2Sub:
                            // "1" gives the input colour and mode 1, anything else the output
                            // colour and mode 0.
                            if (partnerDirection == "1")
                            {
                                Program.cMainLib.FEvent_Haisen_Set_Property(1, m_Row, para0, para1, opt0, opt1, ref dGv1);
                                Set_BkColor(0, m_InPColor, m_Row);
                            }
                            else
                            {
                                Program.cMainLib.FEvent_Haisen_Set_Property(0, m_Row, para0, para1, opt0, opt1, ref dGv1);
                                Set_BkColor(0, m_OutPColor, m_Row);
                            }
                            // 番号セット receives both ends' names, input device first, only after all
                            // cells of the row are filled.
                            Program.cMainLib.番号セット(m_Row, inDevice, inTerminal, partnerDevice, partnerTerminal, ref dGv1, dgv_配線登録);
                            m_Row++;
                        }
                    }
                    // A terminal with no links still gets one row with only its input side filled.
                    if (_Sekkeidv2.Count == 0)
                    {
                        dGv1.Rows.Add();
                        count = Convert.ToInt32(_Sekkeidv1[i][1]);
                        filterExpression = "RFIO装置登録ID = " + count.ToString();
                        _Torokudv.RowFilter = filterExpression;
                        deviceName = _Torokudv[0]["名称"].ToString();
                        dGv1["装置名称in", m_Row].Value = deviceName;
                        dGv1["端子名称in", m_Row].Value = inTerminal;
                        dGv1["入力端子MYNO", m_Row].Value = inMyNo;
                        Set_BkColor(1, m_InPColor, m_Row);
                        Program.cMainLib.番号セット(m_Row, inDevice, inTerminal, "", "", ref dGv1, dgv_配線登録);
                        m_Row++;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return 1;
        }

        /// <summary>
        /// Scans dgv_配線設定, the grid DispGrd fills with GetDataGrdiView, for the first row whose
        /// column 0 equals No. Its columns 3, 11 and 9 are returned as SName, TName and Attr. When
        /// no row matches, all three come back as a single space, so callers never receive an empty
        /// string.
        /// </summary>
        private void SearchNo2Name(int No, ref string SName, ref string TName, ref string Attr)
        {
            string tanshiName = " ";
            string soutiName = " ";
            string attrStr = " ";
            int index = 0;
            while (index < dgv_配線設定.Rows.Count)
            {
                int id = Convert.ToInt32(dgv_配線設定[0, index].Value);
                if (id == No)
                {
                    soutiName = dgv_配線設定[3, index].Value.ToString();
                    tanshiName = dgv_配線設定[11, index].Value.ToString();
                    attrStr = dgv_配線設定[9, index].Value.ToString();
                    break;
                }
                index++;
            }
            SName = soutiName;
            TName = tanshiName;
            Attr = attrStr;
        }

        /// <summary>
        /// Blanks every row of dGv1 without removing any. Text cells become "", number cells 0, and
        /// 入力信号検知方向 the 空白 resource. The ten in/out name and number cells go back to
        /// SystemColors.Window. The empty 装置名称in is what Dgv1_Delete_Set uses to find the end of
        /// the filled rows.
        /// </summary>
        private void ClrGrd()
        {
            try
            {
                for (int i = 0; i < dGv1.Rows.Count; i++)
                {
                    dGv1["装置名称in", i].Value = "";
                    dGv1["端子名称in", i].Value = "";
                    dGv1["InSno", i].Value = "";
                    dGv1["InTno", i].Value = "";
                    dGv1["InFullNo", i].Value = "";
                    dGv1["装置名称out", i].Value = "";
                    dGv1["端子名称out", i].Value = "";
                    dGv1["OutSno", i].Value = "";
                    dGv1["OutTno", i].Value = "";
                    dGv1["OutFullNo", i].Value = "";
                    dGv1["ID", i].Value = "";
                    dGv1["入力端子MYNO", i].Value = 0;
                    dGv1["出力端子MYNO", i].Value = 0;
                    dGv1["PARA0", i].Value = 0;
                    dGv1["PARA1", i].Value = 0;
                    dGv1["OPT0", i].Value = "";
                    dGv1["OPT1", i].Value = "";
                    dGv1["入力信号検知方向", i].Value = Resources.空白;
                    dGv1["変化設定", i].Value = "";
                    dGv1["動作設定", i].Value = "";
                    dGv1["禁止設定", i].Value = "";
                    dGv1["パターン", i].Value = "";
                    dGv1["装置名称in", i].Style.BackColor = SystemColors.Window;
                    dGv1["端子名称in", i].Style.BackColor = SystemColors.Window;
                    dGv1["InSno", i].Style.BackColor = SystemColors.Window;
                    dGv1["InTno", i].Style.BackColor = SystemColors.Window;
                    dGv1["InFullNo", i].Style.BackColor = SystemColors.Window;
                    dGv1["装置名称out", i].Style.BackColor = SystemColors.Window;
                    dGv1["端子名称out", i].Style.BackColor = SystemColors.Window;
                    dGv1["OutSno", i].Style.BackColor = SystemColors.Window;
                    dGv1["OutTno", i].Style.BackColor = SystemColors.Window;
                    dGv1["OutFullNo", i].Style.BackColor = SystemColors.Window;
                }
                // textBox3 is what Rb1_CheckedChanged passes to DispGrd2, so until a terminal is
                // shown again that call receives 未選択.
                textBox3.Text = "未選択";
                textBox4.Text = "未選択";
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// While m_DisTreeMove is 1, the selection always goes ahead without calling the shared
        /// handler; otherwise FEVent_TreeBeforeSelect decides on e.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_DisTreeMove == 1)
            {
                e.Cancel = false;
            }
            else
            {
                Program.cMainLib.FEVent_TreeBeforeSelect(treeView1, sender, e);
            }
        }

        /// <summary>
        /// Serves more than one radio button. Unchecking also raises CheckedChanged, so only the
        /// button becoming checked acts. Rb2 sets m_IO_Sel to 0 and Rb3 to 1, while any other
        /// button leaves it unchanged. In every case the grid is rebuilt with MakeDgv1(1) and
        /// DispGrd2, and then focus returns to treeView1.
        /// </summary>
        private void Rb1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton) sender;
            if (button.Checked)
            {
                if (button == Rb2)
                {
                    m_IO_Sel = 0;
                }
                else if (button == Rb3)
                {
                    m_IO_Sel = 1;
                }
                MakeDgv1(1);
                DispGrd2(m_dGvLev, textBox3.Text);
                treeView1.Focus();
            }
        }

        /// <summary>
        /// Does nothing on selection; the tree logic in this part is in treeView1_BeforeSelect.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void dGv1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
    }
}
