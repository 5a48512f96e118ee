using System;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using NationalInstruments.Visa;
using ScottPlot;
using System.Management;

namespace DMM_Viewer3
{
    /// <summary>
    /// Application form
    /// </summary>
    public partial class Form1 : Form
    {
        //------------------------------------------------------------
        // Variable definition
        //------------------------------------------------------------
        private int callform4count = 0;     // For checking the number of times the Form4 is called
        private string OsInfo = null;        // OS name, OS version, OS service pack version ,..

        public const int M_8351 = 13;       //  MachineID of the 8351
        public const int M_8352 = 14;       //  MachineID of the 8352
        public const int M_9041 = 21;       //  MachineID of the 9041
        public const int M_9042 = 22;       //  MachineID of the 9042
        public const int M_9052 = 23;       //  MachineID of the 9052
        public const int F_DIOD = 10;       //  Function number of Diode

        private string ParaPath;            // Arameter folder Path

        private int LogDataTotalCount = 0;  // Log data count
        private int LogDataListCount = 0;   // Log data count (Instrument Panel ON)

        private string LogDataFilePath;     // Log data save file path for csv format
        private string LogDataFileName;     // Log data save file name (Excluding extension)


        private int Timer2IntervalTime = 0;     // Scan time (Timer2)
        private bool RefChangeFlag = false;     // Make it true when changing the reference value

        private int DispUpdataCount = 0;    // Display update counter

        private DateTime TrigTimeStamp;     // Measurement time

        private string[] FuncString =
        {
            "DC V", "AC V", "DC I", "AC I", "Ohms",
            "4-Wire OHM", "Fre", "Per", "Cont", "Diode",
            "Temperature", "Cap"
        };

        private string[] FilterTypeString =
        {
            "Simple", "ADV Noise","Moving Avg"
        };

        private string[] Para_ReadData_Buf =
        {
            "1",        //  0:Function 1st
            "1",        //  1:Range Auto 1st (1/0)
            "0.00000",  //  2:Range 1st
            "2",        //  3:Speed
            "0",        //  4:Input resistance index
            "0",        //  5:IN Jack
            "0",        //  6:Temperture Sensor
            "0",        //  7:Function 2nd
            "1",        //  8:Range Auto 2nd (1/0)
            "0.00000",  //  9:Range 2nd
            "0",        // 10:Math Function (rel included)
            "0",        // 11:Min/Max HOLD
            "0.00000",  // 12:REL reference
            "0",        // 13:Hold reference
            "0.00000",  // 14:dBm Ref.R
            "0",        // 15:dB method
            "0.00000",  // 16:dB reference
            "0.00000",  // 17:Lower value
            "0.00000",  // 18:Upper value
            "0.00000",  // 19:mx+b M
            "0.00000",  // 20:mx+b B
            "0.00000",  // 21:REF %
            "1",        // 22:Filter ON/OFF
            "0",        // 23:Filter Type
            "10",       // 24:Filter Count
        };

        private string[] Para_SetCmd_Buf =
        {
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
            "xxxx",
        };

        private string[] Para_SetData_Buf =
        {
            "1",            // 0:Function No.
            "False",        // 1:Range Auto True/False
            "0",            // 2:Rrange No.
            "2",            // 3:Speed No.
            "0",            // 4:Ohms Method No.
            "0",            // 5:IN Jack No.
            "0",            // 6:Temperture Sensor No.
            "0",            // 7:Function
            "True",         // 8:Range Auto True/False 2nd
            "0",            // 9:Rrange No. 2nd
            "0",            // 10:Math Function
            "True",         // 11:Min HOLD True/False
            "False",        // 12:Rel True/False
            "False",        // 13:Active rel
            "0.00000",      // 14:Rel reference
            "False",        // 15:Min HOLD True/False
            "False",        // 16:Max HOLD True/False
            "+0.00000E+00", // 17:Hold reference
            "0.00000",      // 18:Hold reference
            "50Ω",          // 19:dBm Ref.R
            "0",            // 20:dB method
            "0.00000",      // 21:REF 10%
            "0.00000",      // 22:Lower value
            "0.00000",      // 23:Upper value
            "0.00000",      // 24:Lower value
            "0.00000",      // 25:Upper value
            "0.00000",      // 26:REF 10%
            "True",         // 27:Filter ON/OFF Ture/False
            "0",            // 28:Filter Type
            "10",           // 29:Filter Count

        };

        private string[] Para_SetDataTemp_Buf =
        {
            "1",            // 0:Function No.
            "False",        // 1:Range Auto True/False
            "0",            // 2:Rrange No.
            "2",            // 3:Speed No.
            "0",            // 4:Ohms Method No.
            "0",            // 5:IN Jack No.
            "0",            // 6:Temperture Sensor No.
            "0",            // 7:Function
            "True",         // 8:Range Auto True/False 2nd
            "0",            // 9:Rrange No. 2nd
            "0",            // 10:Math Function
            "True",         // 11:Min HOLD True/False
            "False",        // 12:Rel True/False
            "False",        // 13:Active rel
            "0.00000",      // 14:Rel reference
            "False",        // 15:Min HOLD True/False
            "False",        // 16:Max HOLD True/False
            "+0.00000E+00", // 17:Hold reference
            "0.00000",      // 18:Hold reference
            "50Ω",          // 19:dBm Ref.R
            "0",            // 20:dB method
            "0.00000",      // 21:REF 10%
            "0.00000",      // 22:Lower value
            "0.00000",      // 23:Upper value
            "0.00000",      // 24:Lower value
            "0.00000",      // 25:Upper value
            "0.00000",      // 26:REF 10%
            "True",         // 27:Filter ON/OFF Ture/False
            "0",            // 28:Filter Type
            "10",           // 29:Filter Count

        };
        private string[] Meas_ReadData_Buf = new string[64]; // Read measurement value set data
        private string[] Meas_Data_Buf = new string[64];     // Measurement value
        private string[] Meas_Unit_Buf = new string[64];     // Units of measurement value

        private bool StartFlag = false;     // Measuring start flag
        private long ExecuteTime = 0;       // Execution time (sec)
        private bool RunFlag;               // Execution flag
        private long EndConditionCount = 0; // End time condition value (Time or measurement count)

        private bool GetExtTrigFlag = false;    // External trigger input flag
        private bool WaitExtTrigFlag = false;   // External trigger waiting flag

