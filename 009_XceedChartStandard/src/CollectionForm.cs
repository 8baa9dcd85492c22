/*
 * Lets the user edit a cloned working copy of a list and hands back a fresh copy on OK. On Load,
 * UpdateFromInCollection clones each item of m_CollectionIn into m_Collection, which is built by
 * the overridable CreateCollection. It then fills the list view and selects item 0. The selected
 * item is edited either in a user control the item supplies or in the property grid, and OK runs
 * UpdateOutCollection, which writes pending user-control edits back and clones the working list
 * into m_CollectionOut. Subclasses supply the collection type, row names, icons, new items and
 * extra toolbar buttons through virtual hooks. ParamMapMouseEventArgs adds a name-sorted parameter
 * map to mouse data, and NWatermarkCollectionEditor shows a watermark form modally and returns its
 * output or, on Cancel, the input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	//=================================================================== CollectionForm
  [EditorBrowsable( EditorBrowsableState.Never )] 
	public class CollectionForm : System.Windows.Forms.Form
	{
    //. attributes
    public bool          m_bDisableObjectUpdate ;
    /// <summary>
    /// Source list set by the caller before Load; UpdateFromInCollection clones its items, so
    /// editing in the form works on copies rather than on these objects.
    /// </summary>
    public ArrayList     m_CollectionIn         ;
    /// <summary>
    /// Result list built by UpdateOutCollection when OK is clicked; it stays null if that never
    /// runs.
    /// </summary>
    public ArrayList     m_CollectionOut        ;
    /// <summary>
    /// Working copy that the list view and editors act on; row i of ObjView always shows element i
    /// because RebuildView adds one row per element in order.
    /// </summary>
    public ArrayList     m_Collection           ;
    /// <summary>
    /// Index of the element shown in the editing panel, or -1 when none; UpdateObjectFromPanel
    /// writes back into this element.
    /// </summary>
    public int           m_nSelObj              ;
    public string        m_sTitle               ;
    public bool          m_bHasToolbar          ;
    public bool          m_bHasAddButton        ;
    public bool          m_bHasDeleteButton     ;
    public string        m_sAddButtonTooltip    ;
    public string        m_sDeleteButtonTooltip ;
    public ToolBarButton DeleteButton           ;
    public ToolBarButton AddButton              ;
    /// <summary>
    /// Once the first non-null object has chosen user control or property grid, later selections
    /// reuse that editor; SelectObject resets this when the list becomes empty.
    /// </summary>
    private bool                  m_bModeDetermined;
    private bool                  m_bUserControl   ;
    private bool                  m_bTopLevel      ;
    private UserControlBase       m_UserControl    ;
    //. controls
    private Label                 EmptyCollectionLabel;
    private Button                OKButton            ;
    private Button                CancelBtn           ;
    private Splitter              Splitter            ;
    private GroupBox              EditAreaSeparator   ;
    private System.Windows.Forms.ImageList     ImageList           ;
    private System.Windows.Forms.ImageList     ToolbarImageList    ;
    private PropertyGrid          PropertyGrid        ;
    protected ToolBar             ToolBar             ;
    private ToolBarButton         ToolbarSeparator    ;
    protected ListView            ObjView             ;
    private Panel panelEditArea;
    private Panel panelCollection;
    private Panel panelObject;
    private Splitter splitter1;
    private GroupBox groupBox1;
    private Panel panelButtons;
    private System.ComponentModel.IContainer components;
		//------------------------------------------------------- constructor CollectionForm()
		public CollectionForm() : this( "Design time" , false )
		{
		}
    //. constructor CollectionForm(sTitle,bTopLevel)
    public CollectionForm( string sTitle , bool bTopLevel )
    {
      // When true, UpdateObjectFromPanel does nothing, so selection events raised while the view
      // is rebuilt cannot write panel contents into an element.
      m_bDisableObjectUpdate = false ;
      m_CollectionIn         = null  ;
      m_CollectionOut        = null  ;
      m_Collection           = null  ;

      // A form that is not top level can be hosted as a child control; UpdateFromInCollection also
      // hides the OK/Cancel panel in that mode.
      SetTopLevel( bTopLevel ) ;
      m_bTopLevel = bTopLevel  ;

		  // The fields set below take effect only in UpdateFromInCollection, so a subclass
		  // constructor can change them before the form loads.
		  InitializeComponent();
      m_sTitle                = sTitle     ;
      m_bHasToolbar           = true       ;
      m_bHasAddButton         = true       ;
      m_bHasDeleteButton      = true       ;
      m_sAddButtonTooltip     = "Add"      ;
      m_sDeleteButtonTooltip  = "Delete"   ;
      m_bModeDetermined       = false      ;
      m_bUserControl          = false      ;
      m_UserControl           = null       ;
		}
    //. Dispose(disposing)
        protected override void Dispose( bool disposing )
        {
          // The image lists were created with components as their container, so disposing it
          // releases them too.
          if( disposing )
          {
            if(components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }
		//--------------------------------------------------------- private InitializeComponent()
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CollectionForm));
      this.ImageList = new System.Windows.Forms.ImageList(this.components);
      this.OKButton = new System.Windows.Forms.Button();
      this.AddButton = new System.Windows.Forms.ToolBarButton();
      this.DeleteButton = new System.Windows.Forms.ToolBarButton();
      this.ToolbarSeparator = new System.Windows.Forms.ToolBarButton();
      this.ToolbarImageList = new System.Windows.Forms.ImageList(this.components);
      this.CancelBtn = new System.Windows.Forms.Button();
      this.panelEditArea = new System.Windows.Forms.Panel();
      this.panelObject = new System.Windows.Forms.Panel();
      this.Splitter = new System.Windows.Forms.Splitter();
      this.panelCollection = new System.Windows.Forms.Panel();
      this.ObjView = new System.Windows.Forms.ListView();
      this.ToolBar = new System.Windows.Forms.ToolBar();
      this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.EditAreaSeparator = new System.Windows.Forms.GroupBox();
      this.EmptyCollectionLabel = new System.Windows.Forms.Label();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panelEditArea.SuspendLayout();
      this.panelCollection.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // ImageList
      // 
      this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
      this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
      this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // OKButton
      // 
      this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OKButton.Location = new System.Drawing.Point(418, 17);
      this.OKButton.Name = "OKButton";
      this.OKButton.TabIndex = 23;
      this.OKButton.Text = "OK";
      this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
      // 
      // AddButton
      // 
      this.AddButton.ImageIndex = 0;
      this.AddButton.ToolTipText = "Add";
      // 
      // DeleteButton
      // 
      this.DeleteButton.ImageIndex = 1;
      this.DeleteButton.ToolTipText = "Delete";
      // 
      // ToolbarSeparator
      // 
      this.ToolbarSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // ToolbarImageList
      // 
      this.ToolbarImageList.ImageSize = new System.Drawing.Size(16, 16);
      this.ToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImageList.ImageStream")));
      this.ToolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // CancelBtn
      // 
      this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelBtn.Location = new System.Drawing.Point(499, 17);
      this.CancelBtn.Name = "CancelBtn";
      this.CancelBtn.TabIndex = 24;
      this.CancelBtn.Text = "Cancel";
      // 
      // panelEditArea
      // 
      this.panelEditArea.Controls.Add(this.panelObject);
      this.panelEditArea.Controls.Add(this.Splitter);
      this.panelEditArea.Controls.Add(this.panelCollection);
      this.panelEditArea.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEditArea.Location = new System.Drawing.Point(0, 0);
      this.panelEditArea.Name = "panelEditArea";
      this.panelEditArea.Size = new System.Drawing.Size(582, 352);
      this.panelEditArea.TabIndex = 22;
      // 
      // panelObject
      // 
      this.panelObject.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelObject.Location = new System.Drawing.Point(203, 0);
      this.panelObject.Name = "panelObject";
      this.panelObject.Size = new System.Drawing.Size(379, 352);
      this.panelObject.TabIndex = 0;
      // 
      // Splitter
      // 
      this.Splitter.Location = new System.Drawing.Point(200, 0);
      this.Splitter.Name = "Splitter";
      this.Splitter.Size = new System.Drawing.Size(3, 352);
      this.Splitter.TabIndex = 2;
      this.Splitter.TabStop = false;
      // 
      // panelCollection
      // 
      this.panelCollection.Controls.Add(this.ObjView);
      this.panelCollection.Controls.Add(this.ToolBar);
      this.panelCollection.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelCollection.Location = new System.Drawing.Point(0, 0);
      this.panelCollection.Name = "panelCollection";
      this.panelCollection.Size = new System.Drawing.Size(200, 352);
      this.panelCollection.TabIndex = 1;
      // 
      // ObjView
      // 
      this.ObjView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ObjView.FullRowSelect = true;
      this.ObjView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.ObjView.HideSelection = false;
      this.ObjView.Location = new System.Drawing.Point(0, 0);
      this.ObjView.MultiSelect = false;
      this.ObjView.Name = "ObjView";
      this.ObjView.Size = new System.Drawing.Size(200, 310);
      this.ObjView.SmallImageList = this.ImageList;
      this.ObjView.TabIndex = 2;
      this.ObjView.View = System.Windows.Forms.View.Details;
      this.ObjView.SelectedIndexChanged += new System.EventHandler(this.View_SelectedIndexChanged);
      // 
      // ToolBar
      // 
      this.ToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.ToolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ToolBar.DropDownArrows = true;
      this.ToolBar.ImageList = this.ToolbarImageList;
      this.ToolBar.Location = new System.Drawing.Point(0, 310);
      this.ToolBar.Name = "ToolBar";
      this.ToolBar.ShowToolTips = true;
      this.ToolBar.Size = new System.Drawing.Size(200, 42);
      this.ToolBar.TabIndex = 1;
      this.ToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
      // 
      // PropertyGrid
      // 
      this.PropertyGrid.CommandsVisibleIfAvailable = true;
      this.PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PropertyGrid.LargeButtons = false;
      this.PropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.PropertyGrid.Location = new System.Drawing.Point(203, 0);
      this.PropertyGrid.Name = "PropertyGrid";
      this.PropertyGrid.Size = new System.Drawing.Size(377, 344);
      this.PropertyGrid.TabIndex = 0;
      this.PropertyGrid.Text = "PropertyGrid";
      this.PropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
      this.PropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
      // 
      // EditAreaSeparator
      // 
      this.EditAreaSeparator.Location = new System.Drawing.Point(-21, -21);
      this.EditAreaSeparator.Name = "EditAreaSeparator";
      this.EditAreaSeparator.Size = new System.Drawing.Size(574, 8);
      this.EditAreaSeparator.TabIndex = 25;
      this.EditAreaSeparator.TabStop = false;
      this.EditAreaSeparator.Text = "EditAreaSeparator";
      // 
      // EmptyCollectionLabel
      // 
      this.EmptyCollectionLabel.Location = new System.Drawing.Point(0, 0);
      this.EmptyCollectionLabel.Name = "EmptyCollectionLabel";
      this.EmptyCollectionLabel.TabIndex = 0;
      this.EmptyCollectionLabel.Text = "Collection is Empty";
      this.EmptyCollectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.groupBox1);
      this.panelButtons.Controls.Add(this.CancelBtn);
      this.panelButtons.Controls.Add(this.OKButton);
      this.panelButtons.Controls.Add(this.EditAreaSeparator);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 355);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(582, 48);
      this.panelButtons.TabIndex = 26;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Location = new System.Drawing.Point(8, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(567, 3);
      this.groupBox1.TabIndex = 26;
      this.groupBox1.TabStop = false;
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 352);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(582, 3);
      this.splitter1.TabIndex = 27;
      this.splitter1.TabStop = false;
      // 
      // CollectionForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(582, 403);
      this.Controls.Add(this.panelEditArea);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panelButtons);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(590, 430);
      this.Name = "CollectionForm";
      this.Text = "CollectionForm";
      this.Load += new System.EventHandler(this.CollectionForm_Load);
      this.panelEditArea.ResumeLayout(false);
      this.panelCollection.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    //------------------------------------------------ OnAddButtonClicked()
    protected virtual object OnAddButtonClicked()
    {
      // Subclasses return the new item; returning null makes ToolBar_ButtonClick cancel the add
      // without changing the list.
      MessageBox.Show( "Must override" );
      return null;
    }
    //------------------------------------------- OnCustomButtonClicked(sender,e)
    protected virtual void OnCustomButtonClicked( object sender , ToolBarButtonClickEventArgs e )
    {
    }
    //----------------------------------------------- GetCustomButtonCount()
    protected virtual int GetCustomButtonCount()
    {
      // A nonzero count makes UpdateFromInCollection append a separator and then call
      // AddCustomButtonsToToolbar.
      return 0;
    }
    //------------------------------------------- AddCustomButtonsToToolbar()
    protected virtual void AddCustomButtonsToToolbar()
    {
    }
    //------------------------------------ CanDeleteAtIndex(nIndex)
    protected virtual bool CanDeleteAtIndex( int nIndex )
    {
      // Checked on each selection to enable or disable the Delete button for that row.
      return true;
    }
    //----------------------------------------------- CreateCollection()
    protected virtual object CreateCollection()
    {
      // The result is cast to ArrayList and cleared, so an override must return an ArrayList or
      // subclass; null would fail at Clear.
      MessageBox.Show( "Must override" );
      return null;
    }
    //---------------------------------------- GetObjectName(obj,index)
    protected virtual string GetObjectName( object obj , int index )
    {
      // Text shown for the row of this element; index is its position in m_Collection.
      return "object";
    }
    //---------------------------------------- GetImageIndex(obj,index)
    protected virtual int GetImageIndex( object obj , int index )
    {
      return 0;
    }
    //-------------------------------------------- OnSelChanged()
    protected virtual void OnSelChanged()
    {
    }
    //--------------------------------------- OnCollectionCopy(colTarget,colSource)
    protected virtual void OnCollectionCopy( ArrayList colTarget , ArrayList colSource )
    {
    }
      //------------------------------------------------------- protected RebuildView()
		protected void RebuildView()
		{
			ObjView.Items.Clear();

			int i=0;
			foreach( object obj in m_Collection )
			{
				ObjView.Items.Add( GetObjectName( obj , i ) , GetImageIndex( obj , i ) );
				i++;
			}
		}
    //--------------------------------------------- SelectObject(nIndex)
		public void SelectObject( int nIndex )
		{
			// A negative index is clamped to 0: deleting row 0 passes n = -1, so the new first row
			// is selected.
			if ( nIndex < 0 ) nIndex = 0;
			if ( ObjView.Items.Count > 0 )
			{
				// Setting Selected raises SelectedIndexChanged, and View_SelectedIndexChanged then
				// sets m_nSelObj and loads the panel.
				ObjView.Items[nIndex].Selected = true;
				DeleteButton.Enabled = CanDeleteAtIndex( nIndex );
			}
			else
			{
				// Empty list: there is nothing to edit, so the editor is replaced by the label and
				// the mode is reset so the next added object picks its editor again.
				DeleteButton.Enabled = false;
				m_nSelObj            = -1;
				panelObject.Controls.Clear();
				EmptyCollectionLabel.Dock = DockStyle.Fill;
				panelObject.Controls.Add( EmptyCollectionLabel );
				m_bModeDetermined = false;
				OnSelChanged();
			}
		}
    //------------------------------------------- UpdateFromInCollection()
    public void UpdateFromInCollection()
		{
			// When hosted as a child control, the OK/Cancel strip is hidden and shrunk to zero.
			if( m_bTopLevel == false )
			{
				panelButtons.Enabled = false;
				panelButtons.Visible = false;
				panelButtons.Size = new Size( 0 , 0 );
			}
			// Without input, the toolbar is hidden and the editing panel is cleared.
			if ( m_CollectionIn == null )
			{
				ToolBar.Visible = false;
				ObjView.Items.Clear();
				UpdatePanelFromObject(null);
			}
			else
			{
				m_bDisableObjectUpdate = true;
				m_Collection = (ArrayList)CreateCollection();
				m_Collection.Clear();
				// For a RebindableArrayList the copy takes the input's Parent and items are added
				// with AddNoRebind.
				if ( m_Collection is RebindableArrayList )
				{
					((RebindableArrayList)m_Collection).Parent = ((RebindableArrayList)m_CollectionIn).Parent;
				}
				
				foreach ( object obj in m_CollectionIn ) 
				{
					// Every element must implement ICloneable, or the cast throws here.
					object obj2 = ((ICloneable)obj).Clone();
					if ( m_Collection is RebindableArrayList )
					{
						((RebindableArrayList)m_Collection).AddNoRebind( obj2 );
					}
					else
					{
						m_Collection.Add( obj2 );
					}
				}

				// Runs after all clones are added, so the hook sees both full lists.
				OnCollectionCopy( m_Collection , m_CollectionIn );
				
				this.Text = m_sTitle;

				if ( m_bHasToolbar ) ToolBar.Visible = true;
				else                 ToolBar.Visible = false;

				// Buttons are rebuilt in a fixed order: Add, Delete, then a separator and the
				// custom buttons only when GetCustomButtonCount is nonzero.
				ToolBar.Buttons.Clear();
				if ( m_bHasAddButton )
				{
					ToolBar.Buttons.AddRange( new ToolBarButton[] {
																					 AddButton
																				 } );
				}
				if ( m_bHasDeleteButton )
				{
					ToolBar.Buttons.AddRange( new ToolBarButton[] {
																					 DeleteButton
																				 } );
				}

				if ( GetCustomButtonCount() != 0 )
				{
					ToolBar.Buttons.AddRange( new ToolBarButton[1] { ToolbarSeparator} );
					AddCustomButtonsToToolbar();
				}
				AddButton.ToolTipText    = m_sAddButtonTooltip;
				DeleteButton.ToolTipText = m_sDeleteButtonTooltip;

				// A single column nearly as wide as the list holds the names; HeaderStyle None
				// keeps its header hidden.
				ColumnHeader column = new ColumnHeader();
				column.Width = ObjView.Width - 4;
				ObjView.Columns.Clear();
				ObjView.Columns.Add(column);
				RebuildView();

				// Loads the first element into the panel, or shows the empty label when there are
				// no rows.
				SelectObject(0);

				m_bDisableObjectUpdate = false;
			}
		}
    //----------------------------------------------- UpdateOutCollection()
    public void UpdateOutCollection()
    {
      // Nothing to copy when Load found no input.
      if(m_Collection == null){return;}

      // Pending user-control edits are written into the selected element first, otherwise they
      // would be missing from the clones; property grid edits act on the element directly.
      UpdateObjectFromPanel();

      m_CollectionOut = (ArrayList)CreateCollection();
      m_CollectionOut.Clear();
      if ( m_CollectionOut is RebindableArrayList )
      {
        ((RebindableArrayList)m_CollectionOut).Parent = ((RebindableArrayList)m_Collection).Parent;
      }
      for( int i=0 ; i<m_Collection.Count ; i++ )
      {
        object obj1 = (object) m_Collection[i];
        object obj2 = ((ICloneable)obj1).Clone();
        // A failing add is reported and skipped, and the loop goes on with the next element.
        try 
        {
          if ( m_CollectionOut is RebindableArrayList )
          {
            ((RebindableArrayList)m_CollectionOut).AddNoRebind( obj2 );
          }
          else
          {
            m_CollectionOut.Add( obj2 );
          }
        }
        catch( Exception ex ) 
        {
          MessageBox.Show(ex.Message);
        }
      }			
      OnCollectionCopy( m_CollectionOut , m_Collection );
    }
    //-------------------------------- private UpdatePanelFromObject(obj)
		private void UpdatePanelFromObject( object obj )
		{
			// With the mode fixed, the existing editor just gets the new object, null included.
			if ( m_bModeDetermined == true )
			{
				if ( m_bUserControl == true ) m_UserControl.UpdateFromObject( obj );
				else                          PropertyGrid.SelectedObject = obj;
			}
			else if ( obj == null )
			{
				panelObject.Controls.Clear();
			}
			else
			{
				// The first object decides the editor: an IUserControlSupport object supplies its
				// own control, which is given the working collection and this form before showing
				// the object.
				if ( obj is IUserControlSupport )
				{
					m_UserControl = ((IUserControlSupport)obj).GetUserControl();
					m_UserControl.SetCollection( m_Collection );
					m_UserControl.SetContainer( this );
					m_UserControl.UpdateFromObject( obj );
          m_UserControl.Dock = DockStyle.Fill;
					panelObject.Controls.Clear();                 
					panelObject.Controls.Add( m_UserControl );
					m_bUserControl = true;
				}
				else
				{
					PropertyGrid.SelectedObject = obj;
					PropertyGrid.Dock           = DockStyle.Fill;
					panelObject.Controls.Clear();                 
					panelObject.Controls.Add( PropertyGrid );
					m_bUserControl = false;
				}
				m_bModeDetermined = true;
			}
		}
    //------------------------------------ private UpdateObjectFromPanel()
		private void UpdateObjectFromPanel()
		{
			// Write-back runs only when not rebuilding, an element is selected, and a user control
			// is the editor.
			if ( m_bDisableObjectUpdate == true ) return;
			if ( m_nSelObj              == -1   ) return;
			if ( m_bUserControl         == false) return;

			object obj = m_Collection[m_nSelObj];
			m_UserControl.UpdateObject( ref obj );
		}

			//---------------------------------------------------------- private EVENTS

    private void CollectionForm_Load(object sender, System.EventArgs e)
		{
			UpdateFromInCollection();
		}

    private void OKButton_Click(object sender, System.EventArgs e)
		{
			UpdateOutCollection();
		}

    private void View_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edits are written into the previous element before m_nSelObj moves to the new
			// selection; reversing the order would store them in the wrong element.
			UpdateObjectFromPanel();
	   	OnSelChanged();
			// No selected row happens when a selection is cleared; the panel is then emptied and
			// Delete is disabled.
			if ( ObjView.SelectedIndices.Count == 0 )
			{
				m_nSelObj = -1;
				UpdatePanelFromObject(null);
				DeleteButton.Enabled = false;
			}
			else
			{
				m_nSelObj = ObjView.SelectedIndices[0];
				object obj = (object) m_Collection[m_nSelObj];
				UpdatePanelFromObject( obj );
				DeleteButton.Enabled = CanDeleteAtIndex( m_nSelObj );
			}
		}

    private void ToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
	    int n;
			// Add appends the new item and selects it: with 3 items, the count becomes 4 and n =
			// 3.
			if ( e.Button == AddButton )
			{
				object newobj = null;
				try
				{
					newobj = OnAddButtonClicked();
					if ( newobj == null ) return;
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message );
					return;
				}

				m_Collection.Add( newobj );
				n = m_Collection.Count - 1;
			}
			else if ( e.Button == DeleteButton )
			{
				// Delete selects the previous row: removing row 2 selects row 1. Resetting
				// m_nSelObj keeps the rebuild's selection events from writing the panel into a
				// shifted element.
				n = ObjView.SelectedIndices[0] - 1;
				m_Collection.RemoveAt( ObjView.SelectedIndices[0] );
				m_nSelObj = -1;
			}
			else
			{
				// Any other button belongs to a subclass and skips the rebuild.
				OnCustomButtonClicked( sender , e );
				return;
			}
			RebuildView();
			SelectObject(n);
		}
	}
	//=================================================================== ParamMapMouseEventArgs
	[  ClassInterface( ClassInterfaceType.AutoDual )]
	public class ParamMapMouseEventArgs : System.Windows.Forms.MouseEventArgs
	{
		/// <summary>
		/// Keyed by parameter name; the index getters follow sorted key order, not insertion order.
		/// </summary>
		protected System.Collections.SortedList m_mapName2Value;

    //------------------------------------------------ constructor(mouseEventArgs)
		public ParamMapMouseEventArgs(	System.Windows.Forms.MouseEventArgs mouseEventArgs )
			: base( mouseEventArgs.Button , 
              mouseEventArgs.Clicks , 
              mouseEventArgs.X , 
              mouseEventArgs.Y , 
              mouseEventArgs.Delta )
		{
			m_mapName2Value = new System.Collections.SortedList() ;
		}
    //------------------------------------------------ [prop]Params
    public System.Collections.SortedList Params { get{ return m_mapName2Value;}}
    //------------------------------------------------ GetIntParamAt(index)
		public int GetIntParamAt( int index )
		{
			// Convert.ToInt16 narrows the value, so anything outside -32768..32767 throws
			// OverflowException before it is widened to int.
			return Convert.ToInt16( m_mapName2Value.GetByIndex( index ) ) ;
		}
    //------------------------------------------------ GetIntNamedParamAt(name)
		public int GetIntNamedParamAt( string name )
		{
			// A missing name yields null from the map, which Convert.ToInt16 turns into 0.
			return Convert.ToInt16( m_mapName2Value[ name ] ) ;
		}
    //------------------------------------------------ GetObjectParamAt(index)
		public object GetObjectParamAt( int index )
		{
			return  m_mapName2Value.GetByIndex( index ) ;
		}
    //------------------------------------------------ GetStringParamAt(index)
		public string GetStringParamAt( int index )
		{
			return Convert.ToString( m_mapName2Value.GetByIndex( index ) ) ;
		}
    //------------------------------------------------ GetStringNamedParamAt(name)
		public string GetStringNamedParamAt( string name )
		{
			return Convert.ToString( m_mapName2Value[ name ] ) ;
		}
    //------------------------------------------------ GetObjectNamedParamAt(name)
		public object GetObjectNamedParamAt( string name )
		{
			return m_mapName2Value[ name ] ;
		}
    //------------------------------------------------ AddSenderObject(senderObject)
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
    public void AddSenderObject( object senderObject )
		{
			// SortedList.Add throws ArgumentException for a duplicate key, so a second call on the
			// same instance fails.
			m_mapName2Value.Add( "senderObject" , senderObject ) ;
		}
	}
	//=================================================================== NWatermarkCollectionEditor
  [EditorBrowsable( EditorBrowsableState.Never ) ]
	internal class NWatermarkCollectionEditor : UITypeEditor
	{
    //-------------------------------------------- constructor NWatermarkCollectionEditor()
		public NWatermarkCollectionEditor(): base()
		{
		}
    //---------------------------------------- GetEditStyle(context)
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{   
      // Modal makes the property grid show an ellipsis button that calls EditValue.
      return UITypeEditorEditStyle.Modal;
		}
    //------------------------------ EditValue(context,provider,inObj)
		public override Object EditValue( ITypeDescriptorContext context , IServiceProvider provider , Object inObj )
		{
			WatermarkCollectionForm frmEditor = new WatermarkCollectionForm( true );
			frmEditor.m_CollectionIn = (WatermarkCollection)inObj;
			// Cancel, including closing the window, returns the original object unchanged; OK
			// returns the separate list built by UpdateOutCollection.
			if ( frmEditor.ShowDialog() == DialogResult.Cancel ) return inObj;
			return frmEditor.m_CollectionOut;
		}
	}
}
