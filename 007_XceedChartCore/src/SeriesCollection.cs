using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The series of a chart, in drawing order.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class SeriesCollection : RebindableArrayList
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public SeriesCollection() : base( typeof( SeriesBase ) )
		{
		}

		#endregion

		#region Properties

		public new SeriesBase this[ int index ]
		{
			get { return (SeriesBase)base[ index ]; }
			set { base[ index ] = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates a series of the given type, adds it to the chart and returns it.
		/// </summary>
		public SeriesBase Add( SeriesType type )
		{
			SeriesBase series;

			switch( type )
			{
				case SeriesType.Bar:			series = new BarSeries(); break;
				case SeriesType.Line:			series = new LineSeries(); break;
				case SeriesType.Area:			series = new AreaSeries(); break;
				case SeriesType.Pie:			series = new PieSeries(); break;
				case SeriesType.Point:			series = new PointSeries(); break;
				case SeriesType.Bubble:			series = new BubbleSeries(); break;
				case SeriesType.Stock:			series = new StockSeries(); break;
				case SeriesType.Polar:			series = new PolarSeries(); break;
				case SeriesType.Radar:			series = new RadarSeries(); break;
				case SeriesType.GridSurface:	series = new GridSurfaceSeries(); break;
				case SeriesType.MeshSurface:	series = new MeshSurfaceSeries(); break;
				case SeriesType.Shape:			series = new ShapeSeries(); break;
				case SeriesType.HighLow:		series = new HighLowSeries(); break;
				case SeriesType.FloatBar:		series = new FloatBarSeries(); break;
				default:
					throw new ArgumentException( "Series of type " + type.ToString() + " cannot be created", "type" );
			}

			series.CreateNonSerializedObjects();
			Add( series );
			return series;
		}

		public int GetIndexFromSeries( SeriesBase series )
		{
			return IndexOf( series );
		}

		/// <summary>
		/// Index of the first series of the type, or -1.
		/// </summary>
		public int GetFirstFromType( SeriesType type )
		{
			return GetNextFromType( type, -1 );
		}

		/// <summary>
		/// Index of the first series of the type after nIndex, or -1.
		/// </summary>
		public int GetNextFromType( SeriesType type, int nIndex )
		{
			for( int i = nIndex + 1; i < Count; i++ )
			{
				if( this[ i ].GetSeriesType() == type )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Index of the last series of the type before nIndex, or -1.
		/// </summary>
		public int GetPrevFromType( SeriesType type, int nIndex )
		{
			for( int i = Math.Min( nIndex, Count ) - 1; i >= 0; i-- )
			{
				if( this[ i ].GetSeriesType() == type )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Index of the first visible series, or -1.
		/// </summary>
		public int GetFirstDisplayed()
		{
			return GetNextDisplayed( -1 );
		}

		/// <summary>
		/// Index of the first visible series after nIndex, or -1.
		/// </summary>
		public int GetNextDisplayed( int nIndex )
		{
			for( int i = nIndex + 1; i < Count; i++ )
			{
				if( this[ i ].m_bVisible )
					return i;
			}

			return -1;
		}

		public int GetSeriesCount()
		{
			int nCount = 0;
			foreach( SeriesBase series in this )
				nCount += series.GetSeriesSpan();
			return nCount;
		}

		#endregion
	}
}
