/*
 * Gallery named "AdvancedGradientGallery" that supplies NAGGalleryItem instances whenever the
 * NGallery base asks for a new item.
 */
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class NAdvancedGradientGallery : NGallery
	{
		public NAdvancedGradientGallery() : base("AdvancedGradientGallery")
		{
		}

		protected override GalleryItem CreateNewGalleryItem()  // must be overriden by derived classes
		{
			return new NAGGalleryItem();
		}
	}
}
