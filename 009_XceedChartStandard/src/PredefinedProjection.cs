/*
 * Lists sixteen preset projections numbered 0 to 15: the ten orthogonal-named presets take 0 to 9,
 * and the six perspective-named presets take 10 to 15.
 */
namespace Xceed.Chart.Standard
{
	public enum PredefinedProjection
	{
		Orthogonal							= 0,
		OrthogonalElevated					= 1,
		OrthogonalHorizontalLeft			= 2,
		OrthogonalHorizontalRight			= 3,
		OrthogonalHalf						= 4,
		OrthogonalHalfHorizontalLeft		= 5,
		OrthogonalHalfHorizontalRight		= 6,
		OrthogonalHalfRotated				= 7,
		OrthogonalHalfElevated				= 8,
		OrthogonalTop						= 9,
		Perspective							= 10,
		PerspectiveHorizontalLeft			= 11,
		PerspectiveHorizontalRight			= 12,
		PerspectiveRotated					= 13,
		PerspectiveElevated					= 14,
		PerspectiveTilted					= 15

	}
}
