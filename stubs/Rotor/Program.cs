// Stand-in for the rotor, a device: it speaks the rotor's side of the serial line on stdin/stdout, so that
// socat pty,raw,echo=0,link=/dev/ttyUSB0 EXEC:"mono Rotor.exe" makes it a serial port for the program.
// Asleep until C1; awake, it sends its angles every half second and moves them toward the target it is given.
// C2 puts it in calibration mode, where it sends its elevation sensor's voltage, and CALn keeps that voltage as n degrees.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace Rotor
{
    static class Program
    {
        static readonly object state = new object();
        static TextWriter output;
        static bool awake, calibrating;
        static double az, el, targetAz, targetEl;
        // The elevation sensor gives 0.50 V at 0° and 4.50 V at 90°; the rotor reports its elevation through two kept points.
        static double lowDeg = 0, lowVolts = 0.5, highDeg = 90, highVolts = 4.5;

        static void Main()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            output = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true, NewLine = "\r\n" };
            new Thread(ReadCommands) { IsBackground = true }.Start();
            while (true)
            {
                Thread.Sleep(500);
                lock (state)
                {
                    az += Math.Max(-5, Math.Min(5, targetAz - az));
                    el += Math.Max(-3, Math.Min(3, targetEl - el));
                    if (calibrating)
                        output.WriteLine("ELvolts {0:0.00}", Volts());
                    else if (awake)
                        output.WriteLine("AZ{0:0}EL{1:0}FL0VN1.05WS-60DV2.0", az, lowDeg + (Volts() - lowVolts) * (highDeg - lowDeg) / (highVolts - lowVolts));
                }
            }
        }

        static double Volts()
        {
            return 0.5 + el * 4 / 90;
        }

        static void ReadCommands()
        {
            TextReader input = new StreamReader(Console.OpenStandardInput());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                Match target = Regex.Match(line, @"^AZ(\d+(?:\.\d+)?) EL(\d+(?:\.\d+)?)$");
                Match cal = Regex.Match(line, @"^CAL(\d+)$");
                lock (state)
                {
                    if (line == "C0" || line == "C1")
                    {
                        awake = line == "C1";
                        calibrating = false;
                    }
                    else if (line == "C2")
                        calibrating = true;
                    else if (line == "STOP")
                    {
                        targetAz = az;
                        targetEl = el;
                    }
                    else if (target.Success)
                    {
                        targetAz = double.Parse(target.Groups[1].Value);
                        double volts = lowVolts + (double.Parse(target.Groups[2].Value) - lowDeg) * (highVolts - lowVolts) / (highDeg - lowDeg);
                        targetEl = Math.Max(0, Math.Min(90, (volts - 0.5) * 90 / 4));
                    }
                    else if (cal.Success)
                    {
                        int degrees = int.Parse(cal.Groups[1].Value);
                        if (degrees < 45)
                        {
                            lowDeg = degrees;
                            lowVolts = Volts();
                        }
                        else
                        {
                            highDeg = degrees;
                            highVolts = Volts();
                        }
                        output.WriteLine("Stored {0} Deg at {1:0.00}V", degrees, Volts());
                    }
                }
            }
        }
    }
}
