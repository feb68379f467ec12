namespace RF_IO_app
{
    partial class SignalAdd
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_portAddress;
        private System.Windows.Forms.TextBox tb_signalName_1;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_signalName_8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_signalName_7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_signalName_6;
        private System.Windows.Forms.TextBox tb_signalName_5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_signalName_4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_signalName_3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_signalName_2;
        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.TextBox [] tb_SignalName = new System.Windows.Forms.TextBox[ 8 ];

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
