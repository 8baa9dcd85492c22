// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Windows.Forms;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// Shows the tooltip text of the object under the mouse.
	/// </summary>
	[Serializable]
	public class GLTooltipInteractivityOperation : IGLInteractivityOperation, ICloneable
	{
		public GLTooltipInteractivityOperation()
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
			if (nEvent == 1 && device.HitTest(e.Location, out sink, out nId))
				device.ShowToolTip(sink.GetTooltipText(nId));
			else if (nEvent == 1 || nEvent == 4)
				device.ShowToolTip(null);
		}
	}
}
