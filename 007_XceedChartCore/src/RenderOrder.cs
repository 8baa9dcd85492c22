namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the order in which the cells of a surface are drawn.
	/// </summary>
	public enum RenderOrder
	{
		/// <summary>
		/// From back left to front right.
		/// </summary>
		BackLeft2FrontRight,
		/// <summary>
		/// From back right to front left.
		/// </summary>
		BackRight2FrontLeft,
		/// <summary>
		/// From front left to back right.
		/// </summary>
		FrontLeft2BackRight,
		/// <summary>
		/// From front right to back left.
		/// </summary>
		FrontRight2BackLeft
	}
}
