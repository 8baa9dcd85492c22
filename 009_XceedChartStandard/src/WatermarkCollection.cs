using System;
using System.Collections;
using System.ComponentModel;

namespace Xceed.Chart.Standard
{
/// <summary>
/// The watermarks shown on the control's canvas; the property grid edits it with
/// NWatermarkCollectionEditor.
/// </summary>
[Serializable]
[Editor( typeof(NWatermarkCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
public class WatermarkCollection : ArrayList
{
	#region Constructors

	public WatermarkCollection()
	{
	}

	#endregion // Constructors
}
} // Xceed.Chart.Standard