        private MessageBasedSession mbSession;  // VISA session of the running exchange
        private bool FormLoadFlag = false;      // True once Form1_Load has run
        private bool StopFlag = false;          // Ends the timer2 measuring loop
        private bool ParaSetFlag = false;       // Send Para_SetCmd_Buf
        private bool ParaReadFlag = false;      // Read the parameters

        private int Timer2IntervalTolerance = 50;   // Pause after each set command and margin of the interval (ms)
        private double Timer2ElapsedTime = 0;       // Time since the last reading (ms)

        private string LogPath;                 // Folder of the log folders
        private string LogDataDirName = "Log";  // Base name of the counted log folders
        private int LogDataDirCount = 1;        // Counter of the log folder name
        private string LogDataDirPath;          // Log folder of the run
        private int LogDataCount = 0;           // Readings in the current log file
        private int LogDataSeparateCount = 10000;   // Readings per log file
        private int LogDataFileCount = 1;       // Number of the current log file

        private double MathMinValue = 0;
        private double MathMaxValue = 0;
        private double MathAvgValue = 0;
        private double MathTotalValue = 0;
        private const double INFVlaue = 9.9E+37;    // Overload value

        private string textTemp;                // Text of a box when it got the focus

        // Log view
        private List<string> LogDataList = new List<string>();      // Data lines of the log files
        private List<string> LogDataInfoList = new List<string>();  // Header lines of the log files
        private List<string> yList1 = new List<string>();           // 1ST values of the page
        private List<string> yList2 = new List<string>();           // 2ND values of the page
        private double[] X_axis = new double[2];                    // First and last row of the page
        private double[][] Y_axis = { new double[2], new double[2] };   // Min and max of each channel
        private ScottPlot.Plottables.SignalXY[] MySignal = new ScottPlot.Plottables.SignalXY[2];
        private ScottPlot.Plottables.BarPlot MyBarPlot;
        private ScottPlot.Statistics.Histogram MyHistogram;
        private ScottPlot.Plottables.SignalXY MyHistSignal;
        private List<int> yHistoList = new List<int>();             // Count of each histogram class
        private ScottPlot.Plottables.AxisLine[] PlottableBeingDragged = new ScottPlot.Plottables.AxisLine[2];  // 0:Trend chart 1:Histogram

        private string[] Meas_ReadCmd_Buf = new string[6];
        private string[] Meas_ReadCmdDefault_Buf =
        {
            "read1?",       // 0:Value 1st
            "rang1:auto?",  // 1:Range Auto 1st (1/0)
            "rang1?",       // 2:Range 1st
            "read2?",       // 3:Value 2nd
            "rang2:auto?",  // 4:Range Auto 2nd (1/0)
            "rang2?",       // 5:Range 2nd
        };

        // Queries of the Para_ReadData_Buf slots, in slot order
        private string[] Para_ReadCmd_Buf =
        {
            "func1?",           //  0:Function 1st
            "rang1:auto?",      //  1:Range Auto 1st
            "rang1?",           //  2:Range 1st
            "rate?",            //  3:Speed
            "inp:imp:auto?",    //  4:Input resistance
            "inp:jack?",        //  5:IN Jack
            "temp:rtd:type?",   //  6:Temperture Sensor
            "func2?",           //  7:Function 2nd
            "rang2:auto?",      //  8:Range Auto 2nd
            "rang2?",           //  9:Range 2nd
            "calc:func?",       // 10:Math Function (rel included)
            "calc:mm:stat?",    // 11:Min/Max HOLD
            "calc:rel:ref?",    // 12:REL reference
            "calc:hold:ref?",   // 13:Hold reference
            "calc:dbm:ref?",    // 14:dBm Ref.R
            "calc:db:meth?",    // 15:dB method
            "calc:db:ref?",     // 16:dB reference
            "calc:lim:low?",    // 17:Lower value
            "calc:lim:upp?",    // 18:Upper value
            "calc:math:mmf?",   // 19:mx+b M
            "calc:math:mbf?",   // 20:mx+b B
            "calc:math:perc?",  // 21:REF %
            "filt:stat?",       // 22:Filter ON/OFF
            "filt:type?",       // 23:Filter Type
            "filt:coun?",       // 24:Filter Count
        };

        // Command keywords of the functions 1 to 12, as the meter also answers them
        private string[] FuncKeyString =
        {
            "volt:dc", "volt:ac", "curr:dc", "curr:ac", "res",
            "fres", "freq", "per", "cont", "diod",
            "temp", "cap"
        };

        // 2nd functions allowed with function n (row n), in FindFunc2ItemIndex's order
        private string[][] Func2NDString =
        {
            new string[] { "Off" },
            new string[] { "Off", "DC I", "AC V", "AC I" },
            new string[] { "Off", "AC I", "DC V", "DC I", "Fre" },
            new string[] { "Off", "DC V", "AC V", "AC I" },
            new string[] { "Off", "AC V", "DC V", "DC I", "Fre" },
            new string[] { "Off" },
            new string[] { "Off" },
            new string[] { "Off", "AC V", "AC I" },
            new string[] { "Off", "AC V", "AC I" },
        };

        private string[] MathFuncString =
        {
            "Off", "dB", "dBm", "Compare", "mx+b", "Invert", "Percent", "Hold"
        };

        // Math function keywords of "calc:func", in MathFuncString's order
        private string[] MathKeyString =
        {
            "off", "db", "dbm", "comp", "mxb", "inv", "ref", "hold"
        };

        // dBm reference resistances (Ω)
        private string[] dBmRString =
        {
            "50", "75", "93", "110", "124", "125", "135", "150", "250", "300", "500", "600", "800", "900", "1000", "1200", "8000"
        };

        // Hold sensitivities (%)
        private string[] HoddPercentString =
        {
            "0.01", "0.1", "1", "10"
        };

        private string[] SpeedKeyString = { "s", "m", "f" };               // Slow, medium, fast
        private string[] InJackKeyString = { "volt", "curr", "curr10" };   // Voltage, current, 10A jack
        private string[] SensorKeyString = { "pt100", "pt1000" };
        private string[] FilterKeyString = { "simp", "adv", "mov" };       // FilterTypeString's order

