/*
 * Lists the terminals the source terminal may be wired to and then asks for the transfer
 * conditions of the one picked. Load gathers the output MYNOs already in the caller's grid and the
 * names of devices that are present. It then lists terminal settings, skipping used ones and those
 * belonging to absent devices. 次へ passes the source, the target and the current conditions to the
 * parameter dialog, and keeps the results only if that dialog returns OK. Callers set the public
 * fields before showing this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 配線設計：信号元端子(m_InName / m_InMyNo)の伝達先を選び、「次へ」で伝達条件を設定する。
    /// 制御機の端子(m_DispItem 127)からは有効な全装置の端子へ、端末機の端子からは制御機(m_SeiId)の端子へ伝達できる。
    /// 既に dGv_230 に伝達先として並んでいる端子は出さない。
    /// OK で m_ID_Num 件の伝達先 MYNO を m_SelTbl に、伝達条件(PARA0,PARA1,OPT0,OPT1)を m_Para に返す。
    /// </summary>
    public partial class Dialog_配線設計選択_01 : Form
    {
        public string m_InName = "";
        public DataGridView dGv_230;
        public uint m_InMyNo;
        public uint m_DispItem;
        public int m_SeiId;
        public int m_ID_Num;
        /// <summary>
        /// This dialog fills only index 0, and m_ID_Num is set to 1 to match.
        /// </summary>
        public int[] m_SelTbl = new int[31];
        public byte[] m_Para = new byte[] { 0x80, 0x40, 0, 0x80 };

        public Dialog_配線設計選択_01()
        {
            InitializeComponent();
            this.Icon = Program.Icon_PropertyIcon;
        }

        private void Dialog_配線設計選択_Load(object sender, EventArgs e)
        {
            try
            {
                dGv2.Rows.Clear();
                T_InName.Text = m_InName;
                var used = new HashSet<string>();
                // Only grid rows with a non-empty 端子名称out count as used. Their MYNO is stored as
                // text so it can be matched against the MYNO strings read below. A null dGv_230
                // leaves the set empty.
                for (int i = 0; (dGv_230 != null) && (i < dGv_230.RowCount); i++)
                {
                    if (Convert.ToString(dGv_230["端子名称out", i].Value) != "")
                    {
                        used.Add(Convert.ToString(dGv_230["出力端子MYNO", i].Value));
                    }
                }
                // 有効な装置の名称
                var souti = new Dictionary<int, string>();
                DataView dv = Program.cDBOpretion.GetDataView("配線設計_登録");
                // Only devices flagged present (有無 = 1) and not named '*' go into the map. A
                // terminal whose device ID is missing from the map is skipped below.
                dv.RowFilter = "有無 = 1 AND 名称 <> '*'";
                for (int i = 0; i < dv.Count; i++)
                {
                    souti[Convert.ToInt32(dv[i]["RFIO装置登録ID"])] = dv[i]["名称"].ToString();
                }
                dv = Program.cDBOpretion.GetDataView("配線設計_設定");
                // Excludes registration ID '0', names '*' and '!', and the source's own MYNO.
                // Unless m_DispItem is 127, the list is also limited to terminals of device
                // m_SeiId.
                dv.RowFilter = "配線設計_登録ID <> '0' AND 名称 <> '*' AND 名称 <> '!' AND MYNO <> " + m_InMyNo
                    + ((m_DispItem == 127) ? "" : " AND 配線設計_登録ID = '" + m_SeiId + "'");
                for (int i = 0; i < dv.Count; i++)
                {
                    string meisyo;
                    string myno = dv[i]["MYNO"].ToString();
                    if (used.Contains(myno) || !souti.TryGetValue(Convert.ToInt32(dv[i]["配線設計_登録ID"]), out meisyo))
                    {
                        continue;
                    }
                    int dir = Convert.ToInt32(dv[i]["方向"]);
                    // Direction 1 is shown as input on light cyan and any other value as output on
                    // cornsilk. The hidden MYNO and 方向 columns carry the values that 次へ reads
                    // back.
                    int row = dGv2.Rows.Add(meisyo, dv[i]["端子名称"].ToString(), (dir == 1) ? "入力" : "出力", myno, dir);
                    dGv2.Rows[row].DefaultCellStyle.BackColor = (dir == 1) ? Color.LightCyan : Color.Cornsilk;
                }
            }
            catch (Exception Ex)
            {
                Program.cDebugTools.OutputError(Ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。" +
                   "正常に動作出来ない可能性があります。", "エラーメッセージ",
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void B_次へ_Click(object sender, EventArgs e)
        {
            if (dGv2.CurrentRow == null)
            {
                return;
            }
            using (Dialog_入力信号パラメータ変更 dlgPara = new Dialog_入力信号パラメータ変更(0))
            {
                dlgPara.m_InName = m_InName;
                dlgPara.m_OutName = Convert.ToString(dGv2.CurrentRow.Cells["端子名称"].Value);
                dlgPara.m_InMyNo = m_InMyNo;
                dlgPara.m_OutMyNo = Convert.ToUInt32(dGv2.CurrentRow.Cells["MYNO"].Value);
                dlgPara.m_TanDir = Convert.ToInt32(dGv2.CurrentRow.Cells["方向"].Value);
                // The current conditions are copied in as starting values. Cancelling the
                // parameter dialog therefore leaves m_Para unchanged and keeps this form open.
                m_Para.CopyTo(dlgPara.m_Para, 0);
                if (dlgPara.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // On OK, the edited array replaces m_Para and the picked terminal becomes the only
                // entry counted in m_SelTbl.
                m_Para = dlgPara.m_Para;
                m_SelTbl[0] = (int)dlgPara.m_OutMyNo;
                m_ID_Num = 1;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
