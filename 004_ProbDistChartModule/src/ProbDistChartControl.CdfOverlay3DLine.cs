/*
 * Builds a 3D perspective chart that overlays one line series per row of dOverlay, with X
 * positions from dOverlayX; both arrays are indexed by series, then point. The single method first
 * switches the line-related controls on and styles the chart. It adds a custom vertical axis,
 * fixed to 0..1, and attaches every series to it in place of the hidden primary Y axis. It then
 * creates, colors, labels and fills each series in a loop while tracking the overall X range.
 * Last, it writes evenly spaced X-axis labels over that range and fills comboBox2 with series
 * numbers 1..nCDFNum, sharing state through fields such as m_Chart, m_LineOverlay,
 * strOverlayLengend and the display flags.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace ProbDistChartModule
{
	public partial class ProbDistChartControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// nCDFNum is the number of series (rows) and nCDFVar the number of points in each. Both
		/// must be at least 1, because the first, middle and last points of each row are read and
		/// comboBox2 gets index 0 selected at the end.
		/// </summary>
		private void ChartMultipleCDFOverlay3DLineShow(long nCDFNum, long nCDFVar)
		{
			// Bar controls are turned off and the line and series-selection controls turned on,
			// since this view draws lines only.
			this.comboBox1.Enabled = false;
			this.button_BarColor.Enabled = false;
			this.button_Line.Enabled = true;
			this.comboBox2.Enabled = true;

			((FillEffect)this.chartControl.Background.FillEffect).SetGradient(
				GradientStyle.Horizontal, 
				GradientVariant.Variant1, 
				Color.White, 
				Color.White);		

			// m_Chart is the control's first chart, and every later chart, axis, wall and series
			// setting goes through it.
			this.m_Chart = this.chartControl.Charts[0];

			// Width and height grow from the chart's current size instead of being set to fixed
			// values, while the depth is set absolutely.
			this.m_Chart.Width = this.m_Chart.Width + 160;
			this.m_Chart.Height = this.m_Chart.Height + 10;
			this.m_Chart.Depth = 40;

			// Each call adds a new header label carrying m_strChartTitle, left-aligned and shifted
			// right by a fixed offset.
			ChartLabel TopLabel = this.chartControl.Labels.AddHeader(this.m_strChartTitle);
			TopLabel.TextProps.Backplane.Visible = false;
			TopLabel.TextProps.Color = Color.Navy;
			TopLabel.TextProps.HasShadow = true;
			TopLabel.TextProps.HorizontalAlign = HorizontalAlign.Left;
			TopLabel.TextProps.VerticalAlign = VerticalAlign.Center;
			TopLabel.TextProps.ShadowOffsetY = 3;
			TopLabel.TextProps.OffsetX = 347;
			TopLabel.HorizontalMargin = 2;
			TopLabel.VerticalMargin = 2;

			this.m_Chart.Chart3DView.SetPredefinedProjection(
				PredefinedProjection.Perspective);

			this.m_Chart.Axis(StandardAxis.Depth).Visible = false;

			// With several series the X axis is numeric, and each series is later set to use its
			// own X values. With one series the axis is a dimension (ordinal) axis, and the series
			// uses point order instead; its labels are written near the end of this method.
			if(nCDFNum > 1)
			{				
				this.m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;

			}
			else //In the case of PDF plot, 
			{
				this.m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

			}
			
			
			// The side and back walls are hidden and given zero width, so only the lines, axes and
			// grid are drawn.
			this.m_Chart.Wall(ChartWallType.Back).Visible = false;
			this.m_Chart.Wall(ChartWallType.Left).Visible = false;
			this.m_Chart.Wall(ChartWallType.Right).Visible = false;
      
			this.m_Chart.Wall(ChartWallType.Back).Width = 0;
			this.m_Chart.Wall(ChartWallType.Left).Width = 0;
			this.m_Chart.Wall(ChartWallType.Right).Width = 0;
     
			//Set minor ticks
			((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).MinorTickCount = 3;
			((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryX).NumericScale).MinorTickCount = 3;

			//Hide left axis
			this.m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;
			
	
			//Add Bottom Axis
			Axis axisbottom = this.m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
            
			// The custom axis stands vertically at the front left in place of the hidden primary Y
			// axis. Its scale is pinned to 0..1, so values in that range fill the full height
			// whatever the data holds.
			axisbottom.Border.Color = Color.DarkGreen;

			axisbottom.InnerTickLine.Color = Color.DarkGreen; 
            axisbottom.OuterTickLine.Color = Color.DarkGreen;
			axisbottom.Text.Color = Color.DarkGreen;
            axisbottom.TitleText.Color = Color.DarkGreen;

			axisbottom.Title = this.m_strPDFaxisName; 
            
			//Set Value Scale
			((AxisScaleValue)axisbottom.NumericScale).AutoMax = false;
			((AxisScaleValue)axisbottom.NumericScale).AutoMin = false;
            ((AxisScaleValue)axisbottom.NumericScale).Max = 1.0;
            ((AxisScaleValue)axisbottom.NumericScale).Min = 0.0;

			//Set minor tick
			((AxisScale)axisbottom.NumericScale).MinorTickCount = 3;

			//Set grid line showing type
			if( this.m_nShowGridLines == 0 )
			{
				// m_nShowGridLines 0 hides the back-wall grid, 1 shows major lines only, and any
				// other value shows major and minor lines. Each choice applies alike to the custom
				// axis and the X axis.
				axisbottom.SetMajorShowAtWall(ChartWallType.Back, false);
				axisbottom.SetMinorShowAtWall(ChartWallType.Back, false);

				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, false);
				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, false);

			}
			else if( this.m_nShowGridLines == 1 )
			{
				axisbottom.SetMajorShowAtWall(ChartWallType.Back, true);
				axisbottom.SetMinorShowAtWall(ChartWallType.Back, false);

				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, false);
			
			}
			else
			{
				axisbottom.SetMajorShowAtWall(ChartWallType.Back, true);
				axisbottom.SetMinorShowAtWall(ChartWallType.Back, true);

 				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
				this.m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, true);

			}
			
			/* Display CDF Overlay */
			
			//何個のCDFあるか
			//Number of CDF overlayed.
			this.m_LineOverlay = new LineSeries[nCDFNum];
			
			//Clear Radiobox for user selection
			this.comboBox2.Items.Clear();

			//Set Legend string object.
			if(this.strOverlayLengend.Length < nCDFNum)
			{
				// The legend array is grown to nCDFNum and keeps its existing names. New slots
				// stay null, which gives an empty series name and no center label. A longer array
				// is left as it is.
				if(this.strOverlayLengend.Length == 0)
				{
					this.strOverlayLengend = new string[nCDFNum];
				}
				else
				{
					
					string[] strTemp = new string[nCDFNum];

					for(int i=0; i<this.strOverlayLengend.Length; i++ )
					{
						strTemp[i] = this.strOverlayLengend[i];
					}
					this.strOverlayLengend = strTemp;

				}
			}

			double dMinXValue = 0.0;
			double dMaxXValue = 0.0;

			for(long LoopOverlay =0; LoopOverlay < nCDFNum; LoopOverlay++)
			{
				// Each series is added to the chart and kept in m_LineOverlay at the same index as
				// its row in dOverlay and dOverlayX.
				this.m_LineOverlay[LoopOverlay] = (LineSeries)this.m_Chart.Series.Add(SeriesType.Line);


				//Set Legend
				if ( this.strOverlayLengend[LoopOverlay] != null ) 
				{
					((SeriesBase)this.m_LineOverlay[LoopOverlay]).Name = this.strOverlayLengend[LoopOverlay];
				}
				else
				{ 
					((SeriesBase)this.m_LineOverlay[LoopOverlay]).Name = "";
				}
 
				//Show legend or not.
				if( m_bShowLegend == true )
				{
					((SeriesBase)this.m_LineOverlay[LoopOverlay]).Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
					((SeriesBase)this.m_LineOverlay[LoopOverlay]).Legend.Mode = SeriesLegendMode.None;
				}
			
				//Set Line Color		
				switch( LoopOverlay % 11 )
				{
					// Colors repeat every 11 series, so series 11 is green again like series 0.
					case 0:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.Green;
						break;
					case 1:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.DarkOrchid;
						break;
					case 2:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.Red;
						break;
					case 3:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.SkyBlue;
						break;
					case 4:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.DarkGreen;
						break;
					case 5:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.Black;
						break;
					case 6:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.Tomato;
						break;
					case 7:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.SlateGray;
						break;
					case 8:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color=Color.YellowGreen ;
						break;
					case 9:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.DarkRed;
						break;
					case 10:
						this.m_LineOverlay[LoopOverlay].LineBorder.Color = Color.Blue;
						break;
					default:
						break;
				}

				//Set Line width		
				this.m_LineOverlay[LoopOverlay].LineBorder.Width = 2;

				//マーク表示 値のみorラベル+値で切り替える
				//Show X values only or X and Y values together
				if(this.m_bShowCenterLengend)
				{
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Format = "<label>";
				}
				else
				{
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Format = "<value>";
				}

				//グラフ表示開始
				//Start displaying graph.
				long nFileNum = LoopOverlay;
			
				// nPos is the middle index: 5 points give 5 / 2 = 2 by integer division. dValue is
				// that middle value, used below to detect a flat line.
				long nFileVar = nCDFVar;
				long nCenter = 0;
				long nHighNum = 0;
				double dHigh = 0;
				long nLowNum = 0;
				double dLow = 0;
				long nPos = nFileVar / 2;

				double dValue = dOverlay[LoopOverlay, nPos];

				//Display center number
				if( this.m_bShowCenterLengend)
				{
					// The scan finds the highest and lowest values. Its strict comparisons keep
					// the first index at which each one occurs.
					for(long LoopVar = 0; LoopVar < nFileVar; LoopVar++)
					{
						if( LoopVar == 0 )
						{
							nHighNum = 0;
							dHigh = dOverlay[LoopOverlay, 0];

							nLowNum = 0;
							dLow = dOverlay[LoopOverlay, 0];
						}
						else
						{
							if( dHigh < dOverlay[LoopOverlay, LoopVar] )
							{
								dHigh = dOverlay[LoopOverlay, LoopVar];
								nHighNum = LoopVar;
							}

							if( dLow > dOverlay[LoopOverlay, LoopVar] )
							{
								dLow = dOverlay[LoopOverlay, LoopVar];
								nLowNum = LoopVar;
							}
						}
					}

					// Chooses the point that will carry the series name. A flat line, or one whose
					// extremes sit at its two ends, uses the middle point. A high inside the row,
					// above both ends, uses the peak index; an inner low uses the valley index.
					// For example, 0.2, 0.7, 0.4 peaks at index 1. nCenter starts at 0 and keeps
					// that value if no branch matches.
					if(dHigh == dLow && dLow == dValue)
					{
						nCenter = nPos;
					}
					
					//When the line is down looks like "＼."
					else if(dHigh == dOverlay[LoopOverlay, 0L] && dLow == dOverlay[LoopOverlay, nFileVar-1])
					{
						nCenter = nPos;
					}			
					
					//When the line is up looks like "／"
					else if(dHigh == dOverlay[LoopOverlay, nFileVar-1] && dLow == dOverlay[LoopOverlay, 0L])
					{
						nCenter = nPos;
					}						//山が中央より高い
			
					//Up Hill
					else if(dHigh > dOverlay[LoopOverlay, nFileVar-1] && dHigh > dOverlay[LoopOverlay, 0])
					{
						nCenter = nHighNum;
					}
					else if(dLow < dOverlay[LoopOverlay, nFileVar-1] && dLow < dOverlay[LoopOverlay, 0])
					{
						nCenter = nLowNum;
					}
			
				}
				
				// Only the point at nCenter gets the series name as its label; every other point
				// gets an empty one, so with the "<label>" format one name appears per line. The
				// first argument is the dOverlay value and the second the dOverlayX position of
				// the same row and point.
				for(long i=0; i<nFileVar ; i++)
				{	
					if(this.m_bShowCenterLengend == true && i == nCenter && this.strOverlayLengend[LoopOverlay] != null )
					{
						((XYScatterSeries)this.m_LineOverlay[LoopOverlay]).AddXY(
							dOverlay[LoopOverlay, i], dOverlayX[nFileNum, i], strOverlayLengend[LoopOverlay]); 				
					}
					else
					{
						((XYScatterSeries)this.m_LineOverlay[LoopOverlay]).AddXY(
							dOverlay[LoopOverlay, i], dOverlayX[nFileNum, i],"");
					}
				}

				// Labels are produced for every point when values or the center name are shown.
				// The styling that follows colors the name in the series' line color, so the color
				// switch above must run first.
				if(this.m_bShowValue == true || this.m_bShowCenterLengend == true)
				{
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Mode = DataLabelsMode.Every;
				}
				else
				{
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Mode = DataLabelsMode.None;
				}
				
				//同じ編集指示マーカの区別
				if(this.m_bShowCenterLengend)
				{ 
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Text.Backplane.HasShadow = false;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Text.Color = m_LineOverlay[LoopOverlay].LineBorder.Color;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.ArrowLine.Width = 0;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Text.Backplane.Visible = false;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.ArrowLength = 10; 
				}
				
				//Show the number of the acutual value
				else if( this.m_bShowValue)
				{
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Text.Backplane.HasShadow = false;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.ArrowLine.Width = 0;
					((Series)this.m_LineOverlay[LoopOverlay]).DataLabels.Text.Backplane.Visible = false;
				}

				((SeriesBase)this.m_LineOverlay[LoopOverlay]).InflateMargins = true;
				((Series)this.m_LineOverlay[LoopOverlay]).Markers.Visible = false;
				((SeriesBase)this.m_LineOverlay[LoopOverlay]).DisplayOnAxis(StandardAxis.PrimaryY, false);
				((SeriesBase)this.m_LineOverlay[LoopOverlay]).DisplayOnAxis(axisbottom.AxisId, true);
				
				//If the number of CDF determined by user is greated than one,
				//Then use the CDF value as an X Value.
				if( nCDFNum > 1)
				{
					((XYScatterSeries)this.m_LineOverlay[LoopOverlay]).UseXValues = true;
				}
				//Else use ordinal value as a X Value.
				else
				{
					((XYScatterSeries)this.m_LineOverlay[LoopOverlay]).UseXValues = false;
				}
			
				//---Analyze Minmum and Maximum X Value
				double dxMin = dOverlayX[LoopOverlay, 0];
				// The overall X range takes the smallest first X and the largest last X over all
				// rows, which relies on each row of dOverlayX being in ascending order. For
				// example, rows spanning 1..5 and 2..8 give 1..8.
				if( LoopOverlay==0 )
				{
					dMinXValue = dxMin;		
				}
				else
				{
					dMinXValue = (dMinXValue >= dxMin) ? dxMin :  dMinXValue;
				}

				double dxMax = dOverlayX[LoopOverlay, nFileVar-1];		
				if( LoopOverlay==0 )
				{
					dMaxXValue = dxMax;
				}
				else
				{
					dMaxXValue = (dMaxXValue >= dxMax ) ? dMaxXValue : dxMax;
				}
				
			
				// comboBox2 lists the series as 1-based numbers in creation order.
				this.comboBox2.Items.Add(LoopOverlay + 1);
			}
			
			
				// The X labels below are written to the dimension scale and sized by the
				// per-series point count.
				int nFileV = (int)nCDFVar;
			
				//Find Maximum and Minimum of CDF variables to use as 
				//X-axis
			
				((System.Collections.ArrayList)(this.m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add(dMinXValue.ToString(this.m_strDecimals));
				
				// nFileV labels are spread evenly over the range, with label j = min + (max - min)
				// * j / (nFileV - 1). So min 0, max 10 and 6 points give 0, 2, 4, 6, 8, 10. With a
				// single point the loop is skipped, but both the min and max labels are still
				// added.
				for(int j=1; j<nFileV-1; j++)
				{
					((System.Collections.ArrayList)(this.m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add((dMinXValue + (dMaxXValue-dMinXValue)* j / ((double)(nFileV-1))).ToString(this.m_strDecimals));
				}
				((System.Collections.ArrayList)(this.m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add(dMaxXValue.ToString(this.m_strDecimals));
			
				//Too many label, show every other 6 point
				if(nFileV > 150 )
				{
					// Label and tick spacing follows the point count: every 18 points above 150,
					// every point below 11, and every 6 otherwise, each with its own minor tick
					// count.
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 18;

					//Set minor tick
					((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 15;
				}
				else if (nFileV < 11)
				{
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 1;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 1;

					//Set minor tick
					((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 3;
				}
				else
				{
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
					this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 6;

					//Set minor tick
					((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).MinorTickCount = 5;
				}
				
				//Prevent overwriting
				((AxisScale)this.m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;
			
			//右上の凡例を消去、枠線も消す
			//Delete legend at top right.
			this.chartControl.Legends[0].Backplane.Visible = false;

			// The legend's grid and outline lines are made white and zero width, so its entries
			// show without a frame.
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
		
			// Selects the first series in the list, which relies on comboBox2 holding at least one
			// item.
			this.comboBox2.SelectedIndex = 0;
			
			//開く時にマウスが重ならないように
			//To prevent overlapping the curves.
			this.chartControl.Focus();
			// The redraw applies all the chart, axis, series and legend settings made above in one
			// pass.
			this.chartControl.Refresh();
		}
	}
}
