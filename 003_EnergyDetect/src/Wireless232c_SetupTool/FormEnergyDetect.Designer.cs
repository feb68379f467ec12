namespace Wireless232c_SetupTool
{
    partial class FormEnergyDetect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Port = new System.Windows.Forms.ComboBox();
            this.b_Open = new System.Windows.Forms.Button();
            this.l_Type = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_CsMode = new System.Windows.Forms.ComboBox();
            this.b_Start = new System.Windows.Forms.Button();
            this.lv_ED = new System.Windows.Forms.ListView();
            this.ch_Rot = new System.Windows.Forms.ColumnHeader();
            this.ch_Energy = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.Text = "ポート";
            // 
            // cb_Port
            // 
            this.cb_Port.FormattingEnabled = true;
            this.cb_Port.Location = new System.Drawing.Point(60, 8);
            this.cb_Port.Name = "cb_Port";
            this.cb_Port.Size = new System.Drawing.Size(180, 20);
            this.cb_Port.TabIndex = 0;
            // 
            // b_Open
            // 
            this.b_Open.Location = new System.Drawing.Point(250, 6);
            this.b_Open.Name = "b_Open";
            this.b_Open.Size = new System.Drawing.Size(75, 23);
            this.b_Open.TabIndex = 1;
            this.b_Open.Text = "接続";
            this.b_Open.Click += new System.EventHandler(this.b_Open_Click);
            // 
            // l_Type
            // 
            this.l_Type.AutoSize = true;
            this.l_Type.Location = new System.Drawing.Point(335, 12);
            this.l_Type.Name = "l_Type";
            this.l_Type.Size = new System.Drawing.Size(0, 12);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.Text = "CSモード";
            // 
            // cb_CsMode
            // 
            this.cb_CsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CsMode.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cb_CsMode.Location = new System.Drawing.Point(60, 38);
            this.cb_CsMode.Name = "cb_CsMode";
            this.cb_CsMode.Size = new System.Drawing.Size(60, 20);
            this.cb_CsMode.TabIndex = 2;
            // 
            // b_Start
            // 
            this.b_Start.Enabled = false;
            this.b_Start.Location = new System.Drawing.Point(250, 36);
            this.b_Start.Name = "b_Start";
            this.b_Start.Size = new System.Drawing.Size(75, 23);
            this.b_Start.TabIndex = 3;
            this.b_Start.Text = "測定開始";
            this.b_Start.Click += new System.EventHandler(this.b_Start_Click);
            // 
            // lv_ED
            // 
            this.lv_ED.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ED.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Rot,
            this.ch_Energy});
            this.lv_ED.FullRowSelect = true;
            this.lv_ED.GridLines = true;
            this.lv_ED.Location = new System.Drawing.Point(8, 68);
            this.lv_ED.Name = "lv_ED";
            this.lv_ED.Size = new System.Drawing.Size(417, 348);
            this.lv_ED.TabIndex = 4;
            this.lv_ED.View = System.Windows.Forms.View.Details;
            // 
            // ch_Rot
            // 
            this.ch_Rot.Text = "チャンネル";
            this.ch_Rot.Width = 100;
            // 
            // ch_Energy
            // 
            this.ch_Energy.Text = "エネルギー";
            this.ch_Energy.Width = 120;
            // 
            // FormEnergyDetect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Port);
            this.Controls.Add(this.b_Open);
            this.Controls.Add(this.l_Type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_CsMode);
            this.Controls.Add(this.b_Start);
            this.Controls.Add(this.lv_ED);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEnergyDetect";
            this.Text = "FormEnergyDetect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Port;
        private System.Windows.Forms.Button b_Open;
        private System.Windows.Forms.Label l_Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_CsMode;
        private System.Windows.Forms.Button b_Start;
        private System.Windows.Forms.ListView lv_ED;
        private System.Windows.Forms.ColumnHeader ch_Rot;
        private System.Windows.Forms.ColumnHeader ch_Energy;
    }
}
