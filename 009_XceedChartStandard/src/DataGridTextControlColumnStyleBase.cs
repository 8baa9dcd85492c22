/*
 * Runs the same edit-session scheme as a control-hosting column, but derives from
 * DataGridTextBoxColumn, so cells that are not being edited keep the text column's painting and
 * formatting. Edit loads the row value into m_Control with m_bInternalObjectChange raised, and the
 * control's change event then reaches OnEditedObjectChanged. Commit stores GetControlObject
 * through SetColumnValueAtRow before EndEditSession hides the control, and Abort restores the
 * value saved in Edit. Subclasses must create m_Control and override GetControlObject and
 * SetControlObject.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Standard;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	public class DataGridTextControlColumnStyleBase : DataGridTextBoxColumn
	{
		protected object m_OldObject;
		protected bool m_bIsEditing;
		protected int m_nEditingRow;
		protected bool m_bObjectChanged;
		protected bool m_bInternalObjectChange;
		protected Control m_Control;
		protected int m_nXMargin = 1;
		protected int m_nYMargin = 1;

		public DataGridTextControlColumnStyleBase()
		{
		}

		/// <summary>
		/// Changes made while m_bInternalObjectChange is raised skip both the changed flag and the
		/// grid notification.
		/// </summary>
		public void OnEditedObjectChanged(object sender, EventArgs args)
		{
			if (!m_bInternalObjectChange)
			{
				m_bObjectChanged = true;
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

		protected override void Abort(int RowNum)
		{
			Debug.WriteLine("Abort Row:" + RowNum.ToString(), "DataGrid");
			RollBack();
			EndEditSession();
		}

		protected override bool Commit(CurrencyManager DataSource, int RowNum)
		{
			Debug.WriteLine("Commit Row:" + RowNum.ToString(), "DataGrid");
			// With no open session, or for a row other than the edited one, there is nothing to
			// store and the commit succeeds.
			if (!m_bIsEditing || m_nEditingRow != RowNum)
				return true;

			try
			{
				object obj = GetControlObject();
				SetColumnValueAtRow(DataSource, RowNum, obj);
			}
			catch
			{
				// A failed store restores the old value and returns false without ending the
				// session.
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
				// An open session on the previous row is committed before the control moves.
				Commit(Source, m_nEditingRow);
			}
			object obj = GetColumnValueAtRow( Source, Rownum );
			m_OldObject = obj;
			Rectangle realBounds = Bounds;

			if (CellIsVisible)
			{
				// With margins of 1, a 100x20 cell becomes a 98x18 control offset by (1,1).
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

			// Focus is inside the bracket as well, since it may raise change events.
			m_bInternalObjectChange = true;
			SetControlObject( obj );
			m_Control.Focus();
			m_bInternalObjectChange = false;
			
			if (m_Control.Visible)
			{
				DataGridTableStyle.DataGrid.Invalidate(realBounds);
				m_Control.Refresh();
			}

			// The session is opened only after the value is loaded, so the earlier Commit acted on
			// the old row.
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
			// The hosted control joins the new grid's Controls collection and is removed from any
			// previous parent.
			base.SetDataGridInColumn (Value);

			if( m_Control.Parent != Value )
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
			// Focus returns to the grid before the control is hidden.
			if (m_Control.Focused)	DataGridTableStyle.DataGrid.Focus();
			m_Control.Visible = false;
			m_bIsEditing = false;
			m_bObjectChanged = false;
			
			Invalidate();
		}
		
		/// <summary>
		/// The internal-change flag is raised here, so a change event fired while restoring is
		/// not handled like a user edit.
		/// </summary>
		private void RollBack()
		{
			m_bInternalObjectChange = true;
			SetControlObject( m_OldObject );
			m_bInternalObjectChange = false;
			m_bObjectChanged = false;
		}
	}
}
