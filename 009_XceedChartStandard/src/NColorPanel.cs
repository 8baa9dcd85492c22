using System.ComponentModel;
using System.Drawing;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Cell showing a colour swatch framed in grey.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NColorPanel : NBasePanel
	{
		#region Constructor

		public NColorPanel(NImageSelector imageSelector, Color color, int nDistanceFromBorder)
			: base(imageSelector, nDistanceFromBorder)
		{
			m_Color = color;
		}

		#endregion

		#region Properties

		public Color Color
		{
			get { return m_Color; }
		}

		#endregion

		#region Overrides

		public override void OnPanelPaintContents(Graphics graphics)
		{
			Rectangle paintRectangle = GetPaintRectangle();

			using(SolidBrush brush = new SolidBrush(m_Color))
			{
				graphics.FillRectangle(brush, paintRectangle);
			}
			// The frame is drawn after the fill on the same rectangle. Its one-pixel-smaller size
			// keeps the frame inside the cell.
			graphics.DrawRectangle(SystemPens.ControlDark, paintRectangle);
		}

		#endregion

		#region Fields

		protected Color m_Color;

		#endregion
	}
}
