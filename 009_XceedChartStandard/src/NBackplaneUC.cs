/*
 * User control for editing a Backplane: a Visible check box above two tabs, one for shape, fill,
 * edge percent and inflation, the other for shadow on or off, shadow fill and shadow offsets.
 * UpdateControls copies every value in one direction, from m_Backplane into the controls on load,
 * and back into m_Backplane only when called with true, so edits reach the backplane only through
 * that call. The Visible box enables or disables the whole tab control, and the shadow box enables
 * only the shadow fill and offset controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Microsoft.Win32;

namespace Xceed.Chart.Standard
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NBackplaneUC : System.Windows.Forms.UserControl
	{
		#region ============ Designer Generated Code ==================
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox HasShadowCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabControl BackplanePropsTabControl;
		private System.Windows.Forms.TabPage GeneralTabPage;
		private System.Windows.Forms.TabPage ShadowTabPage;
		private System.Windows.Forms.CheckBox VisibleCheckBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// Public so an owner can assign the backplane to edit; Load fills the controls from
		/// whatever it holds at that time.
		/// </summary>
		public Backplane m_Backplane;
		private System.Windows.Forms.ComboBox ShapeComboBox;
		private System.Windows.Forms.NumericUpDown EdgePercentUpDown;
		private System.Windows.Forms.NumericUpDown InflateHeightUpDown;
		private System.Windows.Forms.NumericUpDown InflateWidthUpDown;
		private System.Windows.Forms.NumericUpDown ShadowOffsetXUpDown;
		private System.Windows.Forms.NumericUpDown ShadowOffsetYUpDown;
		
		private NFillEffectButton ShadowFillEffectButton;
		/// <summary>
		/// Nonzero while UpdateControls is running, so a nested call returns at once.
		/// </summary>
		private int m_nUpdating;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NBackplaneUC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			m_Backplane = new Backplane();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ShapeComboBox = new System.Windows.Forms.ComboBox();
			this.HasShadowCheckBox = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.ShadowOffsetXUpDown = new System.Windows.Forms.NumericUpDown();
			this.ShadowOffsetYUpDown = new System.Windows.Forms.NumericUpDown();
			this.BackplanePropsTabControl = new System.Windows.Forms.TabControl();
			this.GeneralTabPage = new System.Windows.Forms.TabPage();
			this.BackplaneFillEffectButton = new Xceed.Chart.Standard.NFillEffectButton();
			this.EdgePercentUpDown = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.InflateHeightUpDown = new System.Windows.Forms.NumericUpDown();
			this.InflateWidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ShadowTabPage = new System.Windows.Forms.TabPage();
			this.ShadowFillEffectButton = new Xceed.Chart.Standard.NFillEffectButton();
			this.VisibleCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ShadowOffsetXUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShadowOffsetYUpDown)).BeginInit();
			this.BackplanePropsTabControl.SuspendLayout();
			this.GeneralTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EdgePercentUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InflateHeightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InflateWidthUpDown)).BeginInit();
			this.ShadowTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Fill effect:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "Shadow fill effect:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(5, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Shape:";
			// 
			// ShapeComboBox
			// 
			this.ShapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ShapeComboBox.Items.AddRange(new object[] {
															   "Rectangle",
															   "Ellipse",
															   "Circle",
															   "Cut Edge Rectangle",
															   "Smooth Edge Rectangle"});
			this.ShapeComboBox.Location = new System.Drawing.Point(100, 4);
			this.ShapeComboBox.Name = "ShapeComboBox";
			this.ShapeComboBox.Size = new System.Drawing.Size(98, 21);
			this.ShapeComboBox.TabIndex = 1;
			// 
			// HasShadowCheckBox
			// 
			this.HasShadowCheckBox.Location = new System.Drawing.Point(5, 5);
			this.HasShadowCheckBox.Name = "HasShadowCheckBox";
			this.HasShadowCheckBox.Size = new System.Drawing.Size(91, 14);
			this.HasShadowCheckBox.TabIndex = 6;
			this.HasShadowCheckBox.Text = "Has shadow";
			this.HasShadowCheckBox.CheckedChanged += new System.EventHandler(this.HasShadowCheckBox_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(5, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 14);
			this.label4.TabIndex = 7;
			this.label4.Text = "Offset X:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(5, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(93, 14);
			this.label5.TabIndex = 8;
			this.label5.Text = "Offset Y:";
			// 
			// ShadowOffsetXUpDown
			// 
			this.ShadowOffsetXUpDown.Location = new System.Drawing.Point(101, 50);
			this.ShadowOffsetXUpDown.Maximum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				0});
			this.ShadowOffsetXUpDown.Minimum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				-2147483648});
			this.ShadowOffsetXUpDown.Name = "ShadowOffsetXUpDown";
			this.ShadowOffsetXUpDown.Size = new System.Drawing.Size(52, 20);
			this.ShadowOffsetXUpDown.TabIndex = 9;
			// 
			// ShadowOffsetYUpDown
			// 
			this.ShadowOffsetYUpDown.Location = new System.Drawing.Point(101, 77);
			this.ShadowOffsetYUpDown.Maximum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				0});
			this.ShadowOffsetYUpDown.Minimum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				-2147483648});
			this.ShadowOffsetYUpDown.Name = "ShadowOffsetYUpDown";
			this.ShadowOffsetYUpDown.Size = new System.Drawing.Size(52, 20);
			this.ShadowOffsetYUpDown.TabIndex = 10;
			// 
			// BackplanePropsTabControl
			// 
			this.BackplanePropsTabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.GeneralTabPage,
																								   this.ShadowTabPage});
			this.BackplanePropsTabControl.Location = new System.Drawing.Point(2, 21);
			this.BackplanePropsTabControl.Name = "BackplanePropsTabControl";
			this.BackplanePropsTabControl.SelectedIndex = 0;
			this.BackplanePropsTabControl.Size = new System.Drawing.Size(206, 162);
			this.BackplanePropsTabControl.TabIndex = 13;
			// 
			// GeneralTabPage
			// 
			this.GeneralTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.BackplaneFillEffectButton,
																						 this.EdgePercentUpDown,
																						 this.label8,
																						 this.InflateHeightUpDown,
																						 this.InflateWidthUpDown,
																						 this.label7,
																						 this.label6,
																						 this.ShapeComboBox,
																						 this.label1,
																						 this.label3});
			this.GeneralTabPage.Location = new System.Drawing.Point(4, 22);
			this.GeneralTabPage.Name = "GeneralTabPage";
			this.GeneralTabPage.Size = new System.Drawing.Size(198, 136);
			this.GeneralTabPage.TabIndex = 0;
			this.GeneralTabPage.Text = "General";
			// 
			// BackplaneFillEffectButton
			// 
			this.BackplaneFillEffectButton.ButtonImageType = Xceed.Chart.Standard.ButtonImageType.Dots;
			this.BackplaneFillEffectButton.DrawImageBoundRect = true;
			this.BackplaneFillEffectButton.Location = new System.Drawing.Point(101, 31);
			this.BackplaneFillEffectButton.Name = "BackplaneFillEffectButton";
			this.BackplaneFillEffectButton.TabIndex = 10;
			// 
			// EdgePercentUpDown
			// 
			this.EdgePercentUpDown.Location = new System.Drawing.Point(100, 60);
			this.EdgePercentUpDown.Name = "EdgePercentUpDown";
			this.EdgePercentUpDown.Size = new System.Drawing.Size(52, 20);
			this.EdgePercentUpDown.TabIndex = 5;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(5, 64);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 16);
			this.label8.TabIndex = 4;
			this.label8.Text = "Edge percent:";
			// 
			// InflateHeightUpDown
			// 
			this.InflateHeightUpDown.Location = new System.Drawing.Point(100, 112);
			this.InflateHeightUpDown.Maximum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				0});
			this.InflateHeightUpDown.Minimum = new System.Decimal(new int[] {
																				10000,
																				0,
																				0,
																				-2147483648});
			this.InflateHeightUpDown.Name = "InflateHeightUpDown";
			this.InflateHeightUpDown.Size = new System.Drawing.Size(52, 20);
			this.InflateHeightUpDown.TabIndex = 9;
			// 
			// InflateWidthUpDown
			// 
			this.InflateWidthUpDown.Location = new System.Drawing.Point(100, 86);
			this.InflateWidthUpDown.Maximum = new System.Decimal(new int[] {
																			   10000,
																			   0,
																			   0,
																			   0});
			this.InflateWidthUpDown.Minimum = new System.Decimal(new int[] {
																			   10000,
																			   0,
																			   0,
																			   -2147483648});
			this.InflateWidthUpDown.Name = "InflateWidthUpDown";
			this.InflateWidthUpDown.Size = new System.Drawing.Size(52, 20);
			this.InflateWidthUpDown.TabIndex = 7;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(5, 116);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 16);
			this.label7.TabIndex = 8;
			this.label7.Text = "Inflate height:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(5, 90);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(76, 16);
			this.label6.TabIndex = 6;
			this.label6.Text = "Inflate width:";
			// 
			// ShadowTabPage
			// 
			this.ShadowTabPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.ShadowFillEffectButton,
																						this.HasShadowCheckBox,
																						this.label4,
																						this.label2,
																						this.ShadowOffsetXUpDown,
																						this.label5,
																						this.ShadowOffsetYUpDown});
			this.ShadowTabPage.Location = new System.Drawing.Point(4, 22);
			this.ShadowTabPage.Name = "ShadowTabPage";
			this.ShadowTabPage.Size = new System.Drawing.Size(198, 136);
			this.ShadowTabPage.TabIndex = 1;
			this.ShadowTabPage.Text = "Shadow";
			// 
			// ShadowFillEffectButton
			// 
			this.ShadowFillEffectButton.ButtonImageType = Xceed.Chart.Standard.ButtonImageType.Dots;
			this.ShadowFillEffectButton.DrawImageBoundRect = true;
			this.ShadowFillEffectButton.Location = new System.Drawing.Point(101, 20);
			this.ShadowFillEffectButton.Name = "ShadowFillEffectButton";
			this.ShadowFillEffectButton.TabIndex = 11;
			// 
			// VisibleCheckBox
			// 
			this.VisibleCheckBox.Location = new System.Drawing.Point(5, 3);
			this.VisibleCheckBox.Name = "VisibleCheckBox";
			this.VisibleCheckBox.Size = new System.Drawing.Size(104, 15);
			this.VisibleCheckBox.TabIndex = 14;
			this.VisibleCheckBox.Text = "Visible";
			this.VisibleCheckBox.CheckedChanged += new System.EventHandler(this.VisibleCheckBox_CheckedChanged);
			// 
			// NBackplaneUC
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.VisibleCheckBox,
																		  this.BackplanePropsTabControl});
			this.Name = "NBackplaneUC";
			this.Size = new System.Drawing.Size(213, 186);
			this.Load += new System.EventHandler(this.NBackplaneUC_Load);
			((System.ComponentModel.ISupportInitialize)(this.ShadowOffsetXUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShadowOffsetYUpDown)).EndInit();
			this.BackplanePropsTabControl.ResumeLayout(false);
			this.GeneralTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EdgePercentUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InflateHeightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InflateWidthUpDown)).EndInit();
			this.ShadowTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion ===========================
		
		private NFillEffectButton BackplaneFillEffectButton;
		
		internal void UpdateControls(bool bSaveAndValidate)
		{
			if (m_nUpdating != 0) /* not re-entrant */
				return;
			
			m_nUpdating++;

			if (bSaveAndValidate)
			{
				m_Backplane.Visible           = VisibleCheckBox.Checked;
				// The cast relies on the ShapeComboBox item order matching the BackplaneStyle
				// values, since the selected index is used directly.
				m_Backplane.Style             = (BackplaneStyle) ShapeComboBox.SelectedIndex;
				m_Backplane.FillEffect        = BackplaneFillEffectButton.FillEffect;
				m_Backplane.EdgePercent       = (int) EdgePercentUpDown.Value;
				m_Backplane.InflateWidth      = (int) InflateWidthUpDown.Value;
				m_Backplane.InflateHeight     = (int) InflateHeightUpDown.Value;
				
				m_Backplane.HasShadow         = HasShadowCheckBox.Checked;
				m_Backplane.ShadowFillEffect  = ShadowFillEffectButton.FillEffect;
				m_Backplane.ShadowOffsetX     = (int) ShadowOffsetXUpDown.Value;
				m_Backplane.ShadowOffsetY     = (int) ShadowOffsetYUpDown.Value;

			}
			else
			{
				VisibleCheckBox.Checked      = m_Backplane.Visible;
				ShapeComboBox.SelectedIndex  = (int) m_Backplane.Style;
				BackplaneFillEffectButton.FillEffect = m_Backplane.FillEffect;
				// Each value must lie inside its up-down's range, -10000..10000 for the offsets
				// and inflation and the default 0..100 for edge percent, or setting Value throws.
				EdgePercentUpDown.Value      = m_Backplane.EdgePercent;
				InflateWidthUpDown.Value     = m_Backplane.InflateWidth;
				InflateHeightUpDown.Value    = m_Backplane.InflateHeight;
				
				HasShadowCheckBox.Checked    = m_Backplane.HasShadow;
				ShadowFillEffectButton.FillEffect = m_Backplane.ShadowFillEffect;
				ShadowOffsetXUpDown.Value    = m_Backplane.ShadowOffsetX;
				ShadowOffsetYUpDown.Value    = m_Backplane.ShadowOffsetY;				
			}
			m_nUpdating--;
		}

		private void NBackplaneUC_Load(object sender, System.EventArgs e)
		{
			// The controls are filled first, so the enable steps below read the loaded check box
			// states.
			UpdateControls(false);
			// CheckedChanged fires only when the value changes, so both enable states are set
			// explicitly here in case loading left a box at its previous value.
			EnableControls(HasShadowCheckBox.Checked);

			// The handler ignores its arguments, so null is passed for both.
			VisibleCheckBox_CheckedChanged(null, null);
		}

		private void EnableControls(bool bEnable)
		{
			ShadowFillEffectButton.Enabled = bEnable;
			ShadowOffsetXUpDown.Enabled = bEnable;
			ShadowOffsetYUpDown.Enabled = bEnable;
		}

		private void HasShadowCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls(HasShadowCheckBox.Checked);
		}

		private void VisibleCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			BackplanePropsTabControl.Enabled = VisibleCheckBox.Checked;
		}
	}
}
