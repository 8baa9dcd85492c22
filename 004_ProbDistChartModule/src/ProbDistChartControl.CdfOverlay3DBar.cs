/*
 * Draws several series as clustered 3D bars over one shared, sorted set of x values, all plotted
 * against a custom vertical axis fixed to the range 0 to 1. The method reads the class fields
 * dOverlayX and dOverlay row by row, one row per series. It merges every row's x values into one
 * distinct list and spreads each row's y values onto that list, using 0 where a row lacks an x. It
 * then styles the walls, axes, legend and per-series labels from class flags such as
 * m_nShowGridLines, m_bShowLegend, m_bShowValue and m_bShowCenterLengend. Last, it fills comboBox2
 * with one entry per series, selects the first and refreshes the chart.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace ProbDistChartModule
{
	/// <summary>
	/// Summary description for ProbDistChartControl.
	/// </summary>
	public partial class ProbDistChartControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// nCDFNum is the number of series (rows) and nCDFVar the number of points per row to read
        /// from dOverlayX and dOverlay, so both arrays need at least that many rows and columns.
        /// nCDFNum must be at least 1, because comboBox2.SelectedIndex is set to 0 at the end and a
        /// WinForms combo box with no items throws on that.
        /// </summary>
        private void ChartMultipleCDFOverlay3DBarShow(long nCDFNum, long nCDFVar)
        {
            // Sets which neighbouring controls are usable while this chart type is shown:
            // comboBox1 and the bar colour button are turned off, and the line button and
            // comboBox2 are turned on.
            comboBox1.Enabled = false;
            button_BarColor.Enabled = false;
            button_Line.Enabled = true;
            comboBox2.Enabled = true;

            // Using the same colour at both ends of the gradient gives a plain white background.
            chartControl.Background.FillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant1,
                Color.White, Color.White);

            m_Chart = chartControl.Charts[0];
            // The size is grown from the chart's current size, adding 160 to the width and 10 to
            // the height, and a depth of 40 gives the bars room in 3D.
            m_Chart.Width = m_Chart.Width + 160f;
            m_Chart.Height = m_Chart.Height + 10;
            m_Chart.Depth = 40f;

            // The title is added as a header label, drawn in navy with a shadow 3 units below. It
            // is left aligned and pushed right by a fixed offset of 347.
            Xceed.Chart.Standard.ChartLabel myLabel_Right =
                chartControl.Labels.AddHeader(m_strChartTitle);
            myLabel_Right.TextProps.Backplane.Visible = false;
            myLabel_Right.TextProps.Color = Color.Navy;
            myLabel_Right.TextProps.HasShadow = true;

            myLabel_Right.TextProps.HorizontalAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
            myLabel_Right.TextProps.VerticalAlign = Xceed.Chart.GLCore.VerticalAlign.Center;

            myLabel_Right.TextProps.ShadowOffsetY = 3;
            myLabel_Right.TextProps.OffsetX = 347;
            myLabel_Right.HorizontalMargin = 2f;
            myLabel_Right.VerticalMargin = 2f;

            // The standard depth axis and the floor, left and back walls are hidden and set to
            // zero width, so only the bars and the two axes stay visible.
            m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.PerspectiveRotated);
            m_Chart.Axis(Xceed.Chart.Core.StandardAxis.Depth).Visible = false;
            // Dimension scale mode places bars by index, one slot per distinct x value, and the
            // text labels added further down name those slots in order.
            m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).ScaleMode = Xceed.Chart.Core.AxisScaleMode.Dimension;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Visible = false;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Visible = false;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Back).Visible = false;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Floor).Width = 0;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Left).Width = 0;
            m_Chart.Wall(Xceed.Chart.Core.ChartWallType.Back).Width = 0;



            ((Xceed.Chart.Core.AxisScaleValue)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).NumericScale).MinorTickCount = 3;
            ((Xceed.Chart.Core.AxisScaleValue)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).NumericScale).MinorTickCount = 3;
            // The primary Y axis is hidden, and each series is later moved off it and onto the
            // custom axis mAxisX.
            m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryY).Visible = false;



            // Despite its name, mAxisX is a vertical custom axis at the front left. Its bounds are
            // fixed at 0 to 1 instead of automatic ones, it is drawn in dark green and its title
            // comes from m_strPDFaxisName.
            Xceed.Chart.Core.Axis mAxisX = m_Chart.Axes.AddCustomAxis(Xceed.Chart.Core.AxisOrientation.Vertical, Xceed.Chart.Core.AxisPredefinedPosition.FrontLeft);
            mAxisX.Border.Color = Color.DarkGreen;
            mAxisX.InnerTickLine.Color = Color.DarkGreen;
            mAxisX.OuterTickLine.Color = Color.DarkGreen;
            mAxisX.Text.Color = Color.DarkGreen;
            mAxisX.TitleText.Color = Color.DarkGreen;
            mAxisX.Title = m_strPDFaxisName;
            ((Xceed.Chart.Core.AxisScaleValue)mAxisX.NumericScale).AutoMax = false;
            ((Xceed.Chart.Core.AxisScaleValue)mAxisX.NumericScale).AutoMin = false;
            ((Xceed.Chart.Core.AxisScaleValue)mAxisX.NumericScale).Max = 1;
            ((Xceed.Chart.Core.AxisScaleValue)mAxisX.NumericScale).Min = 0;
            ((Xceed.Chart.Core.AxisScaleValue)mAxisX.NumericScale).MinorTickCount = 3;

            // Grid line level, applied to both the custom axis and the x axis: 0 shows no floor
            // grid lines, 1 shows only major lines, and any other value shows both major and minor
            // lines.
            if (m_nShowGridLines == 0)
            {
                mAxisX.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);
                mAxisX.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);

                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);

            }
            else if (m_nShowGridLines == 1)
            {
                mAxisX.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);
                mAxisX.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);

                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, false);

            }
            else
            {
                mAxisX.SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);
                mAxisX.SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);

                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMajorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).SetMinorShowAtWall(Xceed.Chart.Core.ChartWallType.Floor, true);
            }



            // One bar series per row is created below and stored in m_BarOverlay, which replaces
            // any earlier array held in that field.
            m_BarOverlay = new Xceed.Chart.Core.BarSeries[nCDFNum];
            comboBox2.Items.Clear();
            // When strOverlayLengend is shorter than nCDFNum, it is grown to nCDFNum entries and
            // the existing names are copied across. New slots stay null, and those series get an
            // empty name later. Example: 2 names with nCDFNum 4 gives name0, name1, null, null.
            if (strOverlayLengend.Length < nCDFNum)
            {
                if (strOverlayLengend.Length == 0)
                {
                    strOverlayLengend = new string[nCDFNum];
                }
                else
                {
                    string[] strTemp = new String[nCDFNum];
                    for (int ix = 0; ix < strOverlayLengend.Length; ix++)
                    {
                        strTemp[ix] = strOverlayLengend[ix];
                    }
                    strOverlayLengend = strTemp;
                }
            }
            // Collects every distinct x value from all rows. arrayX is sorted before each HasFind
            // call, and a value is added only when HasFind reports it absent. Example: rows
            // {1,2,3} and {2,4,5} give 1, 2, 3, 4, 5.
            System.Collections.ArrayList arrayX = new System.Collections.ArrayList();
            for (long mi = 0; mi < nCDFNum; ++mi)
            {
                for (long mj = 0; mj < nCDFVar; ++mj)
                {
                    if (arrayX.Count == 0)
                    {
                        arrayX.Add(dOverlayX[mi, mj]);
                    }
                    else
                    {
                        arrayX.Sort();
                        if (!HasFind(arrayX, dOverlayX[mi, mj]))
                        {
                            arrayX.Add(dOverlayX[mi, mj]);
                        }
                    }
                }
            }
            // Values are appended after each sort, so this final sort is what puts the last added
            // value in order.
            arrayX.Sort();
            // mOverlayX copies the merged x list into each row, and mOverlay holds that row's y
            // values lined up to it. Each merged x is matched to the row's own x by exact
            // equality, which works because both come from the same dOverlayX values. The first
            // matching column wins, and a missing x gives 0. Example: row x {2,4} with y {0.3,0.7}
            // against merged {1,2,3,4,5} gives 0, 0.3, 0, 0.7, 0.
            double[,] mOverlay = new double[nCDFNum, arrayX.Count];
            double[,] mOverlayX = new double[nCDFNum, arrayX.Count];
            for (int mi = 0; mi < nCDFNum; ++mi)
            {
                for (int mj = 0; mj < arrayX.Count; ++mj)
                {
                    mOverlayX[mi, mj] = System.Convert.ToDouble(arrayX[mj]);
                    bool mhasFind = false;
                    for (int mk = 0; mk < nCDFVar; ++mk)
                    {
                        if (mOverlayX[mi, mj] == dOverlayX[mi, mk])
                        {
                            mOverlay[mi, mj] = dOverlay[mi, mk];
                            mhasFind = true;
                            break;
                        }
                    }
                    if (!mhasFind)
                    {
                        mOverlay[mi, mj] = 0;
                    }
                }
            }
            for (long mi = 0; mi < nCDFNum; ++mi)
            {
                m_BarOverlay[mi] = (Xceed.Chart.Core.BarSeries)
                    (m_Chart.Series.Add(Xceed.Chart.Core.SeriesType.Bar));
                // The first series uses Series multi-bar mode and every later one uses Clustered,
                // so the bars are grouped side by side at each x slot.
                if (mi == 0)
                {
                    m_BarOverlay[mi].MultiBarMode = Xceed.Chart.Core.MultiBarMode.Series;
                }
                else
                {
                    m_BarOverlay[mi].MultiBarMode = Xceed.Chart.Core.MultiBarMode.Clustered;
                }
                if (strOverlayLengend[mi] != null)
                {
                    ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).Name = strOverlayLengend[mi];
                }
                else
                {
                    ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).Name = "";
                }

                // m_bShowLegend decides whether each series gets an entry in the legend.
                if(m_bShowLegend == true)
                {
                    ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.Auto;
                }
                else
                {
                    ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).Legend.Mode = Xceed.Chart.Core.SeriesLegendMode.None;
                }
                m_BarOverlay[mi].BarBorder.Width = 0;
                // Fill colours repeat every 11 series, so series 11 gets the same green gradient
                // as series 0.
                long mnCDFmod = (mi % 11 );
    			switch(mnCDFmod)
    			{
    				case 0:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.Green, Color.LawnGreen);
    					break;
    				case 1:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
                           Color.DarkOrchid , Color.MistyRose);
    					break;
    				case 2:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.DarkRed,  Color.Red);
    					break;
    				case 3:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.SkyBlue,  Color.AliceBlue);
    					break;
    				case 4:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.DarkGreen , Color.Gray);
    					break;
    				case 5:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.Black,  Color.DarkSlateGray );
                        break;
    				case 6:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.Tomato,   Color.Pink);
    					break;
    				case 7:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
                             Color.SlateGray, Color.SeaGreen);
    					break;
    				case 8:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                             Color.YellowGreen,  Color.Gray);
    					break;
    				case 9:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2, 
                            Color.Red,  Color.RosyBrown );
    					break;
    				case 10:
                        m_BarOverlay[mi].BarFillEffect.SetGradient(Xceed.Chart.GLCore.GradientStyle.Horizontal, Xceed.Chart.GLCore.GradientVariant.Variant2,
                             Color.Blue, Color.LightSteelBlue);
                        break;
    			}


                // When m_bShowCenterLengend is set, the data label shows text from the series
                // label list, which is filled below with the series name at a single point.
                // Otherwise it shows the bar value.
                if (m_bShowCenterLengend == true)
                {
                    m_BarOverlay[mi].DataLabels.Format = "<label>";
                }
                else
                {
                    m_BarOverlay[mi].DataLabels.Format = "<value>";
                }
                // Picks which original column of the row carries the series name. nCDFvarPos is
                // the middle column, and dBarValue is the y value in that column.
                long nCDFValNum = nCDFVar;
                long nMaxindex = 0;
                long nLable = 0;
                double fmax = 0;
                long nMinIndex = 0;
                double fmin = 0;
                long nCDFvarPos = nCDFValNum / 2;
                double dBarValue = dOverlay[mi, nCDFvarPos];
                // Max and min are found over the row's original nCDFVar y values, and on ties the
                // first index is kept.
                if (m_bShowCenterLengend == true)
                {
                    for (long mj = 0; mj < nCDFValNum; ++mj)
                    {
                        if (mj == 0)
                        {
                            nMaxindex = 0;
                            fmax = dOverlay[mi, 0];
                            nMinIndex = 0;
                            fmin = dOverlay[mi, 0];
                        }
                        else
                        {
                            if(fmax < dOverlay[mi, mj])
                            {
                                fmax = dOverlay[mi, mj];
                                nMaxindex = mj;
                            }
                            if (fmin > dOverlay[mi, mj])
                            {
                                fmin = dOverlay[mi, mj];
                                nMinIndex = mj;
                            }
                        }
                    }
                    // A flat row, or one whose extremes sit at the two ends, is labelled at the
                    // middle column. A row whose peak is above both ends is labelled at the peak,
                    // and one whose dip is below both ends at the dip. If none of these hold,
                    // nLable stays 0. Example: y {0.1,0.5,0.2} has its max 0.5 at column 1, above
                    // both ends, so nLable is 1.
                    if (fmax == fmin && fmin == dBarValue)
                    {
                        nLable = nCDFvarPos;
                    }
                    else if (fmax == dOverlay[mi, 0] && fmin == dOverlay[mi, nCDFValNum - 1])
                    {
                        nLable = nCDFvarPos;
                    }
                    else if (fmax == dOverlay[mi, nCDFValNum - 1] && fmin == dOverlay[mi, 0])
                    {
                        nLable = nCDFvarPos;
                    }
                    else if (fmax > dOverlay[mi, nCDFValNum - 1] && fmax > dOverlay[mi, 0])
                    {
                        nLable = nMaxindex;
                    }
                    else if (fmin < dOverlay[mi, nCDFValNum - 1] && fmin < dOverlay[mi, 0])
                    {
                        nLable = nMinIndex;
                    }
                }
                // From here on, the loop runs over the merged x list instead of the row's own
                // columns.
                nCDFValNum = arrayX.Count;
                for (int mj = 0; mj < nCDFValNum; ++mj)
                {
                    ((Xceed.Chart.Core.Series)m_BarOverlay[mi]).Add(mOverlay[mi, mj]);
                    if (m_bShowCenterLengend == true)
                    {

                        // The name goes on the merged slot whose x equals the x of column nLable
                        // in the original row. Every other slot gets an empty label, which keeps
                        // Labels the same length as the values. Continuing the example, row x
                        // {1,2,3} puts the name on the slot for x 2.
                        if (mOverlayX[mi, mj] == dOverlayX[mi, nLable] && strOverlayLengend[mi] != null)
                        {
                            ((System.Collections.ArrayList)((Xceed.Chart.Core.Series)m_BarOverlay[mi]).Labels).Add(strOverlayLengend[mi]);
                        }
                        else
                        {
                            ((System.Collections.ArrayList)((Xceed.Chart.Core.Series)m_BarOverlay[mi]).Labels).Add("");
                        }
                    }
				    ((System.Collections.ArrayList)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).Labels).Add(mOverlayX[mi, mj].ToString(m_strDecimals));

                }
                // Data labels are drawn for every bar when values or the name are shown. With only
                // the name shown, all other labels are empty strings, so just one label appears.
                if (m_bShowValue == true || m_bShowCenterLengend == true)
                {
                    m_BarOverlay[mi].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.Every;
                }
                else
                {
                    m_BarOverlay[mi].DataLabels.Mode = Xceed.Chart.Core.DataLabelsMode.None;
                }
                if (m_bShowCenterLengend == true)
                {
                    m_BarOverlay[mi].DataLabels.Text.Backplane.HasShadow = false;
                    // The label text takes the gradient's first colour, so each name matches its
                    // series.
                    m_BarOverlay[mi].DataLabels.Text.Color = m_BarOverlay[mi].BarFillEffect.BeginColor;
                    m_BarOverlay[mi].DataLabels.ArrowLine.Width = 0;
                    m_BarOverlay[mi].DataLabels.Text.Backplane.Visible = false;
                    m_BarOverlay[mi].DataLabels.ArrowLength = 10f;
                }
                else if (m_bShowValue == true)
                {
                    m_BarOverlay[mi].DataLabels.Text.Backplane.HasShadow = false;
                    m_BarOverlay[mi].DataLabels.ArrowLine.Width = 0;
                    m_BarOverlay[mi].DataLabels.Text.Backplane.Visible = false;
                }

                ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).InflateMargins = true;
                ((Xceed.Chart.Core.Series)m_BarOverlay[mi]).Markers.Visible = false;

                ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).DisplayOnAxis(Xceed.Chart.Core.StandardAxis.PrimaryY, false);
                ((Xceed.Chart.Core.SeriesBase)m_BarOverlay[mi]).DisplayOnAxis(mAxisX.AxisId, true);

                // comboBox2 lists the series as 1-based numbers, in series order.
                comboBox2.Items.Add(mi + 1);
            }
            // Label spacing on the x axis widens with the number of merged x values. Over 150 uses
            // 18 points between labels, over 100 uses 10, over 40 uses 6 and over 20 uses 2, while
            // 20 or fewer keep the axis default. AutoLabels is then turned off so the axis shows
            // the label text added per point.
            if (arrayX.Count > 150)
            {
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 18;
            }
            else if (arrayX.Count > 100)
            {
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 10;
            }
            else if (arrayX.Count > 40)
            {
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 6;
            }
            else if (arrayX.Count > 20)
            {
                m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale.NumberOfDataPointsBetweenLabels = 2;
            }
            ((Xceed.Chart.Core.AxisScale)m_Chart.Axis(Xceed.Chart.Core.StandardAxis.PrimaryX).DimensionScale).AutoLabels = false;

            // The legend backplane is hidden, and all its grid and outline lines are white and
            // zero width, so entries show without a frame.
            chartControl.Legends[0].Backplane.Visible = false;
            chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
            chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
            // Selecting index 0 picks the first series in comboBox2, and the focus and refresh
            // calls then redraw the chart with the new series.
            comboBox2.SelectedIndex = 0;
            chartControl.Focus();
            chartControl.Refresh();
        }
	}
}
