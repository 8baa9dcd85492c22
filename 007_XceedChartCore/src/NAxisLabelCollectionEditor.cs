using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Modal editor that edits an AxisLabelCollection in NAxisLabelCollectionForm.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAxisLabelCollectionEditor : UITypeEditor
	{
		public NAxisLabelCollectionEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object inObj )
		{
			NAxisLabelCollectionForm form = new NAxisLabelCollectionForm( true );
			form.m_CollectionIn = ( AxisLabelCollection )inObj;
			// Cancel returns the original collection unchanged. Any other result returns the
			// form's output collection, which the property then takes.
			if( form.ShowDialog() == DialogResult.Cancel )
				return inObj;
			return form.m_CollectionOut;
		}
	}
}
