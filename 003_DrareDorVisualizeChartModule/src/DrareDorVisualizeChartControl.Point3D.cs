/*
 * Builds a 3D point chart from a matrix of values in the chart control and lets two buttons toggle
 * value labels and the legend. ChartStandard3DPointShow styles the background, title, view, walls
 * and Y axis. It then adds one point series per matrix row, naming each series and coloring it in
 * rotation. Each row gets one point per matrix column. The X axis is either numeric, with X values
 * from dColValue, or a set of category labels (years, letters, months, weekdays or numbers)
 * counted up from strColStart. The button handlers flip the m_bShowValue and m_bShowLegend flags,
 * which this method reads while it builds each series, and then call ShowChart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using Xceed.Chart.Core;
using Diagram = Xceed.Chart.Core.Chart;

namespace DrareDorVisualizeChartModule
{
    public partial class DrareDorVisualizeChartControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Matrix is read as Matrix[row, column] for rows 0..iRow-1 and columns 0..iCol-1, so it
        /// must be at least iRow by iCol or the inner loop throws IndexOutOfRangeException.
        /// nRowSelected picks how series are named and nColSelected picks the X axis mode; both use
        /// the same codes: -1 custom or numeric, 0 year, 1 letter, 2 month, 3 weekday, 4 plain
        /// number.
        /// </summary>
        private void ChartStandard3DPointShow(long iRow , long iCol , double[] dRowValue , double[] dColValue , double[,] Matrix , int nRowSelected , int nColSelected , string strRowStart , string strColStart , string strXName, string strLegend)
        {
            ((FillEffect)(chartControl.Background.FillEffect)).SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, Color.White, Color.White);

            // The first chart in the control is the one that gets configured. Its width grows by
            // 170 from whatever width it has now, so the final width depends on the state before
            // the call.
            m_Chart = chartControl.Charts[0];
            m_Chart.Width += 170;
            m_Chart.Depth = 25;

            ///--Chart Title setting---------
            Xceed.Chart.Standard.ChartLabel cl = chartControl.Labels.AddHeader(m_strChartTitle);
            cl.TextProps.Backplane.Visible = false;
            cl.TextProps.Color = Color.Navy;
            cl.TextProps.HasShadow = true;
            cl.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
            cl.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
            cl.TextProps.ShadowOffsetY = 3;
            cl.TextProps.OffsetX = 260;
            cl.HorizontalMargin = 2;
            cl.VerticalMargin = 2;

            //--------------------3D View changed------------
            m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.OrthogonalElevated);
            // The depth axis is hidden, so the only visible axes are the X axis and the Y axis.
            m_Chart.Axis(StandardAxis.Depth).Visible = false;

            // With -1 the X axis is numeric and points are placed by their X values. With 0 to 4
            // it is a dimension axis that shows the labels added in the column loop. Any other
            // value leaves the scale mode as it was.
            switch (nColSelected)
            {
                case -1:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Numeric;
                    break;

                case 0:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;

                case 1:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;

                case 2:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;

                case 3:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;

                case 4:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  = Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;
            }
        
            // The front, back and floor walls are hidden, so only the axes frame the points.
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Front).Visible = false;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Back).Visible = false;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Visible = false;

            //--Y axis==============
            m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
            //--setting legend name. ---------------------------------------
            string[] strArr;
            // The separator is a string array because String.Split only splits on a
            // multi-character delimiter when given a string array.
            string[] strArrTemp = { "::" };

            // Custom row names come from strXName split on "::", with empty parts kept.
            // With nRowSelected -1 there must be at least iRow names, or strArr[i] throws
            // IndexOutOfRangeException. For example, "A::::B" gives three names.
            strArr = strXName.Split(strArrTemp, StringSplitOptions.None);
            
            // strLegend is used as the X axis title; the series names built below are what appear
            // in the legend.
            m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
            //-------------
            m_Point = new PointSeries[iRow];
            // Each matrix row becomes its own point series, and m_Point holds them for the rest of
            // the method.
            for (int i=0; i < iRow; i++)
            {
                m_Point[i]=(PointSeries)m_Chart.Series.Add(Xceed.Chart.Core.SeriesType.Point);

                // Codes 0 to 4 parse strRowStart again on every row, so a non-numeric start throws
                // FormatException from Convert. An nRowSelected outside -1..4 assigns no name
                // here.
                switch(nRowSelected)
                {
                    case -1:
                        m_Point[i].Name =strArr[i];
                        break;

                    case 0:
                        // Year naming adds the row index to the start value. For example, start
                        // "1999" at row 2 gives "<strXName> 2001".
                        long iSYear = Convert.ToInt64(strRowStart);
                        m_Point[i].Name = strXName + " " + (iSYear+i).ToString("F0");
                        break;

                    case 1:
                        // Letter naming wraps every 26 and adds 65 to land on 'A' to 'Z'. For
                        // example, start 0 at row 27 gives 27 % 26 = 1, which becomes 'B'.
                        long iSAlpha = Convert.ToInt64(strRowStart);
                        m_Point[i].Name = strXName + " " + Convert.ToChar(((iSAlpha + i)%26) + 65 ).ToString();
        
                        break;

                    case 2:
                        int iSMonth  = Convert.ToInt32(strRowStart);

                        // Month index 0 is January. For example, start 10 at row 3 gives 13 % 12 =
                        // 1, which is "Feb.". A negative sum gives a negative remainder that
                        // matches no case, so no name is set.
                        switch ((iSMonth + i)%12)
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
                        int iSDay  = Convert.ToInt32(strRowStart);
                        // Weekday index 0 is Monday. For example, start 5 at row 4 gives 9 % 7 =
                        // 2, which is "Wed.".
                        switch ((iSDay + i )%7)
                        {
                            case 0:
                                m_Point[i].Name = strXName + " " + "Mon.";
                                break;
                    
                            case 1:
                                m_Point[i].Name = strXName + " " + "Tue.";
                                break;

                            case 2:
                                m_Point[i].Name = strXName + " " + "Wed.";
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
                        long iNumber = Convert.ToInt64(strRowStart);
                        m_Point[i].Name =strXName + " " + (iNumber+i).ToString("F0");
                        break;
                }
                //----------------------
            
                m_Point[i].DataLabels.Format = "<value>";
                // Every series is drawn as spheres; their size is set to 3 after the colors.
                m_Point[i].PointStyle          = Xceed.Chart.Core.PointStyle.Sphere;
        
                //--2001.12.4--
                if(this.m_bShowValue == true)
                {
                    // When m_bShowValue is true, labels are shown for every point with no
                    // backplane and a zero-width arrow line. button_Label_Click flips this flag.
                    m_Point[i].DataLabels.Mode                       = Xceed.Chart.Core.DataLabelsMode.Every;

                    m_Point[i].DataLabels.Text.Backplane.Visible     = false;
                    m_Point[i].DataLabels.ArrowLine.Width = 0;
                }
                else
                {
                    m_Point[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                }
                //------
            
                if(this.m_bShowLegend == true)
                {
                    // button_Legend_Click flips m_bShowLegend, which decides whether each series
                    // gets a legend entry.
                    m_Point[i].Legend.Mode = SeriesLegendMode.Auto;
                }
                else
                {
                    m_Point[i].Legend.Mode = SeriesLegendMode.None;
                }
            
                m_Point[i].InflateMargins = true;
        
                // Colors repeat in a cycle of ten, so row 12 takes case 2 (red), the same as row
                // 2. Fill and border share one color so each sphere is a single solid tint.
                switch(i % 10)
                {
                    case 0: //blue
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Blue);
                        m_Point[i].PointBorder.Color = Color.Blue;
                        break;
                    case 1: //DarkOrchid
                        m_Point[i].PointFillEffect.SetSolidColor(Color.DarkOrchid);
                        m_Point[i].PointBorder.Color = Color.DarkOrchid;
                        break;

                    case 2: //red
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Red);
                        m_Point[i].PointBorder.Color = Color.Red;
                        break;

                    case 3: //skyblue
                        m_Point[i].PointFillEffect.SetSolidColor(Color.SkyBlue);
                        m_Point[i].PointBorder.Color = Color.SkyBlue;
                        break;
                    case 4: //green
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Green);
                        m_Point[i].PointBorder.Color = Color.Green;
                        break;
                    case 5: //black
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Black);
                        m_Point[i].PointBorder.Color = Color.Black;
                        break;
                    case 6: // tomato
                        m_Point[i].PointFillEffect.SetSolidColor(Color.Tomato);
                        m_Point[i].PointBorder.Color = Color.Tomato;
                        break;
                    case 7: //slategray
                        m_Point[i].PointFillEffect.SetSolidColor(Color.SlateGray);
                        m_Point[i].PointBorder.Color = Color.SlateGray;
                        break;
                    case 8: //YellowGreen
                        m_Point[i].PointFillEffect.SetSolidColor(Color.YellowGreen);
                        m_Point[i].PointBorder.Color = Color.YellowGreen;
                        break;
                    case 9: //DarkRed
                        m_Point[i].PointFillEffect.SetSolidColor(Color.DarkRed);
                        m_Point[i].PointBorder.Color = Color.DarkRed;
                        break;
                }
            
                m_Point[i].Size = 3;

                // The inner loop adds one point per matrix column to the current row's series.
                for (int j=0; j < iCol; j++)
                {
                    switch (nColSelected)
                    {
                        // In numeric mode the matrix value goes on Y and the column value
                        // dColValue[j] on X. dColValue therefore needs at least iCol entries,
                        // and the cast only works when the point series is an XYScatterSeries.
                        case -1:
                            ((XYScatterSeries) m_Point[i]).AddXY(Matrix[i,j], dColValue[j]);
                            break;

                        // In the dimension modes, Add takes only the Y value and the point sits at
                        // category position j. The axis label is added inside the row loop, so
                        // with 3 rows and 4 columns the X axis gets 12 labels, with the second and
                        // third rounds of four repeating the first.
                        case 0:
                            m_Point[i].Add(Matrix[i,j]);
                        
                            long iSYear = Convert.ToInt64(strColStart);
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iSYear+j).ToString());
                            break;

                        case 1:
                            m_Point[i].Add(Matrix[i,j]);

                            // The column letter uses the same wrap-at-26 rule as the series names,
                            // counted up from strColStart.
                            long iSAlpha = Convert.ToInt64(strColStart);
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(Convert.ToChar(((iSAlpha+j)%26) + 65 ).ToString());
                            break;

                        case 2:
                            m_Point[i].Add(Matrix[i,j]);
                            int iSMonth  = Convert.ToInt32(strColStart);
                        
                            // The month label starts at strColStart with 0 as January. A negative
                            // sum adds a point but no label.
                            switch ((iSMonth + j)%12)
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
                            m_Point[i].Add(Matrix[i,j]);

                            int iSDay  = Convert.ToInt32(strColStart);        
                            // The weekday label starts at strColStart with 0 as Monday. A negative
                            // sum adds a point but no label.
                            switch ((iSDay + j)%7)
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
                            m_Point[i].Add(Matrix[i,j]);

                            long iNumber = Convert.ToInt64(strColStart);
                            // For the plain-number mode, start "5" gives labels "5", "6", "7" for
                            // columns 0 to 2.
                            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((iNumber+j).ToString());
                            break;
                    }
                }

                //----------------------
                if (nColSelected == 0 || nColSelected == 1 || nColSelected == 2 || nColSelected ==3 || nColSelected == 4  )
                {
                    // Auto labels are turned off so the dimension axis shows the custom labels
                    // added above instead of generated ones. The control is refreshed once for
                    // each row.
                    m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels   = false;
                    chartControl.Refresh();
                }
                else
                {
                    ((XYScatterSeries)m_Point[i]).UseXValues = true;
                }
            }
       
            // Legend styling is applied after all series exist: the backplane is hidden and every
            // grid and outline line is set to white with zero width.
            chartControl.Legends[0].Backplane.Visible              = false;
        
            chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;

            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

            // A final refresh draws the finished chart, including the legend settings.
            chartControl.Refresh();
        }
    
        //--2001.12.4
        private void button_Label_Click(object sender, System.EventArgs e)
        {
            // The flag is inverted before ShowChart runs; ChartStandard3DPointShow reads it when
            // it sets each series' data label mode.
            m_bShowValue       = !m_bShowValue;
            chartControl.Focus();
            ShowChart();
        }
        private void button_Legend_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the label button, but for m_bShowLegend, which sets each series'
            // legend mode.
            m_bShowLegend      = !m_bShowLegend;
            chartControl.Focus();
            ShowChart();
        }
    }
}
