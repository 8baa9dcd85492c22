using System;
using System.Collections;
using System.ComponentModel;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Collection form of the charts of a control.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NChartCollectionForm : CollectionForm
	{
		public NChartCollectionForm( bool bTopLevel ) : base( "Chart Collection Editor", bTopLevel )
		{
			m_sAddButtonTooltip		= "Add Chart";
			m_sDeleteButtonTooltip	= "Delete Chart";
		}

		protected override object OnAddButtonClicked()
		{
			return new Chart();
		}

		protected override object CreateCollection()
		{
			return new ChartCollection();
		}

		/// <summary>
		/// The working and output lists keep the active chart of the list they are copied from.
		/// </summary>
		protected override void OnCollectionCopy( ArrayList colTarget, ArrayList colSource )
		{
			( ( ChartCollection )colTarget ).ActiveChart = ( ( ChartCollection )colSource ).ActiveChart;
		}

		protected override string GetObjectName( object obj, int index )
		{
			return "Chart - " + index.ToString();
		}

		protected override int GetImageIndex( object obj, int index )
		{
			return 3;
		}
	}
}
