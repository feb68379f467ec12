/*
 * Chooses the model and the name for one row of the new or add wizard. Load picks either the
 * controller list or the terminal list and restores the earlier choice. The selection handler
 * keeps the name in step with each model's default name. 次へ checks the name and writes the model,
 * the name and the unit, slot and port defaults into Program.cDef before closing.
 */
using System;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 新規作成・追加作成ウィザードの機種選択 (型名と名称)
    /// OK:次へ, Cancel:戻る, Abort:中止
    /// </summary>
    public partial class Dialog_機種選択 : Form
    {
        #region メンバー変数定義
        private int m_MyNo;         // 登録する行 (0:制御機 新規作成時)
        private string m_KataMei;   // 選択中の型名
        private int m_Mode;         // 新規(1),追加(2)
        private string m_Meisyo;    // 名称
        /// <summary>
        /// Holds the same models in the same order as listBox1, so a list index also indexes this
        /// array.
        /// </summary>
        private Class.Class_IniFile.C_RFIO_BASE[] m_List;   // 一覧の機種
        #endregion

        /// <summary>
        /// _Mode is 1 for a new project and 2 for adding terminals. Row 0 of a new project is the
        /// controller; every other row, and every row of an add, is a terminal.
        /// </summary>
        public Dialog_機種選択(int _MyNo, string _KataMei, int _Mode, string _Meisyo)
        {
            InitializeComponent();
            m_MyNo = _MyNo;
            m_KataMei = _KataMei;
            m_Mode = _Mode;
            m_Meisyo = _Meisyo;
        }

        private void Dialog_機種選択_Load(object sender, EventArgs e)
        {
            try
            {
                // 制御機か端末機の一覧
                if (m_MyNo == 0 && m_Mode == 1)
                {
                    m_List = Program.cIniFile.m_ContList.ToArray();
                    label1.Text = "説明：「新規作成→制御機登録→機種選択」";
                }
                else
                {
                    m_List = Program.cIniFile.m_TermList.ToArray();
                    label1.Text = (m_Mode == 2) ? "説明：「追加作成→端末機登録→機種選択」" : "説明：「新規作成→端末機登録→機種選択」";
                }
                foreach (Class.Class_IniFile.C_RFIO_BASE item in m_List)
                {
                    listBox1.Items.Add(item.EquipName);
                }

                // 最初の行は戻る先が無い
                B_戻る.Visible = (m_MyNo != 0);

                // 前回の型名・名称を選択 (無ければ先頭の機種と既定の名称)
                textBox1.Text = m_Meisyo;
                // The name is written before the selection is set because setting SelectedIndex
                // runs the selection handler. That handler keeps this name only if it is non-empty
                // and differs from every default name.
                int idx = listBox1.Items.IndexOf(m_KataMei);
                // If the earlier model is not in the list, the first entry is used instead. An
                // empty list leaves idx at -1 with 次へ disabled.
                if (idx < 0 && listBox1.Items.Count > 0)
                {
                    idx = 0;
                }
                listBox1.SelectedIndex = idx;
                B_次へ.Enabled = (idx >= 0);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A new model brings its default name, unless a name of its own was typed.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = listBox1.SelectedIndex;
            B_次へ.Enabled = (idx >= 0);
            if (idx < 0)
            {
                return;
            }
            // Example: the box shows model A's default name and the user picks model B, so the box
            // becomes B's default name. A typed name that matches no default name is left as it
            // is.
            if (textBox1.Text == "" || Array.Exists(m_List, x => x.DefaultName == textBox1.Text))
            {
                textBox1.Text = m_List[idx].DefaultName;
            }
        }

        #region 次へボタンクリックEvent
        private void B_次へ_Click(object sender, EventArgs e)
        {
            int kind = 0;
            int iofix = 0;
            string defName = "";

            // 名称は次の装置情報登録では変更できないため、ここで確認する
            if (textBox1.Text == "")
            {
                MessageBox.Show("名称を入力してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Rejects a name already held in column 3 of any other row of m_TrkData. The row being
            // registered (m_MyNo) is skipped, so keeping its own earlier name passes.
            for (int i = 0; i < Program.cDef.m_TrkData.GetLength(0); i++)
            {
                if (i != m_MyNo && Program.cDef.m_TrkData[i, 3] == textBox1.Text)
                {
                    MessageBox.Show("指定された名称は、すでに使用されています。別な名称に変更してください。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // 次へ is enabled only while a model is selected, so SelectedItem is set when this line
            // runs.
            Program.cDef.m_KataMei = listBox1.SelectedItem.ToString();
            Program.cDef.m_Meisyo = textBox1.Text;
            // 型名からユニット数・スロット数・入出力方向の初期値を取得
            Program.cIniFile.GetType(Program.cDef.m_KataMei, ref kind, ref iofix, ref Program.cDef.m_KataNo, ref Program.cDef.m_UnitNum,
                                     ref Program.cDef.m_SlotNum, ref defName, ref Program.cDef.m_IniFileDir);
            // Slot_データ: 全スロット実装 (下位 Unit数×Slot数 ビット)
            Program.cDef.m_PortData = (int)((1L << (Program.cDef.m_UnitNum * Program.cDef.m_SlotNum)) - 1);
            // By now m_PortData has one set bit per unit-slot pair. For example, 2 units with 4
            // slots gives 1L << 8 = 256, and minus one gives 255, which is bits 0 to 7 set.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 戻るボタンクリックEvent
        private void B_戻る_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 中止ボタンクリックEvent
        private void B_中止_Click(object sender, EventArgs e)
        {
            // The question names the new or add flow by m_Mode. Answering No leaves DialogResult
            // unset, so the dialog stays open.
            string m_str = "新規登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
            if (m_Mode == 2)
            {
                m_str = "追加登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
            }
            if (MessageBox.Show(m_str, "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Abort;
            }
        }
        #endregion
    }
}
