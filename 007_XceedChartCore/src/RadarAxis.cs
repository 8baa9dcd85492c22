/*
 * Draws a vertical value axis as a radar whose spokes, one per category, radiate from the center
 * at even angles, starting straight up and going clockwise. CalculateRadarParameters must run
 * before rendering. It sets the ellipse radii from the chart size, the center elevation from its
 * depth, and the category count from the largest radar series. GetValueVector then scales the
 * shared ruler to each spoke's length and returns the point for a value on that spoke. Ticks, grid
 * polygons and constant lines all use that point. Render adds category texts, spokes and the major
 * and minor grid polygons after the base axis pass, each gated by the current render mode.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface(
		 System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]

	public class RadarAxis : VerticalAxis
	{
		/// <summary>
		/// Number of spokes, taken as the largest point count among radar series; every angle
		/// formula divides by it.
		/// </summary>
		[NonSerialized]
		internal int m_nCategoryCount;

		/// <summary>
		/// Z of the center point; spoke ends lie at Z 0, so a nonzero elevation turns the radar
		/// into a cone.
		/// </summary>
		[NonSerialized]
		internal float m_fCenterElevation;
		/// <summary>
		/// Half the chart width and, below, half its height: the semi-axes of the ellipse on which
		/// the spoke ends lie.
		/// </summary>
		internal float m_fXRadius;
		internal float m_fYRadius;
		/// <summary>
		/// Extra length added past each spoke's end when placing category texts.
		/// </summary>
		internal float m_fLabelsDetachment;
		internal TypedArrayList m_arrCategoryLabels;
		/// <summary>
		/// When false, category texts come from m_arrCategoryLabels, cycled by category index.
		/// </summary>
		internal bool m_bAutoCategoryLabels;
		internal ChartText m_LabelsText;

		[EditorBrowsable( EditorBrowsableState.Never )]
		public RadarAxis()
			: base()
		{
			m_nCategoryCount    = 0;
			m_arrCategoryLabels = new TypedArrayList( "Radar Category Custom Labels", 
				typeof( string ) );
			m_fXRadius          = 0f;
			m_fYRadius          = 0f;
			m_fLabelsDetachment = 5f;
			m_fCenterElevation = 0f;
			m_LabelsText        = new ChartText();
		}

		internal override bool IsSpecialAxis()
		{
			return true;
		}

		/// <summary>
		/// The center is placed halfway up the Y radius. The dimensions use the Y radius as the
		/// height and the axis width for both X and Z.
		/// </summary>
		internal override void CalculateCenterAndDimensions()
		{
			m_CenterVector.SetXYZ( 0f,
				m_fYRadius / 2f,
				m_fCenterElevation );
			m_DimensionsVector.SetXYZ( m_fWidth, m_fYRadius, m_fWidth );
		}

		/// <summary>
		/// Maps a value onto a ruler spanning 0 to the Y radius, which is the length of the upright
		/// spoke. The same Ruler is rescaled per spoke by GetValueVector, so its begin and end must
		/// be reset before each use, as done here.
		/// </summary>
		internal override float GetValueCoordinate( double dValue )
		{
			Ruler.m_fBegin = 0f;
			Ruler.m_fEnd   = m_fYRadius;
			Ruler.CalculateBeginAndScale();
			return Ruler.GetValueCoordinate( dValue );
		}

		internal override void RenderConstLines()
		{
			// Constant lines are drawn as closed polygons through every spoke, and this happens
			// only in the line pass.
			if( m_RenderMode != RenderMode.rmLines ) return;

			Xceed.Chart.GLCore.GLVector pos = new Xceed.Chart.GLCore.GLVector();

			for( int i = 0; i < m_AxisConstlines.Count; ++i )
			{
				AxisConstLine axisConstline = ( AxisConstLine )m_AxisConstlines[ i ];

				// Only line-style constant lines are drawn, and values outside the scale are
				// skipped.
				if( axisConstline.Style != ConstLineStyle.Line )
					continue;

				if( IsValueInScale( axisConstline.m_dValue ) == false )
					continue;

				RenderRadarLine( axisConstline.m_dValue, axisConstline.m_LineProps );
			}
		}

		/// <summary>
		/// The axis runs from the elevated center to the top of the upright spoke at Z 0, matching
		/// the cone shape of GetValueVector.
		/// </summary>
		internal override Xceed.Chart.GLCore.GLVector GetBeginVector()
		{
			return new Xceed.Chart.GLCore.GLVector( 0f, 0f, m_fCenterElevation );
		}

		internal override Xceed.Chart.GLCore.GLVector GetEndVector()
		{
			return new Xceed.Chart.GLCore.GLVector( 0f, m_fYRadius, 0f );
		}

		/// <summary>
		/// Each added step returns early unless the render mode matches: texts need the text pass
		/// and lines need the line pass. The same call therefore serves every pass.
		/// </summary>
		internal override void Render( ChartControlScene scene, RenderMode rm )
		{
			base.Render( scene, rm );
			this.RenderRadianTexts();
			this.RenderRadianLines();
			this.RenderGridLines( true );
			this.RenderGridLines( false );
		}

		/// <summary>
		/// Value texts are placed along the upright spoke (category 0), shifted in X by the offset
		/// and raised 0.5 in Z. With staggering they step further left by index modulo the stagger
		/// levels; e.g. 3 levels and index 4 give one stagger offset.
		/// </summary>
		internal override void RenderText(
			int nIndex, double dValue, string sText, float fOffset )
		{
			Xceed.Chart.GLCore.GLVector pos = GetValueVector( dValue, 0 );
			pos.x += fOffset;
			pos.z += .5f;

			if( IsCoordinateInRuler( pos.y ) == false )
				return;

			if( m_bStaggerTexts )
			{
				pos.x -= m_fStaggerOffset * ( nIndex % m_nStaggerLevels );
			}

			m_Text.Render( m_Scene, m_Chart.Camera, pos, sText );
		}

		internal override void RenderMajorTicks()
		{
			// With Line style ticks start at the axis center; otherwise they start half the axis
			// width out, and the same amount is taken off their Z.
			float fTickOffset = m_AxisStyle == AxisStyle.Line ? 0f : m_fWidth / 2f;
			Xceed.Chart.GLCore.GLVector rawPos = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosIn = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosIn2 = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosOut = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosOut2 = new Xceed.Chart.GLCore.GLVector();
			curPosIn.x = 0 + fTickOffset;
			curPosIn2.x = curPosIn.x + m_fInnerTickLength;
			curPosOut.x = 0 - fTickOffset;
			curPosOut2.x = curPosOut.x - m_fOuterTickLength;
			int i;

			// Inner ticks extend toward +X and outer ticks toward -X, each at the Y and Z of the
			// major tick's point on the upright spoke.
			if( m_InnerTickLineProps.CanRender() && ( m_fInnerTickLength > 0 ) )
			{
				m_InnerTickLineProps.Activate( m_Scene );

				for( i = 0; i < Scale.m_arrMajorTicks.Count; ++i )
				{
					rawPos = GetValueVector( Xceed.Chart.Utilities.CommonFunctions.ToDouble( Scale.m_arrMajorTicks[ i ] ), 0 );

					// Ticks whose Y falls outside the ruler are skipped.
					if( IsCoordinateInRuler( rawPos.y ) == false )
						continue;

					curPosIn.y = rawPos.y;
					curPosIn2.y = rawPos.y;
					curPosIn.z = rawPos.z - fTickOffset;
					curPosIn2.z = rawPos.z - fTickOffset;
					m_Scene.Line.v1 = curPosIn;
					m_Scene.Line.v2 = curPosIn2;
					m_Scene.Line.RenderBorderOverlap();
				}
			}

			if( m_OuterTickLineProps.CanRender() && ( m_fOuterTickLength > 0 ) )
			{
				m_OuterTickLineProps.Activate( m_Scene );

				for( i = 0; i < Scale.m_arrMajorTicks.Count; ++i )
				{
					rawPos = GetValueVector( Xceed.Chart.Utilities.CommonFunctions.ToDouble( Scale.m_arrMajorTicks[ i ] ), 0 );

					if( IsCoordinateInRuler( rawPos.y ) == false )
						continue;

					curPosOut.y = rawPos.y;
					curPosOut2.y = rawPos.y;
					curPosOut.z = rawPos.z - fTickOffset;
					curPosOut2.z = rawPos.z - fTickOffset;
					m_Scene.Line.v1 = curPosOut;
					m_Scene.Line.v2 = curPosOut2;
					m_Scene.Line.RenderBorderOverlap();
				}
			}
		}

		/// <summary>
		/// Minor ticks are drawn only on the outer side, and unlike major ticks their Z is not
		/// taken from the tick's point.
		/// </summary>
		internal override void RenderMinorTicks()
		{
			if( ( m_MinorTickLineProps.CanRender() == false ) || ( m_fMinorTickLength <= 0 ) )
				return;

			float fTickOffset = m_AxisStyle == AxisStyle.Line ? 0f : m_fWidth / 2f;
			Xceed.Chart.GLCore.GLVector rawPos = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosOut = new Xceed.Chart.GLCore.GLVector();
			Xceed.Chart.GLCore.GLVector curPosOut2 = new Xceed.Chart.GLCore.GLVector();
			curPosOut.x = 0 - fTickOffset;
			curPosOut2.x = curPosOut.x - m_fMinorTickLength;

			m_MinorTickLineProps.Activate( m_Scene );

			for( int i = 0; i < Scale.m_arrMinorTicks.Count; ++i )
			{
				rawPos = GetValueVector( Xceed.Chart.Utilities.CommonFunctions.ToDouble( Scale.m_arrMinorTicks[ i ] ), 0 );

				if( IsCoordinateInRuler( rawPos.y ) == false )
					continue;

				curPosOut.y = rawPos.y;
				curPosOut2.y = rawPos.y;
				m_Scene.Line.v1 = curPosOut;
				m_Scene.Line.v2 = curPosOut2;
				m_Scene.Line.RenderBorderOverlap();
			}
		}

		/// <summary>
		/// Each non-empty, in-scale label is placed at its value's height on the upright ruler and
		/// then moved by its offset along the label angle. The cosine part moves X away from the
		/// axis center, the sine part (fZOffset) is added to Y, and Z stays at the center's Z. E.g.
		/// angle 0 with offset 10 puts the label 10 units right of the center.
		/// </summary>
		internal override void RenderCustomLabels()
		{
			float fXOffset, fZOffset;
			double dAngle;
			AxisLabel axisLabel;
			Xceed.Chart.GLCore.GLVector pos = new Xceed.Chart.GLCore.GLVector();

			for( int i = 0; i < m_AxisCustomLabels.Count; ++i )
			{
				axisLabel = m_AxisCustomLabels[ i ];

				if( axisLabel.m_sText.Length == 0 )
					continue;

				if( IsValueInScale( axisLabel.m_dValue ) == false )
					continue;

				pos.y = GetValueCoordinate( axisLabel.m_dValue );

				if( IsCoordinateInRuler( pos.y ) == false )
					continue;

				dAngle   = Xceed.Chart.GLCore.GLUtils.Degree2Rad( axisLabel.m_nAngle );
				fXOffset = (float)Math.Cos( dAngle ) * axisLabel.m_fOffset;
				fZOffset = (float)Math.Sin( dAngle ) * axisLabel.m_fOffset;
				pos.x    = m_CenterVector.x + fXOffset;
				pos.y += fZOffset;
				pos.z    = m_CenterVector.z;
				axisLabel.TextProps.Render( m_Scene, m_Chart.Camera,
					pos, axisLabel.m_sText );
			}
		}

		/// <summary>
		/// Draws a leader from the axis center at the label's height to the same offset point
		/// RenderCustomLabels uses, so the two methods must keep the same geometry to stay joined.
		/// </summary>
		internal override void RenderCustomLabelsLines()
		{
			float fXOffset, fZOffset;
			double dAngle;
			AxisLabel axisLabel;
			Xceed.Chart.GLCore.GLLine line = m_Scene.Line;

			for( int i = 0; i < m_AxisCustomLabels.Count; ++i )
			{
				axisLabel = m_AxisCustomLabels[ i ];

				if( axisLabel.LineProps.CanRender() == false )
					continue;

				if( axisLabel.m_sText.Length == 0 )
					continue;

				if( IsValueInScale( axisLabel.m_dValue ) == false )
					continue;

				line.v1.y = GetValueCoordinate( axisLabel.m_dValue );

				if( IsCoordinateInRuler( line.v1.y ) == false )
					continue;

				line.v1.x = m_CenterVector.x;
				line.v1.z = m_CenterVector.z;
				dAngle    = Xceed.Chart.GLCore.GLUtils.Degree2Rad( axisLabel.m_nAngle );
				fXOffset  = (float)Math.Cos( dAngle ) * axisLabel.m_fOffset;
				fZOffset  = (float)Math.Sin( dAngle ) * axisLabel.m_fOffset;
				line.v2.x = line.v1.x + fXOffset;
				line.v2.y = line.v1.y + fZOffset;
				line.v2.z = m_CenterVector.z;
				axisLabel.LineProps.Activate( m_Scene );
				line.RenderBorder();
			}
		}

		[
			Description( "Controls the detachment of category labels" ),
			Category( "Radar Axis Specific" )
		]
		public float RadarLabelsDetachment
		{
			get
			{
				return m_fLabelsDetachment;
			}
			set
			{
				m_fLabelsDetachment = value;
			}
		}

		[
			Description( "Provides access to the radar labels" ),
			Category( "Radar Axis Specific" )
		]
		public TypedArrayList RadarLabels
		{
			get
			{
				return m_arrCategoryLabels;
			}

			set
			{
				m_arrCategoryLabels = value;
			}
		}

		/// <summary>
		/// When true, categories are numbered from 1 and RadarLabels is ignored.
		/// </summary>
		[
			Description( "Controls whether the radar axis will use automatic or user defined labels" ),
			Category( "Radar Axis Specific" )
		]
		public bool AutoRadarLabels
		{
			get
			{
				return m_bAutoCategoryLabels;
			}

			set
			{
				m_bAutoCategoryLabels = value;
			}
		}

		[
			Description( "Provides access to the ChartText object controlling the appearance of the radar category texts" ),
			Category( "Radar Axis Specific" )
		]
		public ChartText RadarLabelsText
		{
			get
			{
				return m_LabelsText;
			}
			set
			{
				m_LabelsText = value;
			}
		}

		/// <summary>
		/// Resets the count and scans every radar series through the first/next iteration that ends
		/// at -1, keeping the largest Values count. E.g. series with 5 and 8 points give 8 spokes.
		/// </summary>
		internal void CalculateRadarParameters()
		{
			m_fXRadius          = m_Chart.Width / 2f;
			m_fYRadius          = m_Chart.Height / 2f;
			m_fCenterElevation = m_Chart.Depth;

			m_nCategoryCount    = 0;

			for( int index = m_Chart.Series.GetFirstFromType( SeriesType.Radar );
				index != -1;
				index = m_Chart.Series.GetNextFromType( SeriesType.Radar, index ) )
			{
				int nPointCount = ( ( RadarSeries )m_Chart.Series[ index ] ).Values.Count;

				if( nPointCount > m_nCategoryCount )
					m_nCategoryCount = nPointCount;
			}
		}

		/// <summary>
		/// Returns the end of spoke nCat on the ellipse at Z 0, extended by fRadiusExtra in the
		/// same direction. E.g. with 4 categories, nCat 1 has angle 0 and points along +X with
		/// length equal to the X radius.
		/// </summary>
		internal Xceed.Chart.GLCore.GLVector GetRadianEndVector(
			int nCat, float fRadiusExtra )
		{
			double dAngle = Math.PI / 2 - nCat * Math.PI * 2 / m_nCategoryCount;
			float fLength = GetRadianLength( dAngle );
			fLength += fRadiusExtra;

			return new Xceed.Chart.GLCore.GLVector
				( (float)( fLength * Math.Cos( dAngle ) ),
				( float)( fLength * Math.Sin( dAngle ) ), 0f );
		}

		/// <summary>
		/// Returns the distance from the center to the ellipse along dAngle, using the polar form r
		/// = 1/sqrt((cos/a)^2 + (sin/b)^2) with the X and Y radii as a and b. At angle 0 it gives
		/// the X radius, and at pi/2 the Y radius.
		/// </summary>
		internal float GetRadianLength( double dAngle )
		{
			float fRadius = (float)Math.Sqrt
				( 1 / ( Math.Pow( Math.Cos( dAngle ) / m_fXRadius, 2 ) +
				Math.Pow( Math.Sin( dAngle ) / m_fYRadius, 2 ) ) );

			return fRadius;
		}

		/// <summary>
		/// Maps the value with the ruler spanning 0 to this spoke's length, then projects the
		/// result along the spoke angle. Shorter spokes on a flattened ellipse therefore get a
		/// proportionally shorter scale.
		/// </summary>
		internal Xceed.Chart.GLCore.GLVector GetValueVector( double dValue, int nCat )
		{
			Xceed.Chart.GLCore.GLVector retValue = new Xceed.Chart.GLCore.GLVector();
			double dAngle = Math.PI / 2 - nCat * Math.PI * 2 / m_nCategoryCount;
			float fRadius = GetRadianLength( dAngle );
			Ruler.m_fBegin = 0f;
			Ruler.m_fEnd   = fRadius;
			Ruler.CalculateBeginAndScale();
			float fValue = Ruler.GetValueCoordinate( dValue );

			retValue.x = (float)( fValue * Math.Cos( dAngle ) );
			retValue.y = (float)( fValue * Math.Sin( dAngle ) );
			// Z falls linearly from the center elevation to 0 at the spoke end. E.g. elevation 20,
			// spoke length 100 and value coordinate 25 give Z 15.
			retValue.z = m_fCenterElevation -
				fValue * m_fCenterElevation / fRadius;

			return retValue;
		}

		/// <summary>
		/// Runs in the text pass only. With auto labels off, custom labels repeat cyclically, e.g.
		/// 3 labels over 5 categories give labels 0, 1, 2, 0, 1. With no labels and auto off, every
		/// category gets empty text.
		/// </summary>
		protected void RenderRadianTexts()
		{
			if( m_RenderMode != RenderMode.rmText ) return;
			Xceed.Chart.GLCore.GLVector pos = new Xceed.Chart.GLCore.GLVector();
			string sText = string.Empty;

			for( int nCat = 0; nCat < m_nCategoryCount; ++nCat )
			{
				if( m_bAutoCategoryLabels )
				{
					sText = string.Format( "{0}", nCat + 1 );
				}
				else if( m_arrCategoryLabels.Count > 0 )
				{
					sText = ( string )m_arrCategoryLabels[ nCat % m_arrCategoryLabels.Count ];
				}

				pos = GetRadianEndVector( nCat, m_fLabelsDetachment );

				// The shared text object's alignment is replaced per category and restored
				// afterwards, so its configured setting is kept.
				Xceed.Chart.GLCore.HorizontalAlign hAlign = m_LabelsText.HorizontalAlign;
				m_LabelsText.HorizontalAlign = GetDataLabelHorizontalAlign( nCat );

				m_LabelsText.Render( m_Scene, m_Chart.Camera, pos, sText );

				m_LabelsText.HorizontalAlign = hAlign;
			}
		}

		/// <summary>
		/// Draws one closed radar polygon for each displayed major or minor tick value, using the
		/// matching grid line properties, only in the line pass.
		/// </summary>
		protected void RenderGridLines( bool bMajor )
		{
			if( m_RenderMode != RenderMode.rmLines ) return;

			ArrayList arrTicks;

			if( bMajor )
			{
				arrTicks = m_arrDisplayedMajorTicks;
			}
			else
			{
				arrTicks = m_arrDisplayedMinorTicks;
			}

			// pre-allocate
			Xceed.Chart.GLCore.GLVector pos = new Xceed.Chart.GLCore.GLVector();

			LineProperties lp;

			if( bMajor )
			{
				lp = m_MajorLineProps;
			}
			else
			{
				lp = m_MinorLineProps;
			}

			// render the lines

			for( int t = 0; t < arrTicks.Count; ++t )
			{
				RenderRadarLine( Xceed.Chart.Utilities.CommonFunctions.ToDouble( arrTicks[ t ] ), lp );
			}
		}

		/// <summary>
		/// Joins the value's points on consecutive spokes, then closes the polygon from the first
		/// spoke to the last. E.g. 4 categories draw 0-1, 1-2, 2-3 and the closing 0-3. Callers
		/// must be in the line pass; the assert checks this only in debug builds.
		/// </summary>
		protected void RenderRadarLine( double dValue, LineProperties lp )
		{
			System.Diagnostics.Debug.Assert( m_RenderMode == RenderMode.rmLines );
			lp.Activate( m_Scene );

			for( int i = 1; i < m_nCategoryCount; ++i )
			{
				m_Scene.Line.v1 = GetValueVector( dValue, i - 1 );
				m_Scene.Line.v2 = GetValueVector( dValue, i );
				m_Scene.Line.RenderBorder();
			}
			// don't forget the last point
			m_Scene.Line.v1 = GetValueVector( dValue, 0 );
			m_Scene.Line.v2 = GetValueVector( dValue, m_nCategoryCount - 1 );
			m_Scene.Line.RenderBorder();
		}

		/// <summary>
		/// Draws each spoke from the elevated center to its ellipse end at Z 0 using the axis
		/// border properties. v1 is set once because every spoke shares it.
		/// </summary>
		protected void RenderRadianLines()
		{
			if( m_RenderMode != RenderMode.rmLines ) return;
			m_Border.Activate( m_Scene );
			m_Scene.Line.v1.SetXYZ( 0f, 0f, m_fCenterElevation );

			for( int nCat = 0; nCat < m_nCategoryCount; ++nCat )
			{
				m_Scene.Line.v2 = GetRadianEndVector( nCat, 0f );
				m_Scene.Line.RenderBorder();
			}            
		}

		/// <summary>
		/// The top spoke, and the bottom spoke when the count is even, are centered. Spokes with
		/// angles between -3pi/2 and -pi/2 (the left half) are right-aligned and the rest
		/// left-aligned. E.g. with 4 categories, category 1 (angle 0) is left-aligned and category
		/// 3 (angle -pi) is right-aligned.
		/// </summary>
		protected Xceed.Chart.GLCore.HorizontalAlign GetDataLabelHorizontalAlign( int nCat )
		{
			Xceed.Chart.GLCore.HorizontalAlign hAlign;

			double 	dAngle = Math.PI / 2 - nCat * Math.PI * 2 / m_nCategoryCount;

			if( nCat == 0 || ( m_nCategoryCount % 2 == 0 && nCat == m_nCategoryCount / 2 ) )
			{
				hAlign = Xceed.Chart.GLCore.HorizontalAlign.Center;
			}
			else if( dAngle < -Math.PI / 2 && dAngle > -( Math.PI / 2 + Math.PI ) )
			{
				hAlign = Xceed.Chart.GLCore.HorizontalAlign.Right;
			}
			else
			{
				hAlign = Xceed.Chart.GLCore.HorizontalAlign.Left;
			}

			return hAlign;
		}

	}
}
