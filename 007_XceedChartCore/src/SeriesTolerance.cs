namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies which series a series must share its depth row with.
	/// </summary>
	public enum SeriesTolerance
	{
		/// <summary>
		/// The series tolerates any other series.
		/// </summary>
		None,
		/// <summary>
		/// The series tolerates only series of its own type.
		/// </summary>
		SelfAlike
	}
}
