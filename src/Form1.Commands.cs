using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // Log folder: the saved setting, else a folder in the user's documents
            GlobalSettings.SaveLogPath = Properties.Settings.Default.SaveLogPath;
            if (string.IsNullOrEmpty(GlobalSettings.SaveLogPath))
            {
                GlobalSettings.SaveLogPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\DMM_Viewer3";
            }
            InitialAllPath();

            OsInfo = Environment.OSVersion.ToString();

            toolStripComboBox1.Items.AddRange(new string[] { "50", "100", "500", "1000" });
            toolStripComboBox1.SelectedIndex = 1;

            FilterCbox.Items.AddRange(FilterTypeString);

            FormLoadFlag = true;
        }

        //------------------------------------------------------------
        // Log folder, parameter folder and the next log folder name
        //------------------------------------------------------------
        private void InitialAllPath()
        {
            LogPath = GlobalSettings.SaveLogPath;
            ParaPath = GlobalSettings.SaveLogPath + @"\Parameter";
            createDirectory(LogPath);
            createDirectory(ParaPath);

            LogDataDirCount = FindLogDataDirCount();
            LogDataDirPath = GetLogDataDirPath();
        }

        // Returns true when the folder was created, false when it was there already
        private bool createDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                return false;
            }
            Directory.CreateDirectory(path);
            return true;
        }

        // The next free counter of the counted log folders
        private int FindLogDataDirCount()
        {
            int count = 1;
            while (Directory.Exists(LogPath + @"\" + LogDataDirName + count.ToString()))
            {
                count++;
            }
            return count;
        }

        // A new, empty log file in the folder, numbered from LogDataFileCount on
        private void CreateLogDataFile(string dir)
        {
            while (File.Exists(dir + @"\LogData" + LogDataFileCount.ToString("000") + ".csv"))
            {
                LogDataFileCount++;
            }
            LogDataFileName = "LogData" + LogDataFileCount.ToString("000");
            LogDataFilePath = dir + @"\" + LogDataFileName + ".csv";
            File.Create(LogDataFilePath).Close();
        }

        // false locks the settings that a run must not change, true unlocks them
        private void EnDisForm1Param(bool enable)
        {
            groupBox1.Enabled = enable;
            groupBox2.Enabled = enable;
            groupBox3.Enabled = enable;
            groupBox4.Enabled = enable;
            groupBox5.Enabled = enable;
            button1.Enabled = enable;
            StarttoolStripButton5.Enabled = enable;
            OpenToolStripButton.Enabled = enable;
            loadToolStripMenuItem.Enabled = enable;
            LogPathToolStripMenuItem.Enabled = enable;
            ConnectToolStripMenuItem.Enabled = enable;
            StoptoolStripButton6.Enabled = !enable;
        }

        // Saves the trend chart (1) or the histogram (2) as a picture
        private void SaveDataToFile(int type)
        {
            ScottPlot.WinForms.FormsPlot plot = (type == 1) ? TrendChartPlot : HistogramPlot;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "PNG files(*.png)|*.png";
                saveFileDialog.InitialDirectory = LogPath;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    plot.Plot.SavePng(saveFileDialog.FileName, plot.Width, plot.Height);
                }
            }
        }

        //------------------------------------------------------------
        // Connect to the meter chosen in Form2 and read its settings
        //------------------------------------------------------------
        private void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] models = { 8341, 8342, 8351, 8352, 9041, 9042, 9052 };
            int[] ids = { 11, 12, M_8351, M_8352, M_9041, M_9042, M_9052 };

            Form2 connectForm = new Form2();
            if (connectForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            GlobalSettings.ConnectFlag = false;
            try
            {
                GlobalSettings.IDN = GlobalSettings.Exchange("*IDN?");
                GlobalSettings.IDN_Split = GlobalSettings.IDN.Split(',');
                int index = (GlobalSettings.IDN_Split.Length < 4) ? -1 :
                    Array.FindIndex(models, model => GlobalSettings.IDN_Split[1].EndsWith(model.ToString()));
                if (index < 0)
                {
                    throw new Exception("Unknown meter: " + GlobalSettings.IDN);
                }
                GlobalSettings.MachineID = ids[index];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GlobalSettings.ConnectFlag = true;
            ParaReadFlag = true;
            SCPI_Communications(3, ParaReadFlag);
        }

        //------------------------------------------------------------
        // Meter replies and panel texts to indexes
        //------------------------------------------------------------

        // Index of a keyword in the list, 0 when it is not there
        private int FindIndex(string[] keys, string text)
        {
            return Math.Max(0, Array.FindIndex(keys, key => string.Equals(key, text, StringComparison.OrdinalIgnoreCase)));
        }

        // Index of a number in the list, 0 when it is not there
        private int FindValue(string[] list, string text)
        {
            double value;
            if (!double.TryParse(text, out value))
            {
                return 0;
            }
            return Math.Max(0, Array.FindIndex(list, item => double.Parse(item) == value));
        }

        // Function number of a FuncString name or a meter keyword; "Off", "None" and others give 0
        private int FindFunc(string text)
        {
            for (int i = 0; i < FuncString.Length; i++)
            {
                if (FuncString[i] == text || string.Equals(FuncKeyString[i], text, StringComparison.OrdinalIgnoreCase))
                {
                    return i + 1;
                }
            }
            return 0;
        }

        // Full scale of a range label, e.g. "500mV" gives 0.5
        private double RangeValue(string label)
        {
            string number = new string(label.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            return double.Parse(number) * Math.Pow(10.0, GetStringUnit(label));
        }

        // The meter answers the full scale of its range: the index is the first range that holds it
        private int FindRange(int func, string text)
        {
            List<string> ranges = GetRangeList(GlobalSettings.MachineID, func);
            double value;
            if (!double.TryParse(text, out value))
            {
                return 0;
            }
            for (int i = 1; i < ranges.Count; i++)
            {
                if (RangeValue(ranges[i]) >= value * 0.999999)
                {
                    return i;
                }
            }
            return Math.Max(0, ranges.Count - 1);
        }

        private int FindSpeed(int func, string text)
        {
            return FindIndex(SpeedKeyString, text);
        }

        private int FindInJack(string text)
        {
            return FindIndex(InJackKeyString, text);
        }

        private int FindSensorType(string text)
        {
            return FindIndex(SensorKeyString, text);
        }

        // "calc:func?" answers the math keyword, after "rel," when rel is on as well (plus 10)
        private int FindMathFunc(string text)
        {
            string[] keys = text.Split(',');
            int index = FindIndex(MathKeyString, keys[keys.Length - 1]);
            if (keys.Any(key => key.Equals("rel", StringComparison.OrdinalIgnoreCase)))
            {
                index += 10;
            }
            return index;
        }

        private int FindHoldRef(string text)
        {
            return FindValue(HoddPercentString, text);
        }

        private int FinddBmRefR(string text)
        {
            return FindValue(dBmRString, text);
        }

        // 0: voltage, 1: power
        private int FinddBMethod(string text)
        {
            return text.StartsWith("pow", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        private int FindFilterType(string text)
        {
            return FindIndex(FilterKeyString, text);
        }

        //------------------------------------------------------------
        // Set commands
        //------------------------------------------------------------
        private string FuncCmdString(int func)
        {
            if (func < 1 || func > FuncKeyString.Length)
            {
                return null;
            }
            return "conf:" + FuncKeyString[func - 1];
        }

        private string RangeCmdString(int func, int rangeIndex, int PrisSec)
        {
            return RangeValue(GetRangeList(GlobalSettings.MachineID, func)[rangeIndex]).ToString();
        }

        private string SpeedCmdString(int index)
        {
            if (index < 0)
            {
                return null;
            }
            return "rate " + SpeedKeyString[index];
        }

        private string InputRCmdString(int index)
        {
            return "inp:imp:auto " + index.ToString();
        }

        private string InJackCmdString(int func, int index)
        {
            return "inp:jack " + InJackKeyString[index];
        }

        private string SensorCmdString(int index)
        {
            return "temp:rtd:type " + SensorKeyString[index];
        }

        private string FilterTypeCmdString(int index)
        {
            return ((GlobalSettings.MachineID < M_9041) ? "aver:" : "filt:") + "type " + FilterKeyString[index];
        }

        private void ClearSetCmdBuf()
        {
            for (int i = 0; i < Para_SetCmd_Buf.Length; i++)
            {
                Para_SetCmd_Buf[i] = null;
            }
        }
    }
}
