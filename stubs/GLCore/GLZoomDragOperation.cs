// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A left button drag zooms the view: up zooms in, down out (half a percent per pixel).
	/// </summary>
	[Serializable]
	public class GLZoomDragOperation : IGLInteractivityOperation, ICloneable
	{
		[NonSerialized]
		Point m_LastPoint;
		[NonSerialized]
		bool m_bDragging;

		public GLZoomDragOperation()
		{
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		void IGLInteractivityOperation.OnMouseEvent(GLDevice device, int nEvent, MouseEventArgs e)
		{
			if (nEvent == 0 && e.Button == MouseButtons.Left)
			{
				m_bDragging = true;
				m_LastPoint = new Point(e.X, e.Y);
				return;
			}
			if (nEvent != 1)
			{
				m_bDragging = false;
				return;
			}
			GLCamera camera = device.FormControlCallback == null ? null : device.FormControlCallback.GetCamera();
			if (!m_bDragging || camera == null)
				return;
			float dx = e.X - m_LastPoint.X, dy = e.Y - m_LastPoint.Y;
			m_LastPoint = new Point(e.X, e.Y);
			camera.Zoom = Math.Max(camera.Zoom - dy / 2, 1);
			device.OnViewChanged();
		}
	}
}
