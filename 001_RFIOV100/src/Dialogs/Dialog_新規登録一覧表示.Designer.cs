namespace RFIO_V100.Dialogs
{
    partial class Dialog_新規登録一覧表示
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.B_戻る = new System.Windows.Forms.Button();
            this.B_登録 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dGv2 = new System.Windows.Forms.DataGridView();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入力端子数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.出力端子数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.方向 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).BeginInit();
            this.SuspendLayout();
            // 
            // B_戻る
            // 
            this.B_戻る.Location = new System.Drawing.Point(387, 426);
            this.B_戻る.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.B_戻る.Name = "B_戻る";
            this.B_戻る.Size = new System.Drawing.Size(88, 32);
            this.B_戻る.TabIndex = 2;
            this.B_戻る.Text = "戻る";
            this.B_戻る.UseVisualStyleBackColor = true;
            // 
            // B_登録
            // 
            this.B_登録.Location = new System.Drawing.Point(278, 426);
            this.B_登録.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.B_登録.Name = "B_登録";
            this.B_登録.Size = new System.Drawing.Size(88, 32);
            this.B_登録.TabIndex = 1;
            this.B_登録.Text = "登録";
            this.B_登録.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "配線先を選択して、「次へ」ボタンを押すとプロパティが設定できます。";
            // 
            // dGv2
            // 
            this.dGv2.AllowUserToAddRows = false;
            this.dGv2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dGv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.名称,
            this.入力端子数,
            this.出力端子数,
            this.MYNO,
            this.方向});
            this.dGv2.Location = new System.Drawing.Point(15, 32);
            this.dGv2.MultiSelect = false;
            this.dGv2.Name = "dGv2";
            this.dGv2.ReadOnly = true;
            this.dGv2.RowTemplate.Height = 21;
            this.dGv2.ShowCellToolTips = false;
            this.dGv2.Size = new System.Drawing.Size(460, 387);
            this.dGv2.TabIndex = 0;
            this.dGv2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.t_TGRdgv_RowPostPaint);
            // 
            // 名称
            // 
            this.名称.HeaderText = "装置名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
            this.名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.名称.Width = 200;
            // 
            // 入力端子数
            // 
            this.入力端子数.HeaderText = "入力端子数";
            this.入力端子数.Name = "入力端子数";
            this.入力端子数.ReadOnly = true;
            this.入力端子数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.入力端子数.Width = 200;
            // 
            // 出力端子数
            // 
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.出力端子数.DefaultCellStyle = dataGridViewCellStyle1;
            this.出力端子数.HeaderText = "出力端子数";
            this.出力端子数.Name = "出力端子数";
            this.出力端子数.ReadOnly = true;
            this.出力端子数.Visible = false;
            // 
            // MYNO
            // 
            this.MYNO.HeaderText = "MYNO";
            this.MYNO.Name = "MYNO";
            this.MYNO.ReadOnly = true;
            this.MYNO.Visible = false;
            // 
            // 方向
            // 
            this.方向.HeaderText = "方向";
            this.方向.Name = "方向";
            this.方向.ReadOnly = true;
            this.方向.Visible = false;
            // 
            // Dialog_新規登録一覧表示
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(507, 561);
            this.ControlBox = false;
            this.Controls.Add(this.dGv2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_登録);
            this.Controls.Add(this.B_戻る);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Dialog_新規登録一覧表示";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配線設計選択";
            this.Load += new System.EventHandler(this.Dialog_配線設計選択_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_戻る;
        private System.Windows.Forms.Button B_登録;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dGv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入力端子数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出力端子数;
        private System.Windows.Forms.DataGridViewTextBoxColumn MYNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn 方向;
    }
}
