using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// This class provides a UITypeEditor to allow the user to visualy edit the FillEffect class
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
	internal class NFillEffectTypeEditor : UITypeEditor
	{
		public NFillEffectTypeEditor()
		{
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Modal property-grid editor; the incoming value must be a FillEffect or the cast throws.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			// fill effect is always defined
			FillEffect fc = (FillEffect) inObj;

			// The dialog receives the value by reference and its FillEffect property supplies the
			// edited result.
			NFillEffectDialog fceditor = new NFillEffectDialog(ref fc);
			fceditor.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// Respond to the return value. If user cancelled, return inObj.
			System.Windows.Forms.DialogResult rc = fceditor.ShowDialog();
			// Only Cancel keeps the original value; any other dialog result returns the dialog's
			// value.
			if (rc == System.Windows.Forms.DialogResult.Cancel)
			{
				return inObj;
			} 	
			else
			{
				return fceditor.FillEffect ;
			}
		}
	}
}
