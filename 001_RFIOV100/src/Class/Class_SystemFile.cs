/*
 * Keeps the program's settings (a COM port name, two directory and file pairs, and ten history
 * entries) and loads and saves them as a Shift-JIS CSV file beside the running assembly. It also
 * checks the registry for required runtimes and reads single cells from Access tables. The
 * constructor calls LoadFile and applies defaults only when it reports failure, so after
 * construction the properties hold either the file's values or those defaults. WriteFile writes
 * the same layout that LoadFile reads: five comma-separated cells on the first line, then up to
 * ten history lines. The runtime checks and table readers share no state with the settings and
 * report results through return values, logging errors through Program.cDebugTools.
 */
using System;   //Exceptionを使用するため
using System.Text;              // エンコーディングを行うために必要
using System.IO;                // StreamReaderを行うために必要
using System.Windows.Forms;     //MessageBoxを使用するため
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;          //Registryへアクセス
using System.Collections.ObjectModel;
using System.Reflection;

using RFIO_V100.Dialogs;

namespace RFIO_V100.Class
{
    /// <summary>
    /// The settings path is the assembly's directory with m_FileName appended, and that name
    /// already begins with a backslash, so D:\Tool becomes D:\Tool\SignalDesign.csv.
    /// </summary>
    public class Class_SystemFile
    {
        //システム環境情報ファイル名
        const String m_FileName = @"\SignalDesign.csv";

        //COMポート名
        private String m_ComPortsName = "";
        /// <summary>
        /// Stored in the first cell of the settings line, and set to COM1 when loading fails.
        /// </summary>
        public String ComPortsName
        {
            get { return m_ComPortsName; }
            set { m_ComPortsName = value; }
        }

        //データフォルダ
        private String m_UseDataDirectory1 = "";
        /// <summary>
        /// Stored in the second cell. When loading fails it is set to the Data folder under the
        /// working directory if that folder exists, and to an empty string otherwise.
        /// </summary>
        public String UseDataDirectory1
        {
            get { return m_UseDataDirectory1; }
            set { m_UseDataDirectory1 = value; }
        }

        //ファイル名
        private String m_UseFileName1 = "";
        /// <summary>
        /// Stored in the third cell of the settings line.
        /// </summary>
        public String UseFileName1
        {
            get { return m_UseFileName1; }
            set { m_UseFileName1 = value; }
        }

        //リンクしているexe・パス情報-----
        private string m_UseDataDirectory2 = "";
        /// <summary>
        /// Stored in the fourth cell, with the same default as UseDataDirectory1.
        /// </summary>
        public string UseDataDirectory2
        {
            get { return m_UseDataDirectory2; }
            set { m_UseDataDirectory2 = value; }
        }

        private string m_UseFileName2 = "";
        /// <summary>
        /// Stored in the fifth cell. The cells are joined with bare commas, so a value containing a
        /// comma produces more than five cells, and LoadFile then returns 1.
        /// </summary>
        public string UseFileName2
        {
            get { return m_UseFileName2; }
            set { m_UseFileName2 = value; }
        }
        //リンクしているexe・パス情報-----

        private string m_UseFileName_NoExtension1 = "";
        /// <summary>
        /// Neither saved nor loaded. WriteFile refreshes it from UseFileName1 before writing, so it
        /// holds an empty string until the first WriteFile call.
        /// </summary>
        public string UseFileName_NoExtension1
        {
            get { return m_UseFileName_NoExtension1; }
            set { m_UseFileName_NoExtension1 = value; }
        }

        private string m_UseFileName_NoExtension2 = "";
        public string UseFileName_NoExtension2
        {
            get { return m_UseFileName_NoExtension2; }
            set { m_UseFileName_NoExtension2 = value; }
        }

        //ファイル指定履歴
        public class C_UseFileHistory2<T>
        {
            /// <summary>
            /// Fixed at ten slots to match the ten-step loops in LoadFile and WriteFile. String
            /// slots start as null, which WriteFile treats as the end of the list.
            /// </summary>
            private T[] arr = new T[10]; // プロパティのように設定処理を実装できる

