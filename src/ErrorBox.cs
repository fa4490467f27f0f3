/*
 * Shows an error message; OK closes with DialogResult.OK, while Retry sets the public retry flag
 * and then closes, so the flag stays false otherwise.
 */
using System;
using System.Windows.Forms;

namespace Portable_Sat_Rotor
{
    public partial class ErrorBox : Form
    {
        public bool retry = false;

        public ErrorBox()
        {
            InitializeComponent();
        }

        public string ErrorMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        private void btn_Retry_Click(object sender, EventArgs e)
        {
            retry = true;
            Close();
        }
    }
}
