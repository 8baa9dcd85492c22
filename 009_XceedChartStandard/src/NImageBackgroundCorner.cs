/*
 * Places one corner image of an image-based background frame. GetDrawRectangle anchors a box in
 * the corner of the target rectangle chosen by m_nType. Render and RenderShadow draw the whole
 * bitmap in that box through the base class. RenderPageBackground instead fills an L of two
 * half-size strips along the corner's outer sides. NImageBackgroundEdge calls
 * GetRenderDrawRectangle to find where its strip starts and ends, so m_Bitmap from the base class
 * must be set before any measuring or rendering.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;



namespace Xceed.Chart.Standard
{
[ClassInterface( ClassInterfaceType.AutoDual )]
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NImageBackgroundCorner : NImageBackgroundComponent
{
	#region Fields

	/// <summary>
	/// Fixed at construction; it selects the name suffix and the anchoring corner.
	/// </summary>
	protected ImageCornerType m_nType;

	#endregion // Fields


	#region Constructor

	public NImageBackgroundCorner( ImageCornerType nType )
	{
		m_nType = nType;
	}

	#endregion // Constructor


	#region Properties

	public ImageCornerType Type
	{
		get
		{
			return m_nType;
		}
	}

	#endregion // Properties


	#region Overriden Methods

	/// <summary>
	/// Each corner has its own suffix; an unknown type asserts and returns an empty string.
	/// </summary>
	public override string GetNameSuffix()
	{
		string sNameSuffix;

		switch( m_nType )
		{
			case ImageCornerType.LeftTop:
				sNameSuffix = "LeftTopCorner";
				break;
			case ImageCornerType.RightTop:
				sNameSuffix = "RightTopCorner";
				break;
			case ImageCornerType.LeftBottom:
				sNameSuffix = "LeftBottomCorner";
				break;
			case ImageCornerType.RightBottom:
				sNameSuffix = "RightBottomCorner";
				break;
			default:
				Debug.Assert( false );
				sNameSuffix = string.Empty;
				break;
		}
		return sNameSuffix;
	}

	public override void RenderPageBackground( GLDevice device, RectangleF rcDraw, float fZ )
	{
		// Halves use integer division, so a 41x31 bitmap gives 20x15.
		Size szDimensions = new Size(m_Bitmap.Width / 2, m_Bitmap.Height / 2);
		Size szDimensions2 = new Size(m_Bitmap.Width, m_Bitmap.Height);
		// The box itself uses the full bitmap size, the same as GetRenderDrawRectangle.
		RectangleF rcCornerDraw = GetDrawRectangle( rcDraw, szDimensions2 );
		RectangleF rcCornerPartDraw;

		// Example: bitmap 40x30 in box (0, 0, 40, 30). LeftTop draws (0, 0, 20, 30) and (0, 0, 40,
		// 15), which are the left half and the top half. The other corners pick their own two
		// outer halves the same way. Both strips cover the outer quarter.
		switch( m_nType )
		{
			case ImageCornerType.LeftTop:
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top, szDimensions.Width, m_Bitmap.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top, m_Bitmap.Width, szDimensions.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				break;
			case ImageCornerType.RightTop:
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top, m_Bitmap.Width, szDimensions.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left + szDimensions.Width, rcCornerDraw.Top, szDimensions.Width, m_Bitmap.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				break;
			case ImageCornerType.LeftBottom:
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top, szDimensions.Width, m_Bitmap.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top + szDimensions.Height, m_Bitmap.Width, szDimensions.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				break;
			case ImageCornerType.RightBottom:
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left, rcCornerDraw.Top + szDimensions.Height, m_Bitmap.Width, szDimensions.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				rcCornerPartDraw = new RectangleF( rcCornerDraw.Left + szDimensions.Width, rcCornerDraw.Top, szDimensions.Width, m_Bitmap.Height );
				base.RenderPageBackground( device, rcCornerPartDraw, fZ );
				break;
			default:
				Debug.Assert( false );
				break;
		}
    }

	public override void Render( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		// Render and RenderShadow place the full bitmap in the corner, so the shadow lines up with
		// the image.
		RectangleF rcContextDraw = GetRenderDrawRectangle( rcDraw );
		base.Render( device, frame, rcContextDraw, fZ );
    }

	public override void RenderShadow( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		RectangleF rcContextDraw = GetRenderDrawRectangle( rcDraw );
		base.RenderShadow( device, frame, rcContextDraw, fZ );
    }

	#endregion // Overriden Methods


	#region Public Methods

	/// <summary>
	/// Edges use this rectangle to measure the gap between their two corners.
	/// </summary>
	public RectangleF GetRenderDrawRectangle( RectangleF rcDraw )
	{
		Size szDimensions = new Size( m_Bitmap.Width, m_Bitmap.Height );

		return GetDrawRectangle( rcDraw, szDimensions );
	}

	/// <summary>
	/// Anchors a box of szDimensions in the matching corner of rcDraw. Example: rcDraw (0, 0,
	/// 400, 300) and size 40x30 give RightBottom at (360, 270, 40, 30). An unknown type asserts
	/// and yields an empty rectangle.
	/// </summary>
	public RectangleF GetDrawRectangle( RectangleF rcDraw, Size szDimensions )
	{
		RectangleF rcContextDraw;

		switch( m_nType )
		{
			case ImageCornerType.LeftTop:
				rcContextDraw = new RectangleF( rcDraw.Left, rcDraw.Top, szDimensions.Width, szDimensions.Height );
				break;
			case ImageCornerType.RightTop:
				rcContextDraw = new RectangleF( rcDraw.Right - szDimensions.Width, rcDraw.Top, szDimensions.Width, szDimensions.Height );
				break;
			case ImageCornerType.LeftBottom:
				rcContextDraw = new RectangleF( rcDraw.Left, rcDraw.Bottom - szDimensions.Height, szDimensions.Width, szDimensions.Height );
				break;
			case ImageCornerType.RightBottom:
				rcContextDraw = new RectangleF( rcDraw.Right - szDimensions.Width, rcDraw.Bottom - szDimensions.Height, szDimensions.Width, szDimensions.Height );
				break;
			default:
				Debug.Assert( false );
				rcContextDraw = new RectangleF( 0, 0, 0, 0 );
				break;
		}
		return rcContextDraw;
	}

	#endregion // Public Methods
}
} // Xceed.Chart.Standard
