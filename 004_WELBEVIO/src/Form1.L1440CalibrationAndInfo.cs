/*
 * Keeps the calibration spinners, temperature list, wave-type combo boxes and section check grids
 * of the L1440 and S2840 views in step with the loaded waveform file objects. Loading runs one
 * way: ClearUi_L1440 empties and zeroes every control while _clearUIValueDone is false.
 * SetInfo_L1440 then fills the temperature list and combo boxes, and SetCalibrationValue copies
 * the stored voltages into the spinners while _setCalibrationValueDone is false. Editing runs the
 * other way: each spinner handler writes its value into either the file's jet data head or the
 * selected temperature curve and then refreshes that channel's grid and chart, and the section
 * grid handler packs its checkboxes into the print command list. The two flags stop programmatic
 * updates from being written back as edits, and SeriesSplit cuts a chart series into three so that
 * one segment can be highlighted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WELBEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes spinner 1 into calibration slot 0 of the file object chosen by appType and
        /// WfStructVersion. Nothing is stored while ClearUi_L1440 runs, because _clearUIValueDone
        /// is false then. Nothing is stored while SetCalibrationValue loads values either, because
        /// _setCalibrationValueDone is false then. Without these checks every load would write the
        /// same values straight back and refresh a grid and chart for each spinner.
        /// </summary>
        private void numericUpDown_calibration1_ValueChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                // Returns before touching the file, so values pushed into the spinner by
                // SetCalibrationValue are not treated as user edits.
                if (!_setCalibrationValueDone) return;
                // NULL and DX5_XP600_5113 have no calibration slots here, so the handler does
                // nothing for them; any other app type not listed throws.
                switch (appType)
                {
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            // The old structure keeps one set of calibration values in the jet
                            // data head, and the temperature list plays no part.
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[0] = (float)numericUpDown_calibration1.Value;
                                break;
                            case WfStructVersionEnum.New:
                                // In the new structure the temperature list selects the target.
                                // Index 0 is the fixed first entry added by SetInfo_L1440 and maps
                                // to the jet data head. An index n above 0 maps to
                                // WfChgdCurveList[n - 1], because SetInfo_L1440 adds one entry per
                                // curve after that first one. With no selection (-1) nothing is
                                // stored, but the grid and chart below are still refreshed.
                                var index1 = listBox_TempList.SelectedIndex;
                                if (index1 >= 0)
                                {
                                    if (index1 == 0)
                                    {
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[0] = (float)numericUpDown_calibration1.Value;
                                    }
                                    else
                                    {
                                        // The channel element is read into a local, changed, and
                                        // stored back. The store-back is what puts the new
                                        // voltCalib into the list, because an element of a value
                                        // type fetched by index is a copy. Example: with list
                                        // entry 2 selected, spinner 1 updates
                                        // WfChgdCurveList[1].ChgdData[0].
                                        var data = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0];
                                        data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration1.Value;
                                        _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0] = data;
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        // Refreshes channel 1's grid and chart from the file just changed; the
                        // same L1440 helpers also serve S2840 and are keyed only by the 1-based
                        // channel number.
                        DataGridViewDataChangeL1440(1);
                        ReDrawChartL1440(1);
                        break;
                    // Same routing as the L1440 case, but against the S2840 file objects.
                    case AppType.S2840:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0] = (float)numericUpDown_calibration1.Value;
                                break;
                            case WfStructVersionEnum.New:
                                var index1 = listBox_TempList.SelectedIndex;
                                if (index1 >= 0)
                                {
                                    if (index1 == 0)
                                    {
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0] = (float)numericUpDown_calibration1.Value;
                                    }
                                    else
                                    {
                                        var data = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0];
                                        data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration1.Value;
                                        _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0] = data;
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        DataGridViewDataChangeL1440(1);
                        ReDrawChartL1440(1);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Channel 2 counterpart of the spinner 1 handler. It uses the same guards and routing,
        /// writes calibration slot 1 and ChgdData[1], and then refreshes channel 2.
        /// </summary>
        private void numericUpDown_calibration2_ValueChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                if (!_setCalibrationValueDone) return;
                switch (appType)
                {
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[1] = (float)numericUpDown_calibration2.Value;
                                break;
                            case WfStructVersionEnum.New:
                                var index1 = listBox_TempList.SelectedIndex;
                                // As for spinner 1, a selection of -1 stores nothing, index 0
                                // targets the jet data head and index n above 0 targets
                                // WfChgdCurveList[n - 1].
                                if (index1 >= 0)
                                {
                                    if (index1 == 0)
                                    {
                                        _waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[1] = (float)numericUpDown_calibration2.Value;
                                    }
                                    else
                                    {
                                        // Example: with list entry 1 selected, spinner 2 is
                                        // written into WfChgdCurveList[0].ChgdData[1]; the read,
                                        // change and store-back sequence is needed for the same
                                        // reason as for spinner 1.
                                        var data = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1];
                                        data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration2.Value;
                                        _waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1] = data;
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        DataGridViewDataChangeL1440(2);
                        ReDrawChartL1440(2);
                        break;
                    case AppType.S2840:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[1] = (float)numericUpDown_calibration2.Value;
                                break;
                            case WfStructVersionEnum.New:
                                // Same selection mapping as the L1440 branch above, applied to the
                                // new-structure S2840 file.
                                var index1 = listBox_TempList.SelectedIndex;
                                if (index1 >= 0)
                                {
                                    if (index1 == 0)
                                    {
                                        _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[1] = (float)numericUpDown_calibration2.Value;
                                    }
                                    else
                                    {
                                        var data = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1];
                                        data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration2.Value;
                                        _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1] = data;
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        DataGridViewDataChangeL1440(2);
                        ReDrawChartL1440(2);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Channel 3 handler. It does not consult appType and always writes to the S2840 file
        /// objects: slot 2 of the jet data head or ChgdData[2] of the selected curve.
        /// SetCalibrationValue loads spinner 3, and SetInfo_L1440 fills the third wave-type list,
        /// only for the Yan1_S2840 application types.
        /// </summary>
        private void numericUpDown_calibration3_ValueChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                if (!_setCalibrationValueDone) return;
                // Only WfStructVersion is checked here, so the Old branch targets
                // _waveformFileEpsonS2840 and the New branch targets _waveformFileEpsonS2840New.
                switch (WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[2] = (float)numericUpDown_calibration3.Value;
                        break;
                    case WfStructVersionEnum.New:
                        // Same mapping as for spinner 1: index 0 is the jet data head, index n
                        // above 0 is WfChgdCurveList[n - 1], and -1 stores nothing.
                        var index1 = listBox_TempList.SelectedIndex;
                        if (index1 >= 0)
                        {
                            if (index1 == 0)
                            {
                                _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[2] = (float)numericUpDown_calibration3.Value;
                            }
                            else
                            {
                                var data = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[2];
                                data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration3.Value;
                                _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[2] = data;
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The refresh runs even when nothing was selected and nothing was stored.
                DataGridViewDataChangeL1440(3);
                ReDrawChartL1440(3);
            }
        }

        /// <summary>
        /// Channel 4 handler, identical to the spinner 3 handler except that it uses slot 3 and
        /// ChgdData[3] and refreshes channel 4.
        /// </summary>
        private void numericUpDown_calibration4_ValueChanged(object sender, EventArgs e)
        {
            if (_clearUIValueDone)
            {
                if (!_setCalibrationValueDone) return;
                switch (WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        _waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[3] = (float)numericUpDown_calibration4.Value;
                        break;
                    case WfStructVersionEnum.New:
                        var index1 = listBox_TempList.SelectedIndex;
                        if (index1 >= 0)
                        {
                            if (index1 == 0)
                            {
                                _waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[3] = (float)numericUpDown_calibration4.Value;
                            }
                            else
                            {
                                // Example: with list entry 3 selected, spinner 4 is written into
                                // WfChgdCurveList[2].ChgdData[3] and stored back after the change.
                                var data = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[3];
                                data.WfChgdDataHead.voltCalib = (float)numericUpDown_calibration4.Value;
                                _waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[3] = data;
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                DataGridViewDataChangeL1440(4);
                ReDrawChartL1440(4);
            }
        }
        /// <summary>
        /// Copies stored calibration voltages into the spinners for the current file and
        /// temperature selection, following the same routing the ValueChanged handlers use to write
        /// them. It does nothing while _clearUIValueDone is false, which is the state ClearUi_L1440
        /// holds during its reset.
        /// </summary>
        private void SetCalibrationValue()
        {
            if (_clearUIValueDone)
            {
                // Stays false for the whole load, so each spinner's ValueChanged handler returns
                // without writing the value back into the file; it is set to true again only at
                // the end.
                _setCalibrationValueDone = false;
                switch (appType)
                {
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                // Stored values are float and the spinners take decimal, hence the
                                // casts. The L1440 path fills only spinners 1 and 2 and leaves 3
                                // and 4 untouched.
                                numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonL1440.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                break;
                            case WfStructVersionEnum.New:
                                // Index 0 reads the jet data head and an index n above 0 reads
                                // WfChgdCurveList[n - 1]; with nothing selected the spinners keep
                                // their current values.
                                var index1 = listBox_TempList.SelectedIndex;
                                if (index1 >= 0)
                                {
                                    if (index1 == 0)
                                    {
                                        numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonL1440New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                    }
                                    else
                                    {
                                        numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0].WfChgdDataHead.voltCalib;
                                        numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonL1440New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1].WfChgdDataHead.voltCalib;
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case AppType.S2840:
                        // S2840 files serve two application families. The Yan1_S2840 types use
                        // four calibration channels and the Yan1_S1600 types only the first two,
                        // which matches the number of wave-type lists SetInfo_L1440 fills.
                        switch (applicationType)
                        {
                            case ApplicationType.Yan1_S2840:
                            case ApplicationType.Yan1_S2840_V2:
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                        numericUpDown_calibration3.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[2];
                                        numericUpDown_calibration4.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[3];
                                        break;
                                    case WfStructVersionEnum.New:
                                        // Example: selecting list entry 2 loads all four spinners
                                        // from WfChgdCurveList[1], with spinner k taking
                                        // ChgdData[k - 1].voltCalib.
                                        var index1 = listBox_TempList.SelectedIndex;
                                        if (index1 >= 0)
                                        {
                                            if (index1 == 0)
                                            {
                                                numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                                numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                                numericUpDown_calibration3.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[2];
                                                numericUpDown_calibration4.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[3];
                                            }
                                            else
                                            {
                                                numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0].WfChgdDataHead.voltCalib;
                                                numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1].WfChgdDataHead.voltCalib;
                                                numericUpDown_calibration3.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[2].WfChgdDataHead.voltCalib;
                                                numericUpDown_calibration4.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[3].WfChgdDataHead.voltCalib;
                                            }
                                        }
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                            case ApplicationType.Yan1_S1600:
                            case ApplicationType.Yan1_S1600_V2:
                                // The Yan1_S1600 types read the same S2840 objects as above but
                                // fill only spinners 1 and 2.
                                switch (WfStructVersion)
                                {
                                    case WfStructVersionEnum.Old:
                                        numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                        numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                        break;
                                    case WfStructVersionEnum.New:
                                        var index1 = listBox_TempList.SelectedIndex;
                                        if (index1 >= 0)
                                        {
                                            if (index1 == 0)
                                            {
                                                numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[0];
                                                numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfJetDataHead.LabelVoltCalib[1];
                                            }
                                            else
                                            {
                                                numericUpDown_calibration1.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[0].WfChgdDataHead.voltCalib;
                                                numericUpDown_calibration2.Value = (decimal)_waveformFileEpsonS2840New.SectionData.WfChgdCurveList[index1 - 1].ChgdData[1].WfChgdDataHead.voltCalib;
                                            }
                                        }
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // In C# the position of default among the cases has no effect: NULL and
                    // DX5_XP600_5113 still reach their own empty cases, and only other values
                    // throw.
                    default:
                        throw new ArgumentOutOfRangeException();
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                }
                // Set to true last, after every spinner holds its loaded value, so only later user
                // changes reach the file.
                _setCalibrationValueDone = true;
            }
        }
        /// <summary>
        /// Splits a chart series into three pieces to highlight one row. Points are taken as
        /// consecutive pairs, with row r owning points 2r and 2r + 1. The pair for rowIndex becomes
        /// a thick red SeriesCurrent, everything before it a thin green SeriesBefore, and
        /// everything after it a thin green SeriesBehind, returned in that order. A negative
        /// rowIndex returns a one-item list holding the original series. The series needs at least
        /// 2 * rowIndex + 2 points for the pair to be indexed.
        /// </summary>
        private List<Series> SeriesSplit(Series series, int value, int rowIndex)
        {
            var showSeriesList = new List<Series>();
            if (rowIndex >= 0)
            {
                // The surrounding pieces are green with width 2, against red with width 5 for the
                // selected pair, and none of the three appear in the legend.
                var series2 = new Series
                {
                    ChartType = SeriesChartType.Line,
                    Color = Color.LawnGreen,
                    BorderWidth = 2,
                    ShadowOffset = 1,
                    IsVisibleInLegend = false,
                    IsValueShownAsLabel = false,
                    Name = "SeriesBefore",
                };
                // Take(rowIndex * 2) copies every pair before the selected row; for rowIndex 0 it
                // copies nothing.
                foreach (var p1 in series.Points.Take(rowIndex * 2))
                {
                    series2.Points.Add(p1);
                }
                var series1 = new Series
                {
                    ChartType = SeriesChartType.Line,
                    Color = Color.Red,
                    BorderWidth = 5,
                    ShadowOffset = 1,
                    IsVisibleInLegend = false,
                    IsValueShownAsLabel = false,
                    Name = "SeriesCurrent",
                };
                // These are the selected row's two points; for example, rowIndex 2 picks points 4
                // and 5.
                series1.Points.Add(series.Points[(rowIndex) * 2]);
                series1.Points.Add(series.Points[(rowIndex) * 2 + 1]);
                var series3 = new Series
                {
                    ChartType = SeriesChartType.Line,
                    Color = Color.LawnGreen,
                    BorderWidth = 2,
                    ShadowOffset = 1,
                    IsVisibleInLegend = false,
                    IsValueShownAsLabel = false,
                    Name = "SeriesBehind",
                };
                // Skip((rowIndex + 1) * 2) starts right after the selected pair; for example,
                // rowIndex 2 on ten points yields points 6 to 9.
                foreach (var p1 in series.Points.Skip((rowIndex + 1) * 2))
                {
                    series3.Points.Add(p1);
                }

                // Joins the pieces: the before series gets a copy of the current segment's start
                // point, and the behind series starts with a copy of its end point, so the three
                // lines meet without a gap. Example: rowIndex 2 on ten points gives before 0 to 4,
                // current 4 to 5, and behind 5 to 9.
                series2.Points.AddXY(series1.Points[0].XValue, series1.Points[0].YValues[0]);
                series3.Points.Insert(0, new DataPoint(series1.Points[1].XValue, series1.Points[1].YValues[0]));
                showSeriesList.Add(series2);
                showSeriesList.Add(series1);
                showSeriesList.Add(series3);
            }
            else
            {
                // With no row selected, the caller receives the original series object itself.
                showSeriesList.Add(series);
            }

            return showSeriesList;
        }
        /// <summary>
        /// Returns every calibration, wave-type, grid and chart control to an empty state before a
        /// file is shown, then seeds each section grid with its four fixed rows. _clearUIValueDone
        /// is false throughout, so the spinner handlers, the section grid handler and
        /// SetCalibrationValue do nothing while the controls are reset.
        /// </summary>
        private void ClearUi_L1440()
        {
            _clearUIValueDone = false;
            // Setting a spinner to 0 raises ValueChanged when its value changes, and the handlers
            // ignore it because _clearUIValueDone is false here.
            numericUpDown_calibration1.Value = 0;
            numericUpDown_calibration2.Value = 0;
            numericUpDown_calibration3.Value = 0;
            numericUpDown_calibration4.Value = 0;

            // The combo boxes and the temperature list are emptied here because SetInfo_L1440 only
            // adds items and would otherwise list each entry twice.
            comboBox_L1440WaveType1.Items.Clear();
            comboBox_L1440WaveType2.Items.Clear();
            comboBox_L1440WaveType3.Items.Clear();
            comboBox_L1440WaveType4.Items.Clear();

            dataGridView_L1440Lines1.Rows.Clear();
            dataGridView_L1440Lines2.Rows.Clear();
            dataGridView_L1440Lines3.Rows.Clear();
            dataGridView_L1440Lines4.Rows.Clear();

            dataGridView_L1440_CH_Begin1.Rows.Clear();
            dataGridView_L1440_CH_Begin2.Rows.Clear();
            dataGridView_L1440_CH_Begin3.Rows.Clear();
            dataGridView_L1440_CH_Begin4.Rows.Clear();

            dataGridView_L1440Section1.Rows.Clear();
            dataGridView_L1440Section2.Rows.Clear();
            dataGridView_L1440Section3.Rows.Clear();
            dataGridView_L1440Section4.Rows.Clear();

            // Removing all series leaves the charts blank until they are redrawn for the new file.
            chart_L1440Waveform1.Series.Clear();
            chart_L1440Waveform2.Series.Clear();
            chart_L1440Waveform3.Series.Clear();
            chart_L1440Waveform4.Series.Clear();

            //stn统计项初始化
            dataGridView_L1440Section1.Rows.Add(new object[] { "Shake" });
            // Each section grid gets four rows whose first cell holds the label. Cells 1 to 4 of
            // these rows are the checkboxes that the section click handler reads as one list of
            // four bools per row.
            dataGridView_L1440Section1.Rows.Add(new object[] { "Small" });
            dataGridView_L1440Section1.Rows.Add(new object[] { "Middle" });
            dataGridView_L1440Section1.Rows.Add(new object[] { "Big" });
            
            dataGridView_L1440Section2.Rows.Add(new object[] { "Shake" });
            dataGridView_L1440Section2.Rows.Add(new object[] { "Small" });
            dataGridView_L1440Section2.Rows.Add(new object[] { "Middle" });
            dataGridView_L1440Section2.Rows.Add(new object[] { "Big" });
            
            dataGridView_L1440Section3.Rows.Add(new object[] { "Shake" });
            dataGridView_L1440Section3.Rows.Add(new object[] { "Small" });
            dataGridView_L1440Section3.Rows.Add(new object[] { "Middle" });
            dataGridView_L1440Section3.Rows.Add(new object[] { "Big" });
             
            dataGridView_L1440Section4.Rows.Add(new object[] { "Shake" });
            dataGridView_L1440Section4.Rows.Add(new object[] { "Small" });
            dataGridView_L1440Section4.Rows.Add(new object[] { "Middle" });
            dataGridView_L1440Section4.Rows.Add(new object[] { "Big" });  

            listBox_TempList.Items.Clear();

            // Set to true only after every control is reset, which turns the handlers that check
            // it back on.
            _clearUIValueDone = true;
        }
        /// <summary>
        /// Fills the temperature list and the wave-type combo boxes for the loaded file. It adds
        /// without clearing, so ClearUi_L1440 is expected to run first. The list order it builds,
        /// one fixed first entry followed by one entry per WfChgdCurveList curve in list order, is
        /// the mapping every calibration handler relies on when it subtracts 1 from the selected
        /// index.
        /// </summary>
        private void SetInfo_L1440()
        {
            switch (appType)
            {
                case AppType.L1440:
                    switch (WfStructVersion)
                    {
                        case WfStructVersionEnum.Old:
                            // The old structure has no temperature curves, so the list holds only
                            // the fixed entry and index 0 is the only selection.
                            listBox_TempList.Items.Add("基础波形");
                            break;
                        case WfStructVersionEnum.New:
                            listBox_TempList.Items.Add("基础波形");
                            foreach (var data in _waveformFileEpsonL1440New.SectionData.WfChgdCurveList)
                            {
                                var curve = data;
                                // Each curve is labelled with its start and end temperatures; for
                                // example, TemperS 20 and TemperE 30 give "20℃--30℃".
                                var s = curve.WfChgdCurveHead.TemperS + "℃--" + curve.WfChgdCurveHead.TemperE + "℃";
                                listBox_TempList.Items.Add(s);
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Each combo box receives the names returned by Enum.GetNames for EpWaveType.
                    // L1440 fills only the first two combo boxes, matching the two spinners
                    // SetCalibrationValue fills for it.
                    foreach (var s in Enum.GetNames(typeof(EpWaveType)))
                    {
                        comboBox_L1440WaveType1.Items.Add(s);
                        comboBox_L1440WaveType2.Items.Add(s);
                    }
                    break;
                case AppType.S2840:
                    switch (WfStructVersion)
                    {
                        case WfStructVersionEnum.Old:
                            listBox_TempList.Items.Add("基础波形");
                            break;
                        case WfStructVersionEnum.New:
                            listBox_TempList.Items.Add("基础波形");
                            foreach (var data in _waveformFileEpsonS2840New.SectionData.WfChgdCurveList)
                            {
                                var curve = data;
                                var s = curve.WfChgdCurveHead.TemperS + "℃--" + curve.WfChgdCurveHead.TemperE + "℃";
                                listBox_TempList.Items.Add(s);
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Yan1_S2840 types get all four combo boxes filled and Yan1_S1600 types only
                    // the first two, matching the spinners SetCalibrationValue fills; other
                    // application types throw.
                    switch (applicationType)
                    {
                        case ApplicationType.Yan1_S2840:
                        case ApplicationType.Yan1_S2840_V2:
                            foreach (var s in Enum.GetNames(typeof(EpWaveType)))
                            {
                                comboBox_L1440WaveType1.Items.Add(s);
                                comboBox_L1440WaveType2.Items.Add(s);
                                comboBox_L1440WaveType3.Items.Add(s);
                                comboBox_L1440WaveType4.Items.Add(s);
                            }
                            break;
                        case ApplicationType.Yan1_S1600:
                        case ApplicationType.Yan1_S1600_V2:
                            foreach (var s in Enum.GetNames(typeof(EpWaveType)))
                            {
                                comboBox_L1440WaveType1.Items.Add(s);
                                comboBox_L1440WaveType2.Items.Add(s);
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
                // As in SetCalibrationValue, placing default before these cases does not change
                // which values reach them.
                case AppType.NULL:
                    break;
                case AppType.DX5_XP600_5113:
                    break;
            }
        }
        /// <summary>
        /// Packs the checkbox state of section grid 1 into the print command words, then redraws
        /// the checkboxes from what was stored, so the grid shows the decoded command rather than
        /// the raw click. Only the entries at stride positions starting from 0 are touched: every
        /// second entry for L1440 files and every fourth for S2840 files.
        /// </summary>
        private void dataGridView_L1440Section1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_clearUIValueDone)
            {
                switch (appType)
                {
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    case AppType.L1440:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    //改变指令！！！
                                    var tempList = new List<List<bool>>();
                                    // EditedFormattedValue is read instead of Value because
                                    // CellContentClick fires before a checkbox edit is committed,
                                    // so only EditedFormattedValue includes the click being
                                    // handled. Each row yields four bools from cells 1 to 4; cell
                                    // 0 is the label written by ClearUi_L1440.
                                    for (var i = 0; i < dataGridView_L1440Section1.RowCount; i++)
                                    {
                                        var tempLine = new List<bool>
                                        {
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[1].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[2].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[3].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[4].EditedFormattedValue
                                        };
                                        tempList.Add(tempLine);
                                    }
                                    // The first command word is the template. SetCheckListL1440
                                    // rewrites it in place through ref from the grid's bools, and
                                    // the result is copied over entries 0, 2, 4 and so on.
                                    // Example: with six commands, entries 0, 2 and 4 receive it,
                                    // and 1, 3 and 5 keep their values.
                                    var cmd = _waveformFileEpsonL1440.SectionData.PrtCmdList[0];
                                    SetCheckListL1440(ref cmd, tempList, 1);
                                    for (var i = 0; i < _waveformFileEpsonL1440.SectionData.PrtCmdList.Count; i += 2)
                                    {
                                        _waveformFileEpsonL1440.SectionData.PrtCmdList[i] = cmd;
                                    }
                                    //显示判定
                                    tempList = GetCheckListL1440((ushort)((_waveformFileEpsonL1440.SectionData.PrtCmdList[0] >> 16) & 0xFFFF));
                                    // The grid is refilled from the upper 16 bits of the stored
                                    // command. Example: 0x12345678 shifted right by 16 and masked
                                    // with 0xFFFF gives 0x1234 for GetCheckListL1440 to decode.
                                    // The loop expects the grid to have at least as many rows as
                                    // the decoded list.
                                    for (var i = 0; i < tempList.Count; i++)
                                    {
                                        dataGridView_L1440Section1.Rows[i].Cells[1].Value = tempList[i][0];
                                        dataGridView_L1440Section1.Rows[i].Cells[2].Value = tempList[i][1];
                                        dataGridView_L1440Section1.Rows[i].Cells[3].Value = tempList[i][2];
                                        dataGridView_L1440Section1.Rows[i].Cells[4].Value = tempList[i][3];
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                {
                                    //改变指令！！！
                                    var tempList = new List<List<bool>>();
                                    // Same packing as in the Old branch, applied to the
                                    // new-structure L1440 file.
                                    for (var i = 0; i < dataGridView_L1440Section1.RowCount; i++)
                                    {
                                        var tempLine = new List<bool>
                                        {
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[1].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[2].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[3].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[4].EditedFormattedValue
                                        };
                                        tempList.Add(tempLine);
                                    }
                                    var cmd = _waveformFileEpsonL1440New.SectionData.PrtCmdList[0];
                                    SetCheckListL1440(ref cmd, tempList, 1);
                                    // Stride 2 again, as for the old L1440 structure.
                                    for (var i = 0; i < _waveformFileEpsonL1440New.SectionData.PrtCmdList.Count; i += 2)
                                    {
                                        _waveformFileEpsonL1440New.SectionData.PrtCmdList[i] = cmd;
                                    }
                                    //显示判定
                                    tempList = GetCheckListL1440((ushort)((_waveformFileEpsonL1440New.SectionData.PrtCmdList[0] >> 16) & 0xFFFF));
                                    // Refills the checkboxes from bits 16 to 31 of the stored
                                    // first command, as in the Old branch.
                                    for (var i = 0; i < tempList.Count; i++)
                                    {
                                        dataGridView_L1440Section1.Rows[i].Cells[1].Value = tempList[i][0];
                                        dataGridView_L1440Section1.Rows[i].Cells[2].Value = tempList[i][1];
                                        dataGridView_L1440Section1.Rows[i].Cells[3].Value = tempList[i][2];
                                        dataGridView_L1440Section1.Rows[i].Cells[4].Value = tempList[i][3];
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case AppType.S2840:
                        switch (WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                {
                                    //改变指令！！！
                                    var tempList = new List<List<bool>>();
                                    // Same row reading as for L1440; only the file object and the
                                    // stride differ.
                                    for (var i = 0; i < dataGridView_L1440Section1.RowCount; i++)
                                    {
                                        var tempLine = new List<bool>
                                        {
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[1].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[2].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[3].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[4].EditedFormattedValue
                                        };
                                        tempList.Add(tempLine);
                                    }
                                    var cmd = _waveformFileEpsonS2840.SectionData.PrtCmdList[0];
                                    SetCheckListL1440(ref cmd, tempList, 1);
                                    // S2840 files use a stride of 4, so with eight commands only
                                    // entries 0 and 4 receive the updated word.
                                    for (var i = 0; i < _waveformFileEpsonS2840.SectionData.PrtCmdList.Count; i += 4)
                                    {
                                        _waveformFileEpsonS2840.SectionData.PrtCmdList[i] = cmd;
                                    }
                                    //显示判定
                                    tempList = GetCheckListL1440((ushort)((_waveformFileEpsonS2840.SectionData.PrtCmdList[0] >> 16) & 0xFFFF));
                                    // Redraws the grid from the decoded upper half of the S2840
                                    // file's first command.
                                    for (var i = 0; i < tempList.Count; i++)
                                    {
                                        dataGridView_L1440Section1.Rows[i].Cells[1].Value = tempList[i][0];
                                        dataGridView_L1440Section1.Rows[i].Cells[2].Value = tempList[i][1];
                                        dataGridView_L1440Section1.Rows[i].Cells[3].Value = tempList[i][2];
                                        dataGridView_L1440Section1.Rows[i].Cells[4].Value = tempList[i][3];
                                    }
                                }
                                break;
                            case WfStructVersionEnum.New:
                                {
                                    //改变指令！！！
                                    var tempList = new List<List<bool>>();
                                    for (var i = 0; i < dataGridView_L1440Section1.RowCount; i++)
                                    {
                                        var tempLine = new List<bool>
                                        {
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[1].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[2].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[3].EditedFormattedValue,
                                            (bool)dataGridView_L1440Section1.Rows[i].Cells[4].EditedFormattedValue
                                        };
                                        tempList.Add(tempLine);
                                    }
                                    var cmd = _waveformFileEpsonS2840New.SectionData.PrtCmdList[0];
                                    SetCheckListL1440(ref cmd, tempList, 1);
                                    // Same stride of 4 for the new S2840 structure.
                                    for (var i = 0; i < _waveformFileEpsonS2840New.SectionData.PrtCmdList.Count; i += 4)
                                    {
                                        _waveformFileEpsonS2840New.SectionData.PrtCmdList[i] = cmd;
                                    }
                                    //显示判定
                                    tempList = GetCheckListL1440((ushort)((_waveformFileEpsonS2840New.SectionData.PrtCmdList[0] >> 16) & 0xFFFF));
                                    // Redraws from bits 16 to 31 of the stored first command, as
                                    // in the other branches.
                                    for (var i = 0; i < tempList.Count; i++)
                                    {
                                        dataGridView_L1440Section1.Rows[i].Cells[1].Value = tempList[i][0];
                                        dataGridView_L1440Section1.Rows[i].Cells[2].Value = tempList[i][1];
                                        dataGridView_L1440Section1.Rows[i].Cells[3].Value = tempList[i][2];
                                        dataGridView_L1440Section1.Rows[i].Cells[4].Value = tempList[i][3];
                                    }
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // Unknown app types throw, while NULL and DX5_XP600_5113 leave the click
                    // without effect on any file.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