        public Form1()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------
        // Parameter data buffer to measurement value change
        //------------------------------------------------------------
        private int ConversionIndexToSetCmd()
        {
            int index = 0;
            string buf = null;

            ClearSetCmdBuf();

            index = 0;
            if (RelChk1.Checked || MathFuncCbox.SelectedIndex != 0)
            {
                if (FilterChk.Checked)
                {
                    // Filter is switched off before the rel or math commands are queued, and
                    // switched back on only at the end of the list, so the calculation setup is
                    // sent while averaging is off. Only MachineID values above 12 get filter
                    // commands at all.
                    if( GlobalSettings.MachineID >12)
                    {
                        // MachineID values 13 to 20 use the "aver:" command set; M_9041 (21) and
                        // above use "filt:". The same split is repeated in the filter block at the
                        // end of this method.
                        if (GlobalSettings.MachineID < M_9041)
                        {
                            Para_SetCmd_Buf[index] = "aver:stat 0";
                        }
                        else
                        {
                            Para_SetCmd_Buf[index] = "filt:stat 0";
                        }
                        index++;
                    }
                }
            }

            // Set double axis display
            if (FindFunc(FuncCbox2.Text) == 0)
            {
                Para_SetCmd_Buf[index] = "conf2:off";
                index++;
            }

            // Set input jack
            if (FindFunc(FuncCbox1.Text) == 1)
            {
                /// Resistance
                Para_SetCmd_Buf[index] = InputRCmdString(InputRCbox1.SelectedIndex);
                index++;
            }
            else if (FindFunc(FuncCbox1.Text) == 7 || FindFunc(FuncCbox1.Text) == 8)
            {
                /// Frequency and cycle
                Para_SetCmd_Buf[index] = InJackCmdString(FindFunc(FuncCbox1.Text), InputRCbox1.SelectedIndex);
                index++;
            }
            else if (FindFunc(FuncCbox1.Text) == 11)
            {
                /// For temperature measurement
                Para_SetCmd_Buf[index] = SensorCmdString(InputRCbox1.SelectedIndex);
                index++;
            }

            // Set the function 1st
            buf = FuncCmdString(FindFunc(FuncCbox1.Text));
            if (buf != null)
            {
                // Measurement function setting command
                buf = buf.Insert(4, "1");
                Para_SetCmd_Buf[index] = buf;

                // Add setting command to range value
                if (FindFunc(FuncCbox1.Text) < 9 || FindFunc(FuncCbox1.Text) > 11)
                {
                    if (RangeCbox1.SelectedIndex > 0)
                    {
                        buf = " " + RangeCmdString(FindFunc(FuncCbox1.Text), RangeCbox1.SelectedIndex, 0);
                        Para_SetCmd_Buf[index] += buf;
                    }
                }
                index++;
            }

            // Set the speed 1st
            if (FindFunc(FuncCbox1.Text) < 12)
            {
                buf = SpeedCmdString(SpeedCbox1.SelectedIndex);
                if (buf != null)
                {
                    Para_SetCmd_Buf[index] = buf;
                    index++;
                }
            }

            // Set the measurement value acquisition command due to the selection of the auxiliary function
            if (RelChk1.Checked || MathFuncCbox.SelectedIndex != 0)
            {
                // With rel or any math function active, a reading is queried and a trigger is sent
                // before the calc commands that follow.
                Para_SetCmd_Buf[index] = "val1?;*trg";
                index++;
            }

            // Configure rel function
            if (RelChk1.Checked)
            {
                // Auto rel only selects the function. Manual rel triggers once and then sends the
                // reference typed in RelText1.
                if (RelAutoChk1.Checked)
                {
                    Para_SetCmd_Buf[index] = "calc:func rel";
                    index++;
                }
                else
                {
                    Para_SetCmd_Buf[index] = "calc:func rel";
                    index++;
                    Para_SetCmd_Buf[index] = "*trg";
                    index++;
                    Para_SetCmd_Buf[index] = "calc:rel:ref " + RelText1.Text;
                    index++;
                }
            }

            // Configuring auxiliary function
            switch (MathFuncCbox.SelectedIndex)
            {
                case 1:
                    // Configure db function
                    Para_SetCmd_Buf[index] = "calc:dbm:ref " + MathdBCbox.Text;
                    index++;
                    Para_SetCmd_Buf[index] = "calc:func db";
                    index++;
                    Para_SetCmd_Buf[index] = "*trg";
                    index++;
                    // The reference value is sent only when RefChangeFlag has been set. The flag
                    // is cleared after the switch, so each change is sent once.
                    if (RefChangeFlag)
                    {
                        Para_SetCmd_Buf[index] = "calc:db:ref " + MathLoText.Text;
                        index++;
                    }
                    break;
                case 2:
                    // Configuring the dbm function
                    Para_SetCmd_Buf[index] = "calc:dbm:ref " + MathdBCbox.Text;
                    index++;
                    // Index 10 of the temp buffer holds the math function index last
                    // applied. "calc:func dbm" is sent only when the selection differs from it,
                    // while the reference resistance is always sent.
                    if (MathFuncCbox.SelectedIndex != int.Parse(Para_SetDataTemp_Buf[10]))
                    {
                        Para_SetCmd_Buf[index] = "calc:func dbm";
                        index++;
                    }
                    break;
                case 3:
                    // Configuring the limit function
                    Para_SetCmd_Buf[index] = "calc:lim:low " + MathLoText.Text;
                    index++;
                    Para_SetCmd_Buf[index] = "calc:lim:upp " + MathHiText.Text;
                    index++;
                    Para_SetCmd_Buf[index] = "calc:func comp";
                    index++;
                    break;
                case 4:
                    // Configure mx + b function
                    Para_SetCmd_Buf[index] = "calc:math:mmf " + MathLoText.Text;
                    index++;
                    Para_SetCmd_Buf[index] = "calc:math:mbf " + MathHiText.Text;
                    index++;
                    Para_SetCmd_Buf[index] = "calc:func mxb";
                    index++;
                    break;
                case 5:
                    // Configure invert
                    Para_SetCmd_Buf[index] = "calc:func inv";
                    index++;
                    break;
                case 6:
                    // Configure oercent function
                    Para_SetCmd_Buf[index] = "calc:func ref";
                    index++;
                    Para_SetCmd_Buf[index] = "*trg";
                    index++;
                    if (RefChangeFlag)
                    {
                        Para_SetCmd_Buf[index] = "calc:math:perc " + MathLoText.Text;
                        index++;
                    }
                    break;
                case 7:
                    // Configure hold function
                    Para_SetCmd_Buf[index] = "calc:func hold";
                    index++;
                    Para_SetCmd_Buf[index] = "*trg";
                    index++;
                    Para_SetCmd_Buf[index] = "calc:hold:ref " + MathdBCbox.Text;
                    index++;
                    break;
                default:
                    // Set auxiliary function off 
                    if (!RelChk1.Checked)
                    {
                        Para_SetCmd_Buf[index] = "calc:func off";
                        index++;
                    }
                    break;
            }

            // Clears RefChangeFlag for every math selection, including those that never read it.
            if (RefChangeFlag)
            {
                RefChangeFlag = false;
            }

            // Set the function 2nd
            if (FindFunc(FuncCbox2.Text) != 0)
            {
                if (FindFunc(FuncCbox2.Text) == 1)
                {
                    /// Resistance
                    Para_SetCmd_Buf[index] = InputRCmdString(InputRCbox2.SelectedIndex);
                    index++;
                }
                else if (FindFunc(FuncCbox2.Text) == 7 || FindFunc(FuncCbox2.Text) == 8)
                {
                    /// Frequency and cycle
                    Para_SetCmd_Buf[index] = InJackCmdString(FindFunc(FuncCbox2.Text), InputRCbox2.SelectedIndex);
                    index++;
                }

                // 2nd function
                buf = FuncCmdString(FindFunc(FuncCbox2.Text));
                if (buf != null)
                {
                    // Measurement function setting command
                    buf = buf.Insert(4, "2");
                    Para_SetCmd_Buf[index] = buf;

                    // Add setting command to range value
                    if (RangeCbox2.SelectedIndex > 0)
                    {
                        buf = " " + RangeCmdString(FindFunc(FuncCbox2.Text), RangeCbox2.SelectedIndex,1);
                        Para_SetCmd_Buf[index] += buf;
                    }

                    index++;
                }
            }

            // Set filter

            if( GlobalSettings.MachineID >12)
            {
                if (GlobalSettings.MachineID < M_9041)
                {
                    // Unlike the other branches, the count command does not advance index here;
                    // the shared index++ after this block counts it. The stat-off line is counted
                    // the same way.
                    if (FilterChk.Checked)
                    {
                        Para_SetCmd_Buf[index] = "aver:stat 1";
                        index++;
                        Para_SetCmd_Buf[index] = FilterTypeCmdString(FilterCbox.SelectedIndex);
                        index++;
                        Para_SetCmd_Buf[index] = "aver:coun " + FilterNumUpDown.Text;
                    }
                    else
                    {
                        Para_SetCmd_Buf[index] = "aver:stat 0";
                    }
                }
                else
                {
                    if (FilterChk.Checked)
                    {
                        Para_SetCmd_Buf[index] = "filt:stat 1";
                        index++;
                        Para_SetCmd_Buf[index] = FilterTypeCmdString(FilterCbox.SelectedIndex);
                        index++;
                        Para_SetCmd_Buf[index] = "filt:coun " + FilterNumUpDown.Text;
                    }
                    else
                    {
                        Para_SetCmd_Buf[index] = "filt:stat 0";
                    }
                }
                index++;
            }

            // Returns the number of filled slots in Para_SetCmd_Buf, which was cleared at the
            // start. The buffer has 29 slots, so a longer combination would throw
            // IndexOutOfRangeException.
            return index;
        }

