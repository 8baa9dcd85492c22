/*
 * Design-time property editor that opens a modal form over a toolbar button configuration. It
 * pushes the edited configuration back onto the toolbar and returns it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Xceed.Chart.Core;

namespace Xceed.Chart
{
	internal class NChartToolbarConfigEditor : UITypeEditor
	{
		public NChartToolbarConfigEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
		{
			NChartToolbarConfigForm frm = new NChartToolbarConfigForm();
			frm.m_ButtonConfig = ( ChartToolbarButtonsArray ) inObj;

			// When the dialog is cancelled, the original array is returned and the toolbar is left
			// as it was.
			if( frm.ShowDialog() == DialogResult.Cancel )
				return inObj;

			((ChartToolbarButtonsArray)inObj).m_Toolbar.ButtonsConfig = frm.m_ButtonConfig;
			return frm.m_ButtonConfig;
		}
	}
}
