/*
 * Four render modes with implicit values 0 to 3, so rmPolygons is the default.
 */
namespace Xceed.Chart.Standard
{
	//
	// RenderMode
	//
	public enum RenderMode
	{
		rmPolygons,
		rmLines,
		rmAlpha,
		rmText
	}
}
