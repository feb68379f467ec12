/*
 * Wraps the form object held in Program.cFormDB so callers can read, search, add, overwrite and
 * clear tables by table name, copying values between DataView and DataGridView by column position.
 * It also creates or opens the Access database. DataBase_Create either builds a new file from an
 * embedded template or copies an existing file to a "Tmp"-prefixed working file. In both cases it
 * points Properties.Settings.Default.MasterConnectionString at the new file and replaces
 * Program.cFormDB. A new database is filled in memory: grid columns come from the database schema,
 * rows come from Program.cDef.m_TrkData and m_TrkDir, and each grid is then written with
 * DataBase_Override. Most methods return 1 on success and 0 on failure, and log caught exceptions
 * through Program.cDebugTools.OutputError.
 */
using System;
using RFIO_V100.Forms;

namespace RFIO_V100.Class
{
    class Class_DB_Operation
    {

        /// <summary>
        /// データベースから情報を取得を行う：全体
        /// </summary>
        /// <returns></returns>
        public int DataBase_TableDataRead()
        {
            int result;
            // Form_DB's status is passed through unchanged, and there is no try block here, so an
            // exception from the form reaches the caller.
            result = Program.cFormDB.TableDataRead(); /* 情報の取得 */
            return result;
        }

        /// <summary>
        /// テーブルデータ数を取得
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public int DataBase_GetTableRowCount(string strTableName)
        {
            // As with DataBase_TableDataRead, any exception from Event_GetTableRowCount propagates
            // to the caller.
            int iResult = Program.cFormDB.Event_GetTableRowCount(strTableName);
            return iResult;
        }

