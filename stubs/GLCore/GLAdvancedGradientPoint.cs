// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A light point of an advanced gradient: its colour spreads from (X, Y), in percent of the
	/// filled area, over Intensity percent of the area, in the given shape and angle (degrees).
	/// </summary>
	[Serializable]
	public class GLAdvancedGradientPoint
	{
		#region Fields

		public Color Color;
		public PointShape Shape;
		public float Angle;
		public int X;
		public int Y;
		public float Intensity;

		#endregion

		#region Constructors

		public GLAdvancedGradientPoint()
		{
			Color = Color.White;
			Shape = PointShape.Circle;
			X = 50;
			Y = 50;
			Intensity = 50;
		}

		public GLAdvancedGradientPoint(Color color, PointShape shape, float fAngle, int nX, int nY, float fIntensity)
		{
			Color = color;
			Shape = shape;
			Angle = fAngle;
			X = nX;
			Y = nY;
			Intensity = fIntensity;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Weight (0..1) of this point at (fX, fY), given in percent of the area.
		/// </summary>
		internal float GetWeight(float fX, float fY)
		{
			float dx = fX - X, dy = fY - Y, d;
			double a = GLUtils.Degree2Rad(Angle);
			float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
			float u = dx * c + dy * s, v = -dx * s + dy * c;
			switch (Shape)
			{
				case PointShape.Rectangle: d = Math.Max(Math.Abs(u), Math.Abs(v)); break;
				case PointShape.Line: d = Math.Abs(v); break;
				default: d = (float)Math.Sqrt(dx * dx + dy * dy); break;
			}
			float fReach = Math.Max(Intensity, 1f);
			return Math.Max(0f, 1f - d / fReach);
		}

		#endregion
	}
}
