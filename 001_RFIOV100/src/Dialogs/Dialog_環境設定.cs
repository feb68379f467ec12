/*
 * Edits one device row of a grid owned by the caller. Load copies that row's columns into the
 * public m_ fields, picks a slot type (8, 16, 24/32/40 or 80), and arranges panels and buttons by
 * the button mode m_BtnCap and the view pattern m_SelPtn; SetData then pushes the fields into the
 * controls. The slot type kept in m_type chooses which SetData, ReStoreData, ConvComboData and
 * calSlotNum variant runs. m_SlotBitAssign stores each unit's slot count as a run of low set bits:
 * five bits per unit for the 24–40 types and ten for type 80. Picking a port total in CB_TOTAL
 * makes calSlotNum spread it over the read-only per-unit boxes textBox41 to textBox46. On save,
 * DataSave checks the 240-port ceiling and name uniqueness, ReStoreData validates the name and hex
 * IDs and repacks the unit counts, and every column that differs is written back into the grid row
 * with m_ChgFlag raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DexterControlLibrary;

namespace RFIO_V100.Dialogs
{
    public partial class Dialog_環境設定 : Form
    {
        /// <summary>
        /// DataSave sets this to 1 whenever any grid column of the edited row differs from the
        /// dialog value; nothing in this class sets it back to 0.
        /// </summary>
        public int m_ChgFlag;

        /// <summary>
        /// Model name read from the 型名 column. SetData shows it in textBox1, and it is the key
        /// passed to the Program.cIniFile type and option lookups.
        /// </summary>
        public string m_Katamei;

        /// <summary>
        /// Device name, loaded from the 名称 column and replaced by text2 on save, which refuses an
        /// empty value.
        /// </summary>
        public string m_Meisyo;

        /// <summary>
        /// Wireless ID made of four dash-separated parts. SetData splits it into text3 to text6 for
        /// display, and ReStoreData rejoins those boxes on save; the constructor default is
        /// ff-ff-ff-ff.
        /// </summary>
        public string m_Ch1Id;

        /// <summary>
        /// Second wireless ID, handled like m_Ch1Id but through text7 to text10, which option 4 can
        /// hide.
        /// </summary>
        public string m_Ch2Id;

        /// <summary>
        /// Packed slot layout. For the 24–40 types it holds six 5-bit fields at shifts 0, 5, 10,
        /// 15, 20 and 25; for type 80 it holds three 10-bit fields at 0, 10 and 20. Each field has
        /// as many low set bits as that unit has 8-port slots. Types 8 and 16 save the fixed values
        /// 0x01 and 0x03.
        /// </summary>
        public int m_SlotBitAssign;

        /// <summary>
        /// Device kind. 127 selects radio1, 128 selects radio3, and any other value selects radio2
        /// with the number echoed in text17.
        /// </summary>
        public int m_Syubetu;

        /// <summary>
        /// Output power 0 to 3, mapped one-to-one onto radio4 to radio7 both when loading and when
        /// saving.
        /// </summary>
        public int m_OutPower;

        /// <summary>
        /// Channel number shown and edited through combo1. It is saved via Convert.ToUInt16, so the
        /// text must be a non-negative number.
        /// </summary>
        public int m_Ch1ChNo;

        /// <summary>
        /// Second channel number, handled through combo2 like m_Ch1ChNo.
        /// </summary>
        public int m_Ch2ChNo;

        /// <summary>
        /// Destination value for CH0, edited through combo3, whose designer list holds 0 and 1.
        /// </summary>
        public int m_Ch1Aite;

        /// <summary>
        /// Destination value for CH1, edited through combo4.
        /// </summary>
        public int m_Ch2Aite;

        /// <summary>
        /// Relay flag. 0 checks radio8 and any other value checks radio9; saving yields only 0 or
        /// 1.
        /// </summary>
        public int m_Cyukei;

        /// <summary>
        /// First relay ID: four dash-joined parts edited in text18 to text21. It is validated on
        /// every save, even when no relay is chosen.
        /// </summary>
        public string m_Ch1CyukeiId;

        /// <summary>
        /// Second relay ID, edited through text22 to text25.
        /// </summary>
        public string m_Ch2CyukeiId;

        /// <summary>
        /// Per-grid-row value with 32 entries. Load fills it only when m_Kind is 0, and SlotMaxChk
        /// sums it against the 30-slot limit.
        /// </summary>
        public int[] m_SlotNum;

        //2014.07.04
        public int m_SlotNo;

        /// <summary>
        /// Row number from the MYNO column. When a device is switched to radio2 from kind 127 or
        /// 128, its kind becomes m_MyNo - 1.
        /// </summary>
        public int m_MyNo;


        /// <summary>
        /// Index of the grid row this dialog reads and writes. It is also the row skipped by the
        /// duplicate-name scan in EDIT mode.
        /// </summary>
        public int m_C_row;

        //2014.07.22
        private int m_SelPtn;

        //2014.08.01
        private int m_SlotTemp;

        /// <summary>
        /// Copy of the loaded name taken in SetData. Both branches there show the same value in
        /// text2.
        /// </summary>
        private string m_SaveMeisyo;

        /// <summary>
        /// The caller's grid, held by reference: DataSave writes edited values straight into its
        /// row m_C_row.
        /// </summary>
        private DataGridView m_Dgv;

        /// <summary>
        /// Kinds 0 and 1 read and write the same named columns. Kind 0 also fills m_SlotNum.
        /// MeisyouChk compares names in cell 2 for kind 0 and in cell 3 otherwise.
        /// </summary>
        private int m_Kind;

        /// <summary>
        /// Slot type chosen in Load. It selects the ReStoreData, ConvComboData and calSlotNum
        /// variants.
        /// </summary>
        private int m_type;

        //2014.09.01
        private int m_BtnCap;

        /// <summary>
        /// Option array. SetData40 fills it from the ini file when GetType2 succeeds, and
        /// calSlotNum40 reads its Ainol entry to choose how a total is split.
        /// </summary>
        private int[] Opt;

        //2015.06.01

        private struct Setumei_St
        {
            /// <summary>
            /// Caption for groupBox2; the three following strings belong to label23, label24 and
            /// label25 in that order.
            /// </summary>
            public string m_rgpb2_str;
            public string m_label23_str;
            public string m_label24_str;
            public string m_label25_str;

            /// <summary>
            /// Stores the four captions in declaration order.
            /// </summary>
            public Setumei_St(string _str1, string _str2, string _str3, string _str4)
            {
                m_rgpb2_str = _str1;
                m_label23_str = _str2;
                m_label24_str = _str3;
                m_label25_str = _str4;
            }
        }

        /// <summary>
        /// Caption and help strings indexed by position. Entries 0–3 are the group captions used
        /// for kind 127 and entries 10–13 those for other kinds. Entries 20–22 are help lines for
        /// editable fields and 24–26 are help lines for view-only fields. The single-space entries
        /// only fill the index gaps. Setumei_Tab picks from this array by index.
        /// </summary>
        private static readonly string[] grpb2Text =
        {
            " 説明：「制御装置情報登録」",				//0
            " 説明：「制御装置情報登録・データ表示」",	//1
            " 説明：「新規作成→制御機登録→装置情報登録」",		//2
            " 説明：「追加作成→端末機登録→装置情報登録」",		//3
            " ",
            " ",
            " ",
            " ",
            " ",
            " ",
            " 説明：「端末装置情報登録」",               //10
            " 説明：「端末装置情報登録・データ表示」",    //11
            " 説明：「新規作成→端末登録→装置情報登録」",    //12
            " 説明：「追加作成→端末機登録→装置情報登録」",    //13　
            " ",
            " ",
            " ",
            " ",
            " ",
            " ",
            "無線設定－出力：電波出力を選択します。",              //20
            "無線設定－デバイスID：無線IDを設定します。",          //21
            "端子総数：入出力端子総数を設定します。",             //22
            " ",
            "無線設定－出力：設定値表示。",              //24
            "無線設定－デバイスID：無線ID設定値表示。",          //25
            "端子総数：入出力端子総数を表示。",             //26

        };

        //2015.06.22
        Setumei_St[] Setumei_Tab = new Setumei_St[]
            {
                new Setumei_St(grpb2Text[0],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //0
                new Setumei_St(grpb2Text[1],grpb2Text[24],grpb2Text[25],grpb2Text[26]),            //1
                new Setumei_St(grpb2Text[2],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //2
                new Setumei_St(grpb2Text[3],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //3
                new Setumei_St(grpb2Text[10],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //4
                new Setumei_St(grpb2Text[11],grpb2Text[24],grpb2Text[25],grpb2Text[26]),            //5
                new Setumei_St(grpb2Text[12],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //6
                new Setumei_St(grpb2Text[13],grpb2Text[20],grpb2Text[21],grpb2Text[22]),            //7
                
             };

        /// <summary>
        /// A _SelPtn of 0 leaves the inputs editable; any other value makes SetData lock them.
        /// _Kind selects how grid rows are read, _C_row is the row to edit, and _BtnCap is compared
        /// against Program.ButtonCap to choose the button mode. No control is filled until Load
        /// runs.
        /// </summary>
        public Dialog_環境設定(string meisyo, int _SelPtn, ref DataGridView _Dgv, int _Kind, int _C_row, int _BtnCap)
        {
            // These defaults stay when m_Kind is neither 0 nor 1, because Load then reads no row
            // fields.
            m_Katamei = "DUMMY";
            m_Meisyo = "DUMMY";
            m_Ch1Id = "ff-ff-ff-ff";
            m_Ch2Id = "ff-ff-ff-ff";
            m_Ch1CyukeiId = "ff-ff-ff-ff";
            m_Ch2CyukeiId = "ff-ff-ff-ff";
            // One entry per grid row, up to 32 rows.
            m_SlotNum = new int[32];

            // Default row number, replaced from the MYNO column in Load for kinds 0 and 1.
            m_MyNo = 1;
            // Ten option entries, filled only by SetData40.
            Opt = new int[10];

            // InitializeComponent creates the controls and wires their handlers; the arguments
            // below are stored afterwards.
            InitializeComponent();

            //2014.09.17
            Icon = Program.Icon_PropertyIcon;

            m_SelPtn = _SelPtn;
            // The reference itself is kept, so later writes in DataSave land in the caller's grid.
            m_Dgv = _Dgv;
            m_Kind = _Kind;
            m_C_row = _C_row;
            m_BtnCap = _BtnCap;
        }

        /// <summary>
        /// Runs once when the form loads, in this order: read grid data, determine the slot type,
        /// lay out controls for the button mode, fill controls through SetData, set captions by
        /// device kind, then apply ini options. Any exception stops the remaining steps and shows
        /// one generic error, leaving the dialog in whatever state it had reached.
        /// </summary>
        private void Dialog_環境設定_Load(object sender, EventArgs e)
        {
            //2014.09.24
            string[] katamei = new string[30];
            int indx = 0;

            // Sl_type ends up holding the slot type used for layout and for SetData; Unit and Slot
            // hold the grid's Unit数 and Slot数 values.
            int Sl_type = 0, Unit = 0, Slot = 0;
            int[] Slot_type=new int[30];

            try
            {
                // The designer builds these combos in Simple style; switching to DropDownList
                // limits input to the listed values.
                CB_TOTAL.DropDownStyle = ComboBoxStyle.DropDownList;

                combo1.DropDownStyle = ComboBoxStyle.DropDownList;
                combo2.DropDownStyle = ComboBoxStyle.DropDownList;

                // The edited row doubles as the index that SlotMaxChk overwrites in m_SlotNum.
                m_SlotNo = m_C_row;                                             //2014.07.02

                //2014.07.02
                int i;
                // For kind 0, every grid row's slot data is collected first, so m_SlotNum covers
                // the whole grid and not just the edited row.
                if (m_Kind == 0)
                {
                    for (i = 0; i < 32; i++)
                    {
                        // Cleared so entries past the grid's row count stay 0 when SlotMaxChk sums
                        // them.
                        m_SlotNum[i] = 0;
                    }

                    for (i = 0; i < m_Dgv.RowCount; i++)
                    {
                        // Column 7 by position is passed through
                        // Program.cMainLib.ConvSlotDataToNum, and the result is stored for that
                        // row.
                        int w_Slotdata = Convert.ToInt32(m_Dgv[7, i].Value);
                        int w_Slotport = Program.cMainLib.ConvSlotDataToNum(w_Slotdata);
                        m_SlotNum[i] = w_Slotport;
                    }
                }

                // Kinds 0 and 1 read the identical set of named columns.
                if (m_Kind == 0)
                {
                    // Each cell object goes through Convert, so a null cell becomes an empty
                    // string or 0.
                    m_Katamei = Convert.ToString(m_Dgv["型名", m_C_row].Value);
                    m_Meisyo = Convert.ToString(m_Dgv["名称", m_C_row].Value);
                    m_Ch1Id = Convert.ToString(m_Dgv["無線ID_1CH", m_C_row].Value);
                    m_Ch2Id = Convert.ToString(m_Dgv["無線ID_2CH", m_C_row].Value);
                    m_SlotBitAssign = Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value);
                    m_Syubetu = Convert.ToInt32(m_Dgv["種別", m_C_row].Value);
                    m_OutPower = Convert.ToInt32(m_Dgv["送信出力", m_C_row].Value);
                    m_Ch1ChNo = Convert.ToInt32(m_Dgv["CH0ｃｈ", m_C_row].Value);
                    m_Ch2ChNo = Convert.ToInt32(m_Dgv["CH1ch", m_C_row].Value);
                    m_Ch1Aite = Convert.ToInt32(m_Dgv["CH0宛先", m_C_row].Value);
                    m_Ch2Aite = Convert.ToInt32(m_Dgv["CH1宛先", m_C_row].Value);
                    // 中継機経由 later decides whether SetData checks radio8 or radio9.
                    m_Cyukei = Convert.ToInt32(m_Dgv["中継機経由", m_C_row].Value);
                    m_Ch1CyukeiId = Convert.ToString(m_Dgv["中継機1ID", m_C_row].Value);
                    m_Ch2CyukeiId = Convert.ToString(m_Dgv["中継機2ID", m_C_row].Value);

                    //2014.09.24
                    m_MyNo = Convert.ToInt32(m_Dgv["MYNO", m_C_row].Value);
                }
                else if (m_Kind == 1)
                {
                    m_Katamei = Convert.ToString(m_Dgv["型名", m_C_row].Value);
                    m_Meisyo = Convert.ToString(m_Dgv["名称", m_C_row].Value);
                    m_Ch1Id = Convert.ToString(m_Dgv["無線ID_1CH", m_C_row].Value);
                    m_Ch2Id = Convert.ToString(m_Dgv["無線ID_2CH", m_C_row].Value);
                    m_SlotBitAssign = Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value);
                    m_Syubetu = Convert.ToInt32(m_Dgv["種別", m_C_row].Value);
                    m_OutPower = Convert.ToInt32(m_Dgv["送信出力", m_C_row].Value);
                    m_Ch1ChNo = Convert.ToInt32(m_Dgv["CH0ｃｈ", m_C_row].Value);
                    m_Ch2ChNo = Convert.ToInt32(m_Dgv["CH1ch", m_C_row].Value);
                    m_Ch1Aite = Convert.ToInt32(m_Dgv["CH0宛先", m_C_row].Value);
                    m_Ch2Aite = Convert.ToInt32(m_Dgv["CH1宛先", m_C_row].Value);
                    m_Cyukei = Convert.ToInt32(m_Dgv["中継機経由", m_C_row].Value);
                    m_Ch1CyukeiId = Convert.ToString(m_Dgv["中継機1ID", m_C_row].Value);
                    m_Ch2CyukeiId = Convert.ToString(m_Dgv["中継機2ID", m_C_row].Value);

                    //2014.09.24
                    m_MyNo = Convert.ToInt32(m_Dgv["MYNO", m_C_row].Value);
                }


                // Unk and StType only receive values from GetType.
                int StType, Unk;
                // In the TSUIKA36 and EIT100 modes, the slot type comes from the ini definition of
                // the model via GetType. In every other mode it is derived from the grid's Slot数
                // column through SlotToType.
                if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36 || m_BtnCap == (int)Program.ButtonCap.EIT100)                //2014.10.08
                {
                    string TmpKata = "";
                    StType = 0;
                    Unk = 0;
                    Program.cIniFile.GetType(m_Katamei, ref Unk, ref StType, ref Sl_type, ref Unit, ref Slot, ref TmpKata, ref Slot_type);          //カスタマイズに対応
                    // Only Sl_type is kept from GetType: the slot data, Unit and Slot are taken
                    // again from the grid row.
                    m_SlotBitAssign = Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value);
                    m_type = Sl_type;
                    Unit = Convert.ToInt32(m_Dgv["Unit数", m_C_row].Value);
                    Slot = Convert.ToInt32(m_Dgv["Slot数", m_C_row].Value);
                }
                else
                {

                    Unit = Convert.ToInt32(m_Dgv["Unit数", m_C_row].Value);
                    Slot = Convert.ToInt32(m_Dgv["Slot数", m_C_row].Value);
                    m_SlotBitAssign = Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value);
                    // The result is the type code that SetData dispatches on.
                    Sl_type = Program.cMainLib.SlotToType(Slot);
                    m_type = Sl_type;
                }

                // EDIT mode. Pattern 0 shows the register and back buttons; any other pattern
                // shows only button3, placed further right unless the type is 8.
                if (m_BtnCap == (int)Program.ButtonCap.EDIT)                //2014.10.08
                {
                    button1.Text = "登録";

                    if (m_SelPtn == 0)
                    {
                        // Editable pattern: register and back are shown, and button3 stays hidden.
                        button1.Visible = true;
                        button2.Visible = true;
                        button3.Visible = false;
                    }
                    else
                    {
                        button1.Visible = false;
                        button2.Visible = false;
                        button3.Visible = true;

                        // Type 8 gets the narrower form below, so button3 sits further left for
                        // it.
                        if (Sl_type == 8)
                        {
                            button3.Location = new System.Drawing.Point(567, 363);
                        }
                        else
                        {
                            button3.Location = new System.Drawing.Point(601, 363);
                        }
                    }

                    // In EDIT mode only one direction viewer is shown, moved to the same top-right
                    // spot. Type 8 uses panel3 with one 8-port viewer, type 16 uses panel4 with
                    // two, and any other type uses panel2 with the 40-port viewer. For types 8 and
                    // 16 the slot-count group is also hidden.
                    if (Sl_type == 8)
                    {
                        panel3.Visible = true;
                        panel3.Location = new System.Drawing.Point(289, 18);
                        panel2.Visible = false;
                        group4.Visible = false;

                        // The smaller form ends above the designer's button row, which is why
                        // button1 and button2 move up to 227.
                        Size = new Size(671, 343);
                        button1.Location = new System.Drawing.Point(567, 227);
                        button2.Location = new System.Drawing.Point(479, 227);
                    }
                    else if (Sl_type == 16)
                    {
                        panel4.Visible = true;
                        panel4.Location = new System.Drawing.Point(289, 18);

                        panel2.Visible = false;
                        panel3.Visible = false;
                        group4.Visible = false;

                        Size = new Size(863, 343);
                        button1.Location = new System.Drawing.Point(567, 227);
                        button2.Location = new System.Drawing.Point(479, 227);
                    }
                    else
                    {
                        // Any other type keeps group4 visible and uses the 40-port viewer.
                        panel2.Visible = true;
                        panel2.Location = new System.Drawing.Point(289, 18);
                        panel3.Visible = false;
                    }
                }
                else if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36 || m_BtnCap == (int)Program.ButtonCap.EIT100)          //2014.10.08　2016.02.25
                {
                    // In these modes button1 reads 次へ and button2 reads 戻る; button3 reads 中止 in
                    // both modes and asks for confirmation in button3_Click.
                    button1.Text = "次へ";
                    button2.Text = "戻る";

                    // The panel1 visibility set here is overridden by the m_MyNo check that
                    // follows.
                    if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36)        //2016.02.25
                    {
                        button3.Text = "中止";
                        panel1.Visible = true;
                    }
                    else
                    {
                        button3.Text = "中止";
                        panel1.Visible = false;
                    }

                    // All three buttons are shown in these modes, whatever the view pattern.
                    button1.Visible = true;
                    button2.Visible = true;
                    button3.Visible = true;

                    // With m_MyNo at 0 the count panel is hidden and textBox3 shows 1. Otherwise
                    // textBox3 shows m_MyNo, which DataSave parses back as the row limit for its
                    // port sum.
                    if (Program.cDef.m_MyNo == 0)
                    {
                        panel1.Visible = false;
                        textBox3.Text = (Program.cDef.m_MyNo + 1).ToString();
                    }
                    else
                    {
                        panel1.Visible = true;
                        textBox3.Text = Program.cDef.m_MyNo.ToString();
                    }

                    // A zero result ends Load before SetData, so the controls keep their designer
                    // contents.
                    if (Program.cIniFile.GetKataName(Program.cDef.m_SoutiKind, Program.cDef.m_KataNo, ref katamei, ref indx) == 0)
                    {
                        return;
                    }

                }

                // SetData fills every control and prepares the slot-count group; the steps below
                // adjust captions and editability on top of it.
                SetData(Sl_type);

                // The name stays read-only unless an EDIT branch below reopens it for patterns
                // other than 1.
                text2.ReadOnly = true;
                text2.TabStop = false;

                // 127 is the kind bound to radio1. It picks table rows 0–3, while any other kind
                // picks rows 4–7. Within each half, pattern 1 picks the view-only help lines.
                if (m_Syubetu == 127)
                {
                    if (m_BtnCap == (int)Program.ButtonCap.EDIT)                //2014.10.08
                    {
                        if (m_SelPtn != 1)
                        {
                            //2015.06.22
                            groupBox2.Text = Setumei_Tab[0].m_rgpb2_str;
                            // Editable help texts: the power line and the ID line come from
                            // entries 20 and 21, and label25's line is cleared.
                            label23.Text = Setumei_Tab[0].m_label23_str;
                            label24.Text = Setumei_Tab[0].m_label24_str;
                            // The option check at the end of Load may still hide or show label25.
                            label25.Text = "";

                            //2014.07.30
                            text2.ReadOnly = false;
                            text2.TabStop = true;
                        }
                        else
                        {
                            //2015.6.22
                            groupBox2.Text = Setumei_Tab[1].m_rgpb2_str;
                            // View-only help texts come from entries 24 and 25.
                            label23.Text = Setumei_Tab[1].m_label23_str;
                            label24.Text = Setumei_Tab[1].m_label24_str;
                            label25.Text = "";

                            group6.Focus();

                            // Shows button2 again after the EDIT layout hid it. EDIT is not among
                            // the modes in which button2 saves first, so here it only cancels.
                            // button3 is hidden.
                            button2.Visible = true;
                            button3.Visible = false;
                        }
                    }

                    // In the TSUIKA36 and EIT100 modes only the group caption changes; the help
                    // labels keep their designer text.
                    if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36)            //2016.02.25
                    {
                        //2014.07.30  2015.06.22
                        groupBox2.Text = Setumei_Tab[2].m_rgpb2_str;
                    }
                    if (m_BtnCap == (int)Program.ButtonCap.EIT100)            //2016.02.25
                    {
                        //2014.08.05　2015.06.22
                        groupBox2.Text = Setumei_Tab[3].m_rgpb2_str;
                    }

                    // Output power is offered only for kind 127; for every other kind group6 and
                    // its help line are hidden below.
                    group6.Visible = true;
                    label23.Visible = true;
                }
                else
                {
                    if (m_BtnCap == (int)Program.ButtonCap.EDIT)                //2014.10.08
                    {
                        if (m_SelPtn != 1)
                        {
                            //2014.07.30
                            text2.ReadOnly = false;
                            text2.TabStop = true;

                            //2015.06.22
                            groupBox2.Text = Setumei_Tab[4].m_rgpb2_str;
                            label23.Text = Setumei_Tab[4].m_label23_str;
                            label24.Text = Setumei_Tab[4].m_label24_str;
                            label25.Text = "";
                        }
                        else
                        {
                            group6.Focus();

                            button2.Visible = true;
                            button3.Visible = false;

                            //2014.07.25　2015.06.22
                            groupBox2.Text = Setumei_Tab[5].m_rgpb2_str;
                            label23.Text = Setumei_Tab[5].m_label23_str;
                            label24.Text = Setumei_Tab[5].m_label24_str;
                            label25.Text = "";
                        }
                    }

                    if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36)            //2016.02.25
                    {
                        //2014.07.30　2015.06.22
                        groupBox2.Text = Setumei_Tab[6].m_rgpb2_str;
                    }
                    if (m_BtnCap == (int)Program.ButtonCap.EIT100)            //2016.02.25
                    {
                        //2014.08.05　2015.06.22
                        groupBox2.Text = Setumei_Tab[7].m_rgpb2_str;
                    }

                    group6.Visible = false;
                    label23.Visible = false;
                }

                //2015.05.01
                int[] opt = new int[10];
                // The lookup is keyed by textBox1.Text, which SetData filled with m_Katamei, so
                // this step must stay after SetData.
                Program.cIniFile.GetOption(textBox1.Text, ref opt);
                // When bit 0 of option 2 is set, the total combo is disabled and its help line
                // hidden.
                if ((opt[2] & 0x01) == 0x01)
                {
                    // Disabled even in the editable pattern, so the stored total stays as loaded.
                    CB_TOTAL.Enabled = false;
                    label25.Visible = false;
                }
                else
                {
                    CB_TOTAL.Enabled = true;
                    label25.Visible = true;
                }
                //2017.04.27
                if( opt[4]==1)
                {
                    // Option 4 equal to 1 hides the CH2 label and its four ID boxes. They stay
                    // filled and are still validated on save.
                    label9.Visible = false;
                    text7.Visible = false;
                    text8.Visible = false;
                    text9.Visible = false;
                    text10.Visible = false;
                }

            }
            catch (Exception w_ex)
            {
                // A failure anywhere in Load is logged and reported with one generic message; the
                // dialog then shows whatever was set before the exception.
                Program.cDebugTools.OutputError(w_ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets the slot type directly. Load assigns m_type again from the grid or ini data, so a
        /// value set before the form loads is replaced.
        /// </summary>
        public void Init(int _type)
        {
            m_type = _type;
        }

        /// <summary>
        /// Fills the controls from the m_ fields. The type switch first prepares the slot-count
        /// group and direction viewers; types outside the listed cases skip that part. A non-zero
        /// m_SelPtn then makes every input read-only or disabled, while still checking the radio
        /// that matches each stored value. The common section afterwards writes all values into the
        /// controls.
        /// </summary>
        private void SetData(int type)
        {
            switch (type)
            {
                case 8:
                    SetData8();
                    break;
                case 16:
                    SetData16();
                    break;
                case 24:
                case 32:
                case 40:
                    SetData40();
                    break;
                case 80:
                    SetData80();
                    break;
            }

            try
            {
                if (m_SelPtn == 0)
                {
                    // Editable pattern: inputs keep the designer's editable state, and only
                    // label17 is enabled explicitly.
                    label17.Enabled = true;
                }
                else
                {
                    //group1 Setting All Enable = false
                    text2.ReadOnly = true;
                    text3.ReadOnly = true;
                    text4.ReadOnly = true;
                    text5.ReadOnly = true;
                    text6.ReadOnly = true;
                    text7.ReadOnly = true;
                    text8.ReadOnly = true;
                    text9.ReadOnly = true;
                    text10.ReadOnly = true;
                    // The total combo is disabled, so its committed-selection handler and
                    // calSlotNum cannot run in the view pattern.
                    CB_TOTAL.Enabled = false;


                    //group5 Setting All Enable = false

                    if (m_Syubetu == 127)
                    {
                        // Each branch leaves only the radio for the stored kind usable, so the
                        // view cannot change the kind.
                        radio1.Checked = true;

                        radio2.Enabled = false;
                        radio3.Enabled = false;
                        text17.Enabled = false;
                    }
                    else if (m_Syubetu == 128)
                    {
                        radio1.Enabled = false;
                        radio2.Enabled = false;

                        radio3.Checked = true;
                        text17.Enabled = false;
                    }
                    else
                    {
                        radio1.Enabled = false;

                        radio2.Checked = true;
                        radio3.Enabled = false;
                        text17.Enabled = true;

                        text17.Text = m_Syubetu.ToString();
                        text17.ReadOnly = true;
                    }
                    //group6 Setting All Enable = false

                    radio4.Enabled = false;
                    radio5.Enabled = false;
                    radio6.Enabled = false;
                    radio7.Enabled = false;

                    // The stored power's radio is checked and re-enabled so the value stays
                    // visible. Checking it fires radio_CheckedChanged, which rebuilds the channel
                    // combos.
                    if (m_OutPower == 0)
                    {
                        radio4.Checked = true;
                        radio4.Enabled = true;
                    }
                    if (m_OutPower == 1)
                    {
                        radio5.Checked = true;
                        radio5.Enabled = true;
                    }
                    if (m_OutPower == 2)
                    {
                        radio6.Checked = true;
                        radio6.Enabled = true;
                    }

                    if (m_OutPower == 3)
                    {
                        radio7.Checked = true;
                        radio7.Enabled = true;
                    }

                    //group7 Setting All Enable = false
                    combo1.Enabled = false;
                    // The channel and destination combos are disabled; their text is still set
                    // further down.
                    combo2.Enabled = false;

                    //group8 Setting All Enable = false
                    combo3.Enabled = false;
                    combo4.Enabled = false;

                    //group9 Setting All Enable = false
                    //Setting Data
                    if (m_Cyukei == 0)
                    {
                        // Only the radio for the stored relay flag stays enabled.
                        radio8.Checked = true;
                        radio9.Enabled = false;
                    }
                    else
                    {
                        radio9.Checked = true;
                        radio8.Enabled = false;
                    }

                    //group10 Setting All Enable = 0
                    text18.ReadOnly = true;
                    text19.ReadOnly = true;
                    text20.ReadOnly = true;
                    text21.ReadOnly = true;

                    text22.ReadOnly = true;
                    text23.ReadOnly = true;
                    text24.ReadOnly = true;
                    text25.ReadOnly = true;

                    //2014.08.14
                    label17.Enabled = false;
                }

                //Koumoku Data Set

                textBox1.Text = m_Katamei;

                // Both branches display the same name and set m_SaveMeisyo.
                if (m_MyNo == 0)
                {
                    m_SaveMeisyo = m_Meisyo;
                    text2.Text = m_Meisyo;
                }
                else
                {
                    m_SaveMeisyo = m_Meisyo;
                    text2.Text = m_SaveMeisyo;
                }
                //group1

                string[] w_m_Ch1Id = m_Ch1Id.Split('-');
                // An ID with fewer than four dash parts makes an index throw. The inner catch
                // reports it, and the boxes after the failing part keep their previous text.
                string[] w_m_Ch2Id = m_Ch2Id.Split('-');

                try
                {
                    text3.Text = w_m_Ch1Id[0];
                    text4.Text = w_m_Ch1Id[1];
                    text5.Text = w_m_Ch1Id[2];
                    text6.Text = w_m_Ch1Id[3];

                    text7.Text = w_m_Ch2Id[0];
                    text8.Text = w_m_Ch2Id[1];
                    text9.Text = w_m_Ch2Id[2];
                    text10.Text = w_m_Ch2Id[3];

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                //group5

                if (m_Syubetu == 127)
                {
                    radio1.Checked = true;
                    text17.Enabled = false;

                    radio2.Enabled = false;
                    radio3.Enabled = false;
                }
                else if (m_Syubetu == 128)
                {
                    radio1.Enabled = false;
                    radio3.Checked = true;
                    text17.Enabled = false;
                }
                else
                {
                    // Any kind other than 127 and 128 is shown as a number in text17, which is
                    // enabled here. ReStoreData does not read text17 back.
                    radio1.Enabled = false;
                    radio2.Checked = true;
                    text17.Enabled = true;
                    text17.Text = m_Syubetu.ToString();
                }

                //group6
                if (m_OutPower == 0)
                {
                    // A value outside 0–3 checks no radio, and saving then leaves m_OutPower at
                    // whatever it already held.
                    radio4.Checked = true;
                }
                if (m_OutPower == 1)
                {
                    radio5.Checked = true;
                }
                if (m_OutPower == 2)
                {
                    radio6.Checked = true;
                }
                if (m_OutPower == 3)
                {
                    radio7.Checked = true;
                }


                //group7
                combo1.Text = m_Ch1ChNo.ToString();
                // The channel combos, set here and on the line before, must come after the power
                // radios. Checking a power radio fires radio_CheckedChanged, which clears both
                // channel lists and selects index 0, so doing this earlier would wipe the loaded
                // channel numbers.
                combo2.Text = m_Ch2ChNo.ToString();
                //group8
                combo3.Text = m_Ch1Aite.ToString();
                combo4.Text = m_Ch2Aite.ToString();
                //group9
                if (m_Cyukei == 0)
                {
                    radio8.Checked = true;
                }
                else
                {
                    radio9.Checked = true;
                }
                //group10

                try
                {
                    // Relay IDs are split the same way, and a malformed value is reported by this
                    // inner catch.
                    w_m_Ch1Id = m_Ch1CyukeiId.Split('-');
                    w_m_Ch2Id = m_Ch2CyukeiId.Split('-');

                    text18.Text = w_m_Ch1Id[0];
                    text19.Text = w_m_Ch1Id[1];
                    text20.Text = w_m_Ch1Id[2];
                    text21.Text = w_m_Ch1Id[3];

                    text22.Text = w_m_Ch2Id[0];
                    text23.Text = w_m_Ch2Id[1];
                    text24.Text = w_m_Ch2Id[2];
                    text25.Text = w_m_Ch2Id[3];

                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                    MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Draws the per-port direction into the viewer controls. In EDIT mode the data comes from
        /// the 配線設計_設定 table, searched by the registration ID in grid cell 1; in the other modes it
        /// comes from Program.cDef.m_TrkDir for row m_C_row. Types 8 and 16 build an 8-bit mask per
        /// viewer, with bit n set when port n+1 has direction 1; type 40 passes a per-port 0/1
        /// array. A type of 80 matches none of the branches, so no viewer is updated.
        /// </summary>
        private void SetBitDataForUC(int _Type)
        {
            // Bit for the current port. The type 8 branches rely on the starting values 1 here and
            // 0 for w_Flag, since they do not reset them.
            int w_Bit = 0x01;
            int[] w_Aite = new int[30];

            int s_ch = 0;

            int index;
            int out_lus;
            int j = 0;
            int w_Flag = 0;
            DataView w_DV = null;
            int w_Cnt = 0;

            try
            {
                if (m_BtnCap == (int)Program.ButtonCap.EDIT)                    //2014.10.08
                {
                    // Single quotes are doubled before the ID goes into the filter text.
                    string w_Kanrino = Convert.ToString(m_Dgv.Rows[m_C_row].Cells[1].Value).Replace("'", "''");

                    if (_Type == 40)
                    {
                        string w_WhereStr = "配線設計_登録ID <> '0' AND 配線設計_登録ID = " + w_Kanrino + " AND 名称 <> '*' AND Port番号 = 1";

                        // A zero search result ends the method without touching the viewer.
                        if (Program.cDBOpretion.DataBase_Search("配線設計_設定", w_WhereStr, ref w_DV) == 0)
                            return;

                        // One viewer entry is enabled per matching row. Any non-zero 方向 becomes 1,
                        // so the viewer receives only 0 or 1.
                        uC_40_PanelViewer1.SetEnable(w_DV.Count);

                        for (int k = 0; k < w_DV.Count; k++)
                        {
                            w_Cnt = Convert.ToInt32(w_DV[k]["方向"]);
                            if (w_Cnt != 0)
                            {
                                w_Cnt = 1;
                            }
                            w_Aite[k] = w_Cnt;
                        }

                        // The direction entries start at index 0 and cover w_DV.Count entries.
                        uC_40_PanelViewer1.SetStatus(0, w_DV.Count, w_Aite);
                    }
                    else if (_Type == 16)
                    {
                        //端子SAVE(８端子単位で行う
                        w_Bit = 0x01;
                        // Ports 1 to 8 of slot 1 are queried one by one, and the loop stops at the
                        // first port with no row, leaving later bits 0. Example: ports 1 and 3
                        // with column 9 equal to 1 give mask 0b101, which is 5.
                        for (out_lus = 0; out_lus < 8; out_lus++)
                        {
                            string w_WhereStr = "配線設計_登録ID = '" + w_Kanrino + "' AND Port番号 = " + (out_lus + 1) + " AND 名称 <> '*' AND Slot番号 = 1";
                            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", w_WhereStr, ref w_DV) == 0)
                                return;
                            if (w_DV.Count == 0)
                                break;

                            index = Convert.ToInt32(w_DV[0][9]);
                            if (index == 1)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }

                            w_Bit <<= 1;
                        }

                        //2014.07.30

                        uC_8_PanelViewer2.SetStatus(w_Flag);

                        // Reset before slot 2 so the second viewer's mask starts clean.
                        w_Bit = 0x01;
                        w_Flag = 0x00;
                        //端子SAVE(８端子単位で行う
                        for (out_lus = 0; out_lus < 8; out_lus++)
                        {
                            string w_WhereStr = "配線設計_登録ID = '" + w_Kanrino + "' AND Port番号 = " + (out_lus + 1) + " AND 名称 <> '*' AND Slot番号 = 2";
                            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", w_WhereStr, ref w_DV) == 0)
                                return;
                            if (w_DV.Count == 0)
                                break;

                            index = Convert.ToInt32(w_DV[0][9]);
                            if (index == 1)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }

                            w_Bit = w_Bit << 1;
                        }

                        //start　2014.07.30

                        uC_8_PanelViewer3.SetStatus(w_Flag);

                    }
                    else if (_Type == 8)
                    {
                        //端子SAVE(８端子単位で行う
                        for (out_lus = 0; out_lus < 8; out_lus++)
                        {
                            // Type 8 has one slot, so the filter leaves out Slot番号.
                            string w_WhereStr = "配線設計_登録ID = '" + w_Kanrino + "' AND Port番号 = " + (out_lus + 1) + " AND 名称 <> '*'";
                            if (Program.cDBOpretion.DataBase_Search("配線設計_設定", w_WhereStr, ref w_DV) == 0)
                                return;
                            if (w_DV.Count == 0)
                                break;

                            index = Convert.ToInt32(w_DV[0][9]);
                            if (index == 1)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }

                            w_Bit = w_Bit << 1;

                        }
                        //start　2014.07.30

                        uC_8_PanelViewer1.SetStatus(w_Flag);
                    }
                }
                //2014.08.14
                else
                {
                    // The other modes read the in-memory direction table instead of the database.
                    if (_Type == 40)
                    {
                        //カスタムタイプ
                        for (index = 0; index < 30; index++)
                        {
                            // 255 marks a skipped entry: it neither advances j nor writes w_Aite,
                            // whose entry stays 0. 0 stays 0, and any other value becomes 1.
                            s_ch = Convert.ToInt16(Program.cDef.m_TrkDir[m_C_row, index]);

                            switch (s_ch)
                            {
                                case 255:
                                    continue;
                                case 0:
                                    break;
                                default:
                                    s_ch = 1;
                                    break;
                            }

                            w_Aite[index] = s_ch;
                            j = j + 1;
                        }
                        // j, not 30, is passed as the count, while each entry stays at its
                        // original index in w_Aite.
                        uC_40_PanelViewer1.SetStatus(0, j, w_Aite);
                    }
                    else if (_Type == 16)
                    {
                        w_Bit = 0x001;
                        for (index = 0; index < 8; index++)
                        {
                            s_ch = Convert.ToInt16(Program.cDef.m_TrkDir[m_C_row, index]);
                            if (s_ch == 0x01)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }
                            w_Bit = (w_Bit << 1);
                        }
                        uC_8_PanelViewer2.SetStatus(w_Flag);

                        w_Bit = 0x001;
                        w_Flag = 0x00;
                        // Entries 8 to 15 of the row feed the second viewer. Only the exact value
                        // 1 sets a bit here, unlike the type 40 branch.
                        for (index = 8; index < 16; index++)
                        {
                            s_ch = Convert.ToInt16(Program.cDef.m_TrkDir[m_C_row, index]);
                            if (s_ch == 0x01)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }
                            w_Bit = (w_Bit << 1);
                        }
                        uC_8_PanelViewer3.SetStatus(w_Flag);
                    }
                    else if (_Type == 8)
                    {
                        for (index = 0; index < 8; index++)
                        {
                            s_ch = Convert.ToInt16(Program.cDef.m_TrkDir[m_C_row, index]);
                            if (s_ch == 0x01)
                            {
                                w_Flag = (w_Flag | w_Bit);
                            }
                            w_Bit = (w_Bit << 1);
                        }
                        // Only entries 0 to 7 are used for type 8.
                        uC_8_PanelViewer1.SetStatus(w_Flag);
                    }
                }
            }
            catch (Exception w_ex)
            {
                Program.cDebugTools.OutputError(w_ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prepares the slot-count group for type 80: three units of up to ten slots each, read
        /// from 10-bit fields of m_SlotBitAssign. The number of set bits in each field is that
        /// unit's slot count, and the total offered is their sum times 8.
        /// </summary>
        private void SetData80()
        {
            uint w_8CntA = 0;
            uint w_8CntB = 0;
            uint w_8CntC = 0;

            // STARt 2014.11.20
            // Bit_Flg set 
            SetBitDataForUC(80);
            //END
            int Rujyu = 70;
            // Only three unit boxes are used, so the group is narrowed by 70 pixels and U4 to U6
            // are hidden.
            group4.Size = new Size(group4.Size.Width - Rujyu, group4.Size.Height);
            label17.Location = new Point(8, 45);
            CB_TOTAL.Location = new Point(87, 42);

            label14.Visible = false;
            label15.Visible = false;
            label16.Visible = false;
            textBox44.Visible = false;
            textBox45.Visible = false;
            textBox46.Visible = false;

            try
            {
                // Example: low 10 bits all set and a next field of 0x007 give counts 10, 3 and 0,
                // so the total shown is (10 + 3 + 0) × 8 = 104.
                uint w_Aita1 = (ushort)(m_SlotBitAssign & 0x3ff);
                uint w_Aita2 = (ushort)((m_SlotBitAssign >> 10) & 0x3ff);
                uint w_Aita3 = (ushort)((m_SlotBitAssign >> 20) & 0x3ff);

                uint w_Bit = 0x01;
                w_8CntA = 0;
                int w_Cnt = 0;
                // Counts the set bits of the first field one position at a time over ten
                // positions; the next two loops repeat this for the other fields.
                for (; w_Cnt < 10; w_Cnt++)
                {
                    if ((w_Aita1 & w_Bit) == w_Bit)
                    {
                        w_8CntA = w_8CntA + 1;
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntB = 0;
                w_Cnt = 0;
                for (; w_Cnt < 10; w_Cnt++)
                {
                    if ((w_Aita2 & w_Bit) == w_Bit)
                    {
                        w_8CntB = w_8CntB + 1;
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntC = 0;
                w_Cnt = 0;
                for (; w_Cnt < 10; w_Cnt++)
                {
                    if ((w_Aita3 & w_Bit) == w_Bit)
                    {
                        w_8CntC = w_8CntC + 1;
                    }
                    w_Bit <<= 1;
                }

                // The editable pattern lists 8 to 240 in steps of 8, which is 30 entries. The view
                // pattern lists only the current total.
                if (m_SelPtn == 0)
                {
                    w_Cnt = 0;
                    uint w_Total = 8;
                    for (; w_Cnt < 30; w_Total = w_Total + 8, w_Cnt = w_Cnt + 1)
                    {
                        CB_TOTAL.Items.Add(w_Total);
                    }
                    CB_TOTAL.Text = ((w_8CntA + w_8CntB + w_8CntC) * 8).ToString();
                }
                else
                {
                    CB_TOTAL.Items.Add((w_8CntA + w_8CntB + w_8CntC) * 8);
                }

                // Text is set again outside the branch so the view pattern shows the total as
                // well.
                CB_TOTAL.Text = (((w_8CntA + w_8CntB + w_8CntC) * 8)).ToString();

                textBox41.Text = w_8CntA.ToString();
                textBox42.Text = w_8CntB.ToString();
                textBox43.Text = w_8CntC.ToString();

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Prepares the slot-count group for the 24–40 types: six units of up to five slots, read
        /// from 5-bit fields of m_SlotBitAssign and counted bit by bit. The list of selectable
        /// totals depends on the model's ini data, and textBox41 to textBox46 show each unit's
        /// count.
        /// </summary>
        private void SetData40()
        {
            ushort w_8CntA = 0;
            ushort w_8CntB = 0;
            ushort w_8CntC = 0;
            ushort w_8CntD = 0;
            ushort w_8CntE = 0;
            ushort w_8CntF = 0;

            // 1 means totals in steps of 8; 2 means steps of 40.
            ushort int_kata = 1;

            try
            {
                //2014.11.14 Start
                SetBitDataForUC(40);
                //2014.11.14 END

                //2015.06.02

                ushort w_Aita1 = (ushort)((m_SlotBitAssign >> 00) & 0x1F);
                // Example: 0x1FFF has fields 0x1F, 0x1F, 0x07, 0, 0 and 0, giving counts 5, 5 and
                // 3 and a total of 13 × 8 = 104.
                ushort w_Aita2 = (ushort)((m_SlotBitAssign >> 05) & 0x1F);
                ushort w_Aita3 = (ushort)((m_SlotBitAssign >> 10) & 0x1F);
                ushort w_Aita4 = (ushort)((m_SlotBitAssign >> 15) & 0x1F);
                ushort w_Aita5 = (ushort)((m_SlotBitAssign >> 20) & 0x1F);
                ushort w_Aita6 = (ushort)((m_SlotBitAssign >> 25) & 0x1F);

                //2014.08.02
                ushort w_Bit = 0x01;
                w_8CntA = 0;
                ushort w_Cnt = 0;
                // Counts the set bits of a 5-bit field; 0x07, for instance, counts 3.
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita1 & w_Bit) == w_Bit)
                    {
                        w_8CntA = (ushort)(w_8CntA + 1);
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntB = 0;
                w_Cnt = 0;
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita2 & w_Bit) == w_Bit)
                    {
                        w_8CntB = (ushort)(w_8CntB + 1);
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntC = 0;
                w_Cnt = 0;
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita3 & w_Bit) == w_Bit)
                    {
                        w_8CntC = (ushort)(w_8CntC + 1);
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntD = 0;
                w_Cnt = 0;
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita4 & w_Bit) == w_Bit)
                    {
                        w_8CntD = (ushort)(w_8CntD + 1);
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntE = 0;
                w_Cnt = 0;
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita5 & w_Bit) == w_Bit)
                    {
                        w_8CntE = (ushort)(w_8CntE + 1);
                    }
                    w_Bit <<= 1;
                }

                w_Bit = 0x01;
                w_8CntF = 0;
                w_Cnt = 0;
                for (; w_Cnt < 5; w_Cnt++)
                {
                    if ((w_Aita6 & w_Bit) == w_Bit)
                    {
                        w_8CntF = (ushort)(w_8CntF + 1);
                    }
                    w_Bit <<= 1;
                }

                //start
                int w_Kisyu = 0;
                int w_Kaijo = 0;
                // A zero result from GetType2 falls back to steps of 8. Otherwise the Ainol option
                // decides: 0 gives steps of 40 and 1 gives steps of 8.
                if (Program.cIniFile.GetType2(m_Katamei, ref w_Kisyu, ref w_Kaijo) == 0)
                {
                    int_kata = 1;
                }
                else
                {
                    // This is the only place Opt is filled, and calSlotNum40 relies on the Ainol
                    // entry read here.
                    Program.cIniFile.GetOption(m_Katamei, ref Opt);
                    if (Opt[(int)Program.CIniOptionConstants.Ainol] == 0)     //INPUTを先か「0」後か「1」
                    {
                        int_kata = 2;   
                    }
                    else if (Opt[(int)Program.CIniOptionConstants.Ainol] == 1) //INPUTを先か「0」後か「1」
                    {
                        int_kata = 1;
                    }
                }

                if (int_kata == 1)                      
                {
                    if (m_SelPtn == 0)
                    {
                        //2014.07.30
                        w_Cnt = 0;
                        ushort w_Total = 8;
                        for (; w_Cnt < 30; w_Total = (ushort)(w_Total + 8), w_Cnt = (ushort)(w_Cnt + 1))
                        {
                            CB_TOTAL.Items.Add(w_Total);
                        }
                        CB_TOTAL.Text = ((w_8CntA + w_8CntB + w_8CntC + w_8CntD + w_8CntE + w_8CntF) * 8).ToString();
                    }
                    else
                    {
                        // The view pattern lists only the current total.
                        CB_TOTAL.Items.Add(((w_8CntA + w_8CntB + w_8CntC + w_8CntD + w_8CntE + w_8CntF) * 8));
                    }
                }
                else
                {
                    if (m_SelPtn == 0)
                    {
                        //2014.07.30
                        w_Cnt = 0;
                        // Steps of 40 give six entries: 40, 80, … 240.
                        ushort w_Total = 40;
                        for (; w_Cnt < 6; w_Total = (ushort)(w_Total + 40), w_Cnt = (ushort)(w_Cnt + 1))
                        {
                            CB_TOTAL.Items.Add(w_Total);
                        }
                        CB_TOTAL.Text = ((w_8CntA + w_8CntB + w_8CntC + w_8CntD + w_8CntE + w_8CntF) * 8).ToString();
                    }
                    else
                    {
                        CB_TOTAL.Items.Add(((w_8CntA + w_8CntB + w_8CntC + w_8CntD + w_8CntE + w_8CntF) * 8));
                    }
                }
                // Per-unit counts go into the read-only boxes, where ReStoreData40 reads them
                // back.
                textBox41.Text = w_8CntA.ToString();
                textBox42.Text = w_8CntB.ToString();
                textBox43.Text = w_8CntC.ToString();
                textBox44.Text = w_8CntD.ToString();
                textBox45.Text = w_8CntE.ToString();
                textBox46.Text = w_8CntF.ToString();

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Type 16 has one fixed total of 16 ports, shown as two slots in the first unit box.
        /// ReStoreData16 saves it as 0x03.
        /// </summary>
        private void SetData16()
        {
            //32
            CB_TOTAL.Items.Add("16");
            CB_TOTAL.Text = "16";
            textBox41.Text = "2";

            //2014.11.14
            SetBitDataForUC(16);
            //End
        }

        /// <summary>
        /// Type 8 has one fixed total of 8 ports. The whole per-unit row is hidden, and group4
        /// shrinks by 180 pixels in width and 60 in height.
        /// </summary>
        private void SetData8()
        {
            //2015.06.02
            int Rujyu = 180;

            //2014.11.14
            SetBitDataForUC(8);

            label1.Visible = false;

            group4.Size = new Size(group4.Size.Width - Rujyu, group4.Size.Height - 60);
            label17.Location = new Point(8, 45);
            CB_TOTAL.Location = new Point(87, 42);

            //END
            label11.Visible = false;
            label12.Visible = false;
            label13.Visible = false;
            label14.Visible = false;
            label15.Visible = false;
            label16.Visible = false;
            textBox41.Visible = false;
            textBox42.Visible = false;
            textBox43.Visible = false;
            textBox44.Visible = false;
            textBox45.Visible = false;
            textBox46.Visible = false;
            CB_TOTAL.Items.Add("8");
            CB_TOTAL.Text = "8";
        }

        /// <summary>
        /// Collects the dialog values into the m_ fields and returns 1 on success or 0 when the
        /// slot layout or a field fails. The type-specific packing runs first, so m_SlotBitAssign
        /// may already be updated when a later check fails. Each failing check moves focus to the
        /// offending box and returns at once, leaving fields checked later untouched.
        /// </summary>
        private int ReStoreData()
        {
            int retint = 0;
            switch (m_type)
            {
                case 8:
                    retint = ReStoreData8();
                    break;
                case 16:
                    retint = ReStoreData16();
                    break;
                case 80:
                    retint = ReStoreData80();
                    break;
                // The default covers 24, 32, 40 and any other type code, all packed by
                // ReStoreData40.
                default:
                    retint = ReStoreData40();
                    break;
            }

            try
            {
                //group1

                if (text2.Text != "")
                {
                    // An empty name stops the save here too; DataSave checks it earlier with a
                    // message.
                    m_Meisyo = text2.Text;
                }
                else
                {
                    text2.Focus();
                    return (0);
                }

                // With MaxLength 2 on these boxes, a typed part passes only with two characters,
                // and IsHexString then requires hex digits. Example: 0A, 1f, 00 and FF become
                // 0A-1f-00-FF, keeping the typed case.
                if (text3.Text.Length < 2)
                {
                    text3.Focus();
                    return (0);
                }
                if (text4.Text.Length < 2)
                {
                    text4.Focus();
                    return (0);
                }
                if (text5.Text.Length < 2)
                {
                    text5.Focus();
                    return (0);
                }
                if (text6.Text.Length < 2)
                {
                    text6.Focus();
                    return (0);
                }
                bool ny1 = IsHexString(text3.Text);
                bool ny2 = IsHexString(text4.Text);
                bool ny3 = IsHexString(text5.Text);
                bool ny4 = IsHexString(text6.Text);
                if ((ny1) && (ny2) && (ny3) && (ny4))
                {
                    // Rejoined with dashes, in the form SetData splits.
                    m_Ch1Id = text3.Text + "-" + text4.Text + "-" + text5.Text + "-" + text6.Text;
                }
                else
                {
                    // Focus goes to the first non-hex box in left-to-right order.
                    if (!ny1)
                        text3.Focus();
                    else if (!ny2)
                        text4.Focus();
                    else if (!ny3)
                        text5.Focus();
                    else if (!ny4)
                        text6.Focus();
                    return (0);
                }

                if (text7.Text.Length < 2)
                {
                    text7.Focus();
                    return (0);
                }
                if (text8.Text.Length < 2)
                {
                    text8.Focus();
                    return (0);
                }
                if (text9.Text.Length < 2)
                {
                    text9.Focus();
                    return (0);
                }
                if (text10.Text.Length < 2)
                {
                    text10.Focus();
                    return (0);
                }
                ny1 = IsHexString(text7.Text);
                ny2 = IsHexString(text8.Text);
                ny3 = IsHexString(text9.Text);
                ny4 = IsHexString(text10.Text);
                if ((ny1) && (ny2) && (ny3) && (ny4))
                {
                    m_Ch2Id = text7.Text + "-" + text8.Text + "-" + text9.Text + "-" + text10.Text;
                }
                else
                {
                    if (!ny1)
                        text7.Focus();
                    else if (!ny2)
                        text8.Focus();
                    else if (!ny3)
                        text9.Focus();
                    else if (!ny4)
                        text10.Focus();
                    return (0);
                }

                //group5

                if (radio1.Checked)
                {
                    // The first radio always saves kind 127.
                    m_Syubetu = 127;
                }
                else if (radio2.Checked)
                {
                    // A device switched to radio2 from kind 127 or 128 takes m_MyNo - 1 as its
                    // kind, so m_MyNo 3 gives 2. An existing other kind number is kept as is.
                    try
                    {
                        if ((m_Syubetu == 127) || (m_Syubetu == 128))
                        {
                            m_Syubetu = (m_MyNo - 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.cDebugTools.OutputError(ex.Message);
                        return (0);
                    }
                }
                else if (radio3.Checked)
                {
                    // The third radio saves kind 128.
                    m_Syubetu = 128;
                }

                //group6
                if (radio4.Checked)
                {
                    m_OutPower = 0;
                }
                if (radio5.Checked)
                {
                    m_OutPower = 1;
                }
                if (radio6.Checked)
                {
                    m_OutPower = 2;
                }
                if (radio7.Checked)
                {
                    m_OutPower = 3;
                }

                //group7
                m_Ch1ChNo = Convert.ToUInt16(combo1.Text);
                // Convert.ToUInt16 throws on empty, negative or non-numeric text; the exception
                // lands in the catch at the end of this method.
                m_Ch2ChNo = Convert.ToUInt16(combo2.Text);
                //group8                
                m_Ch1Aite = Convert.ToUInt16(combo3.Text);
                m_Ch2Aite = Convert.ToUInt16(combo4.Text);

                //group9
                if (radio8.Checked)
                {
                    // Anything other than radio8 counts as via relay, including the case where
                    // neither radio is checked.
                    m_Cyukei = 0;
                }
                else
                {
                    m_Cyukei = 1;
                }

                //group10
                if (text18.Text.Length < 2)
                {
                    // Relay IDs are required and checked like the wireless IDs, whatever the relay
                    // choice.
                    text18.Focus();
                    return (0);
                }
                if (text19.Text.Length < 2)
                {
                    text19.Focus();
                    return (0);
                }
                if (text20.Text.Length < 2)
                {
                    text20.Focus();
                    return (0);
                }
                if (text21.Text.Length < 2)
                {
                    text21.Focus();
                    return (0);
                }
                ny1 = IsHexString(text18.Text);
                ny2 = IsHexString(text19.Text);
                ny3 = IsHexString(text20.Text);
                ny4 = IsHexString(text21.Text);
                if ((ny1) && (ny2) && (ny3) && (ny4))
                {
                    m_Ch1CyukeiId = text18.Text + "-" + text19.Text + "-" + text20.Text + "-" + text21.Text;
                }
                else
                {
                    if (!ny1)
                        text18.Focus();
                    else if (!ny2)
                        text19.Focus();
                    else if (!ny3)
                        text20.Focus();
                    else if (!ny4)
                        text21.Focus();
                    return (0);
                }

                if (text22.Text.Length < 2)
                {
                    text22.Focus();
                    return (0);
                }
                if (text23.Text.Length < 2)
                {
                    text23.Focus();
                    return (0);
                }
                if (text24.Text.Length < 2)
                {
                    text24.Focus();
                    return (0);
                }
                if (text25.Text.Length < 2)
                {
                    text25.Focus();
                    return (0);
                }
                ny1 = IsHexString(text22.Text);
                ny2 = IsHexString(text23.Text);
                ny3 = IsHexString(text24.Text);
                ny4 = IsHexString(text25.Text);
                if ((ny1) && (ny2) && (ny3) && (ny4))
                {
                    m_Ch2CyukeiId = text22.Text + "-" + text23.Text + "-" + text24.Text + "-" + text25.Text;
                }
                else
                {
                    if (!ny1)
                        text22.Focus();
                    else if (!ny2)
                        text23.Focus();
                    else if (!ny3)
                        text24.Focus();
                    else if (!ny4)
                        text25.Focus();
                    return (0);
                }

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Returns the result of the type-specific packing once the fields have been checked.
            return (retint);
        }

        /// <summary>
        /// Turns the three unit counts in textBox41 to textBox43 into 10-bit runs via ConvComboData
        /// and packs them at shifts 0, 10 and 20; a count outside 0–10 returns 0. Example: counts
        /// 10, 3 and 0 give 0x3FF, 0x007 and 0, so m_SlotBitAssign becomes (0 &lt;&lt; 20) + (0x007
        /// &lt;&lt; 10) + 0x3FF = 0x1FFF.
        /// </summary>
        private int ReStoreData80()
        {
            int size_a;
            int size_b;
            int size_c;

            try
            {
                // 組み合わせ計算
                size_a = 0;
                size_b = 0;
                size_c = 0;

                int Ch0 = Convert.ToUInt16(textBox41.Text);
                if (ConvComboData((ushort) Ch0) == 0)
                {
                    return (0);
                }

                // ConvComboData leaves its result in the shared m_SlotTemp, so each result is
                // copied out before the next call overwrites it.
                size_a = (m_SlotTemp & 0x3ff);
                int Ch1 = Convert.ToUInt16(textBox42.Text);
                if (ConvComboData((ushort) Ch1) == 0)
                {
                    return (0);
                }

                size_b = (m_SlotTemp & 0x3ff);
                int Ch2 = Convert.ToUInt16(textBox43.Text);
                if (ConvComboData((ushort) Ch2) == 0)
                {
                    return (0);
                }

                size_c = (m_SlotTemp & 0x3ff);
                m_SlotBitAssign =  (size_c << 20) + (size_b << 10) + (size_a);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return (1);
        }

        /// <summary>
        /// Same scheme with six units of at most five slots each, in 5-bit fields at shifts 0 to
        /// 25. Example: counts 5, 5, 3, 0, 0 and 0 give 0x1F, 0x1F and 0x07, so the result is (0x07
        /// &lt;&lt; 10) + (0x1F &lt;&lt; 5) + 0x1F = 0x1FFF, which SetData40 decodes back to 5, 5
        /// and 3.
        /// </summary>
        private int ReStoreData40()
        {
            int size_a;
            int size_b;
            int size_c;
            int size_d;
            int size_e;
            int size_f;

            try
            {
                // 組み合わせ計算
                size_a = 0;
                size_b = 0;
                size_c = 0;
                size_d = 0;
                size_e = 0;
                size_f = 0;

                int jj1 = Convert.ToUInt16(textBox41.Text);
                if (ConvComboData((ushort) jj1) == 0)
                {
                    return (0);
                }

                // Masked to 5 bits. For m_type values that ConvComboData does not handle,
                // m_SlotTemp keeps whatever the previous call left.
                size_a = (m_SlotTemp & 0x1F);
                int jj2 = Convert.ToUInt16(textBox42.Text);
                if (ConvComboData((ushort) jj2) == 0)
                {
                    return (0);
                }

                size_b = (m_SlotTemp & 0x1F);

                int jj3 = Convert.ToUInt16(textBox43.Text);
                if (ConvComboData((ushort) jj3) == 0)
                {
                    return (0);
                }

                size_c = (m_SlotTemp & 0x1F);

                int jj4 = Convert.ToUInt16(textBox44.Text);
                if (ConvComboData((ushort) jj4) == 0)
                {
                    return (0);
                }

                size_d = (m_SlotTemp & 0x1F);
                int jj5 = Convert.ToUInt16(textBox45.Text);
                if (ConvComboData((ushort) jj5) == 0)
                {
                    return (0);
                }

                size_e = (m_SlotTemp & 0x1F);

                int jj6 = Convert.ToUInt16(textBox46.Text);
                if (ConvComboData((ushort) jj6) == 0)
                {
                    return (0);
                }

                size_f = (m_SlotTemp & 0x1F);
                m_SlotBitAssign =  (size_f << 25) + (size_e << 20) + (size_d << 15) + (size_c << 10) + (size_b << 5) + (size_a);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return (1);
        }

        private int ReStoreData8()
        {
            // Type 8 always saves a single slot.
            m_SlotBitAssign = 0x01;
            return (1);
        }

        private int ReStoreData16()
        {
            // Type 16 always saves two slots, the two low bits.
            m_SlotBitAssign = 0x03;
            return (1);
        }

        /// <summary>
        /// Returns false for null or empty text, or when any character falls outside 0–9, a–f and
        /// A–F as judged by Uri.IsHexDigit; otherwise returns true.
        /// </summary>
        public bool IsHexString(string s)
        {
            try
            {
                if (String.IsNullOrEmpty(s))
                    return (false);
                else
                {
                    foreach (char c in s)
                    {
                        if (!Uri.IsHexDigit(c))
                        {
                            return (false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return (true);
        }

        //2014.09.21
        private int ConvComboData(int data)
        {
            // Turns a slot count into m_SlotTemp with that many low set bits. Returns 1 on
            // success, or 0 when the count is out of range. Type 8 ignores the count and always
            // yields 0x01. Types 16, 24, 32, 40 and 48 allow 0–5 through ConvComboData40, and type
            // 80 allows 0–10. Other types return 1 and leave m_SlotTemp unchanged.
            switch (m_type)
            {
                case 8:
                    ConvComboData8(data);
                    break;
                case 16:
                case 24:
                case 32:
                case 40:
                    return (ConvComboData40(data));
                case 48:
                    return (ConvComboData40(data));
                case 80:
                    if (data > 10 || data < 0)
                    {
                        return (0);
                    }

                    // Each count n gives (1 << n) - 1, so 7 gives 0x07F and 10 gives 0x3FF.
                    if (data == 10)
                        m_SlotTemp = 0x3ff;
                    else if (data == 9)
                        m_SlotTemp = 0x1ff;
                    else if (data == 8)
                        m_SlotTemp = 0x0ff;
                    else if (data == 7)
                        m_SlotTemp = 0x07f;
                    else if (data == 6)
                        m_SlotTemp = 0x03f;
                    else if (data == 5)
                        m_SlotTemp = 0x01f;
                    else if (data == 4)
                        m_SlotTemp = 0x00f;
                    else if (data == 3)
                        m_SlotTemp = 0x007;
                    else if (data == 2)
                        m_SlotTemp = 0x003;
                    else if (data == 1)
                        m_SlotTemp = 0x001;
                    else
                        m_SlotTemp = 0x00;
                    break;
            }
            return (1);
        }

        /// <summary>
        /// The argument is not consulted; the result is always one slot.
        /// </summary>
        private void ConvComboData8(int data)
        {
            m_SlotTemp = 0x01;
        }

        /// <summary>
        /// Allows 0 to 5 and sets m_SlotTemp to (1 &lt;&lt; n) - 1, so 3 gives 0x007. Any other
        /// count returns 0 without touching m_SlotTemp.
        /// </summary>
        private int ConvComboData40(int data)
        {
            if (data > 5 || data < 0)
            {
                return (0);
            }

            if (data == 5)
                m_SlotTemp = 0x01F;
            else if (data == 4)
                m_SlotTemp = 0x00F;
            else if (data == 3)
                m_SlotTemp = 0x007;
            else if (data == 2)
                m_SlotTemp = 0x003;
            else if (data == 1)
                m_SlotTemp = 0x001;
            else
                m_SlotTemp = 0x00;
            return (1);
        }

        /// <summary>
        /// Returns 1 when Name may be used and 0 when it duplicates another device. In EDIT mode it
        /// scans the grid, comparing cell 2 for kind 0 or cell 3 otherwise, and skips the edited
        /// row. In the other modes it counts matches in column 3 of the first 30 rows of
        /// Program.cDef.m_TrkData and rejects only more than one match. An exception is reported
        /// and the name is treated as unique.
        /// </summary>
        private uint MeisyouChk(string Name)
        {
            //2014.08.07
            //no.49
            int CntNum = 0;
            int iRow = m_Dgv.Rows.Count;

            try
            {
                int sRow;
                string wsel;

                if (m_BtnCap == (int)Program.ButtonCap.EDIT)            //2014.10.08
                {
                    for (sRow = 0; sRow < iRow; sRow++)
                    {
                        wsel = "";

                        if (m_Kind == 0)
                        {
                            // Null cells compare as the empty string.
                            if (m_Dgv.Rows[sRow].Cells[2].Value != null)
                                wsel = m_Dgv.Rows[sRow].Cells[2].Value.ToString();
                        }
                        else
                        {
                            if (m_Dgv.Rows[sRow].Cells[3].Value != null)
                                wsel = m_Dgv.Rows[sRow].Cells[3].Value.ToString();

                        }
                        if (wsel == Name && sRow != m_C_row)
                        {
                            return (0);
                        }
                    }
                }
                else
                {
                    for (sRow = 0; sRow < 30; sRow++)
                    {
                        if (Name == Program.cDef.m_TrkData[sRow, 3])
                        {
                            CntNum = CntNum + 1;
                        }
                    }

                    // One match is tolerated in this mode, so a name held once in the table still
                    // passes.
                    if (CntNum > 1)
                    {
                        return (0);
                    }
                }
                //end
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return (1);
        }

        /// <summary>
        /// Register button: DialogResult becomes OK only when DataSave returns 1; otherwise the
        /// dialog stays open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (DataSave(0) == 1)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Validates and saves. With _flg 0, the 240-port ceiling is checked for the TSUIKA36 and
        /// EIT100 modes. Then the name must be non-empty and unique, and ReStoreData must succeed.
        /// For kinds 0 and 1, each grid column that differs is then written and m_ChgFlag set.
        /// Returns 0 with a message on a failed check, and 1 otherwise.
        /// </summary>
        private int DataSave(int _flg)
        {
            int size_total = 0;
            int size_total2 = 0;
            String msgstring = "";

            int MyNo;               //2014.10.02

            try
            {
                if (_flg==0)
                {
                    //2014.10.02
                    if (m_BtnCap == (int) Program.ButtonCap.TSUIKA36)
                    {
                        // When rows are already registered, each row from 1 up to MyNo - 1 adds
                        // its ConvSlotDataToNum result times 8 (<< 3). Example: results 5 and 10
                        // give 120; choosing 160 makes 280, which is over 240, and the message
                        // offers 120 more ports.
                        if (Program.cDef.m_MyNo != 0)
                        {
                            // textBox3 shows the count set in Load; a non-numeric value throws
                            // into the catch below.
                            MyNo = Convert.ToInt16(textBox3.Text);

                            for (int LusIndex = 1; LusIndex < MyNo; LusIndex++)
                            {
                                int w_SLData = Convert.ToInt32(Program.cDef.m_TrkData[LusIndex, 8]);
                                int w_UnitSlot = Program.cMainLib.ConvSlotDataToNum(w_SLData);
                                size_total2 = size_total2 + (w_UnitSlot << 3);
                            }

                            // CB_TOTAL.Text is the port total chosen for the device being
                            // registered.
                            size_total = size_total2 + Convert.ToInt32(CB_TOTAL.Text);
                            if (size_total > 240)
                            {
                                msgstring = "ポート数の最大は240です。\n\r" + size_total2 + "ポート登録されていますので" + (240 - size_total2) + "ポートまでの登録が可能です。\n\r端子総数を範囲内にするか型式を変更してください。";
                                MessageBox.Show(msgstring, @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                return (0);
                            }
                        }
                    }
                    else if (m_BtnCap == (int) Program.ButtonCap.EIT100)
                    {
                        // In EIT100 mode, the registered port count comes from FEvent_PortTotalGet
                        // instead of the table sum.
                        size_total2 = Program.cMainLib.FEvent_PortTotalGet();
                        size_total = size_total2 + Convert.ToInt32(CB_TOTAL.Text);
                        if (size_total > 240)
                        {
                            msgstring = "ポート数の最大は240です。\n\r" + size_total2 + "ポート登録されていますので" + (240 - size_total2) + "ポートまでの登録が可能です。\n\r端子総数を範囲内にするか型式を変更してください。";
                            MessageBox.Show(msgstring, @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                            return (0);
                        }
                    }
                    // end
                }

                // Checked here as well as in ReStoreData, so an empty name gets a message and
                // focus on text2 before anything is repacked.
                if (text2.Text == "")
                {
                    MessageBox.Show(@"登録が正しくありません、確認してください", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    text2.Focus();
                    return (0);
                }
                // added  すでに使用されている名称が存在しないか調べる。2014.07.26
                if (MeisyouChk(text2.Text) == 0)
                {
                    // A duplicate name stops the save before any field is repacked.
                    MessageBox.Show(@"指定された名称は、すでに使用されています。別な名称に変更してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    //2015.04.09
                    text2.Focus();
                    return (0);
                }
                //end
                if (ReStoreData() == 0)
                {
                    // ReStoreData has already moved focus to the failing box, so only the message
                    // is added here.
                    MessageBox.Show(@"登録が正しくありません、確認してください", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return (0);
                }
                // Each column is compared with the new value and written only when different, so
                // an unchanged save leaves m_ChgFlag as it was. The kind 0 and kind 1 blocks are
                // identical.
                if (m_Kind == 0)
                {
                    // Text columns are compared as strings through Convert.ToString and numeric
                    // columns through Convert.ToInt32, so a null cell reads as empty or 0.
                    if (Convert.ToString(m_Dgv["型名", m_C_row].Value) != m_Katamei)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["型名", m_C_row].Value = m_Katamei;
                    }

                    if (Convert.ToString(m_Dgv["名称", m_C_row].Value) != m_Meisyo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["名称", m_C_row].Value = m_Meisyo;
                    }

                    if (Convert.ToString(m_Dgv["無線ID_1CH", m_C_row].Value) != m_Ch1Id)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["無線ID_1CH", m_C_row].Value = m_Ch1Id;
                    }

                    if (Convert.ToString(m_Dgv["無線ID_2CH", m_C_row].Value) != m_Ch2Id)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["無線ID_2CH", m_C_row].Value = m_Ch2Id;
                    }

                    if (Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value) != m_SlotBitAssign)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["Slot_データ", m_C_row].Value = m_SlotBitAssign;
                    }

                    if (Convert.ToInt32(m_Dgv["種別", m_C_row].Value) != m_Syubetu)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["種別", m_C_row].Value = m_Syubetu;
                    }

                    if (Convert.ToInt32(m_Dgv["送信出力", m_C_row].Value) != m_OutPower)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["送信出力", m_C_row].Value = m_OutPower;
                    }

                    if (Convert.ToInt32(m_Dgv["CH0ｃｈ", m_C_row].Value) != m_Ch1ChNo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH0ｃｈ", m_C_row].Value = m_Ch1ChNo;
                    }

                    if (Convert.ToInt32(m_Dgv["CH1ch", m_C_row].Value) != m_Ch2ChNo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH1ch", m_C_row].Value = m_Ch2ChNo;
                    }

                    if (Convert.ToInt32(m_Dgv["CH0宛先", m_C_row].Value) != m_Ch1Aite)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH0宛先", m_C_row].Value = m_Ch1Aite;
                    }

                    if (Convert.ToInt32(m_Dgv["CH1宛先", m_C_row].Value) != m_Ch2Aite)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH1宛先", m_C_row].Value = m_Ch2Aite;
                    }

                    if (Convert.ToInt32(m_Dgv["中継機経由", m_C_row].Value) != m_Cyukei)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機経由", m_C_row].Value = m_Cyukei;
                    }

                    if (Convert.ToString(m_Dgv["中継機1ID", m_C_row].Value) != m_Ch1CyukeiId)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機1ID", m_C_row].Value = m_Ch1CyukeiId;
                    }

                    if (Convert.ToString(m_Dgv["中継機2ID", m_C_row].Value) != m_Ch2CyukeiId)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機2ID", m_C_row].Value = m_Ch2CyukeiId;
                    }

                }
                else if (m_Kind == 1)
                {
                    if (Convert.ToString(m_Dgv["型名", m_C_row].Value) != m_Katamei)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["型名", m_C_row].Value = m_Katamei;
                    }

                    if (Convert.ToString(m_Dgv["名称", m_C_row].Value) != m_Meisyo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["名称", m_C_row].Value = m_Meisyo;
                    }

                    if (Convert.ToString(m_Dgv["無線ID_1CH", m_C_row].Value) != m_Ch1Id)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["無線ID_1CH", m_C_row].Value = m_Ch1Id;
                    }

                    if (Convert.ToString(m_Dgv["無線ID_2CH", m_C_row].Value) != m_Ch2Id)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["無線ID_2CH", m_C_row].Value = m_Ch2Id;
                    }

                    if (Convert.ToInt32(m_Dgv["Slot_データ", m_C_row].Value) != m_SlotBitAssign)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["Slot_データ", m_C_row].Value = m_SlotBitAssign;
                    }

                    if (Convert.ToInt32(m_Dgv["種別", m_C_row].Value) != m_Syubetu)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["種別", m_C_row].Value = m_Syubetu;
                    }

                    if (Convert.ToInt32(m_Dgv["送信出力", m_C_row].Value) != m_OutPower)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["送信出力", m_C_row].Value = m_OutPower;
                    }

                    if (Convert.ToInt32(m_Dgv["CH0ｃｈ", m_C_row].Value) != m_Ch1ChNo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH0ｃｈ", m_C_row].Value = m_Ch1ChNo;
                    }

                    if (Convert.ToInt32(m_Dgv["CH1ch", m_C_row].Value) != m_Ch2ChNo)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH1ch", m_C_row].Value = m_Ch2ChNo;
                    }

                    if (Convert.ToInt32(m_Dgv["CH0宛先", m_C_row].Value) != m_Ch1Aite)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH0宛先", m_C_row].Value = m_Ch1Aite;
                    }

                    if (Convert.ToInt32(m_Dgv["CH1宛先", m_C_row].Value) != m_Ch2Aite)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["CH1宛先", m_C_row].Value = m_Ch2Aite;
                    }

                    if (Convert.ToInt32(m_Dgv["中継機経由", m_C_row].Value) != m_Cyukei)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機経由", m_C_row].Value = m_Cyukei;
                    }

                    if (Convert.ToString(m_Dgv["中継機1ID", m_C_row].Value) != m_Ch1CyukeiId)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機1ID", m_C_row].Value = m_Ch1CyukeiId;
                    }

                    if (Convert.ToString(m_Dgv["中継機2ID", m_C_row].Value) != m_Ch2CyukeiId)
                    {
                        m_ChgFlag = 1;
                        m_Dgv["中継機2ID", m_C_row].Value = m_Ch2CyukeiId;
                    }
                }

            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return (1);
        }

        /// <summary>
        /// Back button. In the TSUIKA36, EIT100 and TAIOUEDIT modes it saves with _flg 1, which
        /// skips the port ceiling, and stays open if that save fails. In other modes it cancels
        /// without saving.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36 || m_BtnCap == (int)Program.ButtonCap.EIT100 || m_BtnCap == (int)Program.ButtonCap.TAIOUEDIT)          //2014.10.08　2016.02.25
            {
                if (DataSave(1) != 1)
                {
                    return;
                }
                // Cancel is returned after a successful save, so Cancel from this button does not
                // mean the row was left unchanged.
                DialogResult = DialogResult.Cancel;
                return;
            }
            DialogResult = DialogResult.Cancel;
        }

        //2014.08.07
        private void button3_Click(object sender, EventArgs e)
        {
            // Abort button. In the three listed modes it asks for confirmation, with a different
            // message for EIT100, and closes with Abort only on Yes. In other modes it aborts at
            // once.
            if (m_BtnCap == (int)Program.ButtonCap.TSUIKA36 || m_BtnCap == (int)Program.ButtonCap.EIT100 || m_BtnCap == (int)Program.ButtonCap.TAIOUEDIT)          //2014.10.08　2016.02.25
            {
                //2015.06.10
                string Mes="新規登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
                if (m_BtnCap == (int)Program.ButtonCap.EIT100)          //2016.02.25
                {
                    Mes = "追加登録を中止しますか？\r\n   はい：中止。\r\n いいえ：続行。";
                }
                DialogResult rt = MessageBox.Show(Mes, @"メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                //end
                if (rt == DialogResult.Yes)
                {
                    // This exit returns Abort, while the back button returns Cancel.
                    DialogResult = DialogResult.Abort;
                    return;
                }
                else
                {
                    return;
                }
            }
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Picking radio2 enables the number box and radio3 disables it; radio1 has no handler.
        /// </summary>
        private void radio2_CheckedChanged(object sender, EventArgs e)
        {
            text17.Enabled = true;
        }

        private void radio3_CheckedChanged(object sender, EventArgs e)
        {
            text17.Enabled = false;
        }

        /// <summary>
        /// Runs when the user commits a CB_TOTAL selection, and rewrites the per-unit boxes that
        /// ReStoreData later packs.
        /// </summary>
        private void calSlotNum()
        {
            // Types 24, 32, 40 and any other value go to calSlotNum40. Type 8 has a fixed
            // total and recomputes nothing.
            switch (m_type)
            {
                case 8:
                    calSlotNum8();
                    break;
                case 16:
                    calSlotNum16();
                    break;
                case 80:
                    calSlotNum80();
                    break;
                default:
                    calSlotNum40();
                    break;
            }
        }

        /// <summary>
        /// Splits a total of 8 to 240 ports across three units of at most ten 8-port slots, filling
        /// units in order and rounding the last one up. Example: 100 puts 10 in textBox41; then
        /// (100 - 80) / 8 = 2 with remainder 4 rounds up to 3 in textBox42.
        /// </summary>
        private void calSlotNum80()
        {
            try
            {

                int slot_total = Convert.ToInt32(CB_TOTAL.Text);
                int slot_cnt;
                int slot_amd;
                int slot_a;
                // An out-of-range total only shows a message and leaves the boxes as they were.
                if (slot_total < 8 || slot_total > 240)
                {
                    MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // 計算
                // 30 = 30 / 8 ... 4
                // 4ポート必要のため切り上げ30+1 = 31

                if (slot_total <= 80)
                {
                    slot_cnt = (slot_total / 8);
                    slot_amd = (slot_total % 8);
                    slot_a = slot_cnt;
                    if (slot_amd != 0)
                    {
                        slot_a = (slot_a + 1);
                    }
                    textBox41.Text = slot_a.ToString();
                    textBox42.Text = "0";
                    textBox43.Text = "0";
                }
                else if (slot_total <= 160)
                {
                    textBox41.Text = "10";
                    slot_cnt = ((slot_total - 80) / 8);
                    // The remainder is taken from the whole total, which equals the overflow's
                    // remainder because 80 and 160 are multiples of 8.
                    slot_amd = (slot_total % 8);
                    slot_a = slot_cnt;
                    if (slot_amd != 0)
                    {
                        slot_a = (slot_a + 1);
                    }
                    textBox42.Text = slot_a.ToString();
                    textBox43.Text = "0";
                }
                else
                {
                    textBox41.Text = "10";
                    textBox42.Text = "10";
                    slot_cnt = ((slot_total - 160) / 8);
                    slot_amd = (slot_total % 8);
                    slot_a = slot_cnt;
                    if (slot_amd != 0)
                    {
                        slot_a = (slot_a + 1);
                    }
                    textBox43.Text = slot_a.ToString();
                }
            }
            catch
            {
                // A non-numeric total lands here with the same range message.
                MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Splits a total over six units of at most five slots each, after zeroing all six boxes.
        /// With Opt's Ainol entry at 0, each started unit gets a full 5, so 100 gives 5, 5, 5.
        /// Otherwise units fill in order with the last rounded up, so 100 gives 5, 5 and then (100
        /// - 80) / 8 = 2 remainder 4, rounded up to 3.
        /// </summary>
        private void calSlotNum40()
        {
            try
            {

                int slot_total = Convert.ToInt32(CB_TOTAL.Text);

                // 0初期化 2014.10.13
                textBox41.Text = "0";
                textBox42.Text = "0";
                textBox43.Text = "0";
                textBox44.Text = "0";
                textBox45.Text = "0";
                textBox46.Text = "0";
               
                // Opt is filled only by SetData40, so this choice follows the ini option read
                // there.
                if (Opt[(int)Program.CIniOptionConstants.Ainol] == 0)     //INPUTを先か「0」後か「1」
                {
                    // 32
                    if (slot_total < 8 || slot_total > 240)
                    {
                        MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    if (slot_total <= 40)
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                    }
                    else if (slot_total <= 80)
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                    }
                    else if (slot_total <= 120)
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                    }
                    else if (slot_total <= 160)
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        textBox44.Text = "5";
                    }
                    else if (slot_total <= 200)
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        textBox44.Text = "5";
                        textBox45.Text = "5";
                    }
                    else
                    {
                        //2014.09.04
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        textBox44.Text = "5";
                        textBox45.Text = "5";
                        textBox46.Text = "5";
                    }
                }
                else
                {
                    //no.51
                    // 40
                    int slot_cnt;
                    int slot_amd;
                    int slot_a;
                    if (slot_total < 8 || slot_total > 240)
                    {
                        MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // 計算
                    // 30 = 30 / 8 ... 4
                    // 4ポート必要のため切り上げ30+1 = 31
                    if (slot_total <= 40)
                    {
                        slot_cnt = (slot_total / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox41.Text = slot_a.ToString();
                        textBox42.Text = "0";
                        textBox43.Text = "0";
                        textBox44.Text = "0";
                        textBox45.Text = "0";
                        textBox46.Text = "0";
                    }
                    else if (slot_total <= 80)
                    {
                        textBox41.Text = "5";
                        // Example: 60 sets unit one to 5; then (60 - 40) / 8 = 2 with remainder 4
                        // rounds up to 3 for unit two.
                        slot_cnt = ((slot_total - 40) / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox42.Text = slot_a.ToString();
                        textBox43.Text = "0";
                        textBox44.Text = "0";
                        textBox45.Text = "0";
                        textBox46.Text = "0";
                    }
                    else if (slot_total <= 120)
                    {
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        slot_cnt = ((slot_total - 80) / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox43.Text = slot_a.ToString();
                        textBox44.Text = "0";
                        textBox45.Text = "0";
                        textBox46.Text = "0";
                    }
                    else if (slot_total <= 160)
                    {
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        slot_cnt = ((slot_total - 120) / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox44.Text = slot_a.ToString();
                        textBox45.Text = "0";
                        textBox46.Text = "0";
                    }
                    else if (slot_total <= 200)
                    {
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        textBox44.Text = "5";
                        slot_cnt = ((slot_total - 160) / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox45.Text = slot_a.ToString();
                        textBox46.Text = "0";
                    }
                    else
                    {
                        textBox41.Text = "5";
                        textBox42.Text = "5";
                        textBox43.Text = "5";
                        textBox44.Text = "5";
                        textBox45.Text = "5";
                        // Above 200, five full units take the first boxes and the overflow goes
                        // into the sixth, so 240 gives 5 in every box.
                        slot_cnt = ((slot_total - 200) / 8);
                        slot_amd = (slot_total % 8);
                        slot_a = slot_cnt;
                        if (slot_amd != 0)
                        {
                            slot_a = (slot_a + 1);
                        }
                        textBox46.Text = slot_a.ToString();
                    }
                    //end
                }
            }
            catch
            {
                MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The type 16 path accepts 8 to 32. Up to 16, the count goes into textBox41 as one or two
        /// slots. Above 16, textBox41 holds 2 and the rest rounds up into textBox42, so 24 gives 2
        /// and 1.
        /// </summary>
        private void calSlotNum16()
        {
            try
            {

                int slot_total = Convert.ToInt32(CB_TOTAL.Text);
                int slot_cnt;
                int slot_amd;
                int slot_a;
                if (slot_total < 8 || slot_total > 32)
                {
                    MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // 計算
                // 30 = 30 / 8 ... 4
                // 4ポート必要のため切り上げ30+1 = 31
                if (slot_total <= 16)
                {
                    slot_cnt = (slot_total / 8);
                    slot_amd = (slot_total % 8);
                    slot_a = slot_cnt;
                    if (slot_amd != 0)
                    {
                        slot_a = (slot_a + 1);
                    }
                    textBox41.Text = slot_a.ToString();
                    textBox42.Text = "0";
                    textBox43.Text = "0";
                    textBox44.Text = "0";
                    textBox45.Text = "0";
                    textBox46.Text = "0";
                }
                else if (slot_total <= 32)
                {
                    textBox41.Text = "2";
                    slot_cnt = ((slot_total - 16) / 8);
                    slot_amd = (slot_total % 8);
                    slot_a = slot_cnt;
                    if (slot_amd != 0)
                    {
                        slot_a = (slot_a + 1);
                    }
                    textBox42.Text = slot_a.ToString();
                    textBox43.Text = "0";
                    textBox44.Text = "0";
                    textBox45.Text = "0";
                    textBox46.Text = "0";
                }
            }
            catch
            {
                MessageBox.Show(@"8～240までの数値を入力してください。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void calSlotNum8()
        {
        }

        /// <summary>
        /// Adds the six per-unit counts into m_SlotNum at m_SlotNo, then sums all 32 entries and
        /// warns when the sum exceeds 30 slots, which at 8 ports per slot is 240 ports.
        /// </summary>
        private void SlotMaxChk()
        {
            int _cnt = 0;

            int Edit_cnt = Convert.ToInt32(textBox41.Text);
            Edit_cnt = Edit_cnt + Convert.ToInt32(textBox42.Text);
            Edit_cnt = Edit_cnt + Convert.ToInt32(textBox43.Text);
            Edit_cnt = Edit_cnt + Convert.ToInt32(textBox44.Text);
            Edit_cnt = Edit_cnt + Convert.ToInt32(textBox45.Text);
            Edit_cnt = Edit_cnt + Convert.ToInt32(textBox46.Text);

            // The edited row's entry is replaced before summing, so its old count is not counted
            // twice.
            m_SlotNum[m_SlotNo] = Edit_cnt;
            for (int i = 0; i < 32; i++)
            {
                _cnt = _cnt + m_SlotNum[i];
            }
            if (_cnt > 30)
            {
                MessageBox.Show(@"ポート数が240を超えました。", @"エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //2014.07.25
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // radio4, radio5 or radio6 fill both channel lists with 0 to 28, and radio7 fills them
            // with 0 to 27; the later test wins when both apply. Every check change, including a
            // radio being unchecked, ends by selecting index 0, so any channel chosen earlier is
            // lost.
            if (radio4.Checked || radio5.Checked || radio6.Checked)
            {
                combo1.Items.Clear();
                combo2.Items.Clear();

                for (int i = 0; i < 29; i++)
                {
                    combo1.Items.Add(i);
                    combo2.Items.Add(i);
                }
            }
            if (radio7.Checked)
            {
                combo1.Items.Clear();
                combo2.Items.Clear();

                for (int i = 0; i < 28; i++)
                {
                    combo1.Items.Add(i);
                    combo2.Items.Add(i);
                }
            }

            combo1.SelectedIndex = 0;
            combo2.SelectedIndex = 0;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's committed choice, not when code sets
        /// Text, so SetData filling the combo does not trigger a recompute.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            calSlotNum();
        }

        /// <summary>
        /// With KeyPreview set in the designer, the form sees keys first. Enter without Alt or Ctrl
        /// moves focus like Tab, and Shift+Enter moves it backwards. The key is then suppressed so
        /// the focused control never receives it.
        /// </summary>
        private void Dialog_環境設定_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !e.Alt && !e.Control)
            {
                ProcessTabKey(!e.Shift);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

    }
}
