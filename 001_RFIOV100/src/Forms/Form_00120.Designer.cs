namespace RFIO_V100.Forms
{
    partial class Form_00120
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_00120
            // 
            this.Name = "Form_00120";
            this.Text = "装置設定";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
