using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Chart.Utilities;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Edits a copy of a BackgroundFrame: an internal frame (a predefined style or the frame
	/// properties dialog) or an image frame with its tint, and the background colour around it.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NBackgroundFrameUC : UserControl
	{
		#region Constructor

		public NBackgroundFrameUC()
		{
			InitializeComponent();
			// Going through the setter with null builds a default frame, so the controls are
			// filled from the start.
			BackgroundFrame = null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting loads a copy (a new frame for null) into the controls; getting returns the
		/// edited copy.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BackgroundFrame BackgroundFrame
		{
			get { return m_BackgroundFrame; }
			set
			{
				// Cloned so that edits reach the caller only through the getter.
				m_BackgroundFrame = (value == null) ? new BackgroundFrame() : (BackgroundFrame)value.Clone();
				UpdateControls();
			}
		}

		#endregion

		#region Designer generated code

		private void InitializeComponent()
		{
			this.FrameGroupBox = new GroupBox();
			this.InternalRadioButton = new RadioButton();
			this.StyleLabel = new Label();
			this.PredefinedStyleComboBox = new ComboBox();
			this.FramePropertiesButton = new Button();
			this.ImageRadioButton = new RadioButton();
			this.ImageLabel = new Label();
			this.ImageFrameComboBox = new ComboBox();
			this.FrameColorLabel = new Label();
			this.FrameColorButton = new NColorButton();
			this.BackgroundColorLabel = new Label();
			this.BackgroundColorButton = new NColorButton();
			this.FrameGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// FrameGroupBox
			//
			this.FrameGroupBox.Controls.AddRange(new Control[] {
				this.InternalRadioButton, this.StyleLabel, this.PredefinedStyleComboBox, this.FramePropertiesButton,
				this.ImageRadioButton, this.ImageLabel, this.ImageFrameComboBox, this.FrameColorLabel, this.FrameColorButton });
			this.FrameGroupBox.Location = new Point(8, 12);
			this.FrameGroupBox.Name = "FrameGroupBox";
			this.FrameGroupBox.Size = new Size(308, 220);
			this.FrameGroupBox.TabIndex = 0;
			this.FrameGroupBox.TabStop = false;
			this.FrameGroupBox.Text = "Frame";
			//
			// InternalRadioButton
			//
			this.InternalRadioButton.Location = new Point(12, 20);
			this.InternalRadioButton.Name = "InternalRadioButton";
			this.InternalRadioButton.Size = new Size(200, 18);
			this.InternalRadioButton.TabIndex = 0;
			this.InternalRadioButton.Text = "Internal frame";
			this.InternalRadioButton.CheckedChanged += new EventHandler(this.FrameTypeRadioButton_CheckedChanged);
			//
			// StyleLabel
			//
			this.StyleLabel.Location = new Point(30, 48);
			this.StyleLabel.Name = "StyleLabel";
			this.StyleLabel.Size = new Size(90, 16);
			this.StyleLabel.Text = "Predefined style:";
			//
			// PredefinedStyleComboBox
			//
			this.PredefinedStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.PredefinedStyleComboBox.Items.AddRange(Enum.GetNames(typeof(PredefinedFrameStyle)));
			this.PredefinedStyleComboBox.Location = new Point(130, 45);
			this.PredefinedStyleComboBox.Name = "PredefinedStyleComboBox";
			this.PredefinedStyleComboBox.Size = new Size(160, 21);
			this.PredefinedStyleComboBox.TabIndex = 1;
			this.PredefinedStyleComboBox.SelectedIndexChanged += new EventHandler(this.PredefinedStyleComboBox_SelectedIndexChanged);
			//
			// FramePropertiesButton
			//
			this.FramePropertiesButton.Location = new Point(130, 74);
			this.FramePropertiesButton.Name = "FramePropertiesButton";
			this.FramePropertiesButton.Size = new Size(160, 23);
			this.FramePropertiesButton.TabIndex = 2;
			this.FramePropertiesButton.Text = "Frame properties...";
			this.FramePropertiesButton.Click += new EventHandler(this.FramePropertiesButton_Click);
			//
			// ImageRadioButton
			//
			this.ImageRadioButton.Location = new Point(12, 112);
			this.ImageRadioButton.Name = "ImageRadioButton";
			this.ImageRadioButton.Size = new Size(200, 18);
			this.ImageRadioButton.TabIndex = 3;
			this.ImageRadioButton.Text = "Image frame";
			this.ImageRadioButton.CheckedChanged += new EventHandler(this.FrameTypeRadioButton_CheckedChanged);
			//
			// ImageLabel
			//
			this.ImageLabel.Location = new Point(30, 140);
			this.ImageLabel.Name = "ImageLabel";
			this.ImageLabel.Size = new Size(90, 16);
			this.ImageLabel.Text = "Image:";
			//
			// ImageFrameComboBox
			//
			this.ImageFrameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ImageFrameComboBox.Items.AddRange(Enum.GetNames(typeof(ImageFrameType)));
			this.ImageFrameComboBox.Location = new Point(130, 137);
			this.ImageFrameComboBox.Name = "ImageFrameComboBox";
			this.ImageFrameComboBox.Size = new Size(160, 21);
			this.ImageFrameComboBox.TabIndex = 4;
			this.ImageFrameComboBox.SelectedIndexChanged += new EventHandler(this.ImageFrameComboBox_SelectedIndexChanged);
			//
			// FrameColorLabel
			//
			this.FrameColorLabel.Location = new Point(30, 172);
			this.FrameColorLabel.Name = "FrameColorLabel";
			this.FrameColorLabel.Size = new Size(90, 16);
			this.FrameColorLabel.Text = "Frame color:";
			//
			// FrameColorButton
			//
			this.FrameColorButton.Location = new Point(130, 167);
			this.FrameColorButton.Name = "FrameColorButton";
			this.FrameColorButton.TabIndex = 5;
			this.FrameColorButton.ColorChanged += new EventHandler(this.FrameColorButton_ColorChanged);
			//
			// BackgroundColorLabel
			//
			this.BackgroundColorLabel.Location = new Point(20, 250);
			this.BackgroundColorLabel.Name = "BackgroundColorLabel";
			this.BackgroundColorLabel.Size = new Size(108, 16);
			this.BackgroundColorLabel.Text = "Background color:";
			//
			// BackgroundColorButton
			//
			this.BackgroundColorButton.Location = new Point(138, 245);
			this.BackgroundColorButton.Name = "BackgroundColorButton";
			this.BackgroundColorButton.TabIndex = 1;
			this.BackgroundColorButton.ColorChanged += new EventHandler(this.BackgroundColorButton_ColorChanged);
			//
			// NBackgroundFrameUC
			//
			this.Controls.AddRange(new Control[] { this.FrameGroupBox, this.BackgroundColorLabel, this.BackgroundColorButton });
			this.Name = "NBackgroundFrameUC";
			this.Size = new Size(324, 384);
			this.FrameGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Shows the frame in the controls; the change handlers stay quiet meanwhile.
		/// </summary>
		private void UpdateControls()
		{
			// Setting the controls raises their change events; this flag stops the handlers
			// writing back into the frame.
			m_bUpdating = true;

			InternalRadioButton.Checked = (m_BackgroundFrame.FrameType == BackgroundFrameType.Internal);
			ImageRadioButton.Checked = (m_BackgroundFrame.FrameType == BackgroundFrameType.Image);
			// No style is preselected; choosing one applies it at once through the change handler.
			PredefinedStyleComboBox.SelectedIndex = -1;
			// The items are the ImageFrameType names in declaration order, and the enum value is
			// used as the index; this holds only while the values run 0, 1, 2… in that order.
			ImageFrameComboBox.SelectedIndex = (int)m_BackgroundFrame.ImageFrameType;
			FrameColorButton.Color = m_BackgroundFrame.FrameColor;
			BackgroundColorButton.Color = m_BackgroundFrame.BackgroundColor;
			EnableControls();

			m_bUpdating = false;
		}

		/// <summary>
		/// Enables the controls of the chosen frame type only.
		/// </summary>
		private void EnableControls()
		{
			bool bInternal = (m_BackgroundFrame.FrameType == BackgroundFrameType.Internal);

			PredefinedStyleComboBox.Enabled = bInternal;
			FramePropertiesButton.Enabled = bInternal;
			ImageFrameComboBox.Enabled = !bInternal;
			FrameColorButton.Enabled = !bInternal;
		}

		private void FrameTypeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons raise CheckedChanged on a switch; only the one becoming checked
			// sets the type.
			if(m_bUpdating || !((RadioButton)sender).Checked)
				return;

			m_BackgroundFrame.FrameType = (sender == ImageRadioButton) ? BackgroundFrameType.Image : BackgroundFrameType.Internal;
			EnableControls();
		}

		private void PredefinedStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1 is the cleared selection from UpdateControls and applies nothing.
			if(m_bUpdating || PredefinedStyleComboBox.SelectedIndex == -1)
				return;

			// The cast relies on PredefinedFrameStyle values matching the order of Enum.GetNames.
			m_BackgroundFrame.SetPredefinedFrameStyle((PredefinedFrameStyle)PredefinedStyleComboBox.SelectedIndex);
		}

		private void FramePropertiesButton_Click(object sender, EventArgs e)
		{
			m_BackgroundFrame.FrameProperties.ShowEditor(FormStartPosition.CenterParent, new Point(0, 0));
		}

		private void ImageFrameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_bUpdating || ImageFrameComboBox.SelectedIndex == -1)
				return;

			m_BackgroundFrame.ImageFrameType = (ImageFrameType)ImageFrameComboBox.SelectedIndex;
		}

		private void FrameColorButton_ColorChanged(object sender, EventArgs e)
		{
			if(!m_bUpdating)
				m_BackgroundFrame.FrameColor = FrameColorButton.Color;
		}

		private void BackgroundColorButton_ColorChanged(object sender, EventArgs e)
		{
			if(!m_bUpdating)
				m_BackgroundFrame.BackgroundColor = BackgroundColorButton.Color;
		}

		#endregion

		#region Fields

		private BackgroundFrame m_BackgroundFrame;
		private bool m_bUpdating;

		private GroupBox FrameGroupBox;
		private RadioButton InternalRadioButton;
		private Label StyleLabel;
		private ComboBox PredefinedStyleComboBox;
		private Button FramePropertiesButton;
		private RadioButton ImageRadioButton;
		private Label ImageLabel;
		private ComboBox ImageFrameComboBox;
		private Label FrameColorLabel;
		private NColorButton FrameColorButton;
		private Label BackgroundColorLabel;
		private NColorButton BackgroundColorButton;

		#endregion
	}
}
