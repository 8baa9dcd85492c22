/*
 * Property-grid editor that opens a ChartWizard as a modal dialog. The edited value must be a
 * ChartWizard, or the cast fails, and the same object is returned after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace Xceed.Chart
{
	internal class NWizardEditor : UITypeEditor
	{
		public NWizardEditor(){ }

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			ChartWizard w = (ChartWizard)inObj;

			w.ShowDialog();
			return inObj;
		}
	}
}
