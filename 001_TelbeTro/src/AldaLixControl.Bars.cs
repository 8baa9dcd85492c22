using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace TelbeTro
{
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		#region Bar Charts
		/// <summary>
		/// Draws one bar series per row of Matrix (iRow rows, iCol columns) in a flat view.
		/// nRowSelected names the series and nColSelected labels the columns as in the other
		/// charts: -1 uses the names in m_strRowName and numbered categories, 0 and 4 count up from
		/// the start value, 1 uses letters, 2 months and 3 weekdays. With m_bIs2DCluster set, the
		/// bars of each column stand side by side.
		/// </summary>
		private void ChartStandard2DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			chartControl.Background.FillEffect.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2, Color.White, Color.White);
			m_Chart = chartControl.Charts[0];
			m_Chart.Width += 100;

			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = HorizontalAlign.Left;
			label.TextProps.VerticalAlign = VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			label.TextProps.OffsetX = 332;
			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// Bars stand on categories, so the X axis is a dimension axis in every mode; -1 keeps
			// its automatic category numbers.
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Dimension;

			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;

			m_Chart.Axis(StandardAxis.PrimaryY).Title = m_strYaxisName;
			m_Chart.Axis(StandardAxis.PrimaryX).Title = strLegend;

			string[] strRowNames = m_strRowName.Split(new string[] { "::" }, StringSplitOptions.None);
			string[] strMonths = { "Jan.", "Feb.", "Mar.", "Apr.", "May.", "Jun.", "Jul.", "Aug.", "Sep.", "Oct.", "Nov.", "Dec." };
			string[] strDays = { "Mon.", "Tue.", "Wed.", "Thu.", "Fri.", "Sat.", "Sun." };
			Color[] colors = { Color.Blue, Color.DarkOrchid, Color.Red, Color.SkyBlue, Color.Green,
								 Color.Black, Color.Tomato, Color.SlateGray, Color.YellowGreen, Color.DarkRed };

			// One label per column, in the same styles as the series names.
			for(int j = 0; j < iCol; j++)
			{
				switch(nColSelected)
				{
					case 0:
					case 4:
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add((Convert.ToInt64(strColStart) + j).ToString());
						break;
					case 1:
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(Convert.ToChar((Convert.ToInt64(strColStart) + j) % 26 + 65).ToString());
						break;
					case 2:
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(strMonths[(Convert.ToInt32(strColStart) + j) % 12]);
						break;
					case 3:
						m_Chart.Axis(StandardAxis.PrimaryX).Labels.Add(strDays[(Convert.ToInt32(strColStart) + j) % 7]);
						break;
				}
			}
			if(nColSelected >= 0 && nColSelected <= 4)
				m_Chart.Axis(StandardAxis.PrimaryX).DimensionScale.AutoLabels = false;

			m_Bar = new BarSeries[iRow];
			for(int i = 0; i < iRow; i++)
			{
				m_Bar[i] = (BarSeries)m_Chart.Series.Add(SeriesType.Bar);
				switch(nRowSelected)
				{
					case -1:
						m_Bar[i].Name = strRowNames[i];
						break;
					case 0:
					case 4:
						m_Bar[i].Name = strXName + " " + (Convert.ToInt64(strRowStart) + i).ToString("F0");
						break;
					case 1:
						m_Bar[i].Name = strXName + " " + Convert.ToChar((Convert.ToInt64(strRowStart) + i) % 26 + 65).ToString();
						break;
					case 2:
						m_Bar[i].Name = strXName + " " + strMonths[(Convert.ToInt32(strRowStart) + i) % 12];
						break;
					case 3:
						m_Bar[i].Name = strXName + " " + strDays[(Convert.ToInt32(strRowStart) + i) % 7];
						break;
				}

				// The first series opens the slot of each column; the others join it.
				if(m_bIs2DCluster && i > 0)
					m_Bar[i].MultiBarMode = MultiBarMode.Clustered;

				m_Bar[i].DataLabels.Format = "<value>";
				if(m_bShowValue)
				{
					m_Bar[i].DataLabels.Mode = DataLabelsMode.Every;
					m_Bar[i].DataLabels.Text.Backplane.Visible = false;
					m_Bar[i].DataLabels.ArrowLine.Width = 0;
				}
				else
					m_Bar[i].DataLabels.Mode = DataLabelsMode.None;

				if(m_bShowLegend)
					m_Bar[i].Legend.Mode = SeriesLegendMode.Auto;
				else
					m_Bar[i].Legend.Mode = SeriesLegendMode.None;

				m_Bar[i].InflateMargins = true;
				m_Bar[i].BarBorder.Width = 1;
				m_Bar[i].BarBorder.Color = colors[i % 10];
				m_Bar[i].BarFillEffect.Color = colors[i % 10];

				for(int j = 0; j < iCol; j++)
				{
					m_Bar[i].Add(Matrix[i, j]);
				}
			}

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
			chartControl.Refresh();
		}

		/// <summary>
		/// The bar chart of ChartStandard2DBarShow seen in perspective, each series in its own row
		/// of depth.
		/// </summary>
		private void ChartStandard3DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			ChartStandard2DBarShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
			m_Chart.Depth = 30;
			m_Chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Perspective);
			chartControl.Refresh();
		}

		/// <summary>
		/// The flat bar chart with the bars of each column side by side.
		/// </summary>
		private void ChartClusterBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			m_bIs2DCluster = true;
			ChartStandard2DBarShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
			m_bIs2DCluster = false;
		}

		/// <summary>
		/// The flat bar chart with the rows stacked on the first one, so each column shows its total.
		/// </summary>
		private void ChartStacked2DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			ChartStandard2DBarShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
			for(int i = 1; i < iRow; i++)
				m_Bar[i].MultiBarMode = MultiBarMode.Stacked;
			chartControl.Refresh();
		}

		/// <summary>
		/// The perspective bar chart with the rows stacked on the first one.
		/// </summary>
		private void ChartStacked3DBarShow(long iRow, long iCol, double[] dRowValue, double[] dColValue, double[,] Matrix, int nRowSelected, int nColSelected, string strRowStart, string strColStart, string strXName, string strLegend)
		{
			ChartStandard3DBarShow(iRow, iCol, dRowValue, dColValue, Matrix, nRowSelected, nColSelected, strRowStart, strColStart, strXName, strLegend);
			for(int i = 1; i < iRow; i++)
				m_Bar[i].MultiBarMode = MultiBarMode.Stacked;
			chartControl.Refresh();
		}
		#endregion
	}
}
