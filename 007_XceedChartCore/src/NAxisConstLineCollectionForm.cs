/*
 * Sets up the shared CollectionForm for axis const lines. It gives the title and button tooltips,
 * and supplies the hooks that create a new AxisConstLine, a new AxisConstLineCollection, each list
 * caption and the image index.
 */
using System.ComponentModel;
using Xceed.Chart.Standard;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Core
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NAxisConstLineCollectionForm : CollectionForm
	{
		public NAxisConstLineCollectionForm( bool bTopLevel ) : base( "Axis Const Line Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Const Line";
			m_sDeleteButtonTooltip	= "Delete Const Line";
		}

		protected override object OnAddButtonClicked( )
		{
			AxisConstLine axisConstLine = new AxisConstLine( );
			return axisConstLine;
		}

		protected override object CreateCollection( ) 
		{
			return new AxisConstLineCollection( );
		}

		protected override string GetObjectName( object obj, int index ) 
		{
			// For example, index 2 gives "Const Line - 2".
			return "Const Line - "+index.ToString( );
		}

		/// <summary>
		/// Every item gets the same image index, whatever its object or position.
		/// </summary>
		protected override int GetImageIndex( object obj, int index )
		{
			return 12;
		}
	}
}
