using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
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

	#endregion // Public Methods


	#region Private Methods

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
