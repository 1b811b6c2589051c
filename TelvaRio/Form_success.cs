/*
 * Modeless progress window for the batch conversion: FrmMain drives the bar and the two labels
 * and enables OK when the output file is written.
 */
using System;
using System.Windows.Forms;

namespace TelvaRio
{
    public partial class Form_success : Form
    {
        public Form_success()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
