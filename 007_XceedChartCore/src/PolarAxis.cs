using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.Standard;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The axis of polar charts. Values run from the centre (the scale minimum) to the rim of an
	/// ellipse with radii m_fXRadius and m_fYRadius; angles are in degrees counted
	/// counter-clockwise from m_fBeginAngle. The axis itself is drawn on the upright spoke, with
	/// rings at the ticks and the angle of each spoke at the rim.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class PolarAxis : VerticalAxis
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public PolarAxis()
			: base()
		{
			m_fBeginAngle = 0;
			m_fAngleStep = 30;
			m_fXRadius = 0;
			m_fYRadius = 0;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The point of dValue on the spoke at dAngle degrees.
		/// </summary>
		public GLVector GetValueVector( double dValue, double dAngle )
		{
			double dRad = dAngle * Math.PI / 180.0;
			// The ruler is set to this spoke's length, so a value lands on the same fraction of
			// every spoke.
			Ruler.m_fBegin = 0f;
			Ruler.m_fEnd = GetRadianLength( dRad );
			Ruler.CalculateBeginAndScale();
			float fValue = Ruler.GetValueCoordinate( dValue );

			return new GLVector( (float)( fValue * Math.Cos( dRad ) ), (float)( fValue * Math.Sin( dRad ) ), 0f );
		}

		/// <summary>
		/// The rim point of the spoke at fAngle degrees, pushed nExtra further out.
		/// </summary>
		public GLVector GetRadianEndVector( float fAngle, int nExtra )
		{
			double dRad = fAngle * Math.PI / 180.0;
			float fLength = GetRadianLength( dRad ) + nExtra;

			return new GLVector( (float)( fLength * Math.Cos( dRad ) ), (float)( fLength * Math.Sin( dRad ) ), 0f );
		}

		internal override bool IsSpecialAxis()
		{
			return true;
		}

		/// <summary>
		/// The radii are half the chart width and height; the axis runs from the centre up the
		/// spoke at 90 degrees.
		/// </summary>
		internal override void CalculateCenterAndDimensions()
		{
			m_fXRadius = m_Chart.Width / 2f;
			m_fYRadius = m_Chart.Height / 2f;

			m_CenterVector.SetXYZ( 0f, m_fYRadius / 2f, 0f );
			m_DimensionsVector.SetXYZ( m_fWidth, m_fYRadius, m_fWidth );
		}

		/// <summary>
		/// Maps a value onto the upright spoke, whose length is the Y radius.
		/// </summary>
		internal override float GetValueCoordinate( double dValue )
		{
			Ruler.m_fBegin = 0f;
			Ruler.m_fEnd = m_fYRadius;
			Ruler.CalculateBeginAndScale();
			return Ruler.GetValueCoordinate( dValue );
		}

		/// <summary>
		/// Line const lines are rings; planes have no polar form.
		/// </summary>
		internal override void RenderConstLines()
		{
			if( m_RenderMode != RenderMode.rmLines )
				return;

			for( int i = 0; i < m_AxisConstlines.Count; ++i )
			{
				AxisConstLine constLine = m_AxisConstlines[ i ];
				if( constLine.Style == ConstLineStyle.Line && constLine.m_LineProps.CanRender() && IsValueInScale( constLine.m_dValue ) )
					RenderRing( constLine.m_dValue, constLine.m_LineProps );
			}
		}

		internal override void Render( ChartControlScene scene, RenderMode rm )
		{
			base.Render( scene, rm );

			if( rm == RenderMode.rmLines )
			{
				for( int i = 0; i < m_arrDisplayedMinorTicks.Count; i++ )
					RenderRing( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_arrDisplayedMinorTicks[ i ] ), m_MinorLineProps );
				for( int i = 0; i < m_arrDisplayedMajorTicks.Count; i++ )
					RenderRing( Xceed.Chart.Utilities.CommonFunctions.ToDouble( m_arrDisplayedMajorTicks[ i ] ), m_MajorLineProps );
			}
			else if( rm == RenderMode.rmText && m_bVisible && m_fAngleStep > 0 )
			{
				// The angle of each spoke, relative to the begin angle, just outside the rim.
				for( float fAngle = 0; fAngle < 360.0f; fAngle += m_fAngleStep )
				{
					GLVector pos = GetRadianEndVector( m_fBeginAngle + fAngle, 5 );
					m_Text.Render( m_Scene, m_Chart.Camera, pos, fAngle.ToString() );
				}
			}
		}

		/// <summary>
		/// The ellipse radius in the direction dRad; 0 before the radii are known.
		/// </summary>
		float GetRadianLength( double dRad )
		{
			if( m_fXRadius <= 0 || m_fYRadius <= 0 )
				return 0f;

			return (float)Math.Sqrt( 1 / ( Math.Pow( Math.Cos( dRad ) / m_fXRadius, 2 ) + Math.Pow( Math.Sin( dRad ) / m_fYRadius, 2 ) ) );
		}

		/// <summary>
		/// The ring of a value, as 72 segments of 5 degrees.
		/// </summary>
		void RenderRing( double dValue, LineProperties lineProps )
		{
			lineProps.Activate( m_Scene );
			GLVector prev = GetValueVector( dValue, 0 );
			for( int nDegree = 5; nDegree <= 360; nDegree += 5 )
			{
				GLVector cur = GetValueVector( dValue, nDegree );
				m_Scene.Line.v1 = prev;
				m_Scene.Line.v2 = cur;
				m_Scene.Line.RenderBorder();
				prev = cur;
			}
		}

		#endregion

		#region Fields

		public float m_fBeginAngle;
		public float m_fAngleStep;
		public float m_fXRadius;
		public float m_fYRadius;

		#endregion
	}
}
