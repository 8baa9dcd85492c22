using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace ProbDistChartModule
{
	public partial class ProbDistChartControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Draws nPDFNum distributions as overlaid 3D bar series. Row r of dOverlayX and dOverlay
		/// holds nPDFVar x and y values for distribution r, so both arrays must be at least nPDFNum
		/// by nPDFVar. The first entry of comboBox2 is selected at the end, so nPDFNum must be at
		/// least one.
		/// </summary>
		private void ChartMultiplePDFOverlay3DBarShow( long nPDFNum, long nPDFVar )
		{
			//   Set off use of ComboBox which control the color of the line.
			comboBox1.Enabled = false;

			//   Set off use of Button which control the height of the line.
			button_BarColor.Enabled = false;

			//   Set on use of Button which show a line.
			button_Line.Enabled = true;


			//   Set on use of ComboBox which control the name of line.
			comboBox2.Enabled = true;

			//   Draw background.
			( ( Xceed.Chart.Standard.FillEffect )chartControl.Background.FillEffect )
				.SetGradient( Xceed.Chart.GLCore.GradientStyle.Horizontal
				, Xceed.Chart.GLCore.GradientVariant.Variant1
				, Color.White, Color.White );

			// Sizes grow on every call because they are relative to the current chart size.
			// Calling this more than once keeps enlarging the chart.
			m_Chart = chartControl.Charts[ 0 ];


			//   Change the size of chart.
			m_Chart.Width = m_Chart.Width + 160;
			m_Chart.Height = m_Chart.Height + 10;
			m_Chart.Depth = 40;


			//   Create header.
			Xceed.Chart.Standard.ChartLabel header;
			// A new header is added on every call. Any earlier headers are not removed here.
			header = chartControl.Labels.AddHeader( m_strChartTitle );

			header.TextProps.Backplane.Visible = false;

			header.TextProps.Color = Color.Navy;
			header.TextProps.HasShadow = true;
			header.TextProps.HorizontalAlign = HorizontalAlign.Left;
			header.TextProps.VerticalAlign = VerticalAlign.Center;
			header.TextProps.ShadowOffsetY = 3;
			header.TextProps.OffsetX = 347;

			header.HorizontalMargin = 2;
			header.VerticalMargin = 2;

			//   Set the projection of 3D chart.
			m_Chart.Chart3DView.SetPredefinedProjection( 
				PredefinedProjection.OrthogonalElevated );


			//   Hide axis-Z.
			m_Chart.Axis( StandardAxis.Depth ).Visible = false;

			//   Set axis-X mode.
			m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode
				= AxisScaleMode.Dimension;

			//   Hide walls.
			m_Chart.Wall( ChartWallType.Floor ).Visible = false;
			m_Chart.Wall( ChartWallType.Back ).Visible = false;
			m_Chart.Wall( ChartWallType.Right ).Visible = false;
			
			//   Make the walls have no thickness.
			m_Chart.Wall( ChartWallType.Floor ).Width = 0;
			m_Chart.Wall( ChartWallType.Back ).Width = 0;
			m_Chart.Wall( ChartWallType.Right ).Width = 0;
			
			//   Add minor ticks in axis-Y and axis-X.
			( ( Xceed.Chart.Core.AxisScale ) m_Chart.Axis(
				Xceed.Chart.Core.StandardAxis.PrimaryY ).NumericScale )
				.MinorTickCount = 3;
			
			( ( Xceed.Chart.Core.AxisScale ) m_Chart.Axis(
				Xceed.Chart.Core.StandardAxis.PrimaryX ).NumericScale )
				.MinorTickCount = 3;

			//   Hide axis-Y, we have all of need in custom axis.
			m_Chart.Axis( StandardAxis.PrimaryY ).Visible = false;

			//   Add custom axis.
			Xceed.Chart.Core.Axis axis;
			// A custom X-oriented axis is placed at the minimum. Every series is attached to it,
			// and it shares the same grid-line setting as PrimaryX.
			axis = m_Chart.Axes.AddCustomAxis( AxisOrientation.Vertical
				, AxisPredefinedPosition.FrontLeft );
			
			//   Set the color of them in dark green.
			axis.Border.Color = System.Drawing.Color.DarkGreen;
			axis.InnerTickLine.Color = System.Drawing.Color.DarkGreen;
			axis.OuterTickLine.Color = System.Drawing.Color.DarkGreen;
			axis.Text.Color = System.Drawing.Color.DarkGreen;
			axis.TitleText.Color = System.Drawing.Color.DarkGreen;

			//   Set the title.
			axis.Title = m_strPDFaxisName;

			//   Add minor tick.
			( ( Xceed.Chart.Core.AxisScale ) axis.NumericScale ).MinorTickCount = 3;

			//   Set the grid lines.
			if ( m_nShowGridLines == 0 )
			{
				axis.SetMajorShowAtWall( ChartWallType.Floor, false );
				axis .SetMinorShowAtWall( ChartWallType.Floor, false );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMajorShowAtWall( ChartWallType.Floor, false );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMinorShowAtWall( ChartWallType.Floor, false );
			 }
			 else if( m_nShowGridLines == 1 )
			 {
				axis.SetMajorShowAtWall( ChartWallType.Floor, true );
				axis.SetMinorShowAtWall( ChartWallType.Floor, false );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMinorShowAtWall( ChartWallType.Floor, false );
			 }
			 else
			 {
				axis.SetMajorShowAtWall( ChartWallType.Floor, true );
				axis.SetMinorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX )
					.SetMinorShowAtWall( ChartWallType.Floor, true );
			 }

			//   Creat an array to be show.
			m_BarOverlay = new Xceed.Chart.Core.BarSeries[ nPDFNum ];

			//   Initialize combobox2's item.
			comboBox2.Items.Clear();

			//   Initialize strOverlayLengend array.
			if( strOverlayLengend.Length < nPDFNum )
			{
				// The legend array is only ever grown. Existing names are copied into the new
				// array, and the new slots stay null.
				if( strOverlayLengend.Length == 0 )
				{
					strOverlayLengend = new string[ nPDFNum ];
				}
				else
				{
					string[] strTmpLengend = new String[ nPDFNum ];
					for( int i = 0; i < strOverlayLengend.Length; i ++ )
					{
						strTmpLengend[ i ] = strOverlayLengend[ i ];
					}
					strOverlayLengend = strTmpLengend;
				}
			}


			//   If the of x-aixs is different, need to find 
			//   (deferent variables of x-axis)
			ArrayList talValue = new ArrayList();
			// Collects every distinct x over all distributions into talValue, so all series share
			// one x scale. The list is sorted before each search, which HasFind depends on, and
			// once more after the last value is added. For rows {1,2,3} and {2,3,4}, talValue
			// ends as 1,2,3,4.
			for( long r = 0; r < nPDFNum; r ++ )
			{
				for( long c = 0; c < nPDFVar; c ++ )
				{
					if( talValue.Count == 0 )
					{
						talValue.Add( dOverlayX[ r, c ] );
					}
					else
					{
						talValue.Sort();
						if( HasFind( talValue, dOverlayX[ r, c ] ) == false )
						{
							talValue.Add( dOverlayX[ r, c ] );                    
						}  
					}
				}
			}
			talValue.Sort();

			//   For multiple PDF overlays, the x may be different in 
			//   each curve, so to find each arrangement of x is 
			//   essential.

			//   new arrangement array
			double[,] n_ydPDF = new Double[ nPDFNum, talValue.Count ];

			//   new x-array
			double[,] n_xdPDF = new Double[ nPDFNum, talValue.Count ];

			// Projects each distribution onto the shared x list. For rows {1,2,3} and {2,3,4}, row
			// 0 gets x 4 with y 0 and row 1 gets x 1 with y 0. Matching uses exact double
			// equality, so x values that differ only by rounding count as separate points.
			for( int new_c = 0; new_c < nPDFNum; new_c ++ )
			{
				for( int new_r = 0; new_r < talValue.Count; new_r ++ )
				{
					n_xdPDF[ new_c, new_r ] =
						Convert.ToDouble( talValue[ new_r ]) ;

					bool bFind = false;
					for( int c = 0; c < nPDFVar; c ++ )
					{
						if ( n_xdPDF[ new_c, new_r ] == dOverlayX[ new_c, c ] )
						{
							n_ydPDF[ new_c, new_r ] = dOverlay[ new_c, c ];
							bFind = true;
							break;
						}
					}

					// An x value that a distribution lacks is drawn as a zero-height bar, which
					// keeps every series the same length as talValue.
					if ( bFind == false )
						n_ydPDF[ new_c, new_r ] = 0;
				}
			}


			// Running minimum of all projected y values across every series. It sets the common
			// bar origin further down.
			double dMin = 0;

			for( long nDiagramNum = 0; nDiagramNum < nPDFNum; nDiagramNum ++ )
			{
				//   Create an array to show.
				m_BarOverlay[ nDiagramNum ]
					= ( Xceed.Chart.Core.BarSeries ) m_Chart.Series
					.Add( SeriesType.Bar );


				//   Set type of bar.
				if( nDiagramNum == 0 )
				{
					// Only the first series uses Side mode, and every later one uses Stack mode
					// with respect to it.
					m_BarOverlay[ nDiagramNum ].MultiBarMode
						= MultiBarMode.Series;
				}
				else
				{
					m_BarOverlay[ nDiagramNum ].MultiBarMode
						= MultiBarMode.Stacked;
				}

				//   Set the legend of bar.
				if( strOverlayLengend[ nDiagramNum ] != null )
				{
					m_BarOverlay[ nDiagramNum ].Name
						= strOverlayLengend[ nDiagramNum ];
				}
				else
				{
					m_BarOverlay[ nDiagramNum ].Name = "";
				}

				if( m_bShowLegend )
				{
					m_BarOverlay[ nDiagramNum ].Legend.Mode
						= SeriesLegendMode.Auto;
				}
				else
				{
					m_BarOverlay[ nDiagramNum ].Legend.Mode
						= SeriesLegendMode.None;
				}
				

				//   Set the border width of bar.
				m_BarOverlay[ nDiagramNum ].BarBorder.Width = 0;

				// There are eleven gradients, so series 11 reuses the colours of series 0, and so
				// on.
				switch( nDiagramNum%11 )
				{
					case 0:
					//   Set the gradient of bar.
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.Green, Color.LawnGreen );
						break;
					case 1:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.DarkOrchid, Color.MistyRose );
						break;
					case 2:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal, 
							GradientVariant.Variant2,
							Color.DarkRed, Color.Red );
						break;
					case 3:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.SkyBlue, Color.AliceBlue );
						break;
					case 4:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.DarkGreen, Color.Gray );
						break;
					case 5:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.Black, Color.DarkSlateGray );
						break;
					case 6:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.Tomato, Color.Pink );
						break;
					case 7:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.SlateGray, Color.SeaGreen );
						break;
					case 8:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.YellowGreen, Color.Gray );
						break;
					case 9:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.Red, Color.RosyBrown );
						break;
					case 10:
						m_BarOverlay[ nDiagramNum ].BarFillEffect
							.SetGradient( GradientStyle.Horizontal,
							GradientVariant.Variant2,
							Color.Blue, Color.LightSteelBlue );
						break;
				}

				//   Set the shape of data label at the center of line.
				if( m_bShowCenterLengend == true )
				{
					// With centre labels on, each bar shows its own label text, which stays empty
					// except at the centre point.
					m_BarOverlay[ nDiagramNum ].DataLabels.Format = "<label>";
				}
				else
				{
					m_BarOverlay[ nDiagramNum ].DataLabels.Format = "<value>";
				}

				long nDataNum = nPDFVar;
				long nCenter = 0;
				long nMax = 0;
				double dMax = 0;
				long nMin = 0;
				double dMinx = 0;

				//   Find the max and min value.
				long nxCenter = nDataNum / 2;
				double dxCenter = dOverlay[ nDiagramNum, nxCenter ];

				if( m_bShowCenterLengend == true )
				{
					for( long i = 0; i < nDataNum; i ++ )
					{
						if( i == 0 )
						{
							nMax = 0;
							dMax = dOverlay[ nDiagramNum, 0 ];

							nMin = 0;
							dMinx = dOverlay[ nDiagramNum, 0 ];
						}
						else
						{
							if( dMax < dOverlay[ nDiagramNum, i ] )
							{
								dMax = dOverlay[ nDiagramNum, i ];
								nMax = i;
							}

							if( dMinx > dOverlay[ nDiagramNum, i ] )
							{
								dMinx = dOverlay[ nDiagramNum, i ];
								nMin = i;
							}
						}
					}
					// Flat data, or data that peaks at one end and bottoms out at the other, keeps
					// the middle index. If no branch matches, nCenter stays 0.
					if( dMax == dMinx && dMinx == dxCenter )
					{
						nCenter = nxCenter;
					}
					else if( dMax == dOverlay[ nDiagramNum, 0 ]
						&& dMinx == dOverlay[ nDiagramNum, nDataNum - 1 ])
					{
						nCenter = nxCenter;
					}
					else if( dMax == dOverlay[ nDiagramNum, nDataNum - 1 ]
						&& dMinx == dOverlay[ nDiagramNum, 0 ])
					{
						nCenter = nxCenter;
					}
					else if( dMax > dOverlay[ nDiagramNum, nDataNum - 1 ]
						&& dMax > dOverlay[ nDiagramNum , 0 ] )
					{
						nCenter = nMax;
					}
					else if( dMinx < dOverlay[ nDiagramNum, nDataNum - 1]
						&& dMinx < dOverlay[ nDiagramNum, 0] )
					{
						nCenter = nMin;
					}
				}

				// From here on the count is the length of the shared x list and no longer nPDFVar.
				nDataNum = talValue.Count;
				for( long nCount = 0; nCount < nDataNum; nCount ++ )
				{
					//   Add x and y into chart.
					m_BarOverlay[ nDiagramNum ].Add( n_ydPDF[ nDiagramNum, nCount ] );

					if( m_bShowCenterLengend )
					{
						// There must be one label for every value, because DataLabels uses the
						// "<label>" format.
						if( n_xdPDF[ nDiagramNum, nCount ] == dOverlayX[ nDiagramNum, nCenter ] && strOverlayLengend[ nDiagramNum ] != null )
						{
							m_BarOverlay[ nDiagramNum ].Labels
								.Add( strOverlayLengend[ nDiagramNum ] );
						}
						else
						{   
							m_BarOverlay[ nDiagramNum ].Labels.Add( "" );
						}
					}

					// Every series appends its x labels to the same axis. With three series, the
					// axis receives three copies of the talValue labels.
					m_Chart.Axis( StandardAxis.PrimaryX ).Labels.Add( 
						n_xdPDF[ nDiagramNum, nCount ].ToString( m_strDecimals ) );

					//   Find the minimum value.
					if( nDiagramNum == 0 && nCount == 0 )
					{
						dMin = n_ydPDF[ nDiagramNum, nCount ];
					}
					else
					{
						dMin = ( dMin < n_ydPDF[ nDiagramNum, nCount ] 
							? dMin:n_ydPDF[ nDiagramNum, nCount ] );
					}
				}

				//   Show value or not.
				if ( m_bShowValue == true || m_bShowCenterLengend == true )
				{
					m_BarOverlay[ nDiagramNum ].DataLabels.Mode
						= Xceed.Chart.Core.DataLabelsMode.Every;
				}
				else
				{
					m_BarOverlay[ nDiagramNum ].DataLabels.Mode
						= Xceed.Chart.Core.DataLabelsMode.None;
				}

				//   Set color of value label.
				if( m_bShowCenterLengend )
				{
					m_BarOverlay[ nDiagramNum ].DataLabels.Text.Backplane.HasShadow = false;
					// Each centre label is coloured with the first colour of its own series
					// gradient.
					m_BarOverlay[ nDiagramNum ].DataLabels.Text.Color
						= m_BarOverlay[ nDiagramNum ].BarFillEffect.BeginColor;

					m_BarOverlay[ nDiagramNum ].DataLabels.ArrowLine.Width = 0;
					m_BarOverlay[ nDiagramNum ].DataLabels.Text.Backplane.Visible=false;
					m_BarOverlay[ nDiagramNum ].DataLabels.ArrowLength = 6;
				}
				else if( m_bShowValue )
				{
					m_BarOverlay[ nDiagramNum ].DataLabels.Text.Backplane.HasShadow = false;
					m_BarOverlay[ nDiagramNum ].DataLabels.ArrowLine.Width = 0;
					m_BarOverlay[ nDiagramNum ].DataLabels.Text.Backplane.Visible=false;
				}



				m_BarOverlay[ nDiagramNum ].InflateMargins=true;
				m_BarOverlay[ nDiagramNum ].Markers.Visible=false;

				//   show on axis.
				m_BarOverlay[ nDiagramNum ].DisplayOnAxis( axis.AxisId, true );

				// The entries are numbered from 1 and follow the series order.
				comboBox2.Items.Add( nDiagramNum + 1 );
			}

			//   Good for overlay bar chart which get all of data
			//   from 0.
			if ( m_bChangeYOrgin == true )
				for( long i = 0; i < nPDFNum; i ++ )
				{
					// The origin is set one unit below the smallest y and cut to an integer. For
					// dMin 0.3 the origin is -0.7, converted to -1. The bars then rise from just
					// below the data instead of from 0.
					m_BarOverlay[ i ].Origin = Convert.ToInt32( dMin - 1 );
					m_BarOverlay[ i ].UseOrigin = true;
				}

			//   Set the data point of x-axis for different
			//   increment of axis.
			if ( talValue.Count > 150 )
				m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale
					.NumberOfDataPointsBetweenLabels = 18;
			else if ( talValue.Count > 100 )
				m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale
					.NumberOfDataPointsBetweenLabels = 10;
			else if ( talValue.Count > 40 )
				m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale
					.NumberOfDataPointsBetweenLabels = 6;
			else if ( talValue.Count > 20 )
				m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale
					.NumberOfDataPointsBetweenLabels = 2;


			//   Hide the auto label.
			( ( Xceed.Chart.Core.AxisScale ) m_Chart.Axis( 
				StandardAxis.PrimaryX ).DimensionScale ).AutoLabels = false;



			//   Set the color of it.
			chartControl.Legends[ 0 ].Backplane.Visible = false;

			// White lines of zero width hide the legend grid on the white background.
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Width = 0;

			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Width = 0;

			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Width = 0;


			//   Set the legend.
			comboBox2.SelectedIndex = 0;
			chartControl.Focus();
			chartControl.Refresh();
		}
	}
}
