namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies whether an element points up or down.
	/// </summary>
	public enum VerticalOrientation
	{
		/// <summary>
		/// Up.
		/// </summary>
		Up,
		/// <summary>
		/// Down.
		/// </summary>
		Down
	}
}
