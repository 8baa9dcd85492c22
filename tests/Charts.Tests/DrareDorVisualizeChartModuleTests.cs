using System;
using System.Linq;
using System.Windows.Forms;
using DrareDorVisualizeChartModule;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class DrareDorVisualizeChartModuleTests
	{
		/// <summary>A control in a form, fed a 2 x 3 table, the names and the chart type.</summary>
		static DrareDorVisualizeChartControl Make(Form form, int type)
		{
			DrareDorVisualizeChartControl control = new DrareDorVisualizeChartControl();
			form.Controls.Add(control);
			control.SetChartData("1 2 3;4 5 6", 2, 3);
			control.SetRowName("North::South");
			control.SetColumnName("Quarter");
			control.SetYaxisName("Amount");
			control.SetChartTitle("Sales");
			control.SetChartType(type);
			return control;
		}

		static ChartControl ChartControlOf(DrareDorVisualizeChartControl control)
		{
			return FormDriver.Field<ChartControl>(control, "chartControl");
		}

		[Theory]
		[InlineData(0, typeof(LineSeries), false)]
		[InlineData(1, typeof(LineSeries), true)]
		[InlineData(2, typeof(BarSeries), false)]
		[InlineData(3, typeof(BarSeries), true)]
		[InlineData(4, typeof(AreaSeries), false)]
		[InlineData(5, typeof(AreaSeries), true)]
		[InlineData(6, typeof(PointSeries), false)]
		[InlineData(7, typeof(PointSeries), true)]
		[InlineData(8, typeof(LineSeries), false)]
		public void EachChartTypeDrawsOneSeriesPerRow(int type, Type seriesType, bool b3D)
		{
			using (Form form = new Form())
			{
				DrareDorVisualizeChartControl control = Make(form, type);
				control.SetRowsArrangement(-1, "");
				control.SetColumnsArrangement(0, "1");
				Assert.True(control.ShowChart());
				form.Show();

				ChartControl cc = ChartControlOf(control);
				Chart chart = cc.Charts[0];
				Series[] series = chart.Series.Cast<Series>().ToArray();
				Assert.All(series, s => Assert.IsType(seriesType, s));
				Assert.Equal(new[] { "North", "South" }, series.Select(s => s.Name));
				Assert.Equal(new object[] { 4.0, 5.0, 6.0 }, series[1].Values.Cast<object>());
				Assert.Equal(new[] { "1", "2", "3" }, chart.Axis(StandardAxis.PrimaryX).Labels.Cast<string>().Take(3));
				Assert.Equal("Quarter", chart.Axis(StandardAxis.PrimaryX).Title);
				Assert.Equal("Amount", chart.Axis(StandardAxis.PrimaryY).Title);
				Assert.Equal("Sales", ((ChartLabel)cc.Labels[0]).Text);
				Assert.Equal(b3D, chart.Chart3DView.Projection == ProjectionType.Perspective || chart.Chart3DView.Elevation != 0);

				// An empty row name leaves the next row its own name.
				control.SetRowName("::South");
				control.ShowChart();
				Assert.Equal(new[] { "", "South" }, cc.Charts[0].Series.Cast<Series>().Select(s => s.Name));
				control.SetRowName("North::South");

				// Bars take no X values: with the column arrangement -1 they keep a dimension X axis.
				control.SetColumnsArrangement(-1, "");
				control.ShowChart();
				chart = cc.Charts[0];
				if (seriesType == typeof(BarSeries))
				{
					Assert.Equal(AxisScaleMode.Dimension, chart.Axis(StandardAxis.PrimaryX).ScaleMode);
					Assert.Equal(3, ((Series)chart.Series[0]).Values.Count);
				}
			}
		}

		[Theory]
		[InlineData(1, "0", "North A|North B", "A B C")]
		[InlineData(2, "11", "North Dec.|North Jan.", "Dec. Jan. Feb.")]
		[InlineData(3, "6", "North Sun.|North Mon.", "Sun. Mon. Tue.")]
		[InlineData(4, "7", "North 7|North 8", "7 8 9")]
		public void RowsAndColumnsAreNamedByArrangement(int mode, string start, string names, string labels)
		{
			using (Form form = new Form())
			{
				DrareDorVisualizeChartControl control = Make(form, 0);
				control.SetRowName("North");
				control.SetRowsArrangement(mode, start);
				control.SetColumnsArrangement(mode, start);
				control.ShowChart();
				form.Show();

				Chart chart = ChartControlOf(control).Charts[0];
				Assert.Equal(names.Split('|'), chart.Series.Cast<Series>().Select(s => s.Name));
				Assert.Equal(labels.Split(' '), chart.Axis(StandardAxis.PrimaryX).Labels.Cast<string>().Take(3));
			}
		}

		[Fact]
		public void ColumnArrangementMinusOnePlacesPointsAtTheColumnIndexes()
		{
			using (Form form = new Form())
			{
				DrareDorVisualizeChartControl control = Make(form, 6);
				control.ShowChart();
				form.Show();

				PointSeries points = (PointSeries)ChartControlOf(control).Charts[0].Series[0];
				Assert.True(points.UseXValues);
				Assert.Equal(new object[] { 0.0, 1.0, 2.0 }, points.XValues.Cast<object>());
				Assert.Equal(AxisScaleMode.Numeric, ChartControlOf(control).Charts[0].Axis(StandardAxis.PrimaryX).ScaleMode);
			}
		}

		[Fact]
		public void LabelAndLegendButtonsFlipAndRedraw()
		{
			using (Form form = new Form())
			{
				DrareDorVisualizeChartControl control = Make(form, 3);
				control.SetShowValue(false);
				control.SetShowLegend(true);
				control.ShowChart();
				form.Show();
				Series bar = (Series)ChartControlOf(control).Charts[0].Series[0];
				Assert.Equal(DataLabelsMode.None, bar.DataLabels.Mode);
				Assert.Equal(SeriesLegendMode.Auto, bar.Legend.Mode);

				FormDriver.Field<Button>(control, "button_Label").PerformClick();
				FormDriver.Field<Button>(control, "button_Legend").PerformClick();
				bar = (Series)ChartControlOf(control).Charts[0].Series[0];
				Assert.Equal(DataLabelsMode.Every, bar.DataLabels.Mode);
				Assert.Equal(SeriesLegendMode.None, bar.Legend.Mode);
			}
		}
	}
}
