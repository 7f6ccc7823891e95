/*
 * Draws the selected waveform on the chart and converts between stored codes and display values.
 * ReDrawChart reads the segment list and control signal at the index chosen in comboBox_WaveType.
 * It builds one line series of segment voltages over accumulated step time and adds a vertical
 * marker for each non-zero CH_Begin value. It then passes the main series to SeriesSplit, which
 * cuts out the span of the current grid row in red. The original-data checkbox chooses between raw
 * counts and values scaled through ConvertToAnalog and the 48 and 12 time divisors. GetColorList
 * and SetColorList move eight bytes to and from eight combo boxes in the same order, and
 * ConvertToDigital inverts ConvertToAnalog over the same three-row calibration table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;


namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds every series from scratch on each call, so it can run after any edit. The two
        /// branches differ only in units. The checked branch plots raw voltage codes against raw
        /// time counts. The other plots ConvertToAnalog values against times divided by 48 (lead
        /// time and markers) or by 12 (segment steps).
        /// </summary>
        private void ReDrawChart()
        {
            if (checkBox_OriginalData.Checked)
            {
                int selectedIndex = comboBox_WaveType.SelectedIndex;
                // SelectedIndex is -1 when nothing is picked; the guard then leaves the current
                // chart untouched.
                if (selectedIndex >= 0)
                {
                    // Clearing first removes the previous main, marker and split series, so the
                    // fixed names Series1 to Series6 can be added again without clashing.
                    chart_Waveform.Series.Clear();
                    // This main series is never added to the chart directly. It is the point
                    // source handed to SeriesSplit and the basis for the axis limits, and it
                    // appears on the chart only when SeriesSplit returns it unsplit.
                    Series series = new Series
                    {
                        ChartType = SeriesChartType.Line,
                        Color = Color.LawnGreen,
                        BorderWidth = 2,
                        ShadowOffset = 1,
                        IsVisibleInLegend = false,
                        IsValueShownAsLabel = false,
                        Name = "Series0"
                    };
                    double currentTime = 0;
                    // The control signal and the waveform are looked up by the same index, so
                    // EpsonCtrlSignals and Waveforms need an entry for every combo box item.
                    var signal = _waveData.EpsonCtrlSignals[selectedIndex];
                    // 画波形
                    for (int j = 0; j < _waveData.Waveforms[selectedIndex].WaveSegments.Count; j++)
                    {
                        var data = _waveData.Waveforms[selectedIndex].WaveSegments[j];
                        double voltage = data.Voltage;
                        // For N segments (N ≥ 2) this yields N + 2 points: a flat lead-in from 0
                        // to WaveBeginTime at the first voltage, one point at the start of each
                        // later segment, and a closing point. Straight lines join the points, so
                        // each span ramps to the next segment's voltage and only the last is flat.
                        // Example: lead 3, voltages 10, 50, 30 and steps 4, 6, 2 give (0,10),
                        // (3,10), (7,50), (13,30), (15,30).
                        if (j == 0)
                        {
                            // 第一段记录引流时间
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += signal.WaveBeginTime;
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            // With a single segment only this branch runs, giving just the two
                            // lead-in points. Its StepCount advances currentTime, but no point is
                            // placed at the new time.
                            currentTime += data.StepCount;
                        }
                        else if (j == _waveData.Waveforms[selectedIndex].WaveSegments.Count - 1)
                        {
                            // 最后一段记录终止时间
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += data.StepCount;
                            series.Points.Add(new DataPoint(currentTime, voltage));
                        }
                        else
                        {
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += data.StepCount;
                        }
                    }
                    // These scan the segment voltages rather than the chart points, and they throw
                    // on an empty segment list. They set the height of every marker line, so each
                    // marker spans exactly the waveform's range.
                    var minData = _waveData.Waveforms[selectedIndex].WaveSegments.Min(x => x.Voltage);
                    var maxData = _waveData.Waveforms[selectedIndex].WaveSegments.Max(x => x.Voltage);

                    // A CH_Begin value of zero draws no marker; any other value becomes a vertical
                    // two-point line at that time. Markers 1 and 2 are red, and 3 to 6 are blue.
                    if (signal.CH_Begin_1 != 0)
                    {
                        Series series_CH_Begin_1 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Red,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series1"
                        };
                        // Both points share one X value, which makes the line vertical. Here X is
                        // the raw CH_Begin count, on the same axis as the raw WaveBeginTime used
                        // above.
                        series_CH_Begin_1.Points.Add(new DataPoint(signal.CH_Begin_1, minData));
                        series_CH_Begin_1.Points.Add(new DataPoint(signal.CH_Begin_1, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_1);
                    }

                    if (signal.CH_Begin_2 != 0)
                    {
                        Series series_CH_Begin_2 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Red,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series2"
                        };
                        series_CH_Begin_2.Points.Add(new DataPoint(signal.CH_Begin_2, minData));
                        series_CH_Begin_2.Points.Add(new DataPoint(signal.CH_Begin_2, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_2);
                    }

                    if (signal.CH_Begin_3 != 0)
                    {
                        Series series_CH_Begin_3 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series3"
                        };
                        series_CH_Begin_3.Points.Add(new DataPoint(signal.CH_Begin_3, minData));
                        series_CH_Begin_3.Points.Add(new DataPoint(signal.CH_Begin_3, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_3);
                    }

                    if (signal.CH_Begin_4 != 0)
                    {
                        Series series_CH_Begin_4 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series4"
                        };
                        series_CH_Begin_4.Points.Add(new DataPoint(signal.CH_Begin_4, minData));
                        series_CH_Begin_4.Points.Add(new DataPoint(signal.CH_Begin_4, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_4);
                    }

                    if (signal.CH_Begin_5 != 0)
                    {
                        Series series_CH_Begin_5 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series5"
                        };
                        series_CH_Begin_5.Points.Add(new DataPoint(signal.CH_Begin_5, minData));
                        series_CH_Begin_5.Points.Add(new DataPoint(signal.CH_Begin_5, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_5);
                    }

                    if (signal.CH_Begin_6 != 0)
                    {
                        Series series_CH_Begin_6 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series6"
                        };
                        series_CH_Begin_6.Points.Add(new DataPoint(signal.CH_Begin_6, minData));
                        series_CH_Begin_6.Points.Add(new DataPoint(signal.CH_Begin_6, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_6);
                    }

                    // The split pieces, not the main series, are what get plotted. They are added
                    // after the markers, so they are drawn over them.
                    var result = SeriesSplit(series);
                    foreach (var s in result)
                    {
                        chart_Waveform.Series.Add(s);
                    }

                    // The X maximum is the final accumulated time, and the X minimum is left as
                    // configured. The Y range pads the plotted voltages by 10 each way, which here
                    // means 10 raw codes. All three calls throw if the series has no points.
                    chart_Waveform.ChartAreas[0].AxisX.Maximum = series.Points.Max(x => x.XValue);
                    chart_Waveform.ChartAreas[0].AxisY.Maximum = series.Points.Max(x => x.YValues[0]) + 10;
                    chart_Waveform.ChartAreas[0].AxisY.Minimum = series.Points.Min(x => x.YValues[0]) - 10;
                }
            }
            else
            {
                // Same structure as the raw branch above; only the voltage and time scaling
                // changes.
                int selectedIndex = comboBox_WaveType.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    chart_Waveform.Series.Clear();
                    Series series = new Series
                    {
                        ChartType = SeriesChartType.Line,
                        Color = Color.LawnGreen,
                        BorderWidth = 2,
                        ShadowOffset = 1,
                        IsVisibleInLegend = false,
                        IsValueShownAsLabel = false,
                        Name = "Series0"
                    };
                    double currentTime = 0;
                    var signal = _waveData.EpsonCtrlSignals[selectedIndex];
                    // 画波形
                    for (int j = 0; j < _waveData.Waveforms[selectedIndex].WaveSegments.Count; j++)
                    {
                        var data = _waveData.Waveforms[selectedIndex].WaveSegments[j];
                        // ConvertToAnalog maps each stored code through the calibration table, so
                        // the Y axis shows corrected values instead of codes.
                        double voltage = ConvertToAnalog(data.Voltage);
                        if (j == 0)
                        {
                            // 第一段记录引流时间
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            // Lead time is divided by 48 and steps by 12, so one lead-time count
                            // is a quarter of one step count on this axis. For example,
                            // WaveBeginTime 96 and StepCount 24 each advance the time by 2.
                            currentTime += signal.WaveBeginTime / 48f;
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += data.StepCount / 12f;
                        }
                        else if (j == _waveData.Waveforms[selectedIndex].WaveSegments.Count - 1)
                        {
                            // 最后一段记录终止时间
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += data.StepCount / 12f;
                            series.Points.Add(new DataPoint(currentTime, voltage));
                        }
                        else
                        {
                            series.Points.Add(new DataPoint(currentTime, voltage));
                            currentTime += data.StepCount / 12f;
                        }
                    }
                    // Min and Max are taken on raw codes and then converted. This gives the
                    // converted range only while ConvertToAnalog rises with its input, which holds
                    // when both calibration columns increase from row 0 to row 2.
                    var minData = ConvertToAnalog(_waveData.Waveforms[selectedIndex].WaveSegments.Min(x => x.Voltage));
                    var maxData = ConvertToAnalog(_waveData.Waveforms[selectedIndex].WaveSegments.Max(x => x.Voltage));

                    if (signal.CH_Begin_1 != 0)
                    {
                        Series series_CH_Begin_1 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Red,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series1"
                        };
                        // Markers use the same divisor of 48 as the lead time, so they sit on the
                        // lead-time scale of this axis.
                        series_CH_Begin_1.Points.Add(new DataPoint(signal.CH_Begin_1 / 48f, minData));
                        series_CH_Begin_1.Points.Add(new DataPoint(signal.CH_Begin_1 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_1);
                    }

                    if (signal.CH_Begin_2 != 0)
                    {
                        Series series_CH_Begin_2 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Red,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series2"
                        };
                        series_CH_Begin_2.Points.Add(new DataPoint(signal.CH_Begin_2 / 48f, minData));
                        series_CH_Begin_2.Points.Add(new DataPoint(signal.CH_Begin_2 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_2);
                    }

                    if (signal.CH_Begin_3 != 0)
                    {
                        Series series_CH_Begin_3 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series3"
                        };
                        series_CH_Begin_3.Points.Add(new DataPoint(signal.CH_Begin_3 / 48f, minData));
                        series_CH_Begin_3.Points.Add(new DataPoint(signal.CH_Begin_3 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_3);
                    }

                    if (signal.CH_Begin_4 != 0)
                    {
                        Series series_CH_Begin_4 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series4"
                        };
                        series_CH_Begin_4.Points.Add(new DataPoint(signal.CH_Begin_4 / 48f, minData));
                        series_CH_Begin_4.Points.Add(new DataPoint(signal.CH_Begin_4 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_4);
                    }

                    if (signal.CH_Begin_5 != 0)
                    {
                        Series series_CH_Begin_5 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series5"
                        };
                        series_CH_Begin_5.Points.Add(new DataPoint(signal.CH_Begin_5 / 48f, minData));
                        series_CH_Begin_5.Points.Add(new DataPoint(signal.CH_Begin_5 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_5);
                    }

                    if (signal.CH_Begin_6 != 0)
                    {
                        Series series_CH_Begin_6 = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.Blue,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "Series6"
                        };
                        series_CH_Begin_6.Points.Add(new DataPoint(signal.CH_Begin_6 / 48f, minData));
                        series_CH_Begin_6.Points.Add(new DataPoint(signal.CH_Begin_6 / 48f, maxData));
                        chart_Waveform.Series.Add(series_CH_Begin_6);
                    }

                    var result = SeriesSplit(series);
                    foreach (var s in result)
                    {
                        chart_Waveform.Series.Add(s);
                    }

                    // Same axis rule as the raw branch, but the 10-unit Y padding is now in
                    // converted units.
                    chart_Waveform.ChartAreas[0].AxisX.Maximum = series.Points.Max(x => x.XValue);
                    chart_Waveform.ChartAreas[0].AxisY.Maximum = series.Points.Max(x => x.YValues[0]) + 10;
                    chart_Waveform.ChartAreas[0].AxisY.Minimum = series.Points.Min(x => x.YValues[0]) - 10;
                }
            }

            // 显示高频率
            {
                // This block runs after either branch and always uses the 48 and 12 divisors,
                // whatever the checkbox state. For example, lead time 480 and steps summing to
                // 1200 give 10 + 100 = 110.
                int selectedIndex = comboBox_WaveType.SelectedIndex;
                if (selectedIndex >= 0) // 选中行
                {
                    var signal = _waveData.EpsonCtrlSignals[selectedIndex];
                    double time = 0;

                    time += signal.WaveBeginTime / 48f;

                    foreach (var data in _waveData.Waveforms[selectedIndex].WaveSegments)
                    {
                        time += data.StepCount / 12f;
                    }
                    // Continuing the example: 1 / 110 × 1000 ≈ 9.09, and × 0.9 ≈ 8.18, which
                    // floors to "8(Hz)". Because the division is floating point, a total time of
                    // zero gives infinity instead of an exception. The invariant culture makes the
                    // number format independent of the user's locale.
                    label_MaxFrequency.Text = (Math.Floor(1 / time * 1000 * 0.9)).ToString(System.Globalization.CultureInfo.InvariantCulture) + "(Hz)";
                }
            }
        }

        // 用红色的线标记刚改变的点
        private List<Series> SeriesSplit(Series series)
        {
            // Grid row r stands for segment r, whose span starts at point r + 1 because point 0 is
            // the lead-in start. With a valid row, this returns points 0 to r + 1 in green, a
            // thick red line from point r + 1 to r + 2, and, unless r is the last row, green
            // points from r + 1 to the end. Example with 3 segments (5 points) and row 1: green
            // 0–2, red 2–3, green 2–4.
            var ret = new List<Series>();
            int selectedWaveform = this.comboBox_WaveType.SelectedIndex;
            int selectedLineIndex = -1;    // 选中的表格行
            // CurrentRow is null when the grid has no current cell. The index then stays -1, which
            // leads to the unsplit result below.
            if (dataGridView_Lines.CurrentRow != null)
                selectedLineIndex = dataGridView_Lines.CurrentRow.Index;

            if (selectedWaveform >= 0) // 选中波形
            {
                // The upper bound keeps index r + 2 inside the point list. With N + 2 points,
                // every row from 0 to N - 1 passes.
                if (selectedLineIndex >= 0 && (selectedLineIndex + 2) < series.Points.Count) // 选中行
                {
                    Series seriesBefore = new Series
                    {
                        ChartType = SeriesChartType.Line,
                        Color = Color.LawnGreen,
                        BorderWidth = 2,
                        ShadowOffset = 1,
                        IsVisibleInLegend = false,
                        IsValueShownAsLabel = false,
                        Name = "SeriesBefore"
                    };
                    // This piece ends at point r + 1, exactly where the red span begins, so the
                    // green and red lines meet.
                    for (int i = 0; i <= selectedLineIndex + 1; i++)
                    {
                        seriesBefore.Points.Add(series.Points[i]);
                    }
                    ret.Add(seriesBefore);

                    Series seriesCurrent = new Series
                    {
                        ChartType = SeriesChartType.Line,
                        Color = Color.Red,
                        BorderWidth = 5,
                        ShadowOffset = 1,
                        IsVisibleInLegend = false,
                        IsValueShownAsLabel = false,
                        Name = "SeriesCurrent"
                    };
                    // The red span covers segment r's duration. It ends at the next segment's
                    // start point, or at the closing point when r is the last segment.
                    seriesCurrent.Points.AddXY(series.Points[selectedLineIndex + 1].XValue, series.Points[selectedLineIndex + 1].YValues[0]);
                    seriesCurrent.Points.AddXY(series.Points[selectedLineIndex + 2].XValue, series.Points[selectedLineIndex + 2].YValues[0]);
                    ret.Add(seriesCurrent);

                    // When the selected row is the last grid row, the red span already reaches the
                    // final point, so no trailing piece is built. This depends on the grid row
                    // count matching the segment count.
                    if (selectedLineIndex < (this.dataGridView_Lines.RowCount - 1))
                    {
                        Series seriesBehind = new Series
                        {
                            ChartType = SeriesChartType.Line,
                            Color = Color.LawnGreen,
                            BorderWidth = 2,
                            ShadowOffset = 1,
                            IsVisibleInLegend = false,
                            IsValueShownAsLabel = false,
                            Name = "SeriesBehind"
                        };
                        // This piece starts at r + 1, the red span's first point. It therefore
                        // also covers the red span and is drawn after it with a thinner line, so
                        // the red shows as a wider band around the green.
                        for (int i = selectedLineIndex + 1; i <= series.Points.Count - 1; i++)
                        {
                            seriesBehind.Points.Add(series.Points[i]);
                        }
                        ret.Add(seriesBehind);
                    }
                }
                else
                {
                    // When no row is selected or the row is out of range, the main series is
                    // returned whole and Series0 is what appears on the chart.
                    ret.Add(series);
                }
            }
            else
            {
                ret.Add(series);
            }
            return ret;
        }

        /// <summary>
        /// Builds eight bytes, one per combo box, from comboBox1 to comboBox8 in that order. Index
        /// 0 gives 0x00 and index 1 gives 0xFF. Any other item contributes the character code of
        /// the first character of its text; for example, an item "A" gives 0x41.
        /// </summary>
        private List<byte> GetColorList()
        {
            List<byte> temp = new List<byte>();
            int tempInt = this.comboBox1.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    // Convert.ToByte on a char uses its UTF-16 code and throws OverflowException
                    // for codes above 255.
                    temp.Add(Convert.ToByte(this.comboBox1.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox2.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox2.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox3.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox3.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox4.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox4.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox5.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox5.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox6.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox6.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox7.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox7.SelectedItem.ToString()[0]));
                    break;
            }
            tempInt = this.comboBox8.SelectedIndex;
            switch (tempInt)
            {
                case 0:
                    temp.Add(0x00);
                    break;
                case 1:
                    temp.Add(0xff);
                    break;
                default:
                    temp.Add(Convert.ToByte(this.comboBox8.SelectedItem.ToString()[0]));
                    break;
            }
            return temp;
        }

        /// <summary>
        /// The inverse of GetColorList: it needs at least eight bytes and reads colorList[0] to
        /// colorList[7] in the same box order. 0x00 and 0xFF select the first two items by index.
        /// Any other byte becomes a one-character ASCII string and is selected by value, so only an
        /// item whose text is exactly that character matches.
        /// </summary>
        private void SetColorList(List<byte> colorList)
        {
            switch (colorList[0])
            {
                case 0x00:
                    this.comboBox1.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox1.SelectedIndex = 1;
                    break;
                default:
                    // Encoding.ASCII decodes bytes above 127 to '?', so such values cannot select
                    // their original item.
                    this.comboBox1.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[0] });
                    break;
            }
            switch (colorList[1])
            {
                case 0x00:
                    this.comboBox2.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox2.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox2.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[1] });
                    break;
            }
            switch (colorList[2])
            {
                case 0x00:
                    this.comboBox3.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox3.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox3.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[2] });
                    break;
            }
            switch (colorList[3])
            {
                case 0x00:
                    this.comboBox4.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox4.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox4.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[3] });
                    break;
            }
            switch (colorList[4])
            {
                case 0x00:
                    this.comboBox5.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox5.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox5.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[4] });
                    break;
            }
            switch (colorList[5])
            {
                case 0x00:
                    this.comboBox6.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox6.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox6.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[5] });
                    break;
            }
            switch (colorList[6])
            {
                case 0x00:
                    this.comboBox7.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox7.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox7.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[6] });
                    break;
            }
            switch (colorList[7])
            {
                case 0x00:
                    this.comboBox8.SelectedIndex = 0;
                    break;
                case 0xff:
                    this.comboBox8.SelectedIndex = 1;
                    break;
                default:
                    this.comboBox8.SelectedItem = System.Text.Encoding.ASCII.GetString(new byte[] { colorList[7] });
                    break;
            }
        }

        /// <summary>
        /// Maps a code to a value by piecewise-linear interpolation over a three-row calibration
        /// table. Column 0 holds codes and column 1 the matching values. Codes between rows 0 and 1
        /// use that pair. Codes above row 1 use rows 1 and 2, extrapolating past row 2. Codes at or
        /// below row 0 extrapolate along the line from row 0 to row 2. A code equal to row 0's or
        /// row 1's code returns that row's value.
        /// </summary>
        private double ConvertToAnalog(ushort data)
        {
            double result = 0.0;
            if (data <= _voltageCorrectionTable[0, 0])
            {
                result = _voltageCorrectionTable[0, 1] + (data - _voltageCorrectionTable[0, 0]) / (_voltageCorrectionTable[2, 0] - _voltageCorrectionTable[0, 0]) * (_voltageCorrectionTable[2, 1] - _voltageCorrectionTable[0, 1]);
            }
            else if (data > _voltageCorrectionTable[0, 0] && data <= _voltageCorrectionTable[1, 0])
            {
                result = _voltageCorrectionTable[0, 1] + (data - _voltageCorrectionTable[0, 0]) / (_voltageCorrectionTable[1, 0] - _voltageCorrectionTable[0, 0]) * (_voltageCorrectionTable[1, 1] - _voltageCorrectionTable[0, 1]);
            }
            else
            {
                result = _voltageCorrectionTable[1, 1] + (data - _voltageCorrectionTable[1, 0]) / (_voltageCorrectionTable[2, 0] - _voltageCorrectionTable[1, 0]) * (_voltageCorrectionTable[2, 1] - _voltageCorrectionTable[1, 1]);
            }
            return result;
        }
        /// <summary>
        /// The same three segments with the columns swapped, keyed on the value column, so a value
        /// equal to a row's value maps back to that row's code. The branch order assumes row 0
        /// holds the smallest value and row 1 lies between rows 0 and 2. Math.Round sends halves to
        /// the even neighbour before the cast to ushort.
        /// </summary>
        private ushort ConvertToDigital(double data)
        {
            ushort result = 0;
            if (data <= _voltageCorrectionTable[0, 1])
            {
                result = (ushort)Math.Round(_voltageCorrectionTable[0, 0] + (data - _voltageCorrectionTable[0, 1]) / (_voltageCorrectionTable[2, 1] - _voltageCorrectionTable[0, 1]) * (_voltageCorrectionTable[2, 0] - _voltageCorrectionTable[0, 0]));
            }
            else if (data > _voltageCorrectionTable[0, 1] && data <= _voltageCorrectionTable[1, 1])
            {
                result = (ushort)Math.Round(_voltageCorrectionTable[0, 0] + (data - _voltageCorrectionTable[0, 1]) / (_voltageCorrectionTable[1, 1] - _voltageCorrectionTable[0, 1]) * (_voltageCorrectionTable[1, 0] - _voltageCorrectionTable[0, 0]));
            }
            else
            {
                result = (ushort)Math.Round(_voltageCorrectionTable[1, 0] + (data - _voltageCorrectionTable[1, 1]) / (_voltageCorrectionTable[2, 1] - _voltageCorrectionTable[1, 1]) * (_voltageCorrectionTable[2, 0] - _voltageCorrectionTable[1, 0]));
            }
            return result;
        }
    }
}
