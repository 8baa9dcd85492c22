using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareDorForecast;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class DrareDorForecastTests
	{
		/// <summary>A control in a form, fed a 2 x 3 table and the names.</summary>
		static DrareDorForcastChartControl Make(Form form)
		{
			DrareDorForcastChartControl control = new DrareDorForcastChartControl();
			form.Controls.Add(control);
			control.SetChartData("1 2 3;4 #QNAN 6", 2, 3);
			control.SetRowName("Row");
			control.SetColumnName("Col");
			control.SetYaxisName("Amount");
			control.SetChartTitle("Forecast");
			control.SetChartType("Standard 2D Line");
			return control;
		}

		static ChartControl ChartControlOf(DrareDorForcastChartControl control)
		{
			return FormDriver.Field<ChartControl>(control, "chartControl");
		}

		[Theory]
		[InlineData(0, "5", "Row 5|Row 6", "5 6 7")]
		[InlineData(1, "24", "Row Y|Row Z", "Y Z A")]
		[InlineData(2, "10", "Row Nov.|Row Dec.", "Nov. Dec. Jan.")]
		[InlineData(3, "5", "Row Sat.|Row Sun.", "Sat. Sun. Mon.")]
		public void LineChartNamesRowsAndLabelsColumnsByArrangement(int mode, string start, string names, string labels)
		{
			using (Form form = new Form())
			{
				DrareDorForcastChartControl control = Make(form);
				control.SetRowsArrangement(mode, start);
				control.SetColumnsArrangement(mode, start);
				Assert.True(control.ShowChart());
				form.Show();

				ChartControl cc = ChartControlOf(control);
				Chart chart = cc.Charts[0];
				LineSeries[] series = chart.Series.Cast<LineSeries>().ToArray();
				Assert.Equal(names.Split('|'), series.Select(s => s.Name));
				Assert.Equal(new object[] { 4.0, double.NaN, 6.0 }, series[1].Values.Cast<object>());
				Axis x = chart.Axis(StandardAxis.PrimaryX);
				Assert.Equal(AxisScaleMode.Dimension, x.ScaleMode);
				Assert.False(x.DimensionScale.AutoLabels);
				Assert.Equal(labels.Split(' '), x.Labels.Cast<string>().Take(3));
				Assert.Equal("Col", x.Title);
				Assert.Equal("Amount", chart.Axis(StandardAxis.PrimaryY).Title);
				Assert.Equal("Forecast", ((ChartLabel)cc.Labels[0]).Text);
			}
		}

		[Fact]
		public void LineChartPlacesPointsAtTheColumnValues()
		{
			using (Form form = new Form())
			{
				DrareDorForcastChartControl control = Make(form);
				control.SetRowValue("2 3.25", 2);
				control.SetColumnValue("0.5 1.5 4", 3);
				control.ShowChart();
				form.Show();

				Chart chart = ChartControlOf(control).Charts[0];
				LineSeries[] series = chart.Series.Cast<LineSeries>().ToArray();
				Assert.Equal(new[] { "Row 2.00", "Row 3.25" }, series.Select(s => s.Name));
				Assert.True(series[0].UseXValues);
				Assert.Equal(new object[] { 0.5, 1.5, 4.0 }, series[0].XValues.Cast<object>());
				Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, series[0].Values.Cast<object>());
				Assert.Equal(AxisScaleMode.Numeric, chart.Axis(StandardAxis.PrimaryX).ScaleMode);
			}
		}

		[Fact]
		public void ShowValueAndLegendFollowTheSettersAndTheButtons()
		{
			using (Form form = new Form())
			{
				DrareDorForcastChartControl control = Make(form);
				control.SetShowValue(true);
				control.SetShowLegend(false);
				control.ShowChart();
				form.Show();
				Series line = (Series)ChartControlOf(control).Charts[0].Series[0];
				Assert.Equal(DataLabelsMode.Every, line.DataLabels.Mode);
				Assert.Equal(SeriesLegendMode.None, line.Legend.Mode);

				FormDriver.Field<Button>(control, "button_Label").PerformClick();
				FormDriver.Field<Button>(control, "button_Legend").PerformClick();
				line = (Series)ChartControlOf(control).Charts[0].Series[0];
				Assert.Equal(DataLabelsMode.None, line.DataLabels.Mode);
				Assert.Equal(SeriesLegendMode.Auto, line.Legend.Mode);
			}
		}

		[Fact]
		public void SetSizeSizesTheGroupAndTheChart()
		{
			using (Form form = new Form())
			{
				DrareDorForcastChartControl control = Make(form);
				control.SetSize(600, 300);
				control.ShowChart();
				form.Show();
				Assert.Equal(new Size(600, 300), FormDriver.Field<GroupBox>(control, "groupBox_Chart").Size);
				Assert.Equal(new Size(591, 243), ChartControlOf(control).Size);
			}
		}
	}
}
