using System;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Specifies the orientation of an Axis object.
	/// </summary>
	public enum AxisOrientation
	{
		/// <summary>
		/// Axis objects with Vertical orientation will be rendered vertically,
		/// or perpendicular to the plane of the chart floor.
		/// </summary>
		Vertical		= 0,
		/// <summary>
		/// Axis objects with Horizonal orientation will be rendered horizontally,
		/// or parallel to the front edge of the chart floor.
		/// </summary>
		Horizontal		= 1,
		/// <summary>
		/// Axis objects with Depth orientation will be rendered horizontally,
		/// or parallel to the side edge of the chart floor.
		/// </summary>
		Depth			= 2
	}

	/// <summary>
	/// Specifies the style of an Axis object.
	/// </summary>
	public enum AxisStyle
	{
		/// <summary>
		/// Line Axis objects draw their tick marks as small 3D lines that travel down the
		/// length of the Axis.
		/// </summary>
		Line,
		/// <summary>
		/// Bar Axis objects draw their tick marks as large 3D rectangles that travel down the
		/// length of the Axis.
		/// </summary>
		Bar,
		/// <summary>
		/// Tube Axis objects draw their tick marks as 3D cylinders or tubes that travel down the
		/// length of the Axis.
		/// </summary>
		Tube
	}

	/// <summary>
	/// Specifies the type of scale to be used by an Axis object.
	/// </summary>
	public enum AxisScaleMode
	{
		/// <summary>
		/// The Dimension Axis mode draws named categories from the chart data.
		/// This type of axis is mainly found on Category axis objects.
		/// </summary>
		Dimension,
		/// <summary>
		/// The Numeric Axis mode draws numeric values from the chart data.
		/// This type of axis is mainly found on Value and Depth axis objects.
		/// </summary>
		Numeric,
		/// <summary>
		/// The Logarithmic Axis mode draws numeric values from the chart data
		/// using a logarithmic scale. It is always found on Value axis objects
		/// with an AutomaticLog range type.
		/// </summary>
		Logarithmic,
		/// <summary>
		/// The DateTime Axis mode draws either numeric values or named categories
		/// from the chart data. If the chart data values are actual DateTime descriptions,
		/// then they are drawn as date string. If the chart data values are numeric
		/// values that fall within the range of valid DateTime values, then they are
		/// converted to date string before being drawn on the axis.
		/// </summary>
		DateTime		
	}

	/// <summary>
	/// Specifies how an AppearanceLine object determines its color.
	/// </summary>
	public enum AppearanceLineMode
	{
		/// <summary>
		/// The AppearanceLine object will give the Appearance object which contains it
		/// the color of the Series object which contains the Appearance.
		/// </summary>
		Series,
		/// <summary>
		/// The AppearanceLine object will surrender its color to the DataPoint object if
		/// present, or if no DataPoint is present, the color of the Series object which
		/// contains the Appearance.
		/// </summary>
		DataPoints,
		/// <summary>
		/// The AppearanceLine object will allow you to choose the color used by the
		/// Appearance object which contains it.
		/// </summary>
		Predefined
	}

	/// <summary>
	/// Specifies how an AppearanceFill object determines its color.
	/// </summary>
	public enum AppearanceFillMode
	{
		/// <summary>
		/// The AppearanceFill object will give the Appearance object which contains it
		/// the color of the Series object which contains the Appearance.
		/// </summary>
		Series,
		/// <summary>
		/// The AppearanceFill object will surrender its color to the DataPoint object if
		/// present, or if no DataPoint is present, the color of the Series object which
		/// contains the Appearance.
		/// </summary>
		DataPoints,
		/// <summary>
		/// The AppearanceFill object will allow you to choose the color used by the
		/// Appearance object which contains it.
		/// </summary>
		Predefined
	}

	/// <summary>
	/// Predefined placements for an axis on the chart box, named by the face and edge where the
	/// axis lies.
	/// </summary>
	public enum AxisPredefinedPosition
	{
		FrontLeft,
		FrontRight,
		BackRight,
		FrontBottom,
		FrontTop,
		BackTop,
		BottomRight,
		TopRight,
		TopLeft
	}
}
