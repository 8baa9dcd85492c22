namespace Xceed.Chart.Core
{
using System.Diagnostics;

using Xceed.Chart.GLCore;

////////////////////////////////////////////////////////////////////////////////
// NSurfacePoint
internal class NSurfacePoint
{
	/// <summary>
	/// m_bRendered guards AddVertex so that one corner is emitted at most once per polygon. The
	/// flags must be cleared before each new fan.
	/// </summary>
	internal	GLVector	m_vec;
	internal	double		m_dValue;
	internal	bool		m_bRendered;

	/////////////////////////////////////////////////
	// Operations

	internal void	AddVertex()
	{
		if( ! m_bRendered )
		{
			m_vec.RenderVertex();
			m_bRendered = true;
		}
	}
}

////////////////////////////////////////////////////////////////////////////////
// NZoneTriangle
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
internal class NZoneTriangle
{
	/////////////////////////////////////////////////
	// Constructors

	internal NZoneTriangle()
	{
		pA = new NSurfacePoint();
		pB = new NSurfacePoint();
		pC = new NSurfacePoint();
	}

	/////////////////////////////////////////////////
	// Operations

	internal void Init(ChartControlScene scene, Palette palette)
	{
		m_Scene = scene;
		m_Polygon = scene.SurfacePolygon;
		m_Palette = palette;
	}

	/// <summary>
	/// SetIsolines must be called before the polygon routines, because they read the band bounds
	/// and colour index set here. Init must come first, since this reads m_Palette.
	/// </summary>
	internal void SetIsolines(int nLine1, int nLine2)
	{
		m_nIndexLo = nLine1;
		m_dValueLo = m_Palette.ValueByIndex( nLine1 );
		m_dValueHi = m_Palette.ValueByIndex( nLine2 );
	}

	internal void RenderNormal()
	{
		GLVector	n = new GLVector();

		n.CalculateNormal( ref pA.m_vec, ref pB.m_vec, ref pC.m_vec );

		n.RenderNormal();
	}

	internal void RenderUniformFilledTriangle()
	{
		RenderNormal();

		pA.m_vec.RenderVertex();
		pB.m_vec.RenderVertex();
		pC.m_vec.RenderVertex();
	}

	internal void RenderSingleColorPolygon()
	{
		GLSurfacePolygon.Color( m_Palette.ColorByIndex( m_nIndexLo ), m_fAlpha );

		// Reset the flags so that a corner shared by two consecutive edges is emitted only once in
		// the fan. AddVertex sets the flag on first use.
		pA.m_bRendered = pB.m_bRendered = pC.m_bRendered = false;

		GLSurfacePolygon.BeginFan();
		 IntersectEdgeExact( pA, pB );
		 IntersectEdgeExact( pB, pC );
		 IntersectEdgeExact( pC, pA );
		GLSurfacePolygon.End();
	}

	internal void RenderSmoothColorPolygon()
	{
		// Same reset as in the exact version. AddColorVertex relies on these flags to skip corners
		// that were already emitted.
		pA.m_bRendered = pB.m_bRendered = pC.m_bRendered = false;

		GLSurfacePolygon.BeginFan();
		 IntersectEdgeSmooth( pA, pB );
		 IntersectEdgeSmooth( pB, pC );
		 IntersectEdgeSmooth( pC, pA );
		GLSurfacePolygon.End();
	}

	/// <summary>
	/// Only m_dValueLo is set here. IntersectLine never reads the upper bound.
	/// </summary>
	internal void RenderIsoline(int nLine1)
	{
		m_dValueLo = m_Palette.ValueByIndex( nLine1 );

		// With two equal corners, only the two edges leading to the odd corner can cross the
		// isoline. When all three are equal, the triangle has no crossing at all.
		if( pA.m_dValue == pB.m_dValue )
		{
			// Surface parallel to XZ plane.
			if( pA.m_dValue == pC.m_dValue )
				return;

			IntersectLine( pA, pC );
			IntersectLine( pB, pC );
		}
		else if( pA.m_dValue == pC.m_dValue )
		{
			// Surface parallel to YZ plane.
			Debug.Assert( pA.m_dValue != pB.m_dValue );

			IntersectLine( pA, pB );
			IntersectLine( pC, pB );
		}
		else if( pB.m_dValue == pC.m_dValue )
		{
			// Surface parallel to XZ plane.
			Debug.Assert( pB.m_dValue != pA.m_dValue );

			IntersectLine( pB, pA );
			IntersectLine( pC, pA );
		}
		else
		{
			// Surface not parallel to any plane.
			IntersectLine( pA, pB );
			IntersectLine( pB, pC );
			IntersectLine( pC, pA );
		}
	}

	internal void RenderSplitLineExact(NSurfacePoint p1, NSurfacePoint p2)
	{
		if( p1.m_dValue < p2.m_dValue )
		{
			// Completely below if p2 is below alpha or p1 is above alpha.
			if( m_dValueLo >= p2.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			if( m_dValueLo <= p1.m_dValue )
				p1.m_vec.RenderVertex();
			else
				AddIntersectVertex( p1, p2, m_dValueLo );

			if( m_dValueHi >= p2.m_dValue )
				p2.m_vec.RenderVertex();
			else
				AddIntersectVertex( p1, p2, m_dValueHi );
		}
		else if( p1.m_dValue > p2.m_dValue )
		{
			// Completely below if p1 is below alpha or p2 is above alpha.
			if( m_dValueLo >= p1.m_dValue || m_dValueHi <= p2.m_dValue )
				return;

			if( m_dValueHi >= p1.m_dValue )
				p1.m_vec.RenderVertex();
			else
				AddIntersectVertex( p2, p1, m_dValueHi );

			if( m_dValueLo <= p2.m_dValue )
				p2.m_vec.RenderVertex();
			else
				AddIntersectVertex( p2, p1, m_dValueLo );
		}
		else
		{
			// Completely below if p1 is below alpha or p1 is above alpha.
			if( m_dValueLo > p1.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			p1.m_vec.RenderVertex();
			p2.m_vec.RenderVertex();
		}
	}

	internal void RenderSplitLineSmooth(NSurfacePoint p1, NSurfacePoint p2)
	{
		if( p1.m_dValue < p2.m_dValue )
		{
			// Completely below if p2 is below alpha or p1 is above alpha.
			if( m_dValueLo >= p2.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			if( m_dValueLo <= p1.m_dValue )
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( p1.m_dValue, m_nIndexLo ) );
				p1.m_vec.RenderVertex();
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueLo, m_nIndexLo ) );
				AddIntersectVertex( p1, p2, m_dValueLo );
			}

			if( m_dValueHi >= p2.m_dValue )
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( p2.m_dValue, m_nIndexLo ) );
				p2.m_vec.RenderVertex();
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueHi, m_nIndexLo ) );
				AddIntersectVertex( p1, p2, m_dValueHi );
			}
		}
		else if( p1.m_dValue > p2.m_dValue )
		{
			// Completely below if p1 is below alpha or p2 is above alpha.
			if( m_dValueLo >= p1.m_dValue || m_dValueHi <= p2.m_dValue )
				return;

			if( m_dValueHi >= p1.m_dValue )
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( p1.m_dValue, m_nIndexLo ) );
				p1.m_vec.RenderVertex();
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueHi, m_nIndexLo ) );
				AddIntersectVertex( p2, p1, m_dValueHi );
			}

			if( m_dValueLo <= p2.m_dValue )
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( p2.m_dValue, m_nIndexLo ) );
				p2.m_vec.RenderVertex();
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueLo, m_nIndexLo ) );
				AddIntersectVertex( p2, p1, m_dValueLo );
			}
		}
		else
		{
			// Completely below if p1 is below alpha or p1 is above alpha.
			if( m_dValueLo > p1.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( p1.m_dValue, m_nIndexLo ) );
			p1.m_vec.RenderVertex();
			p2.m_vec.RenderVertex();
		}
	}

	/////////////////////////////////////////////////
	// Helpers

	private void IntersectEdgeExact(NSurfacePoint p1, NSurfacePoint p2)
	{
		if( p1.m_dValue < p2.m_dValue )
		{
			// Completely below if p2 is below alpha or p1 is above alpha.
			if( m_dValueLo >= p2.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			// When p1 is already inside the band it is used as is. Otherwise the edge is cut where
			// it enters the band at m_dValueLo.
			if( m_dValueLo <= p1.m_dValue )
				p1.AddVertex();
			else
				AddIntersectVertex( p1, p2, m_dValueLo );

			if( m_dValueHi >= p2.m_dValue )
				p2.AddVertex();
			else
				AddIntersectVertex( p1, p2, m_dValueHi );
		}
		else if( p1.m_dValue > p2.m_dValue )
		{
			// Completely below if p1 is below alpha or p2 is above alpha.
			if( m_dValueLo >= p1.m_dValue || m_dValueHi <= p2.m_dValue )
				return;

			// The edge runs downward here, so it enters the band at m_dValueHi. The arguments are
			// swapped so that AddIntersectVertex always interpolates from the lower value.
			if( m_dValueHi >= p1.m_dValue )
				p1.AddVertex();
			else
				AddIntersectVertex( p2, p1, m_dValueHi );

			if( m_dValueLo <= p2.m_dValue )
				p2.AddVertex();
			else
				AddIntersectVertex( p2, p1, m_dValueLo );
		}
		else
		{
			// Completely below if p1 is below alpha or p1 is above alpha.
			if( m_dValueLo > p1.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			p1.AddVertex();
			p2.AddVertex();
		}
	}

	private void IntersectEdgeSmooth(NSurfacePoint p1, NSurfacePoint p2)
	{
		if( p1.m_dValue < p2.m_dValue )
		{
			// Completely below if p2 is below alpha or p1 is above alpha.
			if( m_dValueLo >= p2.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			if( m_dValueLo <= p1.m_dValue )
			{
				AddColorVertex( p1 );
			}
			else
			{
				// A cut point takes the colour of the boundary value, not the corner's colour, so
				// shading stays continuous across neighbouring bands.
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueLo, m_nIndexLo ), m_fAlpha );
				AddIntersectVertex( p1, p2, m_dValueLo );
			}

			if( m_dValueHi >= p2.m_dValue )
			{
				AddColorVertex( p2 );
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueHi, m_nIndexLo ), m_fAlpha );
				AddIntersectVertex( p1, p2, m_dValueHi );
			}
		}
		else if( p1.m_dValue > p2.m_dValue )
		{
			// Completely below if p1 is below alpha or p2 is above alpha.
			if( m_dValueLo >= p1.m_dValue || m_dValueHi <= p2.m_dValue )
				return;

			if( m_dValueHi >= p1.m_dValue )
			{
				AddColorVertex( p1 );
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueHi, m_nIndexLo ), m_fAlpha );
				AddIntersectVertex( p2, p1, m_dValueHi );
			}

			if( m_dValueLo <= p2.m_dValue )
			{
				AddColorVertex( p2 );
			}
			else
			{
				GLSurfacePolygon.Color( m_Palette.SmoothColorForValue( m_dValueLo, m_nIndexLo ), m_fAlpha );
				AddIntersectVertex( p2, p1, m_dValueLo );
			}
		}
		else
		{
			// Completely below if p1 is below alpha or p1 is above alpha.
			if( m_dValueLo > p1.m_dValue || m_dValueHi <= p1.m_dValue )
				return;

			AddColorVertex( p1 );
			AddColorVertex( p2 );
		}
	}

	private void IntersectLine(NSurfacePoint p1, NSurfacePoint p2)
	{
		Debug.Assert( p1.m_dValue != p2.m_dValue );

		if( p1.m_dValue < p2.m_dValue )
		{
			// Line intersects if value of p2 above alpha and value of p1 below or equal to alpha.
			if( m_dValueLo <= p1.m_dValue || m_dValueLo > p2.m_dValue )
				return;

			AddIntersectVertex( p1, p2, m_dValueLo );
		}
		else
		{
			// Line intersects if value of p1 above alpha and value of p2 below or equal to alpha.
			if( m_dValueLo <= p2.m_dValue || m_dValueLo > p1.m_dValue )
				return;

			AddIntersectVertex( p2, p1, m_dValueLo );
		}
	}

	private void AddIntersectVertex(NSurfacePoint p1, NSurfacePoint p2, double dValue)
	{
		float	diff1 = (float)(dValue - p1.m_dValue);
		float	diff2 = (float)(p2.m_dValue - p1.m_dValue);
		Debug.Assert( diff1 >= 0 );
		Debug.Assert( diff2 >= diff1 );

		// t is the fraction of the way from p1 to p2 at which the value reaches dValue. For
		// example, values 2 and 6 with dValue 3 give t = 1/4. Callers always pass the lower-valued
		// point first, so t stays within 0..1. Equal values give t = 0, which yields p1 itself
		// instead of a division by zero.
		float	t = (diff2 == 0.0) ? 0 : diff1 / diff2;

		GLVector	vec = new GLVector( p1.m_vec.x + (p2.m_vec.x - p1.m_vec.x) * t,
											p1.m_vec.y + (p2.m_vec.y - p1.m_vec.y) * t,
												p1.m_vec.z + (p2.m_vec.z - p1.m_vec.z) * t );

		vec.RenderVertex();
	}

	private void AddColorVertex(NSurfacePoint p)
	{
		if( p.m_bRendered == true )
			return;

		p.m_bRendered = true;
		GLSurfacePolygon.Color( m_Palette.SmoothColorForValue(p.m_dValue, m_nIndexLo), m_fAlpha );
		p.m_vec.RenderVertex();
	}

	/////////////////////////////////////////////////
	// Privates

	internal		float			m_fAlpha;

	internal		NSurfacePoint	pA;
	internal		NSurfacePoint	pB;
	internal		NSurfacePoint	pC;

	private			int				m_nIndexLo;
	private			double			m_dValueLo;
	private			double			m_dValueHi;

	private			Palette			m_Palette;
	private			GLSurfacePolygon	m_Polygon;

	private			ChartControlScene		m_Scene;
}


} // namespace Xceed.Chart.Core
