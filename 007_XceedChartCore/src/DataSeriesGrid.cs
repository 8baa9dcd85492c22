using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data grid that shows the data series of a series as columns, one data point per row.
	/// UpdateFromSeries loads a series and UpdateSeries writes the edited rows back. For a
	/// surface series, a panel that sets the number of columns is shown above the grid.
	/// </summary>
	public class DataSeriesGrid : DataGrid
	{
		#region Constructors

		public DataSeriesGrid()
		{
			m_IncludedSeries = DataSeriesMask.ChartSeries;
			m_ExcludedSeries = 0;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The data series shown in the grid.
		/// </summary>
		[Category( "Xceed Chart Grid" ), Description( "The data series shown in the grid." )]
		public DataSeriesMask IncludedSeries
		{
			get { return m_IncludedSeries; }
			set { m_IncludedSeries = value; }
		}

		/// <summary>
		/// The data series left out of the grid, even when included.
		/// </summary>
		[Category( "Xceed Chart Grid" ), Description( "The data series left out of the grid." )]
		public DataSeriesMask ExcludedSeries
		{
			get { return m_ExcludedSeries; }
			set { m_ExcludedSeries = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads the included data series of the series, aligned to the first one; null empties
		/// the grid.
		/// </summary>
		public void UpdateFromSeries( SeriesBase series )
		{
			UpdateSurfacePanel( series );

			m_Series = series;
			m_DataSeries = null;
			if( series == null )
			{
				DataSource = null;
				return;
			}

			m_DataSeries = series.GetDataSeries( m_IncludedSeries, m_ExcludedSeries, true );

			DataTable table = new DataTable( "DataSeries" );
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = table.TableName;

			for( int i = 0; i < m_DataSeries.Count; i++ )
			{
				DataSeries ds = ( DataSeries )m_DataSeries[ i ];
				DataColumn column = table.Columns.Add( "C" + i.ToString(), GetColumnType( ds ) );
				column.DefaultValue = GetDefaultValue( ds );

				DataGridColumnStyle cs;
				if( ds.DataSeriesType == DataSeriesType.FillEffect )
					cs = new DataGridFillEffectColumnStyle();
				else
					cs = new DataGridTextBoxColumn();
				cs.MappingName = column.ColumnName;
				cs.HeaderText = ds.Name;
				cs.ReadOnly = ( ds.DataSeriesType == DataSeriesType.LineProperties );
				cs.Width = 100;
				ts.GridColumnStyles.Add( cs );
			}

			int nRows = ( m_DataSeries.Count == 0 ) ? 0 : ( ( DataSeries )m_DataSeries[ 0 ] ).Count;
			for( int nRow = 0; nRow < nRows; nRow++ )
			{
				object[] arrValues = new object[ m_DataSeries.Count ];
				for( int i = 0; i < m_DataSeries.Count; i++ )
				{
					DataSeries ds = ( DataSeries )m_DataSeries[ i ];
					arrValues[ i ] = ds.GetValueForIndex( nRow );
					if( arrValues[ i ] is DBNull )
						arrValues[ i ] = GetDefaultValue( ds );
				}
				table.Rows.Add( arrValues );
			}

			TableStyles.Clear();
			TableStyles.Add( ts );
			DataSource = table.DefaultView;
		}

		/// <summary>
		/// Writes the rows of the grid into the data series loaded from the series, and hands
		/// them back to it. Nothing is written for another series than the loaded one.
		/// </summary>
		public void UpdateSeries( SeriesBase series )
		{
			DataView view = DataSource as DataView;
			if( series == null || series != m_Series || m_DataSeries == null || view == null )
				return;

			for( int i = 0; i < m_DataSeries.Count && i < view.Table.Columns.Count; i++ )
			{
				DataSeries ds = ( DataSeries )m_DataSeries[ i ];
				ds.Clear();
				foreach( DataRowView row in view )
					ds.Add( row[ i ] );
			}

			series.SetDataSeries( m_DataSeries );
		}

		static Type GetColumnType( DataSeries ds )
		{
			switch( ds.DataSeriesType )
			{
				case DataSeriesType.Double:
					return typeof( double );
				case DataSeriesType.FillEffect:
					return typeof( FillEffect );
				case DataSeriesType.LineProperties:
					return typeof( LineProperties );
				default:
					return typeof( string );
			}
		}

		/// <summary>
		/// Cells of fill effects and line properties always hold an object, as their column
		/// styles draw it; the other cells may be empty (DBNull).
		/// </summary>
		static object GetDefaultValue( DataSeries ds )
		{
			switch( ds.DataSeriesType )
			{
				case DataSeriesType.FillEffect:
					return new FillEffect();
				case DataSeriesType.LineProperties:
					return new LineProperties();
				default:
					return DBNull.Value;
			}
		}

		/// <summary>
		/// Shows the column count panel of a surface series above the grid, in the grid's parent,
		/// and removes it for other series.
		/// </summary>
		void UpdateSurfacePanel( SeriesBase series )
		{
			if( m_SurfacePanel != null && series == m_Series && series is SurfaceSeriesBase )
				return;

			if( m_SurfacePanel != null )
			{
				if( m_SurfacePanel.Parent != null )
					m_SurfacePanel.Parent.Controls.Remove( m_SurfacePanel );
				m_SurfacePanel.Dispose();
				m_SurfacePanel = null;
			}

			if( series is SurfaceSeriesBase && Parent != null )
			{
				m_SurfacePanel = new NSurfaceDataUserControl( this, ( SurfaceSeriesBase )series );
				m_SurfacePanel.Dock = DockStyle.Top;
				Parent.Controls.Add( m_SurfacePanel );
			}
		}

		#endregion

		#region Fields

		DataSeriesMask m_IncludedSeries;
		DataSeriesMask m_ExcludedSeries;
		SeriesBase m_Series;
		DataSeriesCollection m_DataSeries;
		NSurfaceDataUserControl m_SurfacePanel;

		#endregion
	}
}
