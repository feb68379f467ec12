/*
 * Copies rows from a caller-supplied DataGridView into the form's typed dataset tables and writes
 * them back to the database, choosing the table by a tab-name string. EventAdd appends a new row
 * and EventExchange overwrites an existing one; both hand the field-by-field copy to EventDataSet.
 * They then commit with Validate, EndEdit, TableAdapter.Update and Fill, in that order. EventDel
 * marks a row by overwriting two text columns with "*" and saves it the same way. Each method
 * returns 1 on success and 0 on an unknown tab name or a caught exception; the exception is logged
 * through Program.cDebugTools.OutputError instead of being rethrown.
 */
using System; 
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

using RFIO_V100.解析プログラム;

namespace RFIO_V100.Forms
{
    public partial class Form_DB : RFIO_V100.Forms.Form_Base
    {
        /// <summary>
        /// Appends one row to the table named by TabStr, filled from row ReadIndex of dGv1, and
        /// saves it. The new row's position is taken as Count - 1 right after AddNew, because the
        /// pending new row sits at the end of the binding list. That index is the WriteIndex passed
        /// to EventDataSet. Returns 1 on success, and 0 when TabStr matches no branch, when the
        /// copy fails or when saving throws.
        /// </summary>
        public int EventAdd(String TabStr, System.Windows.Forms.DataGridView dGv1, Int32 ReadIndex)
        {
            //-------------------------------------------
            Int32 ret = 1;
            // Set separately in each branch; it only has meaning after that branch's AddNew call.
            Int32 WriteIndex;
            //-------------------------------------------
            if (TabStr == "配線設計_登録")
            {
                try
                {
                    // AddNew starts an uncommitted row that does not reach the DataTable until
                    // EndEdit, so any early return must cancel it.
                    配線設計_登録BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.配線設計_登録BindingSource.SyncRoot;
                    // Example: with 5 rows already listed, AddNew raises Count to 6 and WriteIndex
                    // becomes 5, which is the pending row.
                    WriteIndex = this.配線設計_登録BindingSource.Count - 1;
                    //
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        // Discards the pending new row, so a half-copied record is never committed
                        // or sent to the database.
                        this.配線設計_登録BindingSource.CancelEdit();
                        return 0;
                    }
                    //
                    this.Validate();
                    // Validate first pushes any value still being typed in a bound control.
                    // EndEdit then commits the new row into masterDataSet.配線設計_登録, where Update
                    // looks for it.
                    this.配線設計_登録BindingSource.EndEdit();
                    // Update sends the pending insert to the database. Fill then reloads the table
                    // so the bound list shows what was stored, and row positions can change, so
                    // indexes taken before this point should not be reused.
                    this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);

                }
                catch (Exception ex)
                {
                    // Only the message is logged and the caller sees 0. If Update is what threw,
                    // the committed row stays in the dataset with its insert unsent, because Fill
                    // is skipped.
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "配線設計_設定")
            {
                try
                {
                    // Same add, copy, commit and save sequence as above, against the 配線設計_設定
                    // binding source, table and adapter.
                    配線設計_設定BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
                    WriteIndex = this.配線設計_設定BindingSource.Count - 1;
                    //
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        // Drops the pending 配線設計_設定 row when the copy reports failure.
                        this.配線設計_設定BindingSource.CancelEdit();
                        return 0;
                    }
                    //
                    this.Validate();
                    this.配線設計_設定BindingSource.EndEdit();
                    this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "パターン_登録")
            {
                try
                {
                    // Same sequence for the パターン_登録 table.
                    パターン_登録BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.パターン_登録BindingSource.SyncRoot;
                    WriteIndex = this.パターン_登録BindingSource.Count - 1;
                    //
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        this.パターン_登録BindingSource.CancelEdit();
                        return 0;
                    }
                    //
                    this.Validate();
                    this.パターン_登録BindingSource.EndEdit();
                    this.パターン_登録TableAdapter.Update(this.masterDataSet.パターン_登録);
                    this.パターン_登録TableAdapter.Fill(this.masterDataSet.パターン_登録);

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "プロジェクト情報")
            {
                try
                {
                    // Same sequence for the プロジェクト情報 table.
                    プロジェクト情報BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.プロジェクト情報BindingSource.SyncRoot;
                    WriteIndex = this.プロジェクト情報BindingSource.Count - 1;
                    //
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        this.プロジェクト情報BindingSource.CancelEdit();
                        return 0;
                    }
                    //
                    this.Validate();
                    this.プロジェクト情報BindingSource.EndEdit();
                    this.プロジェクト情報TableAdapter.Update(this.masterDataSet.プロジェクト情報);
                    this.プロジェクト情報TableAdapter.Fill(this.masterDataSet.プロジェクト情報);

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "設定判断")
            {
                try
                {
                    // Same sequence for the 設定判断 table.
                    設定判断BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.設定判断BindingSource.SyncRoot;
                    WriteIndex = this.設定判断BindingSource.Count - 1;
                    //
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        this.設定判断BindingSource.CancelEdit();
                        return 0;
                    }
                    //
                    this.Validate();
                    this.設定判断BindingSource.EndEdit();
                    this.設定判断TableAdapter.Update(this.masterDataSet.設定判断);
                    this.設定判断TableAdapter.Fill(this.masterDataSet.設定判断);

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "無線装置型番")
            {
                try
                {
                    無線装置型番BindingSource.AddNew();
                    DataView dataView1 = (DataView)this.無線装置型番BindingSource.SyncRoot;
                    WriteIndex = this.無線装置型番BindingSource.Count - 1;
                    //
                    EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex);
                    //
                    this.Validate();
                    this.無線装置型番BindingSource.EndEdit();
                    this.無線装置型番TableAdapter.Update(this.masterDataSet.無線装置型番);
                    this.無線装置型番TableAdapter.Fill(this.masterDataSet.無線装置型番);

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else
            {
                // An unrecognised tab name adds nothing and reports failure.
                ret = 0;
            }
            //
            return ret;
        }
        /// <summary>
        /// Copies one record from grid row ReadIndex into view row WriteIndex of the table named by
        /// TabStr. Each field is looked up by column name in dGv1, and by the index GetColNum
        /// returns for the same name in the table. The supported names are 配線設計_登録, 配線設計_設定,
        /// パターン_登録, プロジェクト情報 and 設定判断; any other name gives 0. The method neither commits nor
        /// saves; callers do that, and they undo the row when 0 comes back.
        /// </summary>
        public int EventDataSet(String TabStr, System.Windows.Forms.DataGridView dGv1, Int32 ReadIndex,Int32 WriteIndex)
        {
            //-------------------------------------------
            Int32 ret = 1;
            // Sized to the table's column count and filled in the same order as the copies. It is
            // local and is not returned.
            object[] values;
            //-------------------------------------------
            if (TabStr == "配線設計_登録")
            {
                try
                {
                    DataView dataView1 = (DataView)this.配線設計_登録BindingSource.SyncRoot;
                    values = new object[dataView1.Table.Columns.Count];
                    // The chained assignment stores the grid cell's value in the row and, because
                    // an assignment yields the assigned value, also in values[0]. Example: the
                    // RFIO装置登録ID cell of grid row ReadIndex lands in the RFIO装置登録ID column of view
                    // row WriteIndex and in values[0].
                    values[0] = dataView1[WriteIndex][GetColNum(TabStr, "RFIO装置登録ID")] = dGv1["RFIO装置登録ID", ReadIndex].Value;
                    // Fields are copied one after another. An exception midway, such as a grid
                    // column that does not exist, an index out of range or a value the column type
                    // rejects, leaves the earlier fields already written, which is why callers
                    // cancel or reject the row on 0.
                    values[1] = dataView1[WriteIndex][GetColNum(TabStr, "型名")] = dGv1["型名", ReadIndex].Value;
                    values[2] = dataView1[WriteIndex][GetColNum(TabStr, "名称")] = dGv1["名称", ReadIndex].Value;
                    values[3] = dataView1[WriteIndex][GetColNum(TabStr, "無線ID_1CH")] = dGv1["無線ID_1CH", ReadIndex].Value;
                    values[4] = dataView1[WriteIndex][GetColNum(TabStr, "無線ID_2CH")] = dGv1["無線ID_2CH", ReadIndex].Value;
                    values[5] = dataView1[WriteIndex][GetColNum(TabStr, "Unit数")] = dGv1["Unit数", ReadIndex].Value;
                    values[6] = dataView1[WriteIndex][GetColNum(TabStr, "Slot数")] = dGv1["Slot数", ReadIndex].Value;
                    values[7] = dataView1[WriteIndex][GetColNum(TabStr, "Slot_データ")] = dGv1["Slot_データ", ReadIndex].Value;
                    values[8] = dataView1[WriteIndex][GetColNum(TabStr, "種別")] = dGv1["種別", ReadIndex].Value;
                    values[9] = dataView1[WriteIndex][GetColNum(TabStr, "送信出力")] = dGv1["送信出力", ReadIndex].Value;
                    values[10] = dataView1[WriteIndex][GetColNum(TabStr, "CH0ｃｈ")] = dGv1["CH0ｃｈ", ReadIndex].Value;
                    values[11] = dataView1[WriteIndex][GetColNum(TabStr, "CH1ch")] = dGv1["CH1ch", ReadIndex].Value;
                    values[12] = dataView1[WriteIndex][GetColNum(TabStr, "CH0宛先")] = dGv1["CH0宛先", ReadIndex].Value;
                    values[13] = dataView1[WriteIndex][GetColNum(TabStr, "CH1宛先")] = dGv1["CH1宛先", ReadIndex].Value;
                    values[14] = dataView1[WriteIndex][GetColNum(TabStr, "中継機経由")] = dGv1["中継機経由", ReadIndex].Value;
                    values[15] = dataView1[WriteIndex][GetColNum(TabStr, "中継機1ID")] = dGv1["中継機1ID", ReadIndex].Value;
                    values[16] = dataView1[WriteIndex][GetColNum(TabStr, "中継機2ID")] = dGv1["中継機2ID", ReadIndex].Value;
                    values[17] = dataView1[WriteIndex][GetColNum(TabStr, "MYNO")] = dGv1["MYNO", ReadIndex].Value;
                    values[18] = dataView1[WriteIndex][GetColNum(TabStr, "有無")] = dGv1["有無", ReadIndex].Value;
                    values[19] = dataView1[WriteIndex][GetColNum(TabStr, "予備1")] = dGv1["予備1", ReadIndex].Value;
                    values[20] = dataView1[WriteIndex][GetColNum(TabStr, "予備2")] = dGv1["予備2", ReadIndex].Value;
                    // The values writes run up to index 21, so a table with fewer than 22 columns
                    // makes this branch throw and return 0.
                    values[21] = dataView1[WriteIndex][GetColNum(TabStr, "予備3")] = dGv1["予備3", ReadIndex].Value;
                }
                catch (Exception ex)
                {
                    // Any failure is logged by message and turned into 0, and no partial result is
                    // undone here.
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "配線設計_設定")
            {
                try
                {
                    // Same per-field copy for 配線設計_設定, whose first field is 配線設計_登録ID, with a
                    // different set of column names from the 登録 branch.
                    DataView dataView1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
                    values = new object[dataView1.Table.Columns.Count];
                    values[0] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_登録ID")] = dGv1["配線設計_登録ID", ReadIndex].Value;
                    values[1] = dataView1[WriteIndex][GetColNum(TabStr, "型名")] = dGv1["型名", ReadIndex].Value;
                    values[2] = dataView1[WriteIndex][GetColNum(TabStr, "名称")] = dGv1["名称", ReadIndex].Value;
                    values[3] = dataView1[WriteIndex][GetColNum(TabStr, "無線ID_1CH")] = dGv1["無線ID_1CH", ReadIndex].Value;
                    values[4] = dataView1[WriteIndex][GetColNum(TabStr, "無線ID_2CH")] = dGv1["無線ID_2CH", ReadIndex].Value;
                    values[5] = dataView1[WriteIndex][GetColNum(TabStr, "Unit番号")] = dGv1["Unit番号", ReadIndex].Value;
                    values[6] = dataView1[WriteIndex][GetColNum(TabStr, "Slot番号")] = dGv1["Slot番号", ReadIndex].Value;
                    values[7] = dataView1[WriteIndex][GetColNum(TabStr, "Port番号")] = dGv1["Port番号", ReadIndex].Value;
                    values[8] = dataView1[WriteIndex][GetColNum(TabStr, "方向")] = dGv1["方向", ReadIndex].Value;
                    values[9] = dataView1[WriteIndex][GetColNum(TabStr, "初期値")] = dGv1["初期値", ReadIndex].Value;
                    values[10] = dataView1[WriteIndex][GetColNum(TabStr, "端子名称")] = dGv1["端子名称", ReadIndex].Value;
                    values[11] = dataView1[WriteIndex][GetColNum(TabStr, "PARAM1")] = dGv1["PARAM1", ReadIndex].Value;
                    values[12] = dataView1[WriteIndex][GetColNum(TabStr, "PARAM2")] = dGv1["PARAM2", ReadIndex].Value;
                    values[13] = dataView1[WriteIndex][GetColNum(TabStr, "相手端子")] = dGv1["相手端子", ReadIndex].Value;
                    values[14] = dataView1[WriteIndex][GetColNum(TabStr, "OPTION1_STR")] = dGv1["OPTION1_STR", ReadIndex].Value;
                    values[15] = dataView1[WriteIndex][GetColNum(TabStr, "OPTION2_STR")] = dGv1["OPTION2_STR", ReadIndex].Value;
                    values[16] = dataView1[WriteIndex][GetColNum(TabStr, "OPTION3_STR")] = dGv1["OPTION3_STR", ReadIndex].Value;
                    values[17] = dataView1[WriteIndex][GetColNum(TabStr, "MYNO")] = dGv1["MYNO", ReadIndex].Value;
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "パターン_登録")
            {
                try
                {
                    // パターン_登録 copies ten fields, GRP through MYNO.
                    DataView dataView1 = (DataView)this.パターン_登録BindingSource.SyncRoot;
                    values = new object[dataView1.Table.Columns.Count];
                    values[0] = dataView1[WriteIndex][GetColNum(TabStr, "GRP")] = dGv1["GRP", ReadIndex].Value;
                    values[1] = dataView1[WriteIndex][GetColNum(TabStr, "CODE")] = dGv1["CODE", ReadIndex].Value;
                    values[2] = dataView1[WriteIndex][GetColNum(TabStr, "TIME")] = dGv1["TIME", ReadIndex].Value;
                    values[3] = dataView1[WriteIndex][GetColNum(TabStr, "CYCLE")] = dGv1["CYCLE", ReadIndex].Value;
                    values[4] = dataView1[WriteIndex][GetColNum(TabStr, "DUTY")] = dGv1["DUTY", ReadIndex].Value;
                    values[5] = dataView1[WriteIndex][GetColNum(TabStr, "REPEATE")] = dGv1["REPEATE", ReadIndex].Value;
                    values[6] = dataView1[WriteIndex][GetColNum(TabStr, "RESERVE1")] = dGv1["RESERVE1", ReadIndex].Value;
                    values[7] = dataView1[WriteIndex][GetColNum(TabStr, "RESERVE2")] = dGv1["RESERVE2", ReadIndex].Value;
                    values[8] = dataView1[WriteIndex][GetColNum(TabStr, "RESERVE3")] = dGv1["RESERVE3", ReadIndex].Value;
                    values[9] = dataView1[WriteIndex][GetColNum(TabStr, "MYNO")] = dGv1["MYNO", ReadIndex].Value;
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "プロジェクト情報")
            {
                try
                {
                    // プロジェクト情報 copies five fields, ending with MYNO.
                    DataView dataView1 = (DataView)this.プロジェクト情報BindingSource.SyncRoot;
                    values = new object[dataView1.Table.Columns.Count];
                    values[0] = dataView1[WriteIndex][GetColNum(TabStr, "プロジェクト名")] = dGv1["プロジェクト名", ReadIndex].Value;
                    values[1] = dataView1[WriteIndex][GetColNum(TabStr, "作成年月日")] = dGv1["作成年月日", ReadIndex].Value;
                    values[2] = dataView1[WriteIndex][GetColNum(TabStr, "作成者")] = dGv1["作成者", ReadIndex].Value;
                    values[3] = dataView1[WriteIndex][GetColNum(TabStr, "RFIOパージョン番号")] = dGv1["RFIOパージョン番号", ReadIndex].Value;
                    values[4] = dataView1[WriteIndex][GetColNum(TabStr, "MYNO")] = dGv1["MYNO", ReadIndex].Value;
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "設定判断")
            {
                try
                {
                    // 設定判断 copies eleven fields. Its 予備１ and 予備２ names use full-width digits and
                    // must match the grid and table exactly.
                    DataView dataView1 = (DataView)this.設定判断BindingSource.SyncRoot;
                    values = new object[dataView1.Table.Columns.Count];
                    values[0] = dataView1[WriteIndex][GetColNum(TabStr, "RFIO装置登録")] = dGv1["RFIO装置登録", ReadIndex].Value;
                    values[1] = dataView1[WriteIndex][GetColNum(TabStr, "RFIO装置設定")] = dGv1["RFIO装置設定", ReadIndex].Value;
                    values[2] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_登録")] = dGv1["配線設計_登録", ReadIndex].Value;
                    values[3] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_信号論理")] = dGv1["配線設計_信号論理", ReadIndex].Value;
                    values[4] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_入力_出力設定")] = dGv1["配線設計_入力_出力設定", ReadIndex].Value;
                    values[5] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_RF端末_RF端末")] = dGv1["配線設計_RF端末_RF端末", ReadIndex].Value;
                    values[6] = dataView1[WriteIndex][GetColNum(TabStr, "配線設計_出力設計")] = dGv1["配線設計_出力設計", ReadIndex].Value;
                    values[7] = dataView1[WriteIndex][GetColNum(TabStr, "種別")] = dGv1["種別", ReadIndex].Value;
                    values[8] = dataView1[WriteIndex][GetColNum(TabStr, "予備１")] = dGv1["予備１", ReadIndex].Value;
                    values[9] = dataView1[WriteIndex][GetColNum(TabStr, "予備２")] = dGv1["予備２", ReadIndex].Value;
                    values[10] = dataView1[WriteIndex][GetColNum(TabStr, "MYNO")] = dGv1["MYNO", ReadIndex].Value;
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else
            {
                // Unsupported tab names copy nothing and report failure to the caller.
                ret = 0;
            }
            // 1 only when every field in the chosen branch was copied without an exception.
            return ret;
        }

        /// <summary>
        /// Marks row DelIndex of 配線設計_登録 or 配線設計_設定 by setting its 型名 and 名称 columns to "*" and
        /// then saving. The row itself stays in the table and in the database, and any other tab
        /// name returns 0. DelIndex is a position in the binding source's DataView, so it must come
        /// from the current list before the call.
        /// </summary>
        public int EventDel(String TabStr, Int32 DelIndex)
        {
            //-------------------------------------------
            Int32 ret = 1;
            //-------------------------------------------
            if (TabStr == "配線設計_登録")
            {
                try
                {
                    DataView dataView1 = (DataView)this.配線設計_登録BindingSource.SyncRoot;
                    int colNum1 = GetColNum(TabStr, "型名");
                    int colNum2 = GetColNum(TabStr, "名称");
                    GetColNum(TabStr, "有無");
                    // Both writes go through the DataRowView at DelIndex; EndEdit below commits
                    // them, so Update sends the row as a modification.
                    dataView1[DelIndex][colNum1] = "*";
                    dataView1[DelIndex][colNum2] = "*";
                    this.Validate();
                    this.配線設計_登録BindingSource.EndEdit();
                    // Saves the change, then Fill reloads the table, after which DelIndex may
                    // refer to a different row.
                    this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                }
                catch (Exception ex)
                {
                    // Logged by message only. Writes made before the exception stay in the dataset
                    // unsaved.
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else if (TabStr == "配線設計_設定")
            {
                try
                {
                    // Same marking and saving for the 配線設計_設定 table.
                    DataView dataView1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
                    int colNum1 = GetColNum(TabStr, "型名");
                    int colNum2 = GetColNum(TabStr, "名称");
                    dataView1[DelIndex][colNum1] = "*";
                    dataView1[DelIndex][colNum2] = "*";
                    this.Validate();
                    this.配線設計_設定BindingSource.EndEdit();
                    this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    ret = 0;
                }
            }
            else
            {
                // Other tables cannot be marked here and report failure.
                ret = 0;
            }
            return ret;
        }
        /// <summary>
        /// Overwrites the existing row at WriteIndex in 配線設計_登録 or 配線設計_設定 with grid row ReadIndex
        /// and saves it, without adding a row. Other tab names return 0. Unlike EventAdd, a single
        /// try covers every branch, so an exception from Validate, from undoing the row or from the
        /// save is logged and returns 0. dGv1 is passed by ref but only read.
        /// </summary>
        public int EventExchange(String TabStr, ref System.Windows.Forms.DataGridView dGv1, Int32 ReadIndex, Int32 WriteIndex)
        {
            //-------------------------------------------
            Int32 ret = 1;
            //-------------------------------------------
            try
            {
                // Runs once before any branch, so pending control input is pushed through before
                // the row is overwritten.
                this.Validate();
                //
                if (TabStr == "配線設計_登録")

                {
                    // If the copy fails partway, the row's changes are rejected and nothing is
                    // saved.
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        ((DataView)this.配線設計_登録BindingSource.SyncRoot)[WriteIndex].Row.RejectChanges();
                        // The early return skips EndEdit, Update and Fill. RejectChanges on the
                        // line above restores the row to its last accepted values, which after an
                        // earlier Fill are the values loaded from the database.
                        return 0;
                    }
                    //
                    this.配線設計_登録BindingSource.EndEdit();
                    // Sends the overwritten row to the database as a modification. Fill then
                    // reloads the table, and WriteIndex may afterwards point at another row.
                    this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
                    this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
                }
                else if (TabStr == "配線設計_設定")
                {
                    // 配線設計_設定 uses the same copy, undo and save steps.
                    if (EventDataSet(TabStr, dGv1, ReadIndex, WriteIndex) == 0)
                    {
                        ((DataView)this.配線設計_設定BindingSource.SyncRoot)[WriteIndex].Row.RejectChanges();
                        return 0;
                    }
                    //
                    this.配線設計_設定BindingSource.EndEdit();
                    // Saves and reloads 配線設計_設定, with the same index shift after Fill.
                    this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
                    this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);

                }
                else
                {
                    // No other table can be overwritten here.
                    ret = 0;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from every branch, including Validate and the row undo, and
                // turns them into 0.
                Program.cDebugTools.OutputError(ex.Message);
                ret = 0;
            }
            // 1 when the copy and the save both completed.
            return ret;
        }
    }
}
