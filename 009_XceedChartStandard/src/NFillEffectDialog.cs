using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Modal editor of a fill effect. It edits a copy of the fill effect it is given; after
/// DialogResult.OK the caller reads the edited copy from FillEffect.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NFillEffectDialog : Form
{
	#region Constructor

	public NFillEffectDialog( ref FillEffect fillEffect )
	{
		m_FillEffect = (FillEffect)fillEffect.Clone();
		InitializeComponent();
	}

	#endregion


	#region Properties

	[
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
	]
	public FillEffect FillEffect
	{
		get
		{
			return m_FillEffect;
		}
	}

	#endregion // Properties


	#region Private methods

	private void InitializeComponent()
	{
		this.nFillEffectUC1 = new NFillEffectUC( m_FillEffect );
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// nFillEffectUC1
		// 
		this.nFillEffectUC1.Location = new System.Drawing.Point( 4, 4 );
		this.nFillEffectUC1.Name = "nFillEffectUC1";
		this.nFillEffectUC1.Size = new System.Drawing.Size( 435, 347 );
		this.nFillEffectUC1.TabIndex = 0;
		// 
		// OKButton
		// 
		this.OKButton.Location = new System.Drawing.Point( 280, 356 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 1;
		this.OKButton.Text = "OK";
		this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// CancelBtn
		// 
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point( 361, 356 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 2;
		this.CancelBtn.Text = "Cancel";
		// 
		// NFillEffectDialog
		// 
		this.AcceptButton = this.OKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size( 443, 386 );
		this.Controls.Add( this.CancelBtn );
		this.Controls.Add( this.OKButton );
		this.Controls.Add( this.nFillEffectUC1 );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NFillEffectDialog";
		this.ShowInTaskbar = false;
		this.Text = "Fill Effect";
		this.ResumeLayout( false );
	}

	/// <summary>
	/// The panel writes its controls into the copy, and its galleries into the registry, only
	/// when the user confirms.
	/// </summary>
	private void OKButton_Click( object sender, EventArgs e )
	{
		nFillEffectUC1.UpdateFillEffectProperties();
		nFillEffectUC1.UpdateRegistryCollections();
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	#endregion // Private methods


	#region Controls Declarations

	private FillEffect m_FillEffect;
	private NFillEffectUC nFillEffectUC1;
	private Button OKButton;
	private Button CancelBtn;

	#endregion // Controls Declarations
}
} // Xceed.Chart.Standard
