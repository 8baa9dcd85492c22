/*
 * Draws a matrix of values with the Xceed chart control, either as area bands or as a grid of pie
 * charts, where each matrix row becomes one band or one pie and each column one point or slice.
 * For the area charts, nRowSelected and nColSelected choose how series names and X positions are
 * made. A value of -1 takes names from the stored "::" list and X values from dColValue. Values 0
 * to 4 turn strRowStart and strColStart into numbers, letters, months or weekdays.
 * ChartStandard3DAreaShow builds on chartControl.Charts[0] and keeps it in m_Chart, and
 * ChartStandard2DAreaShow relies on that field when it calls it and then flattens the view. The
 * pie method instead splits the control into cells with one chart per row and a manual legend
 * shared by all pies.
 */
using System;
using System.Drawing;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Chart.GLCore;
using System.Windows.Forms;

namespace TelbeTro
{
    public partial class AldaLixControl:UserControl
    {
        /// <summary>
        /// Builds one area series per matrix row with one point per column. nColSelected == -1
        /// plots each cell with dColValue on a numeric X axis, and 0 to 4 plot cells by position on
        /// a category axis whose labels are built here. Other values add no points. Series names
        /// follow nRowSelected, and the title, Y title, row-name list and show flags come from
        /// fields of the control. iRow and iCol must fit inside Matrix.
        /// </summary>
        private void ChartStandard3DAreaShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix,  int nRowSelected, int nColSelected,
             string strRowStart, string strColStart, string strXName, string strLegend  
            )
        {
            // Both gradient colours are white, so the background comes out plain white.
            chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);

            // The chart is kept in m_Chart so ChartStandard2DAreaShow can change its projection
            // after this method returns.
            m_Chart = chartControl.Charts[0];
            // Adds 100 to whatever width the chart has now rather than setting a fixed width.
            m_Chart.Width += 100;
            m_Chart.Depth = 30;
            // Adds a new header label on each call, with its text taken from m_strChartTitle.
            ChartLabel Title = chartControl.Labels.AddHeader(m_strChartTitle);
            Title.TextProps.Backplane.Visible = false;      
            Title.TextProps.Color = Color.Navy;
            Title.TextProps.HasShadow = true;
            Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
            Title.TextProps.VerticalAlign = VerticalAlign.Center;
            Title.TextProps.ShadowOffsetY = 3;
            // The title is aligned left and then pushed right by a fixed OffsetX of 332.
            Title.TextProps.OffsetX = 332;
            Title.HorizontalMargin = 2;
            Title.VerticalMargin = 2;
          
            // Perspective gives the 3D look; ChartStandard2DAreaShow replaces it with orthogonal
            // after the build.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
          
            m_Chart.Axis(StandardAxis.Depth).Visible  = false;
            // Numeric mode places points by the X values given to AddXY, while Dimension mode
            // places them by index and shows the label list filled in the point loop. Any other
            // value leaves the axis mode unchanged.
            switch (nColSelected)
            {
                case -1:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode  =   AxisScaleMode.Numeric;
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
                    break;
                default:
                    break;
             }

             // Hides the floor, back and left walls.
             m_Chart.Wall(ChartWallType.Floor).Visible  = false;
             m_Chart.Wall(ChartWallType.Back).Visible  = false;
             m_Chart.Wall(ChartWallType.Left).Visible = false;     
  
             m_Chart.Axis(StandardAxis.PrimaryY).Title  = m_strYaxisName;   
            // dMin ends as the smallest finite cell and becomes the band origin in numeric mode.
            // It starts at Matrix[0, 0], which is read even when iRow or iCol is zero. If that
            // cell is NaN, the first finite cell replaces it because every comparison with NaN is
            // false, e.g. NaN, 5, 3 gives 5 and then 3.
            double dMin = Matrix[0, 0];
            for(int i = 0; i < iRow; i++)
                for(int j = 0; j < iCol; j++)
                 {
                    if (!Double.IsNaN(Matrix[i, j]) && !Double.IsInfinity(Matrix[i, j]) &&
                        !Double.IsNegativeInfinity(Matrix[i, j]) && !Double.IsPositiveInfinity(Matrix[i, j]))
                     dMin = (dMin < Matrix[i, j]) ? dMin : Matrix[i, j];
                 }
                
