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
                // An exception in an event handler fails the test that caused it, instead of ending the message loop.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => s_handlerException = e.Exception;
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

        private static Exception s_handlerException;

        public static void Run(Action action)
        {
            Marshal().Invoke(action);
            Exception handlerException = s_handlerException;
            s_handlerException = null;
            if (handlerException != null) throw new InvalidOperationException("an event handler threw", handlerException);
        }

        /// <summary>
        /// Runs the action on the UI thread; each modal dialog it opens is closed with the next answer.
        /// Returns "caption|message" of each dialog answered, in order.
        /// </summary>
        public static List<string> Answer(Action action, params DialogResult[] answers)
        {
            return Handle(action, answers.Select(a => (Action<Form>)(f => f.DialogResult = a)).ToArray());
        }

        /// <summary>As Answer, but each dialog is handed to the next handler, which fills it in and closes it.</summary>
        public static List<string> Handle(Action action, params Action<Form>[] handlers)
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
                    System.Reflection.FieldInfo text = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    captions.Add(dialog.Text + "|" + (text == null ? "" : text.GetValue(dialog)));
                    // Posted, so that the tick ends and the timer can answer a dialog that the handler opens in turn.
                    Action<Form> handler = captions.Count <= handlers.Length ? handlers[captions.Count - 1] : f => f.DialogResult = DialogResult.Cancel;
                    dialog.BeginInvoke((Action)(() => handler(dialog)));
                };
                timer.Start();
                try { action(); }
                finally { timer.Stop(); timer.Dispose(); }
            });
            return captions;
        }

        /// <summary>Logs a test user in through the start program, making the user's row when it is absent.</summary>
        public static void Login(string userId, string userName)
        {
            ELBEREX.EmrSysDAL.DALUse.ExecuteSql("insert into users (user_id, user_name) values (@id, @name) on conflict do nothing",
                new Npgsql.NpgsqlParameter("id", userId), new Npgsql.NpgsqlParameter("name", userName));
            Assert.True(ELBEREX.MRCATALOGWS.Start.Program.Login(userId));
        }

        private const System.Reflection.BindingFlags Members = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.FieldInfo info = type.GetField(field, Members);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Calls a method of the object, declared by its class or a base class.</summary>
        public static void Call(object owner, string method, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.MethodInfo info = type.GetMethod(method, Members | System.Reflection.BindingFlags.DeclaredOnly);
                if (info != null) { info.Invoke(owner, args); return; }
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>What the grid paints in the check boxes of those columns: a row's cells as 1 (ticked) or 0, rows apart by "|".</summary>
        public static string Ticks(DataGridView grid, params string[] columns)
        {
            string ticks = null;
            Run(() =>
            {
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    ticks = string.Join("|", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Concat(columns.Select(c =>
                    {
                        // The inside of the box, at the middle of the cell, is white unless ticked.
                        System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[c].Index, r.Index, false);
                        int dark = 0;
                        for (int x = -4; x <= 4; x++)
                            for (int y = -4; y <= 4; y++)
                                if (shot.GetPixel(cell.X + cell.Width / 2 + x, cell.Y + cell.Height / 2 + y).GetBrightness() < 0.5) dark++;
                        return dark > 3 ? "1" : "0";
                    }))));
                }
            });
            return ticks;
        }
    }
}
