/*
 * Places one edge strip of an image-based background frame between the two NImageBackgroundCorner
 * objects given at construction. GetDrawRectangle asks both corners for their rendered rectangles
 * and spans the gap between them along the side chosen by m_nType. The strip's thickness comes
 * from the size passed in. Render and RenderShadow use the full bitmap thickness and
 * RenderPageBackground uses half of it. Each of these then hands drawing to the base class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Xceed.Chart.GLCore;



namespace Xceed.Chart.Standard
{
[EditorBrowsable( EditorBrowsableState.Never )]
[ClassInterface( ClassInterfaceType.AutoDual )]
internal class NImageBackgroundEdge : NImageBackgroundComponent
{

	#region Fields

	protected ImageEdgeType m_nType;
	/// <summary>
	/// The strip runs from m_Left's far side to m_Right's near side. So m_Left must be the upper
	/// corner for Left and Right edges, and the left corner for Top and Bottom edges; otherwise the
	/// length is negative.
	/// </summary>
	NImageBackgroundCorner m_Left;
	NImageBackgroundCorner m_Right;

	#endregion // Fields


	#region Constructor

	/// <summary>
	/// The ref parameters are only read. The edge keeps references to the same corner objects, so
	/// changes to those corners' bitmaps move the edge.
	/// </summary>
	public NImageBackgroundEdge( ImageEdgeType nType, ref NImageBackgroundCorner Left, ref NImageBackgroundCorner Right )
	{
		m_nType = nType;
		m_Left = Left;
		m_Right = Right;
	}

	#endregion // Constructor


	#region Properties

	public ImageEdgeType Type
	{
		get
		{
			return m_nType;
		}
	}

	#endregion // Properties


	#region Overriden Methods

	public override string GetNameSuffix()
	{
		string sNameSuffix;

		switch( m_nType )
		{
			case ImageEdgeType.Left:
				sNameSuffix = "LeftEdge";
				break;
			case ImageEdgeType.Right:
				sNameSuffix = "RightEdge";
				break;
			case ImageEdgeType.Top:
				sNameSuffix = "TopEdge";
				break;
			case ImageEdgeType.Bottom:
				sNameSuffix = "BottomEdge";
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
		// Half thickness, for example a 10-wide bitmap gives a 5-wide strip. The corner positions
		// still come from the full corner bitmaps.
		Size szDimensions = new Size( m_Bitmap.Width / 2, m_Bitmap.Height / 2 );
		RectangleF rcContextDraw = GetDrawRectangle( rcDraw, szDimensions );
		base.RenderPageBackground( device, rcContextDraw, fZ );
    }

	public override void Render( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		// Only the cross-side dimension is used: width for Left and Right edges, height for Top
		// and Bottom.
		Size szDimensions = new Size(m_Bitmap.Width, m_Bitmap.Height);
		RectangleF rcContextDraw = GetDrawRectangle( rcDraw, szDimensions );
		base.Render( device, frame, rcContextDraw, fZ );
    }


	public override void RenderShadow( GLDevice device, BackgroundFrame frame, RectangleF rcDraw, float fZ )
	{
		Size szDimensions = new Size(m_Bitmap.Width, m_Bitmap.Height);
		RectangleF rcContextDraw = GetDrawRectangle( rcDraw, szDimensions );
		base.RenderShadow( device, frame, rcContextDraw, fZ );
    }

	#endregion // Overriden Methods


	#region Protected Methods

	/// <summary>
	/// Lays the edge strip between its two corners, along the side of rcDraw. Example: rcDraw (0,
	/// 0, 400, 300), 20x20 corners, edge bitmap 10 wide. With Left as the top corner and Right as the bottom corner, the Left edge is (0, 20,
	/// 10, 260) and the Right edge is (390, 20, 10, 260). If the corners meet or overlap, the
	/// length is zero or negative.
	/// </summary>
	protected RectangleF GetDrawRectangle( RectangleF rcDraw, Size szDimensions )
	{
		RectangleF rcContextDraw;
		// The corners measure with their own full bitmap size, whatever size is passed here.
		RectangleF rcCorner1 = m_Left.GetRenderDrawRectangle( rcDraw );
		RectangleF rcCorner2 = m_Right.GetRenderDrawRectangle( rcDraw );

		switch( m_nType )
		{
			case ImageEdgeType.Left:
				rcContextDraw = new RectangleF( rcDraw.Left, rcCorner1.Bottom, szDimensions.Width, rcCorner2.Top - rcCorner1.Bottom );
				break;
			case ImageEdgeType.Right:
				rcContextDraw = new RectangleF( rcDraw.Right - szDimensions.Width, rcCorner1.Bottom, szDimensions.Width, rcCorner2.Top - rcCorner1.Bottom );
				break;
			case ImageEdgeType.Top:
				rcContextDraw = new RectangleF( rcCorner1.Right, rcDraw.Top, rcCorner2.Left - rcCorner1.Right, szDimensions.Height );
				break;
			case ImageEdgeType.Bottom:
				rcContextDraw = new RectangleF( rcCorner1.Right, rcDraw.Bottom - szDimensions.Height, rcCorner2.Left - rcCorner1.Right, szDimensions.Height );
				break;
			default:
				Debug.Assert( false );
				rcContextDraw = new RectangleF( 0, 0, 0, 0 );
				break;
		}
		return rcContextDraw;
	}

	#endregion // Protected Methods
}
} // Xceed.Chart.Standard
