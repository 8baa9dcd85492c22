/*
 * A collection editor dialog for interactivity operations. The Add button opens a picker dialog
 * and turns the chosen index into a new operation object. CreateCollection supplies the collection
 * being edited. GetObjectName and GetImageIndex label each listed item and choose its icon by
 * checking its runtime type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	#region InteractivityOperationsCollectionForm

	[EditorBrowsable( EditorBrowsableState.Never )]
	public sealed class InteractivityOperationsCollectionForm : CollectionForm
	{
		#region Constructors and Destructors

    public InteractivityOperationsCollectionForm( bool	bTopLevel )
			: base( "Interactivity Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip 	= "Add Interactivity Operation";
			m_sDeleteButtonTooltip	= "Delete Interactivity Operation";
		}

		#endregion

		protected override object OnAddButtonClicked()
		{
			NAddInteractivityOperationForm	newDagroForm = new NAddInteractivityOperationForm();
			// A cancelled picker returns null, so no operation is created.
			if( newDagroForm.ShowDialog() == DialogResult.Cancel )
				return null;

			// A confirmed dialog can still report -1 when nothing was picked, and that is treated
			// like a cancel.
			if( newDagroForm.m_nSelOp == -1 )
				return null;

			object obj = null;
			// Picker indices 0 to 5 map in order to trackball, zoom, offset, event, tooltip and
			// cursor change; any other value leaves obj null.
			switch( newDagroForm.m_nSelOp )
			{
				case 0:
					obj = new GLTrackballDragOperation();
					break;
				case 1:
					obj = new GLZoomDragOperation();
					break;
				case 2:
					obj = new GLOffsetDragOperation();
					break;
				case 3:
					obj = new GLEventInteractivityOperation();
					break;
				case 4:
					obj = new GLTooltipInteractivityOperation();
					break;
				case 5:
					obj = new GLCursorChangeInteractivityOperation();
					break;
			}

			return obj;		
		}
		#region Private methods
		protected override object CreateCollection()
		{
			return new InteractivityOperationsCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			// Any type not matched below gets an empty name.
			if( obj is GLEventInteractivityOperation )
			{
				return "Event";
			}
			else if( obj is GLCursorChangeInteractivityOperation )
			{
				return "Cursor Change";
			}
			else if( obj is GLOffsetDragOperation )
			{
				return "Offset (Panning)";
			}
			else if( obj is GLTooltipInteractivityOperation )
			{
				return "Tooltips";
			}
			else if( obj is GLTrackballDragOperation )
			{
				return "Trackball";
			}
			else if( obj is GLZoomDragOperation )
			{
				return "Zoom";
			}
			else
				return string.Empty;
		}

		protected override int GetImageIndex( object obj, int index )
		{
			// These are positions in the editor's image list; an unrecognised type gets -1.
			if( obj is GLEventInteractivityOperation )
			{
				return 0;
			}
			else if( obj is GLCursorChangeInteractivityOperation )
			{
				return 7;
			}
			else if( obj is GLOffsetDragOperation )
			{
				return 8;
			}
			else if( obj is GLTooltipInteractivityOperation )
			{
				return 9;
			}
			else if( obj is GLTrackballDragOperation )
			{
				return 10;
			}
			else if( obj is GLZoomDragOperation )
			{
				return 11;
			}
			else
				return -1;
		}

		#endregion
	}

	#endregion
}
