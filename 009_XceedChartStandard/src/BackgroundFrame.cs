using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// The frame around the control's background: either bevelled frame lines (Internal) or a
/// picture frame tinted in FrameColor (Image), with BackgroundColor showing around it.
/// </summary>
[ClassInterface( ClassInterfaceType.AutoDual )]
[Serializable]
[Editor( typeof(NBackgroundFrameTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
public class BackgroundFrame : ICloneable
{
	#region Fields

	protected BackgroundFrameType m_FrameType;
	protected ImageFrameType m_ImageFrameType;
	protected Color m_FrameColor;
	protected Color m_BackgroundColor;
	protected FrameProperties m_FrameProperties;

	/// <summary>
	/// The pieces of the picture frame of m_PiecesType: four corners, then four edges. Made on
	/// the first render of that frame type; not serialized.
	/// </summary>
	[NonSerialized]
	NImageBackgroundComponent[] m_arrPieces;
	[NonSerialized]
	ImageFrameType m_PiecesType;

	/// <summary>
	/// The pictures of the picture frames, named after the frame type and the piece.
	/// </summary>
	static ResourceManager s_FrameImages = new ResourceManager( "Xceed.Chart.Standard.BackgroundFrameImages", typeof( BackgroundFrame ).Assembly );

	/// <summary>
	/// How far the shadow of a picture frame falls right and down, in pixels.
	/// </summary>
	const float ShadowOffset = 4;

	#endregion // Fields


	#region Constructors

	/// <summary>
	/// A new frame is an internal frame of style None on white.
	/// </summary>
	public BackgroundFrame()
	{
		m_FrameType = BackgroundFrameType.Internal;
		m_ImageFrameType = ImageFrameType.None;
		m_FrameColor = Color.White;
		m_BackgroundColor = Color.White;
		m_FrameProperties = new FrameProperties();
	}

	#endregion // Constructors


	#region Properties

	public BackgroundFrameType FrameType
	{
		get { return m_FrameType; }
		set { m_FrameType = value; }
	}

	/// <summary>
	/// The picture frame drawn when FrameType is Image.
	/// </summary>
	public ImageFrameType ImageFrameType
	{
		get { return m_ImageFrameType; }
		set { m_ImageFrameType = value; }
	}

	/// <summary>
	/// Tint of the picture frame.
	/// </summary>
	public Color FrameColor
	{
		get { return m_FrameColor; }
		set { m_FrameColor = value; }
	}

	/// <summary>
	/// Colour of the page around the frame, seen where the frame's picture is clear.
	/// </summary>
	public Color BackgroundColor
	{
		get { return m_BackgroundColor; }
		set { m_BackgroundColor = value; }
	}

	/// <summary>
	/// Lines and bevels of the frame drawn when FrameType is Internal.
	/// </summary>
	public FrameProperties FrameProperties
	{
		get { return m_FrameProperties; }
		set { m_FrameProperties = value; }
	}

	#endregion // Properties


	#region Public Methods

	/// <summary>
	/// Makes the frame an internal frame of the given style.
	/// </summary>
	public void SetPredefinedFrameStyle( PredefinedFrameStyle style )
	{
		m_FrameType = BackgroundFrameType.Internal;
		m_FrameProperties.SetPredefinedFrameStyle( style );
	}

	/// <summary>
	/// Values None to RaisedSunken set the internal frame style of the same value; the picture
	/// frames Common to OneBarGradient also take frameColor as their tint.
	/// </summary>
	public void SetPredefinedBackgroundFrame( PredefinedBackgroundFrame frame, Color frameColor )
	{
		switch( frame )
		{
			case PredefinedBackgroundFrame.Common:			SetImageFrame( ImageFrameType.Common, frameColor );			break;
			case PredefinedBackgroundFrame.Embed:			SetImageFrame( ImageFrameType.Embed, frameColor );			break;
			case PredefinedBackgroundFrame.Emboss:			SetImageFrame( ImageFrameType.Emboss, frameColor );			break;
			case PredefinedBackgroundFrame.Colonial:		SetImageFrame( ImageFrameType.Colonial, frameColor );		break;
			case PredefinedBackgroundFrame.OneBarGradient:	SetImageFrame( ImageFrameType.OneBarGradient, frameColor );	break;
			default:
				SetPredefinedFrameStyle( (PredefinedFrameStyle)frame );
				break;
		}
	}

	/// <summary>
	/// Draws the frame round the whole surface, in surface pixels (the device has no camera).
	/// A picture frame draws the page in BackgroundColor, the shadow, then the tinted pictures;
	/// an internal frame draws its line, outer bevel, bevel distance and inner bevel, outside in.
	/// </summary>
	public void Render( GLDevice device, Size canvas )
	{
		RectangleF rcSurface = new RectangleF( 0, 0, canvas.Width, canvas.Height );

		if( m_FrameType == BackgroundFrameType.Image )
		{
			if( m_ImageFrameType == ImageFrameType.None )
				return;

			if( m_arrPieces == null || m_PiecesType != m_ImageFrameType )
				CreatePieces();

			RectangleF rcFrame = new RectangleF( 0, 0, canvas.Width - ShadowOffset, canvas.Height - ShadowOffset );
			RectangleF rcShadow = rcFrame;
			rcShadow.Offset( ShadowOffset, ShadowOffset );
			Color color = m_BackgroundColor;

			device.SetColorNF( ref color );
			foreach( NImageBackgroundComponent piece in m_arrPieces )
				piece.RenderPageBackground( device, rcSurface, 0 );
			foreach( NImageBackgroundComponent piece in m_arrPieces )
				piece.RenderShadow( device, this, rcShadow, 0 );
			foreach( NImageBackgroundComponent piece in m_arrPieces )
				piece.Render( device, this, rcFrame, 0 );
			return;
		}

		FrameProperties frame = m_FrameProperties;
		RenderBand( device, ref rcSurface, frame.Width, frame.Color, frame.Color );
		RenderBevel( device, ref rcSurface, frame.OuterStyle, frame.BevelWidth, frame.OuterLight, frame.OuterDark );
		if( frame.OuterStyle != BevelStyle.None && frame.InnerStyle != BevelStyle.None )
			RenderBand( device, ref rcSurface, frame.BevelDistance, frame.BevelDistanceColor, frame.BevelDistanceColor );
		RenderBevel( device, ref rcSurface, frame.InnerStyle, frame.BevelWidth, frame.InnerLight, frame.InnerDark );
	}

	#endregion // Public Methods


	#region Private Methods

	void CreatePieces()
	{
		NImageBackgroundCorner leftTop = new NImageBackgroundCorner( ImageCornerType.LeftTop );
		NImageBackgroundCorner rightTop = new NImageBackgroundCorner( ImageCornerType.RightTop );
		NImageBackgroundCorner leftBottom = new NImageBackgroundCorner( ImageCornerType.LeftBottom );
		NImageBackgroundCorner rightBottom = new NImageBackgroundCorner( ImageCornerType.RightBottom );
		NImageBackgroundComponent[] arrPieces = new NImageBackgroundComponent[]
		{
			leftTop, rightTop, leftBottom, rightBottom,
			new NImageBackgroundEdge( ImageEdgeType.Left, ref leftTop, ref leftBottom ),
			new NImageBackgroundEdge( ImageEdgeType.Right, ref rightTop, ref rightBottom ),
			new NImageBackgroundEdge( ImageEdgeType.Top, ref leftTop, ref rightTop ),
			new NImageBackgroundEdge( ImageEdgeType.Bottom, ref leftBottom, ref rightBottom )
		};

		foreach( NImageBackgroundComponent piece in arrPieces )
			piece.Bitmap = (Bitmap)s_FrameImages.GetObject( m_ImageFrameType.ToString() + piece.GetNameSuffix() );

		m_arrPieces = arrPieces;
		m_PiecesType = m_ImageFrameType;
	}

	/// <summary>
	/// A raised bevel is light at the top and left and dark at the bottom and right; a sunken
	/// one the other way round.
	/// </summary>
	static void RenderBevel( GLDevice device, ref RectangleF rc, BevelStyle style, int nWidth, Color light, Color dark )
	{
		if( style == BevelStyle.Raised )
			RenderBand( device, ref rc, nWidth, light, dark );
		else if( style == BevelStyle.Sunken )
			RenderBand( device, ref rc, nWidth, dark, light );
	}

	/// <summary>
	/// Fills a band of the given width inside rc, its top and left sides in one colour and its
	/// bottom and right sides in the other, and leaves rc inside the band.
	/// </summary>
	static void RenderBand( GLDevice device, ref RectangleF rc, float fWidth, Color topLeft, Color bottomRight )
	{
		if( fWidth <= 0 )
			return;

		RenderRect( device, new RectangleF( rc.Left, rc.Bottom - fWidth, rc.Width, fWidth ), bottomRight );
		RenderRect( device, new RectangleF( rc.Right - fWidth, rc.Top, fWidth, rc.Height ), bottomRight );
		RenderRect( device, new RectangleF( rc.Left, rc.Top, rc.Width, fWidth ), topLeft );
		RenderRect( device, new RectangleF( rc.Left, rc.Top, fWidth, rc.Height ), topLeft );
		rc.Inflate( -fWidth, -fWidth );
	}

	static void RenderRect( GLDevice device, RectangleF rc, Color color )
	{
		GLQuad quad = new GLQuad( device );

		quad.v1.SetXYZ( rc.Left, rc.Top, 0 );
		quad.v2.SetXYZ( rc.Right, rc.Top, 0 );
		quad.v3.SetXYZ( rc.Right, rc.Bottom, 0 );
		quad.v4.SetXYZ( rc.Left, rc.Bottom, 0 );
		device.SetColorNF( ref color );
		quad.Render();
	}

	void SetImageFrame( ImageFrameType imageFrameType, Color frameColor )
	{
		m_FrameType = BackgroundFrameType.Image;
		m_ImageFrameType = imageFrameType;
		m_FrameColor = frameColor;
	}

	#endregion // Private Methods


	#region ICloneable Members

	public object Clone()
	{
		ReflectorReplicator replicator = new ReflectorReplicator();

		return replicator.Replicate( this );
	}

	#endregion
}
} // Xceed.Chart.Standard
