// Stands in for the OpenGL renderer (Xceed.Chart.GLCore); the OpenGL core is not rebuilt.
namespace Xceed.Chart.GLCore
{
	/// <summary>
	/// The 48 two colour hatch patterns of a pattern fill (values 0 to 47, the panel indexes of the
	/// pattern selector); each value equals the GDI+ HatchStyle of the same name.
	/// </summary>
	public enum PatternType
	{
		Horizontal,
		Vertical,
		ForwardDiagonal,
		BackwardDiagonal,
		Cross,
		DiagonalCross,
		Percent05,
		Percent10,
		Percent20,
		Percent25,
		Percent30,
		Percent40,
		Percent50,
		Percent60,
		Percent70,
		Percent75,
		Percent80,
		Percent90,
		LightDownwardDiagonal,
		LightUpwardDiagonal,
		DarkDownwardDiagonal,
		DarkUpwardDiagonal,
		WideDownwardDiagonal,
		WideUpwardDiagonal,
		LightVertical,
		LightHorizontal,
		NarrowVertical,
		NarrowHorizontal,
		DarkVertical,
		DarkHorizontal,
		DashedDownwardDiagonal,
		DashedUpwardDiagonal,
		DashedHorizontal,
		DashedVertical,
		SmallConfetti,
		LargeConfetti,
		ZigZag,
		Wave,
		DiagonalBrick,
		HorizontalBrick,
		Weave,
		Plaid,
		Divot,
		DottedGrid,
		DottedDiamond,
		Shingle,
		Trellis,
		Sphere
	}
}
