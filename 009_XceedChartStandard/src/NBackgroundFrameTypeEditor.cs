using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;


namespace Xceed.Chart.Standard
{
	/// <summary>
	/// This class provides a UITypeEditor to allow the user to visualy edit the BackgroundFrame class
	/// </summary>

	internal class NBackgroundFrameTypeEditor : System.Drawing.Design.UITypeEditor
	{
		public NBackgroundFrameTypeEditor()
		{
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Modal property-grid editor for BackgroundFrame; the incoming value must be that type or
		/// the cast throws.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			BackgroundFrame af = (BackgroundFrame) inObj;

			NBackgroundFrameForm f = new NBackgroundFrameForm();
			f.BackgroundFrame = (BackgroundFrame)inObj;
			f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// Respond to the return value. If user cancelled, return inObj.
			System.Windows.Forms.DialogResult rc;
			rc = f.ShowDialog();

			// Only Cancel keeps the original value; any other result, including OK, returns the
			// form's frame.
			if ( rc == System.Windows.Forms.DialogResult.Cancel )
				return inObj;
			else
				return f.BackgroundFrame;
		}
	}
}
