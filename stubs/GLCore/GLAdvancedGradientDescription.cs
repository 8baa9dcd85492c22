// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// An advanced gradient: a background colour lit by a list of GLAdvancedGradientPoint.
	/// </summary>
	[Serializable]
	public class GLAdvancedGradientDescription : ICloneable
	{
		#region Fields

		public ArrayList Points;
		public Color BackgroundColor;

		// background, first and second point colour of each scheme, in AdvancedGradientScheme order
		static readonly KnownColor[] s_SchemeColors =
		{
			KnownColor.Black, KnownColor.White, KnownColor.White,
			KnownColor.Red, KnownColor.White, KnownColor.White,
			KnownColor.Green, KnownColor.White, KnownColor.White,
			KnownColor.Blue, KnownColor.White, KnownColor.White,
			KnownColor.DarkRed, KnownColor.Red, KnownColor.LightCoral,
			KnownColor.DarkGreen, KnownColor.Lime, KnownColor.LightGreen,
			KnownColor.DarkBlue, KnownColor.Blue, KnownColor.LightSkyBlue,
			KnownColor.DarkMagenta, KnownColor.Orange, KnownColor.Yellow,
			KnownColor.Black, KnownColor.MidnightBlue, KnownColor.SteelBlue,
			KnownColor.MidnightBlue, KnownColor.SlateBlue, KnownColor.LightSteelBlue,
			KnownColor.Navy, KnownColor.Teal, KnownColor.Aqua,
			KnownColor.DarkBlue, KnownColor.DodgerBlue, KnownColor.LightCyan,
			KnownColor.Teal, KnownColor.Turquoise, KnownColor.White,
			KnownColor.DarkSlateBlue, KnownColor.CadetBlue, KnownColor.Aquamarine,
			KnownColor.LightSteelBlue, KnownColor.LightCyan, KnownColor.White,
			KnownColor.SteelBlue, KnownColor.PaleTurquoise, KnownColor.Azure,
			KnownColor.SaddleBrown, KnownColor.SandyBrown, KnownColor.Wheat,
			KnownColor.Peru, KnownColor.Khaki, KnownColor.LemonChiffon,
			KnownColor.DarkRed, KnownColor.OrangeRed, KnownColor.Yellow,
			KnownColor.Maroon, KnownColor.Orange, KnownColor.Gold,
			KnownColor.Gray, KnownColor.Gainsboro, KnownColor.White,
			KnownColor.DimGray, KnownColor.Silver, KnownColor.WhiteSmoke,
			KnownColor.Maroon, KnownColor.Sienna, KnownColor.Chocolate,
			KnownColor.Maroon, KnownColor.Brown, KnownColor.BurlyWood
		};

		// shape, angle, x, y, intensity of the points of each of the 15 predefined layouts;
		// a layout ends with -1, a second point takes the scheme's second colour
		static readonly int[] s_Layouts =
		{
			0, 0, 50, 50, 70, -1,
			0, 0, 0, 0, 100, -1,
			0, 0, 100, 0, 100, -1,
			0, 0, 0, 100, 100, -1,
			0, 0, 100, 100, 100, -1,
			2, 0, 50, 50, 50, -1,
			2, 90, 50, 50, 50, -1,
			2, 45, 50, 50, 50, -1,
			2, 135, 50, 50, 50, -1,
			1, 0, 50, 50, 60, -1,
			0, 0, 50, 0, 80, -1,
			0, 0, 50, 100, 80, -1,
			0, 0, 25, 50, 40, 0, 0, 75, 50, 40, -1,
			0, 0, 0, 0, 80, 0, 0, 100, 100, 80, -1,
			1, 45, 50, 50, 50, 0, 0, 50, 50, 25, -1
		};

		#endregion

		#region Constructors

		/// <summary>
		/// Copies the given description, or makes an empty black one when it is null.
		/// </summary>
		public GLAdvancedGradientDescription(GLAdvancedGradientDescription description)
		{
			Points = new ArrayList();
			BackgroundColor = Color.Black;
			if (description == null)
				return;
			BackgroundColor = description.BackgroundColor;
			foreach (GLAdvancedGradientPoint p in description.Points)
				Points.Add(new GLAdvancedGradientPoint(p.Color, p.Shape, p.Angle, p.X, p.Y, p.Intensity));
		}

		#endregion

		#region Methods

		public object Clone()
		{
			return new GLAdvancedGradientDescription(this);
		}

		/// <summary>
		/// Replaces the points and background with predefined gradient nIndex (0..14) of the scheme.
		/// </summary>
		public void SetPredefindedAdvancedGradient(AdvancedGradientScheme scheme, int nIndex)
		{
			int nScheme = Math.Max(0, Math.Min((int)scheme, s_SchemeColors.Length / 3 - 1)) * 3;
			BackgroundColor = Color.FromKnownColor(s_SchemeColors[nScheme]);
			Points.Clear();
			int i = 0;
			for (int nLayout = 0; nLayout < nIndex % 15; i++)
			{
				if (s_Layouts[i] == -1)
					nLayout++;
			}
			for (; s_Layouts[i] != -1; i += 5)
			{
				Color color = Color.FromKnownColor(s_SchemeColors[nScheme + (Points.Count == 0 ? 1 : 2)]);
				Points.Add(new GLAdvancedGradientPoint(color, (PointShape)s_Layouts[i], s_Layouts[i + 1], s_Layouts[i + 2], s_Layouts[i + 3], s_Layouts[i + 4]));
			}
		}

		/// <summary>
		/// Paints the gradient over the whole bitmap.
		/// </summary>
		public void Render(Bitmap bitmap)
		{
			int w = Math.Min(bitmap.Width, 64), h = Math.Min(bitmap.Height, 64);
			using (Bitmap small = new Bitmap(Math.Max(w, 1), Math.Max(h, 1)))
			{
				for (int py = 0; py < small.Height; py++)
				{
					for (int px = 0; px < small.Width; px++)
					{
						float fX = (px + 0.5f) * 100f / small.Width, fY = (py + 0.5f) * 100f / small.Height;
						float r = BackgroundColor.R, g = BackgroundColor.G, b = BackgroundColor.B;
						foreach (GLAdvancedGradientPoint p in Points)
						{
							float fW = p.GetWeight(fX, fY);
							r += (p.Color.R - r) * fW;
							g += (p.Color.G - g) * fW;
							b += (p.Color.B - b) * fW;
						}
						small.SetPixel(px, py, Color.FromArgb(BackgroundColor.A, (int)r, (int)g, (int)b));
					}
				}
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.InterpolationMode = InterpolationMode.Bilinear;
					graphics.PixelOffsetMode = PixelOffsetMode.Half;
					graphics.DrawImage(small, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				}
			}
		}

		#endregion
	}
}
