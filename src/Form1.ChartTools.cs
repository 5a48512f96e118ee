/*
 * Runs the toolbars of the trend chart and the histogram: the axis-scale text boxes, the cursor,
 * zoom, auto-scale and save buttons, and mouse dragging of cursor lines. Every scale box shares
 * textTemp. Enter stores the old text, and Leave or Return passes the new and old text through
 * TextValueJudge. On Return the handler checks the low/high order, puts textTemp back if the check
 * fails, and calls SetTrendChartAxisLimit only if the text really changed. The cursor and zoom
 * modes shut each other off. Cursor lines are known only by their color, and PlottableBeingDragged
 * holds the line being dragged (slot 0 for the trend chart, slot 1 for the histogram) from
 * MouseDown to MouseUp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    public partial class Form1
    {
        /// <summary>
        /// Saves the text before editing so that Leave can hand TextValueJudge the previous value
        /// along with the new one.
        /// </summary>
        private void XScaleLoText_Enter(object sender, EventArgs e)
        {
            textTemp = XScaleLoText.Text;
        }

        private void XScaleLoText_Leave(object sender, EventArgs e)
        {
            // Leave only passes the text through TextValueJudge. The low/high order check and the
            // chart update are done solely by the Return-key handlers.
            XScaleLoText.Text = TextValueJudge(XScaleLoText.Text, textTemp, 0);
        }

        /// <summary>
        /// Return commits the upper X limit. The text is checked twice in turn, and the second
        /// check sees the text the first one may have restored.
        /// </summary>
        private void XScaleHiText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                XScaleHiText.Text = TextValueJudge(XScaleHiText.Text, textTemp, 0);
                // Equal limits are rejected as well, because the test is <= and not <.
                if (double.Parse(XScaleHiText.Text) <= double.Parse(XScaleLoText.Text))
                {
                    MessageBox.Show("HighScale must be greater than LowScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Puts back the text saved on Enter. That makes it equal to textTemp, so the
                    // change test below skips the redraw.
                    XScaleHiText.Text = textTemp;
                }
                // The upper X limit cannot go past the page's window: its first row plus the
                // number of readings kept, shown in TrendSizeNum.
                if (double.Parse(XScaleHiText.Text) > X_axis[0] - 1 + (int)TrendSizeNum.Value)
                {
                    // With X_axis[0] = 101 and TrendSizeNum at 500, the bound is 101 - 1 + 500 =
                    // 600. An entry of 600 passes, and 601 is rejected and reverted.
                    MessageBox.Show("HighScale must be less than RecentSize", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    XScaleHiText.Text = textTemp;
                }
                // Redraws only on a real change. An unchanged or reverted box leaves the chart
                // alone.
                if (!XScaleHiText.Text.Equals(textTemp))
                {
                    // The X scale boxes pass 0, the YScale1 boxes pass 1 and the YScale2 boxes
                    // pass 2 to SetTrendChartAxisLimit.
                    SetTrendChartAxisLimit(0);
                }
            }
        }

        private void XScaleHiText_Enter(object sender, EventArgs e)
        {
            textTemp = XScaleHiText.Text;
        }

        private void XScaleHiText_Leave(object sender, EventArgs e)
        {
            XScaleHiText.Text = TextValueJudge(XScaleHiText.Text, textTemp, 0);
        }

        /// <summary>
        /// Return commits the lower limit of the first Y scale. The value must be strictly below
        /// YScale1HiText, or it is reverted.
        /// </summary>
        private void YScale1LoText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                YScale1LoText.Text = TextValueJudge(YScale1LoText.Text, textTemp, 0);
                if (double.Parse(YScale1LoText.Text) >= double.Parse(YScale1HiText.Text))
                {
                    MessageBox.Show("LowScale must be less than HighScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    YScale1LoText.Text = textTemp;
                }
                // As with the X box, the axis is reapplied only when the accepted text differs
                // from the value saved on Enter.
                if (!YScale1LoText.Text.Equals(textTemp))
                {
                    SetTrendChartAxisLimit(1);
                }
            }
        }

        private void YScale1LoText_Enter(object sender, EventArgs e)
        {
            textTemp = YScale1LoText.Text;
        }

        private void YScale1LoText_Leave(object sender, EventArgs e)
        {
            YScale1LoText.Text = TextValueJudge(YScale1LoText.Text, textTemp, 0);
        }

        /// <summary>
        /// Return commits the upper limit of the first Y scale. Equal to or below the low limit is
        /// rejected.
        /// </summary>
        private void YScale1HiText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                YScale1HiText.Text = TextValueJudge(YScale1HiText.Text, textTemp, 0);
                if (double.Parse(YScale1HiText.Text) <= double.Parse(YScale1LoText.Text))
                {
                    MessageBox.Show("HighScale must be greater than LowScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    YScale1HiText.Text = textTemp;
                }
                if (!YScale1HiText.Text.Equals(textTemp))
                {
                    SetTrendChartAxisLimit(1);
                }
            }
        }

        private void YScale1HiText_Enter(object sender, EventArgs e)
        {
            textTemp = YScale1HiText.Text;
        }

        private void YScale1HiText_Leave(object sender, EventArgs e)
        {
            YScale1HiText.Text = TextValueJudge(YScale1HiText.Text, textTemp, 0);
        }

        /// <summary>
        /// Return commits the lower limit of the second Y scale, checked against YScale2HiText in
        /// the same way as the first scale.
        /// </summary>
        private void YScale2LoText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                YScale2LoText.Text = TextValueJudge(YScale2LoText.Text, textTemp, 0);
                if (double.Parse(YScale2LoText.Text) >= double.Parse(YScale2HiText.Text))
                {
                    MessageBox.Show("LowScale must be less than HighScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    YScale2LoText.Text = textTemp;
                }
                if (!YScale2LoText.Text.Equals(textTemp))
                {
                    SetTrendChartAxisLimit(2);
                }
            }
        }

        private void YScale2LoText_Enter(object sender, EventArgs e)
        {
            textTemp = YScale2LoText.Text;
        }

        private void YScale2LoText_Leave(object sender, EventArgs e)
        {
            YScale2LoText.Text = TextValueJudge(YScale2LoText.Text, textTemp, 0);
        }

        /// <summary>
        /// Return commits the upper limit of the second Y scale. It must be strictly above
        /// YScale2LoText.
        /// </summary>
        private void YScale2HiText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                YScale2HiText.Text = TextValueJudge(YScale2HiText.Text, textTemp, 0);
                if (double.Parse(YScale2HiText.Text) <= double.Parse(YScale2LoText.Text))
                {
                    MessageBox.Show("HighScale must be greater than LowScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    YScale2HiText.Text = textTemp;
                }
                if (!YScale2HiText.Text.Equals(textTemp))
                {
                    SetTrendChartAxisLimit(2);
                }
            }
        }

        private void YScale2HiText_Enter(object sender, EventArgs e)
        {
            textTemp = YScale2HiText.Text;
        }

        private void YScale2HiText_Leave(object sender, EventArgs e)
        {
            YScale2HiText.Text = TextValueJudge(YScale2HiText.Text, textTemp, 0);
        }

        /// <summary>
        /// An emptied bin box would otherwise stay blank, so it is refilled from the control's
        /// current Value.
        /// </summary>
        private void HistBinsNum_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(HistBinsNum.Text))
            {
                HistBinsNum.Text = HistBinsNum.Value.ToString();
            }
        }

        /// <summary>
        /// After the histogram is rebuilt, the cursor handler runs again with the button's current
        /// state, so the class and count boxes follow the new bins.
        /// </summary>
        private void HistBinsNum_ValueChanged(object sender, EventArgs e)
        {
            PlotHistogram();
            HistCursorBtn_Click(null, null);
        }

        /// <summary>
        /// Reads CheckState after it has already flipped. Checked adds a blue cursor line for the
        /// first series, and unchecked removes blue lines.
        /// </summary>
        private void TrendCursor1Btn_Click(object sender, EventArgs e)
        {   
            // Turns off ScottPlot's own mouse handling so that it doesn't pan or zoom while a
            // cursor line is dragged by the MouseDown/Move/Up handlers. Only zoom mode turns it
            // back on.
            TrendChartPlot.UserInputProcessor.IsEnabled = false;
            // Without data in the first series there is nothing to read, so the button is
            // unchecked again.
            if (yList1.Count == 0) {
                TrendCursor1Btn.CheckState = CheckState.Unchecked;
                return;
            }
            
            if (TrendCursor1Btn.CheckState == CheckState.Checked)
            {
                if (TrendZoomBtn.CheckState == CheckState.Checked)
                {
                    TrendZoomBtn.CheckState = CheckState.Unchecked;
                }
                ScottPlot.AxisLimits axisLimits = TrendChartPlot.Plot.Axes.GetLimits();
                // The cursor starts at the visible left edge rounded to the nearest integer. A
                // Left of 150.3 gives 150.8 and then 150.
                var X = (int)(axisLimits.Left + 0.5);
                // The arguments are the x position and a width of 2 with no color. The color is
                // set on the next line, because the color is how the other handlers find this
                // line.
                ScottPlot.Plottables.VerticalLine Cursor1 = TrendChartPlot.Plot.Add.VerticalLine(X, 2, null);
                Cursor1.Color = ScottPlot.Color.FromColor(System.Drawing.Color.Blue);
                Cursor1.LineWidth = 2;
                Cursor1.IsDraggable = true;
                TrendChartPlot.Refresh();
                Cursor1Label.Visible = true;
                Cursor1Text.Visible = true;
                // The index is the rounded left edge minus the first X value. With Left 150.3 and
                // X_axis[0] 101: (int)(49.3 + 0.5) = 49, so index 49 matches X = 150.
                Cursor1Text.Text = yList1[(int)(axisLimits.Left - X_axis[0] + 0.5)];
            }
            else
            {
                // Enumerable.Reverse buffers the lines before yielding them, so removing
                // plottables inside the loop doesn't change the sequence being walked.
                foreach (ScottPlot.Plottables.AxisLine line in TrendChartPlot.Plot.GetPlottables<ScottPlot.Plottables.AxisLine>().Reverse())
                {
                    // Color is the only mark that tells the cursor lines apart. Blue is always
                    // cursor 1, tied to yList1.
                    if (line.LineColor == ScottPlot.Color.FromColor(System.Drawing.Color.Blue))
                    {
                        TrendChartPlot.Plot.Remove(line);
                        TrendChartPlot.Refresh();
                    }
                }
                Cursor1Label.Visible = false;
                Cursor1Text.Visible = false;
            }
        }
        /// <summary>
        /// Same as cursor 1, but for the second series. It uses yList2 and a red line, and it
        /// checks yList2 for data instead of yList1.
        /// </summary>
        private void TrendCursor2Btn_Click(object sender, EventArgs e)
        {
            TrendChartPlot.UserInputProcessor.IsEnabled = false;
            if (yList2.Count == 0)
            {
                TrendCursor2Btn.CheckState = CheckState.Unchecked;
                return;
            }

            if (TrendCursor2Btn.CheckState == CheckState.Checked)
            {
                if (TrendZoomBtn.CheckState == CheckState.Checked)
                {
                    TrendZoomBtn.CheckState = CheckState.Unchecked;
                }
                ScottPlot.AxisLimits axisLimits = TrendChartPlot.Plot.Axes.GetLimits();
                var X = (int)(axisLimits.Left + 0.5);
                ScottPlot.Plottables.VerticalLine Cursor2 = TrendChartPlot.Plot.Add.VerticalLine(X, 2, null);
                Cursor2.Color = ScottPlot.Color.FromColor(System.Drawing.Color.Red);
                Cursor2.LineWidth = 2;
                Cursor2.IsDraggable = true;
                TrendChartPlot.Refresh();
                Cursor2Label.Visible = true;
                Cursor2Text.Visible = true;
                Cursor2Text.Text = yList2[(int)(axisLimits.Left - X_axis[0] + 0.5)];
            }
            else
            {
                foreach (ScottPlot.Plottables.AxisLine line in TrendChartPlot.Plot.GetPlottables<ScottPlot.Plottables.AxisLine>().Reverse())
                {
                    // Red marks cursor 2, so only red axis lines are removed here.
                    if (line.LineColor == ScottPlot.Color.FromColor(System.Drawing.Color.Red))
                    {
                        TrendChartPlot.Plot.Remove(line);
                        TrendChartPlot.Refresh();
                    }
                }
                Cursor2Label.Visible = false;
                Cursor2Text.Visible = false;
            }
        }

        /// <summary>
        /// Zoom mode first shuts off any active cursor, then, if checked, lets the plot take a
        /// left-drag zoom rectangle.
        /// </summary>
        private void TrendZoomBtn_Click(object sender, EventArgs e)
        {
            TrendChartPlot.UserInputProcessor.IsEnabled = false;
            // Zoom depends on the first series only. With no readings the button is unchecked and
            // nothing else happens.
            if (yList1.Count == 0)
            {
                TrendZoomBtn.CheckState = CheckState.Unchecked;
                return;
            }
            if (TrendCursor1Btn.CheckState == CheckState.Checked)
            {
                // Setting CheckState in code doesn't raise Click, so the handler is called
                // directly. With the state now unchecked, it takes its removal branch and hides
                // the readout.
                TrendCursor1Btn.CheckState = CheckState.Unchecked;
                TrendCursor1Btn_Click(null, null);
            }
            if (TrendCursor2Btn.CheckState == CheckState.Checked)
            {
                TrendCursor2Btn.CheckState = CheckState.Unchecked;
                TrendCursor2Btn_Click(null, null);
            }
            if (TrendZoomBtn.CheckState == CheckState.Checked)
            {
                TrendChartPlot.UserInputProcessor.IsEnabled = true;
                // Clearing the responses first means the left-drag rectangle is the only mouse
                // action the plot handles while zoom is on.
                TrendChartPlot.UserInputProcessor.UserActionResponses.Clear();
                var mouseButton = ScottPlot.Interactivity.StandardMouseButtons.Left;
                var zoomRect = new ScottPlot.Interactivity.UserActionResponses.MouseDragZoomRectangle(mouseButton);
                TrendChartPlot.UserInputProcessor.UserActionResponses.Add(zoomRect);
            }
        }

        /// <summary>
        /// Auto-scale clears all three modes and redraws the trend chart from scratch, so the view
        /// returns to PlotTrendChart's default limits.
        /// </summary>
        private void TrendAutoScaleBtn_Click(object sender, EventArgs e)
        {
            TrendChartPlot.UserInputProcessor.IsEnabled = false;
            if (yList1.Count == 0)
            {
                return;
            }

            TrendCursor1Btn.CheckState = CheckState.Unchecked;
            TrendCursor2Btn.CheckState = CheckState.Unchecked;
            TrendZoomBtn.CheckState = CheckState.Unchecked;
            PlotTrendChart();
        }

        private void TrendSavePicBtn_Click(object sender, EventArgs e)
        {
            // SaveDataToFile takes 1 for the trend chart here and 2 for the histogram.
            SaveDataToFile(1);
        }

        /// <summary>
        /// Starts a drag only when the pointer is within 2 pixels of an axis line and that line's
        /// series has a real nearest point.
        /// </summary>
        private void TrendChartPlot_MouseDown(object sender, MouseEventArgs e)
        {

            if(TrendCursor1Btn.CheckState == CheckState.Checked|| TrendCursor2Btn.CheckState == CheckState.Checked)
            {
                var item = GetLineUnderMouse(e.X, e.Y, 0);
                if (item is null)
                    return;

                ScottPlot.Pixel mousePixel = new ScottPlot.Pixel(e.X, e.Y);
                ScottPlot.Coordinates coordinates = TrendChartPlot.Plot.GetCoordinates(mousePixel);
                ScottPlot.DataPoint point;
                // A blue line is tested against the first signal and any other line against the
                // second.
                if (item.Color == ScottPlot.Color.FromColor(System.Drawing.Color.Blue))
                {
                    point = MySignal[0].Data.GetNearestX(coordinates, TrendChartPlot.Plot.LastRender);
                }
                else
                {
                    point = MySignal[1].Data.GetNearestX(coordinates, TrendChartPlot.Plot.LastRender);
                }
                
                if (point.IsReal)
                {
                    // Keeps the grabbed line for MouseMove until MouseUp clears the slot.
                    PlottableBeingDragged[0] = item;
                }
            }
        }

        /// <summary>
        /// In cursor mode it ends the drag. In zoom mode it reads the limits the zoom rectangle
        /// left behind and snaps them to whole X values.
        /// </summary>
        private void TrendChartPlot_MouseUp(object sender, MouseEventArgs e)
        {
            if (TrendCursor1Btn.CheckState == CheckState.Checked || TrendCursor2Btn.CheckState == CheckState.Checked)
            {
                PlottableBeingDragged[0] = null;
                Cursor = Cursors.Default;
                TrendChartPlot.Refresh();
            }
            else if(TrendZoomBtn.CheckState == CheckState.Checked)
            {
                ScottPlot.AxisLimits axisLimits = TrendChartPlot.Plot.Axes.GetLimits(TrendChartPlot.Plot.Axes.Bottom, TrendChartPlot.Plot.Axes.Left);
                // Example: limits 12.6 to 87.2 round to 13 and 87.
                double Xmin = (int)(axisLimits.Left + 0.5);
                double Xmax = (int)(axisLimits.Right + 0.5);
                // If both limits round to the same value (40.2 and 40.4 both give 40), Xmin is
                // moved down by 1 to 39 so the axis never has zero width.
                if(Xmin == Xmax)
                {
                    Xmin = Xmax - 1;
                }
                // The snapped limits are written back into the scale boxes in scientific format,
                // so 13 shows as 1.30000E+01.
                XScaleLoText.Text = String.Format("{0:0.00000E+00}", Xmin);
                XScaleHiText.Text = String.Format("{0:0.00000E+00}", Xmax);
                TrendChartPlot.Plot.Axes.SetLimitsX(Xmin, Xmax, TrendChartPlot.Plot.Axes.Bottom);
                // Y is fitted to the new X range. The right axis is fitted only when the second
                // series has data.
                TrendChartPlot.Plot.Axes.AutoScaleY(TrendChartPlot.Plot.Axes.Left);
                if (yList2.Count > 0)
                {
                    TrendChartPlot.Plot.Axes.AutoScaleY(TrendChartPlot.Plot.Axes.Right);
                }
                // Clears the auto-X check box, since the X range now comes from the zoom.
                XScaleAutoChk.Checked = false;
                TrendChartPlot.Refresh();
            }
        }

        /// <summary>
        /// With no drag active, it sets the pointer shape over draggable vertical lines. During a
        /// drag, it moves the line to the nearest data point and updates that cursor's readout.
        /// </summary>
        private void TrendChartPlot_MouseMove(object sender, MouseEventArgs e)
        {
            if (TrendCursor1Btn.CheckState == CheckState.Checked || TrendCursor2Btn.CheckState == CheckState.Checked)
            {
                if (PlottableBeingDragged[0] is null)
                {
                    var item = GetLineUnderMouse(e.X, e.Y, 0);
                    if (item == null)
                        Cursor = Cursors.Default;
                    else if (item.IsDraggable && item is ScottPlot.Plottables.VerticalLine)
                        Cursor = Cursors.SizeWE;
                }
                else
                {
                    if (PlottableBeingDragged[0] is ScottPlot.Plottables.VerticalLine draggedVLine)
                    {
                        ScottPlot.Pixel mousePixel = new ScottPlot.Pixel(e.X, e.Y);
                        ScottPlot.Coordinates coordinates = TrendChartPlot.Plot.GetCoordinates(mousePixel);
                        // Both cursors snap against the first signal's X values, whatever the
                        // color of the line being dragged.
                        ScottPlot.DataPoint point = MySignal[0].Data.GetNearestX(coordinates, TrendChartPlot.Plot.LastRender);
                        if (point.IsReal)
                        {
                            // The nearest data point may lie outside the visible range, so the
                            // line is clamped to the first or last data point within the bottom
                            // axis limits and stays on screen while dragging.
                            if (point.Coordinates.X < TrendChartPlot.Plot.Axes.Bottom.Min)
                            {
                                // Example: a bottom axis starting at 10.3 puts the line at 11, the
                                // first whole X inside the view.
                                draggedVLine.X = Math.Ceiling(TrendChartPlot.Plot.Axes.Bottom.Min);
                            }
                            else if (point.Coordinates.X > TrendChartPlot.Plot.Axes.Bottom.Max)
                            {
                                draggedVLine.X = Math.Floor(TrendChartPlot.Plot.Axes.Bottom.Max);
                            }
                            else
                            {
                                draggedVLine.X = point.Coordinates.X;
                            }
                            draggedVLine.LineWidth = 2;
                            if (draggedVLine.Color == ScottPlot.Color.FromColor(System.Drawing.Color.Blue))
                            {
                                // The readout index is the line's X minus the first X value,
                                // truncated. X 150 with X_axis[0] 101 reads yList1[49].
                                Cursor1Text.Text = yList1[(int)(draggedVLine.X - X_axis[0])];
                            }
                            else if (draggedVLine.Color == ScottPlot.Color.FromColor(System.Drawing.Color.Red))
                            {
                                Cursor2Text.Text = yList2[(int)(draggedVLine.X - X_axis[0])];
                            }
                            
                        }
                    }
                    // Redraws on every move during a drag, even when no real point was found.
                    TrendChartPlot.Refresh();
                }
            }
        }

        /// <summary>
        /// Finds the topmost axis line near a pixel. A type of 1 searches the histogram, and any
        /// other value searches the trend chart.
        /// </summary>
        private ScottPlot.Plottables.AxisLine GetLineUnderMouse(float x, float y, int type)
        {
            ScottPlot.Plot plot;
            if (type == 1)
            {
                plot = HistogramPlot.Plot;
            }
            else
            {
                plot = TrendChartPlot.Plot;
            }
            // Builds a coordinate rectangle 2 pixels around the pointer, so a line counts as hit
            // within that distance.
            ScottPlot.CoordinateRect range = plot.GetCoordinateRect(new ScottPlot.Pixel(x, y), radius: 2);
            // Walking in reverse tests the most recently added lines first, so the last-added line
            // wins when lines overlap. Null means nothing was hit.
            foreach (ScottPlot.Plottables.AxisLine line in plot.GetPlottables<ScottPlot.Plottables.AxisLine>().Reverse())
            {
                if (line.IsUnderMouse(range))
                {
                    return line;
                }
            }
            return null;
        }
        /// <summary>
        /// Histogram cursor toggle. It needs trend data, and it also needs bins before it draws a
        /// line.
        /// </summary>
        private void HistCursorBtn_Click(object sender, EventArgs e) 
        {
            HistogramPlot.UserInputProcessor.IsEnabled = false;
            if (yList1.Count == 0)
            {
                HistCursorBtn.CheckState = CheckState.Unchecked;
                return;
            }
            // With data but no bins, there is no line. The readout shows class 1 and count 0 when
            // checked, and is hidden when unchecked.
            if (yHistoList.Count == 0)
            {
                if (HistCursorBtn.CheckState == CheckState.Checked)
                {
                    HistClassText.Text = "1";
                    HistCountText.Text = "0";
                    HistClassLabel.Visible = true;
                    HistCountLabel.Visible = true;
                    HistClassText.Visible = true;
                    HistCountText.Visible = true;
                }
                else
                {
                    HistClassLabel.Visible = false;
                    HistCountLabel.Visible = false;
                    HistClassText.Visible = false;
                    HistCountText.Visible = false;
                }
                return;
            }

            if (HistCursorBtn.CheckState == CheckState.Checked)
            {
                if (HistZoomBtn.CheckState == CheckState.Checked)
                {
                    HistZoomBtn.CheckState = CheckState.Unchecked;
                }
                var X = 0;
                ScottPlot.AxisLimits axisLimits = HistogramPlot.Plot.Axes.GetLimits();
                // The cursor starts at the first bar whose position lies right of the visible left
                // edge. If no bar does, it starts at the last bar.
                for(X = 0; X < MyHistSignal.Data.Count - 1; X++)
                {
                    // Bars is indexed up to MyHistSignal.Data.Count, so both collections are
                    // expected to have one entry per bin.
                    if(axisLimits.Left < MyBarPlot.Bars[X].Position)
                    {
                        break;
                    }
                }
                ScottPlot.Plottables.VerticalLine Cursor1 = HistogramPlot.Plot.Add.VerticalLine(MyBarPlot.Bars[X].Position, 2, null);
                Cursor1.Color = ScottPlot.Color.FromColor(System.Drawing.Color.Blue);
                Cursor1.LineWidth = 2;
                Cursor1.IsDraggable = true;
                HistogramPlot.Refresh();
                // Class numbers are 1-based, so index X is shown as X + 1.
                HistClassText.Text = (X + 1).ToString();
                HistCountText.Text = yHistoList[X].ToString();
                HistClassLabel.Visible = true;
                HistCountLabel.Visible = true;
                HistClassText.Visible = true;
                HistCountText.Visible = true;
            }
            else
            {
                // Every axis line on the histogram is removed, whatever its color, because the
                // histogram has only one cursor.
                foreach (ScottPlot.Plottables.AxisLine line in HistogramPlot.Plot.GetPlottables<ScottPlot.Plottables.AxisLine>().Reverse())
                {
                    HistogramPlot.Plot.Remove(line);
                    HistogramPlot.Refresh();
                }
                HistClassLabel.Visible = false;
                HistCountLabel.Visible = false;
                HistClassText.Visible = false;
                HistCountText.Visible = false;
            }
        }

        /// <summary>
        /// Histogram zoom needs both trend data and bins. It switches off the cursor, then, if
        /// checked, installs a left-drag zoom rectangle as the only mouse action.
        /// </summary>
        private void HistZoomBtn_Click(object sender, EventArgs e)
        {
            HistogramPlot.UserInputProcessor.IsEnabled = false;
            if (yList1.Count == 0)
            {
                HistZoomBtn.CheckState = CheckState.Unchecked;
                return;
            }
            if (yHistoList.Count == 0)
            {
                HistZoomBtn.CheckState = CheckState.Unchecked;
                return;
            }
            if (HistCursorBtn.CheckState == CheckState.Checked)
            {
                HistCursorBtn.CheckState = CheckState.Unchecked;
                HistCursorBtn_Click(null, null);
            }
            if (HistZoomBtn.CheckState == CheckState.Checked)
            {
                HistogramPlot.UserInputProcessor.IsEnabled = true;
                HistogramPlot.UserInputProcessor.UserActionResponses.Clear();
                var mouseButton = ScottPlot.Interactivity.StandardMouseButtons.Left;
                var zoomRect = new ScottPlot.Interactivity.UserActionResponses.MouseDragZoomRectangle(mouseButton);
                HistogramPlot.UserInputProcessor.UserActionResponses.Add(zoomRect);
            }
        }

        /// <summary>
        /// Returns early when there is no data or no bins. Otherwise it clears both modes and
        /// rebuilds the histogram with its default view.
        /// </summary>
        private void HistAutoScaleBtn_Click(object sender, EventArgs e)
        {
            HistogramPlot.UserInputProcessor.IsEnabled = false;
            if (yList1.Count == 0)
            {
                return;
            }
            if (yHistoList.Count == 0)
            {
                return;
            }

            HistCursorBtn.CheckState = CheckState.Unchecked;
            HistZoomBtn.CheckState = CheckState.Unchecked;
            PlotHistogram();
        }

        private void HistSavePicBtn_Click(object sender, EventArgs e)
        {
            SaveDataToFile(2);
        }

        /// <summary>
        /// Starts a histogram drag when a line is within 2 pixels and the histogram signal has a
        /// real nearest point.
        /// </summary>
        private void HistogramPlot_MouseDown(object sender, MouseEventArgs e)
        {
            if (HistCursorBtn.CheckState == CheckState.Checked)
            {
                var item = GetLineUnderMouse(e.X, e.Y, 1);
                if (item is null)
                    return;

                ScottPlot.Pixel mousePixel = new ScottPlot.Pixel(e.X, e.Y);
                ScottPlot.Coordinates coordinates = HistogramPlot.Plot.GetCoordinates(mousePixel);
                var point = MyHistSignal.Data.GetNearestX(coordinates, HistogramPlot.Plot.LastRender);

                if (point.IsReal)
                {
                    PlottableBeingDragged[1] = item;
                }
            }
        }

        /// <summary>
        /// In cursor mode it ends the drag. In zoom mode it widens the dragged X range out to whole
        /// bars.
        /// </summary>
        private void HistogramPlot_MouseUp(object sender, MouseEventArgs e)
        {
            if (HistCursorBtn.CheckState == CheckState.Checked)
            {
                PlottableBeingDragged[1] = null;
                Cursor = Cursors.Default;
                HistogramPlot.Refresh();
            }
            else if (HistZoomBtn.CheckState == CheckState.Checked)
            {
                var X = 0;
                ScottPlot.AxisLimits axisLimits = HistogramPlot.Plot.Axes.GetLimits(HistogramPlot.Plot.Axes.Bottom, HistogramPlot.Plot.Axes.Left);
                for (X = 0; X < MyHistSignal.Data.Count; X++)
                {
                    // The zoom is widened to whole bars. Xmin is the left edge of the first bar
                    // that reaches past the dragged left limit. Xmax is the right edge of the
                    // last bar that starts before the dragged right limit.
                    if (axisLimits.Left < MyBarPlot.Bars[X].Rect.XRange.Max)
                    {
                        break;
                    }
                }
                // Example with bars of width 1 on [0,1), [1,2) and so on: a Left of 2.3 stops at
                // bar [2,3], so Xmin = 2.
                double Xmin = MyBarPlot.Bars[X].Rect.XRange.Min;
                // If the right limit lies past every bar, the loop ends with X equal to the count,
                // and X - 1 picks the last bar.
                for (X = 0; X < MyHistSignal.Data.Count; X++)
                {
                    if (axisLimits.Right < MyBarPlot.Bars[X].Rect.XRange.Min)
                    {
                        break;
                    }
                }
                // Example: a Right of 5.6 first breaks at bar [6,7] (index 6), so Xmax is the
                // right edge of bar 5, which is 6.
                double Xmax = MyBarPlot.Bars[X - 1].Rect.XRange.Max;
                // Y limits span the smallest to the largest count over all bins, not just the bins
                // left in view.
                double Ymin = MyHistogram.Counts.Min();
                double Ymax = MyHistogram.Counts.Max();
                HistogramPlot.Plot.Axes.SetLimits(Xmin, Xmax, Ymin, Ymax);
                HistogramPlot.Refresh();
            }
        }

        /// <summary>
        /// Hover sets the pointer shape. During a drag the line follows the nearest bin and the
        /// class and count boxes update.
        /// </summary>
        private void HistogramPlot_MouseMove(object sender, MouseEventArgs e)
        {
            if (HistCursorBtn.CheckState == CheckState.Checked)
            {
                if (PlottableBeingDragged[1] is null)
                {
                    var item = GetLineUnderMouse(e.X, e.Y, 1);
                    if (item == null)
                        Cursor = Cursors.Default;
                    else if (item.IsDraggable && item is ScottPlot.Plottables.VerticalLine)
                        Cursor = Cursors.SizeWE;
                }
                else
                {
                    if (PlottableBeingDragged[1] is ScottPlot.Plottables.VerticalLine draggedVLine)
                    {
                        ScottPlot.Pixel mousePixel = new ScottPlot.Pixel(e.X, e.Y);
                        ScottPlot.Coordinates coordinates = HistogramPlot.Plot.GetCoordinates(mousePixel);
                        var point = MyHistSignal.Data.GetNearestX(coordinates, HistogramPlot.Plot.LastRender);
                        if (point.IsReal)
                        {
                            // The bin index starts at the nearest point's index and is moved only
                            // when that point falls outside the visible X range.
                            var i = point.Index;
                            if (point.Coordinates.X < HistogramPlot.Plot.Axes.Bottom.Min)
                            {
                                // Walks right until a bar's center is inside the view, and puts
                                // the line on that center.
                                while(MyBarPlot.Bars[i].Rect.XRange.Center < HistogramPlot.Plot.Axes.Bottom.Min)
                                {
                                    i++;
                                }
                                draggedVLine.X = MyBarPlot.Bars[i].Rect.XRange.Center;
                            }
                            else if (point.Coordinates.X > HistogramPlot.Plot.Axes.Bottom.Max)
                            {
                                // Walks left until a bar's center is no longer past the right edge
                                // of the view.
                                while (MyBarPlot.Bars[i].Rect.XRange.Center > HistogramPlot.Plot.Axes.Bottom.Max)
                                {
                                    i--;
                                }
                                draggedVLine.X = MyBarPlot.Bars[i].Rect.XRange.Center;
                            }
                            else
                            {
                                // Inside the view, the line sits on the nearest point's X, and i
                                // stays that point's index.
                                draggedVLine.X = point.Coordinates.X;
                            }
                            draggedVLine.LineWidth = 2;
                            // The class shown is 1-based, and the count is read from yHistoList at
                            // the same index.
                            HistClassText.Text = (i + 1).ToString();
                            HistCountText.Text = yHistoList[i].ToString();
                           
                        }
                    }
                    HistogramPlot.Refresh();
                }
            }
        }
    }
}
