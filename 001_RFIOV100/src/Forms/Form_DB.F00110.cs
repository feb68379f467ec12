/*
 * Keeps two Access-backed tables in step through their binding sources and grids: RFIO装置登録 holds
 * one row per device, and RFIO装置設定 is derived from it with eight channel rows for each enabled
 * slot. The save and make routines snapshot the current RFIO装置設定 rows with RFIO装置設定_push, delete
 * every row, push the deletes to the database and compact it, then regenerate rows from the
 * RFIO装置登録 grid. RFIO装置設定_pop then copies columns 9 and 10 back onto regenerated rows whose key
 * columns match the snapshot. Column 20 of RFIO装置登録 is a display-order index that insert and
 * delete renumber, and RFIO装置登録_保存 uses it to rewrite the table in that order. Each public method
 * returns 1 on success and 0 after logging and showing an error.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    // MasterDataSet はDBアクセスクラス
    // 通常は使い回しをせず、DataGridViewのDataSourceに登録する。
    // Programクラス上で一括管理する場合は管理が複雑になるので
    // メモリ的には無駄が有るがFormでDataSource登録を行う。

    //装置設定(1)→装置設定(2)→装置登録(3)の順で登録
    public partial class Form_DB : Form_Base
    {
        #region F00110 バックアップ
        /// <summary>
        /// Copies every cell of both views into the m_F00110_DataBackup arrays so
        /// F00110_DataRestoration can write them back later. The four count fields are zeroed
        /// before anything else, so a failed backup leaves them at 0.
        /// </summary>
        public int F00110_DataBackup()
        {
            // 初期化
            m_F00110_DataBackup_装置登録_LCnt = 0;
            m_F00110_DataBackup_装置登録_RCnt = 0;
            m_F00110_DataBackup_装置設定_LCnt = 0;
            m_F00110_DataBackup_装置設定_RCnt = 0;
            try
            {
                // 装置登録
                DataView view = (DataView)this.rFIO装置登録BindingSource.SyncRoot;
                // The cast relies on the binding source's list being a DataView. Rows are read
                // through the view, so its current sort and filter decide both the row order and
                // which rows get saved.
                int LoopCount = view.Count;                                               // データ数
                int RowCount  = view.Table.Columns.Count;                                 // 詳細データの列数取得
                // One array row per view row and one array column per table column. For example, 5
                // rows of a 21-column table give a 5×21 array.
                m_F00110_DataBackup_装置登録 = new object[LoopCount, RowCount];           // 配列作成
                for (int i = 0; i < LoopCount; i++)
                {
                    for (int k = 0; k < RowCount; k++)
                    {
                        // F00110_INPUTに登録してあるRFIO_機器情報に詳細項目を代入
                        m_F00110_DataBackup_装置登録[i, k] = view[i][k];
                    }
                }
                // The counts are set only after the whole copy has finished, so an exception part
                // way through leaves them at 0 even though the array has already been replaced.
                m_F00110_DataBackup_装置登録_LCnt = LoopCount;
                m_F00110_DataBackup_装置登録_RCnt = RowCount;

                // 装置設定
                view = (DataView)this.rFIO装置設定BindingSource.SyncRoot;
                LoopCount = view.Count;                                                   // データ数
                RowCount  = view.Table.Columns.Count;                                     // 詳細データの列数取得
                m_F00110_DataBackup_装置設定 = new object[LoopCount, RowCount];           // 配列作成
                for (int i = 0; i < LoopCount; i++)
                {
                    for (int k = 0; k < RowCount; k++)
                    {
                        // F00110_INPUTに登録してあるRFIO_機器情報に詳細項目を代入
                        m_F00110_DataBackup_装置設定[i, k] = view[i][k];
                    }
                }
                m_F00110_DataBackup_装置設定_LCnt = LoopCount;
                m_F00110_DataBackup_装置設定_RCnt = RowCount;
            }
            catch (Exception ex)
            {
                // Any failure in either table ends the backup with 0. The RFIO装置設定 part is skipped
                // if RFIO装置登録 fails.
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            // 1 means both tables were copied.
            return 1;
        }
        #endregion
        #region 装置登録バックアップ配列復元
        /// <summary>
        /// Writes the backup arrays back into the current views cell by cell. It uses the views'
        /// current row and column counts, not the saved ones, so the backup must be at least that
        /// large. Otherwise the array index throws, the catch reports it, and 0 is returned.
        /// </summary>
        public int F00110_DataRestoration()
        {
            try
            {
                // 装置登録
                DataView view = (DataView)this.rFIO装置登録BindingSource.SyncRoot;
                int LoopCount = view.Count;                                               // データ数
                int RowCount = view.Table.Columns.Count;                                  // 詳細データの列数取得
                // Rows are matched by position only. A view that was re-sorted or refiltered since
                // the backup receives values in the new order.
                for (int i = 0; i < LoopCount; i++)
                {
                    for (int k = 0; k < RowCount; k++)
                    {
                        // F00110_INPUTに登録してあるRFIO_機器情報に詳細項目を代入
                        view[i][k] = m_F00110_DataBackup_装置登録[i, k];
                    }
                }
                // After a successful restore the count fields hold the current view sizes.
                m_F00110_DataBackup_装置登録_LCnt = LoopCount;
                m_F00110_DataBackup_装置登録_RCnt = RowCount;

                // 装置設定
                view = (DataView)this.rFIO装置設定BindingSource.SyncRoot;
                LoopCount = view.Count;                                                   // データ数
                RowCount = view.Table.Columns.Count;                                      // 詳細データの列数取得
                for (int i = 0; i < LoopCount; i++)
                {
                    for (int k = 0; k < RowCount; k++)
                    {
                        // F00110_INPUTに登録してあるRFIO_機器情報に詳細項目を代入
                        view[i][k] = m_F00110_DataBackup_装置設定[i, k];
                    }
                }
                m_F00110_DataBackup_装置設定_LCnt = LoopCount;
                m_F00110_DataBackup_装置設定_RCnt = RowCount;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            return 1;
        }
        #endregion

        #region 装置設定・保存
        /// <summary>
        /// Rebuilds RFIO装置設定 from the rows shown in the RFIO装置登録 grid. The dgv parameter is not
        /// read; the method works on the form's own grids.
        /// </summary>
        public int 装置設定_SaveData(DataGridView dgv)
        {
            // 戻り値
            int flag = 1;
            int sendcnt = 0;

            try
            {
                // The table is refilled from the database before the snapshot, so RFIO装置設定_push
                // sees stored values rather than unsaved edits.
                this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);
                // This flag is overwritten later on every path that reaches the rebuild, so a
                // snapshot failure shows a message but does not change the return value.
                flag = RFIO装置設定_push();

                // 装置設定の現在のデータを削除
                int i_Max = this.masterDataSet.RFIO装置設定.Count;
                // Rows are removed from the last index down, so every index still points at a row.
                // For example, with 3 rows it removes 2, then 1, then 0.
                for (int ii = i_Max; ii != 0; ii--)
                {
                    this.rFIO装置設定BindingSource.RemoveAt(ii - 1);
                }

                // 削除したデータのupdate文も通している
                // ↑上記のUpdateだが、行削動作を行っていない場合にupdateを通すとエラーになる
                this.Validate();
                this.rFIO装置設定BindingSource.EndEdit();
                // This Update sends the deletions to the database. The existing comment notes it
                // errors if no rows were removed.
                this.rFIO装置設定TableAdapter.Update(this.masterDataSet.RFIO装置設定);

                // →装置設定のみ最適化する
                Access2007_DB最適化(Program.cDef.m_TmpFileName);

                // 装置設定の書込データを再取得
                this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failure the rebuild still runs if the binding source is empty. If rows
                // remain, the method returns 0 at once to avoid appending generated rows to old
                // ones.
                if (this.rFIO装置設定BindingSource.Count != 0)
                {
                    return flag;
                }
            }

            try
            {
                // 装置設定bind情報作成
                for (int j = 0; j < this.masterDataSet.RFIO装置登録.Count; j++)
                {
                    // 取付数
                    int tui;
                    // Cells 5, 6 and 7 of each RFIO装置登録 grid row give the unit count, the slot
                    // count and a slot bitmask. DBNull counts as 0, so such a row produces no
                    // RFIO装置設定 rows.
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[j].Cells[5].Value))
                    {
                        tui = Convert.ToInt32(this.rFIO装置登録DataGridView.Rows[j].Cells[5].Value);
                    }
                    else
                    {
                        tui = 0;
                    }

                    // 端末スロット数
                    int slt;
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[j].Cells[6].Value))
                    {
                        slt = Convert.ToInt32(this.rFIO装置登録DataGridView.Rows[j].Cells[6].Value);
                    }
                    else
                    {
                        slt = 0;
                    }

                    // 端末スロット毎のデータ作成
                    uint slt_flag;
                    // The mask starts at bit 0 once per RFIO装置登録 row and is not reset between
                    // units. Unit i, slot k therefore tests bit i*slt+k.
                    slt_flag = 0x00000001;
                    uint AddressData = 0x00000000;
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[j].Cells[7].Value))
                    {
                        AddressData = Convert.ToUInt32(this.rFIO装置登録DataGridView.Rows[j].Cells[7].Value);
                    }

                    for (int i = 0; i < tui; i++)
                    {
                        for (int k = 0; k < slt; k++)
                        {
                            // Example: slt = 3, tui = 2, AddressData = 37 (bits 0, 2 and 5). Unit
                            // 1 gets slots 1 and 3, unit 2 gets slot 3, and 3 × 8 = 24 rows are
                            // created.
                            if ((AddressData & slt_flag) != 0x00000000)
                            {
                                for (int u = 0; u < 8; u++)
                                {
                                    // AddNew appends a row, and sendcnt is its grid row index.
                                    // This assumes the grid lists rows in the order they were
                                    // added, starting at 0 after the clear.
                                    this.rFIO装置設定BindingSource.AddNew();
                                    // Columns 0 to 4 of the RFIO装置登録 row are copied into columns 1
                                    // to 5 of each channel row. Columns 2 to 5, together with 6 to
                                    // 8, later form the key RFIO装置設定_pop matches on.
                                    this.rFIO装置設定DataGridView[1, sendcnt].Value = this.rFIO装置登録DataGridView[0, j].Value;   // 装置c
                                    this.rFIO装置設定DataGridView[2, sendcnt].Value = this.rFIO装置登録DataGridView[1, j].Value;   // 名称c 
                                    this.rFIO装置設定DataGridView[3, sendcnt].Value = this.rFIO装置登録DataGridView[2, j].Value;   // 略称c 
                                    this.rFIO装置設定DataGridView[4, sendcnt].Value = this.rFIO装置登録DataGridView[3, j].Value;   // 上位ｱﾄﾞﾚｽc 
                                    this.rFIO装置設定DataGridView[5, sendcnt].Value = this.rFIO装置登録DataGridView[4, j].Value;   // 下位ｱﾄﾞﾚｽc 
                                    // Unit, slot and channel numbers are stored 1-based. Columns 9
                                    // and 10 get defaults of 1 and 0 that RFIO装置設定_pop may
                                    // replace.
                                    this.rFIO装置設定DataGridView[6, sendcnt].Value = i + 1;                                       // ﾕﾆｯﾄ数
                                    this.rFIO装置設定DataGridView[7, sendcnt].Value = k + 1;                                       // ｽﾛｯﾄ数 
                                    this.rFIO装置設定DataGridView[8, sendcnt].Value = u + 1;                                       // CH数 
                                    this.rFIO装置設定DataGridView[9, sendcnt].Value = 1;                                           // 出力ｻｲｽﾞ 
                                    this.rFIO装置設定DataGridView[10, sendcnt].Value = 0;                                          // 入力ｻｲｽﾞ 
                                    sendcnt++;
                                }
                            }
                            // After 32 shifts the uint mask becomes 0, so slots beyond bit 31
                            // never produce rows.
                            slt_flag = slt_flag << 1;
                        }
                    }
                }

                // 装置設定をdgridview用に詰替え
                flag = RFIO装置設定_pop();

                // The Update and Fill have their own catch, so a database write failure still
                // reaches the single return at the end with flag 0.
                try
                {
                    // ↑のどちらからupdate文を通さないとエラーになる
                    this.Validate();
                    this.rFIO装置設定BindingSource.EndEdit();
                    // This Update inserts all the generated rows. The Fill after it reloads them
                    // with whatever values the database assigned.
                    this.rFIO装置設定TableAdapter.Update(this.masterDataSet.RFIO装置設定);
                    // dgvのbind数が多いデータのupdateができないための対処
                    this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);
                }
                catch (Exception ex)
                {
                    flag = 0;
                    Program.cDebugTools.OutputError(ex.Message);
                    MessageBox.Show("大変申し訳ありません。\n\r " +
                                     "例外を検知しました。正常に動作出来ない可能性があります。",
                                     "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This is 1 only if the pop and the final Update both succeeded.
            return flag;
        }
        #endregion
        #region 装置設定・push処理
        /// <summary>
        /// Saves a snapshot of the current RFIO装置設定 rows into m_EquipSaveObject for RFIO装置設定_pop.
        /// m_EquipSaveObject must already exist, because its dimensions are read before any
        /// allocation.
        /// </summary>
        private int RFIO装置設定_push()
        {
            int flag = 1;
            DataView view = null;

            try
            {
                // old_dgvを保持
                m_EquipSaveObject_SaveCount = this.masterDataSet.RFIO装置設定.Count;

                // The column width y_max comes from the existing array, not from the table, so the
                // array must already have at least 11 columns for RFIO装置設定_pop to read indexes 9
                // and 10.
                int x_max = m_EquipSaveObject.GetLength(0);
                int y_max = m_EquipSaveObject.GetLength(1);

                // The array is replaced only when it has fewer rows than needed. Otherwise it is
                // reused and only the first SaveCount rows are cleared, leaving any later rows
                // untouched.
                if (x_max < m_EquipSaveObject_SaveCount)
                {
                    m_EquipSaveObject = new object[m_EquipSaveObject_SaveCount, y_max];
                }
                else
                {
                    // 初期化
                    for (int i = 0; i < m_EquipSaveObject_SaveCount; i++)
                    {
                        for (int j = 0; j < y_max; j++)
                        {
                            m_EquipSaveObject[i, j] = null;
                        }
                    }
                }
                // m_EquipSaveObject_SaveCount tells RFIO装置設定_pop how many snapshot rows are valid.
                m_EquipSaveObject_SaveCount = this.masterDataSet.RFIO装置設定.Count;

                view = (DataView)rFIO装置設定BindingSource.SyncRoot;
                for (int i = 0; i < m_EquipSaveObject_SaveCount; i++)
                {
                    for (int j = 0; j < y_max; j++)
                    {
                        // Each cell has its own catch, so one bad cell shows a message and sets
                        // flag to 0 while the copy goes on with the next cell. A cell that fails
                        // stays null.
                        try
                        {
                            m_EquipSaveObject[i, j] = view[i][j];
                        }
                        catch (Exception ex)
                        {
                            flag = 0;
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("大変申し訳ありません。\n\r " +
                                             "例外を検知しました。正常に動作出来ない可能性があります。",
                                             "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }
        #endregion
        #region 装置設定・pop処理
        /// <summary>
        /// For each regenerated row, copies columns 9 and 10 from the first snapshot row with
        /// matching columns 2 to 8. This carries those settings over when the table is rebuilt.
        /// </summary>
        private int RFIO装置設定_pop()
        {
            int flag = 1;
            DataView view = null;
            try
            {
                int Count = 0;              // データ数

                int x_max = m_EquipSaveObject.GetLength(0);
                int y_max = m_EquipSaveObject.GetLength(1);

                // Count is taken from the binding source after the rebuild, so newly added rows
                // are included.
                Count = rFIO装置設定BindingSource.Count;
                view = (DataView)rFIO装置設定BindingSource.SyncRoot;
                for (int i = 0; i < Count; i++)
                {
                    for(int j = 0; j < m_EquipSaveObject_SaveCount; j++)
                    {
                        // Columns 2 to 5 are compared as strings and columns 6 to 8 as integers.
                        // For example, unit 1, slot 3, channel 5 of a device matches only the
                        // snapshot row with those same numbers and the same copied device fields.
                        if ((m_EquipSaveObject[j,  2].ToString() == view[i][2].ToString())
                            &&(m_EquipSaveObject[j,  3].ToString() == view[i][3].ToString())
                            &&(m_EquipSaveObject[j,  4].ToString() == view[i][4].ToString()) 
                            &&(m_EquipSaveObject[j,  5].ToString() == view[i][5].ToString()) 
                            &&(Convert.ToInt32(m_EquipSaveObject[j,  6]) == Convert.ToInt32(view[i][6]))
                            &&(Convert.ToInt32(m_EquipSaveObject[j,  7]) == Convert.ToInt32(view[i][7]))
                            &&(Convert.ToInt32(m_EquipSaveObject[j,  8]) == Convert.ToInt32(view[i][8])) ) 
                        {
                            // The first match wins. Rows with no match keep the defaults 1 and 0.
                            // The search is linear, so the cost grows with new rows × snapshot
                            // rows.
                            view[i][9 ] = m_EquipSaveObject[j,  9];
                            view[i][10] = m_EquipSaveObject[j, 10];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }
        #endregion

        #region 装置設定・作成
        /// <summary>
        /// Like 装置設定_SaveData, but it clears through the grid, writes a running row number into
        /// column 11, and finally loads the result into the caller's grid through RFIO装置設定_Read,
        /// whose result becomes the return value.
        /// </summary>
        public int 装置設定_MakeSettei(ref DataGridView dgv_装置設定)
        {
            int flag = 1;
            try
            {
                int Count = 0;
                flag = RFIO装置設定_push();

                // 装置設定の現在のデータを削除
                uint Counter = Convert.ToUInt32(rFIO装置設定DataGridView.RowCount - 1);
                for (ulong i = 0; i < Counter; i++)
                {
                    this.rFIO装置設定DataGridView.Rows.RemoveAt(0);
                }

                // 削除したデータのupdate文も通している
                // ↑上記のUpdateだが、行削動作を行っていない場合にupdateを通すとエラーになる
                this.Validate();
                this.rFIO装置設定BindingSource.EndEdit();
                this.rFIO装置設定TableAdapter.Update(this.masterDataSet.RFIO装置設定);

                //-->装置設定のみ最適化する
                Access2007_DB最適化(Program.cDef.m_TmpFileName);

                // 装置登録bind情報作成
                Counter = Convert.ToUInt32(rFIO装置登録BindingSource.Count);
                // The loop is bounded by the binding source count, while the cells are read from
                // the grid by the same index, so the two must list rows in the same order.
                for (ulong j = 0; j < Counter; j++)
                {
                    // 取付数
                    int tui;
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[5].Value))
                    {
                        tui = Convert.ToInt32(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[5].Value);
                    }
                    else
                    {
                        tui = 0;
                    }

                    // 端末スロット数
                    int slt;
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[6].Value))
                    {
                        slt = Convert.ToInt32(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[6].Value);
                    }
                    else
                    {
                        slt = 0;
                    }

                    // 端末スロット毎のデータ作成
                    uint slt_flag;
                    slt_flag = 0x00000001;
                    uint AddressData = 0x00000000;
                    if (!DBNull.Value.Equals(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[7].Value))
                    {
                        AddressData = Convert.ToUInt32(this.rFIO装置登録DataGridView.Rows[(int)j].Cells[7].Value);
                    }

                    for (int i = 0; i < tui; i++)
                    {                        
                        for (int k = 0; k < slt; k++)
                        {
                            if ((AddressData & slt_flag) != 0x00000000)
                            {
                                for (int u = 0; u < 8; u++)
                                {
                                    this.rFIO装置設定BindingSource.AddNew();
                                    this.rFIO装置設定DataGridView[1, Count].Value = this.rFIO装置登録DataGridView[0, (int)j].Value;   // 装置c
                                    this.rFIO装置設定DataGridView[2, Count].Value = this.rFIO装置登録DataGridView[1, (int)j].Value;   // 名称c 
                                    this.rFIO装置設定DataGridView[3, Count].Value = this.rFIO装置登録DataGridView[2, (int)j].Value;   // 略称c 
                                    this.rFIO装置設定DataGridView[4, Count].Value = this.rFIO装置登録DataGridView[3, (int)j].Value;   // 上位ｱﾄﾞﾚｽc 
                                    this.rFIO装置設定DataGridView[5, Count].Value = this.rFIO装置登録DataGridView[4, (int)j].Value;   // 下位ｱﾄﾞﾚｽc 
                                    this.rFIO装置設定DataGridView[6, Count].Value = i + 1;                                       // ﾕﾆｯﾄ数
                                    this.rFIO装置設定DataGridView[7, Count].Value = k + 1;                                       // ｽﾛｯﾄ数 
                                    this.rFIO装置設定DataGridView[8, Count].Value = u + 1;                                       // CH数 
                                    this.rFIO装置設定DataGridView[9, Count].Value = 1;                                           // 出力ｻｲｽﾞ 
                                    this.rFIO装置設定DataGridView[10, Count].Value = 0;                                          // 入力ｻｲｽﾞ 
                                    // Column 11 receives the 0-based position of the row in the
                                    // generated list. For example, the first channel of the second
                                    // enabled slot gets 8.
                                    this.rFIO装置設定DataGridView[11, Count].Value = Count;
                                    Count++;
                                }
                            }
                            slt_flag = slt_flag << 1;
                        }
                    }
                }

                // 装置設定をdgridview用に詰替え
                flag = RFIO装置設定_pop();    

                // ↑のどちらからupdate文を通さないとエラーになる
                this.Validate();
                this.rFIO装置設定BindingSource.EndEdit();
                this.rFIO装置設定TableAdapter.Update(this.masterDataSet.RFIO装置設定);
                // dgvのbind数が多いデータのupdateができないための対処
                this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);
                // Whatever flags were set earlier are overwritten here, so the return value
                // reflects only RFIO装置設定_Read, unless an exception is thrown first.
                flag = RFIO装置設定_Read(ref dgv_装置設定);
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }
        #endregion
        #region 装置登録・保存
        /// <summary>
        /// Rewrites RFIO装置登録 so its stored order follows column 20. It buffers the rows, deletes
        /// every row, compacts the database, and re-adds the buffered rows in index order. The dgv
        /// parameter is not read.
        /// </summary>
        public int RFIO装置登録_保存(DataGridView dgv)
        {
            int flag = 1;
            // The buffer allows 32 rows, which matches the 32-row limit in F00110_挿入追加_Sub, and 21
            // columns. Column 0 is never filled.
            object[,] save_data = new object[32, 21];
            int LoopCnt = this.masterDataSet.RFIO装置登録.Count;

            try
            {
                // If this Fill fails, LoopCnt keeps the count taken before the try.
                this.rFIO装置登録TableAdapter.Fill(this.masterDataSet.RFIO装置登録);
                LoopCnt = this.masterDataSet.RFIO装置登録.Count;
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // For each position i, the method finds the row whose column 20 equals i. For
                // example, rows with indexes 2, 0, 1 are buffered as the second, third, then first
                // row. An index with no row leaves that buffer row null.
                for (int i = 0; i < LoopCnt; i++)
                {
                    for (int j = 0; j < LoopCnt; j++)
                    {
                        if (Convert.ToInt32(((DataView)rFIO装置登録BindingSource.SyncRoot)[j][20]) == i)
                        {
                            // Column 0 is not copied, so each re-added row keeps the value AddNew
                            // gives it rather than its old one.
                            for (int k = 1; k < 21; k++)
                            {
                                save_data[i, k] = ((DataView)rFIO装置登録BindingSource.SyncRoot)[j][k];
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The method returns before any row is deleted, so a failed buffering leaves the
                // table as it was.
                return flag;
            }

            // アクセス情報の格納
            try
            {
                this.rFIO装置登録TableAdapter.Fill(this.masterDataSet.RFIO装置登録);

                // 装置LIST情報のクリアー
                int i_Max = this.masterDataSet.RFIO装置登録.Count;
                // All rows are deleted, last index first, and the Update below sends the deletes
                // before the table is compacted.
                for (int i = i_Max; i != 0; i--)
                {
                    this.rFIO装置登録BindingSource.RemoveAt(i - 1);
                }
                this.Validate();
                this.rFIO装置登録BindingSource.EndEdit();
                this.rFIO装置登録TableAdapter.Update(this.masterDataSet.RFIO装置登録);

                //-->装置設定のみ最適化する
                Access2007_DB最適化(Program.cDef.m_TmpFileName);
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // 適切なデータを格納
            try
            {
                // AddNew appends at the end, so view row i is the new row only when the view's
                // order matches the order in which rows were added.
                for (int i = 0; i < LoopCnt; i++)
                {
                    this.rFIO装置登録BindingSource.AddNew();
                    for (int j = 1; j < 21; j++)
                    {
                        ((DataView)rFIO装置登録BindingSource.SyncRoot)[i][j] = save_data[i, j];
                    }
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // ↑のどちらからupdate文を通さないとエラーになる
            try
            {
                this.Validate();
                this.rFIO装置登録BindingSource.EndEdit();
                this.rFIO装置登録TableAdapter.Update(this.masterDataSet.RFIO装置登録);
                // The table is reloaded so the grid shows the values as stored.
                this.rFIO装置登録TableAdapter.Fill(this.masterDataSet.RFIO装置登録);
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // カレントポジションを最下行表示する
            try
            {
                // This scrolls to the last row. A grid with no rows makes the index −1, which goes
                // to the catch and returns 0.
                this.rFIO装置登録DataGridView.FirstDisplayedScrollingRowIndex = this.rFIO装置登録DataGridView.RowCount - 1;
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        /// <summary>
        /// Returns a 名称 value not yet in RFIO装置登録. The input comes back unchanged if it is unused.
        /// If it is taken, the method tries names with the same suffix and a rising two-digit
        /// prefix. An empty string means the search failed or no prefix up to 98 was free.
        /// </summary>
        public string MeisyouCheck(string name)
        {
            DataView view = new DataView();
            // Each single quote is doubled so the name stays inside the quoted literal of the
            // filter expression.
            string str = "名称 = '" + name.Replace("'", "''") + "'";

            // A search result of 0 is treated as failure and returns the empty string, which
            // callers check for.
            if (Program.cFormDB.RFIO装置登録_SearchString(str, ref view) == 0)
            {
                return "";
            }

            if (view.Count == 0)
            {
                return name;
            }

            // The name must have the form number_suffix. Only the text before the first underscore
            // and the part between the first and second underscores are used.
            string[] str_List = name.Split('_');
            int num = Convert.ToInt32(str_List[0]);

            // Example: "03_X" is taken. The loop checks "03_X" again, then "04_X", and returns the
            // first name with no match. Prefixes are formatted with D2, so 7 becomes "07".
            for (int i = num; i < 99; i++)
            {
                string str2 = i.ToString("D2") + "_" + str_List[1];
                str = "名称 = '" + str2.Replace("'", "''") + "'";
                if (Program.cFormDB.RFIO装置登録_SearchString(str, ref view) == 0)
                {
                    return "";
                }

                if (view.Count == 0)
                {
                    return str2;
                }
            }

            return "";
        }

        #endregion

        #region F00110 挿入追加処理
        /// <summary>
        /// Adds a device row to RFIO装置登録 and the grid. Flag 0 inserts it at the current grid row
        /// and shifts the order indexes; Flag 1 appends it. m_C_row returns the row the caller
        /// should select.
        /// </summary>
        public int F00110_挿入追加_Sub(ref DataGridView dGv1,int Flag, ref int m_C_row)
        {
            int flag = 1;                       // 戻り値
            string seisaku_model = string.Empty;
            string name = string.Empty;
            string ryaku = string.Empty;
            string hyouji = string.Empty;
           
            try
            {
                // DataGridをアクセスする前に酸点位置を記憶させる。
                int clmn = dGv1.CurrentCell.RowIndex;

                // Installations are capped at 32 grid rows, which is the size of the RFIO装置登録_保存
                // buffer.
                if (dGv1.RowCount >= 32)
                {
                    MessageBox.Show("これ以上の登録はできません。", "メッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    flag = 0;
                    return flag;
                }

                // An insert at row 0 is refused, so the first row always stays first.
                if (Flag == 0 && clmn == 0)
                {
                    MessageBox.Show("制御無線機の前には挿入できません。", "メッセージ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    flag = 0;
                    return flag;
                }

                // bindingListの作成
                if (Flag == 1)
                {
                    // When appending, a temporary grid row is added and made current before the
                    // dialog. It is removed after the dialog whether the dialog was cancelled or
                    // not.
                    dGv1.Rows.Add();
                    dGv1.CurrentCell = dGv1.Rows[dGv1.RowCount - 1].Cells[0];
                }

                // 装置名の選択を行う
                Dialogs.Dialog_型名選択 type_change = new Dialogs.Dialog_型名選択(1);
                if (type_change.ShowDialog() == DialogResult.Cancel)
                {
                    if (Flag == 1)
                    {
                        dGv1.Rows.RemoveAt(dGv1.RowCount - 1);
                    }

                    flag = 0;
                    return flag;
                }

                if (Flag == 1)
                {
                    dGv1.Rows.RemoveAt(dGv1.RowCount - 1);
                }

                // 選択された機種名格納
                seisaku_model = type_change.m_name;

                //m_iniに記載しているが装置設定のbind情報を作成
                this.rFIO装置登録BindingSource.AddNew();
                // Counter is the index of the new pending row in the binding source. It is also
                // the number of rows that existed before the add.
                Int32 Counter = this.rFIO装置登録BindingSource.Count - 1;
                dGv1.Rows.Add();

                // 型名チェック
                // m_iniから該当する型名の行までの列を読み込む
                DataView view = (DataView)rFIO装置登録BindingSource.SyncRoot;     // 装置登録DGVのデータ詰め込み
                string sIniFilePath = "";
                int iRegID = 0;
                int iExistSlotFlag = 0;
                int iRackNum = 0;
                int iExSlot = 0;
                int iRegCnt = 0;
                // If the model lookup fails, the method returns 0 right away, before the
                // Validate/EndEdit/Update at the end.
                if (Program.cIniFile.GetType(seisaku_model, ref iRegID, ref iRackNum, ref iExistSlotFlag, ref iExSlot, ref iRegCnt, ref sIniFilePath, ref Program.cDef.m_IniFileDir) == 0)
                {
                    flag = 0;
                    return flag;
                }                
                
                // m_iniから読み取った名称を装置登録に打ち込む
                if ((iExistSlotFlag == 40) || (iExistSlotFlag == 16))
                {
                    // Only for iExistSlotFlag values 40, 16 and 8 are column 1 and the 略称 (ryaku)
                    // set, the 略称 coming from sIniFilePath. With any other value column 1 stays
                    // unset and ryaku stays empty, so the generated name has nothing after the
                    // underscore.
                    view[Counter][1] = seisaku_model;
                    ryaku = sIniFilePath;           // 型名データの略称部を使用(NCSは略称部に<>でつけている)
                }
                else if(iExistSlotFlag == 8)
                {
                    view[Counter][1] = seisaku_model;
                    ryaku = sIniFilePath;           // 型名データの略称部を使用(他はm_iniから型名と略称部を指定する必要性があるため)
                }

                // Columns 5 to 7 take the unit count, slot count and slot bitmask chosen in the
                // dialog. These are the values the RFIO装置設定 rebuild later reads as grid cells 5 to
                // 7.
                view[Counter][3]  = "00-00-00-00";
                view[Counter][4]  = "00-00-00-00";
                view[Counter][5]  = type_change.m_unit_n;
                view[Counter][6]  = type_change.m_slot_n;
                view[Counter][7]  = type_change.m_slot_data;
                view[Counter][8]  = 1;
                view[Counter][9]  = 0;
                view[Counter][10] = 0;
                view[Counter][12] = 2;
                view[Counter][13] = 0;
                view[Counter][14] = 0;
                view[Counter][15] = 0;
                view[Counter][16] = 1;
                view[Counter][17] = 0;
                view[Counter][18] = "ff-ff-ff-ff";
                view[Counter][19] = "ff-ff-ff-ff";

                // 略称を採用
                hyouji = dGv1.Rows[clmn].Cells[1].Value.ToString();

                // 現在位置行番
                int cnt = clmn;

                // リストの最大行番
                int Max = (dGv1.RowCount - 1);

                // 挿入追加の処理
                // F00110_挿入追加の場合は、それぞれの処理へ移行
                // それ以外の場合は、Flagの値比較を先にしているのでLISTの最下行へ格納
                if (Flag == 0)
                {
                    // Only rows that existed before the add are shifted. Example: order indexes 0
                    // to 3 and an insert at row 2 make the rows at 2 and 3 become 3 and 4, which
                    // frees index 2 for the new row.
                    for (int i = 0; i < Counter; i++)
                    {
                        // 挿入位置より後方にあるLIST行番とLIST行列番を「+1」移動する。
                        if ((Convert.ToInt32(view[i][20]) >= cnt))
                        {
                            int num = Convert.ToInt32(view[i][20]);
                            view[i][20] = num + 1;
                            num = Convert.ToInt32(view[i][11]);
                            view[i][11] = num + 1;
                        }
                    }

                    // The new row is found as the first row whose column 2 is DBNull, so any older
                    // row with an empty column 2 would be chosen instead.
                    for (int i = 0; i < view.Count; i++)
                    {
                        if (DBNull.Value.Equals(view[i][2]))
                        {
                            view[i][20] = clmn;
                            // Max is one less than the grid's row count after the new row was
                            // added. It becomes the two-digit prefix that MeisyouCheck starts
                            // from.
                            name = Max.ToString("D2") + "_" + ryaku;
                            name = MeisyouCheck(name);

                            // 型番存在チェック 装置名の選択を行う
                            if (name == "")
                            {
                                flag = 0;
                                return flag;
                            }
                            view[i][2] = name;
                            view[i][11] = clmn - 1;
                            break;
                        }
                    }
                    m_C_row = dGv1.CurrentCell.RowIndex;
                }
                else
                {
                    // When appending, the new row takes the next order index, which equals the
                    // count of earlier rows, and column 11 is set one lower.
                    view[Counter][20] = Counter;
                    name = Max.ToString("D2") + "_" + ryaku;
                    name = MeisyouCheck(name);

                    // 型番存在チェック 装置名の選択を行う
                    if (name == "")
                    {
                        flag = 0;
                        return flag;
                    }
                    view[Counter][2] = name;
                    view[Counter][11] = Counter - 1;
                    m_C_row = dGv1.Rows.Count - 1;
                }

                // ↑のどちらからupdate文を通さないとエラーになる
                this.Validate();
                // The new row is committed and written to the database only on this successful
                // path.
                this.rFIO装置登録BindingSource.EndEdit();
                this.rFIO装置登録TableAdapter.Update(this.masterDataSet.RFIO装置登録);
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        #endregion
        #region F00110 削除処理
        /// <summary>
        /// Deletes the current grid row and its RFIO装置登録 row after the user confirms. It then
        /// closes the gap in the order indexes. Row 0 can never be deleted, and at least one row
        /// after it must remain.
        /// </summary>
        public int F00110_削除(DataGridView dGv1)
        {
            int flag = 1;                       // 戻り値
            try
            {
                // Without a current cell there is no row to delete, so the method returns 0
                // without a prompt.
                if (dGv1.CurrentCell == null)
                {
                    flag = 0;
                    return flag;
                }

                // 選択行の取得
                int index2 = dGv1.CurrentCell.RowIndex;

                // 制御無線機の削除は不許可
                // 端末が1個だったら消せない
                if (index2 == 0)
                {
                    MessageBox.Show("制御無線機は削除できません。", "メッセージ", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = 0;
                    return flag;
                }
                // With only two rows, row 1 is the last one after row 0, so deleting it is
                // refused.
                if ((index2 == 1) && (this.rFIO装置登録BindingSource.Count <= 2))
                {
                    MessageBox.Show("削除できません。\n\r" + 
                                    "最低１個の端末無線機は必要です。", "メッセージ", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                    flag = 0;
                    return flag;
                }

                DialogResult result = MessageBox.Show("端末無線機を削除します、よろしいですか？",
                                                       "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                // 「OK」が選択されたとき
                if (result == DialogResult.OK)
                {
                    // リストの最大行番
                    int Max = 0;
                    Max = this.rFIO装置登録BindingSource.Count;

                    // アクセスをしていないことが確認済みの為、flagを上げる
                    ChgFlag = 1;

                    // アクセス情報に切り替え
                    DataView view = (DataView)rFIO装置登録BindingSource.SyncRoot;
                    // col will hold the order index of the deleted row. It starts at 0.
                    int col = 0;
                    int i;
                    // The table row is found by matching its column 2 against the text of the grid
                    // row's column 1. The loop variable i is then reused as the index to remove,
                    // so the method depends on finding a match.
                    for (i = 0; i < Max; i++)
                    {
                        string str1 = dGv1.Rows[index2].Cells[1].Value.ToString();
                        string str2 = Convert.ToString(view[i][2]);

                        // 名称+カウンタで整合性が取れた時の列を格納
                        if (str1 == str2)
                        {
                            col = Convert.ToInt32(view[i][20]);
                            break;
                        }
                    }

                    // 行の削除
                    this.rFIO装置登録BindingSource.RemoveAt(i);
                    dGv1.Rows.RemoveAt(index2);

                    // LIST行列番の整理
                    Max = this.rFIO装置登録BindingSource.Count;
                    // Every remaining row at or after the deleted index moves up one. Example:
                    // deleting index 2 from 0 to 4 turns 3 and 4 into 2 and 3, and column 11 drops
                    // by one on the same rows.
                    for (i = 0; i < Max; i++)
                    {
                        // 挿入位置より後方にあるLIST行番とLIST行列番を「-1」移動する。
                        if (col <= Convert.ToInt32(view[i][20]))
                        {
                            view[i][20] = Convert.ToInt32(view[i][20]) - 1;
                            view[i][11] = Convert.ToInt32(view[i][11]) - 1;
                        }
                    }

                    // ↑のどちらかをsaveボタンに設定しないと終了時にエラーとなる。
                    this.Validate();
                    this.rFIO装置登録BindingSource.EndEdit();
                    // If the user cancels, nothing is changed or written and 1 is returned.
                    this.rFIO装置登録TableAdapter.Update(this.masterDataSet.RFIO装置登録);
                }
            }
            catch (Exception ex)
            {
                flag = 0;
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r " +
                                 "例外を検知しました。正常に動作出来ない可能性があります。",
                                 "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }
        #endregion
    }
}
