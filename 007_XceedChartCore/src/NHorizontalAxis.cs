/*
 * Places and draws a horizontal chart axis in 3D scene coordinates. CalculateCenterAndDimensions
 * must run before the render methods, because they all measure from the centre and dimension
 * vectors it sets. It derives the axis extent along x from the ruler or the chart's outer bounds,
 * and takes y and z from the predefined position or from a synchronised axis. The render methods
 * then turn scale values into x coordinates with GetValueCoordinate and drop anything outside the
 * ruler. They draw ticks, texts, constant lines or planes and custom labels through the scene's
 * shared line and quad objects.
 */
using System;
using System.Drawing.Design;
using System.Diagnostics;

using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using System.Windows.Forms;

using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;
using CommonFunctions = Xceed.Chart.Utilities.CommonFunctions;

namespace Xceed.Chart.Core
{
   [Serializable]
   [ClassInterface( ClassInterfaceType.AutoDual )]
   internal class NHorizontalAxis : Axis
   {
      [EditorBrowsable( EditorBrowsableState.Never )]
      public NHorizontalAxis()
      {
         this.ScaleMode = AxisScaleMode.Dimension;

         this.m_AxisOrientation = AxisOrientation.Horizontal;

         NAxisPosition ap;
         ap = new NAxisPosition(); ap.m_SyncAxisId = 0; this.m_arrAxisPositions.Add( ap );
         ap = new NAxisPosition(); ap.m_SyncAxisId = 1; this.m_arrAxisPositions.Add( ap );
         ap = new NAxisPosition(); ap.m_SyncAxisId = 4; this.m_arrAxisPositions.Add( ap );
      }

      public override void CreateNonSerializedObjects()
      {
         base.CreateNonSerializedObjects();
         // Clears first so that repeated calls leave exactly the back, front and floor walls.
         this.m_arrAllowedWalls.Clear();
         this.m_arrAllowedWalls.Add( ChartWallType.Back );
         this.m_arrAllowedWalls.Add( ChartWallType.Front );
         this.m_arrAllowedWalls.Add( ChartWallType.Floor );
      }

      internal override void CalculateCenterAndDimensions()
      {
         NAxisPosition ap;

         // A ruler starting at 0 percent or ending at 100 percent uses the chart's outer edge
         // instead of the ruler's own coordinate.
         float fBegin = ( m_AxisRuler.m_nPositionStartPercent == 0 ? m_Chart.OuterBeginX : m_AxisRuler.m_fBegin );
         float fEnd = ( m_AxisRuler.m_nPositionEndPercent == 100 ? m_Chart.OuterEndX : m_AxisRuler.m_fEnd );
         Debug.Assert( fEnd >= fBegin );

         // With fBegin 10 and fEnd 50 the axis is 40 wide along x and centred at 30; its depth and
         // height both equal m_fWidth.
         m_DimensionsVector.x = fEnd - fBegin;

         m_DimensionsVector.y = m_fWidth;
         m_DimensionsVector.z = m_fWidth;

         m_CenterVector.x = fBegin + ( m_DimensionsVector.x / 2.0f );

         switch( m_PredefinedPos )
         {
         case AxisPredefinedPosition.FrontBottom:
            m_CenterVector.y = m_Chart.OuterBeginY;
            m_CenterVector.z = m_Chart.OuterBeginZ;
            break;

         case AxisPredefinedPosition.BackTop:
            m_CenterVector.y = m_Chart.EndY;
            m_CenterVector.z = m_Chart.OuterEndZ;
            break;

         case AxisPredefinedPosition.FrontTop:
            m_CenterVector.y = m_Chart.EndY;
            m_CenterVector.z = m_Chart.OuterBeginZ;
            break;

         default:
            Debug.Assert( false );
            break;
         }


         // sync'ed Y axis
         ap = m_arrAxisPositions.GetActiveYAxis();
         if( ap != null )
         {
            Axis axis = m_Chart.Axis( ap.m_SyncAxisId );
            double dfValue = ap.m_dValue;
            axis.ClampToScale( ref dfValue );
            m_CenterVector.y = axis.GetValueCoordinate( dfValue );
         }

         // sync'ed Z axis
         ap = m_arrAxisPositions.GetActiveZAxis();
         if( ap != null )
         {
            Axis axis = m_Chart.Axis( ap.m_SyncAxisId );
            double dfValue = ap.m_dValue;
            axis.ClampToScale( ref dfValue );
            m_CenterVector.z = axis.GetValueCoordinate( dfValue );
         }

         // Applied last, so the offset shifts y whether it came from the predefined position or a
         // synchronised axis.
         m_CenterVector.y += m_fPositionOffset;

      }

