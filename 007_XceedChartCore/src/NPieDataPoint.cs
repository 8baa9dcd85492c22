using System;
using System.ComponentModel;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Data point of a pie series: a slice whose angle is its share of the absolute total. The pie
	/// lies in the XY plane around the model origin, angles in degrees counted counter-clockwise
	/// from the X axis; a detachment moves the slice outward along its middle angle.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NPieDataPoint : NDataPoint
	{
		#region Constructor

		public NPieDataPoint()
		{
		}

		#endregion

		#region Overrides

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void UpdateBackpointers( IRebindableParent parent )
		{
			base.UpdateBackpointers( parent );
			m_PieSeries = (PieSeries)m_Series;
		}

		/// <summary>
		/// Needs the absolute total of the series (m_dTotal), which BeforeRender computes. The
		/// slices follow each other from BeginAngle and share TotalAngle.
		/// </summary>
		public override void Calculate()
		{
			PieSeries pie = m_PieSeries;

			m_dCurValue = Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_Values.GetValueForIndex( m_nIndex ) );
			DetermineVertOrientation();

			double dBefore = 0;
			for( int i = 0; i < m_nIndex; i++ )
			{
				object oValue = m_Values.GetValueForIndex( i );
				if( oValue != DBNull.Value )
					dBefore += Math.Abs( Xceed.Chart.Utilities.CommonFunctions.ToDouble( oValue ) );
			}

			double dDegreesPerUnit = ( pie.m_dTotal == 0 ) ? 0 : pie.m_nTotalAngle / pie.m_dTotal;
			m_fBeginAngle = (float)( pie.m_nBeginAngle + dBefore * dDegreesPerUnit );
			m_fEndAngle = (float)( m_fBeginAngle + Math.Abs( m_dCurValue ) * dDegreesPerUnit );
			m_fMiddleAngle = ( ( m_fBeginAngle + m_fEndAngle ) / 2.0f ) % 360.0f;

			object oDetachment = pie.m_Detachments.GetValueForIndex( m_nIndex );
			m_fDetachment = ( oDetachment == DBNull.Value ) ? 0 : (float)Xceed.Chart.Utilities.CommonFunctions.ToDouble( oDetachment );

			double dAngle = m_fMiddleAngle * Math.PI / 180.0;
			m_vecCenter = new GLVector( (float)( m_fDetachment * Math.Cos( dAngle ) ), (float)( m_fDetachment * Math.Sin( dAngle ) ), 0 );

			m_fXBegin = m_vecCenter.x - pie.m_fRadius;
			m_fXEnd = m_vecCenter.x + pie.m_fRadius;
			m_fYBegin = m_vecCenter.y - pie.m_fRadius;
			m_fYEnd = m_vecCenter.y + pie.m_fRadius;
			m_fZBegin = m_vecCenter.z - pie.m_fDepth / 2.0f;
			m_fZEnd = m_vecCenter.z + pie.m_fDepth / 2.0f;

			DetermineInteractivity();
		}

		/// <summary>
		/// Pies have no depth axis slot.
		/// </summary>
		public override void CalculateZDimCoordinates()
		{
		}

		public override void DetermineFillAppearance()
		{
			if( m_Series.m_Appearance.m_FillMode == AppearanceFillMode.Series )
				m_FillEffect = m_PieSeries.m_PieFillEffect;
			else
				base.DetermineFillAppearance();
		}

		public override void DetermineLineAppearance()
		{
			if( m_Series.m_Appearance.m_LineMode == AppearanceLineMode.Series )
				m_LineProps = m_PieSeries.m_PieBorder;
			else
				base.DetermineLineAppearance();
		}

		#endregion

		#region Label geometry

		/// <summary>
		/// How far the detachment moves the slice sideways; spider labels clear the widest one.
		/// </summary>
		public float GetDetachmentAbsX()
		{
			return Math.Abs( m_fDetachment * (float)Math.Cos( m_fMiddleAngle * Math.PI / 180.0 ) );
		}

		/// <summary>
		/// The point on the rim at the middle angle.
		/// </summary>
		public GLVector GetArrowBeginPoint()
		{
			return GetRadialPoint( m_PieSeries.m_fRadius );
		}

		/// <summary>
		/// ArrowLength beyond the rim, along the middle angle.
		/// </summary>
		public GLVector GetArrowEndPoint()
		{
			return GetRadialPoint( m_PieSeries.m_fRadius + GetArrowLength() );
		}

		/// <summary>
		/// Spider labels line up in two columns, beside the widest detached slice on each side.
		/// </summary>
		public GLVector GetSpiderPoint()
		{
			GLVector vec = GetArrowEndPoint();
			vec.x = GetSide() * (float)( m_PieSeries.m_fRadius + m_PieSeries.m_dMaxXDetachment + GetArrowLength() );
			return vec;
		}

		/// <summary>
		/// Centre labels sit halfway out on the slice; rim and spider labels sit half an arrow
		/// length beyond the end of their leader line, on the side of the slice.
		/// </summary>
		public GLVector GetTextPoint()
		{
			GLVector vec;

			switch( m_PieSeries.m_LabelMode )
			{
				case PieLabelMode.Center:
					return GetRadialPoint( m_PieSeries.m_fRadius / 2.0f );
				case PieLabelMode.Spider:
					vec = GetSpiderPoint();
					break;
				default:
					vec = GetArrowEndPoint();
					break;
			}

			vec.x += GetSide() * GetArrowLength() / 2.0f;
			return vec;
		}

		#endregion

		#region Implementation

		GLVector GetRadialPoint( float fDistance )
		{
			double dAngle = m_fMiddleAngle * Math.PI / 180.0;

			return new GLVector( m_vecCenter.x + (float)( fDistance * Math.Cos( dAngle ) ),
				m_vecCenter.y + (float)( fDistance * Math.Sin( dAngle ) ),
				m_vecCenter.z + m_PieSeries.m_fDepth / 2.0f );
		}

		/// <summary>
		/// -1 for slices on the left half of the pie, 1 otherwise.
		/// </summary>
		float GetSide()
		{
			return ( m_fMiddleAngle > 90 && m_fMiddleAngle <= 270 ) ? -1.0f : 1.0f;
		}

		float GetArrowLength()
		{
			return m_Series.m_DataLabels.m_fArrowLength;
		}

		#endregion

		#region Fields

		public float m_fBeginAngle;
		public float m_fEndAngle;
		public float m_fMiddleAngle;
		public GLVector m_vecCenter;

		internal float m_fDetachment;

		[NonSerialized]
		protected PieSeries m_PieSeries;

		#endregion
	}
}
