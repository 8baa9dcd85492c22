using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Edits the fill effect settings that depend on the fill type: how a texture (image, pattern
/// or advanced gradient) is laid on the area. The caller assigns m_FETypeDependentState, calls
/// ShowDialog and, on DialogResult.OK, reads the state back.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NAdvancedFillEffectPropsForm : Form
{
	#region Constructor

	public NAdvancedFillEffectPropsForm()
	{
		InitializeComponent();
	}

	#endregion


	#region Private methods

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.TextureMappingComboBox = new System.Windows.Forms.ComboBox();
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point( 8, 12 );
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size( 96, 16 );
		this.label1.TabIndex = 0;
		this.label1.Text = "Texture mapping:";
		// 
		// TextureMappingComboBox
		// 
		this.TextureMappingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.TextureMappingComboBox.Items.AddRange( Enum.GetNames( typeof(MapLayout) ) );
		this.TextureMappingComboBox.Location = new System.Drawing.Point( 108, 8 );
		this.TextureMappingComboBox.Name = "TextureMappingComboBox";
		this.TextureMappingComboBox.Size = new System.Drawing.Size( 130, 21 );
		this.TextureMappingComboBox.TabIndex = 1;
		// 
		// OKButton
		// 
		this.OKButton.Location = new System.Drawing.Point( 82, 40 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 2;
		this.OKButton.Text = "OK";
		this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
		// 
		// CancelBtn
		// 
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point( 163, 40 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 3;
		this.CancelBtn.Text = "Cancel";
		// 
		// NAdvancedFillEffectPropsForm
		// 
		this.AcceptButton = this.OKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size( 246, 72 );
		this.Controls.Add( this.CancelBtn );
		this.Controls.Add( this.OKButton );
		this.Controls.Add( this.TextureMappingComboBox );
		this.Controls.Add( this.label1 );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NAdvancedFillEffectPropsForm";
		this.ShowInTaskbar = false;
		this.Text = "Advanced Fill Effect Properties";
		this.Load += new System.EventHandler(this.NAdvancedFillEffectPropsForm_Load);
		this.ResumeLayout( false );
	}

	/// <summary>
	/// Texture mapping applies only to the textured fill types; for a colour or gradient fill it
	/// is shown but cannot be changed.
	/// </summary>
	private void NAdvancedFillEffectPropsForm_Load( object sender, EventArgs e )
	{
		// The items are the MapLayout names, so the layout is selected by its name string.
		TextureMappingComboBox.SelectedItem = m_FETypeDependentState.TextureMapLayout.ToString();
		TextureMappingComboBox.Enabled = m_FETypeDependentState.FEType == FillEffectType.Image
									  || m_FETypeDependentState.FEType == FillEffectType.Pattern
									  || m_FETypeDependentState.FEType == FillEffectType.AdvancedGradient;
	}

	private void OKButton_Click( object sender, EventArgs e )
	{
		// With no item selected, the layout is left as it was.
		if( TextureMappingComboBox.SelectedItem != null )
			m_FETypeDependentState.TextureMapLayout = (MapLayout)Enum.Parse( typeof(MapLayout), (string)TextureMappingComboBox.SelectedItem );

		// OK is returned even while the combo box is disabled; the layout then comes back
		// unchanged.
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	#endregion // Private methods


	#region Fields

	/// <summary>
	/// Must be assigned before ShowDialog, because the Load handler reads it.
	/// </summary>
	public NFillEffectTypeDependentState m_FETypeDependentState;

	private Label label1;
	private ComboBox TextureMappingComboBox;
	private Button OKButton;
	private Button CancelBtn;

	#endregion // Fields
}
} // Xceed.Chart.Standard
