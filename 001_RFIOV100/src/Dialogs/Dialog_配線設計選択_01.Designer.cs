namespace RFIO_V100.Dialogs
{
    partial class Dialog_配線設計選択_01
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
            this.B_戻る = new System.Windows.Forms.Button();
            this.B_次へ = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.T_InName = new System.Windows.Forms.TextBox();
            this.dGv2 = new System.Windows.Forms.DataGridView();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.端子名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.属性 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.方向 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).BeginInit();
            this.SuspendLayout();
            // 
            // B_戻る
            // 
            this.B_戻る.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_戻る.Location = new System.Drawing.Point(387, 426);
            this.B_戻る.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.B_戻る.Name = "B_戻る";
            this.B_戻る.Size = new System.Drawing.Size(88, 32);
            this.B_戻る.TabIndex = 2;
            this.B_戻る.Text = "戻る";
            this.B_戻る.UseVisualStyleBackColor = true;
            // 
            // B_次へ
            // 
            this.B_次へ.Location = new System.Drawing.Point(278, 426);
            this.B_次へ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.B_次へ.Name = "B_次へ";
            this.B_次へ.Size = new System.Drawing.Size(88, 32);
            this.B_次へ.TabIndex = 1;
            this.B_次へ.Text = "次へ";
            this.B_次へ.UseVisualStyleBackColor = true;
            this.B_次へ.Click += new System.EventHandler(this.B_次へ_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 5;
            this.label1.Text = "配線先を選択して、「次へ」ボタンを押すとプロパティが設定できます。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 36);
            this.label2.Name = "label2";
            this.label2.Text = "信号元";
            // 
            // T_InName
            // 
            this.T_InName.Location = new System.Drawing.Point(80, 32);
            this.T_InName.Name = "T_InName";
            this.T_InName.ReadOnly = true;
            this.T_InName.Size = new System.Drawing.Size(200, 25);
            this.T_InName.TabStop = false;
            // 
            // dGv2
            // 
            this.dGv2.AllowUserToAddRows = false;
            this.dGv2.AllowUserToDeleteRows = false;
            this.dGv2.AllowUserToResizeRows = false;
            this.dGv2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dGv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.名称,
            this.端子名称,
            this.属性,
            this.MYNO,
            this.方向});
            this.dGv2.Location = new System.Drawing.Point(15, 64);
            this.dGv2.MultiSelect = false;
            this.dGv2.Name = "dGv2";
            this.dGv2.ReadOnly = true;
            this.dGv2.RowHeadersVisible = false;
            this.dGv2.RowTemplate.Height = 21;
            this.dGv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGv2.ShowCellToolTips = false;
            this.dGv2.Size = new System.Drawing.Size(460, 355);
            this.dGv2.TabIndex = 0;
            // 
            // 名称
            // 
            this.名称.HeaderText = "装置名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
            this.名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.名称.Width = 180;
            // 
            // 端子名称
            // 
            this.端子名称.HeaderText = "端子名称";
            this.端子名称.Name = "端子名称";
            this.端子名称.ReadOnly = true;
            this.端子名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子名称.Width = 180;
            // 
            // 属性
            // 
            this.属性.HeaderText = "端子属性";
            this.属性.Name = "属性";
            this.属性.ReadOnly = true;
            this.属性.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.属性.Width = 80;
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
            // Dialog_配線設計選択_01
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.B_戻る;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.dGv2);
            this.Controls.Add(this.T_InName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_次へ);
            this.Controls.Add(this.B_戻る);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Dialog_配線設計選択_01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配線設計選択";
            this.Load += new System.EventHandler(this.Dialog_配線設計選択_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_戻る;
        private System.Windows.Forms.Button B_次へ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox T_InName;
        private System.Windows.Forms.DataGridView dGv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 端子名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 属性;
        private System.Windows.Forms.DataGridViewTextBoxColumn MYNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn 方向;
    }
}
