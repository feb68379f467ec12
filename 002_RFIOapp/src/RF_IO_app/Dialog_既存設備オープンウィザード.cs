/*
 * Picks a project .bin file. The caller presets the name and the folder, Load shows the name, and
 * the browse button opens in the folder. OK stores the text and its folder and closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RF_IO_app
{
    /// <summary>
    /// 設備プロジェクト（監視ファイル *.bin）の選択
    /// </summary>
    public partial class Dialog_既存設備オープンウィザード : Form
    {
        //選択されたファイル名（フルパス）
        public string m_SelectFileNameStr = "";
        //開始フォルダ／選択されたフォルダ
        public string m_SelectFileDirStr = "";

        public Dialog_既存設備オープンウィザード()
        {
            InitializeComponent();
        }

        private void Dialog_既存設備オープンウィザード_Load(object sender, EventArgs e)
        {
            // The preset is read at Load, so the caller must set m_SelectFileNameStr before
            // showing the dialog.
            this.textBox1.Text = m_SelectFileNameStr;
        }

        private void B_参照_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.InitialDirectory = m_SelectFileDirStr;
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.textBox1.Text = this.openFileDialog1.FileName;
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            m_SelectFileNameStr = this.textBox1.Text;
            // The folder of "C:\p\a.bin" is "C:\p", so the next browse starts where this file is.
            m_SelectFileDirStr = Path.GetDirectoryName(m_SelectFileNameStr);
            this.DialogResult = DialogResult.OK;
        }
    }
}
