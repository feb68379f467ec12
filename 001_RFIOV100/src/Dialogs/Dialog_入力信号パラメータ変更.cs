/*
 * Shows the source and destination names read-only, turns the bytes in m_Para into the check box
 * and radio button states on Load, and packs the choices back into m_Para when 登録 is clicked. The
 * caller fills the public fields before showing the dialog and reads m_Para after it closes with
 * OK. m_Para[2] is neither read nor written here. The 変化 and 動作 groups are enabled only for an
 * output destination (m_TanDir 0), and 動作 only while レベル変化 is selected, on load and on every
 * toggle.
 */
using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 伝達先１つ分の伝達条件を編集する。m_Para の値は Class_MainLIB.FEvent_Haisen_Set_Property の読み方に合わせる。
    ///   [0] PARA0 : 立上り検知 0x80 / なし 0
    ///   [1] PARA1 : 立下り検知 0x40 / なし 0
    ///   [2] OPT0  : そのまま返す
    ///   [3] OPT1  : 0x80(条件指定) | 0x40 オルタネイト | 0x10 入力反転 | 禁止 0x01(出力端子) 0x04(入力端子) | 解除 0x02 / 0x08
    /// m_TanDir 1 は伝達先が入力端子(禁止設定だけが意味を持つ)、0 は出力端子。
    /// </summary>
    public partial class Dialog_入力信号パラメータ変更 : Form
    {
        public string m_InName = "";
        public string m_OutName = "";
        public uint m_InMyNo;
        public uint m_OutMyNo;
        public byte[] m_Para = new byte[4];
        public int m_TanDir;

        public Dialog_入力信号パラメータ変更(int flag)
        {
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
        }

        private void Dialog_入力信号パラメータ変更_Load(object sender, EventArgs e)
        {
            T_InName.Text = m_InName;
            T_OutName.Text = m_OutName;
            CB_Up.Checked = (m_Para[0] != 0);
            CB_Down.Checked = (m_Para[1] != 0);
            RB_Alt.Checked = ((m_Para[3] & 0x40) != 0);
            RB_Level.Checked = !RB_Alt.Checked;
            RB_Inv.Checked = ((m_Para[3] & 0x10) != 0);
            RB_Sync.Checked = !RB_Inv.Checked;
            // Release is tested before prohibit, so if both kinds of bit are set, release wins.
            // For example, 0x83 & 0x0A = 0x02, which selects 解除.
            RB_解除.Checked = ((m_Para[3] & 0x0A) != 0);
            RB_禁止.Checked = !RB_解除.Checked && ((m_Para[3] & 0x05) != 0);
            // Exactly one of the three buttons ends up checked.
            RB_なし.Checked = !RB_解除.Checked && !RB_禁止.Checked;
            Gb_変化.Enabled = (m_TanDir == 0);
            Gb_動作.Enabled = (m_TanDir == 0) && RB_Level.Checked;
        }

        private void RB_Level_CheckedChanged(object sender, EventArgs e)
        {
            // オルタネイトには動作設定がない
            Gb_動作.Enabled = (m_TanDir == 0) && RB_Level.Checked;
        }

        private void B_登録_Click(object sender, EventArgs e)
        {
            // OPT1 always carries the 0x80 bit. An output destination with 入力反転 and 禁止 stores 0x80
            // | 0x10 | 0x01 = 0x91.
            int opt = 0x80;
            if (m_TanDir == 0)
            {
                // Alternate takes precedence, so inversion is stored only with level change. For
                // any m_TanDir other than 0, neither bit is stored.
                if (RB_Alt.Checked) { opt |= 0x40; }
                else if (RB_Inv.Checked) { opt |= 0x10; }
            }
            // Any m_TanDir other than 1 gets the output-terminal bits.
            if (RB_禁止.Checked) { opt |= (m_TanDir == 1) ? 0x04 : 0x01; }
            if (RB_解除.Checked) { opt |= (m_TanDir == 1) ? 0x08 : 0x02; }
            // Load treats any nonzero value as checked, but the value written back is always 0x80
            // or 0x40.
            m_Para[0] = (byte)(CB_Up.Checked ? 0x80 : 0);
            m_Para[1] = (byte)(CB_Down.Checked ? 0x40 : 0);
            m_Para[3] = (byte)opt;
        }
    }
}
