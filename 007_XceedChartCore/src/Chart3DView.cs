using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// The 3D view of a chart: rotation, elevation, viewer rotation, zoom and projection. The
	/// values live in the camera of the view, which the interactivity operations also change.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Chart3DView : ICloneable
	{
		#region Constructors

		public Chart3DView()
		{
			m_Camera = new GLCamera();
			SetPredefinedProjection( PredefinedProjection.Perspective );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Rotation of the chart around the vertical axis, in degrees.
		/// </summary>
		public float Rotation
		{
			get { return m_Camera.Rotation; }
			set { m_Camera.Rotation = value; }
		}

		/// <summary>
		/// Elevation of the viewer above the chart floor, in degrees.
		/// </summary>
		public float Elevation
		{
			get { return m_Camera.Elevation; }
			set { m_Camera.Elevation = value; }
		}

		/// <summary>
		/// Rotation of the viewer around the viewing direction, in degrees.
		/// </summary>
		public float ViewerRotation
		{
			get { return m_Camera.ViewerRotation; }
			set { m_Camera.ViewerRotation = value; }
		}

		/// <summary>
		/// Zoom in percent; 100 fits the chart into its margins.
		/// </summary>
		public float Zoom
		{
			get { return m_Camera.Zoom; }
			set { m_Camera.Zoom = value; }
		}

		/// <summary>
		/// Horizontal shift of the orthogonal image per unit of depth.
		/// </summary>
		public float XDepth
		{
			get { return m_Camera.XDepth; }
			set { m_Camera.XDepth = value; }
		}

		/// <summary>
		/// Vertical shift of the orthogonal image per unit of depth.
		/// </summary>
		public float YDepth
		{
			get { return m_Camera.YDepth; }
			set { m_Camera.YDepth = value; }
		}

		public ProjectionType Projection
		{
			get { return m_Camera.Perspective ? ProjectionType.Perspective : ProjectionType.Orthogonal; }
			set { m_Camera.Perspective = ( value == ProjectionType.Perspective ); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the projection, rotation, elevation, viewer rotation and depths of a predefined view.
		/// The zoom is left as it is.
		/// </summary>
		public void SetPredefinedProjection( PredefinedProjection projection )
		{
			// projection, rotation, elevation, viewer rotation, depth
			float[] v;

			switch( projection )
			{
				case PredefinedProjection.Orthogonal:					v = new float[] { 0, 0, 0, 0, 0.25f }; break;
				case PredefinedProjection.OrthogonalElevated:			v = new float[] { 0, 0, 20, 0, 0.25f }; break;
				case PredefinedProjection.OrthogonalHorizontalLeft:		v = new float[] { 0, 0, 0, 90, 0.25f }; break;
				case PredefinedProjection.OrthogonalHorizontalRight:	v = new float[] { 0, 0, 0, 270, 0.25f }; break;
				case PredefinedProjection.OrthogonalHalf:				v = new float[] { 0, 0, 0, 0, 0.125f }; break;
				case PredefinedProjection.OrthogonalHalfHorizontalLeft:	v = new float[] { 0, 0, 0, 90, 0.125f }; break;
				case PredefinedProjection.OrthogonalHalfHorizontalRight:	v = new float[] { 0, 0, 0, 270, 0.125f }; break;
				case PredefinedProjection.OrthogonalHalfRotated:		v = new float[] { 0, 20, 0, 0, 0.125f }; break;
				case PredefinedProjection.OrthogonalHalfElevated:		v = new float[] { 0, 0, 20, 0, 0.125f }; break;
				case PredefinedProjection.OrthogonalTop:				v = new float[] { 0, 0, 90, 0, 0 }; break;
				case PredefinedProjection.PerspectiveHorizontalLeft:	v = new float[] { 1, 20, 15, 90, 0 }; break;
				case PredefinedProjection.PerspectiveHorizontalRight:	v = new float[] { 1, 20, 15, 270, 0 }; break;
				case PredefinedProjection.PerspectiveRotated:			v = new float[] { 1, 40, 15, 0, 0 }; break;
				case PredefinedProjection.PerspectiveElevated:			v = new float[] { 1, 20, 40, 0, 0 }; break;
				case PredefinedProjection.PerspectiveTilted:			v = new float[] { 1, 20, 15, 10, 0 }; break;
				default:												v = new float[] { 1, 20, 15, 0, 0 }; break;
			}

			m_Camera.Perspective = ( v[0] != 0 );
			m_Camera.Rotation = v[1];
			m_Camera.Elevation = v[2];
			m_Camera.ViewerRotation = v[3];
			m_Camera.XDepth = v[4];
			m_Camera.YDepth = v[4];
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		/// <summary>
		/// The camera the chart renders through.
		/// </summary>
		internal GLCamera m_Camera;

		#endregion
	}
}
