/*
 * Provides a modal property-grid editor for a constant-line collection: EditValue hands the
 * incoming collection to a dialog form and returns the untouched input if the dialog is cancelled,
 * otherwise the form's output collection.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAxisConstLineCollectionEditor : UITypeEditor
	{
		public NAxisConstLineCollectionEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context,
			IServiceProvider provider, object inObj )
		{
			NAxisConstLineCollectionForm form = new NAxisConstLineCollectionForm( true );
			form.m_CollectionIn = ( AxisConstLineCollection )inObj;

			if( form.ShowDialog() == DialogResult.Cancel )
				return inObj;
			else
				return form.m_CollectionOut;
		}
	}
}
