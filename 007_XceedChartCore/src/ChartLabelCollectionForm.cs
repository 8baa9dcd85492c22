using System;
using System.ComponentModel;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the labels of a control.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class ChartLabelCollectionForm : CollectionForm
	{
		public ChartLabelCollectionForm( bool bTopLevel ) : base( "Chart Label Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Label";
			m_sDeleteButtonTooltip	= "Delete Label";
		}

		protected override object OnAddButtonClicked()
		{
			// The new label has empty text, so it draws nothing until text is set.
			return new ChartLabel();
		}

		protected override object CreateCollection()
		{
			return new ChartLabelCollection();
		}

		protected override string GetObjectName( object obj, int index )
		{
			// The name follows the label's position in the list, not its text.
			return "Label - " + index.ToString();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 13;
		}
	}
}
