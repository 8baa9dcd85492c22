namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the dimension of the chart that an axis or a value belongs to.
	/// </summary>
	public enum DimensionType
	{
		/// <summary>
		/// The X (horizontal) dimension.
		/// </summary>
		XDimension,
		/// <summary>
		/// The Y (vertical) dimension.
		/// </summary>
		YDimension,
		/// <summary>
		/// The Z (depth) dimension.
		/// </summary>
		ZDimension
	}
}
