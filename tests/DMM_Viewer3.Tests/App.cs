// Opens Form1 as Program does and reaches its controls, fields and handlers for the tests.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DMM_Viewer3.Tests
{
    public static class App
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        // A fresh folder for the test's logs, settings and files
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "dmmtest", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        // The main window, shown with its log path in a fresh folder and no meter connected;
        // the meter is put back to DC V, auto range, medium speed, no 2nd function, math, rel or filter
        public static Form1 Open(string model = "8351")
        {
            Environment.SetEnvironmentVariable("DMM_MODEL", model);
            Environment.SetEnvironmentVariable("DMM_RESOURCE", "ASRL1::INSTR");
            Environment.SetEnvironmentVariable("DMM_READINGS", null);
            GlobalSettings.Comm_Port = "ASRL1::INSTR";
            Meter("conf1:volt:dc;conf2:off;rate m;calc:func off;filt:stat 0;trig:sour imm");
            GlobalSettings.ConnectFlag = false;
            GlobalSettings.MachineID = 0;
            GlobalSettings.VisaTimeOut = "5000";
            Properties.Settings.Default.SaveLogPath = NewFolder();
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Setting → Connect, with the resource typed into Form2
        public static void Connect(this Form1 form, string resource = "ASRL1::INSTR")
        {
            Dialogs.ExpectForm("Form2", f =>
            {
                Dialogs.Find<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                Dialogs.Find<TextBox>(f, "textBox1").Text = resource;
                Dialogs.Find<Button>(f, "button1").PerformClick();
            });
            form.Get<ToolStripMenuItem>("ConnectToolStripMenuItem").PerformClick();
        }

        public static T Get<T>(this Form1 form, string name) => (T)typeof(Form1).GetField(name, Any).GetValue(form);

        public static void Set(this Form1 form, string name, object value) => typeof(Form1).GetField(name, Any).SetValue(form, value);

        public static object Call(this Form1 form, string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(form, args);

        // Types text into a box as a user does: focus in, text, Return
        public static void Type(this Form1 form, string box, string text)
        {
            form.Call(box + "_Enter", null, EventArgs.Empty);
            object item = form.Get<object>(box);   // a Control or a ToolStripItem
            item.GetType().GetProperty("Text").SetValue(item, text);
            form.Call(box + "_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        public static void Select(this Form1 form, string combo, string text)
        {
            ComboBox box = form.Get<ComboBox>(combo);
            box.SelectedIndex = box.Items.IndexOf(text);
        }

        // Lets the program run until done() holds
        public static void Pump(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("the program did not get there in time");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        // Runs action once condition holds, from the message loop (as a user's click would)
        public static void When(Func<bool> condition, Action action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                if (condition())
                {
                    timer.Stop();
                    action();
                }
            };
            timer.Start();
        }

        // Asks the meter stand-in directly
        public static string Meter(string command) => GlobalSettings.Exchange(command);

        public static string Readings(params string[] lines)
        {
            string path = Path.Combine(NewFolder(), "readings.txt");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("DMM_READINGS", path);
            return path;
        }
    }
}
