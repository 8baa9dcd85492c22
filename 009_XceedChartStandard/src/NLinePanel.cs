/*
 * Previews a dashed line in a panel: a horizontal band m_nLineWidth pixels thick, centred
 * vertically, is drawn one pixel column at a time. Each column is on or off according to one bit
 * of the 16-bit pattern, which repeats every 16 pixels.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Xceed.Chart.Standard
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NLinePanel : NBasePanel
	{
		protected Color			m_cLineColor;

		protected ushort		m_nLinePattern;
		protected int			m_nLineWidth;

		public NLinePanel( NImageSelector imageSelector,
						Color cLineColor,
						ushort nLinePattern,
						int nLineWidth,
						int nDistanceFromBorder ):base( imageSelector, nDistanceFromBorder )
		{
			m_cLineColor = cLineColor;

			m_nLinePattern = nLinePattern;
			m_nLineWidth = nLineWidth;
		}

		public Color LineColor
		{
			get
			{
				return m_cLineColor;
			}
			set
			{
				m_cLineColor = value;
			}
		}


		public ushort LinePattern
		{
			get
			{
				return m_nLinePattern;
			}
			set
			{
				m_nLinePattern = value;
				Invalidate();
			}
		}

		public int LineWidth
		{
			get
			{
				return m_nLineWidth;
			}
			set
			{
				m_nLineWidth = value;
				Invalidate();
			}
		}


		public override void OnPanelPaintContents( Graphics graphics )
		{
			Rectangle rect = this.GetPaintRectangle();

			// Centres the band, for example top 0, bottom 20 and width 4 give rows 8 to 12.
			int nTop = (rect.Top + rect.Bottom - m_nLineWidth) / 2;
			int nBottom = nTop + m_nLineWidth;

			Pen pen = new Pen( m_cLineColor, 1 );

			int nBitPosition = 0;
			for (int nPos = rect.Left; nPos < rect.Right; ++nPos )
			{
				// Bit 0 is the leftmost column, so pattern 0x00FF draws 8 columns then skips 8.
				nBitPosition %= 16;
				bool bDraw = (((1 << nBitPosition) & m_nLinePattern) != 0);
				if( bDraw )
					graphics.DrawLine( pen, nPos, nTop, nPos, nBottom );

				++nBitPosition;
			}

			pen.Dispose();
		}
	}
}
