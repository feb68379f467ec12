/*
 * Both methods build a StackFrame one level up with file information, so the file name and line
 * number belong to the caller. The path is then cut down to its last segment.
 */
namespace RFIO_V100.Class
{
    public class Class_DebugTools
    {
        public void WriteLine(string mesStr)
        {
            // Frame 1 skips this method itself. File and line values are only filled when debug
            // symbols are available.
            System.Diagnostics.StackFrame stackFrame = new System.Diagnostics.StackFrame(1, true);           
            string fileNameStr = stackFrame.GetFileName();
            fileNameStr = System.IO.Path.GetFileName(fileNameStr);
            int lineNumberInt = stackFrame.GetFileLineNumber();
        }
        
        /// <summary>
        /// エラー発生箇所（呼び出し元のファイル名と行番号）を取得する
        /// </summary>
        /// <param name="Message"></param>
        public void OutputError(string Message)
        {
            System.Diagnostics.StackFrame stackFrame = new System.Diagnostics.StackFrame(1, true);

            // 行数
            string FileNameStr = stackFrame.GetFileName();
            int LineNumberInt = stackFrame.GetFileLineNumber();

            FileNameStr = System.IO.Path.GetFileName(FileNameStr);
        }
    }
}
