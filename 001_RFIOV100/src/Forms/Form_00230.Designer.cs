using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    partial class Form_00230
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.T_MYNO = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Rb10 = new System.Windows.Forms.RadioButton();
            this.Rb11 = new System.Windows.Forms.RadioButton();
            this.Gb1 = new System.Windows.Forms.GroupBox();
            this.Rb2 = new System.Windows.Forms.RadioButton();
            this.Rb3 = new System.Windows.Forms.RadioButton();
            this.dGv1 = new System.Windows.Forms.DataGridView();
            this.装置名称in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.端子名称in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InSno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InTno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InFullNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dummy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutSno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutTno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutFullNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.装置名称out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.端子名称out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入力端子MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.出力端子MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARA0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPT0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入力信号検知方向 = new System.Windows.Forms.DataGridViewImageColumn();
            this.変化設定 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.動作設定 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.禁止設定 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.パターン = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.出力端子追加ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出力制御登録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.b_Return = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.dgv_配線登録 = new System.Windows.Forms.DataGridView();
            this.dgv_配線設定 = new System.Windows.Forms.DataGridView();
            this.dgv_パターン = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_配線登録)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_配線設定)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_パターン)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "配線一覧";
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(16, 40);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(186, 31);
            this.textBox3.TabIndex = 1;
            this.textBox3.TabStop = false;
            // 
            // textBox4
            // 
            this.textBox4.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox4.Location = new System.Drawing.Point(208, 40);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(186, 31);
            this.textBox4.TabIndex = 2;
            this.textBox4.TabStop = false;
            // 
            // T_MYNO
            // 
            this.T_MYNO.Location = new System.Drawing.Point(400, 44);
            this.T_MYNO.Name = "T_MYNO";
            this.T_MYNO.Size = new System.Drawing.Size(10, 25);
            this.T_MYNO.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Location = new System.Drawing.Point(420, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 70);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表示選択";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "伝達条件";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 44);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "端子番号";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(130, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "入力端子から";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(130, 44);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "出力端子から";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rb10);
            this.groupBox1.Controls.Add(this.Rb11);
            this.groupBox1.Location = new System.Drawing.Point(600, 600);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(100, 40);
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // Rb10
            // 
            this.Rb10.Checked = true;
            this.Rb10.Location = new System.Drawing.Point(4, 14);
            this.Rb10.Name = "Rb10";
            this.Rb10.Size = new System.Drawing.Size(40, 22);
            this.Rb10.TabStop = true;
            this.Rb10.Text = "条件";
            this.Rb10.CheckedChanged += new System.EventHandler(this.Rb10_CheckedChanged);
            // 
            // Rb11
            // 
            this.Rb11.Location = new System.Drawing.Point(50, 14);
            this.Rb11.Name = "Rb11";
            this.Rb11.Size = new System.Drawing.Size(40, 22);
            this.Rb11.Text = "番号";
            this.Rb11.CheckedChanged += new System.EventHandler(this.Rb11_CheckedChanged);
            // 
            // Gb1
            // 
            this.Gb1.Controls.Add(this.Rb2);
            this.Gb1.Controls.Add(this.Rb3);
            this.Gb1.Location = new System.Drawing.Point(490, 600);
            this.Gb1.Name = "Gb1";
            this.Gb1.Size = new System.Drawing.Size(100, 40);
            this.Gb1.TabStop = false;
            this.Gb1.Visible = false;
            // 
            // Rb2
            // 
            this.Rb2.Checked = true;
            this.Rb2.Location = new System.Drawing.Point(4, 14);
            this.Rb2.Name = "Rb2";
            this.Rb2.Size = new System.Drawing.Size(40, 22);
            this.Rb2.TabStop = true;
            this.Rb2.Text = "出力";
            this.Rb2.CheckedChanged += new System.EventHandler(this.Rb1_CheckedChanged);
            // 
            // Rb3
            // 
            this.Rb3.Location = new System.Drawing.Point(50, 14);
            this.Rb3.Name = "Rb3";
            this.Rb3.Size = new System.Drawing.Size(40, 22);
            this.Rb3.Text = "入力";
            this.Rb3.CheckedChanged += new System.EventHandler(this.Rb1_CheckedChanged);
            // 
            // dGv1
            // 
            this.dGv1.AllowUserToAddRows = false;
            this.dGv1.AllowUserToDeleteRows = false;
            this.dGv1.AllowUserToResizeRows = false;
            this.dGv1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dGv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.装置名称in,
            this.端子名称in,
            this.InSno,
            this.InTno,
            this.InFullNo,
            this.dummy,
            this.OutSno,
            this.OutTno,
            this.OutFullNo,
            this.装置名称out,
            this.端子名称out,
            this.ID,
            this.入力端子MYNO,
            this.出力端子MYNO,
            this.PARA0,
            this.PARA1,
            this.OPT0,
            this.OPT1,
            this.入力信号検知方向,
            this.変化設定,
            this.動作設定,
            this.禁止設定,
            this.パターン,
            this.MYNO});
            this.dGv1.ContextMenuStrip = this.contextMenuStrip2;
            this.dGv1.Location = new System.Drawing.Point(16, 80);
            this.dGv1.MultiSelect = false;
            this.dGv1.Name = "dGv1";
            this.dGv1.ReadOnly = true;
            this.dGv1.RowHeadersWidth = 50;
            this.dGv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dGv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dGv1.RowTemplate.Height = 21;
            this.dGv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGv1.ShowCellToolTips = false;
            this.dGv1.Size = new System.Drawing.Size(785, 442);
            this.dGv1.TabIndex = 4;
            this.dGv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGv1_CellDoubleClick);
            this.dGv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGv1_CellEndEdit);
            this.dGv1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGv1_CellMouseClick);
            this.dGv1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.t_TGRdgv_RowPostPaint);
            // 
            // 装置名称in
            // 
            this.装置名称in.HeaderText = "装置名称";
            this.装置名称in.Name = "装置名称in";
            this.装置名称in.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.装置名称in.Width = 90;
            // 
            // 端子名称in
            // 
            this.端子名称in.HeaderText = "入力端子名称";
            this.端子名称in.Name = "端子名称in";
            this.端子名称in.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子名称in.Width = 130;
            // 
            // InSno
            // 
            this.InSno.HeaderText = "装置番号";
            this.InSno.Name = "InSno";
            this.InSno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InSno.Width = 60;
            // 
            // InTno
            // 
            this.InTno.HeaderText = "端子連番";
            this.InTno.Name = "InTno";
            this.InTno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InTno.Width = 60;
            // 
            // InFullNo
            // 
            this.InFullNo.HeaderText = "信号連番";
            this.InFullNo.Name = "InFullNo";
            this.InFullNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InFullNo.Width = 40;
            // 
            // dummy
            // 
            this.dummy.HeaderText = "";
            this.dummy.Name = "dummy";
            this.dummy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dummy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dummy.Width = 5;
            // 
            // OutSno
            // 
            this.OutSno.HeaderText = "装置番号";
            this.OutSno.Name = "OutSno";
            this.OutSno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutSno.Width = 45;
            // 
            // OutTno
            // 
            this.OutTno.HeaderText = "端子連番";
            this.OutTno.Name = "OutTno";
            this.OutTno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutTno.Width = 45;
            // 
            // OutFullNo
            // 
            this.OutFullNo.HeaderText = "信号連番";
            this.OutFullNo.Name = "OutFullNo";
            this.OutFullNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutFullNo.Width = 40;
            // 
            // 装置名称out
            // 
            this.装置名称out.HeaderText = "装置名称";
            this.装置名称out.Name = "装置名称out";
            this.装置名称out.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.装置名称out.Width = 90;
            // 
            // 端子名称out
            // 
            this.端子名称out.HeaderText = "出力端子名称";
            this.端子名称out.Name = "端子名称out";
            this.端子名称out.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子名称out.Width = 130;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 入力端子MYNO
            // 
            this.入力端子MYNO.HeaderText = "入力端子MYNO";
            this.入力端子MYNO.Name = "入力端子MYNO";
            this.入力端子MYNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 出力端子MYNO
            // 
            this.出力端子MYNO.HeaderText = "相手端子MYNO";
            this.出力端子MYNO.Name = "出力端子MYNO";
            this.出力端子MYNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PARA0
            // 
            this.PARA0.HeaderText = "PARA0";
            this.PARA0.Name = "PARA0";
            this.PARA0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PARA1
            // 
            this.PARA1.HeaderText = "PARA1";
            this.PARA1.Name = "PARA1";
            this.PARA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OPT0
            // 
            this.OPT0.HeaderText = "OPT0";
            this.OPT0.Name = "OPT0";
            this.OPT0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OPT1
            // 
            this.OPT1.HeaderText = "OPT1";
            this.OPT1.Name = "OPT1";
            this.OPT1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 入力信号検知方向
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.入力信号検知方向.DefaultCellStyle = dataGridViewCellStyle1;
            this.入力信号検知方向.HeaderText = "入力信号検知方向";
            this.入力信号検知方向.Name = "入力信号検知方向";
            this.入力信号検知方向.Width = 60;
            // 
            // 変化設定
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.変化設定.DefaultCellStyle = dataGridViewCellStyle2;
            this.変化設定.HeaderText = "変化設定";
            this.変化設定.Name = "変化設定";
            this.変化設定.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.変化設定.Width = 90;
            // 
            // 動作設定
            // 
            this.動作設定.DefaultCellStyle = dataGridViewCellStyle2;
            this.動作設定.HeaderText = "動作設定";
            this.動作設定.Name = "動作設定";
            this.動作設定.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.動作設定.Width = 90;
            // 
            // 禁止設定
            // 
            this.禁止設定.DefaultCellStyle = dataGridViewCellStyle2;
            this.禁止設定.HeaderText = "禁止設定";
            this.禁止設定.Name = "禁止設定";
            this.禁止設定.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.禁止設定.Width = 90;
            // 
            // パターン
            // 
            this.パターン.HeaderText = "パターン";
            this.パターン.Name = "パターン";
            this.パターン.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.パターン.Width = 90;
            // 
            // MYNO
            // 
            this.MYNO.HeaderText = "MYNO";
            this.MYNO.Name = "MYNO";
            this.MYNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MYNO.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.出力端子追加ToolStripMenuItem1,
            this.削除ToolStripMenuItem,
            this.出力制御登録ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            // 
            // 出力端子追加ToolStripMenuItem1
            // 
            this.出力端子追加ToolStripMenuItem1.Name = "出力端子追加ToolStripMenuItem1";
            this.出力端子追加ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.出力端子追加ToolStripMenuItem1.Text = "伝達先追加";
            this.出力端子追加ToolStripMenuItem1.Click += new System.EventHandler(this.出力端子追加ToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.削除ToolStripMenuItem.Text = "伝達先削除";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // 出力制御登録ToolStripMenuItem
            // 
            this.出力制御登録ToolStripMenuItem.Name = "出力制御登録ToolStripMenuItem";
            this.出力制御登録ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.出力制御登録ToolStripMenuItem.Text = "伝達条件編集";
            this.出力制御登録ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(149, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "伝達条件編集";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 530);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 552);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(16, 584);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 18);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 584);
            this.label5.Name = "label5";
            this.label5.Text = "入力端子";
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(130, 584);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 18);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(164, 584);
            this.label6.Name = "label6";
            this.label6.Text = "出力端子";
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(244, 584);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 18);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 584);
            this.label8.Name = "label8";
            this.label8.Text = "未使用";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(591, 530);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 46);
            this.button3.TabIndex = 7;
            this.button3.Text = "伝達先追加";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(701, 530);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 46);
            this.button4.TabIndex = 8;
            this.button4.Text = "伝達条件編集";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // b_Return
            // 
            this.b_Return.Location = new System.Drawing.Point(701, 584);
            this.b_Return.Name = "b_Return";
            this.b_Return.Size = new System.Drawing.Size(100, 46);
            this.b_Return.Text = "デザイン画面へ\r\n戻る";
            this.b_Return.UseVisualStyleBackColor = true;
            this.b_Return.Visible = false;
            this.b_Return.Click += new System.EventHandler(this.b_Return_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(380, 600);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(410, 600);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 20);
            this.button2.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(440, 600);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(40, 40);
            this.treeView1.Visible = false;
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // dgv_配線登録
            // 
            this.dgv_配線登録.AllowUserToAddRows = false;
            this.dgv_配線登録.Location = new System.Drawing.Point(340, 620);
            this.dgv_配線登録.Name = "dgv_配線登録";
            this.dgv_配線登録.Size = new System.Drawing.Size(20, 20);
            this.dgv_配線登録.Visible = false;
            // 
            // dgv_配線設定
            // 
            this.dgv_配線設定.AllowUserToAddRows = false;
            this.dgv_配線設定.Location = new System.Drawing.Point(360, 620);
            this.dgv_配線設定.Name = "dgv_配線設定";
            this.dgv_配線設定.Size = new System.Drawing.Size(20, 20);
            this.dgv_配線設定.Visible = false;
            // 
            // dgv_パターン
            // 
            this.dgv_パターン.AllowUserToAddRows = false;
            this.dgv_パターン.Location = new System.Drawing.Point(380, 620);
            this.dgv_パターン.Name = "dgv_パターン";
            this.dgv_パターン.Size = new System.Drawing.Size(20, 20);
            this.dgv_パターン.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(300, 620);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(30, 20);
            this.splitContainer1.Visible = false;
            // 
            // Form_00230
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(848, 648);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.T_MYNO);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Gb1);
            this.Controls.Add(this.dGv1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.b_Return);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.dgv_配線登録);
            this.Controls.Add(this.dgv_配線設定);
            this.Controls.Add(this.dgv_パターン);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form_00230";
            this.Text = "設備ー配線設計";
            this.Load += new System.EventHandler(this.Form_00230_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.Gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_配線登録)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_配線設定)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_パターン)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
