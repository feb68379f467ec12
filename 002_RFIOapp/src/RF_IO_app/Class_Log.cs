/*
 * Writes monitoring data to a Shift-JIS CSV file. Init reads the terminal names that set the I/O
 * columns, and LogSaveStart discards queued device records, then opens the file in append mode.
 * LogSave drains every queued I/O and AD record into rows, and LogSaveEnd closes the file. Init
 * must run before LogSaveStart so the header and the column counts match. LogSave does nothing
 * until a file is open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RF_IO_app
{
    /// <summary>
    /// 監視ログ（I/O状態・AD値をCSVファイルへ保存する）
    /// 列は 日時,種別, 制御機の端子名..., 端末機の端子名..., AD-1..AD-4
    /// </summary>
    public class Class_Log
    {
        //ログファイル　null:保存停止中
        public StreamWriter log_stream_writer = null;

        //ADデータ(48h)をログに取り込んだ回数
        public UInt32 Com48Count = 0;

        //端子名ファイルの端子名（M:制御機　S:端末機）
        private List<string> m_ContName = new List<string>();
        private List<string> m_TermName = new List<string>();

        /// <summary>
        /// 端子名ファイル(.jpn)から端子名を読み込む。読めない時は端子名なし
        /// </summary>
        public void Init(string _jpn_file_name)
        {
            m_ContName.Clear();
            m_TermName.Clear();
            try
            {
                foreach (string line in File.ReadAllLines(_jpn_file_name, Encoding.GetEncoding("shift_jis")))
                {
                    string[] list = line.Split(',');
                    // Only lines with exactly three fields count; for example "M,1,Start" adds
                    // "Start" to the controller names, and any other first field goes to the
                    // terminal list.
                    if (list.Length != 3)
                    {
                        continue;
                    }
                    if (list[0].StartsWith("M"))
                    {
                        m_ContName.Add(list[2]);
                    }
                    else
                    {
                        m_TermName.Add(list[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                // ReadAllLines fails before the loop runs, so both lists stay empty and rows carry
                // only the date, type and AD columns.
                Program.cDebugTools.OutputError(ex.Message);
            }
        }

        /// <summary>
        /// ログ保存開始　新しいファイルには見出し行を書く（既存ファイルには追記）
        /// 保存開始前に蓄積された受信データは書かない
        /// </summary>
        public void LogSaveStart(string _file_name)
        {
            byte[] io = new byte[Dx920Lib.CMain.MAX_IO_AREA_C];
            // Reads repeat until the call returns non-zero, which throws away the records queued
            // before the start. One buffer serves both outputs because the values are not used.
            while (Program.Dx920Lib.IO_Read(io, io) == 0) { }
            while (Program.Dx920Lib.AD_Read(new short[4], new byte[8]) == 0) { }

            // Only a missing or zero-length file gets a header row; a non-empty file is appended
            // as it is, so its columns must match the current names.
            bool newFile = !File.Exists(_file_name) || new FileInfo(_file_name).Length == 0;

            log_stream_writer = new StreamWriter(_file_name, true, Encoding.GetEncoding("shift_jis"));
            if (newFile)
            {
                StringBuilder sb = new StringBuilder("日時,種別");
                foreach (string name in m_ContName.Concat(m_TermName))
                {
                    sb.Append("," + name);
                }
                log_stream_writer.WriteLine(sb.ToString() + ",AD-1,AD-2,AD-3,AD-4");
            }
            log_stream_writer.Flush();
        }

        /// <summary>
        /// 受信データの保存　蓄積されたI/O状態(40h)とAD値(48h)をすべて書き出す
        /// </summary>
        public void LogSave()
        {
            if (log_stream_writer == null)
            {
                return;
            }

            byte[] contio = new byte[Dx920Lib.CMain.MAX_IO_AREA_C];
            byte[] termio = new byte[Dx920Lib.CMain.MAX_IO_AREA_C];
            // Each I/O record becomes one row. With three controller names and contio[0] = 0x05
            // the bits give ",1,0,1", and four empty AD columns follow.
            while (Program.Dx920Lib.IO_Read(contio, termio) == 0)
            {
                StringBuilder sb = new StringBuilder(Now() + ",IO");
                AppendBits(sb, contio, m_ContName.Count);
                AppendBits(sb, termio, m_TermName.Count);
                sb.Append(",,,,");
                log_stream_writer.WriteLine(sb.ToString());
            }

            short[] ad = new short[4];
            byte[] date = new byte[8];
            while (Program.Dx920Lib.AD_Read(ad, date) == 0)
            {
                StringBuilder sb = new StringBuilder(Now() + ",AD");
                // An AD row leaves one empty column for each terminal name, then writes four
                // 4-digit hex values; for example 416 gives "01A0" and -1 gives "FFFF".
                sb.Append(',', m_ContName.Count + m_TermName.Count);
                for (int i = 0; i < 4; i++)
                {
                    sb.Append("," + ad[i].ToString("X4"));
                }
                log_stream_writer.WriteLine(sb.ToString());
                Com48Count++;
            }
            // Flushing after each batch puts the rows on disk even if LogSaveEnd is never called.
            log_stream_writer.Flush();
        }

        /// <summary>
        /// ログ保存終了（保存していない時は何もしない）
        /// </summary>
        public void LogSaveEnd()
        {
            if (log_stream_writer != null)
            {
                log_stream_writer.Close();
                // Null marks logging as stopped, so LogSave returns early and a second LogSaveEnd
                // does nothing.
                log_stream_writer = null;
            }
        }

        private static string Now()
        {
            // Rows are stamped with the PC clock at write time, to the millisecond.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
        }

        //端子の状態 1:ON 0:OFF を端子数ぶん並べる
        private static void AppendBits(StringBuilder _sb, byte[] _io, int _count)
        {
            // Terminal i is bit i%8 of byte i/8, counting from the low bit; for example terminal
            // 10 is bit 2 of byte 1. The loop stops at the name count or at the end of the array,
            // whichever comes first.
            for (int i = 0; i < _count && i / 8 < _io.Length; i++)
            {
                _sb.Append(((_io[i / 8] >> (i % 8)) & 1) == 1 ? ",1" : ",0");
            }
        }
    }
}
