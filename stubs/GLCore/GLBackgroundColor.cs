// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Drawing;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A background in one colour.
	/// </summary>
	public class GLBackgroundColor : GLBackground
	{
		Color m_Color;

		public GLBackgroundColor(GLDevice device, Color color) : base(device)
		{
			m_Color = color;
		}

		public override void Render()
		{
			m_Device.AddBackground(m_Color, null);
		}
	}
}
