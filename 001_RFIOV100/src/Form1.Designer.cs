namespace RFIO_V100
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツリー表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.階層１ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.階層２ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.階層３ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.階層4折りたたみToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.階層全てToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.伝達先編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 405);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(524, 23);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(480, 18);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(27, 18);
            this.toolStripStatusLabel2.Text = "Ver";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.表示設定ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(524, 26);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上書き保存SToolStripMenuItem,
            this.名前を付けて保存AToolStripMenuItem,
            this.toolStripSeparator1,
            this.開くToolStripMenuItem,
            this.閉じるCToolStripMenuItem,
            this.toolStripSeparator2,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            this.ファイルToolStripMenuItem.Click += new System.EventHandler(this.ファイルToolStripMenuItem_Click);
            // 
            // 上書き保存SToolStripMenuItem
            // 
            this.上書き保存SToolStripMenuItem.Name = "上書き保存SToolStripMenuItem";
            this.上書き保存SToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.上書き保存SToolStripMenuItem.Text = "上書き保存(&S)";
            this.上書き保存SToolStripMenuItem.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // 名前を付けて保存AToolStripMenuItem
            // 
            this.名前を付けて保存AToolStripMenuItem.Name = "名前を付けて保存AToolStripMenuItem";
            this.名前を付けて保存AToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.名前を付けて保存AToolStripMenuItem.Text = "名前を付けて保存(&A)";
            this.名前を付けて保存AToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存AToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.開くToolStripMenuItem.Text = "プロジェクトを開く(&O)";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.閉じるCToolStripMenuItem.Text = "配線デザインを閉じる(&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.終了ToolStripMenuItem.Text = "プログラムを終了(&X)";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 表示設定ToolStripMenuItem
            // 
            this.表示設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ツリー表示ToolStripMenuItem});
            this.表示設定ToolStripMenuItem.Name = "表示設定ToolStripMenuItem";
            this.表示設定ToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.表示設定ToolStripMenuItem.Text = "表示設定";
            // 
            // ツリー表示ToolStripMenuItem
            // 
            this.ツリー表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.階層１ToolStripMenuItem,
            this.階層２ToolStripMenuItem,
            this.階層３ToolStripMenuItem,
            this.階層4折りたたみToolStripMenuItem,
            this.階層全てToolStripMenuItem});
            this.ツリー表示ToolStripMenuItem.Name = "ツリー表示ToolStripMenuItem";
            this.ツリー表示ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ツリー表示ToolStripMenuItem.Text = "ツリー表示";
            this.ツリー表示ToolStripMenuItem.Click += new System.EventHandler(this.ツリー表示ToolStripMenuItem_Click);
            // 
            // 階層１ToolStripMenuItem
            // 
            this.階層１ToolStripMenuItem.Name = "階層１ToolStripMenuItem";
            this.階層１ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.階層１ToolStripMenuItem.Text = "階層１折りたたみ";
            this.階層１ToolStripMenuItem.Click += new System.EventHandler(this.階層１ToolStripMenuItem_Click);
            // 
            // 階層２ToolStripMenuItem
            // 
            this.階層２ToolStripMenuItem.Name = "階層２ToolStripMenuItem";
            this.階層２ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.階層２ToolStripMenuItem.Text = "階層２ 折りたたみ";
            this.階層２ToolStripMenuItem.Click += new System.EventHandler(this.階層２ToolStripMenuItem_Click);
            // 
            // 階層３ToolStripMenuItem
            // 
            this.階層３ToolStripMenuItem.Name = "階層３ToolStripMenuItem";
            this.階層３ToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.階層３ToolStripMenuItem.Text = "階層３ 折りたたみ";
            this.階層３ToolStripMenuItem.Click += new System.EventHandler(this.階層３ToolStripMenuItem_Click);
            // 
            // 階層4折りたたみToolStripMenuItem
            // 
            this.階層4折りたたみToolStripMenuItem.Name = "階層4折りたたみToolStripMenuItem";
            this.階層4折りたたみToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.階層4折りたたみToolStripMenuItem.Text = "階層4 折りたたみ";
            this.階層4折りたたみToolStripMenuItem.Click += new System.EventHandler(this.階層4折りたたみToolStripMenuItem_Click);
            // 
            // 階層全てToolStripMenuItem
            // 
            this.階層全てToolStripMenuItem.Name = "階層全てToolStripMenuItem";
            this.階層全てToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.階層全てToolStripMenuItem.Text = "階層全て表示";
            this.階層全てToolStripMenuItem.Click += new System.EventHandler(this.階層全てToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Location = new System.Drawing.Point(0, 26);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(230, 379);
            this.treeView1.TabIndex = 10;
            this.treeView1.Visible = false;
            this.treeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.伝達先編集ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 26);
            // 
            // 伝達先編集ToolStripMenuItem
            // 
            this.伝達先編集ToolStripMenuItem.Name = "伝達先編集ToolStripMenuItem";
            this.伝達先編集ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.伝達先編集ToolStripMenuItem.Text = "伝達先追加";
            this.伝達先編集ToolStripMenuItem.Click += new System.EventHandler(this.伝達先編集ToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(524, 428);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1170, 740);
            this.Name = "Form1";
            this.Text = "無線装置設定";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        public System.Windows.Forms.TreeView treeView1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツリー表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 階層１ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 階層２ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 階層３ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 階層全てToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 表示設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 階層4折りたたみToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 伝達先編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
