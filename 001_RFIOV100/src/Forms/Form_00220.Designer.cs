using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    partial class Form_00220
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.B_OFF = new System.Windows.Forms.Button();
            this.B_ON = new System.Windows.Forms.Button();
            this.B_入力 = new System.Windows.Forms.Button();
            this.B_出力 = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Rb3 = new System.Windows.Forms.RadioButton();
            this.Rb2 = new System.Windows.Forms.RadioButton();
            this.Rb1 = new System.Windows.Forms.RadioButton();
            this.dGv2 = new System.Windows.Forms.DataGridView();
            this.端子呼称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.端子連番 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.端子名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.初期状態出力 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.信号属性 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.論理 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MYNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.配線設計_登録DataGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.配線設計_設定DataGridView = new System.Windows.Forms.DataGridView();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.配線設計_登録DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.配線設計_設定DataGridView)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 7000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 427);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 46);
            this.button1.TabIndex = 38;
            this.button1.Text = "デザイン画面へ\r\n戻る";
            this.toolTip1.SetToolTip(this.button1, "配線デザイン・メニュへ戻ります。");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // B_OFF
            // 
            this.B_OFF.Location = new System.Drawing.Point(376, 523);
            this.B_OFF.Name = "B_OFF";
            this.B_OFF.Size = new System.Drawing.Size(40, 25);
            this.B_OFF.TabIndex = 33;
            this.B_OFF.Text = "OFF";
            this.toolTip1.SetToolTip(this.B_OFF, "初期状態を一括でOFF設定にします。");
            this.B_OFF.UseVisualStyleBackColor = true;
            this.B_OFF.Visible = false;
            this.B_OFF.Click += new System.EventHandler(this.B_OFF_Click);
            // 
            // B_ON
            // 
            this.B_ON.Location = new System.Drawing.Point(376, 492);
            this.B_ON.Name = "B_ON";
            this.B_ON.Size = new System.Drawing.Size(40, 25);
            this.B_ON.TabIndex = 31;
            this.B_ON.Text = "ON";
            this.toolTip1.SetToolTip(this.B_ON, "初期状態を一括でON設定にします。");
            this.B_ON.UseVisualStyleBackColor = true;
            this.B_ON.Visible = false;
            this.B_ON.Click += new System.EventHandler(this.B_ON_Click);
            // 
            // B_入力
            // 
            this.B_入力.Location = new System.Drawing.Point(311, 524);
            this.B_入力.Name = "B_入力";
            this.B_入力.Size = new System.Drawing.Size(40, 25);
            this.B_入力.TabIndex = 32;
            this.B_入力.Text = "入力";
            this.toolTip1.SetToolTip(this.B_入力, "信号属性を一括で入力設定にします。");
            this.B_入力.UseVisualStyleBackColor = true;
            this.B_入力.Visible = false;
            this.B_入力.Click += new System.EventHandler(this.B_入力_Click);
            // 
            // B_出力
            // 
            this.B_出力.Location = new System.Drawing.Point(311, 493);
            this.B_出力.Name = "B_出力";
            this.B_出力.Size = new System.Drawing.Size(40, 25);
            this.B_出力.TabIndex = 30;
            this.B_出力.Text = "出力";
            this.toolTip1.SetToolTip(this.B_出力, "信号属性を一括で出力設定にします。");
            this.B_出力.UseVisualStyleBackColor = true;
            this.B_出力.Visible = false;
            this.B_出力.Click += new System.EventHandler(this.B_出力_Click);
            // 
            // textBox5
            // 
            this.textBox5.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox5.Location = new System.Drawing.Point(222, 42);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(181, 31);
            this.textBox5.TabIndex = 41;
            // 
            // textBox4
            // 
            this.textBox4.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox4.Location = new System.Drawing.Point(30, 42);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(186, 31);
            this.textBox4.TabIndex = 40;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.Location = new System.Drawing.Point(242, 382);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(144, 62);
            this.treeView1.TabIndex = 24;
            this.treeView1.Visible = false;
            this.treeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(422, 500);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 34;
            this.label2.Text = "一括指定";
            this.label2.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rb3);
            this.groupBox1.Controls.Add(this.Rb2);
            this.groupBox1.Controls.Add(this.Rb1);
            this.groupBox1.Location = new System.Drawing.Point(-6, 369);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 54);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "端子連番 呼称選択";
            this.groupBox1.Visible = false;
            // 
            // Rb3
            // 
            this.Rb3.AutoSize = true;
            this.Rb3.Checked = true;
            this.Rb3.Location = new System.Drawing.Point(15, 45);
            this.Rb3.Name = "Rb3";
            this.Rb3.Size = new System.Drawing.Size(45, 22);
            this.Rb3.TabIndex = 0;
            this.Rb3.TabStop = true;
            this.Rb3.Text = "1～";
            this.Rb3.UseVisualStyleBackColor = true;
            // 
            // Rb2
            // 
            this.Rb2.AutoSize = true;
            this.Rb2.Location = new System.Drawing.Point(165, 45);
            this.Rb2.Name = "Rb2";
            this.Rb2.Size = new System.Drawing.Size(53, 22);
            this.Rb2.TabIndex = 2;
            this.Rb2.Text = "B1～";
            this.Rb2.UseVisualStyleBackColor = true;
            this.Rb2.CheckedChanged += new System.EventHandler(this.Rb2_CheckedChanged);
            // 
            // Rb1
            // 
            this.Rb1.AutoSize = true;
            this.Rb1.Location = new System.Drawing.Point(90, 45);
            this.Rb1.Name = "Rb1";
            this.Rb1.Size = new System.Drawing.Size(53, 22);
            this.Rb1.TabIndex = 1;
            this.Rb1.Text = "A1～";
            this.Rb1.UseVisualStyleBackColor = true;
            this.Rb1.CheckedChanged += new System.EventHandler(this.Rb2_CheckedChanged);
            // 
            // dGv2
            // 
            this.dGv2.AllowUserToAddRows = false;
            this.dGv2.AllowUserToDeleteRows = false;
            this.dGv2.AllowUserToResizeColumns = false;
            this.dGv2.AllowUserToResizeRows = false;
            this.dGv2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dGv2.ColumnHeadersHeight = 40;
            this.dGv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.端子呼称,
            this.端子連番,
            this.端子名称,
            this.初期状態出力,
            this.信号属性,
            this.論理,
            this.MYNO});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGv2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dGv2.Location = new System.Drawing.Point(30, 77);
            this.dGv2.Name = "dGv2";
            this.dGv2.RowHeadersWidth = 30;
            this.dGv2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dGv2.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dGv2.RowTemplate.Height = 21;
            this.dGv2.ShowCellToolTips = false;
            this.dGv2.Size = new System.Drawing.Size(373, 211);
            this.dGv2.TabIndex = 29;
            this.dGv2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.t_TGRdgv_RowPostPaint);
            this.dGv2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGv2_CellEndEdit);
            this.dGv2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGv2_CellEnter);
            // 
            // 端子呼称
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.端子呼称.DefaultCellStyle = dataGridViewCellStyle2;
            this.端子呼称.HeaderText = "端子呼称";
            this.端子呼称.Name = "端子呼称";
            this.端子呼称.ReadOnly = true;
            this.端子呼称.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.端子呼称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子呼称.Visible = false;
            this.端子呼称.Width = 45;
            // 
            // 端子連番
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.端子連番.DefaultCellStyle = dataGridViewCellStyle3;
            this.端子連番.HeaderText = "端子連番";
            this.端子連番.Name = "端子連番";
            this.端子連番.ReadOnly = true;
            this.端子連番.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.端子連番.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子連番.Visible = false;
            this.端子連番.Width = 65;
            // 
            // 端子名称
            // 
            this.端子名称.HeaderText = "端子名称";
            this.端子名称.MaxInputLength = 30;
            this.端子名称.Name = "端子名称";
            this.端子名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.端子名称.Width = 200;
            // 
            // 初期状態出力
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.初期状態出力.DefaultCellStyle = dataGridViewCellStyle4;
            this.初期状態出力.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.初期状態出力.HeaderText = "初期状態";
            this.初期状態出力.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.初期状態出力.Name = "初期状態出力";
            this.初期状態出力.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.初期状態出力.Width = 70;
            // 
            // 信号属性
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.信号属性.DefaultCellStyle = dataGridViewCellStyle5;
            this.信号属性.HeaderText = "端子属性";
            this.信号属性.Name = "信号属性";
            this.信号属性.ReadOnly = true;
            this.信号属性.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.信号属性.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.信号属性.Width = 70;
            // 
            // 論理
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.論理.DefaultCellStyle = dataGridViewCellStyle6;
            this.論理.HeaderText = "論理";
            this.論理.Name = "論理";
            this.論理.ReadOnly = true;
            this.論理.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.論理.Visible = false;
            this.論理.Width = 45;
            // 
            // MYNO
            // 
            this.MYNO.HeaderText = "MYNO";
            this.MYNO.Name = "MYNO";
            this.MYNO.Visible = false;
            // 
            // 配線設計_登録DataGridView
            // 
            this.配線設計_登録DataGridView.AllowUserToAddRows = false;
            this.配線設計_登録DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.配線設計_登録DataGridView.Location = new System.Drawing.Point(232, 489);
            this.配線設計_登録DataGridView.Name = "配線設計_登録DataGridView";
            this.配線設計_登録DataGridView.RowTemplate.Height = 21;
            this.配線設計_登録DataGridView.Size = new System.Drawing.Size(63, 61);
            this.配線設計_登録DataGridView.TabIndex = 35;
            this.配線設計_登録DataGridView.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 298);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 36);
            this.label1.TabIndex = 36;
            this.label1.Text = "端子名称 セル選択：セルクリック → 編集\r\n初期状態 セル選択：セルクリック → 編集";
            // 
            // 配線設計_設定DataGridView
            // 
            this.配線設計_設定DataGridView.AllowUserToAddRows = false;
            this.配線設計_設定DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.配線設計_設定DataGridView.Location = new System.Drawing.Point(0, 488);
            this.配線設計_設定DataGridView.Name = "配線設計_設定DataGridView";
            this.配線設計_設定DataGridView.RowTemplate.Height = 21;
            this.配線設計_設定DataGridView.Size = new System.Drawing.Size(215, 61);
            this.配線設計_設定DataGridView.TabIndex = 37;
            this.配線設計_設定DataGridView.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(279, 332);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(87, 31);
            this.textBox3.TabIndex = 27;
            this.textBox3.Text = "スロット１";
            this.textBox3.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(0, 332);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(183, 31);
            this.textBox1.TabIndex = 25;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(188, 332);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(86, 31);
            this.textBox2.TabIndex = 26;
            this.textBox2.Text = "ユニット１";
            this.textBox2.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(440, 427);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(54, 50);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 23;
            this.splitContainer1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 23);
            this.label3.TabIndex = 42;
            this.label3.Text = "装置登録 端子名称／初期状態編集";
            // 
            // Form_00220
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(848, 648);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.B_OFF);
            this.Controls.Add(this.B_ON);
            this.Controls.Add(this.B_入力);
            this.Controls.Add(this.B_出力);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.配線設計_登録DataGridView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.配線設計_設定DataGridView);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dGv2);
            this.Name = "Form_00220";
            this.Text = "設備ー信号名称設定";
            this.Load += new System.EventHandler(this.Form_00220_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.配線設計_登録DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.配線設計_設定DataGridView)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SplitContainer splitContainer1;

        //************  部品　******************
        private ToolTip toolTip1;

        public TreeView treeView1;
        private Button button1;
        private Button B_OFF;
        private Button B_ON;
        private Button B_入力;
        private Button B_出力;
        private Label label2;
        private GroupBox groupBox1;
        private RadioButton Rb3;
        private RadioButton Rb2;
        private RadioButton Rb1;
        private DataGridView dGv2;
        private DataGridViewTextBoxColumn 端子呼称;
        private DataGridViewTextBoxColumn 端子連番;
        private DataGridViewTextBoxColumn 端子名称;
        private DataGridViewComboBoxColumn 初期状態出力;
        private DataGridViewTextBoxColumn 信号属性;
        private DataGridViewTextBoxColumn 論理;
        private DataGridViewTextBoxColumn MYNO;
        private DataGridView 配線設計_登録DataGridView;
        private Label label1;
        private DataGridView 配線設計_設定DataGridView;
        private TextBox textBox3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox4;
        private TextBox textBox5;
        private Label label3;




        public int GetKeyReturn()
        {
            return(100);
        }
    }
}
