using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DALNETOR.Tests
{
    /// <summary>
    /// Runs every test body on one thread, which is the program's UI thread for the whole run, and
    /// pumps its messages while a test waits.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly List<Timer> Answers = new List<Timer>();

        static Ui()
        {
            // The program expects its folder with a separator at the end; the runner's domain has none.
            Program.m_DMexePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            // A fresh copy of the stand-ins' machine for this run, with short tasks.
            Machine = Path.Combine(Path.GetTempPath(), "dalnetor-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Program.m_DMexePath + "machine", Path.Combine(Machine, "machine"));
            File.WriteAllText(Path.Combine(Machine, "machine.xml"), File.ReadAllText(Program.m_DMexePath + "machine.xml").Replace("<TaskSeconds>8</TaskSeconds>", "<TaskSeconds>2</TaskSeconds>"));
            Environment.SetEnvironmentVariable("EFB_MACHINE", Path.Combine(Machine, "machine.xml"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Machine, "Desktop"));
            Thread thread = new Thread(() =>
            {
                foreach (Action action in Queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>The folder of this run's machine.xml; its drives are under machine/.</summary>
        public static readonly string Machine;

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            Queue.Add(() =>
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
                    foreach (Timer timer in Answers)
                    {
                        timer.Dispose();
                    }
                    Answers.Clear();
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Until the test body ends, hands every window of type T that shows (modal ones included)
        /// to the handler, once.
        /// </summary>
        public static void Answer<T>(Action<T> handler) where T : Form
        {
            List<Form> answered = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (form is T && form.Visible && !answered.Contains(form))
                    {
                        answered.Add(form);
                        handler((T)form);
                    }
                }
            };
            Answers.Add(timer);
            timer.Start();
        }

        /// <summary>The main window's split container; starts the program through its splash the first time.</summary>
        public static SplitContainer MainWindow()
        {
            if (DALNETOR.Main.mainUI == null)
            {
                Program.WriteConfigIni("Start", "UIStates", "");
                new LoadMain().Show();
                WaitFor(() => DALNETOR.Main.mainUI != null && DALNETOR.Main.mainUI.Visible);
            }
            DALNETOR.Main.mainUI.Show();
            return Find<SplitContainer>(DALNETOR.Main.mainUI, "panlControl");
        }

        /// <summary>The control of that name on the window.</summary>
        public static TControl Find<TControl>(Control parent, string name) where TControl : Control
        {
            return (TControl)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, double seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
