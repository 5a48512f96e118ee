/*
 * Lets the user choose the log folder. The box starts from GlobalSettings.SaveLogPath, the browse
 * button fills it from a folder dialog, and OK stores it in the application settings and saves
 * them.
 */
using System;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    /// <summary>
    /// Log path: the folder where the log folders go
    /// </summary>
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            textBox1.Text = GlobalSettings.SaveLogPath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = textBox1.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The path is written to Properties.Settings, not GlobalSettings, and Save keeps it
            // for later runs.
            Properties.Settings.Default.SaveLogPath = textBox1.Text;
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
