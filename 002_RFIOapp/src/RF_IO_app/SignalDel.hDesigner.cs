/*
 * Creates the grid, checkbox and buttons, and wires their events.
 */
namespace RF_IO_app
{
    partial class SignalDel
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.dgv_SigDel = new System.Windows.Forms.DataGridView();
            this.chb_All = new System.Windows.Forms.CheckBox();
            this.bt_Del = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.ColChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAdr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SigDel)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_SigDel
            // 
            this.dgv_SigDel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SigDel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColChk,
            this.ColName,
            this.ColDirection,
            this.ColAdr,
            this.ColBit});
            this.dgv_SigDel.Location = new System.Drawing.Point(23, 52);
            this.dgv_SigDel.Name = "dgv_SigDel";
            this.dgv_SigDel.RowHeadersVisible = false;
            this.dgv_SigDel.RowTemplate.Height = 21;
            this.dgv_SigDel.Size = new System.Drawing.Size(355, 273);
            this.dgv_SigDel.TabIndex = 0;
            // 
            // chb_All
            // 
            this.chb_All.AutoSize = true;
            this.chb_All.Location = new System.Drawing.Point(31, 33);
            this.chb_All.Name = "chb_All";
            this.chb_All.Size = new System.Drawing.Size(72, 16);
            this.chb_All.TabIndex = 1;
            this.chb_All.Text = "一括選択";
            this.chb_All.UseVisualStyleBackColor = true;
            this.chb_All.CheckedChanged += new System.EventHandler(this.chb_All_CheckedChanged);
            // 
            // bt_Del
            // 
            this.bt_Del.Location = new System.Drawing.Point(199, 353);
            this.bt_Del.Name = "bt_Del";
            this.bt_Del.Size = new System.Drawing.Size(75, 23);
            this.bt_Del.TabIndex = 2;
            this.bt_Del.Text = "削除";
            this.bt_Del.UseVisualStyleBackColor = true;
            this.bt_Del.Click += new System.EventHandler(this.bt_Del_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(294, 353);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "戻る";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // ColChk
            // 
            this.ColChk.Frozen = true;
            this.ColChk.HeaderText = "";
            this.ColChk.Name = "ColChk";
            this.ColChk.Width = 25;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "信号名";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColDirection
            // 
            this.ColDirection.HeaderText = "入出力";
            this.ColDirection.Name = "ColDirection";
            this.ColDirection.ReadOnly = true;
            this.ColDirection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDirection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColDirection.Width = 70;
            // 
            // ColAdr
            // 
            this.ColAdr.HeaderText = "アドレス";
            this.ColAdr.Name = "ColAdr";
            this.ColAdr.ReadOnly = true;
            this.ColAdr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColAdr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColAdr.Width = 70;
            // 
            // ColBit
            // 
            this.ColBit.HeaderText = "ビット";
            this.ColBit.Name = "ColBit";
            this.ColBit.ReadOnly = true;
            this.ColBit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit.Width = 70;
            // 
            // SignalDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 400);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Del);
            this.Controls.Add(this.chb_All);
            this.Controls.Add(this.dgv_SigDel);
            this.Name = "SignalDel";
            this.Text = "SignalDel";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SigDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
