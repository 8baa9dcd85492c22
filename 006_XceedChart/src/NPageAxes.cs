/*
 * Wizard page that edits the axes of the first chart in a chart control. It keeps five per-axis
 * option records. UpdatePageFromChart copies the axes into these records and fills the axis combo
 * box. Each control handler writes its value into the record of the selected axis and calls
 * UpdateChartFromPage, which pushes the records back onto the chart. The m_bIgnoreUpdate flag
 * mutes the handlers while the page fills its own controls. SetChartControl must be called before
 * either update method.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Xceed.Chart.Core;
using Xceed.Chart.Utilities;

namespace Xceed.Chart
{

	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NPageAxes : System.Windows.Forms.UserControl, INWizardPage
	{
		private Xceed.Chart.Core.ChartControlBase m_ChartCtrl;
		/// <summary>
		/// When set, each push to the chart is followed by a refresh so the change shows at once.
		/// </summary>
		private bool m_bPreview;
		/// <summary>
		/// Set while controls are filled from code, so their change events do not write back into
		/// the options or the chart.
		/// </summary>
		private bool m_bIgnoreUpdate;
		/// <summary>
		/// Slot i matches entry i in the axis combo and chart.Axes[i] in cube mode; polar and radar
		/// charts use only slot 0.
		/// </summary>
		private ArrayList m_AxisOptions;
		private System.Windows.Forms.Label m_Label1;
		private System.Windows.Forms.Label m_Label2;
		private System.Windows.Forms.Label m_Label3;
		private System.Windows.Forms.Label m_Label4;
		private System.Windows.Forms.ComboBox m_AxisCombo;
		private System.Windows.Forms.ComboBox m_LabelLayoutCombo;
		private System.Windows.Forms.ComboBox m_FormatCombo;
		private System.Windows.Forms.CheckBox m_ShowAxisCheck;
		private System.Windows.Forms.TextBox m_AxisTitle;
		private System.Windows.Forms.GroupBox m_GroupBox1;
		private System.Windows.Forms.FontDialog m_TitleFontDlg;
		private System.Windows.Forms.Button m_BtnTitleFont;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NPageAxes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Five slots, one for each of the five combo entries added for cube charts (primary Y,
			// secondary Y, primary X, secondary X, depth).
			m_AxisOptions = new ArrayList();
			m_AxisOptions.Add( new NAxisWizardOptions() );
			m_AxisOptions.Add( new NAxisWizardOptions() );
			m_AxisOptions.Add( new NAxisWizardOptions() );
			m_AxisOptions.Add( new NAxisWizardOptions() );
			m_AxisOptions.Add( new NAxisWizardOptions() );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_AxisCombo = new System.Windows.Forms.ComboBox();
			this.m_Label1 = new System.Windows.Forms.Label();
			this.m_ShowAxisCheck = new System.Windows.Forms.CheckBox();
			this.m_AxisTitle = new System.Windows.Forms.TextBox();
			this.m_Label2 = new System.Windows.Forms.Label();
			this.m_GroupBox1 = new System.Windows.Forms.GroupBox();
			this.m_BtnTitleFont = new System.Windows.Forms.Button();
			this.m_Label4 = new System.Windows.Forms.Label();
			this.m_FormatCombo = new System.Windows.Forms.ComboBox();
			this.m_Label3 = new System.Windows.Forms.Label();
			this.m_LabelLayoutCombo = new System.Windows.Forms.ComboBox();
			this.m_TitleFontDlg = new System.Windows.Forms.FontDialog();
			this.m_GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_AxisCombo
			// 
			this.m_AxisCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_AxisCombo.Location = new System.Drawing.Point( 6, 22 );
			this.m_AxisCombo.Name = "m_AxisCombo";
			this.m_AxisCombo.Size = new System.Drawing.Size( 180, 21 );
			this.m_AxisCombo.TabIndex = 1;
			this.m_AxisCombo.SelectedIndexChanged += new System.EventHandler(this.AxisCombo_SelectedIndexChanged);
			// 
			// m_Label1
			// 
			this.m_Label1.Location = new System.Drawing.Point( 6, 6 );
			this.m_Label1.Name = "m_Label1";
			this.m_Label1.Size = new System.Drawing.Size( 156, 16 );
			this.m_Label1.TabIndex = 0;
			this.m_Label1.Text = "Axis:";
			// 
			// m_ShowAxisCheck
			// 
			this.m_ShowAxisCheck.Location = new System.Drawing.Point( 8, 15 );
			this.m_ShowAxisCheck.Name = "m_ShowAxisCheck";
			this.m_ShowAxisCheck.Size = new System.Drawing.Size( 165, 18 );
			this.m_ShowAxisCheck.TabIndex = 0;
			this.m_ShowAxisCheck.Text = "Show Axis";
			this.m_ShowAxisCheck.CheckedChanged += new System.EventHandler(this.ShowAxisCheck_CheckedChanged);
			// 
			// m_AxisTitle
			// 
			this.m_AxisTitle.Location = new System.Drawing.Point( 9, 65 );
			this.m_AxisTitle.Name = "m_AxisTitle";
			this.m_AxisTitle.Size = new System.Drawing.Size( 188, 20 );
			this.m_AxisTitle.TabIndex = 2;
			this.m_AxisTitle.Text = "";
			this.m_AxisTitle.TextChanged += new System.EventHandler(this.AxisTitle_TextChanged);
			// 
			// m_Label2
			// 
			this.m_Label2.Location = new System.Drawing.Point( 9, 46 );
			this.m_Label2.Name = "m_Label2";
			this.m_Label2.Size = new System.Drawing.Size( 175, 15 );
			this.m_Label2.TabIndex = 1;
			this.m_Label2.Text = "Axis Title:";
			// 
			// m_GroupBox1
			// 
			this.m_GroupBox1.Controls.Add( this.m_BtnTitleFont );
			this.m_GroupBox1.Controls.Add( this.m_Label4 );
			this.m_GroupBox1.Controls.Add( this.m_FormatCombo );
			this.m_GroupBox1.Controls.Add( this.m_Label3 );
			this.m_GroupBox1.Controls.Add( this.m_LabelLayoutCombo );
			this.m_GroupBox1.Controls.Add( this.m_Label2 );
			this.m_GroupBox1.Controls.Add( this.m_ShowAxisCheck );
			this.m_GroupBox1.Controls.Add( this.m_AxisTitle );
			this.m_GroupBox1.Location = new System.Drawing.Point( 5, 45 );
			this.m_GroupBox1.Name = "m_GroupBox1";
			this.m_GroupBox1.Size = new System.Drawing.Size( 330, 260 );
			this.m_GroupBox1.TabIndex = 2;
			this.m_GroupBox1.TabStop = false;
			// 
			// m_BtnTitleFont
			// 
			this.m_BtnTitleFont.Location = new System.Drawing.Point( 207, 65 );
			this.m_BtnTitleFont.Name = "m_BtnTitleFont";
			this.m_BtnTitleFont.Size = new System.Drawing.Size( 93, 21 );
			this.m_BtnTitleFont.TabIndex = 3;
			this.m_BtnTitleFont.Text = "Title Font...";
			this.m_BtnTitleFont.Click += new System.EventHandler(this.BtnTitleFont_Click);
			// 
			// m_Label4
			// 
			this.m_Label4.Location = new System.Drawing.Point( 9, 155 );
			this.m_Label4.Name = "m_Label4";
			this.m_Label4.Size = new System.Drawing.Size( 184, 14 );
			this.m_Label4.TabIndex = 6;
			this.m_Label4.Text = "Formatting:";
			// 
			// m_FormatCombo
			// 
			this.m_FormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_FormatCombo.Items.AddRange( new object[] {
															"Currency",
															"Number",
															"Percentage",
															"Scientific",
															"Date"} );
			this.m_FormatCombo.Location = new System.Drawing.Point( 9, 174 );
			this.m_FormatCombo.Name = "m_FormatCombo";
			this.m_FormatCombo.Size = new System.Drawing.Size( 188, 21 );
			this.m_FormatCombo.TabIndex = 7;
			this.m_FormatCombo.SelectedIndexChanged += new System.EventHandler(this.FormatCombo_SelectedIndexChanged);
			// 
			// m_Label3
			// 
			this.m_Label3.Location = new System.Drawing.Point( 9, 99 );
			this.m_Label3.Name = "m_Label3";
			this.m_Label3.Size = new System.Drawing.Size( 180, 15 );
			this.m_Label3.TabIndex = 4;
			this.m_Label3.Text = "Labels Layout:";
			// 
			// m_LabelLayoutCombo
			// 
			this.m_LabelLayoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_LabelLayoutCombo.Items.AddRange( new object[] {
															"Horizontal",
															"Vertical",
															"Tilted ascending",
															"Tilted descending",
															"Staggered 2 levels",
															"Staggered 3 levels"} );
			this.m_LabelLayoutCombo.Location = new System.Drawing.Point( 9, 118 );
			this.m_LabelLayoutCombo.Name = "m_LabelLayoutCombo";
			this.m_LabelLayoutCombo.Size = new System.Drawing.Size( 188, 21 );
			this.m_LabelLayoutCombo.TabIndex = 5;
			this.m_LabelLayoutCombo.SelectedIndexChanged += new System.EventHandler(this.LabelLayoutCombo_SelectedIndexChanged);
			// 
			// NPageAxes
			// 
			this.Controls.Add( this.m_AxisCombo );
			this.Controls.Add( this.m_GroupBox1 );
			this.Controls.Add( this.m_Label1 );
			this.Name = "NPageAxes";
			this.Size = new System.Drawing.Size( 343, 338 );
			this.m_GroupBox1.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion


		public void SetChartControl( Xceed.Chart.Core.ChartControlBase chart, bool bPreview )
		{
			m_ChartCtrl = chart;
			m_bPreview = bPreview;
		}

		public void UpdateChartFromPage()
		{
			Axis axis;
			NAxisWizardOptions opt;
			// Only the first chart of the control is edited.
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[ 0 ];
			WizardAxisMode mode = GetWizardAxisMode( chart );

			// Pie charts have no axes, so nothing is written.
			if( mode == WizardAxisMode.NoAxes )
				return;

			if( mode == WizardAxisMode.Polar )
			{
				// Polar and radar charts have a single axis, which is kept in slot 0.
				opt = ( NAxisWizardOptions ) m_AxisOptions[ 0 ];
				axis = chart.Axis( StandardAxis.Polar );
				UpdateAxisFromOptions( axis, opt );
			}
			else if( mode == WizardAxisMode.Radar )
			{
				opt = ( NAxisWizardOptions ) m_AxisOptions[ 0 ];
				axis = chart.Axis( StandardAxis.Radar );
				UpdateAxisFromOptions( axis, opt );
			}
			else
			{
				// Every slot is written back on every change, not only the selected axis; this
				// needs chart.Axes to hold at least five axes.
				for( int i = 0; i < m_AxisOptions.Count; i++ )
				{
					opt = ( NAxisWizardOptions ) m_AxisOptions[ i ];
					axis = ( Axis ) chart.Axes[ i ];
					UpdateAxisFromOptions( axis, opt );
				}
			}

			if( m_bPreview )
				m_ChartCtrl.Refresh();
		}

		public void UpdatePageFromChart()
		{
			Axis axis;
			NAxisWizardOptions opt;
			Xceed.Chart.Core.Chart chart = m_ChartCtrl.Charts[ 0 ];
			WizardAxisMode mode = GetWizardAxisMode( chart );

			if( mode == WizardAxisMode.NoAxes )
			{
				// Clearing the items can raise SelectedIndexChanged, so the handlers are muted
				// around it.
				m_bIgnoreUpdate = true;
				m_AxisCombo.Items.Clear();
				m_AxisCombo.Enabled = false;
				m_GroupBox1.Enabled = false;
				m_bIgnoreUpdate = false;
			}
			else
			{
				m_bIgnoreUpdate = true;
				m_AxisCombo.Items.Clear();
				m_AxisCombo.Enabled = true;
				m_GroupBox1.Enabled = true;

				if( mode == WizardAxisMode.Polar )
				{
					axis = chart.Axis( StandardAxis.Polar );
					opt = ( NAxisWizardOptions ) m_AxisOptions[ 0 ];
					UpdateOptionsFromAxis( opt, axis );
					m_AxisCombo.Items.Add( "Polar Axis" );
				}
				else if( mode == WizardAxisMode.Radar )
				{
					axis = chart.Axis( StandardAxis.Radar );
					opt = ( NAxisWizardOptions ) m_AxisOptions[ 0 ];
					UpdateOptionsFromAxis( opt, axis );
					m_AxisCombo.Items.Add( "Radar Axis" );
				}
				else
				{

					// All five slots are loaded before the combo entries are added, so whichever
					// index gets selected has data.
					for( int i = 0; i < m_AxisOptions.Count; i++ )
					{
						opt = ( NAxisWizardOptions ) m_AxisOptions[ i ];
						axis = ( Axis ) chart.Axes[ i ];
						UpdateOptionsFromAxis( opt, axis );
					}

					m_AxisCombo.Items.Add( "Primary Y Axis" );
					m_AxisCombo.Items.Add( "Secondary Y Axis" );
					m_AxisCombo.Items.Add( "Primary X Axis" );
					m_AxisCombo.Items.Add( "Secondary X Axis" );
					m_AxisCombo.Items.Add( "Depth Axis" );
				}

				// Selecting entry 0 while muted stops the handler from pushing to the chart;
				// OnSelectedAxisChanged then loads slot 0 into the controls by hand.
				m_AxisCombo.SelectedIndex = 0;
				m_bIgnoreUpdate = false;
				OnSelectedAxisChanged();
			}
		}

		/// <summary>
		/// The mode depends only on the first series. An empty chart counts as a cube, and so does
		/// any series type not tested here.
		/// </summary>
		private WizardAxisMode GetWizardAxisMode( Xceed.Chart.Core.Chart chart )
		{
			if( chart.Series.Count == 0 )
				return WizardAxisMode.Cube;
			else if( chart.Series[ 0 ] is PieSeries )
				return WizardAxisMode.NoAxes;
			else if( chart.Series[ 0 ] is PolarSeries )
				return WizardAxisMode.Polar;
			else if( chart.Series[ 0 ] is RadarSeries )
				return WizardAxisMode.Radar;
			else
				return WizardAxisMode.Cube;
		}

		private void UpdateAxisFromOptions( Axis axis, NAxisWizardOptions opt )
		{
			axis.Visible = opt.m_bShowAxis;
			axis.Title = opt.m_sAxisTitle;
			axis.TitleText.Font = opt.m_TitleFont;
			axis.TitleText.Color = opt.m_TitleColor;
			// The layout combo index is cast straight to PredefinedTextLayout, so the combo items
			// must follow that enum's order.
			axis.SetPredefinedTextLayout( ( PredefinedTextLayout ) opt.m_nLayoutIndex );
			
			// The indices follow the format combo items: 0 Currency, 1 Number, 2 Percentage, 3
			// Scientific, 4 Date.
			switch( opt.m_nFormattingIndex )
			{
			case 0:
				axis.ValueFormat.Format = ValueFormat.Currency;
				break;
			case 1:
				axis.ValueFormat.Format = ValueFormat.Number;
				break;
			case 2:
				axis.ValueFormat.Format = ValueFormat.Percentage;
				break;
			case 3:
				axis.ValueFormat.Format = ValueFormat.Scientific;
				break;
			case 4:
				axis.ValueFormat.Format = ValueFormat.Date;
				break;
			default:
				Debug.Assert( false );
				break;
			}
		}

		private void UpdateOptionsFromAxis( NAxisWizardOptions opt, Axis axis )
		{
			opt.m_bShowAxis = axis.Visible;
			opt.m_sAxisTitle = axis.Title;
			opt.m_TitleFont = axis.TitleText.Font;
			opt.m_TitleColor = axis.TitleText.Color;

			// Dimension-scaled axes are not numeric; OnSelectedAxisChanged uses this flag to
			// disable the format combo for them.
			opt.m_bNumericScale = ( axis.ScaleMode != AxisScaleMode.Dimension );

			// Only two layouts are read back: any non-horizontal orientation maps to index 2
			// (Tilted ascending) and horizontal maps to 0, so vertical or staggered layouts are
			// not recognised.
			if( axis.Text.Orientation != TextOrientation.Horizontal )
			{
				opt.m_nLayoutIndex = 2;
			}
			else
			{
				opt.m_nLayoutIndex = 0;
			}
			
			switch( axis.ValueFormat.Format )
			{
			case ValueFormat.Currency:
				opt.m_nFormattingIndex = 0;
				break;
			case ValueFormat.Number:
				opt.m_nFormattingIndex = 1;
				break;
			case ValueFormat.Percentage:
				opt.m_nFormattingIndex = 2;
				break;
			case ValueFormat.Scientific:
				opt.m_nFormattingIndex = 3;
				break;
			case ValueFormat.Date:
				opt.m_nFormattingIndex = 4;
				break;
			default:
				// A format outside the five listed falls back to Number (index 1), so the format
				// combo still has a valid selection.
				opt.m_nFormattingIndex = 1;
				Debug.Assert( false );
				break;
			}
		}

		/// <summary>
		/// Loads the selected axis's slot into the controls while muted, so setting each control
		/// does not write the values straight back.
		/// </summary>
		private void OnSelectedAxisChanged()
		{
			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			m_bIgnoreUpdate = true;
			m_ShowAxisCheck.Checked = opt.m_bShowAxis;
			m_AxisTitle.Text = opt.m_sAxisTitle;
			m_LabelLayoutCombo.SelectedIndex = opt.m_nLayoutIndex;
			// The combo is disabled for dimension axes, but its index is still set so that it
			// stays in step with the slot.
			m_FormatCombo.Enabled = opt.m_bNumericScale;
			m_FormatCombo.SelectedIndex = opt.m_nFormattingIndex;
			m_TitleFontDlg.Font = opt.m_TitleFont;
			m_TitleFontDlg.Color = opt.m_TitleColor;
			m_bIgnoreUpdate = false;
		}

		private void AxisCombo_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			// The page is refreshed for the new axis, and then all slots are pushed to the chart.
			OnSelectedAxisChanged();
			UpdateChartFromPage();
		}

		private void ShowAxisCheck_CheckedChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			// Each handler below follows one pattern: skip when muted, copy the control's value
			// into the selected slot, then push all slots to the chart.
			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			opt.m_bShowAxis = m_ShowAxisCheck.Checked;
			UpdateChartFromPage();
		}

		private void AxisTitle_TextChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			opt.m_sAxisTitle = m_AxisTitle.Text;
			UpdateChartFromPage();
		}

		private void LabelLayoutCombo_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			opt.m_nLayoutIndex = m_LabelLayoutCombo.SelectedIndex;
			UpdateChartFromPage();
		}

		private void FormatCombo_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( m_bIgnoreUpdate )
				return;

			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			opt.m_nFormattingIndex = m_FormatCombo.SelectedIndex;
			UpdateChartFromPage();
		}

		private void BtnTitleFont_Click( object sender, System.EventArgs e )
		{
			// This handler has no mute check because the dialog is opened only by a user click.
			int pos = m_AxisCombo.SelectedIndex;
			NAxisWizardOptions opt =  (NAxisWizardOptions) m_AxisOptions[ pos ];

			// ShowColor is needed so the dialog also edits the title color stored next to the
			// font.
			m_TitleFontDlg.ShowColor = true;
			m_TitleFontDlg.FontMustExist = true;
			m_TitleFontDlg.ShowDialog();

			// The dialog's Font and Color are read back after it closes and applied to the
			// selected axis.
			opt.m_TitleFont = m_TitleFontDlg.Font;
			opt.m_TitleColor = m_TitleFontDlg.Color;
			UpdateChartFromPage();
		}
	}

	/// <summary>
	/// Per-axis snapshot held by the page between loading and pushing; the two index fields are
	/// positions in the layout and format combos.
	/// </summary>
	[ClassInterface( ClassInterfaceType.AutoDual )]
	internal class NAxisWizardOptions
	{
		internal bool m_bNumericScale;
		internal bool m_bShowAxis;
		internal string m_sAxisTitle;
		internal int m_nLayoutIndex;
		internal int m_nFormattingIndex;
		internal Font m_TitleFont;
		internal Color m_TitleColor;
	}
}
