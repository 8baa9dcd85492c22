using System;
using System.ComponentModel;
using System.Drawing;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Base of the surface series. A surface is filled either uniformly or in zones coloured by the
	/// palette, framed by mesh and contour lines, and may be drawn flat at a given value. Derived
	/// series walk their own data in the render steps; this class runs the steps in the render
	/// passes and draws the single triangles and lines.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	public abstract class SurfaceSeriesBase : SeriesBase
	{
		#region Constructor

		[EditorBrowsable( EditorBrowsableState.Never )]
		public SurfaceSeriesBase()
		{
			m_sName = "<new series>";

			m_arrVerticalAxes = new TypedArrayList( "Vertical Axes", typeof( int ) );
			m_arrVerticalAxes.Add( (int)StandardAxis.PrimaryY );

			m_arrHorizontalAxes = new TypedArrayList( "Horizontal Axes", typeof( int ) );
			m_arrHorizontalAxes.Add( (int)StandardAxis.PrimaryX );

			m_Interactivity = new SeriesInteractivity();

			m_FillStyle = SurfaceFillStyle.Zone;
			m_FillEffect = new FillEffect( Color.LightSteelBlue );
			m_FrameStyle = SurfaceFrameStyle.Mesh;
			m_FrameLine = new LineProperties();
			m_bPaletteFrame = false;
			m_bSmoothPalette = false;
			m_bDrawFlat = false;
			m_PositionMode = SurfacePositionMode.CustomValue;
			m_dPositionValue = 0;
			m_Palette = new Palette();
			m_RenderOrder = RenderOrder.BackLeft2FrontRight;
			m_ValueFormat = new ValueFormatting();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void CreateNonSerializedObjects()
		{
			base.CreateNonSerializedObjects();

			if( m_ZoneTriangle == null )
				m_ZoneTriangle = new NZoneTriangle();
		}

		#endregion

		#region Properties

		[Category( "Surface" )]
		[Description( "Controls whether the surface is filled uniformly or in palette zones." )]
		public SurfaceFillStyle FillStyle
		{
			get { return m_FillStyle; }
			set { m_FillStyle = value; }
		}

		[Category( "Surface" )]
		[Description( "Controls which frame lines are drawn on the surface." )]
		public SurfaceFrameStyle FrameStyle
		{
			get { return m_FrameStyle; }
			set { m_FrameStyle = value; }
		}

		[Category( "Surface" )]
		[Description( "Specifies whether the zone colours blend smoothly from one palette entry to the next." )]
		public bool SmoothPalette
		{
			get { return m_bSmoothPalette; }
			set { m_bSmoothPalette = value; }
		}

		[Category( "Surface" )]
		[Description( "Specifies whether the surface is drawn flat, at the position value." )]
		public bool DrawFlat
		{
			get { return m_bDrawFlat; }
			set { m_bDrawFlat = value; }
		}

		[Category( "Surface" )]
		[Description( "Controls where a flat surface is drawn." )]
		public SurfacePositionMode PositionMode
		{
			get { return m_PositionMode; }
			set { m_PositionMode = value; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// The integer levels between the lowest and the highest value (cached by the derived
		/// series before they call this).
		/// </summary>
		internal override int GetLevelsCount()
		{
			if( m_dDataMaxY < m_dDataMinY )
				return 0;

			return (int)( Math.Floor( m_dDataMaxY ) - Math.Ceiling( m_dDataMinY ) ) + 1;
		}

		/// <summary>
		/// Polygon pass: the filling. Line pass: the frame, with dots at the grid points that round
		/// off the joints of thick mesh lines. Alpha pass: invisible cell polygons that carry each
		/// cell's interactivity to the image map.
		/// </summary>
		internal override void Render( ChartControlScene scene, RenderMode rm )
		{
			base.Render( scene, rm );

			if( !BeforeRender() || HasNoSegments() )
				return;

			InitRenderCache();

			switch( rm )
			{
				case RenderMode.rmPolygons:
					if( m_FillStyle == SurfaceFillStyle.Uniform )
					{
						m_FillEffect.Activate( m_Scene );
						SetTexturePlane();
						RenderUniformFilling();
					}
					else
					{
						RenderZoneFilling();
					}
					break;

				case RenderMode.rmLines:
					if( m_FrameLine.CanRender() )
					{
						m_FrameLine.Activate( m_Scene );
						RenderFrameMeshContour();

						if( m_FrameLine.Width > 1 && m_FrameStyle != SurfaceFrameStyle.Contour )
							RenderFrameDots();
					}
					break;

				case RenderMode.rmAlpha:
					GLSurfacePolygon.Color( Color.Transparent );
					RenderSelectionPolygons();
					break;
			}
		}

		#endregion

		#region Render steps

		internal abstract bool HasNoSegments();

		internal abstract int GetCellCountX();

		internal abstract void RenderZoneFilling();

		internal abstract void RenderUniformFilling();

		internal abstract void RenderFrameMeshContour();

		internal abstract void RenderFrameDots();

		internal abstract void RenderSelectionPolygons();

		internal abstract void SetTexturePlane();

		/// <summary>
		/// Binds the zone triangle to the scene and palette, and places the flat surface at the
		/// position value. An empty palette is first filled from the data range, in four zones from
		/// blue to red.
		/// </summary>
		internal virtual void InitRenderCache()
		{
			if( m_Palette.m_arrEntries.Count == 0 && m_dDataMaxY > m_dDataMinY )
			{
				Color[] arrColors = new Color[] { Color.Blue, Color.Cyan, Color.LimeGreen, Color.Yellow, Color.Red };
				for( int i = 0; i < arrColors.Length; i++ )
					m_Palette.Add( m_dDataMinY + ( m_dDataMaxY - m_dDataMinY ) * i / ( arrColors.Length - 1 ), arrColors[ i ] );
			}

			m_ZoneTriangle.Init( m_Scene, m_Palette );
			m_ZoneTriangle.m_fAlpha = 1.0f;

			m_fFlatElevation = m_VerticalAxis.GetValueCoordinate( m_dPositionValue );
		}

		/// <summary>
		/// Fills the zone triangle band by band, one band between each two palette entries.
		/// </summary>
		internal void RenderZoneFilledTriangle()
		{
			int nCount = m_Palette.m_arrEntries.Count;

			for( int i = 0; i < nCount - 1; i++ )
			{
				m_ZoneTriangle.SetIsolines( i, i + 1 );

				if( m_bSmoothPalette )
					m_ZoneTriangle.RenderSmoothColorPolygon();
				else
					m_ZoneTriangle.RenderSingleColorPolygon();
			}
		}

		/// <summary>
		/// Draws the contour lines of the zone triangle, one at each palette value.
		/// </summary>
		internal void RenderZoneFramedTriangle()
		{
			int nCount = m_Palette.m_arrEntries.Count;

			for( int i = 0; i < nCount; i++ )
			{
				if( m_bPaletteFrame )
					GLSurfacePolygon.Color( m_Palette.ColorByIndex( i ) );

				m_ZoneTriangle.RenderIsoline( i );
			}
		}

		/// <summary>
		/// One mesh line; with a palette frame each end takes the colour of its value.
		/// </summary>
		internal void RenderMeshLine( NSurfacePoint p1, NSurfacePoint p2 )
		{
			if( m_bPaletteFrame )
				GLSurfacePolygon.Color( GetPaletteColor( p1.m_dValue ) );
			p1.m_vec.RenderVertex();

			if( m_bPaletteFrame )
				GLSurfacePolygon.Color( GetPaletteColor( p2.m_dValue ) );
			p2.m_vec.RenderVertex();
		}

		Color GetPaletteColor( double dValue )
		{
			return m_bSmoothPalette ? m_Palette.SmoothColorForValue( dValue ) : m_Palette.ExactColorForValue( dValue );
		}

		#endregion

		#region Fields

		[NonSerialized]
		internal NZoneTriangle m_ZoneTriangle;

		internal SurfaceFillStyle m_FillStyle;
		internal FillEffect m_FillEffect;
		internal SurfaceFrameStyle m_FrameStyle;
		internal LineProperties m_FrameLine;
		internal bool m_bPaletteFrame;
		internal bool m_bSmoothPalette;
		internal bool m_bDrawFlat;
		internal SurfacePositionMode m_PositionMode;
		internal double m_dPositionValue;
		internal Palette m_Palette;
		internal RenderOrder m_RenderOrder;
		internal ValueFormatting m_ValueFormat;

		[NonSerialized]
		internal float m_fFlatElevation;
		[NonSerialized]
		internal double m_dDataMinY;
		[NonSerialized]
		internal double m_dDataMaxY;

		#endregion
	}
}
