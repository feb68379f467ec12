/*
 * Lists the model names of the chosen kind from the ini data, preselects the first one, and
 * disables OK when there are none. On OK it looks up the unit and slot counts for the selected
 * name and builds a mask with every slot marked as fitted.
 */
using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// Master.ini の型名一覧から機種を選ぶ。
    /// 結果: m_name (型名), m_unit_n (Unit数), m_slot_n (Slot数), m_slot_data (Slot_データ 全スロット実装)
    /// </summary>
    public partial class Dialog_型名選択 : Form
    {
        public string m_name = "";
        public int m_unit_n;
        public int m_slot_n;
        public int m_slot_data;

        private int m_Kind;     // 0:制御機, 1:端末機

        public Dialog_型名選択(int _Kind)
        {
            InitializeComponent();
            m_Kind = _Kind;
        }

        private void Dialog_型名選択_Load(object sender, EventArgs e)
        {
            // The buffer is sized to the larger of the two lists so it fits either kind;
            // GetKataName2 fills it and reports how many entries it used in cnt.
            string[] names = new string[Math.Max(Program.cIniFile.m_ContList.Count, Program.cIniFile.m_TermList.Count)];
            int cnt = 0;
            Program.cIniFile.GetKataName2(m_Kind, ref names, ref cnt);
            for (int i = 0; i < cnt; i++)
            {
                listBox1.Items.Add(names[i]);
            }
            if (cnt > 0)
            {
                listBox1.SelectedIndex = 0;
            }
            B_OK.Enabled = (cnt > 0);
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            int kind = 0, iofix = 0, type = 0;
            string defName = "";
            int[] dir = new int[30];

            m_name = listBox1.SelectedItem.ToString();
            // Only the name, unit count and slot count are kept; kind, iofix, type, defName and
            // dir are discarded.
            Program.cIniFile.GetType(m_name, ref kind, ref iofix, ref type, ref m_unit_n, ref m_slot_n, ref defName, ref dir);
            // One bit per slot across all units: 2 units of 4 slots gives (1 << 8) - 1 = 0xFF. The
            // shift is done in 64 bits and then cast to int.
            m_slot_data = (int)((1L << (m_unit_n * m_slot_n)) - 1);
            DialogResult = DialogResult.OK;
        }

        private void B_キャンセル_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
