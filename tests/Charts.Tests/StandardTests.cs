using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xunit;

namespace Charts.Tests
{
	public class StandardTests
	{
		[Fact]
		public void FillEffectEditedInItsEditorComesBackChanged()
		{
			FillEffect fe = new FillEffect(Color.White);
			FormDriver.WhenShown<NFillEffectDialog>(dlg =>
			{
				object uc = FormDriver.Field<object>(dlg, "nFillEffectUC1");
				FormDriver.Field<TabControl>(uc, "fillEffectType").SelectedIndex = 1;
				FormDriver.Field<Xceed.Chart.Utilities.NColorButton>(uc, "nBeginGradientColorButton").Color = Color.Red;
				FormDriver.Field<Xceed.Chart.Utilities.NColorButton>(uc, "nEndGradientColorButton").Color = Color.Blue;
				FormDriver.Field<RadioButton>(uc, "VerticalRadioButton").Checked = true;
				FormDriver.Field<Button>(dlg, "OKButton").PerformClick();
			});

			Assert.True(fe.ShowEditor());
			Assert.Equal(FillEffectType.Gradient, fe.FEType);
			Assert.Equal(GradientStyle.Vertical, fe.GradientStyle);
			Assert.Equal(Color.Red.ToArgb(), fe.BeginColor.ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), fe.EndColor.ToArgb());
		}

		[Fact]
		public void FillEffectEditorCancelledLeavesTheFillUnchanged()
		{
			FillEffect fe = new FillEffect(Color.Green);
			FormDriver.WhenShown<NFillEffectDialog>(dlg =>
			{
				object uc = FormDriver.Field<object>(dlg, "nFillEffectUC1");
				FormDriver.Field<TabControl>(uc, "fillEffectType").SelectedIndex = 1;
				FormDriver.Field<Button>(dlg, "CancelBtn").PerformClick();
			});

			Assert.False(fe.ShowEditor());
			Assert.Equal(FillEffectType.Color, fe.FEType);
			Assert.Equal(Color.Green.ToArgb(), fe.Color.ToArgb());
		}

		[Fact]
		public void GradientPreviewCarriesTheGradientColours()
		{
			FillEffect fe = new FillEffect();
			fe.SetGradient(GradientStyle.Horizontal, GradientVariant.Variant1, Color.Red, Color.Blue);

			using (Bitmap bmp = fe.RenderToBitmap(new Size(40, 40)))
			{
				Color top = bmp.GetPixel(20, 0), bottom = bmp.GetPixel(20, 39);
				Assert.True(top.R > 200 && top.B < 60, "top " + top);
				Assert.True(bottom.B > 200 && bottom.R < 60, "bottom " + bottom);
			}
		}

		[Fact]
		public void TransparentFillIsDrawnInTheAlphaPassOnly()
		{
			FillEffect fe = new FillEffect(Color.Red);
			Assert.False(fe.MustBeSkippedInPass(RenderMode.rmPolygons));
			Assert.True(fe.MustBeSkippedInPass(RenderMode.rmAlpha));

			fe.SetTransparencyPercent(50);
			Assert.InRange(fe.Color.A, 126, 128);
			Assert.True(fe.MustBeSkippedInPass(RenderMode.rmPolygons));
			Assert.False(fe.MustBeSkippedInPass(RenderMode.rmAlpha));
		}

		[Fact]
		public void CopiedLinePropertiesAreIndependentOfTheSource()
		{
			LineProperties source = new LineProperties(2, Color.Black);
			LineProperties copy = (LineProperties)source.Clone();
			copy.Width = 5;
			copy.Color = Color.Red;

			Assert.Equal(2, source.Width);
			Assert.Equal(Color.Black, source.Color);
			Assert.Equal(5, copy.Width);
		}

		[Fact]
		public void BackgroundFrameFormAppliesAPredefinedFrame()
		{
			using (NBackgroundFrameForm form = new NBackgroundFrameForm())
			{
				form.BackgroundFrame = new BackgroundFrame();
				FormDriver.WhenShown<NBackgroundFrameForm>(f =>
				{
					object uc = FormDriver.Field<object>(f, "nBackgroundFrameUC1");
					FormDriver.Field<RadioButton>(uc, "ImageRadioButton").Checked = true;
					FormDriver.Field<ComboBox>(uc, "ImageFrameComboBox").SelectedIndex = (int)ImageFrameType.Emboss;
					FormDriver.Field<Button>(f, "OKButton").PerformClick();
				});

				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Equal(BackgroundFrameType.Image, form.BackgroundFrame.FrameType);
				Assert.Equal(ImageFrameType.Emboss, form.BackgroundFrame.ImageFrameType);
			}
		}

		[Fact]
		public void PredefinedBackgroundFrameSetsImageOrInternalFrame()
		{
			BackgroundFrame frame = new BackgroundFrame();
			frame.SetPredefinedBackgroundFrame(PredefinedBackgroundFrame.Colonial, Color.Navy);
			Assert.Equal(BackgroundFrameType.Image, frame.FrameType);
			Assert.Equal(ImageFrameType.Colonial, frame.ImageFrameType);
			Assert.Equal(Color.Navy, frame.FrameColor);

			frame.SetPredefinedBackgroundFrame(PredefinedBackgroundFrame.Sunken, Color.Navy);
			Assert.Equal(BackgroundFrameType.Internal, frame.FrameType);
		}
	}
}
