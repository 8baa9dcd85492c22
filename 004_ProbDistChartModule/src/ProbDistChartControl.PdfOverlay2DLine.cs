/*
 * Builds a 2-D chart that overlays nPDFNum probability curves as line series: row i of dOverlay
 * gives each curve's values and row i of dOverlayX its x positions, over nPDFVar columns. The one
 * method sets up the shared m_Chart, hides the walls and the primary Y axis, and plots every
 * series against a new green vertical custom axis. As it adds curves it grows strOverlayLengend to
 * one entry per curve and picks the point that carries each curve's name when m_bShowCenterLengend
 * is set. It also tracks the overall x range, which feeds evenly spaced text labels on PrimaryX.
 * comboBox2 gets one entry per curve and selects the first, so nPDFNum must be at least 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.Standard;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart;
using Xceed.Chart.Utilities;

namespace ProbDistChartModule
{
    public partial class ProbDistChartControl : UserControl
    {
        //==============2-D Multiple PDF Overlay in One Chart Including Line Curve============//
        //==============Basic chart properties==============//
        private void ChartMultiplePDFOverlay2DLineShow(long nPDFNum, long nPDFVar)//nPDFNum: PDF number to overlay;  nPDFVar: Discretized point on x-axis
        {
            // Bar-colour controls and comboBox1 are turned off and the line controls on, because
            // only line series are added below.
            comboBox1.Enabled = false;
            button_BarColor.Enabled = false;
            button_Line.Enabled = true;
            comboBox2.Enabled = true;
            ((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);
            // Charts[0] is kept in m_Chart, and every later step of the method configures that
            // field.
            m_Chart = (Chart)chartControl.Charts[0];
            // The chart, new from InitChart's Clear, grows by 160 by 20.
            m_Chart.Width = (float)m_Chart.Width + 160;
            m_Chart.Height = (float)m_Chart.Height + 20;
            // The header is left-aligned and then moved 347 units right by OffsetX. It has a
            // 3-unit drop shadow and no backplane.
            ChartLabel chartLabel = chartControl.Labels.AddHeader(m_strChartTitle);
            chartLabel.TextProps.Backplane.Visible = false;
            chartLabel.TextProps.Color = Color.Navy;
            chartLabel.TextProps.HasShadow = true;
            chartLabel.TextProps.HorizontalAlign = HorizontalAlign.Left;
            chartLabel.TextProps.VerticalAlign = VerticalAlign.Center;
            chartLabel.TextProps.ShadowOffsetY = 3;
            chartLabel.TextProps.OffsetX = 347;
            chartLabel.HorizontalMargin = 2;
            chartLabel.VerticalMargin = 2;
            // An orthogonal projection with the depth axis hidden flattens the 3-D chart into a
            // plain 2-D view.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
            m_Chart.Axis(StandardAxis.Depth).Visible = false;
            // With several curves the X axis is numeric, so each series places points by its own x
            // values (see UseXValues below). A single curve uses a dimension scale, where points
            // sit by index and the text labels built after the loop name the positions.
            if (nPDFNum > 1)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
            }
            else
            {
                m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
            }
            // Walls are both hidden and given zero width, so no floor, left or back panel takes
            // space around the plot.
            m_Chart.Wall(ChartWallType.Floor).Visible = false;
            m_Chart.Wall(ChartWallType.Left).Visible = false;
            m_Chart.Wall(ChartWallType.Back).Visible = false;
            m_Chart.Wall(ChartWallType.Floor).Width = 0.0f;
            m_Chart.Wall(ChartWallType.Left).Width = 0.0f;
            m_Chart.Wall(ChartWallType.Back).Width = 0.0f;
            (m_Chart.Axis(StandardAxis.PrimaryY).NumericScale as AxisScale).MinorTickCount = 3;
            (m_Chart.Axis(StandardAxis.PrimaryX).NumericScale as AxisScale).MinorTickCount = 3;
            // PrimaryY is hidden. Values read instead off the custom vertical axis created next,
            // which each series joins through DisplayOnAxis.
            m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;
            Xceed.Chart.Core.Axis xAxis = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
            xAxis.Border.Color = Color.DarkGreen;
            xAxis.InnerTickLine.Color = Color.DarkGreen;
            xAxis.OuterTickLine.Color = Color.DarkGreen;
            xAxis.Text.Color = Color.DarkGreen;
            xAxis.TitleText.Color = Color.DarkGreen;
            xAxis.Title = m_strPDFaxisName;
            (xAxis.NumericScale as AxisScale).MinorTickCount = 3;
            // m_nShowGridLines 0 shows no floor grid, 1 major lines only, and any other value both
            // major and minor. The same choice goes to the custom axis and to PrimaryX.
            if (m_nShowGridLines == 0)
            {
                xAxis.SetMajorShowAtWall(ChartWallType.Floor, false);
                xAxis.SetMinorShowAtWall(ChartWallType.Floor, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, false);
            }
            else if (m_nShowGridLines == 1)
            {
                xAxis.SetMajorShowAtWall(ChartWallType.Floor, true);
                xAxis.SetMinorShowAtWall(ChartWallType.Floor, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, false);
            }
            else
            {
                xAxis.SetMajorShowAtWall(ChartWallType.Floor, true);
                xAxis.SetMinorShowAtWall(ChartWallType.Floor, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Floor, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Floor, true);
            }
            // A new array replaces any series references from an earlier call, with one slot per
            // curve.
            m_LineOverlay = new LineSeries[nPDFNum];
            comboBox2.Items.Clear();
            // strOverlayLengend only grows. When it is shorter than nPDFNum, a new array of
            // nPDFNum is built: existing entries are copied to the front and the added entries
            // stay null, so those curves get empty names. An array of nPDFNum or more is left as
            // is.
            if (strOverlayLengend.Length < nPDFNum)
            {
                if (strOverlayLengend.Length == 0)
                {
                    strOverlayLengend = new string[nPDFNum];
                }
                else
                {
                    string[] strNew;
                    strNew = new string[nPDFNum];
                    for (int nIndex = 0; nIndex < (int)strOverlayLengend.Length; nIndex++)
                    {
                        strNew[nIndex] = strOverlayLengend[nIndex];
                    }
                    strOverlayLengend = strNew;
                }
            }
            // dMin and dMax gather the smallest first x and the largest last x over all curves.
            // Only columns 0 and nTick - 1 of dOverlayX are read, not every point.
            double dMin = 0;
            double dMax = 0;
            for (long i = 0; i < nPDFNum; i++)
            {
                m_LineOverlay[i] = (Xceed.Chart.Core.LineSeries)m_Chart.Series.Add(SeriesType.Line);
                // A null name is replaced by an empty string so the series always has a name.
                if (strOverlayLengend[i] != null)
                {
                    m_LineOverlay[i].Name = strOverlayLengend[i];
                }
                else
                {
                    m_LineOverlay[i].Name = "";
                }
                if (m_bShowLegend == true)
                {
                    m_LineOverlay[i].Legend.Mode = SeriesLegendMode.Auto;
                }
                else
                {
                    m_LineOverlay[i].Legend.Mode = SeriesLegendMode.None;
                }
                // Colours cycle through eleven entries. For non-negative i, i % 11 is always 0 to
                // 10, so the range check always passes. For example, curve 11 gets Green again and
                // curve 13 gets Red.
                long nColor = i % 11;
                if (nColor >= 0 && nColor <= 10)
                {
                    switch (nColor)
                    {
                        case 0:
                            m_LineOverlay[i].LineBorder.Color = Color.Green;
                            break;
                        case 1:
                            m_LineOverlay[i].LineBorder.Color = Color.DarkOrchid;
                            break;
                        case 2:
                            m_LineOverlay[i].LineBorder.Color = Color.Red;
                            break;
                        case 3:
                            m_LineOverlay[i].LineBorder.Color = Color.SkyBlue;
                            break;
                        case 4:
                            m_LineOverlay[i].LineBorder.Color = Color.DarkGreen;
                            break;
                        case 5:
                            m_LineOverlay[i].LineBorder.Color = Color.Black;
                            break;
                        case 6:
                            m_LineOverlay[i].LineBorder.Color = Color.Tomato;
                            break;
                        case 7:
                            m_LineOverlay[i].LineBorder.Color = Color.SlateGray;
                            break;
                        case 8:
                            m_LineOverlay[i].LineBorder.Color = Color.YellowGreen;
                            break;
                        case 9:
                            m_LineOverlay[i].LineBorder.Color = Color.DarkRed;
                            break;
                        case 10:
                            m_LineOverlay[i].LineBorder.Color = Color.Blue;
                            break;
                    }
                }
                m_LineOverlay[i].LineBorder.Width = 2;
                if (m_bShowCenterLengend == true)
                {
                    // With the name option on, point labels show their label text, which is set to
                    // the curve name at one chosen point only. Otherwise they show the point's
                    // value.
                    m_LineOverlay[i].DataLabels.Format = "<label>";
                }
                else
                {
                    m_LineOverlay[i].DataLabels.Format = "<value>";
                }
                // nShowLegendCenter is the middle column by integer division: nTick 7 gives 3, and
                // nTick 6 also gives 3. Reading column 0 here and nTick - 1 later needs nPDFVar of
                // at least 1, and dOverlay and dOverlayX need nPDFNum rows.
                long nTick = nPDFVar;
                long nShowLegendNumber = 0;
                long nShowLegendMax = 0;
                double nMaxYValue = 0;
                long nShowLegendMin = 0;
                double nMinYValue = 0;
                long nShowLegendCenter = nTick / 2;
                double nShowLengendCenterValue = dOverlay[i, nShowLegendCenter];
                if (m_bShowCenterLengend == true)
                {
                    // One pass finds the largest and smallest values and the column of each. The
                    // comparisons are strict, so the first column holding a tied extreme is kept.
                    for (long j = 0; j < nTick; j++)
                    {
                        if (j == 0)
                        {
                            nShowLegendMax = 0;
                            nMaxYValue = dOverlay[i, 0];
                            nShowLegendMin = 0;
                            nMinYValue = dOverlay[i, 0];
                        }
                        else
                        {
                            if (nMaxYValue < dOverlay[i, j])
                            {
                                nMaxYValue = dOverlay[i, j];
                                nShowLegendMax = j;
                            }
                            if (nMinYValue > dOverlay[i, j])
                            {
                                nMinYValue = dOverlay[i, j];
                                nShowLegendMin = j;
                            }
                        }
                    }
                    // The name goes at the center when the curve is flat, or when it runs from its
                    // extreme at one end to the opposite extreme at the other end. Otherwise it
                    // goes at an interior peak, or failing that at an interior trough. For
                    // example, values 1, 4, 2 have a max of 4 above both ends, so the name sits at
                    // column 1.
                    if ((nMaxYValue == nMinYValue) && (nMinYValue == nShowLengendCenterValue))
                    {
                        nShowLegendNumber = nShowLegendCenter;
                    }
                    else if ((nMaxYValue == dOverlay[i, 0]) && (nMinYValue == dOverlay[i, nTick - 1]))
                    {
                        nShowLegendNumber = nShowLegendCenter;
                    }
                    else if (nMaxYValue == dOverlay[i, nTick - 1] && (nMinYValue == dOverlay[i, 0]))
                    {
                        nShowLegendNumber = nShowLegendCenter;
                    }
                    else if ((nMaxYValue > dOverlay[i, nTick - 1]) && (nMaxYValue > dOverlay[i, 0]))
                    {
                        nShowLegendNumber = nShowLegendMax;
                    }
                    else if ((nMinYValue < dOverlay[i, nTick - 1]) && (nMinYValue < dOverlay[i, 0]))
                    {
                        nShowLegendNumber = nShowLegendMin;
                    }
                }
                // Each point is added with its dOverlay value first and its dOverlayX value
                // second. Only the chosen column gets the curve name as label text; all other
                // points get an empty string. With m_bShowCenterLengend off, every label is empty.
                for (long j = 0; j < nTick; j++)
                {
                    if ((m_bShowCenterLengend == true) && (j == nShowLegendNumber) && (strOverlayLengend[i] != null))
                    {
                        (m_LineOverlay[i] as XYScatterSeries).AddXY(dOverlay[i, j], dOverlayX[i, j], strOverlayLengend[i]);
                    }
                    else
                    {
                        (m_LineOverlay[i] as XYScatterSeries).AddXY(dOverlay[i, j], dOverlayX[i, j], "");
                    }
                }
                // Labels are set for every point whenever either option is on. In name mode only
                // the chosen point has non-empty text.
                if ((m_bShowValue == true) || (m_bShowCenterLengend == true))
                {
                    m_LineOverlay[i].DataLabels.Mode = DataLabelsMode.Every;
                }
                else
                {
                    m_LineOverlay[i].DataLabels.Mode = DataLabelsMode.None;
                }
                // The name label takes the line's own colour, with no backplane and a zero-width
                // arrow line of length 6. Value labels only lose their backplane and arrow line.
                if (m_bShowCenterLengend == true)
                {
                    m_LineOverlay[i].DataLabels.Text.Backplane.HasShadow = false;
                    m_LineOverlay[i].DataLabels.Text.Color = m_LineOverlay[i].LineBorder.Color;
                    m_LineOverlay[i].DataLabels.ArrowLine.Width = 0;
                    m_LineOverlay[i].DataLabels.Text.Backplane.Visible = false;
                    m_LineOverlay[i].DataLabels.ArrowLength = 6;
                }
                else if (m_bShowValue == true)
                {
                    m_LineOverlay[i].DataLabels.Text.Backplane.HasShadow = false;
                    m_LineOverlay[i].DataLabels.ArrowLine.Width = 0;
                    m_LineOverlay[i].DataLabels.Text.Backplane.Visible = false;
                }
                // Markers are hidden so only the line shows. DisplayOnAxis binds the series to the
                // custom vertical axis rather than the hidden PrimaryY.
                m_LineOverlay[i].InflateMargins = true;
                m_LineOverlay[i].Markers.Visible = false;
                m_LineOverlay[i].DisplayOnAxis(xAxis.AxisId, true);
                // UseXValues matches the scale mode chosen above: x values are used only on the
                // numeric axis of the multi-curve case.
                if (nPDFNum > 1)
                {
                    (m_LineOverlay[i] as XYScatterSeries).UseXValues = true;
                }
                else
                {
                    (m_LineOverlay[i] as XYScatterSeries).UseXValues = false;
                }
                // The first curve seeds the range and each later curve can only widen it. For
                // example, first x values 2 and -1 give dMin -1.
                double tmpMin = dOverlayX[i, 0];
                if (i == 0)
                {

                    dMin = tmpMin;
                }
                else
                {
                    dMin = (dMin > tmpMin ? (tmpMin) : (dMin));

                }
                double tmpMax = dOverlayX[i, nTick - 1];
                if (i == 0)
                {
                    dMax = tmpMax;
                }
                else
                {
                    dMax = (dMax > tmpMax ? (dMax) : (tmpMax));
                }
                // comboBox2 lists curves 1-based: item k stands for series k - 1.
                comboBox2.Items.Add(i + 1);
            }
            // Builds nTmpTick evenly spaced labels from dMin to dMax, formatted with
            // m_strDecimals. The first is dMin, then dMin + (dMax - dMin) * k / (nTmpTick - 1) for
            // k from 1 to nTmpTick - 2, then dMax. For example, dMin 0, dMax 10 and nTmpTick 6
            // give 0, 2, 4, 6, 8, 10. An nTmpTick of 1 still yields two labels, dMin and dMax.
            Int32 nTmpTick = (int)nPDFVar;

            (m_Chart.Axis(StandardAxis.PrimaryX).Labels as System.Collections.ArrayList).Add(dMin.ToString(m_strDecimals));
            for (int nIndex = 1; nIndex < nTmpTick - 1; nIndex++)
            {
                (m_Chart.Axis(StandardAxis.PrimaryX).Labels as System.Collections.ArrayList).Add((dMin + (dMax - dMin) * nIndex / (nTmpTick - 1)).ToString(m_strDecimals));
            }
            (m_Chart.Axis(StandardAxis.PrimaryX).Labels as System.Collections.ArrayList).Add(dMax.ToString(m_strDecimals));
            // Spacing follows the point count. Over 150 points, every 18th gets a label and tick;
            // under 11, every point does; otherwise every 6th. nLabels carries the same step into
            // the value labels below.
            long nLabels = 1;
            if (nTmpTick > 150)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 18;
                (m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale as AxisScale).MinorTickCount = 15;
                nLabels = 18;
            }
            else if (nTmpTick < 11)
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 1;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 1;
                (m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale as AxisScale).MinorTickCount = 3;
                nLabels = 1;
            }
            else
            {
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.DisplayDataPointsBetweenTicks = false;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenTicks = 6;
                (m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale as AxisScale).MinorTickCount = 5;
                nLabels = 6;
            }
            // Value labels are thinned to the tick step only when m_bShowValue is set, so they
            // line up with the axis labels. In name-only mode DrawEvery is left unchanged.
            if (m_bShowValue == true)
            {
                for (long i = 0; i < nPDFNum; i++)
                {
                    m_LineOverlay[i].DataLabels.DrawEvery = (int)nLabels;
                }
            }
            (m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale as AxisScale).AutoLabels = false;
            // The legend's backplane is hidden and its grid and outline lines are made white and
            // zero width, so entries appear without a frame.
            chartControl.Legends[0].Backplane.Visible = false;
            chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
            // Setting index 0 of comboBox2 needs at least one item, so with nPDFNum 0 it would
            // throw. Refresh then redraws the finished chart.
            comboBox2.SelectedIndex = 0;
            chartControl.Focus();
            chartControl.Refresh();
        }
    }
}
