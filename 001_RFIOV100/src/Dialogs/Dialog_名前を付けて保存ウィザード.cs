/*
 * Collects a destination folder and a base file name, checks them, and asks before overwriting an
 * existing file. It fills the result fields and sets DialogResult only when every check passes.
 * Otherwise the dialog stays open for correction. The constructor preloads the folder from the
 * system settings and the name from the current save file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 名前を付けて保存 (保存先フォルダとファイル名)
    /// 結果: m_SetDir (フォルダ), m_SetName (ファイル名 .accdb付き)
    /// </summary>
    public partial class Dialog_名前を付けて保存ウィザード : Form
    {
        public string m_SetDir = "";
        public string m_SetName = "";

        /// <summary>
        /// _Flag 0 starts in UseDataDirectory1, any other value in UseDataDirectory2.
        /// </summary>
        public Dialog_名前を付けて保存ウィザード(int _Flag)
        {
            InitializeComponent();
            if (_Flag == 0)
            {
                textBox1.Text = Program.cSystemFile.UseDataDirectory1;
            }
            else
            {
                textBox1.Text = Program.cSystemFile.UseDataDirectory2;
            }
            // 保存済みのプロジェクトはその名前を初期値にする
            textBox2.Text = Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName.Replace('\\', '/'));
        }

        private void B_参照_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "保存先フォルダを選択してください。";
                // The folder browser is preselected only when the typed folder exists; otherwise
                // it opens at its default location.
                if (Directory.Exists(textBox1.Text))
                {
                    fbd.SelectedPath = textBox1.Text;
                }
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    textBox1.Text = fbd.SelectedPath;
                }
            }
        }

        private void B_保存_Click(object sender, EventArgs e)
        {
            // Trailing separators are trimmed so that joining with "\\" gives exactly one, e.g.
            // "C:\data\" becomes "C:\data".
            string dir = textBox1.Text.TrimEnd('\\', '/');
            string name = textBox2.Text;
            // A typed extension is stripped case-insensitively, so "plant.ACCDB" becomes "plant"
            // and ".accdb" is added back in lowercase later.
            if (name.EndsWith(".accdb", StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - 6);
            }

            if (Directory.Exists(dir) == false)
            {
                MessageBox.Show("保存先フォルダが存在しません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // This runs after stripping, so a name of just ".accdb" becomes empty and is rejected.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
            {
                MessageBox.Show("ファイル名が正しくありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            name = name + ".accdb";
            // 同名ファイルは上書き確認
            if (File.Exists(dir + "\\" + name))
            {
                // Answering No returns with the result fields unchanged and the dialog still open.
                if (MessageBox.Show(name + " は既に存在します。\r\n上書きしますか？", "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            m_SetDir = dir;
            m_SetName = name;
            // Setting DialogResult closes the modal dialog, and the caller then reads m_SetDir and
            // m_SetName.
            DialogResult = DialogResult.OK;
        }

        private void B_キャンセル_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
