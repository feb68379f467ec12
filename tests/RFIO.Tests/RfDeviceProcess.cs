/*
 * Runs RfDevice.exe under mono in a new temporary folder and merges its standard output and error
 * into one locked buffer. The constructor waits until that buffer contains " ready ", so a
 * constructed instance is one that has already announced itself. Command writes console lines to
 * the process. Dispose sends "quit", waits up to 5 s, kills the process if it is still running,
 * and then deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace RFIO.Tests
{
    /// <summary>
    /// The device stand-in (stubs/RfDevice) started in a temporary folder of its own, with its port
    /// link (COM7) and Win32_PnPEntity.txt there; stopped and removed at Dispose.
    /// </summary>
    public sealed class RfDeviceProcess : IDisposable
    {
        public readonly string Folder;
        public readonly string PortPath;
        private readonly Process m_Process;
        private readonly StringBuilder m_Output = new StringBuilder();

        public RfDeviceProcess(params string[] options)
        {
            // Format "N" gives 32 hex digits with no hyphens, so each instance gets a folder, and
            // a COM7 entry, of its own.
            Folder = Path.Combine(Path.GetTempPath(), "rfdevice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // The process runs with Folder as its working directory and is passed "--port COM7",
            // so PortPath is where that relative name lands.
            PortPath = Path.Combine(Folder, "COM7");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RfDevice.exe");
            // The options are joined with spaces and are not quoted, so an option containing a
            // space arrives as two arguments.
            m_Process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port COM7 " + string.Join(" ", options))
            {
                UseShellExecute = false,
                WorkingDirectory = Folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // The handlers run on other threads and lock the same buffer that Output reads. At end
            // of stream e.Data is null, which adds an empty line.
            m_Process.OutputDataReceived += (s, e) => { lock (m_Output) m_Output.AppendLine(e.Data); };
            m_Process.ErrorDataReceived += (s, e) => { lock (m_Output) m_Output.AppendLine(e.Data); };
            m_Process.BeginOutputReadLine();
            m_Process.BeginErrorReadLine();
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 50 ms. After 20 s, or once the process has exited, it throws with
            // everything printed so far.
            while (!Output.Contains(" ready "))
            {
                if (sw.ElapsedMilliseconds > 20000 || m_Process.HasExited)
                {
                    throw new InvalidOperationException("device stand-in did not start:\n" + Output);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>Everything the stand-in printed so far.</summary>
        public string Output
        {
            get { lock (m_Output) return m_Output.ToString(); }
        }

        /// <summary>One line to the stand-in's console.</summary>
        public void Command(string line)
        {
            m_Process.StandardInput.WriteLine(line);
            m_Process.StandardInput.Flush();
        }

        public void Dispose()
        {
            try
            {
                // Any failure here is swallowed, for example writing "quit" to a process that has
                // already exited.
                Command("quit");
                if (!m_Process.WaitForExit(5000))
                {
                    m_Process.Kill();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // The delete is recursive, and a failure such as a file still held open is
                // ignored.
                Directory.Delete(Folder, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
