/*
 * About window: names the program and closes on OK.
 */
using System;
using System.Windows.Forms;

namespace TelvaRio
{
    public partial class Form_about : Form
    {
        public Form_about()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
