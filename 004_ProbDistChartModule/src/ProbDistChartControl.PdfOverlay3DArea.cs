/*
 * Builds a 3D chart that overlays several probability curves as area series, one per row of
 * dOverlay (Y values) with the matching row of dOverlayX (X values). The chart is styled first,
 * then each series is created with a colour from an 11-entry cycle and an optional name label at
 * one chosen point. While the series are filled, the overall lowest Y and the X span across all
 * rows are tracked. Those totals then set an optional shared origin and the hand-written X-axis
 * labels. HasFind is a sorted-list membership test.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;
using Xceed.Chart;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

#endregion



namespace ProbDistChartModule
{
	public partial class ProbDistChartControl : System.Windows.Forms.UserControl
	{


		#region ProbDistChart Generator

		/// <summary>
		/// nPDFNum is the number of curves (rows) and nPDFVar the number of points per curve;
		/// dOverlay and dOverlayX must hold at least that many rows and columns, and nPDFNum must
		/// be at least 1 for the final combo box selection to succeed.
		/// </summary>
		private void ChartMultiplePDFOverlay3DAreaShow( long nPDFNum, long nPDFVar )
		{
			comboBox1.Enabled = false;
			button_BarColor.Enabled = false;
			button_Line.Enabled = true;
			comboBox2.Enabled = true;

			this.chartControl.Background.FillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White );

			m_Chart = chartControl.Charts[0];

			// Width and height are adjusted relative to the chart's current size rather than set
			// to fixed values.
			m_Chart.Width += 160;
			m_Chart.Height += 10;

			m_Chart.Depth = 40;

			ChartLabel chartLabel = chartControl.Labels.AddHeader( m_strChartTitle );

			chartLabel.TextProps.Backplane.Visible = false;
			chartLabel.TextProps.Color = Color.Navy;
			chartLabel.TextProps.HasShadow = true;
			chartLabel.TextProps.HorizontalAlign = HorizontalAlign.Left;
			chartLabel.TextProps.VerticalAlign = VerticalAlign.Center;
			chartLabel.TextProps.ShadowOffsetY = 3;
			chartLabel.TextProps.OffsetX = 347; 
			chartLabel.HorizontalMargin = 2;
			chartLabel.VerticalMargin = 2;

			m_Chart.Chart3DView.SetPredefinedProjection( PredefinedProjection.OrthogonalElevated );
			m_Chart.Axis( StandardAxis.Depth ).Visible = false;

			// With several curves, points are placed by their own X values (see UseXValues below);
			// a single curve is laid out by point index on a dimension scale, which is what the
			// hand-written labels later describe.
			if( nPDFNum > 1 )
			{
				m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Numeric;
			}
			else
			{
				m_Chart.Axis( StandardAxis.PrimaryX ).ScaleMode = AxisScaleMode.Dimension;
			}

			m_Chart.Wall( ChartWallType.Floor ).Visible = false;
			m_Chart.Wall( ChartWallType.Back ).Visible = false;
			m_Chart.Wall( ChartWallType.Front ).Visible = false;
			m_Chart.Wall( ChartWallType.Floor ).Width = 0;
			m_Chart.Wall( ChartWallType.Back ).Width = 0;
			m_Chart.Wall( ChartWallType.Front ).Width = 0;

			m_Chart.Axis( StandardAxis.PrimaryY ).Visible = false;

			// add a second customized axis for the X axis
			Axis axisCustom = m_Chart.Axes.AddCustomAxis( AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft ) as Axis;

			axisCustom.Border.Color							= Color.DarkGreen;
			axisCustom.InnerTickLine.Color					= Color.DarkGreen;
			axisCustom.OuterTickLine.Color					= Color.DarkGreen;
			axisCustom.Text.Color							= Color.DarkGreen;
			axisCustom.TitleText.Color						= Color.DarkGreen;
			axisCustom.Title								= m_strPDFaxisName;

			( axisCustom.NumericScale as AxisScale ).MinorTickCount = 3; 

			// m_nShowGridLines 0 hides all floor grid lines, 1 shows only major lines, and any
			// other value shows major and minor lines.
			if ( m_nShowGridLines == 0 )
			{
				axisCustom.SetMajorShowAtWall( ChartWallType.Floor, false );
				axisCustom.SetMinorShowAtWall( ChartWallType.Floor, false );
				
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, false );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, false );
			}
			else if ( m_nShowGridLines == 1 )
			{
				axisCustom.SetMajorShowAtWall( ChartWallType.Floor, true );
				axisCustom.SetMinorShowAtWall( ChartWallType.Floor, false );
				
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, false );
			}
			else
			{
				axisCustom.SetMajorShowAtWall( ChartWallType.Floor, true );
				axisCustom.SetMinorShowAtWall( ChartWallType.Floor, true );

				m_Chart.Axis( StandardAxis.PrimaryX ).SetMajorShowAtWall( ChartWallType.Floor, true );
				m_Chart.Axis( StandardAxis.PrimaryX ).SetMinorShowAtWall( ChartWallType.Floor, true );
			}

			// The series array is rebuilt on every call and sized to nPDFNum; comboBox2 is
			// refilled in step with it below.
			m_AreaOverlay = new AreaSeries[ nPDFNum ];
			comboBox2.Items.Clear();
			
			// The legend-name array is grown to nPDFNum when shorter, keeping existing names; the
			// new slots stay null and those series get an empty name. A longer array is left as it
			// is.
			if ( strOverlayLengend.Length < nPDFNum )
			{
				if ( strOverlayLengend.Length == 0 )
				{
					strOverlayLengend = new String[ nPDFNum ];
				}
				else
				{
					String[] tempArray = new String[ nPDFNum ];

					for ( int j = 0; j < strOverlayLengend.Length; j++ )
					{
						tempArray[ j ] = strOverlayLengend[ j ];
					}

					strOverlayLengend = tempArray;
				}
			}

			double dXMinimum = 0;
			double dYMinimum = 0;
			double dXMaximum = 0;

			for ( long i = 0; i < nPDFNum; i++ )
			{
				m_AreaOverlay[ i ] = ( AreaSeries )m_Chart.Series.Add( SeriesType.Area );

				if ( strOverlayLengend[ i ] != null )
				{
					m_AreaOverlay[ i ].Name = strOverlayLengend[ i ];
				}
				else
				{
					m_AreaOverlay[ i ].Name = "";
				}

				if ( m_bShowLegend == true )
				{
					m_AreaOverlay[ i ].Legend.Mode	= SeriesLegendMode.Auto;
				}
				else
				{
					m_AreaOverlay[ i ].Legend.Mode	= SeriesLegendMode.None;
				}

				m_AreaOverlay[ i ].AreaBorder.Width = 0;

				// Colours repeat every 11 series, so series 11 gets the same green gradient as
				// series 0.
				switch ( i % 11 )
				{
					case 0:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Green, Color.LawnGreen );
						break;
					}
					case 1:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkOrchid, Color.MistyRose );
						break;
					}
					case 2:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Red, Color.OrangeRed );
						break;
					}
					case 3:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Blue, Color.SkyBlue );
						break;
					}
					case 4:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkGreen, Color.LightSeaGreen );
						break;
					}
					case 5:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Black, Color.DarkSlateGray );
						break;
					}
					case 6:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Tomato, Color.Pink );
						break;
					}
					case 7:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.SlateGray, Color.Gray );
						break;
					}
					case 8:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.YellowGreen, Color.SpringGreen );
						break;
					}
					case 9:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkRed, Color.DeepPink );
						break;
					}
					case 10:
					{
						m_AreaOverlay[ i ].AreaFillEffect.SetGradient( GradientStyle.Horizontal, GradientVariant.Variant2, Color.Blue, Color.LightSteelBlue );
						break;
					}
				}

				// The format set here is replaced by the branch below in both cases.
				m_AreaOverlay[ i ].DataLabels.Format = "<value>";

				if ( m_bShowCenterLengend == true )
				{
					m_AreaOverlay[ i ].DataLabels.Format = "<label>";
				}
				else
				{
					m_AreaOverlay[ i ].DataLabels.Format = "<value>";
				}

				long nVariabilityNum	= nPDFVar;
				long nMaxPos			= 0;
				long nMinPos			= 0;
				double dMax				= 0;
				double dMin				= 0;
				double dPoint			= 0;
				// The target is the middle index: 7 points give index 3, 8 points give index 4.
				long nTargetPos			= nVariabilityNum / 2;
				double dTarget			= dOverlay[ i, nTargetPos ];

				if ( m_bShowCenterLengend == true )
				{
					// Strict comparisons keep the first index at which the maximum and minimum
					// occur.
					for ( long j = 0; j < nVariabilityNum; j++ )
					{
						if ( j == 0 )
						{
							nMaxPos = 0;
							dMax	= dOverlay[ i, 0 ];
							nMinPos = 0;
							dMin	= dOverlay[ i, 0 ];
						}
						else
						{
							if ( dMax < dOverlay[ i, j ] )
							{
								dMax	= dOverlay[ i, j ];
								nMaxPos	= j;
							}

							if ( dMin > dOverlay[ i, j ] )
							{
								dMin	= dOverlay[ i, j ];
								nMinPos	= j;
							}
						}
					}

					// Center value is the maximum / minimum value

					if ( ( dMax == dMin ) && ( dMin == dTarget ) )
					{
						// A flat curve places the label at the middle point.
						dPoint = nTargetPos;
					}

					// Center value is the highest / lowest value in the middle

					else if ( ( dMax == dOverlay[ i, 0 ] ) && ( dMin == dOverlay[ i, nVariabilityNum - 1 ] ) )
					{
						// A curve falling from its first to its last point places the label at the
						// middle point.
						dPoint = nTargetPos;
					}

					// Center value is the highest / lowest value on either side

					else if ( ( dMax == dOverlay[ i, nVariabilityNum - 1 ] ) && ( dMin == dOverlay[ i, 0 ] ) )
					{
						// A curve rising from its first to its last point also uses the middle
						// point.
						dPoint = nTargetPos;
					}

					// Center value is halfway between either side

					else if ( ( dMax > dOverlay[ i, nVariabilityNum - 1 ] ) && ( dMax > dOverlay[ i, 0 ] ) )
					{
						// An interior peak gets the label. For values 1, 3, 5, 2, 1 the maximum 5
						// is at index 2, neither endpoint matches the max/min pattern, and 5
						// exceeds both ends, so dPoint becomes 2.
						dPoint = nMaxPos;
					}
					else if ( ( dMin < dOverlay[ i, nVariabilityNum - 1 ] ) && ( dMin < dOverlay[ i, 0 ] ) )
					{
						// An interior trough gets the label instead. If no case matches, dPoint
						// stays 0 and the first point is labelled.
						dPoint = nMinPos;
					}
				}

				for ( long j = 0; j < nVariabilityNum; j++ )
				{
					// Only the point whose index equals dPoint carries the series name; every
					// other point gets an empty label, so each curve shows at most one name.
					if ( ( m_bShowCenterLengend == true ) && ( j == dPoint ) && ( strOverlayLengend[ i ] != null ) )
					{
						m_AreaOverlay[ i ].AddXY( dOverlay[ i, j ], dOverlayX[ i, j ], strOverlayLengend[ i ] );
					}
					else
					{
						m_AreaOverlay[ i ].AddXY( dOverlay[ i, j ], dOverlayX[ i, j ], "" );
					}

					// dYMinimum is the lowest Y over every point of every curve, seeded from the
					// very first point.
					if ( ( i == 0 ) && ( j == 0 ) )
					{
						dYMinimum = dOverlay[ i, j ];
					}
					else
					{
						dYMinimum = dYMinimum < dOverlay[ i, j ] ? dYMinimum : dOverlay[ i, j ];
					}
				}

				if ( m_bShowValue == true || m_bShowCenterLengend == true )
				{
					m_AreaOverlay[ i ].DataLabels.Mode = DataLabelsMode.Every;
				}
				else
				{
					m_AreaOverlay[ i ].DataLabels.Mode = DataLabelsMode.None;
				}

				if ( m_bShowCenterLengend == true )
				{
					m_AreaOverlay[ i ].DataLabels.Text.Backplane.HasShadow = false;
					// The name label takes the begin colour of the series gradient so it matches
					// its curve.
					m_AreaOverlay[ i ].DataLabels.Text.Color = m_AreaOverlay[ i ].AreaFillEffect.BeginColor;
					m_AreaOverlay[ i ].DataLabels.ArrowLine.Width = 0;
					m_AreaOverlay[ i ].DataLabels.Text.Backplane.Visible = false;
					m_AreaOverlay[ i ].DataLabels.ArrowLength = 6.0f;
				}
				else if ( m_bShowValue == true )
				{
					m_AreaOverlay[ i ].DataLabels.Text.Backplane.HasShadow = false;
					m_AreaOverlay[ i ].DataLabels.ArrowLine.Width = 0;
					m_AreaOverlay[ i ].DataLabels.Text.Backplane.Visible = false;
				}

				m_AreaOverlay[ i ].InflateMargins = true;
				m_AreaOverlay[ i ].Markers.Visible = false;
				// Every series is tied to the custom vertical axis, whose title is the value-axis
				// name set above.
				m_AreaOverlay[ i ].DisplayOnAxis( axisCustom.AxisId, true );

				if ( nPDFNum > 1 )
				{
					m_AreaOverlay[ i ].UseXValues = true;
				}
				else
				{
					m_AreaOverlay[ i ].UseXValues = false;
				}

				// Each row's X range is read from its first and last entries. The running minimum
				// and maximum over all rows give the span used for the axis labels.
				double dXMin = dOverlayX[ i, 0 ];

				if ( i == 0 )
				{
					dXMinimum = dXMin;
				}
				else
				{
					dXMinimum = dXMinimum < dXMin ? dXMinimum : dXMin;
				}

				double dXMax = dOverlayX[ i, nVariabilityNum - 1 ];

				if ( i == 0 )
				{
					dXMaximum = dXMax;
				}
				else
				{
					dXMaximum = dXMaximum > dXMax ? dXMaximum : dXMax;
				}

				// Combo entries are 1-based series numbers, so entry k refers to m_AreaOverlay[k -
				// 1].
				comboBox2.Items.Add( ( i + 1 ) );

			}

			if ( m_bChangeYOrgin == true )
			{
				for ( long i = 0; i < nPDFNum; i++ )
				{
					// The shared origin sits one unit below the global minimum, rounded to an
					// integer by Convert.ToInt32. For a minimum of 0.3, 0.3 - 1.0 = -0.7 rounds to
					// -1.
					m_AreaOverlay[ i ].Origin		= Convert.ToInt32( dYMinimum - 1.0 );
					m_AreaOverlay[ i ].UseOrigin	= true;
				}
			}
			// The x labels are written whatever the origin.
			{
				// This block writes nCount evenly spaced labels from dXMinimum to dXMaximum; for
				// example, min 0, max 10 and nCount 6 give 0, 2, 4, 6, 8, 10. With nCount of 1
				// both end labels are still added, so two labels appear.
				int nCount =  ( int )nPDFVar;

				( m_Chart.Axis( StandardAxis.PrimaryX ).Labels as ArrayList ).Add( dXMinimum.ToString( m_strDecimals ) );

				for ( int j = 1; j < ( nCount - 1 ); j++ )
				{
					( m_Chart.Axis( StandardAxis.PrimaryX ).Labels as ArrayList ).Add( ( dXMinimum + ( dXMaximum - dXMinimum ) * j / ( nCount - 1 ) ).ToString( m_strDecimals ) );
				}

				( m_Chart.Axis( StandardAxis.PrimaryX ).Labels as ArrayList ).Add( dXMaximum.ToString( m_strDecimals ) );

				// Label spacing scales with the point count. Above 150 points every 18th point is
				// labelled, below 11 every point is labelled, and otherwise every 6th, so 60
				// points give labels at indices 0, 6, 12 and so on.
				if ( nCount > 150 )
				{
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.DisplayDataPointsBetweenTicks		= false;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels	= 18;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenTicks	= 18;
					( m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale as AxisScale ).MinorTickCount	= 15;
				}

				else if ( nCount < 11 )
				{
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.DisplayDataPointsBetweenTicks		= false;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels	= 1;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenTicks	= 1;
					( m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale as AxisScale ).MinorTickCount	= 3;
				}

				else
				{
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.DisplayDataPointsBetweenTicks		= false;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenLabels	= 6;
					m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale.NumberOfDataPointsBetweenTicks	= 6;
					( m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale as AxisScale ).MinorTickCount	= 5;
				}

				( m_Chart.Axis( StandardAxis.PrimaryX ).DimensionScale as AxisScale ).AutoLabels = false;
			}

			// Legend grid lines are made white with zero width and the backplane is hidden, so
			// only the entries show on the white background.
			chartControl.Legends[ 0 ].Backplane.Visible								= false;
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Color				= Color.White; 
			chartControl.Legends[ 0 ].Data.HorizontalLinesProps.Width				= 0; 
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Color					= Color.White; 
			chartControl.Legends[ 0 ].Data.VerticalLinesProps.Width					= 0;
			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Color		= Color.White; 
			chartControl.Legends[ 0 ].Data.OutlineHorizontalLinesProps.Width		= 0; 
			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Color			= Color.White; 
			chartControl.Legends[ 0 ].Data.OutlineVerticalLinesProps.Width			= 0;

			// Setting SelectedIndex to 0 throws if comboBox2 is empty, which is why at least one
			// curve is needed.
			comboBox2.SelectedIndex = 0;

			chartControl.Focus();
			chartControl.Refresh();
		}

		#endregion
		

		#region ProbDistChart Generator Helper

		/// <summary>
		/// Sorts listData in place before searching, so the caller's list is left reordered.
		/// BinarySearch needs a list sorted with the same default comparer, and a negative result
		/// means dVal is not present.
		/// </summary>
		private Boolean HasFind( ArrayList listData, double dVal )
		{
			listData.Sort();
			int nPos = listData.BinarySearch( dVal );

			if ( nPos < 0 )
			{
				return false;
			}

			return true;
		}



		#endregion
		
	}

}
