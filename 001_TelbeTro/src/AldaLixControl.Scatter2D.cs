/*
 * Draws a grid of values as a flat scatter chart on the control's chart, where each row of Matrix
 * becomes one point series and each column becomes one point in it. nRowSelected picks how series
 * are named: split from m_strRowName, or counted numbers, letters, months or weekdays from
 * strRowStart. nColSelected picks the X axis: either numeric, pairing values with dColValue, or a
 * category axis with labels counted from strColStart. The method reads the shared fields
 * m_strChartTitle, m_strYaxisName, m_strRowName, m_bShowValue and m_bShowLegend, and keeps its
 * chart and series in m_Chart and m_Point.
 */
using System;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using System.Drawing;
using System.Collections;

namespace TelbeTro
{
	public partial class AldaLixControl : UserControl
	{
		/// <summary>
		/// iRow and iCol set how many series and points are read, so Matrix must be at least iRow
		/// by iCol and, in numeric column mode, dColValue must be at least iCol long. Start strings
		/// are parsed with Convert, so a non-numeric start in a mode that reads it throws
		/// FormatException.
		/// </summary>
		private void ChartStandard2DScatterShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			// Both gradient colors are white, so the background is plain white.
			chartControl.Background.FillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, Color.White, Color.White);

			m_Chart = chartControl.Charts[0];
			// This adds to the current width, so each call widens the chart by another 100.
			m_Chart.Width = m_Chart.Width + 100;

			ChartLabel oHTitle = chartControl.Labels.AddHeader(m_strChartTitle);
			oHTitle.TextProps.Backplane.Visible = false;
			oHTitle.TextProps.Color = Color.Navy;
			oHTitle.TextProps.HasShadow = true;
			oHTitle.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			oHTitle.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			oHTitle.TextProps.ShadowOffsetY = 3;
			oHTitle.TextProps.OffsetX = 332;
			oHTitle.HorizontalMargin = 2;
			oHTitle.VerticalMargin = 2;

			// An orthogonal projection with the depth axis hidden makes the 3D chart read as a
			// flat 2D plot.
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;

			// -1 gives a numeric X axis for real X values, and 0 to 4 give a category axis whose
			// labels are added in the column loop. Any other value leaves the scale mode as it
			// was.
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
			
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			// Hiding the walls and zeroing their width removes the frame around the plot area.
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			
			string[] chartTitle;
			
			string[] strH = new string[1];

			strH[0] = "::";
			
			// Names are separated by "::" and empty entries are kept, so with nRowSelected -1
			// there must be at least iRow names or chartTitle[i] is out of range.
			chartTitle = m_strRowName.Split(strH, StringSplitOptions.None);
			
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			
			// There is one series per row. The new array replaces any previous m_Point, while each
			// series is added to m_Chart.Series.
			m_Point = new PointSeries[iRow];

