/*
 * Copies rows from a DataGridView into one of five named tables of masterDataSet, and also clears
 * those tables, counts their rows and reloads every table from the database. Each table is reached
 * through its own BindingSource, whose SyncRoot is cast to a DataView that supplies the row count
 * and row positions. Event_Override first calls Event_TableClear, which deletes all rows and saves
 * that, then refills the table. It then appends rows as needed, passes each grid row to
 * EventDataSet, and commits with Validate, EndEdit, Update and Fill. The methods are declared with
 * new, so they hide the Form_Base members of the same name and run only when called through a
 * Form_DB reference. Failures are logged through Program.cDebugTools.OutputError and give a result
 * of 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    public partial class Form_DB : Form_Base
    {
        #region メンバ

        //対応テーブル 
        private struct ColNum
        {
            /// <summary>
            /// Column name held by a ColNum entry, paired with iNum.
            /// </summary>
            public string strColName;
            public int iNum;

            /// <summary>
            /// A struct constructor must assign every field, so both values are set here.
            /// </summary>
            public ColNum(string str, int i)
            {
                this.strColName = str;
                this.iNum = i;
            }
        }

        #endregion

        #region IF

        /// <summary>
        /// Returns 1 on success, or 0 for an unknown TabStr or any caught exception. Grid rows
        /// StartIndex to StartIndex+Length-1 are written to table rows DataBase_StartIndex onward.
        /// Example: StartIndex 2, Length 3, DataBase_StartIndex 0 sends grid rows 2, 3 and 4 to
        /// table rows 0, 1 and 2.
        /// </summary>
        public new int Event_Override(string TabStr, System.Windows.Forms.DataGridView dGv1, int StartIndex, int Length, int DataBase_StartIndex)
        { 
            // Starts as success and is lowered to 0 only by the final else branch or the catch
            // block.
            int iStatus = 1;

            try
            {
                System.Data.DataView view;

                // TabStr is compared with == for an exact, case-sensitive match against each table
                // name.
                if (TabStr == "配線設計_登録")
                {
                    //テーブルのクリア
                    this.Event_TableClear("配線設計_登録");

                    //テーブル読み込み
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                    // SyncRoot of a BindingSource bound to a DataTable is that table's DataView.
                    // If the cast fails, the exception reaches the catch block and the method
                    // returns 0.
                    view = (System.Data.DataView)配線設計_登録BindingSource.SyncRoot;

                    int iRowCount = view.Count;
                    int iColumnCount = view.Table.Columns.Count;

                    // a only counts iterations, while i walks the grid rows and j walks the table
                    // rows in step.
                    for (int a = 0, i = StartIndex, j = DataBase_StartIndex; a < Length; a++)
                    {
                        //DBの行数が少ない場合、行要素追加
                        if (j >= view.Count)
                        {
                            // AddNew appends one row per iteration. Table row j therefore exists
                            // only while DataBase_StartIndex is no larger than the row count after
                            // the refill. Example: Count 0, start 0, so j=0 adds row 0 and j=1
                            // adds row 1.
                            this.配線設計_登録BindingSource.AddNew();
                            // View is read again after AddNew so the next j >= view.Count test
                            // sees the added row.
                            view = (System.Data.DataView)配線設計_登録BindingSource.SyncRoot;
                        }

                        // Passes the tab name, the grid, grid row i and table row j to
                        // EventDataSet.
                        this.EventDataSet(TabStr, dGv1, i, j);
                        i++;
                        j++;
                    }

                    //テーブル更新
                    this.Validate();
                    // EndEdit commits the row still pending from the last AddNew. Without it,
                    // Update would not send that row. Validate must run first so values still
                    // being edited in a bound control reach the data source.
                    this.配線設計_登録BindingSource.EndEdit();
                    // Update writes the inserted and changed rows to the database, and Fill then
                    // reloads the saved rows into the local table.
                    this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                }
                else if (TabStr == "配線設計_設定")
                {
                    //テーブルのクリア
                    this.Event_TableClear("配線設計_設定");

                    //テーブル読み込み
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
                    // From here the steps match the 配線設計_登録 branch, using the 配線設計_設定 adapter and
                    // BindingSource.
                    view = (System.Data.DataView)配線設計_設定BindingSource.SyncRoot;

                    int iRowCount = view.Count;
                    int iColumnCount = view.Table.Columns.Count;

                    for (int a = 0, i = StartIndex, j = DataBase_StartIndex; a < Length; a++)
                    {
                        //DBの行数が少ない場合、行要素追加
                        if (j >= view.Count)
                        {
                            // Appends a row to 配線設計_設定 when j has reached the end of its view.
                            this.配線設計_設定BindingSource.AddNew();
                            view = (System.Data.DataView)配線設計_設定BindingSource.SyncRoot;
                        }

                        this.EventDataSet(TabStr, dGv1, i, j);
                        i++;
                        j++;
                    }

                    //テーブル更新
                    this.Validate();
                    this.配線設計_設定BindingSource.EndEdit();
                    // Saves the 配線設計_設定 rows and reloads them.
                    this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
                }
                else if (TabStr == "パターン_登録")
                {
                    //テーブルのクリア
                    this.Event_TableClear("パターン_登録");

                    //テーブル読み込み
                    this.パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);
                    // From here the steps match the first branch, using the パターン_登録 objects.
                    view = (System.Data.DataView)パターン_登録BindingSource.SyncRoot;

                    int iRowCount = view.Count;
                    int iColumnCount = view.Table.Columns.Count;

                    for (int a = 0, i = StartIndex, j = DataBase_StartIndex; a < Length; a++)
                    {
                        //DBの行数が少ない場合、行要素追加
                        if (j >= view.Count)
                        {
                            this.パターン_登録BindingSource.AddNew();
                            view = (System.Data.DataView)パターン_登録BindingSource.SyncRoot;
                        }

                        this.EventDataSet(TabStr, dGv1, i, j);
                        i++;
                        j++;
                    }

                    //テーブル更新
                    this.Validate();
                    this.パターン_登録BindingSource.EndEdit();
                    // Saves the パターン_登録 rows and reloads them.
                    this.パターン_登録TableAdapter.Update(this.masterDataSet.パターン_登録);
                    this.パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);
                }
                else if (TabStr == "プロジェクト情報")
                {
                    //テーブルのクリア
                    this.Event_TableClear("プロジェクト情報");

                    //テーブル読み込み
                    this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);
                    // From here the steps match the first branch, using the プロジェクト情報 objects.
                    view = (System.Data.DataView)プロジェクト情報BindingSource.SyncRoot;

                    int iRowCount = view.Count;
                    int iColumnCount = view.Table.Columns.Count;

                    for (int a = 0, i = StartIndex, j = DataBase_StartIndex; a < Length; a++)
                    {
                        //DBの行数が少ない場合、行要素追加
                        if (j >= view.Count)
                        {
                            this.プロジェクト情報BindingSource.AddNew();
                            view = (System.Data.DataView)プロジェクト情報BindingSource.SyncRoot;
                        }

                        this.EventDataSet(TabStr, dGv1, i, j);
                        i++;
                        j++;
                    }

                    //テーブル更新
                    this.Validate();
                    this.プロジェクト情報BindingSource.EndEdit();
                    // Saves the プロジェクト情報 rows and reloads them.
                    this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);
                    this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);
                }
                else if (TabStr == "設定判断")
                {
                    //テーブルのクリア
                    this.Event_TableClear("設定判断");

                    //テーブル読み込み
                    this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);
                    // From here the steps match the first branch, using the 設定判断 objects.
                    view = (System.Data.DataView)設定判断BindingSource.SyncRoot;

                    int iRowCount = view.Count;
                    int iColumnCount = view.Table.Columns.Count;

                    for (int a = 0, i = StartIndex, j = DataBase_StartIndex; a < Length; a++)
                    {
                        //DBの行数が少ない場合、行要素追加
                        if (j >= view.Count)
                        {
                            this.設定判断BindingSource.AddNew();
                            view = (System.Data.DataView)設定判断BindingSource.SyncRoot;
                        }

                        this.EventDataSet(TabStr, dGv1, i, j);
                        i++;
                        j++;
                    }

                    //テーブル更新
                    this.Validate();
                    this.設定判断BindingSource.EndEdit();
                    // Saves the 設定判断 rows and reloads them.
                    this.設定判断TableAdapter.Update(this.masterDataSet.設定判断);
                    this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);
                }
                else
                {
                    // An unknown name touches no table and reports 0.
                    iStatus = 0;
                }
            }
            catch (System.Exception ex)
            {
                // Only the message is logged. Event_TableClear has already saved the deletions, so
                // an exception after that point leaves the table without its old rows in the
                // database.
                Program.cDebugTools.OutputError(ex.Message);
                iStatus = 0;
            }
            return iStatus;
        }

        /// <summary>
        /// Deletes every row of the named table through its BindingSource and saves the deletions.
        /// Returns 1 on success, or 0 for an unknown name or a caught exception.
        /// </summary>
        public new int Event_TableClear(string TabStr)
        {
            int iStatus = 1;

            try
            {
                if (TabStr == "配線設計_登録")
                {
                    System.Data.DataView view;
                    int iNum;

                    view = (System.Data.DataView)配線設計_登録BindingSource.SyncRoot;
                    // The count is taken before any removal because each RemoveAt shrinks the
                    // view. Removing index 0 iNum times empties it. Example: 3 rows means three
                    // calls to RemoveAt(0).
                    iNum = view.Count;

                    for(int i = 0; i < iNum; i++)
                    {
                        this.配線設計_登録BindingSource.RemoveAt(0);
                    }

                    //データベース更新
                    this.Validate();
                    // EndEdit ends any pending edit before the deletions are saved. Update sends
                    // them to the database, and Fill reloads what remains.
                    this.配線設計_登録BindingSource.EndEdit();
                    this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                }
                else if (TabStr == "配線設計_設定")
                {
                    System.Data.DataView view;
                    int iNum;

                    view = (System.Data.DataView)配線設計_設定BindingSource.SyncRoot;
                    iNum = view.Count;

                    for (int i = 0; i < iNum; i++)
                    {
                        // Removes the first row of 配線設計_設定 on each pass until the captured count
                        // is used up.
                        this.配線設計_設定BindingSource.RemoveAt(0);
                    }

                    //データベース更新
                    this.Validate();
                    this.配線設計_設定BindingSource.EndEdit();
                    this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
                }
                else if (TabStr == "パターン_登録")
                {
                    System.Data.DataView view;
                    int iNum;

                    view = (System.Data.DataView)パターン_登録BindingSource.SyncRoot;
                    iNum = view.Count;

                    for (int i = 0; i < iNum; i++)
                    {
                        // Removes the first row of パターン_登録 on each pass until the captured count
                        // is used up.
                        this.パターン_登録BindingSource.RemoveAt(0);
                    }

                    //データベース更新
                    this.Validate();
                    this.パターン_登録BindingSource.EndEdit();
                    this.パターン_登録TableAdapter.Update(this.masterDataSet.パターン_登録);
                    this.パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);
                }
                else if (TabStr == "プロジェクト情報")
                {
                    System.Data.DataView view;
                    int iNum;

                    view = (System.Data.DataView)プロジェクト情報BindingSource.SyncRoot;
                    iNum = view.Count;

                    for (int i = 0; i < iNum; i++)
                    {
                        // Removes the first row of プロジェクト情報 on each pass until the captured count
                        // is used up.
                        this.プロジェクト情報BindingSource.RemoveAt(0);
                    }

                    //データベース更新
                    this.Validate();
                    this.プロジェクト情報BindingSource.EndEdit();
                    this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);
                    this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);
                }
                else if (TabStr == "設定判断")
                {
                    System.Data.DataView view;
                    int iNum;

                    view = (System.Data.DataView)設定判断BindingSource.SyncRoot;
                    iNum = view.Count;

                    for (int i = 0; i < iNum; i++)
                    {
                        // Removes the first row of 設定判断 on each pass until the captured count is
                        // used up.
                        this.設定判断BindingSource.RemoveAt(0);
                    }

                    //データベース更新
                    this.Validate();
                    this.設定判断BindingSource.EndEdit();
                    this.設定判断TableAdapter.Update(this.masterDataSet.設定判断);
                    this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);
                }
                else
                {
                    iStatus = 0;
                }
            }
            catch (System.Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                iStatus = 0;
            }
            return iStatus;
        }

        /// <summary>
        /// Returns the number of rows in the named table's view, taken from the locally loaded data
        /// rather than by querying the database. Local additions and removals that are not yet
        /// saved are included.
        /// </summary>
        public new int Event_GetTableRowCount(string TabStr)
        {
            int iRowCount = 0;

            try
            {
                if (TabStr == "配線設計_登録")
                {
                    System.Data.DataView view;
                    view = (System.Data.DataView)配線設計_登録BindingSource.SyncRoot;
                    // DataView.Count includes only rows that pass the view's current filter and
                    // row-state settings.
                    iRowCount = view.Count;
                }
                else if (TabStr == "配線設計_設定")
                {
                    System.Data.DataView view;
                    view = (System.Data.DataView)配線設計_設定BindingSource.SyncRoot;
                    iRowCount = view.Count;
                }
                else if (TabStr == "パターン_登録")
                {
                    System.Data.DataView view;
                    view = (System.Data.DataView)パターン_登録BindingSource.SyncRoot;
                    iRowCount = view.Count;
                }
                else if (TabStr == "プロジェクト情報")
                {
                    System.Data.DataView view;
                    view = (System.Data.DataView)プロジェクト情報BindingSource.SyncRoot;
                    iRowCount = view.Count;
                }
                else if (TabStr == "設定判断")
                {
                    System.Data.DataView view;
                    view = (System.Data.DataView)設定判断BindingSource.SyncRoot;
                    iRowCount = view.Count;
                }
                else
                {
                    // An unknown name gives 0, the same result as an empty table.
                    iRowCount = 0;
                }
            }
            catch (System.Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                // An exception also yields 0, so a caller cannot tell a failure from an empty
                // table.
                iRowCount = 0;
            }
            return iRowCount;
        }

        //テーブルの各要素取得
        public new int TableDataRead()
        {
            // Returns 1 when every Fill succeeds, otherwise 0.
            int iStatus = 1;

            try
            {
                // The eight tables are filled one after another. An exception stops at the failing
                // table, and the tables after it are not reloaded.
                this.rFIO装置登録TableAdapter.Fill(this.masterDataSet.RFIO装置登録);
                this.rFIO装置設定TableAdapter.Fill(this.masterDataSet.RFIO装置設定);
                this.無線装置型番TableAdapter.Fill(this.masterDataSet.無線装置型番);

                this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
                this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);
                this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);
                this.パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);
            }
            catch (System.Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                // The earlier Fill calls are kept even though the method reports 0.
                iStatus = 0;
            }
            return iStatus;
        }

        #endregion

    }

}
