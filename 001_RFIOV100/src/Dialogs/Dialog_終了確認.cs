/*
 * Asks whether to register another terminal, finish registering, or go back. On load it totals the
 * ports of the terminals already registered and disables the continue button once that total
 * reaches 240. Each button only sets DialogResult, which closes the form when it is shown with
 * ShowDialog and passes the choice back: Yes for continue, No for finish, Cancel for back.
 */
using System;
using System.Windows.Forms;


namespace RFIO_V100.Dialogs
{
    /// <summary>
    /// 端末機器設定の終了確認を表す Form
    /// </summary>
    public partial class Dialog_終了確認 : Form
    {
        /// <summary>
        /// Dialog_終了確認 クラスの新しいインスタンスを初期化
        /// </summary>
        public Dialog_終了確認()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ロード時の処理(Form)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dialog_終了確認_Load(object sender, EventArgs e)
        {
            // ポート数算出用変数
            int iAll = 0;
            int iCnt = 0;

            // --------------------------------------------------------
            //  端末機が一台でも登録されていたら
            // --------------------------------------------------------
            try
            {
                // m_MyNo is used as the count of registered terminals, and the rows of m_TrkData
                // are read from 1 to m_MyNo inclusive; at zero the check is skipped and continue
                // stays enabled.
                if (Program.cDef.m_MyNo != 0)
                {
                    for (int i = 1; i <= Program.cDef.m_MyNo; i++)
                    {
                        // 型式スロットをNum
                        int iSlotStr = Convert.ToInt32(Program.cDef.m_TrkData[i, 8]);
                        // Column 8 holds a slot code that is turned into a slot count, and each
                        // slot adds 8 ports; for example, three terminals with 10 slots each give
                        // 3 × 10 × 8 = 240.
                        int iSlotNum = Program.cMainLib.ConvSlotDataToNum(iSlotStr);

                        // 登録ポート数を算出
                        iCnt += (iSlotNum * 8);
                    }

                    // 登録したポート数が240以上になったら
                    iAll = iCnt;

                    // At 240 or more the label is replaced and only finish and cancel stay usable.
                    if (iAll >= 240)
                    {
                        // 終了検知
                        this.label1.Text = "ポート数の最大は240です。\r\n登録されたポート数が240になりました。\n\r         終了：登録終了\n\rキャンセル：戻る";

                        // 端末登録の継続を不可能に
                        this.B_YES.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // If summing fails, the error is logged and reported, and the dialog still opens
                // with continue enabled.
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// YESボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_YES_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
        /// <summary>
        /// 登録ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_登録_Click(object sender, EventArgs e)
        {
            // The button captioned 終了 answers No.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }
        /// <summary>
        /// CANSELボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CANSEL_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
