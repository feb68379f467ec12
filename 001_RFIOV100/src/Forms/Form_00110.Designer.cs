namespace RFIO_V100.Forms
{
    partial class Form_00110
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_00110
            // 
            this.Name = "Form_00110";
            this.Text = "装置登録";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
