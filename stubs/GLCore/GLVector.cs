// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A point or direction in model space. A mutable value type: copies are independent.
	/// </summary>
	[Serializable]
	public struct GLVector
	{
		#region Fields

		public float x;
		public float y;
		public float z;

		#endregion

		#region Constructors

		public GLVector(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		#endregion

		#region Methods

		public void SetXYZ(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Sets this vector to a - b.
		/// </summary>
		public void Subtract(ref GLVector a, ref GLVector b)
		{
			x = a.x - b.x;
			y = a.y - b.y;
			z = a.z - b.z;
		}

		public float GetLength()
		{
			return (float)Math.Sqrt(x * x + y * y + z * z);
		}

		/// <summary>
		/// Sets this vector to the unit normal of the triangle a, b, c ((b - a) x (c - a)).
		/// </summary>
		public void CalculateNormal(ref GLVector a, ref GLVector b, ref GLVector c)
		{
			float ux = b.x - a.x, uy = b.y - a.y, uz = b.z - a.z;
			float vx = c.x - a.x, vy = c.y - a.y, vz = c.z - a.z;
			x = uy * vz - uz * vy;
			y = uz * vx - ux * vz;
			z = ux * vy - uy * vx;
			float fLength = GetLength();
			if (fLength > 0)
			{
				x /= fLength;
				y /= fLength;
				z /= fLength;
			}
		}

		/// <summary>
		/// Emits this vector as a vertex of the primitive begun on the rendering device.
		/// </summary>
		public void RenderVertex()
		{
			GLDevice.AddImmediateVertex(this);
		}

		/// <summary>
		/// Normals only serve lighting, which the stand-in does not do.
		/// </summary>
		public void RenderNormal()
		{
		}

		#endregion
	}
}
