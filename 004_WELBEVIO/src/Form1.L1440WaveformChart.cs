/*
 * Redraws one waveform chart from the rows of its grids and refreshes the maximum frequency label.
 * Each row of a Lines grid gives a Y value and two X values, which become a stepped line. That
 * line is passed to SeriesSplit together with the grid's current row, and the series it returns
 * are added to the chart. The axis ranges come from the line's points, and each row of the
 * matching CH_Begin grid adds a red vertical marker. The frequency is then worked out from the
 * loaded waveform file objects, chosen by appType, applicationType and WfStructVersion. Every
 * exception ends in a message box instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;







namespace WELBEVIO
{
	public partial class Form1 : Form
	{
		#region Private method

		/// <summary>
		/// Rebuilds chart number value (1 to 2 for L1440, 1 to 4 for S2840) and then recomputes
		/// label_MaxFrequencyL1440. A value with no matching case draws nothing, but the frequency
		/// label is still recomputed. Nothing happens until _clearUIValueDone is true.
		/// </summary>
		private void ReDrawChartL1440(int value)
		{
			// Everything below runs inside this try, so a failure partway through leaves the chart
			// in whatever state it reached before the throw. For example, its series may already
			// be cleared or only some of them added.
			try
			{
				// When this flag is false, the call returns without touching any chart or label.
				if (_clearUIValueDone)
				{
					// Stays -1 when the grid has no current row, and -1 is passed to SeriesSplit
					// as it stands.
					int index = -1;
					switch (appType)
					{
						// These application types have no L1440 chart, so the call does nothing
						// for them.
						case AppType.NULL:
						case AppType.DX5_XP600_5113:
							break;
						case AppType.L1440:
							// Only charts 1 and 2 exist for this type. For any other value,
							// drawing is skipped and control goes straight to the frequency
							// calculation below.
							switch (value)
							{
								case 1:
									// Clearing first keeps the old split series and marker lines
									// from building up across redraws.
									chart_L1440Waveform1.Series.Clear();
									// This series is never added to the chart itself. It only
									// collects the points for SeriesSplit and supplies the axis
									// bounds.
									Series series1 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_WaveformSeries0"
									};

									// Each row adds two points at the same height, (col1, col0)
									// and (col2, col0), which make a horizontal segment.
									// Consecutive rows are joined by the line, so rows (5, 0, 10)
									// and (20, 10, 30) draw 0→10 at 5, then rise to 20 and run
									// 10→30. double.Parse uses the current culture. A null cell or
									// unparsable text throws and is caught below.
									foreach (DataGridViewRow item in dataGridView_L1440Lines1.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series1.Points.Add(new DataPoint(xValue1, yValue));
										series1.Points.Add(new DataPoint(xValue2, yValue));
									}

									if (dataGridView_L1440Lines1.CurrentRow != null)
									{
										index = dataGridView_L1440Lines1.CurrentRow.Index;
									}

									// SeriesSplit receives the full point list, the chart number
									// and the selected row, and its returned series are the only
									// green curves placed on the chart.
									List<Series> series1List = SeriesSplit(series1, value, index);

									foreach (var seriesItem in series1List)
									{
										chart_L1440Waveform1.Series.Add(seriesItem);
									}




									// X runs up to the largest X, and Y gets a margin of 10 on
									// each side. With Y values from 0 to 30, the axis spans -10 to
									// 40. An empty grid makes Max throw InvalidOperationException,
									// which ends in the message box. The split series are already
									// on the chart by then.
									chart_L1440Waveform1.ChartAreas[0].AxisX.Maximum = series1.Points.Max(x => x.XValue);
									// The chained assignment stores the same padded bounds in
									// locals so the marker lines below reach exactly from axis
									// minimum to axis maximum.
									double series1PointYMax = chart_L1440Waveform1.ChartAreas[0].AxisY.Maximum = series1.Points.Max(x => x.YValues[0]) + 10;
									double series1PointYMin =
										chart_L1440Waveform1.ChartAreas[0].AxisY.Minimum = series1.Points.Min(x => x.YValues[0]) - 10;

									


									// Each CH_Begin row draws a red vertical line at its X value
									// across the full padded Y range. Its name is built from the
									// row index.
									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin1.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine1 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine1.Points.Add(new DataPoint(xValue, series1PointYMin));
										seriesLine1.Points.Add(new DataPoint(xValue, series1PointYMax));

										chart_L1440Waveform1.Series.Add(seriesLine1);
									}

									break;

								case 2:
									// Same steps as chart 1, using the second Lines and CH_Begin
									// grids.
									chart_L1440Waveform2.Series.Clear();
									Series series2 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_Waveform2Series0"
									};
									foreach (DataGridViewRow item in dataGridView_L1440Lines2.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series2.Points.Add(new DataPoint(xValue1, yValue));
										series2.Points.Add(new DataPoint(xValue2, yValue));
									}
									if (dataGridView_L1440Lines2.CurrentRow != null)
									{
										index = dataGridView_L1440Lines2.CurrentRow.Index;
									}
									List<Series> series2List = SeriesSplit(series2, value, index);

									foreach (var seriesItem in series2List)
									{
										chart_L1440Waveform2.Series.Add(seriesItem);
									}

									chart_L1440Waveform2.ChartAreas[0].AxisX.Maximum = series2.Points.Max(x => x.XValue);
									double series2PointYMax = chart_L1440Waveform2.ChartAreas[0].AxisY.Maximum = series2.Points.Max(x => x.YValues[0]) + 10;
									double series2PointYMin =
										chart_L1440Waveform2.ChartAreas[0].AxisY.Minimum = series2.Points.Min(x => x.YValues[0]) - 10;

									
									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin2.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine2 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine2.Points.Add(new DataPoint(xValue, series2PointYMin));
										seriesLine2.Points.Add(new DataPoint(xValue, series2PointYMax));

										chart_L1440Waveform2.Series.Add(seriesLine2);
									}

									break;
							}

							// The frequency is recomputed after every redraw, whichever chart was
							// drawn, and from the file data rather than from the grids.
							switch (WfStructVersion)
							{
								case WfStructVersionEnum.Old:
									// Last() throws on an empty segment list, and that exception
									// goes to the message box.
									WaveSeg waveform1lastWS = _waveformFileEpsonL1440.SectionData.WfDatas[0].WaveSegs.Last();
									WaveSeg waveform2lastWS = _waveformFileEpsonL1440.SectionData.WfDatas[1].WaveSegs.Last();
									// Takes the first timing of the first control signal in the
									// section-timing list whose SigId matches. If none matches,
									// Find returns null and the member access throws, which is
									// caught below.
									SigTiming nst3 = _waveformFileEpsonL1440.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];

									// The later end time of the two waveforms' last segments, plus
									// the signal time, divided by 100. With EndT 800 and 900 and
									// Time 100, (900 + 100) / 100 = 10. The cast to float applies
									// to the sum before the division.
									float maxSS = (float)(Math.Max(waveform1lastWS.EndT, waveform2lastWS.EndT) + nst3.Time) / 100;

									// With maxSS 10, 1 / 10 * 1000 * 0.9 = 90, and Floor gives
									// "90(Hz)". A zero maxSS gives an infinite float, not a divide
									// exception, and that value is formatted into the label.
									// Invariant culture keeps the text free of locale separators.
									label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)"; ;
									break;
								case WfStructVersionEnum.New:
									// With no selection (-1), the label keeps its previous text.
									int listBoxIndex = listBox_TempList.SelectedIndex;
									if (listBoxIndex >= 0)
									{
										// Index 0 is the base waveform data in the file's own
										// WfDatas.
										if (listBoxIndex == 0)
										{
											WaveSeg waveform1lastWS1 = _waveformFileEpsonL1440New.SectionData.WfDatas[0].WaveSegs.Last();
											WaveSeg waveform2lastWS1 = _waveformFileEpsonL1440New.SectionData.WfDatas[1].WaveSegs.Last();
											SigTiming nst31 = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
											float maxSS1 = (float)(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT) + nst31.Time) / 100;
											label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
										}
										else
										{
											// List entries from 1 on map to the changed curves
											// offset by one, so selection 1 reads
											// WfChgdCurveList[0]. The signal timing still comes
											// from the file's main control signal list.
											WfChgdCurve tWfChgdCurve = this._waveformFileEpsonL1440New.SectionData.WfChgdCurveList[listBoxIndex - 1];

											WaveSeg waveform1lastWS1 = tWfChgdCurve.ChgdData[0].WaveSegs.Last();
											WaveSeg waveform2lastWS1 = tWfChgdCurve.ChgdData[1].WaveSegs.Last();
											SigTiming nst31 = _waveformFileEpsonL1440New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
											float maxSS1 = (float)(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT) + nst31.Time) / 100;
											label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
										}
									}
									break;
								default:
									// Reached only for a WfStructVersion with no case, and caught
									// below like any other failure.
									throw new ArgumentOutOfRangeException();
							}


							break;
						case AppType.S2840:
							// S2840 has four charts, each drawn by the same steps with its own
							// pair of Lines and CH_Begin grids.
							switch (value)
							{
								case 1:
									chart_L1440Waveform1.Series.Clear();
									Series series1 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_WaveformSeries0"
									};

									// Same row-to-segment conversion as for chart 1 above, with
									// the same parse and null behaviour.
									foreach (DataGridViewRow item in dataGridView_L1440Lines1.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series1.Points.Add(new DataPoint(xValue1, yValue));
										series1.Points.Add(new DataPoint(xValue2, yValue));
									}

									

									if (dataGridView_L1440Lines1.CurrentRow != null)
									{
										index = dataGridView_L1440Lines1.CurrentRow.Index;
									}

									// The selected row of this chart's own Lines grid decides what
									// SeriesSplit receives, or -1 when none is selected.
									List<Series> series1List2 = SeriesSplit(series1, value, index);

									foreach (var seriesItem in series1List2)
									{
										chart_L1440Waveform1.Series.Add(seriesItem);
									}
									


									chart_L1440Waveform1.ChartAreas[0].AxisX.Maximum = series1.Points.Max(x => x.XValue);

									double series1PointYMax =
										chart_L1440Waveform1.ChartAreas[0].AxisY.Maximum = series1.Points.Max(x => x.YValues[0]) + 10;
									double series1PointYMin =
										chart_L1440Waveform1.ChartAreas[0].AxisY.Minimum = series1.Points.Min(x => x.YValues[0]) - 10;

									
									
									// Marker lines are added after the split series, so they come
									// later in the chart's series collection.
									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin1.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine1 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine1.Points.Add(new DataPoint(xValue, series1PointYMin));
										seriesLine1.Points.Add(new DataPoint(xValue, series1PointYMax));

										chart_L1440Waveform1.Series.Add(seriesLine1);
									}

									

									break;

								case 2:
									// Second chart for S2840, following the same steps.
									chart_L1440Waveform2.Series.Clear();
									Series series2 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_Waveform2Series0"
									};
									foreach (DataGridViewRow item in dataGridView_L1440Lines2.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series2.Points.Add(new DataPoint(xValue1, yValue));
										series2.Points.Add(new DataPoint(xValue2, yValue));
									}

									

									if (dataGridView_L1440Lines2.CurrentRow != null)
									{
										index = dataGridView_L1440Lines2.CurrentRow.Index;
									}

									List<Series> series2List2 = SeriesSplit(series2, value, index);

									foreach (var seriesItem in series2List2)
									{
										chart_L1440Waveform2.Series.Add(seriesItem);
									}

									chart_L1440Waveform2.ChartAreas[0].AxisX.Maximum = series2.Points.Max(x => x.XValue);

									double series2PointYMax =
										chart_L1440Waveform2.ChartAreas[0].AxisY.Maximum = series2.Points.Max(x => x.YValues[0]) + 10;
									double series2PointYMin =
										chart_L1440Waveform2.ChartAreas[0].AxisY.Minimum = series2.Points.Min(x => x.YValues[0]) - 10;

									

									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin2.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine2 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine2.Points.Add(new DataPoint(xValue, series2PointYMin));
										seriesLine2.Points.Add(new DataPoint(xValue, series2PointYMax));

										chart_L1440Waveform2.Series.Add(seriesLine2);
									}

									break;

								case 3:

									// Third chart, built the same way from the third grid pair.
									chart_L1440Waveform3.Series.Clear();
									Series series3 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_Waveform2Series0"
									};
									foreach (DataGridViewRow item in dataGridView_L1440Lines3.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series3.Points.Add(new DataPoint(xValue1, yValue));
										series3.Points.Add(new DataPoint(xValue2, yValue));
									}

									

									if (dataGridView_L1440Lines3.CurrentRow != null)
									{
										index = dataGridView_L1440Lines3.CurrentRow.Index;
									}

									List<Series> series3List3 = SeriesSplit(series3, value, index);

									foreach (var seriesItem in series3List3)
									{
										chart_L1440Waveform3.Series.Add(seriesItem);
									}

									chart_L1440Waveform3.ChartAreas[0].AxisX.Maximum = series3.Points.Max(x => x.XValue);

									double series3PointYMax =
										chart_L1440Waveform3.ChartAreas[0].AxisY.Maximum = series3.Points.Max(x => x.YValues[0]) + 10;
									double series3PointYMin =
										chart_L1440Waveform3.ChartAreas[0].AxisY.Minimum = series3.Points.Min(x => x.YValues[0]) - 10;
									


									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin3.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine3 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine3.Points.Add(new DataPoint(xValue, series3PointYMin));
										seriesLine3.Points.Add(new DataPoint(xValue, series3PointYMax));

										chart_L1440Waveform3.Series.Add(seriesLine3);
									}
									

									break;

								case 4:
									// Fourth chart, built the same way from the fourth grid pair.
									chart_L1440Waveform4.Series.Clear();
									Series series4 = new Series
									{
										ChartType = SeriesChartType.Line,
										Color = Color.LawnGreen,
										BorderWidth = 2,
										ShadowOffset = 1,
										IsVisibleInLegend = false,
										IsValueShownAsLabel = false,
										Name = "chart_Waveform2Series0"
									};
									foreach (DataGridViewRow item in dataGridView_L1440Lines4.Rows)
									{
										double yValue = double.Parse(item.Cells[0].Value.ToString());
										double xValue1 = double.Parse(item.Cells[1].Value.ToString());
										double xValue2 = double.Parse(item.Cells[2].Value.ToString());
										series4.Points.Add(new DataPoint(xValue1, yValue));
										series4.Points.Add(new DataPoint(xValue2, yValue));
									}

									

									if (dataGridView_L1440Lines4.CurrentRow != null)
									{
										index = dataGridView_L1440Lines4.CurrentRow.Index;
									}

									List<Series> series4List4 = SeriesSplit(series4, value, index);

									foreach (var seriesItem in series4List4)
									{
										chart_L1440Waveform4.Series.Add(seriesItem);
									}

									chart_L1440Waveform4.ChartAreas[0].AxisX.Maximum = series4.Points.Max(x => x.XValue);

									double series4PointYMax =
										chart_L1440Waveform4.ChartAreas[0].AxisY.Maximum = series4.Points.Max(x => x.YValues[0]) + 10;
									double series4PointYMin =
										chart_L1440Waveform4.ChartAreas[0].AxisY.Minimum = series4.Points.Min(x => x.YValues[0]) - 10;

									
									foreach (DataGridViewRow item in dataGridView_L1440_CH_Begin4.Rows)
									{
										double xValue = double.Parse(item.Cells[0].Value.ToString());

										Series seriesLine4 = new Series
										{
											ChartType = SeriesChartType.Line,
											Color = Color.Red,
											BorderWidth = 2,
											ShadowOffset = 1,
											IsVisibleInLegend = false,
											IsValueShownAsLabel = false,
											Name = "Series" + item.Index
										};
										seriesLine4.Points.Add(new DataPoint(xValue, series4PointYMin));
										seriesLine4.Points.Add(new DataPoint(xValue, series4PointYMax));

										chart_L1440Waveform4.Series.Add(seriesLine4);
									}
									

									break;
							}
							// For this appType, the frequency calculation depends on
							// applicationType. S2840 variants use four waveforms, S1600 variants
							// use two, and L1440 variants throw.
							switch (applicationType)
							{
								case ApplicationType.Yan1_S2840:
								case ApplicationType.Yan1_S2840_V2:
									switch (WfStructVersion)
									{
										case WfStructVersionEnum.Old:
											WaveSeg waveform1lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveSegs.Last();
											WaveSeg waveform2lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs.Last();
											WaveSeg waveform3lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[2].WaveSegs.Last();
											WaveSeg waveform4lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[3].WaveSegs.Last();
											SigTiming nst = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
											// Same formula as the two-waveform case, but with the
											// latest end of all four last segments. With EndT 700,
											// 950, 800 and 600 and Time 50, (950 + 50) / 100 = 10,
											// and the label reads "90(Hz)".
											float maxSS = (float)(Math.Max(Math.Max(Math.Max(waveform1lastWS.EndT, waveform2lastWS.EndT), waveform3lastWS.EndT), waveform4lastWS.EndT) + nst.Time) / 100;

											label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
											break;
										case WfStructVersionEnum.New:
											// As in the L1440 branch, -1 leaves the label
											// unchanged, 0 reads the base data and larger values
											// read WfChgdCurveList[index - 1].
											int listBoxIndex = listBox_TempList.SelectedIndex;
											if (listBoxIndex >= 0)
											{
												if (listBoxIndex == 0)
												{
													WaveSeg waveform1lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveSegs.Last();
													WaveSeg waveform2lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs.Last();
													WaveSeg waveform3lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[2].WaveSegs.Last();
													WaveSeg waveform4lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[3].WaveSegs.Last();
													SigTiming nst1 = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
													float maxSS1 = (float)(Math.Max(Math.Max(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT), waveform3lastWS1.EndT), waveform4lastWS1.EndT) + nst1.Time) / 100;

													label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
												}
												else
												{
													WfChgdCurve tWfChgdCurve = this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList[listBoxIndex - 1];

													WaveSeg waveform1lastWS1 = tWfChgdCurve.ChgdData[0].WaveSegs.Last();
													WaveSeg waveform2lastWS1 = tWfChgdCurve.ChgdData[1].WaveSegs.Last();
													WaveSeg waveform3lastWS1 = tWfChgdCurve.ChgdData[2].WaveSegs.Last();
													WaveSeg waveform4lastWS1 = tWfChgdCurve.ChgdData[3].WaveSegs.Last();
													// This lookup uses literal indices instead of the
													// enum values used by the other branches. If no
													// entry matches, Find returns null and the exception
													// is caught below.
													SigTiming nst1 = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[6].Find(x => x.CtlSigHead.SigId == 6).SigTimings[0];
													// All four channels of the selected curve
													// enter this result.
													float maxSS1 = (float)(Math.Max(Math.Max(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT), waveform3lastWS1.EndT), waveform4lastWS1.EndT) + nst1.Time) / 100;

													label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
												}
											}
											break;
										default:
											throw new ArgumentOutOfRangeException();
									}
									break;
								// S1600 variants read the S2840 file objects but use only the
								// first two waveforms in the frequency calculation.
								case ApplicationType.Yan1_S1600:
								case ApplicationType.Yan1_S1600_V2:
									switch (WfStructVersion)
									{
										case WfStructVersionEnum.Old:
											// Last() on an empty segment list, or indexing past
											// the end of WfDatas, throws and is reported through
											// the message box.
											WaveSeg waveform1lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[0].WaveSegs.Last();
											WaveSeg waveform2lastWS = _waveformFileEpsonS2840.SectionData.WfDatas[1].WaveSegs.Last();
											SigTiming nst = _waveformFileEpsonS2840.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
											float maxSS = (float)(Math.Max(waveform1lastWS.EndT, waveform2lastWS.EndT) + nst.Time) / 100;
											label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
											break;
										case WfStructVersionEnum.New:
											int listBoxIndex = listBox_TempList.SelectedIndex;
											if (listBoxIndex >= 0)
											{
												if (listBoxIndex == 0)
												{
													WaveSeg waveform1lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[0].WaveSegs.Last();
													WaveSeg waveform2lastWS1 = _waveformFileEpsonS2840New.SectionData.WfDatas[1].WaveSegs.Last();
													SigTiming nst1 = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
													float maxSS1 = (float)(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT) + nst1.Time) / 100;
													label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
												}
												else
												{
													// Changed curves are offset by one from the list
													// selection, as in the other branches.
													WfChgdCurve tWfChgdCurve = this._waveformFileEpsonS2840New.SectionData.WfChgdCurveList[listBoxIndex - 1];

													WaveSeg waveform1lastWS1 = tWfChgdCurve.ChgdData[0].WaveSegs.Last();
													WaveSeg waveform2lastWS1 = tWfChgdCurve.ChgdData[1].WaveSegs.Last();
													SigTiming nst1 = _waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == (byte)SpareSignal.Sig_48_UV_Voltage).SigTimings[0];
													float maxSS1 = (float)(Math.Max(waveform1lastWS1.EndT, waveform2lastWS1.EndT) + nst1.Time) / 100;
													label_MaxFrequencyL1440.Text = (Math.Floor(1 / maxSS1 * 1000 * 0.9)).ToString(CultureInfo.InvariantCulture) + "(Hz)";
												}
											}
											break;
										default:
											throw new ArgumentOutOfRangeException();
									}
									break;
								// The chart has already been redrawn by this point. Only the label
								// update fails, and the exception ends in the message box.
								case ApplicationType.Yan1_L1440:
								case ApplicationType.Yan1_L1440_V2:
									throw new ArgumentOutOfRangeException();
								default:
									throw new ArgumentOutOfRangeException();
							}
							break;
						default:
							// Any appType not named above throws before any drawing happens, and
							// the catch below reports it.
							throw new ArgumentOutOfRangeException();
					}
				}
			}
			catch (Exception ex)
			{
				// All failures, including parse errors, empty grids, missing signals and the
				// out-of-range throws, are shown only by their message. No rollback takes place.
				MessageBox.Show(ex.Message);
			}
		}



		#endregion
	}
}