            /// <summary>
            /// Indexes outside 0–9 throw IndexOutOfRangeException from the array.
            /// </summary>
            public T this[int i]
            {
                get { return arr[i]; }
                set { arr[i] = value; }
            }
        }
        /// <summary>
        /// After a successful LoadFile every slot is non-null, holding either a read line or
        /// String.Empty. If loading fails the slots keep their null defaults.
        /// </summary>
        public C_UseFileHistory2<string> UseFileHistory2 = new C_UseFileHistory2<string>();

        //======
        //コンストラクタ
        public Class_SystemFile()
        {
            // LoadFile returns 0 only when the file exists and its first line has exactly five
            // cells. Any other result applies the defaults below, and history slots are not reset
            // here.
            if (LoadFile() != 0)
            {

                ComPortsName = "COM1";

                // The default data folder comes from the process working directory, which can
                // differ from the assembly directory that holds the settings file.
                String currentDir = System.IO.Directory.GetCurrentDirectory();
                currentDir = currentDir + @"\Data";
                if (System.IO.Directory.Exists(currentDir))
                {
                    UseDataDirectory1 = currentDir;
                    UseDataDirectory2 = currentDir;
                }
                else
                {
                    UseDataDirectory1 = "";
                    UseDataDirectory2 = "";
                }

                UseFileName1 = "";
                UseFileName2 = "";
            }
        }


