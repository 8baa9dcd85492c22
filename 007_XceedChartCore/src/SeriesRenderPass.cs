namespace Xceed.Chart.Core
{
	/// <summary>
	/// Identifies the render passes of a series that needs multiple passes.
	/// </summary>
	public enum SeriesRenderPass
	{
		/// <summary>
		/// The first pass.
		/// </summary>
		Pass1 = 0,
		/// <summary>
		/// The second pass.
		/// </summary>
		Pass2 = 1,
		/// <summary>
		/// The third pass.
		/// </summary>
		Pass3 = 2,
		/// <summary>
		/// The fourth pass.
		/// </summary>
		Pass4 = 3,
		/// <summary>
		/// The fifth pass.
		/// </summary>
		Pass5 = 4,
		/// <summary>
		/// The sixth pass.
		/// </summary>
		Pass6 = 5
	}
}
