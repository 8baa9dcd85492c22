namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies a type of frame.
	/// </summary>
	public enum ImageFrameType
	{
		/// <summary>
		/// None is zero, so a default-initialized field means no frame.
		/// </summary>
		None					= 0,
		Colonial				= 1,
		Common					= 2,
		Embed					= 3,
		Emboss					= 4,
		FrameOpenRight			= 5,
		FrameOpenRL				= 6,
		OneBarGradient			= 7,
		RoundedUp				= 8,
		SlimRoundedShadowed		= 9,
	}

}
