using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace EmailValidatorTests
{
    /// <summary>
    /// Runs a test on a UI thread of its own, with fresh settings storage, and answers the modal
    /// dialogs that the forms open: message boxes are read and closed, other dialogs get the
    /// actions queued for them.
    /// </summary>
    internal sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> _dialogActions = new Queue<Action<Form>>();
        private bool _answering;
        private int _read;

        /// <summary>
        /// The one UI thread of all tests: the forms' synchronization context stays bound to it.
        /// </summary>
        private static readonly BlockingCollection<Action> Tests = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var tests = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action test in tests.GetConsumingEnumerable())
                {
                    test();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tests;
        }

        public static void Run(Action<Ui> test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Tests.Add(() =>
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
                        Path.Combine(Path.GetTempPath(), "EmailValidatorTests.config." + Guid.NewGuid().ToString("N")));
                    var ui = new Ui();
                    using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) => ui.AnswerDialogs();
                        timer.Start();
                        try
                        {
                            test(ui);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            form.Dispose();
                        }
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Queues what to do with the next dialog that is shown.
        /// </summary>
        public void OnDialog(Action<Form> action)
        {
            _dialogActions.Enqueue(action);
        }

        /// <summary>
        /// Pumps messages until the condition holds.
        /// </summary>
        public void WaitFor(Func<bool> condition, int timeoutMilliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                {
                    throw new TimeoutException("Still waiting; messages: " + string.Join(" | ", Messages));
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps messages until the next message box not yet read has been shown, and returns its text.
        /// </summary>
        public string NextMessage()
        {
            WaitFor(() => Messages.Count > _read);
            return Messages[_read++];
        }

        /// <summary>
        /// A control or component of a form, by its field name.
        /// </summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks a button as a user would: its tab page is brought to the front first.
        /// </summary>
        public static void Click(object form, string button)
        {
            var control = Field<Button>(form, button);
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                var page = parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            control.PerformClick();
        }

        /// <summary>
        /// A new file with these lines.
        /// </summary>
        public static string TempFile(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        public static string[] Items(object form, string listBox)
        {
            return Field<ListBox>(form, listBox).Items.Cast<string>().ToArray();
        }

        private void AnswerDialogs()
        {
            if (_answering)
            {
                return;
            }
            _answering = true;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (form.Modal && _dialogActions.Count > 0)
                {
                    _dialogActions.Dequeue()(form);
                }
            }
            _answering = false;
        }
    }
}
