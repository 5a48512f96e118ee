/*
 * Loads measurement logs and shows them page by page, computes the sampling interval for the
 * timer, and checks scale and numeric inputs. Opening a folder reads every CSV into header and
 * data lists, picks which chart pages to show, resets to page 1, then fills the grid and both
 * plots for the current page. The grid and plots share state: LogDataList and LogDataInfoList hold
 * the whole log, yList1 and yList2 hold the current page's values as strings, and X_axis and
 * Y_axis hold that page's index range and value extremes. PlotTrendChart must run before
 * PlotHistogram, because the histogram reads the Y_axis[0] extremes that the trend pass computes.
 * The speed, filter and seconds controls all call GetMinTimerInterval, which adds up per-function
 * intervals to set a lower bound on the seconds field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NationalInstruments.Visa;
using System.IO;
using System.Management;
using System.Windows.Forms;
using ScottPlot;
using ScottPlot.Plottables;
using ScottPlot.TickGenerators;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// On Enter, the text is replaced by TextValueJudge's result, given the typed text, the
        /// text saved on focus (textTemp) and mode 0. In Compare mode the high value must also
        /// exceed MathLoText. For example, a high of 1 against a low of 5 shows the error and puts
        /// back the saved text.
        /// </summary>
        private void MathHiText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MathHiText.Text = TextValueJudge(MathHiText.Text, textTemp, 0);

                if (MathFuncCbox.Text.Equals("Compare"))
                {
                    if (Double.Parse(MathHiText.Text) <= Double.Parse(MathLoText.Text))
                    {
                        MessageBox.Show("HighScale must be greater than LowScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // textTemp is the value saved by MathHiText_Enter, so a rejected high
                        // value falls back to what the field showed before editing began.
                        MathHiText.Text = textTemp;
                    }
                }
            }
        }
        /// <summary>
        /// textTemp is shared by the Enter handlers of several fields and holds the text from when
        /// a field took focus. The KeyDown and Leave handlers rely on the field still having focus,
        /// so that textTemp belongs to that field.
        /// </summary>
        private void MathHiText_Enter(object sender, EventArgs e)
        {
            textTemp = MathHiText.Text;
        }
        private void MathHiText_Leave(object sender, EventArgs e)
        {
            // Leaving the field runs the same check as Enter, without the Compare test against the
            // low value.
            MathHiText.Text = TextValueJudge(MathHiText.Text, textTemp, 0);
        }
        private void RelText1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Mode 1 is passed here instead of the 0 used by the scale fields, so
                // TextValueJudge treats this value under its other rule.
                RelText1.Text=TextValueJudge(RelText1.Text, textTemp, 1);
            }
        }
        private void RelText1_Enter(object sender, EventArgs e)
        {
            textTemp = RelText1.Text;
        }
        private void RelText1_Leave(object sender, EventArgs e)
        {
            RelText1.Text = TextValueJudge(RelText1.Text, textTemp, 1);
        }

        /// <summary>
        /// Turning the relative setting on also turns on auto. RelAutoChk1_CheckedChanged then
        /// disables RelText1, so an enabled relative value starts out in auto mode with its text
        /// locked.
        /// </summary>
        private void RelChk1_CheckedChanged(object sender, EventArgs e)
        {
            RelAutoChk1.Checked = RelChk1.Checked;
        }

        private void RelAutoChk1_CheckedChanged(object sender, EventArgs e)
        {
            RelText1.Enabled = !RelAutoChk1.Checked;
        }

        /// <summary>
        /// Builds the log folder path and, as a side effect, rewrites and enables or disables
        /// textBox3 to match the chosen naming mode. For example, with the counter mode,
        /// LogDataDirName "Data" and LogDataDirCount 3, textBox3 becomes "Data3" and the result is
        /// LogPath + "\Data3".
        /// </summary>
        private string GetLogDataDirPath()
        {
            string dirpath = "";

            // The folder name is the date and time, a name typed by hand, or a base name
            // plus a counter. LogPath plus that name is the log folder.
            if (radioButton8.Checked == true) 
            {
                // The current local time in this pattern is appended to LogDataDirName, so each
                // call in this mode gives a new name to the second.
                string filenamepattern = "yyyyMMdd HH-mm-ss";
                textBox3.Text = LogDataDirName + DateTime.Now.ToString(filenamepattern);
                textBox3.Enabled = false;
            }
            else if (radioButton9.Checked == true) 
            {
                // In manual mode textBox3 keeps whatever the user typed, and that text goes into
                // the path unchanged.
                textBox3.Enabled = true;
            }
            else 
            {
                textBox3.Text = LogDataDirName + LogDataDirCount.ToString();
                textBox3.Enabled = false;
            }
            // Whichever mode ran, the folder name is read back from textBox3. The path therefore
            // always matches what the box shows.
            dirpath = LogPath + @"\" + textBox3.Text;

            return dirpath;
        }

        /// <summary>
        /// A radio group raises CheckedChanged on both the button being unchecked and the one being
        /// checked, so the path can be rebuilt twice per switch. The later call wins.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            LogDataDirPath = GetLogDataDirPath();
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            LogDataDirPath = GetLogDataDirPath();
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // "Manual" is offered when this choice is made; the name typed after it is kept.
            if (radioButton9.Checked) textBox3.Text = "Manual";
            LogDataDirPath = GetLogDataDirPath();
        }

        /// <summary>
        /// Shows the histogram page when there is no second channel and the right Y scale page when
        /// there is one. With type 1 the choice comes from the loaded log's header; with any other
        /// type it comes from FuncCbox2, where index 0 means off.
        /// </summary>
        private void JudgeTabPageOnOff(int type)
        {
            // file2 stays -1 when type is 1 and no header is loaded, and then neither tab set is
            // changed.
            int file2 = -1;

            if (type == 1) 
            {
                if (LogDataInfoList.Count > 0) 
                {
                    // The fourth header line's second field is the same test used in
                    // PlotTrendChart and LoadListDataToTabPage. All three must agree on whether
                    // second-channel values exist.
                    string[] data = LogDataInfoList[3].Split(',');
                    if (data[1].Equals("OFF")) //File2 Off
                    {
                        file2 = 0;
                    }
                    else 
                    {
                        file2 = 1;
                    }
        
                }
            }
            else 
            {
                if (FuncCbox2.SelectedIndex == 0) //FUNC2 Off
                {
                    file2 = 0;
                }
                else 
                {
                    file2 = 1;
                }
            }

            if (file2 == 0) //Off
            {
                // Setting a TabPage's Parent adds it to that tab control, and setting it to null
                // removes it. Only one of the two pages is visible at a time.
                HistogramPage.Parent = tabControl2;
                YScale2Page.Parent = null;
                // Without a second series, the right axis range is reset so that limits left over
                // from an earlier two-channel log don't linger.
                TrendChartPlot.Plot.Axes.Right.Range.Reset();
            }
            else if (file2 == 1) //On
            {
                HistogramPage.Parent = null;
                YScale2Page.Parent = tabControl3;
            }
        }

        /// <summary>
        /// Parses the page's values into arrays for the trend chart and records each channel's
        /// minimum and maximum in Y_axis[kk] as [min, max]. It then resets the scale controls and
        /// redraws the chart, with channel 1 on the left axis and channel 2, if present, on the
        /// right axis.
        /// </summary>
        private void PlotTrendChart()
        {
            int jj;
            int kk;
            int file2;
            double yy;

            string[] data = LogDataInfoList[3].Split(',');

            if (!data[1].Equals("OFF")) //File2 on
            {
                file2 = 1;
            }
            else // File2 off
            {
                file2 = 0;
            }

            // All three arrays are sized from yList1. When the second channel is on, yList2 has
            // the same count, because LoadListDataToTabPage adds to both lists in one loop.
            double[] X = new double[yList1.Count];
            double[] Y_File1 = new double[yList1.Count];
            double[] Y_File2 = new double[yList1.Count];

            //X，Y axis max-min
            for (kk = 0; kk < (file2 + 1); kk++)
            {
                for (jj = 0; jj < yList1.Count; jj++)
                {
                    // X is the 1-based record number. With 100 lines per page, page 2 has
                    // X_axis[0] = 101, so X runs from 101 to 200.
                    X[jj] = X_axis[0] + jj;

                    if (kk == 0)
                    {
                        yy = Double.Parse(yList1[jj]);
                        Y_File1[jj] = yy;
                    }
                    else
                    {
                        yy = Double.Parse(yList2[jj]);
                        Y_File2[jj] = yy;
                    }


                    // The first value seeds both the minimum and maximum, and later values widen
                    // them. For example, values 3, 1, 5 give Y_axis[kk] = [1, 5].
                    if (jj == 0)
                    {
                        Y_axis[kk][0] = yy;
                        Y_axis[kk][1] = yy;
                    }
                    else
                    {
                        if (yy < Y_axis[kk][0])
                        {
                            Y_axis[kk][0] = yy;
                        }

                        if (yy > Y_axis[kk][1])
                        {
                            Y_axis[kk][1] = yy;
                        }
                    }
                }
            }

            //CheckBox value reset
            XScaleAutoChk.Checked = true;
            // If a box was unchecked, its CheckedChanged handler runs here and applies limits to
            // the old chart before it is cleared below. The AutoScale and SetLimitsX calls at the
            // end decide the final view.
            YScale1AutoChk.Checked = true;
            YScale2AutoChk.Checked = true;
            // The X scale boxes show the page range in scientific form, for example 101 becomes
            // "1.01000E+02". SetTrendChartAxisLimit(0) parses these values back.
            XScaleLoText.Text=string.Format("{0:0.00000E+00}", X_axis[0]);
            XScaleHiText.Text = string.Format("{0:0.00000E+00}", X_axis[1]);

            //Plot
            TrendChartPlot.Plot.Clear();
            // Plot.Clear removed every plottable, so any reference to a series being dragged is
            // dropped here as well.
            PlottableBeingDragged[0] = null;
            // Channel 1 is drawn as an X/Y signal in lime on the left axis. MySignal[0] keeps the
            // series for code that works on it later.
            MySignal[0] = TrendChartPlot.Plot.Add.SignalXY(X, Y_File1);
            MySignal[0].Color = Color.FromColor(System.Drawing.Color.Lime);
            MySignal[0].Axes.YAxis = TrendChartPlot.Plot.Axes.Left;
            // Tick labels switch to exponent form when the magnitude is below 0.0001 or at least
            // 10000. For example, 25000 shows as "2.5E4" and 0.5 as "0.5".
            NumericAutomatic ScaleGenerator = new NumericAutomatic()
            {
                LabelFormatter = (double value) => Math.Abs(value) < 0.0001 || Math.Abs(value) >= 10000 ?
                       $"{value:0.##E0}" : $"{value:0.#####}"
            };
            TrendChartPlot.Plot.Axes.Left.TickGenerator = ScaleGenerator;

            if (file2 == 1) //File2 on
            {
                // Channel 2 is drawn in yellow on the right axis, with the same label rule as the
                // left axis.
                MySignal[1] = TrendChartPlot.Plot.Add.SignalXY(X, Y_File2);
                MySignal[1].Color = Color.FromColor(System.Drawing.Color.Yellow);
                MySignal[1].Axes.YAxis = TrendChartPlot.Plot.Axes.Right;
                NumericAutomatic ScaleGenerator2 = new NumericAutomatic()
                {
                    LabelFormatter = (double value) => Math.Abs(value) < 0.0001 || Math.Abs(value) >= 10000 ?
                       $"{value:0.##E0}" : $"{value:0.#####}"
                };
                TrendChartPlot.Plot.Axes.Right.TickGenerator = ScaleGenerator2;
            }

            // Auto-scaling sets both Y axes from the data. X is then pinned to the page's record
            // range, with no horizontal margin and a 10% vertical margin.
            TrendChartPlot.Plot.Axes.AutoScale();
            TrendChartPlot.Plot.Axes.SetLimitsX(X_axis[0], X_axis[1]);
            TrendChartPlot.Plot.Axes.Margins(0, 0.1);
            TrendChartPlot.Refresh();
        }

        /// <summary>
        /// Builds the histogram of channel 1 for the current page, but only while the histogram
        /// page is shown, which is when the second channel is off. It draws one bar per bin and a
        /// hidden signal with one point per bar.
        /// </summary>
        private void PlotHistogram()
        {
            if (HistogramPage.Parent != null)
            {
                // The record count is the inclusive range. Records 101 to 200 give 100.
                HistTotalText.Text = (X_axis[1] - X_axis[0] + 1).ToString();

                int jj;
                double yy;
                double[] yPoints = new double[yList1.Count];

                for (jj = 0; jj < yList1.Count; jj++)
                {
                    yy = Double.Parse(yList1[jj]);
                    yPoints[jj] = yy;
                }

                // Y_axis[0] was filled by PlotTrendChart. When every value is equal, the last
                // value is nudged up so that the minimum and maximum differ.
                if (Y_axis[0][0] == Y_axis[0][1]) //Let histogram plot work normally
                {
                    yPoints[yList1.Count - 1] += 0.0000000001;
                }

                try
                {
                    HistogramPlot.Plot.Clear();
                    yHistoList.Clear();
                    PlottableBeingDragged[1] = null;
                    // The bin count comes from HistBinsNum, and the bins span the page's values.
                    MyHistogram = ScottPlot.Statistics.Histogram.WithBinCount((int)HistBinsNum.Value, yPoints);
                    MyBarPlot = HistogramPlot.Plot.Add.Bars(MyHistogram.Bins, MyHistogram.Counts);
                    foreach (var bar in MyBarPlot.Bars)
                    {
                        // Every bar gets the first bin's width, so adjacent bars meet with no gap.
                        // Each bar's count is also copied to yHistoList as an integer.
                        bar.Size = MyHistogram.FirstBinSize;
                        bar.LineWidth = 0;
                        bar.FillStyle.AntiAlias = false;
                        yHistoList.Add((int)bar.Value);
                    }
                    MyBarPlot.Color = ScottPlot.Color.FromColor(System.Drawing.Color.Lime);

                    // The hidden signal has one point per bar, at the bar's position, with every Y
                    // set to the lowest bin count.
                    double[] x_points = new double[yHistoList.Count];
                    double[] y_points = new double[yHistoList.Count];
                    for (jj = 0; jj < yHistoList.Count; jj++)
                    {
                        x_points[jj] = MyBarPlot.Bars[jj].Position;
                        y_points[jj] = MyHistogram.Counts.Min();
                    }
                    MyHistSignal = HistogramPlot.Plot.Add.SignalXY(x_points, y_points);
                    MyHistSignal.IsVisible = false;

                    // Zero margins on both axes make the bars fill the plot area.
                    HistogramPlot.Plot.Axes.Margins(0, 0);
                    HistogramPlot.Refresh();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Fills the grid, yList1 and yList2 with one page of records taken from buf, then redraws
        /// the trend chart and histogram. The page is chosen by lines per page (toolStripComboBox1)
        /// and the current page number (toolStripTextBox1), with start = lines × (page − 1) and end
        /// = lines × page.
        /// </summary>
        private void LoadListDataToTabPage(List<string> buf)
        {
            yList1.Clear();
            yList2.Clear();

            int jj;
            int start = Int32.Parse(toolStripComboBox1.Text) * (Int32.Parse(toolStripTextBox1.Text) - 1);
            int end = Int32.Parse(toolStripComboBox1.Text) * Int32.Parse(toolStripTextBox1.Text);

            // The last page may be short. With 100 lines, page 3 and 250 records, the end of 300
            // is cut to 250, so X_axis becomes 201 to 250.
            if(end >=buf.Count)
            {
                end = buf.Count;
            }

            X_axis[0] = start + 1;
            X_axis[1] = end;

            string[] split_buf;
            string sTmp;
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Index");
            dataTable.Columns.Add("Time");
            dataTable.Columns.Add("1ST Value");
            dataTable.Columns.Add("Unit1");
            dataTable.Columns.Add("2ND Value");
            dataTable.Columns.Add("Unit2");

            for (jj = start; jj < end; jj++)
            {
                // Each data line is split into the six fields that match the grid's columns:
                // index, time, value 1, unit 1, value 2 and unit 2.
                split_buf = buf[jj].Split(',');
                dataTable.Rows.Add(split_buf);

                // An "OverLoad" entry becomes a fixed numeric string, so the later Double.Parse
                // calls in the plot methods still succeed.
                if (split_buf[2].Equals("OverLoad"))
                {
                    sTmp = "+9.90000E+37";
                }
                else
                {
                    sTmp = split_buf[2]; //value
                    // The value and the unit's exponent are joined into scientific text. If
                    // GetStringUnit returns -3 for the unit, "1.2345" becomes "1.2345E-03", which
                    // Double.Parse reads as 0.0012345.
                    sTmp = sTmp + "E" + GetStringUnit(split_buf[3]).ToString("00"); //unit
                }
                yList1.Add(sTmp);
            
                // yList2 is filled only when field 1 of the header row at index 3 is not "OFF".
                // PlotTrendChart reads yList2 in step with yList1, so both must test the same
                // header field.
                if (!LogDataInfoList[3].Split(',')[1].Equals("OFF")) //Connect 2 DMM
                {
                    if (split_buf[4].Equals("OverLoad"))
                    {
                        sTmp = "+9.90000E+37";
                    }
                    else
                    {
                        sTmp = split_buf[4]; //value
                        sTmp = sTmp + "E" + GetStringUnit(split_buf[5]).ToString("00"); //unit
                    }
                    yList2.Add(sTmp);
                }
            }
            // The grid rebinds to a new table on every page change, so nothing from the previous
            // page remains.
            dataGridView1.DataSource = dataTable;

            // Sort Mode Set
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                // Sorting is turned off, so the grid rows stay in the same order as the plotted X
                // values.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dataGridView1.Columns[0].Width = 32;
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 80;
            dataGridView1.Columns[3].Width = 32;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 32;

            //When vertical scroll shows, resize column
            if (dataGridView1.Controls.OfType<VScrollBar>().First().Visible == true)
            {
                dataGridView1.Columns[1].Width = 130;
            }

            // let all cursor stay unchecked
            TrendCursor1Btn.CheckState = CheckState.Unchecked;
            TrendCursor2Btn.CheckState = CheckState.Unchecked;
            TrendZoomBtn.CheckState = CheckState.Unchecked;
            TrendAutoScaleBtn.CheckState = CheckState.Unchecked;
            HistCursorBtn.CheckState = CheckState.Unchecked;
            HistZoomBtn.CheckState = CheckState.Unchecked;
            HistAutoScaleBtn.CheckState = CheckState.Unchecked;

            // This order is needed: PlotTrendChart writes Y_axis[0], and PlotHistogram then reads
            // it for its equal-values check.
            PlotTrendChart();
            PlotHistogram();
        }

        /// <summary>
        /// Works out the page count by ceiling division and resets the view to page 1. For example,
        /// 250 records at 100 lines per page give 2 pages with remainder 50, so 3 pages. A count of
        /// zero still gives 1 page.
        /// </summary>
        private void SetLogPageInfo()
        {
            int line = int.Parse(toolStripComboBox1.Text);
            int pages;


            if (LogDataListCount <= line)
            {
                pages = 1;
            }
            else 
            {
                pages = LogDataListCount / line;
                if (LogDataListCount % line != 0) 
                {
                    pages++;
                }
            }

            // LoadListDataToTabPage reads the page number from toolStripTextBox1, so resetting it
            // here makes the next load show the first page.
            toolStripTextBox1.Text = "1";
            toolStripLabel3.Text = pages.ToString();
            // The trend and histogram size fields are set to the lines-per-page value.
            TrendSizeNum.Value = int.Parse(toolStripComboBox1.Text);
            HistSizeNum.Value = int.Parse(toolStripComboBox1.Text);
        }

        /// <summary>
        /// Reads every CSV in the folder, oldest creation time first, and appends their lines into
        /// one header list and one data list. The lists are cleared only when at least one CSV
        /// exists, so an empty folder leaves the earlier log in place. Returns true only when both
        /// lists end up non-empty; an exception is shown in a message box and gives false.
        /// </summary>
        private bool LoadLogDataToList(string folderpath)
        {
            string s;
            bool flag_read = false;

            try
            {            
                // Because the lists run across files, LogDataInfoList[3] is the fourth header line
                // counted over all files in this order.
                string[] filelist = Directory.GetFiles(folderpath, "*.csv") //Get File List
                     .OrderBy(path => File.GetCreationTime(path)).ToArray(); //Order by created time

                if (filelist.Length > 0)//if File exists
                {
                    LogDataInfoList.Clear();
                    LogDataList.Clear();
                    LogDataListCount = 0;

                    foreach (var name in filelist)
                    {
                        var sr = new StreamReader(name);
                        while ((s = sr.ReadLine()) != null)
                        {
                            string[] str_tmp = s.Split(',');
                            // A line whose first field is an integer counts as data, and anything
                            // else as header info.
                            if (int.TryParse(str_tmp[0], out _))
                            {
                                LogDataList.Add(s);
                            }
                            else
                            {
                                LogDataInfoList.Add(s);
                            }
                        }
                        sr.Close();
                    }
                    // The pages count every data line, whatever the indices in the files.
                    LogDataListCount = LogDataList.Count;

                    if (LogDataInfoList.Count > 0 && LogDataList.Count > 0)
                    {
                        flag_read = true;
                        // The status bar shows the opened folder as returned by GetRelativePath,
                        // and only after a load that succeeded.
                        toolStripStatusLabel5.Text = GetRelativePath(folderpath);
                    }
                }
                else 
                {
                    //Error Message
                    MessageBox.Show("File not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return flag_read;
        }

        /// <summary>
        /// The dialog starts in LogPath. After a load that succeeds, JudgeTabPageOnOff(1) runs
        /// before any plotting, because PlotHistogram checks whether HistogramPage is attached.
        /// SetLogPageInfo runs before LoadListDataToTabPage so that the load uses page 1.
        /// Cancelling the dialog shows the same "File not found." message as an empty folder.
        /// </summary>
        private void OpenToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog1.Description = "Please select the file path";
                folderBrowserDialog1.SelectedPath = LogPath + @"\";
                folderBrowserDialog1.ShowNewFolderButton = false;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FbdPath = folderBrowserDialog1.SelectedPath;

                    if (LoadLogDataToList(FbdPath))
                    {
                        JudgeTabPageOnOff(1);
                        SetLogPageInfo();
                        LoadListDataToTabPage(LogDataList);
                    }
                }
                else 
                {
                    //Error Message
                    MessageBox.Show("File not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Changing the lines per page recalculates the page count, returns to page 1 and reloads.
        /// This happens only when the page-count label parses to a value above 0.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (int.Parse(toolStripLabel3.Text) > 0)
            {
                SetLogPageInfo();
                LoadListDataToTabPage(LogDataList);
            }
        }

        /// <summary>
        /// Moves to the first, previous, next or last page for types 1 to 4. It reloads only when
        /// the page number actually changes. For example, Next on page 3 of 3 leaves flag false and
        /// does nothing.
        /// </summary>
        private void PageControlFunction(int type)
        {
            int pagenum;
            int pages;
            bool flag = false;

            pagenum = int.Parse(toolStripTextBox1.Text);
            pages = int.Parse(toolStripLabel3.Text);

            if (pages > 0) 
            {
                if (type == 1) //Go to First Page
                {
                    if (pagenum != 1)
                    {
                        pagenum = 1;
                        flag = true;
                    }
                }
                else if (type == 2) //Go to Prev Page
                {
                    if (pagenum > 1)
                    {
                        pagenum = pagenum - 1;
                        flag = true;
                    }
                }
                else if (type == 3) //Go to Next Page
                {
                    if (pagenum < pages)
                    {
                        pagenum = pagenum + 1;
                        flag = true;
                    }
                }
                else if (type == 4) //Go to Last Page
                {
                    if (pagenum != pages)
                    {
                        pagenum = pages;
                        flag = true;
                    }
                }

                if(flag)
                {
                    toolStripTextBox1.Text=pagenum.ToString();
                    LoadListDataToTabPage(LogDataList);
                }
            }
        }

        private void FirsttoolStripButton1_Click(object sender, EventArgs e)
        {
            PageControlFunction(1);
        }

        private void PrevtoolStripButton2_Click(object sender, EventArgs e)
        {
            PageControlFunction(2);
        }

        private void NexttoolStripButton3_Click(object sender, EventArgs e)
        {
            PageControlFunction(3);
        }

        private void LasttoolStripButton4_Click(object sender, EventArgs e)
        {
            PageControlFunction(4);
        }

        private void SetMinTimerIntervalLabel(int value)
        {
            toolStripLabel8.Visible = true;
            // The label shows the interval computed by GetMinTimerInterval, for example "min:
            // 125ms".
            toolStripLabel8.Text = String.Format("min: {0}ms", value);
        }

        /// <summary>
        /// Returns the time in milliseconds for one reading of function func: (int)(1000 /
        /// speedbase × sample). speedbase depends on the machine ID, the SpeedCbox1 index and func,
        /// and sample stays 1 unless FuncCbox2 has a second function. For example, M_8351 with func
        /// 1 at speed index 1 gives speedbase 40, so 25 ms. With a second function, sample is 4 + 1
        /// = 5, giving 125 ms.
        /// </summary>
        private int GetFuncInterval(int func)
        {
            int iInterval;
            int sample=1;
            double speedbase=1.0;
            double speed;

            // This machine-based value is what remains for any func the switch below does not
            // list.
            if(GlobalSettings.MachineID==M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
            {
                speedbase = 10.0;
            }else
            {
                speedbase = 5.0;
            }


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
                    if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
                    {
                        if (SpeedCbox1.SelectedIndex == 1)
                        {
                            speedbase = 40.0;
                        }
                        else if (SpeedCbox1.SelectedIndex == 2)
                        {
                            speedbase = 320.0;
                        }
                        else
                        {
                            speedbase = 10.0;
                        }
                    }
                    else if (GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == 12)
                    {
                        if (SpeedCbox1.SelectedIndex == 1)
                        {
                            // On IDs 11 and 12, func 9 and F_DIOD get twice the speedbase of the
                            // other functions at speed indices 0 and 1.
                            if (func == 9 || func == F_DIOD)
                            {
                                speedbase = 20.0;
                            }
                            else
                            {
                                speedbase = 10.0;
                            }
                        }
                        else if (SpeedCbox1.SelectedIndex == 2)
                        {
                            speedbase = 40.0;
                        }
                        else
                        {
                            if (func == 9 || func == F_DIOD)
                            {
                                speedbase = 10.0;
                            }
                            else
                            {
                                speedbase = 5.0;
                            }
                        }
                    }
                    else
                    {
                        if (SpeedCbox1.SelectedIndex == 1)
                        {
                            speedbase = 40.0;
                        }
                        else if (SpeedCbox1.SelectedIndex == 2)
                        {
                            speedbase = 160.0;
                        }
                        else
                        {
                            if (func == 9 || func == F_DIOD)
                            {
                                speedbase = 10.0;
                            }
                            else
                            {
                                speedbase = 5.0;
                            }
                        }
                    }

                    break;
                case 7:
                case 8:
                    if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
                    {
                        speedbase = 10.0;
                    }
                    else
                    {
                        speedbase = 5.0;
                    }
                    break;
                // Function 12 uses 2.0 at every speed and on every machine, which is 500 ms per
                // reading when no second function is set.
                case 12:
                    speedbase = 2.0;
                    break;

            }

            // With a second function on, sample is looked up by machine and speed. Any func not
            // listed keeps 1, which becomes 2 after the increment below.
            if (FuncCbox2.SelectedIndex > 0)
            {
                switch (func)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                        if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
                        {
                            if (SpeedCbox1.SelectedIndex == 1)
                            {
                                sample = 4;
                            }
                            else if (SpeedCbox1.SelectedIndex == 2)
                            {
                                sample = 8;
                            }
                            else
                            {
                                sample = 3;
                            }
                        }
                        else
                        {
                            if (SpeedCbox1.SelectedIndex == 1)
                            {
                                sample = 4;
                            }
                            else if (SpeedCbox1.SelectedIndex == 2)
                            {
                                sample = 8;
                            }
                            else
                            {
                                sample = 1;
                            }
                        }

                        break;

                    case 2:
                    case 4:
                        if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352)
                        {
                            if (SpeedCbox1.SelectedIndex == 1)
                            {
                                sample = 20;
                            }
                            else if (SpeedCbox1.SelectedIndex == 2)
                                {
                                    sample = 128;
                                }
                                else
                                {
                                    sample = 15;
                                }
                        }
                        else if (GlobalSettings.MachineID == M_9052)
                        {
                            if (SpeedCbox1.SelectedIndex == 1)
                            {
                                sample = 24;
                            }
                            else if (SpeedCbox1.SelectedIndex == 2)
                            {
                                sample = 160;
                            }
                            else
                            {
                                sample = 8;
                            }
                        }
                        else
                        {
                            if (SpeedCbox1.SelectedIndex == 1)
                            {
                                sample = 24;
                            }
                            else if (SpeedCbox1.SelectedIndex == 2)
                            {
                                sample = 80;
                            }
                            else
                            {
                                sample = 9;
                            }
                        }

                        break;
                    case 7:
                    case 8:
                        if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
                        {
                            sample = 4;
                        }
                        else
                        {
                            sample = 1;
                        }

                        break;
                    default:
                        break;
                }

                // Functions 7 and 8 at speed index 0 override both values to 1, giving a flat 1000
                // ms.
                sample = sample + 1;
                if (func == 7 || func == 8)
                {
                    if (SpeedCbox1.SelectedIndex == 0)
                    {
                        speedbase = 1.0;
                        sample = 1;
                    }
                }
            }
            else 
            {
                // Without a second function, functions 7 and 8 replace the earlier machine-based
                // speedbase by speed index alone. For example, index 2 gives 100, which is 10 ms.
                if (func == 7 || func == 8)
                {
                    if (SpeedCbox1.SelectedIndex == 1)
                    {
                        speedbase = 10.0;
                    }
                    else if (SpeedCbox1.SelectedIndex == 2)
                    {
                        speedbase = 100.0;
                    }
                    else
                    {
                        speedbase = 1.0;
                    }
                }
            }
            

            speed = 1.0 / speedbase;
            // The cast truncates. For example, speedbase 320 with sample 1 gives 3.125, so 3 ms.
            iInterval = (int)(1000 * speed * sample);

            return iInterval;
        }

        /// <summary>
        /// Adds the intervals of the first function and, when enabled, the second function. The
        /// Repeat filter multiplies each by (1 + count). Timer2IntervalTolerance is then added and
        /// the total is shown in the label. For example, 25 ms and 0 ms with a repeat count of 4
        /// give 25 + 100 = 125, plus the tolerance.
        /// </summary>
        private int GetMinTimerInterval()
        {
            int iTmp1=0;
            int iTmp2=0;
            int iResult;

            iTmp1 = GetFuncInterval(FindFunc(FuncCbox1.Text));

            if (FuncCbox2.SelectedIndex > 0)
            {
                iTmp2 = GetFuncInterval(FindFunc(FuncCbox2.Text));
            }

            if (FilterChk.Checked == true)
            {
                if (FilterCbox.SelectedIndex == 1) //Repeat
                {
                    iTmp1 = iTmp1 + (iTmp1 * int.Parse(FilterNumUpDown.Value.ToString()));
                    iTmp2 = iTmp2 + (iTmp2 * int.Parse(FilterNumUpDown.Value.ToString()));
                }
            }

            iResult = iTmp1 + iTmp2;
            iResult = iResult + Timer2IntervalTolerance;

            SetMinTimerIntervalLabel(iResult);
            return iResult;
        }

        /// <summary>
        /// Converts the hours, minutes and seconds fields to whole milliseconds. For example, 0 h 1
        /// min 30 s gives 90000. The cast drops any fraction of a millisecond.
        /// </summary>
        private int GetTimerInterval()
        {
            decimal decResult;

            decResult = numericUpDown5.Value * 3600; //Hour
            decResult += numericUpDown6.Value * 60;  //Min
            decResult += numericUpDown7.Value;       //Sec
            decResult *= 1000; //ms

            return (int)decResult;
        }
        /// <summary>
        /// If the user clears the box, the text is put back from Value when focus leaves, so the
        /// field never stays blank. The handlers below for numericUpDown2 to numericUpDown7 do the
        /// same.
        /// </summary>
        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown1.Text) == true)
            {
                numericUpDown1.Text = numericUpDown1.Value.ToString();
            }
        }

        private void numericUpDown2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown2.Text) == true)
            {
                numericUpDown2.Text = numericUpDown2.Value.ToString();
            }
        }

        private void numericUpDown3_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown3.Text) == true)
            {
                numericUpDown3.Text = numericUpDown3.Value.ToString();
            }
        }
        private void numericUpDown4_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown4.Text) == true)
            {
                numericUpDown4.Text = numericUpDown4.Value.ToString();
            }
        }
        private void numericUpDown5_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown5.Text) == true)
            {
                numericUpDown5.Text = numericUpDown5.Value.ToString();
            }
        }

        private void numericUpDown6_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown6.Text) == true)
            {
                numericUpDown6.Text = numericUpDown6.Value.ToString();
            }
        }

        private void numericUpDown7_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDown7.Text) == true)
            {
                numericUpDown7.Text = numericUpDown7.Value.ToString();
            }
        }

        /// <summary>
        /// When hours and minutes are both zero, the seconds cannot go below the minimum interval.
        /// For example, with a minimum of 125 ms, entering 0 changes the field to 0.125. Setting
        /// Value raises this event again, but the condition is then false.
        /// </summary>
        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
            decimal tmp1=0, tmp2=0;

            tmp1 = numericUpDown5.Value * 3600; //Hour
            tmp1 += numericUpDown6.Value * 60;  //Min

            tmp2 = GetMinTimerInterval();

            if (tmp1 == 0 && (numericUpDown7.Value*1000)< tmp2)
            {
                numericUpDown7.Value = tmp2 / 1000;
            }
        }

        /// <summary>
        /// Unless a run has started, every speed change sets the seconds field to the minimum
        /// interval, whatever hours and minutes hold. The filter handlers call this with null
        /// arguments to reuse that update.
        /// </summary>
        private void SpeedCbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StartFlag == false)
            {
                decimal tmp;
                tmp = GetMinTimerInterval();
                numericUpDown7.Value = tmp / 1000;
            }
        }

        private void FilterCbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpeedCbox1_SelectedIndexChanged(null, null);
        }

        private void FilterChk_CheckedChanged(object sender, EventArgs e)
        {
            if (FilterChk.Checked == true)
            {
                FilterCbox.Enabled = true;
                FilterNumUpDown.Enabled = true;
            }
            else
            {
                FilterCbox.Enabled = false;
                FilterNumUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// A blank filter count goes back to Minimum. Value is set first so that the shown text and
        /// the value used by GetMinTimerInterval agree.
        /// </summary>
        private void FilterNumUpDown_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(FilterNumUpDown.Text) == true)
            {
                FilterNumUpDown.Value = FilterNumUpDown.Minimum;
                FilterNumUpDown.Text = FilterNumUpDown.Value.ToString();
            }
        }

        private void FilterNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SpeedCbox1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// For machine IDs 11, 12, M_9041 and M_9042, choosing this button is undone at once by
        /// checking radioButton1 in the same group. The handler runs again on that uncheck and sets
        /// radioButton1 again, with no further change.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e) //Trigger Internal Radio Button
        {
            if (GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == 12 || GlobalSettings.MachineID == M_9041 || GlobalSettings.MachineID == M_9042)
            {
                radioButton1.Checked = true;
            }
        }

        /// <summary>
        /// Applies the X or Y limits typed in the scale boxes, or auto-scales a Y axis whose auto
        /// box is checked. It does nothing until FormLoadFlag is set, so the CheckedChanged events
        /// raised while the form is being set up leave the chart alone.
        /// </summary>
        private void SetTrendChartAxisLimit(int type)
        {
            if (FormLoadFlag == false)
            {
                return;
            }

            //type=0:X axis, 1:Y axis 1, 2:Y axis 2
            //XScaleAutoChk YScale1AutoChk YScale2AutoChk

            AxisLimits limit;
            double left, right, bottom, top;


            if (type == 0 || type == 1)
            {
                limit = TrendChartPlot.Plot.Axes.GetLimits(TrendChartPlot.Plot.Axes.Bottom, TrendChartPlot.Plot.Axes.Left);//X axis, File1
            }else{
                limit = TrendChartPlot.Plot.Axes.GetLimits(TrendChartPlot.Plot.Axes.Bottom, TrendChartPlot.Plot.Axes.Right); //X axis, File2
            }

            left = limit.Left;
            right = limit.Right;
            bottom = limit.Bottom;
            top = limit.Top;


            if (type == 0)
            {
                left = Double.Parse(XScaleLoText.Text);
                right = Double.Parse(XScaleHiText.Text);
                TrendChartPlot.Plot.Axes.SetLimitsX(left, right,TrendChartPlot.Plot.Axes.Bottom);
            }
            else if(type==1)
            {
                if(YScale1AutoChk.Checked==true)
                {
                    TrendChartPlot.Plot.Axes.AutoScaleY(TrendChartPlot.Plot.Axes.Left);
                }else
                {
                    bottom = Double.Parse(YScale1LoText.Text);
                    top = Double.Parse(YScale1HiText.Text);
                    TrendChartPlot.Plot.Axes.SetLimitsY(bottom, top, TrendChartPlot.Plot.Axes.Left);
                }
            }
            else if(type==2)
            {
                if (YScale2AutoChk.Checked == true)
                {
                    TrendChartPlot.Plot.Axes.AutoScaleY(TrendChartPlot.Plot.Axes.Right);
                }
                else
                {
                    bottom = Double.Parse(YScale2LoText.Text);
                    top = Double.Parse(YScale2HiText.Text);
                    TrendChartPlot.Plot.Axes.SetLimitsY(bottom, top, TrendChartPlot.Plot.Axes.Right);
                }
            }
            TrendChartPlot.Refresh();
        }

        /// <summary>
        /// With auto on, the X boxes are refilled from X_axis before SetTrendChartAxisLimit(0)
        /// reads them back. Auto X therefore means the current page's record range.
        /// </summary>
        private void XScaleAutoChk_CheckedChanged(object sender, EventArgs e)
        {
            if (XScaleAutoChk.Checked == true)
            {
                XScaleLoText.Enabled = false;
                XScaleHiText.Enabled = false;
                XScaleLoText.Text = string.Format("{0:0.00000E+00}", X_axis[0]);
                XScaleHiText.Text = string.Format("{0:0.00000E+00}", X_axis[1]);
            }
            else
            {
                XScaleLoText.Enabled = true;
                XScaleHiText.Enabled = true;
            }

            SetTrendChartAxisLimit(0);
        }

        /// <summary>
        /// Auto on hands the left axis to AutoScaleY. Auto off applies whatever numbers are already
        /// in the Y1 boxes.
        /// </summary>
        private void YScale1AutoChk_CheckedChanged(object sender, EventArgs e)
        {
            if (YScale1AutoChk.Checked == true)
            {
                YScale1LoText.Enabled = false;
                YScale1HiText.Enabled = false;
            }
            else
            {
                YScale1LoText.Enabled = true;
                YScale1HiText.Enabled = true;
            }

            SetTrendChartAxisLimit(1);
        }

        /// <summary>
        /// Same as the Y1 handler, but for the right axis that carries the second channel.
        /// </summary>
        private void YScale2AutoChk_CheckedChanged(object sender, EventArgs e)
        {
            if (YScale2AutoChk.Checked == true)
            {
                YScale2LoText.Enabled = false;
                YScale2HiText.Enabled = false;
            }
            else
            {
                YScale2LoText.Enabled = true;
                YScale2HiText.Enabled = true;
            }

            SetTrendChartAxisLimit(2);
        }

        /// <summary>
        /// On Enter, the low X value is checked by TextValueJudge and must stay below XScaleHiText,
        /// or the saved text comes back. For example, low 120 against high 100 shows the error and
        /// reverts. The chart is updated only when the final text differs from the text saved on
        /// focus.
        /// </summary>
        private void XScaleLoText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                XScaleLoText.Text = TextValueJudge(XScaleLoText.Text, textTemp,0);

                if(Double.Parse(XScaleLoText.Text)>= Double.Parse(XScaleHiText.Text))
                {
                    MessageBox.Show("LowScale must be less than HighScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    XScaleLoText.Text = textTemp;
                }

                if (XScaleLoText.Text.Equals(textTemp) == false)
                {
                    SetTrendChartAxisLimit(0);
                }
                
            }
        }
    }
}
