using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class RendererTests
	{
		static readonly Color BarColor = Color.FromArgb(0, 200, 0);

		static bool IsBar(Color c)
		{
			return c.G > 150 && c.R < 80 && c.B < 80;
		}

		/// <summary>Renders bars of 10 and 40 seen from the front, as the server control does; returns the bar columns of the picture, left to right, as (x, height).</summary>
		static List<List<Point>> RenderBars(out ChartControlBase control, out BarSeries bar, out Bitmap bmp)
		{
			control = new ChartControlBase();
			Chart chart = control.Charts[0];
			chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			bar = (BarSeries)chart.Series.Add(SeriesType.Bar);
			bar.BarFillEffect.SetSolidColor(BarColor);
			bar.Values.Add(10.0);
			bar.Values.Add(40.0);
			Bitmap picture = new Bitmap(400, 300);
			control.ChartControlScene.RenderToBitmapAndLeaveSurface(picture);
			bmp = picture;

			List<List<Point>> bars = new List<List<Point>>();
			int lastX = -10;
			for (int x = 0; x < bmp.Width; x++)
			{
				int height = Enumerable.Range(0, bmp.Height).Count(y => IsBar(picture.GetPixel(x, y)));
				if (height == 0)
					continue;
				if (x - lastX > 1)
					bars.Add(new List<Point>());
				bars.Last().Add(new Point(x, height));
				lastX = x;
			}
			return bars;
		}

		[Fact]
		public void BarChartShowsTheBarColourAndATallerBarForALargerValue()
		{
			List<List<Point>> bars = RenderBars(out _, out _, out Bitmap bmp);
			bmp.Dispose();

			Assert.Equal(2, bars.Count);
			int small = bars[0].Max(p => p.Y), large = bars[1].Max(p => p.Y);
			Assert.True(large > small * 3, small + " then " + large);
		}

		[Fact]
		public void ImageMapFindsTheSeriesUnderItsBar()
		{
			List<List<Point>> bars = RenderBars(out ChartControlBase control, out BarSeries bar, out Bitmap bmp);
			int x = bars[1][bars[1].Count / 2].X;
			int y = Enumerable.Range(0, bmp.Height).Where(row => IsBar(bmp.GetPixel(x, row))).Skip(5).First();
			bmp.Dispose();

			GLImageMapState map = control.ChartControlScene.GetImageMapState();
			GLEventSinkDescription found = new GLEventSinkDescription();
			Assert.True(map.GetAt(map.GetIndexAt(new Point(x, y)), found));
			Assert.Same(bar.m_Interactivity, found.ObjectEventSink);
			Assert.Equal(1, found.ID);

			map.GetAt(map.GetIndexAt(new Point(1, 1)), found);
			Assert.NotSame(bar.m_Interactivity, found.ObjectEventSink);
		}

		[Fact]
		public void EightBitExportKeepsTheBarColourAndTheBackground()
		{
			RenderBars(out ChartControlBase control, out _, out Bitmap bmp);
			string file = System.IO.Path.GetTempFileName();
			try
			{
				new ImageExport(control).SaveToImageFile(file, bmp.Size, PixelFormat.Format8bppIndexed, ImageFormat.Bmp, 100, false);
				using (Bitmap saved = new Bitmap(file))
				{
					Assert.Equal(PixelFormat.Format8bppIndexed, saved.PixelFormat);
					Color[] palette = saved.Palette.Entries;
					Color nearest = palette.OrderBy(c => Distance(c, BarColor)).First();
					Assert.Contains(Enumerable.Range(0, saved.Width), x => saved.GetPixel(x, saved.Height * 2 / 3).ToArgb() == nearest.ToArgb());
					Color corner = bmp.GetPixel(2, 2);
					Assert.Equal(palette.OrderBy(c => Distance(c, corner)).First().ToArgb(), saved.GetPixel(2, 2).ToArgb());
				}
			}
			finally
			{
				bmp.Dispose();
				System.IO.File.Delete(file);
			}
		}

		static int Distance(Color a, Color b)
		{
			return (a.R - b.R) * (a.R - b.R) + (a.G - b.G) * (a.G - b.G) + (a.B - b.B) * (a.B - b.B);
		}

		[Fact]
		public void UndefinedValueDrawsNoStrayLine()
		{
			ChartControlBase control = new ChartControlBase();
			LineSeries line = (LineSeries)control.Charts[0].Series.Add(SeriesType.Line);
			line.LineBorder.Color = BarColor;
			line.LineBorder.Width = 3;
			foreach (double value in new[] { 5, double.NaN, 6, 4 })
				line.Values.Add(value);
			using (Bitmap bmp = new Bitmap(400, 300))
			{
				control.ChartControlScene.RenderToBitmapAndLeaveSurface(bmp);
				int left = Enumerable.Range(0, 60).Count(x => Enumerable.Range(0, 60).Any(y => IsBar(bmp.GetPixel(x, y))));
				Assert.Equal(0, left);
				Assert.Contains(Enumerable.Range(0, bmp.Width), x => IsBar(bmp.GetPixel(x, bmp.Height / 2)) || IsBar(bmp.GetPixel(x, bmp.Height / 3)));
			}
		}
	}
}
