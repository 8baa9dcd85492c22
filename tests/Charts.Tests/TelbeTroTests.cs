using System;
using System.Linq;
using System.Windows.Forms;
using TelbeTro;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class TelbeTroTests
	{
		static ChartControl ChartControlOf(AldaLixControl control)
		{
			return FormDriver.Field<ChartControl>(control, "chartControl");
		}

		static Chart ChartOf(AldaLixControl control)
		{
			return ChartControlOf(control).Charts[0];
		}

		static double[] ValuesOf(SeriesBase series)
		{
			return ((Series)series).Values.Cast<object>().Select(v => v is DBNull ? double.NaN : Convert.ToDouble(v)).ToArray();
		}

		static string[] LabelsOf(Axis axis)
		{
			return axis.Labels.Cast<object>().Select(l => l.ToString()).ToArray();
		}

		/// <summary>Two rows of three months, fed as the host does.</summary>
		static AldaLixControl ShowMatrix(string type, string rowNames = "Sales::Costs")
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("12 15 11;8 #QNAN 13", 2, 3);
			control.SetRowName(rowNames);
			control.SetColumnName("Month");
			control.SetYaxisName("Amount");
			control.SetChartTitle(type);
			control.SetColumnsArrangement(2, "0");
			control.SetStrChartType(type);
			Assert.True(control.ShowChart());
			return control;
		}

		[Theory]
		[InlineData("Standard 2D Line with Points", typeof(LineSeries), false)]
		[InlineData("Standard 3D Line with Points", typeof(LineSeries), true)]
		[InlineData("Standard 2D Line", typeof(LineSeries), false)]
		[InlineData("Standard 3D Line", typeof(LineSeries), true)]
		[InlineData("Standard 2D Scatter", typeof(PointSeries), false)]
		[InlineData("Standard 3D Scatter", typeof(PointSeries), true)]
		[InlineData("Standard 2D Point", typeof(PointSeries), false)]
		[InlineData("Standard 3D Point", typeof(PointSeries), true)]
		[InlineData("Standard 2D Area", typeof(AreaSeries), false)]
		[InlineData("Standard 3D Area", typeof(AreaSeries), true)]
		[InlineData("Standard 2D Bar", typeof(BarSeries), false)]
		[InlineData("Standard 3D Bar", typeof(BarSeries), true)]
		[InlineData("Cluster Bar", typeof(BarSeries), false)]
		[InlineData("Stacked 2D Bar", typeof(BarSeries), false)]
		[InlineData("Stacked 3D Bar", typeof(BarSeries), true)]
		public void ShowChartDrawsEachRowAsASeriesOfTheChartType(string type, Type seriesClass, bool perspective)
		{
			AldaLixControl control = ShowMatrix(type);
			ChartControl chartControl = ChartControlOf(control);
			Chart chart = ChartOf(control);

			Assert.Equal(type, ((ChartLabel)chartControl.Labels[0]).Text);
			Assert.Equal(2, chart.Series.Count);
			Assert.IsType(seriesClass, chart.Series[0]);
			Assert.Equal(new[] { "Sales", "Costs" }, new[] { chart.Series[0].Name, chart.Series[1].Name });
			Assert.Equal(new double[] { 12, 15, 11 }, ValuesOf(chart.Series[0]));
			Assert.Equal(13, ValuesOf(chart.Series[1]).Last());
			// The cell after the missing one stays in its own column.
			Assert.Equal(13, ValuesOf(chart.Series[1])[2]);
			Assert.Equal("Amount", chart.Axis(StandardAxis.PrimaryY).Title);
			Assert.Equal("Month", chart.Axis(StandardAxis.PrimaryX).Title);
			Assert.Equal(new[] { "Jan.", "Feb.", "Mar." }, LabelsOf(chart.Axis(StandardAxis.PrimaryX)).Take(3));
			Assert.Equal(perspective ? ProjectionType.Perspective : ProjectionType.Orthogonal, chart.Chart3DView.Projection);
			if(seriesClass == typeof(BarSeries))
			{
				MultiBarMode mode = type.StartsWith("Stacked") ? MultiBarMode.Stacked : type == "Cluster Bar" ? MultiBarMode.Clustered : MultiBarMode.Series;
				Assert.Equal(mode, ((BarSeries)chart.Series[1]).MultiBarMode);
			}
			// An empty row name leaves the next row its own name.
			Assert.Equal(new[] { "", "Costs" }, ChartOf(ShowMatrix(type, "::Costs")).Series.Cast<SeriesBase>().Select(s => s.Name));
		}

		[Theory]
		[InlineData("Standard 2D Pareto", ProjectionType.Orthogonal)]
		[InlineData("Standard 3D Pareto", ProjectionType.Perspective)]
		public void ParetoShowsBarsAndTheCumulativeLineOnAPercentAxis(string type, ProjectionType projection)
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("40 25 15;0.5 0.8 1", 2, 3);
			control.SetRowName("Scratch::Dent::Crack");
			control.SetShowLegend(true);
			control.SetStrChartType(type);
			control.ShowChart();
			Chart chart = ChartOf(control);

			LineSeries line = Assert.IsType<LineSeries>(chart.Series[0]);
			BarSeries bar = Assert.IsType<BarSeries>(chart.Series[1]);
			Assert.Equal(new double[] { 40, 25, 15 }, ValuesOf(bar));
			Assert.Equal(new double[] { 0.5, 0.8, 1 }, ValuesOf(line));
			Assert.Equal(new[] { "Scratch", "Dent", "Crack" }, LabelsOf(chart.Axis(StandardAxis.PrimaryX)));
			Assert.Equal("100.00%", LabelsOf((Axis)chart.Axes[chart.Axes.Count - 1]).Last());
			Assert.Equal(projection, chart.Chart3DView.Projection);
			Legend legend = ChartControlOf(control).Legends[0];
			Assert.Equal(new[] { "Data", "Cumulative" }, legend.Data.Items.Cast<LegendDataItem>().Select(i => i.Text));
		}

		[Fact]
		public void QQNormalPlotsTheSampleAgainstTheNormalLine()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("-1.2 0.1 1.4;-1.5 0 1.5", 2, 3);
			control.SetRowName("Sample::Normal");
			control.SetColumnName("Sample quantile");
			control.SetYaxisName("Normal quantile");
			control.SetStrChartType("Standard QQ Normal");
			control.ShowChart();
			Chart chart = ChartOf(control);

			LineSeries sample = (LineSeries)chart.Series[0], normal = (LineSeries)chart.Series[1];
			Assert.Equal(new[] { "Sample", "Normal" }, new[] { sample.Name, normal.Name });
			Assert.Equal(new double[] { -1.5, 0, 1.5 }, ValuesOf(sample));
			Assert.Equal(new double[] { -1.2, 0.1, 1.4 }, sample.XValues.Cast<double>());
			Assert.Equal(ValuesOf(normal), normal.XValues.Cast<double>());
			Assert.Equal(AxisScaleMode.Numeric, chart.Axis(StandardAxis.PrimaryX).ScaleMode);
			Assert.Equal("Sample quantile", chart.Axis(StandardAxis.PrimaryY).Title);
			Assert.Equal("Normal quantile", chart.Axis(StandardAxis.PrimaryX).Title);
		}

		[Fact]
		public void RegressionThroughOriginPlotsBothSeriesOverTheThirdRow()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("2.1 3.9 6.2;2 4 6;1 2 3", 3, 3);
			control.SetRowName("Observed::Fitted");
			control.SetStrChartType("Regression Through Origin");
			control.ShowChart();
			Chart chart = ChartOf(control);

			Assert.Equal(new double[] { 2.1, 3.9, 6.2 }, ValuesOf(chart.Series[0]));
			Assert.Equal(new double[] { 2, 4, 6 }, ValuesOf(chart.Series[1]));
			Assert.Equal(new double[] { 1, 2, 3 }, ((LineSeries)chart.Series[1]).XValues.Cast<double>());
			Assert.Equal("Fitted", chart.Series[1].Name);
		}

		[Fact]
		public void TornadoKeepsEachInputsBarsBesideItsName()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetStrChartType("Tornado");
			control.SetChartTitle("Tornado");
			control.SetTornadoBaseValue(100);
			control.SetTornadoInputDownside("8 0.9", 2);
			control.SetTornadoOutputDownside("80 105", 2);
			control.SetTornadoInputUpside("12 1.1", 2);
			control.SetTornadoOutputUpside("125 112", 2);
			control.SetTornadoPrecedentsName("Price::Volume", 2);
			control.ShowChart();
			Chart chart = ChartOf(control);

			FloatBarSeries downside = (FloatBarSeries)chart.Series[0], upside = (FloatBarSeries)chart.Series[1];
			Assert.Equal(new double[] { 100, 100 }, ValuesOf(downside));
			Assert.Equal(new double[] { 80, 105 }, downside.EndValues.Cast<double>());
			Assert.Equal(new double[] { 125, 112 }, upside.EndValues.Cast<double>());
			Assert.Equal(new[] { "12", "1.1" }, upside.Labels.Cast<string>());
			Assert.Equal(new[] { "Price", "Volume" }, LabelsOf(chart.Axis(StandardAxis.PrimaryX)));
			Assert.Equal("Tornado", ((ChartLabel)ChartControlOf(control).Labels[0]).Text);
		}

		[Fact]
		public void BoxWhiskerDrawsABoxPerVariableAndListsTheirNames()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetShowLegend(true);
			control.BoxWhiskerChartInit();
			control.BoxWhiskerChartItemAdd(6, "1 12 15 25 #QNAN 58", 1, 12, 15, 25, 58, "Alpha");
			control.BoxWhiskerChartItemAdd(3, "10 20 30", 10, 15, 20, 25, 30, "Beta");
			control.BoxWhiskerChartShow();
			Chart chart = ChartOf(control);

			// six shapes per box, plus a point for each value outside Q1..Q3: 1 and 58, then 10 and 30
			Assert.Equal(16, chart.Series.Count);
			ShapeSeries q1Median = (ShapeSeries)chart.Series[2];
			Assert.Equal("Q1 Median", q1Median.Name);
			Assert.Equal(13.5, ValuesOf(q1Median)[0]);
			Assert.Equal(new double[] { 1, 58 }, chart.Series.Cast<SeriesBase>().Take(8).Where(s => s.Name == "Point").Select(s => ValuesOf(s)[0]));
			Assert.Equal(AxisScaleMode.Numeric, chart.Axis(StandardAxis.PrimaryX).ScaleMode);
			Assert.Equal(80, chart.Axis(StandardAxis.PrimaryY).NumericScale.Max);
			Legend legend = ChartControlOf(control).Legends[0];
			Assert.Equal(new[] { "Alpha", "Beta" }, legend.Data.Items.Cast<LegendDataItem>().Select(i => i.Text));
		}

		[Fact]
		public void AxisRangesComeFromTheMinMaxSetters()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("1 2 3;4 5 6", 2, 3);
			control.SetRowName("A::B");
			control.SetStrChartType("Standard 2D Scatter");
			control.SetYaxisMinMax(true, -10, 50);
			control.SetXaxisMinMax(true, 0.5, 2.5);
			control.ShowChart();
			Chart chart = ChartOf(control);

			AxisScaleNumeric y = chart.Axis(StandardAxis.PrimaryY).NumericScale, x = chart.Axis(StandardAxis.PrimaryX).NumericScale;
			Assert.False(y.AutoMin || y.AutoMax || x.AutoMin || x.AutoMax);
			Assert.Equal(new double[] { -10, 50, 0.5, 2.5 }, new[] { y.Min, y.Max, x.Min, x.Max });
			Assert.Equal(new double[] { 0, 1, 2 }, ((PointSeries)chart.Series[0]).XValues.Cast<double>());
		}

		[Fact]
		public void ControlChartFlagsNumberSamplesFromOneAndDrawLimitsAsPlainLines()
		{
			AldaLixControl control = new AldaLixControl();
			control.SetChartData("0.12 0.15 0.11;0.2 0.2 0.2", 2, 3);
			control.SetRowName("p::UCL");
			control.SetStrChartType("Standard 2D Line with Points");
			control.SetChartType(true, true);
			control.ShowChart();
			Chart chart = ChartOf(control);

			LineSeries data = (LineSeries)chart.Series[0], limit = (LineSeries)chart.Series[1];
			Assert.Equal(new double[] { 1, 2, 3 }, data.XValues.Cast<double>());
			Assert.True(data.Markers.Visible);
			Assert.False(limit.Markers.Visible);
			Assert.Equal(2, limit.LineBorder.Width);
			Assert.Equal(Xceed.Chart.Utilities.ValueFormat.None, chart.Axis(StandardAxis.PrimaryY).ValueFormat.Format);
		}

		[Fact]
		public void LabelAndLegendButtonsToggleValuesAndLegendAndRedraw()
		{
			AldaLixControl control = ShowMatrix("Standard 2D Bar");
			FormDriver.Field<Button>(control, "button_Label").PerformClick();
			FormDriver.Field<Button>(control, "button_Legend").PerformClick();
			Chart chart = ChartOf(control);

			Assert.Equal(DataLabelsMode.Every, ((Series)chart.Series[0]).DataLabels.Mode);
			Assert.Equal(SeriesLegendMode.Auto, chart.Series[1].Legend.Mode);
			Assert.Equal(2, chart.Series.Count);

			control.BoxWhiskerChartInit();
			control.BoxWhiskerChartItemAdd(3, "1 2 3", 1, 1.5, 2, 2.5, 3, "Alpha");
			control.BoxWhiskerChartShow();
			Assert.False(FormDriver.Field<Button>(control, "button_Label").Enabled);
			FormDriver.Field<Button>(control, "button_Legend").PerformClick();
			Assert.Equal(LegendMode.None, ChartControlOf(control).Legends[0].Mode);
			Assert.IsType<ShapeSeries>(ChartOf(control).Series[0]);
		}
	}
}
