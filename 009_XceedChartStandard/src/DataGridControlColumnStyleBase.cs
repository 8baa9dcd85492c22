/*
 * Hosts a separate WinForms control over a DataGrid cell, so that a column can edit values a text
 * box cannot, and paints cells that are not being edited itself. Edit reads the row value, saves
 * it for rollback, places and shows the control, and pushes the value into it. User changes in the
 * control reach OnEditedObjectChanged, which tells the grid that editing began. Commit writes
 * GetControlObject back to the row and ends the session, while Abort puts the saved value back.
 * Subclasses create m_Control in their constructor, before the grid attaches the column, and
 * override GetControlObject, SetControlObject and PaintObject.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Standard
{
	public class DataGridControlColumnStyleBase : DataGridColumnStyle
	{
		/// <summary>
		/// Cell value read when Edit started; RollBack pushes it back into the control.
		/// </summary>
		protected object m_OldObject;
		protected bool m_bIsEditing;
		protected int m_nEditingRow;
		protected bool m_bObjectChanged;
		/// <summary>
		/// Raised while code rather than the user loads a value into the control, so the change
		/// handler does not report the start of an edit.
		/// </summary>
		protected bool m_bInternalObjectChange;
		protected Control m_Control;
		/// <summary>
		/// Pixel inset between the cell edge and the hosted control, applied on each side.
		/// </summary>
		protected int m_nXMargin = 1;
		protected int m_nYMargin = 1;
		
		public DataGridControlColumnStyleBase()
		{
		}

		/// <summary>
		/// Subclasses hook this to the control's change event. The changed flag is set even for
		/// internal loads, but the grid is notified through ColumnStartedEditing only when the
		/// change came from the user.
		/// </summary>
		public void OnEditedObjectChanged(object sender, EventArgs args)
		{
			m_bObjectChanged = true;
			if (!m_bInternalObjectChange)
			{
				ColumnStartedEditing(m_Control);
			}
		}
		
		public virtual object GetControlObject()
		{
			return null;
		}
	
		public virtual void SetControlObject(object obj)
		{
		}
		
		public virtual void PaintObject(object obj, Rectangle bounds, Graphics g)
		{
		}
			
		protected override void Abort(int RowNum)
		{
			Debug.WriteLine("Abort Row:" + RowNum.ToString(), "DataGrid");
			RollBack();
			EndEditSession();
		}

		protected override bool Commit(CurrencyManager DataSource, int RowNum)
		{
			Debug.WriteLine("Commit Row:" + RowNum.ToString(), "DataGrid");
			// With no open session, or when the grid commits a row other than the one being
			// edited, there is nothing to store; returning true lets the grid carry on.
			if (!m_bIsEditing || m_nEditingRow != RowNum)
				return true;

			try
			{
				object obj = GetControlObject();
				SetColumnValueAtRow(DataSource, RowNum, obj);
			}
			catch
			{
				// If storing throws, the control is reset to the saved value and false reports the
				// failure; EndEditSession is skipped, so the session stays open.
				RollBack();
				return false;
			}
			EndEditSession();
			return true;
		}

		protected override void ConcedeFocus()
		{
			m_Control.Visible = false;
		}

		protected override void Edit(CurrencyManager Source, int Rownum, Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
		{
			Debug.WriteLine("Edit Row:" + Rownum.ToString(), "DataGrid");
			if (m_bIsEditing)
			{
				// An open session is committed first, so that its value is not lost when the
				// control moves to the new row.
				Commit(Source, m_nEditingRow);
			}
			object obj = GetColumnValueAtRow( Source, Rownum );
			m_OldObject = obj;
			Rectangle realBounds = Bounds;

			if (CellIsVisible)
			{
				// With margins of 1, a 100x20 cell at (10,5) puts the control at (11,6) with a
				// size of 98x18.
				Bounds.Offset( m_nXMargin, m_nYMargin );
				Bounds.Width -= m_nXMargin * 2;
				Bounds.Height -= m_nYMargin * 2;
				m_Control.Bounds = Bounds;
				m_Control.Visible = true;
			}
			else
			{
				m_Control.Bounds = realBounds;
				m_Control.Visible = false;
			}

			// The flag brackets both SetControlObject and Focus, so change events they raise are
			// not taken as user edits.
			m_bInternalObjectChange = true;
			SetControlObject( obj );
			m_Control.Focus();
			m_bInternalObjectChange = false;
			
			if (m_Control.Visible)
			{
				DataGridTableStyle.DataGrid.Invalidate(realBounds);
				m_Control.Refresh();
			}

            // The session is marked open last, so the Commit call above still saw the previous
            // row's state.
            m_bIsEditing = true;
			m_nEditingRow = Rownum;
		}

		protected override int GetMinimumHeight()
		{
			return 10;
		}

		protected override int GetPreferredHeight(Graphics g, object Value)
		{
			return 10;
		}

		protected override Size GetPreferredSize(Graphics g, object Value)
		{
			Size obj = new Size( 10, 10 );
			return obj;
		}
		
		protected override void SetDataGridInColumn(DataGrid Value)
		{
			// The hosted control is moved into the new grid's Controls collection so it can appear
			// over the cells, and is removed from a previous parent first.
			base.SetDataGridInColumn (Value);

			if(m_Control.Parent != Value)
			{
				if (m_Control.Parent != null)
				{
					m_Control.Parent.Controls.Remove( m_Control );
				}
			}

			if (Value != null)
			{
				Value.Controls.Add( m_Control );
			}
		}

		/// <summary>
		/// Draws a white one-pixel frame with a black frame just inside it, then hands the
		/// remaining area to PaintObject. For example, 50x20 bounds give a 46x16 content rectangle
		/// at offset (2,2). Exceptions are shown in a message box instead of being propagated.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			try
			{
				if ( g != null )
				{
					int width = bounds.Width;
					int height = bounds.Height;

					if (width != 0 && height != 0)
					{
						g.DrawRectangle(new Pen(Color.White, 1), bounds.Left, bounds.Top, width - 1, height - 1);
						g.DrawRectangle(new Pen(Color.Black, 1), bounds.Left + 1, bounds.Top + 1, width - 3, height - 3);
				
						object obj = GetColumnValueAtRow(source, rowNum);
						Rectangle rect = new Rectangle( bounds.Left + 2, bounds.Top + 2, width - 4, height - 4 );
						PaintObject(obj, rect, g);
					}
				}
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message);
			}
		}
		
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum);
		}
		
		private int DataGridTableGridLineWidth
		{
			get
			{
				if(DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}

		public void EndEditSession()
		{
			// Focus goes back to the grid before the control is hidden, so it does not stay on an
			// invisible control; Invalidate then asks the grid to repaint the column.
			if (m_Control.Focused)	DataGridTableStyle.DataGrid.Focus();
			m_Control.Visible = false;
			m_bIsEditing = false;
            m_bObjectChanged = false;
			
			Invalidate();
		}
		
		private void RollBack()
		{
			m_bInternalObjectChange = true;
			SetControlObject( m_OldObject );
			m_bInternalObjectChange = false;
			m_bObjectChanged = false;
		}
	}
}
