/*
 * Base screen form: it gives derived screens a 32-entry key queue that is locked on every access,
 * virtual hooks, show/hide helpers and the project-save logic. Saving works on a working copy at
 * Program.cDef.m_TmpFileName. FileCmp compares that copy byte by byte with the saved file at
 * Program.cDef.m_SaveFileName, asks the user, and returns 0 to save, 1 to go on without saving or
 * -1 to cancel. SaveOrNot then backs up and overwrites the saved file, and OtherFileSave runs
 * save-as and stamps the プロジェクト情報 table. Program.cDef.m_NewCreate decides between save-as and
 * overwrite. Most methods catch exceptions, log them through Program.cDebugTools, show one generic
 * error box and return a default value.
 */
namespace RFIO_V100.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.IO;

    public partial class Form_Base : Form
    {
        /// <summary>
        /// Capacity of the key queue; PutKey drops keys once this many are waiting.
        /// </summary>
        private const int KEY_BUF_SIZE = 32;
        private int m_xpos = 0;
        private int m_ypos = 0;
        private int m_ChgFlag = 0;
        private int m_ChgFlag2 = 0;
        /// <summary>
        /// Guards m_keybuf and m_keyBuf_count, so keys can be put and taken from different threads
        /// without losing entries.
        /// </summary>
        private object lockThis = new Object();
        /// <summary>
        /// Queue storage; the oldest key is always at index 0 and the valid entries are indexes 0
        /// to m_keyBuf_count-1.
        /// </summary>
        private int[] m_keybuf;
        private int m_keyBuf_count;

        /// <summary>
        /// Change marker that FileSave reads on each open screen; OtherFileSave resets only this
        /// instance's value to 0 after a save-as.
        /// </summary>
        public int ChgFlag
        {
            get { return m_ChgFlag; }   // get メソッド
            set { m_ChgFlag = value; }  // set メソッド
        }

        /// <summary>
        /// Second change marker that FileSave counts separately from ChgFlag; OtherFileSave also
        /// resets it to 0.
        /// </summary>
        public int ChgFlag2
        {
            get { return m_ChgFlag2; }   // get メソッド
            set { m_ChgFlag2 = value; }  // set メソッド
        }

        /// <summary>
        /// InitializeComponent runs first and applies the borderless, manually placed,
        /// double-buffered layout. The key buffer is allocated after that, and a failure here is
        /// logged and reported instead of stopping construction.
        /// </summary>
        public Form_Base()
        {
            InitializeComponent();

            try
            {
                m_keybuf = new int[KEY_BUF_SIZE];
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
        }

        // ボタンスタイル、全面ボタンを使用する際は以下処理が必要
        protected override void WndProc(ref Message m)
        {
            // Intercepts system-command messages: one whose WParam is 0xF060 returns without
            // calling base, so that command never reaches the form. Every other system command,
            // and every other message, goes on to the base handler.
            const int wmSysCommand = 0x0112;

            if (m.Msg == wmSysCommand)
            {
                if (m.WParam.ToInt32() == 0xF060) return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Empties the queue by zeroing the count only; the old values stay in the array but are
        /// never read, because reads stop at the count.
        /// </summary>
        public void KeyClear()
        {
            try
            {
                lock (lockThis)
                {
                    m_keyBuf_count = 0; // キーバッファ　クリア
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
        }

        /// <summary>
        /// Stores the requested position, with -1 as the default for both coordinates. It then
        /// clears this form's key queue and Program.cForm1's queue, so keys pressed before the
        /// screen opened are not read. It returns 0 whether or not an exception occurred.
        /// </summary>
        public virtual int Init(int x_pos = -1, int y_pos = -1)
        {
            try
            {
                m_xpos = x_pos;
                m_ypos = y_pos;

                KeyClear();
                Program.cForm1.KeyClear();
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            return 0;
        }

        /// <summary>
        /// Takes the oldest key, first in first out. With queue [5,7,9] and a count of 3 it returns
        /// 5, lowers the count to 2 and shifts the rest so the array starts [7,9].
        /// </summary>
        public int GetKeyInp()
        {
            try
            {
                int ret_c;

                lock (lockThis)
                {
                    // An empty queue returns 0, the same value a queued key code of 0 would
                    // return.
                    if (m_keyBuf_count == 0)
                    {
                        return 0;
                    }
                    ret_c = m_keybuf[0];
                    // If that was the only key, there is nothing left to shift and it returns at
                    // once.
                    m_keyBuf_count--;
                    if (m_keyBuf_count == 0)
                    {
                        return ret_c;
                    }
                    // The loop runs for i up to the new count, which is the old last index, so
                    // every remaining key moves one slot toward the front.
                    for (int i = 1; i <= m_keyBuf_count; i++)
                    {
                        m_keybuf[i - 1] = m_keybuf[i];
                    }
                }
                return ret_c;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }

            return 0;
        }

        /// <summary>
        /// Appends _no at the tail of the queue.
        /// </summary>
        public void PutKey(int _no,int _state)
        {
            try
            {
                lock (lockThis)
                {
                    // When 32 keys are already waiting, the new key is silently dropped instead of
                    // overwriting one.
                    if (m_keyBuf_count != KEY_BUF_SIZE)
                    {
                        m_keybuf[m_keyBuf_count] = _no;
                        m_keyBuf_count++;
                    }
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
        }

        /// <summary>
        /// Overridable refresh hook; the base version does no work and returns 0.
        /// </summary>
        public virtual int Display(int _update)
        {
            try
            {
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            return 0;
        }

        /// <summary>
        /// Overridable update hook; the base version does no work and returns 0.
        /// </summary>
        public virtual int Base_UpDate()
        {
            try
            {
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            return 0;
        }

        /// <summary>
        /// Shows the form by setting Visible; the form stays constructed either way.
        /// </summary>
        public void DisplayOn()
        {
            try
            {
                this.Visible = true;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
        }

        /// <summary>
        /// Hides the form without closing or disposing it, so DisplayOn can show it again.
        /// </summary>
        public void DisplayOff()
        {
            try
            {
                this.Visible = false;
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }

        }

        /// <summary>
        /// Empty hook that OtherFileSave calls after the save-as dialog is confirmed and before the
        /// working file is copied, so an override runs at that point.
        /// </summary>
        public virtual void 構成_UpDate()
        {
        }

        /// <summary>
        /// Runs save-as. _Flag is passed to the wizard and picks which row of プロジェクト情報 is stamped.
        /// On OK it copies the working file to the chosen path and updates the title, status bar
        /// and system file. It then stamps the saved database and copies it back over the working
        /// file. It returns 1 on success, and 0 on cancel or on an exception.
        /// </summary>
        public int OtherFileSave(int _Flag)
        {
            try
            {
                string UseFil;
                if (_Flag == 0)
                {
                    UseFil = Program.cSystemFile.UseDataDirectory1;
                }
                else
                {
                    UseFil = Program.cSystemFile.UseDataDirectory2;
                }

                using (Dialogs.Dialog_名前を付けて保存ウィザード mDlg = new Dialogs.Dialog_名前を付けて保存ウィザード(_Flag))
                {
                    if (mDlg.ShowDialog() == DialogResult.OK)
                    {
                        構成_UpDate();

                        // The target path is the chosen directory and file name joined with a
                        // backslash.
                        string sFile = mDlg.m_SetDir + "\\" + mDlg.m_SetName;

                        // Overwrites any existing file at the target path.
                        File.Copy(Program.cDef.m_TmpFileName, sFile, true);
                        // The title shows the name without its extension in brackets; for example,
                        // "abc.accdb" shows as "[abc]".
                        Program.cForm1.m_TN.Text = "[" + Path.GetFileNameWithoutExtension(mDlg.m_SetName) + "]";
                        Program.cForm1.SettoolStripStatusLabel1("プロジェクト：", sFile);

                        // Both file slots and both directory slots get the new name and directory,
                        // whatever _Flag was, and WriteFile then persists them.
                        Program.cSystemFile.UseFileName1 = mDlg.m_SetName;
                        Program.cSystemFile.UseDataDirectory1 = mDlg.m_SetDir;
                        Program.cSystemFile.UseFileName2 = mDlg.m_SetName;
                        Program.cSystemFile.UseDataDirectory2 = mDlg.m_SetDir;

                        Program.cSystemFile.WriteFile();
                        // Clearing m_NewCreate makes later saves take the overwrite path in
                        // SaveOrNot and FileSave instead of save-as.
                        if (Program.cDef.m_NewCreate != 0) Program.cDef.m_NewCreate = 0;
                        Program.cDef.m_SaveFileName = sFile;
                        ChgFlag2 = 0;
                        ChgFlag = 0;
                        // The OLEDB connection opens the newly saved copy, not the working file,
                        // through the ACE provider.
                        using (DataTable dt = new DataTable())
                        using (OleDbConnection con = new OleDbConnection()) //オブジェクトのインスタンス化
                        {
                            //プロパティの設定
                            con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sFile + ";";
                            using (OleDbCommand cmd = new OleDbCommand()) //オブジェクトのインスタンス化
                            using (OleDbCommand cmd2 = new OleDbCommand()) //オブジェクトのインスタンス化
                            using (OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM プロジェクト情報", con))
                            using (OleDbCommandBuilder oleDbSet = new OleDbCommandBuilder(da))
                            {
                                // The command builder derives the UPDATE from the SELECT, and it
                                // also supplies the insert needed when a second row is added
                                // below.
                                da.UpdateCommand = oleDbSet.GetUpdateCommand();
                                try
                                {
                                    DateTime m_ChangeDataTime;
                                    System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                                    System.Version myVersion = myAssembly.GetName().Version;
                                    string m_ProgramVar;

                                    m_ChangeDataTime = DateTime.Now;
                                    m_ProgramVar = "Ver " + myVersion.ToString();
                                    da.Fill(dt);
                                    if (_Flag == 0)
                                    {
                                        // m_SaveFileName was just set to sFile, so column 1 gets
                                        // the saved file's base name plus ".accdb".
                                        dt.Rows[0].SetField<string>(1, Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName) + ".accdb");       // ファイル名 PathはFileName.accdb
                                        // The timestamp is year/month/day/hour:minute:second with
                                        // no zero padding.
                                        dt.Rows[0].SetField<string>(2, m_ChangeDataTime.Year + "/" + m_ChangeDataTime.Month + "/" + m_ChangeDataTime.Day + "/" + m_ChangeDataTime.Hour + ":" + m_ChangeDataTime.Minute + ":" + m_ChangeDataTime.Second);
                                        dt.Rows[0].SetField<string>(5, m_ProgramVar);                                                           // Ver
                                    }
                                    else
                                    {
                                        // Adds a row when needed, so that row index 1 exists
                                        // before it is written.
                                        if (dt.Rows.Count < 2)
                                        {
                                            dt.Rows.Add();
                                        }
                                        dt.Rows[1].SetField<string>(1, Path.GetFileNameWithoutExtension(Program.cDef.m_SaveFileName) + ".accdb");       // ファイル名 PathはFileName.accdb
                                        dt.Rows[1].SetField<string>(2, m_ChangeDataTime.Year + "/" + m_ChangeDataTime.Month + "/" + m_ChangeDataTime.Day + "/" + m_ChangeDataTime.Hour + ":" + m_ChangeDataTime.Minute + ":" + m_ChangeDataTime.Second);      // 変更日
                                        dt.Rows[1].SetField<string>(5, m_ProgramVar);                                                           // Ver
                                        // Only the second row gets column 6 set to 1.
                                        dt.Rows[1].SetField<int>(6, 1);                                                                               // 新規フラグ
                                    }
                                    // Writes the changed rows back to the saved file.
                                    da.Update(dt);
                                }
                                catch (Exception ex)
                                {
                                    // A failure here is only written to the debug log with no
                                    // message box. This includes a table with no rows, where
                                    // Rows[0] throws. The save still counts as done.
                                    Program.cDebugTools.WriteLine(ex.Message);
                                }
                            }
                        }
                        // Copies the stamped file back over the working file, so the two match
                        // afterwards and FileCmp finds them identical.
                        File.Copy(sFile, Program.cDef.m_TmpFileName, true);
                        // Reloads the table data from the working file.
                        Program.cDBOpretion.DataBase_TableDataRead();
                        return 1;
                    }
                    else
                    {
                        // Cancel in the wizard returns 0 and writes nothing.
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            return 0;
        }

        /// <summary>
        /// _Sel 0 saves (or runs save-as when the project is new), 1 discards the working copy, and
        /// 2 overwrites the existing file. Other _Sel values do nothing. Returns 0 on the early
        /// exits and when the _Sel 0 copy onto the saved file fails; otherwise it returns 1 even
        /// when another copy step failed.
        /// </summary>
        public uint SaveOrNot(int _Sel, int _Flag)
        {
            // Ans becomes 1 only when a _Sel 0 or _Sel 2 save reaches its end, and it gates the
            // file-history update below.
            int Ans = 0;
            try
            {
                if (_Sel == 0)
                {
                    try
                    {
                        // For an existing project, the saved file is first copied to a "_back"
                        // file, overwriting any earlier one.
                        if (Program.cDef.m_NewCreate == 0)
                        {
                            File.Copy(Program.cDef.m_SaveFileName, Program.cDef.m_SaveFileName + "_back", true);
                        }
                        else            // 新規実行中に別名保存を行う場合
                        {
                            // A new project goes through save-as with the same _Flag and skips the
                            // backup, overwrite and history steps below.
                            if (OtherFileSave(_Flag) != 1)
                            {
                                return 0;
                            }
                            // After a successful save-as the working copy is deleted.
                            File.Delete(Program.cDef.m_TmpFileName);
                            return 1;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed backup is reported, but the overwrite below still runs.
                        MessageBox.Show(Program.cDef.m_SaveFileName + "_back 保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                        Program.cDebugTools.OutputError(e.Message);
                    }

                    try
                    {
                        DateTime date = DateTime.Now;
                        // The project-info date is stamped with the current time before the
                        // working file is copied over the saved file.
                        Program.cFormDB.プロジェクト情報_FileDateUpdate(_Flag, date);
                        File.Copy(Program.cDef.m_TmpFileName, Program.cDef.m_SaveFileName, true);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(Program.cDef.m_SaveFileName + " 保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                        Program.cDebugTools.OutputError(e.Message);
                        // If the overwrite fails, the method returns 0 at once; the backup and the
                        // working copy are left in place.
                        return 0;
                    }

                    try
                    {
                        // Each step has its own try, so a failed backup does not stop the later
                        // cleanup steps from running.
                        if (Program.cDef.m_NewCreate != 1)
                        {
                            File.Delete(Program.cDef.m_SaveFileName + "_back");
                        }
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                    }

                    try
                    {
                        // The working copy is deleted after the overwrite, even if the backup
                        // deletion failed.
                        File.Delete(Program.cDef.m_TmpFileName);
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                    }

                    Ans = 1;
                }
                else if (_Sel == 1)
                {
                    try
                    {
                        // Discarding deletes only the working copy. Ans stays 0, so the history is
                        // not touched, and the method still returns 1.
                        File.Delete(Program.cDef.m_TmpFileName);
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                    }

                }
                else if (_Sel == 2)
                {
                    try
                    {
                        // A new project can't be overwritten; the user is told and the method
                        // returns 0 with no file touched.
                        if (Program.cDef.m_NewCreate != 1)
                        {
                            File.Copy(Program.cDef.m_SaveFileName, Program.cDef.m_SaveFileName + "_back", true);
                        }
                        else
                        {
                            MessageBox.Show("上書き保存はできません。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                            return 0;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(Program.cDef.m_SaveFileName + "_back 保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                        Program.cDebugTools.OutputError(e.Message);
                    }

                    try
                    {
                        DateTime date = DateTime.Now;
                        Program.cFormDB.プロジェクト情報_FileDateUpdate(_Flag, date);
                        // Unlike _Sel 0, a failed overwrite here is reported but does not return
                        // early, so the result is still 1.
                        File.Copy(Program.cDef.m_TmpFileName, Program.cDef.m_SaveFileName, true);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(Program.cDef.m_SaveFileName + " 保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                        Program.cDebugTools.OutputError(e.Message);
                    }

                    try
                    {
                        // The backup is removed only when m_NewCreate is 0; the backup above was
                        // made for any value other than 1, so for other nonzero values the "_back"
                        // file stays.
                        if (Program.cDef.m_NewCreate == 0)
                        {
                            File.Delete(Program.cDef.m_SaveFileName + "_back");
                        }
                    }
                    catch (Exception e)
                    {
                        Program.cDebugTools.OutputError(e.Message);
                    }
                    // Marks the project as no longer new once the overwrite path has run.
                    Program.cDef.m_NewCreate = 0;
                    Ans = 1;
                }

                if (Ans == 1)       // アップデート成功
                {
                    // Only _Flag 1 saves feed the ten-entry history, and only when the name
                    // differs from entry 0. A name found further down the list is added again; for
                    // example, saving B with history [A,B,...] gives [B,A,B,...].
                    if (_Flag == 1 && Program.cDef.m_SaveFileName != Program.cSystemFile.UseFileHistory2[0])
                    {
                        // Shifts entries 0 to 8 into 1 to 9, dropping entry 9; for example, [A..J]
                        // plus K becomes [K,A..I].
                        for (int cou = 9; 0 != cou; cou--)
                        {
                            Program.cSystemFile.UseFileHistory2[cou] = Program.cSystemFile.UseFileHistory2[cou - 1];
                        }
                        Program.cSystemFile.UseFileHistory2[0] = Program.cDef.m_SaveFileName;
                        // A nonzero WriteFile result is treated as failure to store the history.
                        if (Program.cSystemFile.WriteFile() != 0)
                        {
                            MessageBox.Show("最近使ったファイル履歴保存エラー", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            return 1;
        }

        /// <summary>
        /// Decides whether to save and returns 0 to save, 1 to proceed without saving, or -1 to
        /// cancel. _Sel names the action: 0 save, 1 discard, 99 back to menu, 100 open another
        /// project, 999 or any other value exit. For a new project it only asks; otherwise it first
        /// compares the working and saved files.
        /// </summary>
        public int FileCmp(uint _Sel)
        {
            // After the comparison, Ans holds 1 when the files match or there is nothing to
            // compare and 0 when they differ; the prompts then turn it into the result code.
            int Ans = 0;

            try
            {
                string sLookFile = Program.cDef.m_TmpFileName;
                string sSaveFile = Program.cDef.m_SaveFileName;

                // A new project has no saved file to compare with, so each branch only asks the
                // user.
                if (Program.cDef.m_NewCreate != 0)
                {
                    if (_Sel == 0)
                    {
                        DialogResult answer;
                        // When m_NewCreate is 1, saving is accepted without a prompt.
                        if (Program.cDef.m_NewCreate != 1)
                        {
                            answer = MessageBox.Show(
                                "新規プロジェクトを保存します、よろしいですか？\r\n" +
                                "           OK：はい。\r\n" +
                                "キャンセル：操作を取り消します。"
                                , "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        }
                        else
                        {
                            answer = DialogResult.OK;
                        }
                        if (answer == DialogResult.OK)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (_Sel == 1)
                    {
                        // OK confirms discarding the new project (returns 1); Cancel returns -1.
                        DialogResult answer = MessageBox.Show(
                            "新規プロジェクトを保存しませんが、よろしいですか？"
                            , "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (answer == DialogResult.OK)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (_Sel == 99)
                    {
                        DialogResult answer;
                        if (Program.cDef.m_NewCreate == 0)
                        {
                            answer = MessageBox.Show(
                                "メニュー画面へ戻る前に、現在のプロジェクトを保存しますか？ \r\n" +
                                "         はい：保存します。\r\n" +
                                "      いいえ：保存しません。\r\n" +
                                "キャンセル：操作を取り消します。"
                                , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        }
                        else
                        {
                            answer = MessageBox.Show(
                                "メニュー画面へ戻る前に、新規プロジェクトを保存しますか？ \r\n" +
                                "         はい：保存します。\r\n" +
                                "      いいえ：保存しません。\r\n" +
                                "キャンセル：操作を取り消します。"
                                , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        }
                        // Yes returns 0 (save), No returns 1, and Cancel or closing the box
                        // returns -1.
                        if (answer == DialogResult.Yes)
                        {
                            return 0;
                        }
                        else if (answer == DialogResult.No)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (_Sel == 100)
                    {
                        DialogResult answer;
                        if (Program.cDef.m_NewCreate == 0)
                        {
                            answer = MessageBox.Show(
                                "プロジェクトを開く前に、現在のプロジェクトを保存しますか？ \r\n" +
                                "         はい：保存して進みます。\r\n" +
                                "      いいえ：保存せず進みます。\r\n" +
                                "キャンセル：操作を取り消します。"
                                , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        }
                        else
                        {
                            answer = MessageBox.Show(
                                "プロジェクトを開く前に、新規プロジェクトを保存しますか？ \r\n" +
                                "         はい：保存して進みます。\r\n" +
                                "      いいえ：保存せず進みます。\r\n" +
                                "キャンセル：操作を取り消します。"
                                , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        }
                        // Same mapping as above: Yes saves, No proceeds and Cancel aborts.
                        if (answer == DialogResult.Yes)
                        {
                            return 0;
                        }
                        else if (answer == DialogResult.No)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {                                // 終了処理 
                        // This branch covers 999 and every other _Sel value not handled above.
                        DialogResult answer = MessageBox.Show(
                            "終了する前に、新規プロジェクトを保存しますか？ \r\n" +
                            "         はい：保存します。\r\n" +
                            "      いいえ：保存しません。\r\n" +
                            "キャンセル：操作を取り消します。"
                            , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        if (answer == DialogResult.Yes)
                        {
                            return 0;
                        }
                        else if (answer == DialogResult.No)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    // With the same path for both, there is nothing to compare and the result is 1
                    // with no prompt.
                    if (sLookFile == sSaveFile)
                    {        // ファイル名が同じであれば何もせず更新
                        Ans = 1;
                    }
                    else
                    {
                        // If either file is missing, the comparison is skipped and the result is 1
                        // with no prompt, even for exit.
                        if (!File.Exists(sLookFile))        // ファイル存在有無チェック
                        {
                            Ans = 1;
                        }
                        else if (!File.Exists(sSaveFile))        // ファイル存在有無チェック
                        {
                            Ans = 1;
                        }
                        else
                        {
                            string file1 = sLookFile;         // データ保存先ファイルパスが格納される
                            string file2 = sSaveFile;         // データ更新先ファイルパスが格納される

                            // A byte-for-byte match gives 1 (unchanged), and any difference gives
                            // 0.
                            bool ret = FileCompare(file1, file2);
                            if (ret == true)
                            {
                                Ans = 1;
                            }
                            else
                            {
                                Ans = 0;
                            }
                            // Changed file with _Sel 0: OK saves (0) and Cancel gives -1.
                            if (Ans == 0 && _Sel == 0)                        // 上書き保存
                            {
                                DialogResult answer = MessageBox.Show(
                                    "保存してよろしいですか？"
                                    , "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (answer == DialogResult.OK)
                                {
                                    Ans = 0;
                                }
                                else
                                {
                                    Ans = -1;       // 保存しない
                                }
                            }
                            else if (Ans == 1 && _Sel == 0)
                            {
                                DialogResult answer = MessageBox.Show(
                                    "保存してよろしいですか？"
                                    , "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (answer == DialogResult.OK)
                                {
                                    Ans = 1;
                                }
                                else
                                {
                                    Ans = -1;       // 保存しない
                                }
                            }
                            else if (Ans == 0 && _Sel == 1)
                            {
                                DialogResult answer = MessageBox.Show(
                                    "プロジェクトに変更があります、保存しなくてよろしいですか？\r\n" +
                                    "           OK：保存せずメニュー画面へ戻ります。\r\n" +
                                    "キャンセル：操作を取り消します。"
                                    , "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (answer == DialogResult.OK)
                                {
                                    Ans = 1;
                                }
                                else
                                {
                                    Ans = -1;
                                }
                            }
                            else if (Ans == 0 && _Sel == 99)
                            {
                                DialogResult answer = MessageBox.Show(
                                    "プロジェクトに変更があります、保存しますか？\r\n" +
                                    "         はい：保存してメニュー画面へ戻ります。\r\n" +
                                    "      いいえ：保存せずメニュー画面へ戻ります。\r\n" +
                                    "キャンセル：操作を取り消します。"
                                    , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                                // Yes saves before returning to the menu (0), No leaves without
                                // saving (1), and Cancel gives -1.
                                if (answer == DialogResult.Yes)
                                {
                                    Ans = 0;
                                }
                                else if (answer == DialogResult.No)
                                {
                                    Ans = 1;
                                }
                                else
                                {
                                    Ans = -1;
                                }
                            }
                            else if (Ans == 1 && _Sel == 99)
                            {
                                Ans = 1;
                            }
                            else if (Ans == 0 && _Sel == 100)               // 他のプロジェクトを開く操作中
                            {
                                DialogResult answer = MessageBox.Show(
                                    "プロジェクトを開く前に、現在のプロジェクトを保存しますか？ \r\n" +
                                    "         はい：保存して進みます。\r\n" +
                                    "      いいえ：保存せず進みます。\r\n" +
                                    "キャンセル：操作を取り消します。"
                                    , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                                if (answer == DialogResult.Yes)
                                {
                                    return 0;
                                }
                                else if (answer == DialogResult.No)
                                {
                                    return 1;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                            else if (Ans == 0 && _Sel == 999)
                            {
                                DialogResult answer = MessageBox.Show(
                                    "プロジェクトに変更があります、保存しますか？\r\n" +
                                    "         はい：保存して終了します。\r\n" +
                                    "      いいえ：保存せず終了します。\r\n" +
                                    "キャンセル：操作を取り消します。"
                                    , "メッセージ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                                // Changed file on exit: Yes saves (0), No exits without saving
                                // (1), and Cancel gives -1.
                                if (answer == DialogResult.Yes)
                                {
                                    Ans = 0;
                                }
                                else if (answer == DialogResult.No)
                                {
                                    Ans = 1;
                                }
                                else
                                {
                                    Ans = -1;
                                }
                            }
                            else if (Ans == 1 && _Sel == 999)
                            {
                                DialogResult answer = MessageBox.Show(
                                    "プログラムを終了します、よろしいですか？"
                                    , "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                if (answer == DialogResult.Yes)
                                {
                                    Ans = 1;
                                }
                                else
                                {
                                    Ans = -1;
                                }
                            }
                        }
                    }
                    return Ans;
                }
            }
            catch (Exception e)
            {
                Program.cDebugTools.OutputError(e.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error); //@@
            }
            // Reached only after an exception, and returns -1, which callers treat as cancel.
            return -1;

        }

        /// <summary>
        /// Returns true when both files have identical bytes. Equal paths short-circuit to true
        /// without opening anything. The file lengths are compared before any bytes are read.
        /// </summary>
        private bool FileCompare(string file1, string file2)
        {
            // ファイルのパスを比較
            if (file1 == file2)
            {
                // 同じファイルが指定されたとき
                return true;
            }

            // ファイルを開く
            FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // FileShare.ReadWrite lets the files be opened even while another handle has them open
            // for writing.
            FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            // 最初にファイルサイズを比較
            if (fs1.Length != fs2.Length)
            {
                // ファイルサイズが違う
                fs1.Close();
                // Different sizes can't match, so both streams are closed and false is returned
                // before any bytes are read.
                fs2.Close();
                return false;
            }

            // 1バイトずつ比較
            int b1, b2;
            // Reads one byte from each file until they differ or the end is hit. For "ab" against
            // "ac", the loop stops on 'b' against 'c' and the nonzero difference gives false.
            do
            {
                b1 = fs1.ReadByte();
                b2 = fs2.ReadByte();
            } while (b1 == b2 && b1 != -1);

            fs1.Close();
            fs2.Close();

            // b1に-1が入っているとき、b2にも-1が入る
            // なぜかというと、ファイルの長さが同じため。
            return (b1 - b2) == 0;
        }

        /// <summary>
        /// Tallies in cmpFlag and cmp2Flag how many of the five screens that exist have ChgFlag or
        /// ChgFlag2 set. It then saves: save-as for a new project, otherwise a confirmed overwrite.
        /// The flag argument is not read.
        /// </summary>
        public void FileSave(int flag)
        {
            int cmpFlag = 0;
            int cmp2Flag = 0;
            if (Program.cMain.m_cForm_00110 != null)
            {
                if (Program.cMain.m_cForm_00110.ChgFlag != 0)
                {
                    cmpFlag++;
                }
                if (Program.cMain.m_cForm_00110.ChgFlag2 != 0)
                {
                    cmp2Flag++;
                }
            }
            if (Program.cMain.m_cForm_00120 != null)
            {
                if (Program.cMain.m_cForm_00120.ChgFlag != 0)
                {
                    cmpFlag++;
                }
                if (Program.cMain.m_cForm_00120.ChgFlag2 != 0)
                {
                    cmp2Flag++;
                }
            }
            if (Program.cMain.m_cForm_00210 != null)
            {
                if (Program.cMain.m_cForm_00210.ChgFlag != 0)
                {
                    cmpFlag++;
                }
                if (Program.cMain.m_cForm_00210.ChgFlag2 != 0)
                {
                    cmp2Flag++;
                }
            }
            if (Program.cMain.m_cForm_00220 != null)
            {
                if (Program.cMain.m_cForm_00220.ChgFlag != 0)
                {
                    cmpFlag++;
                }
                if (Program.cMain.m_cForm_00220.ChgFlag2 != 0)
                {
                    cmp2Flag++;
                }
            }
            if (Program.cMain.m_cForm_00230 != null)
            {
                if (Program.cMain.m_cForm_00230.ChgFlag != 0)
                {
                    cmpFlag++;
                }
                if (Program.cMain.m_cForm_00230.ChgFlag2 != 0)
                {
                    cmp2Flag++;
                }
            }

            // Reloads table data before saving so the latest-change information is current.
            Program.cDBOpretion.DataBase_TableDataRead();   // 最終変更フラグ最新化
            if (Program.cDef.m_NewCreate != 0)                         // 新規で作成したファイルの場合
            {
                // A new project runs save-as with flag 1, so row 1 of プロジェクト情報 is stamped. A
                // cancel stops the save here.
                if (OtherFileSave(1) != 1)                      // 「名前を付けて保存」を起動する
                {
                    return;
                }
                // Reloads again after save-as, because OtherFileSave replaced the working file
                // with the stamped copy.
                Program.cDBOpretion.DataBase_TableDataRead();   // 最終変更フラグ最新化
            }
            else
            {
                // Anything other than OK cancels the save.
                if (MessageBox.Show("保存してよろしいですか？", "メッセージ", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    return;
                }
                // Overwrites with _Sel 2 and _Flag 1, which also puts the file at the top of the
                // history list.
                SaveOrNot(2, 1);
            }
        }
    }
}
