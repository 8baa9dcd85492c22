// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Shape of an advanced gradient point; the order follows the editor's style list.
	/// </summary>
	public enum PointShape
	{
		Circle,
		Rectangle,
		Line
	}
}
