/*
 * Draws a flat point chart on an Xceed chart control from a matrix of values. The one method
 * styles the control's first chart and its title, then picks a numeric or category X axis. It then
 * adds a series for each row, names and colours it, and fills it with points and X labels. It
 * writes the class fields m_Chart and m_Point and reads m_strChartTitle, m_strYaxisName,
 * m_bShowValue and m_bShowLegend, so those must be set before it runs. The legend is restyled and
 * the control refreshed after all series exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace DrareDorVisualizeChartModule
{
	public partial class DrareDorVisualizeChartControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Builds one point series per table row, each holding iCol points from the matching row of
		/// Matrix. nRowSelected sets how series are named and nColSelected how the X axis is
		/// labelled. -1 takes series names from strXName and X values from dColValue. 0 and 4
		/// give numbers, 1 letters, 2 months and 3 weekdays, each counted from strRowStart or
		/// strColStart.
		/// </summary>
		private void ChartStandard2DPointShow(long iRow,long iCol,double []dRowValue,double []dColValue,double [,]Matrix,int nRowSelected,int  nColSelected,string strRowStart,string strColStart,string strXName,string strLegend)
		{
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal,GradientVariant.Variant2,Color.White,Color.White);
			m_Chart = chartControl.Charts[0];
			
			// Width is raised relative to its current value rather than set outright, so each call
			// adds another 150.
			m_Chart.Width += 150;
			// The header is left-aligned and then pushed 260 to the right by OffsetX, with a drop
			// shadow 3 below it.
			ChartLabel title = chartControl.Labels.AddHeader(m_strChartTitle);
			title.TextProps.Backplane.Visible = false;
			title.TextProps.Color = Color.Navy;
			title.TextProps.HasShadow = true;
			title.TextProps.HorizontalAlign = HorizontalAlign.Left;
			title.TextProps.VerticalAlign = VerticalAlign.Center;
			title.TextProps.ShadowOffsetY = 3;
			title.TextProps.OffsetX = 260;
			title.HorizontalMargin = 2;
			title.VerticalMargin = 2;
			
			// An orthogonal projection with the depth axis hidden makes the 3D chart render as a
			// flat 2D plot.
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			
			// With -1 the X axis is numeric, so points sit at the X values passed to AddXY. With 0
			// to 4 it is a dimension axis, where each added value takes the next slot and is
			// labelled from the Labels list filled below. Any other value leaves the scale mode as
			// it was.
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
			
			// Hiding the walls and also setting their width to 0 leaves no back, floor or left
			// panel behind the points.
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			// The negative offset shifts the Y axis title sideways from its default spot.
			m_Chart.Axis(StandardAxis.PrimaryY).TitleText.OffsetX = -50;

			string[] strarrRowLeading;
			string[] stringSeparatorsRow = new string[] {"::"};
			// Empty entries are kept, so "a::::b" gives three names. With nRowSelected -1 there
			// must be at least iRow names, or indexing past the end throws.
			strarrRowLeading = strXName.Split(stringSeparatorsRow,StringSplitOptions.None);
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;

			// One slot per table row. With iRow 0 the array is empty and no series is added.
			m_Point = new PointSeries[iRow];
			
			for(int i = 0; i < iRow; i++)
			{
				m_Point[i] = (PointSeries)m_Chart.Series.Add(SeriesType.Point);
				switch(nRowSelected)
				{
					case -1:
						m_Point[i].Name = strarrRowLeading[i];
						break;
					case 0:
						// strRowStart is parsed again for every row and throws if it is not an
						// integer. For example, start "5" and strXName "Row" give "Row 5", "Row
						// 6", "Row 7".
						long lstrRowStart0 = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + (lstrRowStart0+i).ToString("F0");
						break;
					case 1:
						long lstrRowStart1 = Convert.ToInt64(strRowStart);
						// (start + i) % 26 + 65 maps to 'A' to 'Z' and wraps. With start 0, row 27
						// gives 27 % 26 = 1, so 66 is 'B'. A negative sum yields a negative code,
						// and Convert.ToChar throws for it.
						m_Point[i].Name = strXName + " " + Convert.ToChar((lstrRowStart1 + i)%26+65).ToString();
						break;
					case 2:
						int lstrRowStart2 = Convert.ToInt32(strRowStart);
						// Remainder 0 is January. With start 10, row 3 gives 13 % 12 = 1, which is
						// "Feb.". A negative sum gives a negative remainder that no case matches,
						// so the series keeps no name from here.
						switch((lstrRowStart2 + i)%12)
						{
							case 0:
								m_Point[i].Name = strXName + " " + "Jan.";
								break;
							case 1:
								m_Point[i].Name = strXName + " " + "Feb.";
								break;
							case 2:
								m_Point[i].Name = strXName + " " + "Mar.";
								break;
							case 3:
								m_Point[i].Name = strXName + " " + "Apr.";
								break;
							case 4:
								m_Point[i].Name = strXName + " " + "May.";
								break;
							case 5:
								m_Point[i].Name = strXName + " " + "Jun.";
								break;
							case 6:
								m_Point[i].Name = strXName + " " + "Jul.";
								break;
							case 7:
								m_Point[i].Name = strXName + " " + "Aug.";
								break;
							case 8:
								m_Point[i].Name = strXName + " " + "Sep.";
								break;
							case 9:
								m_Point[i].Name = strXName + " " + "Oct.";
								break;
							case 10:
								m_Point[i].Name = strXName + " " + "Nov.";
								break;
							case 11:
								m_Point[i].Name = strXName + " " + "Dec.";
								break;
						}
						break;
					case 3:
						int lstrRowStart3 = Convert.ToInt32(strRowStart);
						// Remainder 0 is Monday. With start 5, row 3 gives 8 % 7 = 1, which is
						// "Tue.".
						switch((lstrRowStart3+i)%7)
						{
							case 0:
								m_Point[i].Name = strXName + " " + "Mon.";
								break;
							case 1:
								m_Point[i].Name = strXName + " " + "Tue.";
								break;
							case 2:
								m_Point[i].Name = strXName + " " + "Wed.";
								break;
							case 3:
								m_Point[i].Name = strXName + " " + "Thu.";
								break;
							case 4:
								m_Point[i].Name = strXName + " " + "Fri.";
								break;
							case 5:
								m_Point[i].Name = strXName + " " + "Sat.";
								break;
							case 6:
								m_Point[i].Name = strXName + " " + "Sun.";
								break;
						}
						break;
					// Names series the same way as case 0.
					case 4:
						long lstrRowStart4 = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + (lstrRowStart4+i).ToString("F0");
						break;
				}
				// Data labels show each point's value when enabled below.
				m_Point[i].DataLabels.Format = "<value>";
				m_Point[i].PointStyle = PointStyle.Sphere;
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
				// Inflating margins keeps the sphere markers at the edges from being cut off by
				// the plot area.
				m_Point[i].InflateMargins = true;
				// The palette repeats every ten series, so series 10 is blue again. Fill and
				// border share one colour, so each marker looks solid.
				switch(i%10)
				{
					case 0:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
						m_Point[i].PointBorder.Color = Color.Blue;
						break;
					case 1:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
						m_Point[i].PointBorder.Color = Color.DarkOrchid;
						break;
					case 2:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
						m_Point[i].PointBorder.Color = Color.Red;
						break;
					case 3:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
						m_Point[i].PointBorder.Color = Color.SkyBlue;
						break;
					case 4:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
						m_Point[i].PointBorder.Color = Color.Green;
						break;
					case 5:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
						m_Point[i].PointBorder.Color = Color.Black;
						break;
					case 6:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
						m_Point[i].PointBorder.Color = Color.Tomato;
						break;
					case 7:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
						m_Point[i].PointBorder.Color = Color.SlateGray;
						break;
					case 8:
						m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
						m_Point[i].PointBorder.Color = Color.YellowGreen;
						break;
					case 9:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
						m_Point[i].PointBorder.Color = Color.DarkRed;
						break;
				}

				m_Point[i].Size = 3;
				// Matrix must be at least iRow by iCol, and with nColSelected -1 dColValue needs
				// at least iCol entries.
				for(int j = 0; j < iCol; j++)
				{
					switch(nColSelected)
					{
						case -1:
							// The matrix cell is the value and dColValue[j] its X position. It is
							// only honoured because UseXValues is set after this loop.
							m_Point[i].AddXY(Matrix[i,j], dColValue[j]);	
							break;
						case 0:
							m_Point[i].Add(Matrix[i,j]);
							long lstrColStart0 = Convert.ToInt64(strColStart);
							// Labels are added inside the row loop, so the list ends with iRow ×
							// iCol entries. The same labels repeat for every row: 2 rows of 3 from
							// start 1 give 1, 2, 3, 1, 2, 3.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((lstrColStart0+j).ToString());
							break;
						case 1:
							m_Point[i].Add(Matrix[i,j]);
							long lstrColStart1 = Convert.ToInt64(strColStart);
							// Same letter mapping as the series names: start 24 gives Y, Z, A, B.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(Convert.ToChar((lstrColStart1+j) % 26+65).ToString());
							break;
						case 2:
							m_Point[i].Add(Matrix[i,j]);
							int lstrColStart2 = Convert.ToInt32(strColStart);
							// Same month mapping as the series names, with remainder 0 being
							// January.
							switch((lstrColStart2+j) % 12)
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
						case 3:
							m_Point[i].Add(Matrix[i,j]);
							int lstrColStart3 = Convert.ToInt32(strColStart);
							// Same weekday mapping as the series names, with remainder 0 being
							// Monday.
							switch((lstrColStart3+j)%7)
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
						case 4:
							m_Point[i].Add(Matrix[i,j]);
							long lstrColStart4 = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((lstrColStart4+j).ToString());
							break;
					}
				}
				// For the dimension modes, auto labels are turned off so the axis shows the Labels
				// list built above, and the control is redrawn after every row. Otherwise
				// UseXValues makes the axis place points by the X values from AddXY. For a value
				// outside -1 to 4, no points were added, so this only flags the empty series.
				if((nColSelected == 0) || (nColSelected == 1) || (nColSelected == 2) || (nColSelected == 3) || (nColSelected == 4))
				{
					m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
					this.chartControl.Refresh();
				}
				else
				{
					m_Point[i].UseXValues = true;
				}
			}
			
			// The legend's backplane is hidden and its grid lines set to white with zero width, so
			// series entries appear without a frame.
			chartControl.Legends[0].Backplane.Visible = false;
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

			// A final redraw shows the legend styling and all series together.
			this.chartControl.Refresh();
		}
	}
}
