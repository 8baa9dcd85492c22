// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
using System;
using System.Collections;

namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The interactivity operations attached to a device; each acts on the mouse events of the
	/// surface.
	/// </summary>
	[Serializable]
	public class GLInteractivityOperationsCollection : ArrayList
	{
		public GLInteractivityOperationsCollection()
		{
		}
	}
}
