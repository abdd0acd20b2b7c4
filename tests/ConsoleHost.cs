using System;
using System.Threading;
using System.Windows.Forms;
using QSMConsole;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The console as the start runs it: one main form over the device stand-in, shared by the
    /// tests, and helpers to let the UI run and to answer the dialogs it opens.
    /// </summary>
    public static class ConsoleHost
    {
        public const string InstrumentId = "QSM#H100";
        private static MainForm main;

        public static MainForm Main
        {
            get
            {
                if (main == null)
                {
                    main = new MainForm(InstrumentId, InstrumentId);
                    main.Show();
                    Pump(1500);
                }
                return main;
            }
        }

        /// <summary>Runs the UI's messages and timers for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Runs <paramref name="open"/>, which opens a modal dialog, and <paramref name="answer"/>
        /// on that dialog once it shows (the dialog found as the newest open form of type T).
        /// </summary>
        public static void Answer<T>(Action open, Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                T dialog = Find<T>();
                if (dialog != null && dialog.Visible)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public static T Find<T>() where T : Form
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i] is T)
                    return (T)Application.OpenForms[i];
            return null;
        }

        /// <summary>Finds a control by name below a parent.</summary>
        public static T Control<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] as T : null;
        }
    }
}
