/*
 * Handles edits to two waveform-timing grids and redraws the chart after each one. The CH-begin
 * handler moves a begin/end pair of control-signal timings to a new start and keeps the distance
 * between them. It does this only when the new time falls inside a segment of waveform 3 whose
 * DrvVolt is 0; otherwise it shows a message and changes nothing. The Lines1 handler edits
 * segments of waveform 0 of the L1440 or S2840 file: start or end times (shifting every later
 * segment by the same amount), the voltage coefficient a segment points to, or DrvVolt through
 * dataGridViewColumnsValueChanged. In the new structure, index 0 of listBox_TempList edits the
 * base waveform and higher indices edit the matching WfChgdCurveList entry. After an edit, the
 * table and chart with the same number are refreshed, and every handler does nothing while
 * _clearUIValueDone is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;
using Button = System.Windows.Forms.Button;
using Color = System.Drawing.Color;
using Label = System.Windows.Forms.Label;
using Point = System.Drawing.Point;


namespace WELBEVIO
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Rewrites the begin timing of channel row e.RowIndex for the signal whose SigId is 4. The
		/// cell holds microseconds, which are scaled by 100 into the stored time units.
		/// </summary>
		private void dataGridView_L1440_CH_Begin4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_clearUIValueDone)
			{
				// A false result from CHBeginIsNumber ends the handler before any parsing, so
				// float.Parse below only sees text that this check accepted, and no refresh
				// happens.
				if (!CHBeginIsNumber (dataGridView_L1440_CH_Begin4, e, 4))
				{
					return;
				}
				// Old and New select which loaded file object is edited; any other value throws.
				switch (WfStructVersion)
				{
					case WfStructVersionEnum.Old:
						{
							string changedValueStr = dataGridView_L1440_CH_Begin4 [e.ColumnIndex, e.RowIndex].Value.ToString ();
							// Only segments of waveform 3 whose DrvVolt is 0 count as valid places
							// for the begin time.
							var wavesegs_Coeffindex0 = _waveformFileEpsonS2840.SectionData.WfDatas [3].WaveSegs.FindAll (ws => ws.DrvVolt == 0);
							// The test is strict on both ends and uses the entered value without
							// the head begin added. With input 3.2 (320), a zero-volt segment from
							// 300 to 400 accepts it, but one that starts or ends exactly at 320
							// does not.
							if (wavesegs_Coeffindex0.Exists (ws => ws.StartT < float.Parse (changedValueStr) * 100f &&
							                                       float.Parse (changedValueStr) * 100f < ws.EndT))
							{
								// The channel begin is entered relative to the first timing of
								// supply control signal. For example, a head begin of 200 and an
								// input of 3.2 store 520.
								uint headBeginTime =
									_waveformFileEpsonS2840.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find (IsSupplyCtrlSig)
									                       .SigTimings [0].Time;
								// Row r owns timings 2r (begin) and 2r+1 (end) of the SigId 4
								// signal, so row 1 edits indices 2 and 3.
								SigTiming sigtiming_new_CHBegin =
									_waveformFileEpsonS2840.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
									                       .SigTimings [e.RowIndex * 2];
								SigTiming sigtiming_new_CHEnd =
									_waveformFileEpsonS2840.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
									                       .SigTimings [e.RowIndex * 2 + 1];
								// The period must be read before the begin is overwritten, because
								// the end is then placed at the new begin plus this period so the
								// pulse width stays the same. For example, begin 500 and end 650
								// give 150, and a new begin of 520 moves the end to 670.
								uint sigPeriod = sigtiming_new_CHEnd.Time - sigtiming_new_CHBegin.Time;
								sigtiming_new_CHBegin.Time = (uint) (float.Parse (changedValueStr) * 100f + headBeginTime);
								sigtiming_new_CHEnd.Time = sigtiming_new_CHBegin.Time + sigPeriod;
								// Both edited timings are stored back at their own indices in the
								// SigId 4 signal's timing list.
								_waveformFileEpsonS2840.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
								                       .SigTimings [e.RowIndex * 2] = sigtiming_new_CHBegin;
								_waveformFileEpsonS2840.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
								                       .SigTimings [e.RowIndex * 2 + 1] = sigtiming_new_CHEnd;
							}
							else
							{
								// When no zero-volt segment contains the value, the message shows
								// the entered text and no timing changes, but the table and chart
								// are still refreshed below.
								MessageBox.Show (string.Format(
									"修改失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。",
									changedValueStr));
							}
						}
						break;
					case WfStructVersionEnum.New:
					{
						// The selected template decides the target: index 0 is the base waveform,
						// index n is WfChgdCurveList[n - 1], and with no selection (-1) nothing is
						// edited, though the refresh below still runs.
						int selected = listBox_TempList.SelectedIndex;
						if (selected >= 0)
						{
							if (selected == 0)
							{
								// Same steps as the old structure, applied to the new-structure
								// file object.
								string changedValueStr = dataGridView_L1440_CH_Begin4 [e.ColumnIndex, e.RowIndex].Value.ToString ();
								var wavesegs_Coeffindex0 =
									_waveformFileEpsonS2840New.SectionData.WfDatas [3].WaveSegs.FindAll (ws =>
										ws.DrvVolt == 0);
								if (wavesegs_Coeffindex0.Exists (ws => ws.StartT < float.Parse (changedValueStr)*100f &&
								                                       float.Parse (changedValueStr)*100f < ws.EndT))
								{
									uint headBeginTime =
										_waveformFileEpsonS2840New.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find (cs =>
											IsSupplyCtrlSig(cs)).SigTimings [0].Time;
									SigTiming sigtiming_new_CHBegin =
										_waveformFileEpsonS2840New.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings [e.RowIndex*2];
									SigTiming sigtiming_new_CHEnd =
										_waveformFileEpsonS2840New.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4).SigTimings [e.RowIndex*2 + 1];
									// As above, the period is taken before the begin time is
									// replaced.
									uint sigPeriod = sigtiming_new_CHEnd.Time - sigtiming_new_CHBegin.Time;
									sigtiming_new_CHBegin.Time =
										(uint) (float.Parse (changedValueStr)*100f + headBeginTime);
									sigtiming_new_CHEnd.Time = sigtiming_new_CHBegin.Time + sigPeriod;
									_waveformFileEpsonS2840New.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
									                          .SigTimings [e.RowIndex*2] = sigtiming_new_CHBegin;
									_waveformFileEpsonS2840New.SectionData.CtrlSigsList [(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(x => x.CtlSigHead.SigId == 4)
									                          .SigTimings [e.RowIndex*2 + 1] = sigtiming_new_CHEnd;
								}
								else
								{
									MessageBox.Show (string.Format(
										"修改失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。",
										changedValueStr));
								}
							}
							else
							{
								// For a changed curve, the zero-volt check and the timings come
								// from that curve's ChgdData[3], while the head begin time is
								// still read from the base file's control signals.
								WfChgdCurve wfchgdcurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList [selected - 1];
								string changedValueStr = dataGridView_L1440_CH_Begin4 [e.ColumnIndex, e.RowIndex].Value.ToString ();
								var wavesegs_Coeffindex0 =
									wfchgdcurve.ChgdData [3].WaveSegs.FindAll (ws =>
										ws.DrvVolt == 0);
								if (wavesegs_Coeffindex0.Exists (ws => ws.StartT < float.Parse (changedValueStr)*100f &&
								                                       float.Parse (changedValueStr)*100f < ws.EndT))
								{
									uint headBeginTime =
											_waveformFileEpsonS2840New.SectionData.CtrlSigsList[(int)CtrlSigType.Printhead_Primary_Section_Timing].Find(cs =>
												IsSupplyCtrlSig(cs)).SigTimings[0].Time;
									// The curve keeps its own SigTime list, with the same 2r/2r+1
									// begin/end layout as the base signal.
									SigTiming sigtiming_new_CHBegin = wfchgdcurve.ChgdData [3].SigTime[e.RowIndex*2];
									SigTiming sigtiming_new_CHEnd = wfchgdcurve.ChgdData [3].SigTime[e.RowIndex*2 + 1];
									uint sigPeriod = sigtiming_new_CHEnd.Time - sigtiming_new_CHBegin.Time;
									sigtiming_new_CHBegin.Time =
										(uint) (float.Parse (changedValueStr)*100f + headBeginTime);
									sigtiming_new_CHEnd.Time = sigtiming_new_CHBegin.Time + sigPeriod;
									// The moved pair is written to both ChgdData[1] and
									// ChgdData[3], so after the edit those two entries hold
									// identical begin and end timings for this row.
									wfchgdcurve.ChgdData [1].SigTime [e.RowIndex*2] = sigtiming_new_CHBegin;
									wfchgdcurve.ChgdData [1].SigTime [e.RowIndex*2 + 1] = sigtiming_new_CHEnd;
									wfchgdcurve.ChgdData [3].SigTime [e.RowIndex*2] = sigtiming_new_CHBegin;
									wfchgdcurve.ChgdData [3].SigTime [e.RowIndex*2 + 1] = sigtiming_new_CHEnd;
									// The curve is stored back at selected - 1 so the list holds
									// the updated entry.
									_waveformFileEpsonS2840New.SectionData.WfChgdCurveList [selected - 1] = wfchgdcurve;
								}
								else
								{
									MessageBox.Show (string.Format(
										"修改失败：填写的CHBegin的值{0}us超出所有平台电压（Coeffindex=0）所在时间轴范围（Begin+0.1us~End-0.1us）。",
										changedValueStr));
								}
							}
						}
					}
						break;
					default:
						// An unlisted WfStructVersion value throws here, before any refresh.
						throw new ArgumentOutOfRangeException();
				}
				//刷新界面表格
				DataGridViewDataChangeL1440 (4);
				//修改后，重绘波形图
				ReDrawChartL1440 (4);
			}
		}
		/// <summary>
		/// Sets DrvVolt from text that parses as a byte from 0 to 15. Input '7' sets 7, while '16',
		/// '-1' or 'a' show the error message and leave the segment unchanged. The segment is
		/// returned in every case, and callers store the result back into their list.
		/// </summary>
		WaveSeg dataGridViewColumnsValueChanged (WaveSeg waveSeg, string value)
		{
			byte ret = 0;
			if (byte.TryParse (value, out ret))
			{
				if (ret > 15 || ret < 0)
				{
					MessageBox.Show ("填写错误：（只能填写0至15的整数）");
				}
				else
				{
					waveSeg.DrvVolt = ret;
				}
			}
			else
			{
				MessageBox.Show ("填写错误：（只能填写0至15的整数）");
			}
			return waveSeg;
		}
		/// <summary>
		/// Applies a Lines1 grid edit to segment e.RowIndex of waveform 0. Column 1 moves the
		/// segment's start, column 2 its end, column 3 sets a voltage coefficient and column 4 sets
		/// DrvVolt; other columns change nothing but still trigger the refresh. The same grid
		/// serves the L1440 and S2840 file objects, chosen by appType.
		/// </summary>
		private void dataGridView_L1440Lines1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_clearUIValueDone)
			{
				switch (appType)
				{
					// NULL and DX5_XP600_5113 ignore the edit and skip the refresh as well.
					case AppType.NULL:
						break;
					case AppType.DX5_XP600_5113:
						break;
					case AppType.L1440:
					{
						switch (WfStructVersion)
						{
							case WfStructVersionEnum.Old:
							{
								// The row index selects the segment directly, so grid rows map one
								// to one onto WaveSegs.
								WaveSeg waveSeg = _waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs [e.RowIndex];
								// An empty cell is read as "0", which moves an edited time to 0.
								// float.Parse throws FormatException on other non-numeric text.
								string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
									? "0"
									: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

								ushort offsetTt = 0;
								switch (e.ColumnIndex)
								{
									case 1:
									case 2:
									{
										switch (e.ColumnIndex)
										{
											case 1:
												// Times are entered in microseconds and stored as
												// rounded hundredths, so 2.5 becomes 250. The offset
												// is computed in ushort, so a backward move wraps
												// around. Adding it back with a ushort cast wraps
												// again and lands on the right value: moving start
												// 300 to 250 gives an offset of 65486, and end 500 +
												// 65486 cast to ushort is 450.
												offsetTt = (ushort) ((ushort) Math.Round(float.Parse (valueStr) * 100f) - waveSeg.StartT);
												waveSeg.StartT = (ushort) Math.Round(float.Parse (valueStr) * 100f);
												// Moving the start shifts the end by the same
												// offset, so the segment keeps its length. Editing
												// the end (column 2) changes the length instead.
												waveSeg.EndT = (ushort) (waveSeg.EndT + offsetTt);
												break;
											case 2:
												// For the end column the offset is the change in
												// EndT only, and StartT stays where it was.
												offsetTt = (ushort) ((ushort) Math.Round(float.Parse (valueStr) * 100f) - waveSeg.EndT);
												waveSeg.EndT = (ushort) Math.Round(float.Parse (valueStr) * 100f);
												break;
										}
										//后续的时间段全部加这个变量
										for (int i = e.RowIndex + 1; i < _waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs.Count; i++)
										{
											// Each later segment moves by the same offset, so the
											// lengths and gaps after the edited row are kept. The
											// edited segment itself is written after the loop, at
											// its own index.
											WaveSeg waveSeg_i = _waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs [i];
											waveSeg_i.StartT = (ushort) (waveSeg_i.StartT + offsetTt);
											waveSeg_i.EndT = (ushort) (waveSeg_i.EndT + offsetTt);
											_waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs [i] = waveSeg_i;
										}
										_waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
									}
										break;
									case 3:
										// The coefficient slot is picked by the segment's DrvVolt,
										// so this edit changes the voltage for every segment
										// sharing that index, not just this row.
										_waveformFileEpsonL1440.SectionData.WfDatas [0].WaveHead.CoeffVolt [waveSeg.DrvVolt] =
											float.Parse (valueStr);
										break;
									case 4:
										_waveformFileEpsonL1440.SectionData.WfDatas [0].WaveSegs [e.RowIndex] =
											dataGridViewColumnsValueChanged (waveSeg, valueStr);
										break;
								}
								break;
							}
							case WfStructVersionEnum.New:
							{
								// Template selection works as in the CH-begin handler: 0 is the
								// base waveform, n is WfChgdCurveList[n - 1], and -1 edits
								// nothing.
								int selected = listBox_TempList.SelectedIndex;
								if (selected >= 0)
								{
									if (selected == 0)
									{
										WaveSeg waveSeg =
											_waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs [e.RowIndex];
										string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
											? "0"
											: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

										ushort offsetTt = 0;
										switch (e.ColumnIndex)
										{
											case 1:
											case 2:
											{
												switch (e.ColumnIndex)
												{
													case 1:
														// Same offset arithmetic and ushort wrap as in the
														// old structure.
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.StartT);
														waveSeg.StartT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														waveSeg.EndT = (ushort)(waveSeg.EndT + offsetTt);
														break;
													case 2:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.EndT);
														waveSeg.EndT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														break;
												}
												//后续的时间段全部加这个变量
												for (int i = e.RowIndex + 1; i < _waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs.Count; i++)
												{
													WaveSeg waveSeg_i = _waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs [i];
													waveSeg_i.StartT = (ushort) (waveSeg_i.StartT + offsetTt);
													waveSeg_i.EndT = (ushort) (waveSeg_i.EndT + offsetTt);
													_waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs [i] = waveSeg_i;
												}
												_waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
											}
												break;
											case 3:
												_waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveHead.CoeffVolt [waveSeg.DrvVolt] =
													float.Parse(valueStr);
												break;
											case 4:
												_waveformFileEpsonL1440New.SectionData.WfDatas [0].WaveSegs [e.RowIndex] =
													dataGridViewColumnsValueChanged(waveSeg, valueStr);
												break;
										}
									}
									else
									{
										// A changed curve is edited through its ChgdData[0], using
										// the same column rules and shifting as the base waveform.
										WfChgdCurve wfchgdcurve = _waveformFileEpsonL1440New.SectionData.WfChgdCurveList [selected - 1];
										WaveSeg waveSeg = wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex];
										string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
											? "0"
											: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

										ushort offsetTt = 0;
										switch (e.ColumnIndex)
										{
											case 1:
											case 2:
											{
												switch (e.ColumnIndex)
												{
													case 1:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.StartT);
														waveSeg.StartT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														waveSeg.EndT = (ushort)(waveSeg.EndT + offsetTt);
														break;
													case 2:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.EndT);
														waveSeg.EndT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														break;
												}
												//后续的时间段全部加这个变量
												for (int i = e.RowIndex + 1; i < wfchgdcurve.ChgdData [0].WaveSegs.Count; i++)
												{
													WaveSeg waveSeg_i = wfchgdcurve.ChgdData [0].WaveSegs [i];
													waveSeg_i.StartT = (ushort)(waveSeg_i.StartT + offsetTt);
													waveSeg_i.EndT = (ushort)(waveSeg_i.EndT + offsetTt);
													wfchgdcurve.ChgdData [0].WaveSegs [i] = waveSeg_i;
												}
												wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
												// After the shift, the curve is stored back at
												// selected - 1.
												_waveformFileEpsonL1440New.SectionData.WfChgdCurveList [selected -1] = wfchgdcurve;
											}
												break;
											case 3:
												// Changed curves keep their coefficients in
												// WfChgdDataHead.voltCoeff rather than
												// WaveHead.CoeffVolt. The slot is again picked by
												// DrvVolt, then the curve is stored back.
												wfchgdcurve.ChgdData [0].WfChgdDataHead.voltCoeff [waveSeg.DrvVolt] =
													float.Parse(valueStr);
												_waveformFileEpsonL1440New.SectionData.WfChgdCurveList [selected - 1] = wfchgdcurve;
												break;
											case 4:
												wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex] =
													dataGridViewColumnsValueChanged(waveSeg, valueStr);
												break;
										}
									}
								}
								break;
							}
							default:
								// Any other structure version throws before the table refresh.
								throw new ArgumentOutOfRangeException();
						}
						//刷新数据
						DataGridViewDataChangeL1440 (1);
						//修改后，重绘波形图
						ReDrawChartL1440 (1);
					}
						break;
					// S2840 repeats the L1440 steps on the S2840 file objects. It still goes
					// through the Lines1 grid and the L1440 refresh methods with table 1.
					case AppType.S2840:
						switch (WfStructVersion)
						{
							case WfStructVersionEnum.Old:
							{
								// Same column handling as the L1440 old-structure case: row index
								// selects the segment, and an empty cell reads as "0".
								WaveSeg waveSeg = _waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs [e.RowIndex];
								string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
									? "0"
									: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

								ushort offsetTt = 0;
								switch (e.ColumnIndex)
								{
									case 1:
									case 2:
									{
										switch (e.ColumnIndex)
										{
											case 1:
												offsetTt = (ushort) ((ushort) Math.Round(float.Parse (valueStr) * 100f) - waveSeg.StartT);
												waveSeg.StartT = (ushort) Math.Round(float.Parse (valueStr) * 100f);
												waveSeg.EndT = (ushort) (waveSeg.EndT + offsetTt);
												break;
											case 2:
												offsetTt = (ushort) ((ushort) Math.Round(float.Parse (valueStr) * 100f) - waveSeg.EndT);
												waveSeg.EndT = (ushort) Math.Round(float.Parse (valueStr) * 100f);
												break;
										}
										//后续的时间段全部加这个变量
										for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs.Count; i++)
										{
											WaveSeg waveSeg_i = _waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs [i];
											waveSeg_i.StartT = (ushort) (waveSeg_i.StartT + offsetTt);
											waveSeg_i.EndT = (ushort) (waveSeg_i.EndT + offsetTt);
											_waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs [i] = waveSeg_i;
										}
										_waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
									}
										break;
									case 3:
										_waveformFileEpsonS2840.SectionData.WfDatas [0].WaveHead.CoeffVolt [waveSeg.DrvVolt] =
											float.Parse (valueStr);
										break;
									case 4:
										_waveformFileEpsonS2840.SectionData.WfDatas [0].WaveSegs [e.RowIndex] =
											dataGridViewColumnsValueChanged (waveSeg, valueStr);
										break;
								}
								break;
							}
							case WfStructVersionEnum.New:
							{
								int selected = listBox_TempList.SelectedIndex;
								if (selected >= 0)
								{
									if (selected == 0)
									{
										WaveSeg waveSeg =
											_waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs [e.RowIndex];
										string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
											? "0"
											: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

										ushort offsetTt = 0;
										switch (e.ColumnIndex)
										{
											case 1:
											case 2:
											{
												switch (e.ColumnIndex)
												{
													case 1:
														// Start edits move the whole segment; the ushort
														// offset wraps for backward moves as shown above.
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.StartT);
														waveSeg.StartT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														waveSeg.EndT = (ushort)(waveSeg.EndT + offsetTt);
														break;
													case 2:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.EndT);
														waveSeg.EndT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														break;
												}
												//后续的时间段全部加这个变量
												for (int i = e.RowIndex + 1; i < _waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs.Count; i++)
												{
													WaveSeg waveSeg_i = _waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs [i];
													waveSeg_i.StartT = (ushort) (waveSeg_i.StartT + offsetTt);
													waveSeg_i.EndT = (ushort) (waveSeg_i.EndT + offsetTt);
													_waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs [i] = waveSeg_i;
												}
												_waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
											}
												break;
											case 3:
												_waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveHead.CoeffVolt [waveSeg.DrvVolt] =
													float.Parse(valueStr);
												break;
											case 4:
												_waveformFileEpsonS2840New.SectionData.WfDatas [0].WaveSegs [e.RowIndex] =
													dataGridViewColumnsValueChanged(waveSeg, valueStr);
												break;
										}
									}
									else
									{
										// Same changed-curve handling as in the L1440 branch,
										// applied to the S2840 curve list.
										WfChgdCurve wfchgdcurve = _waveformFileEpsonS2840New.SectionData.WfChgdCurveList [selected - 1];
										WaveSeg waveSeg = wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex];
										string valueStr = dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value == null
											? "0"
											: dataGridView_L1440Lines1 [e.ColumnIndex, e.RowIndex].Value.ToString ();

										ushort offsetTt = 0;
										switch (e.ColumnIndex)
										{
											case 1:
											case 2:
											{
												switch (e.ColumnIndex)
												{
													case 1:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.StartT);
														waveSeg.StartT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														waveSeg.EndT = (ushort)(waveSeg.EndT + offsetTt);
														break;
													case 2:
														offsetTt = (ushort)((ushort)Math.Round(float.Parse(valueStr) * 100f) - waveSeg.EndT);
														waveSeg.EndT = (ushort)Math.Round(float.Parse(valueStr) * 100f);
														break;
												}
												//后续的时间段全部加这个变量
												for (int i = e.RowIndex + 1; i < wfchgdcurve.ChgdData [0].WaveSegs.Count; i++)
												{
													WaveSeg waveSeg_i = wfchgdcurve.ChgdData [0].WaveSegs [i];
													waveSeg_i.StartT = (ushort)(waveSeg_i.StartT + offsetTt);
													waveSeg_i.EndT = (ushort)(waveSeg_i.EndT + offsetTt);
													wfchgdcurve.ChgdData [0].WaveSegs [i] = waveSeg_i;
												}
												wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex] = waveSeg; //修改当前波形段的值
												_waveformFileEpsonS2840New.SectionData.WfChgdCurveList [selected -1] = wfchgdcurve;
											}
												break;
											case 3:
												// The coefficient goes into the curve's own
												// voltCoeff table, indexed by DrvVolt.
												wfchgdcurve.ChgdData [0].WfChgdDataHead.voltCoeff [waveSeg.DrvVolt] =
													float.Parse(valueStr);
												_waveformFileEpsonS2840New.SectionData.WfChgdCurveList [selected - 1] = wfchgdcurve;
												break;
											case 4:
												wfchgdcurve.ChgdData [0].WaveSegs [e.RowIndex] =
													dataGridViewColumnsValueChanged(waveSeg, valueStr);
												break;
										}
									}
								}
								break;
							}
							default:
								throw new ArgumentOutOfRangeException();
						}
						//刷新数据
						DataGridViewDataChangeL1440 (1);
						//修改后，重绘波形图
						ReDrawChartL1440 (1);
						break;
					default:
						// Any appType outside the listed cases throws.
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Redraws chart 1 when the selected row changes, without writing any data.
		/// </summary>
		private void dataGridView_L1440Lines1_SelectionChanged(object sender, EventArgs e)
		{
			if (_clearUIValueDone)
			{
				//改变选择行后，重绘波形图
				ReDrawChartL1440 (1);
			}
		}
	}
}
