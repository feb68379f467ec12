using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace RFIO.Tests
{
    /// <summary>
    /// Runs WinForms code on an STA thread of its own, as a program's Main does, and answers the modal
    /// dialogs and message boxes that the code opens on that thread.
    /// </summary>
    public static class Ui
    {
        // Mono's WinForms serves MDI windows only on the first thread that used it: every test body
        // runs on this one STA thread.
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> s_Bodies =
            new System.Collections.Concurrent.BlockingCollection<Action>();
        private static Thread s_Thread;

        public static void Run(Action body, int timeoutMs = 180000)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            lock (s_Bodies)
            {
                if (s_Thread == null)
                {
                    s_Thread = new Thread(() => { foreach (Action b in s_Bodies.GetConsumingEnumerable()) b(); });
                    s_Thread.SetApartmentState(ApartmentState.STA);
                    s_Thread.IsBackground = true;
                    s_Thread.Start();
                }
            }
            s_Bodies.Add(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            if (!done.WaitOne(timeoutMs))
            {
                throw new TimeoutException("UI thread still running after " + timeoutMs + " ms");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Pumps the UI thread's messages until the condition holds; false after the timeout.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// While the returned object is not disposed, every modal form that opens on this thread is
        /// handed to answer (on this thread, from a timer that the modal loop keeps running). answer
        /// returns true once it has dealt with the form. Message boxes are recorded in Messages as
        /// "caption: text", whatever answer does.
        /// </summary>
        public static Answerer Answer(Func<Form, bool> answer)
        {
            return new Answerer(answer);
        }

        public sealed class Answerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 100 };
            private readonly HashSet<Form> m_Done = new HashSet<Form>();
            private readonly HashSet<Form> m_Seen = new HashSet<Form>();
            public readonly List<string> Messages = new List<string>();

            internal Answerer(Func<Form, bool> answer)
            {
                m_Timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || m_Done.Contains(form))
                        {
                            continue;
                        }
                        string text = MessageText(form);
                        if (text != null && m_Seen.Add(form))
                        {
                            Messages.Add(form.Text + ": " + text);
                        }
                        if (answer(form))
                        {
                            m_Done.Add(form);
                        }
                    }
                };
                m_Timer.Start();
            }

            public void Dispose()
            {
                m_Timer.Dispose();
            }
        }

        /// <summary>The text of a message box, or null when the form is no message box.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        /// <summary>A control found by name anywhere under the parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
