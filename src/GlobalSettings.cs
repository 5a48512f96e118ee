using System;
using NationalInstruments.Visa;
using Ivi.Visa;

namespace DMM_Viewer3
{
    /// <summary>
    /// Settings shared by the forms: the meter link, the connected meter and the log folder.
    /// </summary>
    public static class GlobalSettings
    {
        public enum Comm_TypeOption
        {
            RS232,
            USB
        }

        public static Comm_TypeOption Comm_Type = Comm_TypeOption.USB;
        public static string Comm_Port = "";            // VISA resource string
        public static string Comm_Baud = "9600";        // RS232 baud rate
        public static string VisaTimeOut = "5000";      // VISA timeout (ms)

        public static string IDN = null;                // Reply of *IDN?
        public static string[] IDN_Split = null;        // IDN fields: maker, model, serial, firmware
        public static int MachineID = 0;                // Model number (Form1.M_8351 ...)
        public static bool ConnectFlag = false;

        public const string SW_VER = "3.0";
        public const string SW_DATE = "2026/08/01";

        public static string SaveLogPath = null;        // Folder of the log folders

        //------------------------------------------------------------
        // One exchange with the meter, opened and closed as SCPI_Communications does.
        // Returns the reply of a query ("?"), else null.
        //------------------------------------------------------------
        public static string Exchange(string command)
        {
            using (var rm = new ResourceManager())
            using (var session = (MessageBasedSession)rm.Open(Comm_Port))
            {
                if (Comm_Type == Comm_TypeOption.RS232 && session is ISerialSession SerialIO)
                {
                    SerialIO.BaudRate = int.Parse(Comm_Baud);
                }
                session.TimeoutMilliseconds = int.Parse(VisaTimeOut);
                session.RawIO.Write(command + "\n");
                if (!command.Contains("?"))
                {
                    return null;
                }
                return session.RawIO.ReadString().Replace("\r", "").Replace("\n", "");
            }
        }
    }
}
