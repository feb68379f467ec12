/*
 * Form derived from Form_Base whose GetKeyReturn always yields key code 100.
 */
namespace RFIO_V100.Forms
{
    // 端子入出力設定
    public partial class Form_00240 : Form_Base
    {
        public Form_00240()
        {
            InitializeComponent();
        }

        public int GetKeyReturn()
        {
            return 100;
        }
    }
}
