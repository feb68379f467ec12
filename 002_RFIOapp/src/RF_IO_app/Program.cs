/*
 * Starts the application: refuses to run when another process with the same name is already
 * running, and requires a file name as the first command-line argument. It then creates the shared
 * objects held in static fields and runs the main window. Either refusal shows a message box and
 * returns before any object is created.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using RFIO_V100.Class;

namespace RF_IO_app
{
    static class Program
    {

        static public Form1 cFm1;
        static public cMainLoop cMain;

        static public Class_DebugTools cDebugTools;

        static public Class_SystemFile cSystemFile;


        /// <summary>
        /// Holds the first command-line argument; it is set to empty when no argument is given or
        /// the argument is null.
        /// </summary>
        public static String argFileName;

        public static Dx920Lib.CMain Dx920Lib;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [ STAThread ]
        static void Main( string[] argv )
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );


            /* 多重起動の検出 */
            if ( Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName ).Length > 1 )
            {
                // The process count includes this process, so more than one means another copy
                // with the same name is running.
                MessageBox.Show( "多重起動はできません。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }



            if( argv.Length == 0 )
            {
                Console.Write( "コマンドライン引数がありません。　ファイルを指定してください。" );
                argFileName = "";
                MessageBox.Show( "コマンドライン引数がありません。\n\rファイルを指定してください。", "監視モニタ・メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;

            }
            else
            {
                argFileName = argv[ 0 ];
                if( argFileName == null )
                {
                    argFileName = "";
                }
            }

            /* インスタンスの確保 */

            cSystemFile = new Class_SystemFile();

            cMain = new cMainLoop();

            cDebugTools = new Class_DebugTools();

            cFm1 = new Form1();

            Dx920Lib = new Dx920Lib.CMain();

            Application.Run( cFm1 );

        }
    }
}
