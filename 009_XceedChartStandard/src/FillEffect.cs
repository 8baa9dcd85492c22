using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Describes how an area is filled: a solid colour, a two colour gradient, an image, a hatch
/// pattern or an advanced gradient. Transparency is kept in the alpha of the colours.
/// </summary>
[ClassInterface( ClassInterfaceType.AutoDual )]
[Serializable]
[Editor( typeof(NFillEffectTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
public class FillEffect : ICloneable
{
	#region Fields

	protected FillEffectType m_FEType;
	protected Color m_Color;
	protected Color m_BeginColor;
	protected Color m_EndColor;
	protected GradientStyle m_GradientStyle;
	protected GradientVariant m_GradientVariant;
	protected PatternType m_PatternType;
	protected string m_sImageFileName;
	protected Image m_Bitmap;
	protected GLTextureMapper m_TextureMapper;
	protected GLAdvancedGradientDescription m_AdvancedGradientDescription;

	/// <summary>
	/// The control told about changes; not serialized, UpdateBackpointers sets it again.
	/// </summary>
	[NonSerialized]
	IBaseControl m_Control;

	#endregion // Fields


	#region Constructors

	/// <summary>
	/// A new fill effect is solid white; its gradient goes from white to black.
	/// </summary>
	public FillEffect() : this( Color.White )
	{
	}

	public FillEffect( Color color )
	{
		m_FEType = FillEffectType.Color;
		m_Color = color;
		m_BeginColor = Color.White;
		m_EndColor = Color.Black;
		m_GradientStyle = GradientStyle.Horizontal;
		m_GradientVariant = GradientVariant.Variant1;
		m_PatternType = PatternType.Horizontal;
		m_sImageFileName = string.Empty;
		m_TextureMapper = new GLTextureMapper();
		m_AdvancedGradientDescription = new GLAdvancedGradientDescription( null );
		m_AdvancedGradientDescription.SetPredefindedAdvancedGradient( AdvancedGradientScheme.ags3D, 0 );
	}

	#endregion // Constructors


	#region Properties

	public FillEffectType FEType
	{
		get { return m_FEType; }
		set { m_FEType = value; UpdateControl(); }
	}

	/// <summary>
	/// The solid colour; its alpha is also the transparency of image and advanced gradient fills.
	/// </summary>
	public Color Color
	{
		get { return m_Color; }
		set { m_Color = value; UpdateControl(); }
	}

	/// <summary>
	/// First colour of a gradient, foreground colour of a pattern.
	/// </summary>
	public Color BeginColor
	{
		get { return m_BeginColor; }
		set { m_BeginColor = value; UpdateControl(); }
	}

	/// <summary>
	/// Second colour of a gradient, background colour of a pattern.
	/// </summary>
	public Color EndColor
	{
		get { return m_EndColor; }
		set { m_EndColor = value; UpdateControl(); }
	}

	public GradientStyle GradientStyle
	{
		get { return m_GradientStyle; }
		set { m_GradientStyle = value; UpdateControl(); }
	}

	public GradientVariant GradientVariant
	{
		get { return m_GradientVariant; }
		set { m_GradientVariant = value; UpdateControl(); }
	}

	public PatternType PatternType
	{
		get { return m_PatternType; }
		set { m_PatternType = value; UpdateControl(); }
	}

	public string ImageFileName
	{
		get { return m_sImageFileName; }
		set { m_sImageFileName = value; UpdateControl(); }
	}

	/// <summary>
	/// An image fill draws this image, when set, instead of loading ImageFileName.
	/// </summary>
	[Browsable( false )]
	public Image Bitmap
	{
		get { return m_Bitmap; }
		set { m_Bitmap = value; UpdateControl(); }
	}

	[Browsable( false )]
	public GLTextureMapper TextureMapper
	{
		get { return m_TextureMapper; }
		set { m_TextureMapper = value; UpdateControl(); }
	}

	[Browsable( false )]
	public GLAdvancedGradientDescription AdvancedGradientDescription
	{
		get { return m_AdvancedGradientDescription; }
		set { m_AdvancedGradientDescription = value; UpdateControl(); }
	}

	#endregion // Properties


	#region Public Methods

	public void SetSolidColor( Color color )
	{
		m_FEType = FillEffectType.Color;
		m_Color = color;
		UpdateControl();
	}

	public void SetGradient( GradientStyle style, GradientVariant variant, Color beginColor, Color endColor )
	{
		m_FEType = FillEffectType.Gradient;
		m_GradientStyle = style;
		m_GradientVariant = variant;
		m_BeginColor = beginColor;
		m_EndColor = endColor;
		UpdateControl();
	}

	public void SetPattern( PatternType patternType, Color beginColor, Color endColor )
	{
		m_FEType = FillEffectType.Pattern;
		m_PatternType = patternType;
		m_BeginColor = beginColor;
		m_EndColor = endColor;
		UpdateControl();
	}

	/// <summary>
	/// Drops an assigned Bitmap, so that the named file is the image drawn.
	/// </summary>
	public void SetImage( string sImageFileName )
	{
		m_FEType = FillEffectType.Image;
		m_sImageFileName = sImageFileName;
		m_Bitmap = null;
		UpdateControl();
	}

	public void SetAdvancedGradient( GLAdvancedGradientDescription description )
	{
		m_FEType = FillEffectType.AdvancedGradient;
		m_AdvancedGradientDescription = description;
		UpdateControl();
	}

	/// <summary>
	/// Sets the alpha of all three colours: 0 percent is opaque (alpha 255), 100 fully clear
	/// (alpha 0); 50 gives alpha 127. Values outside 0..100 are clamped.
	/// </summary>
	public void SetTransparencyPercent( float fPercent )
	{
		fPercent = Math.Max( 0f, Math.Min( 100f, fPercent ) );
		int nAlpha = (int)( 255f * ( 100f - fPercent ) / 100f );

		m_Color = Color.FromArgb( nAlpha, m_Color );
		m_BeginColor = Color.FromArgb( nAlpha, m_BeginColor );
		m_EndColor = Color.FromArgb( nAlpha, m_EndColor );
		UpdateControl();
	}

	/// <summary>
	/// Readable name of a pattern: "Percent05" gives "5%", "LightDownwardDiagonal" gives
	/// "Light downward diagonal".
	/// </summary>
	public static string GetPatternName( PatternType patternType )
	{
		string sName = patternType.ToString();

		if( sName.StartsWith( "Percent" ) )
			return int.Parse( sName.Substring( 7 ) ).ToString() + "%";

		StringBuilder sb = new StringBuilder();
		for( int i = 0; i < sName.Length; i++ )
		{
			if( i > 0 && char.IsUpper( sName[i] ) )
			{
				sb.Append( ' ' );
				sb.Append( char.ToLower( sName[i] ) );
			}
			else
				sb.Append( sName[i] );
		}
		return sb.ToString();
	}

	/// <summary>
	/// Renders a preview of the fill into a new 32 bit bitmap of the given size; translucent
	/// fills give translucent pixels. The caller disposes the bitmap.
	/// </summary>
	public Bitmap RenderToBitmap( Size size )
	{
		Bitmap bitmap = new Bitmap( Math.Max( 1, size.Width ), Math.Max( 1, size.Height ), PixelFormat.Format32bppArgb );
		Rectangle rc = new Rectangle( 0, 0, bitmap.Width, bitmap.Height );

		using( Graphics g = Graphics.FromImage( bitmap ) )
		{
			g.Clear( Color.Transparent );

			switch( m_FEType )
			{
				case FillEffectType.Gradient:
					new GLGradientDescription( m_GradientStyle, m_GradientVariant, m_BeginColor, m_EndColor ).Fill( g, rc );
					break;

				case FillEffectType.Pattern:
					using( HatchBrush brush = new HatchBrush( (HatchStyle)m_PatternType, m_BeginColor, m_EndColor ) )
						g.FillRectangle( brush, rc );
					break;

				case FillEffectType.Image:
					PaintImage( g, rc );
					break;

				case FillEffectType.AdvancedGradient:
					using( Bitmap gradient = new Bitmap( rc.Width, rc.Height, PixelFormat.Format32bppArgb ) )
					{
						m_AdvancedGradientDescription.Render( gradient );
						PaintWithAlpha( g, gradient, rc );
					}
					break;

				default:
					using( SolidBrush brush = new SolidBrush( m_Color ) )
						g.FillRectangle( brush, rc );
					break;
			}
		}
		return bitmap;
	}

	public bool ShowEditor()
	{
		return ShowEditor( FormStartPosition.WindowsDefaultLocation, new Point( 0, 0 ) );
	}

	/// <summary>
	/// Opens the fill effect dialog on a copy of this fill effect; on OK the edited values are
	/// copied back into this one and true is returned.
	/// </summary>
	public bool ShowEditor( FormStartPosition startPosition, Point location )
	{
		FillEffect fillEffect = this;
		NFillEffectDialog dlg = new NFillEffectDialog( ref fillEffect );

		dlg.StartPosition = startPosition;
		dlg.Location = location;
		if( dlg.ShowDialog() != DialogResult.OK )
			return false;

		InitFromFillEffect( dlg.FillEffect );
		return true;
	}

	/// <summary>
	/// Binds the fill effect to the control that shows it: the parent, or the control above it.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void UpdateBackpointers( IRebindableParent parent )
	{
		m_Control = ( parent != null && parent.CanConvertTo( typeof( IBaseControl ) ) ) ? (IBaseControl)parent.ConvertTo( typeof( IBaseControl ) ) : null;
	}

	/// <summary>
	/// Opaque fills are drawn in the polygon pass and skip the alpha pass; translucent fills do
	/// the reverse. The line and text passes draw no fill, so they skip nothing here.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool MustBeSkippedInPass( RenderMode rm )
	{
		switch( rm )
		{
			case RenderMode.rmPolygons:
				return IsTranslucent();
			case RenderMode.rmAlpha:
				return !IsTranslucent();
			default:
				return false;
		}
	}

	/// <summary>
	/// Makes the fill's colour the device's current colour: the solid colour, the first colour of
	/// a gradient or pattern, the background colour of an advanced gradient.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void Activate( GLDevice device )
	{
		Color color;

		switch( m_FEType )
		{
			case FillEffectType.Gradient:
			case FillEffectType.Pattern:
				color = m_BeginColor;
				break;
			case FillEffectType.AdvancedGradient:
				color = Color.FromArgb( m_Color.A, m_AdvancedGradientDescription.BackgroundColor );
				break;
			default:
				color = m_Color;
				break;
		}

		// Queued primitives are drawn first, in the colour they were queued with.
		device.FlushArrays();
		device.SetColorNF( ref color );
	}

	#endregion // Public Methods


	#region Protected Methods

	/// <summary>
	/// Called after every change; tells the bound control to redraw, and to run the alpha pass
	/// when the fill is translucent.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual void UpdateControl()
	{
		if( m_Control == null )
			return;

		if( IsTranslucent() )
			m_Control.SetNeedAlphaPass();
		m_Control.Update( UpdateHint.VisualUpdate );
	}

	#endregion // Protected Methods


	#region Private Methods

	/// <summary>
	/// Gradient and pattern fills take their alpha from their two colours, the other fills from
	/// Color.
	/// </summary>
	bool IsTranslucent()
	{
		if( m_FEType == FillEffectType.Gradient || m_FEType == FillEffectType.Pattern )
			return m_BeginColor.A < 255 || m_EndColor.A < 255;

		return m_Color.A < 255;
	}

	void InitFromFillEffect( FillEffect fillEffect )
	{
		m_FEType = fillEffect.m_FEType;
		m_Color = fillEffect.m_Color;
		m_BeginColor = fillEffect.m_BeginColor;
		m_EndColor = fillEffect.m_EndColor;
		m_GradientStyle = fillEffect.m_GradientStyle;
		m_GradientVariant = fillEffect.m_GradientVariant;
		m_PatternType = fillEffect.m_PatternType;
		m_sImageFileName = fillEffect.m_sImageFileName;
		m_Bitmap = fillEffect.m_Bitmap;
		m_TextureMapper = fillEffect.m_TextureMapper;
		m_AdvancedGradientDescription = fillEffect.m_AdvancedGradientDescription;
		UpdateControl();
	}

	/// <summary>
	/// Stretches the image over the rectangle; without an image (or when the file cannot be
	/// read) the area is filled with Color.
	/// </summary>
	void PaintImage( Graphics g, Rectangle rc )
	{
		Image image = m_Bitmap;
		bool bOwnImage = false;

		if( image == null && m_sImageFileName != null && m_sImageFileName.Length != 0 )
		{
			try
			{
				image = Image.FromFile( m_sImageFileName );
				bOwnImage = true;
			}
			catch( Exception )
			{
				image = null;
			}
		}

		if( image == null )
		{
			using( SolidBrush brush = new SolidBrush( m_Color ) )
				g.FillRectangle( brush, rc );
			return;
		}

		PaintWithAlpha( g, image, rc );
		if( bOwnImage )
			image.Dispose();
	}

	/// <summary>
	/// Draws the image stretched over the rectangle, faded by the alpha of Color.
	/// </summary>
	void PaintWithAlpha( Graphics g, Image image, Rectangle rc )
	{
		ColorMatrix matrix = new ColorMatrix();
		matrix.Matrix33 = m_Color.A / 255f;

		using( ImageAttributes attributes = new ImageAttributes() )
		{
			attributes.SetColorMatrix( matrix );
			g.DrawImage( image, rc, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes );
		}
	}

	#endregion // Private Methods


	#region ICloneable Members

	/// <summary>
	/// A deep copy made by reflection: the copy shares no description or mapper with this one.
	/// </summary>
	public object Clone()
	{
		ReflectorReplicator replicator = new ReflectorReplicator();

		return replicator.Replicate( this );
	}

	#endregion
}
} // Xceed.Chart.Standard
