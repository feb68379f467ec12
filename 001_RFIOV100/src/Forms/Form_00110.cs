/*
 * A form on Form_Base with no controls of its own that exposes codes 100 and 101 through public
 * getters.
 */
namespace RFIO_V100.Forms
{
    // 装置登録
    public partial class Form_00110 : Form_Base
    {
        public Form_00110()
        {
            InitializeComponent();
        }

        public int GetKeyEquipExit()
        {
            return 100;
        }
        public int GetKeyOPENCode_OK()
        {
            return 101;
        }
    }
}
