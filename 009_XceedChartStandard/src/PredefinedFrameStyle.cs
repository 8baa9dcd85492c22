namespace Xceed.Chart.Standard
{
	/// <summary>
	/// A list of predefined frame styles.
	/// </summary>
	public enum PredefinedFrameStyle
	{
		/// <summary>
		/// Values 0 to 5 match the first six PredefinedBackgroundFrame values.
		/// </summary>
		None				= 0,
		SingleFixed			= 1,
		Sunken				= 2,
		Raised				= 3,
		SunkenRaised		= 4,
		RaisedSunken		= 5
	}
}
