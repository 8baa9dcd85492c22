/*
 * Fixed dialog wrapping an NBackgroundFrameUC editor: the BackgroundFrame property passes straight
 * through to that control. OK and Cancel close the form with the matching DialogResult, which
 * ShowDialog returns to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NBackgroundFrameForm : Form
{
	#region Constructor

	public NBackgroundFrameForm()
	{
		InitializeComponent();
	}

	#endregion


	#region Properties

	[
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
	]
	public BackgroundFrame BackgroundFrame
	{
		get
		{
			// Reads and writes go to the embedded control, so the form holds no copy of its own.
			return nBackgroundFrameUC1.BackgroundFrame;
		}
		set
		{
			nBackgroundFrameUC1.BackgroundFrame = value;
		}
	}

	#endregion // Properties


	#region Protected methods

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}


	#endregion // Protected methods


	#region Private methods

	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NBackgroundFrameForm));

		this.nBackgroundFrameUC1 = new NBackgroundFrameUC();
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// nBackgroundFrameUC1
		// 
		this.nBackgroundFrameUC1.Location = new System.Drawing.Point( 1, -5 );
		this.nBackgroundFrameUC1.Name = "nBackgroundFrameUC1";
		this.nBackgroundFrameUC1.Size = new System.Drawing.Size( 324, 384 );
		this.nBackgroundFrameUC1.TabIndex = 2;
		// 
		// OKButton
		// 
		this.OKButton.Location = new System.Drawing.Point( 168, 384 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 3;
		this.OKButton.Text = "OK";
		this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// CancelBtn
		// 
		this.CancelBtn.Location = new System.Drawing.Point( 249, 384 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 4;
		this.CancelBtn.Text = "Cancel";
		this.CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
		// 
		// NBackgroundFrameForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.ClientSize = new System.Drawing.Size( 327, 411 );
		this.Controls.Add( this.CancelBtn );
		this.Controls.Add( this.OKButton );
		this.Controls.Add( this.nBackgroundFrameUC1 );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NBackgroundFrameForm";
		this.ShowInTaskbar = false;
		this.Text = "Background Frame properties";
		this.Load += new System.EventHandler(this.NBackgroundFrameForm_Load);
		this.ResumeLayout( false );
	}

	private void NBackgroundFrameForm_Load( object sender, EventArgs e )
	{
	}

	private void OKButton_Click( object sender, EventArgs e )
	{
		// DialogResult is set before Close so the caller sees OK and can then read
		// BackgroundFrame.
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	private void CancelButton_Click( object sender, EventArgs e )
	{
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}



	#endregion // Private methods


	#region Controls Declarations

	private NBackgroundFrameUC nBackgroundFrameUC1;
	private Button OKButton;
	private Button CancelBtn;

	/// <summary>
	/// Stays null here; Dispose checks it before disposing.
	/// </summary>
	private System.ComponentModel.Container components = null;
	#endregion // Controls Declarations

}


} // Xceed.Chart.Standard
