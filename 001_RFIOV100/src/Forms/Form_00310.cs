/*
 * Lets the user pick a serial port and then either write data to the device or run a device check,
 * both through the shared Program.cMainLib. Both buttons first call PortOpen, which saves the
 * chosen port name to the system file, opens it at 115200 baud, and stops the action if opening
 * fails. While a write is running, m_WriteFlag is 1 and all three buttons are disabled. The return
 * button sends key code 100 through PutKey. Closing the port is left to the main library through
 * Frm310_PortClose.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RFIO_V100.Forms
{
    /// <summary>
    /// 装置へ書込み（TERM）
    /// </summary>
    public partial class Form_00310 : Form_Base
    {
        /// <summary>
        /// 1:書込み中（メニューとツリーを無効にする）
        /// </summary>
        public int m_WriteFlag = 0;

        public Form_00310()
        {
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
            // The port list is read once, when the form is built, so ports that appear later are
            // not offered until a new form is created.
            cb_Port.Items.AddRange(SerialPort.GetPortNames());
            cb_Port.Text = Program.cSystemFile.ComPortsName;
        }

        public int GetKeyReturn()
        {
            return (100);
        }

        public int GetKeyOPENCode_OK()
        {
            return (101);
        }

        public void Frm310_PortClose()
        {
            Program.cMainLib.FEVent_Frm310_PortClose();
        }

        //COMポートを開く（選択したポートはシステムファイルへ保存）
        private int PortOpen()
        {
            // The name is saved before the open attempt, so a port that fails to open is still
            // stored as the current choice.
            Program.cSystemFile.ComPortsName = cb_Port.Text;
            Program.cSystemFile.WriteFile();

            // Any nonzero result from OpenPort counts as failure; the caller then gets -1 and does
            // nothing further.
            if (Program.cComIF.OpenPort(cb_Port.Text, "115200") != 0)
            {
                MessageBox.Show(cb_Port.Text + " を開けませんでした。", "メッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (-1);
            }
            return (0);
        }

        //書込み
        private void button1_Click(object sender, EventArgs e)
        {
            if (PortOpen() != 0) return;

            m_WriteFlag = 1;
            button1.Enabled = false;
            button2.Enabled = false;
            button5.Enabled = false;
            // The write runs on the UI thread, so the buttons and the flag are only restored after
            // FEVent_DataLog_Prc1 returns.
            Cursor.Current = Cursors.WaitCursor;

            int ret = Program.cMainLib.FEVent_DataLog_Prc1();

            Cursor.Current = Cursors.Default;
            button1.Enabled = true;
            button2.Enabled = true;
            button5.Enabled = true;
            m_WriteFlag = 0;

            // Only a return value of 1 counts as success; any other value shows the error message.
            if (ret == 1)
            {
                MessageBox.Show("装置への書込みが終了しました。", "メッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("装置への書込みができませんでした。", "メッセージ",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //戻る
        private void button2_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyReturn(), 1);
        }

        //装置確認
        private void button5_Click(object sender, EventArgs e)
        {
            if (PortOpen() != 0) return;

            Program.cMainLib.FEVent_button5_Click();
        }
    }
}
