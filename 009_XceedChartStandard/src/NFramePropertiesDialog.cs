using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Modal editor of frame properties: a predefined style, the outer and inner bevels with their
/// colours, and the frame line. Assigning FrameProperties gives the dialog a copy to edit; after
/// DialogResult.OK the caller reads the edited copy back.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NFramePropertiesDialog : Form
{
	#region Constructor

	public NFramePropertiesDialog()
	{
		m_FrameProperties = new FrameProperties();
		InitializeComponent();
	}

	#endregion


	#region Properties

	[
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
	]
	public FrameProperties FrameProperties
	{
		get
		{
			return m_FrameProperties;
		}
		set
		{
			// Stores a copy, so cancelling leaves the caller's object untouched. Before the handle
			// exists, the Load handler fills the controls.
			m_FrameProperties = (FrameProperties)value.Clone();
			if( IsHandleCreated )
				UpdateControls( false );
		}
	}

	#endregion // Properties


	#region Private methods

	private void InitializeComponent()
	{
		this.StyleComboBox = NewComboBox( 0, new string[] { "None", "Single fixed", "Sunken", "Raised", "Sunken raised", "Raised sunken" } );
		this.OuterStyleComboBox = NewComboBox( 1, Enum.GetNames( typeof(BevelStyle) ) );
		this.InnerStyleComboBox = NewComboBox( 2, Enum.GetNames( typeof(BevelStyle) ) );
		this.BevelWidthUpDown = NewUpDown( 3 );
		this.BevelDistanceUpDown = NewUpDown( 4 );
		this.LineWidthUpDown = NewUpDown( 5 );
		this.OuterLightButton = NewColorButton( 0 );
		this.OuterDarkButton = NewColorButton( 1 );
		this.InnerLightButton = NewColorButton( 2 );
		this.InnerDarkButton = NewColorButton( 3 );
		this.BevelDistanceColorButton = NewColorButton( 4 );
		this.LineColorButton = NewColorButton( 5 );
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// labels, left column then right column
		// 
		string[] arrLabels = { "Style:", "Outer bevel:", "Inner bevel:", "Bevel width:", "Bevel distance:", "Line width:",
							   "Outer light:", "Outer dark:", "Inner light:", "Inner dark:", "Distance color:", "Line color:" };
		for( int i = 0; i < arrLabels.Length; i++ )
		{
			Label label = new Label();
			label.Location = new System.Drawing.Point( i < 6 ? 8 : 212, 13 + ( i % 6 ) * 28 );
			label.Size = new System.Drawing.Size( 84, 16 );
			label.Text = arrLabels[i];
			this.Controls.Add( label );
		}
		this.StyleComboBox.SelectionChangeCommitted += new System.EventHandler(this.StyleComboBox_SelectionChangeCommitted);
		// 
		// OKButton
		// 
		this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OKButton.Location = new System.Drawing.Point( 250, 180 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 12;
		this.OKButton.Text = "OK";
		// 
		// CancelBtn
		// 
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point( 331, 180 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 13;
		this.CancelBtn.Text = "Cancel";
		// 
		// NFramePropertiesDialog
		// 
		this.AcceptButton = this.OKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size( 414, 212 );
		this.Controls.Add( this.OKButton );
		this.Controls.Add( this.CancelBtn );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NFramePropertiesDialog";
		this.ShowInTaskbar = false;
		this.Text = "Frame Properties";
		this.Load += new System.EventHandler(this.NFramePropertiesDialog_Load);
		this.ResumeLayout( false );
	}

	/// <summary>
	/// A drop-down list in row nRow of the left column.
	/// </summary>
	private ComboBox NewComboBox( int nRow, string[] arrItems )
	{
		ComboBox comboBox = new ComboBox();
		comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox.Items.AddRange( arrItems );
		comboBox.Location = new Point( 94, 8 + nRow * 28 );
		comboBox.Size = new Size( 104, 21 );
		comboBox.TabIndex = nRow;
		// Every control reports changes to Frame_Changed, which writes all controls back into the
		// frame properties.
		comboBox.SelectedIndexChanged += new EventHandler( this.Frame_Changed );
		this.Controls.Add( comboBox );
		return comboBox;
	}

	/// <summary>
	/// A number from 0 to 100 in row nRow of the left column.
	/// </summary>
	private NumericUpDown NewUpDown( int nRow )
	{
		NumericUpDown upDown = new NumericUpDown();
		upDown.Location = new Point( 94, 9 + nRow * 28 );
		upDown.Size = new Size( 60, 20 );
		upDown.TabIndex = nRow;
		upDown.ValueChanged += new EventHandler( this.Frame_Changed );
		this.Controls.Add( upDown );
		return upDown;
	}

	/// <summary>
	/// A colour button in row nRow of the right column.
	/// </summary>
	private NColorButton NewColorButton( int nRow )
	{
		NColorButton button = new NColorButton();
		button.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
		button.DrawImageBoundRect = true;
		button.Location = new Point( 300, 8 + nRow * 28 );
		// The colour buttons take tab stops 6 to 11, after the left column's 0 to 5 and before OK
		// and Cancel.
		button.TabIndex = 6 + nRow;
		button.ColorChanged += new EventHandler( this.Frame_Changed );
		this.Controls.Add( button );
		return button;
	}

	/// <summary>
	/// The controls are filled here because the handle now exists.
	/// </summary>
	private void NFramePropertiesDialog_Load( object sender, EventArgs e )
	{
		UpdateControls( false );
	}

	/// <summary>
	/// Copies between the edited frame properties and the controls; true writes the controls into
	/// the frame properties. The style list shows no choice until the user picks one.
	/// </summary>
	private void UpdateControls( bool bSaveAndValidate )
	{
		// Filling the controls fires their change events, which would call back with true and
		// write half-filled values into the properties. Nested calls therefore return at once.
		if( m_nUpdating != 0 )
			return;

		m_nUpdating++;
		try
		{
			if( bSaveAndValidate )
			{
				m_FrameProperties.OuterStyle = (BevelStyle)OuterStyleComboBox.SelectedIndex;
				m_FrameProperties.InnerStyle = (BevelStyle)InnerStyleComboBox.SelectedIndex;
				m_FrameProperties.BevelWidth = (int)BevelWidthUpDown.Value;
				m_FrameProperties.BevelDistance = (int)BevelDistanceUpDown.Value;
				m_FrameProperties.Width = (int)LineWidthUpDown.Value;
				m_FrameProperties.OuterLight = OuterLightButton.Color;
				m_FrameProperties.OuterDark = OuterDarkButton.Color;
				m_FrameProperties.InnerLight = InnerLightButton.Color;
				m_FrameProperties.InnerDark = InnerDarkButton.Color;
				m_FrameProperties.BevelDistanceColor = BevelDistanceColorButton.Color;
				m_FrameProperties.Color = LineColorButton.Color;
			}
			else
			{
				OuterStyleComboBox.SelectedIndex = (int)m_FrameProperties.OuterStyle;
				InnerStyleComboBox.SelectedIndex = (int)m_FrameProperties.InnerStyle;
				SetUpDownValue( BevelWidthUpDown, m_FrameProperties.BevelWidth );
				SetUpDownValue( BevelDistanceUpDown, m_FrameProperties.BevelDistance );
				SetUpDownValue( LineWidthUpDown, m_FrameProperties.Width );
				OuterLightButton.Color = m_FrameProperties.OuterLight;
				OuterDarkButton.Color = m_FrameProperties.OuterDark;
				InnerLightButton.Color = m_FrameProperties.InnerLight;
				InnerDarkButton.Color = m_FrameProperties.InnerDark;
				BevelDistanceColorButton.Color = m_FrameProperties.BevelDistanceColor;
				LineColorButton.Color = m_FrameProperties.Color;
			}
		}
		finally
		{
			// Decremented in finally so that an exception cannot leave every later update blocked.
			m_nUpdating--;
		}
	}

	private static void SetUpDownValue( NumericUpDown upDown, int nValue )
	{
		// Assigning Value outside Minimum to Maximum throws, so the value is clamped first. A
		// width of 150 shows as 100, and the next control change writes 100 back.
		upDown.Value = Math.Max( upDown.Minimum, Math.Min( upDown.Maximum, nValue ) );
	}

	private void Frame_Changed( object sender, EventArgs e )
	{
		// The style list only applies presets; changing it does not write the other controls.
		if( sender == StyleComboBox )
			return;

		UpdateControls( true );
	}

	private void StyleComboBox_SelectionChangeCommitted( object sender, EventArgs e )
	{
		// -1 means no style has been picked, so nothing is applied.
		if( StyleComboBox.SelectedIndex == -1 )
			return;

		m_FrameProperties.SetPredefinedFrameStyle( (PredefinedFrameStyle)StyleComboBox.SelectedIndex );
		// The preset is written into the properties and then shown. The guard stops the resulting
		// control events from writing back.
		UpdateControls( false );
	}

	#endregion // Private methods


	#region Fields

	private FrameProperties m_FrameProperties;
	private int m_nUpdating;

	private ComboBox StyleComboBox;
	private ComboBox OuterStyleComboBox;
	private ComboBox InnerStyleComboBox;
	private NumericUpDown BevelWidthUpDown;
	private NumericUpDown BevelDistanceUpDown;
	private NumericUpDown LineWidthUpDown;
	private NColorButton OuterLightButton;
	private NColorButton OuterDarkButton;
	private NColorButton InnerLightButton;
	private NColorButton InnerDarkButton;
	private NColorButton BevelDistanceColorButton;
	private NColorButton LineColorButton;
	private Button OKButton;
	private Button CancelBtn;

	#endregion // Fields
}
} // Xceed.Chart.Standard
