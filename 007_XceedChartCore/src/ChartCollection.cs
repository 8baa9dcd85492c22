using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The charts shown on the canvas of a chart control.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[Editor( typeof( NChartCollectionEditor ), typeof( UITypeEditor ) )]
	public class ChartCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public ChartCollection() : base( typeof( Chart ) )
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Index of the chart that the toolbar and the interactivity operations act on.
		/// </summary>
		public int ActiveChart
		{
			get { return m_nActiveChart; }
			set { m_nActiveChart = value; }
		}

		public new Chart this[ int index ]
		{
			get { return (Chart)base[ index ]; }
			set { base[ index ] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a new chart to the control and returns it.
		/// </summary>
		public Chart Add()
		{
			Chart chart = new Chart();
			base.Add( chart );
			return chart;
		}

		public Chart GetAt( int index )
		{
			return (Chart)base[ index ];
		}

		#endregion

		#region Fields

		int m_nActiveChart;

		#endregion
	}
}
