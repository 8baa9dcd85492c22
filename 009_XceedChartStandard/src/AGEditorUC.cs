using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Preview of an advanced gradient with a handle on each point. Clicking a handle makes its
	/// point active, dragging moves it; both raise GradientChanged. The description is edited in
	/// place.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class AGEditorUC : UserControl
	{
		#region Constructor

		public AGEditorUC()
		{
			m_nActivePointIndex = -1;

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the user picks or drags a point.
		/// </summary>
		public event EventHandler GradientChanged;

		#endregion

		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GLAdvancedGradientDescription AdvancedGradientDescription
		{
			get { return m_AdvancedGradientDescription; }
			set
			{
				m_AdvancedGradientDescription = value;
				UpdatePreview();
			}
		}

		/// <summary>
		/// The point at ActivePointIndex, or null.
		/// </summary>
		[Browsable(false)]
		public GLAdvancedGradientPoint ActivePoint
		{
			get
			{
				if(m_AdvancedGradientDescription == null || m_nActivePointIndex < 0 || m_nActivePointIndex >= m_AdvancedGradientDescription.Points.Count)
					return null;

				return (GLAdvancedGradientPoint)m_AdvancedGradientDescription.Points[m_nActivePointIndex];
			}
		}

		/// <summary>
		/// Index of the active point, -1 for none.
		/// </summary>
		public int ActivePointIndex
		{
			get { return m_nActivePointIndex; }
			set
			{
				m_nActivePointIndex = value;
				Invalidate();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a white circle point in the middle and makes it active.
		/// </summary>
		public void AddPoint()
		{
			m_AdvancedGradientDescription.Points.Add(new GLAdvancedGradientPoint());
			m_nActivePointIndex = m_AdvancedGradientDescription.Points.Count - 1;
			UpdatePreview();
		}

		/// <summary>
		/// Removes a point; the one taking its place, or the new last one, becomes active.
		/// </summary>
		public void DeletePoint(int nIndex)
		{
			m_AdvancedGradientDescription.Points.RemoveAt(nIndex);
			m_nActivePointIndex = Math.Min(nIndex, m_AdvancedGradientDescription.Points.Count - 1);
			UpdatePreview();
		}

		/// <summary>
		/// Renders the gradient again after a change of the description.
		/// </summary>
		public void UpdatePreview()
		{
			if(m_Preview != null)
			{
				m_Preview.Dispose();
				m_Preview = null;
			}

			if(m_AdvancedGradientDescription != null && ClientSize.Width > 0 && ClientSize.Height > 0)
			{
				FillEffect fillEffect = new FillEffect();

				fillEffect.SetAdvancedGradient(m_AdvancedGradientDescription);
				m_Preview = fillEffect.RenderToBitmap(ClientSize);
			}
			Invalidate();
		}

		#endregion

		#region Protected overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			if(m_Preview != null)
				g.DrawImage(m_Preview, 0, 0, m_Preview.Width, m_Preview.Height);

			g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

			if(m_AdvancedGradientDescription == null)
				return;

			for(int i = 0; i < m_AdvancedGradientDescription.Points.Count; i++)
			{
				GLAdvancedGradientPoint point = (GLAdvancedGradientPoint)m_AdvancedGradientDescription.Points[i];
				Point pt = GetPointLocation(point);
				Rectangle handle = new Rectangle(pt.X - HandleRadius, pt.Y - HandleRadius, 2 * HandleRadius, 2 * HandleRadius);

				// The active handle is larger and filled with its point's colour.
				if(i == m_nActivePointIndex)
				{
					handle.Inflate(2, 2);
					using(SolidBrush brush = new SolidBrush(point.Color))
					{
						g.FillEllipse(brush, handle);
					}
					g.DrawEllipse(Pens.Black, handle);
					handle.Inflate(1, 1);
				}
				g.DrawEllipse(Pens.White, handle);
				handle.Inflate(1, 1);
				g.DrawEllipse(Pens.Black, handle);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdatePreview();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if(m_AdvancedGradientDescription == null || e.Button != MouseButtons.Left)
				return;

			// The topmost handle (the last point drawn) under the mouse wins.
			for(int i = m_AdvancedGradientDescription.Points.Count - 1; i >= 0; i--)
			{
				Point pt = GetPointLocation((GLAdvancedGradientPoint)m_AdvancedGradientDescription.Points[i]);
				int dx = e.X - pt.X, dy = e.Y - pt.Y;

				if(dx * dx + dy * dy <= (HandleRadius + 2) * (HandleRadius + 2))
				{
					m_nActivePointIndex = i;
					m_bDragging = true;
					Invalidate();
					OnGradientChanged();
					return;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			GLAdvancedGradientPoint point = ActivePoint;
			if(!m_bDragging || point == null || ClientSize.Width < 2 || ClientSize.Height < 2)
				return;

			int nX = Math.Max(0, Math.Min(100, e.X * 100 / (ClientSize.Width - 1)));
			int nY = Math.Max(0, Math.Min(100, e.Y * 100 / (ClientSize.Height - 1)));
			if(nX == point.X && nY == point.Y)
				return;

			point.X = nX;
			point.Y = nY;
			UpdatePreview();
			OnGradientChanged();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_bDragging = false;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Client location of a point whose X and Y are percentages of the area.
		/// </summary>
		private Point GetPointLocation(GLAdvancedGradientPoint point)
		{
			return new Point(point.X * (ClientSize.Width - 1) / 100, point.Y * (ClientSize.Height - 1) / 100);
		}

		private void OnGradientChanged()
		{
			if(GradientChanged != null)
				GradientChanged(this, EventArgs.Empty);
		}

		#endregion

		#region Fields

		private const int HandleRadius = 4;

		private GLAdvancedGradientDescription m_AdvancedGradientDescription;
		private int m_nActivePointIndex;
		private Bitmap m_Preview;
		private bool m_bDragging;

		#endregion
	}
}
