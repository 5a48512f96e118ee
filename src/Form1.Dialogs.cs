/*
 * Handles the toolbar page box, opens the meter console and log-path dialogs, and disposes the
 * form. On focus, the page box saves its text in textTemp so a bad entry, or an empty box on
 * leave, can be restored. A valid page number reloads LogDataList. After the log-path dialog
 * closes, a changed saved path is copied to GlobalSettings and the paths are rebuilt.
 */
using System;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// TextBox 翻頁(Enter)
        /// </summary>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int selpage;

                if (int.TryParse(toolStripTextBox1.Text, out selpage))
                {
                    // Valid pages run from 1 to the total shown in toolStripLabel3. For example,
                    // with a total of 5, entering 0 or 6 restores the saved text.
                    if (selpage <= 0 || selpage > int.Parse(toolStripLabel3.Text))
                    {
                        toolStripTextBox1.Text = textTemp;
                    }
                    else
                    {
                        // Writing the parsed value back turns input such as "03" into "3" before
                        // the reload.
                        toolStripTextBox1.Text = selpage.ToString();
                        LoadListDataToTabPage(LogDataList);
                    }
                }
                else
                {
                    toolStripTextBox1.Text = textTemp;
                }
            }
        }

        private void toolStripTextBox1_Enter(object sender, EventArgs e)
        {
            textTemp = toolStripTextBox1.Text;
        }

        private void toolStripTextBox1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(toolStripTextBox1.Text))
            {
                toolStripTextBox1.Text = textTemp;
            }
        }

        private void menuStrip1_MouseClick(object sender, MouseEventArgs e)
        {
            if (GlobalSettings.ConnectFlag)
            {
                callform4count++;

                // The console opens only from the third click onward, while connected and with
                // neither StartFlag nor RunFlag set.
                if (callform4count > 2 && StartFlag == false && RunFlag == false)
                {
                    Form4 meterConsole = new Form4();
                    // ShowDialog blocks until the dialog closes, so Dispose runs only after the
                    // user is done with it.
                    meterConsole.ShowDialog(this);
                    meterConsole.Dispose();
                }
            }
        }

        private void LogPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form5 logPathForm = new Form5();
            logPathForm.ShowDialog(this);
            logPathForm.Dispose();

            // An empty saved path is ignored, and InitialAllPath runs only when the path actually
            // differs.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.SaveLogPath))
            {
                if (GlobalSettings.SaveLogPath != Properties.Settings.Default.SaveLogPath)
                {
                    GlobalSettings.SaveLogPath = Properties.Settings.Default.SaveLogPath;
                    InitialAllPath();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
