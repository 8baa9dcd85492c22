// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The view of a chart: how its model box is turned (degrees), projected and fitted into its
	/// margins (percent of the surface). The interactivity operations change it.
	/// </summary>
	[Serializable]
	public class GLCamera
	{
		#region Fields

		public float Rotation;
		public float Elevation;
		public float ViewerRotation;
		/// <summary>Percent; 100 fits the model box into the margins.</summary>
		public float Zoom = 100;
		/// <summary>Perspective projection; otherwise orthographic, sheared by XDepth and YDepth.</summary>
		public bool Perspective;
		/// <summary>Horizontal and vertical shift of the orthographic image per unit of depth.</summary>
		public float XDepth;
		public float YDepth;
		/// <summary>The area of the surface the chart is fitted into, in percent.</summary>
		public RectangleF Margins = new RectangleF(10, 10, 80, 80);
		/// <summary>The model box (the chart's outer corners).</summary>
		public GLVector ModelBegin = new GLVector(-50, -50, -50);
		public GLVector ModelEnd = new GLVector(50, 50, 50);

		// prepared view
		[NonSerialized] float[] m_R;
		[NonSerialized] float m_fCX, m_fCY, m_fCZ, m_fDistance, m_fScale, m_fOffsetX, m_fOffsetY;

		#endregion

		#region Methods

		/// <summary>
		/// Prepares the mapping for a surface of the given size.
		/// </summary>
		internal void Prepare(Size surface)
		{
			m_fCX = (ModelBegin.x + ModelEnd.x) / 2;
			m_fCY = (ModelBegin.y + ModelEnd.y) / 2;
			m_fCZ = (ModelBegin.z + ModelEnd.z) / 2;
			float dx = Math.Abs(ModelEnd.x - ModelBegin.x), dy = Math.Abs(ModelEnd.y - ModelBegin.y), dz = Math.Abs(ModelEnd.z - ModelBegin.z);
			float fDiagonal = Math.Max((float)Math.Sqrt(dx * dx + dy * dy + dz * dz), 1e-3f);
			m_fDistance = fDiagonal * 2.5f;
			m_R = Multiply(Multiply(RotZ(ViewerRotation), RotX(Elevation)), RotY(-Rotation));
			m_fScale = 1;
			m_fOffsetX = m_fOffsetY = 0;
			// fit the projected corners of the box into the margins
			float fMinX = float.MaxValue, fMinY = float.MaxValue, fMaxX = float.MinValue, fMaxY = float.MinValue, fDepth;
			for (int i = 0; i < 8; i++)
			{
				PointF pt = Project((i & 1) == 0 ? ModelBegin.x : ModelEnd.x, (i & 2) == 0 ? ModelBegin.y : ModelEnd.y, (i & 4) == 0 ? ModelBegin.z : ModelEnd.z, out fDepth);
				fMinX = Math.Min(fMinX, pt.X); fMaxX = Math.Max(fMaxX, pt.X);
				fMinY = Math.Min(fMinY, pt.Y); fMaxY = Math.Max(fMaxY, pt.Y);
			}
			RectangleF rc = new RectangleF(surface.Width * Margins.X / 100, surface.Height * Margins.Y / 100, surface.Width * Margins.Width / 100, surface.Height * Margins.Height / 100);
			m_fScale = Math.Min(rc.Width / Math.Max(fMaxX - fMinX, 1e-3f), rc.Height / Math.Max(fMaxY - fMinY, 1e-3f)) * Zoom / 100;
			m_fOffsetX = rc.X + rc.Width / 2 - (fMinX + fMaxX) / 2 * m_fScale;
			m_fOffsetY = rc.Y + rc.Height / 2 - (fMinY + fMaxY) / 2 * m_fScale;
		}

		/// <summary>
		/// Maps a model point to surface pixels; fDepth grows away from the viewer (in box diagonals).
		/// </summary>
		internal PointF Project(float x, float y, float z, out float fDepth)
		{
			if (m_R == null)
				Prepare(new Size(100, 100));
			x -= m_fCX; y -= m_fCY; z -= m_fCZ;
			float[] r = m_R;
			float vx = r[0] * x + r[1] * y + r[2] * z;
			float vy = r[3] * x + r[4] * y + r[5] * z;
			float vz = r[6] * x + r[7] * y + r[8] * z;
			fDepth = -vz / m_fDistance * 2.5f;
			if (Perspective)
			{
				float f = m_fDistance / Math.Max(m_fDistance - vz, 1e-3f);
				vx *= f;
				vy *= f;
			}
			else
			{
				vx -= vz * XDepth;
				vy -= vz * YDepth;
			}
			// model y points up, surface y down
			return new PointF(m_fOffsetX + vx * m_fScale, m_fOffsetY - vy * m_fScale);
		}

		static float[] RotX(float fDegree)
		{
			float c = (float)Math.Cos(GLUtils.Degree2Rad(fDegree)), s = (float)Math.Sin(GLUtils.Degree2Rad(fDegree));
			return new float[] { 1, 0, 0, 0, c, -s, 0, s, c };
		}

		static float[] RotY(float fDegree)
		{
			float c = (float)Math.Cos(GLUtils.Degree2Rad(fDegree)), s = (float)Math.Sin(GLUtils.Degree2Rad(fDegree));
			return new float[] { c, 0, s, 0, 1, 0, -s, 0, c };
		}

		static float[] RotZ(float fDegree)
		{
			float c = (float)Math.Cos(GLUtils.Degree2Rad(fDegree)), s = (float)Math.Sin(GLUtils.Degree2Rad(fDegree));
			return new float[] { c, -s, 0, s, c, 0, 0, 0, 1 };
		}

		static float[] Multiply(float[] a, float[] b)
		{
			float[] r = new float[9];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					r[i * 3 + j] = a[i * 3] * b[j] + a[i * 3 + 1] * b[3 + j] + a[i * 3 + 2] * b[6 + j];
			return r;
		}

		#endregion
	}
}