        //------------------------------------------------------------
        // Exchange of parameter setting data buffer and temporary data buffer
        //------------------------------------------------------------
        private void SetDataAndTempDataExchange(int type)
        {
            int i;

            // type 1 copies temp into the setting buffer, and any other value copies the other
            // way. Both buffers have 30 entries, and the loop uses Para_SetData_Buf.Length for
            // both.
            if (type == 1)
            {
                // Temporary date buffer To Parameter setting data buffer
                for (i = 0; i < Para_SetData_Buf.Length; i++)
                {
                    Para_SetData_Buf[i] = Para_SetDataTemp_Buf[i];
                }
            }
            else
            {
                // Parameter setting data buffer To Temporary date buffer
                for (i = 0; i < Para_SetData_Buf.Length; i++)
                {
                    Para_SetDataTemp_Buf[i] = Para_SetData_Buf[i];
                }
            }
        }

        //------------------------------------------------------------
        // Convert string data to index data
        //------------------------------------------------------------
        private void ChangeDataToIndex(int type)
        {
            // type 0 converts the strings read from the instrument into combo box indexes, and any
            // other type captures the current controls. Para_ReadData_Buf has 25 entries laid out
            // differently from the 30-entry setting buffer, so slots map across by number rather
            // than by position.
            if (type == 0)
            {
                /// Load to index
                Para_SetData_Buf[0] = FindFunc(Para_ReadData_Buf[0]).ToString();

                // A read flag of 1 means auto range, stored as range index 0. Otherwise the range
                // string is looked up for the function just converted into slot 0.
                if (int.Parse(Para_ReadData_Buf[1]) == 1)
                {
                    Para_SetData_Buf[1] = "1";
                    Para_SetData_Buf[2] = "0";
                }
                else
                {
                    Para_SetData_Buf[1] = "0";
                    Para_SetData_Buf[2] = FindRange(int.Parse(Para_SetData_Buf[0]), Para_ReadData_Buf[2]).ToString();
                }

                Para_SetData_Buf[3] = FindSpeed(int.Parse(Para_SetData_Buf[0]), Para_ReadData_Buf[3]).ToString();

                Para_SetData_Buf[4] = Para_ReadData_Buf[4];

                Para_SetData_Buf[5] = FindInJack(Para_ReadData_Buf[5]).ToString();

                Para_SetData_Buf[6] = FindSensorType(Para_ReadData_Buf[6]).ToString();

                Para_SetData_Buf[7] = FindFunc(Para_ReadData_Buf[7]).ToString();

                Para_SetData_Buf[8] = Para_ReadData_Buf[8];
                // When no second function is set (FindFunc returns 0), the second range is forced
                // to auto.
                if (FindFunc(Para_ReadData_Buf[7]) == 0)
                {
                    Para_SetData_Buf[8] = "1";
                }

                Para_SetData_Buf[9] = FindRange(int.Parse(Para_SetData_Buf[7]), Para_ReadData_Buf[9]).ToString();

                Para_SetData_Buf[10] = FindMathFunc(Para_ReadData_Buf[10]).ToString();

                Para_SetData_Buf[11] = Para_ReadData_Buf[11];
                Para_SetData_Buf[12] = "False";
                Para_SetData_Buf[13] = "False";    // rel Active
                Para_SetData_Buf[14] = Para_ReadData_Buf[12];   //rel reference
                Para_SetData_Buf[15] = "False";
                Para_SetData_Buf[16] = "False";
                Para_SetData_Buf[17] = "+0.00000E+00";
                // Math indexes of 10 or more returned by FindMathFunc mean rel is
                // combined with a math function. Rel is flagged and 10 is subtracted. For example,
                // 13 becomes rel plus math index 3.
                if (FindMathFunc(Para_ReadData_Buf[10]) >= 10)
                {
                    Para_SetData_Buf[12] = "True";
                    Para_SetData_Buf[10] = (FindMathFunc(Para_ReadData_Buf[10]) - 10).ToString();
                }

                Para_SetData_Buf[18] = FindHoldRef(Para_ReadData_Buf[13]).ToString();
                Para_SetData_Buf[19] = FinddBmRefR(Para_ReadData_Buf[14]).ToString();
                Para_SetData_Buf[20] = FinddBMethod(Para_ReadData_Buf[15]).ToString();

                Para_SetData_Buf[21] = Para_ReadData_Buf[16];
                Para_SetData_Buf[22] = Para_ReadData_Buf[17];

                Para_SetData_Buf[23] = Para_ReadData_Buf[18];

                Para_SetData_Buf[24] = Para_ReadData_Buf[19];
                Para_SetData_Buf[25] = Para_ReadData_Buf[20];

                Para_SetData_Buf[26] = Para_ReadData_Buf[21];   // REF 10%

                Para_SetData_Buf[27] = "False";
                // Read slot 22 holds the filter on/off flag; only the value 1 counts as
                // on. int.Parse throws on text that is not an integer.
                if (int.Parse(Para_ReadData_Buf[22]) == 1)
                {
                    Para_SetData_Buf[27] = "True";               //Filter ON/OFF
                }

                Para_SetData_Buf[28] = FindFilterType(Para_ReadData_Buf[23]).ToString(); //Filter Type
                // Parsing and reformatting normalises the count, for example "010" to "10".
                Para_SetData_Buf[29] = int.Parse(Para_ReadData_Buf[24]).ToString();          //Filter Count

            }
            else
            {
                /// Index to save

                Para_SetData_Buf[0] = (FuncCbox1.SelectedIndex + 1).ToString();

                if (RangeCbox1.SelectedIndex == 0)
                {
                    Para_SetData_Buf[1] = "1";
                }
                else
                {
                    Para_SetData_Buf[1] = "0";
                }

                Para_SetData_Buf[2] = RangeCbox1.SelectedIndex.ToString();
                Para_SetData_Buf[3] = SpeedCbox1.SelectedIndex.ToString();
                Para_SetData_Buf[4] = Para_ReadData_Buf[4];
                Para_SetData_Buf[5] = FindInJack(Para_ReadData_Buf[5]).ToString();
                Para_SetData_Buf[6] = FindSensorType(Para_ReadData_Buf[6]).ToString();

                // The shared input combo is saved to the slot that belongs to the current
                // function: slot 4 for Ohms method, slot 5 for the jack on Fre/Per, slot 6 for the
                // temperature sensor.
                if (int.Parse(Para_SetData_Buf[0]) == 1)
                {
                    // Resistance
                    Para_SetData_Buf[4] = InputRCbox1.SelectedIndex.ToString();
                }
                else if (int.Parse(Para_SetData_Buf[0]) == 7 || int.Parse(Para_SetData_Buf[0]) == 8)
                {
                    // Frequency and cycle
                    Para_SetData_Buf[5] = InputRCbox1.SelectedIndex.ToString();
                }
                else if (int.Parse(Para_SetData_Buf[0]) == 11)
                {
                    // Temperture
                    Para_SetData_Buf[6] = InputRCbox1.SelectedIndex.ToString();
                }

                Para_SetData_Buf[7] = FindFunc(FuncCbox2.Text).ToString();

                if (RangeCbox2.SelectedIndex == 0)
                {
                    Para_SetData_Buf[8] = "1";
                }
                else
                {
                    Para_SetData_Buf[8] = "0";
                }

                Para_SetData_Buf[9] = RangeCbox2.SelectedIndex.ToString();
                Para_SetData_Buf[10] = MathFuncCbox.SelectedIndex.ToString();
                Para_SetData_Buf[11] = Para_ReadData_Buf[11];
                Para_SetData_Buf[12] = RelChk1.Checked.ToString();
                Para_SetData_Buf[13] = RelAutoChk1.Checked.ToString();
                Para_SetData_Buf[14] = RelText1.Text;
                Para_SetData_Buf[15] = "False";
                Para_SetData_Buf[16] = "False";
                Para_SetData_Buf[17] = "+0.00000E+00";

                Para_SetData_Buf[18] = FindHoldRef(Para_ReadData_Buf[13]).ToString();
                Para_SetData_Buf[19] = FinddBmRefR(Para_ReadData_Buf[14]).ToString();
                Para_SetData_Buf[20] = FinddBMethod(Para_ReadData_Buf[15]).ToString();

                Para_SetData_Buf[21] = Para_ReadData_Buf[16];
                Para_SetData_Buf[22] = Para_ReadData_Buf[17];
                Para_SetData_Buf[23] = Para_ReadData_Buf[18];

                Para_SetData_Buf[24] = Para_ReadData_Buf[19];
                Para_SetData_Buf[25] = Para_ReadData_Buf[20];
                Para_SetData_Buf[26] = Para_ReadData_Buf[21];   // REF 10%

                // Math text fields are reused by each function and saved into slots that depend on
                // the selected math index. Index 5 (invert) has no parameters, so no case is
                // needed for it.
                switch (int.Parse(Para_SetData_Buf[10]))
                {
                    case 1:
                        // dB
                        Para_SetData_Buf[19] = MathdBCbox.SelectedIndex.ToString();
                        Para_SetData_Buf[21] = MathLoText.Text;
                        break;
                    case 2:
                        // dbm
                        Para_SetData_Buf[19] = MathdBCbox.SelectedIndex.ToString();
                        break;
                    case 3:
                        // Limit
                        Para_SetData_Buf[22] = MathLoText.Text;
                        Para_SetData_Buf[23] = MathHiText.Text;
                        break;
                    case 4:
                        // mX+b
                        Para_SetData_Buf[24] = MathLoText.Text;
                        Para_SetData_Buf[25] = MathHiText.Text;
                        break;
                    case 6:
                        // %
                        Para_SetData_Buf[26] = MathLoText.Text;
                        break;
                    case 7:
                        // Hold
                        Para_SetData_Buf[18] = MathdBCbox.SelectedIndex.ToString();
                        break;
                }

                Para_SetData_Buf[27] = FilterChk.Checked.ToString();
                Para_SetData_Buf[28] = FilterCbox.SelectedIndex.ToString();
                Para_SetData_Buf[29] = FilterNumUpDown.Text;

            }
        }

