// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A fill of the whole surface, drawn behind the charts.
	/// </summary>
	public abstract class GLBackground : IDisposable
	{
		#region Fields

		protected GLDevice m_Device;

		#endregion

		#region Constructors

		protected GLBackground(GLDevice device)
		{
			m_Device = device;
		}

		#endregion

		#region Methods

		public virtual void Render()
		{
		}

		public virtual void Dispose()
		{
		}

		#endregion
	}
}
