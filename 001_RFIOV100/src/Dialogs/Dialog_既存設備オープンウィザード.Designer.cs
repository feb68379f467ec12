namespace RFIO_V100.Dialogs
{
    partial class Dialog_既存設備オープンウィザード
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.B_参照 = new System.Windows.Forms.Button();
            this.B_開く = new System.Windows.Forms.Button();
            this.B_キャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "最近使ったプロジェクト";
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(15, 35);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(500, 184);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // B_参照
            // 
            this.B_参照.Location = new System.Drawing.Point(15, 232);
            this.B_参照.Name = "B_参照";
            this.B_参照.Size = new System.Drawing.Size(80, 35);
            this.B_参照.TabIndex = 4;
            this.B_参照.Text = "参照...";
            this.B_参照.UseVisualStyleBackColor = true;
            this.B_参照.Click += new System.EventHandler(this.B_参照_Click);
            // 
            // B_開く
            // 
            this.B_開く.Location = new System.Drawing.Point(349, 232);
            this.B_開く.Name = "B_開く";
            this.B_開く.Size = new System.Drawing.Size(80, 35);
            this.B_開く.TabIndex = 2;
            this.B_開く.Text = "開く";
            this.B_開く.UseVisualStyleBackColor = true;
            this.B_開く.Click += new System.EventHandler(this.B_開く_Click);
            // 
            // B_キャンセル
            // 
            this.B_キャンセル.Location = new System.Drawing.Point(435, 232);
            this.B_キャンセル.Name = "B_キャンセル";
            this.B_キャンセル.Size = new System.Drawing.Size(80, 35);
            this.B_キャンセル.TabIndex = 3;
            this.B_キャンセル.Text = "キャンセル";
            this.B_キャンセル.UseVisualStyleBackColor = true;
            this.B_キャンセル.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // Dialog_既存設備オープンウィザード
            // 
            this.AcceptButton = this.B_開く;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_キャンセル;
            this.ClientSize = new System.Drawing.Size(530, 310);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.B_開く);
            this.Controls.Add(this.B_キャンセル);
            this.Controls.Add(this.B_参照);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_既存設備オープンウィザード";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロジェクトを開く";
            this.Load += new System.EventHandler(this.Dialog_既存設備オープンウィザード_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button B_参照;
        private System.Windows.Forms.Button B_開く;
        private System.Windows.Forms.Button B_キャンセル;
    }
}
