/*
 * Draws data on the Xceed chart held in m_Chart and chartControl, either as box-and-whisker items
 * or as one line per matrix row. BoxWhiskerChartShowItem builds one box-and-whisker item out of
 * separate shape series at X = nIndex * 10, adds a shape for each data value outside Q1..Q3, and
 * adds a legend entry in the item's color. It reads m_Chart but never sets it, so m_Chart must
 * already refer to a chart. ChartStandard2DLineShow sets m_Chart to chartControl.Charts[0] and
 * sets up the title, axes and walls. It then fills m_Line with one LineSeries per row, naming and
 * styling each one from the row mode and the flags m_bIsControlChart and m_bIs2DLineNP, and
 * placing its points by the column mode. ChartStandard3DLineNPShow sets m_bIs3DLineNP only for the
 * length of a call to ChartStandard3DLineShow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// BoxWhiskerの箱ひげ図を表示する
		/// </summary>
		/// <param name="bwItem">BoxWhisker構造体</param>
		/// <param name="nIndex">描画する系列の番号(0～)</param>
		private void BoxWhiskerChartShowItem(BoxWhiskerVariable bwItem, int nIndex, Color crColor)
		{
			//Min
			ShapeSeries BoxWhiskerMinLine = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerMinLine.Name = "Min";
			BoxWhiskerMinLine.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerMinLine.UseXValues = true;
			BoxWhiskerMinLine.UseZValues = false;
			BoxWhiskerMinLine.ShapeStyle = BarStyle.Bar;
			// The Min cap is a flat shape at Y = Min with a fourth argument of 4 and a fifth of 0,
			// so it is wide but has no height. Every shape of this item uses X = nIndex * 10, so
			// item 3 stands at X = 30.
			BoxWhiskerMinLine.AddShape(bwItem.Min, nIndex * 10, 0, 4, 0, 0);
			// Sets the outline of the shape.
			BoxWhiskerMinLine.ShapeBorder.Width = 1;
			BoxWhiskerMinLine.ShapeBorder.Color = crColor;

			//Min-Q1
			ShapeSeries BoxWhiskerMinQ1Line = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerMinQ1Line.Name = "Min Q1";
			BoxWhiskerMinQ1Line.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerMinQ1Line.UseXValues = true;
			BoxWhiskerMinQ1Line.UseZValues = false;
			BoxWhiskerMinQ1Line.ShapeStyle = BarStyle.Bar;
			// The lower whisker is centred halfway between Min and Q1, with a height of Q1 - Min
			// and no width. For example, Min = 2 and Q1 = 6 give a centre of 4 and a height of 4,
			// so the line runs from 2 to 6.
			BoxWhiskerMinQ1Line.AddShape((bwItem.Q1 - bwItem.Min) / 2 + bwItem.Min, nIndex * 10, 0, 0, (bwItem.Q1 - bwItem.Min), 0);
			// Sets the outline of the shape.
			BoxWhiskerMinQ1Line.ShapeBorder.Width = 1;
			BoxWhiskerMinQ1Line.ShapeBorder.Color = crColor;

			//Q1-Median
			ShapeSeries BoxWhiskerQ1MedianLine = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerQ1MedianLine.Name = "Q1 Median";
			BoxWhiskerQ1MedianLine.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerQ1MedianLine.UseXValues = true;
			BoxWhiskerQ1MedianLine.UseZValues = false;
			BoxWhiskerQ1MedianLine.ShapeStyle = BarStyle.Bar;
			// The box is drawn as two halves 8 wide, Q1..Median here and Median..Q3 below. The
			// edge the two halves share at Median is the median line. For example, Q1 = 6 and
			// Median = 9 give a centre of 7.5 and a height of 3.
			BoxWhiskerQ1MedianLine.AddShape((bwItem.Median - bwItem.Q1) / 2 + bwItem.Q1, nIndex * 10, 0, 8, (bwItem.Median - bwItem.Q1), 0);
			// Sets the outline of the shape.
			BoxWhiskerQ1MedianLine.ShapeBorder.Width = 1;
			BoxWhiskerQ1MedianLine.ShapeBorder.Color = crColor;
			// Sets the interior of the shape transparent.
			BoxWhiskerQ1MedianLine.ShapeFillEffect.SetTransparencyPercent(100);

			//Median-Q3
			ShapeSeries BoxWhiskerMedianQ3Line = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerMedianQ3Line.Name = "Median Q3";
			BoxWhiskerMedianQ3Line.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerMedianQ3Line.UseXValues = true;
			BoxWhiskerMedianQ3Line.UseZValues = false;
			BoxWhiskerMedianQ3Line.ShapeStyle = BarStyle.Bar;
			BoxWhiskerMedianQ3Line.AddShape((bwItem.Q3 - bwItem.Median) / 2 + bwItem.Median, nIndex * 10, 0, 8, (bwItem.Q3 - bwItem.Median), 0);
			// Sets the outline of the shape.
			BoxWhiskerMedianQ3Line.ShapeBorder.Width = 1;
			BoxWhiskerMedianQ3Line.ShapeBorder.Color = crColor;
			// Sets the interior of the shape transparent.
			BoxWhiskerMedianQ3Line.ShapeFillEffect.SetTransparencyPercent(100);

			//Q3-Max
			ShapeSeries BoxWhiskerQ3MaxLine = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerQ3MaxLine.Name = "Q3 Max";
			BoxWhiskerQ3MaxLine.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerQ3MaxLine.UseXValues = true;
			BoxWhiskerQ3MaxLine.UseZValues = false;
			BoxWhiskerQ3MaxLine.ShapeStyle = BarStyle.Bar;
			// The upper whisker is built like the lower one, centred between Q3 and Max with a
			// height of Max - Q3 and no width.
			BoxWhiskerQ3MaxLine.AddShape((bwItem.Max - bwItem.Q3) / 2 + bwItem.Q3, nIndex * 10, 0, 0, (bwItem.Max - bwItem.Q3), 0);
			// Sets the outline of the shape.
			BoxWhiskerQ3MaxLine.ShapeBorder.Width = 1;
			BoxWhiskerQ3MaxLine.ShapeBorder.Color = crColor;

			//Max
			ShapeSeries BoxWhiskerMaxLine = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
			BoxWhiskerMaxLine.Name = "Max";
			BoxWhiskerMaxLine.DataLabels.Mode = DataLabelsMode.None;
			BoxWhiskerMaxLine.UseXValues = true;
			BoxWhiskerMaxLine.UseZValues = false;
			BoxWhiskerMaxLine.ShapeStyle = BarStyle.Bar;
			// The Max cap mirrors the Min cap: 4 wide, no height, at Y = Max.
			BoxWhiskerMaxLine.AddShape(bwItem.Max, nIndex * 10, 0, 4, 0, 0);
			// Sets the outline of the shape.
			BoxWhiskerMaxLine.ShapeBorder.Width = 1;
			BoxWhiskerMaxLine.ShapeBorder.Color = crColor;

			//Point
			for(int i = 0; i < bwItem.Count; i++)
			{
				// bwItem.Data must hold at least bwItem.Count values, because each index below
				// Count is read.
				double dPoint = bwItem.Data[i];
				// Any value strictly below Q1 or strictly above Q3 gets its own mark, including
				// values that lie inside the whiskers. Values equal to Q1 or Q3 are skipped. With
				// Q1 = 3 and Q3 = 7, a value of 8 is drawn and 7 is not. Each mark adds a whole
				// new series, so the series count grows with the number of such values.
				if(dPoint < bwItem.Q1 || dPoint > bwItem.Q3)
				{
					ShapeSeries BoxWhiskerPointLine = (ShapeSeries)m_Chart.Series.Add(SeriesType.Shape);
					BoxWhiskerPointLine.Name = "Point";
					BoxWhiskerPointLine.DataLabels.Mode = DataLabelsMode.None;
					BoxWhiskerPointLine.UseXValues = true;
					BoxWhiskerPointLine.UseZValues = false;
					BoxWhiskerPointLine.ShapeStyle = BarStyle.Bar;
					// Each mark is a small shape, 1 by 2, at the value's Y and the item's X. Its
					// solid fill, set below, tells it apart from the hollow box.
					BoxWhiskerPointLine.AddShape(dPoint, nIndex * 10, 0, 1, 2, 0);
					// Sets the outline of the shape.
					BoxWhiskerPointLine.ShapeBorder.Width = 1;
					BoxWhiskerPointLine.ShapeBorder.Color = crColor;
					// Sets the interior color of the shape.
					BoxWhiskerPointLine.ShapeFillEffect.Color = crColor;
				}
			}

			// Creates a chart legend data item that will be used to illustrate 
			// the associated series
			LegendDataItem labelLine = new LegendDataItem();

			// No line for the data representation
			labelLine.LineProps.Width = 0;

			// The marker will be on a solid background filled with the color
			// of the associated series.
			labelLine.MarkFillEffect.Color = crColor;

			// The marker's line will have a width of 1 pixel
			labelLine.MarkLineProps.Width = 1;

			// The marker style.
			labelLine.MarkShape = LegendMarkShape.Rectangle;

			// The text of the item will be the name of the associated series.
			labelLine.Text = bwItem.Name;

			// Add the item to the chart legend
			chartControl.Legends[0].Data.Items.Add(labelLine);
		}

		/// <summary>
		/// Builds a line chart with iRow series of iCol points each, read from Matrix[i, j]. Matrix
		/// must be at least iRow by iCol. nRowSelected chooses how series are named and
		/// nColSelected how points are placed along X. In modes 0 to 4, strRowStart and strColStart
		/// are parsed with Convert, which throws on text that is not an integer. strLegend becomes
		/// the X axis title and m_strYaxisName the Y axis title.
		/// </summary>
		private void ChartStandard2DLineShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix
											,int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);
			m_Chart = chartControl.Charts[0];
			// The width is added to the current value, so each call on the same chart widens it by
			// another 95.
			m_Chart.Width += 95;
			ChartLabel c = chartControl.Labels.AddHeader(m_strChartTitle);
			c.TextProps.Backplane.Visible = false;
			c.TextProps.Color = Color.Navy;
			c.TextProps.HasShadow = true;
			c.TextProps.HorizontalAlign = HorizontalAlign.Left;
			c.TextProps.VerticalAlign = VerticalAlign.Top;
			c.TextProps.ShadowOffsetY = 3;
			c.TextProps.OffsetX = 250+82;
			c.HorizontalMargin = 2.0f;
			c.VerticalMargin = 2.0f;
			// The orthogonal projection together with the hidden depth axis shows the chart
			// without perspective.
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false ;
			// -1 keeps a numeric X axis. 0 to 4 switch it to dimension mode, which matches the
			// label cases in the column loop below. Any other value leaves the scale mode as it
			// is.
			switch(nColSelected)
			{
				case -1:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
					break;
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
					m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
					break;
			}
			// The back, left and floor walls are hidden and set to zero width, so no frame is
			// drawn around the plot.
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0.0f;
			m_Chart.Wall(ChartWallType.Left).Width = 0.0f;
			m_Chart.Wall(ChartWallType.Floor).Width = 0.0f;
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			// For control charts the major grid lines are turned off on the back, left and floor
			// walls.
			if(m_bIsControlChart)
			{
				m_Chart.Axis(StandardAxis.PrimaryY).SetMajorShowAtWall(ChartWallType.Back, false);
				m_Chart.Axis(StandardAxis.PrimaryY).SetMajorShowAtWall(ChartWallType.Left, false);
				m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
			}

			string[] strRowNameValue;
			string[] strRowNameDivider = {"::"};	//iHTMLSTRING_DIVIDER
			// The array from Split may hold more or fewer than iRow entries. When nRowSelected
			// is -1, each row reads strRowNameValue[i], so m_strRowName must hold at least iRow
			// names separated by "::". Empty names are kept, so each row keeps its own name.
			strRowNameValue = m_strRowName.Split(strRowNameDivider, StringSplitOptions.None);
			// A new array of iRow series replaces m_Line on each call. The naming, styling and
			// point loops below all index it by row i.
			m_Line = new LineSeries[iRow];
			for(int i = 0; i < iRow; i++)
			{
				m_Line[i] = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
				switch(nRowSelected)
				{
					case -1:
						m_Line[i].Name = strRowNameValue[i];
						break;
					case 0:		//ラべル-数値の場合
					{
						// In number mode the row start is parsed once per row and offset by the
						// row index. With strRowStart "5" and strXName "Lot", row 2 is named "Lot
						// 7".
						long lVal = System.Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName + " " + (lVal + i).ToString("F0");
						break;
					}
					case 1:		//ラベル-アルファベットの場合
					{
						long lVal = System.Convert.ToInt64(strRowStart);
						// In letter mode the index wraps every 26 letters, with 65 giving 'A'.
						// Start 24 plus row 3 gives 27 % 26 = 1, which is 'B'.
						m_Line[i].Name = strXName + " " + System.Convert.ToChar((lVal + i) % 26 + 65).ToString();
						break;
					}
					case 2:		//ラベル-月単位の場合
					{
						int nVal = System.Convert.ToInt32(strRowStart);
						// In month mode the start is a zero-based month, with 0 for Jan., and
						// wraps every 12. Start 10 plus row 3 gives 13 % 12 = 1, which is "Feb.".
						switch((nVal + i) % 12)
						{
							case 0:
								m_Line[i].Name = strXName + " Jan.";
								break;
							case 1:
								m_Line[i].Name = strXName + " Feb.";
								break;
							case 2:
								m_Line[i].Name = strXName + " Mar.";
								break;
							case 3:
								m_Line[i].Name = strXName + " Apr.";
								break;
							case 4:
								m_Line[i].Name = strXName + " May.";
								break;
							case 5:
								m_Line[i].Name = strXName + " Jun.";
								break;
							case 6:
								m_Line[i].Name = strXName + " Jul.";
								break;
							case 7:
								m_Line[i].Name = strXName + " Aug.";
								break;
							case 8:
								m_Line[i].Name = strXName + " Sep.";
								break;
							case 9:
								m_Line[i].Name = strXName + " Oct.";
								break;
							case 10:
								m_Line[i].Name = strXName + " Nov.";
								break;
							case 11:
								m_Line[i].Name = strXName + " Dec.";
								break;
						}
						break;
					}
					case 3:		//ラベル-曜日の場合
					{
						int nVal = System.Convert.ToInt32(strRowStart);
						// In weekday mode the start counts from 0 for Mon. and wraps every 7.
						// Start 5 plus row 4 gives 9 % 7 = 2, which is "Wed.".
						switch((nVal + i) % 7)
						{
							case 0:
								m_Line[i].Name = strXName + " Mon.";
								break;
							case 1:
								m_Line[i].Name = strXName + " Tue.";
								break;
							case 2:
								m_Line[i].Name = strXName + " Wed.";
								break;
							case 3:
								m_Line[i].Name = strXName + " Thu.";
								break;
							case 4:
								m_Line[i].Name = strXName + " Fri.";
								break;
							case 5:
								m_Line[i].Name = strXName + " Sat.";
								break;
							case 6:
								m_Line[i].Name = strXName + " Sun.";
								break;
						}
						break;
					}
					case 4:		//ラベル-年単位の場合
					{
						// Year mode names rows exactly as number mode does: the parsed start plus
						// the row index, after strXName.
						long lVal = System.Convert.ToInt64(strRowStart);
						m_Line[i].Name = strXName + " " + (lVal + i).ToString("F0");
						break;
					}
				}

				// The label format is always set, but the labels only appear when m_bShowValue
				// sets the mode to Every.
				m_Line[i].DataLabels.Format = "<value>";
				m_Line[i].LineStyle = LineSeriesStyle.Line;
				if(m_bShowValue)
				{
					m_Line[i].DataLabels.Mode = DataLabelsMode.Every;
					m_Line[i].DataLabels.Text.Backplane.Visible = false;
					m_Line[i].DataLabels.ArrowLine.Width = 0;
				}
				else
				{
					m_Line[i].DataLabels.Mode = DataLabelsMode.None;
				}
				if(m_bShowLegend)
				{
					m_Line[i].Legend.Mode = SeriesLegendMode.Auto;
				}
				else
				{
					m_Line[i].Legend.Mode = SeriesLegendMode.None;
				}
				// In control charts row 0 is drawn as a thin black line with markers. Every later
				// row is 2 wide with no markers and takes its line color from the cycle below.
				// 2DLineNP rows are also 2 wide with no markers. Any other chart gets thin black
				// lines with markers.
				if(m_bIsControlChart)
				{
					//iConstant_ControlChartの場合
					m_Line[i].InflateMargins = true;
					if(i != 0)
					{
						m_Line[i].LineBorder.Width = 2;
						m_Line[i].Markers.Visible = false;
					}
					else
					{
						m_Line[i].LineBorder.Width = 1;
						m_Line[i].LineBorder.Color = Color.Black;
						m_Line[i].Markers.Visible = true;
					}
				}
				else if(m_bIs2DLineNP)
				{
					//iConstant_2DLineNPの場合
					m_Line[i].LineBorder.Width = 2;
					m_Line[i].InflateMargins = false;
					m_Line[i].Markers.Visible = false;
				}
				else
				{
					m_Line[i].LineBorder.Color = Color.Black;
					m_Line[i].LineBorder.Width = 1;
					m_Line[i].InflateMargins = true;
					m_Line[i].Markers.Visible = true;
				}
				//--------
				switch(i % 10)
				{
					// Colors repeat every ten rows, so row 12 gets 12 % 10 = 2, Red. Marker colors
					// always follow the cycle. The line color follows it only for control-chart
					// rows other than 0 and for 2DLineNP rows; otherwise the black set above
					// stays.
					case 0:
						m_Line[i].Markers.Border.Color = Color.Blue;
						m_Line[i].Markers.FillEffect.Color = Color.Blue;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.Blue;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.Blue;
						}
						break;
					case 1:
						m_Line[i].Markers.Border.Color = Color.DarkOrchid;
						m_Line[i].Markers.FillEffect.Color = Color.DarkOrchid;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.DarkOrchid;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.DarkOrchid;
						}
						break;
					case 2:
						m_Line[i].Markers.Border.Color = Color.Red;
						m_Line[i].Markers.FillEffect.Color = Color.Red;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.Red;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.Red;
						}
						break;
					case 3:
						m_Line[i].Markers.Border.Color = Color.SkyBlue;
						m_Line[i].Markers.FillEffect.Color = Color.SkyBlue;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.SkyBlue;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.SkyBlue;
						}
						break;
					case 4:
						m_Line[i].Markers.Border.Color = Color.Green;
						m_Line[i].Markers.FillEffect.Color = Color.Green;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.Green;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.Green;
						}
						break;
					case 5:
						m_Line[i].Markers.Border.Color = Color.Black;
						m_Line[i].Markers.FillEffect.Color = Color.Black;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.Black;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.Black;
						}
						break;
					case 6:
						m_Line[i].Markers.Border.Color = Color.Tomato;
						m_Line[i].Markers.FillEffect.Color = Color.Tomato;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.Tomato;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.Tomato;
						}
						break;
					case 7:
						m_Line[i].Markers.Border.Color = Color.SlateGray;
						m_Line[i].Markers.FillEffect.Color = Color.SlateGray;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.SlateGray;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.SlateGray;
						}
						break;
					case 8:
						m_Line[i].Markers.Border.Color = Color.YellowGreen;
						m_Line[i].Markers.FillEffect.Color = Color.YellowGreen;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.YellowGreen;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.YellowGreen;
						}
						break;
					case 9:
						m_Line[i].Markers.Border.Color = Color.DarkRed;
						m_Line[i].Markers.FillEffect.Color = Color.DarkRed;
						if(m_bIsControlChart && i != 0)
						{
							m_Line[i].LineBorder.Color = Color.DarkRed;
						}
						else if(m_bIs2DLineNP)
						{
							m_Line[i].LineBorder.Color = Color.DarkRed;
						}
						break;
				}
				// Every series gets small round markers. Whether they are shown was decided by the
				// chart-type branch above.
				m_Line[i].Markers.Style = PointStyle.Ellipse;
				m_Line[i].Markers.Width = 1.5f;
				m_Line[i].Markers.Height = 1.5f;

				// The column mode decides how each of the iCol points is added. If nColSelected is
				// outside -1..4 no case matches and the series gets no points.
				for(int j = 0; j < iCol; j++)
				{
					switch(nColSelected)
					{
						case -1:	//サーバにしないとき
							// With -1 the points are placed by X value taken from dColValue[j],
							// which needs at least iCol entries; no X labels are added.
							m_Line[i].AddXY(Matrix[i,j], dColValue[j]);
							break;
						case 0:		//ラべル-数値の場合
						{
							// In the label modes the value is appended by position, so column j
							// lands at the j-th dimension slot. The matching text comes from the X
							// axis labels.
							m_Line[i].Add(Matrix[i,j]); 
							long lVal = System.Convert.ToInt64(strColStart);
							// The X labels are added inside the row loop, so the same iCol
							// labels are appended again for every row; the axis receives iRow *
							// iCol labels in total.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((lVal + j).ToString());
							break;
						}
						case 1:		//ラベル-アルファベットの場合
						{
							m_Line[i].Add(Matrix[i,j]); 
							long lVal = System.Convert.ToInt64(strColStart);
							// Column letters use the same wrap-by-26 rule as row names.
							// strColStart "25" gives 'Z' for column 0 and 'A' for column 1.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(System.Convert.ToChar((lVal + j) % 26 + 65).ToString());
							break;
						}
						case 2:		//ラベル-月単位の場合
						{
							m_Line[i].Add(Matrix[i,j]);
							int nVal = System.Convert.ToInt32(strColStart);
							// Column months count from 0 for "Jan." and wrap every 12, as the row
							// names do. The month labels carry no strXName prefix.
							switch((nVal + j) % 12)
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
						}
						case 3:		//ラベル-曜日の場合
						{
							m_Line[i].Add(Matrix[i,j]);
							// Column weekdays count from 0 for "Mon." and wrap every 7.
							int nVal = System.Convert.ToInt32(strColStart);
							switch((nVal + j) % 7)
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
						}
						case 4:		//ラべル-年単位の場合
						{
							m_Line[i].Add(Matrix[i,j]); 
							long lVal = System.Convert.ToInt64(strColStart);
							// Year columns get the plain number: the parsed start plus the column
							// index.
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((lVal + j).ToString());
							break;
						}
					}
				}
				// Each series is set to 60 percent of the depth slot.
				m_Line[i].DepthPercent = 60;
				// In modes 0 to 4, automatic labels are turned off so the X axis shows the labels
				// added above, and the chart is refreshed once per row. For any other mode,
				// including -1, UseXValues is set so the X values passed to AddXY decide where
				// each point goes.
				if(nColSelected == 0 || nColSelected == 1 || nColSelected == 2 || nColSelected == 3 || nColSelected == 4)
				{
					//数値、英語、月単位、曜日、年単位の場合
					m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
					chartControl.Refresh () ;
				}
				else
				{
					//日付の場合
					m_Line[i].UseXValues = true;
				}
			}
			//Ｐ管理図
			if(m_bIsControlP)
			{
				// For P control charts the Y axis value format is set to None.
				m_Chart.Axis(StandardAxis.PrimaryY).ValueFormat.Format = Xceed.Chart.Utilities.ValueFormat.None;
			}
			// The legend sits at the top left with a hidden, fully transparent backplane. Its grid
			// and outline lines are white with zero width, so only the entries show.
			chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.TopLeft);
			chartControl.Legends[0].HorizontalAlign = HorizontalAlign.Left;
			chartControl.Legends[0].VerticalAlign = VerticalAlign.Top;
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
			// One final refresh shows the finished chart. In modes 0 to 4 this comes after the
			// per-row refreshes.
			chartControl.Refresh () ;
		}
		/// <summary>
		/// 3D折れ線グラフ
		/// </summary>
		private void ChartStandard3DLineNPShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix
												,int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			//射影法を有効にする
			m_bIs3DLineNP = true;
			// m_bIs3DLineNP is true only while ChartStandard3DLineShow runs and is reset when it
			// returns. No try/finally surrounds the call, so an exception leaves the flag set to
			// true.
			ChartStandard3DLineShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
			//射影法を無効にする
			m_bIs3DLineNP = false;
		}
	}
}
