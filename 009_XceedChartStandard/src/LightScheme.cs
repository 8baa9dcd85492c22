namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Specifies a light scheme - the direction of light.
	/// </summary>
	public enum LightScheme
	{
		/// <summary>
		/// None is zero, so the default value applies no lighting.
		/// </summary>
		None					= 0,
		SoftTopLeft				= 1,
		SoftFrontal				= 2,
		SoftTopRight			= 3,
		ShinyTopLeft			= 4,
		ShinyFrontal			= 5,
		ShinyTopRight			= 6,
		MetallicLustre			= 7,
		NorthernLights			= 8,
	}

}
