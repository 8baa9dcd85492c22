using System.ComponentModel;
using System.Drawing;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Cell previewing an advanced gradient; Alias and StoreInGallery go with it into the
	/// gradient gallery. After changing AdvancedGradientDescription, ClearBitmap renders it anew.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NAdvancedGradientPanel : NBitmapPanel
	{
		#region Constructor

		public NAdvancedGradientPanel(NImageSelector imageSelector, int nDistanceFromBorder, GLAdvancedGradientDescription advancedGradientDescription)
			: base(imageSelector, nDistanceFromBorder)
		{
			AdvancedGradientDescription = advancedGradientDescription;
			Alias = string.Empty;
			StoreInGallery = false;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Renders the gradient as a fill effect would draw it.
		/// </summary>
		protected override void OnRequestBitmap(Size szBitmapSize)
		{
			FillEffect fillEffect = new FillEffect();

			fillEffect.SetAdvancedGradient(AdvancedGradientDescription);
			ClearBitmap();
			m_Bitmap = fillEffect.RenderToBitmap(new Size(System.Math.Max(1, szBitmapSize.Width), System.Math.Max(1, szBitmapSize.Height)));
		}

		#endregion

		#region Fields

		public GLAdvancedGradientDescription AdvancedGradientDescription;
		public string Alias;
		public bool StoreInGallery;

		#endregion
	}
}
