using System.ComponentModel;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// The fill effect settings that the fill effect panel has no tab for and that matter only for
	/// some fill types: how a texture (image, pattern or advanced gradient) is laid on the filled
	/// area. The Advanced dialog edits a Copy.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NFillEffectTypeDependentState
	{
		#region Methods

		public void InitFromFillEffect(FillEffect fillEffect)
		{
			FEType = fillEffect.FEType;
			TextureMapLayout = fillEffect.TextureMapper.TextureMapLayout;
		}

		public void ApplyToFillEffect(FillEffect fillEffect)
		{
			fillEffect.TextureMapper.TextureMapLayout = TextureMapLayout;
		}

		public NFillEffectTypeDependentState Copy()
		{
			return (NFillEffectTypeDependentState)MemberwiseClone();
		}

		#endregion

		#region Fields

		/// <summary>
		/// The fill type the state was taken from.
		/// </summary>
		public FillEffectType FEType;
		public MapLayout TextureMapLayout;

		#endregion
	}
}
