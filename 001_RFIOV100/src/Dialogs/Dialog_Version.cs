using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// バージョン情報を表す Form
    /// </summary>
    public partial class Dialog_Version : Form
    {
        public Dialog_Version()
        {
            InitializeComponent();
        }

        private void Dialog_Version_Load(object sender, EventArgs e)
        {
            //バージョン情報を取得
            System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Shows only Major.Minor.Build. The revision number is left out.
            label2.Text = "Version " + ver.Major + "." + ver.Minor + "." + ver.Build;
        }
    }
}
