/*
 * Creates the dialog's controls and layout, and wires their events.
 */
namespace RF_IO_app
{
    partial class SignalAdd
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_portAddress = new System.Windows.Forms.ComboBox();
            this.tb_signalName_1 = new System.Windows.Forms.TextBox();
            this.bt_add = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_signalName_8 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_signalName_7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_signalName_6 = new System.Windows.Forms.TextBox();
            this.tb_signalName_5 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_signalName_4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_signalName_3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_signalName_2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ポートアドレス";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ビット0";
            // 
            // cb_portAddress
            // 
            this.cb_portAddress.FormattingEnabled = true;
            this.cb_portAddress.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.cb_portAddress.Location = new System.Drawing.Point(119, 27);
            this.cb_portAddress.Name = "cb_portAddress";
            this.cb_portAddress.Size = new System.Drawing.Size(75, 20);
            this.cb_portAddress.TabIndex = 3;
            this.cb_portAddress.SelectedIndexChanged += new System.EventHandler(this.cb_portAddress_SelectedIndexChanged);
            // 
            // tb_signalName_1
            // 
            this.tb_signalName_1.Location = new System.Drawing.Point(70, 20);
            this.tb_signalName_1.Name = "tb_signalName_1";
            this.tb_signalName_1.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_1.TabIndex = 5;
            // 
            // bt_add
            // 
            this.bt_add.Location = new System.Drawing.Point(47, 309);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(75, 23);
            this.bt_add.TabIndex = 6;
            this.bt_add.Text = "追加";
            this.bt_add.UseVisualStyleBackColor = true;
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(128, 309);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_cancel.TabIndex = 7;
            this.bt_cancel.Text = "キャンセル";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_signalName_8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tb_signalName_7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tb_signalName_6);
            this.groupBox1.Controls.Add(this.tb_signalName_5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_signalName_4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tb_signalName_3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tb_signalName_2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tb_signalName_1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(33, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 229);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "信号名設定";
            // 
            // tb_signalName_8
            // 
            this.tb_signalName_8.Location = new System.Drawing.Point(70, 195);
            this.tb_signalName_8.Name = "tb_signalName_8";
            this.tb_signalName_8.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_8.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "ビット7";
            // 
            // tb_signalName_7
            // 
            this.tb_signalName_7.Location = new System.Drawing.Point(70, 170);
            this.tb_signalName_7.Name = "tb_signalName_7";
            this.tb_signalName_7.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_7.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "ビット6";
            // 
            // tb_signalName_6
            // 
            this.tb_signalName_6.Location = new System.Drawing.Point(70, 145);
            this.tb_signalName_6.Name = "tb_signalName_6";
            this.tb_signalName_6.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_6.TabIndex = 10;
            // 
            // tb_signalName_5
            // 
            this.tb_signalName_5.Location = new System.Drawing.Point(70, 120);
            this.tb_signalName_5.Name = "tb_signalName_5";
            this.tb_signalName_5.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_5.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "ビット5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "ビット4";
            // 
            // tb_signalName_4
            // 
            this.tb_signalName_4.Location = new System.Drawing.Point(70, 95);
            this.tb_signalName_4.Name = "tb_signalName_4";
            this.tb_signalName_4.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_4.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "ビット3";
            // 
            // tb_signalName_3
            // 
            this.tb_signalName_3.Location = new System.Drawing.Point(70, 70);
            this.tb_signalName_3.Name = "tb_signalName_3";
            this.tb_signalName_3.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_3.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "ビット2";
            // 
            // tb_signalName_2
            // 
            this.tb_signalName_2.Location = new System.Drawing.Point(70, 45);
            this.tb_signalName_2.Name = "tb_signalName_2";
            this.tb_signalName_2.Size = new System.Drawing.Size(75, 19);
            this.tb_signalName_2.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "ビット1";
            // 
            // SignalAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 348);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.cb_portAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "SignalAdd";
            this.Text = "SignalAdd";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
