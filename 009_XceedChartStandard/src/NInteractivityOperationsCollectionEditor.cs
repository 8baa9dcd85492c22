using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
	//=================================================================== NInteractivityOperationsCollectionEditor
  [EditorBrowsable( EditorBrowsableState.Never ) ]
	internal class NInteractivityOperationsCollectionEditor : UITypeEditor
	{
    //-------------------------------------------- constructor NInteractivityOperationsCollectionEditor()
		public NInteractivityOperationsCollectionEditor(): base()
		{
		}
    //---------------------------------------- GetEditStyle(context)
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{   
      // In the property grid, a modal editor shows a "..." button that opens the dialog.
      return UITypeEditorEditStyle.Modal;
		}
    //------------------------------ EditValue(context,provider,inObj)
		public override Object EditValue( ITypeDescriptorContext context , IServiceProvider provider , Object inObj )
		{
			InteractivityOperationsCollectionForm frmEditor = new InteractivityOperationsCollectionForm( true );
			// This is a direct cast, so a value of another type throws InvalidCastException.
			frmEditor.m_CollectionIn = (InteractivityOperationsCollection)inObj;
			// The form edits copies of the operations; Cancel returns the original collection.
			if ( frmEditor.ShowDialog() == DialogResult.Cancel ) return inObj;
			// Every result other than Cancel, OK included, returns the form's output collection.
			return frmEditor.m_CollectionOut;
		}
	}
}
