/*
 * Rebuilds and edits the wiring-design tables 配線設計_登録 and 配線設計_設定 in masterDataSet. F00210_Create
 * either commits pending 配線設計_登録 edits (non-zero mode) or empties both tables and regenerates them
 * from the RFIO装置登録 and RFIO装置設定 grids. During that rebuild, 配線設計_設定_push and 配線設計_設定_pop, called
 * in that order, share m_EquipSaveObject2 and m_EquipSaveObject_SaveCount2 to carry cells 9 to 11
 * of earlier rows over. The F00230_Event methods add, insert, delete and update rows of 配線設計_設定
 * that are grouped by 系列/装置/端子 names and ordered by MYNO, keeping the MYNO and ID cells of a
 * caller's grid in step with the table. GetColNum and GetDataView look up column positions and
 * MYNO-sorted views by table name.
 */
using RFIO_V100.Forms;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using RFIO_V100;

namespace RFIO_V100.Forms
{
	public partial class Form_DB: Form_Base
	{
		/// <summary>
		/// Returns RES_OK or RES_ERROR; exceptions are logged through cDebugTools and shown in a
		/// message box rather than thrown to the caller.
		/// </summary>
		public int F00210_Create(int mode)
		{
			int P_ret = (int)enumResult.RES_OK;

			// Any non-zero mode only commits pending 配線設計_登録 grid edits to the database and
			// returns; mode 0 runs the full rebuild below.
			if (mode != 0)
			{
				try
				{
					this.Validate();
					this.配線設計_登録BindingSource.EndEdit();
					this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
				}
				catch (Exception ex)
				{
					Exception P_eMessage = ex;
					P_ret = (int)enumResult.RES_ERROR;
					Program.cDebugTools.OutputError(P_eMessage.Message);
					MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				return P_ret;
			}

			try
			{
				try
				{
					// RowCount - 1 skips the grid's trailing new-row placeholder; removing index 0
					// repeatedly deletes the bound rows front to back, so the following Update
					// deletes them from the database.
					int P_RecCount = 配線設計_登録DataGridView.RowCount - 1;
					for (int i = 0; i < P_RecCount; i++)
					{
						this.配線設計_登録DataGridView.Rows.RemoveAt(0);
					}
					this.Validate();
					this.配線設計_登録BindingSource.EndEdit();
					this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
					// Access2007_DB最適化 is called with Program.cDef.m_TmpFileName after each table
					// has been emptied and saved.
					Access2007_DB最適化(Program.cDef.m_TmpFileName);
				}
				catch (Exception ex2)
				{
					Exception P_eMessage = ex2;
					P_ret = (int)enumResult.RES_ERROR;
					Program.cDebugTools.OutputError(P_eMessage.Message);
					MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return P_ret;
				}

				try
				{
					// The rows are kept before they are cleared, so that 配線設計_設定_pop below can
					// put their edits back on the rebuilt rows.
					this.配線設計_設定_push();
					int P_RecCount = 配線設計_設定DataGridView.RowCount - 1;
					for (int i = 0; i < P_RecCount; i++)
					{
						this.配線設計_設定DataGridView.Rows.RemoveAt(0);
					}
					this.Validate();
					this.配線設計_設定BindingSource.EndEdit();
					this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
					Access2007_DB最適化(Program.cDef.m_TmpFileName);
				}
				catch (Exception ex2)
				{
					Exception P_eMessage = ex2;
					P_ret = (int)enumResult.RES_ERROR;
					Program.cDebugTools.OutputError(P_eMessage.Message);
					MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return P_ret;
				}

				// P_Num and P_NumSet are the indexes of the next row added to each target grid;
				// because both grids were emptied above, each AddNew is expected to land at these
				// indexes.
				int P_Num = 0;
				int P_NumSet = 0;
				// RFIO装置登録 is refilled so the lookup DataView below sees the current rows; the
				// loop itself reads device rows through the rFIO装置登録 grid, excluding its new-row
				// placeholder.
				this.rFIO装置登録TableAdapter.Fill(this.masterDataSet.RFIO装置登録);
				for (int i = 0; i < rFIO装置登録DataGridView.RowCount - 1; i++)
				{
					this.配線設計_登録BindingSource.AddNew();
					// Cells 0 to 7 of the device row become cells 1 to 8 of the new 配線設計_登録 row;
					// cell 5 is also kept as P_Type, which selects the terminal-number formula
					// further down.
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[1].Value = rFIO装置登録DataGridView.Rows[i].Cells[0].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[2].Value = rFIO装置登録DataGridView.Rows[i].Cells[1].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[3].Value = rFIO装置登録DataGridView.Rows[i].Cells[2].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[4].Value = rFIO装置登録DataGridView.Rows[i].Cells[3].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[5].Value = rFIO装置登録DataGridView.Rows[i].Cells[4].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[6].Value = rFIO装置登録DataGridView.Rows[i].Cells[5].Value;
					int P_Type = Convert.ToInt32(this.rFIO装置登録DataGridView.Rows[i].Cells[5].Value);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[7].Value = rFIO装置登録DataGridView.Rows[i].Cells[6].Value;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[8].Value = rFIO装置登録DataGridView.Rows[i].Cells[7].Value;
					string Val00 = Convert.ToString(this.rFIO装置登録DataGridView.Rows[i].Cells[2].Value);
					// Finds the RFIO装置登録 row whose 名称 equals the device's cell 2 value; single
					// quotes are doubled so a name containing ' still forms a valid filter
					// expression.
					DataView dvh = new DataView(this.masterDataSet.RFIO装置登録, " 名称 = '" + Val00.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
					// Exactly one match is required; no match or a duplicate name ends the rebuild
					// with RES_ERROR before the final Update calls, so rows added in this pass are
					// not written by this call.
					if (dvh.Count != 1)
					{
						MessageBox.Show("無線装置グループ登録にデータがありません。－ " + Val00, "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
						P_ret = (int)enumResult.RES_ERROR;
						return P_ret;
					}
					// Columns 11 to 17 of the matched row go into cells 9 to 15 as UInt32 and
					// columns 18 to 20 into cells 16 to 18 as strings; column 11 is also kept as
					// P_CMD. A DBNull or non-numeric value throws, which the outer catch turns
					// into RES_ERROR.
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[9].Value = Convert.ToUInt32(dvh[0][11]);
					int P_CMD = Convert.ToInt32(dvh[0][11]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[10].Value = Convert.ToUInt32(dvh[0][12]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[11].Value = Convert.ToUInt32(dvh[0][13]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[12].Value = Convert.ToUInt32(dvh[0][14]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[13].Value = Convert.ToUInt32(dvh[0][15]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[14].Value = Convert.ToUInt32(dvh[0][16]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[15].Value = Convert.ToUInt32(dvh[0][17]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[16].Value = Convert.ToString(dvh[0][18]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[17].Value = Convert.ToString(dvh[0][19]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[18].Value = Convert.ToString(dvh[0][20]);
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[19].Value = this.rFIO装置登録DataGridView.Rows[i].Cells[8].Value;
					// The three trailing cells start empty on every rebuilt row.
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[20].Value = string.Empty;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[21].Value = string.Empty;
					this.配線設計_登録DataGridView.Rows[P_Num].Cells[22].Value = string.Empty;

					// Each setting row whose cell 1 equals the new row's cell 1, compared as
					// integers, yields one 配線設計_設定 row, so a device can yield zero or many rows;
					// every setting row is scanned for every device.
					for (int j = 0; j < rFIO装置設定DataGridView.RowCount - 1; j++)
					{
						int P_Row = Convert.ToInt32(配線設計_登録DataGridView.Rows[P_Num].Cells[1].Value);
						if (P_Row != Convert.ToInt32(rFIO装置設定DataGridView.Rows[j].Cells[1].Value))
						{
							continue;
						}
						this.配線設計_設定BindingSource.AddNew();
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[1].Value = this.配線設計_登録DataGridView.Rows[P_Num].Cells[1].Value;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[2].Value = this.配線設計_登録DataGridView.Rows[P_Num].Cells[2].Value;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[3].Value = this.配線設計_登録DataGridView.Rows[P_Num].Cells[3].Value;
						string P_TmpAlias = (string)this.配線設計_登録DataGridView.Rows[P_Num].Cells[3].Value;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[4].Value = this.配線設計_登録DataGridView.Rows[P_Num].Cells[4].Value;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[5].Value = this.配線設計_登録DataGridView.Rows[P_Num].Cells[5].Value;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[6].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[6].Value;
						int P_Rack;
						// Rack, unit and module numbers fall back to 0 when they cannot be
						// converted, for example from an empty cell; the grid cells themselves
						// keep the raw values.
						try
						{
							P_Rack = Convert.ToInt32(this.rFIO装置設定DataGridView.Rows[j].Cells[6].Value);
						}
						catch
						{
							P_Rack = 0;
						}
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[7].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[7].Value;
						int P_Unit;
						try
						{
							P_Unit = Convert.ToInt32(this.rFIO装置設定DataGridView.Rows[j].Cells[7].Value);
						}
						catch
						{
							P_Unit = 0;
						}
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[8].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[8].Value;
						int P_Mod;
						try
						{
							P_Mod = Convert.ToInt32(this.rFIO装置設定DataGridView.Rows[j].Cells[8].Value);
						}
						catch
						{
							P_Mod = 0;
						}
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[9].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[9].Value;
						try
						{
							System.Convert.ToInt32(this.rFIO装置設定DataGridView.Rows[j].Cells[9].Value);
						}
						catch{}

						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[10].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[10].Value;
						string P_kubun;
						// Cell 9 decides the prefix: the enumKubun.IN value gives "PI", any other
						// value "PO".
						if (Convert.ToInt16(this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[9].Value) == (int)enumKubun.IN)
						{
							P_kubun = "PI";
						}
						else
						{
							P_kubun = "PO";
						}
						// The three numbers are treated as 1-based and made 0-based before
						// combining; a value that fell back to 0 becomes -1 here.
						P_Rack--;
						P_Unit--;
						P_Mod--;
						int P_Bodan;
						// P_Type 6 counts 40 per rack, P_Type 3 counts 80, any other type 8; a
						// unit always counts 8 and a module 1. Example for type 6 with rack 2,
						// unit 3, module 4: 1*40 + 2*8 + 3 = 59.
						if(P_Type == 6){
							P_Bodan = P_Rack * 40 + P_Unit * 8 + P_Mod;
						}else if(P_Type == 3){
							P_Bodan = P_Rack * 80 + P_Unit * 8 + P_Mod;
						}else{
							P_Bodan = P_Rack * 8 + P_Unit * 8 + P_Mod;
						}
						// Adding 1 returns to 1-based numbering, and the value is padded to three
						// digits, so the example above becomes "PI060" for an input row.
						P_Bodan += 1;
						if (P_CMD == (int)enumRfioCmd.Const_8C5M_Satellite || P_CMD == (int)enumRfioCmd.Const_8C5M_Satellite2)
						{
							this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[11].Value = P_kubun + P_Bodan.ToString("D3");
						}
						else
						{
							this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[11].Value = P_kubun + P_Bodan.ToString("D3");
						}
						// Cells 12 to 14 start at the integer 0 and cells 15 to 17 at the string
						// "0"; cell 18 copies cell 11 of the setting row.
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[12].Value = 0;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[13].Value = 0;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[14].Value = 0;
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[15].Value = "0";
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[16].Value = "0";
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[17].Value = "0";
						this.配線設計_設定DataGridView.Rows[P_NumSet].Cells[18].Value = this.rFIO装置設定DataGridView.Rows[j].Cells[11].Value;

						P_NumSet++;
					}
					P_Num++;
				}
				// Cells 9 to 11 of saved rows whose key columns match a rebuilt row overwrite the
				// values just computed; a failure here returns before anything is saved.
				if (this.配線設計_設定_pop() == (int)enumResult.RES_ERROR)
				{
					P_ret = (int)enumResult.RES_ERROR;
					return P_ret;
				}

				// Both tables are saved and then reloaded so the grids reflect the stored rows.
				this.Validate();
				this.配線設計_登録BindingSource.EndEdit();
				this.配線設計_登録TableAdapter.Update(this.masterDataSet.配線設計_登録);
				this.配線設計_設定BindingSource.EndEdit();
				this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
				this.配線設計_登録TableAdapter.Fill(this.masterDataSet.配線設計_登録);
				this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
			}
			catch (Exception ex)
			{
				Exception P_er = ex;
				P_ret = (int)enumResult.RES_ERROR;
				Program.cDebugTools.OutputError(P_er.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return P_ret;
		}
		/// <summary>
		/// Copies the current 配線設計_設定 rows, column by column, into m_EquipSaveObject2 and records
		/// their number in m_EquipSaveObject_SaveCount2 for 配線設計_設定_pop to read.
		/// </summary>
		private int 配線設計_設定_push()
		{
			int P_ret = (int)enumResult.RES_OK;
			try
			{
				m_EquipSaveObject_SaveCount2 = this.masterDataSet.配線設計_設定.Count;
				// The buffer only grows: when it has fewer rows than the table, it is replaced by
				// a new array with the same column count, otherwise the larger buffer is reused.
				int i = m_EquipSaveObject2.GetLength(0);
				int P_ColCount = m_EquipSaveObject2.GetLength(1);
				if (i < m_EquipSaveObject_SaveCount2)
				{
					m_EquipSaveObject2 = new object[m_EquipSaveObject_SaveCount2, P_ColCount];
				}
				// Only the first SaveCount2 rows are reset; rows beyond that keep older data, but
				// pop never reads past SaveCount2.
				for (i = 0; i < m_EquipSaveObject_SaveCount2; i++)
				{
					for (int j = 0; j < P_ColCount; j++)
					{
						m_EquipSaveObject2[i, j] = null;
					}
				}
				m_EquipSaveObject_SaveCount2 = this.masterDataSet.配線設計_設定.Count;
				// Rows are read through the binding source's DataView, so the saved order is the
				// view's order while the count comes from the table; with an empty view nothing is
				// copied and the reset rows stay null.
				DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;
				if (dv.Count == 0)
				{
					return P_ret;
				}
				for (i = 0; i < m_EquipSaveObject_SaveCount2; i++)
				{
					for (int j = 0; j < P_ColCount; j++)
					{
						// A cell that fails to copy stops the save with RES_ERROR and a message,
						// leaving the remaining rows null.
						try
						{
							m_EquipSaveObject2[i, j] = dv[i][j];
						}
						catch (Exception ex)
						{
							Exception P_eMessage = ex;
							P_ret = (int)enumResult.RES_ERROR;
							Program.cDebugTools.OutputError(P_eMessage.Message);
							MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return P_ret;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Exception P_eMessage = ex;
				P_ret = (int)enumResult.RES_ERROR;
				Program.cDebugTools.OutputError(P_eMessage.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return P_ret;
		}
		/// <summary>
		/// Matches each current 配線設計_設定 row against the rows saved by push and copies back the
		/// saved columns 9, 10 and 11.
		/// </summary>
		private int 配線設計_設定_pop()
		{
			int P_ret = (int)enumResult.RES_OK;
			try
			{
				int i = m_EquipSaveObject2.GetLength(0);
				int j = m_EquipSaveObject2.GetLength(1);
				int numrows = this.配線設計_設定BindingSource.Count;
				DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;
				if (dv.Count == 0)
				{
					return P_ret;
				}
				// A saved row matches when columns 2 to 5 are equal as text and columns 6 to 8 as
				// integers; the first match wins. Example: a saved row with the same names and
				// rack 1, unit 2, module 3 restores onto the rebuilt row with those numbers even
				// if its position changed.
				for (i = 0; i < numrows; i++)
				{
					for (j = 0; j < m_EquipSaveObject_SaveCount2; j++)
					{
						// A null saved cell among columns 2 to 5 makes ToString throw, which the
						// catch reports as RES_ERROR.
						if (this.m_EquipSaveObject2[j, 2].ToString() == dv[i][2].ToString() &&
							this.m_EquipSaveObject2[j, 3].ToString() == dv[i][3].ToString() &&
							this.m_EquipSaveObject2[j, 4].ToString() == dv[i][4].ToString() &&
							this.m_EquipSaveObject2[j, 5].ToString() == dv[i][5].ToString() &&
							Convert.ToInt32(this.m_EquipSaveObject2[j, 6]) == Convert.ToInt32(dv[i][6]) &&
							Convert.ToInt32(this.m_EquipSaveObject2[j, 7]) == Convert.ToInt32(dv[i][7]) &&
							Convert.ToInt32(this.m_EquipSaveObject2[j, 8]) == Convert.ToInt32(dv[i][8]))
						{
							dv[i][9] = this.m_EquipSaveObject2[j, 9];
							dv[i][10] = this.m_EquipSaveObject2[j, 10];
							dv[i][11] = this.m_EquipSaveObject2[j, 11];
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Exception P_eMessage = ex;
				P_ret = (int)enumResult.RES_ERROR;
				Program.cDebugTools.OutputError(P_eMessage.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return P_ret;
		}
		/// <summary>
		/// Appends a row to 配線設計_設定 built from the last filled row of dGv1, gives it the next MYNO
		/// for its 系列/装置/端子 names, saves it and writes the MYNO and stored ID back to dGv1. Errors
		/// are only logged, with no message box, and return RES_ERROR.
		/// </summary>
		public int F00230_EventAdd(ref DataGridView dGv1, string KataNameStr, string SoutiNameStr, string TanshiNameStr)
		{
			int P_ret = (int)enumResult.RES_OK;
			try
			{
				int P_UP = 0;
				this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
				// The view holds rows with 配線設計_登録ID '0' and the given 端子名称, sorted by MYNO; a
				// null TanshiNameStr filters on an empty name.
				string strFilter = "配線設計_登録ID = '0' AND 端子名称 = '" + (TanshiNameStr ?? string.Empty).Replace("'", "''") + "'";
				DataView view = new DataView(this.masterDataSet.配線設計_設定, strFilter, "", DataViewRowState.CurrentRows);
				view.Sort = "MYNO";
				int i;
				// Stops at the first dGv1 row whose 端子名称in is DBNull, null or empty; the row
				// before it becomes the source, or row 0 if the very first row is empty.
				for (i = 0; i < dGv1.Rows.Count; i++)
				{
					object obj = dGv1["端子名称in", i].Value;
					if (!DBNull.Value.Equals(obj) && !string.Equals(Convert.ToString(dGv1["端子名称in", i].Value), ""))
					{
						continue;
					}
					break;
				}
				if (i != 0)
				{
					P_UP = i - 1;
				}
				// The code takes the newly added row to be the last entry of the binding source's
				// view, which is where P_DESCri points.
				this.配線設計_設定BindingSource.AddNew();
				DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
				int P_DESCri = dv1.Count - 1;
				this.F00230_EventDataSet(ref dGv1, KataNameStr, SoutiNameStr, P_UP, P_DESCri);
				int val00 = 0;
				// MYNO becomes one more than the largest MYNO among rows with column 1 at 0 and
				// the same three names, or 0 when there are none; existing values 0, 1 and 3 give
				// 4, so gaps below the maximum are not refilled here.
				for (i = 0; i < view.Count; i++)
				{
					if (Convert.ToInt32(view[i][1]) == 0)
					{
						string P_KataName = Convert.ToString(view[i][2]);
						string P_SoutiName = Convert.ToString(view[i][3]);
						string P_TanshiName = Convert.ToString(view[i][11]);
						if (string.Equals(P_KataName, KataNameStr) && string.Equals(P_SoutiName, SoutiNameStr) && string.Equals(P_TanshiName, TanshiNameStr))
						{
							int val01 = Convert.ToInt32(view[i][18]);
							if (val00 <= val01)
							{
								val00 = val01 + 1;
							}
						}
					}
				}
				this.配線設計_設定DataGridView.Rows[P_DESCri].Cells[18].Value = val00;
				dGv1["MYNO", P_UP].Value = val00;
				this.Validate();
				this.配線設計_設定BindingSource.EndEdit();
				this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
				// Reloading after Update lets cell 0 of the grid row be read back into dGv1's ID;
				// this relies on the saved row still being at index P_DESCri after the Fill.
				this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
				dGv1["ID", P_UP].Value = 配線設計_設定DataGridView.Rows[P_DESCri].Cells[0].Value;
			}
			catch (Exception ex)
			{
				Exception P_eMessage = ex;
				Program.cDebugTools.OutputError(P_eMessage.Message);
				P_ret = (int)enumResult.RES_ERROR;
			}
			return P_ret;
		}
		/// <summary>
		/// Adds a row for the current dGv1 row and slots it in just before the row below it in MYNO
		/// order, shifting later MYNO values up by one in both the table and dGv1.
		/// </summary>
		public int F00230_EventInsert(ref DataGridView dGv1, string KataNameStr, string SoutiNameStr, string TanshiNameStr)
		{
			int P_ret = (int)enumResult.RES_OK;
			try
			{
				// CurrentCell must be set; the MYNO of the row below (P_UP + 1) is the position
				// the new row takes over.
				int P_UP = dGv1.CurrentCell.RowIndex;
				this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
				string strFilter = "配線設計_登録ID = '0' AND 端子名称 = '" + (TanshiNameStr ?? string.Empty).Replace("'", "''") + "'";
				DataView view = new DataView(this.masterDataSet.配線設計_設定, strFilter, "", DataViewRowState.CurrentRows);
				view.Sort = "MYNO";
				int P_DESCri = -1;
				int i;
				for (i = 0; i < view.Count; i++)
				{
					if (Convert.ToInt32(dGv1["MYNO", P_UP + 1].Value) == Convert.ToInt32(view[i][18]))
					{
						P_DESCri = i;
						break;
					}
				}
				// When no stored row has that MYNO, the call falls back to F00230_EventAdd and
				// appends instead.
				if (P_DESCri == -1)
				{
					P_ret = this.F00230_EventAdd(ref dGv1, KataNameStr, SoutiNameStr, TanshiNameStr);
					return P_ret;
				}
				int val00 = 0;

				int val10 = val00;
				int val01 = val00;
				DataView dv1 = (DataView)this.配線設計_設定BindingSource.SyncRoot;
				// Finds the row with the same three names that holds the target MYNO; val01 and
				// val10 take that value, or stay 0 if none matches.
				for (i = 0; i < dv1.Count; i++)
				{
					if (Convert.ToInt32(dv1[i][1]) == 0)
					{
						string P_KataName = Convert.ToString(dv1[i][2]);
						string P_SoutiName = Convert.ToString(dv1[i][3]);
						string P_TanshiName = Convert.ToString(dv1[i][11]);
						int P_MyNo = Convert.ToInt32(dv1[i][18]);
						if (string.Equals(P_KataName, KataNameStr) && string.Equals(P_SoutiName, SoutiNameStr) && string.Equals(P_TanshiName, TanshiNameStr) && P_MyNo == Convert.ToInt32(view[P_DESCri][18]))
						{
							int val02 = P_MyNo;
							val01 = val02;
							val10 = val02;
							break;
						}
					}
				}

				// Every row with the same names and MYNO at or above val01 moves up by one.
				// Example: MYNOs 0, 1, 2 with the target at 1 become 0, 2, 3, and the new row
				// takes 1.
				for (i = 0; i < dv1.Count; i++)
				{
					if (Convert.ToInt32(dv1[i][1]) == 0)
					{
						string P_KataName = Convert.ToString(dv1[i][2]);
						string P_SoutiName = Convert.ToString(dv1[i][3]);
						string P_TanshiName = Convert.ToString(dv1[i][11]);
						int P_MyNo = Convert.ToInt32(dv1[i][18]);
						if (string.Equals(P_KataName, KataNameStr) && string.Equals(P_SoutiName, SoutiNameStr) && string.Equals(P_TanshiName, TanshiNameStr))
						{
							int num2 = Convert.ToInt32(dv1[i][18]);
							if (val01 <= num2)
							{
								dv1[i][18] = ++num2;
							}
						}
					}
				}
				this.配線設計_設定BindingSource.AddNew();
				DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;
				int P_DESC = dv.Count - 1;
				this.F00230_EventDataSet(ref dGv1, KataNameStr, SoutiNameStr, P_UP, P_DESC);
				this.配線設計_設定DataGridView.Rows[P_DESC].Cells[18].Value = val10;
				dGv1["MYNO", P_UP].Value = val10;
				this.Validate();
				this.配線設計_設定BindingSource.EndEdit();
				this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
				this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
				dGv1["ID", P_UP].Value = 配線設計_設定DataGridView.Rows[P_DESC].Cells[0].Value;
				// dGv1 rows after the inserted one get MYNO + 1 up to the first row with an empty
				// 端子名称in, mirroring the shift applied to the table.
				for (i = P_UP + 1; i < dGv1.Rows.Count; i++)
				{
					object obj = dGv1["端子名称in", i].Value;
					if (DBNull.Value.Equals(obj) || string.Equals(Convert.ToString(dGv1["端子名称in", i].Value), ""))
					{
						break;
					}
					dGv1["MYNO", i].Value = Convert.ToInt32(dGv1["MYNO", i].Value) + 1;
				}
			}
			catch (Exception ex)
			{
				Exception P_eMessage = ex;
				Program.cDebugTools.OutputError(P_eMessage.Message);
				P_ret = (int)enumResult.RES_ERROR;
			}
			return P_ret;
		}
		/// <summary>
		/// Deletes the stored row whose ID equals the current dGv1 row's ID, saves the table and
		/// removes the grid row; with no try block, exceptions reach the caller, otherwise RES_OK
		/// is returned.
		/// </summary>
		public int F00230_EventDel(ref DataGridView dGv1, string KataNameStr, string SoutiNameStr)
		{
			int P_ret = (int)enumResult.RES_OK;
			int P_UP = dGv1.CurrentCell.RowIndex;
			this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
			DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;
			int val00 = Convert.ToInt32(dGv1["ID", P_UP].Value);
			// If no stored row has that ID nothing is deleted, yet the grid row is still removed;
			// remaining rows keep their MYNO, leaving a gap.
			for (int i = 0; i < dv.Count; i++)
			{
				if (Convert.ToInt32(dv[i][0]) == val00)
				{
					this.配線設計_設定BindingSource.RemoveAt(i);
					break;
				}
			}
			this.Validate();
			this.配線設計_設定BindingSource.EndEdit();
			this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
			dGv1.Rows.RemoveAt(P_UP);
			return P_ret;
		}
		/// <summary>
		/// Copies PARA0, PARA1, OPT0 and OPT1 of the current dGv1 row into columns 12, 13, 15 and
		/// 16 of the stored row with the same ID and saves; with no matching ID nothing changes,
		/// and RES_OK is returned either way.
		/// </summary>
		public int F00230_EventExchange(ref DataGridView dGv1)
		{
			int P_ret = (int)enumResult.RES_OK;
			int P_UP = dGv1.CurrentCell.RowIndex;
			this.配線設計_設定TableAdapter.Fill(this.masterDataSet.配線設計_設定);
			DataView dv = (DataView)this.配線設計_設定BindingSource.SyncRoot;
			int val00 = Convert.ToInt32(dGv1["ID", P_UP].Value);
			int val02 = -1;
			for (int i = 0; i < dv.Count; i++)
			{
				if (val00 == Convert.ToInt32(dv[i][0]))
				{
					val02 = i;
					break;
				}
			}
			if (val02 != -1)
			{
				int val03 = Convert.ToInt32(dGv1["PARA0", P_UP].Value);
				dv[val02][12] = val03;
				val03 = Convert.ToInt32(dGv1["PARA1", P_UP].Value);
				dv[val02][13] = val03;
				string val06 = Convert.ToString(dGv1["OPT0", P_UP].Value);
				dv[val02][15] = val06;
				val06 = Convert.ToString(dGv1["OPT1", P_UP].Value);
				dv[val02][16] = val06;
				this.Validate();
				this.配線設計_設定BindingSource.EndEdit();
				this.配線設計_設定TableAdapter.Update(this.masterDataSet.配線設計_設定);
			}
			return P_ret;
		}
		/// <summary>
		/// Fills the view row at WriteIndex from dGv1 row SourceRowIndex: the given 系列 and 装置
		/// names, rack, unit and module at 0, 区分 IN, event flag "0", plus the terminal name, PARA,
		/// 相手端子NO and OPT values; callers set MYNO right after.
		/// </summary>
		private void F00230_EventDataSet(ref DataGridView dGv1, string KataNameStr, string SoutiNameStr, int SourceRowIndex, int WriteIndex)
		{
			DataView dv2 = (DataView)this.配線設計_設定BindingSource.SyncRoot;

			dv2[WriteIndex][(int)enumColumn_会社本体.col_RfioDevSettingID] = "0";

			dv2[WriteIndex][(int)enumColumn_会社本体.col_系列名称] = KataNameStr;
			dv2[WriteIndex][(int)enumColumn_会社本体.col_装置名称] = SoutiNameStr;

			dv2[WriteIndex][(int)enumColumn_会社本体.col_ﾗｯｸ番号] = 0;
			dv2[WriteIndex][(int)enumColumn_会社本体.col_ﾕﾆｯﾄ番号] = 0;
			dv2[WriteIndex][(int)enumColumn_会社本体.col_ﾓｼﾞｭｰﾙ番号] = 0;

			dv2[WriteIndex][(int)enumColumn_会社本体.col_区分] = (int)enumKubun.IN;

			dv2[WriteIndex][(int)enumColumn_会社本体.col_端子名称] = dGv1["端子名称in", SourceRowIndex].Value;

			// PARA0, PARA1 and 相手端子NO go through Convert.ToInt32, so a non-numeric cell throws to
			// the caller, while a null cell becomes 0.
			int val00 = Convert.ToInt32(dGv1["PARA0", SourceRowIndex].Value);
			dv2[WriteIndex][(int)enumColumn_会社本体.col_PARA0] = val00;
			val00 = Convert.ToInt32(dGv1["PARA1", SourceRowIndex].Value);
			dv2[WriteIndex][(int)enumColumn_会社本体.col_PARA1] = val00;
			val00 = Convert.ToInt32(dGv1["相手端子NO", SourceRowIndex].Value);
			dv2[WriteIndex][(int)enumColumn_会社本体.col_相手端子NO] = val00;
			string val01 = Convert.ToString(dGv1["OPT0", SourceRowIndex].Value);
			dv2[WriteIndex][(int)enumColumn_会社本体.col_OPT0] = val01;
			val01 = Convert.ToString(dGv1["OPT1", SourceRowIndex].Value);
			dv2[WriteIndex][(int)enumColumn_会社本体.col_OPT1] = val01;
			dv2[WriteIndex][(int)enumColumn_会社本体.col_イベントFLG] = "0";
			val00 = Convert.ToInt32(dGv1["MYNO", SourceRowIndex].Value);
		}
		/// <summary>
		/// Returns the index of the first entry named strCol in the column table chosen by
		/// strTable; an unknown table or a missing column both give 0, the same value as the first
		/// column.
		/// </summary>
		public int GetColNum(string strTable, string strCol)
		{
			int ret = 0;
			ColNum[] DB = this.TableDummy;
			switch (strTable)
			{
			case "RFIO装置設定":
				DB = this.TableDevSetting;
				break;
			case "RFIO装置登録":
				DB = this.TableDevAdd;
				break;
			case "パターン_登録":
				DB = this.TablePattern;
				break;
			case "プロジェクト情報":
				DB = this.TableProject;
				break;
			case "設定判断":
				DB = this.TableJudge;
				break;
			case "配線設計_設定":
				DB = this.TableLineSetting;
				break;
			case "配線設計_登録":
				DB = this.TableLineAdd;
				break;
			case "無線装置型番":
				DB = this.TableDevType;
				break;
			default:
				return ret;
			}
			for (int i = 0; i < DB.Length; i++)
			{
				if (DB[i].strColName == strCol)
				{
					ret = i;
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Returns a new, unfiltered view of one of six tables sorted by MYNO, a separate view on
		/// each call; any other name, including RFIO装置設定 and RFIO装置登録, returns null.
		/// </summary>
		public DataView GetDataView(string TableNameStr)
		{
			if (string.Equals(TableNameStr, "パターン_登録"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["パターン_登録"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			if (string.Equals(TableNameStr, "プロジェクト情報"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["プロジェクト情報"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			if (string.Equals(TableNameStr, "設定判断"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["設定判断"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			if (string.Equals(TableNameStr, "配線設計_設定"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["配線設計_設定"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			if (string.Equals(TableNameStr, "配線設計_登録"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["配線設計_登録"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			if (string.Equals(TableNameStr, "無線装置型番"))
			{
				DataView dataView = new DataView(this.masterDataSet.Tables["無線装置型番"]);
				dataView.Sort = "MYNO";
				return dataView;
			}
			return null;
		}
	}
}
