/*
 * Data point for a high-low series, where each point spans from a low value to a high value at one
 * X position. UpdateBackpointers must first link the point to its HighLowSeries. Calculate then
 * reads the high and low values, sets whether the span points up or down, and computes the X and Y
 * coordinates. That orientation later chooses between the series' high and low fill effects and
 * borders. A point counts as empty when either its base value or its low value is DBNull.
 */
namespace Xceed.Chart.Core
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;

    using Microsoft.Win32;

    using Xceed.Chart.Utilities;
    using Xceed.Chart.GLCore;
    using Xceed.Chart.Standard;
    using CommonFunctions = Xceed.Chart.Utilities.CommonFunctions;

    [EditorBrowsable( EditorBrowsableState.Never )]
        [System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
        internal class NHighLowDataPoint
        : NXYScatterDataPoint
    {
        /// <summary>
        /// Typed alias of m_Series. It is not serialized, so it stays null until UpdateBackpointers
        /// runs, and every method below that uses it depends on that call having happened.
        /// </summary>
        [NonSerialized]
        protected HighLowSeries m_HighLowSeries;
        /// <summary>
        /// Low value of the point, read from the series' m_LowValues; m_dCurValue holds the high
        /// value.
        /// </summary>
        protected double m_dEndValue;
        public NHighLowDataPoint()
        {
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
            public override void UpdateBackpointers( IRebindableParent parent )
        {
            base.UpdateBackpointers( parent );

            m_HighLowSeries = ( HighLowSeries )m_Series;
        }

        /// <summary>
        /// The orientation is set before the coordinates are calculated. CalculateForAppearance
        /// repeats only the first two steps of this.
        /// </summary>
        public override void Calculate()
        {
            m_dCurValue = CommonFunctions.ToDouble( m_HighLowSeries.m_Values.GetValueForIndex( m_nIndex ) );
            m_dEndValue = CommonFunctions.ToDouble( m_HighLowSeries.m_LowValues.GetValueForIndex( m_nIndex ) );
            
            DetermineVertOrientation();

            CalculateXDimCoordinates();
            CalculateYDimCoordinates();
        }

        /// <summary>
        /// m_fYEnd is the axis coordinate of the point's value and m_fYBegin that of the low value,
        /// so when the low exceeds the high, begin and end swap their usual order along the axis.
        /// </summary>
        public override void CalculateYDimCoordinates()
        {
            m_fYEnd = m_Series.m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) ) );
            m_fYBegin = m_Series.m_VerticalAxis.GetValueCoordinate( CommonFunctions.ToDouble( m_HighLowSeries.m_LowValues.GetValueForIndex( m_nIndex ) ) );
        }

        /// <summary>
        /// Starts from the depth axis's begin and end for this series, then widens them by the
        /// share of the absolute Z size left after m_nDepthPercent, split equally on both sides.
        /// For example, a size of 20 with a depth percent of 60 gives 8, so begin drops by 4 and
        /// end rises by 4.
        /// </summary>
        public override void CalculateZDimCoordinates()
        {
            m_Series.m_DepthAxis.GetSeriesBeginEnd( m_Series.GetSeriesIndex(), ref m_fZBegin, ref m_fZEnd );
            float fAbsSize = GetAbsZSize() * ( 100 - m_HighLowSeries.m_nDepthPercent ) / 100f;
            m_fZBegin -= fAbsSize / 2;
            m_fZEnd += fAbsSize / 2;
        }

        /// <summary>
        /// In Series fill mode, an Up point uses the high fill effect and a Down point the low fill
        /// effect; other modes defer to the base class.
        /// </summary>
        public override void DetermineFillAppearance()
        {
            if ( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
            {
                if ( m_VertOrientation == VerticalOrientation.Up )
                {
                    m_FillEffect = m_HighLowSeries.m_HighFillEffect;
                }
                else
                {
                    m_FillEffect = m_HighLowSeries.m_LowFillEffect;
                }
            }
            else
                base.DetermineFillAppearance();
        }

        public override void DetermineLineAppearance()
        {
            if ( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
            {
                if ( m_VertOrientation == VerticalOrientation.Up )
                {
                    m_LineProps = m_HighLowSeries.m_HighBorder;
                }
                else
                {
                    m_LineProps = m_HighLowSeries.m_LowBorder;
                }
            }
            else
                base.DetermineLineAppearance();
        }

        /// <summary>
        /// Down only when the high value is strictly below the low value; equal values count as Up.
        /// </summary>
        public override void DetermineVertOrientation()
        {
            if ( m_dCurValue < m_dEndValue )
                m_VertOrientation = VerticalOrientation.Down;
            else
                m_VertOrientation = VerticalOrientation.Up;
        }

        /// <summary>
        /// Runs the base logic but reports true whatever the base returns.
        /// </summary>
        public override bool DetermineAppearance()
        {
            base.DetermineAppearance();

            return true;
        }

        /// <summary>
        /// X and Z sit at the point's centre. Top takes m_fYEnd (the high value's coordinate),
        /// Bottom takes m_fYBegin (the low value's), and Center takes the middle.
        /// </summary>
        public override GLVector GetLabelBeginVector()
        {
            GLVector retVal = new GLVector();
            retVal.x = GetXCenter();
            retVal.z = GetZCenter();
            switch ( m_Series.m_DataLabels.m_VerticalAlign )
            {
                case VerticalAlign.Center:
                    retVal.y = GetYCenter();
                    break;
                case VerticalAlign.Top:
                    retVal.y = m_fYEnd;
                    break;
                case VerticalAlign.Bottom:
                    retVal.y = m_fYBegin;
                    break;
                default:
                    Debug.Assert( false, "New vert align?" );
                    break;
            }
            return retVal;
        }

        public override void CalculateForAppearance()
        {
            m_dCurValue = CommonFunctions.ToDouble( m_HighLowSeries.m_Values.GetValueForIndex( m_nIndex ) );
            m_dEndValue = CommonFunctions.ToDouble( m_HighLowSeries.m_LowValues.GetValueForIndex( m_nIndex ) );

            DetermineVertOrientation();
        }

        /// <summary>
        /// Adds the low-value check to the base test, so a point that has a high value but no low
        /// value is still empty.
        /// </summary>
        public override bool IsDataPointEmpty()
        {
            if ( base.IsDataPointEmpty() )
                return true;
            return ( m_HighLowSeries.m_LowValues[ m_nIndex ] == System.DBNull.Value );
        }

        public override bool CanRenderDataPoint()
        {
            if ( !base.CanRenderDataPoint() )
                return false;
            return ! ( m_HighLowSeries.m_LowValues.GetValueForIndex( m_nIndex ) == System.DBNull.Value );
        }
    }
}
