/*
 * Main builds the shared static services, stops if Master.ini fails to initialise, then creates
 * the main form and loop and runs the message loop. Every field is set only inside Main, so other
 * code sees null until Main has reached the matching line. The order matters: debug tools,
 * definitions and the system file come first, and the database, library, comm and UI objects exist
 * only after the ini check passes.
 */
using System;
using System.Windows.Forms;
using RFIO_V100.Class;
using RFIO_V100.Forms;

namespace RFIO_V100
{
    static class Program
    {
        static public Class_DebugTools cDebugTools;
        static public Def cDef;
        static public Class_SystemFile cSystemFile;
        static public Class_IniFile cIniFile;
        static public Class_DB_Operation cDBOpretion;
        static public Class_MainLIB cMainLib;
        static public Class_ComIF cComIF;

        // プロジェクトを開くまでは null (DataBase_NewCreate / DataBase_Open で生成)
        static public Form_DB cFormDB;

        static public Form1 cForm1;
        static public cMainLoop cMain;

        static public System.Drawing.Icon Icon_PropertyIcon;
        static public System.Drawing.Icon Icon_Relation_8467;

        // Dialog_環境設定のボタン表示 (0:編集, 1:新規登録, 2:追加登録)
        public enum ButtonCap
        {
            EDIT = 0,
            TSUIKA36 = 1,
            EIT100 = 2,
            TAIOUEDIT = 3,
        }

        // Master.ini のオプション欄の位置
        public enum CIniOptionConstants
        {
            Ainol = 0,      // INPUTを先か「0」後か「1」
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            /* インスタンスの確保 */
            cDebugTools = new Class_DebugTools();
            cDef = new Def();
            cSystemFile = new Class_SystemFile();

            // Master.ini が無ければ終了する
            cIniFile = new Class_IniFile(".\\", "Master.ini");
            // When Init returns 0, Main returns before any later object or form is created, so
            // those fields stay null and no window opens.
            if (cIniFile.Init() == 0)
            {
                return;
            }

            cDBOpretion = new Class_DB_Operation();
            cMainLib = new Class_MainLIB();
            cComIF = new Class_ComIF();

            // Each Resources getter builds a new Icon from the embedded stream, so the icons are
            // read once here and shared through these fields.
            Icon_PropertyIcon = Properties.Resources.Icon_PropertyIcon;
            Icon_Relation_8467 = Properties.Resources.Icon_Relation_8467;

            cForm1 = new Form1();
            cMain = new cMainLoop();
            // The loop gets the form before Application.Run shows it, so whatever init sets up is
            // in place before the first window message.
            cMain.init(cForm1);

            Application.Run(cForm1);
        }
    }
}
