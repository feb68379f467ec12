/*
 * A menu form: each of its four buttons passes a fixed key code, read from a public getter, to
 * PutKey inherited from Form_Base, together with the value 1.
 */
namespace RFIO_V100.Forms
{
    using System;

    // デザイン画面 (OPENNING)
    public partial class Form_00010 : Form_Base
    {
        public Form_00010()
        {
            InitializeComponent();
        }

        // 装置構成
        private void button1_Click(object sender, EventArgs e)
        {
            // Button 1 sends 100; buttons 2, 3 and 4 send 101, 103 and 104 the same way.
            PutKey(GetKeyEquepCode_OK(), 1);
        }

        // 配線設計
        private void button2_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyProjectCode_OK(), 1);
        }

        // 装置へ書込み
        private void button3_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyWriteCode_OK(), 1);
        }

        // メニューへ戻る
        private void button4_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyModoru_OK(), 1);
        }

        /// <summary>
        /// Each getter returns its own constant, 100 through 104, and is public so other code can
        /// read the same numbers.
        /// </summary>
        public int GetKeyEquepCode_OK()
        {
            return 100;
        }
        public int GetKeyProjectCode_OK()
        {
            return 101;
        }
        public int GetKeyCode_OK()
        {
            return 102;
        }
        public int GetKeyWriteCode_OK()
        {
            return 103;
        }
        public int GetKeyModoru_OK()
        {
            return 104;
        }
    }
}
