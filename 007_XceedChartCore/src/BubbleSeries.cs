/*
 * Draws an XY scatter series as bubbles. A third data series, Sizes, sits beside the Y and X
 * values and holds each bubble's size. Before rendering, CalculateBubbleScale compares the range
 * of those sizes with the MinSize..MaxSize span and stores a scale for later drawing. Each point
 * is then drawn as a primitive chosen by BubbleStyle, centred on the point and equally sized on
 * all three axes. The AddBubble overloads append to the values, X values, sizes and labels
 * together, so these lists grow in step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;


namespace Xceed.Chart.Core
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public sealed class BubbleSeries : XYScatterSeries
	{
		internal PointStyle				m_BubbleStyle;
		internal float					m_fMinSize;
		internal float					m_fMaxSize;
		internal FillEffect				m_BubbleFillEffect;
		internal LineProperties			m_BubbleBorder;
		internal DataSeries				m_Sizes;

		/// <summary>
		/// These fields are not serialized. BeforeRender recomputes them through
		/// CalculateBubbleScale.
		/// </summary>
		[NonSerialized]
		internal double					m_dBubbleScale;
		[NonSerialized]
		internal float					m_fRealMaxSize;
		[NonSerialized]
		internal float					m_fRealMinSize;
		[NonSerialized]
		internal double					m_dVirtMinSize;
		[NonSerialized]
		internal double					m_dVirtMaxSize;
		#region Public interface
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BubbleSeries( ) : base( )
		{
			m_BubbleStyle			= PointStyle.Ellipse;
			m_fMinSize				= 2.5f;
			m_fMaxSize				= 12.5f;

			// The BubbleSizes mask is what SetDataSeries looks for when it picks this series back
			// out of a collection.
			m_Sizes					= new DataSeries( DataSeriesType.Double, "Bubble Size", DataSeriesMask.BubbleSizes );
		
			m_BubbleBorder			= new LineProperties( );
			m_BubbleFillEffect		= new FillEffect( );
			m_BubbleFillEffect.SetSolidColor( Color.Red );
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// The point is created only if m_CurDataPoint is still null after the base call.
			// RenderDataPoint casts it to NBubbleDataPoint.
			if( m_CurDataPoint == null )
			{
				m_CurDataPoint			= new NBubbleDataPoint( );
			}
		}

		internal override string GetSeriesTypeStr( )				{ return "Bubble"; }
		internal override SeriesType GetSeriesType( )				{ return SeriesType.Bubble; }

		internal override string GetFormattedString( int index, string sFormatString )
		{
			if( sFormatString == null )
				return String.Empty;

			string sResult = sFormatString;

			// "<size>" is replaced first. The result then goes to the base class, which handles
			// the remaining tokens in the format.
			ReplaceFormatCommandSeries( "<size>",	m_Sizes,		index, ref sResult );
			sResult = base.GetFormattedString( index, sResult );

			return sResult;
		}
		#endregion

		#region	Virtual Hooks

		/// <summary>
		/// Reset runs first, so turning margin inflation off leaves no inflation at all.
		/// </summary>
		internal override void GetInflateMinMax( Axis axis, NInflateInfo info )
		{
			info.Reset( );
			if( m_bInflateMargins == false )
				return;

			// Bubble insets
			float fMaxSize = Math.Max( m_fMaxSize, m_fMinSize );

			// The larger of the two sizes is used, so the margins fit the biggest bubble even when
			// MinSize is set above MaxSize.
			info.InflateWithSizeWidth	( axis, fMaxSize );
			info.InflateWithSizeHeight	( axis, fMaxSize );
			info.InflateWithSizeDepth	( axis, fMaxSize );
		}

		/// <summary>
		/// Widens the range by one unit on each side. For example, min and max both 5 become 4 and
		/// 6.
		/// </summary>
		internal override void GetEqualMinMaxInflate( ref double rMin, ref double rMax )
		{
			rMin -= 1;
			rMax += 1;
		}
		#endregion


		#region	Called while rendering

		internal override bool	BeforeRender( )
		{		
			base.BeforeRender( );
			// The scale must be ready before any RenderDataPoint call reads the bubble size.
			CalculateBubbleScale( );

			return true;
		}
		
		internal override void RenderDataPoint( )
		{			
			// The same primitive object is repositioned and resized for every point.
			GLAxisParallelPrimitive bubble	= m_Scene.GetPrimitiveFromPointStyle( m_BubbleStyle );

			// Set bubble position and dimensions
			// center the bubble in the dataPoint
			m_CurDataPoint.GetCenter( ref bubble.Center );

			float fBubbleSize				= ((NBubbleDataPoint)m_CurDataPoint).GetBubbleSize( );

			bubble.Dimensions.x				= fBubbleSize;
			bubble.Dimensions.y				= fBubbleSize;
			bubble.Dimensions.z				= fBubbleSize;

			Xceed.Chart.Standard.CommonFunctions.RenderPrimitive( (GLDevice)m_Scene, m_RenderMode, bubble, m_CurDataPoint.m_FillEffect, m_CurDataPoint.m_LineProps );
		}
		#endregion


		#region	Called by NChart
		internal override void PopulateLegendSeries()
		{
			// The legend uses the series-wide border and fill, not per-point appearances.
			LegendDataItem legendElement = new LegendDataItem( m_sName,
				GetLegendMarkShape(),
				m_BubbleBorder,
				m_BubbleFillEffect );
			
			m_Chart.m_Legend.Data.Items.AddEx( legendElement );
		}

		internal override LegendMarkShape	GetLegendMarkShape( )		{ return GetShapeFromPointStyle( m_BubbleStyle ); }

		internal override void SetDataSeries( DataSeriesCollection col )
		{
			base.SetDataSeries(col);

			// Only a series marked BubbleSizes is taken. If several match, the last one wins.
			// Assigning through Sizes also runs the backpointer update.
			foreach( DataSeries ds in col )
			{
				if( ds.m_DataSeriesMask == DataSeriesMask.BubbleSizes )
				{
					Sizes = ds;
				}
			}
		}
		#endregion

		#region Properties
		[Category("Options")]
		[Description("Controls the bubble style.")]
		public PointStyle BubbleStyle
		{
			get { return m_BubbleStyle; }
			set { m_BubbleStyle = value; }
		}

		[Category("Options")]
		[Description("Controls the minimal bubble size.")]
		public float MinSize
		{
			get { return m_fMinSize; }
			set { m_fMinSize = value; }
		}

		[Category("Options")]
		[Description("Controls the maximal bubble size.")]
		public float MaxSize
		{
			get { return m_fMaxSize; }
			set { m_fMaxSize = value; }
		}

		[Category("Series Appearance")]
		[Description("Controls the fill effects applied on the bubbles.")]
		public FillEffect BubbleFillEffect
		{
			get { return m_BubbleFillEffect; }
			set { m_BubbleFillEffect = value; }
		}

		[Category("Series Appearance")]
		[Description("Controls the line properties applied on the bubble borders.")]
		public LineProperties BubbleBorder
		{
			get { return m_BubbleBorder; }
			set { m_BubbleBorder = value; }
		}

		[Category("Data Series")]
		[Description("Provides access to the data series containing the bubble sizes")]
		public DataSeries Sizes
		{
			get { return m_Sizes; }
			set
			{
				// After the swap, backpointers are refreshed from this series.
				DataSeries.ReplaceDataSeries( this, ref m_Sizes, value );
				ReflectorReplicator reflectorRep = new ReflectorReplicator( );
				reflectorRep.UpdateBackpointers( this, this );
			}
		}
		#endregion

		#region	Alternate data series editing & manipulation
		// Use this function to add new points on a data series

		public void AddBubble( double y, double x, double size)
		{
			// Values, X values and sizes are appended together so they keep the same count.
			m_Values.Add( y );
			m_XValues.Add( x );
			m_Sizes.Add( size );
		}

		public void AddBubble( double y, double x, double size, string label )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_Sizes.Add( size );
			m_Labels.Add( label );
		}

		public void AddBubble( double y, double x, double size, string label, FillEffect bubbleFE )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_Sizes.Add( size );
			m_Labels.Add( label );

			// A null fill is skipped, so the fill list can end up shorter than the data.
			if( bubbleFE != null )
				m_Appearance.FillEffects.Add( bubbleFE );
		}

		public void AddBubble( double y, double x, double size, string label, FillEffect bubbleFE, LineProperties bubbleBorder )
		{
			m_Values.Add( y );
			m_XValues.Add( x );
			m_Sizes.Add( size );
			m_Labels.Add( label );

			if( bubbleFE != null )
				m_Appearance.FillEffects.Add( bubbleFE );

			if( bubbleBorder != null )
				m_Appearance.LineProperties.Add( bubbleBorder );
		}
		#endregion

		#region Private

		public override DataSeriesCollection GetDataSeries( DataSeriesMask included,
			DataSeriesMask excluded, bool forceAlign )
		{
			DataSeriesCollection dsCollection;
			
			dsCollection = base.GetDataSeries(included, excluded, forceAlign);

			// Sizes joins the collection only when the masks allow it. Alignment is checked after
			// it is added, so it is aligned along with the base series.
			if( IsDataSeriesIncluded( included, excluded, DataSeriesMask.BubbleSizes ) )
			{
				dsCollection.Add(m_Sizes);
			}

			if( !dsCollection.IsAligned() )
			{
				if( forceAlign )
				{
					dsCollection.Align();
				}
			}

			return(dsCollection);
		}
		#endregion

		internal void	CalculateBubbleScale( )
		{			
			// Min and Max are ordered here, so swapped settings still give a non-negative span.
			m_fRealMaxSize	= Math.Max( m_fMaxSize, m_fMinSize );
			m_fRealMinSize	= Math.Min( m_fMaxSize, m_fMinSize );

			// Everything is zeroed first, so an empty size series (DBNull min or max) returns with
			// a scale of 0.
			m_dVirtMinSize = 0;
			m_dVirtMaxSize = 0;
			m_dBubbleScale = 0;

			Object min = m_Sizes.GetMinValueDbl( );
			if( min == System.DBNull.Value )
				return;
			
			Object max = m_Sizes.GetMaxValueDbl( );
			if( max == System.DBNull.Value )
				return;

			m_dVirtMinSize = Xceed.Chart.Utilities.CommonFunctions.ToDouble( min );
			m_dVirtMaxSize = Xceed.Chart.Utilities.CommonFunctions.ToDouble( max );
			
			// Equal sizes, such as all 7, give scale 0 rather than a division by zero.
			if( m_dVirtMaxSize == m_dVirtMinSize )
			{
				m_dBubbleScale = 0;
			}
			else
			{			
				// Example: MinSize 2.5, MaxSize 12.5, sizes from 10 to 50. That gives (12.5 - 2.5)
				// / (50 - 10) = 0.25 per unit of size.
				m_dBubbleScale = ( m_fRealMaxSize - m_fRealMinSize ) /
					( m_dVirtMaxSize - m_dVirtMinSize  );

				m_dBubbleScale = Math.Abs( m_dBubbleScale );
			}
		}
	}
}
