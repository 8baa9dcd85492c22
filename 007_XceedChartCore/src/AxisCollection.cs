/*
 * Holds a chart's axes in a fixed layout: the constructor creates the seven standard axes so that
 * ids 0 to 6 equal their list indices, and custom vertical or horizontal axes appended after them
 * get ids counted up from 7. Lookups index standard ids directly and scan the list for custom
 * ones. UpdateBackpointers caches the owning chart, which InitFromChartStyle later reads, so it
 * has to run first. PrepareForRender and Render both skip the polar and radar axes by index.
 */
namespace Xceed.Chart.Core
{
	#region NAMESPACES

using System;
using Xceed.Chart.Utilities;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Design;

	#endregion

	[Serializable, Editor(typeof(NAxisCollectionEditor), typeof(UITypeEditor))]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual ) ]
public sealed class AxisCollection : RebindableArrayList
{

	#region CONSTRUCTORS

	[EditorBrowsable( EditorBrowsableState.Never )]
	public AxisCollection()
		: base(typeof(Axis))
	{
		// Create a default set of axis
		m_nAxisIdCounter = GetFirstCustomAxisIndex();

		Axis axis;
				
		// 0 - left vertical axis
		axis = new VerticalAxis();
		axis.m_nAxisId = 0;
		axis.m_bVisible = true;
		axis.m_arrMajorLineWalls.Add( ChartWallType.Left );
		axis.m_arrMajorLineWalls.Add( ChartWallType.Back );
		this.AddNoRebind( axis );

		// 1 - right vertical axis - normally would be invisible
		axis = new VerticalAxis();
		axis.m_nAxisId = 1;
		axis.m_bVisible = false;
		axis.m_PredefinedPos = AxisPredefinedPosition.BackRight;
		this.AddNoRebind( axis );

		// 2 - bottom horizontal axis 
		axis = new NHorizontalAxis();
		axis.m_nAxisId = 2;
		axis.m_bVisible = true;
		axis.m_PredefinedPos = AxisPredefinedPosition.FrontBottom;
		axis.m_arrMajorLineWalls.Add( ChartWallType.Floor );
		this.AddNoRebind( axis );

		// 3 - top horizontal axis - normally would be not visible
		axis = new NHorizontalAxis();
		axis.m_nAxisId = 3;
		axis.m_bVisible = false;
		axis.m_PredefinedPos = AxisPredefinedPosition.BackTop;
		this.AddNoRebind( axis );

		// 4 - depth axis
		axis = new NDepthAxis();
		axis.m_nAxisId = 4;
		axis.m_bVisible = true;
		axis.m_PredefinedPos = AxisPredefinedPosition.BottomRight;
		this.AddNoRebind( axis );

		// 5 - radar axis

		axis = new RadarAxis();
		axis.m_nAxisId = 5;
		axis.m_bVisible = true;
		this.AddNoRebind( axis );
		
		// 6 - polar axis 
		axis = new PolarAxis();
		axis.m_nAxisId = 6;
		axis.m_bVisible = true;
		this.AddNoRebind( axis );

		foreach ( Axis axisToInit in this )
		{
			axisToInit.InitCommonProperties();
		}

		this.CreateNonSerializedObjects();
	}

	#endregion