      internal override GLVector GetBeginVector()
      {
         // GLVector is a struct, so this copy can be shifted without moving the axis centre.
         GLVector v = m_CenterVector;
         v.x -= m_DimensionsVector.x / 2.0f;
         return v;
      }

      internal override GLVector GetEndVector()
      {
         GLVector v = m_CenterVector;
         v.x += m_DimensionsVector.x / 2.0f;
         return v;
      }

      internal override void RenderText( int nIndex, double dValue, string sText, float fOffset )
      {
         GLVector textPos;
         textPos.x = GetValueCoordinate( dValue );
         textPos.y = m_CenterVector.y + fOffset;
         // Texts sit half a unit in front of the axis centre in z.
         textPos.z = m_CenterVector.z + 0.5f;

         if( !IsCoordinateInRuler( textPos.x ) ) return;

         // Staggering spreads consecutive texts over m_nStaggerLevels rows, away from the plot.
         // For example, with 3 levels text 4 lands 4 % 3 = 1 offset step down on a bottom axis or
         // up on a top axis.
         if( m_bStaggerTexts )
         {
            switch( m_PredefinedPos )
            {
            case AxisPredefinedPosition.FrontBottom:
               textPos.y -= m_fStaggerOffset * ( nIndex % m_nStaggerLevels );
               break;

            case AxisPredefinedPosition.FrontTop:
            case AxisPredefinedPosition.BackTop:
               textPos.y += m_fStaggerOffset * ( nIndex % m_nStaggerLevels );
               break;

            default:
               Debug.Assert( false );
               return;
            }
         }

         m_Text.Render( m_Scene, m_Chart.Camera, textPos, sText );
      }

      internal override void RenderMajorTicks()
      {
         float xpos;
         // A line-style axis has no thickness, so ticks start at its centre; otherwise they start
         // at the surface, half the width away.
         float depthOffset = ( m_AxisStyle == AxisStyle.Line ? 0 : m_fWidth / 2.0f );

         GLVector begin = new GLVector();
         GLVector end = new GLVector();

         GLVector start2 = new GLVector();
         GLVector end2 = new GLVector();

         begin.z = m_CenterVector.z + depthOffset;
         end.z = begin.z;

         start2.z = begin.z;
         end2.z = begin.z;

         switch( m_PredefinedPos )
         {
         // Inner ticks point into the plot, upward from a bottom axis and downward from a top one;
         // outer ticks point the opposite way.
         case AxisPredefinedPosition.FrontBottom:
            begin.y = m_CenterVector.y + depthOffset;
            end.y = begin.y + m_fInnerTickLength;

            start2.y = m_CenterVector.y - depthOffset;
            end2.y = start2.y - m_fOuterTickLength;
            break;

         case AxisPredefinedPosition.FrontTop:
         case AxisPredefinedPosition.BackTop:
            begin.y = m_CenterVector.y - depthOffset;
            end.y = begin.y - m_fInnerTickLength;

            start2.y = m_CenterVector.y + depthOffset;
            end2.y = start2.y + m_fOuterTickLength;
            break;

         default:
            Debug.Assert( false );
            return;
         }

         // Each tick set is skipped when its line properties cannot render or its length is not
         // positive.
         if( m_InnerTickLineProps.CanRender() && m_fInnerTickLength > 0 )
         {
            m_InnerTickLineProps.Activate( m_Chart.GetScene() );
            for( int index = 0; index < Scale.m_arrMajorTicks.Count; ++index )
            {
               xpos = GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMajorTicks[index] ) );
               if( !IsCoordinateInRuler( xpos ) ) continue;

               begin.x = xpos;
               end.x = xpos;

               // The scene's single line object is reused for every tick, so its endpoints are
               // reset before each render.
               m_Chart.GetScene().Line.v1 = begin;
               m_Chart.GetScene().Line.v2 = end;

               m_Chart.GetScene().Line.RenderBorderOverlap();
            }
         }
         if( m_OuterTickLineProps.CanRender() && m_fOuterTickLength > 0 )
         {
            m_OuterTickLineProps.Activate( m_Chart.GetScene() );
            for( int index = 0; index < Scale.m_arrMajorTicks.Count; ++index )
            {
               xpos = GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMajorTicks[index] ) );
               if( !IsCoordinateInRuler( xpos ) ) continue;

