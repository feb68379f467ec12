namespace RFIO_V100.Forms
{
    partial class Form_00240
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_00240
            // 
            this.Name = "Form_00240";
            this.Text = "端子入出力設定";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
