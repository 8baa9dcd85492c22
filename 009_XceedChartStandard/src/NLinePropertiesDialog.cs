using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
/// <summary>
/// Modal editor of line properties: colour, width, stipple pattern and pattern factor, with a
/// preview. Assigning LineProperties gives the dialog a copy to edit; after DialogResult.OK the
/// caller reads the edited copy back.
/// </summary>
[EditorBrowsable( EditorBrowsableState.Never )]
internal class NLinePropertiesDialog : Form
{
	#region Constructor

	public NLinePropertiesDialog()
	{
		// A default object means the getter never returns null before a value is assigned.
		m_LineProperties = new LineProperties();
		InitializeComponent();
	}

	#endregion


	#region Properties

	[
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
	]
	public LineProperties LineProperties
	{
		get
		{
			return m_LineProperties;
		}
		set
		{
			// The copy keeps the caller's object untouched until OK; Cancel simply drops the copy.
			m_LineProperties = (LineProperties)value.Clone();
			// Before the handle exists, the Load handler fills the controls instead.
			if( IsHandleCreated )
				UpdateControls( false );
		}
	}

	#endregion // Properties


	#region Private methods

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.ColorButton = new Xceed.Chart.Utilities.NColorButton();
		this.WidthUpDown = new System.Windows.Forms.NumericUpDown();
		this.PatternSelector = new NImageSelector( new Size( 164, 16 ), new Size( 2, 2 ), LayoutStrategy.lsVertical );
		this.FactorUpDown = new System.Windows.Forms.NumericUpDown();
		this.PreviewSelector = new NImageSelector( new Size( 166, 20 ), new Size( 2, 2 ), LayoutStrategy.lsHorizontalOverflow );
		this.OKButton = new System.Windows.Forms.Button();
		this.CancelBtn = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.FactorUpDown)).BeginInit();
		this.SuspendLayout();
		// 
		// labels
		// 
		this.label1.Location = new System.Drawing.Point( 8, 13 );
		this.label1.Size = new System.Drawing.Size( 70, 16 );
		this.label1.Text = "Color:";
		this.label2.Location = new System.Drawing.Point( 8, 43 );
		this.label2.Size = new System.Drawing.Size( 70, 16 );
		this.label2.Text = "Width:";
		this.label3.Location = new System.Drawing.Point( 8, 70 );
		this.label3.Size = new System.Drawing.Size( 70, 16 );
		this.label3.Text = "Pattern:";
		this.label4.Location = new System.Drawing.Point( 8, 169 );
		this.label4.Size = new System.Drawing.Size( 70, 16 );
		this.label4.Text = "Factor:";
		this.label5.Location = new System.Drawing.Point( 8, 197 );
		this.label5.Size = new System.Drawing.Size( 70, 16 );
		this.label5.Text = "Preview:";
		// 
		// ColorButton
		// 
		this.ColorButton.ButtonImageType = Xceed.Chart.Utilities.ButtonImageType.Arrow;
		this.ColorButton.DrawImageBoundRect = true;
		this.ColorButton.Location = new System.Drawing.Point( 80, 8 );
		this.ColorButton.Name = "ColorButton";
		this.ColorButton.TabIndex = 0;
		this.ColorButton.ColorChanged += new System.EventHandler(this.Line_Changed);
		// 
		// WidthUpDown
		// 
		this.WidthUpDown.Location = new System.Drawing.Point( 80, 40 );
		this.WidthUpDown.Maximum = new System.Decimal( 100 );
		this.WidthUpDown.Name = "WidthUpDown";
		this.WidthUpDown.Size = new System.Drawing.Size( 60, 20 );
		this.WidthUpDown.TabIndex = 1;
		this.WidthUpDown.ValueChanged += new System.EventHandler(this.Line_Changed);
		// 
		// PatternSelector
		// 
		this.PatternSelector.Location = new System.Drawing.Point( 80, 66 );
		this.PatternSelector.MaxRowCount = s_Patterns.Length;
		this.PatternSelector.Name = "PatternSelector";
		this.PatternSelector.Size = new System.Drawing.Size( 170, 92 );
		this.PatternSelector.TabIndex = 2;
		this.PatternSelector.SelectedItemChanged += new System.EventHandler(this.Line_Changed);
		foreach( LinePattern pattern in s_Patterns )
			this.PatternSelector.Panels.Add( new NLinePanel( this.PatternSelector, Color.Black, (ushort)pattern, 1, 2 ) );
		// 
		// FactorUpDown
		// 
		this.FactorUpDown.Location = new System.Drawing.Point( 80, 166 );
		this.FactorUpDown.Maximum = new System.Decimal( 256 );
		this.FactorUpDown.Minimum = new System.Decimal( 1 );
		this.FactorUpDown.Name = "FactorUpDown";
		this.FactorUpDown.Size = new System.Drawing.Size( 60, 20 );
		this.FactorUpDown.TabIndex = 3;
		this.FactorUpDown.Value = new System.Decimal( 1 );
		this.FactorUpDown.ValueChanged += new System.EventHandler(this.Line_Changed);
		// 
		// PreviewSelector
		// 
		this.PreviewSelector.Location = new System.Drawing.Point( 80, 194 );
		this.PreviewSelector.Name = "PreviewSelector";
		this.PreviewSelector.RespondToKeyboardEvents = false;
		this.PreviewSelector.RespondToMouseEvents = false;
		this.PreviewSelector.Size = new System.Drawing.Size( 170, 24 );
		this.PreviewSelector.TabStop = false;
		m_PreviewPanel = new NLinePanel( this.PreviewSelector, Color.Black, 0xFFFF, 1, 1 );
		this.PreviewSelector.Panels.Add( m_PreviewPanel );
		// 
		// OKButton
		// 
		this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OKButton.Location = new System.Drawing.Point( 94, 228 );
		this.OKButton.Name = "OKButton";
		this.OKButton.TabIndex = 4;
		this.OKButton.Text = "OK";
		// 
		// CancelBtn
		// 
		this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelBtn.Location = new System.Drawing.Point( 175, 228 );
		this.CancelBtn.Name = "CancelBtn";
		this.CancelBtn.TabIndex = 5;
		this.CancelBtn.Text = "Cancel";
		// 
		// NLinePropertiesDialog
		// 
		this.AcceptButton = this.OKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		this.CancelButton = this.CancelBtn;
		this.ClientSize = new System.Drawing.Size( 258, 260 );
		this.Controls.AddRange( new System.Windows.Forms.Control[] {
			this.label1, this.label2, this.label3, this.label4, this.label5,
			this.ColorButton, this.WidthUpDown, this.PatternSelector, this.FactorUpDown,
			this.PreviewSelector, this.OKButton, this.CancelBtn } );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NLinePropertiesDialog";
		this.ShowInTaskbar = false;
		this.Text = "Line Properties";
		this.Load += new System.EventHandler(this.NLinePropertiesDialog_Load);
		((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.FactorUpDown)).EndInit();
		this.ResumeLayout( false );
	}

	private void NLinePropertiesDialog_Load( object sender, EventArgs e )
	{
		// The panels were added straight to Panels rather than through AddPanel, so no layout has
		// run until here.
		PatternSelector.RearrangePanels();
		PreviewSelector.RearrangePanels();
		UpdateControls( false );
	}

	/// <summary>
	/// Copies between the edited line properties and the controls; true writes the controls into
	/// the line properties. A pattern that is not in the list leaves no pattern selected and is
	/// kept as it is.
	/// </summary>
	private void UpdateControls( bool bSaveAndValidate )
	{
		// Setting control values raises their change events, which call back with true. Without
		// this guard, half-loaded controls would overwrite the properties.
		if( m_nUpdating != 0 )
			return;

		m_nUpdating++;
		try
		{
			if( bSaveAndValidate )
			{
				m_LineProperties.Color = ColorButton.Color;
				m_LineProperties.Width = (int)WidthUpDown.Value;
				if( PatternSelector.SelectedPanelIndex != -1 )
					m_LineProperties.Pattern = s_Patterns[ PatternSelector.SelectedPanelIndex ];
				m_LineProperties.Factor = (int)FactorUpDown.Value;
			}
			else
			{
				ColorButton.Color = m_LineProperties.Color;
				// NumericUpDown throws on values outside Minimum..Maximum, so the value is
				// clamped. A width of 150 shows as 100, while the stored width stays 150 until the
				// user edits it.
				WidthUpDown.Value = Math.Max( WidthUpDown.Minimum, Math.Min( WidthUpDown.Maximum, m_LineProperties.Width ) );
				// Selecting from code raises no SelectedItemChanged, and a pattern not in the list
				// gives -1.
				PatternSelector.SelectedPanelIndex = Array.IndexOf( s_Patterns, m_LineProperties.Pattern );
				FactorUpDown.Value = Math.Max( FactorUpDown.Minimum, Math.Min( FactorUpDown.Maximum, m_LineProperties.Factor ) );
			}

			// The preview follows the properties after either direction of copy.
			m_PreviewPanel.LineColor = m_LineProperties.Color;
			m_PreviewPanel.LineWidth = m_LineProperties.Width;
			m_PreviewPanel.LinePattern = (ushort)m_LineProperties.Pattern;
			PreviewSelector.Invalidate();
		}
		finally
		{
			m_nUpdating--;
		}
	}

	private void Line_Changed( object sender, EventArgs e )
	{
		UpdateControls( true );
	}

	#endregion // Private methods


	#region Fields

	/// <summary>
	/// The patterns offered, in list order.
	/// </summary>
	static readonly LinePattern[] s_Patterns = { LinePattern.Solid, LinePattern.Dot, LinePattern.Dash, LinePattern.DashDot, LinePattern.DashDotDot };

	private LineProperties m_LineProperties;
	private NLinePanel m_PreviewPanel;
	private int m_nUpdating;

	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private Label label5;
	private NColorButton ColorButton;
	private NumericUpDown WidthUpDown;
	private NImageSelector PatternSelector;
	private NumericUpDown FactorUpDown;
	private NImageSelector PreviewSelector;
	private Button OKButton;
	private Button CancelBtn;

	#endregion // Fields
}
} // Xceed.Chart.Standard
