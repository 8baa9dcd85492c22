using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Grid of NBasePanel cells from which the user picks one with the mouse or the keyboard. Only
	/// a user's pick raises SelectedItemChanged; selecting from code raises nothing.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NImageSelector : UserControl
	{
		#region Constructors

		public NImageSelector()
			: this(new Size(40, 40), new Size(2, 2), LayoutStrategy.lsHorizontalOverflow)
		{
		}

		public NImageSelector(Size panelSize, Size panelDistance, LayoutStrategy layoutStrategy)
		{
			m_arrPanels = new ArrayList();
			m_PanelSize = panelSize;
			m_PanelDistance = panelDistance;
			m_LayoutStrategy = layoutStrategy;
			m_nMaxColCount = 8;
			m_nMaxRowCount = 8;
			m_nColCount = 1;
			m_nRowCount = 0;
			m_bRespondToKeyboardEvents = true;
			m_bRespondToMouseEvents = true;

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);

			MouseDown += new MouseEventHandler(OnMouseDown);
			MouseMove += new MouseEventHandler(OnMouseMove);
			MouseLeave += new EventHandler(OnMouseLeave);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the user picks a cell (click, arrow key or Enter) or deletes one.
		/// </summary>
		public event EventHandler SelectedItemChanged;

		/// <summary>
		/// Raised after every RearrangePanels, when GetSize may have changed.
		/// </summary>
		public event EventHandler LayoutChanged;

		#endregion

		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArrayList Panels
		{
			get { return m_arrPanels; }
		}

		/// <summary>
		/// The first selected cell, or null.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NBasePanel SelectedPanel
		{
			get
			{
				int nIndex = SelectedPanelIndex;
				return nIndex == -1 ? null : (NBasePanel)m_arrPanels[nIndex];
			}
			set
			{
				SelectedPanelIndex = (value == null) ? -1 : m_arrPanels.IndexOf(value);
			}
		}

		/// <summary>
		/// Index of the first selected cell, -1 for none. Setting selects that cell alone.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedPanelIndex
		{
			get
			{
				for(int i = 0; i < m_arrPanels.Count; i++)
				{
					if((((NBasePanel)m_arrPanels[i]).PanelState & PanelState.psSelected) != 0)
						return i;
				}
				return -1;
			}
			set
			{
				for(int i = 0; i < m_arrPanels.Count; i++)
				{
					SetPanelFlag((NBasePanel)m_arrPanels[i], PanelState.psSelected, i == value);
				}
			}
		}

		public Size PanelSize
		{
			get { return m_PanelSize; }
			set { m_PanelSize = value; }
		}

		/// <summary>
		/// Gap between cells, and between the cells and the control's left and top edges.
		/// </summary>
		public Size PanelDistance
		{
			get { return m_PanelDistance; }
			set { m_PanelDistance = value; }
		}

		public LayoutStrategy LayoutStrategy
		{
			get { return m_LayoutStrategy; }
			set { m_LayoutStrategy = value; }
		}

		/// <summary>
		/// Most columns of lsHorizontalMaxCol (fewer when the width holds fewer).
		/// </summary>
		public int MaxColCount
		{
			get { return m_nMaxColCount; }
			set { m_nMaxColCount = value; }
		}

		/// <summary>
		/// Most rows of lsVertical (fewer when the height holds fewer).
		/// </summary>
		public int MaxRowCount
		{
			get { return m_nMaxRowCount; }
			set { m_nMaxRowCount = value; }
		}

		/// <summary>
		/// While true, SmartInvalidate and the cells' own invalidation do nothing.
		/// </summary>
		public bool LockInvalidate
		{
			get { return m_bLockInvalidate; }
			set { m_bLockInvalidate = value; }
		}

		/// <summary>
		/// The Delete key deletes the selected cell.
		/// </summary>
		public bool AcceptDeleteButton
		{
			get { return m_bAcceptDeleteButton; }
			set { m_bAcceptDeleteButton = value; }
		}

		/// <summary>
		/// Arrow keys only move the selection and Enter reports it; otherwise each move reports.
		/// </summary>
		public bool AcceptEnterKey
		{
			get { return m_bAcceptEnterKey; }
			set { m_bAcceptEnterKey = value; }
		}

		/// <summary>
		/// Control+click adds a cell to the selection or removes it.
		/// </summary>
		public bool AllowMultipleSelection
		{
			get { return m_bAllowMultipleSelection; }
			set { m_bAllowMultipleSelection = value; }
		}

		public bool RespondToKeyboardEvents
		{
			get { return m_bRespondToKeyboardEvents; }
			set { m_bRespondToKeyboardEvents = value; }
		}

		public bool RespondToMouseEvents
		{
			get { return m_bRespondToMouseEvents; }
			set { m_bRespondToMouseEvents = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Appends a cell, lays the grid out again and selects the new cell.
		/// </summary>
		public void AddPanel(NBasePanel panel)
		{
			m_arrPanels.Add(panel);
			RearrangePanels();
			SelectedPanelIndex = m_arrPanels.Count - 1;
			Invalidate();
		}

		/// <summary>
		/// Removes a cell; when it was selected, the cell that takes its place (or the new last
		/// one) is selected. Reports the change through SelectedItemChanged.
		/// </summary>
		public void DeletePanel(int nIndex)
		{
			bool bWasSelected = (((NBasePanel)m_arrPanels[nIndex]).PanelState & PanelState.psSelected) != 0;

			if(m_arrPanels[nIndex] == m_TrackPanel)
				m_TrackPanel = null;

			m_arrPanels.RemoveAt(nIndex);
			RearrangePanels();

			if(bWasSelected && SelectedPanelIndex == -1)
				SelectedPanelIndex = Math.Min(nIndex, m_arrPanels.Count - 1);

			Invalidate();
			OnSelectedItemChanged();
		}

		/// <summary>
		/// Gives every cell its Position for the current strategy, panel size, gap and width (or
		/// height for lsVertical), then raises LayoutChanged.
		/// </summary>
		public void RearrangePanels()
		{
			int nCount = m_arrPanels.Count;
			int nCellWidth = m_PanelSize.Width + m_PanelDistance.Width;
			int nCellHeight = m_PanelSize.Height + m_PanelDistance.Height;
			bool bVertical = (m_LayoutStrategy == LayoutStrategy.lsVertical);

			if(bVertical)
			{
				int nFit = (ClientSize.Height - m_PanelDistance.Height) / Math.Max(1, nCellHeight);
				m_nRowCount = Math.Max(1, Math.Min(m_nMaxRowCount, nFit));
				m_nColCount = (nCount + m_nRowCount - 1) / m_nRowCount;
				if(nCount < m_nRowCount)
					m_nRowCount = nCount;
			}
			else
			{
				int nFit = (ClientSize.Width - m_PanelDistance.Width) / Math.Max(1, nCellWidth);
				if(m_LayoutStrategy == LayoutStrategy.lsHorizontalMaxCol)
					nFit = Math.Min(m_nMaxColCount, nFit);
				m_nColCount = Math.Max(1, nFit);
				m_nRowCount = (nCount + m_nColCount - 1) / m_nColCount;
				if(nCount < m_nColCount)
					m_nColCount = nCount;
			}

			for(int i = 0; i < nCount; i++)
			{
				NBasePanel panel = (NBasePanel)m_arrPanels[i];
				int nCol = bVertical ? i / m_nRowCount : i % m_nColCount;
				int nRow = bVertical ? i % m_nRowCount : i / m_nColCount;

				panel.m_ImageSelector = this;
				panel.Position = new Rectangle(m_PanelDistance.Width + nCol * nCellWidth,
					m_PanelDistance.Height + nRow * nCellHeight, m_PanelSize.Width, m_PanelSize.Height);
			}

			m_bArranging = true;
			if(LayoutChanged != null)
				LayoutChanged(this, EventArgs.Empty);
			m_bArranging = false;
		}

		/// <summary>
		/// Repaints the cells only, not the gaps between them, unless LockInvalidate is set.
		/// </summary>
		public void SmartInvalidate()
		{
			if(m_bLockInvalidate)
				return;

			foreach(NBasePanel panel in m_arrPanels)
			{
				Invalidate(panel.Position);
			}
		}

		/// <summary>
		/// The size that shows every cell of the last layout, gaps included.
		/// </summary>
		public Size GetSize()
		{
			int nCellWidth = m_PanelSize.Width + m_PanelDistance.Width;
			int nCellHeight = m_PanelSize.Height + m_PanelDistance.Height;

			return new Size(m_PanelDistance.Width + m_nColCount * nCellWidth,
				m_PanelDistance.Height + m_nRowCount * nCellHeight);
		}

		/// <summary>
		/// Selects the cell under the mouse and reports it; also called by a form that captured
		/// the mouse, with coordinates of this control.
		/// </summary>
		public void OnMouseDown(object sender, MouseEventArgs e)
		{
			if(!m_bRespondToMouseEvents || e.Button != MouseButtons.Left)
				return;

			if(!Focused)
				Focus();

			int nIndex = HitTest(new Point(e.X, e.Y));
			if(nIndex == -1)
				return;

			NBasePanel panel = (NBasePanel)m_arrPanels[nIndex];
			if(m_bAllowMultipleSelection && (Control.ModifierKeys & Keys.Control) != 0)
				SetPanelFlag(panel, PanelState.psSelected, (panel.PanelState & PanelState.psSelected) == 0);
			else
				SelectedPanelIndex = nIndex;

			OnSelectedItemChanged();
		}

		/// <summary>
		/// Tracks the cell under the mouse.
		/// </summary>
		public void OnMouseMove(object sender, MouseEventArgs e)
		{
			if(!m_bRespondToMouseEvents)
				return;

			int nIndex = HitTest(new Point(e.X, e.Y));
			SetTrackPanel(nIndex == -1 ? null : (NBasePanel)m_arrPanels[nIndex]);
		}

		#endregion

		#region Protected overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			foreach(NBasePanel panel in m_arrPanels)
			{
				if(e.ClipRectangle.IntersectsWith(panel.Position))
					panel.PaintPanel(e.Graphics);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// A resize made by a LayoutChanged handler keeps the layout in progress; one made while
			// the base control is built comes before the cell list exists.
			if(!m_bArranging && m_arrPanels != null)
				RearrangePanels();
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch(keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
				case Keys.Enter:
					return m_bAcceptEnterKey;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if(!m_bRespondToKeyboardEvents || m_arrPanels.Count == 0)
				return;

			int nIndex = SelectedPanelIndex;
			bool bVertical = (m_LayoutStrategy == LayoutStrategy.lsVertical);
			int nAcross = bVertical ? m_nRowCount : m_nColCount;
			int nNewIndex;

			switch(e.KeyCode)
			{
				case Keys.Left:		nNewIndex = nIndex - (bVertical ? nAcross : 1); break;
				case Keys.Right:	nNewIndex = nIndex + (bVertical ? nAcross : 1); break;
				case Keys.Up:		nNewIndex = nIndex - (bVertical ? 1 : nAcross); break;
				case Keys.Down:		nNewIndex = nIndex + (bVertical ? 1 : nAcross); break;
				case Keys.Enter:
					if(m_bAcceptEnterKey && nIndex != -1)
					{
						e.Handled = true;
						OnSelectedItemChanged();
					}
					return;
				case Keys.Delete:
					if(m_bAcceptDeleteButton && nIndex != -1)
					{
						e.Handled = true;
						DeletePanel(nIndex);
					}
					return;
				default:
					return;
			}

			e.Handled = true;
			if(nIndex == -1)
				nNewIndex = 0;
			if(nNewIndex < 0 || nNewIndex >= m_arrPanels.Count || nNewIndex == nIndex)
				return;

			SelectedPanelIndex = nNewIndex;
			if(!m_bAcceptEnterKey)
				OnSelectedItemChanged();
		}

		protected void OnSelectedItemChanged()
		{
			if(SelectedItemChanged != null)
				SelectedItemChanged(this, EventArgs.Empty);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Index of the cell containing pt, or -1.
		/// </summary>
		private int HitTest(Point pt)
		{
			for(int i = 0; i < m_arrPanels.Count; i++)
			{
				if(((NBasePanel)m_arrPanels[i]).Position.Contains(pt))
					return i;
			}
			return -1;
		}

		private void SetPanelFlag(NBasePanel panel, PanelState flag, bool bSet)
		{
			panel.PanelState = bSet ? (panel.PanelState | flag) : (panel.PanelState & ~flag);
		}

		private void SetTrackPanel(NBasePanel panel)
		{
			if(panel == m_TrackPanel)
				return;

			if(m_TrackPanel != null)
				SetPanelFlag(m_TrackPanel, PanelState.psTrack, false);

			m_TrackPanel = panel;

			if(m_TrackPanel != null)
				SetPanelFlag(m_TrackPanel, PanelState.psTrack, true);
		}

		private void OnMouseLeave(object sender, EventArgs e)
		{
			SetTrackPanel(null);
		}

		#endregion

		#region Fields

		protected ArrayList m_arrPanels;
		protected Size m_PanelSize;
		protected Size m_PanelDistance;
		protected LayoutStrategy m_LayoutStrategy;
		protected int m_nMaxColCount;
		protected int m_nMaxRowCount;
		protected bool m_bLockInvalidate;
		protected bool m_bAcceptDeleteButton;
		protected bool m_bAcceptEnterKey;
		protected bool m_bAllowMultipleSelection;
		protected bool m_bRespondToKeyboardEvents;
		protected bool m_bRespondToMouseEvents;

		/// <summary>
		/// Columns and rows of the last layout.
		/// </summary>
		private int m_nColCount;
		private int m_nRowCount;
		private NBasePanel m_TrackPanel;
		private bool m_bArranging;

		#endregion
	}
}
