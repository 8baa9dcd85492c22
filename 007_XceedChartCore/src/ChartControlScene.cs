using System;
using System.ComponentModel;

using Xceed.Chart.GLCore;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The render device of a chart control. It holds the primitives that the series, axes and
	/// walls fill in and draw, and hands the control's render passes to the device.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ChartControlScene : GLDevice
	{
		#region Constructors

		internal ChartControlScene( ChartControlBase chartControl )
		{
			m_ChartControl = chartControl;

			Line = new GLLine( this );
			Quad2S = new GLQuad( this );
			Triangle = new GLTriangle( this );
			Point = new GLPoint( this );
			Bar = new GLEdgeBar( this );
			Cone = new GLAxisParallelPrimitive( this, 16, 1, 0, false );
			InvertedCone = new GLAxisParallelPrimitive( this, 16, 0, 1, false );
			Pyramid = new GLAxisParallelPrimitive( this, 4, 1, 0, false );
			InvertedPyramid = new GLAxisParallelPrimitive( this, 4, 0, 1, false );
			Cylinder = new GLAxisParallelPrimitive( this, 16, 1, 1, false );
			Sphere = new GLEllipsoid( this );
			Ellipse = new GLAxisParallelPrimitive( this, 32, 1, 1, true );
			IntersectedCone = new GLIntersectedPrimitive( this, 16 );
			IntersectedPyramid = new GLIntersectedPrimitive( this, 4 );
			Pie = new GLSegmentPrimitive( this );
			SmoothEdgePie = new GLSmoothEdgePie( this );
			TorusSegment = new GLTorusSegment( this );
			SurfacePolygon = new GLSurfacePolygon( this );
			m_WallBox = new GLAxisParallelPrimitive( this, 4, 1, 1, false );
		}

		#endregion

		#region Methods

		/// <summary>
		/// The primitive that draws a bar of the given style.
		/// </summary>
		public GLAxisParallelPrimitive GetPrimitiveFromBarStyle( BarStyle style )
		{
			switch( style )
			{
				case BarStyle.Cone:				return Cone;
				case BarStyle.InvertedCone:		return InvertedCone;
				case BarStyle.Pyramid:			return Pyramid;
				case BarStyle.InvertedPyramid:	return InvertedPyramid;
				case BarStyle.Cylinder:			return Cylinder;
				case BarStyle.Ellipsoid:		return Sphere;
				default:						return Bar;
			}
		}

		/// <summary>
		/// The primitive that draws a point of the given style; a bar point has no cut edges.
		/// </summary>
		public GLAxisParallelPrimitive GetPrimitiveFromPointStyle( PointStyle style )
		{
			switch( style )
			{
				case PointStyle.Ellipse:	return Ellipse;
				case PointStyle.Sphere:		return Sphere;
				case PointStyle.Cone:				return Cone;
				case PointStyle.InvertedCone:		return InvertedCone;
				case PointStyle.Pyramid:			return Pyramid;
				case PointStyle.InvertedPyramid:	return InvertedPyramid;
				case PointStyle.Cylinder:			return Cylinder;
				default:
					Bar.EdgePercent = 0;
					Bar.m_bHasTopEdge = false;
					Bar.m_bHasBottomEdge = false;
					return Bar;
			}
		}

		/// <summary>
		/// Runs the render passes of the control that owns the scene.
		/// </summary>
		protected override void RenderScene()
		{
			if( m_ChartControl != null )
				m_ChartControl.RenderScene( this );
		}

		#endregion

		#region Fields

		public GLLine Line;
		public GLQuad Quad2S;
		public GLTriangle Triangle;
		public GLPoint Point;
		public GLEdgeBar Bar;
		public GLAxisParallelPrimitive Cone;
		public GLAxisParallelPrimitive InvertedCone;
		public GLAxisParallelPrimitive Pyramid;
		public GLAxisParallelPrimitive InvertedPyramid;
		public GLAxisParallelPrimitive Cylinder;
		public GLAxisParallelPrimitive Sphere;
		public GLAxisParallelPrimitive Ellipse;
		public GLIntersectedPrimitive IntersectedCone;
		public GLIntersectedPrimitive IntersectedPyramid;
		public GLSegmentPrimitive Pie;
		public GLSmoothEdgePie SmoothEdgePie;
		public GLTorusSegment TorusSegment;
		public GLSurfacePolygon SurfacePolygon;

		/// <summary>
		/// The box the walls are drawn with.
		/// </summary>
		internal GLAxisParallelPrimitive m_WallBox;

		/// <summary>
		/// The control whose charts the scene renders; the control rebinds it after a state load.
		/// </summary>
		internal ChartControlBase m_ChartControl;

		#endregion
	}
}
