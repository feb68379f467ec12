namespace RFIO_V100.Dialogs
{
    partial class Dialog_新規端子登録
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
            this.B_戻る = new System.Windows.Forms.Button();
            this.B_次へ = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.dGv1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RFIO装置登録ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.型名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.無線ID_1CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.無線ID_2CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Slot数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Slot_データ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.種別 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.送信出力 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH0ｃｈ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH1ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH0宛先 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CH1宛先 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機経由 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中継機2ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.有無 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予備1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予備2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.予備3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uC_40_Panel_1 = new SelnorixControlLibrary.UC_40_Panel_();
            this.B_登録 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.B_キャンセル = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.B_登録2 = new System.Windows.Forms.Button();
            this.B_キャンセル2 = new System.Windows.Forms.Button();
            this.B_次へ2 = new System.Windows.Forms.Button();
            this.B_戻る2 = new System.Windows.Forms.Button();
            this.uC_8_Panel_1 = new SelnorixControlLibrary.UC_8_Panel_();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.B_登録3 = new System.Windows.Forms.Button();
            this.B_中止3 = new System.Windows.Forms.Button();
            this.B_次へ3 = new System.Windows.Forms.Button();
            this.B_戻る3 = new System.Windows.Forms.Button();
            this.uC_8_Panel_3 = new SelnorixControlLibrary.UC_8_Panel_();
            this.uC_8_Panel_2 = new SelnorixControlLibrary.UC_8_Panel_();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // B_戻る
            // 
            this.B_戻る.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_戻る.Location = new System.Drawing.Point(375, 347);
            this.B_戻る.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_戻る.Name = "B_戻る";
            this.B_戻る.Size = new System.Drawing.Size(80, 45);
            this.B_戻る.TabIndex = 3;
            this.B_戻る.Text = "戻る";
            this.B_戻る.UseVisualStyleBackColor = true;
            this.B_戻る.Click += new System.EventHandler(this.B_戻る_Click);
            // 
            // B_次へ
            // 
            this.B_次へ.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_次へ.Location = new System.Drawing.Point(468, 347);
            this.B_次へ.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_次へ.Name = "B_次へ";
            this.B_次へ.Size = new System.Drawing.Size(80, 45);
            this.B_次へ.TabIndex = 4;
            this.B_次へ.Text = "次へ";
            this.B_次へ.UseVisualStyleBackColor = true;
            this.B_次へ.Click += new System.EventHandler(this.B_次へ_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(27, 119);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(235, 31);
            this.textBox1.TabIndex = 5;
            this.textBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(280, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 24);
            this.label3.TabIndex = 10;
            this.label3.Text = "登録数：";
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(348, 54);
            this.textBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(30, 31);
            this.textBox3.TabIndex = 9;
            this.textBox3.TabStop = false;
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dGv1
            // 
            this.dGv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.RFIO装置登録ID,
            this.型名,
            this.名称,
            this.無線ID_1CH,
            this.無線ID_2CH,
            this.Unit数,
            this.Slot数,
            this.Slot_データ,
            this.種別,
            this.送信出力,
            this.CH0ｃｈ,
            this.CH1ch,
            this.CH0宛先,
            this.CH1宛先,
            this.中継機経由,
            this.中継機1ID,
            this.中継機2ID,
            this.MYNO,
            this.有無,
            this.予備1,
            this.予備2,
            this.予備3});
            this.dGv1.Location = new System.Drawing.Point(642, 14);
            this.dGv1.Name = "dGv1";
            this.dGv1.RowTemplate.Height = 21;
            this.dGv1.Size = new System.Drawing.Size(49, 55);
            this.dGv1.TabIndex = 13;
            this.dGv1.Visible = false;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            // 
            // RFIO装置登録ID
            // 
            this.RFIO装置登録ID.HeaderText = "RFIO装置登録ID";
            this.RFIO装置登録ID.Name = "RFIO装置登録ID";
            // 
            // 型名
            // 
            this.型名.HeaderText = "型名";
            this.型名.Name = "型名";
            // 
            // 名称
            // 
            this.名称.HeaderText = "名称";
            this.名称.Name = "名称";
            // 
            // 無線ID_1CH
            // 
            this.無線ID_1CH.HeaderText = "無線ID_1CH";
            this.無線ID_1CH.Name = "無線ID_1CH";
            // 
            // 無線ID_2CH
            // 
            this.無線ID_2CH.HeaderText = "無線ID_2CH";
            this.無線ID_2CH.Name = "無線ID_2CH";
            // 
            // Unit数
            // 
            this.Unit数.HeaderText = "Unit数";
            this.Unit数.Name = "Unit数";
            // 
            // Slot数
            // 
            this.Slot数.HeaderText = "Slot数";
            this.Slot数.Name = "Slot数";
            // 
            // Slot_データ
            // 
            this.Slot_データ.HeaderText = "Slot_データ";
            this.Slot_データ.Name = "Slot_データ";
            // 
            // 種別
            // 
            this.種別.HeaderText = "種別";
            this.種別.Name = "種別";
            // 
            // 送信出力
            // 
            this.送信出力.HeaderText = "送信出力";
            this.送信出力.Name = "送信出力";
            // 
            // CH0ｃｈ
            // 
            this.CH0ｃｈ.HeaderText = "CH0ｃｈ";
            this.CH0ｃｈ.Name = "CH0ｃｈ";
            // 
            // CH1ch
            // 
            this.CH1ch.HeaderText = "CH1ch";
            this.CH1ch.Name = "CH1ch";
            // 
            // CH0宛先
            // 
            this.CH0宛先.HeaderText = "CH0宛先";
            this.CH0宛先.Name = "CH0宛先";
            // 
            // CH1宛先
            // 
            this.CH1宛先.HeaderText = "CH1宛先";
            this.CH1宛先.Name = "CH1宛先";
            // 
            // 中継機経由
            // 
            this.中継機経由.HeaderText = "中継機経由";
            this.中継機経由.Name = "中継機経由";
            // 
            // 中継機1ID
            // 
            this.中継機1ID.HeaderText = "中継機1ID";
            this.中継機1ID.Name = "中継機1ID";
            // 
            // 中継機2ID
            // 
            this.中継機2ID.HeaderText = "中継機2ID";
            this.中継機2ID.Name = "中継機2ID";
            // 
            // MYNO
            // 
            this.MYNO.HeaderText = "MYNO";
            this.MYNO.Name = "MYNO";
            // 
            // 有無
            // 
            this.有無.HeaderText = "有無";
            this.有無.Name = "有無";
            // 
            // 予備1
            // 
            this.予備1.HeaderText = "予備1";
            this.予備1.Name = "予備1";
            // 
            // 予備2
            // 
            this.予備2.HeaderText = "予備2";
            this.予備2.Name = "予備2";
            // 
            // 予備3
            // 
            this.予備3.HeaderText = "予備3";
            this.予備3.Name = "予備3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(244, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "スロット(Slot 8端子)毎の入出力方向設定。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(13, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(189, 28);
            this.label5.TabIndex = 17;
            this.label5.Text = "端子入出力 方向設定";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(152, 18);
            this.label6.TabIndex = 20;
            this.label6.Text = "端子毎の入出力方向設定。";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uC_40_Panel_1);
            this.panel1.Controls.Add(this.B_登録);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.B_キャンセル);
            this.panel1.Controls.Add(this.B_次へ);
            this.panel1.Controls.Add(this.B_戻る);
            this.panel1.Location = new System.Drawing.Point(27, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(562, 401);
            this.panel1.TabIndex = 21;
            // 
            // uC_40_Panel_1
            // 
            this.uC_40_Panel_1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_40_Panel_1.Location = new System.Drawing.Point(7, 79);
            this.uC_40_Panel_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_40_Panel_1.Name = "uC_40_Panel_1";
            this.uC_40_Panel_1.Size = new System.Drawing.Size(540, 257);
            this.uC_40_Panel_1.TabIndex = 27;
            // 
            // B_登録
            // 
            this.B_登録.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_登録.Location = new System.Drawing.Point(271, 347);
            this.B_登録.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_登録.Name = "B_登録";
            this.B_登録.Size = new System.Drawing.Size(80, 45);
            this.B_登録.TabIndex = 26;
            this.B_登録.Text = "登録";
            this.B_登録.UseVisualStyleBackColor = true;
            this.B_登録.Visible = false;
            this.B_登録.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(460, 24);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(88, 50);
            this.button3.TabIndex = 25;
            this.button3.Text = "スロット位置確認";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // B_キャンセル
            // 
            this.B_キャンセル.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_キャンセル.Location = new System.Drawing.Point(15, 347);
            this.B_キャンセル.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_キャンセル.Name = "B_キャンセル";
            this.B_キャンセル.Size = new System.Drawing.Size(80, 45);
            this.B_キャンセル.TabIndex = 17;
            this.B_キャンセル.Text = "中止";
            this.B_キャンセル.UseVisualStyleBackColor = true;
            this.B_キャンセル.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(399, 20);
            this.label7.TabIndex = 27;
            this.label7.Text = "方向設定：ラジオボタンをクリックして入出力方向を設定します。";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.B_登録2);
            this.panel2.Controls.Add(this.B_キャンセル2);
            this.panel2.Controls.Add(this.B_次へ2);
            this.panel2.Controls.Add(this.B_戻る2);
            this.panel2.Controls.Add(this.uC_8_Panel_1);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(656, 389);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(309, 270);
            this.panel2.TabIndex = 22;
            // 
            // B_登録2
            // 
            this.B_登録2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_登録2.Location = new System.Drawing.Point(209, 207);
            this.B_登録2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_登録2.Name = "B_登録2";
            this.B_登録2.Size = new System.Drawing.Size(80, 45);
            this.B_登録2.TabIndex = 24;
            this.B_登録2.Text = "登録";
            this.B_登録2.UseVisualStyleBackColor = true;
            this.B_登録2.Visible = false;
            this.B_登録2.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // B_キャンセル2
            // 
            this.B_キャンセル2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_キャンセル2.Location = new System.Drawing.Point(16, 207);
            this.B_キャンセル2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_キャンセル2.Name = "B_キャンセル2";
            this.B_キャンセル2.Size = new System.Drawing.Size(80, 45);
            this.B_キャンセル2.TabIndex = 23;
            this.B_キャンセル2.Text = "中止";
            this.B_キャンセル2.UseVisualStyleBackColor = true;
            this.B_キャンセル2.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // B_次へ2
            // 
            this.B_次へ2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_次へ2.Location = new System.Drawing.Point(218, 206);
            this.B_次へ2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_次へ2.Name = "B_次へ2";
            this.B_次へ2.Size = new System.Drawing.Size(80, 45);
            this.B_次へ2.TabIndex = 21;
            this.B_次へ2.Text = "次へ";
            this.B_次へ2.UseVisualStyleBackColor = true;
            this.B_次へ2.Click += new System.EventHandler(this.B_次へ_Click);
            // 
            // B_戻る2
            // 
            this.B_戻る2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_戻る2.Location = new System.Drawing.Point(114, 207);
            this.B_戻る2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_戻る2.Name = "B_戻る2";
            this.B_戻る2.Size = new System.Drawing.Size(80, 45);
            this.B_戻る2.TabIndex = 22;
            this.B_戻る2.Text = "戻る";
            this.B_戻る2.UseVisualStyleBackColor = true;
            this.B_戻る2.Click += new System.EventHandler(this.B_戻る_Click);
            // 
            // uC_8_Panel_1
            // 
            this.uC_8_Panel_1.BackColor = System.Drawing.SystemColors.Window;
            this.uC_8_Panel_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_Panel_1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_Panel_1.Location = new System.Drawing.Point(12, 36);
            this.uC_8_Panel_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_Panel_1.Name = "uC_8_Panel_1";
            this.uC_8_Panel_1.Size = new System.Drawing.Size(277, 150);
            this.uC_8_Panel_1.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 18);
            this.label4.TabIndex = 24;
            this.label4.Text = "型式:";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(61, 55);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(180, 31);
            this.textBox2.TabIndex = 23;
            this.textBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RFIO_V100.Properties.Resources.Edit2_IMG_0011;
            this.pictureBox1.InitialImage = global::RFIO_V100.Properties.Resources.Edit2_IMG_0011;
            this.pictureBox1.Location = new System.Drawing.Point(595, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(345, 218);
            this.pictureBox1.TabIndex = 55;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(27, 567);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 63);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 説明：「新規作成→制御機登録→機器情報設定→端子入出力方向設定」";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.B_登録3);
            this.panel3.Controls.Add(this.B_中止3);
            this.panel3.Controls.Add(this.B_次へ3);
            this.panel3.Controls.Add(this.B_戻る3);
            this.panel3.Controls.Add(this.uC_8_Panel_3);
            this.panel3.Controls.Add(this.uC_8_Panel_2);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(642, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(536, 261);
            this.panel3.TabIndex = 56;
            // 
            // B_登録3
            // 
            this.B_登録3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_登録3.Location = new System.Drawing.Point(430, 200);
            this.B_登録3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_登録3.Name = "B_登録3";
            this.B_登録3.Size = new System.Drawing.Size(80, 45);
            this.B_登録3.TabIndex = 28;
            this.B_登録3.Text = "登録";
            this.B_登録3.UseVisualStyleBackColor = true;
            this.B_登録3.Visible = false;
            this.B_登録3.Click += new System.EventHandler(this.B_登録_Click);
            // 
            // B_中止3
            // 
            this.B_中止3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_中止3.Location = new System.Drawing.Point(14, 200);
            this.B_中止3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_中止3.Name = "B_中止3";
            this.B_中止3.Size = new System.Drawing.Size(80, 45);
            this.B_中止3.TabIndex = 27;
            this.B_中止3.Text = "中止";
            this.B_中止3.UseVisualStyleBackColor = true;
            this.B_中止3.Click += new System.EventHandler(this.B_キャンセル_Click);
            // 
            // B_次へ3
            // 
            this.B_次へ3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_次へ3.Location = new System.Drawing.Point(439, 199);
            this.B_次へ3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_次へ3.Name = "B_次へ3";
            this.B_次へ3.Size = new System.Drawing.Size(80, 45);
            this.B_次へ3.TabIndex = 25;
            this.B_次へ3.Text = "次へ";
            this.B_次へ3.UseVisualStyleBackColor = true;
            this.B_次へ3.Click += new System.EventHandler(this.B_次へ_Click);
            // 
            // B_戻る3
            // 
            this.B_戻る3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.B_戻る3.Location = new System.Drawing.Point(335, 200);
            this.B_戻る3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.B_戻る3.Name = "B_戻る3";
            this.B_戻る3.Size = new System.Drawing.Size(80, 45);
            this.B_戻る3.TabIndex = 26;
            this.B_戻る3.Text = "戻る";
            this.B_戻る3.UseVisualStyleBackColor = true;
            this.B_戻る3.Click += new System.EventHandler(this.B_戻る_Click);
            // 
            // uC_8_Panel_3
            // 
            this.uC_8_Panel_3.BackColor = System.Drawing.SystemColors.Window;
            this.uC_8_Panel_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_Panel_3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_Panel_3.Location = new System.Drawing.Point(264, 32);
            this.uC_8_Panel_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_Panel_3.Name = "uC_8_Panel_3";
            this.uC_8_Panel_3.Size = new System.Drawing.Size(255, 145);
            this.uC_8_Panel_3.TabIndex = 23;
            // 
            // uC_8_Panel_2
            // 
            this.uC_8_Panel_2.BackColor = System.Drawing.SystemColors.Window;
            this.uC_8_Panel_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_8_Panel_2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uC_8_Panel_2.Location = new System.Drawing.Point(10, 32);
            this.uC_8_Panel_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_8_Panel_2.Name = "uC_8_Panel_2";
            this.uC_8_Panel_2.Size = new System.Drawing.Size(255, 145);
            this.uC_8_Panel_2.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 18);
            this.label8.TabIndex = 21;
            this.label8.Text = "端子毎の入出力方向設定。";
            // 
            // Dialog_新規端子登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1202, 658);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dGv1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Dialog_新規端子登録";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "端子入出力方向設定";
            this.Load += new System.EventHandler(this.Dialog_新規装置登録_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_戻る;
        private System.Windows.Forms.Button B_次へ;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RFIO装置登録ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 型名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 無線ID_1CH;
        private System.Windows.Forms.DataGridViewTextBoxColumn 無線ID_2CH;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit数;
        private System.Windows.Forms.DataGridViewTextBoxColumn Slot数;
        private System.Windows.Forms.DataGridViewTextBoxColumn Slot_データ;
        private System.Windows.Forms.DataGridViewTextBoxColumn 種別;
        private System.Windows.Forms.DataGridViewTextBoxColumn 送信出力;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH0ｃｈ;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH1ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH0宛先;
        private System.Windows.Forms.DataGridViewTextBoxColumn CH1宛先;
        private System.Windows.Forms.DataGridViewTextBoxColumn 中継機経由;
        private System.Windows.Forms.DataGridViewTextBoxColumn 中継機1ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 中継機2ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MYNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有無;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予備1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予備2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 予備3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DataGridView dGv1;
        private SelnorixControlLibrary.UC_8_Panel_ uC_8_Panel_1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button B_次へ2;
        private System.Windows.Forms.Button B_戻る2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button B_キャンセル;
        private System.Windows.Forms.Button B_キャンセル2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button B_登録;
        private System.Windows.Forms.Button B_登録2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button B_登録3;
        private System.Windows.Forms.Button B_中止3;
        private System.Windows.Forms.Button B_次へ3;
        private System.Windows.Forms.Button B_戻る3;
        private SelnorixControlLibrary.UC_8_Panel_ uC_8_Panel_3;
        private SelnorixControlLibrary.UC_8_Panel_ uC_8_Panel_2;
        private System.Windows.Forms.Label label8;
        private SelnorixControlLibrary.UC_40_Panel_ uC_40_Panel_1;
    }
}
