namespace RF_IO_app
{
    partial class SignalDel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgv_SigDel;
        private System.Windows.Forms.CheckBox chb_All;
        private System.Windows.Forms.Button bt_Del;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAdr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit;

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
    }
}
