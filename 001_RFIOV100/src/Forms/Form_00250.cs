/*
 * Form derived from Form_Base that only runs the designer setup when constructed.
 */
namespace RFIO_V100.Forms
{
    // 出力設計
    public partial class Form_00250 : Form_Base
    {
        public Form_00250()
        {
            InitializeComponent();
        }
    }
}
