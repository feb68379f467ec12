namespace RFIO_V100.Dialogs
{
    partial class Dialog_機種選択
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
            this.label2 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.B_戻る = new System.Windows.Forms.Button();
            this.B_次へ = new System.Windows.Forms.Button();
            this.B_中止 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "型名";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(15, 65);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(340, 148);
            this.listBox1.TabIndex = 2;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 224);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "名称";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 245);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(340, 25);
            this.textBox1.TabIndex = 4;
            // 
            // B_戻る
            // 
            this.B_戻る.Location = new System.Drawing.Point(103, 290);
            this.B_戻る.Name = "B_戻る";
            this.B_戻る.Size = new System.Drawing.Size(80, 35);
            this.B_戻る.TabIndex = 6;
            this.B_戻る.Text = "戻る";
            this.B_戻る.UseVisualStyleBackColor = true;
            this.B_戻る.Click += new System.EventHandler(this.B_戻る_Click);
            // 
            // B_次へ
            // 
            this.B_次へ.Location = new System.Drawing.Point(189, 290);
            this.B_次へ.Name = "B_次へ";
            this.B_次へ.Size = new System.Drawing.Size(80, 35);
            this.B_次へ.TabIndex = 5;
            this.B_次へ.Text = "次へ";
            this.B_次へ.UseVisualStyleBackColor = true;
            this.B_次へ.Click += new System.EventHandler(this.B_次へ_Click);
            // 
            // B_中止
            // 
            this.B_中止.Location = new System.Drawing.Point(275, 290);
            this.B_中止.Name = "B_中止";
            this.B_中止.Size = new System.Drawing.Size(80, 35);
            this.B_中止.TabIndex = 7;
            this.B_中止.Text = "中止";
            this.B_中止.UseVisualStyleBackColor = true;
            this.B_中止.Click += new System.EventHandler(this.B_中止_Click);
            // 
            // Dialog_機種選択
            // 
            this.AcceptButton = this.B_次へ;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 375);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.B_次へ);
            this.Controls.Add(this.B_戻る);
            this.Controls.Add(this.B_中止);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Dialog_機種選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "機種選択";
            this.Load += new System.EventHandler(this.Dialog_機種選択_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button B_戻る;
        private System.Windows.Forms.Button B_次へ;
        private System.Windows.Forms.Button B_中止;
    }
}
