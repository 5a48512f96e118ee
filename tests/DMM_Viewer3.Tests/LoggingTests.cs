/*
 * Runs whole logging sessions against the meter model that App.Open connects to, which answers
 * with the readings given to App.Readings. The tests then check the CSV files, folder names,
 * table, trend curves, histogram and display buffers. Open connects and sets a 0.1 s interval and
 * an optional end after a count. Run clicks Start and pumps UI messages until StartFlag drops,
 * with a 10 s guard that presses Stop. Events during a run, such as a trigger file, a clock jump
 * or a Stop click, are scheduled with App.When before Run. Form state is read and written through
 * private members by name with Get, Set and Call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScottPlot.Plottables;
using Xunit;

namespace DMM_Viewer3.Tests
{
    public class LoggingTests
    {
        // Connected to the meter stand-in (DC V, auto range, 40/s, 2nd function off) with these readings,
        // 0.1 s interval, end after count readings (0: at Stop)
        static Form1 Open(string model, int count, params string[] readings)
        {
            Form1 form = App.Open(model);
            if (readings.Length > 0) App.Readings(readings);
            form.Connect();
            // 0.1 s keeps runs short. A count of 0 leaves the end condition as it is, so such a
            // run lasts until Stop.
            Set(form, "numericUpDown7", 0.1m);
            if (count > 0)
            {
                Check(form, "radioButton4");
                Set(form, "numericUpDown4", count);
            }
            return form;
        }

        static void Click(Form1 form, string button) => form.Get<ToolStripButton>(button).PerformClick();

        /// <summary>
        /// StartFlag is true while a run goes, and Run and the test handlers poll it.
        /// </summary>
        static bool Running(Form1 form) => form.Get<bool>("StartFlag");

        // Start, and let the run go until it stops by itself: one still going after 10 s is stopped and
        // fails, as does a message box other than the overwrite question
        static void Run(Form1 form)
        {
            // The When condition also fires once the form is disposed. stuck is assigned inside
            // the if, so it is true only when the deadline passed with the run still going; Stop
            // is then clicked so Pump can return.
            DateTime end = DateTime.Now.AddSeconds(10);
            bool stuck = false;
            App.When(() => form.IsDisposed || DateTime.Now > end, () => { if (stuck = Running(form)) Click(form, "StoptoolStripButton6"); });
            Click(form, "StarttoolStripButton5");
            App.Pump(() => !Running(form));
            Assert.False(stuck, "the run did not stop");
            Assert.DoesNotContain(Dialogs.Messages, m => !m.Contains("overwritten"));
        }

        /// <summary>
        /// Ordering by name keeps LogData001, 002, 003 in sequence.
        /// </summary>
        static string[] Files(Form1 form) => Directory.GetFiles(form.Get<string>("LogDataDirPath"), "*.csv").OrderBy(f => f).ToArray();

        // The data lines of the run's log files, split into fields
        static string[][] Rows(Form1 form) =>
            Files(form).SelectMany(File.ReadAllLines).Where(l => Regex.IsMatch(l, @"^\d+,")).Select(l => l.Split(',')).ToArray();

        static int Count(Form1 form) => form.Get<int>("LogDataTotalCount");

        static int Table(Form1 form) => form.Get<DataGridView>("dataGridView1").Rows.Count;

        // Curves of the trend chart
        static int Signals(Form1 form) => form.Get<ScottPlot.WinForms.FormsPlot>("TrendChartPlot").Plot.GetPlottables().OfType<SignalXY>().Count();

        static void Check(Form1 form, string radio) => form.Get<RadioButton>(radio).Checked = true;

        static void Set(Form1 form, string box, decimal value) => form.Get<NumericUpDown>(box).Value = value;

        [Fact]
        public void StartAtOnceLogsTheReadingsIntoANewFolderShowsThemAndStopsAfterTheCount()
        {
            Ui.Run(() =>
            {
                // Three readings, ending after 3, with the interval then raised to 0.2 s.
                Form1 form = Open("9052", 3, "+1.234560E+00", "+1.234710E+00", "+1.234480E+00");
                Set(form, "numericUpDown7", 0.2m);
                form.Get<CheckBox>("checkBox1").Checked = true;
                string logPath = form.Get<string>("LogPath");
                // A Log1 folder already exists, and the asserts below expect the new run in Log2.
                Directory.CreateDirectory(Path.Combine(logPath, "Log1"));
                int drawn = -1;
                // Each paint of the picture box records the count at that moment, and the pump
                // below waits until a paint shows all 3.
                form.Get<PictureBox>("pictureBox1").Paint += (s, e) => drawn = Count(form);
                Stopwatch watch = Stopwatch.StartNew();

                Run(form);
                App.Pump(() => drawn == 3, 2);   // the display is drawn with the final values

                // The first reading comes at the start, so three readings span two 200 ms gaps: at
                // least 400 ms.
                Assert.InRange(watch.ElapsedMilliseconds, 400, 9999);   // 3 readings 0.2 s apart
                string file = Assert.Single(Directory.GetFiles(Path.Combine(logPath, "Log2")));
                // The file opens with the header string from GetLogDataHeaderString, and that
                // header carries the set interval.
                Assert.StartsWith((string)form.Call("GetLogDataHeaderString"), File.ReadAllText(file));
                Assert.Contains("Interval,00:00:00.200", File.ReadAllText(file));
                string[][] rows = Rows(form);
                Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => r[0]));
                // Sorted before comparing: 1.23448, 1.23456 and 1.23471 round to +01.2345,
                // +01.2346 and +01.2347.
                Assert.Equal(new[] { "+01.2345VDC", "+01.2346VDC", "+01.2347VDC" }, rows.Select(r => r[2] + r[3]).OrderBy(v => v));

                string[] shown = form.Get<string[]>("Meas_Data_Buf"), units = form.Get<string[]>("Meas_Unit_Buf");
                // Slot 0 of the display buffers holds the last logged reading and its unit.
                Assert.Equal(rows[2][2] + rows[2][3], shown[0] + units[0]);
                Assert.Equal(3, Count(form));
                Assert.Equal(new[] { "+01.2345", "+01.2347", "+01.2346" }, shown.Skip(2).Take(3));

                // After the count ends, Start is enabled again, and the table, a single trend
                // curve and a histogram of 3 readings show the run.
                Assert.True(form.Get<ToolStripButton>("StarttoolStripButton5").Enabled);
                Assert.Equal(3, Table(form));
                Assert.Equal(1, Signals(form));
                Assert.Equal(3, form.Get<List<int>>("yHistoList").Sum());
                form.Close();
            });
        }

        [Theory]
        [InlineData("radioButton8")]
        [InlineData("radioButton9")]
        public void TheLogFolderIsNamedByTheChosenRule(string rule)
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 1, "+1.000000E+00");
                Check(form, rule);
                // radioButton9 names the folder from textBox3, whose text is then kept.
                if (rule == "radioButton9") form.Get<TextBox>("textBox3").Text = "Bench A";
                // The timestamp name has whole seconds only, so the accepted window starts one
                // second early.
                DateTime before = DateTime.Now.AddSeconds(-1);

                Run(form);

                string name = form.Get<TextBox>("textBox3").Text;
                if (rule == "radioButton9") Assert.Equal("Bench A", name);
                else Assert.InRange(DateTime.ParseExact(name, "'Log'yyyyMMdd HH-mm-ss", null), before, DateTime.Now);
                Assert.Single(Directory.GetFiles(Path.Combine(form.Get<string>("LogPath"), name), "*.csv"));
                form.Close();
            });
        }

        [Fact]
        public void EndsAfterTheSetHoursMinutesAndSeconds()
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 0, "+1.000000E+00");
                Check(form, "radioButton5");
                Set(form, "numericUpDown1", 1);
                Set(form, "numericUpDown2", 2);
                Set(form, "numericUpDown3", 3);
                Stopwatch watch = Stopwatch.StartNew();
                long jumped = 0;
                // 1:02:03 is 7446 clock ticks of 500 ms: jump to three ticks before the end
                App.When(() => watch.ElapsedMilliseconds > 600, () =>
                {
                    // jumped is -1 if the run had already ended, which makes the range check below
                    // fail.
                    jumped = Running(form) ? watch.ElapsedMilliseconds : -1;
                    // 7443 of the 7446 ticks leaves 3 ticks, about 1.5 s, and 900..2500 ms leaves
                    // room for timing.
                    form.Set("ExecuteTime", 7443L);
                });

                Run(form);

                Assert.InRange(watch.ElapsedMilliseconds - jumped, 900, 2500);
                // Every reading counted is in the files and in the table.
                Assert.Equal(Count(form), Rows(form).Length);
                Assert.Equal(Count(form), Table(form));
                form.Close();
            });
        }

        [Fact]
        public void WithoutAnEndConditionLogsUntilStop()
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 0, "+1.000000E+00");
                bool locked = false;
                // Once the third reading is in, the settings group and Start must both be
                // disabled. Stop is clicked right there, so no fourth reading is logged.
                App.When(() => Count(form) >= 3, () =>
                {
                    locked = !form.Get<GroupBox>("groupBox1").Enabled && !form.Get<ToolStripButton>("StarttoolStripButton5").Enabled;
                    Click(form, "StoptoolStripButton6");
                });

                Run(form);

                Assert.True(locked);
                Assert.True(form.Get<GroupBox>("groupBox1").Enabled);
                Assert.Equal(3, Rows(form).Length);
                Assert.Equal(3, Table(form));
                form.Close();
            });
        }

        [Fact]
        public void StartAtASetTimeLogsNothingBeforeIt()
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 2, "+1.000000E+00");
                Check(form, "radioButton2");
                DateTimePicker picker = form.Get<DateTimePicker>("dateTimePicker1");
                // The start is 1.2 s ahead; 300 ms before it, the count must still be 0.
                picker.Value = DateTime.Now.AddSeconds(1.2);
                DateTime at = picker.Value;
                int before = -1;
                App.When(() => DateTime.Now > at.AddMilliseconds(-300), () => before = Count(form));

                Run(form);

                Assert.Equal(0, before);
                // Run returns only after the set start time.
                Assert.True(DateTime.Now >= at);
                Assert.Equal(2, Rows(form).Length);
                form.Close();
            });
        }

        [Theory]
        [InlineData("8351")]
        [InlineData("9052")]
        public void ExternalTriggerLogsOnceTheTriggerComes(string model)
        {
            Ui.Run(() =>
            {
                string trigger = Path.Combine(App.NewFolder(), "trigger");
                // The trigger path reaches the program through DMM_TRIGGER before the form opens.
                // Creating that file after 700 ms is the trigger, and nothing may be logged before
                // it.
                Environment.SetEnvironmentVariable("DMM_TRIGGER", trigger);
                Form1 form = Open(model, 2, "+1.000000E+00");
                Check(form, "radioButton3");
                Stopwatch watch = Stopwatch.StartNew();
                int before = -1;
                App.When(() => watch.ElapsedMilliseconds > 700, () =>
                {
                    before = Count(form);
                    File.Create(trigger).Close();
                });

                Run(form);

                Assert.Equal(0, before);
                Assert.Equal(2, Rows(form).Length);
                form.Close();
            });
        }

        [Fact]
        public void ExternalTriggerFallsBackToImmediateOnAModelWithoutIt()
        {
            Ui.Run(() =>
            {
                // Model 9041 has no external trigger, so choosing it selects immediate start.
                Form1 form = Open("9041", 0);
                Check(form, "radioButton3");
                Assert.True(form.Get<RadioButton>("radioButton1").Checked);
                Assert.False(form.Get<RadioButton>("radioButton3").Checked);
                form.Close();
            });
        }

        [Fact]
        public void BothFunctionsLogBothReadingsAndTheViewShowsTwoChannels()
        {
            Ui.Run(() =>
            {
                // One reading line carries both functions separated by a comma; the 2nd, 5 mA, is
                // logged as +05.0000 mADC.
                Form1 form = Open("8351", 2, "+1.000000E+00,+5.000000E-03");
                form.Select("FuncCbox2", "DC I");

                Run(form);

                string[][] rows = Rows(form);
                Assert.Equal(2, rows.Length);
                Assert.All(rows, r => Assert.Equal(new[] { "+1.00000", "VDC", "+05.0000", "mADC" }, r.Skip(2)));
                Assert.Equal("+05.0000mADC", form.Get<string[]>("Meas_Data_Buf")[1] + form.Get<string[]>("Meas_Unit_Buf")[1]);
                Assert.Equal(2, Signals(form));
                // Two channels show the 2nd Y scale tab and hide the histogram.
                Assert.NotNull(form.Get<TabPage>("YScale2Page").Parent);
                Assert.Null(form.Get<TabPage>("HistogramPage").Parent);
                form.Close();
            });
        }

        [Fact]
        public void ReadingsComeAtTheSetIntervalAndBeyondAFileGoOnInANewFileThatTheViewJoins()
        {
            Ui.Run(() =>
            {
                Form1 form = Open("8351", 5, "+1.000000E+00");
                Set(form, "numericUpDown7", 0.3m);
                // With two readings per file, five readings make files of 2, 2 and 1.
                form.Set("LogDataSeparateCount", 2);
                Stopwatch watch = Stopwatch.StartNew();

                Run(form);

                // Four 300 ms gaps give at least 1200 ms.
                Assert.InRange(watch.ElapsedMilliseconds, 1200, 9999);   // 5 readings 0.3 s apart
                Assert.Equal(new[] { 2, 2, 1 }, Files(form).Select(f => File.ReadAllLines(f).Count(l => Regex.IsMatch(l, @"^\d+,"))));
                Assert.Contains("FileName,LogData003", File.ReadAllText(Files(form)[2]));
                DataGridView grid = form.Get<DataGridView>("dataGridView1");
                // The table joins all three files, with indices 1..5 in order.
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));

                Run(form);   // the next folder starts again at the first file
                Assert.EndsWith("LogData001.csv", Files(form)[0]);
                form.Close();
            });
        }

        [Theory]
        [InlineData(DialogResult.Yes, 1)]
        [InlineData(DialogResult.No, 2)]
        public void StartingIntoAnExistingFolderAsksBeforeOverwriting(DialogResult answer, int files)
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 2, "+1.000000E+00");
                // A fixed folder name makes the second run target the folder of the first.
                Check(form, "radioButton9");
                form.Get<TextBox>("textBox3").Text = "Again";
                Run(form);
                // The answer is queued for the overwrite question that the second run asks.
                Dialogs.Expect(answer);

                Run(form);

                Assert.Contains(Dialogs.Messages, m => m.Contains("overwritten"));
                // Yes replaces the file, leaving 1 file and 2 rows. No adds LogData002, giving 2
                // files and 4 rows.
                Assert.Equal(files, Files(form).Length);
                Assert.Equal(2 * files, Table(form));
                form.Close();
            });
        }

        [Theory]
        [InlineData("8351", "DC V", "100mV", "+5.012340E-02", "+050.123", "mVDC")]
        [InlineData("9041", "DC I", "500µA", "+1.234500E-04", "+123.45", "µADC")]
        [InlineData("9052", "DC V", "Auto", "-1.234560E+00", "-01.2346", "VDC")]
        [InlineData("8351", "DC V", "Auto", "+9.90000E+37", "OverLoad", "VDC")]
        public void ReadingsAreShownAndLoggedInTheirRangesFormatAndUnit(string model, string func, string range, string reading, string value, string unit)
        {
            Ui.Run(() =>
            {
                // Each case applies its range: 5.01234E-02 V on 100mV becomes +050.123 mVDC,
                // 1.2345E-04 A on 500µA becomes +123.45 µADC, and 9.9E+37 is written as OverLoad.
                Form1 form = Open(model, 1, reading);
                form.Select("FuncCbox1", func);
                form.Select("RangeCbox1", range);

                Run(form);

                Assert.Equal(new[] { value, unit }, Rows(form).Single().Skip(2).Take(2));
                Assert.Equal(value + unit, form.Get<string[]>("Meas_Data_Buf")[0] + form.Get<string[]>("Meas_Unit_Buf")[0]);
                Assert.Equal(1, Table(form));
                form.Close();
            });
        }

        [Theory]
        [InlineData("Off", 0, 0.075, "min: 75ms")]
        [InlineData("DC I", 0, 0.3, "min: 300ms")]
        [InlineData("Off", 1, 0.001, "min: 75ms")]
        public void TheIntervalIsRaisedToTheMinimumTheMeterNeeds(string func2, int minutes, double seconds, string label)
        {
            Ui.Run(() =>
            {
                Form1 form = Open("9052", 0);
                form.Select("FuncCbox2", func2);
                Set(form, "numericUpDown6", minutes);

                Set(form, "numericUpDown7", 0.001m);

                Assert.Equal((decimal)seconds, form.Get<NumericUpDown>("numericUpDown7").Value);
                Assert.Equal(label, form.Get<ToolStripLabel>("toolStripLabel8").Text);
                form.Close();
            });
        }

        [Fact]
        public void WhenTheMeterStopsAnsweringTheRunStopsWithAMessageAndKeepsItsLog()
        {
            Ui.Run(() =>
            {
                Form1 form = Open("8351", 0, "+1.000000E+00");
                // After 2 readings the resource variable is changed, so the next query finds no
                // device.
                App.When(() => Count(form) >= 2, () => Environment.SetEnvironmentVariable("DMM_RESOURCE", "GPIB0::9::INSTR"));

                // Run is not used here because it accepts only the overwrite message.
                Click(form, "StarttoolStripButton5");
                App.Pump(() => !Running(form));

                Assert.NotEmpty(Dialogs.Messages);
                // There may be more than one message, and each must be the VISA error.
                Assert.All(Dialogs.Messages, m => Assert.StartsWith("VISA: no device", m));
                Assert.Equal(2, Rows(form).Length);
                Assert.Equal(2, Table(form));
                // The settings are enabled again after the failure, and the two readings taken
                // stay in the file and the table.
                Assert.True(form.Get<GroupBox>("groupBox1").Enabled);
                form.Close();
            });
        }
    }
}
