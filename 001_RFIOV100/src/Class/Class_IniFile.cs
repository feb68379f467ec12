/*
 * Loads equipment definitions from an INI file through the Win32 GetPrivateProfileString call and
 * answers lookups against them. Init must run first. In each section it reads a list key, treats
 * that key's comma-separated items as further keys, and turns each item's comma-separated value
 * into a C_RFIO_BASE record in the controller, terminal or extension list, plus title records from
 * the SERIESE section. GetType, GetType2, GetKataName, GetKataName2 and GetOption then search only
 * the controller and terminal lists, by equipment name or type number, and copy the results into
 * caller-supplied ref arguments, returning 1 or 0. Parse problems are written to the log through
 * Program.cDebugTools and do not stop loading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RFIO_V100.Class
{
    /// <summary>
    /// One instance is bound to one INI file, and Init rebuilds its public lists on every call. A
    /// lookup called before Init finds the lists null; the resulting exception is caught, logged
    /// and shown in a dialog, and 0 is returned.
    /// </summary>
    class Class_IniFile
    {
        /// <summary>
        /// Values 0 and 1 match the flag parsed from the first field of each entry line, and match
        /// the constant Init passes to DataSet for the IO-FREE and IO-FIX sections.
        /// </summary>
        public const int IO_FREE = 0;
        public const int IO_FIX = 1;

        private string m_IniFilePath;
        private string m_IniFileName;
        /// <summary>
        /// Full path used for every read, every log message and the optional delete at the end of
        /// Init.
        /// </summary>
        private string m_IniFileNameFull;

        /// <summary>
        /// Holds the DM_LIST entries from IO-FREE followed by those from IO-FIX, in file order. The
        /// lookups search it before m_TermList, so a name present in both resolves to the
        /// controller entry with kind 0.
        /// </summary>
        public List<C_RFIO_BASE> m_ContList;
        /// <summary>
        /// Holds the DT_LIST entries, IO-FREE first and then IO-FIX. It is searched only when a
        /// name is not found among the controllers, or when a kind other than 0 is requested.
        /// </summary>
        public List<C_RFIO_BASE> m_TermList;
        /// <summary>
        /// Filled by Init from the items named in EXTIO_LIST, but not searched by any lookup in
        /// this class.
        /// </summary>
        public List<C_RFIO_BASE> m_ExtIOList;

        /// <summary>
        /// Holds one title for each item of DM_TLIST in SERIESE, each value parsed as "title,type".
        /// Items whose value does not split into exactly two fields are logged and left out.
        /// </summary>
        public List<C_RFIO_BASE_TITLE> m_ContTitleList;
        public List<C_RFIO_BASE_TITLE> m_TermTitleList;

        /// <summary>
        /// One parsed entry line. Numeric fields stay 0 when their text fails to parse, because
        /// DataSet logs the problem and keeps the record instead of rejecting the line.
        /// </summary>
        public class C_RFIO_BASE
        {
            /// <summary>
            /// Taken from the line's own first field, not from the section the line was read from.
            /// </summary>
            public int          IoFreeFix               { get; set; }       /*  IO-FREE or IO-FIX   */
            /// <summary>
            /// Type number that GetKataName matches against and that GetType and GetType2 return as
            /// _Kno.
            /// </summary>
            public int          Type                    { get; set; }
            /// <summary>
            /// Key for every name-based lookup. It is compared with ==, so a match must be exact
            /// and case-sensitive, and GetIniString has already removed any spaces from the INI
            /// value.
            /// </summary>
            public string       EquipName               { get; set; }
            public int          Unit                    { get; set; }
            public int          Slot                    { get; set; }
            public string       DefaultName             { get; set; }
            /// <summary>
            /// Thirty slots filled from fields 7 through 36 of the entry line. A blank or
            /// unparsable field is stored as -1 cast to byte, which is 255.
            /// </summary>
            public byte[]       Dirction                { get; set; }
            /// <summary>
            /// Up to ten values taken from the fields after the 36th; slots with no field behind
            /// them stay 0.
            /// </summary>
            public int[]        Option                  { get; set; }

            /// <summary>
            /// Allocates the fixed-size arrays here so that DataSet and the lookups can index 0 to
            /// 29 and 0 to 9 without checking lengths.
            /// </summary>
            public C_RFIO_BASE()
            {
                Dirction    = new byte[30];
                Option      = new int[10];
            }
        }

        /// <summary>
        /// A SERIESE title entry. Type stays 0 when its number fails to parse, and the title is
        /// still stored.
        /// </summary>
        public class C_RFIO_BASE_TITLE
        {
            public string       Title                   { get; set; }

            public int          Type                    { get; set; }

        }

		/// <summary>
		/// Win32 INI reader. It copies the value of lpKeyName in section [lpAppName] into
		/// lpReturnedString, truncated to fit nSize characters including the terminator, and copies
		/// lpDefault instead when the key is absent.
		/// </summary>
		[DllImport("Kernel32.dll")]
        public static extern uint GetPrivateProfileString([MarshalAs(UnmanagedType.LPStr)]string lpAppName,
																[MarshalAs(UnmanagedType.LPStr)]string lpKeyName,
																[MarshalAs(UnmanagedType.LPStr)]string lpDefault,
																[MarshalAs(UnmanagedType.LPStr)]StringBuilder lpReturnedString,
																uint nSize,
																[MarshalAs(UnmanagedType.LPStr)]string lpFileName);

		/// <summary>
		/// Only stores the location; the file is not touched until Init runs.
		/// </summary>
		public Class_IniFile(string _IniFilePath, string _IniFileName)
		{
            m_IniFilePath = _IniFilePath;
            m_IniFileName = _IniFileName;

            // Plain concatenation, so the path must already end with a separator: "conf\" plus
            // "Master.ini" gives "conf\Master.ini", while "conf" would give "confMaster.ini".
            m_IniFileNameFull = m_IniFilePath + m_IniFileName;

		}

        /// <summary>
        /// Rebuilds every list from the file and returns 1. When the file does not exist it shows a
        /// dialog and returns 0. Each section follows the same two-level pattern: a list key names
        /// item keys, and each item key's value is one comma-separated entry.
        /// </summary>
        public int Init()
        {
            // Str1 and Str2 are reused across all sections. GetIniString resets its output to
            // empty before each read, so a missing key never leaves the previous section's value
            // behind.
            string  Str1 = "";
            string  Str2 = "";

            #region SYSTEMファイルチェック処理

            // A missing file stops loading before anything is read, so the lists from any earlier
            // call keep their contents.
            if (System.IO.File.Exists(m_IniFileNameFull) == false)
            {
                try
                {
                    MessageBox.Show(  "システムファイル(Master.ini)が見つかりません。\r\n"
                                    +"アプリケーションを終了します。", "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                catch (System.Exception)
                {
                }
            }

            #endregion

            #region  IO-FREE,IO-FIXのコンポリストを取得する。

            // Clearing before replacing empties the old list objects, so any code still holding a
            // reference to them sees no entries instead of stale ones. The title list is cleared
            // here too, because an earlier Init created both lists together.
            if (m_ContList != null)     //==> IO-FIX,IO-FREEで２重呼びではないかを確認する。
            {
                m_ContList.Clear();
                m_ContTitleList.Clear();
            }
            m_ContList = new List<C_RFIO_BASE>();       //==> インスタンス
             
            ///////////////////////////////////////////////////////////////////////
            //DM-FREEコンポリスト
            GetIniString("IO-FREE", "DM_LIST", ref Str1);
            // An empty Str1 means the list key was missing or blank. GetIniString has already
            // logged that, and this section adds nothing.
            if (Str1 != "")
            {
                // Example: DM_LIST=A1,B2 yields the item keys "A1" and "B2", and each is looked up
                // in the same section.
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("IO-FREE", strArry1[i].Trim(), ref Str2);
                    // An item whose key is missing is skipped after GetIniString logs it, so the
                    // list can hold fewer entries than DM_LIST names.
                    if (Str2 != "")
                    {
                        string[] strArry2 = Str2.Split(new char[] { ',' });

                        // The stored IoFreeFix comes from the entry's own first field, whatever
                        // constant is passed here.
                        DataSet(i, strArry2, m_ContList, 0);
                    }
                }
            }

            //DM-FIXコンポリスト
            GetIniString("IO-FIX", "DM_LIST", ref Str1);
            // IO-FIX controllers are appended after the IO-FREE ones in the same m_ContList, so
            // the free entries always come first in list order.
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("IO-FIX", strArry1[i].Trim(), ref Str2);
                    if (Str2 != "")
                    {
                        string[] strArry2 = Str2.Split(new char[] { ',' });

                        DataSet(i, strArry2, m_ContList, 1);
                    }
                }
            }
            #endregion

            #region  IO-FREE,IO-FIXのターミナルリストを取得する。
            if (m_TermList != null)     //==> IO-FIX,IO-FREEで２重呼びではないかを確認する。 コンポの時に実施しているから要らないかも
            {
                m_TermList.Clear();
            }
            m_TermList = new List<C_RFIO_BASE>();       //==> インスタンス

            ///////////////////////////////////////////////////////////////////////
            //DT-FREEターミナルリスト
            GetIniString("IO-FREE", "DT_LIST", ref Str1);
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("IO-FREE", strArry1[i].Trim(), ref Str2);
                    if (Str2 != "")
                    {
                        string[] strArry2 = Str2.Split(new char[] { ',' });

                        DataSet(i, strArry2, m_TermList, 0);
                    }
                }
            }

            //DT-FIXターミナルリスト
            GetIniString("IO-FIX", "DT_LIST", ref Str1);
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("IO-FIX", strArry1[i].Trim(), ref Str2);
                    if (Str2 != "")
                    {
                        string[] strArry2 = Str2.Split(new char[] { ',' });

                        DataSet(i, strArry2, m_TermList, 1);
                    }
                }
            }
            #endregion

            #region  EXIO-FREE,IO-FIXのExtIoリストを取得する。
            if (m_ExtIOList != null)     //==> IO-FIX,IO-FREEで２重呼びではないかを確認する。
            {
                m_ExtIOList.Clear();
            }
            m_ExtIOList = new List<C_RFIO_BASE>();       //==> インスタンス

            ///////////////////////////////////////////////////////////////////////
            //EXIO-FIXコンポリスト
            GetIniString("EXTIO", "EXTIO_LIST", ref Str1);
            // EXTIO item keys are not trimmed, but GetIniString has already removed spaces and
            // tabs from the list value, so the keys arrive without padding.
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("EXTIO", strArry1[i], ref Str2);
                    if (Str2 != "")
                    {
                        string[] strArry2 = Str2.Split(new char[] { ',' });
                        this.DataSet(i, strArry2, m_ExtIOList, 1);
                    }
                }
            }
            #endregion

            #region SERIESE(DMとDTのTitle情報をIniファイルより取得
            if (m_ContTitleList != null)     //==> SERIESEで２重呼びではないかを確認する。 コンポの時に実施しているから要らないかも
            {
                m_ContTitleList.Clear();
            }
            if (m_TermTitleList != null)     //==> SERIESEで２重呼びではないかを確認する。 コンポの時に実施しているから要らないかも
            {
                m_TermTitleList.Clear();
            }
            // Fresh title lists are created even when SERIESE is absent, so after Init they are
            // empty rather than null.
            m_ContTitleList = new List<C_RFIO_BASE_TITLE>();        //==> インスタンス
            m_TermTitleList = new List<C_RFIO_BASE_TITLE>();        //==> インスタンス

            /////////////////////////////////////////////////////////////////////////////
            //DMタイトルデータ
            C_RFIO_BASE_TITLE Titles = new C_RFIO_BASE_TITLE();
            // Titles starts as a placeholder and is replaced for each accepted item, so every
            // added title is a separate object.
            GetIniString("SERIESE", "DM_TLIST", ref Str1);
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("SERIESE", strArry1[i], ref Str2);
                    // Example: the value "Series,3" splits into two fields, giving Title "Series"
                    // and Type 3. A missing key gives an empty string, which splits into one field
                    // and is logged as bad title data.
                    string[] strArry = Str2.Split(new char[] { ',' });

                    if (strArry.Length == 2)
                    {
                        Titles = new C_RFIO_BASE_TITLE();        //==> インスタンス
                        Titles.Title = strArry[0];
                        int wkInt;
                        // A non-numeric second field is logged, but the title is still added with
                        // Type 0.
                        if (Int32.TryParse(strArry[1].Trim(), out wkInt) == false)
                        {
                            Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry1[i] + "タイトルデータが異常です。");
                        }
                        else
                        {
                            Titles.Type = wkInt;
                        }
                        m_ContTitleList.Add(Titles);
                    }
                    else
                    {
                        // Missing or malformed item values end up here. Nothing is added, so the
                        // title list can be shorter than DM_TLIST.
                        Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry1[i] + "タイトルデータが異常です。");
                    }
                }
            }
            /////////////////////////////////////////////////////////////////////////////
            //DTタイトルデータ
            GetIniString("SERIESE", "DT_TLIST", ref Str1);
            // Parsed the same way as the DM titles, but into m_TermTitleList.
            if (Str1 != "")
            {
                string[] strArry1 = Str1.Split(new char[] { ',' });
                for (int i = 0; i < strArry1.Length; i++)
                {
                    GetIniString("SERIESE", strArry1[i], ref Str2);
                    string[] strArry = Str2.Split(new char[] { ',' });

                    if (strArry.Length == 2)
                    {
                        Titles = new C_RFIO_BASE_TITLE();        //==> インスタンス
                        Titles.Title = strArry[0];
                        int wkInt;
                        if (Int32.TryParse(strArry[1].Trim(), out wkInt) == false)
                        {
                            Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry1[i] + "タイトルデータが異常です。");
                        }
                        else
                        {
                            Titles.Type = wkInt;
                        }
                        m_TermTitleList.Add(Titles);
                    }
                    else
                    {
                        Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry1[i] + "タイトルデータが異常です。");
                    }
                }
            }
            /////////////////////////////////////////////////////////////////////////////
            #endregion

            #region "Iniファイル削除"
            if (m_IniFileNameFull.IndexOf("TmpMaster.ini") > 0)
            {
                // This runs only when the full name contains TmpMaster.ini after its first
                // character: IndexOf returns 0 when the name starts with it and -1 when it is
                // absent, and both cases are skipped. The file is deleted after all data is read,
                // so a second Init on this object finds it missing and returns 0. A failed delete
                // is ignored.
                try
                {
                    //２回目呼びでファイル存在NGになるので
                    //通常のMaster.iniの時には処理をしない
                    System.IO.File.Delete(m_IniFileNameFull);
                }
                catch (Exception)
                {
                }
            }
            #endregion
            // Returned even when individual keys or fields failed; those problems reach only the
            // error log.
            return 1;
        }

        /// <summary>
        /// Parses one entry's fields into a new C_RFIO_BASE and appends it to list. The record is
        /// added even when fields fail to parse, and those fields keep their defaults.
        /// </summary>
        private void DataSet(int i, string[] strArry2, List<C_RFIO_BASE> list, int IoFreeFix)
        {
            C_RFIO_BASE data = new C_RFIO_BASE();     //==> インスタンス

            //Ioのタイプ
            int wkInt;
            // An entry line has 36 comma-separated fields: fixed/free flag, type, equipment name,
            // unit count, slot count, default label, then 30 direction values. Fields missing from
            // a shorter line are read as blank.
            if (strArry2.Length < 36)
            {
                // Example: a 10-field line becomes 36 fields. Fields 7 to 10 supply four direction
                // values, and the 26 padded blanks become 255.
                string[] full = new string[36];
                for (int k = 0; k < 36; k++) full[k] = (k < strArry2.Length) ? strArry2[k] : "";
                strArry2 = full;
            }
            // After padding, index 0 always exists. Error messages identify the entry by this
            // first field.
            if (Int32.TryParse(strArry2[0].Trim(), out wkInt) == false)
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "固定データが異常です。");
            }
            else
            {
                data.IoFreeFix = wkInt;
            }
            if (Int32.TryParse(strArry2[1].Trim(), out wkInt) == false)
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "Typeデータが異常です。");
            }
            else
            {
                data.Type = wkInt;
            }
            
            //装置名1
            data.EquipName      = strArry2[2].Trim();
            // A blank name is logged but the record is kept; only an empty _TypeName passed to a
            // lookup would match it.
            if (data.EquipName == "")
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "装置型番データが異常です。");
            }

            //Unit数
            if (Int32.TryParse(strArry2[3].Trim(), out wkInt) == false)
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "Unit数データが異常です。");
            }
            else
            {
                data.Unit = wkInt;
            }

            //Slot数
            if (Int32.TryParse(strArry2[4].Trim(), out wkInt) == false)
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "Slot数データが異常です。");
            }
            else
            {
                data.Slot = wkInt;
            }

            //ラベル名
            data.DefaultName    = strArry2[5].Trim();
            if (data.DefaultName == "")
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "デフォルト名データが異常です。");
            }

            //方向(コントロールの時だけ)
            for (int j = 0; j < 30; j++)
            {
                //----------------------------------
                if (strArry2[6+j].Trim() == "")
                {
                    // A blank field means no direction for this slot and is not an error. It is
                    // stored as -1, which the byte cast turns into 255.
                    wkInt = -1;
                }
                else if (Int32.TryParse(strArry2[6+j].Trim(), out wkInt) == false)
                {
                    wkInt = -1;
                    Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "方向データ[" + j + "]データが異常です。");
                }
                data.Dirction[j] = (byte)wkInt;
            }

            //オプション リストカラムが増えているとき
            if (strArry2.Length > 36)
            {

                //オプション
                for (int j = 0; j < strArry2.Length - 36; j++)
                {
                    // Only the fields beyond the 36th are options, and at most ten are kept. A
                    // 50-field line fills Option[0] to Option[9] from fields 37 to 46 and ignores
                    // the rest.
                    if (j >= data.Option.Length) break;
                    //----------------------------------
                    if (strArry2[36 + j].Trim() == "")
                    {
                        // A blank option reads as 0, unlike a blank direction.
                        wkInt = 0;
                    }
                    else if (Int32.TryParse(strArry2[36 + j].Trim(), out wkInt) == false)
                    {
                        wkInt = -1;
                        Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル " + strArry2[0] + "方向データ[" + j + "]データが異常です。");
                    }
                    data.Option[j] = (byte)wkInt;
                }
            }
            //----------------------------------
            list.Add(data);
        }

        /*====================================================================================*/
        /*  処理概要    :  iniファイル取得                                                    */
        /*  引数        :                                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        private int GetIniString(string lpAppName, string lpKeyName, ref string DstString)
        {
            // 1024-character buffer. Longer values come back truncated by the API without any
            // error, and the truncated text is then split as usual.
            StringBuilder sb = new StringBuilder(1024);
            DstString = "";
            // The empty default makes a missing key and a key with an empty value look the same;
            // both come back as an empty string.
            GetPrivateProfileString(lpAppName, lpKeyName, "", sb, Convert.ToUInt32(sb.Capacity), m_IniFileNameFull);
            DstString = sb.ToString();
            // Logs and returns 0 in either case. The callers in Init test the string rather than
            // this return value.
            if(string.IsNullOrEmpty(DstString))
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル [" + lpAppName + "]" + lpKeyName + "の取得に失敗しました。");
                return 0;
            }
            // Every space and tab is removed, not only the outer ones, so "AB 12, X" becomes
            // "AB12,X", and names that contain spaces are stored without them.
            DstString = DstString.Replace(" ", "");
            DstString = DstString.Replace("\t", "");
            return 1;

        }


        /*====================================================================================*/
        /*  処理概要    :  iniファイル取得 int intデータ版                                    */
        /*  引数        :                                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        private int GetIniInt(string lpAppName, string lpKeyName, ref int DstInt32)
        {
            // Returns 0 without touching DstInt32 when the key is missing or its value is not an
            // integer, so the caller's preset value survives as the default. Spaces are already
            // stripped, so " 12 " parses as 12.
            string  wkStr   = "";
            int     wkValue = 0;
            if (GetIniString(lpAppName, lpKeyName, ref wkStr) == 0)
            {
                return 0;
            }
            if (Int32.TryParse(wkStr, out wkValue) == false)
            {
                Program.cDebugTools.OutputError("[" + m_IniFileNameFull + "]ファイル [" + lpAppName + "]" + lpKeyName + "の設定が不正です。数値を設定して下さい。");
                return 0;
            }
            DstInt32 = wkValue;
            return 1;
        }

        /*====================================================================================*/
        /*  処理概要    :  タイプ名からタイプを探す                                           */
        /*  引数        :                                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        public int GetType(string _TypeName,ref int _Kind, ref int _IoFix, ref int _Kno, ref int _UnitNo, ref int _SlotNo, ref string _DefName, ref int[] _IoDir)
        {
            // Returns 1 and fills every ref output from the first entry whose EquipName equals
            // _TypeName, searching the controllers before the terminals. When nothing matches it
            // returns 0 and leaves the outputs unchanged.
            int f = 0;
            string wkStr;

            try
            {
                int AnsFlg = 0;
                for (int i = 0; i < m_ContList.Count; i++)
                {
                    wkStr = m_ContList[i].EquipName;
                    if (wkStr == _TypeName)
                    {
                        //決まれば取得する。
                        _Kind = 0;
                        _IoFix = m_ContList[i].IoFreeFix;
                        _Kno = m_ContList[i].Type;
                        _UnitNo = m_ContList[i].Unit;
                        _SlotNo = m_ContList[i].Slot;
                        _DefName = m_ContList[i].DefaultName;
                        // _IoDir must hold at least 30 elements. A shorter array throws partway
                        // through the copy; the catch reports it and 0 is returned, with some
                        // outputs already overwritten.
                        for (int j = 0; j < 30; j++)
                        {
                            // Byte values widen to int, so unset slots arrive as 255, not -1.
                            _IoDir[j] = m_ContList[i].Dirction[j];
                        }
                        AnsFlg = 1;
                        f = 1;
                        break;
                    }
                }
                if (AnsFlg == 0)
                {
                    // This search runs only when no controller matched, and a match here sets
                    // _Kind to 1.
                    for (int i = 0; i < m_TermList.Count; i++)
                    {
                        wkStr = m_TermList[i].EquipName;
                        if (wkStr == _TypeName)
                        {
                            //決まれば取得する。
                            _Kind = 1;
                            _IoFix = m_TermList[i].IoFreeFix;
                            _Kno = m_TermList[i].Type;
                            _UnitNo = m_TermList[i].Unit;
                            _SlotNo = m_TermList[i].Slot;
                            _DefName = m_TermList[i].DefaultName;
                            for (int j = 0; j < 30; j++)
                            {
                                _IoDir[j] = m_TermList[i].Dirction[j];
                            }
                            AnsFlg = 1;
                            f = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return f;
        }
        /*====================================================================================*/
        /*  処理概要    :  タイプ名からタイプを探す                                           */
        /*  引数        :                                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        public int GetType2(string _TypeName, ref int _Kind, ref int _Kno)
        {
            // Uses the same search order and first-match rule as GetType, but returns only the
            // kind (0 for controller, 1 for terminal) and the type number.
            int f = 0;
            string wkStr;

            try
            {
                int AnsFlg = 0;
                for (int i = 0; i < m_ContList.Count; i++)
                {
                    wkStr = m_ContList[i].EquipName;
                    if (wkStr == _TypeName)
                    {
                        //決まれば取得する。
                        _Kind = 0;                                      //==> Contはゼロ
                        _Kno = m_ContList[i].Type;
                        AnsFlg = 1;
                        f = 1;
                        break;
                    }
                }
                if (AnsFlg == 0)
                {
                    for (int i = 0; i < m_TermList.Count; i++)
                    {
                        wkStr = m_TermList[i].EquipName;
                        if (wkStr == _TypeName)
                        {
                            //決まれば取得する。
                            _Kind = 1;                                  //==> Termは１
                            _Kno = m_TermList[i].Type;
                            AnsFlg = 1;
                            f = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return f;
        }

        /*====================================================================================*/
        /*  処理概要    :  種類と型番からタイプ名を探す                                       */
        /*  引数        :   0:Cont,1:Term                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        public int GetKataName(int _Kind,int _KataNo, ref string[] _Name, ref int _Cnt)
        {
            // Collects into _Name, in list order, every EquipName whose Type equals _KataNo, and
            // sets _Cnt to the number written. It returns 1 even when nothing matched, with _Cnt
            // set to 0.
            int                 f = 0;
            int                 wkInt;
            string              wkStr;
            try
            {
                // Only 0 selects the controllers; any other _Kind, such as 2, searches the
                // terminals.
                if (_Kind == 0)
                {
                    #region "コントローラ部"

                    _Cnt = 0;
                    for (int i = 0; i < m_ContList.Count; i++)
                    {
                        wkInt   = m_ContList[i].Type;
                        wkStr   = m_ContList[i].EquipName;
                        // _Name is allocated by the caller and must have room for every match. An
                        // overflow throws; the catch reports it and 0 is returned, with the
                        // earlier names already written.
                        if (wkInt == _KataNo)
                        {
                            //決まれば取得する。
                            _Name[_Cnt++] = wkStr;
                        }
                    }
                    f = 1;                                      //==> 正常
                    return f;                                   //==> 抜けます
                    #endregion
                }

                #region "ターミナル部"

                _Cnt = 0;
                for (int i = 0; i < m_TermList.Count; i++)
                {
                    wkInt   = m_TermList[i].Type;
                    wkStr   = m_TermList[i].EquipName;
                    if (wkInt == _KataNo)
                    {
                        //決まれば取得する。
                        _Name[_Cnt++] = wkStr;
                    }
                }
                f = 1;                                      //==> 正常
                #endregion
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return    f;
        }

        /*====================================================================================*/
        /*  処理概要    :  種類と型番からタイプ名を探す                                       */
        /*  引数        :   0:Cont,1:Term                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        public int GetKataName2(int _Kind, ref string[] _Name, ref int _Cnt)
        {
            // Copies every EquipName of the chosen kind with no type filter, so _Name must be at
            // least as long as m_ContList or m_TermList. As in GetKataName, any kind other than 0
            // means the terminals.
            int f = 0;
            string wkStr;
            try
            {
                if (_Kind == 0)
                {
                    #region "コントローラ部"

                    _Cnt = 0;
                    for (int i = 0; i < m_ContList.Count; i++)
                    {
                        wkStr = m_ContList[i].EquipName;
                        //決まれば取得する。
                        _Name[_Cnt++] = wkStr;
                    }
                    f = 1;                                      //==> 正常
                    return f;                                   //==> 抜けます
                    #endregion
                }

                #region "ターミナル部"

                _Cnt = 0;
                for (int i = 0; i < m_TermList.Count; i++)
                {
                    wkStr = m_TermList[i].EquipName;
                    //決まれば取得する。
                    _Name[_Cnt++] = wkStr;
                }
                f = 1;                                      //==> 正常
                #endregion
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return f;
        }
        /*====================================================================================*/
        /*  処理概要    :  タイプ名からオプションを取得                                       */
        /*  引数        :                                                                     */
        /*  復帰値      :                                                                     */
        /*====================================================================================*/
        public int GetOption(string _TypeName, ref int[] _Opt)
        {
            // Copies the ten Option values of the first entry named _TypeName, searching the
            // controllers before the terminals. When no name matches it returns 0 and leaves _Opt
            // untouched. _Opt needs at least ten elements.
            int f = 0;
            string wkStr;

            try
            {
                int AnsFlg = 0;
                for (int i = 0; i < m_ContList.Count; i++)
                {
                    wkStr = m_ContList[i].EquipName;
                    if (wkStr == _TypeName)
                    {
                        //決まれば取得する。
                        for (int j = 0; j < 10; j++)
                        {
                            _Opt[j] = m_ContList[i].Option[j];
                        }
                        AnsFlg = 1;
                        f = 1;
                        break;
                    }
                }
                if (AnsFlg == 0)
                {
                    for (int i = 0; i < m_TermList.Count; i++)
                    {
                        wkStr = m_TermList[i].EquipName;
                        if (wkStr == _TypeName)
                        {
                            //決まれば取得する。
                            for (int j = 0; j < 10; j++)
                            {
                                _Opt[j] = m_TermList[i].Option[j];
                            }
                            AnsFlg = 1;
                            f = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.cDebugTools.OutputError(ex.Message);
                System.Windows.Forms.MessageBox.Show("大変申し訳ありません。\n\r 例外を検知しました。正常に動作出来ない可能性があります。", "エラーメッセージ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return f;
        }
    }
}
