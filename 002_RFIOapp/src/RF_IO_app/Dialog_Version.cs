using System;
using System.Windows.Forms;

namespace RF_IO_app
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public partial class Dialog_Version : Form
    {
        public Dialog_Version()
        {
            InitializeComponent();
        }

        private void Dialog_Version_Load(object sender, EventArgs e)
        {
            //アプリケーションアセンブリのバージョンを表示
            System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.label2.Text = "Ver " + ver.Major.ToString() + "." + ver.Minor.ToString();
        }
    }
}
