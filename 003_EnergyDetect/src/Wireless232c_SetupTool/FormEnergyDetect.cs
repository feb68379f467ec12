using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Wireless232c_SetupTool
{
    /// <summary>
    /// Energy-detection view. The host form adds it to a panel and calls Show, so it is never a
    /// top-level window. It opens the shared port, finds the module type with 0x7D, then scans the
    /// 16 rotary channels 0 to F: 0x29 reads the settings block, 0x2A writes the channel, and 0x16
    /// reads the energy on it.
    /// </summary>
    public partial class FormEnergyDetect : Form
    {
        private const int ROT_COUNT = 16;
        private Class_ComIF m_Com;
        private Transmit m_Trs;
        private bool m_Busy;
        private bool m_Stop;

        /// <summary>
        /// mode 1 selects the direct 0F 5A frames (Trs_Send*), the only mode the program uses.
        /// </summary>
        public FormEnergyDetect(Class_ComIF com, int mode)
        {
            InitializeComponent();
            this.TopLevel = false;
            this.m_Com = com;
            this.m_Trs = new Transmit(com);
            this.cb_Port.Items.AddRange(SerialPort.GetPortNames());
            if (this.cb_Port.Items.Count > 0)
            {
                this.cb_Port.SelectedIndex = 0;
            }
            this.cb_CsMode.SelectedIndex = 0;
        }

        private void b_Open_Click(object sender, EventArgs e)
        {
            if (this.m_Com.m_PortOpen == 0x01)
            {
                this.m_Stop = true;
                this.m_Com.ClosePort();
                this.PortStateSet();
                return;
            }
            if (this.m_Com.OpenPort(this.cb_Port.Text) != 0)
            {
                MessageBox.Show(this.cb_Port.Text + " を開けませんでした。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.m_Trs.Trs_Send7D();
            this.PortStateSet();
        }

        /// <summary>
        /// Shows the module found by 0x7D: type 1 is the H001 (model nibble 8), type 2 the ZB24
        /// (nibble 5). A scan needs a known type, because 0x2A builds its block by type.
        /// </summary>
        private void PortStateSet()
        {
            bool open = this.m_Com.m_PortOpen == 0x01;
            int sort = open ? this.m_Trs.Trs_GetRfSort() : 0;
            this.b_Open.Text = open ? "切断" : "接続";
            this.cb_Port.Enabled = !open;
            this.l_Type.Text = !open ? "" : sort == 1 ? "H001" : sort == 2 ? "ZB24" : "未検出";
            this.b_Start.Enabled = sort != 0;
        }

        private void b_Start_Click(object sender, EventArgs e)
        {
            if (this.m_Busy)
            {
                this.m_Stop = true;
                return;
            }
            this.m_Busy = true;
            this.m_Stop = false;
            this.b_Start.Text = "測定停止";
            this.lv_ED.Items.Clear();
            byte csMode = (byte)this.cb_CsMode.SelectedIndex;
            for (byte rot = 0; rot < ROT_COUNT && !this.m_Stop; rot++)
            {
                byte energy = 0;
                bool ok = this.m_Trs.Trs_Send29() == 1
                    && this.m_Trs.Trs_Send2A(1, rot, csMode) == 1
                    && this.m_Trs.Trs_Send16(ref energy) == 1;
                if (this.IsDisposed)
                {
                    return;
                }
                this.lv_ED.Items.Add(new ListViewItem(new string[] { rot.ToString("X"), ok ? energy.ToString() : "NG" }));
            }
            this.b_Start.Text = "測定開始";
            this.m_Busy = false;
        }

        /// <summary>
        /// An embedded form gets no FormClosing, so the port is released when the host window
        /// destroys this view.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.m_Stop = true;
            this.m_Com.ClosePort();
            base.OnHandleDestroyed(e);
        }
    }
}
