/*
 * Adds read, write, filter and compaction helpers to a form whose typed data set, table adapters,
 * binding sources and bound grids for several tables are shared by all its methods. The readers
 * fill a table through its adapter and copy the rows of the bound grid into a grid passed in by
 * the caller. The writers snapshot the table's rows, remove the rows shown in the bound grid
 * through the binding source, save, compact the Access file, and then add rows back from the
 * caller's grid and save again. If a value cannot be stored, 削除前に戻す loads the snapshot back and
 * saves it. The wiring-setting table is also checked against the wiring-registration grid: a
 * setting row counts as in use when its cells 2 and 3 match a registration row whose cell 19 is 0.
 * The methods that return int give 1 on success and 0 after logging an exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;


namespace RFIO_V100.Forms
{
    /// <summary>
    /// Form_Baseから派生したFormにDBまわりの関数を追加した
    /// </summary>
    public partial class Form_DB : RFIO_V100.Forms.Form_Base
    {
        /// <summary>
        /// データベースの条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int パターン_登録_SearchString(string Cond, ref DataView Dv)
        {

            // Stays 1 unless the lookup or the filter throws; in that case the exception is logged
            // and 0 is returned.
            int iRet = 1;

            try
            {
                // Dv is assigned before the filter is applied, so when only the filter expression
                // is rejected, the caller's Dv already holds the unfiltered view.
                Dv = this.GetDataView("パターン_登録");
                // Cond uses DataView filter syntax; an empty string shows all rows, and a
                // malformed expression throws here.
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// データベースの無線装置種別の条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 無線装置型番_SearchString(string Cond, ref DataView Dv)
        {
            int iRet = 1;

            try
            {
                // Same pattern as パターン_登録_SearchString against the 無線装置型番 table: a rejected filter
                // leaves Dv set to the unfiltered view and returns 0.
                Dv = this.GetDataView("無線装置型番");
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// データベースのプロジェクト情報の条件を指定して読み込み
        /// </summary>
        /// <param name="Cond">条件文字列</param>
        /// <param name="Dv">取り出したパララメータを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int プロジェクト情報_SearchString(string Cond, ref DataView Dv)
        {
            int iRet = 1;

            try
            {
                // Same pattern against the プロジェクト情報 table.
                Dv = this.GetDataView("プロジェクト情報");
                Dv.RowFilter = Cond;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                iRet = 0;
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// 配線設計＿設定のデータベースを読み込み 登録されているものだけ取り出し
        /// </summary>
        /// <param name="dgv">配線設計_設定のデータベースを修正したものを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 配線設計_設定_Read(ref DataGridView dgv)
        {
            // Reloads the table from the database before the bound grid is read; an exception from
            // Fill is not caught here and reaches the caller.
            this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);


            dgv.Rows.Clear();

            // The bound grid's last row is left out of the count, and Rows[0] below requires the
            // bound grid to have at least one row.
            int iCount = 配線設計_設定DataGridView.Rows.Count - 1;
            int iArrayCols = 配線設計_設定DataGridView.Rows[0].Cells.Count;

            // j is the next free row in dgv, so kept rows are packed together: if setting rows A,
            // B and C are read and only B is in use, dgv receives A at 0 and C at 1.
            int j = 0;
            //このループでRowが勝手に切り替わる
            for (int i = 0; i < iCount; i = i + 1)
            {
                int iFind = 0;
                try
                {

                    // 登録の中にあるかどうかを見つける。
                    for (int j1 = 0; j1 < 配線設計_登録DataGridView.Rows.Count - 1; j1 = j1 + 1)
                    {
                        // Rows are matched on cells 2 and 3 compared as strings; only the first
                        // matching registration row decides, because the loop breaks on it
                        // whatever its cell 19 holds.
                        if (Convert.ToString(配線設計_登録DataGridView.Rows[j1].Cells[2].Value) == Convert.ToString(配線設計_設定DataGridView.Rows[i].Cells[2].Value) &&
                            Convert.ToString(配線設計_登録DataGridView.Rows[j1].Cells[3].Value) == Convert.ToString(配線設計_設定DataGridView.Rows[i].Cells[3].Value))
                        {
                            // Any value other than 0 in cell 19 leaves iFind at 0, so the setting
                            // row is kept.
                            if (Convert.ToInt32(配線設計_登録DataGridView.Rows[j1].Cells[19].Value) == 0)
                            {
                                //この端子は使われているのでFindを増やす
                                iFind = 1;
                            }
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A conversion failure while searching ends the read with 0, and dgv then
                    // holds only the rows copied so far.
                    Program.cDebugTools.OutputError(e.Message);
                    int iRet = 0;
                    return iRet;

                }

                if (iFind == 0)//使われていなかったものだけ追いだす。
                {
                    // Earlier kept rows fill indexes 0 to j-1, so the row added here is reached as
                    // index j.
                    dgv.Rows.Add();
                    for (int t = 0; t < iArrayCols; t = t + 1)
                    {
                        try
                        {
                            // Every column is copied, including column 0.
                            dgv.Rows[j].Cells[t].Value = 配線設計_設定DataGridView.Rows[i].Cells[t].Value;
                        }
                        catch (Exception e)
                        {

                            Program.cDebugTools.OutputError(e.Message);
                            int iRet = 0;
                            return iRet;
                        }
                    }

                    j = j + 1;

                }
            }

            return 1;
        }

        /// <summary>
        /// 配線設計＿設定のデータベースに書き込み
        /// </summary>
        /// <param name="dgv">配線設計_設定のデータベースを修正して取り出した情報を渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 配線設計_設定_Write(DataGridView dgv)
        {

            // The caller's last grid row is excluded, so a grid with 6 rows gives iAll = 5.
            int iAll = dgv.RowCount-1;
            int j = dgv.ColumnCount;
            // Snapshot of the table's current rows, taken before anything is removed; 削除前に戻す uses
            // it if a later step throws.
            object[][] P_Old = this.masterDataSet.配線設計_設定.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();

            try
            {
                // The caller's values are copied out first, so the passes below read them from
                // sValue while the bound table is emptied and refilled.
                object[,] sValue = new object[iAll, j];

                for (int i = 0; i < iAll; i = i + 1)
                {
                    for (int t = 0; t < j; t = t + 1)
                    {
                        sValue[i, t] = dgv.Rows[i].Cells[t].Value;
                    }
                }

                // The number of rows to remove is taken from the bound grid, less its last row,
                // and the rows are removed one at a time from the front of the binding source.
                uint ic1 = (uint)(this.配線設計_設定DataGridView.RowCount-1);

                for (int i = 0; i < ic1; i = i + 1)
                 {
                    this.配線設計_設定BindingSource.RemoveAt(0);
                 }



                // Validate and EndEdit commit pending edits, so that Update sends the removals to
                // the database before the file is compacted.
                this.Validate();
                this.配線設計_設定BindingSource.EndEdit();
                this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);

                // Compaction runs on the working file between the removal and the re-insert; its
                // errors are logged inside it and do not stop this method.
                Access2007_DB最適化(Program.cDef.m_TmpFileName);

                // First pass: rows are re-added in order until the first row whose column 1 is 0.
                // For column 1 values 3, 5, 0, 0, 7, rows 0 and 1 are added and cnt ends at 2; the
                // row holding 7 is not added in this pass.
                int cnt = 0;
                for (int i = 0; i < iAll; i = i + 1)
                {
                    if (Convert.ToInt32(sValue[i,1]) == 0)
                    {
                        break;
                    }

                    this.配線設計_設定BindingSource.AddNew();
                    // The binding source's list is cast to DataView; because the table was
                    // emptied, the row just added sits at index cnt.
                    DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
                    
                    // Column 0 is not copied, so each new row keeps the value the table gives it.
                    for (int t = 1; t < j; t = t + 1)
                    {
                        dv1[cnt][t] = sValue[i,t];
                    }
                    cnt = cnt + 1;
                }

                // タブ打っている分だけちゃんと設計設定は復活するようにする２５−６．１１

                int iAll2 = cnt;

                // iAll2 holds the index of the first row with column 1 equal to 0, which is 2 in
                // the example above. Second pass: a caller row whose column 1 is 0 is added once
                // if a registration row with the same cells 2 and 3 has cell 19 equal to 1. The
                // search stops at that match.
                for (int i = 0; i < dgv.Rows.Count - 1; i = i + 1)
                {
                    if (Convert.ToInt32(dgv.Rows[i].Cells[1].Value) == 0)
                    {
                        for (int j2 = 0; j2 < 配線設計_登録DataGridView.Rows.Count - 1; j2 = j2 + 1)
                        {
                            //もし、1021以外のパターンに対して書き出しをされていたらそちらにも書き出しをする。
                            if (i < iAll)
                            {
                                if ((Convert.ToString(配線設計_登録DataGridView.Rows[j2].Cells[2].Value) == Convert.ToString(sValue[i, 2])) &&
                                     (Convert.ToString(配線設計_登録DataGridView.Rows[j2].Cells[3].Value) == Convert.ToString(sValue[i, 3])) &&
                                     (Convert.ToInt32(配線設計_登録DataGridView.Rows[j2].Cells[19].Value) == 1))
                                {
                                    this.配線設計_設定BindingSource.AddNew();
                                    DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;

                                    for (int t = 1; t < j; t = t + 1)
                                    {
                                        // These values are read from dgv itself rather than from
                                        // sValue, and column 0 is again skipped.
                                        dv1[cnt][t] = dgv.Rows[i].Cells[t].Value;
                                    }
                                    cnt = cnt + 1;
                                   
                                    break;
                                }
                            }
                            else
                            {
                                this.配線設計_設定BindingSource.AddNew();
                                DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;

                                for (int t = 1; t < j; t = t + 1)
                                {
                                    dv1[cnt][t] = dgv.Rows[i].Cells[t].Value;
                                }
                                cnt = cnt + 1;
                               
                                break;
                            }
  
                        }

                     }
                }

                // この条件の場合は、配線設計＿登録に登録されていない。よって入力する
                for (int i = iAll2; i < iAll; i = i + 1)
                {                    
                    // Third pass over rows from iAll2 onward: a row with DBNull in both columns 4
                    // and 5 is added once for each registration row that matches cells 2 and 3
                    // with cell 19 equal to 0, because there is no break. In the example, rows 2
                    // to 4 are examined whatever their column 1 holds.
                    if (DBNull.Value.Equals(sValue[i, 4]) && DBNull.Value.Equals(sValue[i, 5]))
                    {
                        for (int j2 = 0; j2 < 配線設計_登録DataGridView.Rows.Count - 1; j2 = j2 + 1)
                        {

                            if ((Convert.ToString(配線設計_登録DataGridView.Rows[j2].Cells[2].Value) == Convert.ToString(sValue[i, 2])) &&
                                 (Convert.ToString(配線設計_登録DataGridView.Rows[j2].Cells[3].Value) == Convert.ToString(sValue[i, 3])) &&
                                 (Convert.ToInt32(配線設計_登録DataGridView.Rows[j2].Cells[19].Value) == 0))
                            {
                                this.配線設計_設定BindingSource.AddNew();
                                DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;

                                for (int t = 1; t < j; t = t + 1)
                                {
                                    dv1[cnt][t] = sValue[i, t];
                                }
                                cnt = cnt + 1;
                            }
                         }
                    }
           
                }

                // The second save writes all the re-added rows, and Fill then reloads the table
                // from the database.
                this.Validate();
                this.配線設計_設定BindingSource.EndEdit();
                this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);

                // １０／２０　終わったら呼んであるものをもう一回読みなおす。
                this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);

            }
            catch (Exception e)
            {
                // Any failure after the snapshot is logged, P_Old is loaded back into the table
                // and saved, and 0 is returned.
                Program.cDebugTools.OutputError(e.Message);
                this.削除前に戻す(this.配線設計_設定BindingSource, this.masterDataSet.配線設計_設定, P_Old, this.配線設計_設定TableAdapter);
                int iRet = 0;
                return iRet;
            }

            return 1;
        }

        /// <summary>
        /// 配線設計＿設定のうち、配線設計＿登録で使われている端子のものを削除
        /// </summary>
        /// <param name="Dv">配線設計_設定の情報を渡す</param>
        private void 配線設計_設定_未使用_削除(ref DataView Dv)
        {
            // Exceptions are logged and swallowed; the method returns nothing, so a caller cannot
            // tell whether every row was checked.
            try
            { 
                int i = 0;
                // iMax leaves out the registration grid's last row; with no registration rows
                // nothing is deleted, and i simply walks to the end.
                int iMax = this.配線設計_登録DataGridView.RowCount - 1;

                // The do-while tests its condition only after a first pass that reads Dv[0], so an
                // empty view must return before it.
                if (Dv.Count == 0)
                {
                    return;
                }
                // i is the current view row. Delete takes the row out of a view that shows current
                // rows, so the next row moves into index i. For that reason i is not advanced
                // after a delete, and the loop ends when i reaches the shrinking Count.
                do
                {
                    // iFind is 0 when nothing was found, 1 when the row was deleted, and 2 when
                    // the row was skipped and i was already advanced.
                    int iFind = 0;
                    for (int j = 0; j < iMax; j = j + 1)
                    {
                        // A delete inside the inner jj loop below only leaves that loop; this
                        // check then leaves the registration loop as well.
                        if (iFind == 1)
                        {
                            break;
                        }

                        int iData = 0;

                        // Rows with an empty key in either the registration or the setting row are
                        // skipped. i is advanced here and iFind is set to 2, so after the loop i is
                        // not advanced a second time.
                        if (DBNull.Value.Equals(配線設計_登録DataGridView.Rows[j].Cells[2].Value))
                        {
                            iData = 1;
                        }
                        if (DBNull.Value.Equals(配線設計_登録DataGridView.Rows[j].Cells[3].Value))
                        {
                            iData = 1;
                        }
                        if (DBNull.Value.Equals(Dv[i][2]))
                        {
                            iData = 1;
                        }
                        if (DBNull.Value.Equals(Dv[i][3]))
                        {
                            iData = 1;
                        }

                        if (iData == 1)
                        {
                            i = i + 1;
                            iFind = 2;
                            break;
                        }
                   
                        // A nonzero column 1 means the row's own cells 2 and 3 are compared; with
                        // 0, the comparison uses another setting row found below.
                        if (Convert.ToInt32(Dv[i][1]) != 0)
                        {

                            if ((Convert.ToString(配線設計_登録DataGridView.Rows[j].Cells[2].Value) == Convert.ToString(Dv[i][2])) &&
                                (Convert.ToString(配線設計_登録DataGridView.Rows[j].Cells[3].Value) == Convert.ToString(Dv[i][3])))
                            {
                                if (Convert.ToInt32(配線設計_登録DataGridView.Rows[j].Cells[19].Value) == 0)
                                {

                                    Dv[i].Delete();
                                    iFind = 1;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // Column 14 is read as an id and looked up against column 0 of
                            // 配線設計_設定DataGridView; that grid row's cells 2 and 3 take the place of
                            // the row's own.
                            int iModelDex = Convert.ToInt32(Dv[i][14]);

                            for (int jj = 0; jj < this.配線設計_設定DataGridView.Rows.Count - 1; jj = jj + 1)
                            {
                                if (Convert.ToInt32(this.配線設計_設定DataGridView.Rows[jj].Cells[0].Value) == iModelDex)
                                {
                                    string s2 = Convert.ToString(this.配線設計_設定DataGridView.Rows[jj].Cells[2].Value);
                                    string s3 = Convert.ToString(this.配線設計_設定DataGridView.Rows[jj].Cells[3].Value);

                                   

                                    if ((Convert.ToString(配線設計_登録DataGridView.Rows[j].Cells[2].Value) == s2) &&
                                        (Convert.ToString(配線設計_登録DataGridView.Rows[j].Cells[3].Value) == s3))
                                    {
                                        // A matching registration row with cell 19 equal to 0
                                        // causes the delete; any other value keeps the row, and
                                        // the search goes on.
                                        if (Convert.ToInt32(配線設計_登録DataGridView.Rows[j].Cells[19].Value) == 0)
                                        {

                                            Dv[i].Delete();
                                            iFind = 1;
                                            break;
                                        }
                                    }
                                }
                            }                        
                        }    
                    }

                    // Nothing was deleted or skipped, so the loop moves to the next row.
                    if (iFind == 0)
                    {
                        i = i + 1;
                        
                    }


                } while (i != Dv.Count);

            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);

            }
        }

        /// <summary>
        /// すべて配線の端子情報を無いモノにする　
        /// </summary>
        /// <param name="dgv">配線設計_設定のデータベースを修正して取り出した情報を渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 配線設計_設定_端子クリア(DataGridView dgv)
        {
            // The snapshot is taken before the reload below, so a rollback restores the rows as
            // they were in memory when the method was called.
            object[][] P_Old = this.masterDataSet.配線設計_設定.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
            try
            {
                // Reloads from the database, so the values kept in sValue are the saved ones.
                this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);

                // The view's rows are copied into sValue with every column, including column 0,
                // before any row is removed.
                DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;

                int j = dv.Count;
                int iCol = dv.Table.Columns.Count;

                object[,] sValue = new object[j,iCol];

                for (int i = 0; i < j; i = i + 1)
                {
                    for (int t = 0; t < iCol; t = t + 1)
                    {
                        sValue[i,t] = dv[i][t];
                    }
                }

                // The number of rows to remove is taken from the bound grid, less its last row, as
                // in 配線設計_設定_Write.
                uint ic1 = (uint)(this.配線設計_設定DataGridView.RowCount - 1);

                for (int i = 0; i < ic1; i = i + 1)
                {
                    this.配線設計_設定BindingSource.RemoveAt(0);
                }



                this.Validate();
                this.配線設計_設定BindingSource.EndEdit();
                // The removals are saved before compaction and before any rows are added back.
                this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);

                Access2007_DB最適化(Program.cDef.m_TmpFileName);

                int cnt = 0;
                // Only the leading rows are restored: the loop stops at the first row whose column
                // 1 is 0. For column 1 values 4, 2, 0, 6, the rows holding 4 and 2 come back, and
                // the other two stay removed.
                for (int i = 0; i < j; i = i + 1)
                {
                    if (Convert.ToInt32(sValue[i, 1]) == 0)
                    {
                        break;
                    }

                    this.配線設計_設定BindingSource.AddNew();
                    // dv is read again after AddNew; the new row is at index cnt because the view
                    // was emptied, and column 0 is not copied.
                    dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;

                    for (int t = 1; t < iCol; t = t + 1)
                    {
                        dv[cnt][t] = sValue[i, t];
                    }
                    cnt = cnt + 1;
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                this.削除前に戻す(this.配線設計_設定BindingSource, this.masterDataSet.配線設計_設定, P_Old, this.配線設計_設定TableAdapter);
                int iRet = 0;
                return iRet;
            }


            // The final save and reload are outside the try block, so an exception here reaches
            // the caller and no rollback is done.
            this.Validate();

            this.配線設計_設定BindingSource.EndEdit();

            this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);

            // １０／２０　終わったら呼んであるものをもう一回読みなおす。
             this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);

            return 1;


        }

        /// <summary>
        /// 設定判断のデータベースを読み込み
        /// </summary>
        /// <param name="dgv">設定判断のデータベースを修正したものを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 設定判断_Read(ref DataGridView dgv)
        {
            // Fill is outside the try block; only a failure while copying a cell is turned into 0.
            this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);

            dgv.Rows.Clear();

            // The bound grid's last row is excluded, and Rows[0] requires at least one row.
            // Because dgv was cleared first, row i of dgv is filled from row i of the bound grid.
            int iCount = this.設定判断DataGridView.Rows.Count - 1;
            int iArrayCols = this.設定判断DataGridView.Rows[0].Cells.Count;

            for (int i = 0; i < iCount; i = i + 1)
            {
                dgv.Rows.Add();
                for (int j = 0; j < iArrayCols; j = j + 1)
                {
                    try
                    {
                        dgv.Rows[i].Cells[j].Value = this.設定判断DataGridView.Rows[i].Cells[j].Value;
                    }
                    catch (Exception e)
                    {

                        Program.cDebugTools.OutputError(e.Message);
                        int iRet = 0;
                        return iRet;
                    }
                }
            }

            return 1;
        }

        /// <summary>
        /// 設定判断のデータベースを書きこみ
        /// </summary>
        /// <param name="dgv">設定判断のデータベースを修正して取り出した情報を渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int 設定判断_Write(DataGridView dgv)
        {


            // The table is emptied and saved before compacting, then refilled from dgv; any
            // failure here propagates, since it is outside a try block. A value that cannot be
            // stored while refilling puts the rows kept in P_Old back.
            object[][] P_Old = this.masterDataSet.設定判断.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
            // The number of rows to remove is taken from the bound grid, less its last row, and
            // each removal takes index 0.
            uint ic1 = (uint)(this.設定判断DataGridView.RowCount - 1);

            for (int i = 0; i < ic1; i = i + 1)
            {
                this.設定判断BindingSource.RemoveAt(0);
            }



            this.Validate();
            this.設定判断BindingSource.EndEdit();
            this.設定判断TableAdapter.Update(this.masterDataSet.設定判断);

            // Compaction runs after the removals are saved and before the new rows are added.
            Access2007_DB最適化(Program.cDef.m_TmpFileName);


            // The caller's last grid row is excluded, so 4 grid rows add 3 table rows; Rows[0]
            // below needs at least one row.
            int iCount = dgv.Rows.Count - 1;

            int iArrayCols = dgv.Rows[0].Cells.Count;

            for (int i = 0; i < iCount; i = i + 1)
            {

                this.設定判断BindingSource.AddNew();
                // The table was emptied, so after i additions the new row is at index i of the
                // view; column 0 is skipped.
                DataView dv1 = (DataView)this.設定判断BindingSource.SyncRoot;

                    for (int j = 1; j < iArrayCols; j = j + 1)
                    {
                        try
                        {
                            dv1[i][j] = dgv.Rows[i].Cells[j].Value;
                        }
                        catch (Exception e)
                        {
                            Program.cDebugTools.OutputError(e.Message);
                            this.削除前に戻す(this.設定判断BindingSource, this.masterDataSet.設定判断, P_Old, this.設定判断TableAdapter);
                            int iRet = 0;
                            return iRet;
                        }
                    }

            }

            // A failure in the final save is logged and returns 0 without loading P_Old back,
            // after the removals are already stored.
            try
            {
                this.Validate();


                //今まで編集中のものを変更確定します
                this.設定判断BindingSource.EndEdit();

                this.設定判断TableAdapter.Update(this.masterDataSet.設定判断);

            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                int iRet = 0;
                return iRet;
            }

            return 1;

        }

        /// <summary>
        /// プロジェクト情報のデータベースの読み込み
        /// </summary>
        /// <param name="dgv">プロジェクト情報のデータベースを修正して取り出した情報を渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int プロジェクト情報_Read(ref DataGridView dgv)
        {
            // Same copy as 設定判断_Read: Fill is not guarded, the bound grid's last row is excluded,
            // and the bound grid needs at least one row.
            this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);

            dgv.Rows.Clear();

            int iCount = this.プロジェクト情報DataGridView.Rows.Count - 1;
            int iArrayCols = this.プロジェクト情報DataGridView.Rows[0].Cells.Count;


            //このループでRowが勝手に切り替わる
            for (int i = 0; i < iCount; i = i + 1)
            {
                // dgv was cleared, so the row added here is reached as index i.
                dgv.Rows.Add();
                for (int j = 0; j < iArrayCols; j = j + 1)
                {
                    try
                    {
                        dgv.Rows[i].Cells[j].Value = this.プロジェクト情報DataGridView.Rows[i].Cells[j].Value;
                    }
                    catch (Exception e)
                    {

                        Program.cDebugTools.OutputError(e.Message);
                        int iRet = 0;
                        return iRet;
                    }
                }
            }

            return 1;
        }

        /// <summary>
        /// プロジェクト情報のデータベースの書きこみ
        /// </summary>
        /// <param name="dgv">プロジェクト情報のデータベースを修正したものを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int プロジェクト情報_Write(DataGridView dgv)
        {
            // Snapshot for 削除前に戻す. The removal, save and compaction below run outside any try
            // block, so their exceptions reach the caller.
            object[][] P_Old = this.masterDataSet.プロジェクト情報.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
            uint ic1 = (uint)(this.プロジェクト情報DataGridView.RowCount - 1);

            for (int i = 0; i < ic1; i = i + 1)
            {
                this.プロジェクト情報BindingSource.RemoveAt(0);
            }



            this.Validate();
            this.プロジェクト情報BindingSource.EndEdit();
            this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);

            Access2007_DB最適化(Program.cDef.m_TmpFileName);

            // One table row is added for each caller row except the last. Column 0 is not copied,
            // and each new row is at index i because the table was emptied.
            int iCount = dgv.Rows.Count - 1;
            int iArrayCols = dgv.Rows[0].Cells.Count;

            for (int i = 0; i < iCount; i = i + 1)
            {
                this.プロジェクト情報BindingSource.AddNew();
                DataView dv1 = (DataView)this.プロジェクト情報BindingSource.SyncRoot;

                for (int j = 1; j < iArrayCols; j = j + 1)
                {
                    try
                    {
                        dv1[i][j] = dgv.Rows[i].Cells[j].Value;
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                        this.削除前に戻す(this.プロジェクト情報BindingSource, this.masterDataSet.プロジェクト情報, P_Old, this.プロジェクト情報TableAdapter);
                        int iRet = 0;
                        return iRet;
                    }
                }
            }

            // As in 設定判断_Write, a failure here returns 0 without loading the snapshot back.
            try
            {
                this.Validate();

                //今まで編集中のものを変更確定します
                this.プロジェクト情報BindingSource.EndEdit();

                this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                int iRet = 0;
                return iRet;
            }

            return 1;
        }

        /// <summary>
        /// プロジェクト情報のデータベースのファイル名称を書きかえる
        /// </summary>
        /// <param name="_Flag">0:無線装置情報・1:端子接続情報</param>
        /// <param name="dNow">保存日時</param>
        public void プロジェクト情報_FileDateUpdate(int _Flag, DateTime dNow)
        {
            // Row 0 holds the values for _Flag 0, and row 1 holds them for any other value. Row 0
            // must already exist when _Flag is 0, since no row is added for it.
            DataView dv = (DataView)this.プロジェクト情報BindingSource.SyncRoot;

            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Version ver = myAssembly.GetName().Version;


            // The executing assembly's version in its four-part form, prefixed with Ver and a
            // space, goes to column 5.
            string sVer = "Ver " + ver.ToString();

            if (_Flag == 0)
            {
                // Column 1 gets the save file's name without directory or extension, plus .accdb,
                // so a save file named plan.dat is stored as plan.accdb.
                dv[0][1] = System.IO.Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName) + ".accdb"; ;
                // Column 2 is built from unpadded parts joined by slashes and colons, so minute 5
                // is written as 5, not 05.
                dv[0][2] = dNow.Year + "/" + dNow.Month + "/" + dNow.Day + "/" + dNow.Hour + ":" + dNow.Minute + ":" + dNow.Second;
                dv[0][5] = sVer;

            }
            //_flag == 1は端子情報の保存 2015年7月30日

            else
            {
                //１回も一括保存をしていない場合は設定情報も要求される
                while (this.プロジェクト情報BindingSource.Count < 2)
                {
                    // When fewer than two rows exist, rows are added until index 1 exists below.
                    this.プロジェクト情報BindingSource.AddNew();

                }

                dv[1][1] = System.IO.Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName) + ".accdb"; ;
                dv[1][2] = dNow.Year + "/" + dNow.Month + "/" + dNow.Day + "/" + dNow.Hour + ":" + dNow.Minute + ":" + dNow.Second;
                dv[1][5] = sVer;

            }

            // The change is saved and the table is reloaded; nothing in this method is guarded, so
            // an exception reaches the caller.
            this.Validate();
            this.プロジェクト情報BindingSource.EndEdit();
            this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);

            this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);
        }

        /// <summary>
        /// パターン登録のデータベースの読み込み
        /// </summary>
        /// <param name="dgv">パターン登録のデータベースを修正して取り出した情報を渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int パターン_登録_Read(ref DataGridView dgv)
        {
            {
                // Same copy as 設定判断_Read: Fill is outside the try, the bound grid's last row is
                // excluded, and its first row must exist.
                パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);

                dgv.Rows.Clear();

                int iCount = パターン_登録DataGridView.Rows.Count - 1;
                int iArrayCols = パターン_登録DataGridView.Rows[0].Cells.Count;



                for (int i = 0; i < iCount; i = i + 1)
                {
                    dgv.Rows.Add();
                    for (int j = 0; j < iArrayCols; j = j + 1)
                    {
                        try
                        {
                            dgv.Rows[i].Cells[j].Value = パターン_登録DataGridView.Rows[i].Cells[j].Value;
                        }
                        catch (Exception e)
                        {

                            Program.cDebugTools.OutputError(e.Message);
                            int iRet = 0;
                            return iRet;
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// パターン登録のデータベースの書きこみ
        /// </summary>
        /// <param name="dgv">パターン登録のデータベースを修正したものを渡す</param>
        /// <returns>1:正常にデータベースから取り出し完了、０：異常終了</returns>
        public int パターン_登録_Write(DataGridView dgv)
        {
            // The snapshot and removal follow 設定判断_Write; exceptions before the copy loop are not
            // caught.
            object[][] P_Old = this.masterDataSet.パターン_登録.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
            uint ic1 = (uint)(this.パターン_登録DataGridView.RowCount - 1);

            for (int i = 0; i < ic1; i = i + 1)
            {
                this.パターン_登録BindingSource.RemoveAt(0);
            }

            this.Validate();
            this.パターン_登録BindingSource.EndEdit();
            this.パターン_登録TableAdapter.Update(this.masterDataSet.パターン_登録);

            Access2007_DB最適化(Program.cDef.m_TmpFileName);


            // Unlike the other writers, this count includes the caller's last grid row, so a grid
            // of 4 rows adds 4 table rows.
            int iCount = dgv.Rows.Count;
            int iArrayCols = dgv.Rows[0].Cells.Count;

            for (int i = 0; i < iCount; i = i + 1)
            {
                this.パターン_登録BindingSource.AddNew();
                DataView dv1 = (DataView)this.パターン_登録BindingSource.SyncRoot;

                for (int j = 1; j < iArrayCols; j = j + 1)
                {
                    try
                    {
                        // Column 0 is skipped; the new row is at index i because the table was
                        // emptied.
                        dv1[i][j] = dgv.Rows[i].Cells[j].Value;

                    }
                    catch (Exception e)
                    {

                        Program.cDebugTools.OutputError(e.Message);
                        this.削除前に戻す(this.パターン_登録BindingSource, this.masterDataSet.パターン_登録, P_Old, this.パターン_登録TableAdapter);
                        int iRet = 0;
                        return iRet;
                    }
                }

            }

            try
            {
                this.Validate();


                //今まで編集中のものを変更確定します
                this.パターン_登録BindingSource.EndEdit();
                this.パターン_登録TableAdapter.Update(this.masterDataSet.パターン_登録);

            }
            catch (Exception e)
            {

                Program.cDebugTools.OutputError(e.Message);
                int iRet = 0;
                return iRet;
            }

            return 1;
        }

        /// <summary>
        /// 書込みに失敗した時、テーブルを削除前の行に戻して保存する
        /// </summary>
        /// <param name="old">削除前にとっておいた各行の値</param>
        private void 削除前に戻す(BindingSource bs, DataTable table, object[][] old, MasterDataSetTableAdapters.MasterTableAdapter adapter)
        {
            // CancelEdit drops a row still pending from AddNew. RejectChanges drops rows added
            // since the last save and returns unsaved deletions and edits to their saved state.
            bs.CancelEdit();
            table.RejectChanges();
            // When the table has a primary key, LoadDataRow with Upsert updates the current values
            // of a row with a matching key and adds any other row as new. Rows that were removed
            // and already saved therefore come back as new rows, which Update inserts. An
            // exception here is not caught by this method.
            foreach (object[] P_Row in old)
            {
                table.LoadDataRow(P_Row, LoadOption.Upsert);
            }
            adapter.Update(table);
        }

        /// <summary>
        /// アクセスファイルをデータベースから削除後再生成することにより、ファイルを最適化（小さく）する
        /// </summary>
        /// <param name="_nameStr">生成したいファイルのファイル名（ディレクトリから）</param>
        public void Access2007_DB最適化(string _nameStr )
        {
            string sPathDB = string.Empty;
            try
            {
                // The temporary name sits next to the target: data\work.tmp gives
                // data\work_DBTEMP_.accdb, and a bare file name gives a temporary file in the
                // current directory.
                if (Path.GetDirectoryName(_nameStr) == string.Empty)
                {
                    sPathDB = Path.GetFileNameWithoutExtension(_nameStr) + "_DBTEMP_.accdb";
                }
                else
                {
                    sPathDB = Path.GetDirectoryName(_nameStr) + @"\" + Path.GetFileNameWithoutExtension(_nameStr) + "_DBTEMP_.accdb";
                }

                try
                {
                    // A leftover temporary file is removed first; if that fails, the error is only
                    // written out and compaction is still tried.
                    if (File.Exists(sPathDB))
                    {
                        File.Delete(sPathDB);
                    }
                }
                catch (Exception e)
                {
                    Program.cDebugTools.WriteLine(e.Message);
                }


                // DAO's CompactDatabase writes a compacted copy of _nameStr to sPathDB; the last
                // three arguments are passed as null.
                Microsoft.Office.Interop.Access.Dao.DBEngine dbEngine = new Microsoft.Office.Interop.Access.Dao.DBEngineClass();
                dbEngine.CompactDatabase(_nameStr, sPathDB, null, null, null);

                // The original is deleted and the compacted copy is moved to its name, so _nameStr
                // keeps the same path afterwards.
                File.Delete(_nameStr);
                // Clearing the path once the original is deleted keeps the cleanup below from
                // removing the temporary file when it is the only remaining copy.
                string sMovePath = sPathDB;
                sPathDB = string.Empty;
                File.Move(sMovePath, _nameStr);
            }
            catch (Exception e)
            {
                // Errors are only written out with WriteLine, so callers such as the writers go on
                // as if compaction had run.
                Program.cDebugTools.WriteLine(e.Message);
            }

            try
            {
                // Reached after a failure before the move: the temporary file is removed unless
                // sPathDB was cleared.
                if (sPathDB != string.Empty)
                {
                    File.Delete(sPathDB);
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.WriteLine(e.Message);
            }

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and a container exists; the base
            // form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
