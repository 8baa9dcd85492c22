using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xceed.Chart.Core;
using Xunit;

namespace Charts.Tests
{
	public class CoreTests
	{
		static ChartControlBase NewControl(out Chart chart)
		{
			ChartControlBase control = new ChartControlBase();
			chart = control.Charts[0];
			return control;
		}

		static void Render(ChartControlBase control)
		{
			using (Bitmap bmp = new Bitmap(400, 300))
				new ImageExport(control).RenderToBitmap(bmp);
		}

		static BarSeries AddBars(Chart chart, params double[] values)
		{
			BarSeries bar = (BarSeries)chart.Series.Add(SeriesType.Bar);
			foreach (double value in values)
				bar.Values.Add(value);
			return bar;
		}

		[Fact]
		public void ChartWithBarLineAndPieExportsAPngOfTheAskedSize()
		{
			ChartControlBase control = NewControl(out Chart chart);
			AddBars(chart, 10, 20, 30);
			LineSeries line = (LineSeries)chart.Series.Add(SeriesType.Line);
			line.Values.Add(15.0);
			line.Values.Add(25.0);
			PieSeries pie = (PieSeries)chart.Series.Add(SeriesType.Pie);
			pie.Values.Add(1.0);
			pie.Values.Add(3.0);

			string file = Path.Combine(Path.GetTempPath(), "charts-export-test.png");
			new ImageExport(control).SaveToImageFile(file, new Size(320, 200), PixelFormat.Format32bppArgb, ImageFormat.Png, 100, false);

			using (Image image = Image.FromFile(file))
			{
				Assert.Equal(new Size(320, 200), image.Size);
				Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
			}
			File.Delete(file);
		}

		[Fact]
		public void AutomaticValueAxisCoversTheDataWithEvenTicks()
		{
			ChartControlBase control = NewControl(out Chart chart);
			AddBars(chart, 10, 23, 7, 41);
			Render(control);

			AxisScale scale = chart.Axis(StandardAxis.PrimaryY).Scale;
			double[] ticks = scale.m_arrMajorTicks.Cast<double>().ToArray();
			Assert.True(scale.m_dMin <= 0 && scale.m_dMax >= 41, scale.m_dMin + ".." + scale.m_dMax);
			Assert.True(ticks.Length >= 3);
			double step = ticks[1] - ticks[0];
			Assert.All(ticks.Skip(1).Zip(ticks, (b, a) => b - a), d => Assert.Equal(step, d, 6));
		}

		[Fact]
		public void StackedBarsRaiseTheAxisToTheirSum()
		{
			ChartControlBase control = NewControl(out Chart chart);
			AddBars(chart, 10, 20);
			BarSeries top = AddBars(chart, 50, 70);
			top.MultiBarMode = MultiBarMode.Stacked;
			Render(control);

			Assert.True(chart.Axis(StandardAxis.PrimaryY).Scale.m_dMax >= 90);
		}

		[Fact]
		public void DateTimeAxisGivesDateTicks()
		{
			ChartControlBase control = NewControl(out Chart chart);
			LineSeries line = (LineSeries)chart.Series.Add(SeriesType.Line);
			line.UseXValues = true;
			DateTime start = new DateTime(2024, 1, 1);
			for (int i = 0; i < 5; i++)
				line.AddXY(i * 3, start.AddDays(20 * i).ToOADate());
			Axis axis = chart.Axis(StandardAxis.PrimaryX);
			axis.ScaleMode = AxisScaleMode.DateTime;
			axis.DateTimeScale.MajorTickMode = MajorTickModeDateTime.Months;
			Render(control);

			DateTime[] ticks = axis.Scale.m_arrMajorTicks.Cast<double>().Select(DateTime.FromOADate).ToArray();
			Assert.NotEmpty(ticks);
			Assert.All(ticks, t => Assert.Equal(1, t.Day));
			Assert.True(ticks.First() <= start.AddDays(1) && ticks.Last() >= start.AddDays(79));
		}

		[Fact]
		public void MissingValuesAreSkipped()
		{
			ChartControlBase control = NewControl(out Chart chart);
			BarSeries bar = AddBars(chart, 5, 8);
			bar.Values.Add(DBNull.Value);
			bar.Values.Add(-3.0);

			Assert.Equal(DBNull.Value, bar.Values.GetValueForIndex(2));
			Assert.Equal(-3.0, (double)bar.Values.GetMinValueDbl());
			Assert.Equal(8.0, (double)bar.Values.GetMaxValueDbl());
			Render(control);
			Assert.True(chart.Axis(StandardAxis.PrimaryY).Scale.m_dMin <= -3);
		}
	}
}
