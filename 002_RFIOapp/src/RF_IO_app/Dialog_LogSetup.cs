/*
 * Asks for a log file name. Init presets the folder and the starting text, and the browse button
 * opens a save dialog in that folder. OK stores the text in m_file_name_str, adding .csv when
 * there is no extension, and closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RF_IO_app
{
    /// <summary>
    /// ログ保存ファイルの指定
    /// </summary>
    public partial class Dialog_LogSetup : Form
    {
        //指定されたログファイル名（フルパス）
        public string m_file_name_str = "";

        private string m_dir_str = "";

        public Dialog_LogSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存フォルダと初期ファイル名（拡張子なし）の設定
        /// </summary>
        public void Init(string _dir_str, string _file_name_str)
        {
            m_dir_str = _dir_str;
            // If the user cancels, m_file_name_str keeps this value.
            m_file_name_str = _file_name_str;
            this.textBox1.Text = _file_name_str;
        }

        private void B_参照_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.InitialDirectory = m_dir_str;
            // Only the file name part is passed on, so the dialog opens in m_dir_str whatever
            // folder the text names.
            this.saveFileDialog1.FileName = Path.GetFileName(this.textBox1.Text);
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.textBox1.Text = this.saveFileDialog1.FileName;
            }
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            m_file_name_str = this.textBox1.Text;
            //拡張子がなければCSVファイルにする
            if (Path.GetExtension(m_file_name_str.Replace('\\', Path.DirectorySeparatorChar)) == "")
            {
                m_file_name_str += ".csv";
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
