// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The control that shows a device: it receives the mouse events of the surface, gives the
	/// camera the interactivity operations act on, and hears of view changes.
	/// </summary>
	public interface IFormControlCallback
	{
		bool RequiresMouseDown();
		bool RequiresMouseMove();
		bool RequiresMouseUp();
		bool RequiresMouseWheel();
		bool RequiresMouseHover();
		bool RequiresMouseEnter();
		bool RequiresMouseLeave();
		void OnMouseDownFCC(MouseEventArgs mouseEventArgs);
		void OnMouseMoveFCC(MouseEventArgs mouseEventArgs);
		void OnMouseUpFCC(MouseEventArgs mouseEventArgs);
		void OnMouseWheelFCC(MouseEventArgs mouseEventArgs);
		void OnMouseEnterFCC(EventArgs eventArgs);
		void OnMouseHoverFCC(EventArgs eventArgs);
		void OnMouseLeaveFCC(EventArgs eventArgs);
		void OnRenderToBitmapChanged();
		GLCamera GetCamera();
		void OnViewChange();
	}
}
