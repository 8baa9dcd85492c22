using System.ComponentModel;
using System.Drawing;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// The variants of one gradient style between BeginColor and EndColor: four panels, two for
	/// FromCenter. The panel index is the GradientVariant; a change rebuilds the panels and keeps
	/// the selected index while it exists.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NGradientImageSelector : NImageSelector
	{
		#region Constructor

		public NGradientImageSelector()
			: base(new Size(40, 40), new Size(2, 2), LayoutStrategy.lsHorizontalMaxCol)
		{
			m_BeginColor = Color.White;
			m_EndColor = Color.Black;
			m_GradientStyle = GradientStyle.Horizontal;
			// Two columns lay four variants out as 2 by 2 and FromCenter's two variants as one
			// row.
			m_nMaxColCount = 2;
			Init();
		}

		#endregion

		#region Properties

		public Color BeginColor
		{
			get { return m_BeginColor; }
			set
			{
				m_BeginColor = value;
				// Every setter rebuilds all panels.
				Init();
			}
		}

		public Color EndColor
		{
			get { return m_EndColor; }
			set
			{
				m_EndColor = value;
				Init();
			}
		}

		public GradientStyle GradientStyle
		{
			get { return m_GradientStyle; }
			set
			{
				m_GradientStyle = value;
				Init();
			}
		}

		#endregion

		#region Implementation

		protected void Init()
		{
			// Read before the panels are cleared, so the selection can be restored afterwards.
			int nOldSelectedIndex = SelectedPanelIndex;
			int nVariantCount = (m_GradientStyle == GradientStyle.FromCenter) ? 2 : 4;

			foreach(GradientPanel panel in m_arrPanels)
			{
				// Each old panel's bitmap is released before the panel is dropped.
				panel.ClearBitmap();
			}
			m_arrPanels.Clear();

			for(int i = 0; i < nVariantCount; i++)
			{
				// The loop index is cast to GradientVariant, so the variants must be numbered from
				// 0 in panel order.
				m_arrPanels.Add(new GradientPanel(this, 3, m_GradientStyle, (GradientVariant)i, m_BeginColor, m_EndColor));
			}

			// Restored only when the index still exists. For example, index 3 is not restored
			// after switching to FromCenter, which has two panels.
			if(nOldSelectedIndex >= 0 && nOldSelectedIndex < m_arrPanels.Count)
				SelectedPanelIndex = nOldSelectedIndex;

			RearrangePanels();
			SmartInvalidate();
		}

		/// <summary>
		/// Cell previewing one gradient variant.
		/// </summary>
		private class GradientPanel : NBitmapPanel
		{
			public GradientPanel(NImageSelector imageSelector, int nDistanceFromBorder, GradientStyle gradientStyle, GradientVariant gradientVariant, Color beginColor, Color endColor)
				: base(imageSelector, nDistanceFromBorder)
			{
				m_GradientStyle = gradientStyle;
				m_GradientVariant = gradientVariant;
				m_BeginColor = beginColor;
				m_EndColor = endColor;
			}

			protected override void OnRequestBitmap(Size szBitmapSize)
			{
				FillEffect fillEffect = new FillEffect();

				fillEffect.SetGradient(m_GradientStyle, m_GradientVariant, m_BeginColor, m_EndColor);
				// Releases any earlier bitmap before it is replaced.
				ClearBitmap();
				// Each side is at least 1, so a collapsed cell still renders a 1 by 1 bitmap
				// instead of an empty size.
				m_Bitmap = fillEffect.RenderToBitmap(new Size(System.Math.Max(1, szBitmapSize.Width), System.Math.Max(1, szBitmapSize.Height)));
			}

			private GradientStyle m_GradientStyle;
			private GradientVariant m_GradientVariant;
			private Color m_BeginColor;
			private Color m_EndColor;
		}

		#endregion

		#region Fields

		protected Color m_BeginColor;
		protected Color m_EndColor;
		protected GradientStyle m_GradientStyle;

		#endregion
	}
}
