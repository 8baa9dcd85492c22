using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Modal editor that edits a LegendCollection in NLegendCollectionForm.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NLegendCollectionEditor : UITypeEditor
	{
		public NLegendCollectionEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object inObj )
		{
			NLegendCollectionForm form = new NLegendCollectionForm( true );
			// The value must be a LegendCollection or null, or the cast throws.
			form.m_CollectionIn = ( LegendCollection )inObj;
			// On Cancel the original collection is kept; only OK replaces it with the form's
			// output collection.
			if( form.ShowDialog() == DialogResult.Cancel )
				return inObj;
			return form.m_CollectionOut;
		}
	}
}
