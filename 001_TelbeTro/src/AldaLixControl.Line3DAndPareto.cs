/*
 * Draws two kinds of chart on the control's Xceed chart surface: a perspective line chart with one
 * line series per matrix row, and a Pareto chart in flat and perspective forms. The Pareto chart
 * pairs value bars with a cumulative-fraction line on a second, right-hand axis. Each drawing
 * method puts the first chart of chartControl into the shared field m_Chart, adds a header from
 * m_strChartTitle, styles the first legend, and reads m_bShowValue and m_bShowLegend to turn data
 * labels and legend entries on or off. The line chart also keeps its series in m_Line and reads
 * m_strRowName, m_strYaxisName and m_bIs3DLineNP. The perspective Pareto method first calls the
 * flat one, then changes only depth and projection, so it relies on m_Chart having been set by
 * that call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Standard;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		#region Private Methods
		/// <summary>
		/// Builds iRow line series, each holding iCol points from row i of Matrix. nRowSelected
		/// chooses how series are named and nColSelected how the X axis is built. With -1, names
		/// come from m_strRowName and X values come from dColValue. Modes 0 to 4 count upward from
		/// strRowStart or strColStart as plain numbers, letters, month names, weekday names or
		/// numbers again. An nColSelected outside -1 to 4 leaves the X scale mode unchanged and
		/// adds no points. Matrix must be at least iRow by iCol, and dColValue needs iCol entries
		/// when nColSelected is -1.
		/// </summary>
		private void ChartStandard3DLineShow(
			long	iRow, 
			long	iCol, 
			double	[]dRowValue, 
			double	[]dColValue, 
			double	[,]Matrix,
			int		nRowSelected, 
			int		nColSelected, 
			string	strRowStart, 
			string	strColStart, 
			string	strXName, 
			string	strLegend) 
		{
			this.chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal,
				GradientVariant.Variant2, Color.White, Color.White);

			m_Chart = chartControl.Charts[0];
			// The width grows from the chart's current size, so each further call on the same
			// chart widens it by another 100.
			m_Chart.Width += 100;
			m_Chart.Depth = 30;

			// AddHeader adds a new label on every call rather than replacing an earlier one. The
			// left-aligned title is then shifted by a fixed horizontal offset of 332.
			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = System.Drawing.Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = HorizontalAlign.Left;
			label.TextProps.VerticalAlign = VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			label.TextProps.OffsetX = 332;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// Mode -1 plots against numeric X values. Modes 0 to 4 all use a dimension scale whose
			// labels are filled by hand in the point loop below.
			switch(nColSelected)
			{
				case -1:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					break;
				case 0:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
				case 1:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
				case 2:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
				case 3:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
				case 4:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
			}
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend; 
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName; 

			string[] strRowName;
			string[] strSeparator = {"::"};
			// Names are split on "::" with empty entries kept, so each row keeps its own name.
			// With nRowSelected -1, m_strRowName needs at least iRow of them, or indexing
			// strRowName[i] throws IndexOutOfRangeException.
			strRowName = m_strRowName.Split(strSeparator, StringSplitOptions.None);

			// m_Line gets a fresh array on each call, while the series added here are appended to
			// whatever m_Chart.Series already holds.
			m_Line = new LineSeries[iRow];

			for(int i = 0; i < iRow; i++)
			{
				m_Line[i] = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));

				// Names count upward from strRowStart by the series index i. For an nRowSelected
				// outside -1 to 4, the series keeps whatever name the library gave it.
				switch(nRowSelected)
				{
					case -1:
						m_Line[i].Name = strRowName[i];
						break;
					case 0:
						// Convert.ToInt64 throws FormatException when the start text is not a
						// whole number, so every counting mode needs numeric start text.
						long nRowStart = System.Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName + " " + (nRowStart + i).ToString("F0");
						break;
					case 1:
						long nRowChar = System.Convert.ToInt64(strRowStart);
						// Letters wrap through A to Z. Start 2 with i = 1 gives (2+1)%26 + 65 =
						// 68, which is 'D', and start 25 with i = 1 wraps to 'A'.
						m_Line[i].Name = strXName + " " + System.Convert.ToChar((nRowChar+i)%26 + 65).ToString();
						break;
					case 2:
						int nRowMonth = System.Convert.ToInt32(strRowStart);
						// Months wrap every 12, with 0 as Jan. Start 10 with i = 3 gives 13 % 12 =
						// 1, which is Feb. A negative sum gives a negative remainder that matches
						// no case, so the name is left unset.
						switch((nRowMonth+i)%12)
						{
							case 0: 
								m_Line[i].Name = strXName + " Jan."; break;
							case 1: 
								m_Line[i].Name = strXName + " Feb."; break;
							case 2: 
								m_Line[i].Name = strXName + " Mar."; break;
							case 3: 
								m_Line[i].Name = strXName + " Apr."; break;
							case 4: 
								m_Line[i].Name = strXName + " May."; break;
							case 5: 
								m_Line[i].Name = strXName + " Jun."; break;
							case 6: 
								m_Line[i].Name = strXName + " Jul."; break;
							case 7: 
								m_Line[i].Name = strXName + " Aug."; break;
							case 8: 
								m_Line[i].Name = strXName + " Sep."; break;
							case 9: 
								m_Line[i].Name = strXName + " Oct."; break;
							case 10: 
								m_Line[i].Name = strXName + " Nov."; break;
							case 11: 
								m_Line[i].Name = strXName + " Dec."; break;
						}
						break;
					case 3:
						int nRowWeek = System.Convert.ToInt32(strRowStart);
						// Weekdays wrap every 7, with 0 as Mon. Start 5 with i = 4 gives 9 % 7 =
						// 2, which is Wed.
						switch((nRowWeek+i)%7)
						{
							case 0: 
								m_Line[i].Name = strXName + " Mon."; break;
							case 1: 
								m_Line[i].Name = strXName + " Tue."; break;
							case 2: 
								m_Line[i].Name = strXName + " Wed."; break;
							case 3: 
								m_Line[i].Name = strXName + " Thu."; break;
							case 4: 
								m_Line[i].Name = strXName + " Fri."; break;
							case 5:
								m_Line[i].Name = strXName + " Sat."; break;
							case 6: 
								m_Line[i].Name = strXName + " Sun."; break;
						}
						break;
					case 4:
						long nRowDay = System.Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName + " " + (nRowDay + i).ToString("F0");
						break;
				}

				// Data labels show each point's value; m_bShowValue only decides whether they
				// appear on every point or on none.
				m_Line[i].DataLabels.Format = "<value>"; 
				m_Line[i].LineStyle = LineSeriesStyle.Line;
				if(m_bShowValue)
				{
					m_Line[i].DataLabels.Mode = DataLabelsMode.Every;
					m_Line[i].DataLabels.Text.Backplane.Visible = false;
					m_Line[i].DataLabels.ArrowLine.Width = 0;
				}
				else
					m_Line[i].DataLabels.Mode = DataLabelsMode.None;

				if(m_bShowLegend)
					m_Line[i].Legend.Mode = SeriesLegendMode.Auto;
				else
					m_Line[i].Legend.Mode = SeriesLegendMode.None;

				// With m_bIs3DLineNP, the series is a 2-wide coloured line with no markers and no
				// extra margin. Otherwise it is a thin black-bordered line whose markers carry the
				// series colour.
				if(m_bIs3DLineNP)
				{
					m_Line[i].LineBorder.Width = 2;
					m_Line[i].InflateMargins = false;
					m_Line[i].Markers.Visible = false;
				}
				else
				{
					m_Line[i].LineBorder.Width = 1;
					m_Line[i].LineBorder.Color = Color.Black;
					m_Line[i].InflateMargins = true;
					m_Line[i].Markers.Visible = true;
				}

				// Colours repeat every ten series, so series 0 and series 10 are both blue. The
				// line border takes the colour only when m_bIs3DLineNP is set; otherwise it stays
				// black from the branch above.
				switch(i%10)
				{
					case 0:
						m_Line[i].Markers.Border.Color = Color.Blue;
						m_Line[i].Markers.FillEffect.Color = Color.Blue;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.Blue;
						break;
					case 1:
						m_Line[i].Markers.Border.Color = Color.DarkOrchid;
						m_Line[i].Markers.FillEffect.Color = Color.DarkOrchid;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.DarkOrchid;
						break;
					case 2:
						m_Line[i].Markers.Border.Color = Color.Red;
						m_Line[i].Markers.FillEffect.Color = Color.Red;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.Red;
						break;
					case 3:
						m_Line[i].Markers.Border.Color = Color.SkyBlue;
						m_Line[i].Markers.FillEffect.Color = Color.SkyBlue;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.SkyBlue;
						break;
					case 4:
						m_Line[i].Markers.Border.Color = Color.Green;
						m_Line[i].Markers.FillEffect.Color = Color.Green;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.Green;
						break;
					case 5:
						m_Line[i].Markers.Border.Color = Color.Black;
						m_Line[i].Markers.FillEffect.Color = Color.Black;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.Black;
						break;
					case 6:
						m_Line[i].Markers.Border.Color = Color.Tomato;
						m_Line[i].Markers.FillEffect.Color = Color.Tomato;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.Tomato;
						break;
					case 7:
						m_Line[i].Markers.Border.Color = Color.SlateGray;
						m_Line[i].Markers.FillEffect.Color = Color.SlateGray;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.SlateGray;
						break;
					case 8:
						m_Line[i].Markers.Border.Color = Color.YellowGreen;
						m_Line[i].Markers.FillEffect.Color = Color.YellowGreen;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.YellowGreen;
						break;
					case 9:
						m_Line[i].Markers.Border.Color = Color.DarkRed;
						m_Line[i].Markers.FillEffect.Color = Color.DarkRed;
						if(m_bIs3DLineNP)
							m_Line[i].LineBorder.Color = Color.DarkRed;
						break;
				}

				// Marker shape and size are set whether or not markers are visible, so switching
				// m_bIs3DLineNP alone changes only their visibility.
				m_Line[i].Markers.Style = PointStyle.Cylinder;
				m_Line[i].Markers.Width = 1.5f;
				m_Line[i].Markers.Height = 1.5f;

				// Copies row i of Matrix into this series one column at a time; the X-axis labels
				// for the counting modes are added in the same pass.
				for(int j = 0; j < iCol; j++)
				{
					switch(nColSelected)
					{
						case -1:
							((Xceed.Chart.Core.XYScatterSeries)m_Line[i]).AddXY(Matrix[i, j], dColValue[j]);
							break;
						case 0:
							m_Line[i].Add(Matrix[i, j]);
							long nColStart = System.Convert.ToInt64(strColStart);
							// The labels are added inside the row loop, so the axis label list
							// grows by iCol on every pass of i, not just once.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColStart+j).ToString());
							break;
						case 1:
							m_Line[i].Add(Matrix[i, j]);
							long nColChar = System.Convert.ToInt64(strColStart);
							// Column letters wrap like row letters: start 0 with j = 27 gives 27 %
							// 26 + 65 = 66, which is 'B'.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(System.Convert.ToChar((nColChar+j)%26 + 65).ToString());
							break;
						case 2:
							m_Line[i].Add(Matrix[i, j]);
							int nColMonth = System.Convert.ToInt32(strColStart);
							// Column months use the same zero-based wrap as row months: start 11
							// with j = 2 gives 13 % 12 = 1, which is Feb.
							switch((nColMonth+j)%12)
							{
								case 0:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jan."); break;
								case 1: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Feb."); break;
								case 2: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Mar."); break;
								case 3: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Apr."); break;
								case 4: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("May."); break;
								case 5: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jun."); break;
								case 6: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Jul."); break;
								case 7: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Aug."); break;
								case 8: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sep."); break;
								case 9: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Oct."); break;
								case 10: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Nov."); break;
								case 11: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Dec."); break;
							}
							break;
						case 3:
							m_Line[i].Add(Matrix[i, j]);
							int nColWeek = System.Convert.ToInt32(strColStart);
							// Column weekdays wrap every 7 from Mon.: start 6 with j = 1 gives 0,
							// which is Mon.
							switch((nColWeek+j)%7)
							{
								case 0:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Mon."); break;
								case 1: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Tue."); break;
								case 2: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Wed."); break;
								case 3: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Thu."); break;
								case 4: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Fri."); break;
								case 5:
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sat."); break;
								case 6: 
									m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add("Sun."); break;
							}
							break;
						case 4:
							m_Line[i].Add(Matrix[i, j]);
							long nColDay = System.Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColDay+j).ToString());
							break;
					}
				}

				m_Line[i].DepthPercent = 60;
				// In the dimension modes, automatic labels are turned off so only the hand-added
				// labels show, and the control is refreshed once for each series. For -1, and for
				// any other value, the series is set to use its X values instead.
				if(nColSelected==0 || nColSelected==1 || nColSelected==2 || nColSelected==3 || nColSelected==4)
				{
					((Xceed.Chart.Core.AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;
					this.chartControl.Refresh();
				}
				else
					m_Line[i].UseXValues = true;
			}

			// Puts the legend on the left with a transparent, hidden backplane and white
			// zero-width grid lines, so its entries show with no frame.
			this.chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
			this.chartControl.Legends[0].HorizontalAlign = HorizontalAlign.Left;
			this.chartControl.Legends[0].VerticalAlign = VerticalAlign.Center;
			this.chartControl.Legends[0].Backplane.FillEffect.SetTransparencyPercent(100);
			this.chartControl.Legends[0].Backplane.Visible = false;
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			this.chartControl.Refresh();
		}

		/// <summary>
		/// Builds a Pareto chart from nDataLen columns of Matrix. Row 0 gives the bar heights and
		/// row 1 the cumulative fraction from 0 to 1, which is drawn as a line on a custom
		/// right-hand axis. strVarNames holds the category names separated by "::" and must yield
		/// at least nDataLen non-empty names. The method does not refresh the control itself.
		/// </summary>
		private void ChartStandard2DParetoShow(
			long	nDataLen, 
			double	[,]Matrix, 
			string	strVarNames) 
		{
			this.chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal,
				GradientVariant.Variant2, Color.White, Color.White);

			m_Chart = chartControl.Charts[0];
			// Width and height grow from the chart's current size, so repeated calls keep
			// enlarging the same chart.
			m_Chart.Width += 80;
			m_Chart.Height += 20;

			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = System.Drawing.Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = HorizontalAlign.Left;
			label.TextProps.VerticalAlign = VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			label.TextProps.OffsetX = 332;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			// The X axis is a category scale with hand-added labels, and points sit between ticks
			// so each bar lines up under its own name.
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
			((AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;
			m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = true;

			// The added vertical axis is fixed to the range 0 to 1 with hand-placed ticks, so row
			// 1 of Matrix must hold fractions rather than percents.
			Xceed.Chart.Core.Axis axis1 = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontRight);
			axis1.Border.Color = Color.Black;
			axis1.InnerTickLine.Color = Color.Black;
			axis1.OuterTickLine.Color = Color.Black;
			axis1.Text.Color = Color.Black;
			axis1.TitleText.Color = Color.Black;
			axis1.AxisStyle = AxisStyle.Line;
			axis1.ValueFormat.Format = ValueFormat.Custom;
			axis1.ScaleMode = AxisScaleMode.Numeric;
			((AxisScaleValue)axis1.NumericScale).AutoMax = false;
			((AxisScaleValue)axis1.NumericScale).AutoMin = false;
			((AxisScaleValue)axis1.NumericScale).Max = 1;
			((AxisScaleValue)axis1.NumericScale).Min = 0;
			((AxisScale)axis1.NumericScale).AutoLabels = false;
			axis1.NumericScale.MajorTickMode = MajorTickModeNumeric.Values;
			// Eleven ticks sit at 0.0, 0.1 up to 1.0, each labelled with ten times i as a percent;
			// i = 3 places a tick at 0.3 labelled 30.00%.
			for(int i = 0; i <= 10; i++)
			{
				axis1.MajorTicks.Add(i/10.0);
				double n = i * 10;
				axis1.Labels.Add(n.ToString("F2")+"%");
			}

			LineSeries line = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			line.LineBorder.Width = 2;
			line.LineBorder.Color = Color.DarkOrchid;
			line.LineFillEffect.Color = Color.DarkOrchid;
			line.Markers.Border.Color = Color.DarkOrchid;
			line.Markers.FillEffect.Color = Color.DarkOrchid;
			line.Markers.Style = PointStyle.Bar;
			line.Markers.Width = 3f;
			line.Markers.Height = 3f;
			line.Markers.Visible = true;
			// The line is taken off the primary Y axis and shown on the custom axis, so the bars
			// and the fractions keep separate scales.
			line.DisplayOnAxis((int)StandardAxis.PrimaryY, false);
			line.DisplayOnAxis(axis1.AxisId, true);
			// Line points show their label text, which the data loop sets to a percent string,
			// while the bars below show their raw values.
			line.DataLabels.Format = "<label>";

			BarSeries bar = (BarSeries)(m_Chart.Series.Add(SeriesType.Bar));
			bar.BarBorder.Width = 1;
			bar.BarBorder.Color = Color.DodgerBlue;
			bar.BarFillEffect.Color = Color.DodgerBlue;
			bar.DataLabels.Format = "<value>";
			if(m_bShowValue)
			{
				bar.DataLabels.Mode = DataLabelsMode.Every;
				line.DataLabels.Mode = DataLabelsMode.Every;
				bar.DataLabels.Text.Backplane.Visible = false;
				bar.DataLabels.ArrowLine.Width = 0;
				line.DataLabels.Text.Backplane.Visible = false;
				line.DataLabels.ArrowLine.Width = 0;
			}
			else
			{
				bar.DataLabels.Mode = DataLabelsMode.None;
				line.DataLabels.Mode = DataLabelsMode.None;
			}

			// In manual mode, the legend shows the two items built by hand after the data loop.
			if(m_bShowLegend)
				this.chartControl.Legends[0].Mode = LegendMode.Manual;
			else
				this.chartControl.Legends[0].Mode = LegendMode.None;

			this.chartControl.Legends[0].Backplane.Visible = false;

			string[] strName;
			string[] strSeparator = {"::"};
			// Empty entries are dropped here, unlike in the line chart, so "A::::B" yields two
			// names and any name after an empty slot moves one place left. Fewer than nDataLen
			// names makes strName[i] throw IndexOutOfRangeException.
			strName = strVarNames.Split(strSeparator, StringSplitOptions.RemoveEmptyEntries);
			for(long i = 0; i < nDataLen; i++)
			{
				bar.Add(Matrix[0, i], strName[i]);
				double dPer = Matrix[1, i] * 100;
				// Row 1 is multiplied by 100 only for the label text: 0.456 is plotted at 0.456 on
				// the custom axis and labelled 45.60%.
				line.Add(Matrix[1, i], dPer.ToString("F2")+"%");
				m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(strName[i]);
			}

			// The two legend items are added whatever m_bShowLegend is, and their colours match
			// the bars and the cumulative line set above.
			LegendDataItem item1 = new LegendDataItem();
			item1.LineProps.Width = 0;
			item1.MarkFillEffect.Color = Color.DodgerBlue;
			item1.MarkLineProps.Color = Color.DodgerBlue;
			item1.MarkLineProps.Width = 1;
			item1.MarkShape = LegendMarkShape.Rectangle;
			item1.Text = "Data";
			this.chartControl.Legends[0].Data.Items.Add(item1);

			LegendDataItem item2 = new LegendDataItem();
            item2.LineProps.Width = 2;
			item2.LineProps.Color = Color.DarkOrchid;
			item2.MarkFillEffect.Color = Color.DarkOrchid;
			item2.MarkLineProps.Color = Color.DarkOrchid;
			item2.MarkLineProps.Width = 1;
			item2.MarkShape = LegendMarkShape.Rectangle;
			item2.Text = "Cumulative";
			this.chartControl.Legends[0].Data.Items.Add(item2);

			this.chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
			this.chartControl.Legends[0].HorizontalAlign = HorizontalAlign.Left;
			this.chartControl.Legends[0].VerticalAlign = VerticalAlign.Center;
			this.chartControl.Legends[0].Backplane.FillEffect.SetTransparencyPercent(100);
			this.chartControl.Legends[0].Backplane.Visible = false;
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
		}

		/// <summary>
		/// The Pareto chart of ChartStandard2DParetoShow seen in perspective.
		/// </summary>
		private void ChartStandard3DParetoShow(
			long	nDataLen, 
			double	[,]Matrix, 
			string	strVarNames) 
		{
			// The flat Pareto method sets m_Chart and builds every series, so it must run first.
			// The depth and perspective set afterwards replace its orthogonal projection. The
			// refresh is needed because the flat method does not redraw the control.
			ChartStandard2DParetoShow(nDataLen, Matrix, strVarNames);
			m_Chart.Depth = 30;
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
			this.chartControl.Refresh();
		}
		#endregion
	}
}
