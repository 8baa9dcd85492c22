// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Answers for the drawn objects of an owner (each known by an id) what the image map and the
	/// interactivity operations need.
	/// </summary>
	public interface IObjectEventSink
	{
		string GetURL(int nID);
		string GetTooltipText(int nID);
		int GetCursorType(int nID);
		bool GetChangeCursor(int nID);
		bool GetOpenInNewWindow(int nID);
		string GetServerEventDescription(int nID);
		string GetCustomMapAreaAttributes(int nID);
	}
}
