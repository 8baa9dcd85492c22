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
	/// The look of a text: font, colour, alignment to its anchor, offset, shadow and backplane.
	/// The text itself is passed when rendering.
	/// </summary>
	[Serializable]
	[ClassInterface( ClassInterfaceType.AutoDual )]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ChartText : ICloneable
	{
		#region Constructors

		public ChartText()
		{
			m_Font = new Font( "Arial", 9 );
			m_Color = Color.Black;
			m_HorizontalAlign = HorizontalAlign.Center;
			m_VerticalAlign = VerticalAlign.Center;
			m_Backplane = new Backplane();
			m_Backplane.Visible = false;
			m_ShadowColor = Color.FromArgb( 128, Color.Gray );
			m_nShadowOffsetY = 1;
		}

		#endregion

		#region Properties

		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; }
		}

		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		/// <summary>
		/// The plate drawn behind the text (two-dimensional texts only).
		/// </summary>
		public Backplane Backplane
		{
			get { return m_Backplane; }
			set { m_Backplane = value; }
		}

		public HorizontalAlign HorizontalAlign
		{
			get { return m_HorizontalAlign; }
			set { m_HorizontalAlign = value; }
		}

		public VerticalAlign VerticalAlign
		{
			get { return m_VerticalAlign; }
			set { m_VerticalAlign = value; }
		}

		/// <summary>
		/// Horizontal offset of a two-dimensional text from its anchor, in pixels.
		/// </summary>
		public int OffsetX
		{
			get { return m_nOffsetX; }
			set { m_nOffsetX = value; }
		}

		/// <summary>
		/// Draws a shadow of a two-dimensional text, down and right of it by ShadowOffsetY pixels.
		/// </summary>
		public bool HasShadow
		{
			get { return m_bHasShadow; }
			set { m_bHasShadow = value; }
		}

		public int ShadowOffsetY
		{
			get { return m_nShadowOffsetY; }
			set { m_nShadowOffsetY = value; }
		}

		/// <summary>
		/// Vertical texts are turned by 90 degrees counterclockwise.
		/// </summary>
		public TextOrientation Orientation
		{
			get { return m_Orientation; }
			set { m_Orientation = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Draws the text at a model point of the chart seen through the camera.
		/// </summary>
		public void Render( GLDevice device, GLCamera camera, GLVector pos, string sText )
		{
			if( device.Camera != camera )
				device.Camera = camera;

			device.RenderText( ref pos, sText, m_Font, m_Color, m_HorizontalAlign, m_VerticalAlign, GetAngle() );
		}

		/// <summary>
		/// Draws the text at a point of the surface (pixels), with its backplane, shadow and offset,
		/// its font scaled by fScale. The backplane is drawn in the fill and line passes, the text in
		/// the text pass.
		/// </summary>
		internal void Render2D( GLDevice device, RenderMode rm, PointF pt, string sText, float fScale )
		{
			if( sText == null || sText.Length == 0 )
				return;

			if( device.Camera != null )
				device.Camera = null;

			Font font = GetScaledFont( fScale );
			RectangleF rc = GetBounds( device, pt, sText, font );

			if( rm != RenderMode.rmText )
			{
				if( m_Backplane.Visible )
				{
					float fInflateX = m_Backplane.InflateWidth * fScale, fInflateY = m_Backplane.InflateHeight * fScale;
					rc.Inflate( fInflateX, fInflateY );

					if( m_Backplane.HasShadow )
					{
						RectangleF rcShadow = rc;
						rcShadow.Offset( m_Backplane.ShadowOffsetX * fScale, m_Backplane.ShadowOffsetY * fScale );
						RenderRect( device, rm, rcShadow, m_Backplane.ShadowFillEffect, null );
					}

					RenderRect( device, rm, rc, m_Backplane.FillEffect, s_BackplaneBorder );
				}
				return;
			}

			GLVector pos = new GLVector( pt.X + m_nOffsetX * fScale, pt.Y, 0 );

			if( m_bHasShadow )
			{
				GLVector shadow = pos;
				shadow.x += m_nShadowOffsetY * fScale;
				shadow.y += m_nShadowOffsetY * fScale;
				device.RenderText( ref shadow, sText, font, m_ShadowColor, m_HorizontalAlign, m_VerticalAlign, GetAngle() );
			}

			// The device paints after the scene is handed over, so a scaled font is left to the
			// collector rather than disposed here.
			device.RenderText( ref pos, sText, font, m_Color, m_HorizontalAlign, m_VerticalAlign, GetAngle() );
		}

		/// <summary>
		/// The box (pixels) that the text takes when drawn at a surface point.
		/// </summary>
		internal RectangleF GetBounds( GLDevice device, PointF pt, string sText, Font font )
		{
			SizeF size = device.MeasureText( sText, font );
			if( m_Orientation == TextOrientation.Vertical )
				size = new SizeF( size.Height, size.Width );
			float x = pt.X + m_nOffsetX, y = pt.Y;

			if( m_HorizontalAlign == HorizontalAlign.Center )
				x -= size.Width / 2;
			else if( m_HorizontalAlign == HorizontalAlign.Right )
				x -= size.Width;

			if( m_VerticalAlign == VerticalAlign.Center )
				y -= size.Height / 2;
			else if( m_VerticalAlign == VerticalAlign.Bottom )
				y -= size.Height;

			return new RectangleF( x, y, size.Width, size.Height );
		}

		float GetAngle()
		{
			return ( m_Orientation == TextOrientation.Vertical ) ? 90 : 0;
		}

		internal Font GetScaledFont( float fScale )
		{
			if( fScale == 1 || fScale <= 0 )
				return m_Font;

			return new Font( m_Font.FontFamily, m_Font.Size * fScale, m_Font.Style, m_Font.Unit );
		}

		/// <summary>
		/// Fills a rectangle of the surface in the polygon pass and outlines it in the line pass.
		/// Flat objects are drawn in the order they come, so a translucent fill is drawn in the
		/// polygon pass too.
		/// </summary>
		internal static void RenderRect( GLDevice device, RenderMode rm, RectangleF rc, FillEffect fillEffect, LineProperties border )
		{
			if( rm == RenderMode.rmPolygons && fillEffect != null && fillEffect.MustBeSkippedInPass( rm ) )
				rm = RenderMode.rmAlpha;
			else if( rm == RenderMode.rmAlpha )
				return;

			GLQuad quad = new GLQuad( device );
			quad.v1.SetXYZ( rc.Left, rc.Top, 0 );
			quad.v2.SetXYZ( rc.Right, rc.Top, 0 );
			quad.v3.SetXYZ( rc.Right, rc.Bottom, 0 );
			quad.v4.SetXYZ( rc.Left, rc.Bottom, 0 );

			Standard.CommonFunctions.RenderPrimitive( device, rm, quad, fillEffect, border );
		}

		public object Clone()
		{
			return new ReflectorReplicator().Replicate( this );
		}

		#endregion

		#region Fields

		Font m_Font;
		Color m_Color;
		Backplane m_Backplane;
		HorizontalAlign m_HorizontalAlign;
		VerticalAlign m_VerticalAlign;
		int m_nOffsetX;
		bool m_bHasShadow;
		int m_nShadowOffsetY;
		Color m_ShadowColor;
		TextOrientation m_Orientation;

		static LineProperties s_BackplaneBorder = new LineProperties( 1, Color.Gray );

		#endregion
	}
}
