using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Button whose face shows an image drawn by the subclass in GetDrawRectangle, optionally
	/// framed, with the dots glyph at its right. Subclasses override the OnPaint and
	/// OnClick handlers, which the Paint and Click events call.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NBaseOwnerDrawButton : Button
	{
		#region Constructor

		public NBaseOwnerDrawButton()
		{
			m_ButtonImageType = ButtonImageType.None;
			m_bDrawImageBoundRect = false;

			Paint += new PaintEventHandler(OnPaint);
			Click += new EventHandler(OnClick);
		}

		#endregion

		#region Properties

		public ButtonImageType ButtonImageType
		{
			get { return m_ButtonImageType; }
			set
			{
				m_ButtonImageType = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Frames the image area in the text colour.
		/// </summary>
		public bool DrawImageBoundRect
		{
			get { return m_bDrawImageBoundRect; }
			set
			{
				m_bDrawImageBoundRect = value;
				Invalidate();
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// The image area: the face less a 4 pixel margin and, with a glyph, the glyph's column.
		/// </summary>
		protected Rectangle GetDrawRectangle()
		{
			Rectangle rect = ClientRectangle;
			rect.Inflate(-4, -4);

			if(m_ButtonImageType != ButtonImageType.None)
				rect.Width -= GlyphWidth;

			if(rect.Width < 1)
				rect.Width = 1;
			if(rect.Height < 1)
				rect.Height = 1;
			return rect;
		}

		/// <summary>
		/// Draws the glyph and the image frame over the face; subclasses draw their image first.
		/// </summary>
		protected virtual void OnPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = GetDrawRectangle();
			Color glyphColor = Enabled ? ForeColor : SystemColors.GrayText;

			if(m_bDrawImageBoundRect)
			{
				using(Pen pen = new Pen(glyphColor, 1))
				{
					g.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
				}
			}

			if(m_ButtonImageType == ButtonImageType.None)
				return;

			int nLeft = rect.Right + 2;
			int nCenterX = nLeft + (GlyphWidth - 2) / 2;
			int nCenterY = ClientRectangle.Height / 2;

			g.DrawLine(SystemPens.ControlDark, nLeft, rect.Top, nLeft, rect.Bottom - 1);
			g.DrawLine(SystemPens.ControlLightLight, nLeft + 1, rect.Top, nLeft + 1, rect.Bottom - 1);

			using(SolidBrush brush = new SolidBrush(glyphColor))
			{
				for(int i = -1; i <= 1; i++)
					g.FillRectangle(brush, nCenterX + i * 3, nCenterY + 2, 2, 2);
			}
		}

		/// <summary>
		/// Called on every click; the base does nothing.
		/// </summary>
		protected virtual void OnClick(object sender, EventArgs e)
		{
		}

		#endregion

		#region Fields

		private const int GlyphWidth = 14;

		protected ButtonImageType m_ButtonImageType;
		protected bool m_bDrawImageBoundRect;

		#endregion
	}
}
