/*
 * Property-grid editor that edits an AxisCollection in a modal NAxisCollectionForm. The incoming
 * collection is handed to the form. Cancel returns the original object, and any other result
 * returns the form's output collection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;


namespace Xceed.Chart.Core
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NAxisCollectionEditor : UITypeEditor 
	{

		public NAxisCollectionEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object inObj )
		{
			NAxisCollectionForm form;
			
			form = new NAxisCollectionForm(true);
			form.m_CollectionIn = (AxisCollection)inObj;
			if ( form.ShowDialog() == DialogResult.Cancel )
				return inObj;
			return form.m_CollectionOut;
		}

	}
}
