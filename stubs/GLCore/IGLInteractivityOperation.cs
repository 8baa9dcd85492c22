// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// An interactivity operation: nEvent is 0 mouse down, 1 move, 2 up, 3 wheel, 4 leave (e null).
	/// </summary>
	internal interface IGLInteractivityOperation
	{
		void OnMouseEvent(GLDevice device, int nEvent, MouseEventArgs e);
	}
}
