/*
 * Builds two Xceed charts on the control's chartControl and handles the buttons that toggle value
 * labels and the legend. The first is a 3D scatter of a row-by-column matrix; the second is a
 * tornado chart of downside and upside outputs around a base value. Both builders load
 * chartControl.Charts[0] into the shared field m_Chart and add a header from m_strChartTitle. They
 * also read the shared flags m_bShowValue and m_bShowLegend to set each series' data-label and
 * legend modes. The button handlers flip one of those flags and then rebuild through ShowChart or
 * BoxWhiskerChartShow, so the change appears on the rebuilt chart. Dispose releases the designer's
 * components container before the base control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		#region Button Function
		/// <summary>
		/// Plots each row of Matrix as its own point series, giving iRow series of iCol points
		/// each, so Matrix must be at least iRow by iCol. nRowSelected picks how the series are
		/// named and nColSelected how the X axis is built. With -1, points are placed by numeric X
		/// using dColValue; with 0 to 4, they go on a category axis labelled from strColStart. The
		/// series are kept in m_Point.
		/// </summary>
		private void ChartStandard3DScatterShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			//グラフの設定
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);
			m_Chart = chartControl.Charts[0];
			// Width grows relative to its current value and a header is added, so each call on the
			// same chart widens it by another 100 and adds another header.
			m_Chart.Width += 100;
			m_Chart.Depth = 30;
			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			label.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			label.TextProps.OffsetX = 332;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;

			// A numeric scale for -1 lets points sit at their own X values, while 0 to 4 use a
			// dimension (category) scale where the j-th point of every series shares slot j. Any
			// other value leaves the scale mode as it was.
			switch(nColSelected)
			{
				// 指定なし
				case -1:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					break;
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
			}
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;

			string[] strRowNames;
			string[] sep={"::"};
			strRowNames = new string[iRow];
			strRowNames = m_strRowName.Split(sep, StringSplitOptions.None);
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			m_Point = new PointSeries[iRow];

			for(int i=0; i<iRow; i++)
			{
				m_Point[i] = (PointSeries) m_Chart.Series.Add(SeriesType.Point);

				// A value outside -1 to 4 matches no case, so the series keeps the name the
				// library gave it.
				switch(nRowSelected)
				{
					// 指定なし
					case -1:
						// Names come from m_strRowName split on "::" with empty pieces kept, so
						// it must yield at least iRow names or this index throws.
						m_Point[i].Name = strRowNames[i];
						break;
					// 番号
					case 0:
						long nRowStart_N;
						// Convert.ToInt64 throws FormatException for non-numeric text and turns a
						// null string into 0. Example: start "2000" with i=3 gives strXName + "
						// 2003"; "F0" prints the integer without decimals.
						nRowStart_N = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName+" "+(nRowStart_N+i).ToString("F0");
						break;
					// アルファベット
					case 1:
						long nRowStart_A;
						nRowStart_A = Convert.ToInt64(strRowStart);
						// Letters wrap through A to Z because 65 is the code of 'A': start 2 with
						// i=0 gives 'C', and start 25 with i=1 gives 26 % 26 = 0, so 'A'.
						m_Point[i].Name = strXName + " " + Convert.ToChar(((nRowStart_A+i)%26)+65).ToString();
						break;
					// "月"が選択された場合	
					case 2:
						int nRowStart_M;
						nRowStart_M = Convert.ToInt32(strRowStart);
						// The start is zero-based with 0 for January, so start 10 with i=3 gives
						// 13 % 12 = 1, "Feb.", wrapping past December. A negative sum gives a
						// negative remainder in C#, which no case matches, so the name is left
						// unset.
						switch((nRowStart_M+i)%12)
						{
							case 0:
								m_Point[i].Name = strXName + " Jan.";
								break;
							case 1:
								m_Point[i].Name = strXName + " Feb.";
								break;
							case 2:
								m_Point[i].Name = strXName + " Mar.";
								break;
							case 3:
								m_Point[i].Name = strXName + " Apr.";
								break;
							case 4:
								m_Point[i].Name = strXName + " May.";
								break;
							case 5:
								m_Point[i].Name = strXName + " Jun.";
								break;
							case 6:
								m_Point[i].Name = strXName + " Jul.";
								break;
							case 7:
								m_Point[i].Name = strXName + " Aug.";
								break;
							case 8:
								m_Point[i].Name = strXName + " Sep.";
								break;
							case 9:
								m_Point[i].Name = strXName + " Oct.";
								break;
							case 10:
								m_Point[i].Name = strXName + " Nov.";
								break;
							case 11:
								m_Point[i].Name = strXName + " Dec.";
								break;
						}
						break;
					// "曜日"が選択された場合	
					case 3:
						int nRowStart_D;
						nRowStart_D = Convert.ToInt32(strRowStart);
						// Zero-based from Monday: start 5 with i=3 gives 8 % 7 = 1, "Tue.", after
						// Sat., Sun. and Mon. for i = 0 to 2.
						switch((nRowStart_D+i)%7)
						{
							case 0:
								m_Point[i].Name = strXName + " Mon.";
								break;
							case 1:
								m_Point[i].Name = strXName + " Tue.";
								break;
							case 2:
								m_Point[i].Name = strXName + " Wed.";
								break;
							case 3:
								m_Point[i].Name = strXName + " Thu.";
								break;
							case 4:
								m_Point[i].Name = strXName + " Fri.";
								break;
							case 5:
								m_Point[i].Name = strXName + " Sat.";
								break;
							case 6:
								m_Point[i].Name = strXName + " Sun.";
								break;
						}
						break;
					//現在
					case 4:
						// Names series the same way as case 0, counting up from strRowStart.
						long nRowStart;
						nRowStart = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName+" "+(nRowStart+i).ToString("F0");
						break;
				}

				m_Point[i].DataLabels.Format = "<value>";
				m_Point[i].PointStyle = PointStyle.Plus;
		
				// The "<value>" format set above shows each point's value; a zero-width arrow and
				// a hidden backplane leave only the text beside the point.
				if(m_bShowValue)
				{
					m_Point[i].DataLabels.Mode = DataLabelsMode.Every;
					m_Point[i].DataLabels.Text.Backplane.Visible = false;
					m_Point[i].DataLabels.ArrowLine.Width = 0;
				}
				else
				{
					m_Point[i].DataLabels.Mode = DataLabelsMode.None;
				}
				if(m_bShowLegend)
				{
					m_Point[i].Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
					m_Point[i].Legend.Mode = SeriesLegendMode.None;
				}
				m_Point[i].InflateMargins = true;

				// Ten colour-and-shape styles cycle by series index, so series 10 looks like
				// series 0. The shape chosen here replaces the Plus style set earlier.
				switch(i%10)
				{
					case 0:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
						m_Point[i].PointBorder.Color = Color.Blue;
						m_Point[i].PointStyle = PointStyle.Cone;
						break;
					case 1:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
						m_Point[i].PointBorder.Color = Color.DarkOrchid;
						m_Point[i].PointStyle = PointStyle.Plus;
						break;
					case 2:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
						m_Point[i].PointBorder.Color = Color.Red;
						m_Point[i].PointStyle = PointStyle.Pyramid;
						break;
					case 3:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
						m_Point[i].PointBorder.Color = Color.SkyBlue;
						m_Point[i].PointStyle = PointStyle.Star;
						break;
					case 4:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
						m_Point[i].PointBorder.Color = Color.Green;
						m_Point[i].PointStyle = PointStyle.Diamond;
						break;
					case 5:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
						m_Point[i].PointBorder.Color = Color.Black;
						m_Point[i].PointStyle = PointStyle.Bar;
						break;
					case 6:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
						m_Point[i].PointBorder.Color = Color.Tomato;
						m_Point[i].PointStyle = PointStyle.Cylinder;
						break;
					case 7:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
						m_Point[i].PointBorder.Color = Color.SlateGray;
						m_Point[i].PointStyle = PointStyle.Sphere;
						break;
					case 8:
						m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
						m_Point[i].PointBorder.Color = Color.YellowGreen;
						m_Point[i].PointStyle = PointStyle.Tetrahedron;
						break;
					case 9:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
						m_Point[i].PointBorder.Color = Color.DarkRed;
						m_Point[i].PointStyle = PointStyle.Triangle;
						break;
				}

				m_Point[i].Size = 3;
				for(int j=0; j<iCol; j++)
				{
					// For -1, each cell is paired with its column's dColValue[j] through AddXY, so
					// dColValue needs at least iCol entries. For 0 to 4, the cell is added by
					// position j and an axis label for column j is appended.
					switch(nColSelected)
					{
						// 指定なし
						case -1:
							((XYScatterSeries)m_Point[i]).AddXY(Matrix[i,j], dColValue[j]);
							break;
						// 番号
						case 0:
							m_Point[i].Add(Matrix[i,j]);
							long nColStart_N;
							nColStart_N = Convert.ToInt64(strColStart);
							// Column labels count up from strColStart: "1" gives 1, 2, 3 for j = 0
							// to 2.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColStart_N+j).ToString());
							break;
						// アルファベット
						case 1:
							m_Point[i].Add(Matrix[i,j]);
							long nColStart_A;
							nColStart_A = Convert.ToInt64(strColStart);
							// Same A-to-Z wrap as the row names: start 24 gives Y, Z, then 26 % 26
							// = 0 gives A.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(Convert.ToChar(((nColStart_A+j)%26)+65).ToString());
							break;
						// "月"が選択された場合	
						case 2:
							m_Point[i].Add(Matrix[i,j]);
							int nColStart_M;
							nColStart_M = Convert.ToInt32(strColStart);
							// Months are zero-based as for the rows, so start 11 gives Dec., Jan.,
							// Feb.
							switch((nColStart_M+j)%12)
							{
								case 0:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jan.");
									break;
								case 1:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Feb.");
									break;
								case 2:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Mar.");
									break;
								case 3:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Apr.");
									break;
								case 4:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("May.");
									break;
								case 5:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jun.");
									break;
								case 6:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jul.");
									break;
								case 7:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Aug.");
									break;
								case 8:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sep.");
									break;
								case 9:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Oct.");
									break;
								case 10:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Nov.");
									break;
								case 11:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Dec.");
									break;
							}
							break;
						// "曜日"が選択された場合	
						case 3:
							m_Point[i].Add(Matrix[i,j]);
							int nColStart_D;
							nColStart_D = Convert.ToInt32(strColStart);
							// Days are zero-based from Monday, so start 6 gives Sun., then Mon.
							switch((nColStart_D+j)%7)
							{
								case 0:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Mon.");
									break;
								case 1:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Tue.");
									break;
								case 2:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Wed.");
									break;
								case 3:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Thu.");
									break;
								case 4:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Fri.");
									break;
								case 5:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sat.");
									break;
								case 6:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sun.");
									break;
							}
							break;
						//現在
						case 4:
							m_Point[i].Add(Matrix[i,j]);
							long nColStart;
							nColStart = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColStart+j).ToString());
							break;
					}
				}
				// On a category axis, turning AutoLabels off makes the axis show the labels added
				// above instead of generated ones, and the control is refreshed after each row.
				// For -1, UseXValues makes the series place points by the X values given to AddXY
				// rather than by their index.
				if(nColSelected == 0 || nColSelected == 1 || nColSelected == 2 || nColSelected == 3 || nColSelected == 4)
				{
					m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
					chartControl.Refresh();
				}
				else
				{
					((XYScatterSeries)m_Point[i]).UseXValues = true;
				}
			}

			// Runs once after all series exist. The legend sits on the left, with a fully
			// transparent, hidden backplane and its grid and outline lines set to white and width
			// 0, so entries show without a frame.
			chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
			chartControl.Legends[0].HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			chartControl.Legends[0].VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			chartControl.Legends[0].Backplane.FillEffect.SetTransparencyPercent(100);
			chartControl.Legends[0].Backplane.Visible = false;
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width  = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			chartControl.Refresh();
		}

		/// <summary>
		/// Draws a tornado chart. For each input i it adds a green bar from dBaseValue to
		/// dVecOutputUpside[i] and a red bar from dBaseValue to dVecOutputDownside[i], in a
		/// category row labelled m_VecTInputNames[i]. The count comes from dVecInputDownside, so
		/// the other three arrays and m_VecTInputNames need at least that many entries or indexing
		/// throws. An empty array gives a chart with only its header and axes.
		/// </summary>
		private void ChartTornado(double dBaseValue, double[] dVecInputDownside, double[] dVecOutputDownside, double[] dVecInputUpside, double[] dVecOutputUpside)
		{
			//グラフの設定
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);

			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			label.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			label.TextProps.OffsetX = 332;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			m_Chart = chartControl.Charts[0];
			// Height grows by 70 from its current value on each call. Depth 0 with the
			// HorizontalLeft style lays the bars out flat and horizontal, with categories down the
			// side and values across.
			m_Chart.Height += 70;
			m_Chart.Depth = 0;
			m_Chart.PredefinedChartStyle = Xceed.Chart.Core.PredefinedChartStyle.HorizontalLeft;
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// The walls are both hidden and given zero width, and the major grid lines at floor,
			// back and right are turned off below. This leaves only the bars, labels and value
			// axis.
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Right).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Right).Width = 0;

			m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
			m_Chart.Axis(StandardAxis.PrimaryY).SetMajorShowAtWall(ChartWallType.Back, false);
			m_Chart.Axis(StandardAxis.PrimaryY).SetMajorShowAtWall(ChartWallType.Right, false);

			// A dimension scale with AutoLabels off shows the input names added in the loop as the
			// category labels. With no border or ticks, only the names remain, shifted by the -15
			// offset.
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
			m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
			m_Chart.Axis(StandardAxis.PrimaryX).Border.Width = 0;
			m_Chart.Axis(StandardAxis.PrimaryX).InnerTickLength = 0;
			m_Chart.Axis(StandardAxis.PrimaryX).OuterTickLength = 0;
			m_Chart.Axis(StandardAxis.PrimaryX).PositionOffset = -15;

			// The value axis generates its own numeric labels, spanning the base value and every
			// output.
			m_Chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
			m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoLabels = true;

			// Both series get an empty name and the "<label>" format, so each bar shows the input
			// text passed to AddFloatBar. Begin and end values are formatted as plain numbers.
			FloatBarSeries downsideSeries = (FloatBarSeries) m_Chart.Series.Add(SeriesType.FloatBar);
			((Series)downsideSeries).Name = "";
			downsideSeries.DataLabels.Format = "<label>";
			downsideSeries.DataLabels.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			downsideSeries.DataLabels.ArrowLine.Width = 0;
			downsideSeries.DataLabels.Text.Backplane.Visible = false;
			downsideSeries.FloatBarBorder.Width = 0;
			downsideSeries.BeginValues.ValueFormat.Format = ValueFormat.Number;
			downsideSeries.EndValues.ValueFormat.Format = ValueFormat.Number;
	
			FloatBarSeries upsideSeries = (FloatBarSeries) m_Chart.Series.Add(SeriesType.FloatBar);
			((Series)upsideSeries).Name = "";
			upsideSeries.DataLabels.Format = "<label>";
			upsideSeries.DataLabels.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			upsideSeries.DataLabels.ArrowLine.Width = 0;
			upsideSeries.DataLabels.Text.Backplane.Visible = false;
			upsideSeries.FloatBarBorder.Width = 0;
			upsideSeries.BeginValues.ValueFormat.Format = ValueFormat.Number;
			upsideSeries.EndValues.ValueFormat.Format = ValueFormat.Number;

			// Both series share the same label and legend settings, taken from the flags that the
			// button handlers toggle.
			if(m_bShowValue)
			{
				downsideSeries.DataLabels.Mode = DataLabelsMode.Every;
				upsideSeries.DataLabels.Mode = DataLabelsMode.Every;
			}
			else
			{
				downsideSeries.DataLabels.Mode = DataLabelsMode.None;
				upsideSeries.DataLabels.Mode = DataLabelsMode.None;
			}
			if(m_bShowLegend)
			{
				downsideSeries.Legend.Mode = SeriesLegendMode.Auto;
				upsideSeries.Legend.Mode = SeriesLegendMode.Auto;
			}
			else
			{
				downsideSeries.Legend.Mode = SeriesLegendMode.None;
				upsideSeries.Legend.Mode = SeriesLegendMode.None;
			}

			int iMax = dVecInputDownside.Length;
			for(int i=0; i<iMax; i++)
			{
				// Each input gets one bar in each series, the upside input's in upsideSeries and
				// the downside input's in downsideSeries, so bar i stays beside label i whichever
				// side of dBaseValue its outputs fall on. Each bar spans from dBaseValue to the
				// output, so with base 100 and output 80 it runs from 100 down to 80.
				// The bar label is the input value as text, formatted with the current
				// culture; "<label>" on the series shows this text instead of the bar length.
				upsideSeries.AddFloatBar(dBaseValue, dVecOutputUpside[i], Convert.ToString(dVecInputUpside[i]));
				// The gradient is a series-wide fill, so it covers every bar of the series: green
				// for upside, red for downside.
				upsideSeries.FloatBarFillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant2, Color.Green, Color.LightGreen);
				downsideSeries.AddFloatBar(dBaseValue, dVecOutputDownside[i], Convert.ToString(dVecInputDownside[i]));
				downsideSeries.FloatBarFillEffect.SetGradient(GradientStyle.DiagonalUp, GradientVariant.Variant2, Color.Red, Color.Tomato);
				// Category labels are appended in the same order as the bars, so label i lines up
				// with bar pair i.
				m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(m_VecTInputNames[i]);
			}
			chartControl.Refresh();
		}

		#endregion

		#region ChartUIButton Function
		private void button_Label_Click(object sender, System.EventArgs e)
		{
			// Flipping the flag alone changes nothing on screen; ShowChart rebuilds the chart so
			// the builders read the new m_bShowValue. This handler calls ShowChart whatever
			// m_bIsBWShow holds.
			m_bShowValue = !m_bShowValue;
			// Focus returns to the chart after the button click.
			chartControl.Focus();

			ShowChart();
		}

		private void button_Legend_Click(object sender, System.EventArgs e)
		{
			m_bShowLegend = !m_bShowLegend;
			chartControl.Focus();

			// m_bIsBWShow picks which builder redraws with the new legend setting, so a
			// box-and-whisker view stays in place when the legend is toggled.
			if(m_bIsBWShow)
			{
				BoxWhiskerChartShow();
			}
			else
			{
				ShowChart();
			}
		}
		#endregion


		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's components container is released only when Dispose is called
			// explicitly (disposing true). base.Dispose always runs to free the control itself.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
