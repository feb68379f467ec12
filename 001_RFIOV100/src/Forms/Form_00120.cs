/*
 * A bare Form_Base form whose only member beyond the constructor returns code 100.
 */
namespace RFIO_V100.Forms
{
    // 装置設定
    public partial class Form_00120 : Form_Base
    {
        public Form_00120()
        {
            InitializeComponent();
        }

        public int GetKeyEquipExit()
        {
            return 100;
        }
    }
}