        //======
        //csvファイル読込
        public int LoadFile()
        {
            String exeFile;
            String fileName;

            //--------------
            //Exeファイルのパスを取得・ファイル名を結合
            try
            {
                // The path is based on the executing assembly's location, so the file is found
                // whatever the working directory is.
                exeFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                fileName = exeFile + m_FileName;

                // A missing file counts as failure, so the constructor falls back to defaults.
                if (System.IO.File.Exists(fileName) == false) return (1);

                // テキストファイル読込み
                using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("shift_jis")))
                {
                    //csvファイルを配列に格納
                    string line = sr.ReadLine(); //ファイルを一行ずつ読み込む
                    // For an empty file ReadLine returns null, Split then throws, and the outer
                    // catch returns 1.
                    string[] cells = line.Split(','); //csvファイルの場合は「,」で区切る
                    // For example, COM3,D:\a,x.csv,D:\b,y.exe splits into five cells and is
                    // accepted. Four or six cells return 1 before any property is changed.
                    if (cells.Length != 5) return (1);


                    ComPortsName = cells[0];

                    UseDataDirectory1 = cells[1];
                    UseFileName1 = cells[2];
                    UseDataDirectory2 = cells[3];
                    UseFileName2 = cells[4];

                    // Peek returns -1 at end of stream, so a file with three history lines leaves
                    // slots 3–9 as String.Empty. Lines after the tenth are ignored.
                    for (int i = 0; i < 10; i++)
                    {
                        try
                        {
                            if (sr.Peek() >= 0)
                            {
                                UseFileHistory2[i] = sr.ReadLine();
                            }
                            else
                            {
                                UseFileHistory2[i] = String.Empty;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing read blanks only that slot and the loop continues, so the
                            // method can still return 0.
                            Program.cDebugTools.OutputError(ex.Message);
                            UseFileHistory2[i] = String.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other error, including a missing first line, is logged and reported as 1.
                Program.cDebugTools.WriteLine(ex.Message);
                return (1);
            }
            return (0);
        }

        //======
        //csvファイルの書込
        public int WriteFile()
        {
            String exeFile;
            String exePath;
            String fileName;

            try
            {
                exeFile = Assembly.GetExecutingAssembly().Location;
                exePath = Path.GetDirectoryName(exeFile);
                fileName = exePath + m_FileName;

                try
                {
                    // These names are computed before the file is opened. If Path rejects either
                    // name, the method returns 1 and the existing settings file is left as it was.
                    m_UseFileName_NoExtension1 = Path.GetFileNameWithoutExtension(this.UseFileName1);
                    m_UseFileName_NoExtension2 = Path.GetFileNameWithoutExtension(this.UseFileName2);
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.WriteLine(ex.Message);
                    return (1);
                }

                // Passing false for append recreates the file each time, so it holds only what is
                // written below.
                using (StreamWriter sr = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis")))
                {
                    String buf;

                    // Written in the same five-cell order that LoadFile reads back into the
                    // properties.
                    buf = ComPortsName + "," + UseDataDirectory1 + "," + UseFileName1 + "," + UseDataDirectory2 + "," + UseFileName2;
                    try
                    {
                        sr.WriteLine(buf);
                    }
                    catch (Exception ex)
                    {
                        Program.cDebugTools.WriteLine(ex.Message);
                        return (1);
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        // Writing stops at the first null slot, so any entries after it are not
                        // saved. Null slots occur only when loading failed or the slots were never
                        // set.
                        if (this.UseFileHistory2[i] == null) break;
                        try
                        {
                            sr.WriteLine(UseFileHistory2[i]);
                        }
                        catch (Exception ex)
                        {
                            Program.cDebugTools.WriteLine(ex.Message);
                            return (1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in creating or opening the file are logged here and reported as 1.
                Program.cDebugTools.WriteLine(ex.Message);
                return (1);
            }
            return (0);
        }

        //===================
        public int NET_FreamWork35_Check()
        {
            // -- Microsoft .NET Framework v3.5がインストールされているか確認する --
            // 引数
            //   なし
            // 戻り値
            //   1：インストール済み　0：未インストール

            try
            {
                // Only the v3.5 subkey is ever passed to GetDotNetVersion, so at most one version
                // is collected.
                Collection<Version> versions = new Collection<Version>();

                // The key is null when absent, in which case the loop is skipped and the
                // not-installed prompt follows.
                RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
                if (baseKey != null)
                {
                    string[] subKeyNames = baseKey.GetSubKeyNames();
                    foreach (string subVersionName in subKeyNames)
                    {
                        if (subVersionName == "v3.5")
                        {
                            GetDotNetVersion(baseKey.OpenSubKey(subVersionName), subVersionName, versions);
                            // If GetDotNetVersion added nothing, versions[0] throws
                            // ArgumentOutOfRangeException, the catch logs it, and control reaches
                            // the prompt. A parsed 3.5 has Major 3 and returns 1.
                            if (versions[0].Major >= 1)
                            {
                                return (1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.WriteLine(ex.Message);
            }

            Program.cDebugTools.OutputError("Microsoft .NET Framework v3.5がインストールされてません。");
            try
            {
                // Both answers return 0. No returns at once, while Yes shows the download page in
                // a dialog and then falls through to the final return.
                if (System.Windows.Forms.MessageBox.Show("Microsoft .NET Framework v3.5がインストールされてません。\r\nはいを押すとダウンロードできます。\n\rいいえを押すと終了。", "メッセージ",
                                              System.Windows.Forms.MessageBoxButtons.YesNo,
                                              System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.No)
                {
                    return (0);
                }
                else
                {
                    Dialog_Web_Display dlg = new Dialog_Web_Display();
                    dlg.Init("http://go.microsoft.com/fwlink/?LinkId=120550", "NET Freamwork v3.5 ダウンロード");
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
            }
            return (0);
        }

        // -- Microsoft .NET Frameworkのバージョンをレジストリから取得する --

        // 引数
        //   parentKey：上位のレジストリキー
        //   subVersionName：対象バージョン
        //   versions：Microsoft .NET Frameworkのバージョン
        //             （バージョン情報を追加したコレクション）

        private static void GetDotNetVersion(RegistryKey parentKey, string subVersionName, Collection<Version> versions)
        {
            try
            {
                // 対象のバージョンがインストールされているか

                if (parentKey != null)
                {
                    // Convert.ToString turns a missing value into an empty string, so an absent
                    // Install value simply fails the comparison.
                    string installValue = Convert.ToString(parentKey.GetValue("Install"));
                    if (installValue == "1")
                    {
                        // Microsoft .NET Frameworkのバージョンを取得

                        string versionValue = Convert.ToString(parentKey.GetValue("Version"));
                        // Without a Version value, the key name is used minus any leading v, so
                        // v3.5 becomes 3.5.
                        if (string.IsNullOrEmpty(versionValue))
                        {
                            if (subVersionName.StartsWith("v"))
                            {
                                versionValue = subVersionName.Substring(1);
                            }
                            else
                            {
                                versionValue = subVersionName;
                            }
                        }

                        // 取得したバージョンをコレクションに追加

                        Version version = new Version(versionValue);
                        // The Version constructor throws on text it cannot parse, and the catch
                        // logs that without adding anything. Duplicates are skipped.
                        if (!versions.Contains(version))
                        {
                            versions.Add(version);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.WriteLine(ex.Message);
            }
            return;
        }

        public int Access2007_Check()
        {
            // Checks each listed Access class in turn and returns 1 for the first whose CLSID is
            // found in either registry branch. A null SubKey means that class is not registered,
            // and Access_SearchKey returns false for it.
            RegistryKey BaseKey = null;
            RegistryKey SubKey = null;

            try
            {
                //Microsoft Access 2007
                // HKEY_CLASSES_ROOT\Access.Application.12\CLSID
                // ・XP-64bit版は見つからない。
                // ・32bit版と64bit版でCTRLが異なる。
                BaseKey = Microsoft.Win32.Registry.LocalMachine;
                SubKey = BaseKey.OpenSubKey(@"SOFTWARE\Classes\Access.Application.12\CLSID");
                if (Access_SearchKey(BaseKey, SubKey, 32)) return (1);
                if (Access_SearchKey(BaseKey, SubKey, 64)) return (1);

                //Microsoft Access 2010
                BaseKey = Microsoft.Win32.Registry.LocalMachine;
                SubKey = BaseKey.OpenSubKey(@"SOFTWARE\Classes\Access.Application.14\CLSID");
                if (Access_SearchKey(BaseKey, SubKey, 32)) return (1);
                if (Access_SearchKey(BaseKey, SubKey, 64)) return (1);

                //Microsoft Access 2013
                BaseKey = Microsoft.Win32.Registry.LocalMachine;
                SubKey = BaseKey.OpenSubKey(@"SOFTWARE\Classes\Access.Application.15\CLSID");
                if (Access_SearchKey(BaseKey, SubKey, 32)) return (1);
                if (Access_SearchKey(BaseKey, SubKey, 64)) return (1);
            }
            catch (Exception ex)
            {
                Program.cDebugTools.WriteLine(ex.Message);
            }

            // Reached when no class matched or a registry error occurred. The result is 0 whether
            // or not the user chooses to download.
            Program.cDebugTools.OutputError("Microsoft Access 2007 runtimeがインストールされてません。");

            if (System.Windows.Forms.MessageBox.Show("Microsoft Access 2007 runtimeがインストールされてません。\r\nはいを押すとダウンロードできます。\n\rいいえを押すと終了。", "メッセージ",
                                          System.Windows.Forms.MessageBoxButtons.YesNo,
                                          System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
            {
                Dialog_Web_Display dlg = new Dialog_Web_Display();
                dlg.Init("http://www.microsoft.com/ja-jp/download/details.aspx?id=4438", "Acces 2007 runtime ダウンロード");
                dlg.ShowDialog();
            }

            return (0);
        }
        /// <summary>
        /// Reads the default value of the given CLSID key, which holds a class ID string. It then
        /// checks for a key of that name under Classes\CLSID when osbit is 32, and under the
        /// WOW6432Node branch for any other osbit.
        /// </summary>
        private bool Access_SearchKey(RegistryKey BaseKey, RegistryKey Key, int osbit)
        {
            String subkey;
            RegistryKey subKey;

            //Version Name
            if (Key != null)
            {
                try
                {
                    // The cast throws if the default value is not a string, and the catch then
                    // logs it and false is returned.
                    subkey = (string)Key.GetValue("");
                    if(osbit == 32)
                    {
                        subKey = BaseKey.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + subkey);
                    }
                    else
                    {
                        subKey = BaseKey.OpenSubKey(@"SOFTWARE\WOW6432Node\Classes\CLSID\" + subkey);
                    }
                    // Only the key's existence matters; its contents are not inspected.
                    if (subKey != null)
                    {
                        return (true);
                    }
                }
                catch (Exception ex)
                {
                    Program.cDebugTools.WriteLine(ex.Message);
                }
            }
            return (false);
        }

        /// <summary>
        /// Opens the file through the ACE OLE DB provider, loads every row of the named table into
        /// a DataTable, and converts one cell to int. Indexes are zero-based, so row 0 and cell 2
        /// read the third column of the first row.
        /// </summary>
        public int AccessTableRead(string _file_name_str, string _search_str, int _row_no, int _cell_no)
        {
            // Accessオブジェクト定義
            DataTable dt = new DataTable();

            int total = 0;

            try
            {
                // Accessに接続
                using (OleDbConnection Con = new OleDbConnection())
                {
                    // DataAdapter.Fill opens and closes a closed connection itself, so no explicit
                    // Open call is needed.
                    Con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _file_name_str + ";";

                    //Accessコマンド取得
                    using (OleDbCommand Cmd = new OleDbCommand())
                    {
                        //Dataテーブルと接続するための入れ物
                        using (OleDbDataAdapter DataAda = new OleDbDataAdapter())
                        {
                            // データベースに要求するテーブルに設定する
                            Cmd.Connection = Con;

                            // 要求するテーブル
                            Cmd.CommandText = "SELECT * FROM " + _search_str;

                            // 【SelectCommand】 プロパティオブジェクトに検索したテーブルを
                            // 設定する
                            DataAda.SelectCommand = Cmd;

                            try
                            {
                                // Dataテーブル格納
                                DataAda.Fill(dt);

                                // An out-of-range index, a DBNull cell or non-numeric text throws
                                // here, is caught below, and leads to the -1 return.
                                total = Convert.ToInt32(dt.Rows[_row_no].ItemArray[_cell_no]);
                                return (total);
                            }
                            catch (Exception ex)
                            {
                                Program.cDebugTools.WriteLine(ex.Message);
                            }
                        }
                    }
                }
            }
            finally
            {
                // オブジェクトの破棄
                if (dt != null)
                {
                    // Runs on every exit, including the return above, after the int has already
                    // been extracted. Exceptions raised before the inner try are not caught in
                    // this method and reach the caller after this cleanup.
                    dt.Dispose();
                    dt = null;
                }
            }
            return (-1);
        }

        /// <summary>
        /// Follows the same query path as AccessTableRead but returns the cell as text.
        /// Convert.ToString gives an empty string for a DBNull cell, so an empty result can mean
        /// either an empty cell or a failure.
        /// </summary>
        public string AccessTableRead2(string _file_name_str, string _search_str, int _row_no, int _cell_no)
        {
            // Accessオブジェクト定義
            DataTable dt = new DataTable();

            string total;

            try
            {
                // Accessに接続
                using (OleDbConnection Con = new OleDbConnection())
                {
                    Con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _file_name_str + ";";

                    //Accessコマンド取得
                    using (OleDbCommand Cmd = new OleDbCommand())
                    {
                        //Dataテーブルと接続するための入れ物
                        using (OleDbDataAdapter DataAda = new OleDbDataAdapter())
                        {
                            // データベースに要求するテーブルに設定する
                            Cmd.Connection = Con;

                            // 要求するテーブル
                            Cmd.CommandText = "SELECT * FROM " + _search_str;

                            // 【SelectCommand】 プロパティオブジェクトに検索したテーブルを
                            // 設定する
                            DataAda.SelectCommand = Cmd;

                            try
                            {
                                // Dataテーブル格納
                                DataAda.Fill(dt);

                                // Convert.ToString accepts any cell type, so only index errors or
                                // a failing query reach the catch here.
                                total = Convert.ToString(dt.Rows[_row_no].ItemArray[_cell_no]);
                                return (total);
                            }
                            catch (Exception ex)
                            {
                                Program.cDebugTools.WriteLine(ex.Message);
                            }
                        }
                    }
                }
            }
            finally
            {
                // オブジェクトの破棄
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            return (String.Empty);
        }
    }
}
