/*
 * Lets the user pick a project file, either from the recent-file list or by browsing, and hands it
 * back as a folder and a file name. Opening from the list, a double-click and browsing all end in
 * SetSelect, which fills both result fields and closes the dialog with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 既存のプロジェクトファイルを開く (最近使ったファイル、または参照)
    /// 結果: m_SelectFileDirStr (フォルダ), m_SelectFileNameStr (ファイル名)
    /// </summary>
    public partial class Dialog_既存設備オープンウィザード : Form
    {
        public string m_SelectFileDirStr = "";
        public string m_SelectFileNameStr = "";

        /// <summary>
        /// The two arguments are not used.
        /// </summary>
        public Dialog_既存設備オープンウィザード(int _Mode, int _Sel)
        {
            InitializeComponent();
        }

        private void Dialog_既存設備オープンウィザード_Load(object sender, EventArgs e)
        {
            // 最近使ったファイル (SignalDesign.csv の履歴)
            for (int i = 0; i < 10; i++)
            {
                // Reads history slots 0 to 9 and skips null or empty ones, so the list can hold
                // fewer than ten entries.
                string hist = Program.cSystemFile.UseFileHistory2[i];
                if (string.IsNullOrEmpty(hist) == false)
                {
                    listBox1.Items.Add(hist);
                }
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
            // With no history nothing is selected, so opening stays disabled and browsing is the
            // only way forward.
            B_開く.Enabled = (listBox1.SelectedIndex >= 0);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            B_開く.Enabled = (listBox1.SelectedIndex >= 0);
        }

        /// <summary>
        /// フルパスをフォルダとファイル名に分ける
        /// </summary>
        private void SetSelect(string _Path)
        {
            // Splits at the last backslash or slash, so C:\data\a.accdb gives C:\data and a.accdb.
            // With no separator pos is -1, which leaves the folder empty and makes the whole
            // string the name.
            int pos = _Path.LastIndexOfAny(new char[] { '\\', '/' });
            m_SelectFileDirStr = (pos < 0) ? "" : _Path.Substring(0, pos);
            m_SelectFileNameStr = _Path.Substring(pos + 1);
            // Setting DialogResult on a modal form closes it, so both the list path and the browse
            // path end the dialog here.
            DialogResult = DialogResult.OK;
        }

        private void B_開く_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                SetSelect(listBox1.SelectedItem.ToString());
            }
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            B_開く_Click(sender, e);
        }

        private void B_参照_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "プロジェクトファイル (*.accdb)|*.accdb";
                // The browser starts in the last used data folder only if that folder still
                // exists.
                if (Directory.Exists(Program.cSystemFile.UseDataDirectory1))
                {
                    ofd.InitialDirectory = Program.cSystemFile.UseDataDirectory1;
                }
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    SetSelect(ofd.FileName);
                }
            }
        }

        private void B_キャンセル_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
