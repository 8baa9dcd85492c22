/*
 * Places a vertical chart axis inside the chart's 3D box and draws its ticks, labels, constant
 * lines and custom labels there. CalculateCenterAndDimensions fills m_CenterVector and
 * m_DimensionsVector from the ruler, the chosen corner and optional synchronization with other
 * axes. GetBeginVector, GetEndVector and every render method read those vectors, so it must run
 * before them. Each render method maps values with GetValueCoordinate and skips any whose
 * coordinate falls outside the ruler. Drawing goes through the scene's shared Line and Quad2S
 * objects. Constant lines are outlined in the line pass and filled as planes in the other passes.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;

using Xceed.Chart.Utilities;
using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using System.Runtime.InteropServices;
using CommonFunctions = Xceed.Chart.Utilities.CommonFunctions;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Define a 3D vertical axis.
	/// </summary>
	[ ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	[Serializable]
	public class VerticalAxis : Axis
	{
		///<exclude/>
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public VerticalAxis()
		{
			ScaleMode = AxisScaleMode.Numeric;
			m_AxisOrientation = AxisOrientation.Vertical;

			// Three position entries are registered, with sync axis ids 3, 2 and 4.
			// CalculateCenterAndDimensions later asks this list for its active x and z entries.
			NAxisPosition apos = new NAxisPosition();
			apos.m_SyncAxisId = 3;
			m_arrAxisPositions.Add( apos );
			apos = new NAxisPosition();
			apos.m_SyncAxisId = 2;
			m_arrAxisPositions.Add( apos );
			apos = new NAxisPosition();
			apos.m_SyncAxisId = 4;
			m_arrAxisPositions.Add( apos );
		}

		///<exclude/>
		override public void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			// Clearing first keeps the list at exactly these four walls, even if the method runs
			// more than once.
			m_arrAllowedWalls.Clear();

			m_arrAllowedWalls.Add( ChartWallType.Left );
			m_arrAllowedWalls.Add( ChartWallType.Back );
			m_arrAllowedWalls.Add( ChartWallType.Right );
			m_arrAllowedWalls.Add( ChartWallType.Front );
		}

		// ---------------------------------------------------------------------
		// calc

		///<exclude/>
		override internal void CalculateCenterAndDimensions()
		{
			// height
			float fBegin = ( m_AxisRuler.m_nPositionStartPercent == 0 ) ?
				m_Chart.OuterBeginY : m_AxisRuler.m_fBegin;
			// A ruler that starts at 0 percent snaps to the chart's OuterBeginY, and one that ends
			// at 100 percent snaps to EndY. Any other ruler uses its own m_fBegin or m_fEnd. For
			// example, fBegin 0 and fEnd 40 give a height of 40 and a center y of 20.
			float fEnd = ( m_AxisRuler.m_nPositionEndPercent == 100 ) ?
				m_Chart.EndY : m_AxisRuler.m_fEnd;
			Debug.Assert( fEnd >= fBegin );

			// The axis is treated as a box that is m_fWidth thick in x and z and as tall as the
			// ruler span.
			m_DimensionsVector.x = m_fWidth;
			m_DimensionsVector.y = fEnd - fBegin;
			m_DimensionsVector.z = m_fWidth;
			m_CenterVector.y = fBegin + m_DimensionsVector.y * 0.5f;

			// position
			switch( m_PredefinedPos )
			{
				// Each predefined position picks a vertical edge of the outer box: begin or end x,
				// combined with begin or end z. An unknown position asserts and leaves x and z
				// unchanged.
				case AxisPredefinedPosition.FrontLeft:
					m_CenterVector.x = m_Chart.OuterBeginX;
					m_CenterVector.z = m_Chart.OuterBeginZ;
					break;
				case AxisPredefinedPosition.BackRight:
					m_CenterVector.x = m_Chart.OuterEndX;
					m_CenterVector.z = m_Chart.OuterEndZ;
					break;
				case AxisPredefinedPosition.FrontRight:
					m_CenterVector.x = m_Chart.OuterEndX;
					m_CenterVector.z = m_Chart.OuterBeginZ;
					break;
				default:
					Debug.Assert( false );
					break;
			}

			// sync
			NAxisPosition apos = m_arrAxisPositions.GetActiveXAxis();
			// An active x position overrides the corner's x. Its value is clamped to the
			// referenced axis's scale and converted to that axis's coordinate.
			if( apos != null )
			{
				Axis axis = m_Chart.Axis(apos.m_SyncAxisId);
				double dValue = apos.m_dValue;
				axis.ClampToScale( ref dValue );
				m_CenterVector.x = axis.GetValueCoordinate( dValue );
			}

			// sync
			apos = m_arrAxisPositions.GetActiveZAxis();
			// The z position is synchronized the same way. Afterwards m_fPositionOffset is added
			// to x, so the offset also shifts a synchronized position.
			if( apos != null )
			{
				Axis axis = m_Chart.Axis(apos.m_SyncAxisId);
				double dValue = apos.m_dValue;
				axis.ClampToScale( ref dValue );
				m_CenterVector.z = axis.GetValueCoordinate( dValue );
			}

			// position offset
			m_CenterVector.x += m_fPositionOffset;
		}

		///<exclude/>
		override internal GLVector GetBeginVector()
		{
			// GLVector is a value type, so changing the copy leaves m_CenterVector as it is.
			// Center minus half the height gives the bottom end, which is fBegin from the
			// calculation.
			GLVector vect = m_CenterVector;
			vect.y -= m_DimensionsVector.y * 0.5f;
			return vect;
		}

		///<exclude/>
		override internal GLVector GetEndVector()
		{
			GLVector vect = m_CenterVector;
			vect.y += m_DimensionsVector.y * 0.5f;
			return vect;
		}

		// ---------------------------------------------------------------------

		///<exclude/>
		override internal void RenderText( int nIndex, double dValue, string sText, float fOffset )
		{
			GLVector txt_pos;

			// Text is offset from the axis center by fOffset in x and by 0.5 in z. Its y follows
			// the value.
			txt_pos.x = m_CenterVector.x + fOffset;
			txt_pos.y = this.GetValueCoordinate( dValue );
			txt_pos.z = m_CenterVector.z + 0.5f;

			if( IsCoordinateInRuler(txt_pos.y) == false )
				return; // outside axis' ruler

			// Staggering cycles labels through m_nStaggerLevels rows. With 3 levels and an offset
			// of 2, index 4 gives 4 % 3 = 1, a shift of 2. Left axes shift toward -x and right
			// axes toward +x.
			if( m_bStaggerTexts )
			{
				switch( m_PredefinedPos )
				{
					case AxisPredefinedPosition.FrontLeft:
						txt_pos.x -= m_fStaggerOffset * (nIndex%m_nStaggerLevels);
						break;
					case AxisPredefinedPosition.FrontRight:
					case AxisPredefinedPosition.BackRight:
						txt_pos.x += m_fStaggerOffset * (nIndex%m_nStaggerLevels);
						break;
					default:
						Debug.Assert( false );
						return;
				}
			}

			// render
			m_Text.Render( m_Scene, m_Chart.Camera, txt_pos, sText );
		}

		///<exclude/>
		override internal void RenderMajorTicks()
		{
			float fValueCoord;
			// A Line-style axis has no thickness, so ticks start at its center. Other styles start
			// ticks at the box surface, half the width away.
			float fExteriorOffset = ( m_AxisStyle == AxisStyle.Line ) ? (0) : (m_fWidth * 0.5f);
			GLVector inner_from = new GLVector();
			GLVector inner_to   = new GLVector();
			GLVector outer_from = new GLVector();
			GLVector outer_to   = new GLVector();

			// All tick endpoints share one z, offset from the center by the same exterior amount.
			inner_from.z = m_CenterVector.z + fExteriorOffset;
			inner_to.z   = inner_from.z;
			outer_from.z = inner_from.z;
			outer_to.z   = inner_from.z;

			switch( m_PredefinedPos )
			{
				// On a FrontLeft axis, inner ticks run toward +x, into the chart, and outer ticks
				// run toward -x. Right-side axes mirror this.
				case AxisPredefinedPosition.FrontLeft:
					inner_from.x = m_CenterVector.x + fExteriorOffset;
					inner_to.x   = inner_from.x + m_fInnerTickLength;

					outer_from.x = m_CenterVector.x - fExteriorOffset;
					outer_to.x   = outer_from.x - m_fOuterTickLength;
					break;
				case AxisPredefinedPosition.FrontRight:
				case AxisPredefinedPosition.BackRight:
					inner_from.x = m_CenterVector.x - fExteriorOffset;
					inner_to.x   = inner_from.x - m_fInnerTickLength;

					outer_from.x = m_CenterVector.x + fExteriorOffset;
					outer_to.x   = outer_from.x + m_fOuterTickLength;
					break;
				default:
					Debug.Assert( false );
					return;
			}

			// A pass is skipped when its line properties cannot render or its length is not
			// positive. Each major tick value is converted to double and mapped to a y coordinate.
			if( m_InnerTickLineProps.CanRender() && (m_fInnerTickLength > 0) )
			{
				m_InnerTickLineProps.Activate( m_Scene );
				for( int i = 0; i < Scale.m_arrMajorTicks.Count; ++i )
				{
					fValueCoord = this.GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMajorTicks[i] ) );
					if( IsCoordinateInRuler(fValueCoord) == false )
						continue; // outside axis' ruler

					inner_from.y = inner_to.y = fValueCoord;
					m_Scene.Line.v1 = inner_from;
					m_Scene.Line.v2 = inner_to;
					m_Scene.Line.RenderBorderOverlap();
				}
			}

			if( m_OuterTickLineProps.CanRender() && (m_fOuterTickLength > 0) )
			{
				m_OuterTickLineProps.Activate( m_Scene );
				for( int i = 0; i < Scale.m_arrMajorTicks.Count; ++i )
				{
					fValueCoord = this.GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMajorTicks[i] ) );
					if( IsCoordinateInRuler(fValueCoord) == false )
						continue; // outside axis' ruler

					outer_from.y = outer_to.y = fValueCoord;
					m_Scene.Line.v1 = outer_from;
					m_Scene.Line.v2 = outer_to;
					m_Scene.Line.RenderBorderOverlap();
				}
			}
		}

		///<exclude/>
		override internal void RenderMinorTicks()
		{
			// Minor ticks are drawn on the outer side only, and only when both the properties and
			// the length allow it.
			if( m_MinorTickLineProps.CanRender() == false )
				return;

			if( m_fMinorTickLength <= 0 )
				return;

			float fValueCoord;
			float fExteriorOffset = ( m_AxisStyle == AxisStyle.Line ) ? (0) : (m_fWidth * 0.5f);
			GLVector from = new GLVector();
			GLVector to   = new GLVector();

			from.z = m_CenterVector.z + fExteriorOffset;
			to.z   = from.z;

			switch( m_PredefinedPos )
			{
				case AxisPredefinedPosition.FrontLeft:
					from.x = m_CenterVector.x - fExteriorOffset;
					to.x   = from.x - m_fMinorTickLength;
					break;
				case AxisPredefinedPosition.FrontRight:
				case AxisPredefinedPosition.BackRight:
					from.x = m_CenterVector.x + m_fWidth * 0.5f;
					to.x   = from.x + m_fMinorTickLength;
					break;
				default:
					Debug.Assert( false );
					return;
			}

			m_MinorTickLineProps.Activate( m_Scene );
			// The same from and to vectors are reused for every tick; only y changes between
			// iterations.
			for( int i = 0; i < Scale.m_arrMinorTicks.Count; ++i )
			{
				fValueCoord = this.GetValueCoordinate( CommonFunctions.ToDouble(Scale.m_arrMinorTicks[i]) );
				if( IsCoordinateInRuler(fValueCoord) == false )
					continue; // outside axis' ruler

				from.y = to.y = fValueCoord;
				m_Scene.Line.v1 = from;
				m_Scene.Line.v2 = to;
				m_Scene.Line.RenderBorderOverlap();
			}
		}

		///<exclude/>
		override internal void RenderConstLines()
		{
			GLVector v1 = new GLVector();
			GLVector v2 = new GLVector();
			AxisConstLine cl;
			int i;

			// The line pass draws only outlines, for every const line style. The other passes
			// fill only Plane const lines, since Line style has no area to fill.
			if( m_RenderMode == RenderMode.rmLines )
			{
				// render normal borders
				for( i = 0; i < m_AxisConstlines.Count; ++i )
				{
					cl = m_AxisConstlines[i];

					if( cl.m_LineProps.CanRender() == false )
						continue; // don't render

					// A constant line must pass two checks: its value must lie in the scale, and
					// its mapped coordinate must lie in the ruler.
					if( IsValueInScale(cl.m_dValue) == false )
						continue; // outside axis'scale, don't render

					v2.y = v1.y = this.GetValueCoordinate( cl.m_dValue );
					if( IsCoordinateInRuler(v1.y) == false )
						continue; // outside axis' ruler

					// set x's
					GetLineXCoords( cl, ref v1, ref v2 );

					// render depending on the const line's style
					this.RenderConstLineBorders( cl, ref v1, ref v2 );
				}
			}
			else
			{
				// render polygons
				for( i = 0; i < m_AxisConstlines.Count; ++i )
				{
					cl = m_AxisConstlines[i];
					// Line-style constant lines have no area, so they are skipped in fill passes.
					// The fill effect can also drop a line from the current pass.
					if( cl.Style == ConstLineStyle.Line )
						continue; // don't render the borders

					if( cl.m_FillEffect.MustBeSkippedInPass(m_RenderMode) )
						continue;

					if( IsValueInScale(cl.m_dValue) == false )
						continue; // outside axis'scale, don't render

					v2.y = v1.y = this.GetValueCoordinate( cl.m_dValue );
					if( IsCoordinateInRuler(v1.y) == false )
						continue; // outside axis' ruler

					// set x's
					GetLineXCoords( cl, ref v1, ref v2 );

					// render depending on the const line's style
					this.RenderConstLinePolygons( cl, ref v1, ref v2 );
				}
			}
			// Geometry batched by either branch is flushed once, after the loop.
			m_Scene.FlushArrays();
		}

		///<exclude/>
		override internal void RenderCustomLabels()
		{
			float fX, fY;
			double dAngle;
			AxisLabel cl;
			GLVector txt_pos = new GLVector();
			for( int i = 0; i < m_AxisCustomLabels.Count; ++i )
			{
				cl = m_AxisCustomLabels[i];

				// Labels with empty text are skipped before any mapping is done.
				if( cl.m_sText.Length == 0 ) continue;
				if( this.IsValueInScale(cl.m_dValue) == false )
					continue; // outside axis'scale, don't render

				txt_pos.y = this.GetValueCoordinate( cl.m_dValue );
				if( IsCoordinateInRuler(txt_pos.y) == false )
					continue; // outside axis' ruler

				// The offset is applied in polar form. An angle of 90 with an offset of 10 gives
				// fX ≈ 0 and fY = 10, so the text sits 10 above the value's point. Unlike
				// RenderText, z is the axis center with no extra nudge.
				dAngle = GLUtils.Degree2Rad( cl.m_nAngle );
				fX = (float)Math.Cos( dAngle ) * cl.m_fOffset;
				fY = (float)Math.Sin( dAngle ) * cl.m_fOffset;

				txt_pos.x = m_CenterVector.x + fX;
				txt_pos.y += fY;
				txt_pos.z = m_CenterVector.z;

				cl.TextProps.Render( m_Scene, m_Chart.Camera, txt_pos, cl.m_sText );
			}
		}

		///<exclude/>
		override internal void RenderCustomLabelsLines()
		{
			float fX, fY;
			double dAngle;
			AxisLabel cl;

			// The scene's shared line object is filled in and rendered for each label.
			GLLine line = m_Scene.Line;
			for( int i = 0; i < m_AxisCustomLabels.Count; ++i )
			{
				cl = m_AxisCustomLabels[i];

				if( cl.LineProps.CanRender() == false )
					continue;

				// Labels without text get no leader line either, matching RenderCustomLabels.
				if( cl.m_sText.Length == 0 ) continue;
				if( this.IsValueInScale(cl.m_dValue) == false )
					continue; // outside axis'scale, don't render

				// point 1
				line.v1.y = this.GetValueCoordinate( cl.m_dValue );
				if( IsCoordinateInRuler(line.v1.y) == false )
					continue; // outside axis' ruler

				line.v1.x = m_CenterVector.x;
				line.v1.z = m_CenterVector.z;

				// point 2
				dAngle = GLUtils.Degree2Rad( cl.m_nAngle );
				// The end point uses the same polar offset as the label text, so the line joins
				// the axis to the label position.
				fX = (float)Math.Cos( dAngle ) * cl.m_fOffset;
				fY = (float)Math.Sin( dAngle ) * cl.m_fOffset;
				line.v2.x = line.v1.x + fX;
				line.v2.y = line.v1.y + fY;
				line.v2.z = m_CenterVector.z;

				// render
				cl.LineProps.Activate( m_Scene );
				line.RenderBorder();
			}
		}

		// ---------------------------------------------------------------------

		///<exclude/>
		protected void GetLineXCoords( AxisConstLine cl, ref GLVector vecBegin, ref GLVector vecEnd )
		{
			// When begin/end is enabled, x values are assigned only if the referenced axis is an
			// NHorizontalAxis. Each value is clamped to that axis's scale, mapped to a coordinate,
			// and then clamped to its ruler. When begin/end is disabled, the line spans BeginX to
			// EndX.
			if( cl.m_bEnableBeginEnd )
			{
				// begin
				Axis reference = m_Chart.Axis( cl.m_BeginEndAxisId );
				if( reference is NHorizontalAxis )
				{
					double dValue;
					dValue = cl.m_dBeginValue;
					reference.ClampToScale( ref dValue );
					vecBegin.x = reference.GetValueCoordinate( dValue );
					dValue = cl.m_dEndValue;
					reference.ClampToScale( ref dValue );
					vecEnd.x = reference.GetValueCoordinate( dValue );

					reference.ClampToRuler( ref vecBegin.x );
					reference.ClampToRuler( ref vecEnd.x );
				}
			}
			else
			{
				// entire x range
				vecBegin.x = m_Chart.BeginX;
				vecEnd.x = m_Chart.EndX;
			}
		}

		///<exclude/>
		protected void RenderConstLineBorders( AxisConstLine cl, ref GLVector v1, ref GLVector v2 )
		{
			// activate
			cl.m_LineProps.Activate( m_Scene );

			switch( cl.Style )
			{
				case ConstLineStyle.Line:
				{
					// The axis center's z is forced into the chart's depth range. A z below EndZ
					// becomes EndZ + 0.01, and a z above BeginZ becomes BeginZ. For example, with
					// EndZ at -10, a center z of -12 becomes -9.99.
					float fZ = m_CenterVector.z;

					// clip ze special case:
					if( fZ < m_Chart.EndZ )
					{
						fZ = m_Chart.EndZ + 0.01f;
					}
					else if( fZ > m_Chart.BeginZ )
					{
						fZ = m_Chart.BeginZ;
					}

					m_Scene.Line.v1.SetXYZ( v1.x, v1.y, fZ );
					m_Scene.Line.v2.SetXYZ( v2.x, v2.y, fZ );
					m_Scene.Line.RenderBorder();
				}
				break;

				case ConstLineStyle.Plane:
					// The Plane style outlines a horizontal quad that spans the whole chart depth
					// at the line's y.
					this.SetQuadCoordinates( ref v1, ref v2 );
					m_Scene.Quad2S.RenderBorder();
					break;

				default:
					Debug.Assert( false, "New constline style ?" );
					break;
			}
		}

		///<exclude/>
		protected void RenderConstLinePolygons( AxisConstLine cl, ref GLVector v1, ref GLVector v2 )
		{
			// The fill effect is activated first, then the line properties' offset.
			cl.m_FillEffect.Activate( m_Scene );
			cl.m_LineProps.ActivateOffset( m_Scene );

			Debug.Assert( cl.Style == ConstLineStyle.Plane );
			this.SetQuadCoordinates( ref v1, ref v2 );
			// When a texture is active, its generation planes are derived from three corners of
			// the quad: v1, v4 and v2.
			if( m_Scene.CurrentTexture != null )
			{
				GLQuad quad = m_Scene.Quad2S;
				m_Scene.CurrentTexture.SetTextureGenerationPlanes(
					ref quad.v1, ref quad.v4, ref quad.v2 );
			}

			m_Scene.Quad2S.Render();
		}

		///<exclude/>
		protected void SetQuadCoordinates( ref GLVector v1, ref GLVector v2 )
		{
			// The corners go around the rectangle: v1 and v2 on the BeginZ side, then v3 and v4 on
			// the EndZ side in reverse x order. All four corners share the constant line's y.
			m_Scene.Quad2S.v1.SetXYZ( v1.x, v1.y, m_Chart.BeginZ );
			m_Scene.Quad2S.v2.SetXYZ( v2.x, v2.y, m_Chart.BeginZ );
			m_Scene.Quad2S.v3.SetXYZ( v2.x, v2.y, m_Chart.EndZ );
			m_Scene.Quad2S.v4.SetXYZ( v1.x, v1.y, m_Chart.EndZ );
		}
	}
}