        /// <summary>
        /// DataBaseから検索を行う：dgvforecordsへ結果を格納する
        /// </summary>
        public int DataBase_Search(string strTableName, string strCondition, ref System.Windows.Forms.DataGridView dgvRecords)
        {
            int result = 1;
            System.Data.DataView dv = null;
            try
            {
                /* テーブルを開く */
                if (strTableName == "配線設計_登録")					/* 配線設計_登録テーブル */
                {
                    // Each known table name is routed to that table's own search method, which
                    // fills dv through ref; the name must match exactly.
                    result = Program.cFormDB.配線設計_登録_SearchString(strCondition, ref dv);
                }
                else if (strTableName == "配線設計_設定")				/* 配線設計_設定テーブル */
                {
                    result = Program.cFormDB.配線設計_設定_SearchString(strCondition, ref dv);
                }
                else if (strTableName == "パターン_登録")				/* パターン_登録テーブル */
                {
                    result = Program.cFormDB.パターン_登録_SearchString(strCondition, ref dv);
                }
                else if (strTableName == "無線装置型番")				/* 無線装置型番テーブル */
                {
                    result = Program.cFormDB.無線装置型番_SearchString(strCondition, ref dv);
                }
                else if (strTableName == "プロジェクト情報")				/* プロジェクト情報テーブル */
                {
                    result = Program.cFormDB.プロジェクト情報_SearchString(strCondition, ref dv);
                }
                else
                {
                    // An unrecognised table name, including "設定判断", yields 0 and leaves the grid
                    // untouched because of the early return below.
                    result = 0;
                }

                // Any status other than 1 returns before dv is read, so the grid keeps its
                // previous rows on failure.
                if (result != 1)
                {
                    return result;
                }

                /* 行、行(Count)、列数を取得 */
                int iRowsCounts = dv.Count;
                // The column count comes from the underlying table, not from the grid, so the
                // inner loop may run past the grid's columns.
                int iColumsCounts = dv.Table.Columns.Count;
                // The grid's own column count limits which table columns are copied.
                int iColumsCounts2 = dgvRecords.ColumnCount;
                // Old rows are removed first so that the row added on pass rowCnt has index
                // rowCnt.
                dgvRecords.Rows.Clear();

                /* DGVへ値を格納 */
                for (int rowCnt = 0; rowCnt < iRowsCounts; rowCnt++)
                {
                    dgvRecords.Rows.Add();

                    for (int colCnt = 0; colCnt < iColumsCounts; colCnt++)
                    {
                        // Example: a 12-column table and a 10-column grid copy columns 0 to 9 and
                        // silently skip 10 and 11.
                        if (iColumsCounts2 > colCnt)
                        {
                            // Values are copied by position, so the grid's column order must match
                            // the table's column order.
                            dgvRecords.Rows[rowCnt].Cells[colCnt].Value = dv[rowCnt][colCnt];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception part-way through leaves the rows already copied in the grid, and
                // the method returns 0.
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// DataBaseから検索を行う：DataViewへ結果を格納する
        /// </summary>
        public int DataBase_Search(string strTableName, string strCondition, ref System.Data.DataView dvRecords)
        {
            int result = 1;
            try
            {
                /* テーブルを開く */
                if (strTableName == "配線設計_登録")					/* 配線設計_登録テーブル */
                {
                    // This overload hands the caller's DataView straight to the table search
                    // through ref. It has no "プロジェクト情報" branch, so that name returns 0 here even
                    // though the grid overload accepts it.
                    result = Program.cFormDB.配線設計_登録_SearchString(strCondition, ref dvRecords);
                }
                else if (strTableName == "配線設計_設定")				/* 配線設計_設定テーブル */
                {
                    result = Program.cFormDB.配線設計_設定_SearchString(strCondition, ref dvRecords);
                }
                else if (strTableName == "パターン_登録")				/* パターン_登録テーブル */
                {
                    result = Program.cFormDB.パターン_登録_SearchString(strCondition, ref dvRecords);
                }
                else if (strTableName == "無線装置型番")                /* 無線装置型番テーブル */
                {
                    result = Program.cFormDB.無線装置型番_SearchString(strCondition, ref dvRecords);
                }
                else
                {
                    // An unknown table name returns 0 without touching dvRecords.
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// DataBaseへの書き込み主に画面に表示するDataGridViewの内容を書き込む
        /// </summary>
        public int DataBase_Write(string strTableName, System.Windows.Forms.DataGridView dgvData, int iStartIndex, int iRows)
        {
            int result = 1;
            try
            {
                // Grid rows iStartIndex to iStartIndex+iRows-1 are added one at a time. For
                // example, a start of 5 and a count of 3 add rows 5, 6 and 7. A count of 0 adds
                // nothing and returns 1.
                for (int i = 0; i < iRows; i++)
                {
                    int iResult = Program.cFormDB.EventAdd(strTableName, dgvData, iStartIndex + i);
                    // result keeps the last row's status. The first 0 stops the loop, and rows
                    // added before it stay in the table.
                    result = iResult;
                    if (iResult == 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// DataBaseへの上書き込み
        /// </summary>
        public int DataBase_Override(string strTableName, System.Windows.Forms.DataGridView dgvData, int iStartIndex, int iRows, int DataBase_StartIndex = 0)
        {
            int result = 1;
            try
            {
                // Unlike DataBase_Write, the whole range goes to Form_DB in one call, and
                // DataBase_StartIndex is passed through as given.
                result = Program.cFormDB.Event_Override(strTableName, dgvData, iStartIndex, iRows, DataBase_StartIndex);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// DataBaseのクリア
        /// </summary>
        public int DataBase_TableDataClear(string strTableName)
        {
            int result = 1;
            try
            {
                // Clearing is delegated entirely to Form_DB; its status, or 0 after an exception,
                // is returned.
                result = Program.cFormDB.Event_TableClear(strTableName);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// DataBaseの取得
        /// </summary>
        public System.Data.DataView GetDataView(string TabeNameStr)
        {
            System.Data.DataView dataView;
            // There is no exception handling here; callers in this class test the result for null
            // before using it.
            dataView = Program.cFormDB.GetDataView(TabeNameStr);
            return dataView;
        }
        public int GetDataGrdiView(string TabeNameStr, ref System.Windows.Forms.DataGridView _dgv)
        {
            int result = 1;
            try
            {
                System.Data.DataView dtView;
                dtView = Program.cFormDB.GetDataView(TabeNameStr);
                // The grid is cleared before the null test, so a null view leaves an empty grid
                // while still returning 1.
                _dgv.Rows.Clear();

                if (dtView != null)
                {
                    int dgvColumnCnt = _dgv.Columns.Count;

                    int dtViewRowCnt = dtView.Count;
                    int dtViewColumnCnt = dtView.Table.Columns.Count;

                    // The copy width is capped at the smaller column count. For example, an
                    // 8-column grid and a 10-column table copy columns 0 to 7.
                    if (dgvColumnCnt < dtViewColumnCnt)
                    {
                        dtViewColumnCnt = dgvColumnCnt;
                    }

                    int i = 0;
                    while (i < dtViewRowCnt)
                    {
                        _dgv.Rows.Add();
                        int colCnt = 0;
                        while (colCnt < dtViewColumnCnt)
                        {
                            // The copy is positional, as in DataBase_Search; this relies on the
                            // grid columns following the table's order.
                            _dgv.Rows[i].Cells[colCnt].Value = dtView[i][colCnt];
                            ++colCnt;
                        }
                        i = i + 1;
                    }

                    // The listed tables are sorted ascending by MYNO after filling, and other
                    // names keep the view's order. The grid needs a column named MYNO; otherwise
                    // Sort throws, the catch returns 0 and the copied rows stay in the grid.
                    if (TabeNameStr == "パターン_登録")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (TabeNameStr == "プロジェクト情報")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (TabeNameStr == "設定判断")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (TabeNameStr == "配線設計_設定")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (TabeNameStr == "配線設計_登録")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (TabeNameStr == "無線装置型番")
                    {
                        _dgv.Sort(_dgv.Columns["MYNO"], System.ComponentModel.ListSortDirection.Ascending);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Accessデータベースの新規作成を行う
        /// </summary>
        public int DataBase_Create(ref string DirectoryStr, ref string DataBaseFileNameStr)
        {
            int result = 1;
            try
            {
                // An empty or null directory becomes the current working directory, which is
                // written back through ref so the caller sees the path used.
                if(DirectoryStr == null || DirectoryStr == "")
                {
                    DirectoryStr = System.IO.Directory.GetCurrentDirectory();
                }

                /* ディレクトリの存在を確認 */
                if (System.IO.Directory.Exists(DirectoryStr) == false)
                {
                    // A missing directory is reported in a dialog and stops the method with 0
                    // before any file is touched.
                    System.Windows.Forms.MessageBox.Show(DirectoryStr + " ：ディレクトリにアクセスできません。", "メッセージ",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return 0;
                }

                /* データベースの作成 */
                if ((DataBaseFileNameStr == null || DataBaseFileNameStr == ""))
                {
                    // An empty file name means "make a new database". DataBase_NewCreate writes
                    // the generated file name back through ref.
                    result = DataBase_NewCreate(ref DirectoryStr,ref DataBaseFileNameStr);
                    return result;
                }

                /* TMPファイル名作成 */
                string strFileName;
                if (DirectoryStr == "" || DirectoryStr == null)
                {
                    strFileName = DataBaseFileNameStr;
                }
                else
                {
                    // The full path is joined with a backslash, so DirectoryStr should not already
                    // end in one.
                    strFileName = DirectoryStr + @"\" + DataBaseFileNameStr;
                }

                // A named file that does not exist is reported and 0 is returned, leaving
                // Program.cFormDB unchanged.
                if (System.IO.File.Exists(strFileName) == false)
                {
                    System.Windows.Forms.MessageBox.Show("前回使ったプロジェクトファイルが開けませんでした。", "メッセージ",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return 0;
                }

                // Opening works on a copy of the file, not on the file itself; see DataBase_Open.
                result = DataBase_Open(DirectoryStr, DataBaseFileNameStr);

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Fills the registration grid from Program.cDef.m_TrkData and then expands each registered
        /// row into port rows in the settings grid. EquipNo starts at 1 and Myno at 0, and both are
        /// advanced by every add call through ref.
        /// </summary>
        int New_NewCreate(ref System.Windows.Forms.DataGridView dgv1_設計登録, ref System.Windows.Forms.DataGridView dgv2_設計設定)
        {
            int OverFlg;
            int Myno;
            int i;
            int EquipNo = 1;

            int ret = 0;
            try
            {
                /* RFIO端末を登録 */
                Myno = 0;
                OverFlg = 0;
                // m_TrkData row 0 is always added first, as grid row 0. Its result is not counted
                // in ret.
                DataBase_Equipment1_Add(dgv1_設計登録, 0, ref Myno, ref EquipNo, ref OverFlg, 1);		/* RF-IOを登録  */

                i = 1;
                // Later rows are added while column 0 is not empty. Row 60 is still processed
                // before the break, so at most 60 rows follow row 0.
                while (Program.cDef.m_TrkData[i, 0] != "")
                {
                    if (DataBase_Equipment1_Add(dgv1_設計登録, i, ref Myno, ref EquipNo, ref OverFlg, 1) == 1)	/* RF端末を登録 */
                    {
                        ret++;
                    }
                    if (i == 60)
                    {
                        break;
                    }

                    i = i + 1;
                }
                /* RF端末の分を追加して配線設計_設定に登録 */
                ret++;

                // ret is the count of successful adds plus one for row 0. For example, filled rows
                // 1 to 3 give ret 3+1 = 4, and settings are built for grid rows 0 to 3. Once the
                // shared overflow flag is set, every later add removes its row and returns 0, so
                // ret stops growing.
                for (i = 0; i < ret; i++)
                {
                    DataBase_Equipment2_Add(dgv1_設計登録, dgv2_設計設定, i, 0);					/* 配線設計_設定に登録      */
                }
                return 1;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return 0;
            }
        }

        public int DataBase_Equipment1_Add(System.Windows.Forms.DataGridView dgv1_設計登録, int TrkNo, ref int Myno, ref int EquipNo, ref int _OvrFlg, int _Mode)
        {
            int iTrkNo = 0;
            int irow = 0;

            try
            {
                iTrkNo = TrkNo;
                dgv1_設計登録.Rows.Add();
                // Count-1 is the new row only because MakeDataGridViewColums turns off
                // AllowUserToAddRows; otherwise the last row would be the empty input row.
                irow = dgv1_設計登録.Rows.Count - 1;

                // The ID is stored and then incremented through ref, so successive calls number
                // devices 1, 2, 3 and so on.
                dgv1_設計登録.Rows[irow].Cells["RFIO装置登録ID"].Value = EquipNo;
                EquipNo = EquipNo + 1;
                dgv1_設計登録.Rows[irow].Cells["型名"].Value = Program.cDef.m_TrkData[iTrkNo, 2];
                dgv1_設計登録.Rows[irow].Cells["名称"].Value = Program.cDef.m_TrkData[iTrkNo, 3];
                dgv1_設計登録.Rows[irow].Cells["無線ID_1CH"].Value = Program.cDef.m_TrkData[iTrkNo, 4];
                dgv1_設計登録.Rows[irow].Cells["無線ID_2CH"].Value = Program.cDef.m_TrkData[iTrkNo, 5];
                // Numeric columns are converted from the string table with Convert.ToUInt32, so a
                // non-numeric entry throws and ends up in the catch block.
                dgv1_設計登録.Rows[irow].Cells["Unit数"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 6]);
                dgv1_設計登録.Rows[irow].Cells["Slot数"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 7]);
                dgv1_設計登録.Rows[irow].Cells["Slot_データ"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 8]);

                // The test is on the grid row, not on TrkNo: only the first row in the grid gets
                // 種別 127 and its own 送信出力. DataBase_Equipment2_Add treats 127 as "read directions
                // from m_TrkDir row 0".
                if (irow == 0)					/* エキスパンダーだけ特別扱いの場合有り	*/
                {
                    dgv1_設計登録.Rows[irow].Cells["種別"].Value = 127;
                    dgv1_設計登録.Rows[irow].Cells["送信出力"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 10]);
                }
                else
                {
                    // Later rows get 種別 = grid row - 1 (row 1 gets 0, row 2 gets 1) and take 送信出力
                    // from m_TrkData row 0 rather than their own row.
                    dgv1_設計登録.Rows[irow].Cells["種別"].Value = irow - 1;
                    dgv1_設計登録.Rows[irow].Cells["送信出力"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[0, 10]);
                }
                dgv1_設計登録.Rows[irow].Cells["CH0ｃｈ"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 11]);
                dgv1_設計登録.Rows[irow].Cells["CH1ch"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 12]);
                dgv1_設計登録.Rows[irow].Cells["CH0宛先"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 13]);
                dgv1_設計登録.Rows[irow].Cells["CH1宛先"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 14]);
                dgv1_設計登録.Rows[irow].Cells["中継機経由"].Value = Convert.ToUInt32(Program.cDef.m_TrkData[iTrkNo, 15]);
                dgv1_設計登録.Rows[irow].Cells["中継機1ID"].Value = Program.cDef.m_TrkData[iTrkNo, 16];
                dgv1_設計登録.Rows[irow].Cells["中継機2ID"].Value = Program.cDef.m_TrkData[iTrkNo, 17];

                // MYNO follows the same store-then-increment pattern through ref, starting from
                // the caller's value.
                dgv1_設計登録.Rows[irow].Cells["MYNO"].Value = Myno;
                Myno = Myno + 1;

                dgv1_設計登録.Rows[irow].Cells["有無"].Value = 1;
                // 有無 is set to 1 before the check so that FEvent_PortLimmitChk sees a grid that
                // includes this row. A 0 from the check marks the row and latches the shared flag
                // to 1.
                if (Program.cMainLib.FEvent_PortLimmitChk(dgv1_設計登録, _Mode) == 0)
                {
                    dgv1_設計登録.Rows[irow].Cells["有無"].Value = 0;
                    if (_OvrFlg == 0)
                    {
                        _OvrFlg = 1;
                    }
                }

                dgv1_設計登録.Rows[irow].Cells["予備1"].Value = Program.cDef.m_TrkData[iTrkNo, 20];
                dgv1_設計登録.Rows[irow].Cells["予備2"].Value = Program.cDef.m_TrkData[iTrkNo, 21];
                dgv1_設計登録.Rows[irow].Cells["予備3"].Value = Program.cDef.m_TrkData[iTrkNo, 22];

                // The flag is shared through ref and never reset here. After the first failed
                // check, this row and every later row is removed and 0 is returned.
                if (_OvrFlg == 1)
                {
                    dgv1_設計登録.Rows.RemoveAt(irow);
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return 1;
            }
        }

        /// <summary>
        /// RFIOデータベースに装置情報を登録する　配線設計_設定
        /// </summary>
        public int DataBase_Equipment2_Add(System.Windows.Forms.DataGridView dgv1_設計登録, System.Windows.Forms.DataGridView dgv2_設計設定, int wp, int TrkDirOffset)
        {
            string strTypeName;
            int Type1, Type2;
            int nNo;
            uint Mask;
            uint SlotD;
            int Units, Slots;
            string strFlg;
            int Dirtype;
            int unitNo;
            int portNo;
            string BuzName;

            try
            {
                // Adds one settings row per port for registration row wp. For each unit and slot
                // whose bit is set in Slot_データ, it creates 8 port rows, numbered from 1 for unit,
                // slot and port.
                strTypeName = "";
                Type1 = 0;
                Type2 = 0;
                nNo = wp;
                Mask = 1;
                SlotD = 0;
                // ToString on an empty cell throws; the catch then reports the error and returns
                // 0.
                BuzName = dgv1_設計登録.Rows[nNo].Cells["名称"].Value.ToString();			/* 名称 */
                Units = Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["Unit数"].Value);		/* Unit数 */
                Slots = Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["Slot数"].Value);		/* Slot数 */
                // Rows whose 有無 is not 1 are tagged with "!" in the 型名 and 名称 cells of every port
                // row they produce.
                if (Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["有無"].Value) == 1)
                {
                    strFlg = "";
                }
                else
                {
                    strFlg = "!";
                }
                // A DBNull slot mask leaves SlotD at 0, so no slot passes the mask test and no
                // rows are added.
                if (!System.DBNull.Value.Equals(dgv1_設計登録.Rows[nNo].Cells["Slot_データ"].Value))
                {
                    SlotD = Convert.ToUInt32(dgv1_設計登録.Rows[nNo].Cells["Slot_データ"].Value);	/* SlotD */
                }
                Dirtype = Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["種別"].Value);
                strTypeName = dgv1_設計登録.Rows[nNo].Cells["型名"].Value.ToString();

                /* イニシアライザで検索 */
                if (Program.cIniFile.GetType2(strTypeName, ref Type1, ref Type2) == 0)
                {
                    // GetType2 supplies Type1 and Type2 for the type name. On failure, 0 is
                    // returned before any settings row is added.
                    System.Windows.Forms.MessageBox.Show("イニシャルファイルで検索エラーが発生しました。[" + strTypeName + "]", "エラーメッセージ",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return 0;
                }

                // If Units is 0 the loops never run, which also keeps the later division by Unit数
                // from being reached.
                for (unitNo = 0; unitNo < Units; unitNo++)					/* Unit-No分ループ */
                {
                    for (int slotNo = 0; slotNo < Slots; slotNo++)					/* Slot-No分ループ  */
                    {
                        // Mask walks one bit per slot across all units, so slot s of unit u tests
                        // bit u*Slots+s. For example, with 2 units, 3 slots and mask 0b101001,
                        // unit 0 slot 0, unit 1 slot 0 and unit 1 slot 2 pass, giving 24 rows.
                        if ((SlotD & Mask) != 0)										/* Slot-mask-ok?  */
                        {
                            for (portNo = 0; portNo < 8; portNo++)					/* Port-No分ループ  */
                            {
                                int wdir;
                                // The direction comes from m_TrkDir. The row is 0 for 種別 127,
                                // otherwise wp-TrkDirOffset; New_NewCreate passes an offset of 0,
                                // so grid row n reads row n.
                                if (Type2 == 8)								/* GIO8　0乗せスロットなし  */
                                {
                                    if (Dirtype == 127)					/* エキスパンダーは中身は1個128ポート  */
                                    {
                                        // For Type2 8 the column is unitNo*Slots+portNo and does
                                        // not depend on the slot. For example, unit 1, 4 slots and
                                        // port 3 give column 7.
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[0, unitNo * Slots + portNo]);
                                    }
                                    else
                                    {
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[nNo - TrkDirOffset, unitNo * Slots + portNo]);
                                    }
                                }
                                else if (Type2 == 16)						/* GIO16 0乗せスロットなし  */
                                {
                                    // For Type2 16 the column is slotNo*8+portNo. For example,
                                    // slot 2 and port 5 give column 21.
                                    if (Dirtype == 127)
                                    {
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[0, slotNo * 8 + portNo]);
                                    }
                                    else
                                    {
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[nNo - TrkDirOffset, slotNo * 8 + portNo]);
                                    }
                                }
                                else
                                {
                                    // For any other Type2, one column per slot,
                                    // unitNo*Slots+slotNo, gives the same direction to all 8 ports
                                    // of that slot.
                                    if (Dirtype == 127)
                                    {
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[0, unitNo * Slots + slotNo]);
                                    }
                                    else
                                    {
                                        wdir = Convert.ToInt32(Program.cDef.m_TrkDir[nNo - TrkDirOffset, unitNo * Slots + slotNo]);
                                    }
                                }

                                /* DataBaseに登録を行う */
                                dgv2_設計設定.Rows.Add();
                                int irow = dgv2_設計設定.Rows.Count - 1;
                                dgv2_設計設定.Rows[irow].Cells["配線設計_登録ID"].Value = dgv1_設計登録.Rows[nNo].Cells["RFIO装置登録ID"].Value;/* 登録ID      */
                                dgv2_設計設定.Rows[irow].Cells["型名"].Value = strFlg;		/* 型名        */
                                dgv2_設計設定.Rows[irow].Cells["名称"].Value = strFlg;		/* 名称        */
                                dgv2_設計設定.Rows[irow].Cells["無線ID_1CH"].Value = "0";		/* 無線ID_1CH  */
                                dgv2_設計設定.Rows[irow].Cells["無線ID_2CH"].Value = "0";		/* 無線ID_2CH  */
                                dgv2_設計設定.Rows[irow].Cells["Unit番号"].Value = unitNo + 1;/* Unit番号    */
                                dgv2_設計設定.Rows[irow].Cells["Slot番号"].Value = slotNo + 1;/* Slot番号    */
                                dgv2_設計設定.Rows[irow].Cells["Port番号"].Value = portNo + 1;/* Port番号    */
                                if (Type2 == 40)
                                {
                                    dgv2_設計設定.Rows[irow].Cells["方向"].Value = /* エキスパンダー対応 */wdir;/* 方向        */
                                }
                                else
                                {
                                    dgv2_設計設定.Rows[irow].Cells["方向"].Value = wdir;/* 方向        */
                                }
                                dgv2_設計設定.Rows[irow].Cells["初期値"].Value = "0";		/* 初期値      */

                                int iWk;
                                // A direction of 1 gives the terminal prefix "PI"; any other value
                                // gives "PO".
                                iWk = Convert.ToInt16(dgv2_設計設定.Rows[irow].Cells["方向"].Value);	/* 入力か出力を判定用 */
                                if (iWk == 1)
                                {
                                    BuzName = "PI";
                                }
                                else
                                {
                                    BuzName = "PO";
                                }

                                int Num1 = unitNo + 1;
                                int Num2 = slotNo + 1;
                                int Num3 = portNo + 1;
                                if (Num1 == 0)
                                {
                                    return 0;
                                }
                                else
                                {
                                    Num1 = Num1 - 1;
                                    Num2 = Num2 - 1;
                                    Num3 = Num3 - 1;
                                }
                                // The unit stride is 240 divided by the unit count, using integer
                                // division. For example, 2 units give 120 and 7 units give 34.
                                int Num4 = 240 / Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["Unit数"].Value);/* 計算にて求める（Unit数） */
                                int Nums = (Num1 * Num4) + (Num2 * 8) + Num3;
                                // The terminal number is unit*stride + slot*8 + port + 1, padded
                                // to 3 digits. With 2 units, unit 1, slot 2 and port 5 give
                                // 120+16+5+1 = 142, for example "PO142"; the first port of unit 0
                                // gives "…001".
                                Nums = Nums + 1;

                                Dirtype = Convert.ToInt32(dgv1_設計登録.Rows[nNo].Cells["種別"].Value);	/* 種別の取得（127はエキスパンダー127以外は方向信号となる） */

                                /* 装置ポートデータの作成 */
                                dgv2_設計設定.Rows[irow].Cells["端子名称"].Value = BuzName + Nums.ToString("D3"); /* 端子名称 */
                                dgv2_設計設定.Rows[irow].Cells["PARAM1"].Value = 0;							/* PARAM1  */
                                dgv2_設計設定.Rows[irow].Cells["PARAM2"].Value = 0;							/* PARAM2  */
                                dgv2_設計設定.Rows[irow].Cells["相手端子"].Value = 0;							/* 相手端子 */
                                dgv2_設計設定.Rows[irow].Cells["OPTION1_STR"].Value = "0";					/* 論理和   */
                                dgv2_設計設定.Rows[irow].Cells["OPTION2_STR"].Value = "0";					/* SignalID */
                                dgv2_設計設定.Rows[irow].Cells["OPTION3_STR"].Value = "0";					/* 同期の使用方法  */
                                // MYNO is the row's index in the settings grid. The grid
                                // accumulates across calls, so numbering continues from device to
                                // device.
                                dgv2_設計設定.Rows[irow].Cells["MYNO"].Value = irow;										/* 行数 */
                            }
                        }
                        // The mask is shifted for every slot, whether or not it was included.
                        // After 32 shifts the uint mask is 0, so positions past 31 are never
                        // included.
                        Mask = Mask << 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 新規作成を行う（RFIOデータベース作成時のみ使用
        /// </summary>
        private int DataBase_NewCreate(ref string DirectoryStr, ref string DataBaseFileNameStr)
        {
            // Builds a new database file named Tmp.accdb in the given directory, switches
            // Program.cFormDB to it, and fills its tables with default rows. The fixed name is
            // written back to the caller through ref.
            int result = 1;
            try
            {
                /* テンプレートアクセスデータファイル */
                DataBaseFileNameStr = "Tmp.accdb";
                // The template database bytes come from the embedded resource Master000.
                byte[] buf = Properties.Resources.Master000;

                /* TMPファイル名作成 */
                string strFileName;
                if (DirectoryStr == "" || DirectoryStr == null)
                {
                    strFileName = DataBaseFileNameStr;
                }
                else
                {
                    strFileName = DirectoryStr + @"\" + DataBaseFileNameStr;
                }

                /* ファイルをリソースからコピー */
                using (System.IO.FileStream stream = System.IO.File.Create(strFileName))
                {
                    // File.Create creates or truncates the file. The stream is closed before
                    // WriteAllBytes, which overwrites any existing Tmp.accdb in that directory.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
                System.IO.File.WriteAllBytes(strFileName, buf);

                /* Dataconnetor If 作成 */
                Properties.Settings.Default.MasterConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFileName;

                // The connection string now points at the new file. Any existing form is torn down
                // (AllDispose, then Dispose) and a new one is built and shown, so every later call
                // in this class works on the new file.
                if (Program.cFormDB == null)
                {
                    Program.cFormDB = new Form_DB(Properties.Settings.Default.MasterConnectionString);
                    Program.cFormDB.Show();
                }
                else
                {
                    Program.cFormDB.AllDispose();
                    Program.cFormDB.Dispose();
                    Program.cFormDB = null;
                    Program.cFormDB = new Form_DB(Properties.Settings.Default.MasterConnectionString);
                    Program.cFormDB.Show();
                }

                // The wait cursor is reset at the end of the method on both the normal path and
                // the outer exception path.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;        /* ウエイトカーソルにする    */

                /* DataGridViewの作成 */
                System.Windows.Forms.DataGridView dgv1_設計登録 = new System.Windows.Forms.DataGridView();
                // These grids are never shown; they only stage rows for DataBase_Override.
                System.Windows.Forms.DataGridView dgv2_設計設定 = new System.Windows.Forms.DataGridView();
                System.Windows.Forms.DataGridView dgv3_パターン登録 = new System.Windows.Forms.DataGridView();
                System.Windows.Forms.DataGridView dgv4_プロジェクト = new System.Windows.Forms.DataGridView();
                System.Windows.Forms.DataGridView dgv5_設定判断 = new System.Windows.Forms.DataGridView();

                /* テーブル情報作成 */
                MakeDataGridViewColums("配線設計_登録", ref dgv1_設計登録);
                // Columns are read from the new file's schema through Program.cFormDB, so this
                // must come after the form is rebuilt. The cell names used below must exist in the
                // template tables.
                MakeDataGridViewColums("配線設計_設定", ref dgv2_設計設定);
                MakeDataGridViewColums("パターン_登録", ref dgv3_パターン登録);
                MakeDataGridViewColums("プロジェクト情報", ref dgv4_プロジェクト);
                MakeDataGridViewColums("設定判断", ref dgv5_設定判断);

                /* 各テーブルの作成 */

                //RFIO端末を登録
                if (New_NewCreate(ref dgv1_設計登録, ref dgv2_設計設定) == 0)	/* RFIO端末を登録  */
                {
                    // Fills both design grids in memory; nothing is written to the database until
                    // the overrides below.
                    return 0;
                }

                //設計データへ登録を行う
                if (DataBase_Override("配線設計_登録", dgv1_設計登録, 0, dgv1_設計登録.Rows.Count, 0) == 0)
                {
                    // All registration rows are written starting at database index 0.
                    return 0;
                }

                //配線設計_設定へ登録を行う
                if (DataBase_Override("配線設計_設定", dgv2_設計設定, 0, dgv2_設計設定.Rows.Count, 0) == 0)
                {
                    // The settings rows produced by DataBase_Equipment2_Add are written the same
                    // way.
                    return 0;
                }

                // パターン登録作成
                try
                {
                    // Thirty default patterns are created with CODE 1 to 30 and MYNO 0 to 29.
                    // Indexing Rows[cnt] works because the grid starts empty and has no input row.
                    for (int cnt = 0; cnt < 30; cnt++)
                    {
                        dgv3_パターン登録.Rows.Add();
                        dgv3_パターン登録.Rows[cnt].Cells["GRP"].Value = 0;
                        dgv3_パターン登録.Rows[cnt].Cells["CODE"].Value = cnt + 1;
                        dgv3_パターン登録.Rows[cnt].Cells["TIME"].Value = 0;
                        dgv3_パターン登録.Rows[cnt].Cells["CYCLE"].Value = 1;
                        dgv3_パターン登録.Rows[cnt].Cells["DUTY"].Value = 50;
                        dgv3_パターン登録.Rows[cnt].Cells["REPEATE"].Value = 0;
                        dgv3_パターン登録.Rows[cnt].Cells["RESERVE1"].Value = "0";
                        dgv3_パターン登録.Rows[cnt].Cells["RESERVE2"].Value = "0";
                        dgv3_パターン登録.Rows[cnt].Cells["RESERVE3"].Value = "0";
                        dgv3_パターン登録.Rows[cnt].Cells["MYNO"].Value = cnt;
                    }

                    //パターン登録を行う
                    if (DataBase_Override("パターン_登録", dgv3_パターン登録, 0, dgv3_パターン登録.Rows.Count, 0) == 0)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return 0;
                }

                // プロジェクト情報作成
                try
                {
                    // The timestamp parts are joined with "/" and ":" without zero padding, so a
                    // minute value of 5 appears as "5".
                    System.DateTime date = System.DateTime.Now;
                    System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Version version = myAssembly.GetName().Version;
                    string strVer = "Ver " + version.ToString();

                    dgv4_プロジェクト.Rows.Add();
                    dgv4_プロジェクト.Rows[0].Cells["プロジェクト名"].Value = "新規";
                    // The executing assembly's full version is stored as "Ver " followed by its
                    // four-part version number.
                    dgv4_プロジェクト.Rows[0].Cells["作成年月日"].Value = date.Year + "/" + date.Month + "/" + date.Day + "/" + date.Hour + ":" + date.Minute + ":" + date.Second;
                    dgv4_プロジェクト.Rows[0].Cells["作成者"].Value = "";
                    dgv4_プロジェクト.Rows[0].Cells["RFIOパージョン番号"].Value = strVer;
                    dgv4_プロジェクト.Rows[0].Cells["MYNO"].Value = 0;

                    //プロジェクト情報の登録を行う
                    if (DataBase_Override("プロジェクト情報", dgv4_プロジェクト, 0, 1, 0) == 0)
                    {
                        // Only one row (iRows 1) is written for the project information.
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return 0;
                }

                try
                {
                    // 設定判断 gets a single row with every flag at 0 except 種別, which is 1.
                    dgv5_設定判断.Rows.Add();
                    dgv5_設定判断.Rows[0].Cells["RFIO装置登録"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["RFIO装置設定"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["配線設計_登録"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["配線設計_信号論理"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["配線設計_入力_出力設定"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["配線設計_RF端末_RF端末"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["配線設計_出力設計"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["種別"].Value = 1;
                    dgv5_設定判断.Rows[0].Cells["予備１"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["予備２"].Value = 0;
                    dgv5_設定判断.Rows[0].Cells["MYNO"].Value = 0;

                    //設定判断の登録を行う
                    if (DataBase_Override("設定判断", dgv5_設定判断, 0, 1, 0) == 0)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return 0;
                }

                /* 破棄 */
                dgv1_設計登録.Dispose();
                // The staging grids are disposed once every table has been written.
                dgv2_設計設定.Dispose();
                dgv3_パターン登録.Dispose();
                dgv4_プロジェクト.Dispose();
                dgv5_設定判断.Dispose();
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            // The outer catch also falls through here, so the cursor is restored and 0 returned
            // after an unexpected exception.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;        /* ウエイトカーソルをもとに戻す */
            return result;
        }

        /// <summary>
        /// 既存のRFIOデータベースを開く
        /// </summary>
        private int DataBase_Open(string DirectoryStr, string DataBaseFileNameStr)
        {
            // Opens an existing database by working on a copy next to it. The original file is
            // left as it is, and later operations go to the copy through the new connection
            // string.
            int result = 1;

            /* TMPファイル名とフルパス名を作成 */
            string strFileName;
            // The path is built the same way as in DataBase_Create, which has already replaced an
            // empty directory.
            if (DirectoryStr == "" || DirectoryStr == null)
            {
                strFileName = DataBaseFileNameStr;
            }
            else
            {
                strFileName = DirectoryStr + @"\" + DataBaseFileNameStr;
            }

            /* ファイルの存在を確認 */
            if (System.IO.File.Exists(strFileName) == false)
            {
                // The file is checked again here because this method has no try block; a later
                // exception, for example from the copy, propagates to the caller.
                System.Windows.Forms.MessageBox.Show(strFileName + "：選択されたファイルが存在しません。", "メッセージ",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return 0;
            }

            /* TMPファイルへコピーして作業用とする */
            string strTmpFileName;
            if (DirectoryStr == "" || DirectoryStr == null)
            {
                strTmpFileName = DataBaseFileNameStr;
            }
            else
            {
                // The working copy adds the prefix "Tmp" to the file name in the same directory;
                // for example, "proj.accdb" becomes "Tmpproj.accdb".
                strTmpFileName = DirectoryStr + @"\" + "Tmp" + DataBaseFileNameStr;
            }
            // The overwrite flag is true, so a working copy left from an earlier session is
            // replaced by a fresh copy of the original.
            System.IO.File.Copy(strFileName, strTmpFileName, true);

            /* Dataconnetor If 作成 */
            Properties.Settings.Default.MasterConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strTmpFileName;

            // The form is replaced as in DataBase_NewCreate, so every later table call uses the
            // working copy.
            if (Program.cFormDB == null)
            {
                Program.cFormDB = new Form_DB(Properties.Settings.Default.MasterConnectionString);
                Program.cFormDB.Show();
            }
            else
            {
                Program.cFormDB.AllDispose();
                Program.cFormDB.Dispose();
                Program.cFormDB = null;
                Program.cFormDB = new Form_DB(Properties.Settings.Default.MasterConnectionString);
                Program.cFormDB.Show();
            }
            return result;
        }

            /// <summary>
            /// DataBaseの情報により、DataGridViewの情報を作成する
            /// </summary>
        public int MakeDataGridViewColums(string TableNameStr, ref System.Windows.Forms.DataGridView dgv)
        {
            int result = 1;
            try
            {
                // The column layout comes from the currently connected database, so the table must
                // exist there; a null view returns 0.
                System.Data.DataView Tmpdv = GetDataView(TableNameStr);

                if (Tmpdv != null)
                {
                    int columnsCnt = Tmpdv.Table.Columns.Count;
                    // Existing columns are removed so that repeated calls do not stack column
                    // sets.
                    dgv.Columns.Clear();
                    // Turning off the input row makes Rows.Count equal the number of real rows,
                    // which the row-append code in this class relies on.
                    dgv.AllowUserToAddRows = false;
                    dgv.AutoGenerateColumns = true;
                    for (int i = 0; i < columnsCnt; i++)
                    {
                        // Each column's name and header are both set to the table column name, so
                        // cells can be addressed by that name, as in Cells["MYNO"].
                        dgv.Columns.Add(Tmpdv.Table.Columns[i].ToString(), Tmpdv.Table.Columns[i].ToString());
                    }

                    /* DataViewの破棄 */
                    Tmpdv.Dispose();
                }
                else
                {
                    // Without a view the grid keeps its old columns and 0 is returned.
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                result = 0;
            }
            return result;
        }
    }
}
