/*
 * A start menu offering new project, wiring design and exit, where each button passes a fixed key
 * code (102, 101, 100) to PutKey. Wiring design first needs ProjectOpen to return 1. ProjectOpen
 * takes the last used project or asks for one through the open wizard. It then records the choice
 * in the system file, copies the project to a working file and loads the database tables.
 */
namespace RFIO_V100.Forms
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using RFIO_V100.Dialogs;

    // メニュー (STARTUP)
    public partial class Form_00009 : Form_Base
    {
        public Form_00009()
        {
            InitializeComponent();
        }

        // 新規作成
        private void button1_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
            PutKey(GetKey_NEW_CREATE(), 1);
        }

        // 配線デザイン：プロジェクトを開けた時だけ装置構成へ
        private void button2_Click(object sender, EventArgs e)
        {
            // A cancelled or failed open leaves the menu panel visible and sends no key.
            if (ProjectOpen() == 0)
            {
                return;
            }
            panel4.Visible = false;
            PutKey(GetKey配線デザイン(), 1);
        }

        // 終了
        private void button3_Click(object sender, EventArgs e)
        {
            PutKey(GetKeyExit(), 1);
        }

        /// <summary>
        /// 前回使ったプロジェクト (無ければ選択したプロジェクト) を開く。1:成功, 0:失敗
        /// </summary>
        private int ProjectOpen()
        {
            try
            {
                string DirName = Program.cSystemFile.UseDataDirectory1;
                string FileName = Program.cSystemFile.UseFileName1;
                // The wizard appears only when no last project is recorded or its file is gone.
                // Its choice is checked again because it may name a file that does not exist.
                if (FileName == "" || File.Exists(DirName + "\\" + FileName) == false)
                {
                    using (Dialog_既存設備オープンウィザード Dlg = new Dialog_既存設備オープンウィザード(0, 0))
                    {
                        if (Dlg.ShowDialog() == DialogResult.Cancel)
                        {
                            return 0;
                        }
                        DirName = Dlg.m_SelectFileDirStr;
                        FileName = Dlg.m_SelectFileNameStr;
                    }
                    if (File.Exists(DirName + "\\" + FileName) == false)
                    {
                        MessageBox.Show("存在しないファイルが指定されています。", "メッセージ", MessageBoxButtons.OK);
                        return 0;
                    }
                }

                // The chosen project is stored in both the first and second slots and written with
                // WriteFile before the database is opened, so this happens even if the load below
                // fails.
                Program.cDef.m_NewCreate = 0;
                Program.cSystemFile.UseDataDirectory1 = DirName;
                Program.cSystemFile.UseFileName1 = FileName;
                Program.cSystemFile.UseDataDirectory2 = DirName;
                Program.cSystemFile.UseFileName2 = FileName;
                Program.cSystemFile.WriteFile();

                // The working copy sits in the same folder with "Tmp" in front of the name, so
                // data\a.accdb gives data\Tmpa.accdb. It is overwritten on each open.
                Program.cDef.m_TmpFileName = DirName + "\\" + "Tmp" + FileName;
                Program.cDef.m_SaveFileName = DirName + "\\" + FileName;
                Program.cForm1.SettoolStripStatusLabel1("プロジェクト：", Program.cDef.m_SaveFileName);

                File.Copy(Program.cDef.m_SaveFileName, Program.cDef.m_TmpFileName, true);
                // A zero from DataBase_Create makes the open return 0 without reading the tables.
                if (Program.cDBOpretion.DataBase_Create(ref DirName, ref FileName) == 0)
                {
                    return 0;
                }
                Program.cDBOpretion.DataBase_TableDataRead();
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            return 1;
        }

        public int GetKeyExit()
        {
            return 100;
        }
        public int GetKey配線デザイン()
        {
            return 101;
        }
        public int GetKey_NEW_CREATE()
        {
            return 102;
        }
    }
}
