// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// A click on an object opens its URL, when it has one.
	/// </summary>
	[Serializable]
	public class GLEventInteractivityOperation : IGLInteractivityOperation, ICloneable
	{
		public GLEventInteractivityOperation()
		{
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		void IGLInteractivityOperation.OnMouseEvent(GLDevice device, int nEvent, MouseEventArgs e)
		{
			IObjectEventSink sink;
			int nId;
			if (nEvent != 2 || e.Button != MouseButtons.Left || !device.HitTest(e.Location, out sink, out nId))
				return;
			string sURL = sink.GetURL(nId);
			if (sURL != null && sURL.Length > 0)
				Process.Start(sURL);
		}
	}
}
