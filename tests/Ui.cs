using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MRCATALOGWS.Tests
{
    /// <summary>Runs test code on one UI thread with a message loop, and answers the dialogs that code opens.</summary>
    public static class Ui
    {
        private static Control s_marshal;

        private static Control Marshal()
        {
            if (s_marshal != null) return s_marshal;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                s_marshal = new Control();
                s_marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return s_marshal;
        }

        public static void Run(Action action)
        {
            Marshal().Invoke(action);
        }

        /// <summary>
        /// Runs the action on the UI thread; each modal dialog it opens is closed with the next answer.
        /// Returns the captions of the dialogs answered, in order.
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            List<string> captions = new List<string>();
            Run(() =>
            {
                HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
                    if (dialog == null) return;
                    before.Add(dialog);
                    captions.Add(dialog.Text);
                    dialog.DialogResult = captions.Count <= answers.Length ? answers[captions.Count - 1] : DialogResult.Cancel;
                };
                timer.Start();
                try { action(); }
                finally { timer.Stop(); timer.Dispose(); }
            });
            return captions;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
