using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rFactorParcer.Tests
{
    // Reaches the forms' private handlers and fields as the program does, and answers
    // the modal windows they open as a user would.
    public abstract class Ui : IDisposable
    {
        protected Ui()
        {
            // Program.Main runs the program in this culture.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        protected static string Log(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", name);
        }

        protected static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        protected static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        protected static T Get<T>(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                t = t.BaseType;
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        protected static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        // What a grid shows, row by row.
        protected static string[][] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.Value.ToString()).ToArray()).ToArray();
        }

        // Runs the action; each modal window it opens gets the next answer.
        protected static void Answering(Action action, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var answered = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                var unexpected = new List<string>();
                timer.Tick += delegate
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (modal == null || !answered.Add(modal))
                        return;
                    if (queue.Count > 0)
                    {
                        // Answered after the tick, so that a window the answer opens gets its turn.
                        Action<Form> answer = queue.Dequeue();
                        modal.BeginInvoke((Action)(() => answer(modal)));
                    }
                    else
                    {
                        // A window that no answer was meant for: note it and close it.
                        unexpected.Add(modal.GetType().Name + " " + modal.Text);
                        modal.Close();
                    }
                };
                timer.Start();
                action();
                Assert.Empty(unexpected);
            }
            Assert.Empty(queue);
        }

        // A message box: keeps its text and closes it.
        protected static Action<Form> Message(List<string> shown)
        {
            return f => { shown.Add(Get<string>(f, "msgbox_text")); f.Close(); };
        }

        // A file dialog: types the name and presses Open or Save.
        protected static Action<Form> FileName(Func<FileDialog> dialog, string path)
        {
            return f =>
            {
                Get<ComboBox>(dialog(), "fileNameComboBox").Text = path;
                Get<Button>(dialog(), "openSaveButton").PerformClick();
            };
        }

        // A dialog of the program: fills it and presses OK.
        protected static Action<Form> Ok<T>(Action<T> fill) where T : Form
        {
            return f => { fill((T)f); f.AcceptButton.PerformClick(); };
        }
    }
}
