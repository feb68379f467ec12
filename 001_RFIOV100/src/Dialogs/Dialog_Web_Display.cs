/*
 * Shows the URL and title passed to Init, and on a click opens the link text through the shell.
 * Init must be called before the dialog is shown, because the designer leaves the link text empty.
 */
using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// ダウンロードページの案内 (URLを表示し、クリックでブラウザを開く)
    /// </summary>
    public partial class Dialog_Web_Display : Form
    {
        public Dialog_Web_Display()
        {
            InitializeComponent();
        }

        public void Init(string _Url, string _Title)
        {
            Text = _Title;
            linkLabel1.Text = _Url;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure here, such as having no handler for the text, is only logged and the
                // user sees nothing.
                System.Diagnostics.Process.Start(linkLabel1.Text);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
            }
        }
    }
}