	#region METHODS
	[EditorBrowsable( EditorBrowsableState.Never )]
	public override void UpdateBackpointers( IRebindableParent parent )
	{
		base.UpdateBackpointers( parent );

		Debug.Assert( m_Parent.CanConvertTo( typeof( Chart ) ), "At this point must be able to convert to Chart" );
		// Caches the chart for InitFromChartStyle, which reads m_Chart and so depends on this call
		// having happened first.
		m_Chart = (Chart)m_Parent.ConvertTo( typeof( Chart ) );
	}
	/// <summary>
	/// Only vertical or horizontal axes can be added; a depth axis or any other orientation throws
	/// ArgumentException before anything is added to the list.
	/// </summary>
	public Axis AddCustomAxis( AxisOrientation orientation, AxisPredefinedPosition pos )
	{
		Axis newAxis;
		switch ( orientation )
		{
			case AxisOrientation.Depth:
				throw new ArgumentException("Cannot add custom depth axis");
			case AxisOrientation.Vertical:
				newAxis = new VerticalAxis();
				break;
			case AxisOrientation.Horizontal:
				newAxis = new NHorizontalAxis();
				break;
			default:
				throw new ArgumentException();
		}
		
		this.Add( newAxis );
		newAxis.PredefinedPosition = pos;
		newAxis.Visible = true;
		// The counter only increases, so an id freed by RemoveCustomAxis is never handed out
		// again.
		newAxis.m_nAxisId = m_nAxisIdCounter++;
		newAxis.InitCommonProperties();
		
		// The chart is looked up through the parent here rather than read from the cached m_Chart.
		Chart chart = (Chart)GetParent().ConvertTo ( typeof( Chart )  );

		newAxis.InitTitlesAndTexts( chart.PredefinedChartStyle );
		
		return newAxis;
	}

	/// <summary>
	/// Standard ids 0 to 6 are refused. An unknown custom id leaves the collection unchanged, and
	/// only the first axis with a matching id is removed.
	/// </summary>
	public void RemoveCustomAxis( int nAxisId )
	{
		if ( IsStandardAxisId( nAxisId ) )
			throw new ArgumentException( "The specified axis is not a custom axis and cannot be removed" );
		for ( int nIdx = 5 ; nIdx < this.Count ; nIdx++ )
		{
			if ( ((Axis) this[ nIdx ] ).AxisId == nAxisId )
			{
				this.RemoveAt( nIdx );
				break;
			}
		}
	}

	public Axis GetAxis( int nAxisId )
	{
		// Standard ids double as list indices because the constructor adds those axes in id order;
		// a negative id also takes this path and fails in the indexer.
		if ( IsStandardAxisId( nAxisId ) )
		{
			// will throw exception for an invalid AxisId
			return (Axis) this[ nAxisId ];
		}
		for ( int nIdx = this.GetFirstCustomAxisIndex() ; nIdx < this.Count ; nIdx++ )
		{
			if ( ((Axis) this[ nIdx ] ).AxisId == nAxisId )
				return (Axis) this[ nIdx ];
		}

		// Null means no custom axis carries that id.
		return null;
	}


	internal void PrepareForRender()
	{
		// Every axis finishes its scale and ruler before any axis computes its center and
		// dimensions.
		for ( int nIdx = 0 ; nIdx < this.Count ; nIdx++ )
		{
			if ( nIdx == Axis.POLAR_AXIS_ID || nIdx == Axis.RADAR_AXIS_ID )
			{
				continue;
			}
			( (Axis) this[ nIdx ]).CalculateScaleAndRuler();
		}

		for ( int nIdx = 0 ; nIdx < this.Count ; nIdx++ )
		{
			if ( nIdx == Axis.POLAR_AXIS_ID || nIdx == Axis.RADAR_AXIS_ID )
			{
				continue;
			}
			( (Axis) this[ nIdx ]).CalculateCenterAndDimensions();
		}
	}
	
	internal void Render( ChartControlScene scene, Standard.RenderMode rm )
	{
		for ( int nIdx = 0 ; nIdx < this.Count ; nIdx++ )
		{
			if ( nIdx == Axis.POLAR_AXIS_ID || nIdx == Axis.RADAR_AXIS_ID )
			{
				continue;
			}
			( (Axis) this[ nIdx ]).Render( scene, rm );
		}
	}

