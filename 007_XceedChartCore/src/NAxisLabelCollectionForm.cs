using System;
using System.ComponentModel;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the custom labels of an axis.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAxisLabelCollectionForm : CollectionForm
	{
		public NAxisLabelCollectionForm( bool bTopLevel ) : base( "Axis Label Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Custom Label";
			m_sDeleteButtonTooltip	= "Delete Custom Label";
		}

		protected override object OnAddButtonClicked()
		{
			// Each Add makes a label with default settings.
			return new AxisLabel();
		}

		protected override object CreateCollection()
		{
			return new AxisLabelCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			// Names follow the position in the list, so they renumber after a delete.
			return "Custom Label - " + index.ToString();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 14;
		}
	}
}
