using System.ComponentModel;

namespace Xceed.Chart.Server
{
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public enum NResponseType
	{
		Image, 
		HTMLImageMap, 
		HTMLImageMapPostback
	};

	/// <summary>
	/// GetImageType on each description returns its member: JPEG, PNG or TIFF.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public enum ImageType
	{
		BMP,
		JPEG,
		PNG,
		GIF,
		TIFF
	}

	/// Script language to use in generated HTML client-side script.
	public enum ClientSideScript {VBScript, JScript};
	internal enum MouseAction 
	{ 
		LButtonClick, 
		LButtonDoubleClick,
		RButtonClick,
		RButtonDoubleClick,
        MouseMove
	};
	internal enum DefaultImageMapAction {RedirectToURL, Postback};

	/// <summary>
	/// internal enum correspoingd to intersection case 
	/// </summary>
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal enum IntersectCase{None,Merge}

	/// <summary>
	/// container for edge direction
	/// </summary>
	/// <exclude/>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal enum Direction{LeftToRight,RightToLeft}
}
