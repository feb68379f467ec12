namespace RFIO_V100.Dialogs
{
    partial class Dialog_名前を付けて保存ウィザード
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.B_参照 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.B_保存 = new System.Windows.Forms.Button();
            this.B_キャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "保存先フォルダ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 33);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 25);
            this.textBox1.TabIndex = 1;
            // 
            // B_参照
            // 
            this.B_参照.Location = new System.Drawing.Point(421, 30);
            this.B_参照.Name = "B_参照";
            this.B_参照.Size = new System.Drawing.Size(80, 30);
            this.B_参照.TabIndex = 2;
            this.B_参照.Text = "参照...";
            this.B_参照.UseVisualStyleBackColor = true;
            this.B_参照.Click += new System.EventHandler(this.B_参照_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 70);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "ファイル名";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(15, 91);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(340, 25);
            this.textBox2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(361, 94);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = ".accdb";
            // 
            // B_保存
            // 
            this.B_保存.Location = new System.Drawing.Point(335, 135);
            this.B_保存.Name = "B_保存";
            this.B_保存.Size = new System.Drawing.Size(80, 35);
            this.B_保存.TabIndex = 6;
            this.B_保存.Text = "保存";
            this.B_保存.UseVisualStyleBackColor = true;
            this.B_保存.Click += new System.EventHandler(this.B_保存_Click);
            // 
            // B_キャンセル
            // 
            this.B_キャンセル.Location = new System.Drawing.Point(421, 135);
            this.B_キャンセル.Name = "B_キャンセル";
            this.B_キャンセル.Size = new System.Drawing.Size(80, 35);
            this.B_キャンセル.TabIndex = 7;
            this.B_キャンセル.Text = "キャンセル";
            this.B_キャンセル.UseVisualStyleBackColor = true;
            this.B_キャンセル.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // Dialog_名前を付けて保存ウィザード
            // 
            this.AcceptButton = this.B_保存;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_キャンセル;
            this.ClientSize = new System.Drawing.Size(516, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.B_参照);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.B_保存);
            this.Controls.Add(this.B_キャンセル);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_名前を付けて保存ウィザード";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "名前を付けて保存";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button B_参照;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button B_保存;
        private System.Windows.Forms.Button B_キャンセル;
    }
}
