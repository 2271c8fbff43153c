/*
 * Sets up each test and lets it reach into the application's forms. NewFolder makes a fresh
 * working folder, fills a database from the shipped SQL script, clears the shared queues and
 * starts a timer. On each tick the timer records and answers an open message box or hands one
 * modal form to the Dialog callback, so calls that block on a modal window can return. Get, Call,
 * Rows, Select and Click reach private fields and handlers by name, and WaitFor pumps messages
 * while a background download runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SygicMaps.Tests
{
    /// <summary>
    /// Test helper: a working folder with a fresh copy of the shipped database, the forms'
    /// controls by name, and a timer that answers message boxes and drives modal windows.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Text of every message box seen since NewFolder, in order.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Replies for the next message boxes, in order; an empty queue answers OK.
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// A one-shot callback for the next modal form other than MainPage; cleared once used.
        /// </summary>
        public static Action<Form> Dialog;
        static System.Windows.Forms.Timer timer;

        public static string NewFolder()
        {
            // With a Windows Forms context in place, background worker events are posted back to
            // this thread and run while WaitFor pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string dir = Path.Combine(Path.GetTempPath(), "sygic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Database"));
            // The working folder changes before the shipped script is run, and the tests then
            // expect maps under this folder.
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SygicTA.sql"));
            Environment.CurrentDirectory = dir;
            using (var conn = new SQLiteConnection(MainPage.mydatabase))
            {
                conn.Open();
                new SQLiteCommand(sql, conn).ExecuteNonQuery();
            }
            Messages.Clear();
            Answers.Clear();
            Dialog = null;
            // Replacing any earlier timer keeps a single timer answering, every 50 ms.
            timer?.Dispose();
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += Answer;
            timer.Start();
            return dir;
        }

        /// <summary>
        /// A Windows Forms timer ticks on this thread even inside a modal loop, so it can answer a
        /// box that is blocking a Click call. It handles at most one form per tick.
        /// </summary>
        static void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The message box's text is read from its private msgbox_text field.
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Setting DialogResult closes the box with that answer.
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    return;
                }
                if (Dialog != null && form.Modal && form.Visible && !(form is MainPage))
                {
                    // Dialog is cleared before the call is queued, so a form gets the callback
                    // once; BeginInvoke runs it after this tick, inside the form's modal loop.
                    Action<Form> dialog = Dialog;
                    Dialog = null;
                    form.BeginInvoke((MethodInvoker)(() => dialog(form)));
                    return;
                }
            }
        }

        public static object Query(string sql)
        {
            using (var conn = new SQLiteConnection(MainPage.mydatabase))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        public static T Get<T>(object form, string name)
        {
            // A wrong name makes GetField return null, so the call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public static string[] Rows(Form form)
        {
            return Get<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public static void Select(Form form, string country)
        {
            ListView list = Get<ListView>(form, "listView1");
            list.SelectedItems.Clear();
            // First throws when the country isn't listed.
            list.Items.Cast<ListViewItem>().First(i => i.Text == country).Selected = true;
        }

        public static void Click(Form form, string name)
        {
            object control = Get<object>(form, name);
            // Menu items and buttons are clicked; any other control fails the Button cast.
            if (control is ToolStripItem item)
            {
                item.PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        /// <summary>Pumps the message loop until done holds, for at most the given seconds.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                // DoEvents runs timer ticks and the worker's posted events on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked once more, so the result shows the state at the end of the wait.
            return done();
        }
    }
}
