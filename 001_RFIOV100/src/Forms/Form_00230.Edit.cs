/*
 * Partial class for the wiring editor form, built around the grid dGv1, the tree treeView1 and the
 * hidden grid dgv_配線設定, which mirrors the 配線設計_設定 table and is written back through
 * Program.cDBOpretion. Most handlers start from the row of dGv1's current cell. They read the in
 * and out device and terminal names and the 入力端子MYNO and 出力端子MYNO numbers from it, then find the
 * matching tree nodes in the CRoot, GRoot and GNode arrays (device, then input port, then output
 * slot). Deleting edits the tree first, then the table through F00230_EventDel, then moves the
 * current cell. The UI handlers catch exceptions, log the message and show an error box;
 * F00230_EventInsert and F00230_EventDel only log and return 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
	public partial class Form_00230 : Form_Base
	{
		/// <summary>
		/// Doubles every single quote so the value stays inside the quoted literal of a filter
		/// expression, for example A'B becomes A''B. Null is returned unchanged.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		private void TreeCurSet()
		{
			try
			{
				// The discarded read throws when there is no current cell, and the catch below
				// turns that into the error message.
				_ = dGv1.CurrentCell.ColumnIndex;
				int rowIndex = dGv1.CurrentCell.RowIndex;
				string inName = "";
				string outName = "";
				string swapName = "";
				string deviceName = "";
				// A row with neither terminal name set has no tree position to select.
				if (dGv1["端子名称in", rowIndex].Value == null && dGv1["端子名称out", rowIndex].Value == null)
				{
					return;
				}
				if (dGv1["端子名称in", rowIndex].Value != null)
				{
					inName = dGv1["端子名称in", rowIndex].Value.ToString();
				}
				else
				{
					inName = "";
				}
				if (dGv1["端子名称out", rowIndex].Value != null)
				{
					outName = dGv1["端子名称out", rowIndex].Value.ToString();
				}
				else
				{
					outName = "";
				}
				DataView Matching_INFO = new DataView();
				// Looks only at registered rows (登録ID not '0') whose terminal name equals the
				// in-side name.
				string filter = "配線設計_登録ID <> '0' AND 端子名称 = '" + EscapeFilterValue(inName) + "'";
				// A zero search result or an empty match leaves the tree selection as it is.
				if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter, ref Matching_INFO) == 0 || Matching_INFO.Count == 0)
				{
					return;
				}
				// When column 9 of the first match is 0, the in and out names are swapped and the
				// device comes from the out side, so the tree is searched from the other end of
				// the connection.
				if (Convert.ToInt32(Matching_INFO[0][9]) == 0)
				{
					swapName = inName;
					inName = outName;
					outName = swapName;
					if (dGv1["装置名称out", rowIndex].Value != null)
					{
						deviceName = dGv1["装置名称out", rowIndex].Value.ToString();
					}
					else
					{
						deviceName = "";
					}
				}
				else if (dGv1["装置名称in", rowIndex].Value != null)
				{
					deviceName = dGv1["装置名称in", rowIndex].Value.ToString();
				}
				else
				{
					deviceName = "";
				}
				// Mode 0 searches for a full in/out pair. Mode 1 is used when only the in name is
				// known, for example a row with in "T1" and an empty out name.
				if (outName != "")
				{
					TreePosSrch(0, deviceName, inName, outName, rowIndex);
				}
				else if (inName != "")
				{
					TreePosSrch(1, deviceName, inName, outName, rowIndex);
				}
				// Re-highlights whatever node is selected after the search and returns focus to
				// the grid.
				treeView1.SelectedNode.BackColor = SystemColors.Highlight;
				treeView1.SelectedNode.ForeColor = Color.White;
				dGv1.Focus();
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void t_TGRdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			try
			{
				// Row numbers are only drawn while a redraw has been requested;
				// 削除ToolStripMenuItem_Click sets this flag after a delete.
				if (m_DispLineNoReq == 0)
				{
					return;
				}
				object source = sender;
				DataGridView dataGridView = (DataGridView)source;
				if (dataGridView.RowHeadersVisible)
				{
					// The number is drawn into the row header area, inset by 2 pixels on each
					// side.
					Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView.RowHeadersWidth, e.RowBounds.Height);
					bounds.Inflate(-2, -2);
					// Numbers are 1-based, so row index 0 shows "1", right-aligned and vertically
					// centred.
					TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, bounds, e.InheritedRowStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
					if (e.RowIndex + 1 > dGv1.RowCount)
					{
						m_DispLineNoReq = 0;
					}
				}
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dGv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			dGv1_CellDoubleClick(sender);
		}

		/// <summary>
		/// The work happens here and reads the current cell, not the event arguments, so other code
		/// can run it without a cell event.
		/// </summary>
		public void dGv1_CellDoubleClick(object sender)
		{
			int rowIndex = dGv1.CurrentCell.RowIndex;
			string terminalOut = "";
			string terminalIn = "";
			try
			{
				// The context menu attached to the grid selects the mode: with contextMenuStrip2 a
				// double-click only opens transfer info, and with contextMenuStrip1 it can also
				// start terminal selection.
				if (dGv1.ContextMenuStrip == contextMenuStrip2)
				{
					if (dGv1["端子名称out", rowIndex].Value != null)
					{
						terminalOut = Convert.ToString(dGv1["端子名称out", rowIndex].Value);
					}
					// Convert.ToString turns a null cell into "", so the emptiness checks below
					// also cover empty cells.
					terminalIn = Convert.ToString(dGv1["端子名称in", rowIndex].Value);
					_ = Convert.ToInt32(dGv1["入力端子MYNO", rowIndex].Value);
					if (terminalIn != "" && dGv1.RowCount != 0)
					{
						TransferInfoSet(sender, 0);
					}
					return;
				}
				if (dGv1.ContextMenuStrip == contextMenuStrip1)
				{
					if (dGv1["端子名称out", rowIndex].Value != null)
					{
						terminalOut = Convert.ToString(dGv1["端子名称out", rowIndex].Value);
					}
					terminalIn = Convert.ToString(dGv1["端子名称in", rowIndex].Value);
					_ = Convert.ToInt32(dGv1["入力端子MYNO", rowIndex].Value);
					// An empty in terminal and an empty out terminal both go to terminal
					// selection. A zero result from the first case ends the method; the second
					// always returns after the call. Only a row with both names opens transfer
					// info.
					if (terminalIn == "")
					{
						if (Program.cMainLib.FEvent_HaisenTansiSel(ref dGv1, dgv_配線登録, ref dgv_配線設定, textBox3, T_MYNO) == 0)
						{
							return;
						}
					}
					else if (terminalOut == "")
					{
						Program.cMainLib.FEvent_HaisenTansiSel(ref dGv1, dgv_配線登録, ref dgv_配線設定, textBox3, T_MYNO);
						return;
					}
					else
					{
						TransferInfoSet(sender, 0);
					}
				}
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Resets the cursor on every path that reaches the end, including after an exception.
			Cursor.Current = Cursors.Default;
		}

		private int SaveData()
		{
			// Writes every row of dgv_配線設定, from 0 to Rows.Count, back to 配線設計_設定 and passes on
			// the status of the write.
			return Program.cDBOpretion.DataBase_Override("配線設計_設定", dgv_配線設定, 0, dgv_配線設定.Rows.Count, 0);
		}

		private void dGv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Any finished cell edit marks the form as changed through ChgFlag.
				ChgFlag = 1;
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void Btn_Delete_Click(object sender, EventArgs e)
		{
			try
			{
				DeletePrc();
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Removes the connection in the current row: first from the tree, then from the stored
		/// table, and finally it moves the current cell. Nothing is removed unless rows are
		/// selected, the out terminal name is not empty and the user confirms.
		/// </summary>
		private void DeletePrc()
		{
			DataView ID_INFO = null;
			try
			{
				if (dGv1.SelectedRows.Count == 0)
				{
					MessageBox.Show("選択をやり直してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				_ = dGv1.CurrentCell.ColumnIndex;
				int rowIndex = dGv1.CurrentCell.RowIndex;
				string Hidden_Name;
				try
				{
					_ = Convert.ToString(dGv1["端子名称in", rowIndex].Value);
					// The out terminal name is what gets deleted; if reading it throws, it counts
					// as empty and the user is asked to select again.
					Hidden_Name = Convert.ToString(dGv1["端子名称out", rowIndex].Value);
				}
				catch
				{
					Hidden_Name = "";
				}
				if (Hidden_Name == "")
				{
					MessageBox.Show("選択をやり直してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (MessageBox.Show("[ " + Hidden_Name + " ]を削除します。", "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return;
				}
				// m_DisTreeMove2 is 1 only while the tree nodes are rewritten below.
				m_DisTreeMove2 = 1;
				int off = 0;
				int deviceIndex = 0;
				// Walks down three levels: a device root whose text equals the row's in device, a
				// port node whose ImageKey equals the row's 入力端子MYNO, and an output node whose
				// ImageKey equals 出力端子MYNO. off set to 1 stops all three loops.
				while (deviceIndex < TOUROKU_MAX && off == 0)
				{
					if (CRoot[deviceIndex] != null && !(CRoot[deviceIndex].Text != dGv1["装置名称in", rowIndex].Value.ToString()))
					{
						int portIndex = 0;
						while (portIndex < PORT_MAX && off == 0 && GRoot[deviceIndex, portIndex] != null)
						{
							_ = dGv1["端子名称in", rowIndex].Value.ToString();
							string inMyNo = dGv1["入力端子MYNO", rowIndex].Value.ToString();
							if (!(GRoot[deviceIndex, portIndex].ImageKey != inMyNo))
							{
								int outIndex = 0;
								while (outIndex < OUTP_MAX && off == 0)
								{
									if (GNode[deviceIndex, portIndex, outIndex] != null)
									{
										TreeNode other_Chile;
										string outMyNo = dGv1["出力端子MYNO", rowIndex].Value.ToString();
										if (GNode[deviceIndex, portIndex, outIndex].ImageKey == outMyNo && outIndex == rowIndex)
										{
											// Removes the slot by moving each later node's Text
											// and ImageKey down one place and then removing the
											// last filled node. For example, with A, B, C in slots
											// 0, 1, 2, deleting slot 0 leaves B and C in slots 0
											// and 1, and the node in slot 2 is removed from the
											// tree.
											int nextIndex = outIndex + 1;
											while (nextIndex < OUTP_MAX)
											{
												if (GNode[deviceIndex, portIndex, nextIndex] == null)
												{
													other_Chile = GNode[deviceIndex, portIndex, nextIndex - 1];
													GNode[deviceIndex, portIndex, nextIndex - 1] = null;
													other_Chile.Remove();
													break;
												}
												GNode[deviceIndex, portIndex, outIndex].Text = GNode[deviceIndex, portIndex, nextIndex].Text;
												GNode[deviceIndex, portIndex, outIndex].ImageKey = GNode[deviceIndex, portIndex, nextIndex].ImageKey;
												GNode[deviceIndex, portIndex, nextIndex].Text = null;
												GNode[deviceIndex, portIndex, nextIndex].ImageKey = null;
												nextIndex++;
												outIndex++;
											}
											off = 1;
											break;
										}
									}
									outIndex++;
								}
							}
							portIndex++;
						}
					}
					deviceIndex++;
				}
				m_DisTreeMove2 = 0;
				// The registered entry named by textBox3 gives, in column 2, the first argument
				// for F00230_EventDel; a zero search result ends the delete after the tree has
				// already changed.
				string a_Filter = "名称 = '" + EscapeFilterValue(textBox3.Text) + "'";
				if (Program.cDBOpretion.DataBase_Search("配線設計_登録", a_Filter, ref ID_INFO) == 0)
				{
					return;
				}
				string DelID = ID_INFO[0][2].ToString();
				// Removes the grid row and appends a blank one, so the rows counted below have
				// already moved up.
				F00230_EventDel(DelID, textBox3.Text);
				_ = dGv1.CurrentCell.ColumnIndex;
				rowIndex = dGv1.CurrentCell.RowIndex;
				int rowNo = 0;
				int usedCount = 0;
				// Counts the leading rows whose out device is filled; the first null or empty one
				// ends the count.
				while (rowNo < dGv1.Rows.Count)
				{
					if (dGv1["装置名称out", rowNo].Value == null)
					{
						break;
					}
					string deviceOut = dGv1["装置名称out", rowNo].Value.ToString();
					if (deviceOut == "")
					{
						break;
					}
					usedCount++;
					rowNo++;
				}
				// If connections remain, the current cell moves up one row, never below row 0, so
				// it stays near the deleted entry.
				if (usedCount > 0)
				{
					if (rowIndex > 0)
					{
						rowIndex--;
					}
					CurrentCellSet(rowIndex);
				}
				else
				{
					// With no connections left, row 0 is reset to the in device and terminal from
					// textBox3 and textBox4 with an empty out terminal.
					dGv1["装置名称in", 0].Value = textBox3.Text;
					dGv1["端子名称in", 0].Value = textBox4.Text;
					dGv1["端子名称out", 0].Value = "";
					CurrentCellSet(0);
				}
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			int num = 0;
			int[] a_ID_List = new int[31];
			int num2 = 0;
			DataView Hai_INFO = null;
			DataView Soti_INFO = null;
			DataView DataView0 = null;
			if (num2 == 0)
			{
				MessageBox.Show("現在未サポートです。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			try
			{
				if (Program.cMainLib.FEvent_Haisen_Data_MaxCheck(1) == 0)
				{
					return;
				}
				int rowNo = 0;
				while (rowNo < dGv1.RowCount)
				{
					string terminalOut = Convert.ToString(dGv1["端子名称out", rowNo].Value);
					if (terminalOut == "")
					{
						break;
					}
					num++;
					rowNo++;
				}
				if (num >= 31)
				{
					MessageBox.Show("配線先をこれ以上追加することはできません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				_ = dGv1.CurrentCell.ColumnIndex;
				int rowIndex = dGv1.CurrentCell.RowIndex;
				string outName = Convert.ToString(dGv1["端子名称out", rowIndex].Value);
				if (outName == "")
				{
					Program.cMainLib.FEvent_HaisenTansiSel(ref dGv1, dgv_配線登録, ref dgv_配線設定, textBox3, T_MYNO);
					return;
				}
				string a_Filter = "名称 = '" + EscapeFilterValue(Convert.ToString(dGv1["装置名称in", 0].Value)) + "'";
				if (Program.cDBOpretion.DataBase_Search("配線設計_登録", a_Filter, ref Hai_INFO) == 0)
				{
					return;
				}
				RFIO_V100.Dialogs.Dialog_配線設計選択_01 selectDialog = new RFIO_V100.Dialogs.Dialog_配線設計選択_01();
				try
				{
					selectDialog.m_InName = Convert.ToString(dGv1["端子名称in", 0].Value);
					selectDialog.dGv_230 = dGv1;
					selectDialog.m_InMyNo = Convert.ToUInt32(T_MYNO.Text);
					if (Convert.ToUInt32(Hai_INFO[0][9]) == 127u)
					{
						selectDialog.m_DispItem = 127u;
						selectDialog.m_SeiId = Convert.ToInt32(dgv_配線登録.Rows[0].Cells[1].Value);
					}
					else
					{
						selectDialog.m_DispItem = 0u;
						selectDialog.m_SeiId = Convert.ToInt32(dgv_配線登録.Rows[0].Cells[1].Value);
					}
					if (selectDialog.ShowDialog() == DialogResult.OK)
					{
						if (num + selectDialog.m_ID_Num > 31)
						{
							MessageBox.Show("表の範囲を越えます、選択をやり直してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						num = rowIndex;
						a_Filter = "MYNO = " + selectDialog.m_SelTbl[0].ToString();
						if (Program.cDBOpretion.DataBase_Search("配線設計_設定", a_Filter, ref Hai_INFO) == 0)
						{
							return;
						}
						a_ID_List[0] = selectDialog.m_SelTbl[0];
						string inDevice = dGv1["装置名称in", 0].Value.ToString();
						string inTerminal = dGv1["端子名称in", 0].Value.ToString();
						string partnerDevice = Hai_INFO[0][3].ToString();
						string partnerTerminal = Hai_INFO[0][11].ToString();
						dGv1.Rows.Insert(rowIndex, new object[0]);
						dGv1["装置名称in", rowIndex].Value = inDevice;
						dGv1["端子名称in", rowIndex].Value = inTerminal;
						dGv1["装置名称out", rowIndex].Value = partnerDevice;
						dGv1["端子名称out", rowIndex].Value = partnerTerminal;
						dGv1["入力端子MYNO", rowIndex].Value = num2;
						dGv1["装置名称in", rowIndex].Style.BackColor = m_InPColor;
						dGv1["端子名称in", rowIndex].Style.BackColor = m_InPColor;
						dGv1["InSno", rowIndex].Style.BackColor = m_InPColor;
						dGv1["InTno", rowIndex].Style.BackColor = m_InPColor;
						dGv1["InFullNo", rowIndex].Style.BackColor = m_InPColor;
						a_Filter = "端子名称 = '" + EscapeFilterValue(partnerTerminal) + "' AND 配線設計_登録ID <> '0'";
						if (Program.cDBOpretion.DataBase_Search("配線設計_設定", a_Filter, ref Soti_INFO) == 0)
						{
							return;
						}
						if (Convert.ToInt32(Soti_INFO[0][9]) == 1)
						{
							dGv1["OutSno", rowIndex].Style.BackColor = m_InPColor;
							dGv1["OutTno", rowIndex].Style.BackColor = m_InPColor;
							dGv1["OutFullNo", rowIndex].Style.BackColor = m_InPColor;
							dGv1["装置名称out", rowIndex].Style.BackColor = m_InPColor;
							dGv1["端子名称out", rowIndex].Style.BackColor = m_InPColor;
						}
						else
						{
							dGv1["OutSno", rowIndex].Style.BackColor = m_OutPColor;
							dGv1["OutTno", rowIndex].Style.BackColor = m_OutPColor;
							dGv1["OutFullNo", rowIndex].Style.BackColor = m_OutPColor;
							dGv1["装置名称out", rowIndex].Style.BackColor = m_OutPColor;
							dGv1["端子名称out", rowIndex].Style.BackColor = m_OutPColor;
						}
						dGv1.Rows.RemoveAt(31);
						int DelID = dgv_配線設定.RowCount - 2;
						dGv1["入力端子MYNO", rowIndex].Value = dgv_配線設定[0, DelID].Value;
						dGv1["出力端子MYNO", rowIndex].Value = Convert.ToInt32(a_ID_List[0]);
						dGv1["PARA0", rowIndex].Value = Convert.ToInt32(selectDialog.m_Para[0]);
						dGv1["PARA1", rowIndex].Value = Convert.ToInt32(selectDialog.m_Para[1]);
						dGv1["OPT0", rowIndex].Value = selectDialog.m_Para[2].ToString();
						dGv1["OPT1", rowIndex].Value = selectDialog.m_Para[3].ToString();
						a_Filter = "名称 = '" + EscapeFilterValue(textBox3.Text) + "'";
						if (Program.cDBOpretion.DataBase_Search("配線設計_登録", a_Filter, ref DataView0) == 0)
						{
							return;
						}
						string DelID2 = DataView0[0][2].ToString();
						CurrentCellSet(rowIndex);
						F00230_EventInsert(DelID2, textBox3.Text, inTerminal);
						m_DisTreeMove2 = 1;
						MakeTreeView(0);
						m_TV_Name = dGv1["端子名称out", rowIndex].Value.ToString();
						TreePosSrch(0, dGv1["装置名称in", rowIndex].Value.ToString(), dGv1["端子名称in", rowIndex].Value.ToString(), m_TV_Name, rowIndex);
						m_DisTreeMove2 = 0;
						CurrentCellSet(rowIndex);
						Program.cMainLib.番号セット(rowIndex, dGv1["装置名称in", rowIndex].Value.ToString(), dGv1["端子名称in", rowIndex].Value.ToString(), dGv1["装置名称out", rowIndex].Value.ToString(), dGv1["端子名称out", rowIndex].Value.ToString(), ref dGv1, dgv_配線登録);
						Program.cMainLib.FEvent_Haisen_Set_Property(Convert.ToInt32(Soti_INFO[0][9]), rowIndex, selectDialog.m_Para[0], selectDialog.m_Para[1], selectDialog.m_Para[2], selectDialog.m_Para[3], ref dGv1);
					}
				}
				finally
				{
					if (selectDialog != null)
					{
						((IDisposable)selectDialog).Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void 出力端子追加ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Only hands off to the shared terminal-selection routine with this form's grids,
				// textBox3 and T_MYNO.
				Program.cMainLib.FEvent_HaisenTansiSel(ref dGv1, dgv_配線登録, ref dgv_配線設定, textBox3, T_MYNO);
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void TreeWrite()
		{
			// Adds the current row's out terminal as a new child under its device and input-port
			// nodes, then selects and scrolls to it. The lookup uses the same three levels as
			// DeletePrc.
			int rowIndex = dGv1.CurrentCell.RowIndex;
			try
			{
				int deviceIndex = 0;
				while (deviceIndex < TOUROKU_MAX)
				{
					if (!(CRoot[deviceIndex].Text != dGv1["装置名称in", rowIndex].Value.ToString()))
					{
						int portIndex = 0;
						while (portIndex < PORT_MAX && GRoot[deviceIndex, portIndex] != null)
						{
							string myNo = dGv1["入力端子MYNO", rowIndex].Value.ToString();
							if (GRoot[deviceIndex, portIndex].ImageKey == myNo)
							{
								int outIndex = 0;
								while (outIndex < OUTP_MAX)
								{
									// The first empty slot in GNode is the one the new node goes
									// into; the method returns right after filling it.
									if (GNode[deviceIndex, portIndex, outIndex] == null)
									{
										string terminalOut = dGv1["端子名称out", rowIndex].Value.ToString();
										myNo = dGv1["出力端子MYNO", rowIndex].Value.ToString();
										// The node's key and text are the out terminal name, and
										// its image key is the 出力端子MYNO, the same value DeletePrc
										// matches on.
										GNode[deviceIndex, portIndex, outIndex] = GRoot[deviceIndex, portIndex].Nodes.Add(terminalOut, terminalOut, myNo);
										treeView1.SelectedNode.BackColor = Color.White;
										treeView1.SelectedNode.ForeColor = Color.Black;
										// m_DisTreeMove is 1 only while SelectedNode is changed
										// here, and the old node's colours are reset before that.
										m_DisTreeMove = 1;
										treeView1.SelectedNode = GNode[deviceIndex, portIndex, outIndex];
										treeView1.SelectedNode.BackColor = SystemColors.Highlight;
										treeView1.SelectedNode.ForeColor = Color.White;
										m_DisTreeMove = 0;
										GNode[deviceIndex, portIndex, outIndex].EnsureVisible();
										return;
									}
									outIndex++;
								}
							}
							portIndex++;
						}
					}
					deviceIndex++;
				}
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DeletePrc();
				// Asks the row-header painter to draw line numbers again after the rows have
				// moved.
				m_DispLineNoReq = 1;
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Cursor.Current = Cursors.Default;
		}

		private void パラメータ表示ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Mode 1 of TransferInfoSet; a double-click uses mode 0.
				TransferInfoSet(sender, 1);
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Shows or hides the main in and out columns as a group. The ID, MYNO, PARA and OPT
		/// columns are hidden whatever the flag is.
		/// </summary>
		private void Col0_17_Set(bool SetFlag)
		{
			dGv1.Columns["装置名称in"].Visible = SetFlag;
			dGv1.Columns["端子名称in"].Visible = SetFlag;
			dGv1.Columns["InSno"].Visible = SetFlag;
			dGv1.Columns["InTno"].Visible = SetFlag;
			dGv1.Columns["InFullNo"].Visible = SetFlag;
			dGv1.Columns["dummy"].Visible = SetFlag;
			dGv1.Columns["OutSno"].Visible = SetFlag;
			dGv1.Columns["OutTno"].Visible = SetFlag;
			dGv1.Columns["OutFullNo"].Visible = SetFlag;
			dGv1.Columns["装置名称out"].Visible = SetFlag;
			dGv1.Columns["ID"].Visible = false;
			dGv1.Columns["入力端子MYNO"].Visible = false;
			dGv1.Columns["出力端子MYNO"].Visible = false;
			dGv1.Columns["PARA0"].Visible = false;
			dGv1.Columns["PARA1"].Visible = false;
			dGv1.Columns["OPT0"].Visible = false;
			dGv1.Columns["OPT1"].Visible = false;
			// When the main form's tree selection is deeper than level 2, the in device column
			// stays hidden even if SetFlag is true.
			if (Program.cForm1.treeView1.SelectedNode.Level > 2)
			{
				dGv1.Columns["装置名称in"].Visible = false;
			}
		}

		private void Col18_23_Set(bool SetFlag)
		{
			// Shows or hides the five setting columns together.
			dGv1.Columns["入力信号検知方向"].Visible = SetFlag;
			dGv1.Columns["変化設定"].Visible = SetFlag;
			dGv1.Columns["動作設定"].Visible = SetFlag;
			dGv1.Columns["禁止設定"].Visible = SetFlag;
			dGv1.Columns["パターン"].Visible = SetFlag;
		}

		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-click first moves the selection to the node under the pointer, so later
			// handlers see the clicked node.
			if (e.Button == MouseButtons.Right)
			{
				treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
			}
		}

		private void Rb11_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires when a button is unchecked; only the newly checked one
			// acts. The current row is kept and focus moves to its dummy column after the redraw.
			if (Rb11.Checked)
			{
				int rowIndex = dGv1.CurrentCell.RowIndex;
				m_DisInSideRot = 0;
				Change_Disp();
				dGv1.CurrentCell = dGv1.Rows[rowIndex].Cells["dummy"];
			}
		}

		private void Rb10_CheckedChanged(object sender, EventArgs e)
		{
			if (Rb10.Checked)
			{
				int rowIndex = dGv1.CurrentCell.RowIndex;
				// m_DisInSideRot is 1 for this button and 0 for Rb11; Change_Disp reads the mode
				// after it is set.
				m_DisInSideRot = 1;
				Change_Disp();
				dGv1.CurrentCell = dGv1.Rows[rowIndex].Cells["dummy"];
			}
		}

		/// <summary>
		/// Inserts an unregistered 配線設計_設定 row for the current grid row and renumbers the rows
		/// after it. If no matching candidate exists, the work goes to FEvent_HaisenAdd. result
		/// starts at 1 and only an exception sets it to 0, so the early returns also report 1.
		/// </summary>
		public int F00230_EventInsert(string KataNameStr, string SoutiNameStr, string TanshiNameStr)
		{
			int result = 1;
			try
			{
				int index = dGv1.CurrentCell.RowIndex;
				// Candidates are unregistered rows (登録ID = '0') with the given terminal name.
				string filter = "配線設計_登録ID = '0' AND 端子名称 = '" + EscapeFilterValue(TanshiNameStr) + "'";
				DataView DataView0 = null;
				if (Program.cDBOpretion.DataBase_Search("配線設計_設定", filter, ref DataView0) == 0)
				{
					return result;
				}
				int matchIndex = -1;
				int i = 0;
				while (true)
				{
					if (i < DataView0.Count)
					{
						// The candidate is picked by comparing its column 18 with the 入力端子MYNO of
						// the row below the current one.
						if (Convert.ToInt32(dGv1["入力端子MYNO", index + 1].Value) == Convert.ToInt32(DataView0[i][18]))
						{
							matchIndex = i;
							break;
						}
						i++;
						continue;
					}
					break;
				}
				// Without a matching candidate, the plain add routine handles the insert and its
				// result is returned.
				if (matchIndex == -1)
				{
					return Program.cMainLib.FEvent_HaisenAdd(KataNameStr, SoutiNameStr, TanshiNameStr, ref dGv1, ref dgv_配線設定);
				}
				// insertMyNo is column 18 of the first unregistered row matching the type, device,
				// terminal and candidate's number. It stays 0 if there is none.
				int insertMyNo = 0;
				DataView DataView2 = Program.cDBOpretion.GetDataView("配線設計_設定");
				for (i = 0; i < DataView2.Count; i++)
				{
					if (Convert.ToInt32(DataView2[i][1]) == 0)
					{
						string kataName = Convert.ToString(DataView2[i][2]);
						string soutiName = Convert.ToString(DataView2[i][3]);
						string tanshiName = Convert.ToString(DataView2[i][11]);
						int rowMyNo = Convert.ToInt32(DataView2[i][18]);
						if (kataName == KataNameStr && soutiName == SoutiNameStr && tanshiName == TanshiNameStr && rowMyNo == Convert.ToInt32(DataView0[matchIndex][18]))
						{
							insertMyNo = rowMyNo;
							break;
						}
					}
				}
				// Every matching row numbered insertMyNo or higher is shifted up by one to make room.
				// For example, with insertMyNo = 3, rows numbered 3 and 5 become 4 and 6, and a row
				// numbered 2 is unchanged.
				for (i = 0; i < DataView2.Count; i++)
				{
					if (Convert.ToInt32(DataView2[i][1]) != 0)
					{
						continue;
					}
					string kataName2 = Convert.ToString(DataView2[i][2]);
					string soutiName2 = Convert.ToString(DataView2[i][3]);
					string tanshiName2 = Convert.ToString(DataView2[i][11]);
					_ = Convert.ToInt32(DataView2[i][18]);
					if (kataName2 == KataNameStr && soutiName2 == SoutiNameStr && tanshiName2 == TanshiNameStr)
					{
						int rowMyNo = Convert.ToInt32(DataView2[i][18]);
						if (insertMyNo <= rowMyNo)
						{
							DataView2[i][18] = rowMyNo + 1;
						}
					}
				}
				// The new grid row is assumed to line up with the last row of the 配線設計_設定 view,
				// and its column 18 takes the number in T_MYNO.
				dgv_配線設定.Rows.Add(1);
				int newRow = Program.cDBOpretion.GetDataView("配線設計_設定").Count - 1;
				dgv_配線設定.Rows[newRow].Cells[18].Value = T_MYNO.Text;
				// The grid row gets the same number, so the tree and the table can match on it
				// later.
				dGv1["入力端子MYNO", index].Value = T_MYNO.Text;
				Program.cMainLib.FEvent_HaisenDataSet(dGv1, ref dgv_配線設定, KataNameStr, SoutiNameStr, index, newRow);
				// Saves the whole grid; a zero result returns before the new ID is copied back.
				if (Program.cDBOpretion.DataBase_Override("配線設計_設定", dgv_配線設定, 0, dgv_配線設定.Rows.Count, 0) == 0)
				{
					return result;
				}
				// Copies the ID from column 0 of the saved row into the grid.
				dGv1["ID", index].Value = dgv_配線設定.Rows[newRow].Cells[0].Value;
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Marks the unregistered 配線設計_設定 row that belongs to the current grid row with "*" in 型名
		/// and 名称, saves the table, and then replaces the grid row with a blank one at the end. The
		/// discarded reads throw on null cells, which the catch turns into a result of 0.
		/// </summary>
		public int F00230_EventDel(string KataNameStr, string SoutiNameStr)
		{
			int result = 1;
			int rowIndex = dGv1.CurrentCell.RowIndex;
			try
			{
				_ = dGv1["装置名称in", rowIndex].Value.ToString();
				_ = dGv1["端子名称in", rowIndex].Value.ToString();
				_ = Convert.ToUInt32(dGv1["出力端子MYNO", rowIndex].Value);
				_ = Convert.ToUInt32(dGv1["入力端子MYNO", rowIndex].Value);
				// The row is found by the MYNO column of the current grid row.
				uint myNo = Convert.ToUInt32(dGv1["MYNO", rowIndex].Value);
				for (int i = 0; i < dgv_配線設定.Rows.Count; i++)
				{
					_ = dgv_配線設定["名称", i].Value.ToString();
					_ = dgv_配線設定["端子名称", i].Value.ToString();
					string torokuId = dgv_配線設定["配線設計_登録ID", i].Value.ToString();
					_ = Convert.ToUInt32(dgv_配線設定["相手端子", i].Value);
					uint rowMyNo = Convert.ToUInt32(dgv_配線設定["MYNO", i].Value);
					// Only the first unregistered row with the same MYNO is marked.
					if (torokuId == "0" && rowMyNo == myNo)
					{
						dgv_配線設定["型名", i].Value = "*";
						dgv_配線設定["名称", i].Value = "*";
						break;
					}
				}
				if (Program.cDBOpretion.DataBase_Override("配線設計_設定", dgv_配線設定, 0, dgv_配線設定.Rows.Count, 0) == 0)
				{
					return result;
				}
				// Removing the row and adding an empty one keeps the number of grid rows the same.
				dGv1.Rows.RemoveAt(rowIndex);
				dGv1.Rows.Add();
			}
			catch (Exception ex)
			{
				Program.cDebugTools.OutputError(ex.Message);
				result = 0;
			}
			return result;
		}

		private void b_Return_Click(object sender, EventArgs e)
		{
			// Hands the key from GetKeyReturn to PutKey with the argument 1.
			PutKey(GetKeyReturn(), 1);
		}
	}
}
