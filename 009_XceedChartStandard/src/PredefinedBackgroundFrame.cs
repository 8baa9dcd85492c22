namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies a predefined back frame.
	/// </summary>
	public enum PredefinedBackgroundFrame
	{
				/// <summary>
				/// Extends the predefined frame style values 0 to 5 with the image-based frames 6
				/// to 10.
				/// </summary>
				None				= 0,
				SingleFixed			= 1,
				Sunken				= 2,
				Raised				= 3,
				SunkenRaised		= 4,
				RaisedSunken		= 5,
				Common				= 6,
				Embed				= 7,
				Emboss				= 8,
				Colonial			= 9,
				OneBarGradient		= 10,
	}
}
