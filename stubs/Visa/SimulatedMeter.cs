// Stand-in for the bench multimeter behind VISA (a device: a plain stand-in, not a rebuild).
// One meter per process keeps what the set commands set and answers the queries from that state.
// Settings (environment variables):
//   DMM_RESOURCE  VISA resource the meter answers at (default ASRL1::INSTR)
//   DMM_MODEL     model number in the *IDN? reply (default 8351)
//   DMM_READINGS  text file of readings: one a line, a second column for the 2nd display,
//                 taken in turn and cycled (default readings.txt beside the program)
//   DMM_TRIGGER   file that stands for the external trigger: while "trig:sour ext" is in force,
//                 readings time out until it exists (default dmm_trigger in the temp folder)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NationalInstruments.Visa
{
    internal static class SimulatedMeter
    {
        // Power-on state
        private static readonly Dictionary<string, string> State = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "func1", "VOLT:DC" }, { "rang1:auto", "1" }, { "rate", "M" }, { "inp:imp:auto", "0" },
            { "inp:jack", "VOLT" }, { "temp:rtd:type", "PT100" }, { "func2", "NONE" }, { "rang2:auto", "1" },
            { "calc:func", "OFF" }, { "calc:mm:stat", "0" }, { "calc:rel:ref", "+0.00000E+00" },
            { "calc:hold:ref", "0.1" }, { "calc:dbm:ref", "50" }, { "calc:db:meth", "VOLT" },
            { "calc:db:ref", "+0.000000E+00" }, { "calc:lim:low", "-1.000000E+00" }, { "calc:lim:upp", "+1.000000E+00" },
            { "calc:math:mmf", "+1.000000E+00" }, { "calc:math:mbf", "+0.000000E+00" }, { "calc:math:perc", "+1.000000E+00" },
            { "filt:stat", "0" }, { "filt:type", "SIMP" }, { "filt:coun", "10" }, { "trig:sour", "IMM" },
        };
        private static bool Rel = false;
        private static int NextReading = 0;
        private static readonly double[] LastReading = { 1.0, 1.0 };

        public static string Resource => Setting("DMM_RESOURCE", "ASRL1::INSTR");

        private static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        // Handles one line of ";"-separated commands; returns a reply for each query (null: no reply)
        public static List<string> Handle(string line)
        {
            List<string> replies = new List<string>();
            foreach (string part in line.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                string command = part.StartsWith("aver:", StringComparison.OrdinalIgnoreCase) ? "filt:" + part.Substring(5) : part;
                if (command.EndsWith("?"))
                {
                    replies.Add(Query(command.TrimEnd('?').ToLowerInvariant()));
                }
                else
                {
                    int space = command.IndexOf(' ');
                    Set(space < 0 ? command.ToLowerInvariant() : command.Substring(0, space).ToLowerInvariant(),
                        space < 0 ? "" : command.Substring(space + 1).Trim());
                }
            }
            return replies;
        }

        private static string Query(string key)
        {
            string value;
            switch (key)
            {
                case "*idn":
                    return "SIMULATED,DMM" + Setting("DMM_MODEL", "8351") + ",000000,1.0";
                case "read1":
                case "val1":
                case "read2":
                case "val2":
                    return Reading(key.EndsWith("1") ? 0 : 1);
                case "rang1":
                case "rang2":
                    // In auto range the meter is in the decade range that holds the last reading
                    int n = key[4] - '1';
                    if (State["rang" + (n + 1) + ":auto"] == "1")
                    {
                        double reading = Math.Max(Math.Abs(LastReading[n]), 1E-9);
                        return Math.Pow(10.0, Math.Ceiling(Math.Log10(reading))).ToString("E6");
                    }
                    break;
                case "calc:func":
                    return (Rel ? "REL," : "") + State[key];
            }
            return State.TryGetValue(key, out value) ? value : null;
        }

        private static void Set(string key, string value)
        {
            if (key.StartsWith("conf1:") || key.StartsWith("conf2:"))
            {
                // "confN:<function> [range]": no range means auto range
                string n = key.Substring(4, 1);
                string func = key.Substring(6);
                State["func" + n] = (func == "off") ? "NONE" : func.ToUpperInvariant();
                State["rang" + n + ":auto"] = (value == "") ? "1" : "0";
                if (value != "")
                {
                    State["rang" + n] = value;
                }
                // The 1st function's configuration ends rel and the math function, all but dBm:
                // the program sends "calc:func dbm" only when dBm is not on already
                if (n == "1")
                {
                    Rel = false;
                    State["calc:func"] = (State["calc:func"] == "DBM") ? "DBM" : "OFF";
                }
            }
            else if (key == "calc:func")
            {
                // rel goes on beside a math function; "off" ends both
                string func = value.ToLowerInvariant();
                if (func == "rel")
                {
                    Rel = true;
                }
                else
                {
                    Rel = Rel && func != "off";
                    State[key] = func.ToUpperInvariant();
                }
            }
            else if (key == "trig:auto" && value == "1")
            {
                State["trig:sour"] = "IMM";
            }
            else if (!key.StartsWith("*"))
            {
                State[key] = value.ToUpperInvariant();
            }
        }

        // The next line of the readings file for the 1st display, the same line's second column for the 2nd
        private static string Reading(int display)
        {
            if (State["trig:sour"].Equals("ext", StringComparison.OrdinalIgnoreCase) &&
                !File.Exists(Setting("DMM_TRIGGER", Path.Combine(Path.GetTempPath(), "dmm_trigger"))))
            {
                return null;
            }
            string path = Setting("DMM_READINGS", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readings.txt"));
            string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
            if (display == 0)
            {
                NextReading++;
            }
            string[] columns = lines[(NextReading - 1 + lines.Length) % lines.Length].Split(',');
            string reading = columns[Math.Min(display, columns.Length - 1)].Trim();
            LastReading[display] = double.Parse(reading);
            return reading;
        }
    }
}
