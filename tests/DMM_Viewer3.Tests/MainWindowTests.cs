/*
 * Opens the main window and calls its clock timer handler directly, without waiting for the timer.
 * It then checks that the status bar shows today's date, the disconnected status and a page count
 * of 0, and that no message box appeared.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DMM_Viewer3.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithClockAndDisconnectedStatus()
        {
            Ui.Run(() =>
            {
                Form1 form = App.Open();
                form.Call("timer1_Tick", null, EventArgs.Empty);

                Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), form.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
                Assert.Equal("DisConnect", form.Get<ToolStripStatusLabel>("toolStripStatusLabel3").Text);
                Assert.Equal("0", form.Get<ToolStripLabel>("toolStripLabel3").Text);
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }
    }
}
