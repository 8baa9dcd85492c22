using System;
using System.Drawing;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Grid column of colours: each cell shows a swatch, and editing opens a colour button over the
	/// cell.
	/// </summary>
	public sealed class DataGridColorColumnStyle : DataGridControlColumnStyleBase
	{
		public DataGridColorColumnStyle()
		{
			// The control starts hidden. Edit positions it over the cell and shows it.
			NColorButton button = new NColorButton();
			button.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
			button.Visible = false;
			button.ColorChanged += new EventHandler( OnEditedObjectChanged );
			m_Control = button;
		}

		public override object GetControlObject()
		{
			return ( ( NColorButton )m_Control ).Color;
		}

		/// <summary>
		/// An empty cell (null or DBNull) is edited from black.
		/// </summary>
		public override void SetControlObject( object obj )
		{
			( ( NColorButton )m_Control ).Color = ( obj is Color ) ? ( Color )obj : Color.Black;
		}

		/// <summary>
		/// An empty cell paints nothing.
		/// </summary>
		public override void PaintObject( object obj, Rectangle bounds, Graphics g )
		{
			if( !( obj is Color ) )
				return;

			using( SolidBrush brush = new SolidBrush( ( Color )obj ) )
				g.FillRectangle( brush, bounds );
		}
	}
}
