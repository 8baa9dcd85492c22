// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A two colour gradient: its style, variant and colours.
	/// </summary>
	public class GLGradientDescription
	{
		#region Fields

		public GradientStyle Style;
		public GradientVariant Variant;
		public Color BeginColor;
		public Color EndColor;

		#endregion

		#region Constructors

		public GLGradientDescription(GradientStyle style, GradientVariant variant, Color beginColor, Color endColor)
		{
			Style = style;
			Variant = variant;
			BeginColor = beginColor;
			EndColor = endColor;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fills the rectangle. Variant1 runs from the begin to the end colour, Variant2 back,
		/// Variant3 and Variant4 go out and back again; from a corner the variant picks the corner.
		/// </summary>
		public void Fill(Graphics graphics, RectangleF rc)
		{
			int nVariant = (int)Variant & 3;
			if (Style == GradientStyle.FromCenter || Style == GradientStyle.FromCorner)
			{
				PointF center = new PointF(rc.X + rc.Width / 2, rc.Y + rc.Height / 2);
				float fRadius = Math.Max(rc.Width, rc.Height) * 0.75f;
				if (Style == GradientStyle.FromCorner)
				{
					center = new PointF((nVariant & 1) == 0 ? rc.Left : rc.Right, (nVariant & 2) == 0 ? rc.Top : rc.Bottom);
					fRadius *= 2;
				}
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(center.X - fRadius, center.Y - fRadius, fRadius * 2, fRadius * 2);
					using (PathGradientBrush brush = new PathGradientBrush(path))
					{
						bool bReverse = Style == GradientStyle.FromCenter && nVariant == 1;
						brush.CenterPoint = center;
						brush.CenterColor = bReverse ? EndColor : BeginColor;
						brush.SurroundColors = new Color[] { bReverse ? BeginColor : EndColor };
						graphics.FillRectangle(brush, rc);
					}
				}
				return;
			}
			float[] arrAngles = { 90, 0, 45, 135 };
			using (LinearGradientBrush brush = new LinearGradientBrush(new RectangleF(rc.X - 1, rc.Y - 1, rc.Width + 2, rc.Height + 2), BeginColor, EndColor, arrAngles[(int)Style]))
			{
				Blend blend = new Blend(3);
				blend.Positions = new float[] { 0, 0.5f, 1 };
				blend.Factors = nVariant == 0 ? new float[] { 0, 0.5f, 1 } : nVariant == 1 ? new float[] { 1, 0.5f, 0 } : nVariant == 2 ? new float[] { 0, 1, 0 } : new float[] { 1, 0, 1 };
				brush.Blend = blend;
				graphics.FillRectangle(brush, rc);
			}
		}

		#endregion
	}
}
