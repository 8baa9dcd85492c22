namespace Xceed.Chart.Core
{
using System;

using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;
using Xceed.Chart.GLCore;

////////////////////////////////////////////////////////////////////////////////
// PolarWall
[Serializable()]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public class PolarWall : ChartWall
{
	// Constructors

	[EditorBrowsable(EditorBrowsableState.Never)]
	public	PolarWall()
	: base()
	{
		m_Type = ChartWallType.Polar;
		m_Border.Width = 2;
	}

	// Operations

	internal override void	PrepareForRender()
	{
	}

	internal override void	Render(ChartControlScene scene, RenderMode rm)
	{
		RenderWallPlane( scene, rm );
		RenderRadianLines( scene, rm );
	}

	protected void			RenderWallPlane(ChartControlScene scene, RenderMode rm)
	{
		// The filled disc is skipped in the line and text passes. The line pass draws the radial
		// lines instead.
		if( rm == RenderMode.rmLines || rm == RenderMode.rmText )
			return;

		if( m_FillEffect.MustBeSkippedInPass( rm ) )
			return;

		PolarAxis	pa = (PolarAxis)m_Chart.Axes.GetAxis( Axis.POLAR_AXIS_ID );

		// Wall plane.
		scene.Ellipse.Center.SetXYZ( 0, 0, 0 );
		// Dimensions are full diameters, so each axis radius is doubled. Different X and Y radii
		// give an ellipse.
		scene.Ellipse.Dimensions.SetXYZ( pa.m_fXRadius * 2, pa.m_fYRadius * 2, 0 );
		Standard.CommonFunctions.RenderPrimitive( scene, rm, scene.Ellipse, m_FillEffect, m_Border );
	}

	protected void			RenderRadianLines(ChartControlScene scene, RenderMode rm)
	{
		// Radian lines are rendered in the line pass only.
		if( rm != RenderMode.rmLines )
			return;

		// Any major lines to render?
		PolarAxis	pa = (PolarAxis)m_Chart.Axes.GetAxis(Axis.POLAR_AXIS_ID);
		if( ! pa.m_MajorLineProps.CanRender() )
			return;

		PolarSeries	polar_series = GetPolarSeries();

		// Center of circle is origin.
		scene.Line.v1.SetXYZ( 0, 0, 0 );

		// Add radian lines to the list.
		for( float angle = pa.m_fBeginAngle; angle < pa.m_fBeginAngle + 360.0f; angle += pa.m_fAngleStep )
		{
			scene.Line.v2 = pa.GetRadianEndVector( angle, 0 );
			// The line properties are activated for every line, just before RenderBorder draws it.
			pa.m_MajorLineProps.Activate( scene );
			scene.Line.RenderBorder();
		}
	}

	protected PolarSeries	GetPolarSeries()
	{
		int		polar_series_index = m_Chart.Series.GetFirstFromType( SeriesType.Polar );
		// The caller must have at least one polar series on the chart. Otherwise the index is -1.
		Debug.Assert( polar_series_index != -1 );

		return (PolarSeries)m_Chart.Series[polar_series_index];
	}
}


} // namespace Xceed.Chart.Core
