using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Editor form for a single object, the counterpart of CollectionForm. It edits a copy of
	/// m_ObjectIn, in the object's own panel (IUserControlSupport) or in a property grid;
	/// UpdateOutObject puts a further copy of the result in m_ObjectOut. Embedded in another
	/// form (not top level), it has no OK and Cancel buttons.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ObjectForm : Form
	{
		#region Fields

		/// <summary>
		/// The object to edit; it is never changed.
		/// </summary>
		public object m_ObjectIn;
		/// <summary>
		/// The result of UpdateOutObject; null while nothing has been loaded.
		/// </summary>
		public object m_ObjectOut;

		object m_Object;
		bool m_bTopLevel;
		UserControlBase m_UserControl;

		Panel panelObject;
		Panel panelButtons;
		PropertyGrid PropertyGrid;
		Button OKButton;
		Button CancelBtn;

		#endregion

		#region Constructors

		public ObjectForm( bool bTopLevel )
		{
			// Set before the child controls are built, as an embedded form cannot be top level.
			SetTopLevel( bTopLevel );
			m_bTopLevel = bTopLevel;

			InitializeComponent();
		}

		void InitializeComponent()
		{
			this.panelObject = new Panel();
			this.panelButtons = new Panel();
			this.PropertyGrid = new PropertyGrid();
			this.OKButton = new Button();
			this.CancelBtn = new Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// panelObject
			//
			this.panelObject.Dock = DockStyle.Fill;
			this.panelObject.Name = "panelObject";
			this.panelObject.TabIndex = 0;
			//
			// PropertyGrid
			//
			this.PropertyGrid.Dock = DockStyle.Fill;
			this.PropertyGrid.Name = "PropertyGrid";
			this.PropertyGrid.ToolbarVisible = false;
			//
			// OKButton
			//
			this.OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.Location = new Point( 218, 10 );
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new EventHandler( this.OKButton_Click );
			//
			// CancelBtn
			//
			this.CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CancelBtn.DialogResult = DialogResult.Cancel;
			this.CancelBtn.Location = new Point( 299, 10 );
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			//
			// panelButtons
			//
			this.panelButtons.Controls.Add( this.OKButton );
			this.panelButtons.Controls.Add( this.CancelBtn );
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new Size( 384, 44 );
			this.panelButtons.TabIndex = 1;
			//
			// ObjectForm
			//
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new Size( 384, 400 );
			this.Controls.Add( this.panelObject );
			this.Controls.Add( this.panelButtons );
			this.Name = "ObjectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler( this.ObjectForm_Load );
			this.panelButtons.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads a copy of m_ObjectIn into the editor; a null m_ObjectIn empties it.
		/// </summary>
		public void UpdateFromInObject()
		{
			if( m_bTopLevel == false )
			{
				panelButtons.Enabled = false;
				panelButtons.Visible = false;
				panelButtons.Size = new Size( 0, 0 );
			}

			m_Object = CopyObject( m_ObjectIn );

			panelObject.Controls.Clear();
			if( m_UserControl != null )
			{
				m_UserControl.Dispose();
				m_UserControl = null;
			}
			PropertyGrid.SelectedObject = null;

			if( m_Object is IUserControlSupport )
			{
				m_UserControl = ( ( IUserControlSupport )m_Object ).GetUserControl();
				m_UserControl.SetCollection( null );
				m_UserControl.SetContainer( this );
				m_UserControl.UpdateFromObject( m_Object );
				m_UserControl.Dock = DockStyle.Fill;
				panelObject.Controls.Add( m_UserControl );
			}
			else if( m_Object != null )
			{
				PropertyGrid.SelectedObject = m_Object;
				panelObject.Controls.Add( PropertyGrid );
			}
		}

		/// <summary>
		/// Writes the editor's changes into the edited copy and puts a copy of it in m_ObjectOut;
		/// m_ObjectOut is null when nothing was loaded.
		/// </summary>
		public void UpdateOutObject()
		{
			if( m_Object == null )
			{
				m_ObjectOut = null;
				return;
			}

			if( m_UserControl != null )
				m_UserControl.UpdateObject( ref m_Object );

			m_ObjectOut = CopyObject( m_Object );
		}

		static object CopyObject( object obj )
		{
			if( obj == null )
				return null;
			if( obj is ICloneable )
				return ( ( ICloneable )obj ).Clone();
			return new ReflectorReplicator().Replicate( obj );
		}

		#endregion

		#region Event Handlers

		void ObjectForm_Load( object sender, EventArgs e )
		{
			if( m_ObjectIn != null )
				Text = m_ObjectIn.GetType().Name;
			UpdateFromInObject();
		}

		void OKButton_Click( object sender, EventArgs e )
		{
			UpdateOutObject();
		}

		#endregion
	}
}
