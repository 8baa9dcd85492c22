/*
 * Builds a flat bar chart that overlays several data sets, where row n of dOverlayX and dOverlay
 * holds the x positions and values of set n. It first styles the chart, header, walls and a dark
 * green custom vertical axis that stands in for the hidden primary Y axis. It then merges every
 * row's x positions into one sorted list so all series share the same bar slots. Each row is
 * regridded onto that list and becomes one bar series with its own colour, name and optional
 * single bar label. Finally it sets a common bar origin, spaces the x-axis labels, fills comboBox2
 * with series numbers and styles the legend.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Core;
using Xceed.Chart.Utilities;

namespace ProbDistChartModule
{
    /// <summary>
    /// Summary description for ProbDistChartControl.
    /// </summary>
    public partial class ProbDistChartControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// nPDFNum is the number of series and nPDFVar the number of points in each row; dOverlayX
        /// and dOverlay are read at [0..nPDFNum-1, 0..nPDFVar-1]. The m_ setting fields choose grid
        /// lines, legend, value labels, centre labels and origin handling.
        /// </summary>
        private void ChartMultiplePDFOverlay2DBarShow(long nPDFNum, long nPDFVar)
        {
            this.comboBox1.Enabled = false;
            this.button_BarColor.Enabled = false;
            this.button_Line.Enabled = true;
            this.comboBox2.Enabled = true;

            chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal,
                GradientVariant.Variant1, Color.White, Color.White);

            //Get the chart and enlarge it
            m_Chart = this.chartControl.Charts[0];
            m_Chart.Width += 160;
            m_Chart.Height += 20;

            //The chart header lable is added
            ChartLabel header = chartControl.Labels.AddHeader(m_strChartTitle);
            header.TextProps.Backplane.Visible = false;
            header.TextProps.Color = Color.Navy;
            header.TextProps.HasShadow = true;
            header.TextProps.HorizontalAlign = HorizontalAlign.Left;
            header.TextProps.VerticalAlign = VerticalAlign.Center;
            header.TextProps.ShadowOffsetY = 3;
            header.TextProps.OffsetX = 347;
            header.HorizontalMargin = 2;
            header.VerticalMargin = 2;

            // Orthogonal projection with the depth axis hidden draws the chart flat. Dimension
            // scale mode puts one bar slot per data point index rather than at the numeric x
            // value, so x text comes only from the label list filled later.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
            m_Chart.Axis(StandardAxis.Depth).Visible = false;
            m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

            m_Chart.Wall(ChartWallType.Back).Visible = false;
            m_Chart.Wall(ChartWallType.Left).Visible = false;
            m_Chart.Wall(ChartWallType.Floor).Visible = false;

            // Hiding the walls is not enough to remove their drawn thickness, so each width is
            // also set to zero.
            m_Chart.Wall(ChartWallType.Back).Width = 0;
            m_Chart.Wall(ChartWallType.Left).Width = 0;
            m_Chart.Wall(ChartWallType.Floor).Width = 0;

            ((AxisScale)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).MinorTickCount = 3;
            ((AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).NumericScale).MinorTickCount = 3;
            // The primary Y axis stays hidden because every series is bound to the custom axis
            // below, which then carries the value scale, title and colour.
            m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;

            //Add a custom axis, used to display the series values
            Axis axisCustomX = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
            axisCustomX.Border.Color = System.Drawing.Color.DarkGreen;
            axisCustomX.InnerTickLine.Color = System.Drawing.Color.DarkGreen;
            axisCustomX.OuterTickLine.Color = System.Drawing.Color.DarkGreen;
            axisCustomX.Text.Color = System.Drawing.Color.DarkGreen;
            axisCustomX.TitleText.Color = System.Drawing.Color.DarkGreen;

            axisCustomX.Title = m_strPDFaxisName;
            ((AxisScale)axisCustomX.NumericScale).MinorTickCount = 3;
            // m_nShowGridLines 0 shows no back-wall grid lines, 1 shows major lines only, and any
            // other value shows both major and minor lines, on the custom axis and the X axis
            // alike.
            if (m_nShowGridLines == 0)
            {
                axisCustomX.SetMajorShowAtWall(ChartWallType.Back, false);
                axisCustomX.SetMinorShowAtWall(ChartWallType.Back, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, false);
            }
            else if (m_nShowGridLines == 1)
            {
                axisCustomX.SetMajorShowAtWall(ChartWallType.Back, true);
                axisCustomX.SetMinorShowAtWall(ChartWallType.Back, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, false);
            }
            else
            {
                axisCustomX.SetMajorShowAtWall(ChartWallType.Back, true);
                axisCustomX.SetMinorShowAtWall(ChartWallType.Back, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Back, true);
            }

            //Create the data series
            m_BarOverlay = new BarSeries[nPDFNum];
            comboBox2.Items.Clear();

            // The legend array must have at least nPDFNum entries because it is indexed per
            // series. For example, length 2 with nPDFNum 4 gives a new array of 4 with the two
            // names copied and the last two left null.
            if (strOverlayLengend.Length < nPDFNum)
            {
                if (strOverlayLengend.Length == 0)
                {
                    strOverlayLengend = new string[nPDFNum];
                }
                else
                {
                    string[] strTemp = new string[nPDFNum];
                    for (int n = 0; n < strOverlayLengend.Length; n++)
                    {
                        strTemp[n] = strOverlayLengend[n];
                    }
                    strOverlayLengend = strTemp;
                }
            }

            // XValue becomes the sorted union of all rows' x positions without duplicates. For
            // example, rows {1,2,3} and {2,4} give {1,2,3,4}.
            ArrayList XValue = new ArrayList();

            for (long n = 0; n < nPDFNum; n++)
            {
                for (long m = 0; m < nPDFVar; m++)
                {
                    if (XValue.Count == 0)
                    {
                        XValue.Add(dOverlayX[n, m]);
                    }
                    else
                    {
                        // The list is sorted before every HasFind call, so HasFind always sees an
                        // ascending list; a value is appended only when HasFind reports it absent.
                        XValue.Sort();
                        if (!HasFind(XValue, dOverlayX[n, m]))
                        {
                            XValue.Add(dOverlayX[n, m]);
                        }
                    }
                }
            }
            // A final sort puts the last appended value in order, since the loop sorts only before
            // each check.
            XValue.Sort();

            // Every row is regridded onto the shared x list: dNameXValue[n, m] holds the m-th
            // shared x and dDataValue[n, m] holds that row's value there, or 0 where the row has
            // no such x. With rows {1,2,3} and {2,4}, row 1 becomes 0, v, 0, v.
            double[,] dDataValue = new double[nPDFNum, XValue.Count];
            double[,] dNameXValue = new double[nPDFNum, XValue.Count];

            for (int n = 0; n < nPDFNum; n++)
            {
                for (int m = 0; m < XValue.Count; m++)
                {
                    dNameXValue[n, m] = Convert.ToDouble(XValue[m]);
                    bool bSet = false;
                    for (int k = 0; k < nPDFVar; k++)
                    {
                        // Matching uses exact double equality, so x values that differ only by
                        // rounding count as separate slots.
                        if (dNameXValue[n, m] == dOverlayX[n, k])
                        {
                            dDataValue[n, m] = dOverlay[n, k];
                            bSet = true;
                            break;
                        }
                    }
                    if (!bSet)
                    {
                        dDataValue[n, m] = 0;
                    }
                }
            }

            // Lowest regridded value across all series, filled-in zeros included; used only for
            // the shared origin when m_bChangeYOrgin is set.
            double dMinYValue = 0;

            for (long nPDFindex = 0; nPDFindex < nPDFNum; nPDFindex++)
            {
                //Add a series to the collection of data series associated with this chart
                m_BarOverlay[nPDFindex] = (BarSeries)this.m_Chart.Series.Add(SeriesType.Bar);

                //Set the bar series as single mode or multiple mode 
                if (nPDFindex == 0)
                {
                    // The first series starts the bar group and every later series is clustered
                    // beside it, so all series share each x slot side by side.
                    m_BarOverlay[nPDFindex].MultiBarMode = MultiBarMode.Series;
                }
                else
                {
                    m_BarOverlay[nPDFindex].MultiBarMode = MultiBarMode.Clustered;
                }

                //Add name (this will be the series name displayed as legend)
                if (strOverlayLengend[nPDFindex] != null)
                {
                    m_BarOverlay[nPDFindex].Name = strOverlayLengend[nPDFindex];
                }
                else
                {
                    // A null entry, such as one left by growing the array, gives an empty series
                    // name.
                    m_BarOverlay[nPDFindex].Name = "";
                }

                if (m_bShowLegend == true)
                {
                    m_BarOverlay[nPDFindex].Legend.Mode = SeriesLegendMode.Auto;
                }
                else
                {
                    m_BarOverlay[nPDFindex].Legend.Mode = SeriesLegendMode.None;
                }

                m_BarOverlay[nPDFindex].BarBorder.Width = 0;

                // Colours repeat every 11 series; for example series 13 gives 13 % 11 = 2 and
                // takes the DarkRed to Red gradient.
                long nColor = nPDFindex % 11;
                switch (nColor)
                {
                    case 0:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.Green, Color.LawnGreen);
                        break;
                    case 1:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.DarkOrchid, Color.MistyRose);
                        break;
                    case 2:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.DarkRed, Color.Red);
                        break;
                    case 3:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.SkyBlue, Color.AliceBlue);
                        break;
                    case 4:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.DarkGreen, Color.Gray);
                        break;
                    case 5:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.Black, Color.DarkSlateGray);
                        break;
                    case 6:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.Tomato, Color.Pink);
                        break;
                    case 7:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.SlateGray, Color.SeaGreen);
                        break;
                    case 8:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.YellowGreen, Color.Gray);
                        break;
                    case 9:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.Red, Color.RosyBrown);
                        break;
                    case 10:
                        m_BarOverlay[nPDFindex].BarFillEffect.SetGradient(GradientStyle.Horizontal,
                            GradientVariant.Variant2, Color.Blue, Color.LightSteelBlue);
                        break;
                }

                if (m_bShowCenterLengend == true)
                {
                    // "<label>" shows the text in the series Labels list, which below holds the
                    // series name at one bar and empty text at the rest.
                    m_BarOverlay[nPDFindex].DataLabels.Format = "<label>";
                }
                else
                {
                    m_BarOverlay[nPDFindex].DataLabels.Format = "<value>";
                }

                //Add data to the series. Each data point is added separately
                long nSetNum = nPDFVar;
                long nCenter = 0;
                long nMaxIndex = 0;
                double dMaxValue = 0;
                long nMinIndex = 0;
                double dMinValue = 0;
                // nIndex is the middle point of the original row, e.g. nPDFVar 5 or 4 gives 2; it
                // is the fallback centre.
                long nIndex = nSetNum / 2;
                double dCenterValue = dOverlay[nPDFindex, nIndex];

                if (m_bShowCenterLengend == true)
                {
                    // Strict comparisons keep the first index of a tied maximum or minimum.
                    for (long n = 0; n < nSetNum; n++)
                    {
                        if (n == 0)
                        {
                            nMaxIndex = 0;
                            dMaxValue = dOverlay[nPDFindex, 0];
                            nMinIndex = 0;
                            dMinValue = dOverlay[nPDFindex, 0];
                        }
                        else
                        {
                            if (dMaxValue < dOverlay[nPDFindex, n])
                            {
                                dMaxValue = dOverlay[nPDFindex, n];
                                nMaxIndex = n;
                            }
                            if (dMinValue > dOverlay[nPDFindex, n])
                            {
                                dMinValue = dOverlay[nPDFindex, n];
                                nMinIndex = n;
                            }
                        }
                    }
                    // Chooses which bar gets the series name. A flat row, or one that falls or
                    // rises from first to last point, uses the middle index; a peak above both
                    // ends uses the maximum, e.g. {1,3,5,3,1} gives index 2; a dip below both ends
                    // uses the minimum. If no case matches, nCenter stays 0.
                    if ((dMaxValue == dMinValue) && (dMinValue == dCenterValue))
                    {
                        nCenter = nIndex;
                    }
                    else if ((dMaxValue == dOverlay[nPDFindex, 0]) && (dMinValue == dOverlay[nPDFindex, nSetNum - 1]))
                    {
                        nCenter = nIndex;
                    }
                    else if ((dMaxValue == dOverlay[nPDFindex, nSetNum - 1]) && (dMinValue == dOverlay[nPDFindex, 0]))
                    {
                        nCenter = nIndex;
                    }
                    else if ((dMaxValue > dOverlay[nPDFindex, nSetNum - 1]) && (dMaxValue > dOverlay[nPDFindex, 0]))
                    {
                        nCenter = nMaxIndex;
                    }
                    else if ((dMinValue < dOverlay[nPDFindex, nSetNum - 1]) && (dMinValue < dOverlay[nPDFindex, 0]))
                    {
                        nCenter = nMinIndex;
                    }
                }
                // From here the loop runs over the regridded slots, not the row's own nPDFVar
                // points.
                nSetNum = XValue.Count;

                for (int n = 0; n < nSetNum; n++)
                {
                    m_BarOverlay[nPDFindex].Add(dDataValue[nPDFindex, n]);

                    if (m_bShowCenterLengend == true)
                    {
                        // The label goes on the slot whose shared x equals the x of the chosen
                        // centre point; every other slot gets empty text so labels stay aligned
                        // with bars.
                        if ((dNameXValue[nPDFindex, n] == dOverlayX[nPDFindex, nCenter]) && (strOverlayLengend[nPDFindex] != null))
                        {
                            ((ArrayList)m_BarOverlay[nPDFindex].Labels).Add(strOverlayLengend[nPDFindex]);
                        }
                        else
                        {
                            ((ArrayList)m_BarOverlay[nPDFindex].Labels).Add("");
                        }
                    }

                    ((ArrayList)m_Chart.Axis(StandardAxis.PrimaryX).Labels).Add(dNameXValue[nPDFindex, n].ToString(m_strDecimals));

                    if ((nPDFindex == 0) && (n == 0))
                    {
                        // The first value of the first series seeds the minimum, so the starting 0
                        // never counts.
                        dMinYValue = dDataValue[nPDFindex, n];
                    }
                    else
                    {
                        dMinYValue = dMinYValue < dDataValue[nPDFindex, n] ? dMinYValue : dDataValue[nPDFindex, n];
                    }
                }

                if ((m_bShowValue == true) || (m_bShowCenterLengend == true))
                {
                    // Labels are drawn for every bar when values or centre names are wanted; with
                    // centre names the empty label strings leave all but one bar blank.
                    m_BarOverlay[nPDFindex].DataLabels.Mode = DataLabelsMode.Every;
                }
                else
                {
                    m_BarOverlay[nPDFindex].DataLabels.Mode = DataLabelsMode.None;
                }
                if (m_bShowCenterLengend == true)
                {
                    m_BarOverlay[nPDFindex].DataLabels.Text.Backplane.HasShadow = false;
                    // The label text takes the series' gradient start colour so each name matches
                    // its bars.
                    m_BarOverlay[nPDFindex].DataLabels.Text.Color = m_BarOverlay[nPDFindex].BarFillEffect.BeginColor;
                    m_BarOverlay[nPDFindex].DataLabels.ArrowLine.Width = 0;
                    m_BarOverlay[nPDFindex].DataLabels.Text.Backplane.Visible = false;
                    m_BarOverlay[nPDFindex].DataLabels.ArrowLength = 6;
                }
                else if (m_bShowValue == true)
                {
                    m_BarOverlay[nPDFindex].DataLabels.Text.Backplane.HasShadow = false;
                    m_BarOverlay[nPDFindex].DataLabels.ArrowLine.Width = 0;
                    m_BarOverlay[nPDFindex].DataLabels.Text.Backplane.Visible = false;
                }
                m_BarOverlay[nPDFindex].InflateMargins = true;
                m_BarOverlay[nPDFindex].Markers.Visible = false;
                //Display the series on the axis
                m_BarOverlay[nPDFindex].DisplayOnAxis(axisCustomX.AxisId, true);

                // comboBox2 lists series numbers from 1, so item i refers to m_BarOverlay[i - 1].
                comboBox2.Items.Add(nPDFindex + 1);
            }

            if (m_bChangeYOrgin == true)
            {
                for (long nSizeOrgin = 0; nSizeOrgin < nPDFNum; nSizeOrgin++)
                {
                    // All series share one origin one unit below the lowest value, rounded to the
                    // nearest integer; for example a minimum of 0.2 gives 0.2 - 1 = -0.8, which
                    // becomes -1.
                    m_BarOverlay[nSizeOrgin].Origin = Convert.ToInt32(dMinYValue - 1);
                    m_BarOverlay[nSizeOrgin].UseOrigin = true;
                }
            }

            // With automatic labels off, the X axis shows the formatted x strings added to its
            // Labels list above.
            m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
            
            // Label spacing grows with the slot count; for example 120 slots skip 10 points
            // between labels, while 20 or fewer leave the spacing as it was.
            if (XValue.Count > 150)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
            }
            else if (XValue.Count > 100)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 10;
            }
            else if (XValue.Count > 40)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
            }
            else if (XValue.Count > 20)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 2;
            }
            
            // Selects the first series in comboBox2.
            comboBox2.SelectedIndex = 0;

            //Set up the legend 
            this.chartControl.Legends[0].Backplane.Visible = false;
            // White lines of zero width leave the legend entries without a visible grid on the
            // white background.
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

            // Refresh forces a redraw so the new series and settings appear at once.
            chartControl.Focus();
            chartControl.Refresh();
        }
    }
}
