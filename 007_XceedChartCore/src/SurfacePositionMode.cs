namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies where a flat surface is placed.
	/// </summary>
	public enum SurfacePositionMode
	{
		/// <summary>
		/// At a custom value of the vertical axis.
		/// </summary>
		CustomValue
	}
}
