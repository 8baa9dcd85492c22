// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A background in a two colour gradient.
	/// </summary>
	public class GLBackgroundGradient : GLBackground
	{
		GLGradientDescription m_Gradient;

		public GLBackgroundGradient(GLDevice device, GLGradientDescription gradient) : base(device)
		{
			m_Gradient = gradient;
		}

		public override void Render()
		{
			m_Device.AddBackground(m_Gradient.BeginColor, m_Gradient);
		}
	}
}