               start2.x = xpos;
               end2.x = xpos;

               m_Chart.GetScene().Line.v1 = start2;
               m_Chart.GetScene().Line.v2 = end2;

               m_Chart.GetScene().Line.RenderBorderOverlap();
            }
         }
      }

      internal override void RenderMinorTicks()
      {

         if( !m_MinorTickLineProps.CanRender() ) return;
         if( this.m_fMinorTickLength <= 0 ) return;

         float xpos;
         float depthOffset = ( m_AxisStyle == AxisStyle.Line ? 0 : m_fWidth / 2.0f );

         GLVector begin = new GLVector();
         GLVector end = new GLVector();

         // Minor ticks sit on the back face, opposite the major ticks' z, and extend outward only.
         begin.z = m_CenterVector.z - depthOffset;
         end.z = begin.z;

         switch( m_PredefinedPos )
         {
         case AxisPredefinedPosition.FrontBottom:
            begin.y = m_CenterVector.y - depthOffset;
            end.y = begin.y - m_fMinorTickLength;
            break;

         case AxisPredefinedPosition.FrontTop:
         case AxisPredefinedPosition.BackTop:
            begin.y = m_CenterVector.y + depthOffset;
            end.y = begin.y + m_fMinorTickLength;
            break;

         default:
            Debug.Assert( false );
            return;
         }


         m_MinorTickLineProps.Activate( m_Chart.GetScene() );

         for( int index = 0; index < Scale.m_arrMinorTicks.Count; ++index )
         {
            xpos = GetValueCoordinate( CommonFunctions.ToDouble( Scale.m_arrMinorTicks[index] ) );
            if( !IsCoordinateInRuler( xpos ) ) continue;

            begin.x = xpos;
            end.x = xpos;

            m_Chart.GetScene().Line.v1 = begin;
            m_Chart.GetScene().Line.v2 = end;

            m_Chart.GetScene().Line.RenderBorderOverlap();
         }

      }

      internal override void RenderConstLines()
      {

         GLVector begin = new GLVector();
         GLVector end = new GLVector();

         // Line mode draws every constant line whose line properties render, in any style. Other
         // modes form the fill pass, which draws only plane-style lines whose fill effect takes
         // part in the current mode.
         if( m_RenderMode == RenderMode.rmLines )
         {
            Xceed.Chart.Core.AxisConstLine constline;
            int index2;

            for( index2 = 0; index2 < m_AxisConstlines.Count; ++index2 )
            {
               constline = m_AxisConstlines[index2];

               if( !constline.m_LineProps.CanRender() ) continue;
               if( !this.IsValueInScale( constline.m_dValue ) ) continue;

               // A line needs its value inside the scale and its coordinate inside the ruler
               // before its y extent is computed.
               begin.x = end.x = this.GetValueCoordinate( constline.m_dValue );

               if( !IsCoordinateInRuler( begin.x ) ) continue;

               GetLineYCoords( constline, ref begin, ref end );
               RenderConstLineBorders( constline, ref begin, ref end );
            }
         }
         else
         {
            Xceed.Chart.Core.AxisConstLine constline;
            int index2;

            for( index2 = 0; index2 < m_AxisConstlines.Count; ++index2 )
            {
               constline = m_AxisConstlines[index2];

               if( constline.Style == ConstLineStyle.Line ) continue;

               if( constline.m_FillEffect.MustBeSkippedInPass( m_RenderMode ) ) continue;

               if( !this.IsValueInScale( constline.m_dValue ) ) continue;

               begin.x = end.x = this.GetValueCoordinate( constline.m_dValue );

               if( !this.IsCoordinateInRuler( begin.x ) ) continue;

               this.GetLineYCoords( constline, ref begin, ref end );
               RenderConstLinePolygons( constline, ref begin, ref end );
            }
         }

         // Flushes whatever the loop queued in the scene's arrays.
         m_Scene.FlushArrays();
      }

      internal override void RenderCustomLabels()
      {
         float fOffsetX, fOffsetY;
         double dfAngle;

         AxisLabel label;
         GLVector pos = new GLVector();

         for( int index = 0; index < m_AxisCustomLabels.Count; ++index )
         {
            label = m_AxisCustomLabels[index] as AxisLabel;
            // Labels with empty text, values outside the scale or positions outside the ruler are
            // skipped.
            if( label.m_sText.Length == 0 ) continue;

            if( !IsValueInScale( label.m_dValue ) ) continue;
            pos.x = GetValueCoordinate( label.m_dValue );
            if( !IsCoordinateInRuler( pos.x ) ) continue;

            // The offset is polar: the angle in degrees is turned into radians. With angle 90 and
            // offset 5, x moves by 0 and y by 5.
            dfAngle = GLUtils.Degree2Rad( (float)label.m_nAngle );
            fOffsetX = (float)( Math.Cos( dfAngle ) ) * label.m_fOffset;
            fOffsetY = (float)( Math.Sin( dfAngle ) ) * label.m_fOffset;

            pos.x += fOffsetX;
            pos.y = m_CenterVector.y + fOffsetY;
            pos.z = m_CenterVector.z;

            label.TextProps.Render( m_Scene, m_Chart.Camera, pos, label.m_sText );
         }
      }

      /// <summary>
      /// Draws a leader from the label's value on the axis to the anchor RenderCustomLabels places
      /// the text at, using the same angle and offset math and the same filters, plus renderable
      /// line properties.
      /// </summary>
      internal override void RenderCustomLabelsLines()
      {
         float fOffsetX, fOffsetY;
         double dfAngle;

         AxisLabel label;
         GLLine line = m_Scene.Line;

         for( int index = 0; index < m_AxisCustomLabels.Count; ++index )
         {
            label = m_AxisCustomLabels[index] as AxisLabel;
            if( !label.LineProps.CanRender() ) continue;

            if( label.m_sText.Length == 0 ) continue;
            if( !IsValueInScale( label.m_dValue ) ) continue;

            line.v1.x = GetValueCoordinate( label.m_dValue );
            if( !IsCoordinateInRuler( line.v1.x ) ) continue;

            line.v1.y = this.m_CenterVector.y;
            line.v1.z = this.m_CenterVector.z;

            dfAngle = GLUtils.Degree2Rad( (float)label.m_nAngle );
            fOffsetX = (float)( Math.Cos( dfAngle ) ) * label.m_fOffset;
            fOffsetY = (float)( Math.Sin( dfAngle ) ) * label.m_fOffset;

            line.v2.x = line.v1.x + fOffsetX;
            line.v2.y = line.v1.y + fOffsetY;
            line.v2.z = m_CenterVector.z;

            label.LineProps.Activate( m_Scene );
            line.RenderBorder();

         }
      }

      /// <summary>
      /// A category occupies half a unit on each side of its index, so category 2 spans values 1.5
      /// to 2.5. With an empty scale it spans the whole plot width instead. The swap keeps begin at
      /// or below end when the value-to-coordinate mapping runs backwards.
      /// </summary>
      internal void GetCategoryBeginEnd( int nCategory, ref float rfBegin, ref float rfEnd )
      {
         if( this.Scale.GetTotal() == 0 )
         {
            rfBegin = m_Chart.BeginX;
            rfEnd = m_Chart.EndX;
         }
         else
         {
            rfBegin = GetValueCoordinate( nCategory - 0.5 );
            rfEnd = GetValueCoordinate( nCategory + 0.5 );
         }

         if( rfBegin > rfEnd )
         {
            float fBuffer;
            fBuffer = rfBegin; rfBegin = rfEnd; rfEnd = fBuffer;
         }
      }

      protected void GetLineYCoords( AxisConstLine cl, ref GLVector vecBegin, ref GLVector vecEnd )
      {
         // With begin and end enabled, y comes from the chosen axis only when it is vertical;
         // otherwise the vectors keep the y they came in with. Without the option the line spans
         // the chart's full height.
         if( cl.m_bEnableBeginEnd )
         {
            Axis axis;
            double d;

            axis = m_Chart.Axis( cl.m_BeginEndAxisId );
            if( ( axis is VerticalAxis ) )
            {
               d = cl.m_dBeginValue;
               axis.ClampToScale( ref d );
               vecBegin.y = axis.GetValueCoordinate( d );

               d = cl.m_dEndValue;
               axis.ClampToScale( ref d );
               vecEnd.y = axis.GetValueCoordinate( d );
               // Only the begin coordinate is clamped to that axis' ruler.
               axis.ClampToRuler( ref vecBegin.y );
            }
         }
         else
         {
            vecBegin.y = m_Chart.BeginY;
            vecEnd.y = m_Chart.EndY;
         }
      }

      protected void RenderConstLineBorders( AxisConstLine cl, ref GLVector v1, ref GLVector v2 )
      {
         cl.m_LineProps.Activate( m_Scene );

         switch( cl.Style )
         {
         case ConstLineStyle.Line:
            float z = this.m_CenterVector.z;

            // Keeps a plain line's depth within the chart between EndZ and BeginZ; below EndZ it
            // is nudged 0.01 past it.
            if( z < m_Chart.EndZ ) z = m_Chart.EndZ + 0.01f;
            else if( z > m_Chart.BeginZ ) z = m_Chart.BeginZ;

            this.m_Scene.Line.v1.SetXYZ( v1.x, v1.y, z );
            this.m_Scene.Line.v2.SetXYZ( v2.x, v2.y, z );
            this.m_Scene.Line.RenderBorder();
            break;

         case ConstLineStyle.Plane:
            SetQuadCoordinates( ref v1, ref v2 );
            m_Scene.Quad2S.RenderBorder();
            break;

         default:
            Debug.Assert( false, "New constline style ?" );
            break;
         }
      }

      protected void RenderConstLinePolygons( AxisConstLine cl, ref GLVector v1, ref GLVector v2 )
      {
         cl.m_FillEffect.Activate( m_Scene );
         // The line properties' offset is activated together with the fill before the plane is
         // rendered.
         cl.m_LineProps.ActivateOffset( m_Scene );

         Debug.Assert( cl.Style == ConstLineStyle.Plane );
         SetQuadCoordinates( ref v1, ref v2 );
         // With a texture active, its generation planes are set from three quad corners so the
         // texture follows the plane.
         if( m_Scene.CurrentTexture != null )
         {
            GLQuad q = m_Scene.Quad2S;
            m_Scene.CurrentTexture.SetTextureGenerationPlanes( ref q.v1, ref q.v4, ref q.v2 );
         }

         m_Scene.Quad2S.Render();
      }

      /// <summary>
      /// Builds a plane through the two endpoints spanning the chart's full depth: v1 and v2 lie at
      /// the first point, and v3 and v4 at the second.
      /// </summary>
      protected void SetQuadCoordinates( ref GLVector v1, ref GLVector v2 )
      {
         m_Scene.Quad2S.v1.SetXYZ( v1.x, v1.y, m_Chart.BeginZ );
         m_Scene.Quad2S.v2.SetXYZ( v1.x, v1.y, m_Chart.EndZ );
         m_Scene.Quad2S.v3.SetXYZ( v2.x, v2.y, m_Chart.EndZ );
         m_Scene.Quad2S.v4.SetXYZ( v2.x, v2.y, m_Chart.BeginZ );
      }

      /// <summary>
      /// Lets every displayed series inflate its own copy of the range and keeps the narrowest
      /// positive span below 10. For example, spans of 4 and 2 choose the span-2 range, while a
      /// span of 12 can never win. When no series qualifies, rMin and rMax are left unchanged.
      /// </summary>
      private void ApplyEqualMinMaxInflate( ref TypedArrayList arrSeries, ref double rMin, ref double rMax )
      {
         double dfBestMin = rMin;
         double dfBestMax = rMax;

         double dfMin, dfMax, dfCur;
         double dfBestSpan = 10;
         SeriesCollection seriesCol = this.m_Chart.Series;
         SeriesBase s;
         int index;
         for( index = seriesCol.GetFirstDisplayed(); index != -1; index = seriesCol.GetNextDisplayed( index ) )
         {
            dfMin = rMin;
            dfMax = rMax;

            s = seriesCol[index];
            s.GetEqualMinMaxInflate( ref dfMin, ref dfMax );

            Debug.Assert( dfMax >= dfMin );

            dfCur = dfMax - dfMin;
            if( dfCur > 0.0 && dfCur < dfBestSpan )
            {
               dfBestMin = dfMin;
               dfBestMax = dfMax;
               dfBestSpan = dfCur;
            }
         }

         rMin = dfBestMin;
         rMax = dfBestMax;
      }

   }

}