			for (int i = 0; i < iRow; i++)
			{
				m_Point[i] = (PointSeries) m_Chart.Series.Add(SeriesType.Point);

				switch(nRowSelected) 
				{
					case -1:
						m_Point[i].Name = chartTitle[i];
						break;
					case 0:
						// Modes 0 and 4 count up from the start number, so start 7 gives names
						// ending 7, 8, 9 for the first three rows.
						long lStartI = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + String.Format("{0:F0}", (lStartI + i));
						break;
					case 1:
						long lStartJ = Convert.ToInt64(strRowStart);
						// Letters cycle A to Z. Start 2 and i 3 give (5 % 26) + 65 = 70, which is
						// 'F'. A negative start gives a remainder below zero and a character
						// before 'A'.
						m_Point[i].Name = strXName + " " + Convert.ToChar(((lStartJ + i) % 26) + 65).ToString();
						break;
					case 2:
					{
						int nA = Convert.ToInt32(strRowStart);
						// Months wrap every 12, starting from 0 for Jan. Start 10 and i 3 give 13
						// % 12 = 1, so Feb. A negative sum gives a negative remainder, no case
						// matches, and this switch sets no name.
						switch((nA + i) % 12) 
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
					}
					case 3:
					{
						int nA = Convert.ToInt32(strRowStart);
						// Weekdays wrap every 7, starting from 0 for Mon. Start 5 and i 4 give 9 %
						// 7 = 2, so Wed.
						switch((nA + i) % 7) 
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
					}
					case 4:
						long lStart = Convert.ToInt64(strRowStart);
						m_Point[i].Name = strXName + " " + String.Format("{0:F0}", (lStart + i));
						break;
				}
					
				m_Point[i].DataLabels.Format = "<value>";
				m_Point[i].PointStyle = PointStyle.Sphere;

				if(m_bShowValue)
				{
					// Value labels appear on every point, with no backplane and no arrow line.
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

				// Color and shape repeat every 10 series, so series 10 looks like series 0. This
				// switch also replaces the Sphere style set above.
				switch(i%10) 
				{
					case 0:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
						m_Point[i].PointBorder.Color = Color.Blue;
						m_Point[i].PointStyle = PointStyle.Cylinder;
						break;
					case 1:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
						m_Point[i].PointBorder.Color = Color.DarkOrchid;
						m_Point[i].PointStyle = PointStyle.Sphere;
						break;
					case 2:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
						m_Point[i].PointBorder.Color = Color.Red;
						m_Point[i].PointStyle = PointStyle.Pyramid;
						break;
					case 3:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
						m_Point[i].PointBorder.Color = Color.SkyBlue;
						m_Point[i].PointStyle = PointStyle.InvertedCone;
						break;
					case 4:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
						m_Point[i].PointBorder.Color = Color.Green;
						m_Point[i].PointStyle = PointStyle.Cone;
						break;
					case 5:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
						m_Point[i].PointBorder.Color = Color.Black;
						m_Point[i].PointStyle = PointStyle.Bar;
						break;
					case 6:
						m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
						m_Point[i].PointBorder.Color = Color.Tomato;
						m_Point[i].PointStyle = PointStyle.InverseCylinderCenter;
						break;
					case 7:
						m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
						m_Point[i].PointBorder.Color = Color.SlateGray;
						m_Point[i].PointStyle = PointStyle.InvertedPyramid;
						break;
					case 8:
						m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
						m_Point[i].PointBorder.Color = Color.YellowGreen;
						m_Point[i].PointStyle = PointStyle.Tetrahedron;
						break;
					case 9:
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
						m_Point[i].PointBorder.Color = Color.DarkRed;
						m_Point[i].PointStyle = PointStyle.HexagonalPrism;
						break;
				}

				m_Point[i].Size = 3;
				
				// Column labels are appended inside the row loop, so every series adds its own
				// iCol labels to the one shared X axis label list.
				for(int j = 0; j < iCol; j++) 
				{
					switch(nColSelected) 
					{
						case -1:
							((XYScatterSeries)m_Point[i]).AddXY(Matrix[i,j], dColValue[j]);
							break;
						case 0:
							m_Point[i].Add(Matrix[i,j]);
							long L = Convert.ToInt64(strColStart);
							((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add((L + j).ToString());
							break;
						case 1:
							m_Point[i].Add(Matrix[i,j]);
							long M = Convert.ToInt64(strColStart);
							((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add(Convert.ToChar(((M + j) % 26) + 65).ToString());
							break;
						case 2:
						{
							m_Point[i].Add(Matrix[i,j]);
							int nA = Convert.ToInt32(strColStart);
							// Column months wrap the same way as the names. Start 11 and j 2 give
							// 13 % 12 = 1, so Feb.
							switch((nA + j) % 12) 
							{
								case 0:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Jan.");
									break;
								case 1:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Feb.");
									break;
								case 2:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Mar.");
									break;
								case 3:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Apr.");
									break;
								case 4:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("May.");
									break;
								case 5:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Jun.");
									break;
								case 6:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Jul.");
									break;
								case 7:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Aug.");
									break;
								case 8:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Sep.");
									break;
								case 9:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Oct.");
									break;
								case 10:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Nov.");
									break;
								case 11:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Dec.");
									break;
							}
							break;
						}
						case 3:
						{
							m_Point[i].Add(Matrix[i,j]);
							int nA = Convert.ToInt32(strColStart);
							// Column weekday labels wrap every 7 from Mon., as the series names
							// do.
							switch((nA + j) % 7) 
							{
								case 0:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Mon.");
									break;
								case 1:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Tue.");
									break;
								case 2:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Wed.");
									break;
								case 3:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Thu.");
									break;
								case 4:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Fri.");
									break;
								case 5:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Sat.");
									break;
								case 6:
									((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add("Sun.");
									break;
							}
							break;
						}
						case 4:
							m_Point[i].Add(Matrix[i,j]);
							long N = Convert.ToInt64(strColStart);
							((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add((N + j).ToString());
							break;
					}
				}
			
				// Category modes turn off automatic labels so the text added above is shown, and
				// refresh once per series. Numeric mode instead tells each series to place points
				// by their own X values.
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
			
			// The legend sits at the left with no backplane, and its grid lines are white with
			// zero width, so it blends into the white background.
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
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			
			// A final refresh draws the chart after the legend changes.
			chartControl.Refresh();
		}
	}
}
