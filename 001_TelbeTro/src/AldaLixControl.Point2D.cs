/*
 * Builds a flat point chart from a row-by-column matrix on the control's first chart. Each matrix
 * row becomes one point series, and each column becomes one point within that series. The row and
 * column selectors choose how things are labelled. With -1, rows take names from m_strRowName and
 * points are placed on a numeric X axis fed with dColValue. With 0 to 4, labels are generated from
 * a start text as counters, letters, or month or weekday abbreviations, and the column labels go
 * on a category axis. The method reads the shared fields m_strChartTitle, m_strYaxisName,
 * m_strRowName, m_bShowValue and m_bShowLegend, stores the chart and the created series in m_Chart
 * and m_Point, and refreshes the chart control once styling is done.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace TelbeTro
{
    public partial class AldaLixControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Matrix must hold at least iRow by iCol cells, and in column mode -1 dColValue needs at
        /// least iCol entries. In modes 0 to 4, strRowStart and strColStart are parsed as integers,
        /// so text that is not a whole number makes Convert throw a FormatException. A row selector
        /// outside -1 to 4 leaves the series unnamed. A column selector outside that range adds no
        /// points at all.
        /// </summary>
        private void ChartStandard2DPointShow(Int64 iRow, Int64 iCol, double[] dRowValue, double[] dColValue,
            double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
        {

            ((Xceed.Chart.Standard.FillEffect)chartControl.Background.FillEffect).SetGradient(
                Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant1,
                System.Drawing.Color.White, System.Drawing.Color.White);

            // Every later setting goes through m_Chart, and the new series are added to its Series
            // collection, so this assignment has to come before them.
            m_Chart = chartControl.Charts[0];            
            // The width is raised relative to its current value, so each call adds another 100 to
            // it.
            m_Chart.Width = m_Chart.Width + 100;

            // A header holding m_strChartTitle is added on every call; the returned label is then
            // styled below.
            Xceed.Chart.Standard.ChartLabel label1 = chartControl.Labels.AddHeader(m_strChartTitle);            

            // The header gets no backplane and is drawn in navy with a shadow shifted 3 downward.
            // It is left aligned, vertically centered and moved right by a fixed offset.
            label1.TextProps.Backplane.Visible = false;
            label1.TextProps.Color = System.Drawing.Color.Navy;
            label1.TextProps.HasShadow = true;            
            label1.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
            label1.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
            label1.TextProps.ShadowOffsetY = 3;
            label1.TextProps.OffsetX = 332;
            label1.HorizontalMargin = 2f;
            label1.VerticalMargin = 2f;                

            // An orthogonal projection with the depth axis hidden flattens the chart into a plain
            // two-dimensional view.
            this.m_Chart.Chart3DView.SetPredefinedProjection(
            Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
            this.m_Chart.Axis(Xceed.Chart.Core.StandardAxis.Depth).Visible = false;                        

            // A numeric scale places points at their own X values. The Dimension scale spaces
            // columns evenly as categories and shows the labels collected in the column loop. Any
            // other selector keeps the axis's current mode.
            switch (nColSelected)
            {
                case -1:
                    m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode =
                        Xceed.Chart.Core.AxisScaleMode.Numeric;
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode =
                        Xceed.Chart.Core.AxisScaleMode.Dimension;
                    break;
            }

            // Hiding the walls and setting their width to zero leaves no frame or floor slab
            // around the plot area.
            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Visible = false;
            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Visible = false;
            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Right).Visible = false;

            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Width = 0f;
            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Width = 0f;
            this.m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Right).Width = 0f;

            // The Y axis title comes from the shared field, while the X axis title set further
            // down comes from the strLegend argument.
            this.m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Title = m_strYaxisName;                        

            string[] arrRow;
            // The separator is the two-character text "::" rather than a single colon, so "a:b::c"
            // yields the two names "a:b" and "c".
            string[] delimiterRowName = new string[] { "::" };                        

            // The array's length comes from the text, not from iRow. Empty entries are kept, so
            // "a::::b" yields three names. In row mode -1 the split must give at least iRow names,
            // or arrRow[i] throws.
            arrRow = m_strRowName.Split(delimiterRowName, StringSplitOptions.None);

            this.m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Title = strLegend;            

            // One series slot per row. An Int64 size is accepted for a C# array, and iRow 0 leaves
            // the array empty so the loop adds no series.
            this.m_Point = new Xceed.Chart.Core.PointSeries[iRow];

            for (int i = 0; i < iRow; i++)
            {
                // Series.Add creates the series on m_Chart itself, and the cast matches the
                // requested Point series type.
                this.m_Point[i] = (Xceed.Chart.Core.PointSeries)m_Chart.Series.Add(Xceed.Chart.Core.SeriesType.Point);
                switch (nRowSelected)
                {
                    case -1:
                        // Names are taken by position from the split text, so row i takes the i-th
                        // name.
                        this.m_Point[i].Name = arrRow[i];
                        break;
                    case 0:
                        // Counts up from the start text. With strRowStart "5" and strXName "Row",
                        // row 2 is named "Row 7". The format "F0" prints the sum without decimals.
                        Int64 iRowStart0 = Convert.ToInt64(strRowStart);
                        this.m_Point[i].Name = strXName + " " + 
                            (iRowStart0 + (Int64)i).ToString("F0");
                        break;
                    case 1:
                        Int64 iRowStart1 = Convert.ToInt64(strRowStart);
                        // Wraps through the 26 capital letters, with 65 being 'A'. With start 0,
                        // row 0 is "A" and row 27 (27 % 26 = 1) is "B". The sum is cast to int
                        // before the remainder is taken.
                        int iRowStartMod = ((int)(iRowStart1 + (Int64)i)) % 26;                        
                            this.m_Point[i].Name = strXName + " " +
                                Convert.ToChar(iRowStartMod + 65);
                        break;
                    case 2:
                        int iRowStart2 = Convert.ToInt32(strRowStart);
                        // Months repeat every 12 rows, with remainder 0 as "Jan.". With start 10,
                        // row 3 gives 13 % 12 = 1, "Feb.". A negative sum leaves a negative
                        // remainder that matches no case, so the series keeps its default name.
                        int iRowStartMod2 = (iRowStart2 + i) % 12;
                        switch (iRowStartMod2)
                        {
                            case 0:
                                this.m_Point[i].Name = strXName + " " + "Jan.";
                                break;
                            case 1:
                                this.m_Point[i].Name = strXName + " " + "Feb.";
                                break;
                            case 2:
                                this.m_Point[i].Name = strXName + " " + "Mar.";
                                break;
                            case 3:
                                this.m_Point[i].Name = strXName + " " + "Apr.";
                                break;
                            case 4:
                                this.m_Point[i].Name = strXName + " " + "May.";
                                break;
                            case 5:
                                this.m_Point[i].Name = strXName + " " + "Jun.";
                                break;
                            case 6:
                                this.m_Point[i].Name = strXName + " " + "Jul.";
                                break;
                            case 7:
                                this.m_Point[i].Name = strXName + " " + "Aug.";
                                break;
                            case 8:
                                this.m_Point[i].Name = strXName + " " + "Sep.";
                                break;
                            case 9:
                                this.m_Point[i].Name = strXName + " " + "Oct.";
                                break;
                            case 10:
                                this.m_Point[i].Name = strXName + " " + "Nov.";
                                break;
                            case 11:
                                this.m_Point[i].Name = strXName + " " + "Dec.";
                                break;
                        }
                        break;                    
                    case 3:
                        int iRowStart3 = Convert.ToInt32(strRowStart);
                        // Same scheme over a seven-day week beginning with "Mon." at remainder 0.
                        // With start 5, row 3 gives 8 % 7 = 1, "Tue.".
                        int iRowStartMod3 = (iRowStart3 + i) % 7;
                        switch (iRowStartMod3)
                        {
                            case 0:
                                this.m_Point[i].Name = strXName + " " + "Mon.";
                                break;
                            case 1:
                                this.m_Point[i].Name = strXName + " " + "Tue.";
                                break;
                            case 2:
                                this.m_Point[i].Name = strXName + " " + "Wed.";
                                break;
                            case 3:
                                this.m_Point[i].Name = strXName + " " + "Thu.";
                                break;
                            case 4:
                                this.m_Point[i].Name = strXName + " " + "Fri.";
                                break;
                            case 5:
                                this.m_Point[i].Name = strXName + " " + "Sat.";
                                break;
                            case 6:
                                this.m_Point[i].Name = strXName + " " + "Sun.";
                                break;
                        }
                        break;
                    case 4:
                        // Mode 4 builds the same counted name as mode 0.
                        Int64 iRowStart4 = Convert.ToInt64(strRowStart);
                        this.m_Point[i].Name = strXName + " " + 
                            (iRowStart4 + (Int64)i).ToString("F0");
                        break;
                }
                // Each data label shows the point's value; whether labels are drawn at all is
                // decided by m_bShowValue just below.
                this.m_Point[i].DataLabels.Format = "<value>";                
                this.m_Point[i].PointStyle = Xceed.Chart.Core.PointStyle.Sphere;

                if (m_bShowValue)
                {
                    // Every point gets a label, drawn without backplane and with a zero-width
                    // arrow line so only the number is visible.
                    this.m_Point[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Every;
                    this.m_Point[i].DataLabels.Text.Backplane.Visible = false;
                    this.m_Point[i].DataLabels.ArrowLine.Width = 0;                    
                }
                else
                {
                    this.m_Point[i].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                }

                // With m_bShowLegend false these series add no legend entries, even though the
                // legend is still styled at the end.
                if (m_bShowLegend)
                {
                    this.m_Point[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Auto;
                }
                else
                {
                    this.m_Point[i].Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.None;
                }

                this.m_Point[i].InflateMargins = true;
                // Colors cycle through ten entries by series index, so rows 0 and 10 are both
                // blue. Fill and border share one color, so each sphere is a single solid tone.
                int iSeriesColorMod = i % 10;
                switch (iSeriesColorMod)
                {
                    case 0:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.Blue);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.Blue;
                        break;
                    case 1:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.DarkOrchid);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.DarkOrchid;
                        break;
                    case 2:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.Red);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.Red;
                        break;
                    case 3:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.SkyBlue);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.SkyBlue;
                        break;
                    case 4:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.Green);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.Green;
                        break;
                    case 5:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.Black);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.Black;
                        break;
                    case 6:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.Tomato);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.Tomato;
                        break;
                    case 7:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.SlateGray);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.SlateGray;
                        break;
                    case 8:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.YellowGreen);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.YellowGreen;
                        break;
                    case 9:
                        this.m_Point[i].PointFillEffect.SetSolidColor(System.Drawing.Color.DarkRed);
                        this.m_Point[i].PointBorder.Color = System.Drawing.Color.DarkRed;
                        break;
                }
                // The same size applies to every point of this series.
                m_Point[i].Size=3f;

                // Adds one point per column in column order, taking Matrix[i, j] for row i; the
                // inner switch picks how the point is added and labelled.
                for (int j = 0; j < iCol; j++)
                {
                    switch (nColSelected)
                    {
                        // In mode -1 the matrix cell is passed first and dColValue[j] second.
                        // These X values only take effect because UseXValues is switched on after
                        // this loop.
                        case -1:
                            ((Xceed.Chart.Core.XYScatterSeries)this.m_Point[i]).AddXY(Matrix[i, j],dColValue[j]);
                            break;                        
                        case 0:
                            ((Xceed.Chart.Core.Series)this.m_Point[i]).Add(Matrix[i, j]);
                            // Column labels are appended to the X axis label list inside the row
                            // loop, so every row adds another iCol labels. For example, iRow 3
                            // with iCol 4 leaves 12 entries in the list.
                            Int64 iColStart0 = Convert.ToInt64(strColStart);
                            ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add((iColStart0 + (Int64)j).ToString());
                            break;
                        case 1:
                            ((Xceed.Chart.Core.Series)this.m_Point[i]).Add(Matrix[i, j]);
                            Int64 iColStart1 = Convert.ToInt64(strColStart);
                            // Same letter wrap as for row names. With start 25, column 1 gives 26
                            // % 26 = 0, label "A".
                            int iColStartMod = ((int)(iColStart1 + (Int64)j)) % 26;
                            string strColStartMod = Convert.ToChar(iColStartMod + 65).ToString();
                            ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add(strColStartMod);
                            break;
                        case 2:
                            ((Xceed.Chart.Core.Series)this.m_Point[i]).Add(Matrix[i, j]);
                            int iColStart2 = Convert.ToInt32(strColStart);
                            // Month labels follow (start + j) % 12 as for row names. A negative
                            // remainder matches no case, and no label is added for that column.
                            int iColStartMod2 = (iColStart2 + j) % 12;
                            switch (iColStartMod2)
                            {
                                case 0:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Jan.");
                                    break;
                                case 1:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Feb.");
                                    break;
                                case 2:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Mar.");
                                    break;
                                case 3:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Apr.");
                                    break;
                                case 4:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("May.");
                                    break;
                                case 5:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Jun.");
                                    break;
                                case 6:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Jul.");
                                    break;
                                case 7:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Aug.");
                                    break;
                                case 8:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Sep.");
                                    break;
                                case 9:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Oct.");
                                    break;
                                case 10:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Nov.");
                                    break;
                                case 11:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Dec.");
                                    break;
                            }
                            break;
                        case 3:
                            ((Xceed.Chart.Core.Series)this.m_Point[i]).Add(Matrix[i, j]);
                            int iColStart3 = Convert.ToInt32(strColStart);
                            // Weekday labels follow (start + j) % 7, beginning with "Mon." at
                            // remainder 0. A negative remainder adds no label.
                            int iColStartMod3 = (iColStart3 + j) % 7;
                            switch (iColStartMod3)
                            {
                                case 0:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Mon.");
                                    break;
                                case 1:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Tue.");
                                    break;
                                case 2:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Wed.");
                                    break;
                                case 3:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Thu.");
                                    break;
                                case 4:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Fri.");
                                    break;
                                case 5:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Sat.");
                                    break;
                                case 6:
                                    ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add("Sun.");
                                    break;
                            }
                            break;
                        case 4:
                            ((Xceed.Chart.Core.Series)this.m_Point[i]).Add(Matrix[i, j]);
                            // Mode 4 labels columns with the plain counted number, like mode 0.
                            Int64 iColStart4 = Convert.ToInt64(strColStart);
                            ((System.Collections.ArrayList)m_Chart.Axis(
                                Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add((iColStart4 + (Int64)j).ToString());
                            break;
                    }
                }
                // For modes 0 to 4, turning AutoLabels off makes the dimension axis show the
                // Labels list built above, and the chart is refreshed once per row. Any other
                // column selector, including -1, takes the else branch. That branch casts the
                // series to XYScatterSeries and switches it to its X values.
                if (nColSelected == 0 || nColSelected == 1 ||
                nColSelected == 2 || nColSelected == 3 || nColSelected == 4)
                {				
                    this.m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
                    this.chartControl.Refresh();
                }                
                else
                {
                    ((Xceed.Chart.Core.XYScatterSeries)this.m_Point[i]).UseXValues = true;                    
                }
            }

            // The legend is docked left and centered vertically, with a fully transparent hidden
            // backplane. Its grid and outline lines are white with zero width, so entries appear
            // without a box around them.
            this.chartControl.Legends[0].SetPredefinedLegendStyle(Xceed.Chart.Core.PredefinedLegendStyle.Left);
            this.chartControl.Legends[0].HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
            this.chartControl.Legends[0].VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;
            this.chartControl.Legends[0].Backplane.FillEffect.SetTransparencyPercent(100f);
            this.chartControl.Legends[0].Backplane.Visible = false;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = System.Drawing.Color.White;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Color = System.Drawing.Color.White;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = System.Drawing.Color.White;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = System.Drawing.Color.White;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;                    

            // This final refresh draws the legend settings and, in mode -1, the series whose X
            // values were switched on in the loop.
            this.chartControl.Refresh();
        }

    }
}
