// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Shows the cursor of the object under the mouse, when the object asks for one.
	/// </summary>
	[Serializable]
	public class GLCursorChangeInteractivityOperation : IGLInteractivityOperation, ICloneable
	{
		public GLCursorChangeInteractivityOperation()
		{
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		void IGLInteractivityOperation.OnMouseEvent(GLDevice device, int nEvent, MouseEventArgs e)
		{
			if (device.PictureBox == null || (nEvent != 1 && nEvent != 4))
				return;
			IObjectEventSink sink;
			int nId;
			Cursor cursor = Cursors.Default;
			if (nEvent == 1 && device.HitTest(e.Location, out sink, out nId) && sink.GetChangeCursor(nId))
			{
				Cursor[] arrCursors = { Cursors.Cross, Cursors.Hand, Cursors.Help, Cursors.IBeam, Cursors.SizeAll, Cursors.SizeNESW, Cursors.SizeNS, Cursors.SizeNWSE, Cursors.SizeWE, Cursors.UpArrow, Cursors.WaitCursor };
				int nCursor = sink.GetCursorType(nId);
				if (nCursor >= 0 && nCursor < arrCursors.Length)
					cursor = arrCursors[nCursor];
			}
			device.PictureBox.Cursor = cursor;
		}
	}
}
