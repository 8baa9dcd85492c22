using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the axes of a chart. The standard axes can be edited but not deleted;
	/// custom axes are added through NAddAxisForm.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAxisCollectionForm : CollectionForm
	{
		public NAxisCollectionForm( bool bTopLevel ) : base( "Axis Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Custom Axis";
			m_sDeleteButtonTooltip	= "Delete Custom Axis";
		}

		/// <summary>
		/// The working collection makes the axis, so that it gets an id and the texts of the
		/// chart's style; the base form then adds it back. Its id follows the highest id in the
		/// list.
		/// </summary>
		protected override object OnAddButtonClicked()
		{
			NAddAxisForm form = new NAddAxisForm();
			if( form.ShowDialog() != DialogResult.OK )
				return null;

			AxisOrientation orientation = ( form.OrientationComboBox.SelectedIndex == 0 ) ? AxisOrientation.Vertical : AxisOrientation.Horizontal;
			AxisPredefinedPosition pos = ( AxisPredefinedPosition )Enum.Parse( typeof( AxisPredefinedPosition ), ( string )form.PositionComboBox.SelectedItem );

			AxisCollection axes = ( AxisCollection )m_Collection;
			Axis axis = axes.AddCustomAxis( orientation, pos );
			axes.Remove( axis );

			foreach( Axis other in axes )
				axis.m_nAxisId = Math.Max( axis.m_nAxisId, other.m_nAxisId + 1 );
			return axis;
		}

		protected override bool CanDeleteAtIndex( int nIndex )
		{
			return nIndex >= ( ( AxisCollection )m_Collection ).GetFirstCustomAxisIndex();
		}

		protected override object CreateCollection()
		{
			return new AxisCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			return ( ( Axis )obj ).GetName();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 5;
		}
	}
}
