using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// A wall of the chart box: a slab of the given width on one side of the plot area, with a
	/// fill and a border.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	public class ChartWall : ICloneable
	{
		#region Constructors

		[EditorBrowsable( EditorBrowsableState.Never )]
		public ChartWall()
		{
			m_bVisible = true;
			m_fWidth = 1;
			m_FillEffect = new FillEffect( Color.White );
			m_Border = new LineProperties( 1, Color.Gray );
		}

		internal ChartWall( ChartWallType type, bool bVisible ) : this()
		{
			m_Type = type;
			m_bVisible = bVisible;
		}

		#endregion

		#region Properties

		public bool Visible
		{
			get { return m_bVisible; }
			set { m_bVisible = value; }
		}

		/// <summary>
		/// Thickness of the wall in model units; 0 draws a plane.
		/// </summary>
		public float Width
		{
			get { return m_fWidth; }
			set { m_fWidth = value; }
		}

		#endregion

		#region Methods

		internal string GetName()
		{
			return m_Type.ToString() + " Wall";
		}

		/// <summary>
		/// The width the wall adds to the chart box: its width when visible, else nothing.
		/// </summary>
		internal float GetRenderWidth()
		{
			return m_bVisible ? Math.Max( m_fWidth, 0 ) : 0;
		}

		internal virtual void PrepareForRender()
		{
		}

		/// <summary>
		/// Draws the wall slab in the fill and line passes.
		/// </summary>
		internal virtual void Render( ChartControlScene scene, RenderMode rm )
		{
			if( !m_bVisible || m_Chart == null )
				return;

			Chart c = m_Chart;
			float x1 = c.OuterBeginX, x2 = c.OuterEndX, y1 = c.OuterBeginY, y2 = c.EndY, z1 = c.OuterEndZ, z2 = c.OuterBeginZ;

			switch( m_Type )
			{
				case ChartWallType.Left:	x2 = c.BeginX; z2 = c.BeginZ; break;
				case ChartWallType.Right:	x1 = c.EndX; z2 = c.BeginZ; break;
				case ChartWallType.Back:	z2 = c.EndZ; break;
				case ChartWallType.Front:	z1 = c.BeginZ; break;
				case ChartWallType.Floor:	y2 = c.BeginY; break;
				default:					return;
			}

			GLAxisParallelPrimitive box = scene.m_WallBox;
			box.Center.SetXYZ( ( x1 + x2 ) / 2, ( y1 + y2 ) / 2, ( z1 + z2 ) / 2 );
			box.Dimensions.SetXYZ( Math.Abs( x2 - x1 ), Math.Abs( y2 - y1 ), Math.Abs( z2 - z1 ) );

			Standard.CommonFunctions.RenderPrimitive( scene, rm, box, m_FillEffect, m_Border );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateBackpointers( IRebindableParent parent )
		{
			m_Chart = ( parent != null ) ? parent.ConvertTo( typeof( Chart ) ) as Chart : null;
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		[NonSerialized]
		internal Chart m_Chart;
		internal ChartWallType m_Type;
		internal FillEffect m_FillEffect;
		internal LineProperties m_Border;
		bool m_bVisible;
		float m_fWidth;

		#endregion
	}
}