	/// <summary>
	/// Collects the series of the given axis plus, transitively, the series of every other axis of
	/// the same runtime type that shares a series with the set gathered so far. Example: axis A has
	/// {1}, B has {1,2} and C has {2,3}; B adds 2, then C adds 3, and one more pass confirms
	/// nothing new.
	/// </summary>
	internal void GetAllSeriesForAxis( int nAxisId, ref TypedArrayList arrSeries )
	{
		TypedArrayList arrTmp = new TypedArrayList( typeof( int ) );
		arrSeries.Clear();
		Axis mainAxis;
		mainAxis = GetAxis( nAxisId );
		mainAxis.GetDirectSeries( ref arrSeries );
		Axis objAxis;

		bool bFirstTime = true;

		// Repeats until a whole pass over the axes adds no new series.
		while( bFirstTime )
		{
			bFirstTime = false;
			for ( int nIdx = 0; (nIdx < this.Count) ; nIdx++ )
			{
				objAxis = (Axis) this[ nIdx ];
				if ( objAxis.GetType() != mainAxis.GetType() || objAxis.AxisId == nAxisId )
				{
					continue;
				}
				objAxis.GetDirectSeries( ref arrTmp );
				// Once any collected series also belongs to this axis, all of this axis's series
				// not yet present are appended.
				for ( int nIdx2 = 0 ; nIdx2 < arrSeries.Count; nIdx2++ )
				{
					if ( arrTmp.FindInt( (int) arrSeries[ nIdx2 ] ) == -1 )
					{
						continue;
					}
					for ( int nIdx3 = 0; nIdx3 < arrTmp.Count ; nIdx3++ )
					{
						if ( arrSeries.FindInt( (int) arrTmp[ nIdx3 ] ) != -1 )
						{
							continue;
						}
						arrSeries.Add( (int) arrTmp[ nIdx3 ] );
						bFirstTime = true;
					}
				}
			}
		}
	}

	#region NON PUBLISHED METHODS
	internal void InitFromChartStyle()
	{
		Axis xAxis = GetAxis( 0 );
		Axis yAxis = GetAxis( 1 );
		Axis zAxis = GetAxis( 4 );

		switch( m_Chart.PredefinedChartStyle )
		{
			case PredefinedChartStyle.Vertical:
				xAxis.PredefinedPosition = AxisPredefinedPosition.FrontLeft;
				xAxis.SetMajorShowAtWall( ChartWallType.Right, false );
				xAxis.SetMinorShowAtWall( ChartWallType.Right, false );
				
				xAxis.SetMajorShowAtWall( ChartWallType.Left, true );
				yAxis.PredefinedPosition = AxisPredefinedPosition.BackRight;
				zAxis.PredefinedPosition = AxisPredefinedPosition.BottomRight;
				break;

			case PredefinedChartStyle.HorizontalRight:
				xAxis.PredefinedPosition = AxisPredefinedPosition.FrontLeft;
				xAxis.SetMajorShowAtWall( ChartWallType.Right, false );
				xAxis.SetMinorShowAtWall( ChartWallType.Right, false );
				
				xAxis.SetMajorShowAtWall( ChartWallType.Left, true );
				yAxis.PredefinedPosition = AxisPredefinedPosition.BackRight;
				zAxis.PredefinedPosition = AxisPredefinedPosition.TopLeft;
				break;

			case PredefinedChartStyle.HorizontalLeft:
				xAxis.PredefinedPosition = AxisPredefinedPosition.FrontRight;
				xAxis.SetMajorShowAtWall( ChartWallType.Left, false );
				xAxis.SetMinorShowAtWall( ChartWallType.Left, false );
				
				xAxis.SetMajorShowAtWall( ChartWallType.Right, true );
				yAxis.PredefinedPosition = AxisPredefinedPosition.FrontLeft;
				zAxis.PredefinedPosition = AxisPredefinedPosition.TopRight;
				break;

			// An unknown style leaves positions and titles untouched.
			default:
				Debug.Assert( false );
				return;
		}

		foreach ( Axis axis in this )
		{
			axis.InitTitlesAndTexts( m_Chart.PredefinedChartStyle );
		}
	}


	internal bool IsStandardAxisId( int nAxisId )
	{
		// Any id up to 6, negative ones included, counts as standard.
		return( nAxisId <= 6 );
	}

	internal int GetFirstCustomAxisIndex()
	{
		return( 7 );
	}

	#endregion




	#endregion

	#region MEMBERS
	/// <summary>
	/// Next id for a custom axis; it is serialized with the collection, unlike m_Chart, which
	/// UpdateBackpointers restores.
	/// </summary>
	int m_nAxisIdCounter;
	[NonSerialized]
	internal Chart m_Chart;
	#endregion
} // AxisCollection
} // Xceed.Chart.Core
