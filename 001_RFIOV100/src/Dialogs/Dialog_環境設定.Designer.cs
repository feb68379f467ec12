namespace RFIO_V100.Dialogs
{
    partial class Dialog_環境設定
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.group6 = new System.Windows.Forms.GroupBox();
            this.radio6 = new System.Windows.Forms.RadioButton();
            this.radio7 = new System.Windows.Forms.RadioButton();
            this.group7 = new System.Windows.Forms.GroupBox();
            this.combo2 = new System.Windows.Forms.ComboBox();
            this.combo1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.text10 = new System.Windows.Forms.TextBox();
            this.text9 = new System.Windows.Forms.TextBox();
            this.text8 = new System.Windows.Forms.TextBox();
            this.text7 = new System.Windows.Forms.TextBox();
            this.text6 = new System.Windows.Forms.TextBox();
            this.text5 = new System.Windows.Forms.TextBox();
            this.text4 = new System.Windows.Forms.TextBox();
            this.text3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.radio4 = new System.Windows.Forms.RadioButton();
            this.radio5 = new System.Windows.Forms.RadioButton();
            this.group4 = new System.Windows.Forms.GroupBox();
            this.CB_TOTAL = new System.Windows.Forms.ComboBox();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.text2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.group5 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.text17 = new System.Windows.Forms.TextBox();
            this.radio3 = new System.Windows.Forms.RadioButton();
            this.radio2 = new System.Windows.Forms.RadioButton();
            this.radio1 = new System.Windows.Forms.RadioButton();
            this.group8 = new System.Windows.Forms.GroupBox();
            this.combo4 = new System.Windows.Forms.ComboBox();
            this.combo3 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.group9 = new System.Windows.Forms.GroupBox();
            this.radio8 = new System.Windows.Forms.RadioButton();
            this.radio9 = new System.Windows.Forms.RadioButton();
            this.group10 = new System.Windows.Forms.GroupBox();
            this.text25 = new System.Windows.Forms.TextBox();
            this.text24 = new System.Windows.Forms.TextBox();
            this.text23 = new System.Windows.Forms.TextBox();
            this.text22 = new System.Windows.Forms.TextBox();
            this.text21 = new System.Windows.Forms.TextBox();
            this.text20 = new System.Windows.Forms.TextBox();
            this.text19 = new System.Windows.Forms.TextBox();
            this.text18 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.uC_40_PanelViewer1 = new DexterControlLibrary.UC_40_PanelViewer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.uC_8_PanelViewer1 = new DexterControlLibrary.UC_8_PanelViewer();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uC_8_PanelViewer3 = new DexterControlLibrary.UC_8_PanelViewer();
            this.uC_8_PanelViewer2 = new DexterControlLibrary.UC_8_PanelViewer();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.group6.SuspendLayout();
            this.group7.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.group2.SuspendLayout();
            this.group5.SuspendLayout();
            this.group8.SuspendLayout();
            this.group9.SuspendLayout();
            this.group10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.group6);
            this.groupBox1.Controls.Add(this.group7);
            this.groupBox1.Controls.Add(this.group3);
            this.groupBox1.Location = new System.Drawing.Point(12, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 166);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "無線設定";
            // 
            // group6
            // 
            this.group6.Controls.Add(this.radio6);
            this.group6.Controls.Add(this.radio7);
            this.group6.Location = new System.Drawing.Point(6, 31);
            this.group6.Name = "group6";
            this.group6.Size = new System.Drawing.Size(84, 99);
            this.group6.TabIndex = 0;
            this.group6.TabStop = false;
            this.group6.Text = "出力";
            // 
            // radio6
            // 
            this.radio6.AutoSize = true;
            this.radio6.Location = new System.Drawing.Point(6, 31);
            this.radio6.Name = "radio6";
            this.radio6.Size = new System.Drawing.Size(62, 22);
            this.radio6.TabIndex = 2;
            this.radio6.TabStop = true;
            this.radio6.Text = "低出力";
            this.radio6.UseVisualStyleBackColor = true;
            this.radio6.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio7
            // 
            this.radio7.AutoSize = true;
            this.radio7.Location = new System.Drawing.Point(6, 64);
            this.radio7.Name = "radio7";
            this.radio7.Size = new System.Drawing.Size(62, 22);
            this.radio7.TabIndex = 3;
            this.radio7.TabStop = true;
            this.radio7.Text = "高出力";
            this.radio7.UseVisualStyleBackColor = true;
            this.radio7.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // group7
            // 
            this.group7.Controls.Add(this.combo2);
            this.group7.Controls.Add(this.combo1);
            this.group7.Controls.Add(this.label4);
            this.group7.Controls.Add(this.label3);
            this.group7.Location = new System.Drawing.Point(94, 178);
            this.group7.Name = "group7";
            this.group7.Size = new System.Drawing.Size(165, 100);
            this.group7.TabIndex = 2;
            this.group7.TabStop = false;
            this.group7.Text = " 周波数チャネル";
            this.group7.Visible = false;
            // 
            // combo2
            // 
            this.combo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.combo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combo2.FormattingEnabled = true;
            this.combo2.Items.AddRange(new object[] {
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
            "15"});
            this.combo2.Location = new System.Drawing.Point(41, 60);
            this.combo2.Name = "combo2";
            this.combo2.Size = new System.Drawing.Size(42, 26);
            this.combo2.TabIndex = 3;
            this.combo2.Text = "0";
            // 
            // combo1
            // 
            this.combo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.combo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combo1.FormattingEnabled = true;
            this.combo1.Items.AddRange(new object[] {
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
            "15"});
            this.combo1.Location = new System.Drawing.Point(41, 28);
            this.combo1.Name = "combo1";
            this.combo1.Size = new System.Drawing.Size(42, 26);
            this.combo1.TabIndex = 1;
            this.combo1.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "CH1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "CH0";
            // 
            // group3
            // 
            this.group3.Controls.Add(this.text10);
            this.group3.Controls.Add(this.text9);
            this.group3.Controls.Add(this.text8);
            this.group3.Controls.Add(this.text7);
            this.group3.Controls.Add(this.text6);
            this.group3.Controls.Add(this.text5);
            this.group3.Controls.Add(this.text4);
            this.group3.Controls.Add(this.text3);
            this.group3.Controls.Add(this.label9);
            this.group3.Controls.Add(this.label10);
            this.group3.Location = new System.Drawing.Point(94, 30);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(165, 101);
            this.group3.TabIndex = 1;
            this.group3.TabStop = false;
            this.group3.Text = " デバイスID";
            // 
            // text10
            // 
            this.text10.Location = new System.Drawing.Point(136, 62);
            this.text10.MaxLength = 2;
            this.text10.Name = "text10";
            this.text10.Size = new System.Drawing.Size(25, 25);
            this.text10.TabIndex = 9;
            // 
            // text9
            // 
            this.text9.Location = new System.Drawing.Point(106, 62);
            this.text9.MaxLength = 2;
            this.text9.Name = "text9";
            this.text9.Size = new System.Drawing.Size(25, 25);
            this.text9.TabIndex = 8;
            // 
            // text8
            // 
            this.text8.Location = new System.Drawing.Point(76, 62);
            this.text8.MaxLength = 2;
            this.text8.Name = "text8";
            this.text8.Size = new System.Drawing.Size(25, 25);
            this.text8.TabIndex = 7;
            // 
            // text7
            // 
            this.text7.Location = new System.Drawing.Point(46, 62);
            this.text7.MaxLength = 2;
            this.text7.Name = "text7";
            this.text7.Size = new System.Drawing.Size(25, 25);
            this.text7.TabIndex = 6;
            // 
            // text6
            // 
            this.text6.Location = new System.Drawing.Point(136, 26);
            this.text6.MaxLength = 2;
            this.text6.Name = "text6";
            this.text6.Size = new System.Drawing.Size(25, 25);
            this.text6.TabIndex = 4;
            // 
            // text5
            // 
            this.text5.Location = new System.Drawing.Point(106, 26);
            this.text5.MaxLength = 2;
            this.text5.Name = "text5";
            this.text5.Size = new System.Drawing.Size(25, 25);
            this.text5.TabIndex = 3;
            // 
            // text4
            // 
            this.text4.Location = new System.Drawing.Point(76, 26);
            this.text4.MaxLength = 2;
            this.text4.Name = "text4";
            this.text4.Size = new System.Drawing.Size(25, 25);
            this.text4.TabIndex = 2;
            // 
            // text3
            // 
            this.text3.Location = new System.Drawing.Point(46, 26);
            this.text3.MaxLength = 2;
            this.text3.Name = "text3";
            this.text3.Size = new System.Drawing.Size(25, 25);
            this.text3.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 18);
            this.label9.TabIndex = 5;
            this.label9.Text = "CH2";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "CH1";
            // 
            // radio4
            // 
            this.radio4.AutoSize = true;
            this.radio4.Location = new System.Drawing.Point(436, 538);
            this.radio4.Name = "radio4";
            this.radio4.Size = new System.Drawing.Size(62, 22);
            this.radio4.TabIndex = 0;
            this.radio4.TabStop = true;
            this.radio4.Text = "低出力";
            this.radio4.UseVisualStyleBackColor = true;
            this.radio4.Visible = false;
            this.radio4.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio5
            // 
            this.radio5.AutoSize = true;
            this.radio5.Location = new System.Drawing.Point(504, 538);
            this.radio5.Name = "radio5";
            this.radio5.Size = new System.Drawing.Size(62, 22);
            this.radio5.TabIndex = 1;
            this.radio5.TabStop = true;
            this.radio5.Text = "中出力";
            this.radio5.UseVisualStyleBackColor = true;
            this.radio5.Visible = false;
            this.radio5.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // group4
            // 
            this.group4.Controls.Add(this.CB_TOTAL);
            this.group4.Controls.Add(this.textBox46);
            this.group4.Controls.Add(this.textBox45);
            this.group4.Controls.Add(this.textBox44);
            this.group4.Controls.Add(this.textBox43);
            this.group4.Controls.Add(this.textBox42);
            this.group4.Controls.Add(this.textBox41);
            this.group4.Controls.Add(this.label17);
            this.group4.Controls.Add(this.label1);
            this.group4.Controls.Add(this.label16);
            this.group4.Controls.Add(this.label15);
            this.group4.Controls.Add(this.label14);
            this.group4.Controls.Add(this.label13);
            this.group4.Controls.Add(this.label12);
            this.group4.Controls.Add(this.label11);
            this.group4.Location = new System.Drawing.Point(298, 126);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(345, 166);
            this.group4.TabIndex = 3;
            this.group4.TabStop = false;
            this.group4.Text = " 端子数設定";
            // 
            // CB_TOTAL
            // 
            this.CB_TOTAL.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CB_TOTAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.CB_TOTAL.DropDownWidth = 56;
            this.CB_TOTAL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_TOTAL.FormattingEnabled = true;
            this.CB_TOTAL.IntegralHeight = false;
            this.CB_TOTAL.Location = new System.Drawing.Point(64, 35);
            this.CB_TOTAL.Name = "CB_TOTAL";
            this.CB_TOTAL.Size = new System.Drawing.Size(56, 26);
            this.CB_TOTAL.TabIndex = 1;
            this.CB_TOTAL.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(309, 107);
            this.textBox46.Name = "textBox46";
            this.textBox46.ReadOnly = true;
            this.textBox46.Size = new System.Drawing.Size(30, 25);
            this.textBox46.TabIndex = 15;
            this.textBox46.TabStop = false;
            this.textBox46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(270, 107);
            this.textBox45.Name = "textBox45";
            this.textBox45.ReadOnly = true;
            this.textBox45.Size = new System.Drawing.Size(30, 25);
            this.textBox45.TabIndex = 14;
            this.textBox45.TabStop = false;
            this.textBox45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox44
            // 
            this.textBox44.Location = new System.Drawing.Point(231, 107);
            this.textBox44.Name = "textBox44";
            this.textBox44.ReadOnly = true;
            this.textBox44.Size = new System.Drawing.Size(30, 25);
            this.textBox44.TabIndex = 13;
            this.textBox44.TabStop = false;
            this.textBox44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(192, 107);
            this.textBox43.Name = "textBox43";
            this.textBox43.ReadOnly = true;
            this.textBox43.Size = new System.Drawing.Size(30, 25);
            this.textBox43.TabIndex = 12;
            this.textBox43.TabStop = false;
            this.textBox43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(153, 107);
            this.textBox42.Name = "textBox42";
            this.textBox42.ReadOnly = true;
            this.textBox42.Size = new System.Drawing.Size(30, 25);
            this.textBox42.TabIndex = 11;
            this.textBox42.TabStop = false;
            this.textBox42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(114, 107);
            this.textBox41.Name = "textBox41";
            this.textBox41.ReadOnly = true;
            this.textBox41.Size = new System.Drawing.Size(30, 25);
            this.textBox41.TabIndex = 10;
            this.textBox41.TabStop = false;
            this.textBox41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 18);
            this.label17.TabIndex = 0;
            this.label17.Text = "端子総数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "入出力スロット数";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(310, 87);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 18);
            this.label16.TabIndex = 9;
            this.label16.Text = "U6";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 18);
            this.label15.TabIndex = 8;
            this.label15.Text = "U5";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(234, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 18);
            this.label14.TabIndex = 7;
            this.label14.Text = "U4";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(196, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 18);
            this.label13.TabIndex = 6;
            this.label13.Text = "U3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(158, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 18);
            this.label12.TabIndex = 5;
            this.label12.Text = "U2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(120, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 18);
            this.label11.TabIndex = 4;
            this.label11.Text = "U1";
            // 
            // group2
            // 
            this.group2.Controls.Add(this.text2);
            this.group2.Location = new System.Drawing.Point(12, 51);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(259, 66);
            this.group2.TabIndex = 0;
            this.group2.TabStop = false;
            this.group2.Text = "名称";
            // 
            // text2
            // 
            this.text2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text2.Location = new System.Drawing.Point(9, 28);
            this.text2.MaxLength = 256;
            this.text2.Name = "text2";
            this.text2.Size = new System.Drawing.Size(243, 31);
            this.text2.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(15, 363);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 45);
            this.button3.TabIndex = 4;
            this.button3.Text = "戻る";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(475, 363);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 45);
            this.button2.TabIndex = 6;
            this.button2.Text = "戻る";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(563, 364);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 45);
            this.button1.TabIndex = 5;
            this.button1.Text = "登録";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // group5
            // 
            this.group5.Controls.Add(this.label2);
            this.group5.Controls.Add(this.text17);
            this.group5.Controls.Add(this.radio3);
            this.group5.Controls.Add(this.radio2);
            this.group5.Controls.Add(this.radio1);
            this.group5.Location = new System.Drawing.Point(26, 570);
            this.group5.Name = "group5";
            this.group5.Size = new System.Drawing.Size(208, 162);
            this.group5.TabIndex = 7;
            this.group5.TabStop = false;
            this.group5.Text = " 装置種別";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(142, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "端末番号";
            this.label2.Visible = false;
            // 
            // text17
            // 
            this.text17.Location = new System.Drawing.Point(112, 61);
            this.text17.MaxLength = 2;
            this.text17.Name = "text17";
            this.text17.Size = new System.Drawing.Size(26, 25);
            this.text17.TabIndex = 3;
            this.text17.Visible = false;
            // 
            // radio3
            // 
            this.radio3.AutoSize = true;
            this.radio3.Location = new System.Drawing.Point(7, 93);
            this.radio3.Name = "radio3";
            this.radio3.Size = new System.Drawing.Size(62, 22);
            this.radio3.TabIndex = 2;
            this.radio3.Text = "中継器";
            this.radio3.UseVisualStyleBackColor = true;
            this.radio3.Visible = false;
            this.radio3.CheckedChanged += new System.EventHandler(this.radio3_CheckedChanged);
            // 
            // radio2
            // 
            this.radio2.AutoSize = true;
            this.radio2.Location = new System.Drawing.Point(7, 62);
            this.radio2.Name = "radio2";
            this.radio2.Size = new System.Drawing.Size(86, 22);
            this.radio2.TabIndex = 1;
            this.radio2.Text = "端末無線機";
            this.radio2.UseVisualStyleBackColor = true;
            this.radio2.CheckedChanged += new System.EventHandler(this.radio2_CheckedChanged);
            // 
            // radio1
            // 
            this.radio1.AutoSize = true;
            this.radio1.Location = new System.Drawing.Point(7, 31);
            this.radio1.Name = "radio1";
            this.radio1.Size = new System.Drawing.Size(86, 22);
            this.radio1.TabIndex = 0;
            this.radio1.Text = "制御無線機";
            this.radio1.UseVisualStyleBackColor = true;
            // 
            // group8
            // 
            this.group8.Controls.Add(this.combo4);
            this.group8.Controls.Add(this.combo3);
            this.group8.Controls.Add(this.label7);
            this.group8.Controls.Add(this.label8);
            this.group8.Location = new System.Drawing.Point(243, 559);
            this.group8.Name = "group8";
            this.group8.Size = new System.Drawing.Size(102, 100);
            this.group8.TabIndex = 8;
            this.group8.TabStop = false;
            this.group8.Text = " 宛先";
            // 
            // combo4
            // 
            this.combo4.FormattingEnabled = true;
            this.combo4.Items.AddRange(new object[] {
            "0",
            "1"});
            this.combo4.Location = new System.Drawing.Point(41, 61);
            this.combo4.Name = "combo4";
            this.combo4.Size = new System.Drawing.Size(36, 26);
            this.combo4.TabIndex = 3;
            this.combo4.TabStop = false;
            this.combo4.Text = "1";
            // 
            // combo3
            // 
            this.combo3.FormattingEnabled = true;
            this.combo3.Items.AddRange(new object[] {
            "0",
            "1"});
            this.combo3.Location = new System.Drawing.Point(41, 28);
            this.combo3.Name = "combo3";
            this.combo3.Size = new System.Drawing.Size(36, 26);
            this.combo3.TabIndex = 1;
            this.combo3.TabStop = false;
            this.combo3.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "CH1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "CH0";
            // 
            // group9
            // 
            this.group9.Controls.Add(this.radio8);
            this.group9.Controls.Add(this.radio9);
            this.group9.Location = new System.Drawing.Point(509, 668);
            this.group9.Name = "group9";
            this.group9.Size = new System.Drawing.Size(89, 100);
            this.group9.TabIndex = 9;
            this.group9.TabStop = false;
            this.group9.Text = " 中継器";
            // 
            // radio8
            // 
            this.radio8.AutoSize = true;
            this.radio8.Location = new System.Drawing.Point(7, 31);
            this.radio8.Name = "radio8";
            this.radio8.Size = new System.Drawing.Size(50, 22);
            this.radio8.TabIndex = 0;
            this.radio8.Text = "無し";
            this.radio8.UseVisualStyleBackColor = true;
            // 
            // radio9
            // 
            this.radio9.AutoSize = true;
            this.radio9.Location = new System.Drawing.Point(7, 62);
            this.radio9.Name = "radio9";
            this.radio9.Size = new System.Drawing.Size(50, 22);
            this.radio9.TabIndex = 1;
            this.radio9.Text = "有り";
            this.radio9.UseVisualStyleBackColor = true;
            // 
            // group10
            // 
            this.group10.Controls.Add(this.text25);
            this.group10.Controls.Add(this.text24);
            this.group10.Controls.Add(this.text23);
            this.group10.Controls.Add(this.text22);
            this.group10.Controls.Add(this.text21);
            this.group10.Controls.Add(this.text20);
            this.group10.Controls.Add(this.text19);
            this.group10.Controls.Add(this.text18);
            this.group10.Controls.Add(this.label6);
            this.group10.Controls.Add(this.label5);
            this.group10.Location = new System.Drawing.Point(479, 562);
            this.group10.Name = "group10";
            this.group10.Size = new System.Drawing.Size(211, 100);
            this.group10.TabIndex = 10;
            this.group10.TabStop = false;
            this.group10.Text = "中継器無線デバイスID (16進入力)";
            // 
            // text25
            // 
            this.text25.Location = new System.Drawing.Point(160, 60);
            this.text25.MaxLength = 2;
            this.text25.Name = "text25";
            this.text25.Size = new System.Drawing.Size(25, 25);
            this.text25.TabIndex = 9;
            this.text25.TabStop = false;
            // 
            // text24
            // 
            this.text24.Location = new System.Drawing.Point(130, 60);
            this.text24.MaxLength = 2;
            this.text24.Name = "text24";
            this.text24.Size = new System.Drawing.Size(25, 25);
            this.text24.TabIndex = 8;
            this.text24.TabStop = false;
            // 
            // text23
            // 
            this.text23.Location = new System.Drawing.Point(100, 60);
            this.text23.MaxLength = 2;
            this.text23.Name = "text23";
            this.text23.Size = new System.Drawing.Size(25, 25);
            this.text23.TabIndex = 7;
            this.text23.TabStop = false;
            // 
            // text22
            // 
            this.text22.Location = new System.Drawing.Point(70, 60);
            this.text22.MaxLength = 2;
            this.text22.Name = "text22";
            this.text22.Size = new System.Drawing.Size(25, 25);
            this.text22.TabIndex = 6;
            this.text22.TabStop = false;
            // 
            // text21
            // 
            this.text21.Location = new System.Drawing.Point(160, 26);
            this.text21.MaxLength = 2;
            this.text21.Name = "text21";
            this.text21.Size = new System.Drawing.Size(25, 25);
            this.text21.TabIndex = 4;
            this.text21.TabStop = false;
            // 
            // text20
            // 
            this.text20.Location = new System.Drawing.Point(130, 26);
            this.text20.MaxLength = 2;
            this.text20.Name = "text20";
            this.text20.Size = new System.Drawing.Size(25, 25);
            this.text20.TabIndex = 3;
            this.text20.TabStop = false;
            // 
            // text19
            // 
            this.text19.Location = new System.Drawing.Point(100, 26);
            this.text19.MaxLength = 2;
            this.text19.Name = "text19";
            this.text19.Size = new System.Drawing.Size(25, 25);
            this.text19.TabIndex = 2;
            this.text19.TabStop = false;
            // 
            // text18
            // 
            this.text18.Location = new System.Drawing.Point(70, 26);
            this.text18.MaxLength = 2;
            this.text18.Name = "text18";
            this.text18.Size = new System.Drawing.Size(25, 25);
            this.text18.TabIndex = 1;
            this.text18.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "中継器2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "中継器1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 18);
            this.label18.TabIndex = 11;
            this.label18.Text = "型式：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Location = new System.Drawing.Point(295, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(111, 37);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(72, 2);
            this.textBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(30, 31);
            this.textBox3.TabIndex = 28;
            this.textBox3.TabStop = false;
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(4, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(74, 24);
            this.label21.TabIndex = 29;
            this.label21.Text = "登録数：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.uC_40_PanelViewer1);
            this.panel2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel2.Location = new System.Drawing.Point(12, 571);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(398, 334);
            this.panel2.TabIndex = 13;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(7, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(232, 18);
            this.label20.TabIndex = 1;
            this.label20.Text = "スロット(Slot 8端子)毎の入出力方向表示";
            // 
            // uC_40_PanelViewer1
            // 
            this.uC_40_PanelViewer1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_40_PanelViewer1.Location = new System.Drawing.Point(2, 38);
            this.uC_40_PanelViewer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_40_PanelViewer1.Name = "uC_40_PanelViewer1";
            this.uC_40_PanelViewer1.Size = new System.Drawing.Size(395, 300);
            this.uC_40_PanelViewer1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.uC_8_PanelViewer1);
            this.panel3.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panel3.Location = new System.Drawing.Point(284, 558);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(354, 194);
            this.panel3.TabIndex = 14;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.Location = new System.Drawing.Point(21, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 18);
            this.label22.TabIndex = 2;
            this.label22.Text = "端子毎の入出力方向表示";
            // 
            // uC_8_PanelViewer1
            // 
            this.uC_8_PanelViewer1.BackColor = System.Drawing.SystemColors.Control;
            this.uC_8_PanelViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_PanelViewer1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_PanelViewer1.Location = new System.Drawing.Point(23, 42);
            this.uC_8_PanelViewer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_PanelViewer1.Name = "uC_8_PanelViewer1";
            this.uC_8_PanelViewer1.Size = new System.Drawing.Size(304, 131);
            this.uC_8_PanelViewer1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(49, 12);
            this.textBox1.MaxLength = 256;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(214, 31);
            this.textBox1.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(256, 20);
            this.label23.TabIndex = 17;
            this.label23.Text = "無線設定ー出力：電波出力を選択します。";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(325, 20);
            this.label24.TabIndex = 18;
            this.label24.Text = "無線設定ーデバイスID：制御機無線IDを設定します。";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 55);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(243, 20);
            this.label25.TabIndex = 19;
            this.label25.Text = "端子総数：入出力の総数を設定します。";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(18, 419);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(367, 116);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 説明：「新規作成→制御機登録→装置情報登録」";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uC_8_PanelViewer3);
            this.panel4.Controls.Add(this.uC_8_PanelViewer2);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Location = new System.Drawing.Point(416, 545);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(548, 192);
            this.panel4.TabIndex = 22;
            // 
            // uC_8_PanelViewer3
            // 
            this.uC_8_PanelViewer3.BackColor = System.Drawing.SystemColors.Window;
            this.uC_8_PanelViewer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_PanelViewer3.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_PanelViewer3.Location = new System.Drawing.Point(272, 58);
            this.uC_8_PanelViewer3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_PanelViewer3.Name = "uC_8_PanelViewer3";
            this.uC_8_PanelViewer3.Size = new System.Drawing.Size(268, 110);
            this.uC_8_PanelViewer3.TabIndex = 5;
            // 
            // uC_8_PanelViewer2
            // 
            this.uC_8_PanelViewer2.BackColor = System.Drawing.SystemColors.Window;
            this.uC_8_PanelViewer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_PanelViewer2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_PanelViewer2.Location = new System.Drawing.Point(5, 58);
            this.uC_8_PanelViewer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_PanelViewer2.Name = "uC_8_PanelViewer2";
            this.uC_8_PanelViewer2.Size = new System.Drawing.Size(268, 110);
            this.uC_8_PanelViewer2.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(11, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 18);
            this.label19.TabIndex = 3;
            this.label19.Text = "端子毎の入出力方向表示";
            // 
            // Dialog_環境設定
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 539);
            this.ControlBox = false;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.radio5);
            this.Controls.Add(this.radio4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.group9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.group10);
            this.Controls.Add(this.group8);
            this.Controls.Add(this.group5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.group4);
            this.Controls.Add(this.group2);
            this.Controls.Add(this.button3);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Dialog_環境設定";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "装置情報登録";
            this.Load += new System.EventHandler(this.Dialog_環境設定_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dialog_環境設定_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group8.ResumeLayout(false);
            this.group8.PerformLayout();
            this.group9.ResumeLayout(false);
            this.group9.PerformLayout();
            this.group10.ResumeLayout(false);
            this.group10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox group6;
        private System.Windows.Forms.RadioButton radio7;
        private System.Windows.Forms.RadioButton radio4;
        private System.Windows.Forms.RadioButton radio5;
        private System.Windows.Forms.RadioButton radio6;
        private System.Windows.Forms.GroupBox group7;
        private System.Windows.Forms.ComboBox combo2;
        private System.Windows.Forms.ComboBox combo1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.TextBox text10;
        private System.Windows.Forms.TextBox text9;
        private System.Windows.Forms.TextBox text8;
        private System.Windows.Forms.TextBox text7;
        private System.Windows.Forms.TextBox text6;
        private System.Windows.Forms.TextBox text5;
        private System.Windows.Forms.TextBox text4;
        private System.Windows.Forms.TextBox text3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox group4;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox group2;
        private System.Windows.Forms.TextBox text2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox group5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox text17;
        private System.Windows.Forms.RadioButton radio3;
        private System.Windows.Forms.RadioButton radio2;
        private System.Windows.Forms.RadioButton radio1;
        private System.Windows.Forms.GroupBox group8;
        private System.Windows.Forms.ComboBox combo4;
        private System.Windows.Forms.ComboBox combo3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox group9;
        private System.Windows.Forms.RadioButton radio8;
        private System.Windows.Forms.RadioButton radio9;
        private System.Windows.Forms.GroupBox group10;
        private System.Windows.Forms.TextBox text25;
        private System.Windows.Forms.TextBox text24;
        private System.Windows.Forms.TextBox text23;
        private System.Windows.Forms.TextBox text22;
        private System.Windows.Forms.TextBox text21;
        private System.Windows.Forms.TextBox text20;
        private System.Windows.Forms.TextBox text19;
        private System.Windows.Forms.TextBox text18;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CB_TOTAL;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DexterControlLibrary.UC_8_PanelViewer uC_8_PanelViewer1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private DexterControlLibrary.UC_8_PanelViewer uC_8_PanelViewer3;
        private DexterControlLibrary.UC_8_PanelViewer uC_8_PanelViewer2;
        private System.Windows.Forms.Label label19;
        private DexterControlLibrary.UC_40_PanelViewer uC_40_PanelViewer1;
    }
}
