/*
 * Computes where one data point of an area series sits in chart space. UpdateBackpointers must run
 * first, because it caches the owning AreaSeries and its area group, and every other method reads
 * them. Calculate takes the point's value, using its absolute value when the group stacks, then
 * sets the orientation and fills in the x and y extents. The y extent follows the group's stack
 * mode: unstacked, stacked on earlier areas, or stacked as a fraction of the category total. Fill
 * and line appearance come from the series when its appearance mode says so.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;

using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  [ClassInterface( ClassInterfaceType.AutoDual )]
  internal class NAreaDataPoint : NXYScatterDataPoint
  {
    /// <summary>
    /// Both cached references are excluded from serialization and rebuilt by UpdateBackpointers.
    /// </summary>
    [NonSerialized]
    protected AreaSeries        m_AreaSeries;
    [NonSerialized]
    protected NAreaGroup        m_AreaGroup;

    public NAreaDataPoint() : base()
    {
    }
    
    [EditorBrowsable( EditorBrowsableState.Never )]
    public override void UpdateBackpointers( IRebindableParent parent )
    {
      base.UpdateBackpointers( parent );
      // The cast throws InvalidCastException if m_Series is not an AreaSeries.
      m_AreaSeries = (AreaSeries) m_Series;
      m_AreaGroup = m_AreaSeries.m_AreaGroup;
    }

    public override void Calculate()
    {
      // Stacked modes use the magnitude, so a value of -5 stacks as 5.
      if( ( m_AreaGroup.m_StackGroup ).m_StackMode == StackMode.None )
        m_dCurValue = CommonFunctions.ToDouble( m_AreaSeries.m_Values.GetValueForIndex( m_nIndex ) );
      else
        m_dCurValue = System.Math.Abs( CommonFunctions.ToDouble( m_AreaSeries.m_Values.GetValueForIndex( m_nIndex ) ) );



      // Orientation reads m_dCurValue, so it must follow the value step above.
      DetermineVertOrientation();
      CalculateXDimCoordinates();
      CalculateYDimCoordinates();
    }

    override public void CalculateYDimCoordinates()
    {

      switch( m_AreaGroup.m_StackGroup.m_StackMode )
      {
      case StackMode.None:
        m_fYEnd = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) ) );

        // Without an origin, the area starts at the stack group's minimum value.
        if( m_AreaSeries.m_bUseOrigin )
          m_fYBegin = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( m_AreaSeries.m_dOrigin ) );
        else
          m_fYBegin = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( m_AreaGroup.m_StackGroup.GetMinValue() ) );
        break;

      case StackMode.Stack:
        CalculateYDimCoordinatesForStackedArea(); 
        break;

      case StackMode.StackPercent:
        CalculateYDimCoordinatesForStackedPercentArea(); 
        break;

      default:
        Debug.Assert( false, "New stack mode?" );
        break;
      }
    }

    override public void CalculateZDimCoordinates()
    {
      // The depth axis gives this series its z slot from the series index.
      m_AreaSeries.m_DepthAxis.GetSeriesBeginEnd( m_AreaSeries.GetSeriesIndex(), ref m_fZBegin, ref m_fZEnd );

      // Shrinks the z extent by the part of the slot that the depth percent leaves out (begin lies
      // above end); at 100 percent it stays unchanged.
      float  fAbsZSize = GetAbsZSize() * (100 - m_AreaSeries.m_nDepthPercent)/100;

      m_fZBegin -= fAbsZSize/2;
      m_fZEnd += fAbsZSize/2;

    }

    public override void DetermineFillAppearance()
    {
      // In series fill mode every point shares the series' area fill effect instead of resolving
      // its own.
      if( m_AreaSeries.m_Appearance.m_FillMode == AppearanceFillMode.Series )
      {
        m_FillEffect = m_AreaSeries.m_AreaFillEffect;
        return;
      }
      base.DetermineFillAppearance();
    }

    public override void DetermineLineAppearance()
    {
      if( m_AreaSeries.m_Appearance.m_LineMode == AppearanceLineMode.Series )
      {
        m_LineProps = m_AreaSeries.m_AreaBorder;
        return;
      }
      base.DetermineLineAppearance();
    }

    public override void DetermineVertOrientation()
    {
      StackMode mode = ( m_AreaGroup.m_StackGroup ).m_StackMode;

      // Only an unstacked area with an origin can point down, when its value is below the origin;
      // for example, a value of 2 with an origin of 5.
      if( ( mode == StackMode.None ) && ( m_AreaSeries.m_bUseOrigin ) && ( m_dCurValue < m_AreaSeries.m_dOrigin ) )
        m_VertOrientation = VerticalOrientation.Down;
      else
        m_VertOrientation = VerticalOrientation.Up;
    }

    protected void CalculateYDimCoordinatesForStackedArea()
    {
      double  dOffset = 0.0;

      // The band starts at the group's absolute sum for this category up to this area's position
      // and ends that far plus this value; with a base of 4 and a value of 3 it spans 4 to 7.
      dOffset = ( m_AreaGroup.m_StackGroup ).GetAbsSumForCategoryUptoIndex( m_nIndex, m_AreaSeries.m_nAreaIndexInGroup );

      Debug.Assert( m_dCurValue >= 0, "Does not accept negative values in this mode" );

      m_fYBegin = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( dOffset );
      dOffset += m_dCurValue;
      m_fYEnd = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( dOffset );
    }


    protected void CalculateYDimCoordinatesForStackedPercentArea()
    {
      double  dOffset = 0d;
      double  dTotalValue = 0d;


      NStackGroup stacker = m_AreaGroup.m_StackGroup;
      AreaSeries  series = m_AreaSeries;

      // With a category total of 10, a base of 4 and a value of 3, the band spans 0.4 to 0.7. A
      // total of zero places both ends at zero.
      dTotalValue = stacker.GetAbsSumForCategory( m_nIndex );
      if( dTotalValue == 0d )
        dTotalValue = 1d;
      dOffset = stacker.GetAbsSumForCategoryUptoIndex( m_nIndex, series.m_nAreaIndexInGroup );

      m_fYBegin = m_AreaSeries.m_VerticalAxis.GetValueCoordinate( dOffset / dTotalValue );
      dOffset += m_dCurValue;
      m_fYEnd = series.m_VerticalAxis.GetValueCoordinate( dOffset / dTotalValue );
    }

  }

}
