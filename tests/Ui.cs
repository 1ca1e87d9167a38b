using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArtNetSetting.Tests
{
    /// <summary>
    /// Form1 shown under X as Program.Main shows it; buttons are clicked on this thread, and each
    /// modal dialog that opens (Mono's MessageBox and file dialogs are forms) gets the next answer.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly Form1 Form;
        /// <summary>Texts of the dialogs answered, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly System.Threading.Timer poller;

        public Ui()
        {
            Environment.SetEnvironmentVariable("TC808_BROADCAST", "127.255.255.255:12580");
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
            poller = new System.Threading.Timer(_ => Poll(), null, 100, 100);
        }

        public T Get<T>(string field) => Field<T>(Form, field);

        public static T Field<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>The dialogs that open next get these answers, in order.</summary>
        public void Answer(params Action<Form>[] replies)
        {
            lock (answers)
                foreach (Action<Form> reply in replies)
                    answers.Enqueue(reply);
        }

        /// <summary>Clicks a button of Form1 and answers the dialogs it opens with these, in order.</summary>
        public void Click(string button, params Action<Form>[] replies)
        {
            Answer(replies);
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public static Action<Form> Press(DialogResult result) => f => f.DialogResult = result;

        /// <summary>Types a path into a file dialog and presses Open / Save.</summary>
        public static Action<Form> File(string path) => f =>
        {
            object dialog = Field<object>(f, "owner");
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        };

        void Poll()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form f in open.Where(f => f != Form && f.Visible && f.IsHandleCreated))
            {
                Action<Form> reply;
                lock (answers)
                {
                    if (!answered.Add(f))
                        continue;
                    // An unexpected dialog is cancelled, so a test fails instead of hanging.
                    reply = answers.Count > 0 ? answers.Dequeue() : (Action<Form>)(d => d.DialogResult = DialogResult.Cancel);
                }
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (Dialogs)
                    Dialogs.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.BeginInvoke(new Action(() => reply(f)));
            }
        }

        /// <summary>Keeps the UI thread alive until the condition holds or time runs out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            poller.Dispose();
            Form.Close();
            Form.Dispose();
        }
    }

    /// <summary>stubs/TC808 run as its own process, playing controllers at these loopback addresses.</summary>
    public sealed class StandIn : IDisposable
    {
        readonly Process process;
        public readonly List<string> Lines = new List<string>();

        public StandIn(params string[] addresses)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TC808.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", addresses))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
            process.BeginOutputReadLine();
            Assert.True(WaitFor("TC808 stand-in"), "the stand-in did not start");
        }

        public bool WaitFor(string text) => Ui.Until(() => { lock (Lines) return Lines.Any(l => l.Contains(text)); });

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
