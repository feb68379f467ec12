namespace RFIO_V100.Dialogs
{
    partial class Dialog_終了確認
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.B_YES = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.B_登録 = new System.Windows.Forms.Button();
            this.B_CANSEL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // B_YES
            // 
            this.B_YES.Location = new System.Drawing.Point(15, 108);
            this.B_YES.Name = "B_YES";
            this.B_YES.Size = new System.Drawing.Size(80, 27);
            this.B_YES.TabIndex = 0;
            this.B_YES.Text = "継続";
            this.B_YES.UseVisualStyleBackColor = true;
            this.B_YES.Click += new System.EventHandler(this.B_YES_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 72);
            this.label1.TabIndex = 1;
            this.label1.Text = "次の端末機の登録をおこないますか？\r\n         継続：端末登録\r\n         終了：登録終了\r\nキャンセル：戻る";
            // 
            // B_登録
            // 
            this.B_登録.Location = new System.Drawing.Point(97, 108);
            this.B_登録.Name = "B_登録";
            this.B_登録.Size = new System.Drawing.Size(80, 27);
            this.B_登録.TabIndex = 2;
            this.B_登録.Text = "終了";
            this.B_登録.UseVisualStyleBackColor = true;
            this.B_登録.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // B_CANSEL
            // 
            this.B_CANSEL.Location = new System.Drawing.Point(179, 108);
            this.B_CANSEL.Name = "B_CANSEL";
            this.B_CANSEL.Size = new System.Drawing.Size(80, 27);
            this.B_CANSEL.TabIndex = 3;
            this.B_CANSEL.Text = "キャンセル";
            this.B_CANSEL.UseVisualStyleBackColor = true;
            this.B_CANSEL.Click += new System.EventHandler(this.B_CANSEL_Click);
            // 
            // Dialog_終了確認
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 154);
            this.ControlBox = false;
            this.Controls.Add(this.B_CANSEL);
            this.Controls.Add(this.B_登録);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.B_YES);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Dialog_終了確認";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "確認";
            this.Load += new System.EventHandler(this.Dialog_終了確認_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_YES;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button B_登録;
        private System.Windows.Forms.Button B_CANSEL;
    }
}
