namespace RFIO_V100.Forms
{
    partial class Form_00250
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_00250
            // 
            this.Name = "Form_00250";
            this.Text = "出力設計";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
