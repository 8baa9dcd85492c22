/*
 * Builds a two-dimensional point chart from a value matrix, adding one point series per matrix row
 * and one point per matrix column. The method first styles the chart (background, header,
 * projection, axes, walls), then picks the X axis mode from nColSelected. It then loops over the
 * rows, naming, colouring and filling each series. The row and column selector codes choose how
 * names and axis labels are made: raw numbers, counters, letters, months or weekdays. The method
 * reads the fields m_strChartTitle, m_strYaxisName, m_bShowValue and m_bShowLegend, and writes
 * m_Chart and m_Point, so those flags and texts must be set before it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;

namespace DrareDorForecast
{
    /// <summary>
    /// User control that draws the value table as a flat point chart, one coloured point series per
    /// table row, with value labels and legend switched by the show flags.
    /// </summary>
    public partial class DrareDorForcastChartControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Matrix is read as Matrix[row, col] for row &lt; iRow and col &lt; iCol, so it must be at
        /// least iRow by iCol. dRowValue needs iRow entries when nRowSelected is -1, and dColValue
        /// needs iCol entries when nColSelected is -1. strRowStart and strColStart are parsed with
        /// Convert, so a non-numeric text throws FormatException once a counter, letter, month or
        /// weekday mode reaches them.
        /// </summary>
        private void ChartStandard2DPointShow(long iRow, long iCol, double[] dRowValue, double[] dColValue,
                              double[,] Matrix, int  nRowSelected, int nColSelected,string strRowStart, 
                              string  strColStart, string strXName, string strLegend)
        {
            
            //set the chart Background and the ChartTitle
            chartControl.Background.FillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal,
                Xceed.Chart.GLCore.GradientVariant.Variant2, System.Drawing.Color.White, System.Drawing.Color.White);

            
            // Only the first chart of the control is used; everything below styles or fills this
            // one chart.
            m_Chart = chartControl.Charts[0];

            // These add to the current size rather than setting it, so each call makes the chart
            // 35 wider and 20 taller than before.
            m_Chart.Width += 35;
            m_Chart.Height += 20;
            // Each call adds a new header label to the control's label collection, using the title
            // held in m_strChartTitle.
            Xceed.Chart.Standard.ChartLabel labelHeader = chartControl.Labels.AddHeader(m_strChartTitle);
            labelHeader.TextProps.Backplane.Visible = false;
            labelHeader.TextProps.Color = Color.Navy;
            labelHeader.TextProps.HasShadow = true;
            labelHeader.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
            labelHeader.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
            labelHeader.TextProps.ShadowOffsetY = 3;
            // With left alignment, this offset pushes the title 260 units right of its anchor.
            labelHeader.TextProps.OffsetX = 260;
            
            labelHeader.HorizontalMargin = 2;
            labelHeader.VerticalMargin = 2;

            // An orthogonal projection with the depth axis hidden makes the chart look flat, even
            // though it is drawn in the chart's 3D view.
            m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.Orthogonal);

            m_Chart.Axis(StandardAxis.Depth).Visible = false;

            //set axis attribute
            switch(nColSelected)
            {
                // A selector of -1 means the columns carry real numbers (dColValue), so the X axis
                // is numeric. Codes 0 to 4 treat columns as categories, which are labelled one by
                // one further down. Any other code leaves the scale mode as it was.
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
            
            // Dotted major grid lines are drawn on the back wall for both axes, so the points can
            // be read against the grid.
            m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
            m_Chart.Axis(StandardAxis.PrimaryX).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dot;
            m_Chart.Axis(StandardAxis.PrimaryY).MajorGridLine.Pattern = Xceed.Chart.Standard.LinePattern.Dot;

            // Zero-width back, left and front walls keep the plot area flat, with no visible wall
            // depth.
            m_Chart.Wall(ChartWallType.Back).Width = 0;
            m_Chart.Wall(ChartWallType.Left).Width = 0;
            m_Chart.Wall(ChartWallType.Front).Width = 0;

            // The Y title comes from the m_strYaxisName field, while the X title comes from the
            // strLegend argument.
            m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
            m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;

            // The array is sized to the row count. With iRow of 0 no series is created, and only
            // the legend styling and the refresh run.
            m_Point = new PointSeries[iRow];
                       
            //assign values to chart
            for(long i = 0; i < iRow; i++)
            {
                // Series.Add returns the new series as a base type, so it is cast to PointSeries
                // here. The series is both stored in m_Point and attached to m_Chart.
                m_Point[i] = (PointSeries) m_Chart.Series.Add(SeriesType.Point);

                switch(nRowSelected)
                {
                    case -1:
                        // Code -1 names the row by its numeric value with two decimals, for
                        // example strXName "Load" and 1.5 give "Load 1.50".
                        m_Point[i].Name = strXName + " " + dRowValue[i].ToString("F2") ;
                        break;
                    case 0:
                        // Codes 0 and 4 both name rows by a counter that starts at strRowStart,
                        // for example start 10 and i = 2 give "10 + 2", shown as "12".
                        long nRowStart = System.Convert.ToInt64(strRowStart);
                        m_Point[i].Name = strXName + " " + ((nRowStart + i).ToString("F0"));
                        break;
                    case 1:
                        long nRowStart1 = System.Convert.ToInt64(strRowStart);
                        // Adding 65 turns 0..25 into the letters 'A'..'Z', and the modulo wraps
                        // around after 'Z'. For example, start 27 and i = 0 give 27 % 26 = 1,
                        // which is 'B'.
                        m_Point[i].Name = strXName + " " +
                            System.Convert.ToChar((nRowStart1 + i) % 26 + 65).ToString();
                        break;
                    case 2:
                        int  iRowStart = System.Convert.ToInt32(strRowStart);
                        // The month index cycles from strRowStart with 0 as January, for example
                        // start 10 and i = 3 give 13 % 12 = 1, which is "Feb.". A negative
                        // remainder matches no case, so the series keeps its default name.
                        int iRemain = (iRowStart + (int)i) % 12;

                        switch (iRemain)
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
                        int  iRowStart1 = System.Convert.ToInt32(strRowStart);
                        // The weekday index cycles every 7 rows with 0 as Monday, for example
                        // start 5 and i = 4 give 9 % 7 = 2, which is "Wed.". As with months, a
                        // negative remainder sets no name.
                        int iRemain1 = (iRowStart1 + (int)i) % 7;

                        switch(iRemain1)
                        {
                            case 0:
                                m_Point[i].Name = strXName + " " + "Mon." ;
                                break;
                            case 1:
                                m_Point[i].Name = strXName + " " + "Tue." ;
                                break;
                            case 2:
                                m_Point[i].Name = strXName + " " + "Wed." ;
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
                    case 4:
                        // Same counter naming as code 0.
                        long nRowStart2 = System.Convert.ToInt64(strRowStart);
                        m_Point[i].Name = strXName + " " + ((nRowStart2 + i).ToString("F0"));
                        break;

                }

                //show values in the char
                m_Point[i].DataLabels.Format = "<value>";
                // The label format shows each point's value. Whether labels are drawn at all
                // depends on the mode set just below.
                m_Point[i].PointStyle = PointStyle.Ellipse;

                // With m_bShowValue set, every point gets its value label, with no backplane and a
                // zero-width arrow line. Otherwise labels are switched off completely.
                if(m_bShowValue == true)
                {
                    m_Point[i].DataLabels.Mode = DataLabelsMode.Every;
                    m_Point[i].DataLabels.Text.Backplane.Visible = false;  //close value label backgroud
                    m_Point[i].DataLabels.ArrowLine.Width = 0;
                }
                else
                {
                    m_Point[i].DataLabels.Mode = DataLabelsMode.None;
                }

                //show legend in the char
                if(m_bShowLegend == true)
                {
                    // Auto mode lets the legend list the series under the name given above. Mode
                    // None leaves the row out of the legend.
                    m_Point[i].Legend.Mode = SeriesLegendMode.Auto;
                }
                else m_Point[i].Legend.Mode = SeriesLegendMode.None;

                // Margins are inflated so that points at the edge of the range are not clipped by
                // the axes.
                m_Point[i].InflateMargins = true;

                // Colours repeat every 10 rows, for example row 12 gives 12 % 10 = 2, which is
                // Red. Fill and border use the same colour so each point looks solid.
                switch (i % 10)
                {
                    case 0:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.SlateGray;
                        break;
                    case 1:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.DarkOrchid;
                        break;
                    case 2:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.Red;
                        break;
                    case 3:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.SkyBlue;
                        break;
                    case 4:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.Green;
                        break;
                    case 5:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.Black;
                        break;
                    case 6:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.Tomato;
                        break;
                    case 7:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.Blue;
                        break;
                    case 8:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.YellowGreen;
                        break;
                    case 9:
                        m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
                        m_Point[i].PointBorder.Color = System.Drawing.Color.DarkRed;
                        break;
                }
               
                //set point size
                m_Point[i].Size = 3;
                
                //put assigned values to the chart
                for(int k = 0; k < iCol; k++)
                {
                    // The column selector is checked again for every cell, because it decides both
                    // how the value is added and which X label goes with it. A code outside -1..4
                    // adds no points at all.
                    switch(nColSelected)
                    {
                        case -1:
                            // In numeric mode the cell value and the column's dColValue are added
                            // as a pair, and UseXValues is turned on after the loop so that the X
                            // positions are used.
                            m_Point[i].AddXY((double)Matrix[i,k], dColValue[k]);
                            break;
                        case 0:
                            m_Point[i].Add((double)Matrix[i,k]);
                           
                            // In category modes only the value is added, so points are placed by
                            // their index. A matching X axis label is appended, built from
                            // strColStart + k in the same way as the row names.
                            long nColStart = System.Convert.ToInt64(strColStart);
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColStart + k).ToString());

                            break;
                        case 1:
                            m_Point[i].Add((double)Matrix[i,k]);

                            long nColStart1 = System.Convert.ToInt64(strColStart);
                            // Column letters follow the same rule as the row letters, for example
                            // start 0 and k = 25 give 'Z', and k = 26 wraps back to 'A'.
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(System.Convert.ToChar((nColStart1 + k) % 26+ 65).ToString());
                            break;
                        case 2:
                            m_Point[i].Add((double)Matrix[i,k]);

                            int  iColStart = System.Convert.ToInt32(strColStart);
                            // Month labels cycle from strColStart with 0 as January, matching the
                            // row month mode.
                            int iColRemain = (iColStart + k) % 12;

                            switch(iColRemain)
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
                            m_Point[i].Add((double)Matrix[i,k]);

                            int  iColStart1 = System.Convert.ToInt32(strColStart);

                            // Weekday labels cycle every 7 columns with 0 as Monday, matching the
                            // row weekday mode.
                            switch((iColStart1 + k) % 7)
                            {
                                case 0:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Mon." );
                                    break;
                                case 1:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Tue." );
                                    break;
                                case 2:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Wed." );
                                    break;
                                case 3:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Thu.");
                                    break;
                                case 4:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Fri.");
                                    break;
                                case 5:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Sat.");
                                    break;
                                case 6:
                                    m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add( "Sun.");
                                    break;
                            }
                            break;
                        case 4:
                            m_Point[i].Add((double)Matrix[i,k]);

                            long nColStart2 = System.Convert.ToInt64(strColStart);
                            // Code 4 labels columns with the same plain counter as code 0.
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((nColStart2 + k).ToString());

                            break;
                    }
                }

                // These labels are appended inside the row loop, so the axis label list grows by
                // iCol entries for each row. For category modes the chart's automatic labels are
                // turned off so that the added labels are shown instead.
                if(nColSelected == 0 || nColSelected == 1|| nColSelected == 2
                    || nColSelected == 3 || nColSelected == 4)
                {
                    //close the auto-labels created by Xceed-Chart
                    m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                    // In category modes this redraw runs once per row, in addition to the final
                    // refresh at the end.
                    chartControl.Refresh();
                }

                else m_Point[i].UseXValues = true;
            }
            
            // The legend is made to blend into the white background: no backplane, and every grid
            // and outline line in it set to white with zero width.
            chartControl.Legends[0].Backplane.Visible = false;  //close the custom backgroud
            chartControl.Legends[0].Data.HorizontalLinesProps.Color = System.Drawing.Color.White;
            chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.VerticalLinesProps.Color = System.Drawing.Color.White;
            chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = System.Drawing.Color.White;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = System.Drawing.Color.White;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
            
            // A final redraw shows the finished chart, including the numeric mode, which has no
            // refresh inside the loop.
            chartControl.Refresh();
        }
    }
}
