/*
 * Edits the meter connection held in GlobalSettings. Load copies the stored interface, resource
 * and baud rate into the controls. OK writes them back and closes with DialogResult.OK, while
 * Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    /// <summary>
    /// Meter link: interface, VISA resource and baud rate
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which enables or disables the baud
            // box. The cast assumes the enum order matches the item order RS232, USB.
            comboBox1.SelectedIndex = (int)GlobalSettings.Comm_Type;
            textBox1.Text = GlobalSettings.Comm_Port;
            comboBox2.Text = GlobalSettings.Comm_Baud;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The baud rate is for RS232 only
            comboBox2.Enabled = (comboBox1.SelectedIndex == (int)GlobalSettings.Comm_TypeOption.RS232);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GlobalSettings.Comm_Type = (GlobalSettings.Comm_TypeOption)comboBox1.SelectedIndex;
            GlobalSettings.Comm_Port = textBox1.Text.Trim();
            GlobalSettings.Comm_Baud = comboBox2.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
