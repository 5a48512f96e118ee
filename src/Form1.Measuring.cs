/*
 * Drives a multimeter over VISA with SCPI text commands and manages one measuring run.
 * SCPI_Communications opens a new session on each call and, by its type code, reads measurements,
 * sends settings, reads settings back, or polls for an external trigger. The Start handler resets
 * the counters, prepares the log directory and sets the trigger mode, then enables timer2. The
 * tick handler loops on the UI thread, pumping messages, and requests a measurement read each time
 * the interval has passed, until the Stop handler sets StopFlag. The remaining methods fill the
 * primary and secondary Range, Speed and Input boxes from the model ID and the function number
 * that FindFunc returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using System.Management;
using System.Threading;

using NationalInstruments.Visa;
using Ivi.Visa;

using ScottPlot;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The type code selects the job: 1 reads measurements, 2 sends Para_SetCmd_Buf, 3 reads
        /// settings into Para_ReadData_Buf, and 4 polls for an external trigger. When flag is false
        /// the method returns before it touches the session. Callers therefore set ParaSetFlag or
        /// StartFlag before calling. Any other type code opens the session and disposes it again
        /// without sending anything.
        /// </summary>
        private void SCPI_Communications(int type, bool flag)
        {
            int i;
            string IReadstr;

            // This is set only on the first read of a run, when LogDataCount is 0, and only for
            // models below M_9041 whose two functions pair number 1 with number 2 or 4 in either
            // order. It makes case 1 run the whole command set a second time.
            bool FuncBothFlag = false;

            if (flag == false) return;

            // Each call works on a fresh session. If an exception skipped the Dispose at the end
            // of the last call, that session is still held here and is released now.
            if (mbSession != null)
            {
                mbSession.Dispose();
            }

            // The ResourceManager lives only for this call, and the session opened from
            // GlobalSettings.Comm_Port is disposed before the try block ends.
            using (var rm = new ResourceManager())
            {
                try
                {
                    // If the resource at Comm_Port is not message-based, this cast throws. The
                    // outer catch then shows the message and stops the run.
                    mbSession = (NationalInstruments.Visa.MessageBasedSession)rm.Open(GlobalSettings.Comm_Port);
                    if (GlobalSettings.Comm_Type == GlobalSettings.Comm_TypeOption.RS232) //Set The Buad Rate
                    {
                        ISerialSession SerialIO = mbSession as ISerialSession;
                        if (SerialIO != null)
                        {
                            // int.Parse throws on a Comm_Baud value that is not a number, and the
                            // outer catch handles it. Baud rate is set only for RS232 and only
                            // when the session really is a serial session.
                            SerialIO.BaudRate = int.Parse(GlobalSettings.Comm_Baud);
                        }
                    }

                    // LogDataCount is 0 only right after Start, because the file-split step
                    // further down sets it to at least 1. The first call of a run therefore gets a
                    // fixed 15 s timeout, and later calls use the VisaTimeOut setting. This also
                    // covers the case 2 calls that Start makes before any read.
                    if(LogDataCount == 0)
                    {
                        mbSession.TimeoutMilliseconds = 15000; 
                        if (GlobalSettings.MachineID < M_9041)
                        {
                            // SelectedIndex 0 means no secondary reading. SetMeasReadCmd nulls
                            // command slots 3 to 5 in that case, so the pairing check only runs
                            // when a second function is chosen.
                            if (FuncCbox2.SelectedIndex > 0)
                            {
                                if (FindFunc(FuncCbox1.Text) == 1) //FuncCbox1 is DCV
                                {
                                    if ((FindFunc(FuncCbox2.Text) == 2) || (FindFunc(FuncCbox2.Text) == 4)) //FuncCbox2 is DCI or Freq
                                    {
                                        FuncBothFlag = true;
                                    }
                                }
                                else if ((FindFunc(FuncCbox1.Text) == 2) || (FindFunc(FuncCbox1.Text) == 4)) //FuncCbox1 is DCI or Freq
                                {
                                    if (FindFunc(FuncCbox2.Text) == 1) //FuncCbox2 is DCV
                                    {
                                        FuncBothFlag = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // VisaTimeOut is parsed on every call after the first read. Text that is
                        // not a number throws into the outer catch, which stops the run.
                        mbSession.TimeoutMilliseconds = int.Parse(GlobalSettings.VisaTimeOut);
                    }

                    switch (type)
                    {
                        case 1: //Measure Data
                            // Index i follows the command index one for one. A null or empty
                            // command is not sent but still stores null in its slot, which keeps
                            // reading k in position k of Meas_ReadData_Buf.
                            i = 0;
                            // Stamped before the reads start. For models at or above M_9041,
                            // timer2_Tick measures the next interval from this moment.
                            TrigTimeStamp = DateTime.Now;
                            foreach (var iCommand in Meas_ReadCmd_Buf)
                            {
                                IReadstr = null;
                                if (null != iCommand)
                                {
                                    if (iCommand != string.Empty)
                                    {
                                        // Commands end with a line feed. Each one is followed by a
                                        // blocking read that waits until the reply arrives or the
                                        // timeout throws.
                                        mbSession.RawIO.Write(iCommand + "\n");
                                        IReadstr = mbSession.RawIO.ReadString();
                                        IReadstr = IReadstr.Replace("\r", "");
                                        IReadstr = IReadstr.Replace("\n", "");
                                    }//if (...)
                                }//if (null != ...)

                                // The increment runs for skipped commands too. If
                                // Meas_ReadData_Buf is shorter than Meas_ReadCmd_Buf, this throws
                                // IndexOutOfRangeException into the outer catch.
                                Meas_ReadData_Buf[i++] = IReadstr;
                            }//foreach (var ...)

                            // The second pass writes to the same indexes and overwrites the first
                            // pass's replies. TrigTimeStamp is stamped again, so only the second
                            // pass's values and time reach the processing below.
                            if(FuncBothFlag == true)
                            {
                                i = 0;
                                TrigTimeStamp = DateTime.Now;
                                foreach (var iCommand in Meas_ReadCmd_Buf)
                                {
                                    IReadstr = null;
                                    if (null != iCommand)
                                    {
                                        if (iCommand != string.Empty)
                                        {
                                            mbSession.RawIO.Write(iCommand + "\n");
                                            IReadstr = mbSession.RawIO.ReadString();
                                            IReadstr = IReadstr.Replace("\r", "");
                                            IReadstr = IReadstr.Replace("\n", "");
                                        }//if (...)
                                    }//if (null != ...)

                                    Meas_ReadData_Buf[i++] = IReadstr;
                                }//foreach (var ...)
                            }

                            // LogDataCount counts readings in the current log file and
                            // LogDataTotalCount counts them across the whole run.
                            LogDataCount++;
                            LogDataTotalCount++;

                            // Example: with LogDataSeparateCount 100, the 101st reading makes
                            // LogDataCount 101, which becomes 1, and LogDataFileCount goes from 1
                            // to 2. The new file is created before SaveLogDataToFile runs for this
                            // same reading.
                            if (LogDataCount > LogDataSeparateCount)
                            {
                                LogDataCount = LogDataCount - LogDataSeparateCount;
                                LogDataFileCount++;
                                CreateLogDataFile(LogDataDirPath);
                            }

                            // These four steps run in this order on the Meas_ReadData_Buf just
                            // filled, and the end-condition check comes after the save.
                            DynamicRangeDetect(); // Automatic detection range
                            CalcMathValue(); //Calculated for the value of Min, Max, Average and Total
                            ConvertMeasureValue(); // Convert data to user setting format
                            SaveLogDataToFile(); // Output data to Log file

                            EndCondionJudge(1); //Judge End condition is uesr define or not
                            break;

                        case 2: //Convert parameter
                            // Case 2 sends every non-empty command and waits
                            // Timer2IntervalTolerance ms after each one on the UI thread. For
                            // commands that contain a question mark, it reads the reply so that
                            // the reply does not stay queued for the next read. The reply is not
                            // kept.
                            i = 0;
                            foreach (var iCommand in Para_SetCmd_Buf)
                            {
                                if (null != iCommand)
                                {
                                    if (iCommand != string.Empty)
                                    {
                                        mbSession.RawIO.Write(iCommand + "\n");

                                        Thread.Sleep(Timer2IntervalTolerance);

                                        if ((iCommand.Contains("?")) == true)
                                        {
                                            IReadstr = mbSession.RawIO.ReadString();
                                        }
                                    }//if (...)
                                }//if (null != ...)                                
                            }//foreach (var ...)

                            // Clearing ParaSetFlag marks the queued settings as sent. Start and
                            // Stop set it to true just before they call this case.
                            ParaSetFlag = false;
                            break;

                        case 3: //Read parameter

                            // Here i is the slot in Para_ReadData_Buf, not the command index. It
                            // moves on only when a query reply is stored or a slot is skipped, so
                            // commands without a question mark take no slot.
                            i = 0;
                            foreach (var iCommand in Para_ReadCmd_Buf)
                            {
                                // Reset for every command, so a skip affects only the command
                                // being handled at that moment.
                                bool ReadCmdEnFlag = true;

                                if (null != iCommand)
                                {
                                    if (iCommand != string.Empty)
                                    {
                                        // Below M_9041, when i reaches 15 the current command is
                                        // not sent and i jumps to 16. Below M_8351 the same
                                        // happens at 22, 23 and 24, so three commands in a row go
                                        // unsent and i ends at 25. Example: if the first fifteen
                                        // commands are all queries, the sixteenth is dropped and
                                        // the seventeenth fills slot 16.
                                        if (GlobalSettings.MachineID < M_9041)
                                        {
                                            if (i == 15) //8846A/8849A
                                            {
                                                ReadCmdEnFlag = false;
                                                i++;
                                            }

                                            if (GlobalSettings.MachineID < M_8351)
                                            {
                                                if ((i >= 22) && (i <= 24))
                                                {
                                                    ReadCmdEnFlag = false;
                                                    i++;
                                                }
                                            }
                                        }

                                        if (ReadCmdEnFlag == true)
                                        {
                                            mbSession.RawIO.Write(iCommand + "\n");

                                            if ((iCommand.Contains("?")) == true)
                                            {
                                                IReadstr = mbSession.RawIO.ReadString();
                                                IReadstr = IReadstr.Replace("\r", "");
                                                IReadstr = IReadstr.Replace("\n", "");
                                                // If Para_ReadData_Buf has fewer slots than i, this
                                                // assignment throws into the outer catch.
                                                Para_ReadData_Buf[i] = IReadstr;
                                                i++;
                                            }//if (...)
                                        }
                                    }//if (...)
                                }//if (null != ...)
                            }//foreach (var ...)

                            // These values fill the skipped slots so that ChangeDataToIndex sees a
                            // full buffer.
                            if (GlobalSettings.MachineID < M_9041) //8846A/8849A
                            {
                                // Slot 15 and slots 22 to 24 are written after the loop, so they
                                // hold these fixed strings whatever the loop left in them.
                                Para_ReadData_Buf[15] = "Voltage";

                                if (GlobalSettings.MachineID < M_8351)
                                {
                                    Para_ReadData_Buf[22] = "0";
                                    Para_ReadData_Buf[23] = "MOV"; //Slope
                                    Para_ReadData_Buf[24] = "002"; // ACFilter
                                }
                            }

                            // These three calls run only after every slot is filled, in this order
                            // and with argument 0. ParaReadFlag is cleared afterwards, and only if
                            // none of them threw.
                            ChangeDataToIndex(0);
                            SetDataAndTempDataExchange(0);
                            SetParameterToObject();

                            ParaReadFlag = false;
                            break;

                        case 4: //Check EXTernal Trigger Start
                            
                            // The timeout is cut to 100 ms, so a poll with no reading returns
                            // quickly. The timeout exception from ReadString is caught and ignored
                            // just below, which leaves WaitExtTrigFlag and GetExtTrigFlag
                            // unchanged for the next poll.
                            mbSession.TimeoutMilliseconds = 100; //precision get the value shirt of timeout error
                            try
                            {
                                // The val1? query is used as the probe: a reply that is not empty
                                // counts as the external trigger having arrived.
                                string ReadStr = "val1?";
                                mbSession.RawIO.Write(ReadStr + "\n");
                                IReadstr = mbSession.RawIO.ReadString();

                                if (string.IsNullOrEmpty(IReadstr) == false)
                                {
                                    // Once the trigger has arrived, models below M_9041 get
                                    // trig:auto 1 and then *trg, 10 ms apart. Other models get
                                    // trig:sour sin. The flags then switch from waiting to
                                    // triggered.
                                    if(GlobalSettings.MachineID < M_9041)
                                    {
                                        ReadStr = "trig:auto 1";
                                        mbSession.RawIO.Write(ReadStr + "\n");

                                        Thread.Sleep(10);

                                        ReadStr = "*trg";
                                        mbSession.RawIO.Write(ReadStr + "\n");
                                    }
                                    else
                                    {
                                        ReadStr = "trig:sour sin";
                                        mbSession.RawIO.Write(ReadStr + "\n");
                                    }

                                    Thread.Sleep(10);

                                    WaitExtTrigFlag = false;
                                    GetExtTrigFlag = true;
                                }
                            }
                            catch (Exception)
                            {
                            }//END try
                             
                            break;
                    }//END switch

                    mbSession.Dispose();
                }
                catch (Exception ex)
                {
                    // The Stop handler clears StartFlag before it makes its own case 2 call. If
                    // that nested call also fails, the second Stop call finds StartFlag false and
                    // returns, so the chain ends there.
                    MessageBox.Show(ex.Message);
                    StoptoolStripButton6_Click(null,null);
                }//END try
            } // using (var rm ...)
        }//END SCPI_Communication

        /// <summary>
        /// The timer is used once per run. The first tick turns timer2 off and then stays in this
        /// loop, pumping window messages through DoEvents, until StopFlag ends it. Every button
        /// click, Stop included, is handled from inside this loop.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            TimeSpan ts2;
            bool FirstFlag = true;

            timer2.Enabled = false;

            // Sets the baseline for the interval. The first pass ignores it anyway, because of
            // FirstFlag.
            TrigTimeStamp = DateTime.Now;

            while (true)
            {
                Application.DoEvents();

                ts2 = DateTime.Now - TrigTimeStamp;
                if (FirstFlag == true)
                {
                    FirstFlag = false;
                    // One more than the interval forces the first pass to read at once, even if
                    // Timer2IntervalTime is 0.
                    Timer2ElapsedTime = Timer2IntervalTime + 1;
                }
                else
                {
                    // Elapsed time is measured in milliseconds from TrigTimeStamp, which both this
                    // loop and SCPI_Communications update. GetTimerInterval must return the
                    // interval in milliseconds to match.
                    Timer2ElapsedTime = ts2.TotalMilliseconds;
                }

                // Reads happen only while both flags are true. Start sets RunFlag to false, so
                // until RunFlag is set elsewhere the loop only pumps messages.
                if (StartFlag == true)
                {
                    if (RunFlag == true)
                    {
                        if (Timer2ElapsedTime >= Timer2IntervalTime)
                        {
                            SCPI_Communications(1, StartFlag);
                            // Below M_9041 the interval counts from the end of a read; other
                            // models count from the trigger stamp set inside the read.
                            if (GlobalSettings.MachineID < M_9041)
                            {
                                TrigTimeStamp = DateTime.Now;
                            }
                        }
                    }//if (...)
                }//if (...)

                // The Stop handler sets StopFlag, and it can run during DoEvents in this same
                // loop. The flag is cleared here so that the next run's loop does not exit at
                // once, and Start also clears it.
                if (StopFlag == true)
                {
                    StopFlag = false;
                    break;
                }//if (...)
            }//while
        }//END timer2_Tick

        private void SetMeasReadCmd()
        {
            // The defaults are copied into the live buffer before the overrides below.
            // Meas_ReadCmd_Buf needs at least as many slots as Meas_ReadCmdDefault_Buf.
            for (int i = 0; i < Meas_ReadCmdDefault_Buf.Length; i++)
            {
                Meas_ReadCmd_Buf[i] = Meas_ReadCmdDefault_Buf[i];
            }

            // Below M_9041, slots 0 and 3 always become the val1?/val2? queries. At or above
            // M_9041, only function 12 replaces slot 0, and the other slots keep their default
            // commands.
            if (GlobalSettings.MachineID < M_9041) //8846A/8849A
            {
                Meas_ReadCmd_Buf[0] = "val1?";
                Meas_ReadCmd_Buf[3] = "val2?";
            }
            else
            {
                if(FindFunc(FuncCbox1.Text) == 12)//cap
                {
                    Meas_ReadCmd_Buf[0] = "val1?";
                }
            }

            // With no secondary function, slots 3 to 5 become null, so case 1 of
            // SCPI_Communications stores null there and sends nothing.
            if (FuncCbox2.SelectedIndex == 0)
            {
                Meas_ReadCmd_Buf[3] = null;
                Meas_ReadCmd_Buf[4] = null;
                Meas_ReadCmd_Buf[5] = null;
            }
        }

        private bool CheckSetDataExchange()
        {
            bool ExtChanged = false;

            // Stops at the first index where the temporary buffer differs and returns true. If
            // every index matches, or Para_SetData_Buf is empty, the result is false.
            // Para_SetDataTemp_Buf needs at least as many slots.
            for (int i = 0; i < Para_SetData_Buf.Length; i++)
            {
                if (Para_SetDataTemp_Buf[i] != Para_SetData_Buf[i])
                {
                    ExtChanged = true;
                    break;
                }
            }

            return ExtChanged;
        }

        private void StarttoolStripButton5_Click(object sender, EventArgs e) //Start
        {
            // button1_Click runs on every press, even when a run is already going. Everything
            // after it is skipped while StartFlag is true.
            button1_Click(null, null);

            if (StartFlag == false)
            {
                // Called with false, because StartFlag has not been set yet at this point.
                EnDisForm1Param(StartFlag);
                JudgeTabPageOnOff(0);
                StoptoolStripButton6.Enabled = true;

                StartFlag = true;
                // RunFlag starts out false, so the timer loop does not read until RunFlag is set
                // to true.
                RunFlag = false;

                StopFlag = false;
                ParaSetFlag = false;
                ParaReadFlag = false;

                SetMeasReadCmd();
                StartCondionJudge();

                SelectEndConditon();

                ExecuteTime = 0;
                DispUpdataCount = 0;

                MathMinValue = 0;
                MathMaxValue = 0;
                MathAvgValue = 0;
                MathTotalValue = 0;

                // A LogDataCount of 0 makes the first read use the 15 s timeout and the
                // two-function check. The file number starts at 1, and the file-split step raises
                // it.
                LogDataCount = 0;
                LogDataTotalCount = 0;
                LogDataFileCount = 1;
                LogDataDirCount = FindLogDataDirCount();

                LogDataDirPath = GetLogDataDirPath();

                // createDirectory returning false leads to the overwrite question. The status
                // label shows the path only when a new directory was made.
                if (createDirectory(LogDataDirPath))
                {
                    CreateLogDataFile(LogDataDirPath);
                    toolStripStatusLabel5.Text = GetRelativePath(LogDataDirPath);
                }
                else
                {
                    DialogResult result = MessageBox.Show(" The path and file already exists, should it be overwritten?", " Confirm ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // GetFiles lists only the files at the top level of the directory, so
                        // subdirectories and their files are left alone. If the answer is No, the
                        // old files stay and a log file is still created below.
                        System.IO.DirectoryInfo Dirfiles = new System.IO.DirectoryInfo(LogDataDirPath);
                        System.IO.FileInfo[] files = Dirfiles.GetFiles();

                        //刪掉原本資料夾裡的所有檔案
                        foreach (System.IO.FileInfo f in files)
                        {
                            f.Delete();
                        }
                    }

                    CreateLogDataFile(LogDataDirPath);
                }//END if (createDirectory(LogDataDirPath)

                // The grid and both plots are cleared, so nothing from the previous run is
                // displayed during the new one.
                dataGridView1.DataSource = null;

                TrendChartPlot.Plot.Clear();
                TrendChartPlot.Refresh();

                HistogramPlot.Plot.Clear();
                HistogramPlot.Refresh();

                // In External mode, timer2 is not enabled. The run waits with WaitExtTrigFlag set,
                // and case 4 of SCPI_Communications clears it once a reading arrives.
                if (radioButton3.Checked == true) //External
                {
                    ClearSetCmdBuf();
                    Para_SetCmd_Buf[0] = "trig:sour ext";

                    // ParaSetFlag must be true before the call, because SCPI_Communications
                    // returns at once when its flag argument is false. Case 2 clears it again.
                    ParaSetFlag = true;
                    SCPI_Communications(2, ParaSetFlag); //設定參數，改為External模式

                    Thread.Sleep(Timer2IntervalTolerance);

                    GetExtTrigFlag = false;
                    WaitExtTrigFlag = true;
                }
                else
                {
                    // Models below M_9041 are sent trig:auto 1 followed by *trg before timing
                    // starts. Other models get no trigger command on this path.
                    if (GlobalSettings.MachineID < M_9041) //8846A/8849A
                    {
                        ClearSetCmdBuf();
                        Para_SetCmd_Buf[0] = "trig:auto 1";
                        Para_SetCmd_Buf[1] = "*trg";

                        ParaSetFlag = true;
                        SCPI_Communications(2, ParaSetFlag); //設定參數，改為Immediate模式

                        Thread.Sleep(Timer2IntervalTolerance);
                    }

                    Timer2IntervalTime = GetTimerInterval();

                    // An interval of 1 ms makes the first tick come almost at once. That tick then
                    // stays in its loop for the whole run.
                    timer2.Interval = 1;
                    timer2.Enabled = true;
                }
            }//if( ... StartFlag == false)
        }//END StarttoolStripButton5_Click

        private void StoptoolStripButton6_Click(object sender, EventArgs e) //Stop
        {
            // Does nothing when no run is active. This is also what stops the error path in
            // SCPI_Communications from calling Stop a second time.
            if (StartFlag == true)
            {
                // Called with true, because StartFlag is still set at this point.
                EnDisForm1Param(StartFlag);

                StartFlag = false;
                RunFlag = false;
                // StopFlag ends the tick loop at its next pass, which then clears the flag.
                StopFlag = true;

                // The log page is refilled only when LoadLogDataToList reports success for this
                // run's directory.
                if(LoadLogDataToList(LogDataDirPath))
                {
                    SetLogPageInfo();
                    LoadListDataToTabPage(LogDataList);
                }

                timer2.Enabled = false;
                pictureBox1.Invalidate();   // drawn once more with the run's final values

                // Below M_9041, trig:auto 0 is sent through case 2, followed by a fixed 100 ms
                // wait on the UI thread.
                if (GlobalSettings.MachineID < M_9041) //8846A/8849A
                {
                    ClearSetCmdBuf();
                    Para_SetCmd_Buf[0] = "trig:auto 0";

                    ParaSetFlag = true;
                    SCPI_Communications(2, ParaSetFlag); //設定參數，改為Internal模式

                    Thread.Sleep(100);
                }//if (...)
            }//if( ... StartFlag == true)
        }//END StoptoolStripButton6_Click

        /// <summary>
        /// This lists the ranges of a function on a model for the Range boxes. Model-specific
        /// labels follow each meter's full-scale steps, and the first item is always "Auto" or
        /// "None" because the selection is reset to index 0.
        /// </summary>
        private List<string> GetRangeList(int model, int func)
        {
            List<string> RangeList = new List<string>();

            // Function numbers 1–2 and 3–4 share range lists that differ only in the last item.
            // For 7–8, the list depends on the input jack chosen, and 9–11 get only "None". Any
            // function number not listed returns an empty list, which CreatRangeBoxItem turns into
            // a single "None".
            switch (func)
            {
                case 1:
                case 2:
                    RangeList.Add("Auto");
                    // Example for function 3: M_8351 gives Auto, 10mA, 100mA, 1A, 10A, and M_8352
                    // gives Auto, 20mA, 200mA, 1A, 10A. Any model not checked by name falls into
                    // the else branch with its 5-step labels.
                    if (model == M_8351)
                    {
                        RangeList.Add("100mV");
                        RangeList.Add("1V");
                        RangeList.Add("10V");
                        RangeList.Add("100V");                        
                    }
                    else if((model == M_8352) || (model == M_9052))
                    {
                        RangeList.Add("200mV");
                        RangeList.Add("2V");
                        RangeList.Add("20V");
                        RangeList.Add("200V");
                    }
                    else
                    {
                        RangeList.Add("500mV");
                        RangeList.Add("5V");
                        RangeList.Add("50V");
                        RangeList.Add("500V");
                    }

                    if (func == 1)
                    {
                        RangeList.Add("1000V");
                    }
                    else
                    {
                        RangeList.Add("750V");
                    }

                    break;

                case 3:
                case 4:
                    RangeList.Add("Auto");
                    if (model == M_8351)
                    {
                        RangeList.Add("10mA");
                        RangeList.Add("100mA");
                        RangeList.Add("1A");                        
                    }
                    else if ((model == M_8352) || (model == M_9052))
                    {
                        RangeList.Add("20mA");
                        RangeList.Add("200mA");

                        if (model == M_8352)
                        {
                            RangeList.Add("1A");
                        }
                        else
                        {
                            RangeList.Add("2A");
                        }                        
                    }
                    else
                    {
                        RangeList.Add("500µA");
                        RangeList.Add("5mA");
                        RangeList.Add("50mA");
                        RangeList.Add("500mA");
                        RangeList.Add("5A");                        
                    }

                    RangeList.Add("10A");

                    break;

                case 5:
                case 6:
                    RangeList.Add("Auto");
                    if (model == M_8351)
                    {
                        RangeList.Add("100Ω");
                        RangeList.Add("1kΩ");
                        RangeList.Add("10kΩ");
                        RangeList.Add("100kΩ");
                        RangeList.Add("1MΩ");
                        RangeList.Add("10MΩ");
                        RangeList.Add("100MΩ");                        
                    }
                    else if ((model == M_8352) || (model == M_9052))
                    {
                        RangeList.Add("200Ω");
                        RangeList.Add("2kΩ");
                        RangeList.Add("20kΩ");
                        RangeList.Add("200kΩ");
                        RangeList.Add("2MΩ");
                        RangeList.Add("10MΩ");
                        RangeList.Add("100MΩ");                        
                    }
                    else
                    {
                        RangeList.Add("500Ω");
                        RangeList.Add("5kΩ");
                        RangeList.Add("50kΩ");
                        RangeList.Add("500kΩ");
                        RangeList.Add("5MΩ");

                        // Models 11 and 12 are checked by their numbers here. Their top resistance
                        // range is 50MΩ, where the other models in this branch get 100MΩ.
                        if((model == 11) || (model == 12))
                        {
                            RangeList.Add("50MΩ");
                        }
                        else
                        {
                            RangeList.Add("100MΩ");
                        }
                    }
                    break;

                case 7:
                case 8:
                    RangeList.Add("Auto");
                    if (model == M_8351)
                    {
                        // Both the primary and the secondary jack boxes are tested. For example,
                        // if InputRCbox1 is at index 0 but InputRCbox2 is at index 1, the primary
                        // list still gets the low-current ranges. Index 1 wins over index 2 when
                        // the two boxes differ.
                        if ((InputRCbox1.SelectedIndex == 1) || (InputRCbox2.SelectedIndex == 1))
                        {
                            RangeList.Add("10mA");
                            RangeList.Add("100mA");
                            RangeList.Add("1A");
                        }
                        else if ((InputRCbox1.SelectedIndex == 2) || (InputRCbox2.SelectedIndex == 2))
                        {
                            RangeList.Add("10A");
                        }
                        else
                        {
                            RangeList.Add("100mV");
                            RangeList.Add("1V");
                            RangeList.Add("10V");
                            RangeList.Add("100V");
                            RangeList.Add("750V");
                        }
                    }
                    else if ((model == M_8352) || (model == M_9052))
                    {
                        if ((InputRCbox1.SelectedIndex == 1) || (InputRCbox2.SelectedIndex == 1))
                        {
                            RangeList.Add("20mA");
                            RangeList.Add("200mA");

                            if(model == M_8352)
                            {
                                RangeList.Add("1A");
                            }
                            else
                            {
                                RangeList.Add("2A");
                            }
                        }
                        else if ((InputRCbox1.SelectedIndex == 2) || (InputRCbox2.SelectedIndex == 2))
                        {
                            RangeList.Add("10A");
                        }
                        else
                        {
                            RangeList.Add("200mV");
                            RangeList.Add("2V");
                            RangeList.Add("20V");
                            RangeList.Add("200V");
                            RangeList.Add("750V");
                        }
                    }
                    else
                    {
                        if ((InputRCbox1.SelectedIndex == 1) || (InputRCbox2.SelectedIndex == 1))
                        {
                            RangeList.Add("500µA");
                            RangeList.Add("5mA");
                            RangeList.Add("50mA");
                            RangeList.Add("500mA");
                        }
                        else if ((InputRCbox1.SelectedIndex == 2) || (InputRCbox2.SelectedIndex == 2))
                        {
                            RangeList.Add("5A");
                            RangeList.Add("10A");
                        }
                        else
                        {
                            RangeList.Add("500mV");
                            RangeList.Add("5V");
                            RangeList.Add("50V");
                            RangeList.Add("500V");
                            RangeList.Add("750V");
                        }
                    }
                    break;

                case 9:
                case 10:
                case 11:
                    // These functions have no range to choose, and "None" keeps item 0 valid for
                    // the reset to SelectedIndex 0.
                    RangeList.Add("None");
                    break;

                case 12:
                    RangeList.Add("Auto");
                    if ((model == M_8351) || (model == M_8352) || (model == M_9052))
                    {
                        RangeList.Add("10nF");
                        RangeList.Add("100nF");
                        RangeList.Add("1µF");
                        RangeList.Add("10µF");
                        RangeList.Add("100µF");
                    }
                    else
                    {
                        RangeList.Add("5nF");
                        RangeList.Add("50nF");
                        RangeList.Add("500nF");
                        RangeList.Add("5µF");
                        RangeList.Add("50µF");
                    }
                    break;
            } //END switch

            return RangeList;
        }//END GetRangeList

        /// <summary>
        /// This fills the Range box for the primary control (PrisSec 0) or the secondary control
        /// (PrisSec 1) from GetRangeList.
        /// </summary>
        private void CreatRangeBoxItem(int model, int func, int PrisSec)
        {
            // The list is built fresh on every call. Setting SelectedIndex to 0 afterwards always
            // succeeds, because at least one item is added.
            List<string> RangeList = GetRangeList(model, func);

            if (PrisSec == 1)
            {
                RangeCbox2.Items.Clear();

                if (RangeList.Count != 0)
                {
                    string[] RangeArray = RangeList.ToArray();
                    RangeCbox2.Items.AddRange(RangeArray);
                }
                else
                {
                    RangeCbox2.Items.Add("None");
                }

                RangeCbox2.SelectedIndex = 0;
            }
            else
            {
                RangeCbox1.Items.Clear();

                if (RangeList.Count != 0)
                {
                    string[] RangeArray = RangeList.ToArray();
                    RangeCbox1.Items.AddRange(RangeArray);
                }
                else
                {
                    RangeCbox1.Items.Add("None");
                }

                RangeCbox1.SelectedIndex = 0;
            }
        }//END CreatRangeBoxItem

        private void CreatSpeedBoxItem(int model, int func, int PrisSec)
        {
            List<string> SpeedList = new List<string>();

            // Functions 1–6 and 9–11 get readings-per-second rates that depend on the model.
            // Functions 7–8 get gate times, 12 gets only 2/s, and any other number gets a single
            // "None".
            switch (func)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 9:
                case 10:
                case 11:
                    if ((model == M_8351) || (model == M_8352) || (model == M_9052)) //Not have 5/s
                    {
                        SpeedList.Add("10/s");
                        SpeedList.Add("40/s");
                        SpeedList.Add("320/s");
                    }
                    else if ((model == 11) || (model == 12))
                    {
                        // Example: model 11 with function 9 gives 10/s, 20/s, 40/s, and with
                        // function 5 it gives 5/s, 10/s, 40/s. F_DIOD only changes the result when
                        // its value is one of the function numbers in this group.
                        if ((func == 9) || (func == F_DIOD))
                        {
                            SpeedList.Add("10/s");
                            SpeedList.Add("20/s");
                        }
                        else
                        {
                            SpeedList.Add("5/s");
                            SpeedList.Add("10/s");
                        }

                        SpeedList.Add("40/s");
                    }
                    else
                    {
                        if ((func == 9) || (func == F_DIOD))
                        {
                            SpeedList.Add("10/s");
                        }
                        else
                        {
                            SpeedList.Add("5/s");
                        }

                        SpeedList.Add("40/s");
                        SpeedList.Add("160/s");
                    }
                    
                    break;

                case 7:
                case 8:
                    SpeedList.Add("1s");
                    SpeedList.Add("100ms");
                    SpeedList.Add("10ms");
                    break;

                case 12:
                    SpeedList.Add("2/s");
                    break;
            } //END switch

            if (PrisSec == 1)
            {
                SpeedCbox2.Items.Clear();

                if (SpeedList.Count != 0)
                {
                    string[] SpeedArray = SpeedList.ToArray();
                    SpeedCbox2.Items.AddRange(SpeedArray);
                }
                else
                {
                    SpeedCbox2.Items.Add("None");
                }

                SpeedCbox2.SelectedIndex = 0;
            }
            else
            {
                SpeedCbox1.Items.Clear();

                if (SpeedList.Count != 0)
                {
                    string[] SpeedArray = SpeedList.ToArray();
                    SpeedCbox1.Items.AddRange(SpeedArray);
                }
                else
                {
                    SpeedCbox1.Items.Add("None");
                }

                SpeedCbox1.SelectedIndex = 0;
            }
        }//END CreatSpeedBoxItem

        /// <summary>
        /// Functions 7 and 8 use this box to choose the input jack, and every other function uses
        /// it to choose input resistance. The box's label, label4 or label8, is renamed to match.
        /// </summary>
        private void CreatInputRBoxItem(int model, int func, int PrisSec)
        {
            // Example: M_9052 with function 7 gives Voltage, 2A, 10A. For functions 7 and 8, the
            // index picked here (1 or 2) is what GetRangeList reads to choose current ranges.
            List<string> InputRList = new List<string>();

            if ((func == 7) || (func == 8))
            {
                InputRList.Add("Voltage");
                if ((model == M_8351) || (model == M_8352))
                {
                    InputRList.Add("1A");
                }
                else if (model == M_9052)
                {
                    InputRList.Add("2A");
                }
                else
                {
                    InputRList.Add("500mA");
                }

                InputRList.Add("10A");
                (PrisSec == 1 ? label8 : label4).Text = "InputJack";
            }
            else
            {
                InputRList.Add("10M");
                InputRList.Add("Auto");
                (PrisSec == 1 ? label8 : label4).Text = "InputR";
            }

            if (PrisSec == 1)
            {
                InputRCbox2.Items.Clear();

                if (InputRList.Count != 0)
                {
                    string[] RangeArray = InputRList.ToArray();
                    InputRCbox2.Items.AddRange(RangeArray);
                }
                else
                {
                    InputRCbox2.Items.Add("None");
                }

                InputRCbox2.SelectedIndex = 0;
            }
            else
            {
                InputRCbox1.Items.Clear();

                if (InputRList.Count != 0)
                {
                    string[] RangeArray = InputRList.ToArray();
                    InputRCbox1.Items.AddRange(RangeArray);
                }
                else
                {
                    InputRCbox1.Items.Add("None");
                }

                InputRCbox1.SelectedIndex = 0;
            }
        }//END CreatInputRBoxItem

        private void SelectFunc1Parameter(string functext)
        {
            // The guard also catches the default branch below: it leaves FuncCbox1 holding only
            // "None", so later calls return here.
            if (functext.Equals("None") || (FuncCbox1.SelectedIndex == -1) || (FuncCbox1.Items.Count == 1))
                return;

            int func = FindFunc(functext);

            switch (func)
            {
                case 1:
                case 2:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);

                    // Function 1 is the only one of the pair with a visible input resistance box.
                    // Function 2 still has the box filled but hidden.
                    if (func == 1)
                    {
                        label4.Visible = true;
                        InputRCbox1.Visible = true;
                    }
                    else
                    {
                        label4.Visible = false;
                        InputRCbox1.Visible = false;
                    }
                    break;

                case 3:
                case 4:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;

                case 5:
                case 6:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;

                case 7:
                case 8:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = true;
                    InputRCbox1.Visible = true;
                    break;

                case 9:
                case 10:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;

                case 11:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;

                case 12:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 0);
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 0);
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 0);
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;

                default:
                    // An unknown function number empties the function box itself, leaving a single
                    // "None". The range and speed boxes stay visible with "None", and the input
                    // box is hidden.
                    FuncCbox1.Items.Clear();
                    FuncCbox1.Items.Add("None");

                    RangeCbox1.Items.Clear();
                    RangeCbox1.Items.Add("None");
                    RangeCbox1.SelectedIndex = 0;
                    label2.Visible = true;
                    RangeCbox1.Visible = true;

                    SpeedCbox1.Items.Clear();
                    SpeedCbox1.Items.Add("None");
                    SpeedCbox1.SelectedIndex = 0;
                    label3.Visible = true;
                    SpeedCbox1.Visible = true;

                    InputRCbox1.Items.Clear();
                    InputRCbox1.Items.Add("None");
                    InputRCbox1.SelectedIndex = 0;

                    label4.Text = "InputR";
                    label4.Visible = false;
                    InputRCbox1.Visible = false;
                    break;
            }

            FuncCbox2.Items.Clear();

            // Every number outside 1–4, 7 and 8 is mapped to 0, so Func2NDString needs entries
            // only for 0–4, 7 and 8. Example: function 5 gets the secondary choices in
            // Func2NDString[0].
            if ((func < 1 ) || (func > 4)) 
            {
                if((func != 7) && (func != 8))
                {
                    func = 0;
                }
            }            

            // The secondary list is rebuilt on every primary change and reset to item 0, which
            // SetMeasReadCmd treats as no secondary reading.
            foreach (var BUF in Func2NDString[func])
            {
                FuncCbox2.Items.Add(BUF);
            }

            FuncCbox2.SelectedIndex = 0;

            // The math function box and the relative checkbox are reset as well, so settings from
            // the old primary function do not carry over.
            MathFuncCbox.Items.Clear();
            foreach (var BUF in MathFuncString)
            {
                MathFuncCbox.Items.Add(BUF);
            }
            MathFuncCbox.SelectedIndex = 0;

            RelChk1.Checked = false;
        }//END SelectFunc1Parameter

        private void SelectFunc2Parameter(string functext)
        {
            int func = FindFunc(functext);

            // Only functions 1–4 and 7 get secondary boxes. Function 8 and every other number take
            // the default branch, which hides them and fills them with "None".
            switch (func)
            {
                case 1:
                case 2:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 1);
                    label6.Visible = true;
                    RangeCbox2.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 1);
                    label7.Visible = true;
                    SpeedCbox2.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 1);

                    if (func == 1)
                    {
                        label8.Visible = true;
                        InputRCbox2.Visible = true;
                    }
                    else
                    {
                        label8.Visible = false;
                        InputRCbox2.Visible = false;
                    }
                    break;

                case 3:
                case 4:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 1);
                    label6.Visible = true;
                    RangeCbox2.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 1);
                    label7.Visible = true;
                    SpeedCbox2.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 1);
                    label8.Visible = false;
                    InputRCbox2.Visible = false;
                    break;

                case 7:
                    CreatRangeBoxItem(GlobalSettings.MachineID, func, 1);
                    label6.Visible = true;
                    RangeCbox2.Visible = true;

                    CreatSpeedBoxItem(GlobalSettings.MachineID, func, 1);
                    label7.Visible = true;
                    SpeedCbox2.Visible = true;

                    CreatInputRBoxItem(GlobalSettings.MachineID, func, 1);
                    label8.Visible = true;
                    InputRCbox2.Visible = true;
                    break;

                default:
                    RangeCbox2.Items.Clear();
                    RangeCbox2.Items.Add("None");
                    RangeCbox2.SelectedIndex = 0;
                    label6.Visible = false;
                    RangeCbox2.Visible = false;

                    SpeedCbox2.Items.Clear();
                    SpeedCbox2.Items.Add("None");
                    SpeedCbox2.SelectedIndex = 0;
                    label7.Visible = false;
                    SpeedCbox2.Visible = false;

                    InputRCbox2.Items.Clear();
                    InputRCbox2.Items.Add("None");
                    InputRCbox2.SelectedIndex = 0;

                    label8.Text = "InputR";
                    label8.Visible = false;
                    InputRCbox2.Visible = false;
                    break;
            }

            // This runs after every case, so the secondary speed box and its label end up hidden
            // even where a case has just made them visible.
            label7.Visible = false;
            SpeedCbox2.Visible = false;
        }//END SelectFunc2Parameter
    }//EMD public partial class Form1 : Form
}//END namespace DMM_Viewer3