        //------------------------------------------------------------
        // Set the index of each Combo Box from Function 1st
        //------------------------------------------------------------
        private int FindFunc2ItemIndex(int func1, int func2)
        {
            int index = 0;

            switch (func1)
            {
                // Maps function 1 and function 2 codes to the position in the second combo, whose
                // item order depends on function 1. Unlisted pairs give 0, which is the "Off"
                // entry.
                case 1:  //DC V
                    if (func2 == 3) index = 1;               // AC V
                    else if (func2 == 2) index = 2;          // DC I
                    else if (func2 == 4) index = 3;          // AC I
                    break;
                case 2:  //DC I
                    if (func2 == 4) index = 1;               // AC I
                    else if (func2 == 1) index = 2;          // DC V
                    else if (func2 == 3) index = 3;          // AC V
                    else if (func2 == 7) index = 4;          // Frequency
                    break;
                case 3:  //AC V
                    if (func2 == 1) index = 1;               // DC V
                    else if (func2 == 2) index = 2;          // DC I
                    else if (func2 == 4) index = 3;          // AC I
                    break;
                case 4:  //AC I
                    if (func2 == 2) index = 1;               // DC I
                    else if (func2 == 1) index = 2;          // DC V
                    else if (func2 == 3) index = 3;          // AC V
                    else if (func2 == 7) index = 4;          // Frequency
                    break;
                case 7:  //Frequency
                case 8:  //Cycle
                    if (func2 == 2) index = 1;               // DC I
                    else if (func2 == 4) index = 2;          // AC I
                    break;
            }

            return index;
        }

