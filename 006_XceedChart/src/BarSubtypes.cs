namespace Xceed.Chart
{
	/// <summary>
	/// The bar subtypes of the wizard, in the order of its bar subtype list.
	/// </summary>
	internal enum BarSubtypes
	{
		StandardBar,
		Bar2D,
		MultiColorBar,
		ClusterBar,
		StackedBar,
		StackedPercentBar,
		HorizontalBar,
		HorizontalCluster,
		HorizontalStacked,
		HorizontalStackedPercent,
		HorizontalZeroAxis,
		Manhattan,
		SmoothEdgeBar,
		Cone,
		Cylinder
	}
}
