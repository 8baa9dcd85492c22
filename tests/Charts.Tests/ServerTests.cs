using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Server;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class ServerTests
	{
		[Fact]
		public void ServerControlRefusesToStartWithoutAValidLicence()
		{
			Assert.Throws<LicenseException>(() => new ChartServerControl());
			Assert.Throws<LicenseException>(() => Licenser.LicenseKey = "CHT30-ANY-KEY");
			Assert.False(Licenser.IsLicenseValid());
			Assert.Throws<LicenseException>(() => new ChartServerControl());
		}

		static bool IsBar(Color c)
		{
			return c.G > 150 && c.R < 80 && c.B < 80;
		}

		/// <summary>The pixels of each bar in the picture, left to right.</summary>
		static List<List<Point>> Bars(Bitmap image)
		{
			List<List<Point>> bars = new List<List<Point>>();
			int lastX = -10;
			for (int x = 0; x < image.Width; x++)
			{
				List<Point> column = Enumerable.Range(0, image.Height).Where(y => IsBar(image.GetPixel(x, y))).Select(y => new Point(x, y)).ToList();
				if (column.Count == 0)
					continue;
				if (x - lastX > 1)
					bars.Add(new List<Point>());
				bars.Last().AddRange(column);
				lastX = x;
			}
			return bars;
		}

		/// <summary>Bars of 10 and 40 seen from the front, without data labels, each data point with a URL, tooltip and cursor.</summary>
		static void AddBars(ChartServerControl control)
		{
			Chart chart = control.Charts[0];
			chart.Chart3DView.SetPredefinedProjection(PredefinedProjection.Orthogonal);
			BarSeries bar = (BarSeries)chart.Series.Add(SeriesType.Bar);
			bar.BarFillEffect.SetSolidColor(Color.FromArgb(0, 200, 0));
			bar.DataLabels.Mode = DataLabelsMode.None;
			bar.Values.Add(10.0);
			bar.Values.Add(40.0);
			bar.Interactivity.URLs.Add("ten.aspx");
			bar.Interactivity.URLs.Add("forty.aspx");
			bar.Interactivity.Tooltips.Add("Ten");
			bar.Interactivity.Tooltips.Add("Forty");
			bar.Interactivity.Cursors.Add((double)CursorType.Hand);
			bar.Interactivity.Cursors.Add((double)CursorType.Help);
		}

		/// <summary>The file that the page's img tag points at.</summary>
		static string ImageFile(ServerTestHost host, string html, string extension)
		{
			Match src = Regex.Match(html, "<img [^>]*src=\"(/XceedTemp/Xceed_[0-9a-f]{32}" + Regex.Escape(extension) + ")\"");
			Assert.True(src.Success, html);
			return host.FileOf(src.Groups[1].Value);
		}

		[Fact]
		public void ImageResponsesWriteEachFormatUnderTheTempDirectoryAndPointAnImgAtIt()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				AddBars(host.Control);
				host.Control.Width = 320;
				host.Control.Height = 240;
				var formats = new (ImageDescription, string, ImageFormat)[]
				{
					(new PNGDescription(), ".png", ImageFormat.Png), (new JPEGDescription(), ".jpg", ImageFormat.Jpeg),
					(new GIFDescription(), ".gif", ImageFormat.Gif), (new BitmapDescription(), ".bmp", ImageFormat.Bmp),
					(new TIFFDescription(), ".tif", ImageFormat.Tiff),
				};
				foreach (var (description, extension, format) in formats)
				{
					host.Control.ServerConfiguration.DefaultResponse.ImageDescription = description;
					string file = ImageFile(host, host.Render(), extension);
					using (Bitmap image = new Bitmap(file))
					{
						Assert.Equal(format.Guid, image.RawFormat.Guid);
						Assert.Equal(new Size(320, 240), image.Size);
						Assert.Equal(2, Bars(image).Count);
					}
				}
				Assert.Equal(5, Directory.GetFiles(Path.Combine(host.Root, "XceedTemp")).Length);
			}
		}

		[Theory]
		[InlineData("png")]
		[InlineData("tiff")]
		public void StreamedImageResponseSendsTheImageInsteadOfATag(string type)
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				AddBars(host.Control);
				ImageResponse response = (ImageResponse)host.Control.ServerConfiguration.DefaultResponse;
				response.SendImageToBrowser = true;
				if (type == "tiff")
					response.ImageDescription = new TIFFDescription();

				Assert.Equal("", host.Render());
				Assert.Equal("image/" + type, HttpContext.Current.Response.ContentType);
				using (Bitmap image = new Bitmap(new MemoryStream(host.Sent())))
				{
					Assert.Equal((type == "png" ? ImageFormat.Png : ImageFormat.Tiff).Guid, image.RawFormat.Guid);
					Assert.Equal(new Size(300, 200), image.Size);
				}
				Assert.Empty(Directory.GetFiles(Path.Combine(host.Root, "XceedTemp")));
			}
		}

		[Fact]
		public void AutoDeleteRemovesExpiredTempFilesAndKeepsTheirCountWithinItsLimit()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				AddBars(host.Control);
				GeneralSettings settings = host.Control.ServerConfiguration.GeneralSettings;
				settings.EnableAutoDelete = true;
				settings.ExpireSpan = TimeSpan.FromHours(1);
				settings.MaxTempFilesCount = 2;
				string expired = Path.Combine(host.Root, "XceedTemp", "Xceed_expired.png");
				File.WriteAllText(expired, "");
				File.SetCreationTime(expired, DateTime.Now.AddHours(-2));
				File.SetLastWriteTime(expired, DateTime.Now.AddHours(-2));

				string last = null;
				for (int i = 0; i < 4; i++)
					last = ImageFile(host, host.Render(), ".png");
				string[] files = Directory.GetFiles(Path.Combine(host.Root, "XceedTemp"));
				Assert.DoesNotContain(expired, files);
				Assert.Contains(last, files);
				Assert.True(files.Length <= 2, files.Length + " files");
			}
		}

		/// <summary>The areas of an image map, each with its handler prefix (E1 ...), its title and its polygon.</summary>
		static List<(string Handler, string Title, GraphicsPath Shape)> Areas(string html)
		{
			return Regex.Matches(html, "<AREA SHAPE=\"poly\" COORDS=\"([^\"]*)\"( onclick=(E\\d+)LB\\(\\))?( onmousemove=(E\\d+)MM\\(\\))?( title=\"([^\"]*)\")?>").Cast<Match>().Select(m =>
			{
				GraphicsPath shape = new GraphicsPath();
				shape.AddPolygon(m.Groups[1].Value.Split(',').Select(p => p.Trim().Split(' ')).Select(p => new Point(int.Parse(p[0]), int.Parse(p[1]))).ToArray());
				return (m.Groups[3].Value, m.Groups[7].Value, shape);
			}).ToList();
		}

		/// <summary>Renders the bars as an HTML image map; returns the page, its areas and the bars of its picture.</summary>
		static string RenderImageMap(ServerTestHost host, out List<(string Handler, string Title, GraphicsPath Shape)> areas, out List<List<Point>> bars)
		{
			AddBars(host.Control);
			host.Control.ServerConfiguration.DefaultResponse = new HTMLImageMap();
			string html = host.Render();
			areas = Areas(html);
			using (Bitmap image = new Bitmap(ImageFile(host, html, ".png")))
				bars = Bars(image);
			Assert.Equal(2, bars.Count);
			return html;
		}

		[Fact]
		public void ImageMapPutsEachDataPointsAreaUnderItsBarWithItsUrlTooltipAndCursor()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				string html = RenderImageMap(host, out var areas, out var bars);

				Match img = Regex.Match(html, "<img id=\"(\\w+)\" usemap=\"#(MAP_\\w+)\"");
				Assert.True(img.Success, html);
				Assert.Contains("<MAP NAME=\"" + img.Groups[2].Value + "\">", html);
				string[] titles = { "Ten", "Forty" }, urls = { "ten.aspx", "forty.aspx" }, cursors = { "hand", "help" };
				for (int i = 0; i < 2; i++)
				{
					Point middle = bars[i][bars[i].Count / 2];
					var area = areas.First(a => a.Shape.IsVisible(middle));
					Assert.Equal(titles[i], area.Title);
					Assert.Contains("function " + area.Handler + "LB()\r\n{\r\n  window.navigate (\"" + urls[i] + " \")", html);
					Assert.Contains("function " + area.Handler + "MM()\r\n{\r\n\tdocument.getElementById(\"" + img.Groups[1].Value + "\").style.cursor = '" + cursors[i] + "';", html);
				}
			}
		}

		[Fact]
		public void ImageMapGivesADataPointNoAreaOutsideItsBar()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				RenderImageMap(host, out var areas, out var bars);
				string[] titles = { "Ten", "Forty" };
				for (int i = 0; i < 2; i++)
				{
					Rectangle bar = Rectangle.FromLTRB(bars[i].Min(p => p.X), bars[i].Min(p => p.Y), bars[i].Max(p => p.X), bars[i].Max(p => p.Y));
					bar.Inflate(6, 6);
					Assert.All(areas.Where(a => a.Title == titles[i]), a => Assert.True(bar.Contains(Rectangle.Round(a.Shape.GetBounds())), titles[i] + " area " + a.Shape.GetBounds() + " outside " + bar));
				}
			}
		}

		[Fact]
		public void ServerConfigurationSavedToWebConfigIsReadBackByItsHandler()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				ServerConfiguration saved = new ServerConfiguration();
				saved.GeneralSettings.TempDirectory = "/Charts";
				saved.GeneralSettings.FileNamePrefix = "T_";
				saved.DefaultResponse = new HTMLImageMap();
				BrowserResponsePair other = new BrowserResponsePair();
				other.Browser.MatchExpression = "NoSuchBrowser";
				BrowserResponsePair any = new BrowserResponsePair();
				any.Browser.MatchExpression = "";
				any.Response = new ImageResponse { ImageDescription = new JPEGDescription { Quality = 50 } };
				saved.Responses.Add(other);
				saved.Responses.Add(any);
				string webConfig = Path.Combine(host.Root, "web.config");
				saved.SaveToFile(webConfig);

				// as the configuration system does: the section's handler, named in configSections, reads the section
				XmlDocument document = new XmlDocument();
				document.Load(webConfig);
				string handlerType = document.SelectSingleNode("configuration/configSections/section[@name='ServerConfiguration']/@type").Value;
				IConfigurationSectionHandler handler = (IConfigurationSectionHandler)Activator.CreateInstance(Type.GetType(handlerType, true));
				ServerConfiguration read = (ServerConfiguration)handler.Create(null, null, document.SelectSingleNode("configuration/ServerConfiguration"));

				Assert.IsType<HTMLImageMap>(read.DefaultResponse);
				Assert.Equal(2, read.Responses.Count);
				Assert.Equal(50, ((JPEGDescription)((BrowserResponsePair)read.Responses[1]).Response.ImageDescription).Quality);
				Directory.CreateDirectory(Path.Combine(host.Root, "Charts"));
				host.Control.ServerConfiguration = read;
				string html = host.Render();
				Match src = Regex.Match(html, "^<img src=\"(/Charts/T_[0-9a-f]{32}\\.jpg)\" />$");
				Assert.True(src.Success, html);
				Assert.True(File.Exists(host.FileOf(src.Groups[1].Value)));
			}
		}

		[Fact]
		public void ChartStateComesBackFromItsCompressedStringHolders()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				ChartServerControl source = ServerTestHost.NewControl();
				AddBars(source);
				MemoryStream state = new MemoryStream();
				source.State.SaveToStream(state);
				StringHolderCollection holders = source.StringHolderCollection;

				Assert.Equal(holders.Count, ((StringHolderCount)holders[0]).Count);
				string hex = string.Concat(holders.Cast<object>().Skip(1).Select(h => Regex.Match(((StringHolder)h).Data, "^<State>([0-9A-F]{2,256})</State>$").Groups[1].Value));
				Assert.True(hex.Length / 2 < state.Length / 2, hex.Length / 2 + " bytes for a state of " + state.Length);
				host.Control.StringHolderCollection = holders;
				BarSeries bar = (BarSeries)host.Control.Charts[0].Series[0];
				Assert.Equal(40.0, Convert.ToDouble(bar.Values[1]));
				Assert.Equal("forty.aspx", bar.Interactivity.GetURL(1));
				using (Bitmap image = new Bitmap(ImageFile(host, host.Render(), ".png")))
					Assert.Equal(2, Bars(image).Count);
			}
		}

		[Fact]
		public void SavedChartStateComesBackOnTheNextRequestFromItsTempFile()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				AddBars(host.Control);
				host.Control.SaveChartState = true;
				object[] viewState = (object[])typeof(ChartServerControl).GetMethod("SaveViewState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host.Control, null);
				Assert.True(File.Exists(Path.Combine(host.Root, "XceedTemp", (string)viewState[1])), (string)viewState[1]);

				ChartServerControl next = ServerTestHost.NewControl();
				typeof(ChartServerControl).GetMethod("LoadViewState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(next, new object[] { viewState });
				Assert.Equal(2, ((BarSeries)next.Charts[0].Series[0]).Values.Count);
			}
		}

		[Fact]
		public void PostbackRaisesTheEventItNamesWithItsParameters()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				ChartServerControl control = host.Control;
				List<string> raised = new List<string>();
				EventHandler record = (sender, e) => raised.Add((sender == control) + ":" + string.Join(",", ((ParamMapEventArgs)e).Params.Cast<System.Collections.DictionaryEntry>().OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value + "/" + p.Value.GetType().Name)));
				Assert.False(control.IsEventSubscribed("DataItem"));
				control.DataItem += record;
				control.ChartBackground += record;
				Assert.True(control.IsEventSubscribed("DataItem"));

				control.RaisePostBackEvent(HttpUtility.HtmlEncode("<DataItem><chartIndex value=\"0\"/><serieIndex value=\"1\"/><dataItemIndex value=\"2\"/></DataItem>"));
				control.RaisePostBackEvent("<ChartBackground/>");
				Assert.Equal(new[] { "True:chartIndex=0/Int32,dataItemIndex=2/Int32,serieIndex=1/Int32", "True:" }, raised);
			}
		}

		[Fact]
		public void PostbackImageMapClickRaisesTheDataItemEventOfItsBar()
		{
			using (ServerTestHost host = new ServerTestHost())
			{
				string dataItem = null;
				host.Control.DataItem += (sender, e) => dataItem = ((ParamMapEventArgs)e).Params["dataItemIndex"] + " of " + ((ParamMapEventArgs)e).Params["serieIndex"];
				host.Control.Page = new System.Web.UI.Page();
				host.Control.ID = "chart1";
				AddBars(host.Control);
				host.Control.ServerConfiguration.DefaultResponse = new HTMLImageMapPostback();
				string html = host.Render();
				List<List<Point>> bars;
				using (Bitmap image = new Bitmap(ImageFile(host, html, ".png")))
					bars = Bars(image);
				var area = Areas(html).First(a => a.Shape.IsVisible(bars[1][bars[1].Count / 2]));

				Match click = Regex.Match(html, "function " + area.Handler + "LB\\(\\)\r\n\\{\r\n__doPostBack\\('chart1','([^']*)'\\);");
				Assert.True(click.Success, html);
				host.Control.RaisePostBackEvent(click.Groups[1].Value);
				Assert.Equal("1 of 0", dataItem);
			}
		}
	}
}
