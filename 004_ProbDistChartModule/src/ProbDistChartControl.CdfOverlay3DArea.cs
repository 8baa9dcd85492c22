/*
 * Builds a 3D perspective chart of several area series, one per row of the dOverlay and dOverlayX
 * arrays, on the control's first chart. Each series is plotted against a custom dark green
 * vertical axis fixed to the range 0 to 1, and the standard Y axis is hidden. The method also
 * fills comboBox2 with 1-based series numbers and builds the X axis labels itself from the
 * smallest and largest x values over all rows. It reads settings kept in fields: legend text, grid
 * mode, label flags and the decimal format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProbDistChartModule
{
  /// <summary>
  /// Summary description for ProbDistChartControl.
  /// </summary>
  public partial class ProbDistChartControl : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// nCDFNum is the number of series (rows) and nCDFVar the number of points per row. dOverlay
    /// and dOverlayX must hold at least that many rows and columns, and nCDFVar must be at least 1,
    /// because the first, middle and last columns are read. nCDFNum must be at least 1 for the
    /// final comboBox2 selection to work.
    /// </summary>
    private void ChartMultipleCDFOverlay3DAreaShow(long nCDFNum, long nCDFVar)
		{
			/*for CDF*/
			comboBox1.Enabled = false;
			// Turns off the bar colour button and comboBox1, and turns on the line button and the
			// series selector comboBox2.
			button_BarColor.Enabled = false;
			button_Line.Enabled = true;
			comboBox2.Enabled = true;
			((Xceed.Chart.Standard.FillEffect)chartControl.Background.FillEffect).SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal,
				Xceed.Chart.GLCore.GradientVariant.Variant1, System.Drawing.Color.White, System.Drawing.Color.White);
			m_Chart = chartControl.Charts[0];
			// These add to the chart's current size rather than setting it, so the result depends
			// on the size the chart already has.
			m_Chart.Width += 160;
			m_Chart.Height += 10;
			m_Chart.Depth = 40.0f;
			// Adds a header with the title text. It is drawn in navy with a shadow and no
			// backplane, and is shifted right by a fixed offset.
			Xceed.Chart.Standard.ChartLabel myLabel = chartControl.Labels.AddHeader(m_strChartTitle);
			myLabel.TextProps.Backplane.Visible = false;
			myLabel.TextProps.Color = System.Drawing.Color.Navy;
			myLabel.TextProps.HasShadow = true;
			myLabel.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			myLabel.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
			myLabel.TextProps.ShadowOffsetY = 3;
			myLabel.TextProps.OffsetX = 347;
			myLabel.HorizontalMargin = 2;
			myLabel.VerticalMargin = 2;
			m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.PerspectiveRotated);
			m_Chart.Axis(Xceed.Chart.Core.StandardAxis.Depth).Visible = false;
			// With more than one series, X is a numeric scale, so curves with different x grids
			// line up by x value. A single series uses a dimension scale and places points by
			// index. The UseXValues setting further down must match this choice.
			if(nCDFNum>1)
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Numeric;
			else 
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
			// Hides the back, left and floor walls and sets their width to 0, so only axes and
			// areas are drawn.
			m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Back).Visible = false;		//rear wall
				m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Visible = false;
				m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Visible = false;
				m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Back).Width = 0;
			m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Width = 0;
				m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Width = 0;
			((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale).MinorTickCount = 3;
				((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).NumericScale).MinorTickCount = 3;
			// The standard Y axis is hidden and replaced by the custom axis below. Each series is
			// later moved from the standard axis to the custom one.
			m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Visible = false;
			// Uses a fixed scale from 0 to 1 with automatic limits off, so every series shares the
			// same vertical range whatever its values.
			Xceed.Chart.Core.Axis customAxis = m_Chart.Axes.AddCustomAxis(Xceed.Chart.Core.AxisOrientation.Vertical, Xceed.Chart.Core.AxisPredefinedPosition.FrontLeft);
				customAxis.Border.Color = System.Drawing.Color.DarkGreen;
				customAxis.InnerTickLine.Color = System.Drawing.Color.DarkGreen;
				customAxis.OuterTickLine.Color = System.Drawing.Color.DarkGreen;
				customAxis.Text.Color = System.Drawing.Color.DarkGreen;
				customAxis.TitleText.Color = System.Drawing.Color.DarkGreen;
				customAxis.Title = m_strPDFaxisName;
				((Xceed.Chart.Core.AxisScaleValue)customAxis.NumericScale).AutoMax = false;
				((Xceed.Chart.Core.AxisScaleValue)customAxis.NumericScale).AutoMin = false;
				((Xceed.Chart.Core.AxisScaleValue)customAxis.NumericScale).Max = 1;
				((Xceed.Chart.Core.AxisScaleValue)customAxis.NumericScale).Min = 0;
				((Xceed.Chart.Core.AxisScale)customAxis.NumericScale).MinorTickCount = 3;
			// m_nShowGridLines selects the back-wall grid: 0 gives no grid lines, 1 gives major
			// lines only, and any other value gives major and minor lines. The same choice is
			// applied to both the custom Y axis and the X axis.
			if(m_nShowGridLines == 0)
			{
				customAxis.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
				customAxis.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
			}
			else if (m_nShowGridLines == 1)
			{
				customAxis.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
				customAxis.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, false);
			}
			else
			{
				customAxis.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
				customAxis.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Back, true);
			}
			
			m_AreaOverlay = new Xceed.Chart.Core.AreaSeries[nCDFNum];
			comboBox2.Items.Clear();
			// Grows the legend-text array to nCDFNum entries while keeping the texts already
			// there. The added entries stay null and later produce an empty series name.
			if(strOverlayLengend.Length < nCDFNum)
			{
				if(strOverlayLengend.Length == 0)
					strOverlayLengend = new string[nCDFNum];
				else
				{
					string[] tempStrOverlayLengend = new string[nCDFNum];	
					for(int i=0; i<strOverlayLengend.Length; i++)
					{
						tempStrOverlayLengend[i] = strOverlayLengend[i];
					}
					strOverlayLengend = tempStrOverlayLengend;
				}
			}
			// These track the smallest first x and the largest last x over all rows, for the X
			// axis labels.
			double dMinOfMinimum = 0; double dMaxOfMax = 0;
			for(long i=0; i<nCDFNum; i++)
			{				
				m_AreaOverlay[i] = (Xceed.Chart.Core.AreaSeries)m_Chart.Series.Add(Xceed.Chart.Core.SeriesType.Area);
				
				if(strOverlayLengend[i] != null)
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).Name = strOverlayLengend[i];
				else
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).Name = "";
				// The legend shows an entry per series only when m_bShowLegend is set.
				if(m_bShowLegend)
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Auto;
				else
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.None;

				m_AreaOverlay[i].AreaBorder.Width = 0;
				// The eleven cases cover every remainder, so fill styles repeat every 11 series.
				// For example, series 0 and series 11 both get the green gradient.
				switch(i%11)
				{
					case 0:
						m_AreaOverlay[i].AreaFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
							System.Drawing.Color.Green, System.Drawing.Color.LawnGreen);	
						break;
					case 1:
						m_AreaOverlay[i].AreaFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
							System.Drawing.Color.DarkOrchid, System.Drawing.Color.MistyRose);	
						break;
					case 2:
						m_AreaOverlay[i].AreaFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
							System.Drawing.Color.Red, System.Drawing.Color.OrangeRed);	
						break;
					case 3:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
						break;
					case 4:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.DarkGreen);
						break;
					case 5:
						m_AreaOverlay[i].AreaFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
							System.Drawing.Color.Black, System.Drawing.Color.DarkSlateGray);	
						break;
					case 6:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
						break;
					case 7:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
						break;
					case 8:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.YellowGreen);
						break;
					case 9:
						m_AreaOverlay[i].AreaFillEffect.SetSolidColor(System.Drawing.Color.DarkRed);
						break;
					case 10:
						m_AreaOverlay[i].AreaFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
							System.Drawing.Color.Blue, System.Drawing.Color.LightSteelBlue);	
						break;
					default:
						break;
				}
				 
				// In centre-legend mode each point shows its label text instead of its value. Only
				// one point per series gets non-empty text, so the series name appears once,
				// inside its curve.
				if(m_bShowCenterLengend)
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Format = "<label>";
				else
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Format = "<value>";
				
				long varCount = nCDFVar;
				long centralUsegP = 0;
				long maxUsegP = 0; double maxUsegD = 0;
				long minUsegP = 0; double minUsegD = 0;
				// Integer division gives the middle column: 5 points give index 2, and 4 points
				// also give index 2.
				long nCetner = varCount/2;
				double dCetner = dOverlay[i, nCetner];
				// Finds the first position of the row's largest and smallest values using strict
				// comparisons. It then picks where the name label goes. A flat row, or a row whose
				// extremes sit at its two ends, uses the middle index. A row whose maximum lies
				// above both ends uses the maximum's position, and one whose minimum lies below
				// both ends uses the minimum's. For {0.1, 0.5, 0.9} the extremes are at the ends,
				// so the label goes at index 1. For {0.2, 0.8, 0.3} the peak 0.8 beats both ends,
				// so the label also goes at index 1. If no case matches, it stays at 0.
				if(m_bShowCenterLengend)
				{
					for(long j=0; j<varCount; j++)
					{
						if(j==0)
						{
							maxUsegP = 0; maxUsegD = dOverlay[i, 0];
							minUsegP = 0; minUsegD = dOverlay[i, 0];
						}
						else
						{
							if(maxUsegD<dOverlay[i, j])
							{
								maxUsegD = dOverlay[i, j];
								maxUsegP = j;
							}
							if(minUsegD>dOverlay[i, j])
							{
								minUsegD = dOverlay[i, j];
								minUsegP = j;
							}
						}
					}
					if(maxUsegD == minUsegD && minUsegD == dCetner)
						centralUsegP = nCetner;
					else if(maxUsegD == dOverlay[i, 0] && minUsegD == dOverlay[i, varCount-1])
						centralUsegP = nCetner;
					else if(maxUsegD == dOverlay[i, varCount-1] && minUsegD == dOverlay[i, 0])
						centralUsegP = nCetner;
					else if(maxUsegD > dOverlay[i, varCount-1] && maxUsegD > dOverlay[i, 0])
						centralUsegP = maxUsegP;
					else if(minUsegD < dOverlay[i, varCount-1] && minUsegD < dOverlay[i, 0])
						centralUsegP = minUsegP;
				}
				// dOverlay gives each point's height on the 0 to 1 axis and dOverlayX its x
				// position. Only the chosen centre point carries the legend text.
				for(long j=0; j<varCount; j++)
				{	
					if(m_bShowCenterLengend && j == centralUsegP && strOverlayLengend[i] != null)
						((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[i]).AddXY(dOverlay[i, j], dOverlayX[i, j], strOverlayLengend[i]);
					else
						((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[i]).AddXY(dOverlay[i, j], dOverlayX[i, j], "");
				}
				// Data labels appear on every point when values or centre legends are requested,
				// and on none otherwise.
				if(m_bShowValue || m_bShowCenterLengend)
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Every;
				else 
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
				// In centre-legend mode the label text takes the series' first fill colour, has no
				// backplane, shadow or visible arrow line, and sits 10 units from its point.
				if(m_bShowCenterLengend)
				{
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Text.Backplane.HasShadow = false;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Text.Color = m_AreaOverlay[i].AreaFillEffect.BeginColor;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.ArrowLine.Width = 0;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Text.Backplane.Visible = false;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.ArrowLength = 10;
				}
				else if(m_bShowValue)
				{
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Text.Backplane.HasShadow = false;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.ArrowLine.Width = 0;
					((Xceed.Chart.Core.Series)m_AreaOverlay[i]).DataLabels.Text.Backplane.Visible = false;
				}
				m_AreaOverlay[i].InflateMargins = true;
	
				((Xceed.Chart.Core.Series)m_AreaOverlay[i]).Markers.Visible = false;
				// Moves the series from the hidden standard Y axis onto the custom 0 to 1 axis.
				m_AreaOverlay[i].DisplayOnAxis(Xceed.Chart.Core.StandardAxis.PrimaryY, false);
				m_AreaOverlay[i].DisplayOnAxis(customAxis.AxisId, true);
				if(nCDFNum > 1)
					((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[i]).UseXValues = true;
				else
					((Xceed.Chart.Core.XYScatterSeries)m_AreaOverlay[i]).UseXValues = false;
				// The first and last x of each row are taken as that row's minimum and maximum, so
				// each row's x values are expected in ascending order.
				double dMinimum = dOverlayX[i, 0];
				if(i==0)
				{
					dMinOfMinimum = dMinimum;
				}
				else
				{
					dMinOfMinimum = dMinOfMinimum< dMinimum ? dMinOfMinimum:dMinimum;
				}
				double dMaximum = dOverlayX[i, varCount-1];
				if(i==0)
				{
					dMaxOfMax = dMaximum;
				}
				else
				{
					dMaxOfMax = dMaxOfMax>dMaximum ? dMaxOfMax:dMaximum;
				}
				// Adds series numbers starting at 1 to the combo box, so index k in the combo box
				// is series k.
				comboBox2.Items.Add(i+1);
			}
			
			// Builds exactly nCDFVar evenly spaced labels from the overall minimum x to the
			// overall maximum x. For example, a minimum of 0, a maximum of 10 and 6 points give 0,
			// 2, 4, 6, 8 and 10. With a single point, the loop adds nothing and only the minimum
			// and maximum are added. Each label is formatted with m_strDecimals.
			int iLabelCount = (int)nCDFVar;
			m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Labels.Add(dMinOfMinimum.ToString(m_strDecimals));
			for(int i=1; i<iLabelCount-1; i++)
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Labels.Add((dMinOfMinimum + (dMaxOfMax-dMinOfMinimum)*i/(iLabelCount-1)).ToString(m_strDecimals));
			m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Labels.Add(dMaxOfMax.ToString(m_strDecimals));
			// Chooses how dense the dimension-scale labels and ticks are by point count. Above 150
			// points there is one every 18 points with 15 minor ticks. Below 11 there is one per
			// point with 3 minor ticks. Otherwise there is one every 6 points with 5 minor ticks.
			// Automatic labels are then switched off, which leaves the labels added above.
			if(iLabelCount>150)
			{
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 18;
				((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 15;
			}
			else if(iLabelCount<11)
			{
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 1;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 1;
				((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 3;
			}
			else
			{
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
				m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 6;
				((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 5;
			}
			((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;
			/*legend*/
			chartControl.Legends[0].Backplane.Visible = false;
			// Sets the legend's grid and outline lines to white with zero width and hides the
			// backplane, so entries show without a frame.
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = System.Drawing.Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = System.Drawing.Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = System.Drawing.Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = System.Drawing.Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			// Selects the first series in comboBox2. This needs at least one item, which holds
			// when nCDFNum is 1 or more.
			comboBox2.SelectedIndex = 0;
			chartControl.Focus();
			// Redraws the control so all the settings above appear at once.
			chartControl.Refresh();
		}
  }
}
