using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Asks which interactivity operation to add. After DialogResult.OK, m_nSelOp holds the index of
/// the chosen operation in the list (Trackball, Zoom, Offset, Event, Tooltips, Cursor Change),
/// or -1 when none was chosen.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NAddInteractivityOperationForm : Form
{
	#region Constructor

	public NAddInteractivityOperationForm()
	{
		// Stays -1 unless OK is clicked, so a cancelled dialog reports no choice.
		m_nSelOp = -1;
		InitializeComponent();
	}

	#endregion


	#region Private methods

	private void InitializeComponent()
	{
		this.OperationsListBox = new System.Windows.Forms.ListBox();
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// OperationsListBox
		// 
		// The order is the one InteractivityOperationsCollectionForm maps m_nSelOp from.
		this.OperationsListBox.Items.AddRange( new object[] {
															"Trackball",
															"Zoom",
															"Offset (Panning)",
															"Event",
															"Tooltips",
															"Cursor Change"} );
		this.OperationsListBox.Location = new System.Drawing.Point( 8, 8 );
		this.OperationsListBox.Name = "OperationsListBox";
		this.OperationsListBox.Size = new System.Drawing.Size( 200, 95 );
		this.OperationsListBox.TabIndex = 0;
		this.OperationsListBox.DoubleClick += new System.EventHandler(this.OKButton_Click);
		// 
		// OKButton
		// 
		this.OKButton.Location = new System.Drawing.Point( 52, 110 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 1;
		this.OKButton.Text = "OK";
		this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// CancelBtn
		// 
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point( 133, 110 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 2;
		this.CancelBtn.Text = "Cancel";
		// 
		// NAddInteractivityOperationForm
		// 
		this.AcceptButton = this.OKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size( 216, 142 );
		this.Controls.Add( this.CancelBtn );
		this.Controls.Add( this.OKButton );
		this.Controls.Add( this.OperationsListBox );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NAddInteractivityOperationForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Add Interactivity Operation";
		this.ResumeLayout( false );
	}

	private void OKButton_Click( object sender, EventArgs e )
	{
		// SelectedIndex is -1 when nothing is selected, so OK without a choice still returns
		// DialogResult.OK with -1.
		m_nSelOp = OperationsListBox.SelectedIndex;
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	#endregion // Private methods


	#region Fields

	public int m_nSelOp;

	private ListBox OperationsListBox;
	private Button OKButton;
	private Button CancelBtn;

	#endregion // Fields
}
} // Xceed.Chart.Standard
