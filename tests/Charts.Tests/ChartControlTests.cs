using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	/// <summary>The chart control with its toolbar, grid, wizard, editors, printing and state, joined as the start joins them.</summary>
	public class ChartControlTests
	{
		/// <summary>
		/// NonPublic is included because the tests call protected mouse and click handlers and read
		/// private fields of the library's forms.
		/// </summary>
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>A shown window with a chart control of one green bar series (10, 30) and a toolbar above it.</summary>
		sealed class Host : IDisposable
		{
			public Form Form = new Form { ClientSize = new Size(480, 360) };
			public ChartControl Control = new ChartControl { Dock = DockStyle.Fill };
			public ChartToolbarControl Toolbar = new ChartToolbarControl();
			public BarSeries Bar;

			public Host()
			{
				Toolbar.ChartControl = Control;
				Bar = (BarSeries)Control.Charts[0].Series.Add(SeriesType.Bar);
				// This green passes the CountBarPixels test (G above 150, R and B below 80), so
				// those pixels count as bar pixels.
				Bar.BarFillEffect.SetSolidColor(Color.FromArgb(0, 200, 0));
				Bar.Values.Add(10.0);
				Bar.Values.Add(30.0);
				Form.Controls.Add(Control);
				Form.Controls.Add(Toolbar);
				// The form is shown and pumped so that the picture box already holds a rendered
				// image when a test reads it.
				Form.Show();
				Pump();
			}
			/// <summary>
			/// This follows Charts.ActiveChart, so after the active chart is switched it returns
			/// the newly active chart, not always chart 0.
			/// </summary>
			public Chart Chart { get { return Control.Charts[Control.Charts.ActiveChart]; } }
			public PictureBox Box { get { return FormDriver.Field<PictureBox>(Control, "ChartImage"); } }
			public int BarPixels() { return CountBarPixels((Bitmap)Box.Image); }
			public void Dispose() { Form.Dispose(); }
			public void Click(ChartToolbarButtons id)
			{
				// The button is found at the index given by the enum value, so the enum order must
				// match the order of m_Buttons.
				ChartControlTests.Click(Toolbar, (ToolBarButton)FormDriver.Field<System.Collections.ArrayList>(Toolbar, "m_Buttons")[(int)id]);
				Pump();
			}
			/// <summary>A left button drag on the picture, as the mouse gives it.</summary>
			public void Drag(Point from, Point to)
			{
				// The extra move to the midpoint checks that moves add up. For 100,100 to 160,120
				// the trackball gets dx 30 twice, which gives rotation +30 at half a degree per
				// pixel.
				foreach (var (method, pt) in new[] { ("OnMouseDown", from), ("OnMouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2)), ("OnMouseMove", to), ("OnMouseUp", to) })
					typeof(Control).GetMethod(method, Any).Invoke(Box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0) });
				Pump();
			}
		}

		static void Pump()
		{
			// Several passes let messages posted while earlier ones were handled also run before
			// the test reads the result.
			for (int i = 0; i < 5; i++)
				Application.DoEvents();
		}

		/// <summary>Clicks a toolbar button the way the toolbar reports a click.</summary>
		static void Click(ToolBar toolbar, ToolBarButton button)
		{
			// OnButtonClick raises ButtonClick with the button, which is what the toolbar's own
			// handler acts on.
			typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(button) });
		}

		/// <summary>
		/// Only every second pixel in each direction is sampled, so the count is about a quarter of
		/// the bar area. A 480 by 360 image gives 240 x 180 = 43200 samples.
		/// </summary>
		static int CountBarPixels(Bitmap bmp)
		{
			int w = bmp.Width / 2;
			return Enumerable.Range(0, w * (bmp.Height / 2)).Select(i => bmp.GetPixel(i % w * 2, i / w * 2)).Count(c => c.G > 150 && c.R < 80 && c.B < 80);
		}

		static IEnumerable<Control> All(Control c)
		{
			// Depth first, with the control itself first, so the First and Last picks below depend
			// on this order.
			return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
		}

		/// <summary>Acts on the visible form of the named class (forms internal to the library or to Mono); a failure closes it.</summary>
		static void WhenShown(string typeName, Action<Form> act)
		{
			// A Forms timer ticks on the UI thread, so it still runs inside the modal loop of a
			// dialog that the next call opens. Register the handler before the call that opens the
			// dialog, because that call blocks until the dialog closes.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// The form is matched by type name because these classes cannot be referenced by
				// type from the test.
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
				if (form == null)
					return;
				// The timer stops before act runs, so act runs once even if it opens a further
				// modal form.
				timer.Stop();
				timer.Dispose();
				try
				{
					act(form);
				}
				catch
				{
					// Closing the form ends its modal loop, so the call that opened it returns
					// instead of hanging the test.
					form.Close();
					throw;
				}
			};
			timer.Start();
		}

		/// <summary>Types the path into the next file dialog and confirms it.</summary>
		static void WhenFileDialogShown(string path)
		{
			WhenShown("DialogForm", dlg =>
			{
				// The exact-type match leaves out classes derived from ComboBox.
				dlg.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
				// Save or Open lets the same helper serve both the save and the load dialog.
				dlg.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			});
		}

		/// <summary>Picks the chart type (and subtype) in the wizard the toolbar opens, and confirms it.</summary>
		static void RunWizard(Host host, WizardChartType type, int subtype)
		{
			WhenShown("NChartWizardForm", wizard =>
			{
				ListView types = All(wizard).OfType<ListView>().First();
				// The enum value is used as the index in the list view.
				types.Items[(int)type].Selected = true;
				types.Items[0].Selected = false;
				All(wizard).OfType<ListBox>().First().SelectedIndex = subtype;
				All(wizard).OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			// The wizard handler is registered before the click because the click does not return
			// until the wizard closes.
			host.Click(ChartToolbarButtons.Wizard);
		}

		[Fact]
		public void ControlShowsItsChartInItsPictureBoxAndFollowsResizes()
		{
			using Host host = new Host();
			Assert.Equal(host.Box.ClientSize, host.Box.Image.Size);
			int before = host.BarPixels();
			Assert.True(before > 200, before + " bar pixels");
			host.Form.ClientSize = new Size(720, 540);
			Pump();
			Assert.Equal(host.Box.ClientSize, host.Box.Image.Size);
			// The form goes from 480 x 360 to 720 x 540, which is 2.25 times the area, so more
			// than 1.5 times the bar pixels is a loose lower bound.
			Assert.True(host.BarPixels() > before * 3 / 2, before + " then " + host.BarPixels());
		}

		[Fact]
		public void ViewButtonsStepTheActiveChartsViewAndRedrawIt()
		{
			using Host host = new Host();
			Func<Chart, float> rotation = c => c.Chart3DView.Rotation, elevation = c => c.Chart3DView.Elevation, zoom = c => c.Chart3DView.Zoom,
				viewer = c => c.Chart3DView.ViewerRotation, x = c => c.Margins.X, y = c => c.Margins.Y, width = c => c.Width, height = c => c.Height, depth = c => c.Depth;
			var steps = new (ChartToolbarButtons, Func<Chart, float>, float)[]
			{
				(ChartToolbarButtons.RotateLeft, rotation, -10), (ChartToolbarButtons.RotateRight, rotation, 10),
				(ChartToolbarButtons.ElevationUp, elevation, -10), (ChartToolbarButtons.ElevationDown, elevation, 10),
				(ChartToolbarButtons.ZoomIn, zoom, 5), (ChartToolbarButtons.ZoomOut, zoom, -5),
				(ChartToolbarButtons.ViewerRotationLeft, viewer, -10), (ChartToolbarButtons.ViewerRotationRight, viewer, 10),
				(ChartToolbarButtons.OffsetXLeft, x, -5), (ChartToolbarButtons.OffsetXRight, x, 5),
				(ChartToolbarButtons.OffsetYUp, y, -5), (ChartToolbarButtons.OffsetYDown, y, 5),
				(ChartToolbarButtons.IncreaseChartWidth, width, 5), (ChartToolbarButtons.DecreaseChartWidth, width, -5),
				(ChartToolbarButtons.IncreaseChartHeight, height, 5), (ChartToolbarButtons.DecreaseChartHeight, height, -5),
				(ChartToolbarButtons.IncreaseChartDepth, depth, 5), (ChartToolbarButtons.DecreaseChartDepth, depth, -5),
			};
			// Each button must change exactly one value by its step. The 1e-3 allows for float
			// rounding.
			foreach (var (button, value, step) in steps)
			{
				float before = value(host.Chart);
				host.Click(button);
				Assert.True(Math.Abs(value(host.Chart) - before - step) < 1e-3, button + ": " + before + " to " + value(host.Chart));
			}
			int pixels = host.BarPixels();
			// Two clicks of ZoomOut lower the zoom by 10 in all.
			host.Click(ChartToolbarButtons.ZoomOut);
			host.Click(ChartToolbarButtons.ZoomOut);
			Assert.True(host.BarPixels() < pixels, "zooming out shrinks the bars on screen");
		}

		[Fact]
		public void ProjectionLightBorderAndActiveChartButtonsSetTheView()
		{
			using Host host = new Host();
			Chart3DView view = host.Chart.Chart3DView;
			host.Click(ChartToolbarButtons.Perspective);
			Assert.Equal(ProjectionType.Perspective, view.Projection);
			host.Click(ChartToolbarButtons.Orthogonal);
			Assert.Equal((ProjectionType.Orthogonal, 0.25f), (view.Projection, view.XDepth));
			host.Click(ChartToolbarButtons.View2D);
			Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { view.XDepth, view.YDepth, view.Elevation, view.Rotation });
			// One click must give the elevation of OrthogonalElevated, taken from a fresh
			// Chart3DView rather than a fixed number.
			host.Click(ChartToolbarButtons.PredefinedProjection);
			Chart3DView expected = new Chart3DView();
			expected.SetPredefinedProjection(PredefinedProjection.OrthogonalElevated);
			Assert.Equal(expected.Elevation, view.Elevation);
			host.Click(ChartToolbarButtons.PredefinedLightScheme);
			host.Click(ChartToolbarButtons.PredefinedLightScheme);
			Assert.Equal(0f, ((LightSource)Assert.Single(host.Chart.LightModel.LightSources)).Position.x);
			// The number of clicks equals the enum value of Common, and the assertion expects the
			// frame to reach Common after that many clicks.
			for (int i = 0; i < (int)PredefinedBackgroundFrame.Common; i++)
				host.Click(ChartToolbarButtons.ImageBorder);
			Assert.Equal((BackgroundFrameType.Image, ImageFrameType.Common), (host.Control.Background.Frame.FrameType, host.Control.Background.Frame.ImageFrameType));
			host.Control.Charts.Add(new Chart());
			// The Active Chart drop-down is opened first, as a user would, before the clicks that
			// switch the chart.
			host.Toolbar.OnToolbarButtonDropDown(host.Toolbar, new ToolBarButtonClickEventArgs(host.Toolbar.Buttons.Cast<ToolBarButton>().First(b => b.ToolTipText == "Active Chart")));
			host.Click(ChartToolbarButtons.ActiveChart);
			Assert.Equal(1, host.Control.Charts.ActiveChart);
			host.Click(ChartToolbarButtons.RotateRight);
			// The rotation must reach only the active chart, chart 1 here.
			Assert.NotEqual(host.Control.Charts[0].Chart3DView.Rotation, host.Control.Charts[1].Chart3DView.Rotation);
			host.Click(ChartToolbarButtons.ActiveChart);
			Assert.Equal(0, host.Control.Charts.ActiveChart);
		}

		[Fact]
		public void BackgroundFrameIsDrawnRoundTheSurface()
		{
			using Host host = new Host();
			BackgroundFrame frame = host.Control.Background.Frame;
			FrameProperties bevels = frame.FrameProperties;
			(bevels.OuterLight, bevels.InnerLight, bevels.OuterDark, bevels.InnerDark) = (Color.Yellow, Color.Orange, Color.Blue, Color.Navy);
			Func<int, int, int> pixel = (x, y) =>
			{
				Bitmap bmp = (Bitmap)host.Box.Image;
				// Negative coordinates count from the right or bottom edge, so -1 is the last
				// column or row.
				return bmp.GetPixel(x < 0 ? bmp.Width + x : x, y < 0 ? bmp.Height + y : y).ToArgb();
			};

			frame.SetPredefinedBackgroundFrame(PredefinedBackgroundFrame.Raised, Color.White);
			host.Control.Refresh();
			// Raised puts the light bevels on the top and left edges and the dark bevels on the
			// bottom and right edges, outer bevel outermost.
			Assert.Equal(new[] { Color.Yellow, Color.Orange, Color.Yellow, Color.Blue, Color.Navy, Color.Blue }.Select(c => c.ToArgb()),
				new[] { pixel(100, 0), pixel(100, 1), pixel(0, 100), pixel(100, -1), pixel(100, -2), pixel(-1, 100) });

			frame.SetPredefinedBackgroundFrame(PredefinedBackgroundFrame.None, Color.White);
			host.Control.Refresh();
			Assert.Equal(Enumerable.Repeat(Color.White.ToArgb(), 3), new[] { pixel(100, 0), pixel(0, 100), pixel(-1, 100) });

			frame.BackgroundColor = Color.Red;
			frame.SetPredefinedBackgroundFrame(PredefinedBackgroundFrame.Emboss, Color.White);
			host.Control.Refresh();
			// With Emboss, the corner pixels show the frame's BackgroundColor.
			Assert.Equal(Color.Red.ToArgb(), pixel(-1, 1));
			Assert.Equal(Color.Red.ToArgb(), pixel(1, -1));
		}

		[Fact]
		public void MouseButtonsAttachOneDragThatActsOnTheView()
		{
			using Host host = new Host();
			host.Click(ChartToolbarButtons.MouseZoom);
			float zoom = host.Chart.Chart3DView.Zoom;
			// Dragging 40 pixels upward must zoom in.
			host.Drag(new Point(100, 200), new Point(100, 160));
			Assert.True(host.Chart.Chart3DView.Zoom > zoom);
			host.Click(ChartToolbarButtons.MouseOffset);
			// Choosing another mouse mode replaces the zoom operation, so exactly one operation
			// remains.
			Assert.IsType<GLOffsetDragOperation>(Assert.Single(host.Control.InteractivityOperations.Cast<object>()));
			float x = host.Chart.Margins.X;
			host.Drag(new Point(100, 100), new Point(160, 100));
			Assert.True(host.Chart.Margins.X > x);
			host.Click(ChartToolbarButtons.MouseDisabled);
			Assert.Empty(host.Control.InteractivityOperations);
			RectangleF margins = host.Chart.Margins;
			host.Drag(new Point(100, 100), new Point(160, 160));
			// With no operation attached, a drag must leave the view untouched.
			Assert.Equal(margins, host.Chart.Margins);
		}

		[Fact]
		public void TrackballDragOnThePictureChangesTheRotation()
		{
			using Host host = new Host();
			host.Control.InteractivityOperations.Add(new GLTrackballDragOperation());
			int changes = 0;
			host.Control.ViewChange += delegate { changes++; };
			float rotation = host.Chart.Chart3DView.Rotation, elevation = host.Chart.Chart3DView.Elevation;
			// This copies the image, since the box's image is redrawn after the drag.
			Bitmap before = new Bitmap(host.Box.Image);
			host.Drag(new Point(100, 100), new Point(160, 120));
			// 60 pixels across / 2 = 30 degrees, and 20 pixels down / 2 = 10 degrees.
			Assert.Equal(rotation + 30, host.Chart.Chart3DView.Rotation, 3);
			Assert.Equal(elevation + 10, host.Chart.Chart3DView.Elevation, 3);
			Assert.True(changes > 0);
			Bitmap after = (Bitmap)host.Box.Image;
			// 100 pixels sampled on a (4, 3) stride, wrapping at the image edges; at least one
			// must differ after the redraw.
			Assert.Contains(Enumerable.Range(0, 100), i => before.GetPixel(i * 4 % after.Width, i * 3 % after.Height) != after.GetPixel(i * 4 % after.Width, i * 3 % after.Height));
		}

		[Fact]
		public void SaveAndLoadButtonsWriteAndReadTheStateFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "chart-toolbar-state.xcf");
			// The file is deleted first, so File.Exists below proves that this save wrote it.
			File.Delete(path);
			using Host host = new Host();
			host.Chart.Chart3DView.Rotation = 33;
			WhenFileDialogShown(path);
			host.Click(ChartToolbarButtons.Save);
			Assert.True(File.Exists(path));
			// The value is changed after saving, so the load must bring back 10.
			host.Bar.Values[0] = 25.0;
			host.Chart.Chart3DView.Rotation = 0;
			WhenFileDialogShown(path);
			host.Click(ChartToolbarButtons.Load);
			// The file is deleted before the asserts, so a failed assert leaves no file behind.
			File.Delete(path);
			Assert.Equal(33f, host.Chart.Chart3DView.Rotation);
			Assert.Equal(10.0, ((BarSeries)host.Chart.Series[0]).Values[0]);
		}

		[Fact]
		public void StateRestoresTheWholeChartThatThenKeepsDrawingAndTakingTheMouse()
		{
			using Host host = new Host();
			host.Control.Charts.Add(new Chart());
			host.Control.Charts[1].Series.Add(SeriesType.Line);
			host.Control.Charts[1].Margins = new RectangleF(85, 5, 10, 10);
			host.Control.Labels.AddHeader("Title");
			host.Control.Background.FillEffect.SetSolidColor(Color.Navy);
			host.Control.InteractivityOperations.Add(new GLTrackballDragOperation());
			string xml = host.Control.State.SaveStateToXml();
			// Clear empties the control, so everything checked below must come from the XML.
			host.Control.Clear();
			host.Control.State.LoadStateFromXml(xml);
			Assert.Equal(2, host.Control.Charts.Count);
			Assert.IsType<LineSeries>(host.Control.Charts[1].Series[0]);
			Assert.Equal(new RectangleF(85, 5, 10, 10), host.Control.Charts[1].Margins);
			Assert.Equal(new[] { 10.0, 30.0 }, Enumerable.Range(0, 2).Select(i => (double)((BarSeries)host.Control.Charts[0].Series[0]).Values[i]));
			Assert.Equal("Title", ((ChartLabel)Assert.Single(host.Control.Labels)).Text);
			Assert.Equal(Color.Navy.ToArgb(), host.Control.Background.FillEffect.Color.ToArgb());
			host.Control.Refresh();
			Assert.True(host.BarPixels() > 100);
			float rotation = host.Chart.Chart3DView.Rotation;
			// 40 pixels / 2 = +20 degrees. This shows the trackball operation was restored and is
			// attached to the mouse again.
			host.Drag(new Point(100, 100), new Point(140, 100));
			Assert.Equal(rotation + 20, host.Control.Charts[0].Chart3DView.Rotation, 3);
		}

		[Fact]
		public void ImageExportButtonSavesThePictureInTheChosenFormatAndSize()
		{
			string path = Path.Combine(Path.GetTempPath(), "chart-toolbar-export.png");
			File.Delete(path);
			using Host host = new Host();
			WhenShown("NImageExportDialog", dlg =>
			{
				FormDriver.Field<CheckBox>(dlg, "UseControlDimensionsCheckBox").Checked = false;
				FormDriver.Field<NumericUpDown>(dlg, "WidthUpDown").Value = 200;
				FormDriver.Field<NumericUpDown>(dlg, "HeightUpDown").Value = 150;
				FormDriver.Field<ComboBox>(dlg, "ImageFormatComboBox").SelectedIndex = 6;
				// This is registered inside the handler because the file dialog opens from this
				// dialog's Save button.
				WhenFileDialogShown(path);
				FormDriver.Field<Button>(dlg, "SaveToFileButton").PerformClick();
				// Closing the dialog lets the ImageExport click return.
				dlg.Close();
			});
			host.Click(ChartToolbarButtons.ImageExport);
			// The using block releases the file before the delete below.
			using (Bitmap image = new Bitmap(path))
			{
				Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
				Assert.Equal(new Size(200, 150), image.Size);
				Assert.True(CountBarPixels(image) > 50);
			}
			File.Delete(path);
		}

		[Fact]
		public void PrintButtonPrintsTheChartThroughThePrinterAndThePageKeepsItsMargins()
		{
			using Host host = new Host();
			string printer = null;
			bool canPrint = false;
			WhenShown("NPrintManagerDialog", dlg =>
			{
				printer = FormDriver.Field<Label>(dlg, "m_PrinterLabel").Text;
				canPrint = FormDriver.Field<Button>(dlg, "m_PrintButton").Enabled;
				dlg.Close();
			});
			host.Click(ChartToolbarButtons.Print);
			Assert.Equal(("Printer: PDF", true), (printer, canPrint));
			// printed through the system's print service to the PDF printer that .ci/run sets up
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			int printed = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Length : 0;
			using (PrintDocument printing = (PrintDocument)typeof(PrintManager).GetMethod("CreatePrintDocument", Any).Invoke(host.Control.PrintManager, null))
				printing.Print();
			// This waits up to 100 x 200 ms = 20 s for a new PDF to appear.
			for (int i = 0; i < 100 && (!Directory.Exists(folder) || Directory.GetFiles(folder, "*.pdf").Length == printed); i++)
				System.Threading.Thread.Sleep(200);
			Assert.True(Directory.GetFiles(folder, "*.pdf").Length > printed);
			// the document's page-printing path, as a printer would run it on a page of 4.25 by 5.5 inches
			PrintDocument doc = (PrintDocument)typeof(PrintManager).GetMethod("CreatePrintDocument", Any).Invoke(host.Control.PrintManager, null);
			using Bitmap page = new Bitmap(425, 550);
			using Graphics g = Graphics.FromImage(page);
			g.Clear(Color.White);
			Rectangle margins = new Rectangle(50, 50, 325, 450);
			// The page is 425 x 550 with margins inset 50 on each side. Anything drawn outside
			// them fails the scan below.
			typeof(PrintDocument).GetMethod("OnPrintPage", Any).Invoke(doc, new object[] { new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 425, 550), null) });
			Assert.True(CountBarPixels(page) > 200);
			// This scans all 233750 pixels of the page for a non-white pixel outside the margins.
			Assert.DoesNotContain(Enumerable.Range(0, 425 * 550).Select(i => new Point(i % 425, i / 425)), pt => !margins.Contains(pt) && page.GetPixel(pt.X, pt.Y).ToArgb() != Color.White.ToArgb());
		}

		[Fact]
		public void WizardButtonBuildsTheChosenChartTypeOnTheControl()
		{
			using Host host = new Host();
			RunWizard(host, WizardChartType.Pie, 2);
			PieSeries pie = Assert.IsType<PieSeries>(Assert.Single(host.Chart.Series.Cast<object>()));
			Assert.Equal(PieStyle.Torus, pie.PieStyle);
		}

		[Fact]
		public void ChartEditorButtonAppliesTheEditedViewAndLabels()
		{
			using Host host = new Host();
			WhenShown("NChartControlEditor", editor =>
			{
				FormDriver.Field<TabControl>(editor, "ChartControlTab").SelectedTab = FormDriver.Field<TabPage>(editor, "LabelsPage");
				Pump();
				CollectionForm labels = FormDriver.Field<CollectionForm>(editor, "m_LabelsForm");
				// A label is added through the collection form's toolbar, the way its Add button
				// would add it.
				Click(FormDriver.Field<ToolBar>(labels, "ToolBar"), labels.AddButton);
				FormDriver.Field<TabControl>(editor, "PrimaryTabControl").SelectedTab = FormDriver.Field<TabPage>(editor, "ActiveChartPage");
				object view = FormDriver.Field<object>(editor, "m_Chart3DViewForm");
				FormDriver.Field<Chart3DView>(view, "m_Object").Rotation = 45;
				FormDriver.Field<Button>(editor, "OKbutton").PerformClick();
			});
			host.Click(ChartToolbarButtons.ChartEditor);
			Assert.Single(host.Control.Labels);
			Assert.Equal(45f, host.Chart.Chart3DView.Rotation);
			Assert.True(host.BarPixels() > 100, "the series copied through the editor are drawn");

			// Edits stay with the chart they were made for when another chart is made active before OK.
			host.Control.Charts.Add(new Chart());
			host.Control.Charts[1].Series.Add(SeriesType.Line);
			WhenShown("NChartControlEditor", editor =>
			{
				TabControl primary = FormDriver.Field<TabControl>(editor, "PrimaryTabControl");
				primary.SelectedTab = FormDriver.Field<TabPage>(editor, "ActiveChartPage");
				FormDriver.Field<Chart3DView>(FormDriver.Field<object>(editor, "m_Chart3DViewForm"), "m_Object").Rotation = 90;
				primary.SelectedTab = FormDriver.Field<TabPage>(editor, "ChartControlPage");
				((ChartCollection)FormDriver.Field<CollectionForm>(editor, "m_ChartsForm").m_Collection).ActiveChart = 1;
				FormDriver.Field<Button>(editor, "OKbutton").PerformClick();
			});
			host.Click(ChartToolbarButtons.ChartEditor);
			Assert.Equal(90f, host.Control.Charts[0].Chart3DView.Rotation);
			Assert.IsType<LineSeries>(Assert.Single(host.Control.Charts[1].Series));
		}

		[Fact]
		public void InteractivityEditorAddsAnOperationThatTakesTheMouse()
		{
			using Host host = new Host();
			FormDriver.WhenShown<InteractivityOperationsCollectionForm>(form =>
			{
				FormDriver.WhenShown<NAddInteractivityOperationForm>(add =>
				{
					FormDriver.Field<ListBox>(add, "OperationsListBox").SelectedIndex = 0;
					FormDriver.Field<Button>(add, "OKButton").PerformClick();
				});
				Click(FormDriver.Field<ToolBar>(form, "ToolBar"), form.AddButton);
				All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			// Returns true only when the editor was closed with OK, which the handler above does.
			Assert.True(host.Control.ShowInteractivityOperationsEditor());
			Assert.IsType<GLTrackballDragOperation>(Assert.Single(host.Control.InteractivityOperations.Cast<object>()));
			float rotation = host.Chart.Chart3DView.Rotation;
			host.Drag(new Point(100, 100), new Point(140, 100));
			Assert.Equal(rotation + 20, host.Chart.Chart3DView.Rotation, 3);
		}

		[Fact]
		public void GridShowsTheSeriesValuesAndWritesEditsBackWhenBound()
		{
			using Host host = new Host();
			using ChartGridControl grid = new ChartGridControl();
			host.Form.Controls.Add(grid);
			grid.ChartControl = host.Control;
			DataView view = (DataView)grid.DataSeriesGrid.DataSource;
			Assert.Equal(new object[] { 10.0, 30.0 }, view.Cast<DataRowView>().Select(row => row[0]));
			// Binding comes before the edit so the edit is written back to the series.
			Click(FormDriver.Field<ToolBar>(grid, "GridToolBar"), FormDriver.Field<ToolBarButton>(grid, "BindToChartButton"));
			Assert.True(grid.BindToChart);
			view[0][0] = 42.0;
			// EndEdit commits the row, which is when a bound edit reaches the series.
			view[0].EndEdit();
			Assert.Equal(42.0, host.Bar.Values[0]);
		}

		[Fact]
		public void WizardWireframeSurfacesWithAUniformFillAreDrawn()
		{
			// Each type gets a new Host, so the two wizard runs do not affect each other.
			foreach (WizardChartType type in new[] { WizardChartType.GridSurface, WizardChartType.MeshSurface })
			{
				using Host host = new Host();
				RunWizard(host, type, 3);
				SurfaceSeriesBase surface = (SurfaceSeriesBase)Assert.Single(host.Chart.Series.Cast<object>());
				Assert.Equal(SurfaceFillStyle.Uniform, surface.FillStyle);
				// There is no assert here; the test fails only if drawing the surface throws.
				host.Control.Refresh();
			}
		}

		[Fact]
		public void StateKeepsTheOperationsPutInPlaceAfterTheControlWasMade()
		{
			using Host host = new Host();
			InteractivityOperationsCollection operations = new InteractivityOperationsCollection();
			operations.Add(new GLZoomDragOperation());
			// The collection is replaced after the control was made, so the state must save the
			// new collection.
			host.Control.InteractivityOperations = operations;
			string xml = host.Control.State.SaveStateToXml();
			host.Control.InteractivityOperations.Clear();
			host.Control.State.LoadStateFromXml(xml);
			Assert.IsType<GLZoomDragOperation>(Assert.Single(host.Control.InteractivityOperations.Cast<object>()));
		}

		[Fact]
		public void GridShowsInteractivityDataAlongWithTheAppearanceWhenBothArePushed()
		{
			using Host host = new Host();
			using ChartGridControl grid = new ChartGridControl();
			host.Form.Controls.Add(grid);
			grid.ChartControl = host.Control;
			Func<string[]> headers = () => grid.DataSeriesGrid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.HeaderText).ToArray();
			Assert.DoesNotContain("Tooltips", headers());
			foreach (string name in new[] { "ShowAppearanceButton", "ShowInteractivityButton" })
			{
				ToolBarButton toggle = FormDriver.Field<ToolBarButton>(grid, name);
				// OnButtonClick only raises the event, so the pushed state that a real click would
				// toggle is set here first.
				toggle.Pushed = true;
				Click(FormDriver.Field<ToolBar>(grid, "GridToolBar"), toggle);
			}
			// Tooltips appears only once the interactivity button is pushed, as checked as absent
			// above.
			Assert.Contains("Tooltips", headers());
			Assert.Contains("Fill Effects", headers());
		}
	}
}
