/*
 * Edits the pattern registration table in a grid dialog. On load the rows are read into dGv1
 * through Program.cFormDB, then DispGrd pads a short table to 30 default rows, and focus goes to
 * the first タイプ cell. The 登録 button checks the five visible numeric columns row by row. Only when
 * every cell passes does it hand the whole grid to パターン_登録_Write and return OK. キャンセル returns
 * Cancel without writing, row numbers are painted into the row headers on each repaint, and errors
 * in load, save and paint are logged through Program.cDebugTools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
	/// <summary>
	/// Fixed-size dialog with no control box, so it closes only when one of the two buttons sets
	/// DialogResult.
	/// </summary>
	public class Dialog_パターン登録 : Form
	{
		/// <summary>
		/// These sizes are used by the tree node arrays below: CRoot and GNode take their first
		/// dimension from TOUROKU_MAX, and GNode takes its last from OUTP_MAX.
		/// </summary>
		const int TOUROKU_MAX = 32;
		const int UNIT_MAX = 3;
		const int SLOT_MAX = 10;
		const int PORT_MAX = 80;
		const int BIT_MAX = 8;
		const int OUTP_MAX = 31;


		TreeNode Root = new TreeNode();
		TreeNode[] CRoot = new System.Windows.Forms.TreeNode[TOUROKU_MAX];
		TreeNode[,] GRoot = new TreeNode[3, 10];
		/// <summary>
		/// GNode holds 32 × 240 × 31 reference slots, allocated when the form is constructed, and
		/// every element starts as null.
		/// </summary>
		TreeNode[,,] GNode = new TreeNode[TOUROKU_MAX, 240, OUTP_MAX];

		#region 初期化処理
		//*****************************
		//コメント：初期化処理
		//作成日　: 2012/11/22
		//*****************************/
		public Dialog_パターン登録()
		{
			InitializeComponent();
			Icon = Program.Icon_PropertyIcon;
		}
		#endregion

		#region イベント処理
		//***********************************************
		//プログラム名　：イベント処理(Dialog_パターン登録_Load)
		//プログラムID　：Dialog_パターン登録.Dialog_パターン登録_Load
		//作成日　　　　: 2012/11/22
		//更新履歴      : 無し
		//***********************************************/
		private void Dialog_パターン登録_Load(object sender, EventArgs e)
		{
			// DispGrd must run before the focus line, because it leaves at least 30 rows; Rows[0]
			// then exists even when the read left the grid empty.
			try
			{
				//登録データ読込み
				Program.cFormDB.パターン_登録_Read(ref dGv1);
				// 表示処理
				DispGrd();
				// 初期フォーカス
				dGv1.CurrentCell = dGv1.Rows[0].Cells["タイプ"];
			}
			catch (Exception err)
			{
				// After the message the form still opens, showing whatever the grid held when the
				// exception was thrown.
				Program.cDebugTools.OutputError(err.Message);
				MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region グリド表示処理
		//***********************************************
		//プログラム名　：データグリッド表示処理(DispGrd)
		//コメント      ：表示するデータが存在しない場合、初期値設定する   
		//作成日　　　　: 2013/07/16
		// 更新履歴      : 2013/07/06 データがない場合は、３０行登録
		//***********************************************/
		private void DispGrd()
		{
			// データがない場合
			if (dGv1.Rows.Count < 30)
			{
				// Any loaded rows are discarded, not kept: 12 rows read from the database become
				// 30 fresh default rows.
				dGv1.Rows.Clear();
				for (int i = 0; i < 30; i++)
				{
					// The last value fills the hidden MYNO column with the row index 0 to 29; the
					// other values fill the remaining columns in the order the designer adds them.
					dGv1.Rows.Add("", 0, 0,	0, 0, 0, 0, "0", "0", "0", i);
				}
			}
			// The painted row numbers sit under this header text.
			dGv1.TopLeftHeaderCell.Value = "No";
		}
		#endregion

		#region 登録ボタン押下
		//***********************************************
		//プログラム名　：イベント処理(button1_Click)
		//プログラムID　：Dialog_パターン登録.button1_Click
		//コメント      ：変更を保存する
		//作成日　　　　: 2012/11/22
		//更新履歴      : 無し
		//***********************************************/
		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Every row is checked, including untouched default rows, whose zero values pass
				// all five checks.
				int xi = dGv1.Rows.Count;
				// Set to 1 by whichever check fails first, and read once after the loop.
				int chkerror = 0;
				int li = 0;
				// Rows are checked in order and the first bad cell ends the loop, so only that
				// cell gets focus; later rows are not checked until it is corrected.
				for (int i = 0; i < xi; i++)
				{
					//タイプ
					string ss = Convert.ToString(dGv1.Rows[i].Cells[2].Value);
					// An empty or null cell converts to an empty string, which fails TryParse and
					// stops the save like any non-numeric text.
					bool check = int.TryParse(ss, out li);
					if (check == false)
					{
						dGv1.CurrentCell = dGv1.Rows[i].Cells[2];
						chkerror = 1;
						break;
					}
					else
					{
						if (li < 0)
						{
							dGv1.CurrentCell = dGv1.Rows[i].Cells[2];
							chkerror = 1;
							break;
						}
					}
					//時間
					ss = Convert.ToString(dGv1.Rows[i].Cells[3].Value);
					// 時間 only has to be a non-negative integer, so 0 is accepted.
					check = int.TryParse(ss, out li);
					if (check == false)
					{
						dGv1.CurrentCell = dGv1.Rows[i].Cells[3];
						chkerror = 1;
						break;
					}
					else
					{
						if (li < 0)
						{
							dGv1.CurrentCell = dGv1.Rows[i].Cells[3];
							chkerror = 1;
							break;
						}
					}
					//周期
					ss = Convert.ToString(dGv1.Rows[i].Cells[4].Value);
					// 周期 has the same rule as 時間, so 0 passes.
					check = int.TryParse(ss, out li);
					if (check == false)
					{
						dGv1.CurrentCell = dGv1.Rows[i].Cells[4];
						chkerror = 1;
						break;
					}
						else
					{
						if (li < 0)
						{
							dGv1.CurrentCell = dGv1.Rows[i].Cells[4];
							chkerror = 1;
							break;
						}
					}
					//デューティ比
					ss = Convert.ToString(dGv1.Rows[i].Cells[5].Value);
					check = int.TryParse(ss, out li);
					if (check == false)
					{
						dGv1.CurrentCell = dGv1.Rows[i].Cells[5];
						chkerror = 1;
						break;
					}
					else
					{
						// The duty cycle is the only column with an upper bound: 0 to 100
						// inclusive passes, so 100 is accepted and 101 or -1 stops the save.
						if ((li > 100) || (li < 0))
						{
							dGv1.CurrentCell = dGv1.Rows[i].Cells[5];
							chkerror = 1;
							break;
						}
					}
					//繰り返し回数
					ss = Convert.ToString(dGv1.Rows[i].Cells[6].Value);
					// 0 passes here, which the column header marks as unlimited.
					check = int.TryParse(ss, out li);
					if (check == false)
					{
						dGv1.CurrentCell = dGv1.Rows[i].Cells[6];
						chkerror = 1;
						break;
					}
					else
					{
						if (li < 0)
						{
							dGv1.CurrentCell = dGv1.Rows[i].Cells[6];
							chkerror = 1;
							break;
						}
					}
				}
				//入力エラーの場合
				if (chkerror == 1)
				{
					// Returning without setting DialogResult keeps the dialog open with the bad
					// cell focused, so the user can correct it and press 登録 again.
					MessageBox.Show("登録が正しくありません、確認してください", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					dGv1.Focus();
					return;
				}

				// 登録データ書き込み
				Program.cFormDB.パターン_登録_Write(dGv1);
			}
			catch (Exception err)
			{
				// Exceptions from the validation loop or from the write both arrive here.
				Program.cDebugTools.OutputError(err.Message);
				MessageBox.Show("パターン_登録保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// This line runs only when the write succeeded, so the dialog stays open when
			// the write threw.
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region キャンセル
		//***********************************************
		//プログラム名　：イベント処理(button2_Click)
		//プログラムID　：Dialog_パターン登録.button2_Click
		//コメント      ：変更をキャンセルしてダイアログを閉じる
		//作成日　　　　: 2012/11/22
		//更新履歴      : 無し
		//***********************************************/
		private void button2_Click(object sender, EventArgs e)
		{
			// Nothing is written, so any edits made in the grid are not saved.
			DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region 取説追加のやつ
		//***********************************************
		//プログラム名　：行数表示処理(t_TGRdgv_RowPostPaint)
		//コメント      ：表示する行数を行に挿入する 
		//作成日　　　　: 2013/08/07
		//更新履歴      : 無し
		//***********************************************/
		private void t_TGRdgv_RowPostPaint(object sender,DataGridViewRowPostPaintEventArgs e)
		{
			try
			{
				// The handler is wired to dGv1.RowPostPaint in InitializeComponent, so sender is
				// that grid.
				System.Windows.Forms.DataGridView t_dgv = (System.Windows.Forms.DataGridView)sender;
				// With row headers hidden, nothing is drawn.
				if (t_dgv.RowHeadersVisible)
				{
					// The rectangle covers only the row header strip, 30 pixels wide, at the
					// height of the row being painted.
					Rectangle temp_rec = new System.Drawing.Rectangle(e.RowBounds.Left, e.RowBounds.Top, t_dgv.RowHeadersWidth, e.RowBounds.Height);
					// Shrinking by 2 pixels on each side keeps the number from touching the header
					// border.
					temp_rec.Inflate(-2, -2);
					// The drawn number is RowIndex + 1, so row 0 shows as 1; it is only painted
					// and is never stored in the grid.
					TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, temp_rec, e.InheritedRowStyle.ForeColor,
						TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
				}
			}
			catch (Exception err)
			{
				// Paint errors are only logged, with no message box, so the repaint of other rows
				// goes on.
				Program.cDebugTools.OutputError(err.Message);
			}
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		//*****************************
		//コメント：Windows フォーム デザイナ
		//作成日　: 2012/11/22
		//*****************************/

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless designer code creates it, so the check keeps Dispose
			// from calling into null.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.dGv1 = new System.Windows.Forms.DataGridView();
			this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.登録ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.タイプ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.時間 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.周期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.デューティ比 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.繰り返し = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RESERVE1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RESERVE2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RESERVE3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.配線設計_設定DataGridView = new System.Windows.Forms.DataGridView();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dGv1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.配線設計_設定DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(31, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 20);
			this.label1.TabIndex = 37;
			this.label1.Text = "Device";
			this.label1.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(311, 702);
			this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(105, 45);
			this.button1.TabIndex = 35;
			this.button1.Text = "登録";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(445, 702);
			this.button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(105, 45);
			this.button2.TabIndex = 34;
			this.button2.Text = "キャンセル";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// dGv1
			// 
			this.dGv1.AllowUserToAddRows = false;
			this.dGv1.AllowUserToDeleteRows = false;
			this.dGv1.AllowUserToResizeColumns = false;
			this.dGv1.AllowUserToResizeRows = false;
			this.dGv1.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dGv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dGv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.登録ID,
            this.タイプ,
            this.時間,
            this.周期,
            this.デューティ比,
            this.繰り返し,
            this.RESERVE1,
            this.RESERVE2,
            this.RESERVE3,
            this.MYNO});
			this.dGv1.Location = new System.Drawing.Point(22, 13);
			this.dGv1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dGv1.MultiSelect = false;
			this.dGv1.Name = "dGv1";
			this.dGv1.RowHeadersWidth = 30;
			this.dGv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dGv1.RowTemplate.Height = 21;
			this.dGv1.ShowCellToolTips = false;
			this.dGv1.Size = new System.Drawing.Size(534, 677);
			this.dGv1.TabIndex = 38;
			this.dGv1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.t_TGRdgv_RowPostPaint);
			// 
			// ID
			// 
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.Visible = false;
			// 
			// 登録ID
			// 
			this.登録ID.HeaderText = "登録ID";
			this.登録ID.Name = "登録ID";
			this.登録ID.Visible = false;
			// 
			// タイプ
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.タイプ.DefaultCellStyle = dataGridViewCellStyle2;
			this.タイプ.HeaderText = "タイプ";
			this.タイプ.Name = "タイプ";
			this.タイプ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 時間
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.時間.DefaultCellStyle = dataGridViewCellStyle3;
			this.時間.HeaderText = "時間(ms)";
			this.時間.Name = "時間";
			this.時間.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 周期
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.周期.DefaultCellStyle = dataGridViewCellStyle4;
			this.周期.HeaderText = "周期(ms)";
			this.周期.Name = "周期";
			this.周期.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// デューティ比
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.デューティ比.DefaultCellStyle = dataGridViewCellStyle5;
			this.デューティ比.HeaderText = "デューティ比(%)";
			this.デューティ比.Name = "デューティ比";
			this.デューティ比.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 繰り返し
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.繰り返し.DefaultCellStyle = dataGridViewCellStyle6;
			this.繰り返し.HeaderText = "繰り返し   (0:無制限）";
			this.繰り返し.Name = "繰り返し";
			this.繰り返し.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// RESERVE1
			// 
			this.RESERVE1.HeaderText = "RESERVE1";
			this.RESERVE1.Name = "RESERVE1";
			this.RESERVE1.Visible = false;
			// 
			// RESERVE2
			// 
			this.RESERVE2.HeaderText = "RESERVE2";
			this.RESERVE2.Name = "RESERVE2";
			this.RESERVE2.Visible = false;
			// 
			// RESERVE3
			// 
			this.RESERVE3.HeaderText = "RESERVE3";
			this.RESERVE3.Name = "RESERVE3";
			this.RESERVE3.Visible = false;
			// 
			// MYNO
			// 
			this.MYNO.HeaderText = "MYNO";
			this.MYNO.Name = "MYNO";
			this.MYNO.Visible = false;
			// 
			// 配線設計_設定DataGridView
			// 
			this.配線設計_設定DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.配線設計_設定DataGridView.Location = new System.Drawing.Point(243, 231);
			this.配線設計_設定DataGridView.Name = "配線設計_設定DataGridView";
			this.配線設計_設定DataGridView.RowTemplate.Height = 21;
			this.配線設計_設定DataGridView.Size = new System.Drawing.Size(300, 220);
			this.配線設計_設定DataGridView.TabIndex = 39;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 18);
			this.label3.TabIndex = 40;
			this.label3.Text = "名称";
			this.label3.Visible = false;
			// 
			// Dialog_パターン登録
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(578, 762);
			this.ControlBox = false;
			this.Controls.Add(this.dGv1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.配線設計_設定DataGridView);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "Dialog_パターン登録";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "パターン登録";
			this.Load += new System.EventHandler(this.Dialog_パターン登録_Load);
			((System.ComponentModel.ISupportInitialize)(this.dGv1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.配線設計_設定DataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// The column order set in InitializeComponent fixes the indexes used elsewhere: タイプ to
		/// 繰り返し are cells 2 to 6 in button1_Click, and the value order in DispGrd follows the same
		/// order.
		/// </summary>
		private System.Windows.Forms.DataGridView dGv1;
		private System.Windows.Forms.DataGridView 配線設計_設定DataGridView;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn 登録ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn タイプ;
		private System.Windows.Forms.DataGridViewTextBoxColumn 時間;
		private System.Windows.Forms.DataGridViewTextBoxColumn 周期;
		private System.Windows.Forms.DataGridViewTextBoxColumn デューティ比;
		private System.Windows.Forms.DataGridViewTextBoxColumn 繰り返し;
		private System.Windows.Forms.DataGridViewTextBoxColumn RESERVE1;
		private System.Windows.Forms.DataGridViewTextBoxColumn RESERVE2;
		private System.Windows.Forms.DataGridViewTextBoxColumn RESERVE3;
		private System.Windows.Forms.DataGridViewTextBoxColumn MYNO;
		#endregion
	}
}
