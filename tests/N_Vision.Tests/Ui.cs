using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace N_Vision.Tests
{
    /// <summary>
    /// Drives frmMain as Program does and answers the modal dialogs that Mono draws as its own forms.
    /// </summary>
    class Ui : IDisposable
    {
        public readonly frmMain Main;
        /// <summary>Caption and text of each dialog answered, in order.</summary>
        public readonly List<string> Seen = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly Timer timer = new Timer();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly HashSet<Form> shown = new HashSet<Form>();

        public Ui()
        {
            timer.Interval = 100;
            timer.Tick += answerOpenDialog;
            timer.Start();
            Main = new frmMain();
            Main.Show();
            Pump(200);
        }

        /// <summary>Queues the answer to the next dialog that opens.</summary>
        public Ui Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        public Ui ThenClick(string button)
        {
            return Then(f => Click(f, button));
        }

        void answerOpenDialog(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f == Main || answered.Contains(f) || !f.Visible) continue;
                // answered a tick after it shows, once Mono has filled in the dialog
                if (shown.Add(f)) continue;
                answered.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : (Action<Form>)(d => Click(d, "OK"));
                f.BeginInvoke((Action)delegate
                {
                    // a dialog the test did not expect is closed, so that the test fails instead of hanging
                    try { answer(f); }
                    catch (InvalidOperationException) { f.DialogResult = DialogResult.Cancel; }
                });
                return;
            }
        }

        /// <summary>Answers Mono's file dialog with a file name.</summary>
        public static Action<Form> OpenFile(string path, string button = "Open")
        {
            return f =>
            {
                foreach (Control c in All(f)) if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                Click(f, button);
            };
        }

        public static void Click(Control parent, string text)
        {
            foreach (Control c in All(parent))
            {
                if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return; }
            }
            throw new InvalidOperationException("no button " + text + " on " + parent.Text);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control k in All(c)) yield return k;
            }
        }

        /// <summary>Reads a private field of the main window.</summary>
        public T Get<T>(string field)
        {
            return (T)Field(Main.GetType(), field).GetValue(Main);
        }

        public void Set(string field, object value)
        {
            Field(Main.GetType(), field).SetValue(Main, value);
        }

        public static FieldInfo Field(Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        }

        /// <summary>Calls a designer-wired handler or other private method of the main window.</summary>
        public object Call(string method, params object[] args)
        {
            return Main.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, args);
        }

        /// <summary>Pumps until the render a handler started has ended.</summary>
        public void WaitRender()
        {
            var worker = Get<System.ComponentModel.BackgroundWorker>("backgroundWorkerProcess");
            DateTime end = DateTime.Now.AddSeconds(30);
            do Pump(50); while (worker.IsBusy && DateTime.Now < end);
            Pump(100);
        }

        /// <summary>Pumps messages for the given time.</summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public void Dispose()
        {
            if (!Main.IsDisposed) Main.Dispose();
            timer.Stop();
            timer.Dispose();
        }
    }
}