        //------------------------------------------------------------
        // Transfer the buffer setting data to the object
        //------------------------------------------------------------
        private void SetParameterToObject()
        {
            int i;

            /// Function 1st conversion
            FuncCbox1.Items.Clear();
            for (i = 0; i < FuncString.Length; i++)
            {
                FuncCbox1.Items.Add(FuncString[i]);
            }

            // Slot 0 is 1-based, so slot value 1 selects the first entry. SetParameterToObject
            // depends on this offset.
            FuncCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[0]) - 1;

            if (FindFunc(FuncCbox1.Text) == 1)
            {
                // Resistance
                InputRCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[4]);
            }
            else if (FindFunc(FuncCbox1.Text) == 7 || FindFunc(FuncCbox1.Text) == 8)
            {
                // Frequency and cycle
                InputRCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[5]);
            }
            else if (FindFunc(FuncCbox1.Text) == 11)
            {
                // Temperture
                InputRCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[6]);
            }

            if (int.Parse(Para_SetData_Buf[1]) == 1)
            {
                // Auto
                RangeCbox1.SelectedIndex = 0;
            }
            else
            {
                // Manual
                RangeCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[2]);
            }

            // Speed 1st
            SpeedCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[3]);

            /// Function 2nd conversion

            FuncCbox2.SelectedIndex = FindFunc2ItemIndex(int.Parse(Para_SetData_Buf[0]), int.Parse(Para_SetData_Buf[7]));

            // Second-channel controls are restored only when FuncCbox2 is not Off. SpeedCbox2
            // reuses the first-channel speed in slot 3.
            if (FuncCbox2.SelectedIndex != 0)
            {
                if (FindFunc(FuncCbox2.Text) == 1)
                {
                    // All functions have "Resistance". In this case, the Ohms Method index is substituted here.
                    InputRCbox2.SelectedIndex = int.Parse(Para_SetData_Buf[4]);
                }
                else if (FindFunc(FuncCbox2.Text) == 7 || FindFunc(FuncCbox2.Text) == 8)
                {
                    // f and ps2 have "Frequency / Cycle". In this case, the in Jack index is substituted here.
                    InputRCbox2.SelectedIndex = int.Parse(Para_SetData_Buf[5]);
                }

                if (int.Parse(Para_SetData_Buf[8]) == 1)
                {
                    // Auto
                    RangeCbox2.SelectedIndex = 0;
                }
                else
                {
                    // Manual
                    RangeCbox2.SelectedIndex = int.Parse(Para_SetData_Buf[9]);
                }

                // Speed 2nd
                SpeedCbox2.SelectedIndex = int.Parse(Para_SetData_Buf[3]);
            }

            // Math Function
            MathFuncCbox.SelectedIndex = int.Parse(Para_SetData_Buf[10]);

            // Rel
            RelChk1.Checked = bool.Parse(Para_SetData_Buf[12]);
            RelAutoChk1.Checked = bool.Parse(Para_SetData_Buf[13]);
            RelText1.Text = Para_SetData_Buf[14];

            // Filter
            FilterChk.Checked = bool.Parse(Para_SetData_Buf[27]);
            FilterCbox.Items.Clear();
            for (i = 0; i != FilterTypeString.Length; i++)
            {
                FilterCbox.Items.Add(FilterTypeString[i]);
            }
            // Restores the filter type after rebuilding the three-item list, so a stored value
            // outside 0 to 2 throws.
            FilterCbox.SelectedIndex = int.Parse(Para_SetData_Buf[28]);
            FilterNumUpDown.Text = Para_SetData_Buf[29];
        }

        //-------------------------------------------------------------
        // Measured value dynamic range detection
        //-------------------------------------------------------------
        private void DynamicRangeDetect()
        {
            int i;
            bool OneChange = false;


            // 1st
            if (int.Parse(Meas_ReadData_Buf[1]) == 1)
            {
                Para_SetData_Buf[1] = "1";
                Para_SetData_Buf[2] = "0";
            }
            else
            {
                Para_SetData_Buf[1] = "0";
                Para_SetData_Buf[2] = FindRange(int.Parse(Para_SetData_Buf[0]), Meas_ReadData_Buf[2]).ToString();
            }

            for (i = 1; i < 3; i++)
            {
                if (Para_SetData_Buf[i] != Para_SetDataTemp_Buf[i])
                {
                    Para_SetDataTemp_Buf[i] = Para_SetData_Buf[i];
                    OneChange = true;
                }
            }

            if (OneChange)
            {
                if (int.Parse(Para_SetData_Buf[1]) == 1)
                {
                    RangeCbox1.SelectedIndex = 0;
                }
                else
                {
                    RangeCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[2]);
                }
            }

            // 2nd
            if (FuncCbox2.SelectedIndex != 0)
            {
                OneChange = false;
                if (int.Parse(Meas_ReadData_Buf[4]) == 1)
                {
                    Para_SetData_Buf[8] = "1";
                    Para_SetData_Buf[9] = "0";
                }
                else
                {
                    Para_SetData_Buf[8] = "0";
                    Para_SetData_Buf[9] = FindRange(int.Parse(Para_SetData_Buf[7]), Meas_ReadData_Buf[5]).ToString();
                }

                // Covers slots 8 and 9. OneChange is set on every iteration, so channel 2's combo
                // is always refreshed.
                for (i = 8; i < 10; i++)
                {
                    if (Para_SetData_Buf[i] != Para_SetDataTemp_Buf[i])
                    {
                        Para_SetDataTemp_Buf[i] = Para_SetData_Buf[i];
                    }
                    OneChange = true;
                }

                if (OneChange)
                {
                    if (int.Parse(Para_SetData_Buf[8]) == 1)
                    {
                        RangeCbox2.SelectedIndex = 0;
                    }
                    else
                    {
                        RangeCbox2.SelectedIndex = int.Parse(Para_SetData_Buf[9]);
                    }
                }
            }
        }

        //-------------------------------------------------------------
        // Load parameters
        //-------------------------------------------------------------
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = 0;
            string fileName;
            string line;
            List<string> lines = new List<string>();

            // Loading is refused while a run is active, and it needs an instrument connection
            // because the loaded settings are sent to the meter.
            if (StartFlag && RunFlag)
            {
                MessageBox.Show("Please stop measuring.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (GlobalSettings.ConnectFlag)
            {
                // Always create a folder parameter
                createDirectory(ParaPath);

                openFileDialog1.Filter = "SAV files(*.sav)|*.sav";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog1.FileName != "")
                    {
                        // Set file name
                        fileName = openFileDialog1.FileName;

                        // Open settings file 
                        StreamReader sr = new StreamReader(fileName);
                        while ((line = sr.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                        sr.Close();
                    }

                    // Check the number of lines
                    if (lines.Count > 0)
                    {
                        // The first line of a .sav file is a header and is dropped. The 30 lines
                        // left must match the 30 slots of Para_SetData_Buf, and any other count is
                        // rejected.
                        lines.RemoveAt(0);
                    }
                    if (lines.Count == 30)
                    {
                        // Transmission to buffer
                        foreach (string p in lines)
                        {
                            Para_SetData_Buf[index] = p;
                            index++;
                        }

                        // Reflect the parameter setting buffer in the object
                        SetParameterToObject();

                        // Commands are sent only when CheckSetDataExchange reports that they
                        // should be; the success message is shown either way.
                        if (CheckSetDataExchange())
                        {
                            // Send SCPI command
                            ApplySetCmd();
                        }

                        MessageBox.Show("Load Parameter Ok.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Abnormal termination because there is an abnormality in the number of lines
                        MessageBox.Show("Load Parameter Failure.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(" Please connect. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //-------------------------------------------------------------
        // Get relative path of logging data destination
        //-------------------------------------------------------------
        private string GetRelativePath(string folderpath)
        {
            string relativeTemp = "";

            // Returns an empty string unless log data has been listed. The relative Uri comes back
            // with "/" separators and percent escapes, which are turned into "\\" and decoded.
            if (LogDataListCount > 0)
            {
                Uri target1 = new Uri(folderpath);
                Uri base1 = new Uri(GlobalSettings.SaveLogPath);
                Uri relative = base1.MakeRelativeUri(target1);
                relativeTemp = "\\" + relative.ToString().Replace("/", "\\");
                relativeTemp = Uri.UnescapeDataString(relativeTemp);

            }

            return relativeTemp;
        }

        //-------------------------------------------------------------
        // Timer for clock display
        //-------------------------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Date and time
            toolStripStatusLabel2.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            // Connect / Disconnect
            if (GlobalSettings.ConnectFlag)
            {
                toolStripStatusLabel3.Text = "Connect";
                toolStripStatusLabel4.Text = GlobalSettings.IDN;

                // callform4count counts down once per tick while connected.
                if (callform4count > 0)
                    callform4count--;
            }
            else
            {
                toolStripStatusLabel3.Text = "DisConnect";
                toolStripStatusLabel4.Text = null;
            }

            // Start periodic measurement when measurement start condition is satisfied
            if (StartFlag)
            {
                // Runs each timer1 tick. The time-based end check counts ticks, assuming a 500 ms
                // interval.
                StartCondionJudge();
                EndCondionJudge(2);
                Show_Display_Value();
            }
        }

        //-------------------------------------------------------------
        // Start condition judgment
        //-------------------------------------------------------------
        private bool StartCondionJudge()
        {
            // Start trigger
            if (!RunFlag)
            {
                if (radioButton1.Checked)
                {
                    // Immediate measurement
                    RunFlag = true;
                }
                else if (radioButton2.Checked)
                {
                    /// Real time measuremnt
                    int temp = DateTime.Compare(DateTime.Now, dateTimePicker1.Value);
                    if (temp >= 0)
                    {
                        RunFlag = true;
                    }
                }
                else if (radioButton3.Checked)
                {
                    /// External trigger measurement
                    // Check the trigger input edge and plus input edge
                    if (WaitExtTrigFlag)
                    {
                        /// Send text query immediately after WaitExtTrigFlag is generated
                        SCPI_Communications(4, true);
                    }

                    // Start measurement with trigger input edge
                    if (GetExtTrigFlag)
                    {
                        GetExtTrigFlag = false;
                        RunFlag = true;
                        // The real scan interval is saved first and timer2 then fires after 1 ms
                        // to take the first reading at once.
                        Timer2IntervalTime = GetTimerInterval();
                        timer2.Interval = 1;                       // To get the latest measured value, set interval to 1
                        timer2.Enabled = true;
                    }
                }
            }

            return RunFlag;
        }

        //-------------------------------------------------------------
        // Select measurement end condition
        //-------------------------------------------------------------
        private void SelectEndConditon()
        {
            if (radioButton4.Checked)
            {
                /// Execution count
                EndConditionCount = (int)numericUpDown4.Value;
            }
            else if (radioButton5.Checked)
            {
                /// Setting time
                EndConditionCount = ((int)numericUpDown1.Value * 3600) +
                                    ((int)numericUpDown2.Value * 60) +
                                    ((int)numericUpDown3.Value);
            }
        }

        //-------------------------------------------------------------
        // Judgment of measurement end condition
        //-------------------------------------------------------------
        private void EndCondionJudge(int endtype)
        {
            if (RunFlag)
            {
                // endtype 1 (per reading) checks the count limit, and endtype 2 (per clock tick)
                // checks elapsed time, so each mode reacts only on its own caller.
                if (radioButton4.Checked && endtype == 1)
                {
                    /// Execution count
                    if (LogDataTotalCount >= EndConditionCount)
                    {
                        // End when the specified count is reached
                        StoptoolStripButton6.PerformClick();
                    }
                }
                else if (radioButton5.Checked && endtype == 2)
                {
                    /// Setting time
                    ExecuteTime++;
                    // ExecuteTime counts 500 ms ticks, so the limit is seconds × 2. For example,
                    // 3723 s ends at 7446 ticks.
                    if ((ExecuteTime >= EndConditionCount * 2)) // /500ms
                    {
                        // End when the specified time has elapsed
                        StoptoolStripButton6.PerformClick();
                    }
                }
            }
        }

        //-------------------------------------------------------------
        // Update of display during measurement
        //-------------------------------------------------------------
        private void Show_Display_Value()
        {
            // In measurement
            if (StartFlag && RunFlag)
            {
                // Update display counter 
                DispUpdataCount++;

                // Check the update timing of the display number
                if (DispUpdataCount >= 1)
                {
                    DispUpdataCount = 0;

                    pictureBox1.Invalidate();
                }
            }

        }

        //-------------------------------------------------------------
        // Get header string of log data
        //-------------------------------------------------------------
        private string GetLogDataHeaderString()
        {
            string data;
            string info = null;
            string comma = ",";

            // IDN_Split must hold at least four fields, otherwise an IndexOutOfRangeException is
            // thrown.
            data = "Product" + comma + GlobalSettings.IDN_Split[0] + comma
                             + GlobalSettings.IDN_Split[1] + comma
                             + GlobalSettings.IDN_Split[2] + comma
                             + GlobalSettings.IDN_Split[3];

            info = info + data + Environment.NewLine;

            data = "FileName" + comma
                 + LogDataFileName;

            info = info + data + Environment.NewLine;

            data = "Function(1ST)" + comma
                 + FuncCbox1.Text + comma
                 + SpeedCbox1.Text;

            info = info + data + Environment.NewLine;

            if (FuncCbox2.Text.Equals("Off"))
            {
                data = "Function(2ND)" + comma
                   + "OFF" + comma
                   + "NONE";
            }
            else
            {
                data = "Function(2ND)" + comma
                    + FuncCbox2.Text + comma
                    + SpeedCbox2.Text;
            }

            info = info + data + Environment.NewLine;

            data = "MathFunction" + comma
                 + MathFuncCbox.Text;

            info = info + data + Environment.NewLine;

            data = "Interval" + comma
                 + numericUpDown5.Value.ToString("00") + ":"
                 + numericUpDown6.Value.ToString("00") + ":"
                 + numericUpDown7.Value.ToString("00.000");
            info = info + data + Environment.NewLine;

            data = "Software" + comma
                 + "V" + GlobalSettings.SW_VER + comma
                 + GlobalSettings.SW_DATE + comma
                 + OsInfo;
            info = info + data + Environment.NewLine;

            data = "==========";
            info = info + data + Environment.NewLine;

            data = "Index" + comma
                 + "Time" + comma
                 + "1ST Value" + comma
                 + "Unit1" + comma
                 + "2ND Value" + comma
                 + "Unit2";
            info = info + data + Environment.NewLine;

            return info;

        }

        //-------------------------------------------------------------
        // Get measurement value data of log
        //-------------------------------------------------------------
        private string GetLogDataMeasString()
        {
            string data = null;
            string comma = ",";

            string Disp0, Disp1;

            Disp0 = Meas_Data_Buf[0];
            Disp1 = Meas_Data_Buf[1];

            data = LogDataTotalCount.ToString() + comma
                 + TrigTimeStamp.ToString("yyyy/MM/dd HH:mm:ss") + comma
                 + Disp0 + comma + Meas_Unit_Buf[0] + comma
                 + Disp1 + comma + Meas_Unit_Buf[1];

            return data;
        }

        //-------------------------------------------------------------
        // Save log data
        //-------------------------------------------------------------
        private void SaveLogDataToFile()
        {
            string info = null;

            // Nothing is written unless the log file already exists. The header is written only
            // while the file is still empty.
            if (File.Exists(LogDataFilePath))
            {
                // If the file is empty, attach a header string
                FileInfo info1 = new FileInfo(LogDataFilePath);
                if (info1.Length == 0)
                {
                    info = GetLogDataHeaderString();
                }

                // Attach measurement value to string
                info = info + GetLogDataMeasString();

                // BOM with UTF-8
                Encoding encode = new UTF8Encoding(true);
                using (StreamWriter sw = new StreamWriter(LogDataFilePath, true, encode))
                {
                    sw.WriteLine(info);
                    sw.Close();
                }


            }
        }

    }
}
