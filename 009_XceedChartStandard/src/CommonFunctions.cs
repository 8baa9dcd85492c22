using System;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
/// <summary>
/// The numeric helpers of Xceed.Chart.Utilities.CommonFunctions, plus the funnel through which
/// the series, walls and axes draw their primitives.
/// </summary>
public class CommonFunctions : Xceed.Chart.Utilities.CommonFunctions
{
	#region Fields

	/// <summary>
	/// Depth step, in model units, that lifts lines and markers off the polygons they lie on so
	/// that they are not hidden by them.
	/// </summary>
	public static float s_fStippleFixPL = 0.05f;

	#endregion // Fields


	#region Constructors

	public CommonFunctions()
	{
	}

	#endregion // Constructors


	#region Public Methods

	/// <summary>
	/// Draws the primitive for the current pass: its fill in the polygon pass (opaque fills) or
	/// the alpha pass (translucent fills), its outline in the line pass. A null fill or line, or a
	/// line of width 0, draws nothing in its pass; the text pass draws nothing.
	/// </summary>
	public static void RenderPrimitive( GLDevice device, RenderMode rm, GLPrimitive primitive, FillEffect fillEffect, LineProperties lineProperties )
	{
		switch( rm )
		{
			case RenderMode.rmPolygons:
			case RenderMode.rmAlpha:
				if( fillEffect == null || fillEffect.MustBeSkippedInPass( rm ) )
					return;

				// The fill is pushed back by the outline's width, so the outline drawn in the
				// line pass stays in front of it.
				if( lineProperties != null )
					lineProperties.ActivateOffset( device );
				fillEffect.Activate( device );
				primitive.Render();
				break;

			case RenderMode.rmLines:
				if( lineProperties == null || !lineProperties.CanRender() )
					return;

				lineProperties.Activate( device );
				primitive.RenderBorder();
				break;
		}
	}

	#endregion // Public Methods
}
} // Xceed.Chart.Standard
