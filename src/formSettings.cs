/*
 * Edits the serial port, UDP port, S.A.T. box address and interface switch: the constructor loads
 * them from Settings and lists the ports present, greying the switch unless AllowUDP is set. OK
 * refuses an empty port, otherwise writes the four values back, saves and closes with
 * DialogResult.OK.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Portable_Sat_Rotor.Properties;

namespace Portable_Sat_Rotor
{
    public partial class formSettings : Form
    {
        public formSettings()
        {
            InitializeComponent();

            cbComPort.Items.AddRange(SerialPort.GetPortNames());
            cbComPort.Text = Settings.Default["strComPort"].ToString();
            // The setting must lie within the designer's 1 to 65534 range, or setting Value
            // throws.
            nudUDPport.Value = (int)Settings.Default["UDPport"];
            tbSATipAddress.Text = Settings.Default["SATipAddress"].ToString();
            cbUDPEnabled.Checked = (bool)Settings.Default["UDPEnabled"];
            cbUDPEnabled.Enabled = (bool)Settings.Default["AllowUDP"];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbComPort.Text == "")
            {
                errorProvider1.SetError(cbComPort, "Choose a serial port");
                // The dialog stays open, since only setting DialogResult closes it.
                return;
            }

            Settings.Default["strComPort"] = cbComPort.Text;
            Settings.Default["UDPport"] = (int)nudUDPport.Value;
            Settings.Default["SATipAddress"] = tbSATipAddress.Text;
            Settings.Default["UDPEnabled"] = cbUDPEnabled.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
