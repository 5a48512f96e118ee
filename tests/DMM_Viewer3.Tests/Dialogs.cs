// Answers the modal dialogs (MessageBox, file and folder dialogs, own forms) opened by code run through Ui.Run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DMM_Viewer3.Tests
{
    public static class Dialogs
    {
        class Answer
        {
            public string Kind;           // "message", "file", "folder" or an own form's type name
            public DialogResult Result;   // the button to press
            public string Path;           // the file or folder to choose
            public Action<Form> Fill;     // the test's hands for an own form
            public override string ToString() => Kind + " " + (Path ?? Result.ToString());
        }

        static readonly object gate = new object();
        static readonly Queue<Answer> answers = new Queue<Answer>();
        static readonly List<string> errors = new List<string>();
        static Exception error;
        static readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
        static readonly TimeSpan stuckAfter = TimeSpan.FromSeconds(5);
        static Timer timer;

        // Texts of the message boxes shown during the last Ui.Run, in order.
        public static List<string> Messages { get; } = new List<string>();

        // Next MessageBox: press OK, Yes, No or Cancel. A MessageBox with no answer queued gets OK.
        public static void Expect(DialogResult button) => Add(new Answer { Kind = "message", Result = button });

        // Next Open/SaveFileDialog: enter this full path and press Open/Save (Save confirms overwriting).
        public static void ExpectFile(string path) => Add(new Answer { Kind = "file", Path = path, Result = DialogResult.OK });

        public static void ExpectFileCancel() => Add(new Answer { Kind = "file", Result = DialogResult.Cancel });

        // Next FolderBrowserDialog: press OK, after choosing this folder (none: SelectedPath stays as the code preset it).
        public static void ExpectFolder(string path = null) => Add(new Answer { Kind = "folder", Path = path, Result = DialogResult.OK });

        public static void ExpectFolderCancel() => Add(new Answer { Kind = "folder", Result = DialogResult.Cancel });

        // Next own form of this type name (e.g. "Form5"): fill gets it to fill in and click, as a user would.
        // ("file" or "folder" instead hands over Mono's dialog form itself.)
        public static void ExpectForm(string typeName, Action<Form> fill) => Add(new Answer { Kind = typeName, Fill = fill });

        // A control of a form by its Name, e.g. Dialogs.Find<TextBox>(form, "textBox1").
        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        static void Add(Answer answer) { lock (gate) answers.Enqueue(answer); }

        static void Fail(string message) { lock (gate) errors.Add(message); }

        // Called by Ui.Run on the UI thread before and after the test's action.
        internal static void Begin()
        {
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };   // a WinForms timer also ticks inside modal loops
                timer.Tick += (s, e) => Tick();
            }
            lock (gate) { Messages.Clear(); errors.Clear(); error = null; }
            answered.Clear();
            timer.Start();
        }

        internal static void End()
        {
            timer.Stop();
            lock (gate)
            {
                if (answers.Count > 0) errors.Add("dialogs expected but not shown: " + string.Join(", ", answers));
                answers.Clear();
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                if (errors.Count > 0) throw new InvalidOperationException(string.Join("; ", errors));
            }
        }

        static void Tick()
        {
            foreach (var f in answered.Keys.Where(f => f.IsDisposed || !f.Visible).ToList()) answered.Remove(f);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal) continue;
                if (!answered.TryGetValue(form, out DateTime since))
                {
                    answered[form] = DateTime.Now;
                    // Answer after this tick has returned, so that dialogs the answer opens get answered too.
                    form.BeginInvoke((Action)(() => Handle(form)));
                }
                else if (DateTime.Now - since > stuckAfter)
                {
                    Fail("dialog still open after its answer: " + form.GetType().Name + " '" + form.Text + "'");
                    answered[form] = DateTime.Now;
                    form.Close();
                }
            }
        }

        static void Handle(Form form)
        {
            try
            {
                if (form.GetType().Name == "MessageBoxForm") AnswerMessage(form);
                else AnswerDialog(form);
            }
            catch (Exception e)
            {
                // Exceptions of BeginInvoke'd code vanish in Mono: keep the first for Ui.Run to rethrow.
                lock (gate) error = error ?? e;
                if (form.Visible) form.Close();
            }
        }

        static void AnswerMessage(Form form)
        {
            // Mono's MessageBox paints its text itself: it is only in this private field.
            string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            var fileForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && Owner(f) is FileDialog);
            var result = DialogResult.OK;
            if (fileForm == null)
            {
                lock (gate)
                {
                    Messages.Add(text);
                    if (answers.Count > 0 && answers.Peek().Kind == "message") result = answers.Dequeue().Result;
                }
            }
            else if (!text.Contains("already exists"))   // else: the Save dialog's overwrite question, answered OK
            {
                Fail("file dialog refused the path: " + text);
                fileForm.BeginInvoke((Action)(() => ((Button)fileForm.CancelButton).PerformClick()));
            }
            var button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == result.ToString());
            if (button != null) { button.PerformClick(); return; }
            Fail("message box '" + text + "' has no " + result + " button");
            form.Close();
        }

        static void AnswerDialog(Form form)
        {
            var dialog = Owner(form);
            string kind = dialog is FileDialog ? "file" : dialog is FolderBrowserDialog ? "folder" : form.GetType().Name;
            Answer next = null;
            lock (gate) if (answers.Count > 0 && answers.Peek().Kind == kind) next = answers.Dequeue();

            if (next == null)
            {
                Fail("unexpected dialog: " + kind + " '" + form.Text + "'");
                if (form.CancelButton is Button cancel) cancel.PerformClick(); else form.Close();
            }
            else if (next.Fill != null) next.Fill(form);
            else if (next.Result == DialogResult.Cancel) ((Button)form.CancelButton).PerformClick();
            else
            {
                if (dialog is FileDialog)
                    // As the dialog does with a preset FileName: open the file's folder, put its name in the box.
                    typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { next.Path });
                else if (next.Path != null)
                    ((FolderBrowserDialog)dialog).SelectedPath = next.Path;
                ((Button)form.AcceptButton).PerformClick();   // Open / Save / OK
            }
        }

        // The OpenFileDialog, SaveFileDialog or FolderBrowserDialog whose form this is, else null.
        static CommonDialog Owner(Form form) =>
            form.GetType().DeclaringType == typeof(CommonDialog)
                ? (CommonDialog)form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)
                : null;
    }
}
