using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Xceed.Chart.Standard
{
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
	internal class NBitmapPanel : NBasePanel
	{
		protected		System.Drawing.Bitmap		m_Bitmap;

		public NBitmapPanel(NImageSelector imageSelector, int nDistanceFromBorder) 
			: base(imageSelector, nDistanceFromBorder)
		{
		}

		public void ClearBitmap()
		{
			if(m_Bitmap == null)
				return;

			m_Bitmap.Dispose();
			m_Bitmap = null;
		}

		/// <summary>
		/// Called to paint the panel inner contents. 
		/// </summary>
		public override void OnPanelPaintContents(Graphics graphics)
		{				
			Pen		borderPen = new Pen(Color.Black, 1);
			Rectangle paintRectangle = this.GetPaintRectangle();
			Rectangle	renderRectangle = new Rectangle(paintRectangle.Left, 
				paintRectangle.Top, paintRectangle.Width, paintRectangle.Height);

			Size		bitmapSize = new Size(renderRectangle.Width, renderRectangle.Height);

			// Request a bitmap when none exists, or when its size differs and the subclass says
			// size matters.
			if(this.m_Bitmap == null || (m_Bitmap.Size != bitmapSize 
				&& IsBitmapSizeRelevant()))
			{
				this.OnRequestBitmap(bitmapSize);
			}

			// The request may supply nothing, as the base version does.
			if(this.m_Bitmap != null)
			{
				System.Drawing.Drawing2D.InterpolationMode saveInterpolationMode = graphics.InterpolationMode;

				graphics.InterpolationMode = InterpolationMode.Default;
				graphics.DrawImage(m_Bitmap, renderRectangle, 0, 0, m_Bitmap.Width, m_Bitmap.Height, GraphicsUnit.Pixel );
				graphics.InterpolationMode = saveInterpolationMode;
			}
			// Drawn last so the frame covers the picture's edge.
			graphics.DrawRectangle(borderPen, paintRectangle);
			borderPen.Dispose();
		}

		protected virtual void OnRequestBitmap(Size szBitmapSize)
		{
		}

		protected virtual bool IsBitmapSizeRelevant()
		{
			return true;
		}

		public override object Clone()
		{
			NBitmapPanel		clone = (NBitmapPanel)MemberwiseClone();

			// Copy the bitmap so the clone never shares the same instance; otherwise ClearBitmap
			// on either would dispose the other's picture.
			if(m_Bitmap != null)
				clone.m_Bitmap = new Bitmap(m_Bitmap);

			return clone;
		}
	}
}
