/*
 * Renders a fill effect as a GL background object that is built lazily on the first Activate and
 * cached in m_Background until UpdateControl or ClearBackgroundObject disposes it.
 * CreateBackgroundObject picks the kind of background from FEType: a solid color, a gradient, or a
 * texture requested from the device's texture collection for images, patterns and advanced
 * gradients. After building, it asks that collection to dispose textures no longer referenced.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;


namespace Xceed.Chart.Standard
{
[ClassInterface( ClassInterfaceType.AutoDual )]
[Serializable]
[Editor( typeof(NBackgroundFillEffectTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
public sealed class BackgroundFillEffect : FillEffect
{

	#region Fields

	/// <summary>
	/// Cached render object, not serialized; it is rebuilt from the fill settings on the next
	/// Activate after a clear.
	/// </summary>
	[NonSerialized, ChildField()]
	GLBackground m_Background;

	#endregion // Fields


	#region Constructors

	public BackgroundFillEffect()
	{
	}

	#endregion // Constructors


	#region Overriden

	[EditorBrowsable( EditorBrowsableState.Never )]
	protected override void UpdateControl()
	{
		// Dropping the cache on any change makes the next Activate rebuild with the new settings.
		ClearBackgroundObject();
    }

	[EditorBrowsable( EditorBrowsableState.Never )]
	public override void Activate( GLDevice device )
	{
		// The first call builds the background; later calls reuse it whatever device they pass.
		if( m_Background == null )
			CreateBackgroundObject( device );
		m_Background.Render();
    }

	#endregion // Overriden


	#region Public Methods

	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ClearBackgroundObject()
	{
		if( m_Background != null )
			m_Background.Dispose();
		// Nulled even when nothing was disposed, so Activate knows to rebuild.
		m_Background = null;
	}

	#endregion // Public Methods


	#region Private Methods

	void CreateBackgroundObject( GLDevice device )
	{
		Debug.Assert( m_Background == null );
		bool bAlpha;
		Color cPlaceHolder;
		// Stretched layouts get an opaque black placeholder and no alpha; every other layout keeps
		// alpha and uses the fill color as the placeholder.
		if( TextureMapper.TextureMapLayout == MapLayout.Stretched )
		{
			cPlaceHolder = Color.Black;
			bAlpha = false;
		}
		else
		{
			cPlaceHolder = this.Color;
			bAlpha = true;
		}

		GLTexture texture;

		switch( FEType )
		{
			case FillEffectType.Color:
				m_Background = new GLBackgroundColor( device, this.Color );
				break;
			case FillEffectType.Gradient:
				GLGradientDescription gradient = new GLGradientDescription( GradientStyle, GradientVariant, BeginColor, EndColor );
				m_Background = new GLBackgroundGradient( device, gradient );
				break;
			case FillEffectType.Image:
				if( Bitmap == null )
					texture = device.TextureCollection.RequestImageTexture( ImageFileName, bAlpha, cPlaceHolder );
				else
					texture = device.TextureCollection.RequestAnonymousTexture( (Bitmap)Bitmap, bAlpha, Color.Black );
				// When no texture comes back for the image, a solid background of the fill color
				// is used instead.
				if( texture == null )
				{
					m_Background = new GLBackgroundColor( device, this.Color );
					break;
				}
				m_Background = new GLBackgroundTexture( device, texture, TextureMapper );
				break;
			case FillEffectType.Pattern :
				texture = device.TextureCollection.RequestPatternTexture( PatternType, BeginColor, EndColor, bAlpha, cPlaceHolder );
				m_Background = new GLBackgroundTexture( device, texture, TextureMapper );
				break;
			case FillEffectType.AdvancedGradient :
				texture = device.TextureCollection.RequestAdvancedGradientTexture( AdvancedGradientDescription, bAlpha, cPlaceHolder );
				m_Background = new GLBackgroundTexture( device, texture, TextureMapper );
				break;
			default:
				Debug.Assert( false );
				break;
		}
		// Runs after the new object holds its texture, so textures left unreferenced by the
		// previous object can be freed.
		device.TextureCollection.DisposeUnreferencedObjects();
	}

	#endregion // Private Methods

}


} // Xceed.Chart.Standard
