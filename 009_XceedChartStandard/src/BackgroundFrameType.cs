namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies how the frame around the control's background is drawn.
	/// </summary>
	public enum BackgroundFrameType
	{
		/// <summary>
		/// Internal draws the bevelled frame lines; Image draws the picture frame named by
		/// ImageFrameType.
		/// </summary>
		Internal			= 0,
		Image				= 1
	}
}
