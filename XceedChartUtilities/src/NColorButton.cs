using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Button that shows a colour swatch and lets the user pick another colour with a colour
	/// dialog. ColorChanged is raised whenever Color changes.
	/// </summary>
	public class NColorButton : Button
	{
		#region Constructors

		public NColorButton()
		{
			m_Color = Color.Black;
			m_ButtonImageType = ButtonImageType.Arrow;
			m_bDrawImageBoundRect = true;
			SetStyle( ControlStyles.ResizeRedraw, true );
		}

		#endregion

		#region Properties

		/// <summary>
		/// The colour shown on the button.
		/// </summary>
		[Description( "The color shown on the button." )]
		public Color Color
		{
			get { return m_Color; }
			set
			{
				if( m_Color == value )
					return;
				m_Color = value;
				Invalidate();
				if( ColorChanged != null )
					ColorChanged( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// The image drawn beside the swatch.
		/// </summary>
		[Description( "The image drawn beside the color swatch." )]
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
		/// Whether a frame is drawn around the swatch.
		/// </summary>
		[Description( "Whether a frame is drawn around the color swatch." )]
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

		#region Events

		/// <summary>
		/// Raised after Color has changed, from code or from the colour dialog.
		/// </summary>
		public event EventHandler ColorChanged;

		#endregion

		#region Overrides

		/// <summary>
		/// Opens the colour dialog; OK takes the picked colour.
		/// </summary>
		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );

			using( ColorDialog dialog = new ColorDialog() )
			{
				dialog.Color = m_Color;
				dialog.FullOpen = true;
				if( dialog.ShowDialog( this ) == DialogResult.OK )
					Color = dialog.Color;
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			Graphics g = e.Graphics;
			Rectangle bounds = ClientRectangle;
			bounds.Inflate( -5, -5 );

			if( m_ButtonImageType == ButtonImageType.Arrow )
			{
				// A small down arrow in a strip at the right, the swatch takes the rest.
				int nArrowWidth = 7;
				int x = bounds.Right - nArrowWidth;
				int y = bounds.Top + ( bounds.Height - 4 ) / 2;
				Point[] arrPoints = new Point[] { new Point( x, y ), new Point( x + nArrowWidth, y ), new Point( x + nArrowWidth / 2, y + 4 ) };
				Color arrowColor = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
				using( Brush arrowBrush = new SolidBrush( arrowColor ) )
					g.FillPolygon( arrowBrush, arrPoints );
				bounds.Width -= nArrowWidth + 5;
			}

			if( bounds.Width <= 0 || bounds.Height <= 0 )
				return;

			Color swatchColor = Enabled ? m_Color : SystemColors.Control;
			using( Brush swatchBrush = new SolidBrush( swatchColor ) )
				g.FillRectangle( swatchBrush, bounds );

			if( m_bDrawImageBoundRect )
			{
				Color frameColor = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
				using( Pen framePen = new Pen( frameColor ) )
					g.DrawRectangle( framePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1 );
			}
		}

		#endregion

		#region Fields

		Color m_Color;
		ButtonImageType m_ButtonImageType;
		bool m_bDrawImageBoundRect;

		#endregion
	}
}
