// Stand-in for the torque instrument on the far end of the serial cable; the real device cannot
// be had here. It reads commands (ended by CR) on standard input, answers on standard output and
// prints each command it receives on standard error.
//
//   TorqueDevice wrench <torques...>   torque wrench or tester: replies end CR LF
//   TorqueDevice meter <torques...>    Z5 torque meter: replies end CR, acknowledges with "OK"
//
// Both acknowledge a command that has no answer of its own with "OK", except that the wrench
// leaves SET, PER, RMM and an empty DMM unanswered.
//
// The torques are the ones applied to it, one per reading, in turn, in its starting units
// (ft-lbs for the wrench, n-m for the meter); a reading in other units is converted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TorqueDevice
{
    class Program
    {
        // Units command, the spelling the device answers with, and newton-metres per unit.
        static readonly Dictionary<string, string> unitNames = new Dictionary<string, string>
        {
            { "LBF", "ft-lbs" }, { "LBS", "in-lbs" }, { "NMT", "n-m" }, { "IOZ", "in-oz" }, { "CNM", "cn-m" }, { "KCM", "Kg-cm" },
        };
        static readonly Dictionary<string, double> newtonMetres = new Dictionary<string, double>
        {
            { "ft-lbs", 1.35582 }, { "in-lbs", 0.112985 }, { "n-m", 1.0 }, { "in-oz", 0.00706155 }, { "cn-m", 0.01 }, { "Kg-cm", 0.0980665 },
        };
        static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

        static bool meter;
        static double[] torques;
        static int nextTorque;
        static string startUnits, units;
        static double capacity = 150.0;               // full scale, in the starting units
        static double target = 20.0, tolerance = 10.0;  // SET,n and PER,n (meter: PEZ,tol,setpoint)
        static bool percentOn, limitsOn;              // meter: TPN/TPO and TON/TOO
        static double lowLimit = 0.0, highLimit = 0.0; // meter: SET,lo,hi
        static string keysets = "1,1,1,1", measuringMode = "DPK";
        static TimeSpan clockOffset = TimeSpan.Zero;
        static readonly List<string> memory = new List<string>();
        static Stream output;

        static int Main(string[] args)
        {
            if (args.Length < 1 || (args[0] != "wrench" && args[0] != "meter"))
            {
                Console.Error.WriteLine("usage: TorqueDevice wrench|meter <torques...>");
                return 2;
            }
            meter = args[0] == "meter";
            torques = args.Skip(1).Select(a => double.Parse(a, invariant)).ToArray();
            startUnits = units = meter ? "n-m" : "ft-lbs";
            output = Console.OpenStandardOutput();
            var input = Console.OpenStandardInput();
            var command = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (b != '\r')
                {
                    if (b != '\n')
                        command.Append((char)b);
                    continue;
                }
                string text = command.ToString();
                command.Clear();
                Console.Error.WriteLine("device got: " + text);
                if (text.Length == 0)
                    continue;
                string reply = Answer(text);
                if (reply != null)
                    Send(reply);
            }
            return 0;
        }

        static void Send(string reply)
        {
            var bytes = Encoding.ASCII.GetBytes(reply);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        static string End => meter ? "\r" : "\r\n";

        // The reply to one command, terminator included; null for none.
        static string Answer(string command)
        {
            string[] parts = command.Split(',');
            string name = parts[0];
            string ok = "OK" + End;
            // The form reads a wrench's reply to these as a reading or a memory record, so the
            // wrench takes them without a word; the meter's "OK" the form drops.
            string quiet = meter ? ok : null;
            if (unitNames.ContainsKey(name))
            {
                units = unitNames[name];
                return ok;
            }
            switch (name)
            {
                case "RFS":
                    return meter ? null : Format(capacity) + " " + units + End;
                case "MMV":
                    string reading = Reading();
                    memory.Add(reading);
                    return reading + End;
                case "DMM":
                    if (memory.Count == 0)
                        return quiet;
                    return string.Concat(memory.Select((r, i) => (i + 1).ToString("00") + (meter ? "," : " ") + r + End));
                case "RMM":
                    memory.Clear();
                    return quiet;
                case "SET":
                    if (parts.Length > 2)
                    {
                        lowLimit = Number(parts[1]);
                        highLimit = Number(parts[2]);
                    }
                    else if (parts.Length > 1)
                        target = Number(parts[1]);
                    return quiet;
                case "PER":
                    if (parts.Length > 1)
                        tolerance = Number(parts[1]);
                    return quiet;
                case "PEZ":
                    if (parts.Length > 2)
                    {
                        tolerance = Number(parts[1]);
                        target = Number(parts[2]);
                    }
                    return ok;
                case "TPN": percentOn = true; return ok;
                case "TPO": percentOn = false; return ok;
                case "TON": limitsOn = true; return ok;
                case "TOO": limitsOn = false; return ok;
                case "ENK":
                    keysets = string.Join(",", parts.Skip(1));
                    return ok;
                case "DAV":
                case "DPK":
                case "DFP":
                    measuringMode = name;
                    return ok;
                case "RTC":
                    DateTime set;
                    string format = meter ? "dd/MM/yy HH:mm:ss" : "HH:mm:ss MM/dd/yy";
                    if (parts.Length > 1 && DateTime.TryParseExact(parts[1], format, invariant, DateTimeStyles.None, out set))
                        clockOffset = set - DateTime.Now;
                    return ok;
                case "VER":
                    return (meter ? "Z5 torque meter stand-in" : "Torque wrench stand-in") + End;
                default:
                    return ok;
            }
        }

        // The next applied torque in the present units, judged against target and tolerance or
        // the limits, with the device clock's time.
        static string Reading()
        {
            double applied = torques.Length == 0 ? 0.0 : torques[nextTorque++ % torques.Length];
            double torque = applied * newtonMetres[startUnits] / newtonMetres[units];
            double low = limitsOn ? lowLimit : target * (1 - tolerance / 100);
            double high = limitsOn ? highLimit : target * (1 + tolerance / 100);
            string status = torque < low ? "Low" : torque > high ? "High" : "OK";
            DateTime now = DateTime.Now + clockOffset;
            if (!meter)
                return Format(torque) + " " + units + "," + Format(target) + "," + tolerance.ToString("00", invariant) + "%,"
                    + status + "," + now.ToString("HH:mm:ss MM/dd/yy", invariant);
            string limits = limitsOn
                ? lowLimit.ToString("0.00", invariant) + "," + highLimit.ToString("0.00", invariant)
                : tolerance.ToString("0", invariant) + "," + target.ToString("0", invariant);
            return Format(torque) + "," + units + "," + ((limitsOn || percentOn) ? "ON" : "OFF") + "," + limits + ","
                + status + "," + now.ToString("dd/MM/yy HH:mm:ss", invariant);
        }

        static string Format(double value) => value.ToString("0.0##", invariant);

        static double Number(string text) => double.Parse(text, invariant);
    }
}
