using RFIO_V100.Class;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace RFIO_V100.Class
{
    /// <summary>
    /// クラス名：cMainLoop
    /// クラス概要：メインループクラス
    /// </summary>
    public class cMainLoop
    {
        #region 変数群の定義
        //========
        // const
        //========
        public const int m_MAIN = 0;
        /// <summary>
        /// Main mode numbers. Each one is also the index of the slot in m_stareg and m_retreg that
        /// holds that mode's sub mode, so m_stareg[2] names the current project screen. m_MAIN (0)
        /// is never dispatched by MainLoop, because slot 0 holds whichever main mode is current.
        /// STARTUP and OPENNING have no sub level, so their own slots (9 and 10) hold the step
        /// directly.
        /// </summary>
        public const int m_REGIST = 1;
        public const int m_PROJ = 2;
        public const int m_TERM = 3;
        public const int m_STARTUP = 9;
        public const int m_OPENNING = 10;
        /// <summary>
        /// Sub mode numbers are main mode × 100 plus a multiple of 10, e.g. m_PROJ_出力設計 = 2 × 100 +
        /// 50 = 250. Each value is a state code and also the index of the slot holding that
        /// screen's step. In addition, 210 and 310 are compared directly with key codes in
        /// Form1_Key_Judgment and passed as tree positions, so renumbering one affects all of these
        /// uses.
        /// </summary>
        public const int m_REGST_RFIO装置登録 = m_REGIST * 100 + 10;
        public const int m_REGST_RFIO装置設定 = m_REGIST * 100 + 20;
        public const int m_PROJ_装置構成 = m_PROJ * 100 + 10;
        public const int m_PROJ_信号名称 = m_PROJ * 100 + 20;
        public const int m_PROJ_配線設計 = m_PROJ * 100 + 30;
        public const int m_PROJ_端子入出力設定 = m_PROJ * 100 + 40;
        public const int m_PROJ_出力設計 = m_PROJ * 100 + 50;
        public const int m_TERM_書き込み = m_TERM * 100 + 10;
        /// <summary>
        /// These two are written as literals rather than m_PROJ × 100 + n, yet MainLoop dispatches
        /// them under m_PROJ. Because 400 and 500 lie outside 200–299, Lv2ModeReturnRegisterInit
        /// does not reset their return slots.
        /// </summary>
        public const int m_PROJ_制御配線 = 400;
        public const int m_PROJ_端末配線 = 500;

        /// <summary>
        /// Length of both register arrays. Every mode and sub mode value, up to 500, is used as an
        /// index, so any new value must stay below 1024. Layout shared by both arrays: slot 0 holds
        /// the main mode, slot [main] the sub mode (or the step for STARTUP and OPENNING), and slot
        /// [sub] the step within that screen. Example: in 信号名称 step 2, m_stareg[0] = 2, m_stareg[2]
        /// = 220 and m_stareg[220] = 2.
        /// </summary>
        private const int M_STAREG_SIZE = 1024;

        //========
        // class
        //========
        public int[] m_stareg;
        /// <summary>
        /// Return register with the same layout as m_stareg. init and frm_close fill every slot
        /// with 1, so JumpModes normally enters a screen at step 1, its creation step. cml_00250
        /// stores 100 in its own slot so that it re-enters at its re-initialisation step, and
        /// push_sta and pop_sta save and restore a whole position through this array.
        /// </summary>
        public int[] m_retreg;

        /// <summary>
        /// Main window: MDI parent of every form created here, source of menu and tree key codes
        /// through GetKeyInp, and owner of treeView1, whose selected node's Level decides many of
        /// the jumps below.
        /// </summary>
        public Form1 m_cForm1;
        /// <summary>
        /// Each screen form is created by its handler on step 1 when its field is null and reused
        /// while the field is non-null. frm_close closes, disposes and nulls most of them, after
        /// which the next step 1 builds a new instance.
        /// </summary>
        public Forms.Form_00009 m_cForm_00009;     // STARTUP
        public Forms.Form_00010 m_cForm_00010;     // OPENNING
        public Forms.Form_00110 m_cForm_00110;     // REGIST 装置登録
        public Forms.Form_00120 m_cForm_00120;     // REGIST 装置設定
        public Forms.Form_00240 m_cForm_00130;
        public Forms.Form_00210 m_cForm_00210;     // PROJECT 装置構成
        public Forms.Form_00220 m_cForm_00220;     // PROJECT 信号名称
        public Forms.Form_00230 m_cForm_00230;     // PROJECT 配線設計
        public Forms.Form_00240 m_cForm_00240;     // PROJECT 端子入出力設定
        public Forms.Form_00250 m_cForm_00250;     // PROJECT 出力設計
        public Forms.Form_00310 m_cForm_00310;     // TERM  書込

        /// <summary>
        /// frm_close does not close these two or m_cForm_00009, so they keep their instances across
        /// returns to the start screen.
        /// </summary>
        public Forms.Form_00400 m_cForm_00400;     // PROJECT 制御配線
        public Forms.Form_00500 m_cForm_00500;     // PROJECT 端末配線

        /// <summary>
        /// Row index of the 装置構成 grid's current cell, recorded in cml_00210 when an edit wizard
        /// starts.
        /// </summary>
        private int cml_00210_Crow = 0;

        // 新規作成機能
        private DataGridView m_TmpDgv = null;                   // 登録テーブル未保存時に使用。
        /// <summary>
        /// 1 while the wizard builds a new project and 2 while it adds equipment to the open one
        /// (the 新規作成 and 編集 branches). It is set only by TorokuInit, passed to each wizard dialog's
        /// constructor and tested by EndProc and Tan_MusenStart.
        /// </summary>
        private int m_NewCreateMode = 0;
        /// <summary>
        /// Wizard state, acted on by cml_00009 and cml_00210 on each loop: 0 idle, 1 start
        /// requested, 2–4 run Sei_TorokuStart, Sei_MusenStart and Sei_IoStart, 5–7 run
        /// Tan_TorokuStart, Tan_MusenStart and Tan_IoStart for the current row, and 8 calls
        /// EndProc. Each wizard method sets the next value itself. Abort results and caught
        /// exceptions return it to 0.
        /// </summary>
        public int m_NewCreateState { get; set; }
        /// <summary>
        /// Set to 1 by the TorokuStart methods only when the name saved in m_SaveKataName was
        /// non-empty and differs after the dialog. The MusenStart methods then build defaults
        /// instead of reloading the row, and set it back to 0.
        /// </summary>
        private int m_ChangeKataName = 0;                       // 編集画面で型名が変更されたら、オートナンバーをクリアする機能用。
        private string m_SaveKataName = "";                     // 編集画面で型名が変更されたら、オートナンバーをクリアする機能用。

        #endregion

        /// <summary>
        /// Sets return slots 0–99 to 1. That range holds slot 0, the slots 1, 2 and 3 of the
        /// three-level modes and the STARTUP and OPENNING step slots 9 and 10. It holds no sub-mode
        /// step slot, since those start at 110.
        /// </summary>
        public void Lv1ModeReturnRegisterInit()
        {
            for (int i = 0; i <= 99; i++)
            {
                m_retreg[i] = 1;
            }
        }

        /// <summary>
        /// Sets return slots 200–299 to 1, so the next JumpModes into 装置構成, 信号名称, 配線設計, 端子入出力設定 or
        /// 出力設計 starts at step 1. For 出力設計 this replaces the stored 100.
        /// </summary>
        public void Lv2ModeReturnRegisterInit()
        {
            for (int i = (m_PROJ * 100); i <= ((m_PROJ * 100) + 99); i++)
            {
                m_retreg[i] = 1;
            }
        }

        /// <summary>
        /// Sets return slots 300–399 to 1, which covers the write screen's slot 310.
        /// </summary>
        public void Lv3ModeReturnRegisterInit()
        {
            for (int i = (m_TERM * 100); i <= ((m_TERM * 100) + 99); i++)
            {
                m_retreg[i] = 1;
            }
        }

        /// <summary>
        /// Closes and disposes the tracked screen forms and resets the navigation state, so the
        /// next screen entered is built fresh. It is called on step 1 of the start screen, when
        /// switching projects in FileOpen and when ending the design with code 999.
        /// </summary>
        private void frm_close()
        {
            // Clears the main window's remembered tree node. Form1_Key_Judgment puts the tree
            // selection back to this node when ending the design is declined.
            Program.cForm1.m_PreNd = null;
            // Every return slot goes back to 1 because the forms are about to be disposed. A slot
            // left at 100 would make cml_00250 resume at its re-initialisation step and call Init
            // on a form field that is now null.
            for (int i = 0; i < M_STAREG_SIZE; i++)
            {
                m_retreg[i] = 1;
            }
            // Each form is closed in its own try block, so an exception from one Close or Dispose
            // is logged and the remaining forms are still closed. The field is nulled either way,
            // so a form that failed to close is not reused.
            if (m_cForm_00010 != null)
            {
                try
                {
                    m_cForm_00010.Close();
                    m_cForm_00010.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00010 = null;
            }
            if (m_cForm_00110 != null)
            {
                try
                {
                    m_cForm_00110.Close();
                    m_cForm_00110.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00110 = null;
            }
            if (m_cForm_00120 != null)
            {
                try
                {
                    m_cForm_00120.Close();
                    m_cForm_00120.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00120 = null;
            }
            if (m_cForm_00210 != null)
            {
                try
                {
                    m_cForm_00210.Close();
                    m_cForm_00210.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00210 = null;
            }
            if (m_cForm_00220 != null)
            {
                try
                {
                    m_cForm_00220.Close();
                    m_cForm_00220.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00220 = null;
            }
            if (m_cForm_00230 != null)
            {
                try
                {
                    m_cForm_00230.Close();
                    m_cForm_00230.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00230 = null;
            }
            if (m_cForm_00240 != null)
            {
                try
                {
                    m_cForm_00240.Close();
                    m_cForm_00240.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00240 = null;
            }
            if (m_cForm_00250 != null)
            {
                try
                {
                    m_cForm_00250.Close();
                    m_cForm_00250.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00250 = null;
            }
            if (m_cForm_00310 != null)
            {
                try
                {
                    m_cForm_00310.Close();
                    m_cForm_00310.Dispose();
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.OutputError(ex.Message);
                }
                m_cForm_00310 = null;
            }
        }

        /// <summary>
        /// Runs one step of whichever screen is current. Nothing loops here: a handler's step 1
        /// moves its step to 2, and step 2 reads a key per call, so the caller has to keep calling
        /// this method for the screens to progress. A main mode of 0, or a sub mode with no case,
        /// does nothing.
        /// </summary>
        public void MainLoop()
        {
            switch (m_stareg[0])
            {
                // STARTUP and OPENNING go straight to their handler, which reads its step from
                // m_stareg[9] or m_stareg[10].
                case m_STARTUP: /* STARTUP */
                    cml_00009();
                    break;
                case m_OPENNING: /* OPENNING */
                    cml_00010();
                    break;
                // The three-level modes look up the sub mode in the slot numbered by the main
                // mode: m_stareg[1], m_stareg[2] or m_stareg[3].
                case m_REGIST: /* REGIST */
                    switch (m_stareg[1])
                    {
                        case m_REGST_RFIO装置登録: /* REGST_RFIO装置登録 */
                            cml_00110();
                            break;
                        case m_REGST_RFIO装置設定: /* REGST_RFIO装置設定 */
                            cml_00120();
                            break;
                    }
                    break;
                case m_PROJ: /* PROJ */
                    switch (m_stareg[2])
                    {
                        case m_PROJ_装置構成: /* PROJ_装置構成 */
                            cml_00210();
                            break;
                        case m_PROJ_信号名称: /* PROJ_信号名称 */
                            cml_00220();
                            break;
                        case m_PROJ_配線設計: /* PROJ_配線設計 */
                            cml_00230();
                            break;
                        case m_PROJ_端子入出力設定: /* PROJ_端子入出力設定 */
                            cml_00240();
                            break;
                        case m_PROJ_出力設計: /* PROJ_出力設計 */
                            cml_00250();
                            break;
                        
                        // Reached when m_stareg[2] holds 400 or 500. cml_00500 enters 400 with
                        // JumpModes(m_PROJ, m_PROJ_制御配線), so these screens are dispatched under
                        // m_PROJ even though their values do not start with 2.
                        case m_PROJ_制御配線:   // 制御配線デザイン
                            cml_00400();
                            break;
                        
                        case m_PROJ_端末配線:   // 端末配線デザイン
                            cml_00500();
                            break;
                    }
                    break;
                case m_TERM: /* TERM */
                    switch (m_stareg[3])
                    {
                        case m_TERM_書き込み: /* TERM_書き込み */
                            cml_00310();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Allocates both registers and puts them in the idle layout (all steps 0, all return slots
        /// 1). It stores the main window used as MDI parent and key source, then queues the start
        /// screen. It must run once before MainLoop, which indexes m_stareg.
        /// </summary>
        public void init(Form1 _form1)
        {
            m_stareg = new int[M_STAREG_SIZE];
            m_retreg = new int[M_STAREG_SIZE];

            m_cForm1 = _form1;
            for (int i = 0; i < M_STAREG_SIZE; i++)
            {
                m_stareg[i] = 0;
                m_retreg[i] = 1;
            }
            // JumpModes(m_STARTUP) sets m_stareg[0] = 9 and m_stareg[9] = m_retreg[9] = 1, so the
            // first MainLoop call runs cml_00009 step 1.
            JumpModes(m_STARTUP);
        }

        /// <summary>
        /// Enters a two-level mode: the main mode becomes current and its step is taken from
        /// m_retreg. It is used for STARTUP and OPENNING, whose own slot holds the step.
        /// </summary>
        private void JumpModes(int _main)
        {
            m_stareg[0] = _main;
            m_stareg[_main] = m_retreg[_main];
        }

        /// <summary>
        /// Enters a screen of a three-level mode. Example: JumpModes(m_PROJ, m_PROJ_配線設計) sets
        /// m_stareg[0] = 2, m_stareg[2] = 230 and m_stareg[230] = m_retreg[230], which is 1 unless
        /// another step was stored there. The step slot of the screen being left keeps its value.
        /// </summary>
        private void JumpModes(int _main, int _sub)
        {
            m_stareg[0] = _main;
            m_stareg[_main] = _sub;
            m_stareg[_sub] = m_retreg[_sub];
        }

        /// <summary>
        /// Copies the current three-level position into m_retreg so pop_sta can return to it.
        /// Example: in 配線設計 step 2, m_stareg[0] = 2, m_stareg[2] = 230 and m_stareg[230] = 2 become
        /// m_retreg[0] = 2, m_retreg[2] = 230 and m_retreg[230] = 2. Because JumpModes also reads
        /// starting steps from m_retreg, the saved step then becomes that screen's starting step.
        /// </summary>
        private void push_sta()
        {
            int m_sta_num = m_stareg[0];
            int m_sta_sub = m_stareg[m_sta_num];
            m_retreg[0] = m_sta_num;
            m_retreg[m_sta_num] = m_sta_sub;
            m_retreg[m_sta_sub] = m_stareg[m_sta_sub];
        }

        /// <summary>
        /// Stores a given position instead of the current one. _step lands in the sub mode's slot,
        /// so a later JumpModes into that screen starts at _step.
        /// </summary>
        private void push_sta(int main_mode, int sub_mode, int _step)
        {
            m_retreg[0] = main_mode;
            m_retreg[main_mode] = sub_mode;
            m_retreg[sub_mode] = _step;
        }

        /// <summary>
        /// Restores the position saved by push_sta, reading m_retreg in the same three-level
        /// layout. It expects slot 0 to name a main mode whose slot holds a sub mode.
        /// </summary>
        private void pop_sta()
        {
            int re_num = m_retreg[0];
            int re_sub = m_retreg[re_num];
            m_stareg[0] = re_num;
            m_stareg[re_num] = re_sub;
            m_stareg[re_sub] = m_retreg[re_sub];
        }

        /// <summary>
        /// Switches to another project file. It checks the current form for changes, lets the user
        /// pick a file with the open wizard and offers to save. It then closes the open forms,
        /// copies the chosen file to a Tmp working copy, creates the database objects for it,
        /// reloads the tables and tree and ends on 装置構成. Cancelling the wizard keeps the current
        /// project, possibly reverted to its saved file. Handlers call it for menu code 90000.
        /// </summary>
        private void FileOpen(Forms.Form_Base frm)
        {
            // Read before anything else because this method clears Program.cDef.m_NewCreate later
            // on. The snapshot decides whether the save prompt comes before the file dialog (new
            // project) or after it (saved project).
            int NewCreate = Program.cDef.m_NewCreate;
            int IsUpdate = 0;

            // Pushes the form's pending edits through Base_UpDate before FileCmp compares them.
            frm.Base_UpDate();

            // While the 装置構成 form has unapplied changes (ChgFlag2 non-zero), _MS_054_Check
            // returning 0 stops the open with nothing changed.
            if ((m_cForm_00210 != null) && (m_cForm_00210.ChgFlag2 != 0) && (m_cForm_00210._MS_054_Check() == 0))
            {
                return;
            }

            if (frm != null)
            {
                uint cnt = 1;
                // FileCmp result: -1, or any code other than 0 and 1, stops the open. 0 marks the
                // project as changed (IsUpdate = 1), and 1 marks it as unchanged.
                int ret = frm.FileCmp(100);
                switch (ret)
                {
                    case -1:
                        return;
                    case 0:
                        IsUpdate = 1;
                        if (NewCreate == 1)
                        {
                            // cnt keeps 1 unless this prompt runs. A save that does not complete
                            // leaves it 0, and the open then stops once a file is chosen.
                            cnt = frm.SaveOrNot(0, 1);
                        }
                        // Called whenever FileCmp returned 0, whether or not the prompt above ran.
                        Program.cMainLib.FEVent_DataLog_Prc2();
                        break;
                    case 1:
                        IsUpdate = 0;
                        break;
                    default:
                        return;
                }

                // Built with (0, 0) and shown modally. Any result other than Cancel is treated as
                // a file choice, and the chosen directory and name are read from the dialog's
                // fields after Dispose.
                Dialogs.Dialog_既存設備オープンウィザード Dlg = new Dialogs.Dialog_既存設備オープンウィザード(0, 0);
                if (Dlg.ShowDialog() != DialogResult.Cancel)
                {
                    Dlg.Dispose();
                    string DirName = null;
                    string FileName = null;
                    // Directory and name are joined with a backslash, so FileNameSplit always
                    // finds a separator to drop. Example: directory C:\work and name a.mdb give
                    // C:\work\a.mdb.
                    string OpenFn = Dlg.m_SelectFileDirStr + "\\" + Dlg.m_SelectFileNameStr;
                    // A missing file ends the method before any form is closed or any setting
                    // written, so the current project stays open.
                    if (System.IO.File.Exists(OpenFn))
                    {
                        FileNameSplit(OpenFn, ref DirName, ref FileName);
                    }
                    else
                    {
                        MessageBox.Show("存在しないファイルが指定されています。", "メッセージ", MessageBoxButtons.OK);
                        return;
                    }
                    // Second save point. For a saved project the prompt comes only now, once there
                    // is a file to switch to. For a new project, cnt already holds the answer from
                    // the prompt shown before the dialog. Any cnt other than 1 keeps the current
                    // project.
                    if (IsUpdate == 1)
                    {
                        if (NewCreate == 0)
                        {
                            cnt = frm.SaveOrNot(0, 1);
                        }
                        if (cnt != 1)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // With no changes, the form is called with first argument 1. Its result is
                        // not checked, so the switch always continues.
                        frm.SaveOrNot(1, 1);
                    }
                    // From here the old project is gone: its forms are closed and the return slots
                    // reset. Each early exit below therefore goes to the start screen rather than
                    // to a half-loaded project.
                    frm_close();
                    Program.cDef.m_NewCreate = 0;
                    // Both directory/file pairs of Program.cSystemFile are pointed at the opened
                    // file and then written out with WriteFile.
                    Program.cSystemFile.UseDataDirectory1 = DirName;
                    Program.cSystemFile.UseFileName1 = FileName;
                    Program.cSystemFile.UseDataDirectory2 = DirName;
                    Program.cSystemFile.UseFileName2 = FileName;
                    Program.cSystemFile.WriteFile();

                    String StrTmpFileName;
                    String StrSaveFileName;
                    // Working-copy names prefix "Tmp" to the file name in the same directory.
                    // Example: directory C:\work and file a.mdb give m_TmpFileName
                    // C:\work\Tmpa.mdb and m_SaveFileName C:\work\a.mdb. With an empty directory
                    // they are Tmpa.mdb and a.mdb, relative to the current directory.
                    if (DirName == "" || DirName == null)
                    {
                        StrTmpFileName = "Tmp" + FileName;
                        StrSaveFileName = FileName;
                    }
                    else
                    {
                        StrTmpFileName = DirName + "\\" + "Tmp" + FileName;
                        StrSaveFileName = DirName + "\\" + FileName;
                    }

                    Program.cDef.m_TmpFileName = StrTmpFileName;
                    Program.cDef.m_SaveFileName = StrSaveFileName;
                    // The status bar shows the saved file's path, not the working copy's.
                    Program.cForm1.SettoolStripStatusLabel1("プロジェクト：", StrSaveFileName);

                    try
                    {
                        // All edits go to the working copy, and the chosen file is only its
                        // source. The copy overwrites any previous working file. If it fails, the
                        // program goes back to the start menu, as the project forms are closed.
                        System.IO.File.Copy(Program.cDef.m_SaveFileName, Program.cDef.m_TmpFileName, true);
                    }
                    catch (Exception)
                    {
                        JumpModes(m_STARTUP);
                        return;
                    }

                    // DataBase_Create takes the directory and name by reference. A result of 0 is
                    // treated as failure and sends the program to the start screen.
                    if (Program.cDBOpretion.DataBase_Create(ref DirName, ref FileName) == 0)
                    {
                        JumpModes(m_STARTUP);
                        return;
                    }

                    // The tables are read and the project tree rebuilt. 装置構成 is then entered at
                    // step 1, because frm_close reset its return slot and nulled its form, so a
                    // new form is created for the opened project.
                    Program.cDBOpretion.DataBase_TableDataRead();
                    Program.cMainLib.TreeInit(m_PROJ);
                    JumpModes(m_PROJ, m_PROJ_装置構成);
                }
                else
                {
                    // Wizard cancelled, so the current project stays. If it had changes, a saved
                    // project is prompted now. When cnt is 1, the working copy is overwritten from
                    // the saved file, the tables are reread and the form is re-initialised from
                    // them.
                    Dlg.Dispose();
                    if (IsUpdate == 1)
                    {
                        if (NewCreate == 0)
                        {
                            cnt = frm.SaveOrNot(0, 1);
                        }
                        if (cnt == 1)
                        {
                            System.IO.File.Copy(Program.cDef.m_SaveFileName, Program.cDef.m_TmpFileName, true);
                            Program.cDBOpretion.DataBase_TableDataRead();
                            frm.Init((int)-1, (int)-1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits a backslash-separated path into its directory and final file name. Example:
        /// C:\work\a.mdb gives strFile a.mdb and strDir C:\work. The extra 1 subtracted in the
        /// length removes the separator in front of the name.
        /// </summary>
        private void FileNameSplit(string path, ref string strDir, ref string strFile)
        {
            string[] stDir;
            stDir = path.Split("\\".ToCharArray());
            if (stDir.Length > 0)
            {
                strFile = stDir[stDir.Length - 1];
                strDir = path.Substring(0, path.Length - strFile.Length - 1);
            }
            else
            {
                strFile = "";
                strDir = "";
            }
        }

        /// <summary>
        /// Handles one main-window key on behalf of the current screen handler, which passes its
        /// own sub mode and form. It returns 0 when there was no key or the key was handled here,
        /// and 1 when this method already jumped to another screen. Otherwise it returns the key
        /// itself, which happens only for codes 1000–99999 other than a handled 90002 or 90003.
        /// Codes under 1000 other than 210, 310 and 997–999, and codes above 99999, end with 0.
        /// </summary>
        private int Form1_Key_Judgment(int _stareg_num, Forms.Form_Base _frm)
        {
            Forms.Form_Base FormBase = null;
            int TRKEY_No = 0;

            int bm_key;

            // Reads the main window's pending key. The handler reads its own form's key separately
            // before calling here.
            bm_key = m_cForm1.GetKeyInp();

            // Cleared on every call and set back to true only in the 997 and 998 paths, just
            // before TreeView1_SetPosition moves the tree.
            Program.cForm1.m_MakeTreeFlag = false;

            if (bm_key == 0)
            {
                return 0;
            }

            else if (bm_key >= 1000 && bm_key <= 9999)  // ダイレクトキー
            {
                // Direct keys from 1000 to 9999 are returned untouched for the caller to
                // interpret.
                return bm_key;
            }
            else if (bm_key >= 10000 && bm_key <= 99999)// メニュー
            {
                // 90002 saves in place. The 装置構成 changes are applied first, then the current
                // screen's edits, and then the form found by form_base_setup saves with
                // FileSave(0). When no form is found, execution falls through and 90002 is
                // returned.
                if (bm_key == 90002)
                {
                    form_00210_UpdateCheck();
                    form_base_setup(ref FormBase, ref TRKEY_No);
                    if (FormBase != null)
                    {
                        _frm.Base_UpDate();
                        FormBase.FileSave(0);
                        Program.cMainLib.FEVent_DataLog_Prc2();
                        return 0;
                    }
                }
                else if (bm_key == 90003)
                {
                    // 90003 saves under another name through OtherFileSave(1). The logging call
                    // runs only when that returns 1, and 0 is returned whether or not a form was
                    // found.
                    form_00210_UpdateCheck();
                    form_base_setup(ref FormBase, ref TRKEY_No);
                    if (FormBase != null)
                    {
                        _frm.Base_UpDate();
                        int ret = FormBase.OtherFileSave(1);
                        if (ret == 1)
                        {
                            Program.cMainLib.FEVent_DataLog_Prc2();
                        }
                    }
                    return 0;
                }
                // All other menu codes go back to the handler. The ones handlers act on are 90000
                // (open), 90001 (back to the opening screen), 99999 (exit) and the tree ranges
                // 10000–59999.
                return bm_key;
            }
            else if (bm_key == m_PROJ_装置構成)
            {
                // Key 210 jumps to 装置構成 unless that screen is already current. In that case it
                // falls through and ends with 0.
                if (_stareg_num != m_PROJ_装置構成)
                {
                    _frm.Base_UpDate();
                    _frm.DisplayOff();
                    JumpModes((int)m_PROJ, m_PROJ_装置構成);
                    return 1;
                }
            }
            else if (bm_key == m_TERM_書き込み)
            {
                // Key 310 jumps to the write screen. The main window's previous tree node is saved
                // and put back around form_00210_UpdateCheck, so the update leaves m_PreNd as it
                // was.
                TreeNode nd = Program.cForm1.m_PreNd;
                form_00210_UpdateCheck();
                Program.cForm1.m_PreNd = nd;
                _frm.Base_UpDate();
                _frm.DisplayOff();
                JumpModes((int)m_TERM, m_TERM_書き込み);
                return 1;
            }

            // 997, 998 and 999 first apply pending 装置構成 changes. Any other code under 1000 also
            // reaches form_base_setup below and then returns 0.
            if ((bm_key == 997) || (bm_key == 998) || (bm_key == 999))
            {
                form_00210_UpdateCheck();
            }
            // FormBase becomes the current screen's form, or stays null on screens form_base_setup
            // has no case for. TRKEY_No becomes the tree position to return to.
            form_base_setup(ref FormBase, ref TRKEY_No);
            if (bm_key == 997)
            {
                // Five-field tag for TreeViewSaveCursorPosition: ",,,," splits into five empty
                // strings, and fields 0 and 4 are then set to "00997" and "1".
                string tag = ",,,,";
                string[] tags = tag.Split(",".ToCharArray());
                tags[0] = "00997";
                tags[1] = "";
                tags[2] = "";
                tags[3] = "";
                tags[4] = "1";

                Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                Program.cMainLib.TreeViewSaveCursorPosition(tags);
                Program.cMainLib.TreeViewSelectNode_Emphasis(1);

                // 997 saves like 90002, then turns the emphasis off, sets m_MakeTreeFlag and moves
                // the tree back to TRKEY_No. All of this is skipped when no form was found.
                if (FormBase != null)
                {
                    _frm.Base_UpDate();
                    FormBase.FileSave(0);
                    Program.cMainLib.FEVent_DataLog_Prc2();

                    Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                    Program.cForm1.m_MakeTreeFlag = true;
                    Program.cForm1.TreeView1_SetPosition((int)TRKEY_No);

                    m_cForm1.GetKeyInp();   // EVE_TREE99がたつので削除。

                }

            }
            else if (bm_key == 998)
            {
                // 998 builds the tag "00998" the same way and saves under another name like 90003.
                // Unlike 997, the tree is repositioned even when no form was found.
                string tag = ",,,,";
                string[] tags = tag.Split(",".ToCharArray());
                tags[0] = "00998";
                tags[1] = "";
                tags[2] = "";
                tags[3] = "";
                tags[4] = "1";

                Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                Program.cMainLib.TreeViewSaveCursorPosition(tags);
                Program.cMainLib.TreeViewSelectNode_Emphasis(1);

                if (FormBase != null)
                {
                    _frm.Base_UpDate();
                    int ret = FormBase.OtherFileSave(1);
                    if (ret == 1)
                    {
                        Program.cMainLib.FEVent_DataLog_Prc2();
                    }
                }

                Program.cMainLib.TreeViewSelectNode_Emphasis(0);
                Program.cForm1.m_MakeTreeFlag = true;
                Program.cForm1.TreeView1_SetPosition((int)TRKEY_No);

                m_cForm1.GetKeyInp();   // EVE_TREE99がたつので削除。

            }
            else if (bm_key == 999)
            {
                // 999 ends the wiring design. Answering No puts the tree selection back to the
                // node saved in m_PreNd and changes nothing else.
                if (MessageBox.Show("配線デザインを終了しますか？", "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    Program.cForm1.treeView1.SelectedNode = Program.cForm1.m_PreNd;
                    return 0;
                }
                if (FormBase != null)
                {
                    uint cnt = 1;
                    _frm.Base_UpDate();
                    // FileCmp(99) is read as in FileOpen. 0 prompts with SaveOrNot(0, 1) and logs,
                    // and 1 calls SaveOrNot(1, 1). -1 or any other code keeps the current screen
                    // and moves the tree back to TRKEY_No.
                    int ret = FormBase.FileCmp(99);
                    switch (ret)
                    {
                        case -1:
                            break;
                        case 0:
                            cnt = FormBase.SaveOrNot(0, 1);
                            Program.cMainLib.FEVent_DataLog_Prc2();
                            break;
                        case 1:
                            cnt = FormBase.SaveOrNot(1, 1);
                            break;
                    }

                    if (ret != 0 && ret != 1)
                    {
                        Program.cForm1.TreeView1_SetPosition((int)TRKEY_No);
                        return 0;
                    }

                    // A cnt of 1 closes the tracked forms, hides the tree and returns to the start
                    // screen. Any other value stays on the current screen.
                    if (cnt == 1)
                    {
                        frm_close();
                        m_cForm1.treeView1.Visible = false;
                        JumpModes(m_STARTUP);
                    }
                    else
                    {
                        Program.cForm1.TreeView1_SetPosition((int)TRKEY_No);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps the current project or write screen to its form and a tree position number. Each
        /// sub mode sets TRKEY_No to its own value (for example 220 for 信号名称), except 制御配線, which
        /// uses 40000, the start of the tree key range that leads to it. FormBase is assigned only
        /// when that form exists, so callers test it for null. Sub modes without a case, such as
        /// m_PROJ_端末配線, and the start, opening and registration modes leave both outputs as the
        /// caller set them.
        /// </summary>
        private void form_base_setup(ref Forms.Form_Base FormBase, ref int TRKEY_No)
        {
            if (m_stareg[0] == m_PROJ)
            {
                switch (m_stareg[2])
                {
                    case m_PROJ_装置構成: /* PROJ_装置構成 */
                        if (m_cForm_00210 != null)
                        {
                            FormBase = m_cForm_00210;
                        }
                        TRKEY_No = m_PROJ_装置構成;
                        break;
                    case m_PROJ_信号名称: /* PROJ_信号名称 */
                        if (m_cForm_00220 != null)
                        {
                            FormBase = m_cForm_00220;
                        }
                        TRKEY_No = m_PROJ_信号名称;
                        break;
                    case m_PROJ_配線設計: /* PROJ_配線設計 */
                        if (m_cForm_00230 != null)
                        {
                            FormBase = m_cForm_00230;
                        }
                        TRKEY_No = m_PROJ_配線設計;
                        break;
                    case m_PROJ_端子入出力設定: /* PROJ_端子入出力設定 */
                        if (m_cForm_00240 != null)
                        {
                            FormBase = m_cForm_00240;
                        }
                        TRKEY_No = m_PROJ_端子入出力設定;
                        break;
                    case m_PROJ_出力設計: /* PROJ_出力設計 */
                        if (m_cForm_00250 != null)
                        {
                            FormBase = m_cForm_00250;
                        }
                        TRKEY_No = m_PROJ_出力設計;
                        break;

                    case m_PROJ_制御配線: /* PROJ_制御配線 */
                        if (m_cForm_00400 != null)
                        {
                            FormBase = m_cForm_00400;
                        }
                        TRKEY_No = 40000;
                        break;

                    default: break;
                }
            }
            else if (m_stareg[0] == m_TERM)
            {
                switch (m_stareg[3])
                {
                    case m_TERM_書き込み: /* TERM_書き込み */
                        if (m_cForm_00310 != null)
                        {
                            FormBase = m_cForm_00310;
                        }
                        TRKEY_No = m_TERM_書き込み;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Applies 装置構成 edits through 構成_UpDate, but only when that form exists and its ChgFlag2 is
        /// non-zero. Many paths call it before saving or changing screens, so those edits are
        /// applied first.
        /// </summary>
        private void form_00210_UpdateCheck()
        {
            if ((m_cForm_00210 != null) && (m_cForm_00210.ChgFlag2 != 0))
            {
                m_cForm_00210.構成_UpDate();
            }
        }

        /// <summary>
        /// Start screen. Step 1 closes the other tracked forms, creates or reuses the start form,
        /// initialises it and the menu, resets the tree and moves to step 2. Step 2 either reads
        /// the start form's buttons or, while m_NewCreateState is non-zero, runs one wizard dialog
        /// per call. An exit request from the exit button or from menu code 99999 is confirmed at
        /// the end.
        /// </summary>
        private void cml_00009()
        {
            const int _mode = m_STARTUP;
            int res = 0;
            Forms.Form_00009 frm = m_cForm_00009;

            switch (m_stareg[_mode])
            {
                case 1:
                    // Closing first removes any previous project's forms before the start screen
                    // appears. m_cForm_00009 is not among the forms frm_close closes, so it is
                    // reused when present.
                    frm_close();
                    if (m_cForm_00009 == null)
                    {
                        try
                        {
                            m_cForm_00009 = new Forms.Form_00009();
                            m_cForm_00009.MdiParent = m_cForm1;
                            m_cForm_00009.Show();
                            frm = m_cForm_00009;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // A failed creation leaves the step at 1, so the next call tries
                            // again.
                            break;
                        }
                    }
                    // Init(-1, -1) is also how the other handlers initialise their forms.
                    // TreeInit(0) sets up the tree for the start screen.
                    frm.Init((int)-1, (int)-1);
                    frm.DisplayOn();
                    frm.Display(0);
                    m_cForm1.MenuInit(_mode);
                    Program.cMainLib.TreeInit(0);
                    // Moves to step 2 and drops any wizard state left from an earlier visit, so a
                    // wizard does not resume by itself.
                    ++m_stareg[_mode];
                    m_NewCreateState = 0;

                    break;
                case 2:
                    // Display(1) runs on every step-2 call before the key is read, including while
                    // the wizard runs.
                    frm.Display(1);
                    if (m_NewCreateState == 0)
                    {
                        int bm_key = frm.GetKeyInp();
                        // The exit button only counts a request in res. The confirmation runs
                        // after the switch.
                        if (bm_key == frm.GetKeyExit())
                        {
                            ++res;
                        }
                        else if (bm_key == frm.GetKey配線デザイン())
                        {
                            // 配線デザイン opens the current project. panel4 is shown, the start form
                            // hidden, the tree shown and rebuilt with TreeInit(2), and 装置構成
                            // entered with the tree moved to position 210.
                            frm.panel4.Visible = true;
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = true;
                            Program.cMainLib.TreeInit(2);
                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                            Program.cForm1.TreeView1_SetPosition((int)m_PROJ_装置構成);
                        }
                        else if (bm_key == frm.GetKey_NEW_CREATE())
                        {
                            // New-project button. The wizard starts on the next call through
                            // TorokuInit(1).
                            m_NewCreateState = 1;
                        }
                        else
                        {
                            // Other keys come from the main window, and only 99999 is acted on
                            // here, by asking to exit. Codes handled inside Form1_Key_Judgment,
                            // such as 999, still take effect.
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            if (bm_key == 99999)
                            {
                                ++res;
                            }
                        }
                    }
                    else
                    {
                        // One wizard dialog per call. New-project flow: 1 → 2 (model for row 0) →
                        // 3 (wireless settings) → 4 (terminal I/O) → 5, 6 and 7 for row 1. Rows
                        // 5–7 repeat for each further row while Tan_IoStart answers Yes, and its
                        // Cancel leads to 8. Back buttons return to the previous state, and Abort
                        // or an exception returns to 0.
                        switch (m_NewCreateState)
                        {
                            case 1:
                                // TorokuInit(1) clears the work area and sets state 2. If the
                                // Master.ini Init returns 0, it sets 0 instead and the wizard
                                // ends.
                                TorokuInit(1);
                                break;

                            case 2:
                                Sei_TorokuStart();
                                break;
                            case 3:
                                Sei_MusenStart();
                                break;
                            case 4:
                                Sei_IoStart();
                                break;

                            case 5:
                                Tan_TorokuStart();
                                break;
                            case 6:
                                Tan_MusenStart();
                                break;
                            case 7:
                                Tan_IoStart();
                                break;

                            case 8:
                                // A successful EndProc has created and loaded the new project, so
                                // the start screen hands over to 装置構成 the same way the 配線デザイン
                                // button does. The return skips the panel4 check below.
                                if (EndProc() == 1)
                                {
                                    frm.panel4.Visible = true;
                                    frm.DisplayOff();
                                    Program.cForm1.treeView1.Visible = true;
                                    Program.cMainLib.TreeInit(2);
                                    JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                    Program.cForm1.TreeView1_SetPosition((int)m_PROJ_装置構成);
                                    return;
                                }
                                else
                                {
                                    // A failed EndProc only ends the wizard, and the start screen
                                    // stays.
                                    RemainPrc();
                                }
                                break;
                        }
                        // Once the wizard has ended without opening a project (Abort, failure or
                        // an exception), panel4 is shown again.
                        if (m_NewCreateState == 0)
                        {
                            frm.panel4.Visible = true;
                        }
                    }
                    break;
                default:
                    break;
            }
            // res is above 0 only after the exit button or code 99999. Application.Exit runs only
            // on Yes.
            if (res > 0)
            {
                DialogResult bm_rst = MessageBox.Show("プログラムを終了します、よろしいですか？", "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (bm_rst == System.Windows.Forms.DialogResult.Yes)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Opening screen, entered by the back actions of the registration, project and write
        /// screens. Step 1 creates the form on first use, then initialises and shows it. Step 2
        /// maps its four buttons and its back button to other screens, and handles main-window
        /// codes 90001 and 99999 after a FileCmp check.
        /// </summary>
        private void cml_00010()
        {
            const int _mode = m_OPENNING;
            uint cnt = 1;
            Forms.Form_00010 frm = m_cForm_00010;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00010 == null)
                    {
                        try
                        {
                            m_cForm_00010 = new Forms.Form_00010();
                            m_cForm_00010.MdiParent = m_cForm1;
                            m_cForm_00010.Show();
                            frm = m_cForm_00010;
                            // A newly created form gets Init(1, 1) once. Every entry then gets
                            // Init(-1, -1) between DisplayOff and DisplayOn.
                            frm.Init((int)1, (int)1);
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.DisplayOn();
                    frm.Display(0);
                    m_cForm1.MenuInit(_mode);
                    Program.cMainLib.TreeInit(0);
                    // Step 2 runs from the next call on.
                    ++m_stareg[_mode];
                    break;
                case 2:
                    {
                        int bm_key = frm.GetKeyInp();
                        // Each button hides this form and jumps elsewhere, and they differ in the
                        // tree they build. This one uses TreeInit(m_REGIST) and 装置構成, and the next
                        // uses TreeInit(m_PROJ) and 配線設計. The third uses TreeInit(m_PROJ) and 装置構成
                        // without showing the tree, and the fourth uses TreeInit(99) for the write
                        // screen.
                        if (bm_key == m_cForm_00010.GetKeyEquepCode_OK())
                        {
                            m_cForm_00010.DisplayOff();
                            Program.cForm1.treeView1.Visible = true;
                            Program.cMainLib.TreeInit(m_REGIST);
                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                        }
                        else if (bm_key == m_cForm_00010.GetKeyProjectCode_OK())
                        {
                            m_cForm_00010.DisplayOff();
                            Program.cForm1.treeView1.Visible = true;
                            Program.cMainLib.TreeInit(m_PROJ);
                            JumpModes((int)m_PROJ, m_PROJ_配線設計);
                        }
                        else if (bm_key == m_cForm_00010.GetKeyCode_OK())
                        {
                            m_cForm_00010.DisplayOff();
                            Program.cMainLib.TreeInit(m_PROJ);
                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                        }
                        else if (bm_key == m_cForm_00010.GetKeyWriteCode_OK())
                        {
                            m_cForm_00010.DisplayOff();
                            Program.cMainLib.TreeInit(99);
                            JumpModes((int)m_TERM, m_TERM_書き込み);
                        }
                        else if (bm_key == m_cForm_00010.GetKeyModoru_OK())
                        {
                            // Back returns to the start screen and closes the tracked forms first.
                            // The return slots reset by frm_close make the start screen begin at
                            // step 1.
                            m_cForm_00010.DisplayOff();
                            frm_close();
                            Program.cMainLib.TreeInit(99);
                            JumpModes(m_STARTUP);

                        }
                        else
                        {
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            switch (bm_key)
                            {
                                case 90001:
                                    // 90001 checks with FileCmp(99). -1 or another code leaves at
                                    // once, skipping the Display(1) below. 0 and 1 go through
                                    // SaveOrNot, and a cnt of 1 returns to the start screen.
                                    int ret = frm.FileCmp(99);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        m_cForm_00010.DisplayOff();
                                        frm_close();
                                        Program.cMainLib.TreeInit(99);
                                        JumpModes(m_STARTUP);
                                        return;
                                    }
                                    break;
                                case 99999:
                                    // 99999 does the same with FileCmp(999) and exits the
                                    // application when cnt is 1. Otherwise the opening screen
                                    // stays.
                                    ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        Application.Exit();
                                    }
                                    break;
                            }
                            // Redrawn after any main-window key that did not leave the screen. The
                            // button branches above do not call it.
                            frm.Display(1);
                        }
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// ＲＦＩＯ装置登録
        /// </summary>
        private void cml_00110()
        {
            // Unlike most handlers, a failed creation returns at once. A non-zero Init result
            // sends the program back to the opening screen without advancing this screen's step.
            const int _mode = m_REGST_RFIO装置登録;
            Forms.Form_00110 frm = m_cForm_00110;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00110 == null)
                    {
                        try
                        {
                            m_cForm_00110 = new Forms.Form_00110();
                            m_cForm_00110.MdiParent = m_cForm1;
                            m_cForm_00110.Show();
                            frm = m_cForm_00110;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    frm.DisplayOff();
                    // Init must return 0 for the screen to open. Otherwise the opening screen is
                    // entered and this screen's step stays 1.
                    if (0 != (frm.Init((int)-1, (int)-1)))
                    {
                        JumpModes(m_OPENNING);
                        return;
                    }
                    frm.Display(0);
                    frm.DisplayOn();
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    break;
                case 2:
                    frm.Display(1);
                    int _key = frm.GetKeyInp();
                    // Either the exit button or the OPEN button hides the tree and returns to the
                    // opening screen.
                    if ((_key == frm.GetKeyEquipExit()) || (_key == frm.GetKeyOPENCode_OK()))
                    {
                        frm.DisplayOff();
                        Program.cForm1.treeView1.Visible = false;
                        JumpModes(m_OPENNING);
                    }
                    else
                    {
                        _key = Form1_Key_Judgment(_mode, frm);
                        switch (_key)
                        {
                            case 90001:
                                frm.DisplayOff();
                                JumpModes(m_OPENNING);
                                break;
                            // 99999 exits at once, with no FileCmp or save prompt on this screen.
                            case 99999:
                                Application.Exit();
                                break;
                        }
                    }
                    break;
                default:
                    // Any step other than 1 and 2 restarts the screen at step 1 on the next call.
                    // The return slot is also cleared to 1, so later entries start there too.
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// ＲＦＩＯ装置設定
        /// </summary>
        private void cml_00120()
        {
            // Follows the standard two-step pattern. Its exit button returns to the opening
            // screen, and 99999 exits without a save prompt.
            const int _mode = m_REGST_RFIO装置設定;
            Forms.Form_00120 frm = m_cForm_00120;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00120 == null)
                    {
                        try
                        {
                            m_cForm_00120 = new Forms.Form_00120();
                            m_cForm_00120.MdiParent = m_cForm1;
                            m_cForm_00120.Show();
                            frm = m_cForm_00120;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // break leaves the step at 1, so creation is tried again on the next
                            // call.
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    break;
                case 2:
                    {
                        frm.Display(1);
                        int bm_key = frm.GetKeyInp();
                        if (bm_key == frm.GetKeyEquipExit())
                        {
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = false;
                            JumpModes(m_OPENNING);
                        }
                        else
                        {
                            // Only 99999 is acted on among main-window codes, and it exits at
                            // once.
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            if (bm_key == 99999)
                            {
                                Application.Exit();
                            }
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 端末配線 screen. Step 1 creates or reuses the form and initialises it. Step 2 acts only on
        /// main-window codes: 90000 opens another project, 90001 goes to the opening screen and
        /// 99999 exits after the save check. Tree codes jump to 装置構成 or 制御配線, or redraw this
        /// screen.
        /// </summary>
        private void cml_00500()
        {
            const int _mode = m_PROJ_端末配線;
            uint cnt = 1;
            Forms.Form_00500 frm = m_cForm_00500;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00500 == null)
                    {
                        try
                        {
                            m_cForm_00500 = new Forms.Form_00500();
                            m_cForm_00500.MdiParent = m_cForm1;
                            m_cForm_00500.Show();
                            frm = m_cForm_00500;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    // Clears any wizard state left over, as 装置構成 and 制御配線 also do on entry.
                    m_NewCreateState = 0;

                    // Runs one pass of the main-window key handling right after initialisation.
                    // Its return value is dropped, so codes it passes back are lost, while saves
                    // and jumps it performs itself still happen.
                    Form1_Key_Judgment(_mode, frm);

                    break;
                case 2:
                    {
                        frm.Display(1);
                        int bm_key = frm.GetKeyInp();
                        // Only the main-window result is dispatched below, since the value from
                        // frm.GetKeyInp is replaced before use.
                        bm_key = Form1_Key_Judgment(_mode, frm);
                        switch (bm_key)
                        {
                            case 0:
                                break;

                            case 90000:
                                FileOpen(frm);
                                break;

                            case 90001:
                                // 90001 hides the form and tree and goes to the opening screen
                                // without a save prompt.
                                frm.DisplayOff();
                                Program.cForm1.treeView1.Visible = false;
                                JumpModes(m_OPENNING);
                                break;

                            case 99999:
                                DialogResult dr;
                                // For a saved project whose form reports changes through ChgFlag2,
                                // a Yes/No/Cancel box decides. Yes applies and saves, No calls
                                // SaveOrNot(1, 1), and Cancel returns and keeps the screen. A new
                                // project, or an unchanged form, goes through FileCmp(999)
                                // instead.
                                if (Program.cDef.m_NewCreate == 0 && frm.ChgFlag2 != 0)
                                {
                                    dr = MessageBox.Show("プロジェクトに変更があります、保存しますか？\r\n"
                                        + "         はい：保存して終了します。\r\n"
                                        + "      いいえ：保存せず終了します。\r\n"
                                        + "キャンセル：操作を取り消します。", "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                    if (dr == DialogResult.Yes)
                                    {
                                        frm.構成_UpDate();
                                        cnt = frm.SaveOrNot(0, 1);
                                        Program.cMainLib.FEVent_DataLog_Prc2();
                                    }
                                    else if (dr == DialogResult.No)
                                    {
                                        cnt = frm.SaveOrNot(1, 1);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    frm.Base_UpDate();
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                }
                                // The application exits only when the chosen save path returned 1.
                                if (cnt == 1)
                                {
                                    Application.Exit();
                                }
                                break;

                            default:

                                // 10000–19999 make the first row of the 装置構成 grid current, when
                                // that form exists, and switch to 装置構成.
                                if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                {
                                    if (m_cForm_00210 != null)
                                    {
                                        m_cForm_00210.dGv1.CurrentCell = m_cForm_00210.dGv1.Rows[0].Cells["有無"];
                                    }
                                    frm.DisplayOff();
                                    JumpModes(m_PROJ, m_PROJ_装置構成);
                                }
                                else if (bm_key >= 20000 && bm_key <= 29999)
                                {
                                    if (m_cForm_00210 != null)
                                    {
                                        // 20000–29999 pick a 装置構成 row. Below 30 the offset is the
                                        // row index, e.g. 20003 selects row 3. From 30 on, the row
                                        // whose MYNO equals the selected tree node's ImageIndex is
                                        // chosen, e.g. ImageIndex 7 picks the row with MYNO 7.
                                        // Each matching row becomes current in turn, so the last
                                        // match wins.
                                        int n = bm_key - 20000;
                                        if (n < 30)
                                        {
                                            m_cForm_00210.dGv1.CurrentCell = m_cForm_00210.dGv1.Rows[n].Cells["有無"];
                                        }
                                        else
                                        {
                                            int ni = m_cForm1.treeView1.SelectedNode.ImageIndex;
                                            for (int i = 0; i < m_cForm_00210.dGv1.Rows.Count; i++)
                                            {
                                                if (Convert.ToInt32(m_cForm_00210.dGv1.Rows[i].Cells["MYNO"].Value) == ni)
                                                {
                                                    m_cForm_00210.dGv1.CurrentCell = m_cForm_00210.dGv1.Rows[i].Cells["有無"];
                                                }
                                            }
                                        }
                                    }
                                    frm.DisplayOff();
                                    JumpModes(m_PROJ, m_PROJ_装置構成);
                                }
                                else if (bm_key >= 40000 && bm_key <= 49999)
                                {
                                    // 40000–49999 switch to the 制御配線 screen.
                                    frm.DisplayOff();
                                    JumpModes(m_PROJ, m_PROJ_制御配線);
                                }
                                else if (bm_key >= 50000 && bm_key <= 59999)
                                {
                                    // 50000–59999 stay on this screen and redraw it with
                                    // DisplayChange, but only while a tree node is selected.
                                    if (m_cForm1.treeView1.SelectedNode != null)
                                    {
                                        int level = m_cForm1.treeView1.SelectedNode.Level;
                                        int ni = bm_key - 50000;
                                        frm.DisplayChange();
                                    }
                                }
                                break;
                        }
                    }
                    break;
                default:
                    // Any other step restarts the screen at step 1 and resets its return slot.
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }


        /// <summary>
        /// 制御配線
        /// </summary>
        private void cml_00400()
        {
            // Same structure and exit handling as cml_00500, but with different tree codes. 10000
            // and 20000 make rows 0 and 1 of the 装置構成 grid current and switch there, while other
            // codes in those ranges open 信号名称. 40000–59999 stay here and redraw while a node is
            // selected.
            const int _mode = m_PROJ_制御配線;
            uint cnt = 1;
            Forms.Form_00400 frm = m_cForm_00400;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00400 == null)
                    {
                        try
                        {
                            m_cForm_00400 = new Forms.Form_00400();
                            m_cForm_00400.MdiParent = m_cForm1;
                            m_cForm_00400.Show();
                            frm = m_cForm_00400;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    m_NewCreateState = 0;

                    // Same post-initialisation key pass as in cml_00500, with its result dropped.
                    Form1_Key_Judgment(_mode, frm);

                    break;
                case 2:
                    {
                        frm.Display(1);
                        int bm_key = frm.GetKeyInp();
                        bm_key = Form1_Key_Judgment(_mode, frm);
                        switch (bm_key)
                        {
                            case 0:
                                break;

                            case 90000:
                                FileOpen(frm);
                                break;

                            case 90001:
                                frm.DisplayOff();
                                Program.cForm1.treeView1.Visible = false;
                                JumpModes(m_OPENNING);
                                break;

                            case 99999:
                                DialogResult dr;
                                // Same save-before-exit rule as the 端末配線 screen: the Yes/No/Cancel
                                // box only for a saved project with changes, FileCmp(999)
                                // otherwise.
                                if (Program.cDef.m_NewCreate == 0 && frm.ChgFlag2 != 0)
                                {
                                    dr = MessageBox.Show("プロジェクトに変更があります、保存しますか？\r\n"
                                        + "         はい：保存して終了します。\r\n"
                                        + "      いいえ：保存せず終了します。\r\n"
                                        + "キャンセル：操作を取り消します。", "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                    if (dr == DialogResult.Yes)
                                    {
                                        frm.構成_UpDate();
                                        cnt = frm.SaveOrNot(0, 1);
                                        Program.cMainLib.FEVent_DataLog_Prc2();
                                    }
                                    else if (dr == DialogResult.No)
                                    {
                                        cnt = frm.SaveOrNot(1, 1);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    frm.Base_UpDate();
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                }
                                if (cnt == 1)
                                {
                                    Application.Exit();
                                }
                                break;

                            default:

                                if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                {
                                    // Exactly 10000 goes to 装置構成 with row 0 current. Any code from
                                    // 10001 to 19999 opens 信号名称.
                                    if (bm_key == 10000)
                                    {
                                        if (m_cForm_00210 != null)
                                        {
                                            m_cForm_00210.dGv1.CurrentCell = m_cForm_00210.dGv1.Rows[0].Cells["有無"];
                                        }
                                        frm.DisplayOff();
                                        JumpModes(m_PROJ, m_PROJ_装置構成);
                                    }
                                    else
                                    {
                                        frm.DisplayOff();
                                        JumpModes(m_PROJ, m_PROJ_信号名称);
                                    }
                                }
                                else if (bm_key >= 20000 && bm_key <= 29999)
                                {
                                    // Exactly 20000 goes to 装置構成 with row 1 current. Codes from
                                    // 20001 to 29999 open 信号名称.
                                    if (bm_key == 20000)
                                    {
                                        if (m_cForm_00210 != null)
                                        {
                                            m_cForm_00210.dGv1.CurrentCell = m_cForm_00210.dGv1.Rows[1].Cells["有無"];
                                        }
                                        frm.DisplayOff();
                                        JumpModes(m_PROJ, m_PROJ_装置構成);
                                    }
                                    else
                                    {
                                        frm.DisplayOff();
                                        JumpModes(m_PROJ, m_PROJ_信号名称);
                                    }
                                }
                                else if (bm_key >= 40000 && bm_key <= 49999)
                                {
                                    // Both the 4xxxx and 5xxxx ranges redraw this screen. Nothing
                                    // happens without a selected tree node.
                                    if (m_cForm1.treeView1.SelectedNode != null)
                                    {
                                        frm.DisplayChange();
                                    }
                                }
                                else if (bm_key >= 50000 && bm_key <= 59999)
                                {
                                    if (m_cForm1.treeView1.SelectedNode != null)
                                    {
                                        frm.DisplayChange();
                                    }
                                }
                                break;
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 装置構成
        /// </summary>
        private void cml_00210()
        {
            // Step 1 creates or reuses the form, or goes straight to 信号名称 for deep tree selections
            // once the form exists. Step 2 handles the form's return and equipment-add buttons,
            // main-window codes and tree codes. While m_NewCreateState is non-zero, it runs the
            // edit wizard (states 1 and 5–8) instead.
            const int _mode = m_PROJ_装置構成;
            uint cnt = 1;
            Forms.Form_00210 frm = m_cForm_00210;

            switch (m_stareg[_mode])
            {
                case 1:
                    // Level 4 and deeper are the 信号 nodes in the level comments below. For those,
                    // this screen goes straight to 信号名称, but only when its form already exists.
                    if ((Program.cForm1.treeView1.SelectedNode.Level >= 4) && (frm != null))
                    {
                        frm.DisplayOff();
                        JumpModes(m_PROJ, m_PROJ_信号名称);
                    }
                    else
                    {
                        if (m_cForm_00210 == null)
                        {
                            try
                            {
                                m_cForm_00210 = new Forms.Form_00210();
                                m_cForm_00210.MdiParent = m_cForm1;
                                m_cForm_00210.Show();
                                frm = m_cForm_00210;
                            }
                            catch (Exception ex)
                            {
                                Program.cDebugTools.OutputError(ex.Message);
                                MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }
                        }
                        frm.DisplayOff();
                        frm.Init((int)-1, (int)-1);
                        frm.Display(0);
                        frm.DisplayOn();
                        m_cForm1.MenuInit(_mode);
                        ++m_stareg[_mode];
                        m_NewCreateState = 0;

                        // Post-initialisation key pass, as on the wiring screens, with its result
                        // dropped.
                        Form1_Key_Judgment(_mode, frm);
                    }
                    break;
                case 2:
                    {
                        // Redraws on every step-2 call, also while the wizard runs.
                        frm.Display(1);
                        if (m_NewCreateState == 0)
                        {
                            int bm_key = frm.GetKeyInp();
                            if (bm_key == frm.GetKeyReturn())
                            {
                                // The return button is refused when the form has unapplied changes
                                // and _MS_054_Check returns 0. Otherwise the tree is hidden and
                                // the opening screen entered.
                                if ((frm.ChgFlag2 != 0) && (Program.cMain.m_cForm_00210._MS_054_Check() == 0))
                                {
                                    return;
                                }
                                frm.DisplayOff();
                                Program.cForm1.treeView1.Visible = false;

                                JumpModes(m_OPENNING);
                            }
                            else if (bm_key == frm.GetKeyEquipAdd())
                            {
                                // The add button starts the edit wizard. On the next call, state 1
                                // records the current row and calls TorokuInit(2), which moves to
                                // state 5.
                                m_NewCreateState = 1;
                            }
                            else
                            {
                                bm_key = Form1_Key_Judgment(_mode, frm);
                                switch (bm_key)
                                {
                                    // 0 means there was no key or it was already handled inside
                                    // Form1_Key_Judgment.
                                    case 0:
                                        return;
                                    case 90000:
                                        // FileOpen may close and dispose this form through
                                        // frm_close, so the handler returns without using frm
                                        // again.
                                        FileOpen(frm);

                                        return;
                                    case 90001:
                                        // Changes are applied before leaving, since this path does
                                        // not ask to save.
                                        form_00210_UpdateCheck();
                                        frm.DisplayOff();
                                        Program.cForm1.treeView1.Visible = false;
                                        JumpModes(m_OPENNING);
                                        break;
                                    case 99999:
                                        // Same exit logic as the wiring screens. On Yes, 構成_UpDate
                                        // applies the form's changes before SaveOrNot runs.
                                        if (Program.cDef.m_NewCreate == 0 && frm.ChgFlag2 != 0)
                                        {
                                            DialogResult dr = MessageBox.Show("プロジェクトに変更があります、保存しますか？\r\n"
                                                + "         はい：保存して終了します。\r\n"
                                                + "      いいえ：保存せず終了します。\r\n"
                                                + "キャンセル：操作を取り消します。", "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                            if (dr == DialogResult.Yes)
                                            {
                                                frm.構成_UpDate();
                                                cnt = frm.SaveOrNot(0, 1);
                                                Program.cMainLib.FEVent_DataLog_Prc2();
                                            }
                                            else if (dr == DialogResult.No)
                                            {
                                                cnt = frm.SaveOrNot(1, 1);
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            frm.Base_UpDate();
                                            int ret = frm.FileCmp(999);
                                            switch (ret)
                                            {
                                                case -1:
                                                    return;
                                                case 0:
                                                    cnt = frm.SaveOrNot(0, 1);
                                                    Program.cMainLib.FEVent_DataLog_Prc2();
                                                    break;
                                                case 1:
                                                    cnt = frm.SaveOrNot(1, 1);
                                                    break;
                                                default:
                                                    return;
                                            }
                                        }
                                        if (cnt == 1)
                                        {
                                            Application.Exit();
                                        }
                                        break;

                                    default:

                                        // 10000–19999 move within the project by tree level. With
                                        // unapplied changes, the selected node's comma-separated
                                        // Name is read before form_00210_UpdateCheck and passed to
                                        // TreeViewSaveCursorPosition after it, so the recorded
                                        // position is the node the user chose. With changes but no
                                        // selected node, the update runs and the screen stays.
                                        if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                        {
                                            if (m_cForm_00210.ChgFlag2 != 0)
                                            {
                                                if (m_cForm1.treeView1.SelectedNode != null)
                                                {
                                                    String[] tag;
                                                    tag = m_cForm1.treeView1.SelectedNode.Name.Split(",".ToCharArray());
                                                    form_00210_UpdateCheck();
                                                    Program.cMainLib.TreeViewSaveCursorPosition(tag);
                                                }
                                                else
                                                {
                                                    form_00210_UpdateCheck();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                form_00210_UpdateCheck();
                                            }
                                            // Levels 0 and 1 (デバイス and ユニット in the comments) stay
                                            // here and redraw with ChangeDisp. Levels 2 and deeper
                                            // go to 信号名称.
                                            if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                            {
                                                frm.ChangeDisp();
                                            }
                                            else if (m_cForm1.treeView1.SelectedNode.Level == 1) // ユニット
                                            {
                                                frm.ChangeDisp();
                                            }
                                            else if (m_cForm1.treeView1.SelectedNode.Level == 2) // ポート
                                            {
                                                frm.DisplayOff();
                                                JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                            }
                                            else if (m_cForm1.treeView1.SelectedNode.Level == 3) // スロット
                                            {
                                                frm.DisplayOff();
                                                JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                            }
                                            else // 信号
                                            {
                                                frm.DisplayOff();
                                                JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                            }
                                        }
                                        else if ((bm_key >= 40000 && bm_key <= 49999) || (bm_key >= 50000 && bm_key <= 59999))// 制御配線、端末配線
                                        {
                                            // 40000–59999 apply the changes and save the cursor
                                            // the same way, then go to 配線設計.
                                            if (m_cForm_00210.ChgFlag2 != 0)
                                            {
                                                if (m_cForm1.treeView1.SelectedNode != null)
                                                {
                                                    String[] tag;
                                                    tag = m_cForm1.treeView1.SelectedNode.Name.Split(",".ToCharArray());
                                                    form_00210_UpdateCheck();
                                                    Program.cMainLib.TreeViewSaveCursorPosition(tag);
                                                }
                                                else
                                                {
                                                    form_00210_UpdateCheck();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                form_00210_UpdateCheck();
                                            }
                                            // A level-0 node first moves the tree with
                                            // TreeViewSeigyoRootPosition before the jump.
                                            if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                            {
                                                Program.cMainLib.TreeViewSeigyoRootPosition();
                                            }

                                            frm.DisplayOff();
                                            JumpModes(m_PROJ, m_PROJ_配線設計);
                                        }
                                        break;
                                }
                            }
                        }
                        else // 新規作成中
                        {
                            // Edit wizard. Only the terminal states run here, and states 2–4 of
                            // the new-project flow do nothing on this screen.
                            switch (m_NewCreateState)
                            {
                                case 1:
                                    // The current row is kept in cml_00210_Crow. Passing a
                                    // non-null frm.TmpDgv makes TorokuInit take m_Add_StartMyno
                                    // from the row count of the 配線設計_登録 table.
                                    cml_00210_Crow = frm.dGv1.CurrentCell.RowIndex;
                                    TorokuInit(2, frm.TmpDgv);
                                    break;
                                // States 2–4 belong to the controller steps of the new-project
                                // flow, which run only from the start screen.
                                case 2:
                                    break;
                                case 3:
                                    break;
                                case 4:
                                    break;
                                case 5:
                                    Tan_TorokuStart();
                                    break;
                                case 6:
                                    Tan_MusenStart();
                                    break;
                                case 7:
                                    Tan_IoStart();
                                    break;

                                case 8: // 終了
                                    // On success, EndProc has appended the rows and written both
                                    // tables. The form is then reinitialised, the last grid row
                                    // made current, the wizard ended and the project tree rebuilt.
                                    if (EndProc() == 1)
                                    {
                                        frm.Init((int)-1, (int)-1);
                                        frm.dGv1.CurrentCell = frm.dGv1["有無", frm.dGv1.Rows.Count - 1];
                                        m_NewCreateState = 0;
                                        Program.cMainLib.TreeInit(m_PROJ);
                                    }
                                    else
                                    {
                                        // On failure, only the wizard ends.
                                        RemainPrc();
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 端子入出力設定 screen. A new form is initialised before it is shown, and an existing one is
        /// reinitialised and shown. Step 2 handles its return button and main-window codes 90000,
        /// 90001 and 99999. Tree codes come back but are not acted on here.
        /// </summary>
        private void cml_00240()
        {
            uint cnt = 1;
            const int _mode = m_PROJ_端子入出力設定;
            Forms.Form_00240 frm = m_cForm_00240;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00240 == null)
                    {
                        try
                        {
                            m_cForm_00240 = new Forms.Form_00240();
                            m_cForm_00240.MdiParent = m_cForm1;
                            // A newly created form is initialised before Show, then drawn with
                            // Display(0).
                            m_cForm_00240.Init((int)-1, (int)-1);
                            m_cForm_00240.Show();
                            frm = m_cForm_00240;
                            frm.Display(0);
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    else
                    {
                        frm.Init((int)-1, (int)-1);
                        frm.Display(0);
                        frm.DisplayOn();
                    }
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    break;
                case 2:
                    frm.Display(1);
                    {
                        int bm_key = frm.GetKeyInp();
                        if (bm_key == frm.GetKeyReturn())
                        {
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = false;
                            JumpModes(m_OPENNING);
                        }
                        else
                        {
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            switch (bm_key)
                            {
                                case 90000:
                                    // FileOpen may dispose this form, so the handler returns
                                    // straight away.
                                    FileOpen(frm);
                                    return;
                                case 90001:
                                    // 90001 applies the edits with Base_UpDate before leaving,
                                    // without a save prompt.
                                    frm.Base_UpDate();
                                    frm.DisplayOff();
                                    Program.cForm1.treeView1.Visible = false;
                                    JumpModes(m_OPENNING);
                                    return;
                                case 99999:
                                    // Exit follows FileCmp(999). -1 or another code stays, 0 saves
                                    // through SaveOrNot(0, 1) and logs, 1 calls SaveOrNot(1, 1),
                                    // and a cnt of 1 exits.
                                    frm.Base_UpDate();
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            Program.cMainLib.FEVent_DataLog_Prc2();
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        Application.Exit();
                                    }
                                    return;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }


        /// <summary>
        /// 出力設計
        /// </summary>
        private void cml_00250()
        {
            // 出力設計 screen, with no buttons or menu codes of its own here and no MenuInit call.
            // Step 2 only redraws the form and lets Form1_Key_Judgment run.
            const int _mode = m_PROJ_出力設計;
            Forms.Form_00250 frm = m_cForm_00250;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00250 == null)
                    {
                        try
                        {
                            m_cForm_00250 = new Forms.Form_00250();
                            m_cForm_00250.MdiParent = m_cForm1;
                            m_cForm_00250.Show();
                            frm = m_cForm_00250;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    ++m_stareg[_mode];
                    // Storing 100 in this screen's return slot makes later JumpModes entries start
                    // at case 100, which reinitialises the existing form instead of creating it.
                    // frm_close and Lv2ModeReturnRegisterInit put the slot back to 1, so once the
                    // form is disposed, entry starts at step 1 again.
                    m_retreg[_mode] = 100;
                    break;
                case 2:
                    frm.Display(1);
                    // The return value is dropped, so 90000, 90001, 99999 and tree codes have no
                    // effect on this screen. The saves and jumps Form1_Key_Judgment performs
                    // itself (210, 310, 997–999, 90002 and 90003) still work.
                    Form1_Key_Judgment(_mode, frm);
                    break;
                // Re-entry step: reinitialise and redraw the kept form, then continue at step 2.
                case 100:
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    m_stareg[_mode] = 2;
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 配線設計 screen. A new form is initialised before it is shown. Step 2 first handles the
        /// return and update buttons from the form's own key. It then handles main-window codes:
        /// 90000, 90001 and 99999 as on the other screens, 10000–19999 jumping by tree level, and
        /// 40000–59999 redrawing this screen.
        /// </summary>
        private void cml_00230()
        {
            const int _mode = m_PROJ_配線設計;
            uint cnt = 1;

            Forms.Form_00230 frm = m_cForm_00230;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00230 == null)
                    {
                        try
                        {
                            m_cForm_00230 = new Forms.Form_00230();
                            m_cForm_00230.MdiParent = m_cForm1;
                            m_cForm_00230.Init((int)-1, (int)-1);
                            m_cForm_00230.Show();
                            frm = m_cForm_00230;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    else
                    {
                        frm.Init((int)-1, (int)-1);
                        frm.Display(0);
                        frm.DisplayOn();
                    }
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    break;
                case 2:
                    {
                        int bm_key = frm.GetKeyInp();
                        if (bm_key == frm.GetKeyReturn())
                        {
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = false;
                            JumpModes(m_OPENNING);
                        }
                        else if (bm_key == frm.GetKey_Update())
                        {
                            // The update button rebuilds the form's tree with MakeTreeView(1).
                            // break leaves step 2 without Display(1) and without reading a
                            // main-window key on this call.
                            frm.MakeTreeView(1);
                            break;
                        }
                        else
                        {
                            // Display(1) runs only when neither of this form's buttons was
                            // pressed.
                            frm.Display(1);
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            switch (bm_key)
                            {
                                case 0:
                                    break;
                                case 90000:
                                    // FileOpen may dispose this form, so the handler returns
                                    // straight away.
                                    FileOpen(frm);
                                    return;
                                case 90001:
                                    frm.DisplayOff();
                                    Program.cForm1.treeView1.Visible = false;
                                    JumpModes(m_OPENNING);
                                    return;
                                case 99999:
                                    frm.Base_UpDate();
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            Program.cMainLib.FEVent_DataLog_Prc2();
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        Application.Exit();
                                    }
                                    return;
                                default:
                                    if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                    {
                                        // Levels 0 and 1 go to 装置構成, and levels 2 and deeper go to
                                        // 信号名称.
                                        if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 1) // ユニット
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 2) // ポート
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 3) // スロット
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                        else // 信号
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                    }
                                    else if ((bm_key >= 40000 && bm_key <= 49999) || (bm_key >= 50000 && bm_key <= 59999))// 制御配線、端末配線
                                    {
                                        // The 制御配線 and 端末配線 ranges stay on this screen and redraw
                                        // it with ChangeDisp.
                                        frm.ChangeDisp();
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 信号名称 screen. Step 2 handles its return button and main-window codes. Tree codes
        /// 10000–19999 jump to 装置構成 for levels 0 and 1 and redraw here for deeper levels, while
        /// 40000–59999 go to 配線設計.
        /// </summary>
        private void cml_00220()
        {
            const int _mode = m_PROJ_信号名称;
            uint cnt = 1;
            Forms.Form_00220 frm = m_cForm_00220;

            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00220 == null)
                    {
                        try
                        {
                            m_cForm_00220 = new Forms.Form_00220();
                            m_cForm_00220.MdiParent = m_cForm1;
                            m_cForm_00220.Show();
                            frm = m_cForm_00220;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    frm.DisplayOff();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    frm.DisplayOn();
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];

                    break;
                case 2:
                    {
                        frm.Display(1);
                        int bm_key = frm.GetKeyInp();
                        if (bm_key == frm.GetKeyReturn())
                        {
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = false;
                            JumpModes(m_OPENNING);
                        }
                        else
                        {
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            switch (bm_key)
                            {
                                case 90000:
                                    // FileOpen may dispose this form, so the handler returns
                                    // straight away.
                                    FileOpen(frm);
                                    return;
                                case 90001:
                                    // The edits are applied before leaving, with no save prompt.
                                    frm.Base_UpDate();
                                    frm.DisplayOff();
                                    Program.cForm1.treeView1.Visible = false;
                                    JumpModes(m_OPENNING);
                                    break;
                                case 99999:
                                    frm.Base_UpDate();
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            Program.cMainLib.FEVent_DataLog_Prc2();
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        Application.Exit();
                                    }
                                    return;
                                default:
                                    if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                    {
                                        // The edits are applied before any tree move. Code 10500
                                        // also calls KankyoDisp before the level check.
                                        frm.Base_UpDate();
                                        if (bm_key == 10500)
                                        {
                                            frm.KankyoDisp();
                                        }

                                        if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 1) // ユニット
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 2) // ポート
                                        {
                                            frm.ChangeDisp();
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 3) // スロット
                                        {
                                            frm.ChangeDisp();
                                        }
                                        else // 信号
                                        {
                                            frm.ChangeDisp();
                                        }
                                    }
                                    else if ((bm_key >= 40000 && bm_key <= 49999) || (bm_key >= 50000 && bm_key <= 59999))// 制御配線、端末配線
                                    {
                                        // As on 装置構成, a level-0 node first moves the tree to its
                                        // root position, and then 配線設計 is entered.
                                        frm.Base_UpDate();
                                        if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                        {
                                            Program.cMainLib.TreeViewSeigyoRootPosition();
                                        }
                                        frm.DisplayOff();
                                        JumpModes((int)m_PROJ, m_PROJ_配線設計);
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }

        /// <summary>
        /// 書き込み screen. Step 2 locks the menu and tree while m_WriteFlag is 1, handles its OPEN and
        /// return buttons, and then handles main-window codes. Frm310_PortClose is called in both
        /// button branches, and after the key handling whenever the main mode is no longer TERM.
        /// </summary>
        private void cml_00310()
        {
            const int _mode = m_TERM_書き込み;
            uint cnt = 1;
            Forms.Form_00310 frm = m_cForm_00310;
            switch (m_stareg[_mode])
            {
                case 1:
                    if (m_cForm_00310 == null)
                    {
                        try
                        {
                            m_cForm_00310 = new Forms.Form_00310();
                            m_cForm_00310.MdiParent = m_cForm1;
                            m_cForm_00310.Show();
                            frm = m_cForm_00310;
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.OutputError(ex.Message);
                            MessageBox.Show("Runtime error", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                    // DisplayOn comes before Init here, the reverse of the order on the other
                    // screens.
                    frm.DisplayOn();
                    frm.Init((int)-1, (int)-1);
                    frm.Display(0);
                    m_cForm1.MenuInit(_mode);
                    ++m_stareg[_mode];
                    break;
                case 2:
                    {
                        frm.Display(1);

                        // Checked on every call, so the menu and tree are unlocked on the first
                        // call after m_WriteFlag leaves 1.
                        if (frm.m_WriteFlag == 1)
                        {
                            m_cForm1.MenuDisable();
                            Program.cMainLib.TreeView1Disable();
                        }
                        else
                        {
                            m_cForm1.MenuEnable();
                            Program.cMainLib.TreeView1Enable();
                        }

                        int bm_key = frm.GetKeyInp();
                        // The OPEN button calls SaveOrNot(1, 1). Only a result of 1 closes the
                        // port and goes to the opening screen, and this call ends either way.
                        if (bm_key == frm.GetKeyOPENCode_OK())
                        {
                            cnt = frm.SaveOrNot(1, 1);
                            if (cnt == 1)
                            {
                                frm.Frm310_PortClose();
                                m_cForm_00310.DisplayOff();
                                JumpModes(m_OPENNING);
                            }
                            return;
                        }
                        else if (bm_key == frm.GetKeyReturn())
                        {
                            // The return button closes the port and leaves without a prompt.
                            frm.Frm310_PortClose();
                            frm.DisplayOff();
                            Program.cForm1.treeView1.Visible = false;
                            JumpModes(m_OPENNING);
                            return;
                        }
                        else
                        {
                            bm_key = Form1_Key_Judgment(_mode, frm);
                            switch (bm_key)
                            {
                                case 90000:
                                    FileOpen(frm);
                                    break;
                                // 90001 does not close the port here. The check after the switch
                                // does, since the main mode is then OPENNING.
                                case 90001:
                                    frm.DisplayOff();
                                    JumpModes(m_OPENNING);
                                    break;
                                case 99999:
                                    // Exit uses FileCmp(999) with the same handling as the other
                                    // screens, but without a Base_UpDate first.
                                    int ret = frm.FileCmp(999);
                                    switch (ret)
                                    {
                                        case -1:
                                            return;
                                        case 0:
                                            cnt = frm.SaveOrNot(0, 1);
                                            Program.cMainLib.FEVent_DataLog_Prc2();
                                            break;
                                        case 1:
                                            cnt = frm.SaveOrNot(1, 1);
                                            break;
                                        default:
                                            return;
                                    }
                                    if (cnt == 1)
                                    {
                                        Application.Exit();
                                    }
                                    break;
                                default:
                                    if (bm_key >= 10000 && bm_key <= 19999)  // ダイレクトキー
                                    {
                                        if (m_cForm1.treeView1.SelectedNode.Level == 0) // デバイス
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 1) // ユニット
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 2) // ポート
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                        else if (m_cForm1.treeView1.SelectedNode.Level == 3) // スロット
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                        else // 信号
                                        {
                                            frm.DisplayOff();
                                            JumpModes((int)m_PROJ, m_PROJ_信号名称);
                                        }
                                    }
                                    else if (bm_key >= 20000 && bm_key <= 29999)
                                    {
                                        // 20000–29999 go to 装置構成 whatever the tree level.
                                        frm.DisplayOff();
                                        JumpModes((int)m_PROJ, m_PROJ_装置構成);
                                    }
                                    else if ((bm_key >= 40000 && bm_key <= 49999) || (bm_key >= 50000 && bm_key <= 59999))// 制御配線、端末配線
                                    {
                                        // The 制御配線 and 端末配線 ranges go to 配線設計.
                                        frm.DisplayOff();
                                        JumpModes((int)m_PROJ, m_PROJ_配線設計);
                                    }
                                    break;
                            }
                        }
                        // Also covers jumps made inside Form1_Key_Judgment during this call (for
                        // example key 210 or 999). In those cases the port is closed once the
                        // screen has changed.
                        if (m_stareg[0] != m_TERM)
                        {
                            frm.Frm310_PortClose();
                        }
                    }
                    break;
                default:
                    m_stareg[_mode] = 1;
                    m_retreg[_mode] = 1;
                    break;
            }
        }
        #region 新規登録作成／編集機能用
        /// <summary>
        /// Empties the wizard's work area from row StartPos to row 60: the 23 data fields of each
        /// row become "" and its 30 direction fields become "-1". Whatever StartPos is, it also
        /// resets the current row m_MyNo, m_SeiUnitNum, m_Add_StartMyno and the model name.
        /// </summary>
        private void GrbAreaClr(int StartPos)
        {
            for (int i = StartPos; i < 61; i++)
            {
                for (int j = 0; j < 23; j++)
                {
                    Program.cDef.m_TrkData[i, j] = "";
                }
                for (int j = 0; j < 30; j++)
                {
                    Program.cDef.m_TrkDir[i, j] = "-1";
                }
            }
            Program.cDef.m_MyNo = 0;
            Program.cDef.m_SeiUnitNum = 0;
            Program.cDef.m_Add_StartMyno = 0;
            Program.cDef.m_KataMei = "";
        }

        /// <summary>
        /// Clears only the 23 data fields of rows StartPos to 60, keeping the directions and
        /// counters. An empty field 1 makes the MusenStart methods rebuild that row's defaults on
        /// the next visit.
        /// </summary>
        private void AutoNumClr(int StartPos)
        {
            for (int i = StartPos; i < 61; i++)
            {
                for (int j = 0; j < 23; j++)
                {
                	Program.cDef.m_TrkData[i, j] = "";
                }
            }
        }

        /// <summary>
        /// Resets the scratch grid to one row of default values for a registration entry. Cells are
        /// addressed by position, following the column order built by TmpDgvCreate. 型名 (2) and 名称
        /// (3) come from the arguments, 種別 (9) from Syubetu, MYNO (18) from m_MyNo, and Unit数,
        /// Slot数 and Slot_データ (6–8) from Program.cDef.
        /// </summary>
        private void SetDefaultTourokuData(DataGridView dGv, int Syubetu, string Katamei, string Meisyo)
        {
            try
            {
                // Clear followed by Add(1) leaves exactly one row, because the grid disallows the
                // user's new row, so index 0 is always the record.
                dGv.Rows.Clear();
                dGv.Rows.Add(1);
                dGv.Rows[0].Cells[0x00].Value = 0;
                dGv.Rows[0].Cells[0x01].Value = 1;
                dGv.Rows[0].Cells[0x02].Value = Katamei;
                dGv.Rows[0].Cells[0x03].Value = Meisyo;
                dGv.Rows[0].Cells[0x04].Value = "00-00-00-00";
                dGv.Rows[0].Cells[0x05].Value = "00-00-00-00";
                dGv.Rows[0].Cells[0x06].Value = Program.cDef.m_UnitNum;
                dGv.Rows[0].Cells[0x07].Value = Program.cDef.m_SlotNum;
                dGv.Rows[0].Cells[0x08].Value = Program.cDef.m_PortData;
                dGv.Rows[0].Cells[0x09].Value = Syubetu;
                dGv.Rows[0].Cells[0x0A].Value = 3;
                dGv.Rows[0].Cells[0x0B].Value = 0;
                dGv.Rows[0].Cells[0x0C].Value = 1;
                dGv.Rows[0].Cells[0x0D].Value = 0;
                dGv.Rows[0].Cells[0x0E].Value = 1;
                dGv.Rows[0].Cells[0x0F].Value = 0;
                dGv.Rows[0].Cells[0x10].Value = "00-00-00-00";
                dGv.Rows[0].Cells[0x11].Value = "00-00-00-00";
                dGv.Rows[0].Cells[0x12].Value = Program.cDef.m_MyNo;
                dGv.Rows[0].Cells[0x13].Value = 1;
                dGv.Rows[0].Cells[0x14].Value = "";
                dGv.Rows[0].Cells[0x15].Value = "";
                dGv.Rows[0].Cells[0x16].Value = "";
            }catch(Exception ex)
            {
                // Exceptions are logged and reported, and the row may be left only partly filled.
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the 30 default direction values from Program.cDef.m_IniFileDir into row _Index of
        /// m_TrkDir as strings, replacing the "-1" that GrbAreaClr wrote.
        /// </summary>
        private void SetDefaultIoDirection(int _Index)
        {
            for(int i=0; i<30; i++)
            {
                Program.cDef.m_TrkDir[_Index, i] = Program.cDef.m_IniFileDir[i].ToString();
            }
        }

        /// <summary>
        /// Loads one row of m_TrkData into the grid's row 0, converting the numeric columns (0, 1,
        /// 6–15, 18 and 19) with Convert.ToInt32. A "" in any of those columns throws
        /// FormatException, which is caught and reported, and the cells after it keep their old
        /// values. The MusenStart methods call this only when field 1 is non-empty.
        /// </summary>
        private void SetDataTrkToDgv(DataGridView dGv, int row)
        {
            try
            {
                dGv.Rows[0].Cells[0x00].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x00]);
                dGv.Rows[0].Cells[0x01].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x01]);
                dGv.Rows[0].Cells[0x02].Value = Program.cDef.m_TrkData[row, 0x02];
                dGv.Rows[0].Cells[0x03].Value = Program.cDef.m_TrkData[row, 0x03];
                dGv.Rows[0].Cells[0x04].Value = Program.cDef.m_TrkData[row, 0x04];
                dGv.Rows[0].Cells[0x05].Value = Program.cDef.m_TrkData[row, 0x05];
                dGv.Rows[0].Cells[0x06].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x06]);
                dGv.Rows[0].Cells[0x07].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x07]);
                dGv.Rows[0].Cells[0x08].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x08]);
                dGv.Rows[0].Cells[0x09].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x09]);
                dGv.Rows[0].Cells[0x0A].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0A]);
                dGv.Rows[0].Cells[0x0B].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0B]);
                dGv.Rows[0].Cells[0x0C].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0C]);
                dGv.Rows[0].Cells[0x0D].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0D]);
                dGv.Rows[0].Cells[0x0E].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0E]);
                dGv.Rows[0].Cells[0x0F].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x0F]);
                dGv.Rows[0].Cells[0x10].Value = Program.cDef.m_TrkData[row, 0x10];
                dGv.Rows[0].Cells[0x11].Value = Program.cDef.m_TrkData[row, 0x11];
                dGv.Rows[0].Cells[0x12].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x12]);
                dGv.Rows[0].Cells[0x13].Value = Convert.ToInt32(Program.cDef.m_TrkData[row, 0x13]);
                dGv.Rows[0].Cells[0x14].Value = Program.cDef.m_TrkData[row, 0x14];
                dGv.Rows[0].Cells[0x15].Value = Program.cDef.m_TrkData[row, 0x15];
                dGv.Rows[0].Cells[0x16].Value = Program.cDef.m_TrkData[row, 0x16];
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes the grid's row 0 back into one row of m_TrkData as strings, the reverse of
        /// SetDataTrkToDgv. A cell whose Value is null makes ToString throw; the exception is
        /// caught and reported, and the fields after it are not written.
        /// </summary>
        private void SetDataDgvToTrk(DataGridView dGv, int row)
        {
            try
            {

                Program.cDef.m_TrkData[row, 0x00] = dGv.Rows[0].Cells[0x00].Value.ToString();
                Program.cDef.m_TrkData[row, 0x01] = dGv.Rows[0].Cells[0x01].Value.ToString();
                Program.cDef.m_TrkData[row, 0x02] = dGv.Rows[0].Cells[0x02].Value.ToString();
                Program.cDef.m_TrkData[row, 0x03] = dGv.Rows[0].Cells[0x03].Value.ToString();
                Program.cDef.m_TrkData[row, 0x04] = dGv.Rows[0].Cells[0x04].Value.ToString();
                Program.cDef.m_TrkData[row, 0x05] = dGv.Rows[0].Cells[0x05].Value.ToString();
                Program.cDef.m_TrkData[row, 0x06] = dGv.Rows[0].Cells[0x06].Value.ToString();
                Program.cDef.m_TrkData[row, 0x07] = dGv.Rows[0].Cells[0x07].Value.ToString();
                Program.cDef.m_TrkData[row, 0x08] = dGv.Rows[0].Cells[0x08].Value.ToString();
                Program.cDef.m_TrkData[row, 0x09] = dGv.Rows[0].Cells[0x09].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0A] = dGv.Rows[0].Cells[0x0A].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0B] = dGv.Rows[0].Cells[0x0B].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0C] = dGv.Rows[0].Cells[0x0C].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0D] = dGv.Rows[0].Cells[0x0D].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0E] = dGv.Rows[0].Cells[0x0E].Value.ToString();
                Program.cDef.m_TrkData[row, 0x0F] = dGv.Rows[0].Cells[0x0F].Value.ToString();
                Program.cDef.m_TrkData[row, 0x10] = dGv.Rows[0].Cells[0x10].Value.ToString();
                Program.cDef.m_TrkData[row, 0x11] = dGv.Rows[0].Cells[0x11].Value.ToString();
                Program.cDef.m_TrkData[row, 0x12] = dGv.Rows[0].Cells[0x12].Value.ToString();
                Program.cDef.m_TrkData[row, 0x13] = dGv.Rows[0].Cells[0x13].Value.ToString();
                Program.cDef.m_TrkData[row, 0x14] = dGv.Rows[0].Cells[0x14].Value.ToString();
                Program.cDef.m_TrkData[row, 0x15] = dGv.Rows[0].Cells[0x15].Value.ToString();
                Program.cDef.m_TrkData[row, 0x16] = dGv.Rows[0].Cells[0x16].Value.ToString();
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// データベースから最大のMYNO+1
        /// </summary>
        /// <returns></returns>
        private int GetTourokuMyNo()
        {
            // Returns the largest MYNO in the 装置構成 grid itself, not that value plus one; EndProc
            // adds the 1. With no form it returns 0. With an empty grid, reading row 0 throws,
            // which is caught and reported, and 0 is returned.
            int NoTmp = 0;

            try
            {
                if (m_cForm_00210 != null)
                {
                    NoTmp = Convert.ToInt32(m_cForm_00210.dGv1["MYNO", 0].Value);
                    for (int i = 1; i < m_cForm_00210.dGv1.RowCount; i++)
                    {
                        int no = Convert.ToInt32(m_cForm_00210.dGv1["MYNO", i].Value);
                        if (NoTmp < no)
                        {
                            NoTmp = no;
                        }
                    }
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return NoTmp;
        }

        private int GetTourokuId()
        {
            // Same scan over the 配線設計_登録ID column of dGv2_設計設定. With no 装置構成 form, the exception
            // from the access is caught and reported and 0 is returned.
            int Id = 0;

            try
            {
                Id = Convert.ToInt32(m_cForm_00210.dGv2_設計設定["配線設計_登録ID", 0].Value);
                for (int i = 1; i < m_cForm_00210.dGv2_設計設定.RowCount; i++)
                {
                    int id = Convert.ToInt32(m_cForm_00210.dGv2_設計設定["配線設計_登録ID", i].Value);
                    if (Id < id)
                    {
                        Id = id;
                    }
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return Id;
        }

        /// <summary>
        /// Builds the hidden scratch grid used by the wizard, once: one text column per
        /// registration field, 25 columns in all.
        /// </summary>
        private void TmpDgvCreate()
        {
            if (m_TmpDgv == null)
            {
                m_TmpDgv = new DataGridView();
                // With the automatic new row disabled, Rows.Add(1) yields exactly one row, so
                // index 0 is the record.
                m_TmpDgv.AllowUserToAddRows = false;

                // Column order matters: SetDefaultTourokuData, SetDataTrkToDgv and SetDataDgvToTrk
                // use positions 0–22, so inserting or moving a column shifts the fields after it.
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "ID";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "RFIO装置登録ID";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "型名";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "名称";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "無線ID_1CH";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "無線ID_2CH";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "Unit数";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "Slot数";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "Slot_データ";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "種別";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "送信出力";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "CH0ｃｈ";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "CH1ch";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "CH0宛先";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "CH1宛先";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "中継機経由";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "中継機1ID";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "中継機2ID";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "MYNO";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "有無";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "予備1";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "予備2";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "予備3";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                // IN and OUT, at positions 23 and 24, are outside the range copied to and from
                // m_TrkData.
                col.Name = "IN";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.Name = "OUT";
                col.HeaderText = col.Name;
                m_TmpDgv.Columns.Add(col);

                // Kept hidden. The grid serves only as the record passed by reference to
                // Dialog_環境設定 and copied to and from m_TrkData.
                m_TmpDgv.Visible = false;
            }
        }

        /// <summary>
        /// Starts the wizard. It reloads Master.ini, makes sure the scratch grid exists, clears the
        /// grid and the work area, and sets the first state: 2 for a new project (mode 1) or 5 for
        /// adding to the open one (mode 2). Returns 1 on success. Returns 0, with m_NewCreateState
        /// 0, when the ini Init returns 0, the mode is neither 1 nor 2, or an exception occurs.
        /// </summary>
        public int TorokuInit(int mode, DataGridView dgv = null)
        {
            try{
                // A new Class_IniFile for .\Master.ini replaces Program.cIniFile on each start.
                // Init returning 0 cancels the wizard.
                Program.cIniFile = new Class_IniFile(".\\", "Master.ini");
                if (Program.cIniFile.Init() == 0) // Ini読み込み
                {
                    m_NewCreateState = 0;
                    return 0;
                }
                m_NewCreateMode = mode;

                if (m_TmpDgv == null)
                {
                    TmpDgvCreate();
                }

                // New project: state 2 begins with the controller's model dialog for row 0.
                if (m_NewCreateMode == 1)   // 新規作成
                {
                    m_TmpDgv.Rows.Clear();
                    m_TmpDgv.Rows.Add(1);
                    GrbAreaClr(0);
                    m_NewCreateState = 2;
                    return 1;
                }
                else if (m_NewCreateMode == 2)  // 編集
                {
                    // Edit: state 5 skips the three controller dialogs and starts with a terminal
                    // at row 0, since GrbAreaClr reset m_MyNo. m_Add_StartMyno then holds the
                    // 配線設計_登録 row count when a grid was passed.
                    m_TmpDgv.Rows.Clear();
                    m_TmpDgv.Rows.Add(1);
                    GrbAreaClr(0);
                    m_NewCreateState = 5;
                    if (dgv != null)
                    {
                        Program.cDef.m_Add_StartMyno = Program.cDBOpretion.DataBase_GetTableRowCount("配線設計_登録");
                    }
                    return 1;
                }
                else
                {
                    // Any other mode ends the wizard and falls through to return 0.
                    RemainPrc();

                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Model dialog for the controller entry at row m_MyNo, which is 0 after GrbAreaClr. OK
        /// moves to state 3 and Abort ends the wizard. Any other result, such as Cancel, keeps
        /// state 2, so the dialog opens again on the next call. Returns 0 only on an exception.
        /// </summary>
        public int Sei_TorokuStart()
        {
            try
            {
                // The dialog is given the row's current model and name. After OK, the code reads
                // Program.cDef.m_KataMei and m_Meisyo back, so the choice is expected there.
                Program.cDef.m_KataMei = Program.cDef.m_TrkData[Program.cDef.m_MyNo, 2];
                Program.cDef.m_Meisyo = Program.cDef.m_TrkData[Program.cDef.m_MyNo, 3];

                m_SaveKataName = Program.cDef.m_KataMei;
                m_ChangeKataName = 0;
                
                Dialogs.Dialog_機種選択 slct = new Dialogs.Dialog_機種選択(Program.cDef.m_MyNo, Program.cDef.m_KataMei, m_NewCreateMode, Program.cDef.m_Meisyo);
                DialogResult ret = slct.ShowDialog();
                slct.Dispose();
                if (ret == DialogResult.OK)
                {
                    // Changing a model that was already set invalidates every row. Example: "A"
                    // changed to "B" clears the data of rows 0–60 and sets m_ChangeKataName, so
                    // the next dialog rebuilds defaults. On a first visit the saved name is "" and
                    // nothing is cleared.
                    if (m_SaveKataName != "" && m_SaveKataName != Program.cDef.m_KataMei)
                    {
                        m_ChangeKataName = 1;
                        AutoNumClr(0);
                    }
                    m_NewCreateState = 3;

                    // Name and model are stored in fields 3 and 2 after any clearing, so
                    // AutoNumClr does not wipe them.
                    Program.cDef.m_TrkData[Program.cDef.m_MyNo, 3] = Program.cDef.m_Meisyo;
                    Program.cDef.m_TrkData[Program.cDef.m_MyNo, 2] = Program.cDef.m_KataMei;
                }
                else if (ret == DialogResult.Abort)
                {
                    // Abort ends the wizard. Cancel and other results fall through with state 2
                    // unchanged.
                    RemainPrc();
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Wireless settings dialog for the controller row. The scratch grid is filled with
        /// defaults on the first visit or after a model change, and from the stored row otherwise.
        /// OK stores the grid and moves to state 4, Cancel also stores it and goes back to state 2,
        /// and Abort ends the wizard.
        /// </summary>
        public int Sei_MusenStart()
        {
            int Souti = 0;

            try
            {
                // The kind is the row number, 0 for the controller, and a kind of 0 is written as
                // 種別 127 in the defaults.
                Program.cDef.m_SoutiKind = Program.cDef.m_MyNo;
                // Field 1 is emptied by GrbAreaClr and AutoNumClr and filled by SetDataDgvToTrk.
                // The first visit therefore uses defaults, and a later visit after stepping back
                // reloads what OK or Cancel stored.
                if (Program.cDef.m_TrkData[Program.cDef.m_MyNo, 1] == "" || m_ChangeKataName == 1)
                {
                    if (Program.cDef.m_SoutiKind == 0)
                    {
                        Souti = 127;
                    }
                    else
                    {
                        Souti = Program.cDef.m_SoutiKind;
                    }
                    SetDefaultTourokuData(m_TmpDgv, Souti, Program.cDef.m_KataMei, Program.cDef.m_Meisyo);
                    // Direction defaults go to row 0 of m_TrkDir.
                    SetDefaultIoDirection(0);
                }
                else
                {
                    SetDataTrkToDgv(m_TmpDgv, Program.cDef.m_MyNo);
                }

                // The model shown in the grid becomes the baseline for change detection, and the
                // change flag is cleared.
                m_SaveKataName = m_TmpDgv.Rows[0].Cells[2].Value.ToString();
                m_ChangeKataName = 0;

                // The dialog edits m_TmpDgv through the reference, and its result decides whether
                // the edits are kept and where the wizard goes.
                Dialogs.Dialog_環境設定 envir = new Dialogs.Dialog_環境設定(Program.cDef.m_Meisyo, eMODENUM.MUSEN_SETTING, ref m_TmpDgv, 0, 0, m_NewCreateMode);
                DialogResult ret = envir.ShowDialog();
                envir.Dispose();
                // Both OK and Cancel store the edited grid, so stepping back does not lose the
                // entered values.
                if (ret == DialogResult.OK)
                {
                    SetDataDgvToTrk(m_TmpDgv, Program.cDef.m_MyNo);
                    m_NewCreateState = 4;
                }
                else if (ret == DialogResult.Cancel)
                {
                    SetDataDgvToTrk(m_TmpDgv, Program.cDef.m_MyNo);
                    m_NewCreateState = 2;
                }
                else if (ret == DialogResult.Abort)
                {
                    RemainPrc();
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Terminal I/O dialog for the controller row. Yes moves on to the first terminal (state
        /// 5), No goes back to the wireless settings (state 3), and Abort ends the wizard. Any
        /// other result keeps state 4.
        /// </summary>
        public int Sei_IoStart()
        {
            try
            {
                Dialogs.Dialog_新規端子登録 ioDlg = new Dialogs.Dialog_新規端子登録(Program.cDef.m_MyNo, 0, m_NewCreateMode);
                DialogResult ret = ioDlg.ShowDialog();
                ioDlg.Dispose();
                if (ret == DialogResult.Yes)
                {
                    // The first terminal goes in row 1, after the controller's row 0. A non-zero
                    // row is left as it is.
                    if (Program.cDef.m_MyNo == 0)
                    {
                        Program.cDef.m_MyNo++;
                    }
                    m_NewCreateState = 5;
                    return 1;
                }
                else if (ret == DialogResult.No)    // Back
                {
                    // Back to the controller's wireless settings dialog, which reloads the stored
                    // row.
                    m_NewCreateState = 3;
                    return 1;
                }
                else if (ret == DialogResult.Abort)
                {
                    RemainPrc();
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Terminal model dialog (state 5) for row m_MyNo. OK goes to state 6. Abort resets the row
        /// number and the wizard. Cancel clears this row and steps back one row: to the
        /// controller's dialog (state 4) if that reaches row 0 of a new project, otherwise to the
        /// previous terminal (state 7). At row 0, Cancel leaves the state at 5.
        /// </summary>
        public int Tan_TorokuStart()
        {
            try
            {
                // Loads the terminal row's model and name as the dialog's starting values and as
                // the baseline for change detection, as Sei_TorokuStart does for the controller.
                Program.cDef.m_KataMei = Program.cDef.m_TrkData[Program.cDef.m_MyNo, 2];
                Program.cDef.m_Meisyo = Program.cDef.m_TrkData[Program.cDef.m_MyNo, 3];

                m_SaveKataName = Program.cDef.m_KataMei;
                m_ChangeKataName = 0;

                Dialogs.Dialog_機種選択 slct = new Dialogs.Dialog_機種選択(Program.cDef.m_MyNo, Program.cDef.m_KataMei, m_NewCreateMode, Program.cDef.m_Meisyo);
                DialogResult ret = slct.ShowDialog();
                slct.Dispose();
                if (ret == DialogResult.OK)
                {
                    // A changed model clears only this row and the rows after it, up to 60, while
                    // the controller and earlier terminals keep their data. Example: changing row
                    // 2 clears rows 2–60.
                    if (m_SaveKataName != "" && m_SaveKataName != Program.cDef.m_KataMei)
                    {
                        m_ChangeKataName = 1;
                        AutoNumClr(Program.cDef.m_MyNo);
                    }
                    m_NewCreateState = 6;

                    Program.cDef.m_TrkData[Program.cDef.m_MyNo, 3] = Program.cDef.m_Meisyo;
                    Program.cDef.m_TrkData[Program.cDef.m_MyNo, 2] = Program.cDef.m_KataMei;
                }
                else if (ret == DialogResult.Abort)
                {
                    // Abort also resets the row to 0, not only the state.
                    Program.cDef.m_MyNo = 0;
                    m_NewCreateState = 0;
                }
                else if (ret == DialogResult.Cancel)
                {
                    // Example: for a new project at row 1, rows 1–60 are cleared, the row becomes
                    // 0 and the state 4 (the controller's I/O dialog). At row 3, rows 3–60 are
                    // cleared, the row becomes 2 and the state 7 (row 2's I/O dialog).
                    AutoNumClr(Program.cDef.m_MyNo);

                    if (Program.cDef.m_MyNo > 0)
                    {
                        Program.cDef.m_MyNo--;
                        if (Program.cDef.m_MyNo == 0 && m_NewCreateMode == 1)
                        {
                            m_NewCreateState = 4;
                        }
                        else
                        {
                            m_NewCreateState = 7;
                        }
                    }
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Wireless settings dialog for the terminal at row m_MyNo, built like Sei_MusenStart. OK
        /// moves to its I/O dialog (state 7), Cancel stores the grid and goes back to the model
        /// dialog (state 5), and Abort ends the wizard. A mode other than 1 or 2 shows an error and
        /// ends it.
        /// </summary>
        public int Tan_MusenStart()
        {
            string StrTmp = "";

            try
            {
                // The kind is the row number, so the defaults give 種別 1 to row 1, 2 to row 2 and
                // so on.
                Program.cDef.m_SoutiKind = Program.cDef.m_MyNo;
                if (Program.cDef.m_TrkData[Program.cDef.m_MyNo, 1] == "" || m_ChangeKataName == 1)
                {
                    // Both modes use the entered name, and only modes 1 and 2 are accepted.
                    if (m_NewCreateMode == 1)
                    {
                        StrTmp = Program.cDef.m_Meisyo;
                    }
                    else if (m_NewCreateMode == 2)
                    {
                        StrTmp = Program.cDef.m_Meisyo;
                    }
                    else
                    {
                        MessageBox.Show("Mode is Not Define.", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        m_NewCreateState = 0;
                        return 0;
                    }
                    SetDefaultTourokuData(m_TmpDgv, Program.cDef.m_SoutiKind, Program.cDef.m_KataMei, StrTmp);
                    // Direction defaults are written to this terminal's row of m_TrkDir.
                    SetDefaultIoDirection(Program.cDef.m_MyNo);

                    // The flag is cleared only when defaults are built. When the row is reloaded
                    // it is already 0, because Tan_TorokuStart cleared it and set it again only on
                    // a change.
                    m_ChangeKataName = 0;
                }
                else
                {
                    SetDataTrkToDgv(m_TmpDgv, Program.cDef.m_MyNo);
                }

                Dialogs.Dialog_環境設定 envir = new Dialogs.Dialog_環境設定(Program.cDef.m_Meisyo, eMODENUM.MUSEN_SETTING, ref m_TmpDgv, 0, 0, m_NewCreateMode);
                DialogResult ret = envir.ShowDialog();
                envir.Dispose();
                // OK and Cancel both store the grid into the row before the state changes.
                if (ret == DialogResult.OK)
                {
                    SetDataDgvToTrk(m_TmpDgv, Program.cDef.m_MyNo);
                    m_NewCreateState = 7;
                }
                else if (ret == DialogResult.Cancel)
                {
                    SetDataDgvToTrk(m_TmpDgv, Program.cDef.m_MyNo);
                    m_NewCreateState = 5;
                }
                else if (ret == DialogResult.Abort)
                {
                    RemainPrc();
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            
            return 1;
        }

        /// <summary>
        /// Terminal I/O dialog. Yes adds another terminal: the row advances and the next model
        /// dialog (state 5) follows. No goes back to the wireless settings (state 6), Cancel
        /// finishes through EndProc (state 8) and Abort ends the wizard.
        /// </summary>
        public int Tan_IoStart()
        {
            try
            {
                Dialogs.Dialog_新規端子登録 ioDlg = new Dialogs.Dialog_新規端子登録(Program.cDef.m_MyNo, 0, m_NewCreateMode);
                DialogResult ret = ioDlg.ShowDialog();
                ioDlg.Dispose();
                if (ret == DialogResult.Yes)
                {
                    // Example: after row 1 is accepted, row 2 is filled next.
                    Program.cDef.m_MyNo++;
                    m_NewCreateState = 5;
                }
                else if (ret == DialogResult.No)
                {
                    m_NewCreateState = 6;
                }
                else if (ret == DialogResult.Abort)
                {
                    RemainPrc();
                }
                else if (ret == DialogResult.Cancel)
                {
                    // State 8 makes the screen's handler call EndProc on its next call.
                    m_NewCreateState = 8;
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_NewCreateState = 0;
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Finishes the wizard. Mode 1 creates a new database, points the working file at it, marks
        /// the project as new and reads its tables. Mode 2 appends the scratch rows to the 装置構成
        /// grid and its settings grid and writes both tables. Returns 1 on success and 0 on
        /// failure, on any other mode or on an exception, restoring the default cursor on each of
        /// these exits.
        /// </summary>
        public int EndProc()
        {
            int ret = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Table_Create
                if (m_NewCreateMode == 1)   // 新規作成
                {
                    // The state is cleared first, so the wizard ends even when database creation
                    // fails.
                    m_NewCreateState = 0;

                    String DirName, FileName;
                    // The new database goes in the last used directory if it still exists,
                    // otherwise with an empty directory. The file name starts empty.
                    if (System.IO.Directory.Exists(Program.cSystemFile.UseDataDirectory1))
                    {
                        DirName = Program.cSystemFile.UseDataDirectory1;
                        FileName = "";
                    }
                    else
                    {
                        DirName = "";
                        FileName = "";
                    }
                    // Directory and name are passed by reference, and whatever DataBase_Create
                    // leaves in them names the working file below. A result of 0 is treated as
                    // failure.
                    if (Program.cDBOpretion.DataBase_Create(ref DirName, ref FileName) == 0)
                    {
                        Cursor.Current = Cursors.Default;
                        return 0;
                    }
                    String WriteTmpFileName, WriteSaveFileName;
                    // The new project's only file is the working copy, and m_SaveFileName stays ""
                    // because nothing has been saved yet. m_NewCreate = 1 is what FileOpen and the
                    // exit paths test to treat the project as new.
                    if (String.IsNullOrEmpty(DirName))
                    {
                        WriteTmpFileName = FileName;
                        WriteSaveFileName = "";
                    }
                    else
                    {
                        WriteTmpFileName = DirName + "\\" + FileName;
                        WriteSaveFileName = "";
                    }
                    Program.cDef.m_TmpFileName = WriteTmpFileName;
                    Program.cDef.m_SaveFileName = WriteSaveFileName;
                    Program.cDef.m_NewCreate = 1;
                    Program.cForm1.SettoolStripStatusLabel1("新規プロジェクト","");

                    Program.cDBOpretion.DataBase_TableDataRead();
                }
                else if (m_NewCreateMode == 2)  // 編集
                {
                    // 最大mynoとIDを取得。
                    int No = GetTourokuMyNo() + 1;
                    int Id = GetTourokuId() + 1;

                    // Example: with 5 grid rows, largest MYNO 7 and largest 登録ID 12, No starts at
                    // 8, Id at 13 and cr is 5. The first appended row is then row 5, and
                    // DataBase_Equipment2_Add is given index 5 for it.
                    int unum = 1;
                    int cr = m_cForm_00210.dGv1.Rows.Count;
                    for (int s = 0; s < m_TmpDgv.RowCount; s++)
                    {
                        // No, Id and ret are passed by reference and shared by every iteration.
                        // After each add, the grid's last row and its 有無 value are passed to
                        // CheckManageAdd.
                        Program.cDBOpretion.DataBase_Equipment1_Add(m_cForm_00210.dGv1, s, ref No, ref Id, ref ret, unum);
                        int max = m_cForm_00210.dGv1.Rows.Count - 1;
                        m_cForm_00210.CheckManageAdd(max, Convert.ToInt32(m_cForm_00210.dGv1["有無", max].Value));
                    }
                    for (int s = 0; s < m_TmpDgv.RowCount; s++)
                    {
                        // Second pass, after all rows are in dGv1: scratch row s corresponds to
                        // dGv1 row cr + s.
                        Program.cDBOpretion.DataBase_Equipment2_Add(m_cForm_00210.dGv1, m_cForm_00210.dGv2_設計設定, (s + cr), cr);
                    }
                    // Both tables are overwritten with the full contents of their grids, from row
                    // 0 to the row count.
                    Program.cDBOpretion.DataBase_Override("配線設計_登録", m_cForm_00210.dGv1, 0, m_cForm_00210.dGv1.Rows.Count, 0);
                    Program.cDBOpretion.DataBase_Override("配線設計_設定", m_cForm_00210.dGv2_設計設定, 0, m_cForm_00210.dGv2_設計設定.Rows.Count, 0);

                    // Ends the wizard here. cml_00210 also resets the state after a successful
                    // EndProc.
                    RemainPrc();
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return 0;
                }
            }catch(Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Cursor.Current = Cursors.Default;
                return 0;
            }        
            Cursor.Current = Cursors.Default;
            return 1;
        }

        /// <summary>
        /// Ends the wizard by setting its state to 0. It is used for Abort results, failed finishes
        /// and modes other than 1 and 2.
        /// </summary>
        public void RemainPrc()
        {
            m_NewCreateState = 0;
        }
        #endregion

        /// <summary>
        /// Returns a mask with the lowest _Num bits set. Example: 3 gives binary 111, which is 7,
        /// and 0 or a negative count gives 0. From 32 upward every bit is set, giving -1, because
        /// after 31 shifts the bit reaches the sign position and further shifts leave 0.
        /// </summary>
        private int NumToBitAsgn(int _Num)
        {
            int ret = 0;
            int val = 1;
            for (int i = 0; i < _Num; i++)
            {
                ret = ret | val;
                val <<= 1;
            }
            return ret;
        }

        private Stopwatch m_sw = new Stopwatch();

    }
}
