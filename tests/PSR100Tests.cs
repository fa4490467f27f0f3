/*
 * Drives the main window end to end over socat pty pairs and loopback UDP. ProgramFixture runs
 * PSR100 on its own STA thread; each test marshals onto that thread with Invoke, plays the rotor
 * by writing lines and reading the commands it gets, and plays the S.A.T. box with datagrams.
 * Tests run in declaration order and inherit the port and settings the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Portable_Sat_Rotor.Properties;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Portable_Sat_Rotor.Tests
{
    // The main window as Program starts it, on a socat pty pair: the program opens one end, the test plays the rotor at the other.
    public class ProgramFixture : IDisposable
    {
        /// <summary>
        /// One folder per process keeps the pty links of concurrent runs apart.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "psr100-tests-" + Process.GetCurrentProcess().Id);
        public readonly SerialPort Rotor1, Rotor2;
        public PSR100 Form;
        private readonly List<Process> socats = new List<Process>();

        public ProgramFixture()
        {
            Directory.CreateDirectory(Dir);
            Rotor1 = PtyPair("com1", "rotor1");
            Rotor2 = PtyPair("com2", "rotor2");
            // Set before PSR100 is built, so the program opens com1 at start.
            Settings.Default["strComPort"] = Path.Combine(Dir, "com1");

            ManualResetEvent shown = new ManualResetEvent(false);
            // A separate STA thread runs the form's message loop while the test thread waits;
            // being a background thread, it doesn't keep the process alive.
            Thread ui = new Thread(() =>
            {
                Form = new PSR100();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            shown.WaitOne(20000);
        }

        /// <summary>
        /// Waits up to 5 s for socat to create both links, then opens the rotor's end. The 200 ms
        /// ReadTimeout makes ReadLine throw TimeoutException instead of blocking, which Expect
        /// relies on to recheck its deadline.
        /// </summary>
        private SerialPort PtyPair(string programEnd, string rotorEnd)
        {
            string a = Path.Combine(Dir, programEnd), b = Path.Combine(Dir, rotorEnd);
            socats.Add(Process.Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", a, b)));
            PSR100Tests.WaitFor(() => File.Exists(a) && File.Exists(b), 5000);
            SerialPort rotor = new SerialPort(b, 115200) { ReadTimeout = 200 };
            rotor.Open();
            return rotor;
        }

        public void Dispose()
        {
            foreach (Process socat in socats)
                socat.Kill();
        }
    }

    public class DeclarationOrderer : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            // A method's metadata token rises with its place in the class, so the cases run top to
            // bottom.
            return testCases.OrderBy(t => ((IReflectionMethodInfo)t.TestMethod.Method).MethodInfo.MetadataToken);
        }
    }

    // The jobs build on each other's state (the port in use, the angles shown), so they run in the order written.
    [TestCaseOrderer("Portable_Sat_Rotor.Tests.DeclarationOrderer", "Tests")]
    public class PSR100Tests : IClassFixture<ProgramFixture>
    {
        private readonly ProgramFixture fixture;
        private readonly PSR100 form;
        private const int UDPport = 12000;

        public PSR100Tests(ProgramFixture fixture)
        {
            this.fixture = fixture;
            form = fixture.Form;
        }

        /// <summary>
        /// Polls every 20 ms; on timeout it returns false rather than failing, so callers assert
        /// the result or check again themselves.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        private T OnUi<T>(Func<T> f)
        {
            // Invoke runs f on the UI thread and blocks until it returns.
            return (T)form.Invoke(f);
        }

        private void OnUi(Action a)
        {
            form.Invoke(a);
        }

        private T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private object Private(string name)
        {
            return typeof(PSR100).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Walks the menu by item names, from the main strip down the drop-downs, and clicks the
        /// last. BeginInvoke returns at once, so the test thread stays free while a dialog the
        /// click opens runs; the IAsyncResult lets a caller wait.
        /// </summary>
        private IAsyncResult ClickMenu(params string[] path)
        {
            return form.BeginInvoke((Action)(() =>
            {
                ToolStripMenuItem item = (ToolStripMenuItem)form.MainMenuStrip.Items[path[0]];
                foreach (string name in path.Skip(1))
                    item = (ToolStripMenuItem)item.DropDownItems[name];
                item.PerformClick();
            }));
        }

        // Windows activates the main window again when a dialog closes; Mono does not, so the test does.
        private void MainWindowActivated()
        {
            // Calls the protected OnActivated on the UI thread, raising Activated as if the window
            // had regained focus.
            form.BeginInvoke((Action)(() => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty })));
        }

        private T OpenDialog<T>() where T : Form
        {
            T dialog = null;
            // Polls Application.OpenForms on the UI thread for up to 5 s for the first open form
            // of type T.
            WaitFor(() => (dialog = OnUi(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null, 5000);
            Assert.NotNull(dialog);
            return dialog;
        }

        /// <summary>
        /// Reads until a line equals command exactly or ms run out; each ReadLine waits at most 200
        /// ms, so the deadline is rechecked that often. Unmatched lines go into the failure
        /// message.
        /// </summary>
        private static void Expect(SerialPort rotor, string command, int ms = 5000)
        {
            List<string> got = new List<string>();
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                try
                {
                    string line = rotor.ReadLine();
                    if (line == command) return;
                    got.Add(line);
                }
                catch (TimeoutException) { }
            }
            Assert.Fail("The rotor did not get " + command + "; it got: " + string.Join(" | ", got));
        }

        private void Shows(string expected)
        {
            // For example AZ123EL45FL1VN1.05WS-61DV2.0 is expected as "123 45 1 1.05 -61 2.0\r",
            // the last field keeping the \r that RotorSends puts before the line break.
            Func<string> shown = () => string.Join(" ", Private("AzAngle"), Private("ElAngle"), form.flippedText, form.FirmwareVersion, form.WiFiStrength, form.DongleVersion);
            WaitFor(() => shown() == expected, 5000);
            Assert.Equal(expected, shown());
        }

        private void RotorSends(SerialPort rotor, string line)
        {
            rotor.Write(line + "\r\n");
        }

        private void SatBoxSends(string datagram)
        {
            using (UdpClient sat = new UdpClient())
                sat.Send(Encoding.ASCII.GetBytes(datagram), datagram.Length, "127.0.0.1", UDPport);
        }

        [Fact]
        public void Start_ShowsTheWindow_WakesTheRotor_AndBindsBothUdpPorts()
        {
            Assert.True(OnUi(() => form.Visible));
            Assert.Equal("PSR-100 Portable Satellite Rotor", OnUi(() => form.Text));
            // The rotor is expected to be woken within 2 s of start.
            Expect(fixture.Rotor1, "C1", 2000);
            Assert.True((bool)Settings.Default["AllowUDP"] && (bool)Settings.Default["UDPEnabled"]);
        }

        [Fact]
        public void RotorReadOut_ShowsEachField_SkipsATruncatedLine_DongleUnknownWithoutDV_AndZerosWithoutData()
        {
            RotorSends(fixture.Rotor1, "AZ123EL45FL1VN1.05WS-61DV2.0");
            Shows("123 45 1 1.05 -61 2.0\r");

            // This cut-short line must change nothing; the next check expects the following full
            // line's values.
            RotorSends(fixture.Rotor1, "AZ12");

            RotorSends(fixture.Rotor1, "AZ7EL5FL0VN1.06WS-70");
            Shows("7 5 0 1.06 -70 ??");

            // With no more lines sent, the display is expected to fall back to zeros and ?? within
            // 5 s.
            Shows("0 0 0 ?? ?? ??");
        }

        [Fact]
        public void Wakeup_ButtonSendsC1_AndTimer2SendsC1WhileNoAngleDataComes()
        {
            RotorSends(fixture.Rotor1, "AZ10EL20FL0VN1.05WS-61DV2.0");
            Shows("10 20 0 1.05 -61 2.0\r");
            fixture.Rotor1.DiscardInBuffer();
            OnUi(() => Control<Button>(form, "btnSendC1").PerformClick());
            Expect(fixture.Rotor1, "C1", 1000);

            // Without angle data, the timer is expected to send C1 again on its own within 6 s.
            fixture.Rotor1.DiscardInBuffer();
            Expect(fixture.Rotor1, "C1", 6000);
        }

        [Fact]
        public void ManualMove_ChecksTheTarget_AndExecuteSendsItZeroPadded_WithThePresentAngleForAnEmptyBox()
        {
            TextBox az = Control<TextBox>(form, "tbTargetAz");
            Button execute = Control<Button>(form, "btnExecute");
            Button sendC1 = Control<Button>(form, "btnSendC1");
            RotorSends(fixture.Rotor1, "AZ123EL45FL0VN1.05WS-61DV2.0");
            Shows("123 45 0 1.05 -61 2.0\r");

            // Focusing elsewhere first makes the box take focus afresh, and it is expected to fill
            // with the present azimuth, 123.
            OnUi(() => sendC1.Focus() && az.Focus());
            Assert.Equal("123", OnUi(() => az.Text));
            // Moving focus away validates the box: 400 must disable Execute and set an error,
            // while 45 below clears both.
            OnUi(() => { az.Text = "400"; return sendC1.Focus(); });
            Assert.True(WaitFor(() => !OnUi(() => execute.Enabled), 2000));
            Assert.NotEqual("", OnUi(() => ((ErrorProvider)Private("errorProvider1")).GetError(az)));

            OnUi(() => { az.Text = "45"; return sendC1.Focus(); });
            Assert.True(WaitFor(() => OnUi(() => execute.Enabled), 2000));
            Assert.Equal("", OnUi(() => ((ErrorProvider)Private("errorProvider1")).GetError(az)));
            // Sent again because the shown angles fall back to zero when no data comes.
            RotorSends(fixture.Rotor1, "AZ123EL45FL0VN1.05WS-61DV2.0");
            Shows("123 45 0 1.05 -61 2.0\r");
            // Azimuth goes out zero-padded with one decimal, 45 as AZ045.0, and elevation as the
            // present 45.
            OnUi(() => execute.PerformClick());
            Expect(fixture.Rotor1, "AZ045.0 EL045.0");
        }

        [Fact]
        public void SatBox_MovesStopsAndQueriesTheRotor_SkipsNonXml_AndClampsTheTarget()
        {
            using (UdpClient replies = new UdpClient())
            {
                // ReuseAddress takes effect only if set before Bind; it lets this socket share the
                // reply port, UDPport + 1, with another socket allowing reuse.
                replies.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                replies.Client.Bind(new IPEndPoint(IPAddress.Loopback, UDPport + 1));
                replies.Client.ReceiveTimeout = 5000;
                IPEndPoint from = null;

                SatBoxSends("<PST><AZIMUTH>100</AZIMUTH><ELEVATION>20</ELEVATION></PST>");
                Expect(fixture.Rotor1, "AZ100.0 EL20.0");
                SatBoxSends("<PST><STOP>1</STOP></PST>");
                Expect(fixture.Rotor1, "STOP");

                RotorSends(fixture.Rotor1, "AZ11EL22FL0VN1.05WS-61DV2.0");
                Shows("11 22 0 1.05 -61 2.0\r");
                // A query outside <PST> must be ignored: had it been answered while the angles
                // were 11 and 22, the first reply read below would be AZ:11, not AZ:33.
                SatBoxSends("AZ? EL?");
                Thread.Sleep(300);
                RotorSends(fixture.Rotor1, "AZ33EL44FL0VN1.05WS-61DV2.0");
                Shows("33 44 0 1.05 -61 2.0\r");
                SatBoxSends("<PST>AZ? EL?</PST>");
                Assert.Equal("AZ:33", Encoding.ASCII.GetString(replies.Receive(ref from)).Trim());
                Assert.Equal("EL:44", Encoding.ASCII.GetString(replies.Receive(ref from)).Trim());

                // Targets above 360 and 90 are clamped to those limits.
                SatBoxSends("<PST><AZIMUTH>400</AZIMUTH><ELEVATION>95</ELEVATION></PST>");
                Expect(fixture.Rotor1, "AZ360.0 EL90.0");
            }
        }

        [Fact]
        public void SettingsDialog_RefusesAnEmptyPort_SavesTheChoice_AndTheMainWindowReopensTheNewPort()
        {
            ClickMenu("settingsToolStripMenuItem");
            formSettings dialog = OpenDialog<formSettings>();
            ComboBox port = Control<ComboBox>(dialog, "cbComPort");
            Button ok = Control<Button>(dialog, "btnOK");

            OnUi(() => { port.Text = ""; ok.PerformClick(); });
            Assert.True(OnUi(() => dialog.Visible));

            string com2 = Path.Combine(fixture.Dir, "com2");
            OnUi(() => { port.Text = com2; ok.PerformClick(); });
            Assert.True(WaitFor(() => !OnUi(() => dialog.Visible), 2000));
            // On activation the program is expected to reopen the port and wake the rotor on the
            // second pty pair.
            MainWindowActivated();
            Expect(fixture.Rotor2, "C1");
            Assert.Equal(com2, Settings.Default["strComPort"]);
        }

        [Fact]
        public void CalibrateDialog_PutsTheRotorInCalibrationMode_ShowsItsAnswers_AndWakesItOnClose()
        {
            System.Windows.Forms.Timer timer2 = (System.Windows.Forms.Timer)Private("timer2");
            ClickMenu("calibrateToolStripMenuItem");
            formCalibrate dialog = OpenDialog<formCalibrate>();
            // The program is on com2 since the settings test, so Rotor2 gets the calibration
            // commands.
            Expect(fixture.Rotor2, "C2");
            Assert.False(OnUi(() => timer2.Enabled));

            OnUi(() => Control<Button>(dialog, "btnSet0").PerformClick());
            Expect(fixture.Rotor2, "CAL0");
            // These answers reach the labels through the angleVolts and storedValue settings,
            // copied every 250 ms; each label gets 3 s.
            RotorSends(fixture.Rotor2, "ELvolts 1.23");
            RotorSends(fixture.Rotor2, "Stored 0 Deg at 1.23V");
            Assert.True(WaitFor(() => OnUi(() => Control<Label>(dialog, "lblAngleVolts").Text) == "ELvolts 1.23", 3000));
            Assert.True(WaitFor(() => OnUi(() => Control<Label>(dialog, "lblStoredValue").Text) == "Stored 0 Deg at 1.23V", 3000));

            OnUi(() => dialog.Close());
            Expect(fixture.Rotor2, "C1", 1000);
            Assert.True(OnUi(() => timer2.Enabled));
        }

        [Fact]
        public void AboutBox_ShowsTheProductBesideTheMainWindow()
        {
            ClickMenu("aboutToolStripMenuItem");
            AboutBox1 about = OpenDialog<AboutBox1>();
            Assert.Equal("About PSR-100 Portable Satellite Rotor", OnUi(() => about.Text));
            Assert.Equal("Version 1.0.0.0", OnUi(() => Control<Label>(about, "labelVersion").Text));
            // Expected 20 pixels right of and above the main window's corner.
            Assert.Equal(OnUi(() => new Point(form.Location.X + 20, form.Location.Y - 20)), OnUi(() => about.Location));
            OnUi(() => Control<Button>(about, "okButton").PerformClick());
            Assert.False(OnUi(() => about.Visible));
        }

        [Fact]
        public void SerialPortError_ShowsErrorBoxWithoutRetry_AndTheProgramGoesOn()
        {
            ClickMenu("settingsToolStripMenuItem");
            formSettings settings = OpenDialog<formSettings>();
            // A path with no pty behind it makes opening the port fail.
            OnUi(() => { Control<ComboBox>(settings, "cbComPort").Text = Path.Combine(fixture.Dir, "none"); Control<Button>(settings, "btnOK").PerformClick(); });
            MainWindowActivated();

            ErrorBox error = OpenDialog<ErrorBox>();
            Assert.StartsWith("Serial Port Fatal Exception -> ", OnUi(() => error.ErrorMessage));
            Assert.EndsWith("Please choose a different ComPort.", OnUi(() => error.ErrorMessage));
            Assert.False(OnUi(() => Control<Button>(error, "btn_Retry").Visible));
            OnUi(() => Control<Button>(error, "btn_OK").PerformClick());

            ClickMenu("settingsToolStripMenuItem");
            settings = OpenDialog<formSettings>();
            OnUi(() => { Control<ComboBox>(settings, "cbComPort").Text = Path.Combine(fixture.Dir, "com1"); Control<Button>(settings, "btnOK").PerformClick(); });
            MainWindowActivated();
            Expect(fixture.Rotor1, "C1");
        }

        [Fact]
        public void Exit_SendsC0_ClosesThePort_AndSavesTheWindowsPlace()
        {
            OnUi(() => form.Location = new Point(250, 180));
            // EndInvoke waits until the queued click has run, so the exit is done before the
            // checks.
            form.EndInvoke(ClickMenu("fileToolStripMenuItem", "exitToolStripMenuItem"));
            Expect(fixture.Rotor1, "C0");
            Assert.False(form.com.IsOpen);
            Assert.Equal(250, Settings.Default["StartLocationX"]);
            Assert.Equal(180, Settings.Default["StartLocationY"]);
        }
    }
}
