using System;
using System.ComponentModel;

using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The per-point interactivity of a series: tooltip texts, cursors, URLs and whether a URL
	/// opens in a new window. The scene hands it, with the data point index as id, to the objects
	/// it draws, and the image map and interactivity operations ask it about them.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public class SeriesInteractivity : IObjectEventSink
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public SeriesInteractivity()
		{
			m_Tooltips = new DataSeries( DataSeriesType.String, "Tooltips", DataSeriesMask.Tooltips );
			m_Cursors = new DataSeries( DataSeriesType.Double, "Cursors", DataSeriesMask.Cursors );
			m_OpenInNewWindow = new DataSeries( DataSeriesType.Double, "Open In New Window", DataSeriesMask.OpenInNewWindow );
			m_URLs = new DataSeries( DataSeriesType.String, "URLs", DataSeriesMask.URLs );
		}

		#endregion

		#region Properties

		[Category( "Interactivity" )]
		[Description( "The tooltip texts of the data points." )]
		public DataSeries Tooltips
		{
			get { return m_Tooltips; }
			set { m_Tooltips = value; }
		}

		[Category( "Interactivity" )]
		[Description( "The cursors (CursorType values) shown over the data points." )]
		public DataSeries Cursors
		{
			get { return m_Cursors; }
			set { m_Cursors = value; }
		}

		[Category( "Interactivity" )]
		[Description( "Whether the URL of a data point opens in a new window (non-zero) or not." )]
		public DataSeries OpenInNewWindow
		{
			get { return m_OpenInNewWindow; }
			set { m_OpenInNewWindow = value; }
		}

		[Category( "Interactivity" )]
		[Description( "The URLs of the data points." )]
		public DataSeries URLs
		{
			get { return m_URLs; }
			set { m_URLs = value; }
		}

		#endregion

		#region Back pointers

		/// <summary>
		/// Binds the data series the interactivity owns to the series.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_Series = ( parent != null ) ? parent.ConvertTo( typeof( SeriesBase ) ) as SeriesBase : null;
			ReflectorReplicator replicator = new ReflectorReplicator();
			replicator.UpdateBackpointers( this, parent );
		}

		#endregion

		#region IObjectEventSink

		[EditorBrowsable( EditorBrowsableState.Never )]
		public string GetURL( int nID )
		{
			return GetText( m_URLs, nID );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public string GetTooltipText( int nID )
		{
			return GetText( m_Tooltips, nID );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public int GetCursorType( int nID )
		{
			object oValue = m_Cursors.GetValueForIndex( nID );
			return ( oValue == DBNull.Value ) ? 0 : (int)Xceed.Chart.Utilities.CommonFunctions.ToDouble( oValue );
		}

		/// <summary>
		/// Only the points that have a cursor change it.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool GetChangeCursor( int nID )
		{
			return m_Cursors.GetValueForIndex( nID ) != DBNull.Value;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool GetOpenInNewWindow( int nID )
		{
			object oValue = m_OpenInNewWindow.GetValueForIndex( nID );
			return ( oValue != DBNull.Value ) && ( Xceed.Chart.Utilities.CommonFunctions.ToDouble( oValue ) != 0 );
		}

		/// <summary>
		/// The server control's DataItem event with the indexes of the chart, the series and the data point.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public string GetServerEventDescription( int nID )
		{
			Chart chart = ( m_Series != null ) ? m_Series.m_Chart : null;
			int nChart = ( chart != null && chart.m_ChartControl != null ) ? chart.m_ChartControl.Charts.IndexOf( chart ) : -1;
			int nSeries = ( chart != null ) ? chart.Series.IndexOf( m_Series ) : -1;
			return string.Format( "<DataItem><chartIndex value=\"{0}\"/><serieIndex value=\"{1}\"/><dataItemIndex value=\"{2}\"/></DataItem>", nChart, nSeries, nID );
		}

		/// <summary>
		/// A series adds no attributes of its own to its image map areas.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public string GetCustomMapAreaAttributes( int nID )
		{
			return string.Empty;
		}

		static string GetText( DataSeries dataSeries, int nID )
		{
			object oValue = dataSeries.GetValueForIndex( nID );
			return ( oValue == DBNull.Value || oValue == null ) ? string.Empty : oValue.ToString();
		}

		#endregion

		#region Fields

		internal DataSeries m_Tooltips;
		internal DataSeries m_Cursors;
		internal DataSeries m_OpenInNewWindow;
		internal DataSeries m_URLs;
		[NonSerialized]
		SeriesBase m_Series;

		#endregion
	}
}
