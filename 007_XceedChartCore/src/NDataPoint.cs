using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Cursor object that a series reuses for every category. PrepareForCalculation selects the
	/// index, Calculate turns the values into model coordinates through the series axes, and the
	/// Determine methods choose the fill effect and line properties of the point.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal abstract class NDataPoint : ICloneable
	{
		#region Constructor

		public NDataPoint()
		{
			m_VertOrientation = VerticalOrientation.Up;
		}

		#endregion

		#region Back pointers

		/// <summary>
		/// The parent is the owning series (or an object that converts to it).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void UpdateBackpointers( IRebindableParent parent )
		{
			m_Series = (Series)parent.ConvertTo( typeof( Series ) );
			m_Values = m_Series.m_Values;
		}

		#endregion

		#region Calculation

		/// <summary>
		/// Selects the category. The depth extent depends only on the series, so it is set here once
		/// the series is bound to a depth axis.
		/// </summary>
		public virtual void PrepareForCalculation( int nIndex )
		{
			m_nIndex = nIndex;
			m_bMustSkipMarker = false;
			m_bMustSkipDataPoint = false;
			m_bMustSkipEmptyMarker = false;

			if( m_Series.m_DepthAxis != null )
				CalculateZDimCoordinates();
		}

		public virtual void Calculate()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );

			DetermineVertOrientation();
			CalculateXDimCoordinates();
			CalculateYDimCoordinates();
			DetermineInteractivity();
		}

		/// <summary>
		/// Reads the value and its orientation only, which is all that the appearance depends on.
		/// </summary>
		public virtual void CalculateForAppearance()
		{
			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			DetermineVertOrientation();
		}

		/// <summary>
		/// On a dimension axis the point spans its category cell; otherwise it sits at its index.
		/// </summary>
		public virtual void CalculateXDimCoordinates()
		{
			Axis axis = m_Series.m_HorizontalAxis;
			NHorizontalAxis hAxis = axis as NHorizontalAxis;

			if( hAxis != null && hAxis.ScaleMode == AxisScaleMode.Dimension )
			{
				hAxis.GetCategoryBeginEnd( m_nIndex, ref m_fXBegin, ref m_fXEnd );
			}
			else
			{
				m_fXBegin = axis.GetValueCoordinate( m_nIndex );
				m_fXEnd = m_fXBegin;
			}
		}

		public virtual void CalculateYDimCoordinates()
		{
			m_fYBegin = m_Series.m_VerticalAxis.GetValueCoordinate( m_dCurValue );
			m_fYEnd = m_fYBegin;
		}

		/// <summary>
		/// The point takes the depth slot of its series.
		/// </summary>
		public virtual void CalculateZDimCoordinates()
		{
			m_Series.m_DepthAxis.GetSeriesBeginEnd( m_Series.GetSeriesIndex(), ref m_fZBegin, ref m_fZEnd );
		}

		#endregion

		#region Appearance

		/// <summary>
		/// Returns false when no fill or no line could be found, and the point is then not drawn.
		/// </summary>
		public virtual bool DetermineAppearance()
		{
			DetermineFillAppearance();
			DetermineLineAppearance();

			return ( m_FillEffect != null ) && ( m_LineProps != null );
		}

		/// <summary>
		/// DataPoints mode takes the per-point fill effects in order, cycling when there are fewer
		/// than points, and falls back to the predefined colours when there are none. Predefined
		/// mode colours the points by index. The series-wide fill belongs to the derived points;
		/// here it falls back to the predefined colour of the series.
		/// </summary>
		public virtual void DetermineFillAppearance()
		{
			Appearance appearance = m_Series.m_Appearance;
			m_FillEffect = null;

			switch( appearance.m_FillMode )
			{
				case AppearanceFillMode.DataPoints:
					if( appearance.m_FillEffects.Count > 0 )
						m_FillEffect = appearance.m_FillEffects[ m_nIndex % appearance.m_FillEffects.Count ] as FillEffect;
					if( m_FillEffect == null )
						m_FillEffect = GetPredefinedFillEffect( m_nIndex );
					break;

				case AppearanceFillMode.Predefined:
					m_FillEffect = GetPredefinedFillEffect( m_nIndex );
					break;

				default:
					m_FillEffect = GetPredefinedFillEffect( m_Series.GetSeriesIndex() );
					break;
			}
		}

		/// <summary>
		/// Same rules as the fill, over the per-point line properties.
		/// </summary>
		public virtual void DetermineLineAppearance()
		{
			Appearance appearance = m_Series.m_Appearance;
			m_LineProps = null;

			switch( appearance.m_LineMode )
			{
				case AppearanceLineMode.DataPoints:
					if( appearance.m_LineProperties.Count > 0 )
						m_LineProps = appearance.m_LineProperties[ m_nIndex % appearance.m_LineProperties.Count ] as LineProperties;
					if( m_LineProps == null )
						m_LineProps = GetPredefinedLineProperties( m_nIndex );
					break;

				case AppearanceLineMode.Predefined:
					m_LineProps = GetPredefinedLineProperties( m_nIndex );
					break;

				default:
					m_LineProps = GetPredefinedLineProperties( m_Series.GetSeriesIndex() );
					break;
			}
		}

		/// <summary>
		/// A negative value points down.
		/// </summary>
		public virtual void DetermineVertOrientation()
		{
			m_VertOrientation = ( m_dCurValue < 0 ) ? VerticalOrientation.Down : VerticalOrientation.Up;
		}

		/// <summary>
		/// What is drawn next answers for this point's tooltip, cursor and URL.
		/// </summary>
		public void DetermineInteractivity()
		{
			if( m_Series.m_Scene != null )
				m_Series.m_Scene.SetEventSink( m_Series.m_Interactivity, m_nIndex );
		}

		#endregion

		#region Conditions

		/// <summary>
		/// A point whose value is missing (DBNull) is not drawn.
		/// </summary>
		public virtual bool CanRenderDataPoint()
		{
			return m_Values.GetValueForIndex( m_nIndex ) != DBNull.Value;
		}

		public virtual bool CanRenderDataLabel()
		{
			return !IsDataPointEmpty();
		}

		/// <summary>
		/// A point is empty when its stored value is DBNull, even if the series supplies a value for
		/// it through GetValueForIndex.
		/// </summary>
		public virtual bool IsDataPointEmpty()
		{
			return ( m_nIndex >= m_Values.Count ) || ( m_Values[ m_nIndex ] == DBNull.Value );
		}

		#endregion

		#region Geometry

		/// <summary>
		/// The label starts at the value end of the point, or at its centre or base as the data
		/// labels' vertical alignment asks.
		/// </summary>
		public virtual GLVector GetLabelBeginVector()
		{
			GLVector vec = new GLVector( GetXCenter(), m_fYEnd, GetZCenter() );

			switch( m_Series.m_DataLabels.m_VerticalAlign )
			{
				case VerticalAlign.Center:
					vec.y = GetYCenter();
					break;
				case VerticalAlign.Bottom:
					vec.y = m_fYBegin;
					break;
			}

			return vec;
		}

		/// <summary>
		/// The orientation on screen: a point whose value end lies below its base points down,
		/// whatever the sign of the value (the axis may be inverted).
		/// </summary>
		public VerticalOrientation GetDisplayVertOrientation()
		{
			return ( m_fYEnd < m_fYBegin ) ? VerticalOrientation.Down : VerticalOrientation.Up;
		}

		public void GetCenter( ref GLVector vec )
		{
			vec.x = GetXCenter();
			vec.y = GetYCenter();
			vec.z = GetZCenter();
		}

		public void GetDimensions( ref GLVector vec )
		{
			vec.x = GetAbsXSize();
			vec.y = Math.Abs( m_fYEnd - m_fYBegin );
			vec.z = GetAbsZSize();
		}

		public float GetXCenter()
		{
			return ( m_fXBegin + m_fXEnd ) / 2.0f;
		}

		public float GetYCenter()
		{
			return ( m_fYBegin + m_fYEnd ) / 2.0f;
		}

		public float GetZCenter()
		{
			return ( m_fZBegin + m_fZEnd ) / 2.0f;
		}

		public float GetAbsXSize()
		{
			return Math.Abs( m_fXEnd - m_fXBegin );
		}

		public float GetAbsZSize()
		{
			return Math.Abs( m_fZEnd - m_fZBegin );
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// A shallow copy: the clone is bound to the same series and data.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion

		#region Predefined appearance

		/// <summary>
		/// The colours used when points or series take predefined fills, in order.
		/// </summary>
		static readonly Color[] s_PredefinedColors = new Color[]
		{
			Color.CornflowerBlue, Color.Orange, Color.MediumSeaGreen, Color.Crimson,
			Color.MediumOrchid, Color.Gold, Color.LightSkyBlue, Color.SandyBrown,
			Color.YellowGreen, Color.HotPink, Color.SlateBlue, Color.Turquoise
		};

		static FillEffect[] s_arrPredefinedFillEffects;
		static LineProperties[] s_arrPredefinedLineProperties;

		static FillEffect GetPredefinedFillEffect( int nIndex )
		{
			if( s_arrPredefinedFillEffects == null )
			{
				FillEffect[] arr = new FillEffect[ s_PredefinedColors.Length ];
				for( int i = 0; i < arr.Length; i++ )
				{
					arr[ i ] = new FillEffect();
					arr[ i ].SetSolidColor( s_PredefinedColors[ i ] );
				}
				s_arrPredefinedFillEffects = arr;
			}

			return s_arrPredefinedFillEffects[ Math.Abs( nIndex ) % s_PredefinedColors.Length ];
		}

		static LineProperties GetPredefinedLineProperties( int nIndex )
		{
			if( s_arrPredefinedLineProperties == null )
			{
				LineProperties[] arr = new LineProperties[ s_PredefinedColors.Length ];
				for( int i = 0; i < arr.Length; i++ )
					arr[ i ] = new LineProperties( 1, s_PredefinedColors[ i ] );
				s_arrPredefinedLineProperties = arr;
			}

			return s_arrPredefinedLineProperties[ Math.Abs( nIndex ) % s_PredefinedColors.Length ];
		}

		#endregion

		#region Fields

		[NonSerialized]
		internal Series m_Series;
		[NonSerialized]
		internal DataSeries m_Values;

		internal int m_nIndex;
		internal double m_dCurValue;

		internal float m_fXBegin;
		internal float m_fXEnd;
		internal float m_fYBegin;
		internal float m_fYEnd;
		internal float m_fZBegin;
		internal float m_fZEnd;

		internal VerticalOrientation m_VertOrientation;

		internal FillEffect m_FillEffect;
		internal LineProperties m_LineProps;

		internal bool m_bMustSkipMarker;
		internal bool m_bMustSkipDataPoint;
		internal bool m_bMustSkipEmptyMarker;

		#endregion
	}
}
