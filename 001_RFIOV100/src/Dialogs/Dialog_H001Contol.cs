/*
 * Dialog that shows the device ID given in m_DevId and writes the chosen channel (0-28) and output
 * level (0-3) through Dongle_DefDataWrite. m_DevId has to be set before the dialog is shown,
 * because Load copies it into the text box only once.
 */
using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// H001 無線モジュールの設定（装置確認で型式 8 のとき）
    /// </summary>
    public partial class Dialog_H001Contol : Form
    {
        /// <summary>
        /// 装置確認で読み出したデバイスID（xx-xx-xx-xx）
        /// </summary>
        public string m_DevId = "";

        public Dialog_H001Contol()
        {
            InitializeComponent();
            // The items are added in order, so each item's index is the same as its channel value
            // 0-28.
            for (int i = 0; i < 29; i++)
            {
                combo1.Items.Add(i);
            }
            combo1.SelectedIndex = 0;
            combo2.SelectedIndex = 0;
        }

        private void Dialog_H001Contol_Load(object sender, EventArgs e)
        {
            text1.Text = m_DevId;
        }

        //設定書込
        private void button1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The selected indices are sent as the setting values, which works only because each
            // item's value equals its index; a return of 1 means the write succeeded.
            int ret = Program.cComIF.Dongle_DefDataWrite((byte)combo1.SelectedIndex, (byte)combo2.SelectedIndex);
            Cursor.Current = Cursors.Default;
            if (ret == 1)
            {
                MessageBox.Show("設定を書き込みました。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("設定を書き込めませんでした。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
