using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
/// <summary>
/// One piece (corner or edge) of a picture frame. The subclass places the piece in the frame's
/// rectangle, in surface pixels, and names its picture with GetNameSuffix; this class draws it.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal abstract class NImageBackgroundComponent
{
	#region Fields

	/// <summary>
	/// The piece's picture; the pieces read its size, so it is set before they render.
	/// </summary>
	protected Bitmap m_Bitmap;

	/// <summary>
	/// The picture tinted in m_TintColor, and its shadow, made once and reused by the renders.
	/// </summary>
	Bitmap m_TintedBitmap;
	Color m_TintColor;
	Bitmap m_ShadowBitmap;

	#endregion // Fields


	#region Properties

	/// <summary>
	/// The piece's picture; set before the piece renders.
	/// </summary>
	public Bitmap Bitmap
	{
		set { m_Bitmap = value; }
	}

	#endregion // Properties


	#region Public Methods

	/// <summary>
	/// The part of the picture's name that tells which piece it is, such as "LeftTopCorner".
	/// </summary>
	public abstract string GetNameSuffix();

	/// <summary>
	/// Draws the picture stretched over rcDraw, its colours multiplied by the frame's FrameColor.
	/// </summary>
	public virtual void Render( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		if( m_TintedBitmap == null || m_TintColor != frame.FrameColor )
		{
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix00 = frame.FrameColor.R / 255f;
			matrix.Matrix11 = frame.FrameColor.G / 255f;
			matrix.Matrix22 = frame.FrameColor.B / 255f;

			if( m_TintedBitmap != null )
				m_TintedBitmap.Dispose();
			m_TintedBitmap = CreateBitmap( matrix );
			m_TintColor = frame.FrameColor;
		}
		device.RenderImage( m_TintedBitmap, rcDraw );
	}

	/// <summary>
	/// Draws the picture's outline over rcDraw in half transparent black; the caller offsets
	/// rcDraw by the shadow's distance.
	/// </summary>
	public virtual void RenderShadow( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		if( m_ShadowBitmap == null )
		{
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix00 = 0f;
			matrix.Matrix11 = 0f;
			matrix.Matrix22 = 0f;
			matrix.Matrix33 = 0.5f;
			m_ShadowBitmap = CreateBitmap( matrix );
		}
		device.RenderImage( m_ShadowBitmap, rcDraw );
	}

	/// <summary>
	/// Fills rcDraw, at depth fZ, in the device's current colour: the page that shows where the
	/// frame's picture is clear.
	/// </summary>
	public virtual void RenderPageBackground( GLDevice device, RectangleF rcDraw, float fZ )
	{
		GLQuad quad = new GLQuad( device );

		quad.v1.SetXYZ( rcDraw.Left, rcDraw.Top, fZ );
		quad.v2.SetXYZ( rcDraw.Right, rcDraw.Top, fZ );
		quad.v3.SetXYZ( rcDraw.Right, rcDraw.Bottom, fZ );
		quad.v4.SetXYZ( rcDraw.Left, rcDraw.Bottom, fZ );
		quad.Render();
	}

	#endregion // Public Methods


	#region Private Methods

	/// <summary>
	/// A copy of the picture with its colours transformed by the matrix.
	/// </summary>
	Bitmap CreateBitmap( ColorMatrix matrix )
	{
		Bitmap bitmap = new Bitmap( m_Bitmap.Width, m_Bitmap.Height, PixelFormat.Format32bppArgb );

		using( Graphics g = Graphics.FromImage( bitmap ) )
		using( ImageAttributes attributes = new ImageAttributes() )
		{
			attributes.SetColorMatrix( matrix );
			g.DrawImage( m_Bitmap, new Rectangle( 0, 0, m_Bitmap.Width, m_Bitmap.Height ), 0, 0, m_Bitmap.Width, m_Bitmap.Height, GraphicsUnit.Pixel, attributes );
		}
		return bitmap;
	}

	#endregion // Private Methods
}
} // Xceed.Chart.Standard
