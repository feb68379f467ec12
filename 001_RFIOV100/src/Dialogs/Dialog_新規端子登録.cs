/*
 * Shows one device's terminal input/output directions for editing or viewing as one step of a
 * registration sequence, and writes the user's choices back to the shared Program.cDef tables. On
 * Load, the device type read from Program.cDef.m_TrkData sets Program.cDef.m_KataNo. PreSetDisplay
 * then picks one panel: the 40-terminal panel for more than 16 terminals, two 8-terminal panels
 * for 16, or one for 8. The stored direction strings are loaded into the chosen panel controls.
 * Mode, device position and a terminal-option bit choose a row of Setumei_Tab, whose strings
 * become the window title, headings and help text. The Back, Next and Register buttons call
 * SaveDir before closing with No, Yes or Cancel, and the cancel button closes with Abort without
 * saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RFIO_V100.Dialogs
{
    public partial class Dialog_新規端子登録 : Form
    {
        #region 定数定義
        /// <summary>
        /// Full form size for the more-than-16 layout; PictOff restores this size, and
        /// PreSetDisplay overrides it afterwards for the 8- and 16-terminal layouts.
        /// </summary>
        private const int SCR_NOR40_WIDTH_C = 620;         // 通常   Form画面サイズ「Width」
        private const int SCR_NOR40_HIGHT_C = 672;        // 通常   Form画面サイズ「Higth」
        /// <summary>
        /// Wider size used by PictOn to make room for the diagram to the right of panel1; the
        /// height equals the normal height, so only the width grows, from 620 to 971.
        /// </summary>
        private const int SCR_PICT40_WIDTH_C = 971;         // 説明表示画面サイズ「Width」
        private const int SCR_PICT40_HIGHT_C = 672;        // 説明表示画面サイズ「Higth」
        /// <summary>
        /// Form sizes for the 8- and 16-terminal layouts, applied only in PreSetDisplay.
        /// </summary>
        private const int SCR_NOR8_WIDTH_C = 528;         // 通常   Form画面サイズ「Width」
        private const int SCR_NOR8_HIGHT_C = 550;        // 通常   Form画面サイズ「Higth」
        private const int SCR_NOR16_WIDTH_C = 580;         // 通常   Form画面サイズ「Width」
        private const int SCR_NOR16_HIGHT_C = 550;        // 通常   Form画面サイズ「Higth」
        /// <summary>
        /// groupBox1 sizes per layout; the height stays 63 and only the width changes, shrinking
        /// from 562 to 520 to 450 as the layout narrows.
        /// </summary>
        private const int GRPBOX1_SIZE_40_WIDTH_C = 562;   // groupBox1 40端子 サイズ(Width)
        private const int GRPBOX1_SIZE_40_HIGHT_C = 63;    // groupBox1 40端子 サイズ(Hight)
        private const int GRPBOX1_SIZE_16_WIDTH_C = 520;   // groupBox1 16端子 サイズ(Width)
        private const int GRPBOX1_SIZE_16_HIGHT_C = 63;    // groupBox1 16端子 サイズ(Hight)
        private const int GRPBOX1_SIZE_8_WIDTH_C = 450;    // groupBox1 8端子 サイズ(Width)
        private const int GRPBOX1_SIZE_8_HIGHT_C = 63;     // groupBox1 8端子 サイズ(Hight)
        #endregion

        #region メンバー変数定義
        /// <summary>
        /// Row of Program.cDef.m_TrkData and m_TrkDir read on Load; 0 selects the first-device
        /// paths, which hide the count box and ask a Yes/No question in B_次へ_Click.
        /// </summary>
        private int m_Index;       // 機器情報内のどのデータ領域かを示すIndex
        /// <summary>
        /// 0 while the diagram is hidden and 1 while it is shown; button3_Click toggles on it, and
        /// PictOn/PictOff keep it in step with pictureBox1.Visible.
        /// </summary>
        private int m_PicDispFlg;  // 説明図表示ステータス
        /// <summary>
        /// When this is 1 and m_Index is not 0, Load relabels B_次へ as 登録, but the click is still
        /// handled by B_次へ_Click.
        /// </summary>
        private int m_LastFlg;      // 機器最終フラグ
        /// <summary>
        /// Mode 1 shows the count box and the Next buttons; mode 2 shows the Register buttons and
        /// changes the cancel prompt; mode 0 leaves m_DispType at 0.
        /// </summary>
        private int m_Mode;       // 新規(0),登録(1),追加モード(2)
        /// <summary>
        /// Eight rows indexed by m_DispType; only rows 0 to 3, 6 and 7 are ever selected, and rows
        /// 4 and 5 hold empty strings.
        /// </summary>
        private Setumei_St[] Setumei_Tab;   // 字幕・説明書テーブル
        #endregion        
        /// <summary>
        /// Builds the caption table from the static tablText before InitializeComponent and only
        /// stores the arguments; all reading of shared data and all control setup wait for Load.
        /// _Mode defaults to 0.
        /// </summary>
        public Dialog_新規端子登録(int _Index,int _LastFlg,int _Mode=0)
        {
            // 説明書データをテーブル化
            Setumei_Tab = new Setumei_St[]
            {
                new Setumei_St(tablText[10],tablText[11],tablText[12],tablText[14],tablText[0],tablText[13]),
                new Setumei_St(tablText[10],tablText[11],tablText[12],tablText[14],tablText[1],tablText[13]),
                new Setumei_St(tablText[20],tablText[21],tablText[22],tablText[24],tablText[5],tablText[23]),
                new Setumei_St(tablText[20],tablText[21],tablText[22],tablText[24],tablText[6],tablText[23]),
                new Setumei_St(""            ,""            ,""            ,""            ,""           ,""            ),
                new Setumei_St(""            ,""            ,""            ,""            ,""           ,""            ),
                new Setumei_St(tablText[2],tablText[10],tablText[11],tablText[14],tablText[2],tablText[26]),
                new Setumei_St(tablText[7],tablText[20],tablText[21],tablText[24],tablText[7],tablText[27])
               };
            InitializeComponent();
            // メンバ変数の設定
            m_Index       = _Index;
            m_LastFlg     = _LastFlg;
            m_Mode        = _Mode;
        }

        #region Form_LoadクリックEvent
        /// <summary>
        /// Form_LoadクリックEvent
        /// </summary>
        private void Dialog_新規装置登録_Load(object sender, EventArgs e)
        {
            // Bit mask and scratch value; it starts at 1, which the 8-terminal branches rely on
            // because they do not reset it before packing.
            int m_1 = 1;            // 処理用バッファ
            // One entry per terminal for the 40-terminal panel; it has 30 entries, all pre-filled
            // with 1 below.
            int[] m_TrkDir = new int[30]; // 入出力方向取得用バッファ
            int m_KataKidou = 0;
            string m_Kata;
            // Receives option words from GetOption; only element 2, bit 0x2, is examined.
            int[] optbuf = new int[10]; // オプションデータ取得用
            // Set to 1 when the option bit marks the type as a terminal unit; in modes 1 and 2
            // this selects the display-only caption rows 2, 3 and 7.
            int m_Tanmatsuflg;           // 端末機
            // Row of Setumei_Tab; stays 0 unless m_Mode is 1 or 2.
            int m_DispType = 0;          // 画面表示パターン

            try
            {
                m_Tanmatsuflg = 0;
                // 選択中の型式を取得する
                m_Kata = Program.cDef.m_TrkData[m_Index, 2];
                // GetType2 fills Program.cDef.m_KataNo by ref, so it must run before PreSetDisplay
                // and before the branches below, which all switch on m_KataNo (more than 16,
                // exactly 16, exactly 8).
                Program.cIniFile.GetType2(m_Kata, ref m_KataKidou, ref Program.cDef.m_KataNo);
                Program.cIniFile.GetOption(m_Kata, ref optbuf);   // オプション情報を取得
                // 端末機稼動モードの場合は入出力表示のみに変更
                if ((optbuf[2] & 0x2) == 0x2) m_Tanmatsuflg = 1;
                // Picks and sizes the panel and sets the initial Next/Register visibility; the
                // mode checks that follow run afterwards and override some of those settings.
                PreSetDisplay();     // 画面表示の前処理

                // データ追加以外は登録ボタンを非表示
                if ((m_Index == 0) && (m_Mode != 2))
                {
                    // For the first device outside add mode, the Register buttons on panel1 and
                    // panel2 are hidden even if PreSetDisplay showed them; B_登録3 on panel3 keeps
                    // whatever PreSetDisplay set.
                    B_登録.Visible = false;
                    B_登録2.Visible = false;
                }

                // 追加モードの場合の表示
                if (m_Mode == 2)
                {
                    // In add mode, B_登録 is placed at B_次へ's position so panel1 offers Register in
                    // Next's place; on panel2, Next is hidden and Register is shown.
                    B_登録.Location = B_次へ.Location;
                    B_登録.Visible = true;
                    B_次へ2.Visible = false;
                    B_登録2.Visible = true;
                    // 誤動作防止の為戻るボタンにフォーカスを移動しておく
                    B_戻る.Focus();
                }

                // 新規モード以外は登録数非表示                
                if (m_Mode == 1)
                {
                    // Re-applied here because PreSetDisplay's 8-terminal branch forces B_登録2
                    // visible in every mode.
                    B_次へ2.Visible = true;
                    B_登録2.Visible = false;

                    textBox3.Visible = true;
                    label3.Visible = true;
                    // 新規作成の場合の処理
                    if (Program.cDef.m_MyNo == 0)
                    {
                        // An m_MyNo of 0 is displayed as 1, so the count box reads 1 for both
                        // m_MyNo 0 and m_MyNo 1.
                        textBox3.Text = (Program.cDef.m_MyNo + 1).ToString();    // 最初の機器名称を設定
                    }
                    // 排他存在場合の処理
                    else
                    {
                        textBox3.Text = Program.cDef.m_MyNo.ToString();        // 当該機器が何番目か設定
                    }
                }
                // 新規作成以外の場合のテキスト表示
                else
                {
                    // In modes 0 and 2 the count box and its label are hidden; for m_Index 0 they
                    // are hidden again further down, whatever the mode.
                    textBox3.Visible = false;
                    label3.Visible = false;
                    B_キャンセル.Text = "中止";
                    B_キャンセル2.Text = "中止";
                }

                // 入出力方向バッファ初期化
                for (int i = 0; i < 30; i++)
                {
                    // Entries past m_SlotTotal are never overwritten, so they keep the value 1.
                    m_TrkDir[i] = 1;
                }

                // 説明図を表示するためのpictureBoxの表示モードを指定
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                // 説明図を設定
                pictureBox1.Image = Properties.Resources.Edit2_IMG_0011;

                // 名称
                textBox1.Text = Program.cDef.m_TrkData[m_Index, 3];
                // 型名
                textBox2.Text = Program.cDef.m_TrkData[m_Index, 2];

                // The m_Index 0 branch and the other branch load the panels the same way; they
                // differ only in hiding the count box here and in the m_LastFlg relabel in the
                // other branch.
                if (m_Index == 0)
                {
                    label3.Visible = false;        // 登録数非表示
                    textBox3.Visible = false;      // 登録数非表示

                    // 機器内のデータ内容照会
                    uint m_KataCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 8]);
                    // Columns 6, 7 and 8 of the device row are parsed as unsigned numbers;
                    // non-numeric text throws and ends Load in the catch block.
                    uint m_KidouCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 6]);
                    uint m_DispCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 7]);
                    // The slot total bounds the 40-terminal loop and is passed to the panel; the
                    // local buffer holds 30 entries.
                    uint m_SlotTotal = Program.cMainLib.FEVent_GetSlotTotal(m_KidouCode, m_DispCode, m_KataCode); // スロット総数取得

                    if (Program.cDef.m_KataNo > 16)
                    {
                        // 現在の表示内容を反映
                        uC_40_Panel_1.SetEnable((int)m_SlotTotal);
                        for (int i = 0; i < m_SlotTotal; i++)
                        {
                            // Each stored string is parsed as an integer, and any nonzero value
                            // collapses to 1; for example "0" gives 0, while "1" and "2" both give
                            // 1.
                            m_1 = Convert.ToInt32(Program.cDef.m_TrkDir[m_Index, i]);
                            if (m_1 != 0)
                            {
                                m_1 = 1;
                            }
                            m_TrkDir[i] = m_1;
                        }
                        uC_40_Panel_1.SetStatus(0, (int)m_SlotTotal, m_TrkDir);
                    }
                    else if (Program.cDef.m_KataNo == 16)
                    {
                        int m_TempBuf;

                        // Packs entries 0 to 7 into a bit mask for uC_8_Panel_2, with terminal i
                        // at bit i; only the exact string "1" sets a bit, so "1","0","1" followed
                        // by "0"s gives 0b101 = 5.
                        m_TempBuf = 0;
                        m_1 = 1;
                        for (int i = 0; i < 8; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_2.SetStatus(m_TempBuf);

                        // m_1 is reset to 1 so that entries 8 to 15 land in bits 0 to 7 of
                        // uC_8_Panel_3's mask.
                        m_TempBuf = 0;
                        m_1 = 1;
                        for (int i = 8; i < 16; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_3.SetStatus(m_TempBuf);
                    }
                    else if (Program.cDef.m_KataNo == 8)
                    {
                        int m_TempBuf;
                        m_TempBuf = 0;

                        // Same packing for the single 8-terminal panel, using m_1, which is still
                        // 1 from its declaration.
                        for (int i = 0; i < 8; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_1.SetStatus(m_TempBuf);
                    }
                    else
                    {
                        // Any other m_KataNo is rejected; setting DialogResult during Load closes
                        // the modal dialog with Cancel, and nothing is saved.
                        MessageBox.Show("指定された型式はサポートされていません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
                else
                {
                    // Same decoding as the m_Index 0 branch: numeric columns, slot total, then
                    // per-layout packing.
                    uint m_KataCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 8]);
                    uint m_KidouCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 6]);
                    uint m_DispCode = Convert.ToUInt32(Program.cDef.m_TrkData[m_Index, 7]);
                    uint m_SlotTotal = Program.cMainLib.FEVent_GetSlotTotal(m_KidouCode, m_DispCode, m_KataCode);    // スロット総数取得

                    if (Program.cDef.m_KataNo > 16)
                    {
                        // 現在の表示内容を反映
                        uC_40_Panel_1.SetEnable((int)m_SlotTotal);
                        for (int i = 0; i < m_SlotTotal; i++)
                        {
                            m_1 = Convert.ToInt32(Program.cDef.m_TrkDir[m_Index, i]);
                            if (m_1 != 0)
                            {
                                m_1 = 1;
                            }
                            m_TrkDir[i] = m_1;
                        }
                        uC_40_Panel_1.SetStatus(0, (int)m_SlotTotal, m_TrkDir);
                    }
                    else if (Program.cDef.m_KataNo == 16)
                    {
                        int m_TempBuf;

                        m_TempBuf = 0;
                        m_1 = 1;
                        for (int i = 0; i < 8; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_2.SetStatus(m_TempBuf);

                        m_TempBuf = 0;
                        m_1 = 1;
                        for (int i = 8; i < 16; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_3.SetStatus(m_TempBuf);
                    }
                    else if (Program.cDef.m_KataNo == 8)
                    {
                        int m_TempBuf;
                        m_TempBuf = 0;

                        for (int i = 0; i < 8; i++)
                        {
                            if (Program.cDef.m_TrkDir[m_Index, i] == "1")
                            {
                                m_TempBuf = m_TempBuf | m_1;
                            }
                            m_1 = m_1 << 1;
                        }
                        uC_8_Panel_1.SetStatus(m_TempBuf);
                    }
                    else
                    {
                        MessageBox.Show("指定された型式はサポートされていません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.Cancel;
                        return;
                    }

                    // 一番最後の次へを登録に変更
                    if (m_LastFlg == 1)
                    {
                        // Only the caption changes; B_次へ_Click still decides the result.
                        B_次へ.Text = "登録";
                    }
                }

                #region 画面表示パターン
                // In mode 1 the row depends on position and terminal flag: the first device gets 0
                // or 2 and later devices get 1 or 3; mode 2 gets 6 or 7; mode 0 keeps 0.
                if (m_Mode == 1)
                {
                    if (m_Index == 0)
                    {
                        if (m_Tanmatsuflg == 0)
                        {
                            m_DispType = 0;       // 制御機新規登録のパターン
                        }
                        else
                        {
                            m_DispType = 2;       // 端末機新規登録のパターン
                        }
                    }
                    else
                    {
                        if (m_Tanmatsuflg == 0)
                        {
                            m_DispType = 1;       // 継続配置のパターン
                        }
                        else
                        {
                            m_DispType = 3;       // 継続配置のパターン
                        }
                    }
                }
                else if (m_Mode == 2)
                {
                    if (m_Tanmatsuflg == 0)
                    {
                        m_DispType = 6;       // 膨張配置のパターン
                    }
                    else
                    {
                        m_DispType = 7;       // 膨張配置のパターン
                    }
                }
                #endregion

                // ここから動的な説明文を作成対応
                this.Text = Setumei_Tab[m_DispType].m_t1_str;
                label5.Text = Setumei_Tab[m_DispType].m_t2_str;

                // Captions go to whichever panel is visible; label7 gets that panel's text plus
                // the row's supplement, so with one panel visible it is written once.
                if ((panel1.Visible) == true)
                {
                    label2.Text = Setumei_Tab[m_DispType].m_t3_str;
                    label7.Text = Setumei_Tab[m_DispType].m_t3_str + Setumei_Tab[m_DispType].m_st2_str;
                }

                if ((panel2.Visible) == true)
                {
                    label6.Text = Setumei_Tab[m_DispType].m_t4_str;
                    label7.Text = Setumei_Tab[m_DispType].m_t4_str + Setumei_Tab[m_DispType].m_st2_str;
                }
                if ((panel3.Visible) == true)
                {
                    // panel3 shows the same t4 text as panel2, in its own label8.
                    label8.Text = Setumei_Tab[m_DispType].m_t4_str;
                    label7.Text = Setumei_Tab[m_DispType].m_t4_str + Setumei_Tab[m_DispType].m_st2_str;
                }
                // 説明文をグループボックスに反映
                groupBox1.Text = Setumei_Tab[m_DispType].m_st1_str;


                // 端末用設定に切り替え
                int[] myoptbuf = new int[10];
                // Reads the options again for the type shown in textBox2, which holds the same
                // m_TrkData column 2 as m_Kata.
                Program.cIniFile.GetOption(textBox2.Text, ref myoptbuf);   // オプション情報を取得
                // 端末機稼動モードの場合は入出力表示のみに変更
                if ((myoptbuf[2] & 0x2) == 0x2)
                {
                    // 表示専用に変更
                    uC_40_Panel_1.Enabled = false;
                    // For terminal-type devices all direction controls are disabled, so the panels
                    // only display the loaded directions.
                    uC_8_Panel_1.Enabled = false;
                    uC_8_Panel_2.Enabled = false;
                    uC_8_Panel_3.Enabled = false;
                }
                else
                {

                    // 通常モードに変更
                    uC_40_Panel_1.Enabled = true;
                    uC_8_Panel_1.Enabled = true;
                    uC_8_Panel_2.Enabled = true;
                    uC_8_Panel_3.Enabled = true;
                }
            }
            // 例外検知
            catch (Exception err)
            {
                // The error is logged and reported, but the dialog stays open with whatever was
                // set before the throw.
                Program.cDebugTools.OutputError(err.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// 現在のUIの状態を反映
        /// </summary>
        private void SaveDir()
        {
            int[] m_TrkDir = new int[30];
            int m_1;
            // Writes go to the row given by Program.cDef.m_MyNo at call time, not to the row
            // indexed by m_Index.
            int m_NowMyNumber;

            m_1 = 1;

            try
            {
                // 現在閲覧中のイニシャライズステーションを取得する。
                m_NowMyNumber = Program.cDef.m_MyNo;

                // 機器のMax Slot数が16より大きい場合
                if (Program.cDef.m_KataNo > 16)
                {
                    // Copies the panel state and stores all 30 entries as decimal strings,
                    // including entries past the slot total.
                    uC_40_Panel_1.GetStatus(ref m_TrkDir);
                    for (int i = 0; i < 30; i++)
                    {
                        Program.cDef.m_TrkDir[m_NowMyNumber, i] = (m_TrkDir[i].ToString());
                    }
                }
                // 機器のMax SLot数が16の場合
                else if (Program.cDef.m_KataNo == 16)
                {
                    int m_SlotBuf = 0;

                    // Unpacks bit i of uC_8_Panel_2 into entry i as "1" or "0", reversing Load's
                    // packing; uC_8_Panel_3 supplies entries 8 to 15.
                    uC_8_Panel_2.GetStatus(ref m_SlotBuf);
                    m_1 = 1;
                    for (int i = 0; i < 8; i++)
                    {
                        if ((m_SlotBuf & m_1) != 0)
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "1";
                        }
                        else
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "0";
                        }
                        m_1 = m_1 << 1;
                    }

                    // The same buffer is reused, and m_1 is reset so that bit 0 maps to entry 8.
                    uC_8_Panel_3.GetStatus(ref m_SlotBuf);
                    m_1 = 1;
                    for (int i = 8; i < 16; i++)
                    {
                        if ((m_SlotBuf & m_1) != 0)
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "1";
                        }
                        else
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "0";
                        }
                        m_1 = m_1 << 1;
                    }
                }
                // 機器のMax SLot数が最大8端子の場合 
                else if (Program.cDef.m_KataNo == 8)
                {
                    // m_1 is still 1 from its initialization, so bit i maps to entry i for 0 to 7;
                    // other m_KataNo values write nothing.
                    int m_SlotBuf = 0;

                    uC_8_Panel_1.GetStatus(ref m_SlotBuf);
                    for (int i = 0; i < 8; i++)
                    {
                        if ((m_SlotBuf & m_1) != 0)
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "1";
                        }
                        else
                        {
                            Program.cDef.m_TrkDir[m_NowMyNumber, i] = "0";
                        }
                        m_1 = m_1 << 1;
                    }
                }
            }
            catch (Exception err)
            {
                Program.cDebugTools.OutputError(err.Message);
                // Because the exception is caught here, the button handlers still set their
                // DialogResult after SaveDir returns.
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 画面表示Modeに従い所定のSizeに設定
        /// <summary>
        /// 画面表示Modeに従い所定のSizeに設定
        /// </summary>
        public void PreSetDisplay()
        {
            // 説明図を隠す
            PictOff();

            // 機器のMaxSlot数が16より大きい場合
            if (Program.cDef.m_KataNo > 16)
            {
                // PictOff has already reset the form size; this layout moves panel1 to (21,166)
                // and hides the other two panels.
                panel1.Location = new System.Drawing.Point(21, 166);
                panel1.Visible = true;
                this.Size = new System.Drawing.Size(SCR_NOR40_WIDTH_C, SCR_NOR40_HIGHT_C);
                groupBox1.Size = new Size(GRPBOX1_SIZE_40_WIDTH_C, GRPBOX1_SIZE_40_HIGHT_C);
                panel2.Visible = false;
                panel3.Visible = false;

                // Add mode focuses Back instead of Next, so Register, which Load moves to Next's
                // position, is not the default target.
                if (m_Mode == 2)
                {
                    // 戻るボタンにフォーカスを移動
                    B_戻る.Focus();
                }
                else
                {
                    // 次へボタンにフォーカスを移動
                    B_次へ.Focus();
                }
                return;
            }

            // 機器のMaxSlot数が16の場合
            if (Program.cDef.m_KataNo == 16)
            {
                // Mode 1 shows Next and hides Register on panel3; modes 0 and 2 do the opposite.
                if (m_Mode == 1)
                {
                    B_次へ3.Visible = true;
                    B_登録3.Visible = false;
                }
                else
                {
                    B_次へ3.Visible = false;
                    B_登録3.Visible = true;
                }
                panel3.Location = new System.Drawing.Point(21, 166);
                panel3.Visible = true;
                this.Size = new System.Drawing.Size(SCR_NOR16_WIDTH_C, SCR_NOR16_HIGHT_C);
                groupBox1.Size = new Size(GRPBOX1_SIZE_16_WIDTH_C, GRPBOX1_SIZE_16_HIGHT_C);
                // 次へボタンにフォーカスを移動
                B_次へ3.Focus();
                panel1.Visible = false;
                panel2.Visible = false;
                // groupBox1 moves up to (33,430) to fit the shorter 550-high form.
                groupBox1.Location = new System.Drawing.Point(33, 430);
                return;
            }

            // 機器のMax Slot数が8の場合
            if (Program.cDef.m_KataNo == 8)
            {
                // Same mode rule as the 16-terminal branch, but B_登録2 is forced visible afterwards
                // in every mode; if m_KataNo matches none of the three cases, only PictOff's
                // changes apply.
                if (m_Mode == 1)
                {
                    B_次へ2.Visible = true;
                    B_登録2.Visible = false;
                }
                else
                {
                    B_次へ2.Visible = false;
                    B_登録2.Visible = true;
                }
                panel2.Location = new System.Drawing.Point(21, 166);
                panel2.Visible = true;
                B_登録2.Visible = true;     // 表示切り替え後に追加
                this.Size = new System.Drawing.Size(SCR_NOR8_WIDTH_C, SCR_NOR8_HIGHT_C);
                groupBox1.Size = new Size(GRPBOX1_SIZE_8_WIDTH_C, GRPBOX1_SIZE_8_HIGHT_C);
                // 次へボタンにフォーカスを移動
                B_次へ2.Focus();
                panel1.Visible = false;
                panel3.Visible = false;
                groupBox1.Location = new System.Drawing.Point(33, 430);
            }
        }
        #endregion

        #region 問い合わせボタンクリックEvent
        /// <summary>
        /// Asks for confirmation; Yes closes the dialog with Abort and No leaves it open, and
        /// nothing is saved on either path.
        /// </summary>
        private void B_キャンセル_Click(object sender, EventArgs e)
        {
            string m_str;
            DialogResult m_Answer;


            m_str = "新規登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
            if (m_Mode == 2)
            {
                // Add mode asks about cancelling the addition instead of the new registration.
                m_str = "追加登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
            }

            m_Answer = MessageBox.Show(m_str, "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (m_Answer == DialogResult.Yes)
            {
                DialogResult = DialogResult.Abort;
                return;
            }
        }
        #endregion

        #region 戻るボタンクリックEvent
        /// <summary>
        /// Saves the current directions, then closes the dialog with No.
        /// </summary>
        private void B_戻る_Click(object sender, EventArgs e)
        {
            SaveDir();
            this.DialogResult = DialogResult.No;
        }
        #endregion

        #region 次へボタンクリックEvent
        /// <summary>
        /// Saves first and then confirms; for the first device, a Yes/No prompt decides whether the
        /// dialog closes with Yes or stays open with the directions already saved.
        /// </summary>
        private void B_次へ_Click(object sender, EventArgs e)
        {
            SaveDir();

            // 次へボタンの表示が変わるので登録機能追加する。
            if (m_Index == 0)
            {
                string str = "端末機の登録をおこないます。\r\nはい　：継続\n\rいいえ：戻る";

                DialogResult ans = MessageBox.Show(str, "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                switch (ans)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        return;
                }
            }
            else
            {
                // 確認メッセージ表示
                Dialog_終了確認 form;
                DialogResult result;
                // For later devices, Dialog_終了確認 decides: No saves again and closes with Cancel,
                // the same result as B_登録_Click, while Cancel keeps this dialog open.
                form = new Dialog_終了確認();
                result = form.ShowDialog();
                switch (result)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        SaveDir();        // 入力方向情報をセーブ
                        DialogResult = DialogResult.Cancel;
                        return;
                    case DialogResult.Cancel:
                        return;
                }
            }
            // Reached on Yes and on any result the switch above does not handle.
            this.DialogResult = DialogResult.Yes;
        }
        #endregion

        #region 登録ボタンクリックEvent
        /// <summary>
        /// 登録ボタンクック時のEvent
        /// </summary>
        private void B_登録_Click(object sender, EventArgs e)
        {
            // Shared by B_登録, B_登録2 and B_登録3; saves and closes the dialog with Cancel.
            SaveDir();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 説明文表示制御
        /// <summary>
        /// Clicking the diagram hides it and restores the normal form size.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            PictOff();
        }

        /// <summary>
        /// Toggles the diagram; button3 sits on panel1, so this only runs in the more-than-16
        /// layout.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (m_PicDispFlg == 0)
            {
                PictOn();
                return;
            }
            PictOff();
        }

        /// <summary>
        /// 説明図表示Page化
        /// </summary>
        private void PictOn()
        {
            // Widens the form and moves the picture from its designer position down to (595,239),
            // beside panel1.
            this.Size = new System.Drawing.Size(SCR_PICT40_WIDTH_C, SCR_PICT40_HIGHT_C);
            pictureBox1.Location = new System.Drawing.Point(595, 239);
            pictureBox1.Visible = true;
            m_PicDispFlg = 1; // 説明図表示Flag ON
        }

        /// <summary>
        /// 説明図非表示
        /// </summary>
        private void PictOff()
        {
            // Restores the more-than-16 size whatever the active layout; PreSetDisplay calls this
            // first and then applies its own size.
            this.Size = new System.Drawing.Size(SCR_NOR40_WIDTH_C, SCR_NOR40_HIGHT_C);
            pictureBox1.Visible = false;
            m_PicDispFlg = 0; // 説明図表示Flag OFF
        }
        #endregion

        private void label5_Click(object sender, EventArgs e)
        {

        }

        #region タイトル・説明書データ泣き分けのために使用
        /// <summary>
        /// Six caption strings for one display pattern; Load uses t1 for the window title, t2 for
        /// label5, t3 for label2, t4 for label6 or label8, st1 for groupBox1, and st2 as a suffix
        /// to label7.
        /// </summary>
        private struct Setumei_St
        {
            public string m_t1_str;     // タイトル1
            public string m_t2_str;     // タイトル2
            public string m_t3_str;     // 説明文1
            public string m_t4_str;     // 説明文2
            public string m_st1_str;    // 説明書
            public string m_st2_str;    // 説明書補足
            /// <summary>
            /// A struct constructor must assign every field, so all six strings are set here.
            /// </summary>
            public Setumei_St(string _t1_str, string _t2_str, string _t3_str, string _t4_str, string _st1_str, string _st2_str)
            {
                m_t1_str = _t1_str;
                m_t2_str = _t2_str;
                m_t3_str = _t3_str;
                m_t4_str = _t4_str;
                m_st1_str = _st1_str;
                m_st2_str = _st2_str;
            }
        };

        // 字幕・説明書用データテーブル
        private static readonly string[] tablText =
        {
            // LavelText用 (index:0,1)
            "説明：「新規作成→制御機登録→機器情報設定→端子入出力方向編集」",
            "説明：「新規作成→端末機登録→機器情報設定→端子入出力方向編集」",
            "説明：「追加作成→端末機登録→機器情報設定→端子入出力方向編集」",
            "",
            "",
            "説明：「新規作成→制御機登録→機器情報設定→端子入出力方向表示」",
            "説明：「新規作成→端末機登録→機器情報設定→端子入出力方向表示」",
            "説明：「追加作成→端末機登録→機器情報設定→端子入出力方向表示」",
            "",
            "",
            "端子入出力方向編集",
            "端子入出力方向編集",
            "スロット（Slot 8端子)毎の入出力情報",
            "：◎をクリックして入出力方向を切り替えします。\n\r                                                           確認または編集後は次へをクリック",
            "端子毎の入出力情報",
            "",
            "",
            "",
            "",
            "",
            "端子入出力方向表示",
            "端子入出力方向表示",
            "スロット（Slot 8端子)毎の入出力表示",
            "：入力/出力の方向が表示されます。\n\r                                確認後は次へをクリック",
            "端子毎の入出力表示",
            "",
            "：◎をクリックして入出力方向を切り替えします。\n\r                                                           確認または編集後は登録をクリック",
            "：入力/出力の方向が表示されます。\n\r                                確認後は登録をクリック",
        };
        #endregion
    }
}
