/*
 * Runs a monitor window that shows the live on/off state of controller and terminal I/O ports,
 * plus four analog values, all read through Program.Dx920Lib. Form1_Load reads the project file
 * named on the command line, asks the library how many ports each side has, and builds columns of
 * eight rows (Monitor_TBL_St) on panel1. A 10 ms timer (timer3) drives two step machines:
 * m_time3_step opens the link and starts I/O monitoring when the start button asks, and m_ad_step
 * repeats the analog request. Every tick also calls MonitorDisplay and AD_MonitorDisplay, which
 * copy the library's latest values into the tables and text boxes. The log menu items open and
 * close the log writer held by m_cLog, and MonitorDisplay appends to it on each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.Drawing.Imaging;
using System.Threading;

namespace RF_IO_app
{
    /// <summary>
    /// Every handler here runs on the UI thread, including the WinForms timer tick, so button
    /// clicks and ticks share the step fields below without any locking.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Button handlers compare m_time3_step with this value to mean idle, while timer3_Tick
        /// writes and matches the literal 100, so the two have to stay equal.
        /// </summary>
        private const int NEW_IO_MAX_C = 100;
        private const int ROWS_MAX_C = 24;
        private const int ARRY_MAX_C = 80;
        public const int IO_MAX_C = 240;
        private const int INPUT_MAX_C = 40;
        private const int OUTPUT_MAX_C = 40;

        public struct PortStruct
        {
            public Int16 direction;
            public byte  address;
            public byte  bit;
            public Int16 atr;
            public byte  state;
            public string name;
        };

        /// <summary>
        /// These are static so the nested Monitor_TBL_St can read them without a Form1 reference;
        /// DirectionSet paints input rows with m_AtrInPColor and output rows with m_AtrOutPColor.
        /// </summary>
        public static Color m_NonColor = Color.White;
        public static Color m_AtrInPColor = Color.LightCyan;
        public static Color m_AtrOutPColor = Color.Cornsilk;
        public static Color m_InStsColor = Color.OrangeRed;
        public static Color m_OutONColor = Color.Orange;

        private byte[] m_SendBuf = new byte[256];
        private byte[] SendCmd = new byte[20];
        /// <summary>
        /// Step of the timer3 machine: 1 on the first tick, 10 and 11 open the link and start I/O
        /// monitoring, 100 is idle, and 101 closes the link. b_InOutChng_Click only changes it
        /// while it is 100.
        /// </summary>
        int m_time3_step = 1;
        /// <summary>
        /// Step of the analog machine in AD_MonitorDisplay: 0 stopped, 1 restart, 2 wait and send,
        /// 10 wait for data. b_InOutChng_Click sets it to 1 when monitoring is requested, and any
        /// other value is reset to 0 by the default case.
        /// </summary>
        public int m_ad_step;

        public byte[] MonitorSrcID_cp = new byte[4];
        /// <summary>
        /// Filled in step 11 from controller port 1's device ID, after IO_MonitorStart succeeds;
        /// AD_MonitorDisplay copies it into every analog request.
        /// </summary>
        public byte[] MonitorDstID_cp = new byte[4];
        /// <summary>
        /// While 0, AD_MonitorDisplay redraws the four analog boxes on the next tick even if the
        /// values did not change; it is set back to 0 each time monitoring is requested.
        /// </summary>
        int m_bigin_48;
        /// <summary>
        /// Snapshot of m_cLog.Com48Count, taken when an analog cycle restarts; in step 10, any
        /// change in the log's counter sends the cycle back to step 1.
        /// </summary>
        UInt32 m_Com48Count;

        private int[] iSizeStart = new int[2];  // 0:自動配線ウィンドウサイズ・X 1:自動配線ウィンドウサイズ・Y
        private int[] iSizeNew = new int[2];  // 0:自動配線ウィンドウサイズ・X 1:自動配線ウィンドウサイズ・Y
        private byte[] CONV_D2B = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };

        /// <summary>
        /// Screen position of one row, relative to its table's offset: text_x/y place the name box
        /// and text2_x/y place the state indicator. inout_state is -1 until DirectionSet sets 0 for
        /// input or 1 for output, and ChangeState uses it to pick an indicator.
        /// </summary>
        public class Monitor_Parameter_St
        {
            public int text_x_pos;
            public int text_y_pos;
            public int text2_x_pos;
            public int text2_y_pos;
            public int mode;
            public string nameStr;
            public int inout_state;

            public Monitor_Parameter_St(int _text_x_pos, int _text_y_pos, int _text2_x_pos, int _text2_y_pos)
            {
                this.text_x_pos = _text_x_pos;
                this.text_y_pos = _text_y_pos;
                this.text2_x_pos = _text2_x_pos;
                this.text2_y_pos = _text2_y_pos;
                this.mode = 0;
                this.nameStr = "";
                this.inout_state = -1;
            }
        }

        /// <summary>
        /// One column of eight ports on panel1. Each row has a read-only name box plus an input
        /// indicator and an output indicator at the same spot; DirectionSet leaves only one of the
        /// two visible.
        /// </summary>
        public class Monitor_TBL_St
        {
            public int m_x_offset;
            public int m_y_offset;
            public TextBox[] m_TB;
            public Dx920Lib.UC_IN_[] m_ucIN;
            public Dx920Lib.UC_OUT_[] m_ucOUT;

            Label m_label;

            Monitor_Parameter_St[] m_Parameter;

            /// <summary>
            /// Rows are 23 px apart. In mode 0 the name box sits at x 0 with right-aligned text and
            /// the indicator at x 122; in any other mode the indicator is at x 20 and the box at x
            /// 73 with left-aligned text, so a pair of columns mirror each other. For example, row
            /// 3 in mode 0 at offset (20,20) puts the box at (20,89) and the indicator at (142,89).
            /// </summary>
            public Monitor_TBL_St(int _mode, int _StartPortNum, Form1 _frm, int _panel_no, int _x_offset, int _y_offset, string _lable_str)
            {
                // With these flags every input indicator starts visible and every output indicator
                // hidden, so a row shows as an input until DirectionSet says otherwise.
                bool disp_in = true;
                bool disp_out = false;
                int max_count = 8;

                this.m_x_offset = _x_offset;
                this.m_y_offset = _y_offset;
                this.m_TB = new TextBox[max_count];
                this.m_ucIN = new Dx920Lib.UC_IN_[max_count];
                this.m_ucOUT = new Dx920Lib.UC_OUT_[max_count];

                this.m_label = new Label();
                m_label.Text = _lable_str;
                m_label.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

                // Only the x values differ between the two layouts; every y value is the row
                // number times 23 in both.
                if (_mode == 0)
                {
                    m_Parameter = new Monitor_Parameter_St[8];

                    m_Parameter[0] = new Monitor_Parameter_St(0, 0, 122, 0);
                    m_Parameter[1] = new Monitor_Parameter_St(0, 23, 122, 23);
                    m_Parameter[2] = new Monitor_Parameter_St(0, 46, 122, 46);
                    m_Parameter[3] = new Monitor_Parameter_St(0, 69, 122, 69);
                    m_Parameter[4] = new Monitor_Parameter_St(0, 92, 122, 92);
                    m_Parameter[5] = new Monitor_Parameter_St(0, 115, 122, 115);
                    m_Parameter[6] = new Monitor_Parameter_St(0, 138, 122, 138);
                    m_Parameter[7] = new Monitor_Parameter_St(0, 161, 122, 161);
                }
                else
                {
                    m_Parameter = new Monitor_Parameter_St[8];

                    m_Parameter[0] = new Monitor_Parameter_St(73, 0, 20, 0);
                    m_Parameter[1] = new Monitor_Parameter_St(73, 23, 20, 23);
                    m_Parameter[2] = new Monitor_Parameter_St(73, 46, 20, 46);
                    m_Parameter[3] = new Monitor_Parameter_St(73, 69, 20, 69);
                    m_Parameter[4] = new Monitor_Parameter_St(73, 92, 20, 92);
                    m_Parameter[5] = new Monitor_Parameter_St(73, 115, 20, 115);
                    m_Parameter[6] = new Monitor_Parameter_St(73, 138, 20, 138);
                    m_Parameter[7] = new Monitor_Parameter_St(73, 161, 20, 161);
                }

                //テキストボックスのインスタンスを作成します
                for (int i = 0; i < max_count; i++)
                {
                    this.m_TB[i] = new TextBox();
                    this.m_TB[i].ReadOnly = true;
                    this.m_TB[i].Size = new System.Drawing.Size(120, 19);
                    // The default caption counts up from _StartPortNum, so a start of 0x08 gives
                    // Port-008 to Port-015. DirectionSet replaces it only when it is given a
                    // non-empty name.
                    this.m_TB[i].Text = "Port-" + (i + _StartPortNum).ToString("D3");

                    this.m_ucIN[i] = new Dx920Lib.UC_IN_();
                    this.m_ucOUT[i] = new Dx920Lib.UC_OUT_();

                    this.m_ucIN[i].Visible = false;
                    this.m_ucOUT[i].Visible = false;

                    if (_mode == 0)
                        this.m_TB[i].TextAlign = HorizontalAlignment.Right;
                    else
                        this.m_TB[i].TextAlign = HorizontalAlignment.Left;

                    if (disp_in == true)
                        this.m_ucIN[i].Visible = true;

                    if (disp_out == true)
                        this.m_ucOUT[i].Visible = true;

                    // Only panel number 1 attaches the controls; with any other value they are
                    // created but never placed on the form.
                    if (_panel_no == 1)
                    {
                        _frm.panel1.Controls.Add(m_label);
                        m_label.BringToFront();
                        _frm.panel1.Controls.Add(this.m_TB[i]);
                        this.m_TB[i].BringToFront();
                        _frm.panel1.Controls.Add(this.m_ucIN[i]);
                        this.m_ucIN[i].BringToFront();
                        _frm.panel1.Controls.Add(this.m_ucOUT[i]);
                        this.m_ucOUT[i].BringToFront();

                    }


                    // テキストボックスを配置します
                    if (_mode == 0)
                        m_label.Location = new Point(m_Parameter[0].text_x_pos + _x_offset, m_Parameter[0].text_y_pos + _y_offset - 14);
                    else
                        m_label.Location = new Point(m_Parameter[0].text_x_pos + _x_offset + 100, m_Parameter[0].text_y_pos + _y_offset - 14);

                    // Each control's position is its row position plus the table offset. Both
                    // indicators land on the same point, so their visibility alone decides which
                    // one the user sees.
                    this.m_TB[i].Location = new Point(m_Parameter[i].text_x_pos + _x_offset, m_Parameter[i].text_y_pos + _y_offset);
                    this.m_ucIN[i].Location = new Point(m_Parameter[i].text2_x_pos + _x_offset, m_Parameter[i].text2_y_pos + _y_offset);
                    this.m_ucOUT[i].Location = new Point(m_Parameter[i].text2_x_pos + _x_offset, m_Parameter[i].text2_y_pos + _y_offset);

                    // Inputs are given Lime and outputs Red, each alongside LightGray, as their
                    // Init colour arguments.
                    this.m_ucIN[i].Init(0, Color.Lime, Color.LightGray);
                    this.m_ucOUT[i].Init(0, Color.Red, Color.LightGray);
                }
            }

            /// <summary>
            /// Marks row _Index as an input (_direction 0) or an output (any other value), stores
            /// that in inout_state for ChangeState, repaints the name box, moves the matching
            /// indicator into place and hides the other one. An index of eight or more is ignored,
            /// and an empty name keeps the current caption.
            /// </summary>
            public void DirectionSet(int _Index, int _direction,string _tansi_name_str)
            {
                if (this.m_TB.Length > _Index)
                {
                    if (_direction == 0)
                    {
                        m_Parameter[_Index].inout_state = 0;
                        this.m_TB[_Index].BackColor = m_AtrInPColor;
                        this.m_TB[_Index].BringToFront();
                        this.m_ucIN[_Index].Location = new Point(m_Parameter[_Index].text2_x_pos + m_x_offset, m_Parameter[_Index].text2_y_pos + m_y_offset);
                        this.m_ucIN[_Index].Visible = true;
                        this.m_ucOUT[_Index].Visible = false;
                    }
                    else
                    {
                        m_Parameter[_Index].inout_state = 1;
                        this.m_TB[_Index].BackColor = m_AtrOutPColor;
                        this.m_TB[_Index].BringToFront();
                        this.m_ucOUT[_Index].Location = new Point(m_Parameter[_Index].text2_x_pos + m_x_offset, m_Parameter[_Index].text2_y_pos + m_y_offset);
                        this.m_ucOUT[_Index].Visible = true;
                        this.m_ucIN[_Index].Visible = false;
                    }

                    if(_tansi_name_str != "")
                        this.m_TB[_Index].Text = _tansi_name_str;

                }

            }

            /// <summary>
            /// Sends an on/off value to the indicator chosen by inout_state. A 0 state drives the
            /// input indicator; any other state drives the output indicator, including the -1 of a
            /// row DirectionSet never set. Only the values 0 and 1 change anything, and an index of
            /// eight or more is ignored.
            /// </summary>
            public void ChangeState(int _Index, int _onf)
            {
                {
                    if (this.m_TB.Length > _Index)
                    {
                        if (_onf == 0)
                        {
                            if (m_Parameter[_Index].inout_state == 0)
                            {
                                this.m_ucIN[_Index].ChangeState(0);
                            }
                            else
                            {
                                this.m_ucOUT[_Index].ChangeState(0);
                            }
                        }

                        if (_onf == 1)
                        {
                            if (m_Parameter[_Index].inout_state == 0)
                            {
                                this.m_ucIN[_Index].ChangeState(1);
                            }
                            else
                            {
                                this.m_ucOUT[_Index].ChangeState(1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Controller columns built in Form1_Load. Port n (1-based) lives in table (n-1)/8, row
        /// (n-1)%8.
        /// </summary>
        public Monitor_TBL_St[] m_MonitorTBL;

        int m_MonitorStatus;  // 0:未接続  1:接続
        /// <summary>
        /// Terminal port count as read in Form1_Load.
        /// </summary>
        int m_VirtualPortN;

        /// <summary>
        /// Terminal columns, laid out like m_MonitorTBL but shifted right to x 390 and 544.
        /// </summary>
        public Monitor_TBL_St[] m_Virtual_MonitorTBL;

        /// <summary>
        /// Both strings stay empty until the first log start. After that they keep the last folder
        /// and file name, and the next log dialog offers them as defaults.
        /// </summary>
        string log_directory_str = "";
        string log_filename = "";
        public Class_Log m_cLog = new Class_Log();

        /// <summary>
        /// m_ad_data holds the analog values last shown on screen; m_ad_stw times the waits of the
        /// analog step machine.
        /// </summary>
        ushort[] m_ad_data = new ushort[4];
        ushort[] m_ad_cmp_data = new ushort[4];
        private Stopwatch m_ad_stw = new Stopwatch();
        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes and nulls the log writer, so the null checks in MonitorDisplay and the log menu
        /// see logging as stopped.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_cLog != null)
            {
                if (m_cLog.log_stream_writer != null)
                {
                    m_cLog.log_stream_writer.Close();
                    m_cLog.log_stream_writer.Dispose();
                    m_cLog.log_stream_writer = null;
                }
            }
        }

        /// <summary>
        /// Load runs in this order: reset the connection display, load the project file, prepare
        /// the log, query the port counts, build and fill the controller and terminal tables,
        /// shrink the window to fit, show the device ID, hide unused menus, and start timer3.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            m_MonitorStatus = 0;
            Dx920Lib.CMain.ioParam_St iop = new Dx920Lib.CMain.ioParam_St();

            this.設定ToolStripMenuItem.Enabled = false;
            this.ConnectStateSet("未接続");

            //アプリケーションアセンブリを取得  
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            //バージョンを取得  
            System.Version ver = myAssembly.GetName().Version;
            //バージョンを表示  
            string[] version_str = ver.ToString().Split('.');
            toolStripStatusLabel1.Text = "Ver " + version_str[0] + "." + version_str[1];

            string filename2 = System.IO.Path.GetFileName(Program.argFileName);
            // With no file argument, nothing is loaded and the tables are built from whatever the
            // library reports. Application.Exit returns to this method, so the code below still
            // runs after a load error.
            if (Program.argFileName != "")
            {
                if (FileOpen(Program.argFileName) == 1)
                {
                    this.T_BinFName.Text = System.IO.Path.GetFileNameWithoutExtension(filename2);
                    TestModeInit();
                }
                else
                {
                    MessageBox.Show("[" + System.IO.Path.GetFileNameWithoutExtension(filename2) + "]ファイル読み込みエラー確認してください。", "監視モニタ・メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }

            }

            // The log is set up beside the project file with the same base name and the extension
            // .jpn, e.g. dir\line1.bin gives dir\line1.jpn.
            m_cLog.Init(System.IO.Path.GetDirectoryName(Program.argFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Program.argFileName) + ".jpn");


            int contio_max,termio_max;
            // Both start at 8, so a failed query that leaves them unchanged still builds one pair
            // of columns.
            contio_max = 8;
            termio_max = 8;

            if (Program.Dx920Lib.GetContIOMax(ref contio_max) != 0)
            {
                Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
            }

            if (Program.Dx920Lib.GetTermIOMax(ref termio_max) != 0)
            {
                Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
            }



            int col_num;

            // Rounds the number of full 8-port columns up to an even 2, 4 or 6, capped at 6. For
            // example, 8 ports give 1, raised to 2; 24 give 3, raised to 4; 64 give 8, capped at
            // 6. Integer division drops a partial column, and at most 48 rows exist.
            col_num = contio_max / 8;
            if (col_num <= 2)
                col_num = 2;
            else if (col_num <= 4)
                col_num = 4;
            else if (col_num <= 6)
                col_num = 6;
            else
                col_num = 6;

            // Columns come in pairs: mode 0 on the left at x 20 and mode 1 on the right at x 174,
            // with the pairs 202 px apart at y 20, 222 and 424. Each label is the 1-based number
            // of the column's first port.
            m_MonitorTBL = new Monitor_TBL_St[col_num];

            if (col_num >= 2)
            {
                m_MonitorTBL[0] = new Monitor_TBL_St(0, 0x00,this, 1, 20, 20, "01");
                m_MonitorTBL[1] = new Monitor_TBL_St(1, 0x08, this, 1, 174, 20, "09");
            }
            

            if (col_num >= 4)
            {
                m_MonitorTBL[2] = new Monitor_TBL_St(0, 0x10, this, 1, 20, 222, "17");
                m_MonitorTBL[3] = new Monitor_TBL_St(1, 0x18, this, 1, 174, 222, "25");
            }

            if (col_num >= 6)
            {
                m_MonitorTBL[4] = new Monitor_TBL_St(0, 0x20, this, 1, 20, 424, "33");
                m_MonitorTBL[5] = new Monitor_TBL_St(1, 0x28, this, 1, 174, 424, "41");
            }

            // Walks every row of every table. Ports within the reported count take their direction
            // and name from the library; a failed query, or a row past the count, falls back to an
            // input named PI plus three digits. For example, i = 10 sets table 1, row 2, with the
            // fallback name PI011.
            for (int i = 0; i < m_MonitorTBL.Length * 8; i++)
            {
                if (contio_max > i)
                {
                    if (Program.Dx920Lib.GetContIOParam(i + 1, ref iop) != 0)
                    {
                        Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
                        m_MonitorTBL[i / 8].DirectionSet(i % 8, 0, "PI" + (i+1).ToString("D3"));
                    }
                    else
                    {
                        int direction_param;
                        // Controller directions are reduced to 0 or 1 here. The terminal loop
                        // below passes the raw value instead, which DirectionSet also treats as
                        // output whenever it is not 0.
                        if (iop._Direction == 0)
                            direction_param = 0;
                        else
                            direction_param = 1;

                        this.m_MonitorTBL[i / 8].DirectionSet(i % 8, direction_param, iop._TermName);
                    }
                }
                else
                {
                    this.m_MonitorTBL[i / 8].DirectionSet(i % 8, 0, "PI" + (i+1).ToString("D3"));
                }
            }

            // Saves the controller column count before col_num is reused for the terminal side.
            int cont_col_num = col_num;

            m_VirtualPortN = termio_max;
            col_num = termio_max / 8;

            if (col_num <= 2)
                col_num = 2;
            else if (col_num <= 4)
                col_num = 4;
            else if (col_num <= 6)
                col_num = 6;
            else
                col_num = 6;

            m_Virtual_MonitorTBL = new Monitor_TBL_St[col_num];

            if (col_num >= 2)
            {
                m_Virtual_MonitorTBL[0] = new Monitor_TBL_St(0, 0x00, this, 1, 390, 20, "01");
                m_Virtual_MonitorTBL[1] = new Monitor_TBL_St(1, 0x08, this, 1, 544, 20, "09");
            }

            if (col_num >= 4)
            {
                m_Virtual_MonitorTBL[2] = new Monitor_TBL_St(0, 0x10, this, 1, 390, 222, "17");
                m_Virtual_MonitorTBL[3] = new Monitor_TBL_St(1, 0x18, this, 1, 544, 222, "25");
            }

            if (col_num >= 6)
            {
                m_Virtual_MonitorTBL[4] = new Monitor_TBL_St(0, 0x20, this, 1, 390, 424, "33");
                m_Virtual_MonitorTBL[5] = new Monitor_TBL_St(1, 0x28, this, 1, 544, 424, "41");
            }

            for (int i = 0; i < m_Virtual_MonitorTBL.Length * 8; i++)
            {
                if (termio_max > i)
                {
                    if (Program.Dx920Lib.GetTermIOParam(i + 1, ref iop) != 0)
                    {
                        Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
                        this.m_Virtual_MonitorTBL[i / 8].DirectionSet(i % 8, 0, "PI" + (i + 1).ToString("D3"));
                    }
                    else
                    {
                        int direction_param = iop._Direction;
                        this.m_Virtual_MonitorTBL[i / 8].DirectionSet(i % 8, direction_param, iop._TermName);
                    }
                }
                else
                    this.m_Virtual_MonitorTBL[i / 8].DirectionSet(i % 8, 0, "PI" + (i + 1).ToString("D3"));
            }


            // The larger of the two column counts decides the height. With 2 columns, the 620 px
            // panel becomes 620/3+26 = 232; with 4, it becomes 206*2+26 = 438. With 6, the
            // designer sizes stay, and _x_offset is added to the form height.
            int _y_offset = 26;
            int _x_offset = 120;
            int max;
            if (cont_col_num == col_num)
                max = cont_col_num;
            else if (cont_col_num > col_num)
                max = cont_col_num;
            else
                max = col_num;

            if (max == 2)
            {
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height / 3 + _y_offset);
                tabControl1.Size = new Size(tabControl1.Size.Width, tabControl1.Size.Height / 3 + _y_offset);
                this.Size = new Size(this.Size.Width, this.Size.Height / 3 + _x_offset);
            }
            else if (max == 4)
            {
                panel1.Size = new Size(panel1.Size.Width, panel1.Size.Height / 3 * 2 + _y_offset);
                tabControl1.Size = new Size(tabControl1.Size.Width, tabControl1.Size.Height / 3 * 2 + _y_offset);
                this.Size = new Size(this.Size.Width, this.Size.Height / 3 * 2 + _x_offset);
            }


            // Shows the four ID bytes of controller port 1 as dash-separated hex, e.g.
            // 0x12,0x34,0x56,0x78 becomes 12-34-56-78.
            Dx920Lib.CMain.ioParam_St ip0;

            ip0 = new Dx920Lib.CMain.ioParam_St();

            Program.Dx920Lib.GetContIOParam(1, ref ip0);
            this.T_DEVICEID.Text = ip0._CH1_DID_1.ToString("X2") + "-" + ip0._CH1_DID_2.ToString("X2") + "-" + ip0._CH1_DID_3.ToString("X2") + "-" + ip0._CH1_DID_4.ToString("X2");


            this.ファイルToolStripMenuItem.Visible = false;
            this.表示ToolStripMenuItem.Visible = false;
            this.設定ToolStripMenuItem.Visible = false;
            this.設定読込みToolStripMenuItem.Visible = false;

            this.groupBox6.Visible = false;
            this.cb_Rot.SelectedIndex = 0;
            tabControl1.SelectedIndex = 0;

            // The first tick runs step 1, which enables Cb_1 and moves the machine to idle (100).
            timer3.Start();


            this.保存開始ToolStripMenuItem.Visible = true;
            this.保存終了ToolStripMenuItem.Visible = true;
            // This exact text is the "not logging" state that MonitorDisplay compares against, so
            // the string has to match there.
            this.label4.Text = "ログ保存停止";

     
        }


        /// <summary>
        /// TestModeInit runs whenever the dialog is confirmed, whether or not FileOpen succeeded.
        /// </summary>
        private void 設定読込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FileSelect() == 1)
            {
                TestModeInit();
            }
        }

        private void iD設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 環境設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns 1 when the dialog is confirmed and 0 when it is cancelled. Only a successful
        /// load updates the project name box and saves the chosen folder through
        /// cSystemFile.WriteFile.
        /// </summary>
        private int FileSelect()
        {
            Dialog_既存設備オープンウィザード frm = new Dialog_既存設備オープンウィザード();

            frm.m_SelectFileNameStr = "";
            frm.m_SelectFileDirStr = Program.cSystemFile.UseDataDirectory2;

            // OKボタンがクリックされたら・・・
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (FileOpen(frm.m_SelectFileNameStr) == 1)
                {
                    string filename = System.IO.Path.GetFileName(frm.m_SelectFileNameStr);
                    this.T_BinFName.Text = System.IO.Path.GetFileNameWithoutExtension(filename);
                    Program.cSystemFile.UseDataDirectory2 = frm.m_SelectFileDirStr;
                    Program.cSystemFile.WriteFile();
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 after the library has read the monitor file and the channel and power values
        /// have been copied to their boxes. Returns 0 if the library reports an error or throws;
        /// both cases are logged through cDebugTools.
        /// </summary>
        private int FileOpen(string _file_name_str)
        {
            try
            {
                if (Program.Dx920Lib.MonitorFileRead(_file_name_str) != 0)
                {
                    Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
                    return 0;
                }

                this.T_CH.Text = Program.Dx920Lib.m_virtual_io.m_ChNum1.ToString();

                this.T_POW.Text = Program.Dx920Lib.m_virtual_io.m_Power.ToString();

                return (1);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                return (0);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter before the focused control and turns it into a
        /// Tab, moving focus to the next control.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            var v = e.KeyCode;

            switch (v)
            {
                case Keys.Return:
                    SendKeys.Send("{TAB}");
                    break;
                default:
                    break;


            }

        }

        /// <summary>
        /// FormClosing runs before FormClosed, so the library link is closed before the log writer
        /// is.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.Dx920Lib.Close();
        }

        private void Exit_prc()
        {
            Program.Dx920Lib.Close();
            Application.Exit();
        }

        /// <summary>
        /// Draws the 1-based row number right-aligned in the row header, inset 2 px on each side.
        /// An exception is logged and also reported to the user.
        /// </summary>
        private void t_TGRdgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.RowHeadersVisible == true)
                {
                    Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                        dgv.RowHeadersWidth, e.RowBounds.Height);

                    rect.Inflate(-2, -2);

                    /* 行番号を行ヘッダーに描画する */
                    TextRenderer.DrawText(e.Graphics,
                                            (e.RowIndex + 1).ToString(),
                                            e.InheritedRowStyle.Font,
                                            rect,
                                            e.InheritedRowStyle.ForeColor,
                                            TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
            catch (System.Exception _e)
            {
                Program.cDebugTools.OutputError(_e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Outp_Write()
        {

        }

        private void グリッド表示ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void tAB表示ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit_prc();
        }

        private void 接続ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 接続情報ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }


        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            TabLabel_Set(0);
        }

        private void RB_CheckedChanged1(object sender, EventArgs e)
        {
            TabLabel_Set(1);
        }

        private void TabLabel_Set(int sel)
        {

        }

        /// <summary>
        /// The sender is cast to Button, so wiring this to any other control type throws
        /// InvalidCastException.
        /// </summary>
        private void Gb_MouseHover(object sender, EventArgs e)
        {
            Button Bt = (Button)sender;

            textBox2.Text = Bt.Text;
        }

        /// <summary>
        /// Fills Cb_1 from up to 32 device link entries and stops at the first entry with no ID
        /// array. An entry is listed only if its first ID row has a nonzero byte, differs from
        /// My_ID_cp, and is not FF-FF-FF-FF. Its text carries the entry's index, e.g. index 3 with
        /// ID 01-02-03-04.
        /// </summary>
        private void TestModeInit()
        {
            byte[] buf = new byte[4];

            Cb_1.Items.Clear();

            for (int i = 0; i < 32; i++)
            {
                if (Program.Dx920Lib.m_virtual_io.RfDeviceLink_st[i].ID_uc == null)
                    break;

                buf[0] = Program.Dx920Lib.m_virtual_io.RfDeviceLink_st[i].ID_uc[0, 0];
                buf[1] = Program.Dx920Lib.m_virtual_io.RfDeviceLink_st[i].ID_uc[0, 1];
                buf[2] = Program.Dx920Lib.m_virtual_io.RfDeviceLink_st[i].ID_uc[0, 2];
                buf[3] = Program.Dx920Lib.m_virtual_io.RfDeviceLink_st[i].ID_uc[0, 3];

                if (buf[0] != 0x00 || buf[1] != 0x00 || buf[2] != 0x00 || buf[3] != 0x00)
                {
                    if ((Program.Dx920Lib.m_virtual_io.My_ID_cp[0] != buf[0])
                    || (Program.Dx920Lib.m_virtual_io.My_ID_cp[1] != buf[1])
                    || (Program.Dx920Lib.m_virtual_io.My_ID_cp[2] != buf[2])
                    || (Program.Dx920Lib.m_virtual_io.My_ID_cp[3] != buf[3]))
                    {
                        String m_DeviceID = buf[0].ToString("X2") + "-"
                        + buf[1].ToString("X2") + "-"
                        + buf[2].ToString("X2") + "-"
                        + buf[3].ToString("X2");
                        if (m_DeviceID != "FF-FF-FF-FF")
                            Cb_1.Items.Add("装置番号 = " + i.ToString() + " , ID = " + m_DeviceID);
                    }
                }


            }

            // The first device is selected only when at least one was listed; otherwise the box
            // stays empty with nothing selected.
            if (Cb_1.Items.Count != 0)
                Cb_1.SelectedIndex = 0;
        }

        private void RB_CheckedChanged2(object sender, EventArgs e)
        {
            Tab2Label_Set(0);
        }

        private void RB_CheckedChanged3(object sender, EventArgs e)
        {
            Tab2Label_Set(1);
        }

        private int GetInPage()
        {
            int pg = 0;


            return pg;
        }


        private int GetOutPage()
        {
            int pg = 0;

            return pg;
        }

        private void Tab2Label_Set(int sel)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = tabControl1.SelectedIndex;

            switch (index)
            {
                case 0:
                    break;
                default:
                    break;
            }
        }


        /*
             * モニタ表示
             * 
             */
        private void MonitorDisplay()
        {
            // Called on every timer3 tick. It keeps the log label in step with the log writer,
            // saves a log entry while logging, then polls every controller and terminal port the
            // library reports and pushes each state into its table row.
            int i, j;
            int ret;
            int val;
            int max;

            // label4's text serves as the logging state. A writer that appears switches the label
            // to the logging text and shows the file name; a writer that disappears switches it
            // back.
            if (this.label4.Text == "ログ保存停止")
            {
                if (this.m_cLog.log_stream_writer != null)
                {
                    this.label4.Text = "　ログ保存中";

                    this.textBox3.Text = System.IO.Path.GetFileName(log_filename);
                }
            }
            else if (this.label4.Text == "　ログ保存中")
            {
                if (this.m_cLog.log_stream_writer == null)
                {
                    this.label4.Text = "ログ保存停止";
                }
                else
                {
                    this.m_cLog.LogSave();
                }

            }

            // Only steps 0 and 1 act here; AD_MonitorDisplay runs right after on the same tick and
            // handles the analog steps itself.
            if (this.m_cLog.log_stream_writer != null)
            {
                switch (m_ad_step)
                {
                    case 0:
                        this.m_ad_stw.Stop();
                        break;
                    case 1:
                        this.m_ad_stw.Reset();
                        this.m_ad_stw.Start();
                        this.m_ad_step++;
                        break;
                    case 2:
                        break;
                }
            }


            /* モニター　ビット列取得 */
            i = j = 0;
            val = j;
            max = j;
            // The count is read again on every tick, and the loop also stops at the last built
            // row, so a larger count never indexes past the tables.
            if (Program.Dx920Lib.GetContIOMax(ref max) != 0)
            {
                Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
            }

            for (j = 0; j < max && j < this.m_MonitorTBL.Length * 8; j++)
            {
                if ((ret = Program.Dx920Lib.GetContIO(j + 1, ref (val))) == 0)
                {
                    // Port j (0-based) maps to table j/8, row j%8. For example, port 11 maps to
                    // table 1, row 3.
                    this.m_MonitorTBL[j / 8].ChangeState(j % 8, val);
                }
            }

            /* モニター　ビット列取得 */
            i = j = 0;
            val = j;
            max = j;
            if (Program.Dx920Lib.GetTermIOMax(ref max) != 0)
            {
                Program.cDebugTools.OutputError(Program.Dx920Lib.GetLastError());
            }

            // Same mapping as the controller loop; a port whose read fails keeps its last shown
            // state.
            for (j = 0; j < max && j < this.m_Virtual_MonitorTBL.Length * 8; j++)
            {
                if ((ret = Program.Dx920Lib.GetTermIO(j + 1, ref (val))) == 0)
                {
                    this.m_Virtual_MonitorTBL[j / 8].ChangeState(j % 8, val);
                }
            }
        }

        /// <summary>
        /// The timer is stopped for the whole tick and restarted at the end. Without this, the
        /// message boxes in steps 10 and 11 would let further ticks run inside this one.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            this.timer3.Stop(); //タイマー停止
            switch (m_time3_step)
            {
                case 1:
                    this.Cb_1.Enabled = true;
                    m_time3_step = 100;
                    break;
                case 10:    // コマンド送信
                    this.b_InOutChng.Text = "接続確認中...";
                    // The channel is the index chosen in cb_Rot (0 to 15). On failure the machine
                    // goes idle without reaching step 11.
                    if (Program.Dx920Lib.Open((byte)this.cb_Rot.SelectedIndex, 1, 0, 1) != 0)
                    {
                        MessageBox.Show("Open 失敗しました");
                        this.ConnectStateSet("未接続");
                        this.m_time3_step = 100;
                        break;
                    }
                    // Monitoring starts on the next tick, in step 11.
                    this.m_time3_step++;
                    break;
                case 11:

                    Dx920Lib.CMain.MonitorStart_St p;
                    p = new Dx920Lib.CMain.MonitorStart_St();
                    Dx920Lib.CMain.ioParam_St iop = new Dx920Lib.CMain.ioParam_St();

                    // The monitor request targets the device ID stored for controller port 1.
                    Program.Dx920Lib.GetContIOParam(1, ref iop);

                    p._DeviceID[0] = iop._CH1_DID_1;
                    p._DeviceID[1] = iop._CH1_DID_2;
                    p._DeviceID[2] = iop._CH1_DID_3;
                    p._DeviceID[3] = iop._CH1_DID_4;

                    if (Program.Dx920Lib.IO_MonitorStart(p) != 0)
                    {
                        Program.Dx920Lib.Close();
                        MessageBox.Show("IOモニタモード開始失敗");
                        this.ConnectStateSet("未接続");
                        this.m_time3_step = 100;
                        break;
                    }
                    // Copied only on success; the analog requests use this copy.
                    p._DeviceID.CopyTo(this.MonitorDstID_cp, 0);
                    this.m_time3_step = 100;
                    this.ConnectStateSet("接続");
                    break;
                case ( 100 ):
                    break;

                // Reached from b_InOutChng_Click while connected; it closes the link and returns
                // to idle.
                case (101):
                    Program.Dx920Lib.Close();
                    this.ConnectStateSet("未接続");
                    this.m_time3_step = 100;
                    break;

            }

            // Both displays run on every tick, whatever the step, so port states keep refreshing
            // from the library's data whether or not the link is open.
            MonitorDisplay();
            AD_MonitorDisplay();

            this.timer3.Start();
        }

        /// <summary>
        /// Starts the connect sequence from idle (100) or from step 13.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if ((m_time3_step == NEW_IO_MAX_C) || (m_time3_step == 13))
            {
                m_time3_step = 10;
            }
        }

        private void EnergyDetectToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SerialEnvToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignored unless the machine is idle. Not connected: it queues the connect sequence and
        /// restarts the analog cycle with a forced redraw. Connected: it queues the close step.
        /// </summary>
        private void b_InOutChng_Click(object sender, EventArgs e)
        {
            if (m_time3_step == NEW_IO_MAX_C)
            {
                if (this.m_MonitorStatus == 0)
                {
                    m_time3_step = 10;
                    m_bigin_48 = 0;
                    m_ad_step = 1;
                }
                else
                {
                    m_time3_step = 101;
                }
            }
        }


        /// <summary>
        /// Only the two exact strings below are acted on; any other text changes nothing.
        /// </summary>
        private void ConnectStateSet(string _str)
        {
            if (_str == "未接続")
            {
                this.textBox1.Text = _str;
                m_MonitorStatus = 0;
                this.b_InOutChng.Text = "モニタ開始";
            }

            if (_str == "接続")
            {
                this.textBox1.Text = _str;
                m_MonitorStatus = 1;
                this.b_InOutChng.Text = "モニタ停止";
            }
        }

        #region バージョン情報
        /*
 * バージョン情報
 */
        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ダイアログのインスタンスを生成
            Dialog_Version frm = new Dialog_Version();

            // ダイアログを表示
            frm.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Returns at once if a writer is already open. The timer is held off while the dialog is
        /// open, so no tick saves log entries in the meantime. The default name is the project
        /// folder plus a timestamp: four-digit year, then two-digit month and day, an underscore,
        /// and two-digit hour, minute and second.
        /// </summary>
        private void 保存開始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.m_cLog.log_stream_writer != null)
                return;

            this.timer3.Stop();
            try
            {
                // A failed start shows an error and loops back to the dialog; only a successful
                // start or Cancel leaves the loop.
                while (true)
                {
                    if (this.log_directory_str == "")
                    {
                        this.log_directory_str = System.IO.Path.GetDirectoryName(Program.argFileName);
                    }

                    if (this.log_filename == "")
                    {
                        DateTime dt1 = DateTime.Now;

                        this.log_filename = this.log_directory_str + "\\";
                        log_filename = log_filename + dt1.Year.ToString("D4") + dt1.Month.ToString("D2") + dt1.Day.ToString("D2") + "_" + dt1.Hour.ToString("D2") + dt1.Minute.ToString("D2") + dt1.Second.ToString("D2");
                    }

                    // ダイアログのインスタンスを生成
                    Dialog_LogSetup frm = new Dialog_LogSetup();

                    frm.Init(this.log_directory_str, this.log_filename);

                    // OKボタンがクリックされたら・・・
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            this.log_filename = frm.m_file_name_str;
                            this.log_directory_str = System.IO.Path.GetDirectoryName(this.log_filename);

                            this.m_cLog.LogSaveStart(this.log_filename);


                            this.保存開始ToolStripMenuItem.Enabled = false;
                            this.保存終了ToolStripMenuItem.Enabled = true;
                            break;
                        }
                        catch (Exception)
                        {
                            // Closes any partly opened writer before the dialog is shown again.
                            m_cLog.LogSaveEnd();
                            MessageBox.Show("ログファイル作成エラー[" + this.log_filename + "]", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
            }
            finally
            {
                this.timer3.Start(); //タイマースタート
            }
        }

        /// <summary>
        /// Swaps the enabled state of the two log items back, and restarts the timer in finally
        /// even after an exception.
        /// </summary>
        private void 保存終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.timer3.Stop(); //タイマー停止
            try
            {
                if (this.m_cLog != null)
                {
                    this.m_cLog.LogSaveEnd();
                }

                this.保存開始ToolStripMenuItem.Enabled = true;
                this.保存終了ToolStripMenuItem.Enabled = false;
                return;
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                return;
            }
            finally
            {
                this.timer3.Start();
            }
        }

        /// <summary>
        /// Step 1 restarts the stopwatch and zeroes both counters, then step 2 waits 1000 ms. When
        /// connected with the port open, step 2 sends the analog request on channel 15 and moves to
        /// 10 on success; not connected returns it to 1. Step 10 returns to 1 after 5000 ms or as
        /// soon as the log's counter changes.
        /// </summary>
        private void AD_MonitorDisplay()
        {
            switch (m_ad_step)
            {
                case 0:
                    if (this.m_ad_stw.IsRunning == true)
                        this.m_ad_stw.Stop();
                    break;
                case 1:
                    this.m_ad_stw.Reset();
                    this.m_ad_stw.Start();
                    this.m_Com48Count = this.m_cLog.Com48Count = 0;
                    this.m_ad_step++;
                    break;
                case 2:
                    if (this.m_ad_stw.ElapsedMilliseconds >= 1000)
                    {
                        if (this.m_MonitorStatus == 0)
                        {
                            this.m_ad_step = 1;
                        }
                        else if (Program.Dx920Lib.m_PortOpen == true)
                        {

                            Dx920Lib.CMain.Com_Mon_AD_St m = new Dx920Lib.CMain.Com_Mon_AD_St();

                            m._DeviceID[0] = this.MonitorDstID_cp[0];
                            m._DeviceID[1] = this.MonitorDstID_cp[1];
                            m._DeviceID[2] = this.MonitorDstID_cp[2];
                            m._DeviceID[3] = this.MonitorDstID_cp[3];
                            m._Ch = 15;

                            for (int i = 0; i < 8; i++)
                            {
                                m._Time[i] = 0xff;
                            }

                            if (Program.Dx920Lib.AD_MonitorStart(m) == 0)
                            {
                                this.m_ad_step = 10;
                            }

                            // The stopwatch restarts whether or not the request succeeded, so a
                            // failed send is retried a second later from step 2.
                            this.m_ad_stw.Reset();
                            this.m_ad_stw.Start();
                        }
                    }
                    break;
                case 10:
                    if (this.m_ad_stw.ElapsedMilliseconds >= 5000)
                    {
                        this.m_ad_step = 1;
                    }

                    if (this.m_Com48Count != this.m_cLog.Com48Count)
                    {
                        this.m_ad_step = 1;
                        break;
                    }
                    break;
                default:
                    this.m_ad_step = 0;
                    break;
            }


            // Redraws only when the library's four values differ from the ones shown, or when a
            // redraw is forced; each value is shown as four hex digits, e.g. 1023 becomes 03FF.
            if ((!this.m_ad_data.SequenceEqual(Program.Dx920Lib.m_virtual_io.Com48_data_us) || (m_bigin_48 == 0)))
            {
                this.m_bigin_48 = 1;
                this.m_ad_data[0] = Program.Dx920Lib.m_virtual_io.Com48_data_us[0];
                this.m_ad_data[1] = Program.Dx920Lib.m_virtual_io.Com48_data_us[1];
                this.m_ad_data[2] = Program.Dx920Lib.m_virtual_io.Com48_data_us[2];
                this.m_ad_data[3] = Program.Dx920Lib.m_virtual_io.Com48_data_us[3];
                this.textBox101.Text = this.m_ad_data[0].ToString("X4");
                this.textBox102.Text = this.m_ad_data[1].ToString("X4");
                this.textBox103.Text = this.m_ad_data[2].ToString("X4");
                this.textBox104.Text = this.m_ad_data[3].ToString("X4");

            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components holds designer-owned parts such as timer3, so disposing it also disposes the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Notable settings: timer3 ticks every 10 ms, KeyPreview is on for
        /// Form1_KeyDown, the form is capped at 800x800, and the Load, closing and key handlers are
        /// wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定読込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.端末機設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iD設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.環境設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接続ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.グリッド表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAB表示ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.接続情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接続情報ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.EnergyDetectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SerialEnvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ログToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存開始ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.g_100 = new System.Windows.Forms.GroupBox();
            this.T_BinFName = new System.Windows.Forms.TextBox();
            this.g_101 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.b_InOutChng = new System.Windows.Forms.Button();
            this.cb_com = new System.Windows.Forms.ComboBox();
            this.T_CH = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.T_ID8 = new System.Windows.Forms.TextBox();
            this.T_ID7 = new System.Windows.Forms.TextBox();
            this.T_ID6 = new System.Windows.Forms.TextBox();
            this.T_ID5 = new System.Windows.Forms.TextBox();
            this.T_ID4 = new System.Windows.Forms.TextBox();
            this.T_ID3 = new System.Windows.Forms.TextBox();
            this.T_ID2 = new System.Windows.Forms.TextBox();
            this.T_ID1 = new System.Windows.Forms.TextBox();
            this.T_POW = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.textBox102 = new System.Windows.Forms.TextBox();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.cb_Rot = new System.Windows.Forms.ComboBox();
            this.label94 = new System.Windows.Forms.Label();
            this.Cb_1 = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.g_102 = new System.Windows.Forms.GroupBox();
            this.T_DEVICEID = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.g_100.SuspendLayout();
            this.g_101.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.g_102.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.ログToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1020, 28);
            this.menuStrip1.TabIndex = 81;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定読込みToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 設定読込みToolStripMenuItem
            // 
            this.設定読込みToolStripMenuItem.Name = "設定読込みToolStripMenuItem";
            this.設定読込みToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.設定読込みToolStripMenuItem.Text = "設備プロジェクト読込み";
            this.設定読込みToolStripMenuItem.Click += new System.EventHandler(this.設定読込みToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.端末機設定ToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.設定ToolStripMenuItem.Text = "設定";
            // 
            // 端末機設定ToolStripMenuItem
            // 
            this.端末機設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iD設定ToolStripMenuItem,
            this.環境設定ToolStripMenuItem,
            this.接続ToolStripMenuItem});
            this.端末機設定ToolStripMenuItem.Name = "端末機設定ToolStripMenuItem";
            this.端末機設定ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.端末機設定ToolStripMenuItem.Text = "無線デバイス";
            // 
            // iD設定ToolStripMenuItem
            // 
            this.iD設定ToolStripMenuItem.Name = "iD設定ToolStripMenuItem";
            this.iD設定ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.iD設定ToolStripMenuItem.Text = "端末機再接続";
            this.iD設定ToolStripMenuItem.Visible = false;
            this.iD設定ToolStripMenuItem.Click += new System.EventHandler(this.iD設定ToolStripMenuItem_Click);
            // 
            // 環境設定ToolStripMenuItem
            // 
            this.環境設定ToolStripMenuItem.Name = "環境設定ToolStripMenuItem";
            this.環境設定ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.環境設定ToolStripMenuItem.Text = "無線モジュール設定読込";
            this.環境設定ToolStripMenuItem.Click += new System.EventHandler(this.環境設定ToolStripMenuItem_Click);
            // 
            // 接続ToolStripMenuItem
            // 
            this.接続ToolStripMenuItem.Name = "接続ToolStripMenuItem";
            this.接続ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.接続ToolStripMenuItem.Text = "接続";
            this.接続ToolStripMenuItem.Click += new System.EventHandler(this.接続ToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.グリッド表示ToolStripMenuItem,
            this.接続情報ToolStripMenuItem,
            this.EnergyDetectToolStripMenuItem,
            this.SerialEnvToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // グリッド表示ToolStripMenuItem
            // 
            this.グリッド表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tAB表示ToolStripMenuItem1});
            this.グリッド表示ToolStripMenuItem.Name = "グリッド表示ToolStripMenuItem";
            this.グリッド表示ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.グリッド表示ToolStripMenuItem.Text = "端子表示切替";
            // 
            // tAB表示ToolStripMenuItem1
            // 
            this.tAB表示ToolStripMenuItem1.Name = "tAB表示ToolStripMenuItem1";
            this.tAB表示ToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.tAB表示ToolStripMenuItem1.Text = "TAB表示";
            this.tAB表示ToolStripMenuItem1.Click += new System.EventHandler(this.tAB表示ToolStripMenuItem1_Click);
            // 
            // 接続情報ToolStripMenuItem
            // 
            this.接続情報ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.接続情報ToolStripMenuItem1});
            this.接続情報ToolStripMenuItem.Name = "接続情報ToolStripMenuItem";
            this.接続情報ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.接続情報ToolStripMenuItem.Text = "設備情報";
            // 
            // 接続情報ToolStripMenuItem1
            // 
            this.接続情報ToolStripMenuItem1.Name = "接続情報ToolStripMenuItem1";
            this.接続情報ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.接続情報ToolStripMenuItem1.Text = "デバイス設定情報";
            this.接続情報ToolStripMenuItem1.Click += new System.EventHandler(this.接続情報ToolStripMenuItem1_Click);
            // 
            // EnergyDetectToolStripMenuItem
            // 
            this.EnergyDetectToolStripMenuItem.Name = "EnergyDetectToolStripMenuItem";
            this.EnergyDetectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.EnergyDetectToolStripMenuItem.Text = "電波状況";
            this.EnergyDetectToolStripMenuItem.Click += new System.EventHandler(this.EnergyDetectToolStripMenuItem_Click);
            // 
            // SerialEnvToolStripMenuItem
            // 
            this.SerialEnvToolStripMenuItem.Name = "SerialEnvToolStripMenuItem";
            this.SerialEnvToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.SerialEnvToolStripMenuItem.Text = "通信環境";
            this.SerialEnvToolStripMenuItem.Click += new System.EventHandler(this.SerialEnvToolStripMenuItem_Click);
            // 
            // ログToolStripMenuItem
            // 
            this.ログToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存開始ToolStripMenuItem,
            this.保存終了ToolStripMenuItem});
            this.ログToolStripMenuItem.Name = "ログToolStripMenuItem";
            this.ログToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.ログToolStripMenuItem.Text = "ログ(&L)";
            // 
            // 保存開始ToolStripMenuItem
            // 
            this.保存開始ToolStripMenuItem.Name = "保存開始ToolStripMenuItem";
            this.保存開始ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.保存開始ToolStripMenuItem.Text = "ログ保存開始";
            this.保存開始ToolStripMenuItem.Click += new System.EventHandler(this.保存開始ToolStripMenuItem_Click);
            // 
            // 保存終了ToolStripMenuItem
            // 
            this.保存終了ToolStripMenuItem.Name = "保存終了ToolStripMenuItem";
            this.保存終了ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.保存終了ToolStripMenuItem.Text = "ログ保存停止";
            this.保存終了ToolStripMenuItem.Click += new System.EventHandler(this.保存終了ToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // g_100
            // 
            this.g_100.Controls.Add(this.T_BinFName);
            this.g_100.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.g_100.Location = new System.Drawing.Point(10, 38);
            this.g_100.Name = "g_100";
            this.g_100.Size = new System.Drawing.Size(211, 54);
            this.g_100.TabIndex = 84;
            this.g_100.TabStop = false;
            this.g_100.Text = "配線プロジェクト名";
            // 
            // T_BinFName
            // 
            this.T_BinFName.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.T_BinFName.Location = new System.Drawing.Point(9, 22);
            this.T_BinFName.Name = "T_BinFName";
            this.T_BinFName.ReadOnly = true;
            this.T_BinFName.Size = new System.Drawing.Size(195, 27);
            this.T_BinFName.TabIndex = 0;
            this.T_BinFName.TabStop = false;
            this.T_BinFName.Text = "未選択";
            // 
            // g_101
            // 
            this.g_101.Controls.Add(this.textBox1);
            this.g_101.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.g_101.Location = new System.Drawing.Point(345, 38);
            this.g_101.Name = "g_101";
            this.g_101.Size = new System.Drawing.Size(108, 54);
            this.g_101.TabIndex = 90;
            this.g_101.TabStop = false;
            this.g_101.Text = "接続状態";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(8, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(92, 27);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // b_InOutChng
            // 
            this.b_InOutChng.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.b_InOutChng.Location = new System.Drawing.Point(621, 59);
            this.b_InOutChng.Name = "b_InOutChng";
            this.b_InOutChng.Size = new System.Drawing.Size(96, 29);
            this.b_InOutChng.TabIndex = 92;
            this.b_InOutChng.Text = "モニタ開始";
            this.b_InOutChng.UseVisualStyleBackColor = true;
            this.b_InOutChng.Click += new System.EventHandler(this.b_InOutChng_Click);
            // 
            // cb_com
            // 
            this.cb_com.FormattingEnabled = true;
            this.cb_com.Location = new System.Drawing.Point(78, 19);
            this.cb_com.Name = "cb_com";
            this.cb_com.Size = new System.Drawing.Size(28, 25);
            this.cb_com.TabIndex = 93;
            // 
            // T_CH
            // 
            this.T_CH.Location = new System.Drawing.Point(16, 19);
            this.T_CH.Name = "T_CH";
            this.T_CH.Size = new System.Drawing.Size(20, 24);
            this.T_CH.TabIndex = 94;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.T_ID8);
            this.groupBox1.Controls.Add(this.T_ID7);
            this.groupBox1.Controls.Add(this.T_ID6);
            this.groupBox1.Controls.Add(this.T_ID5);
            this.groupBox1.Controls.Add(this.T_ID4);
            this.groupBox1.Controls.Add(this.T_ID3);
            this.groupBox1.Controls.Add(this.T_ID2);
            this.groupBox1.Controls.Add(this.T_ID1);
            this.groupBox1.Controls.Add(this.T_POW);
            this.groupBox1.Controls.Add(this.T_CH);
            this.groupBox1.Controls.Add(this.cb_com);
            this.groupBox1.Location = new System.Drawing.Point(779, 183);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 107);
            this.groupBox1.TabIndex = 95;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "使用中 消すな";
            this.groupBox1.Visible = false;
            // 
            // T_ID8
            // 
            this.T_ID8.Location = new System.Drawing.Point(108, 76);
            this.T_ID8.Name = "T_ID8";
            this.T_ID8.Size = new System.Drawing.Size(20, 24);
            this.T_ID8.TabIndex = 103;
            // 
            // T_ID7
            // 
            this.T_ID7.Location = new System.Drawing.Point(84, 77);
            this.T_ID7.Name = "T_ID7";
            this.T_ID7.Size = new System.Drawing.Size(20, 24);
            this.T_ID7.TabIndex = 102;
            // 
            // T_ID6
            // 
            this.T_ID6.Location = new System.Drawing.Point(56, 77);
            this.T_ID6.Name = "T_ID6";
            this.T_ID6.Size = new System.Drawing.Size(20, 24);
            this.T_ID6.TabIndex = 101;
            // 
            // T_ID5
            // 
            this.T_ID5.Location = new System.Drawing.Point(25, 76);
            this.T_ID5.Name = "T_ID5";
            this.T_ID5.Size = new System.Drawing.Size(20, 24);
            this.T_ID5.TabIndex = 100;
            // 
            // T_ID4
            // 
            this.T_ID4.Location = new System.Drawing.Point(104, 49);
            this.T_ID4.Name = "T_ID4";
            this.T_ID4.Size = new System.Drawing.Size(20, 24);
            this.T_ID4.TabIndex = 99;
            // 
            // T_ID3
            // 
            this.T_ID3.Location = new System.Drawing.Point(79, 49);
            this.T_ID3.Name = "T_ID3";
            this.T_ID3.Size = new System.Drawing.Size(20, 24);
            this.T_ID3.TabIndex = 98;
            // 
            // T_ID2
            // 
            this.T_ID2.Location = new System.Drawing.Point(53, 49);
            this.T_ID2.Name = "T_ID2";
            this.T_ID2.Size = new System.Drawing.Size(20, 24);
            this.T_ID2.TabIndex = 97;
            // 
            // T_ID1
            // 
            this.T_ID1.Location = new System.Drawing.Point(22, 49);
            this.T_ID1.Name = "T_ID1";
            this.T_ID1.Size = new System.Drawing.Size(20, 24);
            this.T_ID1.TabIndex = 96;
            // 
            // T_POW
            // 
            this.T_POW.Location = new System.Drawing.Point(50, 19);
            this.T_POW.Name = "T_POW";
            this.T_POW.Size = new System.Drawing.Size(20, 24);
            this.T_POW.TabIndex = 95;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(777, 324);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(148, 25);
            this.textBox2.TabIndex = 96;
            this.textBox2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(776, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 18);
            this.label1.TabIndex = 97;
            this.label1.Text = "信号名称";
            this.label1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(779, 351);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(202, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 98;
            this.statusStrip1.Text = "dalnolor";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(52, 18);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "Version";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel1.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 98);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 658);
            this.tabControl1.TabIndex = 99;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 628);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "制御機／端末機";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 620);
            this.panel1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(544, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "端末機";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(172, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "制御機";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.textBox104);
            this.tabPage2.Controls.Add(this.textBox103);
            this.tabPage2.Controls.Add(this.textBox102);
            this.tabPage2.Controls.Add(this.textBox101);
            this.tabPage2.Controls.Add(this.label104);
            this.tabPage2.Controls.Add(this.label103);
            this.tabPage2.Controls.Add(this.label102);
            this.tabPage2.Controls.Add(this.label101);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 628);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "アナログ入力";
            // 
            // textBox104
            // 
            this.textBox104.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox104.Location = new System.Drawing.Point(93, 168);
            this.textBox104.Name = "textBox104";
            this.textBox104.ReadOnly = true;
            this.textBox104.Size = new System.Drawing.Size(100, 36);
            this.textBox104.TabIndex = 7;
            this.textBox104.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox103
            // 
            this.textBox103.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox103.Location = new System.Drawing.Point(93, 121);
            this.textBox103.Name = "textBox103";
            this.textBox103.ReadOnly = true;
            this.textBox103.Size = new System.Drawing.Size(100, 36);
            this.textBox103.TabIndex = 6;
            this.textBox103.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox102
            // 
            this.textBox102.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox102.Location = new System.Drawing.Point(93, 74);
            this.textBox102.Name = "textBox102";
            this.textBox102.ReadOnly = true;
            this.textBox102.Size = new System.Drawing.Size(100, 36);
            this.textBox102.TabIndex = 5;
            this.textBox102.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox101
            // 
            this.textBox101.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox101.Location = new System.Drawing.Point(93, 27);
            this.textBox101.Name = "textBox101";
            this.textBox101.ReadOnly = true;
            this.textBox101.Size = new System.Drawing.Size(100, 36);
            this.textBox101.TabIndex = 4;
            this.textBox101.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label104.Location = new System.Drawing.Point(28, 170);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(59, 28);
            this.label104.TabIndex = 3;
            this.label104.Text = "AD-4";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label103.Location = new System.Drawing.Point(28, 123);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(59, 28);
            this.label103.TabIndex = 2;
            this.label103.Text = "AD-3";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label102.Location = new System.Drawing.Point(28, 80);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(59, 28);
            this.label102.TabIndex = 1;
            this.label102.Text = "AD-2";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label101.Location = new System.Drawing.Point(28, 33);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(59, 28);
            this.label101.TabIndex = 0;
            this.label101.Text = "AD-1";
            // 
            // cb_Rot
            // 
            this.cb_Rot.BackColor = System.Drawing.SystemColors.Control;
            this.cb_Rot.DisplayMember = "0";
            this.cb_Rot.FormattingEnabled = true;
            this.cb_Rot.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F"});
            this.cb_Rot.Location = new System.Drawing.Point(559, 62);
            this.cb_Rot.Name = "cb_Rot";
            this.cb_Rot.Size = new System.Drawing.Size(45, 25);
            this.cb_Rot.TabIndex = 208;
            this.cb_Rot.ValueMember = "0";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(467, 65);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(85, 17);
            this.label94.TabIndex = 207;
            this.label94.Text = "無線チャンネル";
            // 
            // Cb_1
            // 
            this.Cb_1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Cb_1.FormattingEnabled = true;
            this.Cb_1.Location = new System.Drawing.Point(6, 20);
            this.Cb_1.Name = "Cb_1";
            this.Cb_1.Size = new System.Drawing.Size(231, 26);
            this.Cb_1.TabIndex = 103;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.Cb_1);
            this.groupBox6.Location = new System.Drawing.Point(779, 125);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(241, 52);
            this.groupBox6.TabIndex = 105;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "端末装置選択";
            this.groupBox6.Visible = false;
            // 
            // timer3
            // 
            this.timer3.Interval = 10;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // g_102
            // 
            this.g_102.Controls.Add(this.T_DEVICEID);
            this.g_102.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.g_102.Location = new System.Drawing.Point(229, 38);
            this.g_102.Name = "g_102";
            this.g_102.Size = new System.Drawing.Size(108, 54);
            this.g_102.TabIndex = 209;
            this.g_102.TabStop = false;
            this.g_102.Text = "デバイスID";
            // 
            // T_DEVICEID
            // 
            this.T_DEVICEID.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.T_DEVICEID.Location = new System.Drawing.Point(8, 22);
            this.T_DEVICEID.Name = "T_DEVICEID";
            this.T_DEVICEID.ReadOnly = true;
            this.T_DEVICEID.Size = new System.Drawing.Size(92, 27);
            this.T_DEVICEID.TabIndex = 0;
            this.T_DEVICEID.TabStop = false;
            this.T_DEVICEID.Text = "FF-FF-FF-FF";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(559, 33);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(202, 24);
            this.textBox3.TabIndex = 210;
            this.textBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(483, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 211;
            this.label4.Text = "ログ保存XX";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 762);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.g_102);
            this.Controls.Add(this.cb_Rot);
            this.Controls.Add(this.b_InOutChng);
            this.Controls.Add(this.label94);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.g_101);
            this.Controls.Add(this.g_100);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox2);
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 800);
            this.Name = "Form1";
            this.Text = "監視モニタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.g_100.ResumeLayout(false);
            this.g_100.PerformLayout();
            this.g_101.ResumeLayout(false);
            this.g_101.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.g_102.ResumeLayout(false);
            this.g_102.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定読込みToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 端末機設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iD設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 環境設定ToolStripMenuItem;
        private System.Windows.Forms.GroupBox g_100;
        private System.Windows.Forms.TextBox T_BinFName;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem グリッド表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 接続ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAB表示ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 接続情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 接続情報ToolStripMenuItem1;
        private System.Windows.Forms.GroupBox g_101;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button b_InOutChng;
        private System.Windows.Forms.ComboBox cb_com;
        private System.Windows.Forms.TextBox T_CH;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox T_ID8;
        private System.Windows.Forms.TextBox T_ID7;
        private System.Windows.Forms.TextBox T_ID6;
        private System.Windows.Forms.TextBox T_ID5;
        private System.Windows.Forms.TextBox T_ID4;
        private System.Windows.Forms.TextBox T_ID3;
        private System.Windows.Forms.TextBox T_ID2;
        private System.Windows.Forms.TextBox T_ID1;
        private System.Windows.Forms.TextBox T_POW;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ComboBox Cb_1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Its ticks drive both step machines and all screen refreshes.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripMenuItem EnergyDetectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SerialEnvToolStripMenuItem;
        /// <summary>
        /// Its selected index, not its text, is passed to Open as the channel.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Rot;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
        /// <summary>
        /// Monitor_TBL_St adds its controls to this panel through the Form1 reference it is given.
        /// </summary>
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox g_102;
        private System.Windows.Forms.TextBox T_DEVICEID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem ログToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存開始ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存終了ToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox3;
        /// <summary>
        /// Its text is compared by MonitorDisplay as the logging state, so changes to the two state
        /// strings have to match there.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.TextBox textBox102;
        private System.Windows.Forms.TextBox textBox101;

    }

}
