namespace EnergyDetect
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.p_ED = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // p_ED
            // 
            this.p_ED.Location = new System.Drawing.Point(12, 12);
            this.p_ED.Name = "p_ED";
            this.p_ED.Size = new System.Drawing.Size(433, 424);
            this.p_ED.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 448);
            this.Controls.Add(this.p_ED);
            this.Name = "Form1";
            this.Text = "電波環境測定";
            this.ResumeLayout(false);

        }

        #endregion
         private System.Windows.Forms.Panel p_ED;

    }
}
