/*
 * Builds an overlay of several curves as line series on the control's first chart, shown in an
 * elevated orthogonal 3D view, with one series per row of dOverlay and dOverlayX. The method reads
 * fields of the class that must be filled before the call: the title, grid-line and label
 * switches, legend names, the decimal format and both data arrays. It then sets the chart's size,
 * walls and axes, and adds a custom green value axis. For each curve it creates a coloured series,
 * optionally places one name label on a chosen point, and records the curve's x range. After the
 * loop it writes evenly spaced x-axis labels over the combined range, fills comboBox2 with one
 * entry per curve and redraws the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace ProbDistChartModule
{
    public partial class ProbDistChartControl : UserControl
    {
        /// <summary>
        /// nPDFNum is the number of curves, one line series and one row of dOverlay and dOverlayX
        /// each. nPDFVar is the number of points read from each row, so both arrays need at least
        /// that many columns.
        /// </summary>
        private void ChartMultiplePDFOverlay3DLineShow( long nPDFNum, long nPDFVar)
        {
            // The fill-colour controls are switched off for this line view, while the line button
            // and comboBox2 are switched on; comboBox2 is refilled below with one entry per curve.
            this.comboBox1.Enabled = false;
            this.button_BarColor.Enabled = false;
            this.button_Line.Enabled = true;
            this.comboBox2.Enabled = true;

            ((FillEffect)this.chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

            // A Chart object has been created along with the ChartControl. Access it.
            m_Chart = this.chartControl.Charts[0];

            // Width and height grow from the chart's current size rather than being set outright,
            // while depth is fixed at 40.
            m_Chart.Width = m_Chart.Width + (float)160.0;
            m_Chart.Height = m_Chart.Height + (float)10.0;
            m_Chart.Depth = (float)40.0;

            // A new header label holding m_strChartTitle is added, left-aligned and shifted right
            // by 347.
            ChartLabel headersLine = this.chartControl.Labels.AddHeader(m_strChartTitle);
            headersLine.TextProps.Backplane.Visible = false; // disable the backplane of the label
            headersLine.TextProps.Color = Color.Navy;  // change the color of the text
            headersLine.TextProps.HasShadow = true;  // enable the text shadow
            headersLine.TextProps.HorizontalAlign = HorizontalAlign.Left;
            headersLine.TextProps.VerticalAlign = VerticalAlign.Center;
            headersLine.TextProps.ShadowOffsetY = 3;
            headersLine.TextProps.OffsetX = 347;
            headersLine.HorizontalMargin = 2.0f;
            headersLine.VerticalMargin = 2.0f;
            // The elevated orthogonal projection and the hidden depth axis make the lines read as
            // a flat plot inside the 3D chart.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.OrthogonalElevated);
            m_Chart.Axis(StandardAxis.Depth).Visible = false;
            // Several curves may have different x positions, so they use a numeric x scale with
            // their own x values. A single curve is placed by point index on a dimension scale,
            // which matches the UseXValues choice inside the loop.
            if (nPDFNum > 1)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
            }
            else
            {
                m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
            }

            // The walls are hidden and also given zero width, so they take up no space.
            m_Chart.Wall(ChartWallType.Left).Visible = false;
            m_Chart.Wall(ChartWallType.Back).Visible = false;
            m_Chart.Wall(ChartWallType.Floor).Visible = false;

            m_Chart.Wall(ChartWallType.Left).Width = 0;
            m_Chart.Wall(ChartWallType.Back).Width = 0;
            m_Chart.Wall(ChartWallType.Floor).Width = 0;

            m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.MinorTickCount = 3;
            m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.MinorTickCount = 3;
            // The standard y axis is hidden and replaced by a custom vertical axis at the front
            // left, and every series is attached to it later by its AxisId.
            m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;
            Axis leftAxis = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
            leftAxis.Border.Color = Color.DarkGreen;
            leftAxis.InnerTickLine.Color= Color.DarkGreen;
            leftAxis.OuterTickLine.Color = Color.DarkGreen;
            leftAxis.Text.Color = Color.DarkGreen;
            leftAxis.TitleText.Color = Color.DarkGreen;
            leftAxis.Title = m_strPDFaxisName;
            leftAxis.NumericScale.MinorTickCount = 3;

            // Now the default wall is left
            if (m_nShowGridLines == 0)
            {
                // m_nShowGridLines sets the left-wall grid lines for both axes: 0 shows none, 1
                // shows major lines only, and any other value shows major and minor lines.
                leftAxis.SetMajorShowAtWall(ChartWallType.Left, false);
                leftAxis.SetMinorShowAtWall(ChartWallType.Left, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, false);
            }
            else if (m_nShowGridLines == 1)
            {
                leftAxis.SetMajorShowAtWall(ChartWallType.Left, true);
                leftAxis.SetMinorShowAtWall(ChartWallType.Left, false);

                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, false);
            }
            else
            {
                leftAxis.SetMajorShowAtWall(ChartWallType.Left, true);
                leftAxis.SetMinorShowAtWall(ChartWallType.Left, true);

                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, true);
            }

            // The series array holds one slot per curve and is replaced on each call.
            m_LineOverlay = new LineSeries[nPDFNum];

            comboBox2.Items.Clear();

            // A shorter legend-name array is grown to nPDFNum entries and keeps its existing names
            // in place. The new slots stay null, and those curves get an empty name and no centre
            // label. For example, two names and four curves give a four-slot array whose last two
            // slots are null. A longer array is left as it is.
            if (strOverlayLengend.Length < nPDFNum)
            {
                if (strOverlayLengend.Length == 0)
                {
                    strOverlayLengend = new string[nPDFNum];
                }
                else
                {
                    string[] oldvalue = new string[nPDFNum];
                    for (int count = 0; count < strOverlayLengend.Length; count++)
                    {
                        oldvalue[count] = strOverlayLengend[count];
                    }
                    strOverlayLengend = oldvalue;
                }
            }

            // These two values hold the overall x range across all curves, taken from each row's
            // first and last x values and used for the x-axis labels after the loop.
            double mindiskeV = 0;
            double maxdiskeV = 0;
            for (long n = 0; n < nPDFNum; n++)
            {
                m_LineOverlay[n] = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
                if (strOverlayLengend[n] != null)
                    m_LineOverlay[n].Name = strOverlayLengend[n];
                else
                    m_LineOverlay[n].Name = "";
                
                if (m_bShowLegend == true)
                    m_LineOverlay[n].Legend.Mode = SeriesLegendMode.Auto;
                else
                    m_LineOverlay[n].Legend.Mode = SeriesLegendMode.None;

                // Colours cycle through eleven entries by curve index, so curve 13 takes 13 % 11 =
                // 2, red, the same colour as curve 2.
                long colornum = (n) % 11;
                if (colornum == 0)
                    m_LineOverlay[n].LineBorder.Color = Color.Green;
                else if (colornum == 1)
                    m_LineOverlay[n].LineBorder.Color = Color.DarkOrchid;
                else if (colornum == 2)
                    m_LineOverlay[n].LineBorder.Color = Color.Red;
                else if (colornum == 3)
                    m_LineOverlay[n].LineBorder.Color = Color.SkyBlue;
                else if (colornum == 4)
                    m_LineOverlay[n].LineBorder.Color = Color.DarkGreen;
                else if (colornum == 5)
                    m_LineOverlay[n].LineBorder.Color = Color.Black;
                else if (colornum == 6)
                    m_LineOverlay[n].LineBorder.Color = Color.Tomato;
                else if (colornum == 7)
                    m_LineOverlay[n].LineBorder.Color = Color.SlateGray;
                else if (colornum == 8)
                    m_LineOverlay[n].LineBorder.Color = Color.YellowGreen;
                else if (colornum == 9)
                    m_LineOverlay[n].LineBorder.Color = Color.DarkRed;
                else if (colornum == 10)
                    m_LineOverlay[n].LineBorder.Color = Color.Blue;
                m_LineOverlay[n].LineBorder.Width = 2;
                // With centre labels on, each point shows its label text, and only one point per
                // curve gets non-empty text below. Otherwise each point shows its value.
                if (m_bShowCenterLengend == true)
                    m_LineOverlay[n].DataLabels.Format = "<label>";
                else
                    m_LineOverlay[n].DataLabels.Format = "<value>";

                long nXvariable = nPDFVar;
                long CenterIndex = 0;
                long MaxIndex = 0;
                double MaxPDFValue = 0;
                long MinIndex = 0;
                double MinPDFValue = 0;
                // CenterGap is the middle index by integer division, so 101 points give 50 and 100
                // points also give 50. Its value is read even when centre labels are off.
                long CenterGap = nXvariable / 2;
                double CenterValue = dOverlay[n, CenterGap];

                if (m_bShowCenterLengend == true)
                {
                    // This finds the curve's largest and smallest values; the strict comparisons
                    // keep the first index at which each extreme occurs.
                    for ( long pr = 0 ; pr < nXvariable ; pr++ )
                    {
                        if ( pr == 0 )
                        {
                            MaxIndex = 0;
                            MaxPDFValue = dOverlay[n,0];
                            MinIndex = 0;
                            MinPDFValue = dOverlay[n,0];
                        }
                        else
                        {
                            if ( MaxPDFValue < dOverlay[n,pr] )
                            {
                                MaxPDFValue = dOverlay[n,pr];
                                MaxIndex = pr;
                            }
                            if ( MinPDFValue > dOverlay[n,pr] )
                            {
                                MinPDFValue = dOverlay[n,pr];
                                MinIndex = pr;
                            }
                        }
                    }
              
                    // This picks the point that carries the curve's name. It is the middle point
                    // when the curve is flat or its extremes sit at the two ends, the peak index
                    // when the maximum is above both end values, and the dip index when the
                    // minimum is below both ends. Otherwise CenterIndex stays 0. Example: values
                    // 1, 5, 2 have a maximum of 5 above both ends, so the label goes on index 1.
                    if ( MaxPDFValue == MinPDFValue && MinPDFValue == CenterValue )
                    {
                        CenterIndex = CenterGap;
                    }
                    else if ( MaxPDFValue == dOverlay[n,0] && MinPDFValue == dOverlay[n,nXvariable-1] )
                    {
                        CenterIndex = CenterGap;
                    }
                    else if ( MaxPDFValue == dOverlay[n,nXvariable-1] && MinPDFValue == dOverlay[n,0] )
                    {
                        CenterIndex = CenterGap;
                    }
                    else if ( MaxPDFValue > dOverlay[n,nXvariable-1] && MaxPDFValue > dOverlay[n,0] )
                    {
                        CenterIndex = MaxIndex;
                    }
                    else if ( MinPDFValue < dOverlay[n,nXvariable-1] && MinPDFValue < dOverlay[n,0] )
                    {
                        CenterIndex = MinIndex;
                    }
                }


                // dOverlay gives each point's plotted value and dOverlayX its x position; the cast
                // reaches the AddXY overload that takes an x value. Only the centre point gets the
                // curve name as its label, and only when the name is non-null.
                for (long nX = 0 ; nX < nXvariable ; nX++)
                {
                    if (m_bShowCenterLengend == true && nX == CenterIndex && strOverlayLengend[n] != null)
                        ((XYScatterSeries)m_LineOverlay[n]).AddXY(dOverlay[n, nX], dOverlayX[n, nX], strOverlayLengend[n]);
                    else
                        ((XYScatterSeries)m_LineOverlay[n]).AddXY(dOverlay[n, nX], dOverlayX[n, nX], "");
                }

                // Labels are turned on for every point when either values or centre names are
                // shown; in centre-name mode the other points have empty label text.
                if (m_bShowValue == true || m_bShowCenterLengend == true)
                {
                    m_LineOverlay[n].DataLabels.Mode = DataLabelsMode.Every;

                }
                else
                {
                    m_LineOverlay[n].DataLabels.Mode = DataLabelsMode.None;

                }

                if ( m_bShowCenterLengend == true )
                {
                    // Centre names take the curve's line colour, so each name can be matched to
                    // its line. The arrow line has zero width, and its length of 6 sets how far
                    // the text sits from the point.
                    m_LineOverlay[n].DataLabels.Text.Backplane.HasShadow = false;
                    m_LineOverlay[n].DataLabels.Text.Color = m_LineOverlay[n].LineBorder.Color;
                    m_LineOverlay[n].DataLabels.ArrowLine.Width = 0;
                    m_LineOverlay[n].DataLabels.Text.Backplane.Visible = false;
                    m_LineOverlay[n].DataLabels.ArrowLength = 6;
                }
                else if ( m_bShowValue == true )
                {
                    m_LineOverlay[n].DataLabels.Text.Backplane.HasShadow = false;
                    m_LineOverlay[n].DataLabels.ArrowLine.Width = 0;
                    m_LineOverlay[n].DataLabels.Text.Backplane.Visible = false;
                }

                // Markers are hidden and sized to zero, so only the width-2 line is drawn.
                m_LineOverlay[n].InflateMargins = true;
                m_LineOverlay[n].Markers.Visible = false;
                m_LineOverlay[n].Markers.Width = 0;
                m_LineOverlay[n].Markers.Height = 0;
                m_LineOverlay[n].Markers.Depth = 0;

                // Attaching every curve to the custom left axis puts them all on the same green
                // value scale.
                m_LineOverlay[n].DisplayOnAxis(leftAxis.AxisId, true);
                if( nPDFNum > 1 )
                    m_LineOverlay[n].UseXValues = true;
                else
                    m_LineOverlay[n].UseXValues = false;                
                
                
                // Each row's first x is taken as its minimum and its last x as its maximum, so the
                // rows of dOverlayX are expected in ascending order. Example: rows spanning 2..8
                // and 0..5 give an overall range of 0..8.
                double minval = dOverlayX[n, 0];
                if (n == 0)
                    mindiskeV = minval;
                else
                    mindiskeV = (mindiskeV < minval) ? mindiskeV : minval;

                double maxval = dOverlayX[n, nXvariable - 1];
                if (n == 0)
                    maxdiskeV = maxval;
                else
                    maxdiskeV = (maxdiskeV > maxval) ? maxdiskeV : maxval;

                // comboBox2 lists the curves by 1-based number, so the item at index k holds k + 1
                // and was added for m_LineOverlay[k].
                comboBox2.Items.Add(n+1);
            }

            // The custom x labels put the overall minimum first and the maximum last, with
            // labeldive - 2 evenly spaced values between them, all formatted with m_strDecimals.
            // This gives nPDFVar labels when it is at least 2. Example: a range of 0..10 with 6
            // points gives 0, 2, 4, 6, 8, 10.
            int labeldive = (int)nPDFVar;
            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(mindiskeV.ToString(m_strDecimals));

            // modify axis labels
            for (int i = 1; i < labeldive - 1; i++)
            {
                // The double product is computed before the division, so the step is not truncated
                // by integer division.
                m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((mindiskeV + (maxdiskeV - mindiskeV) * i / (labeldive - 1)).ToString(m_strDecimals));
            }
            m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(maxdiskeV.ToString(m_strDecimals));

            // Label and tick spacing follows the point count. More than 150 points label every
            // 18th point with 15 minor ticks, fewer than 11 label every point with 3, and anything
            // in between labels every 6th point with 5.
            if (labeldive > 150)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 18;

                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 15;
            }
            else if (labeldive < 11)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 1;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 1;

                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 3;
            }
            else
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 6;

                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.MinorTickCount = 5;
            }

            // Turning off automatic labels makes the dimension scale use the custom labels added
            // above.
            m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            // The legend backplane is hidden, and its grid lines are painted white with zero width
            // to match the white background set at the start.
            this.chartControl.Legends[0].Backplane.Visible = false;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

            // The first curve is preselected in comboBox2; this needs at least one curve, since
            // with none the list is empty and index 0 is out of range.
            comboBox2.SelectedIndex = 0;
            // Refresh the control.
            this.chartControl.Focus();
            // Refresh redraws the control straight away with the series and labels built above.
            this.chartControl.Refresh();
        }
    }
}
