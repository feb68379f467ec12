namespace RFIO_V100.Dialogs
{
    partial class Dialog_型名選択
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_キャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(15, 15);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(260, 184);
            this.listBox1.TabIndex = 0;
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(109, 210);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(80, 30);
            this.B_OK.TabIndex = 1;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_キャンセル
            // 
            this.B_キャンセル.Location = new System.Drawing.Point(195, 210);
            this.B_キャンセル.Name = "B_キャンセル";
            this.B_キャンセル.Size = new System.Drawing.Size(80, 30);
            this.B_キャンセル.TabIndex = 2;
            this.B_キャンセル.Text = "キャンセル";
            this.B_キャンセル.UseVisualStyleBackColor = true;
            this.B_キャンセル.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // Dialog_型名選択
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_キャンセル;
            this.ClientSize = new System.Drawing.Size(290, 285);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_キャンセル);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_型名選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "型名選択";
            this.Load += new System.EventHandler(this.Dialog_型名選択_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_キャンセル;
    }
}
