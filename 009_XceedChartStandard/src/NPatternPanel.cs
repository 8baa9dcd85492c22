using System.ComponentModel;
using System.Drawing;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Cell previewing a pattern fill in two colours.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NPatternPanel : NBitmapPanel
	{
		#region Constructor

		public NPatternPanel(NImageSelector imageSelector, int nDistanceFromBorder, PatternType patternType, Color beginColor, Color endColor)
			: base(imageSelector, nDistanceFromBorder)
		{
			m_PatternType = patternType;
			m_BeginColor = beginColor;
			m_EndColor = endColor;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Renders the pattern as a fill effect would draw it.
		/// </summary>
		protected override void OnRequestBitmap(Size szBitmapSize)
		{
			FillEffect fillEffect = new FillEffect();

			fillEffect.SetPattern(m_PatternType, m_BeginColor, m_EndColor);
			ClearBitmap();
			m_Bitmap = fillEffect.RenderToBitmap(new Size(System.Math.Max(1, szBitmapSize.Width), System.Math.Max(1, szBitmapSize.Height)));
		}

		#endregion

		#region Fields

		protected PatternType m_PatternType;
		protected Color m_BeginColor;
		protected Color m_EndColor;

		#endregion
	}
}
