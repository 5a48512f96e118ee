/*
 * Checks two features outside the measurement panel. The first is the log folder picked through
 * Form5, which must survive a settings reload and a fresh Form1. The second is the Form4 command
 * console, which three menu bar clicks open only while a meter is connected.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DMM_Viewer3.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void LogPathIsChosenKeptOnCancelAndSaved()
        {
            string chosen = App.NewFolder();
            Ui.Run(() =>
            {
                Form1 form = App.Open();
                // button1 then button2 are clicked in Form5; with ExpectFolder(chosen) queued, the
                // pick ends as chosen.
                Dialogs.ExpectForm("Form5", f =>
                {
                    Dialogs.Find<Button>(f, "button1").PerformClick();
                    Dialogs.Find<Button>(f, "button2").PerformClick();
                });
                Dialogs.ExpectFolder(chosen);
                form.Get<ToolStripMenuItem>("LogPathToolStripMenuItem").PerformClick();

                Assert.Equal(chosen, GlobalSettings.SaveLogPath);
                // LogDataDirPath is the chosen folder plus \Log and the current LogDataDirCount,
                // e.g. chosen\Log3 when the count is 3.
                Assert.Equal(chosen + @"\Log" + form.Get<int>("LogDataDirCount"), form.Get<string>("LogDataDirPath"));

                // A different folder is typed and button3 clicked this time, yet SaveLogPath must
                // keep the earlier choice.
                Dialogs.ExpectForm("Form5", f =>
                {
                    Dialogs.Find<TextBox>(f, "textBox1").Text = App.NewFolder();
                    Dialogs.Find<Button>(f, "button3").PerformClick();
                });
                form.Get<ToolStripMenuItem>("LogPathToolStripMenuItem").PerformClick();
                Assert.Equal(chosen, GlobalSettings.SaveLogPath);
                form.Close();

                // After a restart
                Properties.Settings.Default.Reload();
                // A new Form1 after Reload must pick up the saved path, not the one held by the
                // closed form.
                form = new Form1();
                form.Show();
                Assert.Equal(chosen, GlobalSettings.SaveLogPath);
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }

        [Fact]
        public void ThreeClicksOnTheMenuBarOpenTheMeterConsoleWhileConnected()
        {
            string[] replies = new string[4];
            Ui.Run(() =>
            {
                Form1 form = App.Open("9042");
                GlobalSettings.VisaTimeOut = "1000";   // the unknown query times out sooner
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // These clicks come before Connect and must not open the console, since Form4 is
                // expected only after connecting.
                for (int i = 0; i < 3; i++)
                {
                    form.Call("menuStrip1_MouseClick", null, click);
                }

                form.Connect();
                Dialogs.ExpectForm("Form4", f =>
                {
                    string[] commands = { "*IDN?", "bogus:cmd?", "conf1:volt:ac", "func1?" };
                    for (int i = 0; i < commands.Length; i++)
                    {
                        Dialogs.Find<TextBox>(f, "textBox1").Text = commands[i];
                        Dialogs.Find<Button>(f, "button1").PerformClick();
                        replies[i] = Dialogs.Find<TextBox>(f, "textBox2").Text;
                    }
                    f.Close();
                });
                for (int i = 0; i < 3; i++)
                {
                    form.Call("menuStrip1_MouseClick", null, click);
                }
                form.Close();
            });
            // The unknown query and the set command both leave an empty reply, and func1? then
            // shows that conf1:volt:ac took effect.
            Assert.Equal(new[] { "SIMULATED,DMM9042,000000,1.0", "", "", "VOLT:AC" }, replies);
            // The timeout on bogus:cmd? must be the only message of the run.
            Assert.Equal(new[] { "VISA: timeout expired before the meter replied." }, Dialogs.Messages);
        }
    }
}
