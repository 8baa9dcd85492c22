using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// This class provides a UITypeEditor to allow the user to visualy edit the BackgroundFillEffect class
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
	internal class NBackgroundFillEffectTypeEditor : UITypeEditor
	{
		public NBackgroundFillEffectTypeEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Edits a copy in the fill effect dialog; the copy is a BackgroundFillEffect too and is
		/// returned on OK, the incoming value otherwise.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			FillEffect fillEffect = (BackgroundFillEffect) inObj;

			NFillEffectDialog dlg = new NFillEffectDialog(ref fillEffect);
			dlg.StartPosition = FormStartPosition.CenterParent;

			if (dlg.ShowDialog() != DialogResult.OK)
				return inObj;

			return dlg.FillEffect;
		}
	}
}
