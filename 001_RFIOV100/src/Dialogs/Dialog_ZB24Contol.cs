/*
 * Dialog that shows the device ID given in m_DevId and, on request, reads the module's settings
 * with command 0x29 sent to an all-0xFF ID. It then polls RecvJob until the status drops to zero
 * or below and shows the received data bytes as hex.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// ZB24 無線モジュールの設定表示（装置確認で型式 5 のとき）
    /// </summary>
    public partial class Dialog_ZB24Contol : Form
    {
        /// <summary>
        /// 装置確認で読み出したデバイスID（xx-xx-xx-xx）
        /// </summary>
        public string m_DevId = "";

        private byte m_SeqNo = 0;

        public Dialog_ZB24Contol()
        {
            InitializeComponent();
        }

        private void Dialog_ZB24Contol_Load(object sender, EventArgs e)
        {
            text1.Text = m_DevId;
        }

        //設定読出（コマンド 0x29）
        private void button1_Click(object sender, EventArgs e)
        {
            byte[] _Def_ID = { 0xFF, 0xFF, 0xFF, 0xFF };
            int sta = 1;

            Program.cComIF.Zb24DevCmdSend((byte)0x29, m_SeqNo++, _Def_ID, _Def_ID);
            // Polls every 10 ms while pumping UI messages, and a positive sta means it is still
            // waiting; the loop can only end with sta at 0 or below, so a nonzero value here is
            // negative.
            while (sta > 0)
            {
                Program.cComIF.RecvJob(ref sta);
                Thread.Sleep(10);
                Application.DoEvents();
            }
            if (sta != 0)
            {
                MessageBox.Show("応答がありません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte[] buf = Program.cComIF.m_RecvBuf;
            // Byte 2 holds the frame length and the data starts at offset 13; if buf[2] is 20,
            // seven bytes are shown, as "01 02 03 …".
            text2.Text = BitConverter.ToString(buf, 13, buf[2] - 13).Replace("-", " ");
        }

        //閉じる
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
