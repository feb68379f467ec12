namespace RFIO_V100.Dialogs
{
    partial class Dialog_入力信号パラメータ変更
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.T_InName = new System.Windows.Forms.TextBox();
            this.T_OutName = new System.Windows.Forms.TextBox();
            this.Gb_検知 = new System.Windows.Forms.GroupBox();
            this.CB_Up = new System.Windows.Forms.CheckBox();
            this.CB_Down = new System.Windows.Forms.CheckBox();
            this.Gb_変化 = new System.Windows.Forms.GroupBox();
            this.RB_Level = new System.Windows.Forms.RadioButton();
            this.RB_Alt = new System.Windows.Forms.RadioButton();
            this.Gb_動作 = new System.Windows.Forms.GroupBox();
            this.RB_Sync = new System.Windows.Forms.RadioButton();
            this.RB_Inv = new System.Windows.Forms.RadioButton();
            this.Gb_禁止 = new System.Windows.Forms.GroupBox();
            this.RB_なし = new System.Windows.Forms.RadioButton();
            this.RB_禁止 = new System.Windows.Forms.RadioButton();
            this.RB_解除 = new System.Windows.Forms.RadioButton();
            this.B_登録 = new System.Windows.Forms.Button();
            this.B_戻る = new System.Windows.Forms.Button();
            this.Gb_検知.SuspendLayout();
            this.Gb_変化.SuspendLayout();
            this.Gb_動作.SuspendLayout();
            this.Gb_禁止.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 14);
            this.label1.Name = "label1";
            this.label1.Text = "信号元";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 46);
            this.label2.Name = "label2";
            this.label2.Text = "伝達先";
            // 
            // T_InName
            // 
            this.T_InName.Location = new System.Drawing.Point(80, 10);
            this.T_InName.Name = "T_InName";
            this.T_InName.ReadOnly = true;
            this.T_InName.Size = new System.Drawing.Size(264, 25);
            this.T_InName.TabStop = false;
            // 
            // T_OutName
            // 
            this.T_OutName.Location = new System.Drawing.Point(80, 42);
            this.T_OutName.Name = "T_OutName";
            this.T_OutName.ReadOnly = true;
            this.T_OutName.Size = new System.Drawing.Size(264, 25);
            this.T_OutName.TabStop = false;
            // 
            // Gb_検知
            // 
            this.Gb_検知.Controls.Add(this.CB_Up);
            this.Gb_検知.Controls.Add(this.CB_Down);
            this.Gb_検知.Location = new System.Drawing.Point(16, 78);
            this.Gb_検知.Name = "Gb_検知";
            this.Gb_検知.Size = new System.Drawing.Size(328, 56);
            this.Gb_検知.TabIndex = 0;
            this.Gb_検知.TabStop = false;
            this.Gb_検知.Text = "入力信号検知方向";
            // 
            // CB_Up
            // 
            this.CB_Up.AutoSize = true;
            this.CB_Up.Location = new System.Drawing.Point(16, 24);
            this.CB_Up.Name = "CB_Up";
            this.CB_Up.TabIndex = 0;
            this.CB_Up.Text = "立上り ↑";
            // 
            // CB_Down
            // 
            this.CB_Down.AutoSize = true;
            this.CB_Down.Location = new System.Drawing.Point(170, 24);
            this.CB_Down.Name = "CB_Down";
            this.CB_Down.TabIndex = 1;
            this.CB_Down.Text = "立下り ↓";
            // 
            // Gb_変化
            // 
            this.Gb_変化.Controls.Add(this.RB_Level);
            this.Gb_変化.Controls.Add(this.RB_Alt);
            this.Gb_変化.Location = new System.Drawing.Point(16, 140);
            this.Gb_変化.Name = "Gb_変化";
            this.Gb_変化.Size = new System.Drawing.Size(328, 56);
            this.Gb_変化.TabIndex = 1;
            this.Gb_変化.TabStop = false;
            this.Gb_変化.Text = "変化設定";
            // 
            // RB_Level
            // 
            this.RB_Level.AutoSize = true;
            this.RB_Level.Location = new System.Drawing.Point(16, 24);
            this.RB_Level.Name = "RB_Level";
            this.RB_Level.TabIndex = 0;
            this.RB_Level.Text = "レベル変化";
            this.RB_Level.CheckedChanged += new System.EventHandler(this.RB_Level_CheckedChanged);
            // 
            // RB_Alt
            // 
            this.RB_Alt.AutoSize = true;
            this.RB_Alt.Location = new System.Drawing.Point(170, 24);
            this.RB_Alt.Name = "RB_Alt";
            this.RB_Alt.TabIndex = 1;
            this.RB_Alt.Text = "オルタネイト";
            // 
            // Gb_動作
            // 
            this.Gb_動作.Controls.Add(this.RB_Sync);
            this.Gb_動作.Controls.Add(this.RB_Inv);
            this.Gb_動作.Location = new System.Drawing.Point(16, 202);
            this.Gb_動作.Name = "Gb_動作";
            this.Gb_動作.Size = new System.Drawing.Size(328, 56);
            this.Gb_動作.TabIndex = 2;
            this.Gb_動作.TabStop = false;
            this.Gb_動作.Text = "動作設定";
            // 
            // RB_Sync
            // 
            this.RB_Sync.AutoSize = true;
            this.RB_Sync.Location = new System.Drawing.Point(16, 24);
            this.RB_Sync.Name = "RB_Sync";
            this.RB_Sync.TabIndex = 0;
            this.RB_Sync.Text = "入力同期";
            // 
            // RB_Inv
            // 
            this.RB_Inv.AutoSize = true;
            this.RB_Inv.Location = new System.Drawing.Point(170, 24);
            this.RB_Inv.Name = "RB_Inv";
            this.RB_Inv.TabIndex = 1;
            this.RB_Inv.Text = "入力反転";
            // 
            // Gb_禁止
            // 
            this.Gb_禁止.Controls.Add(this.RB_なし);
            this.Gb_禁止.Controls.Add(this.RB_禁止);
            this.Gb_禁止.Controls.Add(this.RB_解除);
            this.Gb_禁止.Location = new System.Drawing.Point(16, 264);
            this.Gb_禁止.Name = "Gb_禁止";
            this.Gb_禁止.Size = new System.Drawing.Size(328, 56);
            this.Gb_禁止.TabIndex = 3;
            this.Gb_禁止.TabStop = false;
            this.Gb_禁止.Text = "禁止設定";
            // 
            // RB_なし
            // 
            this.RB_なし.AutoSize = true;
            this.RB_なし.Location = new System.Drawing.Point(16, 24);
            this.RB_なし.Name = "RB_なし";
            this.RB_なし.TabIndex = 0;
            this.RB_なし.Text = "なし";
            // 
            // RB_禁止
            // 
            this.RB_禁止.AutoSize = true;
            this.RB_禁止.Location = new System.Drawing.Point(120, 24);
            this.RB_禁止.Name = "RB_禁止";
            this.RB_禁止.TabIndex = 1;
            this.RB_禁止.Text = "禁止";
            // 
            // RB_解除
            // 
            this.RB_解除.AutoSize = true;
            this.RB_解除.Location = new System.Drawing.Point(224, 24);
            this.RB_解除.Name = "RB_解除";
            this.RB_解除.TabIndex = 2;
            this.RB_解除.Text = "解除";
            // 
            // B_登録
            // 
            this.B_登録.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_登録.Location = new System.Drawing.Point(148, 334);
            this.B_登録.Name = "B_登録";
            this.B_登録.Size = new System.Drawing.Size(88, 32);
            this.B_登録.TabIndex = 4;
            this.B_登録.Text = "登録";
            this.B_登録.UseVisualStyleBackColor = true;
            this.B_登録.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // B_戻る
            // 
            this.B_戻る.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_戻る.Location = new System.Drawing.Point(256, 334);
            this.B_戻る.Name = "B_戻る";
            this.B_戻る.Size = new System.Drawing.Size(88, 32);
            this.B_戻る.TabIndex = 5;
            this.B_戻る.Text = "戻る";
            this.B_戻る.UseVisualStyleBackColor = true;
            // 
            // Dialog_入力信号パラメータ変更
            // 
            this.AcceptButton = this.B_登録;
            this.CancelButton = this.B_戻る;
            this.ClientSize = new System.Drawing.Size(360, 380);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.T_InName);
            this.Controls.Add(this.T_OutName);
            this.Controls.Add(this.Gb_検知);
            this.Controls.Add(this.Gb_変化);
            this.Controls.Add(this.Gb_動作);
            this.Controls.Add(this.Gb_禁止);
            this.Controls.Add(this.B_登録);
            this.Controls.Add(this.B_戻る);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Dialog_入力信号パラメータ変更";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "伝達条件編集";
            this.Load += new System.EventHandler(this.Dialog_入力信号パラメータ変更_Load);
            this.Gb_検知.ResumeLayout(false);
            this.Gb_検知.PerformLayout();
            this.Gb_変化.ResumeLayout(false);
            this.Gb_変化.PerformLayout();
            this.Gb_動作.ResumeLayout(false);
            this.Gb_動作.PerformLayout();
            this.Gb_禁止.ResumeLayout(false);
            this.Gb_禁止.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox T_InName;
        private System.Windows.Forms.TextBox T_OutName;
        private System.Windows.Forms.GroupBox Gb_検知;
        private System.Windows.Forms.CheckBox CB_Up;
        private System.Windows.Forms.CheckBox CB_Down;
        private System.Windows.Forms.GroupBox Gb_変化;
        private System.Windows.Forms.RadioButton RB_Level;
        private System.Windows.Forms.RadioButton RB_Alt;
        private System.Windows.Forms.GroupBox Gb_動作;
        private System.Windows.Forms.RadioButton RB_Sync;
        private System.Windows.Forms.RadioButton RB_Inv;
        private System.Windows.Forms.GroupBox Gb_禁止;
        private System.Windows.Forms.RadioButton RB_なし;
        private System.Windows.Forms.RadioButton RB_禁止;
        private System.Windows.Forms.RadioButton RB_解除;
        private System.Windows.Forms.Button B_登録;
        private System.Windows.Forms.Button B_戻る;
    }
}
