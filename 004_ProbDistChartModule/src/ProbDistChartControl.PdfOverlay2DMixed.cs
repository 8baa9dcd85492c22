/*
 * Draws several probability distributions over one another in a flat 2D view, showing each series
 * either as a line (continuous) or as bars (discrete), on one x grid merged from all series' x
 * values. It also handles the buttons that edit the picked series' color, toggle value labels,
 * legends and in-chart flags, and resize or move those flags. ChartMultiplePDFOverlay2DMixedShow
 * fills m_Chart, m_MixedOverlay and the comboBox2 items first; the per-series handlers then use
 * comboBox2.SelectedIndex as the series index. The toggle handlers only flip m_bShowValue,
 * m_bShowLegend or m_bShowCenterLengend and call ShowChart, so the flags take effect when the
 * chart is rebuilt.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace ProbDistChartModule
{
    public partial class ProbDistChartControl : UserControl
    {
        /// <summary>
        /// Reads nPDFNum series of nPDFVar points each, with x values from dOverlayX, y values from
        /// dOverlay and the line-or-bar choice from bContinuous. It styles the chart, merges all x
        /// values into one sorted grid and resamples every series onto it. It then adds one series
        /// per distribution, fills in its points and flag label, and sets the bar origin, x label
        /// spacing and legend look.
        /// </summary>
        private void ChartMultiplePDFOverlay2DMixedShow(Int64 nPDFNum, Int64 nPDFVar)
        {
            // Per-series editing in this mode goes through comboBox2 and the line button, so those
            // are enabled while comboBox1 and the bar color button are turned off.
            this.comboBox1.Enabled = false;
            this.button_BarColor.Enabled = false;
            this.button_Line.Enabled = true;
            this.comboBox2.Enabled = true;

            this.chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.White, Color.White);

            // The 160 and 20 are added to the chart's current size rather than assigned, so the
            // size depends on what it was before this call.
            m_Chart = this.chartControl.Charts[0];
            m_Chart.Width += 160;
            m_Chart.Height += 20;

            ChartLabel header = this.chartControl.Labels.AddHeader(this.m_strChartTitle);
            header.TextProps.Backplane.Visible = false;
            header.TextProps.Color = Color.Navy;
            header.TextProps.HasShadow = true;
            header.TextProps.HorizontalAlign = HorizontalAlign.Center;
            header.TextProps.VerticalAlign = VerticalAlign.Top;
            header.TextProps.ShadowOffsetY = 3;
            header.TextProps.OffsetX = 347;
            header.HorizontalMargin = 2.0F;
            header.VerticalMargin = 2.0F;
            
            // The orthogonal projection with the depth axis hidden makes the 3D chart read as
            // flat. The Dimension scale places points by their order, which is why the x texts
            // come from the Labels added in the point loops.
            m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);

            m_Chart.Axis(StandardAxis.Depth).Visible = false;
            m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

            // The left, back and floor walls are hidden and given zero width so only the plot and
            // axes remain.
            m_Chart.Wall(ChartWallType.Left).Visible = false;
            m_Chart.Wall(ChartWallType.Back).Visible = false;
            m_Chart.Wall(ChartWallType.Floor).Visible = false;

            m_Chart.Wall(ChartWallType.Left).Width = 0;
            m_Chart.Wall(ChartWallType.Back).Width = 0;
            m_Chart.Wall(ChartWallType.Floor).Width = 0;

            ((AxisScale)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).MinorTickCount = 3;
            ((AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).NumericScale).MinorTickCount = 3;

            // The primary Y axis is hidden because every series is later bound to customAx through
            // DisplayOnAxis, and that axis carries the title and the green styling.
            m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;

            // Add custom axis
            Axis customAx = m_Chart.Axes.AddCustomAxis(AxisOrientation.Vertical, AxisPredefinedPosition.FrontLeft);
            customAx.Border.Color = System.Drawing.Color.DarkGreen;
            customAx.InnerTickLine.Color = System.Drawing.Color.DarkGreen;
            customAx.OuterTickLine.Color = System.Drawing.Color.DarkGreen;
            customAx.Text.Color = System.Drawing.Color.DarkGreen;
            customAx.TitleText.Color = System.Drawing.Color.DarkGreen;
            customAx.Title = this.m_strPDFaxisName;
            ((AxisScale)customAx.NumericScale).MinorTickCount = 3;

            // m_nShowGridLines 0 shows no grid, 1 shows major lines only, and any other value
            // shows major and minor lines, all drawn on the left wall for both axes.
            if (m_nShowGridLines == 0)
            {
                customAx.SetMajorShowAtWall(ChartWallType.Left, false);
                customAx.SetMinorShowAtWall(ChartWallType.Left, false);

                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, false);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, false);
            }
            else if (m_nShowGridLines == 1)
            {
                customAx.SetMajorShowAtWall(ChartWallType.Left, true);
                customAx.SetMinorShowAtWall(ChartWallType.Left, false);

                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, false);
            }
            else
            {
                customAx.SetMajorShowAtWall(ChartWallType.Left, true);
                customAx.SetMinorShowAtWall(ChartWallType.Left, true);

                m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, true);
                m_Chart.Axis(StandardAxis.PrimaryX).SetMinorShowAtWall(ChartWallType.Left, true);
            }

            // Holds one series per distribution, in input order. The element type is object
            // because an entry may be a LineSeries or a BarSeries, and button_Line_Click checks
            // which with an is test.
            m_MixedOverlay = new object[nPDFNum];

            this.comboBox2.Items.Clear();

            // Grows the legend name array to nPDFNum, keeping the names it already has. For
            // example, two names and nPDFNum 4 copy slots 0 and 1 and leave 2 and 3 null, which
            // later become empty series names. A longer array is left as it is.
            if (this.strOverlayLengend.Length < nPDFNum)
            {
                if (this.strOverlayLengend.Length == 0)
                    this.strOverlayLengend = new string[nPDFNum];
                else
                {
                    string[] strOld = new string[nPDFNum];
                    for (int i = 0; i < this.strOverlayLengend.Length; i++)
                        strOld[i] = this.strOverlayLengend[i];
                    this.strOverlayLengend = strOld;
                }
            }

            // Collects x values from all series into one list. The list is sorted before each
            // HasFind check, and a value is added only when HasFind does not report it.
            ArrayList alOverlayX = new ArrayList();
            for (Int64 i = 0; i < nPDFNum; i++)
            {
                for (Int64 j = 0; j < nPDFVar; j++)
                {
                    if (alOverlayX.Count != 0)
                    {
                        alOverlayX.Sort();
                        if (!HasFind(alOverlayX, this.dOverlayX[i, j]))
                            alOverlayX.Add(dOverlayX[i, j]);
                    }
                    else
                        alOverlayX.Add(dOverlayX[i, j]);
                }
            }

            // The value added last has not been through a sort yet, so one more sort is needed
            // before the list is used as the grid.
            alOverlayX.Sort();
            // dNewPdf holds each series' y values on the merged grid, and dNewPO holds the
            // matching x values, repeated for every series row.
            double[,] dNewPdf = new double[nPDFNum, alOverlayX.Count];
            double[,] dNewPO = new double[nPDFNum, alOverlayX.Count];
            for (int i = 0; i < nPDFNum; i++)
            {
                for (int j = 0; j < alOverlayX.Count; j++)
                {
                    dNewPO[i, j] = Convert.ToDouble(alOverlayX[j]);
                    bool bSameToOldX = false;
                    for (int k = 0; k < nPDFVar; k++)
                    {
                        // Exact double equality works here because every grid value was copied
                        // from dOverlayX itself.
                        if (dNewPO[i, j] == this.dOverlayX[i, k])
                        {
                            dNewPdf[i, j] = dOverlay[i, k];
                            bSameToOldX = true;
                            break;
                        }
                    }
                    // A grid x that the series lacks gets 0 for bars. For lines it gets NaN,
                    // except at the first grid point, which gets 0. For example, a grid {1,2,3,4}
                    // and a line with x {2,3} give [0, y2, y3, NaN], while a bar series with the
                    // same x gives [0, y2, y3, 0].
                    if (bSameToOldX == false)
                    {
                        if (this.bContinuous[i] == true)
                        {
                            if (j == 0)
                                dNewPdf[i, j] = 0;
                            else
                                dNewPdf[i, j] = double.NaN;
                        }
                        else
                            dNewPdf[i, j] = 0;
                    }
                }
            }

            // Tracks the smallest value plotted across all series, and it is used later as the bar
            // origin. It is seeded from the merged dNewPdf[0, 0]. Only the
            // line branch skips NaN entries; bar entries are never NaN.
            double nOrg = double.NaN;
            // A series for each distribution is created, styled and filled in this loop, and its
            // number is added to comboBox2.
            for (Int64 i = 0; i < nPDFNum; i++)
            {
                if (this.bContinuous[i] == true)
                {
                    // Line series: the name comes from the legend array, or is empty when that
                    // entry is null. The border is 2 wide, and the color cycles through eleven
                    // choices by i % 11, so series 11 reuses the color of series 0.
                    m_MixedOverlay.SetValue((LineSeries)this.m_Chart.Series.Add(SeriesType.Line), i);
                    if (this.strOverlayLengend[i] != null)
                        ((LineSeries)m_MixedOverlay.GetValue(i)).Name = this.strOverlayLengend[i];
                    else
                        ((LineSeries)m_MixedOverlay.GetValue(i)).Name = "";

                    if (m_bShowLegend == true)
                        ((LineSeries)m_MixedOverlay.GetValue(i)).Legend.Mode = SeriesLegendMode.Auto;
                    else
                        ((LineSeries)m_MixedOverlay.GetValue(i)).Legend.Mode = SeriesLegendMode.None;

                    ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Width = 2;
                    switch (i % 11)
                    {
                        case 0: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.Green; break;
                        case 1: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.DarkOrchid; break;
                        case 2: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.Red; break;
                        case 3: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.SkyBlue; break;
                        case 4: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.DarkGreen; break;
                        case 5: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.Black; break;
                        case 6: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.Tomato; break;
                        case 7: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.SlateGray; break;
                        case 8: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.YellowGreen; break;
                        case 9: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.DarkRed; break;
                        case 10: ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color = Color.Blue; break;
                    }

                    // The <label> format shows the per-point text put into Labels below, which is
                    // how the flag appears. The <value> format shows the y value.
                    if (m_bShowCenterLengend == true)
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Format = "<label>";
                    else
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Format = "<value>";
                }
                else
                {
                    // Bar series get the same naming and legend rules as lines. They have no
                    // border and a two-color gradient picked by i % 11, and its first color is
                    // reused for the flag text.
                    m_MixedOverlay.SetValue((BarSeries)this.m_Chart.Series.Add(SeriesType.Bar), i);
                    ((BarSeries)m_MixedOverlay.GetValue(i)).MultiBarMode = MultiBarMode.Series;
                    if (this.strOverlayLengend[i] != null)
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Name = this.strOverlayLengend[i];
                    else
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Name = "";

                    if (m_bShowLegend == true)
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Legend.Mode = SeriesLegendMode.Auto;
                    else
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Legend.Mode = SeriesLegendMode.None;

                    ((BarSeries)m_MixedOverlay.GetValue(i)).BarBorder.Width = 0;
                    switch (i % 11)
                    {
                        case 0: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.Green, Color.LawnGreen); break;
                        case 1: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkOrchid, Color.MistyRose); break;
                        case 2: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkRed, Color.Red); break;
                        case 3: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.SkyBlue, Color.AliceBlue); break;
                        case 4: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.DarkGreen, Color.Gray); break;
                        case 5: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.Black, Color.DarkSlateGray); break;
                        case 6: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.Tomato, Color.Pink); break;
                        case 7: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.SlateGray, Color.SeaGreen); break;
                        case 8: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.YellowGreen, Color.Gray); break;
                        case 9: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.Red, Color.RosyBrown); break;
                        case 10: ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.Blue, Color.LightSteelBlue); break;
                    }

                    if (m_bShowCenterLengend == true)
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Format = "<label>";
                    else
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Format = "<value>";
                }

                // Finds where the in-chart series label goes, using the series' own nPDFVar
                // points. The label goes to the merged point with the same x, on the merged
                // axis, which has alOverlayX.Count points.
                Int64 nIdx = nPDFVar;
                // nCuttingPoint stays 0 unless flags are on and one of the shape tests below picks
                // another point. nCenterPoint uses integer division, so 5 or 4 points both give 2.
                Int64 nMaxNum = 0;
                Int64 nMinNum = 0;
                double dMaxNum = 0;
                Int64 nCuttingPoint = 0;
                double dMinNum = 0;
                Int64 nCenterPoint = nIdx / 2;
                double dCenter = dOverlay[i, nCenterPoint];
                if (m_bShowCenterLengend == true)
                {
                    // Finds the largest and smallest y values and their indexes. The strict
                    // comparisons keep the first index when values tie.
                    for (Int64 j = 0; j < nIdx; j++)
                    {
                        if (j == 0)
                        {
                            nMaxNum = 0;
                            dMaxNum = dOverlay[i, 0];
                            nMinNum = 0;
                            dMinNum = dOverlay[i, 0];
                        }
                        else
                        {
                            if (dMaxNum < dOverlay[i, j])
                            {
                                dMaxNum = dOverlay[i, j];
                                nMaxNum = j;
                            }
                            if (dMinNum > dOverlay[i, j])
                            {
                                dMinNum = dOverlay[i, j];
                                nMinNum = j;
                            }
                        }
                    }

                    // The tests run in order. A flat series, or one whose extremes sit at its two
                    // ends (rising or falling), gets the middle point. An inner peak above both
                    // ends gets the peak, and failing that, an inner dip below both ends gets the
                    // dip. For example, y {0.1, 0.5, 0.2} has max 0.5 above both ends, so the flag
                    // goes to index 1, while y {1, 2, 3} gets the center index 1.
                    if (dMaxNum == dMinNum && dMinNum == dCenter)
                        nCuttingPoint = nCenterPoint;
                    else if (dMaxNum == dOverlay[i, 0] && dMinNum == dOverlay[i, nIdx - 1])
                        nCuttingPoint = nCenterPoint;
                    else if (dMaxNum == dOverlay[i, nIdx - 1] && dMinNum == dOverlay[i, 0])
                        nCuttingPoint = nCenterPoint;
                    else if (dMaxNum > dOverlay[i, nIdx - 1] && dMaxNum > dOverlay[i, 0])
                        nCuttingPoint = nMaxNum;
                    else if (dMinNum < dOverlay[i, nIdx - 1] && dMinNum < dOverlay[i, 0])
                        nCuttingPoint = nMinNum;
                }

                // From here nIdx counts points on the merged grid instead of the series' own
                // points.
                nIdx = alOverlayX.Count;

                if (this.bContinuous[i] == true)
                {
                    // Every grid point is added, so all series have the same length. With flags
                    // on, the only label text goes to the point whose x equals the series' own x
                    // at the cutting point, and all others get an empty string. This keeps Labels
                    // aligned with the values, and it leaves the one non-empty entry that the left
                    // and right flag buttons look for.
                    for (Int64 j = 0; j < nIdx; j++)
                    {
                        ((LineSeries)m_MixedOverlay.GetValue(i)).AddXY(dNewPdf[i, j], dNewPO[i, j]);

                        if (m_bShowCenterLengend == true)
                        {
                            if (dNewPO[i, j] == this.dOverlayX[i, nCuttingPoint] && this.strOverlayLengend[i] != null)
                                ((LineSeries)m_MixedOverlay.GetValue(i)).Labels.Add(this.strOverlayLengend[i]);
                            else
                                ((LineSeries)m_MixedOverlay.GetValue(i)).Labels.Add("");
                        }
                        // Each series adds the whole set of grid x texts, formatted with
                        // m_strDecimals, so the axis label list grows by alOverlayX.Count for
                        // every series.
                        m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(dNewPO[i, j].ToString(m_strDecimals));

                        if (i == 0 && j == 0)
                            nOrg = dNewPdf[i, j];
                        else
                        {
                            // NaN must be skipped because any comparison with NaN is false. For
                            // example, nOrg 0.2 against NaN would take NaN, and every later
                            // minimum would stay NaN.
                            if (!Double.IsNaN(dNewPdf[i, j]))
                            {
                                nOrg = nOrg < dNewPdf[i, j] ? nOrg : dNewPdf[i, j];
                            }
                        }
                    }
                    // Flags need labels on every point, because the empty texts keep them
                    // invisible except at the cutting point.
                    if (m_bShowValue == true || m_bShowCenterLengend == true)
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Mode = DataLabelsMode.Every;
                    else
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Mode = DataLabelsMode.None;

                    // The flag is drawn in the line's own color, with no backplane, shadow or
                    // arrow line, and sits 6 units off its point. The up and down buttons later
                    // change that distance.
                    if (m_bShowCenterLengend == true)
                    {
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.HasShadow = false;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Color = ((LineSeries)m_MixedOverlay.GetValue(i)).LineBorder.Color;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLine.Width = 0;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.Visible = false;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLength = 6;
                    }
                    else if (m_bShowValue == true)
                    {
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.HasShadow = false;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLine.Width = 0;
                        ((LineSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.Visible = false;
                    }
                    ((LineSeries)m_MixedOverlay.GetValue(i)).InflateMargins = true;
                    ((LineSeries)m_MixedOverlay.GetValue(i)).Markers.Visible = false;

                    ((LineSeries)m_MixedOverlay.GetValue(i)).DisplayOnAxis(customAx.AxisId, true);
                }
                else
                {
                    // Bars take only y values; their x position is their index on the Dimension
                    // scale, which matches the grid order.
                    for (Int64 j = 0; j < nIdx; j++)
                    {
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Add(dNewPdf[i, j]);

                        if (m_bShowCenterLengend == true)
                        {
                            if (dNewPO[i, j] == this.dOverlayX[i, nCuttingPoint] && this.strOverlayLengend[i] != null)
                                ((BarSeries)m_MixedOverlay.GetValue(i)).Labels.Add(this.strOverlayLengend[i]);
                            else
                                ((BarSeries)m_MixedOverlay.GetValue(i)).Labels.Add("");
                        }

                        m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(dNewPO[i, j].ToString(m_strDecimals));

                        if (i == 0 && j == 0)
                            nOrg = dNewPdf[i, j];
                        else
                            nOrg = nOrg < dNewPdf[i, j] ? nOrg : dNewPdf[i, j];
                    }

                    if (m_bShowValue == true || m_bShowCenterLengend == true)
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Mode = DataLabelsMode.Every;
                    else
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Mode = DataLabelsMode.None;

                    // The flag color is the bar gradient's begin color, which is the first color
                    // of the pair chosen in the switch above.
                    if (m_bShowCenterLengend == true)
                    {
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.HasShadow = false;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Color = ((BarSeries)m_MixedOverlay.GetValue(i)).BarFillEffect.BeginColor;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLine.Width = 0;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.Visible = false;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLength = 6;
                    }
                    else if (m_bShowValue == true)
                    {
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.HasShadow = false;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.ArrowLine.Width = 0;
                        ((BarSeries)m_MixedOverlay.GetValue(i)).DataLabels.Text.Backplane.Visible = false;
                    }
                    ((BarSeries)m_MixedOverlay.GetValue(i)).InflateMargins = true;
                    ((BarSeries)m_MixedOverlay.GetValue(i)).Markers.Visible = false;

                    ((BarSeries)m_MixedOverlay.GetValue(i)).DisplayOnAxis(customAx.AxisId, true);
                }
                // comboBox2 shows numbers starting at 1, so its SelectedIndex equals the series
                // index i used by the handlers.
                this.comboBox2.Items.Add(i + 1);
            }

            // When m_bChangeYOrgin is set, every bar series starts at one below the smallest
            // plotted value, converted to an int. Convert.ToInt32 rounds to the nearest even
            // number on halves: nOrg 0.3 gives -0.7 and origin -1, while nOrg 1.5 gives 0.5 and
            // origin 0. A NaN nOrg would make the conversion throw OverflowException.
            if (this.m_bChangeYOrgin == true)
                for (Int64 i = 0; i < nPDFNum; i++)
                {
                    if (this.bContinuous[i] == false)
                    {
                        ((BarSeries)m_MixedOverlay.GetValue(i)).Origin = Convert.ToInt32(nOrg - 1);
                        ((BarSeries)m_MixedOverlay.GetValue(i)).UseOrigin = true;
                    }
                }

            ((AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;

            // With AutoLabels off, the axis uses the texts added above, and this thins them out as
            // the grid grows. More than 150 points shows every 18th, more than 100 every 10th,
            // more than 40 every 6th, and more than 20 every 2nd; 20 or fewer leaves the spacing
            // as it was. For example, 120 points gives 10.
            if (alOverlayX.Count > 150)
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
            else if (alOverlayX.Count > 100)
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 10;
            else if (alOverlayX.Count > 40)
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
            else if (alOverlayX.Count > 20)
                m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 2;

            // Selects the first series so the per-series buttons have a target. This needs at
            // least one item, since index 0 is out of range on an empty list.
            this.comboBox2.SelectedIndex = 0;

            // The legend has no backplane, and its grid lines are white with zero width, so the
            // entries show without a frame.
            this.chartControl.Legends[0].Backplane.Visible = false;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            this.chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;

            // Focus goes back to the chart, and Refresh redraws it with the new series.
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        /// <summary>
        /// Opens the color editor for the series selected in comboBox2. m_nChartItselfType 0 and 1
        /// use area series, 2 and 3 use bar series, 4 and 5 use line series, and 6 mixes lines and
        /// bars. Other chart types are left unchanged.
        /// </summary>
        private void button_Line_Click(object sender, EventArgs e)
        {
            this.chartControl.Focus();
            if (this.m_strChartType == "Multiple CDF Overlay" || this.m_strChartType == "Multiple PDF Overlay")
            {
                int nPDFNum = this.comboBox2.SelectedIndex;
                if (this.m_nChartItselfType == 0 || this.m_nChartItselfType == 1)
                    this.m_AreaOverlay[nPDFNum].AreaFillEffect.ShowEditor();
                else if (this.m_nChartItselfType == 2 || this.m_nChartItselfType == 3)
                    this.m_BarOverlay[nPDFNum].BarFillEffect.ShowEditor();
                else if (this.m_nChartItselfType == 4 || this.m_nChartItselfType == 5)
                    this.m_LineOverlay[nPDFNum].LineBorder.ShowEditor();
                else if (this.m_nChartItselfType == 6 && this.m_MixedOverlay[nPDFNum] is LineSeries)
                    ((LineSeries)this.m_MixedOverlay[nPDFNum]).LineBorder.ShowEditor();
                else if (this.m_nChartItselfType == 6)
                    ((BarSeries)this.m_MixedOverlay[nPDFNum]).BarFillEffect.ShowEditor();
            }

            // The editor dialog takes focus, so focus is returned to the chart and the chart is
            // redrawn to show the chosen color.
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        /// <summary>
        /// Closing the series picker only returns focus to the chart and redraws it; the new
        /// selection is read when a button is pressed.
        /// </summary>
        private void comboBox2_DropDownClosed(object sender, EventArgs e)
        {
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        /// <summary>
        /// Same as the other picker: focus goes back to the chart, and nothing is rebuilt.
        /// </summary>
        private void comboBox1_DropDownClosed(object sender, EventArgs e)
        {
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        /// <summary>
        /// Values and flags share the data labels, so turning values on turns flags off. Turning
        /// values off leaves flags off, and both stay off until the flag button is used. ShowChart
        /// then rebuilds the chart from the new flags.
        /// </summary>
        private void button_Label_Click(object sender, EventArgs e)
        {
            this.m_bShowValue = !this.m_bShowValue;
            if (this.m_bShowValue == true)
                this.m_bShowCenterLengend = false;
            this.EnableFlagControls(this.m_bShowCenterLengend);
            this.chartControl.Focus();
            this.ShowChart();
        }

        /// <summary>
        /// The legend mode is set per series while the chart is built, so the toggle takes effect
        /// through ShowChart.
        /// </summary>
        private void button_Legend_Click(object sender, EventArgs e)
        {
            this.m_bShowLegend = !this.m_bShowLegend;
            this.chartControl.Focus();
            this.ShowChart();
        }

        /// <summary>
        /// Mirrors the value toggle: turning flags on turns values off, and the flag controls are
        /// enabled only while flags are on.
        /// </summary>
        private void button_CenterLegend_Click(object sender, EventArgs e)
        {
            this.m_bShowCenterLengend = !this.m_bShowCenterLengend;
            if (this.m_bShowCenterLengend == true)
                this.m_bShowValue = false;
            this.EnableFlagControls(this.m_bShowCenterLengend);
            this.chartControl.Focus();
            this.ShowChart();
        }

        /// <summary>
        /// Adds one point to the flag font of the series picked in comboBox2. The new font is
        /// always a generic sans-serif, so any other family or style set earlier is replaced.
        /// </summary>
        private void button_CenterLengendFontLarge_Click(object sender, EventArgs e)
        {
            if (this.m_bShowCenterLengend == true)
            {
                int nPDFNum = comboBox2.SelectedIndex;

                if (this.m_nChartItselfType == 0 || this.m_nChartItselfType == 1)
                {
                    float nFontSize = this.m_AreaOverlay[nPDFNum].DataLabels.Text.Font.SizeInPoints;
                    System.Drawing.Font ftNew = new System.Drawing.Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), nFontSize+1);
                    this.m_AreaOverlay[nPDFNum].DataLabels.Text.Font = ftNew;
                }
                else if (this.m_nChartItselfType == 2 || this.m_nChartItselfType == 3)
                {
                    float nFontSize = this.m_BarOverlay[nPDFNum].DataLabels.Text.Font.SizeInPoints;
                    System.Drawing.Font ftNew = new System.Drawing.Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), nFontSize + 1);
                    this.m_BarOverlay[nPDFNum].DataLabels.Text.Font = ftNew;
                }
                else if (this.m_nChartItselfType == 4 || this.m_nChartItselfType == 5)
                {
                    float nFontSize = this.m_LineOverlay[nPDFNum].DataLabels.Text.Font.SizeInPoints;
                    System.Drawing.Font ftNew = new System.Drawing.Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), nFontSize + 1);
                    this.m_LineOverlay[nPDFNum].DataLabels.Text.Font = ftNew;
                }
                else if (this.m_nChartItselfType == 6)
                {
                    // Both line and bar series inherit DataLabels from Series, so one cast covers
                    // either kind in the mixed list.
                    ChartText text = ((Series)this.m_MixedOverlay[nPDFNum]).DataLabels.Text;
                    text.Font = new System.Drawing.Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), text.Font.SizeInPoints + 1);
                }
            }
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        private void button_CenterLengendFontSmall_Click(object sender, EventArgs e)
        {
            // Takes one point off the flag font of the series picked in comboBox2, down to 1 point.
            if (this.m_bShowCenterLengend == true && this.comboBox2.SelectedIndex >= 0)
            {
                // The picked index is used directly as the chart's series index, not as an index
                // into a typed overlay array.
                Series series = (Series)this.m_Chart.Series[this.comboBox2.SelectedIndex];
                float nFontSize = series.DataLabels.Text.Font.SizeInPoints;
                // The font never drops below 1 point: size 2 becomes 1, and size 1 is left as it
                // is.
                if (nFontSize > 1)
                    series.DataLabels.Text.Font = new System.Drawing.Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), nFontSize - 1);
            }
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        private void button_UpFlag_Click(object sender, EventArgs e)
        {
            // A longer arrow lifts the flag of the picked series further above its point.
            if (this.m_bShowCenterLengend == true && this.comboBox2.SelectedIndex >= 0)
                ((Series)this.m_Chart.Series[this.comboBox2.SelectedIndex]).DataLabels.ArrowLength += 2;
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        private void button_Down_Click(object sender, EventArgs e)
        {
            // A shorter arrow lowers the flag; below zero it hangs under its point.
            if (this.m_bShowCenterLengend == true && this.comboBox2.SelectedIndex >= 0)
                ((Series)this.m_Chart.Series[this.comboBox2.SelectedIndex]).DataLabels.ArrowLength -= 2;
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        private void button_RightFlag_Click(object sender, EventArgs e)
        {
            // The flag is the one non-empty point label of the series; it moves to the next point.
            if (this.m_bShowCenterLengend == true && this.comboBox2.SelectedIndex >= 0)
            {
                DataSeries labels = ((Series)this.m_Chart.Series[this.comboBox2.SelectedIndex]).Labels;
                // The loop stops one short of the end, so a flag already on the last point stays
                // there. For example, labels ["", "A", ""] become ["", "", "A"].
                for (int j = 0; j < labels.Count - 1; j++)
                {
                    if (Convert.ToString(labels[j]) != "")
                    {
                        // The text is copied before its old slot is cleared. The break matters,
                        // because without it the loop would find the moved text at j + 1 on the
                        // next pass and push it to the end.
                        labels[j + 1] = labels[j];
                        labels[j] = "";
                        break;
                    }
                }
            }
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        private void button_LeftFlag_Click(object sender, EventArgs e)
        {
            // Moves the flag to the previous point.
            if (this.m_bShowCenterLengend == true && this.comboBox2.SelectedIndex >= 0)
            {
                DataSeries labels = ((Series)this.m_Chart.Series[this.comboBox2.SelectedIndex]).Labels;
                // Starting at 1 keeps a flag on the first point in place. Convert.ToString turns a
                // null label into an empty string, so null entries count as empty.
                for (int j = 1; j < labels.Count; j++)
                {
                    if (Convert.ToString(labels[j]) != "")
                    {
                        labels[j - 1] = labels[j];
                        labels[j] = "";
                        break;
                    }
                }
            }
            this.chartControl.Focus();
            this.chartControl.Refresh();
        }

        /// <summary>
        /// The flag font and position buttons work only while the flags are shown.
        /// </summary>
        private void EnableFlagControls(bool bEnable)
        {
            // Called with m_bShowCenterLengend after each value or flag toggle, so these six
            // buttons follow whether flags are shown.
            this.button_CenterLengendFontLarge.Enabled = bEnable;
            this.button_CenterLengendFontSmall.Enabled = bEnable;
            this.button_UpFlag.Enabled = bEnable;
            this.button_DownFlag.Enabled = bEnable;
            this.button_RightFlag.Enabled = bEnable;
            this.button_LeftFlag.Enabled = bEnable;
        }
    }
}
