using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using CommonFunctions = Xceed.Chart.Utilities.CommonFunctions;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Base of the chart axes. An axis has a scale (one per ScaleMode) that gives the value range
	/// and ticks, and a ruler that spreads the range over the model space; GetValueCoordinate maps
	/// a value to its model coordinate. The axis draws its line, ticks, labels, title, const lines,
	/// custom labels and the grid lines on the walls chosen with SetMajorShowAtWall.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public abstract class Axis : IRebindableParent, ICloneable
	{
		#region Constants

		public const int RADAR_AXIS_ID = 5;
		public const int POLAR_AXIS_ID = 6;

		#endregion

		#region Constructors

		protected Axis()
		{
			m_bVisible = true;
			m_ScaleMode = AxisScaleMode.Numeric;

			m_AxisRuler = new NAxisRuler();
			m_AxisRuler.m_Axis = this;
			m_DimensionScale = new AxisScaleDimension();
			m_NumericScale = new AxisScaleNumeric();
			m_LogarithmicScale = new AxisScaleLogarithmic();
			m_DateTimeScale = new AxisScaleDateTime();

			m_AxisConstlines = new AxisConstLineCollection();
			m_AxisCustomLabels = new AxisLabelCollection();
			m_AxisStripes = new AxisStripeCollection();
			m_arrAxisPositions = new NAxisPositionCollection();
			m_arrAllowedWalls = new TypedArrayList( typeof( ChartWallType ) );
			m_arrMajorLineWalls = new TypedArrayList( "Major Line Walls", typeof( ChartWallType ) );
			m_arrMinorLineWalls = new TypedArrayList( "Minor Line Walls", typeof( ChartWallType ) );
			m_arrManualLabels = new TypedArrayList( "Labels", typeof( string ) );
			m_arrManualMajorTicks = new TypedArrayList( "Major Ticks", typeof( double ) );
			m_arrManualMinorTicks = new TypedArrayList( "Minor Ticks", typeof( double ) );
			m_arrDisplayedMajorTicks = new ArrayList();
			m_arrDisplayedMinorTicks = new ArrayList();

			m_sTitle = "";
			m_Text = new ChartText();
			m_TitleText = new ChartText();
			m_ValueFormat = new ValueFormatting();

			m_Border = new LineProperties();
			m_InnerTickLineProps = new LineProperties();
			m_OuterTickLineProps = new LineProperties();
			m_MinorTickLineProps = new LineProperties();
			m_MajorLineProps = new LineProperties();
			m_MinorLineProps = new LineProperties();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The id of the axis: 0..6 for the standard axes, 7 and up for custom axes.
		/// </summary>
		[Browsable( false )]
		public int AxisId
		{
			get { return m_nAxisId; }
		}

		[Description( "Specifies whether the axis is visible." ), Category( "General" )]
		public bool Visible
		{
			get { return m_bVisible; }
			set { m_bVisible = value; }
		}

		[Description( "Specifies the position of the axis on the chart box." ), Category( "Position" )]
		public AxisPredefinedPosition PredefinedPosition
		{
			get { return m_PredefinedPos; }
			set { m_PredefinedPos = value; }
		}

		[Description( "Specifies the scale used by the axis." ), Category( "Scale" )]
		public AxisScaleMode ScaleMode
		{
			get { return m_ScaleMode; }
			set { m_ScaleMode = value; }
		}

		/// <summary>
		/// The scale of the current ScaleMode.
		/// </summary>
		[Browsable( false )]
		public AxisScale Scale
		{
			get
			{
				switch( m_ScaleMode )
				{
					case AxisScaleMode.Dimension:
						return m_DimensionScale;
					case AxisScaleMode.Logarithmic:
						return m_LogarithmicScale;
					case AxisScaleMode.DateTime:
						return m_DateTimeScale;
					default:
						return m_NumericScale;
				}
			}
		}

		[Browsable( false )]
		public NAxisRuler Ruler
		{
			get { return m_AxisRuler; }
		}

		[Browsable( false )]
		public AxisScaleDimension DimensionScale
		{
			get { return m_DimensionScale; }
		}

		[Browsable( false )]
		public AxisScaleNumeric NumericScale
		{
			get { return m_NumericScale; }
		}

		[Browsable( false )]
		public AxisScaleLogarithmic LogarithmicScale
		{
			get { return m_LogarithmicScale; }
		}

		[Browsable( false )]
		public AxisScaleDateTime DateTimeScale
		{
			get { return m_DateTimeScale; }
		}

		[Browsable( false )]
		public AxisConstLineCollection ConstLines
		{
			get { return m_AxisConstlines; }
			set { m_AxisConstlines = value; }
		}

		[Browsable( false )]
		public AxisLabelCollection CustomLabels
		{
			get { return m_AxisCustomLabels; }
			set { m_AxisCustomLabels = value; }
		}

		[Browsable( false )]
		public AxisStripeCollection Stripes
		{
			get { return m_AxisStripes; }
			set { m_AxisStripes = value; }
		}

		/// <summary>
		/// Label texts used by the scales when their AutoLabels is off, one per tick.
		/// </summary>
		[Description( "Specifies the labels used when the scale does not generate them." ), Category( "Texts" )]
		public TypedArrayList Labels
		{
			get { return m_arrManualLabels; }
			set { m_arrManualLabels = value; }
		}

		/// <summary>
		/// Major tick values used by the scales in their manual tick modes.
		/// </summary>
		[Description( "Specifies the major ticks used in the manual major tick modes." ), Category( "Ticks" )]
		public TypedArrayList MajorTicks
		{
			get { return m_arrManualMajorTicks; }
			set { m_arrManualMajorTicks = value; }
		}

		[Description( "Specifies the title of the axis." ), Category( "Texts" )]
		public string Title
		{
			get { return m_sTitle; }
			set { m_sTitle = ( value == null ) ? "" : value; }
		}

		[Description( "Specifies the text properties of the axis title." ), Category( "Texts" )]
		public ChartText TitleText
		{
			get { return m_TitleText; }
			set { m_TitleText = value; }
		}

		[Description( "Specifies the text properties of the axis labels." ), Category( "Texts" )]
		public ChartText Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		[Description( "Specifies how the values of the labels are formatted." ), Category( "Texts" )]
		public ValueFormatting ValueFormat
		{
			get { return m_ValueFormat; }
			set { m_ValueFormat = value; }
		}

		[Description( "Specifies the properties of the major grid lines." ), Category( "Grid Lines" )]
		public LineProperties MajorGridLine
		{
			get { return m_MajorLineProps; }
			set { m_MajorLineProps = value; }
		}

		[Description( "Specifies the properties of the axis line." ), Category( "General" )]
		public LineProperties Border
		{
			get { return m_Border; }
			set { m_Border = value; }
		}

		[Description( "Specifies the properties of the inner major ticks." ), Category( "Ticks" )]
		public LineProperties InnerTickLine
		{
			get { return m_InnerTickLineProps; }
			set { m_InnerTickLineProps = value; }
		}

		[Description( "Specifies the properties of the outer major ticks." ), Category( "Ticks" )]
		public LineProperties OuterTickLine
		{
			get { return m_OuterTickLineProps; }
			set { m_OuterTickLineProps = value; }
		}

		[Description( "Specifies the style of the axis." ), Category( "General" )]
		public AxisStyle AxisStyle
		{
			get { return m_AxisStyle; }
			set { m_AxisStyle = value; }
		}

		[Description( "Specifies the length of the inner major ticks." ), Category( "Ticks" )]
		public float InnerTickLength
		{
			get { return m_fInnerTickLength; }
			set { m_fInnerTickLength = value; }
		}

		[Description( "Specifies the length of the outer major ticks." ), Category( "Ticks" )]
		public float OuterTickLength
		{
			get { return m_fOuterTickLength; }
			set { m_fOuterTickLength = value; }
		}

		[Description( "Specifies the offset of the axis from its position." ), Category( "Position" )]
		public float PositionOffset
		{
			get { return m_fPositionOffset; }
			set { m_fPositionOffset = value; }
		}

		#endregion

		#region IRebindableParent

		public bool CanConvertTo( Type type )
		{
			return type.IsInstanceOfType( this ) || ( m_Chart != null && m_Chart.CanConvertTo( type ) );
		}

		public object ConvertTo( Type type )
		{
			if( type.IsInstanceOfType( this ) )
				return this;
			return ( m_Chart != null ) ? m_Chart.ConvertTo( type ) : null;
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// A deep copy that keeps pointing to the chart of this axis (the axis editor copies through it).
		/// </summary>
		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Public Methods

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void CreateNonSerializedObjects()
		{
			if( m_arrAllowedWalls == null )
				m_arrAllowedWalls = new TypedArrayList( typeof( ChartWallType ) );
			if( m_arrDisplayedMajorTicks == null )
				m_arrDisplayedMajorTicks = new ArrayList();
			if( m_arrDisplayedMinorTicks == null )
				m_arrDisplayedMinorTicks = new ArrayList();

			m_DimensionScale.CreateNonSerializedObjects();
			m_NumericScale.CreateNonSerializedObjects();
			m_LogarithmicScale.CreateNonSerializedObjects();
			m_DateTimeScale.CreateNonSerializedObjects();
		}

		/// <summary>
		/// Binds the axis to its chart and the scales and collections to the axis.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_Chart = (Chart)parent.ConvertTo( typeof( Chart ) );
			m_AxisRuler.m_Axis = this;
			new ReflectorReplicator().UpdateBackpointers( this, this );
		}

		/// <summary>
		/// Shows or hides the major grid lines of the axis on a wall.
		/// </summary>
		public void SetMajorShowAtWall( ChartWallType wall, bool bShow )
		{
			SetShowAtWall( m_arrMajorLineWalls, wall, bShow );
		}

		/// <summary>
		/// Shows or hides the minor grid lines of the axis on a wall.
		/// </summary>
		public void SetMinorShowAtWall( ChartWallType wall, bool bShow )
		{
			SetShowAtWall( m_arrMinorLineWalls, wall, bShow );
		}

		/// <summary>
		/// Sets the orientation, alignment and staggering of the labels.
		/// </summary>
		public void SetPredefinedTextLayout( PredefinedTextLayout layout )
		{
			m_bStaggerTexts = ( layout == PredefinedTextLayout.Staggered2 || layout == PredefinedTextLayout.Staggered3 );
			m_nStaggerLevels = ( layout == PredefinedTextLayout.Staggered3 ) ? 3 : 2;
		}

		/// <summary>
		/// Places the axis on the standard axis nAxisId at dValue (bSynchronize true), or releases
		/// that position. Only one position per direction is in force: synchronizing on the
		/// secondary X axis releases the primary X axis.
		/// </summary>
		public void PositionAxis( int nAxisId, double dValue, bool bSynchronize )
		{
			AxisOrientation orientation;
			if( NAxisPositionCollection.IsAxisOfOrientation( nAxisId, AxisOrientation.Vertical ) )
				orientation = AxisOrientation.Vertical;
			else if( NAxisPositionCollection.IsAxisOfOrientation( nAxisId, AxisOrientation.Horizontal ) )
				orientation = AxisOrientation.Horizontal;
			else if( NAxisPositionCollection.IsAxisOfOrientation( nAxisId, AxisOrientation.Depth ) )
				orientation = AxisOrientation.Depth;
			else
				throw new ArgumentException( "An axis can be positioned only on the standard axes 0 to 4." );

			if( orientation == m_AxisOrientation )
				throw new ArgumentException( "An axis cannot be positioned on an axis of the same orientation." );

			NAxisPosition pos = m_arrAxisPositions.GetByAxisId( nAxisId );
			if( pos == null )
			{
				pos = new NAxisPosition();
				pos.m_SyncAxisId = nAxisId;
				m_arrAxisPositions.Add( pos );
			}

			if( bSynchronize )
			{
				foreach( NAxisPosition other in m_arrAxisPositions )
				{
					if( NAxisPositionCollection.IsAxisOfOrientation( other.m_SyncAxisId, orientation ) )
						other.m_bSynchronize = false;
				}
			}

			pos.m_dValue = dValue;
			pos.m_bSynchronize = bSynchronize;
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Sets the look that all axes share, once the axis has its id.
		/// </summary>
		internal void InitCommonProperties()
		{
			m_AxisStyle = AxisStyle.Line;
			m_fWidth = 1.0f;
			m_fInnerTickLength = 2.0f;
			m_fOuterTickLength = 2.0f;
			m_fMinorTickLength = 1.0f;
			m_fPositionOffset = 0;
			m_bStaggerTexts = false;
			m_nStaggerLevels = 2;
			m_fStaggerOffset = 3.0f;

			m_Border = new LineProperties( 1, Color.Black );
			m_InnerTickLineProps = new LineProperties( 1, Color.Black );
			m_OuterTickLineProps = new LineProperties( 1, Color.Black );
			m_MinorTickLineProps = new LineProperties( 1, Color.Black );
			m_MajorLineProps = new LineProperties( 1, Color.Gray );
			m_MinorLineProps = new LineProperties( 1, Color.LightGray );
		}

		/// <summary>
		/// Aligns the labels and the title so they grow away from the chart, for the axis
		/// position and the chart style.
		/// </summary>
		internal void InitTitlesAndTexts( PredefinedChartStyle style )
		{
			// In the horizontal chart styles the chart is turned a quarter, so the vertical axes run
			// across the view and the horizontal ones up it; the depth axis always runs across.
			bool bUpright = ( m_AxisOrientation == AxisOrientation.Vertical ) == ( style == PredefinedChartStyle.Vertical ) &&
				m_AxisOrientation != AxisOrientation.Depth;
			// The front-left, front-bottom and bottom-right axes have their texts on the low side.
			bool bLowSide = m_PredefinedPos == AxisPredefinedPosition.FrontLeft ||
				m_PredefinedPos == AxisPredefinedPosition.FrontBottom ||
				m_PredefinedPos == AxisPredefinedPosition.BottomRight;

			HorizontalAlign hAlign = bUpright ? ( bLowSide ? HorizontalAlign.Right : HorizontalAlign.Left ) : HorizontalAlign.Center;
			VerticalAlign vAlign = bUpright ? VerticalAlign.Center : ( bLowSide ? VerticalAlign.Top : VerticalAlign.Bottom );

			m_Text.HorizontalAlign = hAlign;
			m_Text.VerticalAlign = vAlign;
			m_TitleText.HorizontalAlign = hAlign;
			m_TitleText.VerticalAlign = vAlign;
		}

		internal bool GetMajorShowAtWall( ChartWallType wall )
		{
			return m_arrMajorLineWalls.Contains( wall );
		}

		internal bool GetMinorShowAtWall( ChartWallType wall )
		{
			return m_arrMinorLineWalls.Contains( wall );
		}

		/// <summary>
		/// Fills arrSeries with the indexes of the visible series displayed on this axis; every
		/// series lies on a depth axis.
		/// </summary>
		internal void GetDirectSeries( ref TypedArrayList arrSeries )
		{
			arrSeries.Clear();

			SeriesCollection seriesCollection = m_Chart.Series;
			for( int i = 0; i < seriesCollection.Count; i++ )
			{
				SeriesBase series = seriesCollection[ i ];
				if( !series.m_bVisible )
					continue;
				if( m_AxisOrientation == AxisOrientation.Depth || series.IsDisplayedOnAxis( m_nAxisId ) )
					arrSeries.Add( i );
			}
		}

		internal string GetName()
		{
			switch( m_nAxisId )
			{
				case 0:
					return "Primary Y Axis";
				case 1:
					return "Secondary Y Axis";
				case 2:
					return "Primary X Axis";
				case 3:
					return "Secondary X Axis";
				case 4:
					return "Depth Axis";
				case RADAR_AXIS_ID:
					return "Radar Axis";
				case POLAR_AXIS_ID:
					return "Polar Axis";
				default:
					return "Custom Axis " + m_nAxisId.ToString();
			}
		}

		/// <summary>
		/// Computes the scale (range and ticks) and the ruler, and the ticks at which grid lines
		/// are drawn.
		/// </summary>
		internal void CalculateScaleAndRuler()
		{
			AxisScale scale = this.Scale;
			scale.Calculate();
			// The ticks may have moved the range ends, so the mapping is taken again.
			m_AxisRuler.CalculateBeginAndScale();

			GetDisplayedTicks( scale.m_arrMajorTicks, m_MajorLineProps, m_arrDisplayedMajorTicks );
			GetDisplayedTicks( scale.m_arrMinorTicks, m_MinorLineProps, m_arrDisplayedMinorTicks );
		}

		internal abstract void CalculateCenterAndDimensions();

		internal abstract GLVector GetBeginVector();

		internal abstract GLVector GetEndVector();

		internal abstract void RenderText( int nIndex, double dValue, string sText, float fOffset );

		internal abstract void RenderMajorTicks();

		internal abstract void RenderMinorTicks();

		internal abstract void RenderConstLines();

		internal abstract void RenderCustomLabels();

		internal abstract void RenderCustomLabelsLines();

		/// <summary>
		/// Draws the parts of the axis that belong to the pass rm: grid lines, axis line, ticks and
		/// leader lines with the lines; const lines with the lines and the fills; labels and title
		/// with the texts. A hidden axis keeps its grid lines and const lines.
		/// </summary>
		internal virtual void Render( ChartControlScene scene, RenderMode rm )
		{
			m_Scene = scene;
			m_RenderMode = rm;

			switch( rm )
			{
				case RenderMode.rmLines:
					if( !IsSpecialAxis() )
					{
						RenderWallLines( m_arrMinorLineWalls, m_arrDisplayedMinorTicks, m_MinorLineProps );
						RenderWallLines( m_arrMajorLineWalls, m_arrDisplayedMajorTicks, m_MajorLineProps );
					}
					RenderConstLines();
					if( !m_bVisible )
						return;
					RenderAxisBody();
					RenderMajorTicks();
					RenderMinorTicks();
					RenderCustomLabelsLines();
					break;

				case RenderMode.rmText:
					if( !m_bVisible )
						return;
					Scale.RenderTexts();
					RenderCustomLabels();
					RenderTitle();
					break;

				default:
					RenderConstLines();
					break;
			}
		}

		internal virtual float GetValueCoordinate( double dValue )
		{
			return m_AxisRuler.GetValueCoordinate( dValue );
		}

		/// <summary>
		/// Radar and polar axes are special: they are laid out by their series, not by the chart
		/// box, and draw no grid lines on walls.
		/// </summary>
		internal virtual bool IsSpecialAxis()
		{
			return false;
		}

		internal bool IsValueInScale( double dValue )
		{
			AxisScale scale = this.Scale;
			return ( dValue >= Math.Min( scale.m_dMin, scale.m_dMax ) ) && ( dValue <= Math.Max( scale.m_dMin, scale.m_dMax ) );
		}

		/// <summary>
		/// True when the coordinate lies on the ruler; a rounding error of a thousandth of the ruler
		/// is allowed.
		/// </summary>
		internal bool IsCoordinateInRuler( float fCoord )
		{
			float fTolerance = m_AxisRuler.GetSize() * 0.001f + 0.0001f;
			return ( fCoord >= Math.Min( m_AxisRuler.m_fBegin, m_AxisRuler.m_fEnd ) - fTolerance ) &&
				( fCoord <= Math.Max( m_AxisRuler.m_fBegin, m_AxisRuler.m_fEnd ) + fTolerance );
		}

		internal void ClampToScale( ref double dValue )
		{
			AxisScale scale = this.Scale;
			dValue = Math.Max( Math.Min( scale.m_dMin, scale.m_dMax ), Math.Min( Math.Max( scale.m_dMin, scale.m_dMax ), dValue ) );
		}

		internal void ClampToRuler( ref float fCoord )
		{
			fCoord = Math.Max( Math.Min( m_AxisRuler.m_fBegin, m_AxisRuler.m_fEnd ), Math.Min( Math.Max( m_AxisRuler.m_fBegin, m_AxisRuler.m_fEnd ), fCoord ) );
		}

		/// <summary>
		/// The model length of one scale unit, e.g. one category on a dimension scale; 0 for an
		/// empty range.
		/// </summary>
		internal float GetCellSize()
		{
			double dTotal = Scale.GetTotal();
			return ( dTotal == 0 ) ? 0 : (float)( m_AxisRuler.GetSize() / dTotal );
		}

		#endregion

		#region Implementation

		static void SetShowAtWall( TypedArrayList arrWalls, ChartWallType wall, bool bShow )
		{
			if( bShow )
			{
				if( !arrWalls.Contains( wall ) )
					arrWalls.Add( wall );
			}
			else
			{
				arrWalls.Remove( wall );
			}
		}

		/// <summary>
		/// Keeps the ticks inside the scale, or none when the grid lines are off.
		/// </summary>
		void GetDisplayedTicks( TypedArrayList arrTicks, LineProperties lineProps, ArrayList arrDisplayed )
		{
			arrDisplayed.Clear();
			if( !lineProps.CanRender() )
				return;

			foreach( object tick in arrTicks )
			{
				if( IsValueInScale( CommonFunctions.ToDouble( tick ) ) )
					arrDisplayed.Add( tick );
			}
		}

		/// <summary>
		/// Draws a grid line across each wall at each tick. A wall fixes one coordinate of the
		/// chart box, the tick another, and the line spans the third from begin to end.
		/// </summary>
		void RenderWallLines( TypedArrayList arrWalls, ArrayList arrTicks, LineProperties lineProps )
		{
			if( arrWalls.Count == 0 || arrTicks.Count == 0 || !lineProps.CanRender() )
				return;

			float[] arrBegin = new float[] { m_Chart.BeginX, m_Chart.BeginY, m_Chart.BeginZ };
			float[] arrEnd = new float[] { m_Chart.EndX, m_Chart.EndY, m_Chart.EndZ };
			int nAxisDim = ( m_AxisOrientation == AxisOrientation.Horizontal ) ? 0 : ( m_AxisOrientation == AxisOrientation.Vertical ) ? 1 : 2;

			lineProps.Activate( m_Scene );

			foreach( ChartWallType wall in arrWalls )
			{
				int nWallDim;
				float fWallCoord;
				switch( wall )
				{
					case ChartWallType.Back:
						nWallDim = 2;
						fWallCoord = m_Chart.EndZ;
						break;
					case ChartWallType.Front:
						nWallDim = 2;
						fWallCoord = m_Chart.BeginZ;
						break;
					case ChartWallType.Left:
						nWallDim = 0;
						fWallCoord = m_Chart.BeginX;
						break;
					case ChartWallType.Right:
						nWallDim = 0;
						fWallCoord = m_Chart.EndX;
						break;
					case ChartWallType.Floor:
						nWallDim = 1;
						fWallCoord = m_Chart.BeginY;
						break;
					default:
						continue;
				}

				// A wall across the axis direction holds no grid line of it.
				if( nWallDim == nAxisDim )
					continue;

				int nSpanDim = 3 - nWallDim - nAxisDim;
				float[] arrV1 = new float[ 3 ];
				float[] arrV2 = new float[ 3 ];
				arrV1[ nWallDim ] = arrV2[ nWallDim ] = fWallCoord;
				arrV1[ nSpanDim ] = arrBegin[ nSpanDim ];
				arrV2[ nSpanDim ] = arrEnd[ nSpanDim ];

				foreach( object tick in arrTicks )
				{
					float fCoord = GetValueCoordinate( CommonFunctions.ToDouble( tick ) );
					if( !IsCoordinateInRuler( fCoord ) )
						continue;

					arrV1[ nAxisDim ] = arrV2[ nAxisDim ] = fCoord;
					m_Scene.Line.v1.SetXYZ( arrV1[ 0 ], arrV1[ 1 ], arrV1[ 2 ] );
					m_Scene.Line.v2.SetXYZ( arrV2[ 0 ], arrV2[ 1 ], arrV2[ 2 ] );
					m_Scene.Line.RenderBorder();
				}
			}
		}

		/// <summary>
		/// The axis line, or the outline of the axis box for the Bar and Tube styles.
		/// </summary>
		void RenderAxisBody()
		{
			if( !m_Border.CanRender() )
				return;

			m_Border.Activate( m_Scene );
			if( m_AxisStyle == AxisStyle.Line )
			{
				m_Scene.Line.v1 = GetBeginVector();
				m_Scene.Line.v2 = GetEndVector();
				m_Scene.Line.RenderBorder();
			}
			else
			{
				GLAxisParallelPrimitive box = m_Scene.Bar;
				box.Center = m_CenterVector;
				box.Dimensions = m_DimensionsVector;
				box.RenderBorder();
			}
		}

		/// <summary>
		/// The title sits beside the middle of the axis on the side of the labels, past the ticks
		/// and about a label's size (7 model units) past the labels and their stagger rows.
		/// </summary>
		void RenderTitle()
		{
			if( m_sTitle.Length == 0 )
				return;

			float fOffset = 7.0f + m_fOuterTickLength + m_fWidth / 2.0f;
			if( m_bStaggerTexts )
				fOffset += m_fStaggerOffset * ( m_nStaggerLevels - 1 );
			switch( m_PredefinedPos )
			{
				case AxisPredefinedPosition.FrontLeft:
				case AxisPredefinedPosition.FrontBottom:
				case AxisPredefinedPosition.BottomRight:
					fOffset = -fOffset;
					break;
			}

			GLVector pos = m_CenterVector;
			if( m_AxisOrientation == AxisOrientation.Vertical )
				pos.x += fOffset;
			else
				pos.y += fOffset;

			m_TitleText.Render( m_Scene, m_Chart.Camera, pos, m_sTitle );
		}

		#endregion

		#region Fields

		[NonSerialized]
		internal ChartControlScene m_Scene;
		[NonSerialized]
		internal Chart m_Chart;
		[NonSerialized]
		internal RenderMode m_RenderMode;
		[NonSerialized]
		internal GLVector m_CenterVector;
		[NonSerialized]
		internal GLVector m_DimensionsVector;

		internal int m_nAxisId;
		internal bool m_bVisible;
		internal AxisOrientation m_AxisOrientation;
		internal AxisPredefinedPosition m_PredefinedPos;
		internal AxisStyle m_AxisStyle;
		internal AxisScaleMode m_ScaleMode;

		internal NAxisRuler m_AxisRuler;
		internal AxisScaleDimension m_DimensionScale;
		internal AxisScaleNumeric m_NumericScale;
		internal AxisScaleLogarithmic m_LogarithmicScale;
		internal AxisScaleDateTime m_DateTimeScale;

		internal AxisConstLineCollection m_AxisConstlines;
		internal AxisLabelCollection m_AxisCustomLabels;
		internal AxisStripeCollection m_AxisStripes;

		internal string m_sTitle;
		internal ChartText m_Text;
		internal ChartText m_TitleText;
		internal ValueFormatting m_ValueFormat;

		internal LineProperties m_Border;
		internal LineProperties m_InnerTickLineProps;
		internal LineProperties m_OuterTickLineProps;
		internal LineProperties m_MinorTickLineProps;
		internal LineProperties m_MajorLineProps;
		internal LineProperties m_MinorLineProps;

		internal float m_fWidth;
		internal float m_fInnerTickLength;
		internal float m_fOuterTickLength;
		internal float m_fMinorTickLength;
		internal float m_fPositionOffset;
		internal float m_fStaggerOffset;
		internal bool m_bStaggerTexts;
		internal int m_nStaggerLevels;

		[NonSerialized]
		[ChildField]
		internal TypedArrayList m_arrAllowedWalls;
		internal TypedArrayList m_arrMajorLineWalls;
		internal TypedArrayList m_arrMinorLineWalls;
		internal NAxisPositionCollection m_arrAxisPositions;

		internal TypedArrayList m_arrManualLabels;
		internal TypedArrayList m_arrManualMajorTicks;
		internal TypedArrayList m_arrManualMinorTicks;

		[NonSerialized]
		[ChildField]
		internal ArrayList m_arrDisplayedMajorTicks;
		[NonSerialized]
		[ChildField]
		internal ArrayList m_arrDisplayedMinorTicks;

		#endregion
	}
}
