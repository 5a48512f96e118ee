using System;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    /// <summary>
    /// Meter console: sends a typed command and shows the reply of a query
    /// </summary>
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            textBox2.Clear();
            try
            {
                textBox2.Text = GlobalSettings.Exchange(textBox1.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
