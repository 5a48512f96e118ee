/*
 * Tests the log viewer of the main window from start to finish. Each test writes a CSV log folder
 * with Log and opens it through the toolbar's open button, with the folder dialog answered in
 * advance. It then checks the table, the page counter, the trend chart and the histogram after
 * clicks, typed values and simulated mouse drags. WithLog runs each test on the UI thread, always
 * closes the window, and then compares the message boxes shown with the expected list, in order.
 * Mouse gestures reach ScottPlot's FormsPlot by invoking its non-public mouse handlers. At reads
 * LastRender, so it only works once the plot has rendered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScottPlot;
using ScottPlot.Plottables;
using ScottPlot.WinForms;
using Xunit;

namespace DMM_Viewer3.Tests
{
    public class LogViewTests
    {
        // A log folder as the program writes it: row i reads floor(sqrt(i)) V on the 1st display
        // (counts 3, 5, 7... per value) and i % 7 mV on the 2nd when two channels are logged.
        static string Log(int rows, bool two = false, Func<int, string> line = null)
        {
            // Each call makes a fresh folder, so tests never share files. Of the settings lines
            // above the column header, only the 2nd function line changes when two channels are
            // logged.
            string dir = App.NewFolder();
            var lines = new List<string>
            {
                "Product,GW,GDM8351,1234,1.00", "FileName,LogData001", "Function(1ST),DC V,Slow",
                two ? "Function(2ND),AC V,Slow" : "Function(2ND),OFF,NONE",
                "MathFunction,Off", "Interval,00:00:01.000", "Software,V1.0,2024/01/01,Unix", "==========",
                "Index,Time,1ST Value,Unit1,2ND Value,Unit2",
            };
            // A line function replaces a generated row entirely. Without one, row 50 reads
            // +7.00000 VDC and, with two channels, +1.0000 mVAC, since 50 % 7 = 1.
            for (int i = 1; i <= rows; i++)
                lines.Add(line?.Invoke(i) ?? i + ",2024/05/01 10:00:00,+" + (int)Math.Sqrt(i) + ".00000,VDC,"
                    + (two ? "+" + i % 7 + ".0000,mVAC" : "--------,---"));
            File.WriteAllLines(Path.Combine(dir, "LogData001.csv"), lines);
            return dir;
        }

        /// <summary>
        /// The folder answer is queued before the click, so the log is already loaded when
        /// PerformClick returns, and every test reads the window straight after.
        /// </summary>
        static Form1 Open(string dir)
        {
            Form1 form = App.Open();
            Dialogs.ExpectFolder(dir);
            Click(form, "OpenToolStripButton");
            return form;
        }

        // Opens the log folder in a new main window for the test's hands; the message boxes shown must be these
        static void WithLog(string dir, Action<Form1> hands, params string[] messages)
        {
            // The form is closed in finally so a failing assertion leaves no window behind. The
            // message check runs after Ui.Run returns and requires exactly these texts in this
            // order; with none given, no message box may appear.
            Ui.Run(() =>
            {
                Form1 form = Open(dir);
                try { hands(form); } finally { form.Close(); }
            });
            Assert.Equal(messages, Dialogs.Messages);
        }

        static void Click(Form1 form, string button) => form.Get<ToolStripButton>(button).PerformClick();

        // Text of a control or tool strip item
        static string Text(Form1 form, string name)
        {
            // The name may belong to a Control or to a ToolStripItem. Any other kind of object
            // throws InvalidCastException in the cast.
            object item = form.Get<object>(name);
            return item is Control c ? c.Text : ((ToolStripItem)item).Text;
        }

        static DataGridView Table(Form1 form) => form.Get<DataGridView>("dataGridView1");

        /// <summary>
        /// Cells[0] is the Index column, so this is the log index of the page's first row, e.g.
        /// "101" on page 2 at 100 rows a page.
        /// </summary>
        static string FirstIndex(Form1 form) => Table(form).Rows[0].Cells[0].Value.ToString();

        static FormsPlot Trend(Form1 form) => form.Get<FormsPlot>("TrendChartPlot");

        // The histogram, its tab brought to the front
        static FormsPlot Hist(Form1 form)
        {
            form.Get<TabControl>("tabControl2").SelectedTab = form.Get<TabPage>("HistogramPage");
            return form.Get<FormsPlot>("HistogramPlot");
        }

        /// <summary>
        /// Single throws if the histogram holds more than one bar plot, so each use also checks
        /// that a redraw replaces the old bars instead of adding to them.
        /// </summary>
        static List<Bar> Bars(FormsPlot hist) => hist.Plot.GetPlottables<BarPlot>().Single().Bars;

        static (double, double) XRange(FormsPlot plot) => (plot.Plot.Axes.Bottom.Min, plot.Plot.Axes.Bottom.Max);

        // The pixel of x on the plot, dy from the middle of its data area
        static Pixel At(FormsPlot plot, double x, float dy = 0) =>
            new Pixel(plot.Plot.GetPixel(new Coordinates(x, 0)).X, plot.Plot.LastRender.DataRect.VerticalCenter + dy);

        /// <summary>
        /// The handler is found by name, e.g. "OnMouseDown", and called with a left-button event.
        /// Pixel coordinates are truncated to int because MouseEventArgs takes ints.
        /// </summary>
        static void Mouse(FormsPlot plot, string what, Pixel p) =>
            plot.GetType().GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(plot, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0) });

        static void Drag(FormsPlot plot, Pixel from, Pixel to)
        {
            // The move to the midpoint means the control receives two moves between press and
            // release rather than a single jump.
            Mouse(plot, "Down", from);
            Mouse(plot, "Move", new Pixel((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Mouse(plot, "Move", to);
            Mouse(plot, "Up", to);
        }

        [Fact]
        public void OpenShowsTableTrendHistogramAndPageCount()
        {
            // 260 rows at the default 100 rows a page make 3 pages, and only page 1 goes into the
            // table, the single trend curve and the histogram.
            WithLog(Log(260), form =>
            {
                Assert.Equal(100, Table(form).Rows.Count);
                // Row 4 sits at position 3 and reads floor(sqrt(4)) = 2.
                Assert.Equal("+2.00000", Table(form).Rows[3].Cells[2].Value);
                Assert.Equal("3", Text(form, "toolStripLabel3"));
                Assert.Equal(100, Trend(form).Plot.GetPlottables<SignalXY>().Single().Data.Count);
                Assert.Equal((1, 100), XRange(Trend(form)));
                // Value 1 comes from rows 1–3 and value 2 from rows 4–8, giving bars of 3 and 5.
                // The total counts only the page's 100 rows.
                Assert.Equal(new[] { 3.0, 5 }, Bars(Hist(form)).Take(2).Select(b => b.Value));
                Assert.Equal("100", Text(form, "HistTotalText"));
            });
        }

        [Fact]
        public void TwoChannelLogPlotsTheSecondOnTheRightAxisWithoutHistogram()
        {
            Form1 form = Ui.Run(() => Open(Log(120, two: true)));
            // Dialogs answers Mono's reused folder dialog once a Ui.Run
            Ui.Run(() =>
            {
                Plot plot = Trend(form).Plot;
                SignalXY second = plot.GetPlottables<SignalXY>().Last();
                Assert.Same(plot.Axes.Right, second.Axes.YAxis);
                // i % 7 peaks at 6 mV, which is plotted in volts as 0.006.
                Assert.Equal(0.006, second.Data.GetAxisLimits().Top, 9);
                // A tab page removed from its TabControl has no Parent; this is how hidden tabs
                // are told apart here.
                Assert.Null(form.Get<TabPage>("HistogramPage").Parent);
                Assert.NotNull(form.Get<TabPage>("YScale2Page").Parent);

                // the next log's header has the 2nd display off
                Dialogs.ExpectFolder(Log(120));
                Click(form, "OpenToolStripButton");
                // Reopening in the same window leaves one curve, so the two curves from the
                // previous log must be gone.
                Assert.Single(plot.GetPlottables<SignalXY>());
                Assert.NotNull(form.Get<TabPage>("HistogramPage").Parent);
                Assert.Null(form.Get<TabPage>("YScale2Page").Parent);
                Click(form, "TrendCursor2Btn");   // refused: no 2nd display
                Assert.False(form.Get<ToolStripButton>("TrendCursor2Btn").Checked);
                form.Close();
            });
            Assert.Empty(Dialogs.Messages);
        }

        [Fact]
        public void FolderWithoutCsvFilesSaysFileNotFound()
        {
            // An empty folder yields just this message and a page count of 0.
            WithLog(App.NewFolder(), form => Assert.Equal("0", Text(form, "toolStripLabel3")), "File not found.");
        }

        [Fact]
        public void ReadingsPlotInTheirUnitAndOverloadAsNinePointNineE37()
        {
            // Row 5's first reading and row 6's second are OverLoad, and the rest are constant.
            // Each curve's lower limit is therefore its steady value (1 dBm, and 2 mV as 0.002),
            // and its upper limit is the overload value 9.9E+37.
            WithLog(Log(20, true, i => i + ",2024/05/01 10:00:00," + (i == 5 ? "OverLoad" : "+1.00000") + ",dBm,"
                + (i == 6 ? "OverLoad" : "+2.0000") + ",mVAC"), form => Assert.Equal(new[] { (1.0, 9.9E+37), (0.002, 9.9E+37) },
                    Trend(form).Plot.GetPlottables<SignalXY>().Select(s => (s.Data.GetAxisLimits().Bottom, s.Data.GetAxisLimits().Top))));
        }

        [Fact]
        public void AppendedLogPagesEveryRowAndNamesItsFolder()
        {
            // two runs in one folder (a "No" to the overwrite question): the indices start again at 1
            string dir = Path.Combine(App.NewFolder(), "Log 1");
            // Two 150-row logs, each indexed 1–150, are moved in as LogData001 and LogData002 of
            // one folder.
            Directory.CreateDirectory(dir);
            for (int file = 1; file <= 2; file++)
                File.Move(Path.Combine(Log(150), "LogData001.csv"), Path.Combine(dir, "LogData00" + file + ".csv"));
            WithLog(dir, form =>
            {
                Click(form, "LasttoolStripButton4");
                // 300 rows make 3 pages. Page 3 starts at overall row 201, which is row 51 of the
                // second file.
                Assert.Equal(("3", "3", "51"), (Text(form, "toolStripLabel3"), Text(form, "toolStripTextBox1"), FirstIndex(form)));
                // The status bar shows the opened folder's path, which ends in its name.
                Assert.EndsWith(@"\Log 1", Text(form, "toolStripStatusLabel5"));
            });
        }

        [Fact]
        public void PageButtonsGoFirstPrevNextLast()
        {
            // With 260 rows, pages start at 1, 101 and 201, and the last page holds 60 rows.
            WithLog(Log(260), form =>
            {
                Click(form, "NexttoolStripButton3");
                Assert.Equal(("2", "101"), (Text(form, "toolStripTextBox1"), FirstIndex(form)));
                Click(form, "LasttoolStripButton4");
                // Next on the last page does nothing, so page 3 stays.
                Click(form, "NexttoolStripButton3");
                Assert.Equal(("3", "201", 60), (Text(form, "toolStripTextBox1"), FirstIndex(form), Table(form).Rows.Count));
                // The trend follows the page, covering x = 201..260.
                Assert.Equal((201, 260), XRange(Trend(form)));
                Click(form, "PrevtoolStripButton2");
                Assert.Equal(("2", "101"), (Text(form, "toolStripTextBox1"), FirstIndex(form)));
                Click(form, "FirsttoolStripButton1");
                // Prev on the first page stays on page 1.
                Click(form, "PrevtoolStripButton2");
                Assert.Equal(("1", "1"), (Text(form, "toolStripTextBox1"), FirstIndex(form)));
            });
        }

        [Fact]
        public void TypedPageNumberOpensThatPageAndAWrongOneIsPutBack()
        {
            WithLog(Log(260), form =>
            {
                // Typing a number opens that page. 4 is beyond the 3 pages, so the box is reset to
                // 3. A non-number leaves both the page and the box as they were. Neither refusal
                // shows a message box.
                form.Type("toolStripTextBox1", "3");
                Assert.Equal("201", FirstIndex(form));
                form.Type("toolStripTextBox1", "4");
                Assert.Equal("3", Text(form, "toolStripTextBox1"));
                form.Type("toolStripTextBox1", "two");
                Assert.Equal(("3", "201"), (Text(form, "toolStripTextBox1"), FirstIndex(form)));
            });
        }

        [Theory]
        [InlineData("50", "5", 50)]     // 250 rows fill 5 pages exactly
        [InlineData("500", "1", 250)]   // all rows on one page
        public void RowsPerPageChoiceRecountsThePages(string perPage, string pages, int rows)
        {
            WithLog(Log(250), form =>
            {
                // Moving to page 2 first shows that a new rows-per-page choice returns to page 1:
                // 250 rows give 5 pages of 50, or 1 page of 250.
                Click(form, "NexttoolStripButton3");
                form.Get<ToolStripComboBox>("toolStripComboBox1").SelectedItem = perPage;
                Assert.Equal((pages, "1", rows), (Text(form, "toolStripLabel3"), Text(form, "toolStripTextBox1"), Table(form).Rows.Count));
            });
        }

        [Fact]
        public void TrendCursorsShowTheReadingUnderTheirLine()
        {
            WithLog(Log(120, two: true), form =>
            {
                FormsPlot trend = Trend(form);
                // Switching cursor 1 on places it at x = 1, which reads floor(sqrt(1)) = 1.
                // Dragging from there to x = 50 reads floor(sqrt(50)) = 7.
                Click(form, "TrendCursor1Btn");
                Assert.Equal("+1.00000E00", Text(form, "Cursor1Text"));
                Drag(trend, At(trend, 1), At(trend, 50));
                Assert.Equal("+7.00000E00", Text(form, "Cursor1Text"));

                // Cursor 2 also starts at x = 1, reading 1 % 7 = 1 mV. The drag from x = 1 to 10
                // moves only cursor 2, to 10 % 7 = 3 mV, and cursor 1 stays at 7.
                Click(form, "TrendCursor2Btn");
                Assert.Equal("+1.0000E-03", Text(form, "Cursor2Text"));
                Drag(trend, At(trend, 1), At(trend, 10));
                Assert.Equal(("+7.00000E00", "+3.0000E-03"), (Text(form, "Cursor1Text"), Text(form, "Cursor2Text")));
                foreach (ToolStripTextBox box in new[] { form.Get<ToolStripTextBox>("Cursor1Text"), form.Get<ToolStripTextBox>("Cursor2Text") })
                {
                    Assert.Equal(ToolStripItemPlacement.Main, box.Placement);   // on the strip, not in its overflow menu
                    // The text must be non-empty and fit within the box's client width without
                    // clipping.
                    Assert.InRange(TextRenderer.MeasureText(box.Text, box.Font).Width, 1, box.TextBox.ClientSize.Width);
                }
            });
        }

        [Fact]
        public void TrendZoomRectangleSetsTheXBoxesAndAutoscaleUndoesIt()
        {
            WithLog(Log(260), form =>
            {
                FormsPlot trend = Trend(form);
                Click(form, "TrendZoomBtn");
                // The ±50 px offsets give the rectangle height; only its x extent, 20..40, is
                // checked.
                Drag(trend, At(trend, 20, -50), At(trend, 40, 50));
                Assert.Equal((20, 40), XRange(trend));
                Assert.Equal(("2.00000E+01", "4.00000E+01"), (Text(form, "XScaleLoText"), Text(form, "XScaleHiText")));
                // Zooming by hand clears the automatic X box.
                Assert.False(form.Get<CheckBox>("XScaleAutoChk").Checked);

                Click(form, "TrendAutoScaleBtn");
                // Autoscale returns to page 1's x range of 1..100 and ticks the auto box again.
                Assert.Equal((1, 100), XRange(trend));
                Assert.Equal(("1.00000E+00", "1.00000E+02"), (Text(form, "XScaleLoText"), Text(form, "XScaleHiText")));
                Assert.True(form.Get<CheckBox>("XScaleAutoChk").Checked);
            });
        }

        [Fact]
        public void XLimitsByHandOnTheSecondPage()
        {
            WithLog(Log(260), form =>
            {
                // On page 2 the x data runs 101..200, so 110..150 lies inside it.
                Click(form, "NexttoolStripButton3");
                form.Get<CheckBox>("XScaleAutoChk").Checked = false;
                form.Type("XScaleLoText", "110");
                form.Type("XScaleHiText", "150");
                Assert.Equal((110, 150), XRange(Trend(form)));
                // A low of 160 above the high of 150, and "fifty", are refused with the two
                // expected messages. The axis stays at 110..150 and the boxes are rewritten in
                // their formatted form.
                form.Type("XScaleLoText", "160");
                form.Type("XScaleHiText", "fifty");
                Assert.Equal((110, 150), XRange(Trend(form)));
                Assert.Equal(("1.100000E+02", "1.500000E+02"), (Text(form, "XScaleLoText"), Text(form, "XScaleHiText")));

                // Auto restores page 2's own range.
                form.Get<CheckBox>("XScaleAutoChk").Checked = true;
                Assert.Equal((101, 200), XRange(Trend(form)));
            }, "LowScale must be less than HighScale", "Unable to convert");
        }

        [Fact]
        public void YLimitsByHandSetTheLeftAndRightAxis()
        {
            WithLog(Log(120, two: true), form =>
            {
                Plot plot = Trend(form).Plot;
                // Turning auto off keeps the current limits, and the right axis stands at (0, 1)
                // here.
                form.Get<CheckBox>("YScale1AutoChk").Checked = false;
                form.Get<CheckBox>("YScale2AutoChk").Checked = false;
                Assert.Equal((0, 1), (plot.Axes.Right.Min, plot.Axes.Right.Max));
                // High 5 is accepted. High -1 is below low 0 and refused. Low 2 is above high 1
                // and refused. Low 0.5 is accepted.
                form.Type("YScale1HiText", "5");
                form.Type("YScale1HiText", "-1");
                form.Type("YScale2LoText", "2");
                form.Type("YScale2LoText", "0.5");
                Assert.Equal((0, 5), (plot.Axes.Left.Min, plot.Axes.Left.Max));
                Assert.Equal((0.5, 1), (plot.Axes.Right.Min, plot.Axes.Right.Max));

                // Auto on the left fits page 1's values 1..10 with a margin, hence the loose
                // ranges.
                form.Get<CheckBox>("YScale1AutoChk").Checked = true;
                Assert.InRange(plot.Axes.Left.Min, 0, 1);
                Assert.InRange(plot.Axes.Left.Max, 10, 11);
            }, "HighScale must be greater than LowScale", "LowScale must be less than HighScale");
        }

        [Theory]
        [InlineData("TrendSavePicBtn", "TrendChartPlot")]
        [InlineData("HistSavePicBtn", "HistogramPlot")]
        public void SavePictureWritesThePlotAsPng(string button, string plot)
        {
            // A fresh folder means the file exists only if the save wrote it.
            string file = Path.Combine(App.NewFolder(), "chart.png");
            WithLog(Log(120), form =>
            {
                Dialogs.ExpectFile(file);
                Click(form, button);
                byte[] png = File.ReadAllBytes(file);
                // Bytes 1–3 of a PNG file signature spell PNG.
                Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(png, 1, 3));
                Assert.Equal(form.Get<FormsPlot>(plot).Height, png[22] * 256 + png[23]);   // the PNG header's height
            });
        }

        [Fact]
        public void HistogramBinsNumberRedrawsTheBars()
        {
            WithLog(Log(100), form =>
            {
                // Log(100) gives values 1..10 with counts 3, 5, 7, … 19 and a single row of 10.
                // Five bins pair neighbours: 3+5, 7+9, 11+13, 15+17, 19+1.
                form.Get<NumericUpDown>("HistBinsNum").Value = 5;
                Assert.Equal(new[] { 8.0, 16, 24, 32, 20 }, Bars(Hist(form)).Select(b => b.Value));
            });
        }

        [Fact]
        public void HistogramCursorShowsClassAndCount()
        {
            WithLog(Log(100), form =>
            {
                FormsPlot hist = Hist(form);
                List<Bar> bars = Bars(hist);
                // The cursor starts on the first bar: class 1 with 3 rows. Dragged to the third
                // bar it reads class 3 with 7 rows (rows 9–15 read 3).
                Click(form, "HistCursorBtn");
                Assert.Equal(("1", "3"), (Text(form, "HistClassText"), Text(form, "HistCountText")));
                Drag(hist, At(hist, bars[0].Position), At(hist, bars[2].Position));
                Assert.Equal(("3", "7"), (Text(form, "HistClassText"), Text(form, "HistCountText")));
            });
        }

        [Fact]
        public void HistogramZoomWidensToWholeBarsAndAutoscaleUndoesIt()
        {
            WithLog(Log(100), form =>
            {
                FormsPlot hist = Hist(form);
                List<Bar> bars = Bars(hist);
                Click(form, "HistZoomBtn");
                // A rectangle from the middle of bar 2 to the middle of bar 4 is widened to those
                // bars' outer edges.
                Drag(hist, At(hist, bars[2].Position, -50), At(hist, bars[4].Position, 50));
                Assert.Equal((bars[2].Rect.XRange.Min, bars[4].Rect.XRange.Max), XRange(hist));

                Click(form, "HistAutoScaleBtn");
                // Autoscale shows bars 0 through 9 edge to edge.
                Assert.Equal((bars[0].Rect.XRange.Min, bars[9].Rect.XRange.Max), XRange(hist));

                // a rectangle that runs out past the last bar
                Click(form, "HistZoomBtn");
                // The end point lies 8 px right of the data area, beyond the last bar, and the
                // zoom stops at bars[9]'s right edge.
                Drag(hist, At(hist, bars[7].Position, -50), new Pixel(hist.Plot.LastRender.DataRect.Right + 8, At(hist, 0, 50).Y));
                Assert.Equal((bars[7].Rect.XRange.Min, bars[9].Rect.XRange.Max), XRange(hist));
            });
        }
    }
}
