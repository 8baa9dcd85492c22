using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace DrareDorVisualizeChartModule
{
	public partial class DrareDorVisualizeChartControl : System.Windows.Forms.UserControl
	{
		#region 3D Line
		/// <summary>
		/// Draws one line series per row of Matrix (iRow rows, iCol columns) in a perspective view,
		/// with cylinder markers. Rows are named and columns labelled as in the 2D line chart.
		/// </summary>
		private void ChartStandard3DLineShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_Chart = BeginChart(100, 30, PredefinedProjection.Perspective, nColSelected, strLegend);
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;

			string[] strRowName = strXName.Split(new string[] { "::" }, StringSplitOptions.None);
			m_Line = new LineSeries[iRow];
			for (int i = 0; i < iRow; i++)
			{
				m_Line[i] = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
				SetRowSeries(m_Line[i], nRowSelected, strRowName, strXName, strRowStart, i);
				m_Line[i].LineStyle = LineSeriesStyle.Line;
				m_Line[i].LineBorder.Width = 1;
				m_Line[i].LineBorder.Color = Color.Black;
				m_Line[i].Markers.Visible = true;
				m_Line[i].Markers.Border.Color = m_SeriesColors[i % 10];
				m_Line[i].Markers.FillEffect.Color = m_SeriesColors[i % 10];
				m_Line[i].Markers.Style = PointStyle.Cylinder;
				m_Line[i].Markers.Width = 1.5f;
				m_Line[i].Markers.Height = 1.5f;
				AddRowPoints(m_Line[i], iCol, dColValue, Matrix, i, nColSelected, strColStart);
				m_Line[i].DepthPercent = 60;
			}
			EndChart();
		}
		#endregion

		#region 2D Bar
		/// <summary>
		/// Draws one bar series per row of Matrix in a flat view; the bars of a column stand side by
		/// side. Bars have no X values, so the X axis is a dimension axis in every arrangement; with
		/// nColSelected -1 it keeps its automatic category numbers.
		/// </summary>
		private void ChartStandard2DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_Chart = BeginChart(150, 0, PredefinedProjection.Orthogonal, nColSelected, strLegend);
			HideWalls2D();
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

			string[] strRowName = strXName.Split(new string[] { "::" }, StringSplitOptions.None);
			m_Bar = new BarSeries[iRow];
			for (int i = 0; i < iRow; i++)
			{
				m_Bar[i] = (BarSeries)m_Chart.Series.Add(SeriesType.Bar);
				// The first bar opens the cluster; the others stand beside it.
				if (i > 0)
					m_Bar[i].MultiBarMode = MultiBarMode.Clustered;
				SetRowSeries(m_Bar[i], nRowSelected, strRowName, strXName, strRowStart, i);
				m_Bar[i].BarFillEffect.SetSolidColor(m_SeriesColors[i % 10]);
				m_Bar[i].BarBorder.Color = m_SeriesColors[i % 10];
				AddRowPoints(m_Bar[i], iCol, dColValue, Matrix, i, nColSelected, strColStart);
			}
			EndChart();
		}
		#endregion

		#region 3D Bar
		/// <summary>
		/// Draws one bar series per row of Matrix in a perspective view, each row in its own depth
		/// slot. Bars have no X values, so the X axis is a dimension axis in every arrangement; with
		/// nColSelected -1 it keeps its automatic category numbers.
		/// </summary>
		private void ChartStandard3DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_Chart = BeginChart(100, 30, PredefinedProjection.Perspective, nColSelected, strLegend);
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

			string[] strRowName = strXName.Split(new string[] { "::" }, StringSplitOptions.None);
			m_Bar = new BarSeries[iRow];
			for (int i = 0; i < iRow; i++)
			{
				m_Bar[i] = (BarSeries)m_Chart.Series.Add(SeriesType.Bar);
				SetRowSeries(m_Bar[i], nRowSelected, strRowName, strXName, strRowStart, i);
				m_Bar[i].BarFillEffect.SetSolidColor(m_SeriesColors[i % 10]);
				m_Bar[i].BarBorder.Color = Color.Black;
				m_Bar[i].DepthPercent = 60;
				AddRowPoints(m_Bar[i], iCol, dColValue, Matrix, i, nColSelected, strColStart);
			}
			EndChart();
		}
		#endregion

		#region 2D and 3D Area
		/// <summary>
		/// Draws one area series per row of Matrix in a flat view.
		/// </summary>
		private void ChartStandard2DAreaShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_Chart = BeginChart(150, 0, PredefinedProjection.Orthogonal, nColSelected, strLegend);
			HideWalls2D();
			AddAreaSeries(iRow, iCol, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, false);
			EndChart();
		}

		/// <summary>
		/// Draws one area band per row of Matrix in a perspective view, with drop lines.
		/// </summary>
		private void ChartStandard3DAreaShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_Chart = BeginChart(100, 30, PredefinedProjection.Perspective, nColSelected, strLegend);
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			AddAreaSeries(iRow, iCol, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, true);
			EndChart();
		}

		/// <summary>
		/// Adds the area series of both area charts. With numeric X (nColSelected -1) the areas
		/// fill down to the lowest finite value of Matrix instead of zero.
		/// </summary>
		private void AddAreaSeries(long iRow, long iCol, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, bool b3D)
		{
			double dMin = double.NaN;
			foreach (double d in Matrix)
			{
				if (!double.IsNaN(d) && !double.IsInfinity(d) && (double.IsNaN(dMin) || d < dMin))
					dMin = d;
			}

			string[] strRowName = strXName.Split(new string[] { "::" }, StringSplitOptions.None);
			m_Area = new AreaSeries[iRow];
			for (int i = 0; i < iRow; i++)
			{
				m_Area[i] = (AreaSeries)m_Chart.Series.Add(SeriesType.Area);
				SetRowSeries(m_Area[i], nRowSelected, strRowName, strXName, strRowStart, i);
				m_Area[i].AreaFillEffect.SetSolidColor(m_SeriesColors[i % 10]);
				m_Area[i].AreaBorder.Width = 1;
				m_Area[i].DepthPercent = 60;
				m_Area[i].DropLines = b3D;
				AddRowPoints(m_Area[i], iCol, dColValue, Matrix, i, nColSelected, strColStart);
				if (nColSelected == -1 && !double.IsNaN(dMin))
				{
					m_Area[i].Origin = dMin;
					m_Area[i].UseOrigin = true;
				}
			}
		}
		#endregion

		#region Shared by the charts above
		/// <summary>
		/// The series colours; they repeat every ten rows, as in the line and point charts.
		/// </summary>
		private static readonly Color[] m_SeriesColors = { Color.Blue, Color.DarkOrchid, Color.Red, Color.SkyBlue, Color.Green,
			Color.Black, Color.Tomato, Color.SlateGray, Color.YellowGreen, Color.DarkRed };
		private static readonly string[] m_strMonths = { "Jan.", "Feb.", "Mar.", "Apr.", "May.", "Jun.", "Jul.", "Aug.", "Sep.", "Oct.", "Nov.", "Dec." };
		private static readonly string[] m_strWeekdays = { "Mon.", "Tue.", "Wed.", "Thu.", "Fri.", "Sat.", "Sun." };

		/// <summary>
		/// Sets the white background, widens the chart, adds the title header, sets the view (a
		/// depth of 0 keeps the chart's own) and the X scale: numeric for nColSelected -1,
		/// dimension for 0 to 4. The depth axis is hidden; the axis titles are set.
		/// </summary>
		private Xceed.Chart.Core.Chart BeginChart(float fWidth, float fDepth, PredefinedProjection projection, int nColSelected, string strLegend)
		{
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);
			Xceed.Chart.Core.Chart chart = chartControl.Charts[0];
			chart.Width += fWidth;
			if (fDepth > 0)
				chart.Depth = fDepth;

			ChartLabel title = chartControl.Labels.AddHeader(m_strChartTitle);
			title.TextProps.Backplane.Visible = false;
			title.TextProps.Color = Color.Navy;
			title.TextProps.HasShadow = true;
			title.TextProps.HorizontalAlign = HorizontalAlign.Left;
			title.TextProps.VerticalAlign = VerticalAlign.Center;
			title.TextProps.ShadowOffsetY = 3;
			title.TextProps.OffsetX = 260;
			title.HorizontalMargin = 2;
			title.VerticalMargin = 2;

			chart.Chart3DView.SetPredefinedProjection(projection);
			chart.Axis(StandardAxis.Depth).Visible = false;
			if (nColSelected == -1)
				chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
			else if (nColSelected >= 0 && nColSelected <= 4)
				chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;
			chart.Axis(StandardAxis.PrimaryX).Title = strLegend;
			chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			return chart;
		}

		/// <summary>
		/// Hides the walls of a flat chart and gives them no width, and moves the Y title clear of the
		/// axis values, as the 2D line chart does.
		/// </summary>
		private void HideWalls2D()
		{
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Right).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;
			m_Chart.Wall(ChartWallType.Right).Width = 0;
			m_Chart.Axis(StandardAxis.PrimaryY).TitleText.OffsetX = -50;
		}

		/// <summary>
		/// Names the series of row i as the other charts do (-1: the i-th "::" name, 0 and 4:
		/// numbers, 1: letters, 2: months, 3: weekdays, counted from strRowStart) and sets its
		/// value labels and legend entry from the show flags.
		/// </summary>
		private void SetRowSeries(Series series, int nRowSelected, string[] strRowName, string strXName, string strRowStart, int i)
		{
			switch (nRowSelected)
			{
				case -1:
					series.Name = strRowName[i];
					break;
				case 0:
				case 4:
					series.Name = strXName + " " + (Convert.ToInt64(strRowStart) + i).ToString("F0");
					break;
				case 1:
					series.Name = strXName + " " + Convert.ToChar((Convert.ToInt64(strRowStart) + i) % 26 + 65).ToString();
					break;
				case 2:
					int nMonth = (Convert.ToInt32(strRowStart) + i) % 12;
					if (nMonth >= 0)
						series.Name = strXName + " " + m_strMonths[nMonth];
					break;
				case 3:
					int nDay = (Convert.ToInt32(strRowStart) + i) % 7;
					if (nDay >= 0)
						series.Name = strXName + " " + m_strWeekdays[nDay];
					break;
			}

			series.DataLabels.Format = "<value>";
			if (m_bShowValue)
			{
				series.DataLabels.Mode = DataLabelsMode.Every;
				series.DataLabels.Text.Backplane.Visible = false;
				series.DataLabels.ArrowLine.Width = 0;
			}
			else
			{
				series.DataLabels.Mode = DataLabelsMode.None;
			}
			series.Legend.Mode = m_bShowLegend ? SeriesLegendMode.Auto : SeriesLegendMode.None;
			series.InflateMargins = true;
		}

		/// <summary>
		/// Adds the iCol values of row i. With nColSelected -1 they go at the X values dColValue
		/// (series with X values only); with 0 to 4 they go at the column positions, each with an
		/// X axis label counted from strColStart.
		/// </summary>
		private void AddRowPoints(Series series, long iCol, double[] dColValue, double[,] Matrix, int i, int nColSelected, string strColStart)
		{
			XYScatterSeries xy = series as XYScatterSeries;
			for (int j = 0; j < iCol; j++)
			{
				switch (nColSelected)
				{
					case -1:
						if (xy != null)
							xy.AddXY(Matrix[i, j], dColValue[j]);
						else
							series.Add(Matrix[i, j]);
						break;
					case 0:
					case 4:
						series.Add(Matrix[i, j]);
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((Convert.ToInt64(strColStart) + j).ToString());
						break;
					case 1:
						series.Add(Matrix[i, j]);
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(Convert.ToChar((Convert.ToInt64(strColStart) + j) % 26 + 65).ToString());
						break;
					case 2:
						series.Add(Matrix[i, j]);
						int nMonth = (Convert.ToInt32(strColStart) + j) % 12;
						if (nMonth >= 0)
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(m_strMonths[nMonth]);
						break;
					case 3:
						series.Add(Matrix[i, j]);
						int nDay = (Convert.ToInt32(strColStart) + j) % 7;
						if (nDay >= 0)
							m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(m_strWeekdays[nDay]);
						break;
				}
			}

			// The labels added above replace the automatic ones; X values are used only with -1.
			if (nColSelected >= 0 && nColSelected <= 4)
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;
			else if (xy != null)
				xy.UseXValues = true;
		}

		/// <summary>
		/// Gives the legend no backplane and no visible grid lines, then redraws.
		/// </summary>
		private void EndChart()
		{
			chartControl.Legends[0].Backplane.Visible = false;
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			chartControl.Refresh();
		}
		#endregion
	}
}
