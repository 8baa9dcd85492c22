using System;
using System.ComponentModel;
using System.Drawing;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// One cell of an NImageSelector. The selector lays the cell out (Position) and keeps its
	/// PanelState; the cell paints its state in the border band and its contents inside it.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NBasePanel : ICloneable
	{
		#region Constructor

		public NBasePanel(NImageSelector imageSelector, int nDistanceFromBorder)
		{
			m_ImageSelector = imageSelector;
			m_nDistanceFromBorder = nDistanceFromBorder;
			m_PanelState = PanelState.psNormal;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The cell's rectangle in the selector's client coordinates.
		/// </summary>
		public Rectangle Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		/// <summary>
		/// Selection and hover state; a change repaints the cell.
		/// </summary>
		public PanelState PanelState
		{
			get { return m_PanelState; }
			set
			{
				if(m_PanelState == value)
					return;

				m_PanelState = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Width of the band between the cell's edge and its contents, where the state is shown.
		/// </summary>
		public int DistanceFromBorder
		{
			get { return m_nDistanceFromBorder; }
			set { m_nDistanceFromBorder = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Repaints the cell in its selector, unless the selector's invalidation is locked.
		/// </summary>
		public void Invalidate()
		{
			if(m_ImageSelector != null && !m_ImageSelector.LockInvalidate)
				m_ImageSelector.Invalidate(m_Position);
		}

		/// <summary>
		/// The contents rectangle: Position less DistanceFromBorder on each side, one pixel less
		/// wide and high so that a frame drawn on it stays inside the cell.
		/// </summary>
		protected Rectangle GetPaintRectangle()
		{
			return new Rectangle(m_Position.Left + m_nDistanceFromBorder,
				m_Position.Top + m_nDistanceFromBorder,
				Math.Max(0, m_Position.Width - 2 * m_nDistanceFromBorder - 1),
				Math.Max(0, m_Position.Height - 2 * m_nDistanceFromBorder - 1));
		}

		/// <summary>
		/// Paints the cell's contents into GetPaintRectangle; the base paints nothing.
		/// </summary>
		public virtual void OnPanelPaintContents(Graphics graphics)
		{
		}

		/// <summary>
		/// Paints the state (a highlight when selected, a frame when tracked) and then the contents
		/// over it, so a cell without border band shows its contents only.
		/// </summary>
		internal void PaintPanel(Graphics graphics)
		{
			if((m_PanelState & PanelState.psSelected) != 0)
			{
				graphics.FillRectangle(SystemBrushes.Highlight, m_Position);
			}

			if((m_PanelState & PanelState.psTrack) != 0)
			{
				Color trackColor = (m_PanelState & PanelState.psSelected) != 0 ? SystemColors.ControlDarkDark : SystemColors.Highlight;
				using(Pen trackPen = new Pen(trackColor, 1))
				{
					graphics.DrawRectangle(trackPen, m_Position.Left, m_Position.Top, m_Position.Width - 1, m_Position.Height - 1);
				}
			}

			OnPanelPaintContents(graphics);
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		#endregion

		#region Fields

		/// <summary>
		/// The selector that shows the cell; AddPanel rebinds it, so a clone repaints in the
		/// selector it was added to.
		/// </summary>
		internal NImageSelector m_ImageSelector;
		protected Rectangle m_Position;
		protected PanelState m_PanelState;
		protected int m_nDistanceFromBorder;

		#endregion
	}
}