            string[] strRowName;
            // Splits on "::" and keeps empty entries, so "A::::B" yields three names. With
            // nRowSelected == -1 the split must yield at least iRow names, or indexing
            // strRowName[i] throws.
            strRowName = m_strRowName.Split(new string[] { "::" }, StringSplitOptions.None);
            // The X axis title comes from strLegend, while strXName only prefixes series names.
            m_Chart.Axis(StandardAxis.PrimaryX).Title  = strLegend;
            // m_Area is replaced by a new array with one slot per row, filled as each series is
            // added.
            m_Area = new AreaSeries [ iRow];
            for(int i = 0; i < iRow; i++)
            {    
                // The cast relies on SeriesType.Area producing an AreaSeries.
                m_Area[i] = (AreaSeries)m_Chart.Series.Add(SeriesType.Area);
                // Names the series; a value of nRowSelected outside -1 to 4 leaves the name as the
                // library set it.
                switch (nRowSelected)
                {
                    case -1:
                        m_Area[i].Name = strRowName[i];
                        break;
                    case 0:
                        // strRowStart must parse as an integer in modes 0 to 4, or Convert throws.
                        // For example, start 3 with strXName "X" names the rows "X 3", "X 4" and
                        // so on.
                        long iRowStart = Convert.ToInt64(strRowStart);
                        m_Area[i].Name = strXName + " " + (iRowStart + i).ToString("F0");
                        break;
                    case 1:
                        long iRowStart1 = Convert.ToInt64(strRowStart);
                        // Letters wrap after Z because 65 is 'A'. For example, start 2 names row 0
                        // 'C', and start 25 gives 'Z' and then 'A'.
                        char chRow = Convert.ToChar((iRowStart1 + i) % 26 + 65);
                        m_Area[i].Name = strXName + " " + chRow.ToString();
                        break;
                    case 2:
                        int nRowStart1 = Convert.ToInt32(strRowStart);
                        // Month index 0 is January, so start 10 names the rows Nov., Dec., Jan.
                        // The default branch is reached only when the sum is negative, because %
                        // keeps the sign in C#.
                        switch ((nRowStart1 + i) % 12)
                        {
                            case 0:
                                m_Area[i].Name  = strXName + " Jan.";
                                break;
                            case 1:
                                m_Area[i].Name  = strXName + " Feb.";
                                break;
                            case 2:
                                m_Area[i].Name  = strXName + " Mar.";
                                break;
                            case 3:
                                m_Area[i].Name  = strXName + " Apr.";
                                break;
                            case 4:
                                m_Area[i].Name  = strXName + " May.";
                                break;
                            case 5:
                                m_Area[i].Name  = strXName + " Jun.";
                                break;
                            case 6:
                                m_Area[i].Name  = strXName + " Jul.";
                                break;
                            case 7:
                                m_Area[i].Name  = strXName + " Aug.";
                                break;
                            case 8: 
                                m_Area[i].Name  = strXName + " Sep.";
                                break;
                            case 9:
                                m_Area[i].Name  = strXName + " Oct.";
                                break;
                            case 10:
                                m_Area[i].Name  = strXName + " Nov.";
                                break;
                            case 11:
                                m_Area[i].Name  = strXName + " Dec.";
                                break;
                             default:
                                 break;
                        }
                        break;
                    case 3:
                        int nRowStart = Convert.ToInt32(strRowStart);
                        // Weekday index 0 is Monday, so start 5 gives Sat., Sun., Mon.
                        switch ((nRowStart + i) % 7)
                        {
                            case 0:
                                m_Area[i].Name  = strXName + " Mon.";
                                break;
                            case 1:
                                m_Area[i].Name  = strXName + " Tue.";
                                break;
                            case 2:
                                m_Area[i].Name  = strXName+ " Wed.";
                                break;
                            case 3:
                                m_Area[i].Name  = strXName + " Thu.";
                                break;
                            case 4:
                                m_Area[i].Name  = strXName + " Fri.";
                                break;
                            case 5:
                                m_Area[i].Name  = strXName + " Sat.";
                                break;
                            case 6:
                                m_Area[i].Name  = strXName + " Sun.";
                                break;
                             default:
                                 break;
                        }
                        break;
                    case 4:
                        // Mode 4 names rows the same way mode 0 does, with start plus row index.
                        long iRowStart2 = Convert.ToInt64(strRowStart);
                        m_Area[i].Name = strXName + " " + (iRowStart2 + i).ToString("F0");
                        break;
               }
                // The label text is just the point's value.
                m_Area[i].DataLabels.Format = "<value>";
                if (m_bShowValue)
                {
                    // Each point gets a label with no backplane and a zero-width arrow line.
                    m_Area[i].DataLabels.Mode = DataLabelsMode.Every;
                    m_Area[i].DataLabels.Text.Backplane.Visible = false;
                    m_Area[i].DataLabels.ArrowLine.Width = 0;
                }
                else
                {
                    m_Area[i].DataLabels.Mode = DataLabelsMode.None;
                }
                if (m_bShowLegend)
                {
                    // Auto mode lets the series appear in the legend, and None keeps it out.
                    m_Area[i].Legend.Mode = SeriesLegendMode.Auto;
                }
                else
                {
                    m_Area[i].Legend.Mode = SeriesLegendMode.None;
                }

                m_Area[i].AreaBorder.Width = 1;
                m_Area[i].InflateMargins = true;
                // Colours repeat every ten rows in the same order the pie legend and slices use,
                // so row 10 is YellowGreen again like row 0.
                switch (i % 10)
                {
                    case 0:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.YellowGreen);
                        break;
                    case 1:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.DarkOrchid);
                        break;
                    case 2:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.Red);
                        break;
                    case 3:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.SkyBlue);
                        break;
                    case 4:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.Green);
                        break;
                    case 5:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.Black);
                        break;
                    case 6:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.Tomato);
                        break;
                    case 7:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.SlateGray);
                        break;
                    case 8:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.Blue);
                        break;
                    case 9:
                        m_Area[i].AreaFillEffect.SetSolidColor(Color.DarkRed);
                        break;
                    default:
                        break;
                }

                // In modes 0 to 4, each point added also appends one text to the X axis Labels
                // list, which is cast to ArrayList to allow Add.
                for(int j = 0; j < iCol; j++)
                {   

                    // A non-finite cell is skipped by numeric-X bands. In modes 0 to 4 it keeps its
                    // category and axis label as an empty point, so later points stay under their
                    // own column labels.
                    bool bFinite = !Double.IsNaN(Matrix[i, j]) && !Double.IsInfinity(Matrix[i, j]) &&
                 !Double.IsNegativeInfinity(Matrix[i, j]) && !Double.IsPositiveInfinity(Matrix[i, j]);
                    if (bFinite || (nColSelected >= 0 && nColSelected <= 4))
                    {
                        switch (nColSelected)
                        {
                            // Numeric mode reaches AddXY through the XYScatterSeries cast and
                            // passes the cell with dColValue[j]. No axis label is added, and
                            // dColValue must hold iCol entries.
                            case -1: 
                                ((XYScatterSeries)(m_Area[i])).AddXY(Matrix[i, j], dColValue[j]);
                                break;
                            // Category modes add the cell by position and append the matching
                            // text. strColStart is parsed again for every cell, so it must hold an
                            // integer.
                            case 0:
                                ((Series)(m_Area[i])).Add( Matrix[i, j]);
                                long nColStart = Convert.ToInt64(strColStart);
                                ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add((nColStart + j).ToString());
                                break;
                             case 1:
                                ((Series)(m_Area[i])).Add(Matrix[i, j]);
                                long nColStart1 = Convert.ToInt64(strColStart);
                                // Uses the same A-to-Z wrap as the row names, e.g. start 0 labels
                                // the columns A, B, C.
                                char ch = Convert.ToChar((nColStart1 + j) % 26 + 65);          
                                ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add(ch.ToString());
                                break;
                            case 2:
                                ((Series)(m_Area[i])).Add(Matrix[i, j]);
                                int nColStart2 = Convert.ToInt32(strColStart);
                                // Month label for column j with January at 0, so start 11 gives
                                // Dec., Jan., Feb.
                                switch ((nColStart2 + j) % 12)
                                {
                                    case 0:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Jan.");
                                        break;
                                    case 1:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Feb.");
                                        break;
                                    case 2:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Mar.");
                                        break;
                                    case 3:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Apr.");
                                        break;
                                    case 4:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("May.");
                                        break;
                                    case 5:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Jun.");
                                        break;
                                    case 6:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Jul.");
                                        break;
                                    case 7:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Aug.");
                                        break;
                                    case 8: 
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Sep.");
                                        break;
                                    case 9:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Oct.");
                                        break;
                                    case 10:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Nov.");
                                        break;
                                    case 11:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Dec.");
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 3:
                                ((Series)(m_Area[i])).Add(Matrix[i, j]);
                                int nColStart3 = Convert.ToInt32(strColStart);
                                // Weekday label for column j with Monday at 0, so start 6 gives
                                // Sun., Mon.
                                switch ((nColStart3 + j) % 7)
                                {
                                    case 0:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Mon.");
                                        break;
                                    case 1:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Tue.");
                                        break;
                                    case 2:
                                        ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Wed.");
                                        break;
                                    case 3:
                                         ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Thu.");
                                        break;
                                    case 4:
                                         ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Fri.");
                                        break;
                                    case 5:
                                         ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Sat.");
                                        break;
                                    case 6:
                                         ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add("Sun.");
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 4:
                                ((Series)(m_Area[i])).Add(Matrix[i, j]);
                                // Mode 4 labels columns as mode 0 does, with strColStart plus j.
                                long nColStart4 = Convert.ToInt64(strColStart);
                                ((System.Collections.ArrayList)(m_Chart.Axis(StandardAxis.PrimaryX).Labels)).Add((nColStart4 + j).ToString());
                                break;
                            default:
                                break;
                        }
                        // The value just added is the last entry, at Count - 1. Replacing it with
                        // DBNull.Value keeps the point's position but removes its value.
                        if (!bFinite)
                            m_Area[i].Values[m_Area[i].Values.Count - 1] = DBNull.Value;
                    }
                }
                 // Sets each band to 60 percent depth and turns on drop lines.
                 m_Area[i].DepthPercent   = 60;
                m_Area[i].DropLines = true;
                // Category modes turn off automatic labels so the axis shows the texts appended
                // above. The control is refreshed here once for each series.
                if (nColSelected == 0 || nColSelected == 1 ||nColSelected == 2 ||nColSelected == 3 ||nColSelected == 4 ) 
                {
                  ((AxisScale)( m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale)).AutoLabels = false;
                  chartControl.Refresh();
                }
                else
                {
                    ((XYScatterSeries)(m_Area[i])).UseXValues = true;
                    m_Area[i].Origin = dMin;
                    m_Area[i].UseOrigin = true;
                }

            }
            // One legend serves all series. It sits left and centred with no visible backplane,
            // and its grid lines are white and zero width.
            chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
            chartControl.Legends[0].HorizontalAlign = HorizontalAlign.Left;
            chartControl.Legends[0].VerticalAlign = VerticalAlign.Center;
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
            // Draws the finished chart after all series and the legend are set.
            chartControl.Refresh();
        }

        /// <summary>
        /// The area bands of ChartStandard3DAreaShow seen flat, from the front.
        /// </summary>
        private void ChartStandard2DAreaShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix,  int nRowSelected, int nColSelected,
             string strRowStart, string strColStart, string strXName, string strLegend  
            )
        {
            // The full 3D build runs first, so every input rule of that method applies here as
            // well.
            ChartStandard3DAreaShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
            // m_Chart was set by the call above, and switching to orthogonal now overrides the
            // perspective set during the build.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
            chartControl.Refresh();
        }

        /// <summary>
        /// Draws one pie per matrix row, each in its own chart and cell, with one slice per finite
        /// cell. dRowValue supplies each pie's title, and dColValue supplies the slice labels and
        /// legend texts, so they need iRow and iCol entries.
        /// </summary>
        private void ChartMultiplePiesShow(int iRow, int iCol, double[] dRowValue, double[] dColValue, 
            double[,] Matrix,    int nRowSelected, int nColSelected,
            string strRowStart, string strColStart, string strXName, string strLegend)
        {
             chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);
            // The cell grid is sized from the first chart's size plus 65 in width and 40 in
            // height.
            float fWidth = chartControl.Charts[0].Width + 65;
            float fHeight = chartControl.Charts[0].Height + 40;
            int iHeight;
            // Calculates the cells height and width
            int iWidth;
            // Fewer than four pies sit in one full-height row with width fWidth / (iRow + 1), e.g.
            // 3 pies with fWidth 200 give cells of 50. Four or more pies use two rows of half
            // height.
            if (iRow < 4)
            {
                iHeight = (int)fHeight;
                iWidth = (int)(fWidth / (iRow + 1));
            }
            else
            {
                iHeight = (int)fHeight / 2;
                // An even count gives fWidth * 1.5 / iRow, e.g. 6 pies with fWidth 200 give 50 per
                // cell and three per row. An odd count divides by iRow + 1, so 5 pies also give
                // 50, with three on top and two below.
                if (iRow % 2 == 0)
                {
                    iWidth = (int)(fWidth * 1.5 / iRow);
                }
                else
                {
                    iWidth = (int)(fWidth * 1.5 / (iRow + 1));
                }
            }
            // The legend is switched to manual and filled here with one item per column, shared by
            // all pies.
            Legend Ll = chartControl.Legends[0];
            Ll.Mode = Xceed.Chart.Core.LegendMode.Manual;
            for (int i = 0; i < iCol; i++)
            {
                LegendDataItem item = new LegendDataItem();
                // Each item reads strXName and the column value to two decimals, e.g. "X = 2.50".
                item.Text = strXName + " = " + dColValue[i].ToString("F2");

                // Colours follow the column index in the same order as the slices below, so item i
                // matches slice i in every pie. A column whose cell is skipped in some pie still
                // keeps its item.
                switch (i % 10)
                {
                    case 0:
                        item.MarkFillEffect.SetSolidColor(Color.YellowGreen);
                        break;
                    case 1:
                        item.MarkFillEffect.SetSolidColor(Color.DarkOrchid);
                        break;
                    case 2:
                        item.MarkFillEffect.SetSolidColor(Color.Red);
                        break;
                    case 3:
                        item.MarkFillEffect.SetSolidColor(Color.SkyBlue);
                        break;
                    case 4:
                        item.MarkFillEffect.SetSolidColor(Color.Green);
                        break;
                    case 5:
                        item.MarkFillEffect.SetSolidColor(Color.Black);
                        break;
                    case 6:
                        item.MarkFillEffect.SetSolidColor(Color.Tomato);
                        break;
                    case 7:
                        item.MarkFillEffect.SetSolidColor(Color.SlateGray);
                        break;
                    case 8:
                        item.MarkFillEffect.SetSolidColor(Color.Blue);
                        break;
                    case 9:
                        item.MarkFillEffect.SetSolidColor(Color.DarkRed);
                        break;
                    default:
                        break;
                }
                Ll.Data.Items.Add(item);
            }
            Chart pieChart;
            for (int i = 0; i < iRow; i++)
            {
                // The first pie reuses the existing Charts[0]; later pies get new charts from
                // Charts.Add().
                if (i == 0)
                {
                    pieChart = chartControl.Charts[0];
                    // Cell 0 is the top-left one, at x 0 and y 0 with size iWidth by iHeight.
                    pieChart.Margins = new System.Drawing.RectangleF(0, 0, iWidth, iHeight);
                    pieChart.LightModel.SetPredefinedScheme(LightScheme.MetallicLustre);
                    pieChart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
                    // Zoom takes the larger of the cell height and cell width.
                    pieChart.Chart3DView.Zoom = (iHeight > iWidth) ? iHeight : iWidth;
                    // Each pie's title is a separate header label placed by margins.
                    // VerticalMargin is one cell height for the top row, and HorizontalMargin is
                    // the cell's left edge plus 10.
                    ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                    Title.TextProps.Backplane.Visible  = false;
                    Title.TextProps.HasShadow  = false;      
                    Title.TextProps.Color = Color.SkyBlue;
                    Title.TextProps.Orientation = 0;
                    Title.VerticalMargin = iHeight;
                    Title.HorizontalMargin = 10;   
                    Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                }
                else
                {
                    pieChart = chartControl.Charts.Add();
                    // With a single row, pie i sits at x = i * iWidth.
                    if (iRow < 4)
                     {
                        pieChart.Margins = new System.Drawing.RectangleF(i * iWidth, 0, iWidth, iHeight);
                        ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                        Title.TextProps.Backplane.Visible  = false;
                        Title.TextProps.HasShadow  = false;      
                        Title.TextProps.Color = Color.SkyBlue;
                        Title.TextProps.Orientation = 0;
                        Title.VerticalMargin = iHeight;
                        Title.HorizontalMargin = i * iWidth + 10;                  
                        Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                    }
                    else if (iRow % 2 == 0)
                    {                 
                        // With an even count, pies 0 to iRow / 2 - 1 fill the top row and the rest
                        // the bottom, e.g. with 6 pies, pie 4 lands in column 1 of the lower row.
                        if (i < iRow / 2)
                        {
                            pieChart.Margins = new System.Drawing.RectangleF(i * iWidth, 0, iWidth, iHeight);
                            ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                            Title.TextProps.Backplane.Visible = false;
                            Title.TextProps.HasShadow = false;
                            Title.TextProps.Color = Color.SkyBlue;
                            Title.TextProps.Orientation = 0;
                            Title.VerticalMargin = iHeight;
                            Title.HorizontalMargin = i * iWidth + 10;
                            Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                        }
                        else
                        {                       
                            pieChart.Margins = new System.Drawing.RectangleF((i - iRow / 2) * iWidth, iHeight, iWidth, iHeight);
                            ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                            Title.TextProps.Backplane.Visible = false;
                            Title.TextProps.HasShadow = false;
                            Title.TextProps.Color = Color.SkyBlue;
                            Title.TextProps.Orientation = 0;
                            // Lower-row titles sit one cell height further down, at twice iHeight.
                            Title.VerticalMargin = iHeight + iHeight;
                            Title.HorizontalMargin = (i - iRow / 2 ) * iWidth + 10;
                            Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                        }
                    }
                    else
                    {
                        
                        // With an odd count, the top row takes one more pie. For example, with 5
                        // pies, pies 0 to 2 go on top and pies 3 and 4 go to columns 0 and 1
                        // below, since 3 - 5 / 2 - 1 = 0.
                        if (i <= iRow / 2 )
                        {
                            pieChart.Margins = new System.Drawing.RectangleF(i * iWidth, 0, iWidth, iHeight);
                            ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                            Title.TextProps.Backplane.Visible  = false;
                            Title.TextProps.HasShadow = false;
                            Title.TextProps.Color = Color.SkyBlue;
                            Title.TextProps.Orientation = 0;
                            Title.VerticalMargin = iHeight;
                            Title.HorizontalMargin = i * iWidth + 10;                   
                            Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                        }
                        else
                        {
                            pieChart.Margins =   new System.Drawing.RectangleF((i - iRow / 2 -  1) * iWidth, iHeight, iWidth, iHeight); 
                            ChartLabel Title = chartControl.Labels.AddHeader(strXName + " = " + dRowValue[i].ToString("F2"));
                            Title.TextProps.Backplane.Visible  = false;
                            Title.TextProps.HasShadow  = false;      
                            Title.TextProps.Color = Color.SkyBlue;
                            Title.TextProps.Orientation = 0;
                            Title.VerticalMargin = iHeight + iHeight;
                            Title.HorizontalMargin = (i - iRow / 2 - 1 )* iWidth + 10;                      
                            Title.TextProps.HorizontalAlign = HorizontalAlign.Left;
                        }
                    }
                    // New charts get the same light scheme, projection and zoom as the first
                    // chart, after their margins are set.
                    pieChart.LightModel.SetPredefinedScheme(LightScheme.MetallicLustre);
                    pieChart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
                    pieChart.Chart3DView.Zoom = (iHeight > iWidth) ? iHeight : iWidth;

                }
                PieSeries Pe = (PieSeries)(pieChart.Series.Add(SeriesType.Pie));
                // DataPoints fill mode makes each slice use the fill effect given in its Add call
                // instead of a single series colour.
                Pe.Appearance.FillMode = AppearanceFillMode.DataPoints;
                Pe.PieStyle = PieStyle.Pie;
                Pe.PieBorder.Color = Color.Silver;
                // Slice labels show each slice's value.
                Pe.DataLabels.Format = "<value>";
                for (int j = 0; j < iCol; j++)
                {
                    // Non-finite cells are left out, so the pie is divided among the finite cells
                    // only, and a row with none gets a chart with no slices.
                    if (!Double.IsNaN(Matrix[i, j]) && !Double.IsInfinity(Matrix[i, j]) &&
               !Double.IsNegativeInfinity(Matrix[i, j]) && !Double.IsPositiveInfinity(Matrix[i, j]))
                    {
                        // Colour is chosen by column index j, not by slice count, so colours stay
                        // matched to the legend after a skipped cell. The slice text is the column
                        // value to two decimals.
                        switch (j % 10)
                        {
                            case 0:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.YellowGreen));
                                break;
                            case 1:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.DarkOrchid));
                                break;
                            case 2:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.Red));
                                break;
                            case 3:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.SkyBlue));
                                break;
                            case 4:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.Green));
                                break;
                            case 5:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.Black));
                                break;
                            case 6:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.Tomato));
                                break;
                            case 7:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.SlateGray));
                                break;
                            case 8:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.Blue));
                                break;
                            case 9:
                                Pe.Add(Matrix[i, j], dColValue[j].ToString("F2"), new FillEffect(Color.DarkRed));
                                break;
                            default:

                                break;
                        }
                    }
                }
            } 
            // A single refresh draws every chart once all pies are built.
            chartControl.Refresh();
        }
    }
}
