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
		#region 3D Point
		/// <summary>
		/// Builds one sphere point series per row (iRow series) with one point per column (iCol
		/// points), reading Matrix[row, column]. dRowValue needs iRow entries when nRowSelected is
		/// -1, and dColValue needs iCol entries when nColSelected is -1. strRowStart and
		/// strColStart must parse as integers whenever their selection is 0 to 4, or Convert throws
		/// a FormatException.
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
			// These add to the current size rather than setting it, so each call enlarges the
			// chart by a further 35 by 15.
			m_Chart.Width += 35f;
			m_Chart.Height += 15f;
			m_Chart.Depth = 30f;

			Xceed.Chart.Standard.ChartLabel ChartLabel1;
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

			m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.Isometric );

			// hide the depth axis
			((Xceed.Chart.Core.Axis)m_Chart.Axis( Xceed.Chart.Core.StandardAxis.Depth )).Visible = false;

			// Only -1 keeps a numeric X scale, where the X positions come from dColValue.
			// Selections 0 to 4 use a dimension scale labelled from strColStart. Any other value
			// leaves the scale mode as it was.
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
			
			// The previous series array is replaced, and every row gets a new series added to the
			// chart.
			m_Point = new PointSeries[iRow];
			for(long i = 0; i < iRow; i++)
			{
				// Add one point series
				m_Point[i] = (Xceed.Chart.Core.PointSeries)m_Chart.Series.Add( Xceed.Chart.Core.SeriesType.Point );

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
						// Index 0 is January. For example, start 10 with i = 3 gives 13 % 12 = 1,
						// which is "Feb.". A negative sum matches no case and leaves the series
						// name unset.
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
						// Index 0 is Monday. For example, start 5 with i = 4 gives 9 % 7 = 2,
						// which is "Wed.". A negative sum matches no case and leaves the name
						// unset.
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
				m_Point[i].PointStyle = PointStyle.Sphere;
				// Value labels and the legend follow the checkbox states at the moment of the
				// call.
				if(checkBox_ShowValue.Checked == true)
				{
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Mode = DataLabelsMode.EveryPoint;
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Text.Backplane.Visible = false;
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.ArrowLine.Width = 0;
				}
				else
				{
					((Xceed.Chart.Core.Series)m_Point[i]).DataLabels.Mode = DataLabelsMode.None;
				}

				if(checkBox_ShowLegend.Checked == true)
				{
					((Xceed.Chart.Core.Series)m_Point[i]).Legend.Mode = SeriesLegendMode.Series;
				}
				else
				{
					((Xceed.Chart.Core.Series)m_Point[i]).Legend.Mode = SeriesLegendMode.None;
				}
				((Xceed.Chart.Core.Series)m_Point[i]).InflateMargins = true;

				// The ten colours repeat, so series 10 is SlateGray again, like series 0. The
				// border uses the fill colour so each sphere shows as one solid colour.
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
				m_Point[i].Size = 3;

				for (int j = 0 ; j < iCol ; j ++ )
				{
					// Under -1 each matrix value is paired with its column value as a scatter
					// point. Under 0 to 4 the values are added by position and a matching axis
					// label is appended. Any other value adds no points.
					switch(nColSelected)
					{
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
							// A negative sum matches no case and adds no label, so the later
							// labels move one place to the left of their points.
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
				// With a dimension scale, automatic labels are switched off so that the labels
				// added above are shown. Otherwise UseXValues makes the chart place points at the
				// X values given to AddXY, not at their index.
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
			Xceed.Chart.Core.ClassicLegend legend = chartControl.Legends[0];
			// Define the legend's attributes
			legend.Backplane.Visible = false;
			// A zero width in white hides all grid and outline lines inside the legend.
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
		/// Flips the flag and rebuilds the chart. Focus moves to the chart first, so the button
		/// does not keep it.
		/// </summary>
		private void button_Label_Click(object sender, System.EventArgs e)
		{
			m_bShowValue = !m_bShowValue;
			chartControl.Focus();
			this.ShowChart();
		}

		/// <summary>
		/// Same pattern as the label button, but for the legend flag.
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
