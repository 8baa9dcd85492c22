/*
 * Property-grid editor that edits a ChartCollection in a modal NChartCollectionForm. It hands the
 * form the incoming collection and returns the form's output collection.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal class NChartCollectionEditor : UITypeEditor
    {
        public NChartCollectionEditor()
           : base()
        {
        }
 
        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.Modal;
        }
 
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object inObj )
        {
            NChartCollectionForm collForm = new NChartCollectionForm(true);

            collForm.m_CollectionIn = ( ChartCollection )inObj;

            // On Cancel the original object is returned, so the property keeps its value; any
            // other result returns the form's m_CollectionOut.
            if ( collForm.ShowDialog() == DialogResult.Cancel )
                return inObj;

            return collForm.m_CollectionOut;
        }
    }
}
