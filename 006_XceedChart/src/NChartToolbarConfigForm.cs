/*
 * Dialog for choosing and ordering chart toolbar buttons. The caller sets m_ButtonConfig before
 * the form loads. The Load handler copies it into m_SelList, builds the available list and fills
 * both list views. The add, delete and move handlers find the picked entry in m_AvList or
 * m_SelList by the selected list-view row index, change m_SelList, then rebuild the views from
 * those lists, so each list and its view stay in the same order. Only OK writes m_SelList back
 * into m_ButtonConfig; Cancel has no handler and leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace Xceed.Chart
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NChartToolbarConfigForm : Form
	{
		/// <summary>
		/// Toolbar layout being edited. It is read once in the Load handler and is cleared and
		/// refilled only in the OK handler, so it must be set before the form is shown.
		/// </summary>
		public ChartToolbarButtonsArray m_ButtonConfig;
		/// <summary>
		/// Buttons offered for adding, kept in m_AllList order; row i of AvailableView shows
		/// element i.
		/// </summary>
		public ArrayList m_AvList;
		/// <summary>
		/// Current toolbar order; row i of SelectedView shows element i. Buttons added through this
		/// form repeat only when they are Separator.
		/// </summary>
		public ArrayList m_SelList;
		/// <summary>
		/// Every button kind, in the order the available list shows them; it is filled here and not
		/// changed afterwards.
		/// </summary>
		public ArrayList m_AllList;
		private ListView SelectedView;
		private ListView AvailableView;
		private Button button2;
		private Label label1;
		private Label label2;
		private Button Add;
		private Button Delete;
		private ImageList imageList;
		private GroupBox groupBox1;
		private Button OKButton;
		private Button MoveUpButton;
		private Button MoveDownButton;
		private System.ComponentModel.IContainer components;

		public NChartToolbarConfigForm()
		{

			// Required for Windows Form Designer support
			InitializeComponent();

			this.m_AvList = new ArrayList();
			this.m_SelList = new ArrayList();

			this.m_AllList = new ArrayList();

			//Add all the items to the all list. Remember the location !
			this.m_AllList.Add( ChartToolbarButtons.Load );
			this.m_AllList.Add( ChartToolbarButtons.Save );
			this.m_AllList.Add( ChartToolbarButtons.Print );
			this.m_AllList.Add( ChartToolbarButtons.ActiveChart );
			
			this.m_AllList.Add( ChartToolbarButtons.RotateLeft );
			this.m_AllList.Add( ChartToolbarButtons.RotateRight );
			this.m_AllList.Add( ChartToolbarButtons.ElevationUp );
			this.m_AllList.Add( ChartToolbarButtons.ElevationDown );
			this.m_AllList.Add( ChartToolbarButtons.ZoomIn );
			this.m_AllList.Add( ChartToolbarButtons.ZoomOut );

			this.m_AllList.Add( ChartToolbarButtons.ViewerRotationLeft );
			this.m_AllList.Add( ChartToolbarButtons.ViewerRotationRight );

			this.m_AllList.Add( ChartToolbarButtons.OffsetXLeft );
			this.m_AllList.Add( ChartToolbarButtons.OffsetXRight );
			this.m_AllList.Add( ChartToolbarButtons.OffsetYUp );
			this.m_AllList.Add( ChartToolbarButtons.OffsetYDown );

			this.m_AllList.Add( ChartToolbarButtons.Orthogonal );
			this.m_AllList.Add( ChartToolbarButtons.Perspective );
			
			this.m_AllList.Add( ChartToolbarButtons.View2D );

			this.m_AllList.Add( ChartToolbarButtons.MouseDisabled );
			this.m_AllList.Add( ChartToolbarButtons.MouseTrackball );
			this.m_AllList.Add( ChartToolbarButtons.MouseZoom );
			this.m_AllList.Add( ChartToolbarButtons.MouseOffset );
			
			this.m_AllList.Add( ChartToolbarButtons.Separator );

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NChartToolbarConfigForm));
            this.SelectedView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.AvailableView = new System.Windows.Forms.ListView();
            this.OKButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Add = new System.Windows.Forms.Button();
            this.Delete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MoveUpButton = new System.Windows.Forms.Button();
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SelectedView
            // 
            this.SelectedView.FullRowSelect = true;
            this.SelectedView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.SelectedView.HideSelection = false;
            this.SelectedView.Location = new System.Drawing.Point(232, 29);
            this.SelectedView.MultiSelect = false;
            this.SelectedView.Name = "SelectedView";
            this.SelectedView.Size = new System.Drawing.Size(185, 179);
            this.SelectedView.SmallImageList = this.imageList;
            this.SelectedView.TabIndex = 5;
            this.SelectedView.View = System.Windows.Forms.View.Details;
            this.SelectedView.SelectedIndexChanged += new System.EventHandler(this.SelectedView_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AvailableView
            // 
            this.AvailableView.FullRowSelect = true;
            this.AvailableView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.AvailableView.HideSelection = false;
            this.AvailableView.Location = new System.Drawing.Point(9, 29);
            this.AvailableView.MultiSelect = false;
            this.AvailableView.Name = "AvailableView";
            this.AvailableView.Size = new System.Drawing.Size(185, 206);
            this.AvailableView.SmallImageList = this.imageList;
            this.AvailableView.TabIndex = 1;
            this.AvailableView.View = System.Windows.Forms.View.Details;
            this.AvailableView.SelectedIndexChanged += new System.EventHandler(this.AvailableView_SelectedIndexChanged);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(279, 258);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(66, 23);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(353, 258);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(66, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available Buttons:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "Selected Buttons:";
            // 
            // Add
            // 
            this.Add.Location = new System.Drawing.Point(198, 30);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(30, 23);
            this.Add.TabIndex = 2;
            this.Add.Text = ">>";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Delete
            // 
            this.Delete.Location = new System.Drawing.Point(198, 59);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(30, 23);
            this.Delete.TabIndex = 3;
            this.Delete.Text = "<<";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 244);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 4);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveUpButton.Image")));
            this.MoveUpButton.Location = new System.Drawing.Point(362, 212);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.Size = new System.Drawing.Size(26, 23);
            this.MoveUpButton.TabIndex = 9;
            this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveDownButton.Image")));
            this.MoveDownButton.Location = new System.Drawing.Point(392, 212);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new System.Drawing.Size(26, 23);
            this.MoveDownButton.TabIndex = 10;
            this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // NChartToolbarConfigForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(426, 288);
            this.Controls.Add(this.MoveDownButton);
            this.Controls.Add(this.MoveUpButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Delete);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.AvailableView);
            this.Controls.Add(this.SelectedView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NChartToolbarConfigForm";
            this.Text = "Chart Toolbar Configuration";
            this.Load += new System.EventHandler(this.NChartToolbarConfigForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
		private void Add_Click( object sender, System.EventArgs e )
		{
			if( this.AvailableView.SelectedIndices.Count == 0 )
				return;

			// The view was built from m_AvList in order, so the selected row index maps straight
			// to an element of that list.
			ChartToolbarButtons btn = (ChartToolbarButtons)this.m_AvList[this.AvailableView.SelectedIndices[0]];
			this.m_SelList.Add( btn );
			// Rebuilding m_AvList drops the added button from the available side unless it is
			// Separator.
			UpdateAvList();
			UpdateAvListView();
			UpdateSelListView();
		}
 
		private void Delete_Click( object sender, System.EventArgs e )
		{
			if( this.SelectedView.SelectedIndices.Count == 0 )
				return;

			// The row index equals the position in m_SelList; the rebuild below returns the
			// removed button to the available list.
			this.m_SelList.RemoveAt( this.SelectedView.SelectedIndices[0] );
			UpdateAvList();
			UpdateAvListView();
			UpdateSelListView();
		}

		private void NChartToolbarConfigForm_Load( object sender, System.EventArgs e )
		{
			ResourceManager resources = new ResourceManager("Xceed.Chart.SmallToolbarImageList",this.GetType().Assembly);
			string s = "S";

			FieldInfo[] fields = typeof(ChartToolbarButtons).GetFields( BindingFlags.Static | BindingFlags.Public );

			Object o;
			Icon tmp;
			// Adds one icon per public static field of ChartToolbarButtons, skipping Separator,
			// each looked up under the field name prefixed with "S". A failed lookup only shows a
			// message box and adds no image for that field.
			foreach( FieldInfo info in fields )
			{
				if( info.Name == "Separator" )
					continue;

				try
				{
					o = resources.GetObject(s + info.Name);
					tmp = (Icon) o;
					this.imageList.Images.Add(tmp);
				}
				catch( Exception )
				{
					MessageBox.Show("Error loading toolbar image: "+ s + info.Name);
				}
			}

			ColumnHeader c = new ColumnHeader();
			// A single header-less column just under the view width, so the Details view shows one
			// full-width row per button.
			c.Width = this.AvailableView.Width - 4;
			this.AvailableView.Columns.Add( c );
			c = new ColumnHeader();
			c.Width = this.SelectedView.Width - 4;
			this.SelectedView.Columns.Add( c );

			this.m_SelList.Clear();
			foreach( ChartToolbarButtons btn in this.m_ButtonConfig )
			{
				this.m_SelList.Add( btn );
			}

			this.UpdateAvList();
			this.UpdateAvListView();
			this.UpdateSelListView();
		}

		private void UpdateAvList()
		{
			this.m_AvList.Clear();
			foreach( ChartToolbarButtons btn in this.m_AllList )
			{
				// Separator stays available even when already selected, so the toolbar can hold
				// several of them.
				if( IsButtonSelected( btn ) == false || btn == ChartToolbarButtons.Separator )
				{
					this.m_AvList.Add( btn );
				}
			}
		}
 
		private void UpdateAvListView()
		{
			this.AvailableView.Items.Clear();
			foreach( ChartToolbarButtons btn in this.m_AvList )
			{
				// The image index is the enum's integer value, so it matches the right icon only
				// when that value equals the icon's position in imageList as filled during Load.
				this.AvailableView.Items.Add(new ListViewItem( btn.ToString(),(int)btn));
			}
		}
 
		private void UpdateSelListView()
		{
			this.SelectedView.Items.Clear();
			foreach( ChartToolbarButtons btn in this.m_SelList )
			{
				this.SelectedView.Items.Add(new ListViewItem( btn.ToString(),(int)btn));
			}
			// Clearing the items drops any selection, so this call disables both move buttons
			// until a row is selected again.
			this.SelectedView_SelectedIndexChanged(null,null);
		}

		private bool IsButtonSelected( ChartToolbarButtons button )
		{
			foreach( ChartToolbarButtons btn in this.m_SelList )
			{
				if( btn == button )
					return true;
			}
			return false;
		}

		private void AvailableView_SelectedIndexChanged( object sender, System.EventArgs e )
		{
		}

		private void OKButton_Click( object sender, System.EventArgs e )
		{
			// Replaces the caller's configuration with the edited order; the button's DialogResult
			// of OK then closes the form.
			this.m_ButtonConfig.Clear();
			foreach( ChartToolbarButtons btn in this.m_SelList )
			{
				this.m_ButtonConfig.Add( btn );
			}
		}

		private void SelectedView_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Example with three rows: row 0 enables only Move Down, row 1 enables both, row 2
			// enables only Move Up. With one row, or no row selected, both stay disabled.
			if( this.SelectedView.SelectedIndices.Count == 0 || this.SelectedView.Items.Count <= 1 )
			{
				this.MoveUpButton.Enabled = false;
				this.MoveDownButton.Enabled = false;
			}
			else
			{
				if( this.SelectedView.SelectedIndices[0] == 0 )
				{
					this.MoveUpButton.Enabled = false;
				}
				else
				{
					this.MoveUpButton.Enabled = true;
				}

				if( this.SelectedView.SelectedIndices[0] == this.SelectedView.Items.Count - 1 )
				{
					this.MoveDownButton.Enabled = false;
				}
				else
				{
					this.MoveDownButton.Enabled = true;
				}
			}
		}

		private void MoveUpButton_Click( object sender, System.EventArgs e )
		{
			if( this.SelectedView.SelectedIndices.Count == 0 )
				return;

			// Move Up is enabled only for rows after the first, so nIndex - 1 is valid here.
			// Example: [Load, Save, Print] with Save at 1 becomes [Save, Load, Print], and row 0
			// is reselected.
			int nIndex = this.SelectedView.SelectedIndices[0];
			ChartToolbarButtons tmp = (ChartToolbarButtons)this.m_SelList[nIndex];
			this.m_SelList[nIndex] = this.m_SelList[nIndex-1];
			this.m_SelList[nIndex-1] = tmp;
			this.UpdateSelListView();
			// Reselecting raises SelectedIndexChanged, which re-enables the move buttons for the
			// new position after the rebuild disabled them.
			this.SelectedView.Items[nIndex - 1].Selected = true;
			this.SelectedView.EnsureVisible(nIndex-1);
		}

		private void MoveDownButton_Click( object sender, System.EventArgs e )
		{
			if( this.SelectedView.SelectedIndices.Count == 0 )
				return;

			// Move Down is enabled only for rows before the last, so nIndex + 1 stays in range.
			int nIndex = this.SelectedView.SelectedIndices[0];
			ChartToolbarButtons tmp = (ChartToolbarButtons)this.m_SelList[nIndex];
			this.m_SelList[nIndex] = this.m_SelList[nIndex+1];
			this.m_SelList[nIndex+1] = tmp;
			this.UpdateSelListView();
			this.SelectedView.Items[nIndex + 1].Selected = true;
			this.SelectedView.EnsureVisible(nIndex+1);
		}

	}
}
