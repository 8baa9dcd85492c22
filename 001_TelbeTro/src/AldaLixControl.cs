using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace TelbeTro
{
	/// <summary>
	/// Summary description for AldaLixControl.
	/// </summary>
	public partial class AldaLixControl : System.Windows.Forms.UserControl
	{
		private void ChartRegressionThroughOriginShow(long nSize, double[] arrayPercentile, double[] arrayNormal,
			double[] arrayX, string strXName, string strLegend)
		{
			// Set the backgournd Fill Effect
			((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2,
				Color.White, Color.White);

			// Get Pre-made 3D Chart
			m_Chart = chartControl.Charts[0];
			// Grows the pre-made chart from its current size, so each call enlarges it again
			// unless the chart is reset in between.
			m_Chart.Width += 95;
			m_Chart.Height += 20;

			// Chart Title Label
			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = HorizontalAlign.Left;
			label.TextProps.VerticalAlign = VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			// Offset moves the left-aligned title toward the centre of the enlarged chart area.
			label.TextProps.OffsetX = 332;

			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			// CAUTION Y-AXIS NAME EX : SIZE
			m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			// A numeric X axis places the points at their X values instead of at category slots.
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;

			// Wall setting
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;

			m_Chart.Axis(StandardAxis.PrimaryY).Title = strLegend;
			// The X axis gets the stored Y-axis name and the Y axis gets the legend text, so names
			// are swapped relative to their field names.
			m_Chart.Axis(StandardAxis.PrimaryX).Title = m_strYaxisName;

			// >>>>>>>>>>>>>>>>>>>>>>>>> Convex Series
			// Forming the series name on the water-line.
			
			string[] strSerName;
			string[] split = { "::" };
			
			// Row name is expected as "first::second"; empty pieces are kept, so a name without
			// "::" yields one element and strSerName[1] below throws IndexOutOfRangeException.
			strSerName = m_strRowName.Split(split, StringSplitOptions.None);

			LineSeries convxSeries = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
			
			// The first part of the row name labels the plotted data points and the second part
			// labels the reference line.
			convxSeries.Name = strSerName[0];
			convxSeries.DataLabels.Format = "<value>";
			convxSeries.LineStyle = LineSeriesStyle.Line; // Style of line
			
			// Data Label
			if(m_bShowValue)
			{
				convxSeries.DataLabels.Mode = DataLabelsMode.Every;
				convxSeries.DataLabels.Text.Backplane.Visible = false;
				convxSeries.DataLabels.ArrowLine.Width = 0;
			}
			else
				convxSeries.DataLabels.Mode = DataLabelsMode.None;

			// Legend
			if (m_bShowLegend)
				convxSeries.Legend.Mode = SeriesLegendMode.Auto;
			else
				convxSeries.Legend.Mode = SeriesLegendMode.None;
			
			// Chart Series Line Setting
			convxSeries.LineBorder.Color            = Color.Blue;
			// Width 0 hides the connecting line so the first series reads as a scatter of markers.
			convxSeries.LineBorder.Width            = 0;
			convxSeries.LineFillEffect.Color        = Color.Blue;
			convxSeries.InflateMargins = true;
			
			// Chart Series Marker Setting
			convxSeries.Markers.Visible             = true;
			convxSeries.Markers.Border.Color        = Color.Blue;
			convxSeries.Markers.FillEffect.Color    = Color.Blue;   // The color of the point display
			convxSeries.Markers.Style               = Xceed.Chart.Core.PointStyle.Ellipse;   // Style of the point display
			convxSeries.Markers.Width               = 2.5f;         // The width of point displaying
			convxSeries.Markers.Height              = 2.5f;         // The height of point displaying

			// Adding the data dynamically

			// For loop
			for (long i = 0; i < nSize; i++)
			{
				// Points are plotted as (percentile, X); all three arrays must hold at least nSize
				// elements.
				convxSeries.AddXY(arrayPercentile[i], arrayX[i]);
			}
			((XYScatterSeries)convxSeries).UseXValues = true;
			
			// >>>>>>>>>>>>>>>>>>>>>>>>> Convex Series

//---------------------------------------------------------------------------
			// >>>>>>>>>>>>>>>>>>>>>>>>> Concave Series
			// Forming the series name on the water-line.
			
			LineSeries concxSeries = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
			
			concxSeries.Name = strSerName[1];
			concxSeries.DataLabels.Format = "<value>";
			concxSeries.LineStyle = LineSeriesStyle.Line; // Style of line
			
			// Data Label
			if(m_bShowValue)
			{
				concxSeries.DataLabels.Mode = DataLabelsMode.Every;
				concxSeries.DataLabels.Text.Backplane.Visible = false;
				concxSeries.DataLabels.ArrowLine.Width = 0;
			}
			else
				concxSeries.DataLabels.Mode = DataLabelsMode.None;

			// Legend
			if (m_bShowLegend)
				concxSeries.Legend.Mode = SeriesLegendMode.Auto;
			else
				concxSeries.Legend.Mode = SeriesLegendMode.None;
			
			// Chart Series Line Setting
			concxSeries.LineBorder.Color            = Color.DarkOrchid;
			// Unlike the first series, this one keeps a visible line and hides its markers.
			concxSeries.LineBorder.Width            = 2;
			concxSeries.LineFillEffect.Color        = Color.DarkOrchid;
			concxSeries.InflateMargins = true;
			
			// Chart Series Marker Setting
			concxSeries.Markers.Visible             = false;

			// Adding the data dynamically

			// For loop
			for (long j = 0 ; j < nSize ; j++)
			{
				// Second series pairs the normal value with the same X as the first series, giving
				// the line the points are compared against.
				concxSeries.AddXY(arrayNormal[j], arrayX[j]);
			}
			((XYScatterSeries)concxSeries).UseXValues = true;
			
			// >>>>>>>>>>>>>>>>>>>>>>>>> Concave Series

//---------------------------------------------------------------------------
			// When the legend is set to the automatic mode (based on the series names),
			// it does not automatically update to match changes made to the legend style or properties (for performance reasons).
			// To ensure that the styles match, call the SetPredefinedLegendStyle method.

			// Legend//
			chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
			// Chart Area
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
			
			// Refresh is needed so the series and legend changes are redrawn immediately.
			chartControl.Refresh();
			
		}

		private void ChartStandard2DQQShow(long nSize, double[] arrayPercentile, double[] arrayNormal,
			string strXName, string strLegend)
		{
			// Set the backgournd Fill Effect
			((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2,
				Color.White, Color.White);

			// Get Pre-made 3D Chart
			m_Chart = chartControl.Charts[0];
			m_Chart.Width += 95;
			m_Chart.Height += 20;

			// Chart Title Label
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

			// CAUTION Y-AXIS NAME EX : SIZE
			m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;

			// Wall setting
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;

			m_Chart.Axis(StandardAxis.PrimaryY).Title = strLegend;
			m_Chart.Axis(StandardAxis.PrimaryX).Title = m_strYaxisName;

			// >>>>>>>>>>>>>>>>>>>>>>>>> Convex Series
			// Forming the series name on the water-line.
			
			string[] strSerName;
			string[] split = { "::" };
			
			strSerName = m_strRowName.Split(split, StringSplitOptions.None);

			LineSeries convxSeries = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
			
			// Same "first::second" rule as the regression chart: a row name without two parts
			// throws at strSerName[1].
			convxSeries.Name = strSerName[0];
			convxSeries.DataLabels.Format = "<value>";
			convxSeries.LineStyle = LineSeriesStyle.Line; // Style of line
			
			// Data Label
			if(m_bShowValue)
			{
				convxSeries.DataLabels.Mode = DataLabelsMode.Every;
				convxSeries.DataLabels.Text.Backplane.Visible = false;
				convxSeries.DataLabels.ArrowLine.Width = 0;
			}
			else
				convxSeries.DataLabels.Mode = DataLabelsMode.None;

			// Legend
			if (m_bShowLegend)
				convxSeries.Legend.Mode = SeriesLegendMode.Auto;
			else
				convxSeries.Legend.Mode = SeriesLegendMode.None;
			
			// Chart Series Line Setting
			convxSeries.LineBorder.Color            = Color.Blue;
			convxSeries.LineBorder.Width            = 2;
			convxSeries.LineFillEffect.Color        = Color.Blue;
			convxSeries.InflateMargins = true;
			
			// Chart Series Marker Setting
			convxSeries.Markers.Visible             = true;
			convxSeries.Markers.Border.Color        = Color.Blue;
			convxSeries.Markers.FillEffect.Color    = Color.Blue;   // The color of the point display
			convxSeries.Markers.Style               = Xceed.Chart.Core.PointStyle.Cross;   // Style of the point display
			convxSeries.Markers.Width               = 2.5f;         // The width of point displaying
			convxSeries.Markers.Height              = 2.5f;         // The height of point displaying

			// Adding the data dynamically

			// For loop
			for (long i = 0; i < nSize; i++)
			{
				// Each point pairs the normal quantile (X) with the sample percentile (Y).
				convxSeries.AddXY(arrayNormal[i], arrayPercentile[i]);
			}
			((XYScatterSeries)convxSeries).UseXValues = true;
			
			// >>>>>>>>>>>>>>>>>>>>>>>>> Convex Series

//---------------------------------------------------------------------------
			m_Chart.Axis(StandardAxis.PrimaryX).PositionAxis((int)StandardAxis.PrimaryY, 0, true);

			// >>>>>>>>>>>>>>>>>>>>>>>>> Concave Series
			// Forming the series name on the water-line.
			
			LineSeries concxSeries = (LineSeries)m_Chart.Series.Add(SeriesType.Line);
			
			concxSeries.Name = strSerName[1];
			concxSeries.DataLabels.Format = "<value>";
			concxSeries.LineStyle = LineSeriesStyle.Line; // Style of line
			
			// Data Label
			if(m_bShowValue)
			{
				concxSeries.DataLabels.Mode = DataLabelsMode.Every;
				concxSeries.DataLabels.Text.Backplane.Visible = false;
				concxSeries.DataLabels.ArrowLine.Width = 0;
			}
			else
				concxSeries.DataLabels.Mode = DataLabelsMode.None;

			// Legend
			if (m_bShowLegend)
				concxSeries.Legend.Mode = SeriesLegendMode.Auto;
			else
				concxSeries.Legend.Mode = SeriesLegendMode.None;
			
			// Chart Series Line Setting
			concxSeries.LineBorder.Color            = Color.DarkOrchid;
			concxSeries.LineBorder.Width            = 2;
			concxSeries.LineFillEffect.Color        = Color.DarkOrchid;
			concxSeries.InflateMargins = true;
			
			// Chart Series Marker Setting
			concxSeries.Markers.Visible             = false;

			// Adding the data dynamically

			// For loop
			for (long j = 0 ; j < nSize ; j++)
			{
				// X equals Y for every point, so this series draws the y = x reference line that
				// the Q-Q points are judged against.
				concxSeries.AddXY(arrayNormal[j], arrayNormal[j]);
			}
			((XYScatterSeries)concxSeries).UseXValues = true;
			
			// >>>>>>>>>>>>>>>>>>>>>>>>> Concave Series

//---------------------------------------------------------------------------
			m_Chart.Axis(StandardAxis.PrimaryY).PositionAxis((int)StandardAxis.PrimaryX, 0, true);

			// When the legend is set to the automatic mode (based on the series names),
			// it does not automatically update to match changes made to the legend style or properties (for performance reasons).
			// To ensure that the styles match, call the SetPredefinedLegendStyle method.
			// Legend
			chartControl.Legends[0].SetPredefinedLegendStyle(PredefinedLegendStyle.Left);
			// Chart Area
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
		/// Box Whisker Variable Item Function | 'Box & Whisker Plot' Chart 입력 데이터 항목 추가
		/// </summary>
		public void BoxWhiskerChartItemAdd(int nDataSize, string Data, double dMin, double dQ1, double dMedian,
			double dQ3, double dMax, string strName)
		{
			string[] strArrayData;
			string[] split = { " " };
			
			strArrayData = Data.Split(split, StringSplitOptions.RemoveEmptyEntries);

			// Removing QNAN data
			ArrayList arrayAl = new ArrayList();
			// Loops over nDataSize rather than the token count, so Data must hold at least
			// nDataSize space-separated tokens or indexing throws; extra tokens beyond nDataSize
			// are ignored.
			for (int i = 0; i < nDataSize; i++)
			{
				// Any token containing "#QNAN" is treated as missing and skipped, so Count can be
				// smaller than nDataSize; if every token is missing the Data array is empty.
				if (!strArrayData[i].Contains("#QNAN"))
					arrayAl.Add(strArrayData[i]);
			}

			double[] arrayAllData = new double[arrayAl.Count];
			for (int i = 0; i < arrayAl.Count; i++)
			{
				// Conversion uses the invariant culture, so a token that is not a number there
				// throws FormatException and nothing is added for this variable.
				arrayAllData[i] = System.Convert.ToDouble(arrayAl[i], System.Globalization.CultureInfo.InvariantCulture);
			}

			BoxWhiskerVariable newBWVar     = new BoxWhiskerVariable();

			// Count is the number of values kept after skipping missing tokens, not nDataSize, so
			// it always matches Data.Length.
			newBWVar.Count					= arrayAl.Count;
			newBWVar.Data   				= arrayAllData;
			// Min, Q1, Median, Q3 and Max are stored as given and are not recomputed from Data, so
			// the caller must supply them from the same sample.
			newBWVar.Min					= dMin;
			newBWVar.Q1						= dQ1;
			newBWVar.Median					= dMedian;
			newBWVar.Q3						= dQ3;
			newBWVar.Max					= dMax;
			newBWVar.Name					= strName;

			// Requires BoxWhiskerChartInit to have run first; the list is appended to, so calling
			// this twice with the same name adds two boxes.
			m_BWVariables.Add (newBWVar);
		}

		public void BoxWhiskerChartInit()
		{
			// Replaces the list rather than clearing it, which discards every variable added since
			// the previous call.
			m_BWVariables = new ArrayList();
		}

		/// <summary>
		/// 'Box & Whisker Plot' Chart 표시
		/// </summary>
		public void BoxWhiskerChartShow()
		{
			// Flag is set before any drawing, so it reads true even if a later step throws.
			m_bIsBWShow = true;

			// Toolbar Control
			Xceed.Chart.ChartToolbarButtonsArray buttonsConfig = new Xceed.Chart.ChartToolbarButtonsArray(nChartToolbarControl1);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ImageExport);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Print);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Print);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.View2D);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Perspective);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.PredefinedLightScheme);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ZoomIn);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.RotateLeft);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.PredefinedProjection);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.ChartEditor);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Save);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Load);
			buttonsConfig.Add(Xceed.Chart.ChartToolbarButtons.Separator);
			nChartToolbarControl1.ButtonsConfig = buttonsConfig;

			// Clearing first lets this method be called again without stacking old series and
			// labels on the new ones.
			chartControl.Clear();

			// Set the backgournd Fill Effect
			((FillEffect)chartControl.Background.FillEffect).SetGradient(GradientStyle.Horizontal, GradientVariant.Variant2,
				Color.White, Color.White);

			// Get Pre-made 3D Chart
			m_Chart = chartControl.Charts[0];
			m_Chart.Width += 95;
			m_Chart.Height += 20;

			// Chart Title Label
			ChartLabel label = chartControl.Labels.AddHeader(m_strChartTitle);
			label.TextProps.Backplane.Visible = false;
			label.TextProps.Color = Color.Navy;
			label.TextProps.HasShadow = true;
			label.TextProps.HorizontalAlign = HorizontalAlign.Left;
			label.TextProps.VerticalAlign = VerticalAlign.Center;
			label.TextProps.ShadowOffsetY = 3;
			// Offset here differs from the other two charts because the box chart title is placed
			// differently.
			label.TextProps.OffsetX = 260;

			label.HorizontalMargin = 2;
			label.VerticalMargin = 2;

			// CAUTION Y-AXIS NAME EX : SIZE
			m_Chart.Chart3DView.SetPredefinedProjection(Xceed.Chart.Standard.PredefinedProjection.Orthogonal);
			m_Chart.Axis(StandardAxis.Depth).Visible = false;
			m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;

			// Wall setting
			m_Chart.Wall(ChartWallType.Back).Visible = false;
			m_Chart.Wall(ChartWallType.Left).Visible = false;
			m_Chart.Wall(ChartWallType.Floor).Visible = false;
			m_Chart.Wall(ChartWallType.Back).Width = 0;
			m_Chart.Wall(ChartWallType.Left).Width = 0;
			m_Chart.Wall(ChartWallType.Floor).Width = 0;

			// Axis Scale Setting
			((AxisScale)m_Chart.Axis(StandardAxis.PrimaryX).NumericScale).AutoLabels = false;
			
			// Y axis bachplane setting
			m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Back, false);

			// m_BWVariables count
			int nSiezBWVariables = m_BWVariables.Count;
			// Each box sits at x = index + nInitXPosition, so fewer boxes start further right,
			// roughly centring them; e.g. one box sits at x = 4, two boxes at x = 3 and 4.
			int nInitXPosition = 1;

			// Positioning initial x position
			if (nSiezBWVariables < 2)
			{
				// With fewer than six variables the Y axis is fixed to 0 to 80, so values outside
				// that range are drawn off scale; six or more keep automatic scaling and start at
				// x = 1.
				nInitXPosition = 4;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMin    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMax    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Min		 = 0;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Max		 = 80;
			}
			else if(nSiezBWVariables < 4)
			{
				nInitXPosition = 3;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMin    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMax    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Min		 = 0;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Max		 = 80;
			}
			else if(nSiezBWVariables < 6)
			{
				nInitXPosition = 2;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMin    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).AutoMax    = false;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Min		 = 0;
				((AxisScaleValue)m_Chart.Axis(StandardAxis.PrimaryY).NumericScale).Max		 = 80;
			}

			// Chart Series Legend
			// When the legend is set to the automatic mode (based on the series names),
			// it does not automatically update to match changes made to the legend style or properties
			// (for performance reasons). To ensure that the styles match, call the SetPredefinedLegendStyle method.
			if (m_bShowLegend)
				chartControl.Legends[0].Mode = LegendMode.Manual;
			else
                chartControl.Legends[0].Mode = LegendMode.None;

			// Chart Series(Chart Data)

			// Chart Area
			chartControl.Legends[0].Backplane.Visible = false;
			
			for (int i = 0; i < nSiezBWVariables; i++)
			{
				// Input Data
				BoxWhiskerVariable newBWVar = m_BWVariables[i] as BoxWhiskerVariable;

				Color       defineColor = Color.Black;

				// Colours repeat every ten variables, so the 1st and 11th boxes are both blue.
				switch( i % 10)
				{
					case 0:
						defineColor = Color.Blue;
						break;
					case 1:
						defineColor = Color.DarkOrchid;
						break;
					case 2:
						defineColor = Color.Red;
						break;
					case 3:
						defineColor = Color.SkyBlue;
						break;
					case 4:
						defineColor = Color.Green;
						break;
					case 5:
						defineColor = Color.Black;
						break;
					case 6:
						defineColor = Color.Tomato;
						break;
					case 7:
						defineColor = Color.SlateGray;
						break;
					case 8:
						defineColor = Color.YellowGreen;
						break;
					case 9:
						defineColor = Color.DarkRed;
						break;
				}

				// Chart Setting
				BoxWhiskerChartShowItem(newBWVar, i + nInitXPosition, defineColor);
			}	

			// Chart Buttons Disabled
			button_Label.Enabled = false;

			// Legend
			chartControl.Legends[0].Backplane.Visible = false;
			chartControl.Legends[0].Data.HorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.HorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.VerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.VerticalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineHorizontalLinesProps.Width = 0;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Color = Color.White;
			chartControl.Legends[0].Data.OutlineVerticalLinesProps.Width = 0;
			// Redraw after all boxes and legend settings are applied.
			chartControl.Refresh();
		}
	}
}
