/*
 * Builds two chart layouts on chartControl from a value matrix: a 2D line chart and a 3D point
 * chart. Each adds one series per matrix row and one point per column. Both builders follow the
 * same path: take the first chart, style a header from m_strChartTitle, set the X axis to a
 * numeric scale for nColSelected -1 or a dimension scale with custom text labels for 0 to 4, name
 * each series by the nRowSelected scheme counted from strRowStart, then add points and refresh.
 * The created series are kept in m_Line or m_Point, and those arrays are replaced on every call.
 * The two button handlers flip the m_bShowValue or m_bShowLegend flag that both builders read,
 * then call ShowChart.
 */
#region Using directives

using System;
using System.Resources;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Chart;

#endregion
namespace DrareDorForecast
{
    public partial class DrareDorForcastChartControl : System.Windows.Forms.UserControl
	{
		#region 2D Line
		/// <summary>
		/// Draws one line series per row of Matrix (iRow rows, iCol columns). nRowSelected picks
		/// how series are named and nColSelected how X is labelled: -1 uses dRowValue for the names
		/// and dColValue for numeric X values, 0 and 4 running numbers, 1 letters, 2 months, 3
		/// weekdays.
		/// </summary>
		private void ChartStandard2DLineShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected,int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			((FillEffect)chartControl.Background.FillEffect).SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, System.Drawing.Color.White, Color.White);

