using System.Windows.Forms;
using System;
using System.Drawing;

namespace RFIO_V100.Forms
{
    partial class Form_00400 : Form_Base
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dGv1
            // 
            this.dGv1.AllowUserToAddRows = false;
            this.dGv1.AllowUserToDeleteRows = false;
            this.dGv1.AllowUserToResizeRows = false;
            this.dGv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGv1.Location = new System.Drawing.Point(10, 30);
            this.dGv1.Name = "dGv1";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dGv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGv1.RowTemplate.Height = 21;
            this.dGv1.Size = new System.Drawing.Size(830, 530);
            this.dGv1.TabIndex = 0;
            this.dGv1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dGv1_RowPostPaint);
            // 
            // Form_00400
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(918, 648);
            this.Controls.Add(this.dGv1);
            this.Name = "Form_00400";
            this.Load += new System.EventHandler(this.Form_00400_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DataGridView dgv_配線登録;
        private DataGridView dgv_配線設定;
        private DataGridView dgv_パターン;

        private DataGridView dGv1;

    }
}
