/*
 * Draws a 2D line chart on the Xceed chart control from a matrix, with one line series per row and
 * one point per column. nRowSelected decides how each series is named: from the "::"-separated
 * list, a counter, a letter, a month or a weekday. nColSelected decides between a numeric X axis,
 * where points carry X values, and a category axis labelled in the same five ways. The method
 * reads the title, Y-axis name, value-label flag and legend flag from fields. It stores the chart
 * and the new series array in m_Chart and m_Line, then styles the legend and refreshes the
 * control.
 */
namespace DrareDorVisualizeChartModule
{
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Windows.Forms;
	using Xceed.Chart.Core;
	using Xceed.Chart.Utilities;
	using Xceed.Chart.Standard;
	using Xceed.Chart.GLCore;

	/// <summary>
	/// Summary description for DrareDorVisualizeChartControl.
	/// </summary>
	public partial class DrareDorVisualizeChartControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Matrix must have at least iRow rows and iCol columns. strRowStart and strColStart are
		/// parsed only when their selector is 0 to 4, and a non-numeric string makes Convert throw
		/// FormatException.
		/// </summary>
		private void ChartStandard2DLineShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected,int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, System.Drawing.Color.White, Color.White);

			// Only the first chart of the control is set up. Its width is widened by 150 relative
			// to whatever width it currently has.
			m_Chart = chartControl.Charts[0];
			m_Chart.Width += 150;
			// The header text comes from the m_strChartTitle field and is shifted 260 to the
			// right, left-aligned, with no backplane.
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
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);

			// graph view
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// -1 gives a numeric X axis, so points are placed by the X values supplied through
			// AddXY in the point loop. 0 to 4 all use a dimension (category) axis whose labels are
			// added in the point loop. Any other value leaves the scale mode as it was.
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

			// The left, floor and right walls are hidden and given zero width, so only the plot
			// area and axes are drawn.
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Right).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Right).Width = 0;

			//Axis Titles

			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			// The Y-axis title comes from a field rather than a parameter, and the next line moves
			// it 50 to the left.
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			m_Chart.Axis(StandardAxis.PrimaryY).TitleText.OffsetX = -50;


			string[] strRowName;
			// The split result's length comes from strXName, not iRow. Empty entries are kept, so
			// "A::::B" gives three names.
			strRowName = strXName.Split( new string [] {"::"}, StringSplitOptions.None );

			// The array is replaced on each call. Entry i is filled by Series.Add inside the loop,
			// so series i always holds row i of Matrix.
			m_Line = new LineSeries[iRow];

			for(int i=0;i<iRow;i++)
			{
				m_Line[i] = (LineSeries) m_Chart.Series.Add(SeriesType.Line);
				// If nRowSelected is outside -1 to 4, no name is set for the series here.
				switch(nRowSelected)
				{
					case -1:
						// Names are matched to rows by position, so with -1 strXName needs at least
						// iRow non-empty "::"-separated entries.
						m_Line[i].Name = strRowName[i];

						break;
					case 0:
						// Counter names join strXName with start + i. For example, strXName
						// "Year", start "2019" and i = 1 give "Year 2020". "F0" prints the number
						// with no decimals.
						long iStart_0 = Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName +" "+ (iStart_0 + i).ToString("F0");
						break;

					case 1:
						long nStart_1 = Convert.ToInt64(strRowStart);
						// (start + i) % 26 + 65 is a character code from 'A' to 'Z' that wraps
						// after 'Z'. Start 2 with i = 1 gives 68, "D"; start 25 with i = 1 gives
						// 26 % 26 = 0, "A". A negative start gives a negative code, which
						// Convert.ToChar rejects with OverflowException.
						m_Line[i].Name = strXName + " " + ( Convert.ToChar(((nStart_1 + i) % 26)+65) ).ToString();
						break;

					case 2:
						int nStart_2 = Convert.ToInt32(strRowStart);
						// Month names wrap every 12 rows, starting from Jan. at index 0. Start 10
						// with i = 3 gives 13 % 12 = 1, so the name ends in " Feb.". A negative
						// sum leaves a negative remainder that matches no case, so the name is not
						// set.
						switch( (nStart_2 + i) % 12 )
						{
							case 0:
								m_Line[i].Name=strXName + " Jan.";
								break;
							case 1:
								m_Line[i].Name=strXName + " Feb.";
								break;
							case 2:
								m_Line[i].Name=strXName + " Mar.";
								break;
							case 3:
								m_Line[i].Name=strXName + " Apr.";
								break;
							case 4:
								m_Line[i].Name=strXName + " May.";
								break;
							case 5:
								m_Line[i].Name=strXName + " Jun.";
								break;
							case 6:
								m_Line[i].Name=strXName + " Jul.";
								break;
							case 7:
								m_Line[i].Name = strXName + " Aug.";
								break;
							case 8:
								m_Line[i].Name=strXName + " Sep.";
								break;
							case 9:
								m_Line[i].Name=strXName + " Oct.";
								break;
							case 10:
								m_Line[i].Name=strXName + " Nov.";
								break;
							case 11:
								m_Line[i].Name=strXName + " Dec.";
								break;
						}

						break;
					case 3:
						int nStart_3 = Convert.ToInt32(strRowStart);
						// Weekday names wrap every 7 rows, with Mon. at index 0. Start 5 with i =
						// 3 gives 8 % 7 = 1, so the name ends in " Tue.".
						switch( (nStart_3 + i) % 7 )
						{
							case 0:
								m_Line[i].Name=strXName + " Mon.";
								break;
							case 1:
								m_Line[i].Name=strXName + " Tue.";
								break;
							case 2:
								m_Line[i].Name=strXName + " Wed.";
								break;
							case 3:
								m_Line[i].Name=strXName + " Thu.";
								break;
							case 4:
								m_Line[i].Name=strXName + " Fri.";
								break;
							case 5:
								m_Line[i].Name=strXName + " Sat.";
								break;
							case 6:
								m_Line[i].Name=strXName + " Sun.";
								break;
						}

						break;

					case 4:
						long nStart_4 = Convert.ToInt64(strRowStart);
						// Builds the same counter name as case 0.
						m_Line[i].Name = strXName +" "+ (nStart_4 + i).ToString("F0");
						break;
				}

				// "<value>" makes each data label show the point's value. The labels are only
				// drawn when m_bShowValue switches the mode to Every.
				m_Line[i].DataLabels.Format= "<value>";
				//Line Style
				m_Line[i].LineStyle=LineSeriesStyle.Line;

				//Show DataLables
				if(m_bShowValue)
				{
					// When m_bShowValue is set, every point gets a value label with its backplane
					// hidden.
					m_Line[i].DataLabels.Mode=DataLabelsMode.Every;
					m_Line[i].DataLabels.Text.Backplane.Visible = false;

					//지시선을 투명하게 하기
					m_Line[i].DataLabels.ArrowLine.Width = 0;

				}
				else
				{
					m_Line[i].DataLabels.Mode=DataLabelsMode.None;
				}

				//Hide or Show Legend
				if(m_bShowLegend)
				{
					// When m_bShowLegend is set, each series gets its own legend entry; otherwise
					// it has none.
					m_Line[i].Legend.Mode= SeriesLegendMode.Auto;
				}
				else
				{
					m_Line[i].Legend.Mode= SeriesLegendMode.None;
				}

				m_Line[i].LineBorder.Color = Color.Black;
				m_Line[i].LineBorder.Width = 1;

				//Gap
				m_Line[i].InflateMargins = true;

				//Markers 'o'
				m_Line[i].Markers.Visible=true;
				// Marker colours cycle through ten colours by row index, so row 12 gets 12 % 10 =
				// 2, Red, the same as row 2.
				switch(i%10)
				{
					case 0:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.Blue;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.Blue;
						break;
					case 1:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.DarkOrchid;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.DarkOrchid;
						break;
					case 2:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.Red;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.Red;
						break;
					case 3:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.SkyBlue;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.SkyBlue;
						break;
					case 4:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.Green;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.Green;
						break;
					case 5:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.Black;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.Black;
						break;
					case 6:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.Tomato;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.Tomato;
						break;
					case 7:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.SlateGray;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.SlateGray;
						break;
					case 8:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.YellowGreen;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.YellowGreen;
						break;
					case 9:
						m_Line[i].Markers.Border.Color=System.Drawing.Color.DarkRed;
						m_Line[i].Markers.FillEffect.Color=System.Drawing.Color.DarkRed;
						break;
				}
				// Markers are shown as small cylinders of size 1.5 by 1.5.
				m_Line[i].Markers.Style = PointStyle.Cylinder;
				m_Line[i].Markers.Width=1.5F;
				m_Line[i].Markers.Height=1.5F;


				// add points
				for (int j = 0; j < iCol ; ++ j)
				{
					// Under -1 each point goes through AddXY, with the matrix value as the first
					// argument and dColValue[j] as the second, so dColValue needs iCol entries.
					// Under 0 to 4 the matrix value becomes the next category point, and a
					// matching X-axis label is added. Any other value adds no points.
					switch(nColSelected)
					{
						case -1:
							((XYScatterSeries)m_Line[i]).AddXY(Matrix[i,j],dColValue[j]);
							break;

						case 0:
							m_Line[i].Add( Matrix[i,j] );
							long iStart_0 = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iStart_0 + j).ToString());
							break;

						case 1:
							m_Line[i].Add( Matrix[i,j] );
							long iStart_1 = Convert.ToInt64(strColStart);
							// Uses the same letter formula as the series names, applied to
							// strColStart + j. For example, start 0 with j = 27 gives 27 % 26 = 1,
							// "B".
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( ( Convert.ToChar(((iStart_1 + j) % 26)+65) ).ToString() );
							break;

						case 2:
							m_Line[i].Add( Matrix[i,j] );
							int nStart_2 = Convert.ToInt32(strColStart);
							// Month labels wrap every 12 columns, from Jan. at index 0. Start 11
							// with j = 2 gives 13 % 12 = 1, "Feb.".
							switch( (nStart_2 + j) % 12 )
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
							m_Line[i].Add( Matrix[i,j] );
							int nStart_3 = Convert.ToInt32(strColStart);
							// Weekday labels wrap every 7 columns, from Mon. at index 0. Start 6
							// with j = 1 gives 7 % 7 = 0, "Mon.".
							switch( (nStart_3 + j) % 7 )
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
							m_Line[i].Add( Matrix[i,j] );
							long iStart_4 = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iStart_4 + j).ToString());
							break;

					}
				}//for j

				// Each series' depth is set to 60 percent.
				m_Line[i].DepthPercent = 60;

				//Show Axis Values
				if( nColSelected==0 || nColSelected==1 || nColSelected==2 || nColSelected==3 || nColSelected==4)
				{
					// For category columns, automatic labels are turned off, so the axis shows the
					// labels added in the point loop; the control is refreshed once per row. For
					// -1, the branch below turns on UseXValues so the series positions its points
					// by the X values passed to AddXY.
					m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
					chartControl.Refresh();
				}
				else
				{
					((XYScatterSeries)m_Line[i]).UseXValues=true;
				}
			}//for i

			//Remove Bealy brush on the gap
			chartControl.Legends[0].Backplane.Visible = false;
			// The legend's grid and outline lines are drawn white at zero width, so no cell
			// borders show between entries. Its backplane is hidden on the line above.
			chartControl.Legends[0].Data.HorizontalLinesProps.Color =Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width=0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color =Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width=0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color=Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width=0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color=Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width=0;

			// This final refresh draws the finished chart. It is the only refresh in the numeric-X
			// case, which gets none inside the loop.
			chartControl.Refresh();
		}
	}
}
