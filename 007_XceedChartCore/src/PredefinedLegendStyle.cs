namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the predefined positions of a legend; the values are the items of the wizard's position list.
	/// </summary>
	public enum PredefinedLegendStyle
	{
		/// <summary>
		/// At the top.
		/// </summary>
		Top = 0,
		/// <summary>
		/// At the bottom.
		/// </summary>
		Bottom = 1,
		/// <summary>
		/// At the left.
		/// </summary>
		Left = 2,
		/// <summary>
		/// At the right.
		/// </summary>
		Right = 3,
		/// <summary>
		/// At the top right.
		/// </summary>
		TopRight = 4,
		/// <summary>
		/// At the top left.
		/// </summary>
		TopLeft = 5
	}
}
