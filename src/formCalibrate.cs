/*
 * Calibrates the rotor's elevation sensor: setSerialPort and setTimer must both be called before
 * the dialog loads, as Load stops the given wakeup timer and sends C2. Every 250 ms the angleVolts
 * and storedValue settings are copied into the labels; the buttons send CAL0 or CAL90, and closing
 * sends C1 and restarts the wakeup timer.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Portable_Sat_Rotor.Properties;

namespace Portable_Sat_Rotor
{
    public partial class formCalibrate : Form
    {
        private SerialPort com;
        private Timer wakeupTimer;

        public formCalibrate()
        {
            InitializeComponent();
        }

        public void setSerialPort(SerialPort port)
        {
            com = port;
        }

        public void setTimer(Timer timer)
        {
            wakeupTimer = timer;
        }

        private void formCalibrate_Load(object sender, EventArgs e)
        {
            // Kept stopped while the dialog is open, since a C1 takes the rotor out of calibration
            // mode.
            wakeupTimer.Stop();
            if (com.IsOpen)
                com.WriteLine("C2");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblAngleVolts.Text = Settings.Default["angleVolts"].ToString();
            lblStoredValue.Text = Settings.Default["storedValue"].ToString();
        }

        private void btnSet0_Click(object sender, EventArgs e)
        {
            if (com.IsOpen)
                com.WriteLine("CAL0");
        }

        private void btnSet90_Click(object sender, EventArgs e)
        {
            if (com.IsOpen)
                com.WriteLine("CAL90");
        }

        private void formCalibrate_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            if (com.IsOpen)
                com.WriteLine("C1");
            wakeupTimer.Start();
        }
    }
}
