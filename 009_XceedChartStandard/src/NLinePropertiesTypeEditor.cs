using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// This class provides a UITypeEditor to allow the user to visualy edit the LineProperties class
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
	internal class NLinePropertiesTypeEditor : UITypeEditor
	{
		public NLinePropertiesTypeEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// The dialog edits a copy, which is returned on OK; otherwise the incoming value is kept.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			NLinePropertiesDialog dlg = new NLinePropertiesDialog();
			dlg.LineProperties = (LineProperties) inObj;
			dlg.StartPosition = FormStartPosition.CenterParent;

			if (dlg.ShowDialog() != DialogResult.OK)
				return inObj;

			return dlg.LineProperties;
		}
	}
}