			// Only the first chart in the control is used, and it is stored in the shared m_Chart
			// field, so after either builder runs m_Chart refers to the chart just built.
			m_Chart = chartControl.Charts[0];
			// InitChart clears the control first, so the chart is widened from its new size.
			m_Chart.Width += 150;
			// The header is the chart title, placed like the title of the point charts of this class.
			ChartLabel labelHeader = chartControl.Labels.AddHeader(m_strChartTitle);
			// The header has no backplane and draws navy, shadowed, left-aligned text shifted by
			// OffsetX. ChartStandard3DPointShow sets the same values, so a change meant for both
			// charts must be made in both methods.
			labelHeader.TextProps.Backplane.Visible = false;
			labelHeader.TextProps.Color = Color.Navy;
			labelHeader.TextProps.HasShadow = true;
			labelHeader.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			labelHeader.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			labelHeader.TextProps.ShadowOffsetY = 3;
			labelHeader.TextProps.OffsetX = 260;
			labelHeader.HorizontalMargin = 2;
			labelHeader.VerticalMargin = 2;
			// The Orthogonal projection gives a flat front view, and the depth axis is hidden
			// below, so the chart looks 2D.
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);

			// graph view
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// Only -1 gives a numeric X axis, where points are placed by their X values. Cases 0
			// to 4 give a dimension axis, where points sit at equal steps and show the text labels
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

			// The left, floor and right walls are hidden and also given zero width, so no wall is
			// drawn around the plot.
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Right).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Right).Width = 0;

			//Axis Titles

			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			// The Y title is read from the m_strYaxisName field rather than a parameter, so that
			// field must hold the wanted text before this call. An OffsetX of -50 shifts the title
			// left.
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			m_Chart.Axis(StandardAxis.PrimaryY).TitleText.OffsetX = -50;

			// A new array of iRow series replaces any earlier one. With iRow 0 no series are
			// added, and only the legend styling and the final refresh run.
			m_Line = new LineSeries[iRow];

			for(int i=0;i<iRow;i++)
			{
				// Each series is added to the chart's collection and kept at m_Line[i], so index i
				// lines up with Matrix row i and dRowValue[i].
				m_Line[i] = (LineSeries) m_Chart.Series.Add(SeriesType.Line);
				switch(nRowSelected)
				{
					// With -1, dRowValue must hold at least iRow values. For example, a value of
					// 1.5 with strXName "Rate" gives "Rate 1.50"; the decimal separator follows
					// the current culture.
					case -1:
						// Numeric row labels keep two decimals, as in the point charts of this class.
						m_Line[i].Name = strXName + " " + dRowValue[i].ToString("F2");
						break;
					case 0:
						// strRowStart is parsed again for every row, and a non-numeric string
						// makes Convert throw. Names count up from the parsed value, so a start of
						// 3 names the rows 3, 4, 5 and so on.
						long iStart_0 = Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName +" "+ (iStart_0 + i).ToString("F0");
						break;

					case 1:
						long nStart_1 = Convert.ToInt64(strRowStart);
						// Adding 65 maps the remainders 0 to 25 onto the ASCII letters A to Z, and
						// % 26 wraps after Z. For example, start 25 with i = 2 gives 27 % 26 = 1,
						// which is 'B'. A negative sum gives a negative remainder, and
						// Convert.ToChar then throws.
						m_Line[i].Name = strXName + " " + ( Convert.ToChar(((nStart_1 + i) % 26)+65) ).ToString();
						break;

					case 2:
						int nStart_2 = Convert.ToInt32(strRowStart);
						// Months count from 0 for January and wrap every 12. For example, start 10
						// with i = 3 gives 13 % 12 = 1, which is "Feb.". A negative sum matches no
						// case, so this switch sets no name.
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
						// Weekdays count from 0 for Monday and wrap every 7. For example, start 5
						// with i = 4 gives 9 % 7 = 2, which is "Wed.".
						int nStart_3 = Convert.ToInt32(strRowStart);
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
						// Case 4 names rows exactly as case 0 does, with running numbers counted
						// from strRowStart.
						long nStart_4 = Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName +" "+ (nStart_4 + i).ToString("F0");
						break;
				}

				// The <value> format makes each data label show its point's value. The labels
				// appear only when m_bShowValue turns them on below.
				m_Line[i].DataLabels.Format= "<value>";
				//Line Style
				m_Line[i].LineStyle=LineSeriesStyle.Line;

				//Show DataLables
				if(m_bShowValue)
				{
					// With labels on, the label backplane is hidden so only the number is drawn
					// over the line.
					m_Line[i].DataLabels.Mode=DataLabelsMode.Every;
					m_Line[i].DataLabels.Text.Backplane.Visible = false;

					// A zero-width arrow line hides the leader from label to point.
					m_Line[i].DataLabels.ArrowLine.Width = 0;

				}
				else
				{
					m_Line[i].DataLabels.Mode=DataLabelsMode.None;
				}

				//Hide or Show Legend
				if(m_bShowLegend)
				{
					// Auto lists the series in the legend under the name set above; None leaves it
					// out.
					m_Line[i].Legend.Mode= SeriesLegendMode.Auto;
				}
				else
				{
					m_Line[i].Legend.Mode= SeriesLegendMode.None;
				}

				// Every line gets the same black one-unit border, so only the markers tell the
				// series apart by color.
				m_Line[i].LineBorder.Color = Color.Black;
				m_Line[i].LineBorder.Width = 1;

				//Gap
				m_Line[i].InflateMargins = true;

				//Markers 'o'
				m_Line[i].Markers.Visible=true;
				// Marker colors cycle through ten entries by row index, so rows 0 and 10 are both
				// blue.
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
				// Cylinder markers 1.5 wide and 1.5 high mark each data point on the line.
				m_Line[i].Markers.Style = PointStyle.Cylinder;
				m_Line[i].Markers.Width=1.5F;
				m_Line[i].Markers.Height=1.5F;


				// add points
				for (int j = 0; j < iCol ; ++ j)
				{
					switch(nColSelected)
					{
						// In numeric mode each column becomes an X/Y pair added through the
						// XYScatterSeries interface, with Matrix[i,j] passed first and
						// dColValue[j] second. dColValue must therefore hold at least iCol values.
						case -1:
							((XYScatterSeries)m_Line[i]).AddXY(Matrix[i,j],dColValue[j]);
							break;

						case 0:
							// In the dimension modes the value is added by position, and a
							// matching text label is appended to the shared X axis label list for
							// that column.
							m_Line[i].Add( Matrix[i,j] );
							long iStart_0 = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iStart_0 + j).ToString());
							break;

						case 1:
							m_Line[i].Add( Matrix[i,j] );
							long iStart_1 = Convert.ToInt64(strColStart);
							// Column letters use the same A to Z wrap as the row names, counted
							// from strColStart instead of strRowStart.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( ( Convert.ToChar(((iStart_1 + j) % 26)+65) ).ToString() );
							break;

						case 2:
							m_Line[i].Add( Matrix[i,j] );
							int nStart_2 = Convert.ToInt32(strColStart);
							// Column months come from strColStart plus j, with January at 0. For
							// example, a start of 0 labels columns Jan., Feb., Mar. and wraps back
							// to Jan. at the thirteenth column.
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
							// Column weekdays come from strColStart plus j, with Monday at 0, and
							// wrap back to Mon. after Sun.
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
							// Case 4 labels columns with running numbers, the same way as case 0.
							m_Line[i].Add( Matrix[i,j] );
							long iStart_4 = Convert.ToInt64(strColStart);
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iStart_4 + j).ToString());
							break;

					}
				}//for j

				// DepthPercent 60 sets how much of the chart depth each line series takes.
				m_Line[i].DepthPercent = 60;

				//Show Axis Values
				if( nColSelected==0 || nColSelected==1 || nColSelected==2 || nColSelected==3 || nColSelected==4)
				{
					// Turning AutoLabels off makes the dimension axis show the text labels added
					// above instead of generated ones. The refresh here runs once per row. For -1,
					// the else branch instead tells each series to place points by their stored X
					// values.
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
			// The legend's horizontal, vertical and outline grid lines are all colored white and
			// set to zero width, so the legend shows no cell borders.
			chartControl.Legends[0].Data.HorizontalLinesProps.Color =Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width=0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color =Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width=0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color=Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width=0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color=Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width=0;

			// A final refresh draws the finished chart after all series and legend settings are in
			// place.
			chartControl.Refresh();
		}
		#endregion

		#region 3D Point
		/// <summary>
		/// Builds the same one-series-per-row chart as ChartStandard2DLineShow, with parameters of
		/// the same meaning, but uses sphere point series on an elevated orthogonal view. It
		/// differs in chart size, depth, gridlines, point size and color order.
		/// </summary>
		private void ChartStandard3DPointShow(long iRow,long iCol,double[] dRowValue,double[] dColValue,double[,] Matrix
										, int nRowSelected,int nColSelected,string strRowStart,string strColStart
										, string strXName, string strLegend)
		{
			((Xceed.Chart.Standard.FillEffect)chartControl.Background.FillEffect).
				SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal,
							Xceed.Chart.GLCore.GradientVariant.Variant2, Color.White, Color.White);
			// Get chart instance
			m_Chart = chartControl.Charts[0];
			// Width and height grow by 35 and 15 from their current values, while the depth is set
			// to 30 outright rather than added to.
			m_Chart.Width += 35f;
			m_Chart.Height += 15f;
			m_Chart.Depth = 30f;

			Xceed.Chart.Standard.ChartLabel ChartLabel1;
			// The header gets the same navy, shadowed, left-aligned styling and offset as the line
			// chart's header.
			ChartLabel1 = chartControl.Labels.AddHeader(m_strChartTitle);
			ChartLabel1.TextProps.Backplane.Visible = false;
			ChartLabel1.TextProps.Color = Color.Navy;
			ChartLabel1.TextProps.HasShadow = true;
			ChartLabel1.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			ChartLabel1.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			ChartLabel1.TextProps.ShadowOffsetY = 3;
			ChartLabel1.TextProps.OffsetX = 260;
			ChartLabel1.HorizontalMargin = 2;
			ChartLabel1.VerticalMargin = 2;

			// OrthogonalElevated gives a raised view instead of the flat front view used by the
			// line chart, so the sphere points show depth.
			m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.OrthogonalElevated );

			// hide the depth axis
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.Depth )).Visible = false;

			// The scale mode follows the same rule as the line chart: numeric only for -1, and
			// dimension for 0 to 4.
			switch(nColSelected)
			{
				case -1:  //none
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).ScaleMode = AxisScaleMode.Numeric;
					break;
				}
				case 0:  //numbers 1, 2, 3...
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).ScaleMode = AxisScaleMode.Dimension;
					break;
				}
				case 1:  //A, B, C....
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).ScaleMode = AxisScaleMode.Dimension;
					break;
				}
				case 2:  //Month
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).ScaleMode = AxisScaleMode.Dimension;
					break;
				}
				case 3:  //Week
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).ScaleMode = AxisScaleMode.Dimension;
					break;
				}
				case 4:  //Date
				{
					((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).ScaleMode = AxisScaleMode.Dimension;
					break;
				}
			}
			// show gridline at the back wall
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).SetMajorShowAtWall( ChartWallType.Back, true );
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).MajorGridLine.Pattern = LinePattern.DashDotDot;
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryY ) ).MajorGridLine.Pattern = LinePattern.DashDotDot;

			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryY ) ).Title = m_strYaxisName;
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ) ).Title = strLegend;
			
			// m_Point is replaced by a fresh array of iRow series on each call. Here i is a long,
			// so it is cast to int wherever it is added to an int start value below.
			m_Point = new PointSeries[iRow];
			for(long i = 0; i < iRow; i++)
			{
				// Add one point series
				m_Point[i] = (Xceed.Chart.Core.PointSeries)m_Chart.Series.Add( Xceed.Chart.Core.SeriesType.Point );

				// Series names follow the same five schemes as the line chart, with the same
				// parsing of strRowStart and the same wrap rules.
				switch(nRowSelected)
				{
					case -1:
					{
						// 'None'
						((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + dRowValue[i].ToString("F2");
						break;
					}
					case 0:
					{
						// numbers 1,2,3..
						long iTemp = Convert.ToInt64(strRowStart);
						((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + (iTemp + i).ToString("F0");
						break;
					}
					case 1:
					{
						// Character 'A','B','C'... ASCII table
						long iTemp = Convert.ToInt64(strRowStart);
						((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + Convert.ToChar((iTemp + i) % 26 + 65).ToString();
						break;
					}
					case 2:
					{
						// Month
						int iTemp = Convert.ToInt32(strRowStart);
						// For example, start 11 with i = 1 gives 12 % 12 = 0, so the name ends in
						// "Jan.".
						int iMon = (iTemp + (int)i) % 12;
						switch(iMon)
						{	// Jan 0, Feb 1..
							case 0:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Jan.";
								break;
							}
							case 1:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Feb.";
								break;
							}
							case 2:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Mar.";
								break;
							}
							case 3:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Apr.";
								break;
							}
							case 4:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "May.";
								break;
							}
							case 5:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Jun.";
								break;
							}
							case 6:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Jul.";
								break;
							}
							case 7:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Aug.";
								break;
							}
							case 8:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Sep.";
								break;
							}
							case 9:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Oct.";
								break;
							}
							case 10:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Nov.";
								break;
							}
							case 11:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Dec.";
								break;
							}
						}
						break;
					}
					case 3:
					{
						// Week
						int iTemp = Convert.ToInt32(strRowStart);
						// For example, start 6 with i = 1 gives 7 % 7 = 0, so "Mon." follows
						// "Sun.".
						int iWeek = (iTemp + (int)i ) % 7;
						switch(iWeek)
						{
							case 0:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Mon.";
								break;
							}
							case 1:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Tue.";
								break;
							}
							case 2:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Wed.";
								break;
							}
							case 3:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Thu.";
								break;
							}
							case 4:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Fri.";
								break;
							}
							case 5:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Sat.";
								break;
							}
							case 6:
							{
								((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + "Sun.";
								break;
							}
						}
						break;
					}
					case 4:
					{
						// Date (Day)
						long iTemp = Convert.ToInt64(strRowStart);
						((Xceed.Chart.Core.Series)m_Point[i]).Name = strXName + " "  + (iTemp + i).ToString("F0");
						break;
					}
				}

				((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Format = "<value>";
				// Sphere style draws every data point of the series as a round 3D marker.
				m_Point[i].PointStyle = PointStyle.Sphere;
				// Value labels and the legend follow the show flags at the moment of the call.
				if(m_bShowValue == true)
				{
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Mode = DataLabelsMode.Every;
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Text.Backplane.Visible = false;
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.ArrowLine.Width = 0;
				}
				else
				{
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Mode = DataLabelsMode.None;
				}

				// Auto lists the series in the legend under its name; None leaves it out, as in
				// the line chart.
				if(m_bShowLegend == true)
				{
					((Xceed.Chart.Core.Series)m_Point[i]).Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
					((Xceed.Chart.Core.Series)m_Point[i]).Legend.Mode = SeriesLegendMode.None;
				}
				((Xceed.Chart.Core.Series)m_Point[i]).InflateMargins = true;

				// Point colors cycle through ten entries by row index, starting with slate gray.
				// The order differs from the line chart's marker colors: row 0 is slate gray here
				// and blue there, and row 7 is the reverse.
				switch(i%10)
				{
					case 0:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
						m_Point[i].PointBorder.Color = Color.SlateGray;
						break;
					}
					case 1:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
						m_Point[i].PointBorder.Color = Color.DarkOrchid;
						break;
					}
					case 2:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
						m_Point[i].PointBorder.Color = Color.Red;
						break;
					}
					case 3:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
						m_Point[i].PointBorder.Color = Color.SkyBlue;
						break;
					}
					case 4:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
						m_Point[i].PointBorder.Color = Color.Green;
						break;
					}
					case 5:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
						m_Point[i].PointBorder.Color = Color.Black;
						break;
					}
					case 6:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
						m_Point[i].PointBorder.Color = Color.Tomato;
						break;
					}
					case 7:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
						m_Point[i].PointBorder.Color = Color.Blue;
						break;
					}
					case 8:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
						m_Point[i].PointBorder.Color = Color.YellowGreen;
						break;
					}
					case 9:
					{
						m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
						m_Point[i].PointBorder.Color = Color.DarkRed;
						break;
					}
				}
				// Size 3 applies to every point of the series.
				m_Point[i].Size = 3;

				// The point loop mirrors the line chart's: a numeric X/Y pair for -1, or a
				// positional value plus an appended axis label for 0 to 4.
				for (int j = 0 ; j < iCol ; j ++ )
				{
					switch(nColSelected)
					{
						// Matrix[i,j] is passed first and dColValue[j] second, the same order the
						// line chart uses.
						case -1:  //none
						{
							((Xceed.Chart.Core.XYScatterSeries)m_Point[i]).AddXY(Matrix[i,j],dColValue[j]);
							break;
						}
						case 0:  //numbers 1,2,3...
						{
							((Xceed.Chart.Core.Series)m_Point[i]).Add(Matrix[i,j]);
							long iTemp = Convert.ToInt64(strColStart);
							((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add((iTemp + j).ToString());
							break;
						}
						case 1:  //Character 'A','B','C'... ASCII table
						{
							((Xceed.Chart.Core.Series)m_Point[i]).Add(Matrix[i,j]);
							long iTemp = Convert.ToInt64(strColStart);
							((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add(Convert.ToChar((iTemp + j) % 26 + 65).ToString());
							break;
						}
						case 2:  //Month
						{
							((Xceed.Chart.Core.Series)m_Point[i]).Add(Matrix[i,j]);
							int iTemp = Convert.ToInt32(strColStart);
							// For example, a strColStart of 0 labels columns Jan., Feb., Mar. and
							// wraps back to Jan. at the thirteenth column.
							switch((iTemp + j) % 12)
							{
								case 0:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Jan.");
									break;
								}
								case 1:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Feb.");
									break;
								}
								case 2:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Mar.");
									break;
								}
								case 3:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Apr.");
									break;
								}
								case 4:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("May.");
									break;
								}
								case 5:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Jun.");
									break;
								}
								case 6:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Jul.");
									break;
								}
								case 7:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Aug.");
									break;
								}
								case 8:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Sep.");
									break;
								}
								case 9:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Oct.");
									break;
								}
								case 10:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Nov.");
									break;
								}
								case 11:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Dec.");
									break;
								}
							}
							break;
						}
						case 3:  //Week
						{
							((Xceed.Chart.Core.Series)m_Point[i]).Add(Matrix[i,j]);
							int iTemp = Convert.ToInt32(strColStart);
							// Week labels wrap back to Mon. after Sun., once every seven columns.
							switch((iTemp + j) % 7)
							{
								case 0:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Mon.");
									break;
								}
								case 1:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Tue.");
									break;
								}
								case 2:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Wed.");
									break;
								}
								case 3:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Thu.");
									break;
								}
								case 4:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Fri.");
									break;
								}
								case 5:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Sat.");
									break;
								}
								case 6:
								{
									((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add("Sun.");
									break;
								}
							}
							break;
						}
						case 4:  //Date (Day)
						{
							((Xceed.Chart.Core.Series)m_Point[i]).Add(Matrix[i,j]);
							long iTemp = Convert.ToInt64(strColStart);
							((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX )).Labels.Add((iTemp + j).ToString());
							break;
						}
					}
				}
				// As in the line chart, the dimension modes switch automatic labels off so the
				// appended labels show, and -1 makes each series use its X values.
				if(nColSelected == 0 || nColSelected == 1 || nColSelected == 2 || nColSelected == 3 || nColSelected == 4)
				{
					((Xceed.Chart.Core.AxisScale)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.PrimaryX ).DimensionScale).AutoLabels = false;
					chartControl.Refresh();
				}
				else
				{
					((Xceed.Chart.Core.XYScatterSeries)m_Point[i]).UseXValues = true;
				}
			}
			// Get a reference to the legend
			Xceed.Chart.Core.Legend legend = chartControl.Legends[0];
			// Define the legend's attributes
			legend.Backplane.Visible = false;
			// The legend grid lines are whitened and zeroed exactly as in the line chart, so both
			// charts show the same borderless legend.
			legend.Data.HorizontalLinesProps.Color = Color.White;
			legend.Data.HorizontalLinesProps.Width = 0;
			legend.Data.VerticalLinesProps.Color = Color.White;
			legend.Data.VerticalLinesProps.Width = 0 ;
			legend.Data.OutlineHorizontalLinesProps.Color = Color.White ;
			legend.Data.OutlineHorizontalLinesProps.Width = 0;
			legend.Data.OutlineVerticalLinesProps.Color = Color.White;
			legend.Data.OutlineVerticalLinesProps.Width = 0 ;

			// Redraw the chart
			chartControl.Refresh();
		}
		#endregion

		#region ButtonEvent
		/// <summary>
		/// Flips whether data labels are shown, moves focus to the chart, and calls ShowChart. The
		/// builders read m_bShowValue only while creating series, so the flip must come before the
		/// call.
		/// </summary>
		private void button_Label_Click(object sender, System.EventArgs e)
		{
			m_bShowValue = !m_bShowValue;
			chartControl.Focus();
			this.ShowChart();
		}

		/// <summary>
		/// Flips whether series are listed in the legend, moves focus to the chart, and calls
		/// ShowChart. m_bShowLegend is read only while series are created, so the order is the same
		/// as in the label handler.
		/// </summary>
		private void button_Legend_Click(object sender, System.EventArgs e)
		{
			m_bShowLegend = !m_bShowLegend;
			chartControl.Focus();
			this.ShowChart();
		}
		#endregion
    }
}
